#region Using Directives

using Infragistics.Win.UltraWinTree;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZenlaNia.Controls;

using Button = ZenlaNia.Controls.Button;
using CheckBox = ZenlaNia.Controls.CheckBox;

using static ZenlaNia.Controls.Control2;
using static ZenlaNia.Controls.LocalizationSupport;

#endregion Using Directives

namespace ZenlaNia.Garvetro.WordAddIn.Forms;

#nullable disable
public class GarvetroMessageBox : FormBase
{

	#region Variables

	CheckBoxTreeView mainTree;

	Button okButton;

	TextEditor      descriptionEditor;
	PictureBox      iconPictureBox;
	Button          cancelledButton;
	CheckBox        dontShowMessageAgainCheckBox;
	private bool _cancelWithEscape;
	MessageBoxIcon  _icon = MessageBoxIcon.None;

	#endregion

	#region Constructors

	public GarvetroMessageBox()
	{
		InitializeComponent();
		Text = ProductName;
	}

	#endregion

	#region Properties

	/// <summary>
	/// Gets the underlying Cancelled button control object. This property is public and not browsable,
	/// so it does not appear in the designer property grid, but it allows programmatic visual changes to individual
	/// properties of the child control such as BackColor, BackgroundImage, ForeColor, etc.
	/// </summary>
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public Button CancelledButton => cancelledButton;
	public bool	CancelWithEscape
	{
		get => _cancelWithEscape;
		set => _cancelWithEscape = value;
	}

	/// <summary>
	/// Represents this MessageBox form's caption
	/// </summary>
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public string Caption
	{
		get => Text;
		set { if(value != Text) Text = value; }
	}

	/// <summary>
	/// Represents this MessageBox form's description
	/// </summary>
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public string Description
	{
		get => descriptionEditor.Text;
		set
		{
			if(value != descriptionEditor.Text)
			{
				if(string.IsNullOrEmpty(value))
				{
					descriptionEditor.Visible = false;
				}
				else
				{
					descriptionEditor.Visible = true;
					descriptionEditor.Text = value;
				}	
			}
		}
	}

	/// <summary>
	/// Gets the underlying Description editor. This property is public and not browsable,
	/// so it does not appear in the designer property grid, but it allows programmatic visual changes to individual
	/// properties of the child control such as BackColor, BackgroundImage, ForeColor, etc.
	/// </summary>
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public TextEditor DescriptionEditor => descriptionEditor;

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public string DescriptionRtf
	{
		get => descriptionEditor.Rtf;
		set
		{
			if(value != descriptionEditor.Rtf)
			{
				if(string.IsNullOrEmpty(value))
				{
					descriptionEditor.Visible = false;
				}
				else
				{
					descriptionEditor.Visible = true;
					descriptionEditor.Rtf = value;
				}
			}
		}

	}
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public string DescriptionTagged
	{
		get => descriptionEditor.TaggedText;
		set
		{
			if(value != descriptionEditor.TaggedText)
			{
				if(string.IsNullOrEmpty(value))
				{
					descriptionEditor.Visible = false;
				}
				else
				{
					descriptionEditor.Visible = true;
					descriptionEditor.TaggedText = value;
				}	
			}
		}
	}

	/// <summary>
	/// Gets the underlying Don't show again checkbox. This property is public and not browsable,
	/// so it does not appear in the designer property grid, but it allows programmatic visual changes to individual
	/// properties of the child control such as BackColor, BackgroundImage, ForeColor, etc.
	/// </summary>
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public CheckBox DontShowAgainCheckBox => dontShowMessageAgainCheckBox;

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public MessageBoxIcon Icon
	{
		get => _icon;
		set
		{
			if(value != _icon)
			{
				_icon = value;
				switch(value)
				{
					case MessageBoxIcon.Error:
						iconPictureBox.Image = ScaleBitmap(Properties.Resources.Error32);
						break;
					case MessageBoxIcon.Exclamation:
						iconPictureBox.Image = ScaleBitmap(Properties.Resources.Exclamation32);
						break;
					case MessageBoxIcon.Information:
						iconPictureBox.Image = ScaleBitmap(Properties.Resources.Information32);
						break;
					case MessageBoxIcon.Question:
						iconPictureBox.Image = ScaleBitmap(Properties.Resources.Information32);
						break;
					default:
						iconPictureBox.Image = null;
						break;
				}
			}
		}
	}

