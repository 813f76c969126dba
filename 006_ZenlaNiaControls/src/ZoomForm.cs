/*
 * Dialog that shows a copy of a TextEditor's content and settings at a larger zoom. Its OK and
 * Cancel buttons close it with the matching DialogResult. SetSource copies the source editor's
 * state in, and Rtf reads or replaces the inner editor's content.
 */
using System.ComponentModel;
using System.Windows.Forms;
using ZenlaNia.Controls.Properties;

// ReSharper disable LocalizableElement

namespace ZenlaNia.Controls;
internal class ZoomForm : FormBase
{     
	#region Fields

	private TextEditor mainTextEditor;
	private Button cancelledButton;
	private Button okButton;
	private System.Windows.Forms.Panel _redrawPanel;

	#endregion

	#region Constructors

	public ZoomForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Without an explicit factor, the copy is shown at twice the normal zoom.
	/// </summary>
	public ZoomForm(TextEditor sourceEditor, float zoomFactor = 2.0f) : this()
	{
		SetSource(sourceEditor, zoomFactor);
	}

	#endregion

	#region Properties

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	internal string Rtf
	{
		get
		{
			return mainTextEditor.Rtf;
		}
		set
		{
			mainTextEditor.Rtf = value;
		}
	}

	#endregion

	#region Methods

	public override void Localize()
	{
		LocalizationSupport.LocalizeControls(this, okButton, cancelledButton);

		base.Localize();
	}

	/// <summary>
	/// Copies the color scheme and font onto the form, and the behavior, list, content and
	/// selection onto the inner editor. Rtf is copied before SelectionStart and SelectionLength so
	/// the selection indices refer to the copied text; zoom is applied last.
	/// </summary>
	internal void SetSource(TextEditor sourceEditor, float zoomFactor)
	{
		ColorScheme = sourceEditor.ColorScheme;
		Font = sourceEditor.Font;
		mainTextEditor.ReadOnly = sourceEditor.ReadOnly;
		mainTextEditor.AllowCopy = sourceEditor.AllowCopy;
		mainTextEditor.AllowCut = sourceEditor.AllowCut;
		mainTextEditor.AllowPaste = sourceEditor.AllowPaste;
		mainTextEditor.AllowUndo = sourceEditor.AllowUndo;
		mainTextEditor.DetectLinks = sourceEditor.DetectLinks;
		mainTextEditor.ShowLinkTooltips = sourceEditor.ShowLinkTooltips;
		mainTextEditor.DropDownAutoWidth = sourceEditor.DropDownAutoWidth;
		mainTextEditor.DropDownStyle = sourceEditor.DropDownStyle;
		mainTextEditor.ListItems = sourceEditor.ListItems;
		mainTextEditor.MaxDropDownItems = sourceEditor.MaxDropDownItems;
		mainTextEditor.MaxLength = sourceEditor.MaxLength;
		mainTextEditor.ReadOnly = sourceEditor.ReadOnly;
		mainTextEditor.RestrictPasteToText = sourceEditor.RestrictPasteToText;
		mainTextEditor.Rtf = sourceEditor.Rtf;
		mainTextEditor.ScrollBars = sourceEditor.ScrollBars;
		mainTextEditor.SelectionStart = sourceEditor.SelectionStart;
		mainTextEditor.SelectionLength = sourceEditor.SelectionLength;
		mainTextEditor.Separator = sourceEditor.Separator;
		mainTextEditor.ShowSelectionMargin = sourceEditor.ShowSelectionMargin;
		mainTextEditor.AllowTaggedText = sourceEditor.AllowTaggedText;
		mainTextEditor.ZoomFactor = zoomFactor;
	}

	/// <summary>
	/// The editor fills the panel above the bottom-right buttons, all anchored to resize with the
	/// form. CancelButton lets Escape close the dialog with Cancel. Layout stays suspended while
	/// controls are added.
	/// </summary>
	private void InitializeComponent()
	{
		mainTextEditor = new TextEditor();
		cancelledButton = new Button();
		okButton = new Button();
		_redrawPanel = new System.Windows.Forms.Panel();
		_redrawPanel.SuspendLayout();
		SuspendLayout();

		// mainTextEditor
		mainTextEditor.AllowZoom = false;
		mainTextEditor.AllowZoomWithMouseWheel = true;
		mainTextEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		mainTextEditor.Location = new System.Drawing.Point(0, 0);
		mainTextEditor.Multiline = true;
		mainTextEditor.Name = "mainTextEditor";
		mainTextEditor.Size = new System.Drawing.Size(397, 305);
		mainTextEditor.TabIndex = 0;

		// cancelledButton
		cancelledButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		cancelledButton.DialogResult = DialogResult.Cancel;
		cancelledButton.Location = new System.Drawing.Point(303, 315);
		cancelledButton.Name = "cancelledButton";
		cancelledButton.Size = new System.Drawing.Size(85, 23);
		cancelledButton.TabIndex = 2;
		cancelledButton.Text = "Abbrechen";

		// okButton
		okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		okButton.DialogResult = DialogResult.OK;
		okButton.Location = new System.Drawing.Point(212, 315);
		okButton.Name = "okButton";
		okButton.Size = new System.Drawing.Size(85, 23);
		okButton.TabIndex = 1;
		okButton.Text = "OK";

		// _redrawPanel
		_redrawPanel.Controls.Add(cancelledButton);
		_redrawPanel.Controls.Add(okButton);
		_redrawPanel.Controls.Add(mainTextEditor);
		_redrawPanel.Cursor = Cursors.Default;
		_redrawPanel.Dock = DockStyle.Fill;
		_redrawPanel.Location = new System.Drawing.Point(0, 0);
		_redrawPanel.Name = "_redrawPanel";
		_redrawPanel.Size = new System.Drawing.Size(397, 346);
		_redrawPanel.TabIndex = 0;

		// ZoomForm
		CancelButton = cancelledButton;
		ClientSize = new System.Drawing.Size(397, 346);
		Controls.Add(_redrawPanel);
		Icon = Properties.Resources.QuoteBubble;
		MinimizeBox = false;
		Name = "ZoomForm";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = "Zoomfenster";
		_redrawPanel.ResumeLayout(false);
		ResumeLayout(false);
	}

	#endregion
}
