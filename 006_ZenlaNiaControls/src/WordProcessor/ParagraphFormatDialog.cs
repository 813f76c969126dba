/*
 * A modal dialog for editing the paragraph attributes that a Selection has in common. On creation
 * it reads them into the embedded format control, and OK writes the control's values back to the
 * same Selection. Cancel closes the dialog without writing anything.
 */
using ZenlaNia.Drawing;
using System;
using System.Windows.Forms;

namespace ZenlaNia.Controls.WordProcessor
{
	public class ParagraphFormatDialog : FormBase
	{
		Selection _selection;

		System.Windows.Forms.Panel redrawPanel;
		Button okButton;
		Button cancelledButton;
		System.Windows.Forms.Timer startTimer;


		ParagraphFormatControl mainParagraphFormatControl;


		System.ComponentModel.IContainer components = null;

		public ParagraphFormatDialog(Form dialogOwner, Selection selection) : base(dialogOwner)
		{
			_selection = selection;

			InitializeComponent();
			// RefreshInternal has to run after InitializeComponent, because it fills the control
			// that InitializeComponent creates.
			Icon = Properties.Resources.GarvetroProgramIcon; RefreshInternal();
		}

		protected override void ChangeColorScheme(ColorScheme colorScheme)
		{
			mainParagraphFormatControl.ChangeColorScheme(colorScheme);

			base.ChangeColorScheme(colorScheme);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		public override void Localize()
		{
			LocalizationSupport.LocalizeControls(this, okButton, cancelledButton);
			mainParagraphFormatControl.Localize();
			base.Localize();
		}
		void RefreshInternal()
		{
			Application.UseWaitCursor = true;
			var commonParagraphAttributes = _selection.GetCommonParagraphAttributes();

			mainParagraphFormatControl.CommonParagraphAttributes = commonParagraphAttributes;

			Application.UseWaitCursor = false;
		}

		void okButton_Click(object sender, EventArgs e)
		{
			var commonParagraphAttributes = mainParagraphFormatControl.CommonParagraphAttributes;
			_selection.SetCommonParagraphAttributes(commonParagraphAttributes);
			// Setting DialogResult closes the modal dialog, and it comes after the write. If
			// SetCommonParagraphAttributes throws, the dialog stays open.
			DialogResult = DialogResult.OK;
		}

		void startTimer_Tick(object sender, EventArgs e)
		{
			// The timer is stopped before the reload, so each start of it gives exactly one
			// refresh.
			startTimer.Stop();
			RefreshInternal();
		}

		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainParagraphFormatControl = new ParagraphFormatControl();
			this.redrawPanel = new System.Windows.Forms.Panel();
			this.okButton = new Button();
			this.cancelledButton = new Button();
			this.startTimer = new System.Windows.Forms.Timer(this.components);
			this.redrawPanel.SuspendLayout();
			this.SuspendLayout();

			// 
			// mainParagraphFormatControl
			// 

			this.mainParagraphFormatControl.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
			this.mainParagraphFormatControl.Location = new System.Drawing.Point(10, 10);
			this.mainParagraphFormatControl.Name = "mainParagraphFormatControl";
			this.mainParagraphFormatControl.Size = new System.Drawing.Size(405, 300);
			this.mainParagraphFormatControl.TabIndex = 0;

			// 
			// okButton
			// 

			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Location = new System.Drawing.Point(255, 320);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);

			// 
			// cancelledButton
			// 

			this.cancelledButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelledButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelledButton.Location = new System.Drawing.Point(340, 320);
			this.cancelledButton.Name = "cancelledButton";
			this.cancelledButton.Size = new System.Drawing.Size(75, 23);
			this.cancelledButton.TabIndex = 2;
			this.cancelledButton.Text = "Abbrechen";

			// 
			// startTimer
			// 

			this.startTimer.Tick += new System.EventHandler(this.startTimer_Tick);

			// 
			// redrawPanel
			// 

			this.redrawPanel.Controls.Add(this.mainParagraphFormatControl);
			this.redrawPanel.Controls.Add(this.okButton);
			this.redrawPanel.Controls.Add(this.cancelledButton);
			this.redrawPanel.Cursor = System.Windows.Forms.Cursors.Default;
			this.redrawPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.redrawPanel.Location = new System.Drawing.Point(0, 0);
			this.redrawPanel.Name = "redrawPanel";
			this.redrawPanel.Size = new System.Drawing.Size(425, 355);
			this.redrawPanel.TabIndex = 0;

			// 
			// ParagraphFormatDialog
			// 

			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelledButton;
			this.ClientSize = new System.Drawing.Size(425, 355);
			this.Controls.Add(this.redrawPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ParagraphFormatDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Absatz";
			this.redrawPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