	/// <summary>
	/// Gets the underlying Ok button control object. This property is public and not browsable,
	/// so it does not appear in the designer property grid, but it allows programmatic visual changes to individual
	/// properties of the child control such as BackColor, BackgroundImage, ForeColor, etc.
	/// </summary>
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public Button OkButton => okButton;

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public int Result
	{
		get
		{
			foreach(var node in mainTree.Nodes)
				if(node.CheckedState == CheckState.Checked)
					return node.Index;
			return -1;
		}
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public UltraTreeNode ResultNode
	{
		get
		{
			foreach(var node in mainTree.Nodes)
				if(node.CheckedState == CheckState.Checked)
					return node;
			return null;
		}
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public UltraTree Tree => mainTree;

	#endregion

	#region Methods
	public UltraTreeNode AddRadioButton(string text)
	{
		return AddRadioButton(text, false);
	}
	public UltraTreeNode AddRadioButton(string text, bool isChecked)
	{
        return AddRadioButton(text, isChecked, true);
	}
	public UltraTreeNode AddRadioButton(string text, bool isChecked, bool enabled)
	{
		var node = mainTree.Nodes.Add(null, text);
		if(isChecked)
		{
			node.CheckedState = CheckState.Checked;
			mainTree.ActiveNode = node;
		}
		node.Enabled = enabled;

		return node;
	}
	internal void HideCancelButton()
	{
		cancelledButton.Visible = false;
		okButton.Location = cancelledButton.Location;
	}
	public override void Localize()
	{
		if(dontShowMessageAgainCheckBox.Text != Resources.Strings.IgnoreIsbnDuplicate)
		{
			LocalizeControls(this, dontShowMessageAgainCheckBox, okButton, cancelledButton);
		}
		base.Localize();
	}
	public static DialogResult Show(IWin32Window owner, string description, string caption, MessageBoxIcon icon, bool hideCancelButton)
	{
		using(var mb = new GarvetroMessageBox())
		{
			mb.Caption = caption;
			mb.Description = description;
			mb.Icon = icon;
			if(hideCancelButton)
				mb.HideCancelButton();
			return mb.ShowDialog(owner);
		}
	}
	#endregion

	#region Event Handling Methods

	void mainTree_AfterSelect(object sender, SelectEventArgs e)
	{
		if(e.NewSelections is not null && e.NewSelections.Count > 0)
		{
			e.NewSelections[0].CheckedState = CheckState.Checked;
		}
	}
	void mainTree_MouseDoubleClick(object sender, MouseEventArgs e)
	{
		var node = mainTree.GetNodeFromPoint(e.X, e.Y);
		if(node is not null)
		{
			DialogResult = DialogResult.OK;
		}
	}

	#endregion

	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
	}
	protected override void OnShown(EventArgs e)
	{
		var height = 0;
		mainTree.Top = descriptionEditor.TextLength == 0 ? ScaleY(15) : descriptionEditor.Bottom;
		foreach(var node in mainTree.Nodes)
		{
			height += node.Bounds.Height + mainTree.Override.NodeSpacingAfter;
		}
		mainTree.Height = height + ScaleY(20);

		var maxWidth = 0;
		using(var g = mainTree.CreateGraphics())
		{
			foreach(var node in mainTree.Nodes)
			{
				var size = g.MeasureString(node.Text, mainTree.Font).ToSize();
				if(size.Width > maxWidth)
					maxWidth = Math.Min(size.Width, descriptionEditor.Width);
			}

		}
		if(maxWidth > mainTree.Width)
		{
			mainTree.Width = maxWidth;
		}

		if(cancelledButton.Visible)
		{
			cancelledButton.Location = new Point(mainTree.Right - cancelledButton.Width - ScaleX(20), mainTree.Bottom);
			okButton.Location = new Point(cancelledButton.Left - okButton.Width - ScaleX(8), mainTree.Bottom);
		}
		else
		{
			okButton.Location = new Point(mainTree.Right - okButton.Width - ScaleX(20), mainTree.Bottom);
		}

		ClientSize = new Size(mainTree.Right + ScaleX(40), okButton.Bottom + ScaleY(20));

		dontShowMessageAgainCheckBox.Location = new(dontShowMessageAgainCheckBox.Location.X, okButton.Location.Y);
		
		base.OnShown(e);
	}
	protected override void OnKeyUp(KeyEventArgs e)
	{
		if(e.Handled)
		{
			base.OnKeyUp(e);
			return;
		}

		if(e.KeyCode == Keys.Escape && _cancelWithEscape)
		{
			DialogResult = DialogResult.Cancel;
		}
		base.OnKeyUp(e);
	}

	#region Designer Initialization

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Windows Forms Designer", "2010")]
	private void InitializeComponent()
	{
		Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GarvetroMessageBox));
		Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
		this.mainTree = new ZenlaNia.Controls.CheckBoxTreeView();
		this.descriptionEditor = new ZenlaNia.Controls.TextEditor();
		this.iconPictureBox = new System.Windows.Forms.PictureBox();
		this.okButton = new ZenlaNia.Controls.Button();
		this.cancelledButton = new ZenlaNia.Controls.Button();
		this.dontShowMessageAgainCheckBox = new ZenlaNia.Controls.CheckBox();
		((System.ComponentModel.ISupportInitialize)(this.mainTree)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
		this.SuspendLayout();
		// 
		// mainTree
		// 
		this.mainTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right)));
		appearance1.BackColor = System.Drawing.Color.Transparent;
		this.mainTree.Appearance = appearance1;
		this.mainTree.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
		this.mainTree.ExpansionIndicatorImageCollapsed = global::ZenlaNia.Garvetro.WordAddIn.Properties.Resources.TriangleClosed;
		this.mainTree.ExpansionIndicatorImageCollapsedHotTracked = global::ZenlaNia.Garvetro.WordAddIn.Properties.Resources.TriangleClosedHover;
		this.mainTree.ExpansionIndicatorImageExpanded = global::ZenlaNia.Garvetro.WordAddIn.Properties.Resources.TriangleOpen;
		this.mainTree.ExpansionIndicatorImageExpandedHotTracked = global::ZenlaNia.Garvetro.WordAddIn.Properties.Resources.TriangleOpenHover;
		this.mainTree.ExpansionIndicatorSize = new System.Drawing.Size(16, 16);
		this.mainTree.Location = new System.Drawing.Point(72, 78);
		this.mainTree.Margin = new System.Windows.Forms.Padding(0, 20, 0, 20);
		this.mainTree.Name = "mainTree";
		_override1.MaxLabelWidth = 450;
		_override1.Multiline = Infragistics.Win.DefaultableBoolean.True;
		_override1.NodeSpacingAfter = 10;
		_override1.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.OptionButton;
		_override1.ReserveImageSpace = Infragistics.Win.DefaultableBoolean.True;
		this.mainTree.Override = _override1;
		this.mainTree.Scrollable = Infragistics.Win.UltraWinTree.Scrollbar.Hide;
		this.mainTree.Size = new System.Drawing.Size(472, 170);
		this.mainTree.TabIndex = 1;
		this.mainTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.mainTree_AfterSelect);
		this.mainTree.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.mainTree_MouseDoubleClick);
		// 
		// descriptionEditor
		// 
		this.descriptionEditor.AllowCut = false;
		this.descriptionEditor.AllowPaste = false;
		this.descriptionEditor.AllowZoom = false;
		this.descriptionEditor.AmbientBackColor = true;
		this.descriptionEditor.AutoHeight = true;
		this.descriptionEditor.BorderStyle = ZenlaNia.Controls.BorderStyle.None;
		this.descriptionEditor.Cursor = System.Windows.Forms.Cursors.Arrow;
		this.descriptionEditor.DetectHiddenLinks = true;
		this.descriptionEditor.Location = new System.Drawing.Point(72, 20);
		this.descriptionEditor.Multiline = true;
		this.descriptionEditor.Name = "descriptionEditor";
		this.descriptionEditor.ReadOnly = true;
		this.descriptionEditor.SelectionMode = ZenlaNia.Controls.SelectionMode.Multiple;
		this.descriptionEditor.ShowLinkTooltips = false;
		this.descriptionEditor.Size = new System.Drawing.Size(472, 21);
		this.descriptionEditor.TabIndex = 0;
		// 
		// iconPictureBox
		// 
		this.iconPictureBox.Location = new System.Drawing.Point(20, 20);
		this.iconPictureBox.Margin = new System.Windows.Forms.Padding(0, 0, 20, 0);
		this.iconPictureBox.Name = "iconPictureBox";
		this.iconPictureBox.Size = new System.Drawing.Size(32, 32);
		this.iconPictureBox.TabIndex = 2;
		this.iconPictureBox.TabStop = false;
		// 
		// okButton
		// 
		this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.okButton.Location = new System.Drawing.Point(368, 274);
		this.okButton.Margin = new System.Windows.Forms.Padding(0);
		this.okButton.Name = "okButton";
		this.okButton.Size = new System.Drawing.Size(85, 23);
		this.okButton.TabIndex = 3;
		this.okButton.Text = "OK";
		// 
		// cancelledButton
		// 
		this.cancelledButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cancelledButton.Location = new System.Drawing.Point(459, 274);
		this.cancelledButton.Name = "cancelledButton";
		this.cancelledButton.Size = new System.Drawing.Size(85, 23);
		this.cancelledButton.TabIndex = 4;
		this.cancelledButton.Text = "Cancel";
		// 
		// dontShowMessageAgainCheckBox
		// 
		this.dontShowMessageAgainCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.dontShowMessageAgainCheckBox.AutoSize = true;
		this.dontShowMessageAgainCheckBox.Location = new System.Drawing.Point(20, 276);
		this.dontShowMessageAgainCheckBox.Margin = new System.Windows.Forms.Padding(0);
		this.dontShowMessageAgainCheckBox.Name = "dontShowMessageAgainCheckBox";
		this.dontShowMessageAgainCheckBox.Size = new System.Drawing.Size(216, 19);
		this.dontShowMessageAgainCheckBox.TabIndex = 2;
		this.dontShowMessageAgainCheckBox.Text = "Diese Meldung nicht mehr anzeigen";
		this.dontShowMessageAgainCheckBox.Visible = false;
		// 
		// GarvetroMessageBox
		// 
		this.AcceptButton = this.okButton;
		this.CancelButton = this.cancelledButton;
		this.ClientSize = new System.Drawing.Size(558, 307);
		this.ControlBox = false;
		this.Controls.Add(this.iconPictureBox);
		this.Controls.Add(this.mainTree);
		this.Controls.Add(this.dontShowMessageAgainCheckBox);
		this.Controls.Add(this.cancelledButton);
		this.Controls.Add(this.descriptionEditor);
		this.Controls.Add(this.okButton);
		this.DoubleBuffered = true;
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.KeyPreview = true;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "GarvetroMessageBox";
		this.Padding = new System.Windows.Forms.Padding(20, 20, 20, 10);
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "GarvetroMessageBox";
		((System.ComponentModel.ISupportInitialize)(this.mainTree)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

	}

	#endregion
}
