/*
 * Loads the selection's common character attributes into a CharacterFormatControl when the dialog
 * is built. The OK handler writes the control's attributes back to the selection, and Cancel
 * closes the dialog through its DialogResult and the form's CancelButton.
 */
using ZenlaNia.Drawing;
using System;
using System.Windows.Forms;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Modal editor for the character attributes shared by a selection; changes reach the
	/// selection only when OK is pressed.
	/// </summary>
	public class CharacterFormatDialog : FormBase
	{
		Selection _selection;

		System.Windows.Forms.Panel redrawPanel;
		Button okButton;
		Button cancelledButton;

		CharacterFormatControl mainCharacterFormatControl;

		public CharacterFormatDialog(Form dialogOwner, Selection selection) : base(dialogOwner)
		{
			_selection = selection;

			InitializeComponent();
			Icon = Properties.Resources.GarvetroProgramIcon;
			// This must run after InitializeComponent, which creates mainCharacterFormatControl;
			// before that the field is null.
			mainCharacterFormatControl.CommonCharacterAttributes = _selection.GetCommonCharacterAttributes();
		}

		protected override void ChangeColorScheme(ColorScheme colorScheme)
		{
			mainCharacterFormatControl.ChangeColorScheme(colorScheme);

			base.ChangeColorScheme(colorScheme);
		}

		public override void Localize()
		{
			LocalizationSupport.LocalizeControls(this, okButton, cancelledButton);
			mainCharacterFormatControl.Localize();
			base.Localize();
		}

		void okButton_Click(object sender, EventArgs e)
		{
			// Only the attributes the user changed are set; Cancel closes without touching the
			// selection.
			_selection.SetCommonCharacterAttributes(mainCharacterFormatControl.CommonCharacterAttributes);
			// The OK button has no DialogResult of its own, so this assignment is what closes the
			// dialog, after the attributes have been written.
			DialogResult = DialogResult.OK;
		}

		void InitializeComponent()
		{
			this.mainCharacterFormatControl = new CharacterFormatControl();
			this.redrawPanel = new System.Windows.Forms.Panel();
			this.okButton = new Button();
			this.cancelledButton = new Button();
			this.redrawPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainCharacterFormatControl
			// 
			this.mainCharacterFormatControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.mainCharacterFormatControl.Location = new System.Drawing.Point(10, 10);
			this.mainCharacterFormatControl.Name = "mainCharacterFormatControl";
			this.mainCharacterFormatControl.Size = new System.Drawing.Size(405, 320);
			this.mainCharacterFormatControl.TabIndex = 0;
			// 
			// okButton
			// 
			this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.okButton.Location = new System.Drawing.Point(255, 340);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelledButton
			// 
			this.cancelledButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cancelledButton.DialogResult = DialogResult.Cancel;
			this.cancelledButton.Location = new System.Drawing.Point(340, 340);
			this.cancelledButton.Name = "cancelledButton";
			this.cancelledButton.Size = new System.Drawing.Size(75, 23);
			this.cancelledButton.TabIndex = 2;
			this.cancelledButton.Text = "Abbrechen";
			// 
			// redrawPanel
			// 
			this.redrawPanel.Controls.Add(this.mainCharacterFormatControl);
			this.redrawPanel.Controls.Add(this.okButton);
			this.redrawPanel.Controls.Add(this.cancelledButton);
			this.redrawPanel.Dock = DockStyle.Fill;
			this.redrawPanel.Location = new System.Drawing.Point(0, 0);
			this.redrawPanel.Size = new System.Drawing.Size(425, 375);
			this.redrawPanel.Name = "redrawPanel";
			this.redrawPanel.TabIndex = 0;
			// 
			// CharacterFormatDialog
			// 
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelledButton;
			this.ClientSize = new System.Drawing.Size(425, 375);
			this.Controls.Add(this.redrawPanel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CharacterFormatDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Zeichen";
			this.redrawPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
