/*
 * A modal dialog asks whether to copy only the current title into the project, or every title of
 * this Word document that is missing from the project, and exposes the choice through
 * CopyAllReferences. Localize swaps the designer texts for resource strings, grows the form to fit
 * the wrapped title, widens it for some languages, and then calls the base Localize.
 */
using System;
using System.Windows.Forms;
using ZenlaNia.Controls;

namespace ZenlaNia.Garvetro.WordAddIn.Forms;

public class CopyToProjectDialog : FormBase
{
	private System.Windows.Forms.Label titleLabel;
	private System.Windows.Forms.Label questionLabel;
	private System.Windows.Forms.RadioButton selectedReferenceRadioButton;
	private System.Windows.Forms.RadioButton allReferencesRadioButton;
	private System.Windows.Forms.Button okButton;
	private System.Windows.Forms.Button cancelledButton;

	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	public CopyToProjectDialog()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing)
	{
		if(disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Forms.CopyToProjectDialog));
		this.titleLabel = new System.Windows.Forms.Label();
		this.questionLabel = new System.Windows.Forms.Label();
		this.selectedReferenceRadioButton = new System.Windows.Forms.RadioButton();
		this.allReferencesRadioButton = new System.Windows.Forms.RadioButton();
		this.okButton = new System.Windows.Forms.Button();
		this.cancelledButton = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// titleLabel
		// 
		this.titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right);
		this.titleLabel.Location = new System.Drawing.Point(20, 20);
		this.titleLabel.Name = "titleLabel";
		this.titleLabel.Size = new System.Drawing.Size(352, 58);
		this.titleLabel.TabIndex = 0;
		this.titleLabel.Text = "Dieser Titel fehlt im aktuellen Garvetro-Projekt. Er stammt vermutlich aus einem an" +
			"deren Projekt.";
		// 
		// questionLabel
		// 
		this.questionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.questionLabel.Location = new System.Drawing.Point(20, 89);
		this.questionLabel.Name = "questionLabel";
		this.questionLabel.Size = new System.Drawing.Size(352, 21);
		this.questionLabel.TabIndex = 1;
		this.questionLabel.Text = "Welche Titel möchten Sie in das Projekt kopieren?";
		// 
		// selectedReferenceRadioButton
		// 
		this.selectedReferenceRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right)));
		this.selectedReferenceRadioButton.AutoEllipsis = true;
		this.selectedReferenceRadioButton.Checked = true;
		this.selectedReferenceRadioButton.Location = new System.Drawing.Point(23, 114);
		this.selectedReferenceRadioButton.Name = "selectedReferenceRadioButton";
		this.selectedReferenceRadioButton.Size = new System.Drawing.Size(349, 17);
		this.selectedReferenceRadioButton.TabIndex = 2;
		this.selectedReferenceRadioButton.TabStop = true;
		this.selectedReferenceRadioButton.Text = "Nur diesem Titel";
		this.selectedReferenceRadioButton.UseVisualStyleBackColor = true;
		// 
		// allReferencesRadioButton
		// 
		this.allReferencesRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
		this.allReferencesRadioButton.AutoEllipsis = true;
		this.allReferencesRadioButton.Location = new System.Drawing.Point(23, 137);
		this.allReferencesRadioButton.Name = "allReferencesRadioButton";
		this.allReferencesRadioButton.Size = new System.Drawing.Size(349, 24);
		this.allReferencesRadioButton.TabIndex = 3;
		this.allReferencesRadioButton.Text = "Alle Titel dieses Word-Dokuments, die im Projekt fehlen";
		this.allReferencesRadioButton.UseVisualStyleBackColor = true;
		// 
		// okButton
		// 
		this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.okButton.Location = new System.Drawing.Point(196, 180);
		this.okButton.Name = "okButton";
		this.okButton.Size = new System.Drawing.Size(85, 23);
		this.okButton.TabIndex = 4;
		this.okButton.Text = "OK";
		this.okButton.UseVisualStyleBackColor = true;
		// 
		// cancelledButton
		// 
		this.cancelledButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.cancelledButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cancelledButton.Location = new System.Drawing.Point(287, 180);
		this.cancelledButton.Name = "cancelledButton";
		this.cancelledButton.Size = new System.Drawing.Size(85, 23);
		this.cancelledButton.TabIndex = 4;
		this.cancelledButton.Text = "Cancel";
		this.cancelledButton.UseVisualStyleBackColor = true;
		// 
		// CopyToProjectDialog
		// 
		this.AcceptButton = this.okButton;
		this.CancelButton = this.cancelledButton;
		this.ClientSize = new System.Drawing.Size(384, 215);
		this.Controls.Add(this.cancelledButton);
		this.Controls.Add(this.okButton);
		this.Controls.Add(this.allReferencesRadioButton);
		this.Controls.Add(this.selectedReferenceRadioButton);
		this.Controls.Add(this.questionLabel);
		this.Controls.Add(this.titleLabel);
		this.Font = new System.Drawing.Font("Segoe UI", 9F);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Icon = global::ZenlaNia.Garvetro.WordAddIn.Properties.Resources.App;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "CopyToProjectDialog";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Garvetro";
		this.ResumeLayout(false);

	}
	/// <summary>
	/// This is true only when the all-titles radio button is checked. The designer checks the
	/// single-title button, so a dialog left untouched returns false.
	/// </summary>
	internal bool CopyAllReferences => allReferencesRadioButton.Checked;
	public override void Localize()
	{
		titleLabel.Text = Resources.WordAddIn.CopyToProjectDialog_titleLabel;
		questionLabel.Text = Resources.WordAddIn.CopyToProjectDialog_questionLabel;
		selectedReferenceRadioButton.Text = Resources.WordAddIn.CopyToProjectDialog_selectedReferenceRadionButton;
		allReferencesRadioButton.Text = Resources.WordAddIn.CopyToProjectDialog_allReferencesRadionButton;
		cancelledButton.Text = Resources.ControlTexts.CancelButton;
		okButton.Text = Resources.ControlTexts.okButton;

		// The title is measured at the label's width so that wrapped lines count, and the form
		// grows by the difference. For example, a title that needs 75 px in a 58 px label makes
		// the form 17 px taller. This depends on the new texts being set above.
		using(var g = System.Drawing.Graphics.FromHwnd(Handle))
		{
			var size = g.MeasureString(titleLabel.Text, titleLabel.Font, titleLabel.Width);
			var differences = (int)Math.Ceiling(size.Height) - titleLabel.Height;
			Height += differences;
		}

		// The two-letter UI language code is lowercased before it is compared.
		var language = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLowerInvariant();
		if(language == "es" ||
			language == "fr" ||
			language == "pl" ||
			language == "pt")
		{
			/*
			 * Set a wider window
			 */
			Width = Control2.ScaleY(500);
		}

		base.Localize();
	}

	#endregion
}
