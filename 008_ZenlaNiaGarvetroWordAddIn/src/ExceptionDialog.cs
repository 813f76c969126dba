using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.WordAddIn.Properties;
using ZenlaNia.Controls;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn
{
	public class ExceptionDialog : FormBase
	{
		IDictionary<string, object> _locals;
		Exception _exception;

		ZenlaNia.Controls.Button cancelledButton;
		System.Windows.Forms.Panel contentPanel;
		Infragistics.Win.UltraWinEditors.UltraPictureBox errorPictureBox;
		TextEditor contextEditor;
		ZenlaNia.Controls.Label contextLabel;
		ButtonPanel buttonPanel;
		ZenlaNia.Controls.Label infoLabel;
		TextEditor infoEditor;
		TextEditor sessionIdEditor;
		ZenlaNia.Controls.Label sessionIdLabel;
		ZenlaNia.Controls.Label copySessionIdLabel;
		ZenlaNia.Controls.Button okButton;

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.sessionIdEditor.Text = CallContext.LogicalGetData("SessionId") as string;
			if(string.IsNullOrEmpty(this.sessionIdEditor.Text))
				this.sessionIdEditor.Text = ((IDesktopTelemetryClient)Telemetry.Client).GlobalSessionId;

		}

		public ExceptionDialog(Exception exception, IDictionary<string, object> locals)
		{
			_exception = exception;
			_locals = locals;
			InitializeComponent();
		}

		public override void Localize()
		{
			this.LocalizeControls(infoLabel, infoEditor, contextLabel, okButton, cancelledButton);
			base.Localize();
		}

		private void copySessionIdLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Clipboard2.SetText(this.sessionIdEditor.Text);
			}
			catch
			{
				MessageBox.Show(this, Resources.Strings.ExternalClipboardError, "Garvetro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void contextEditor_Enter(object sender, EventArgs e)
		{
			//Prevent Enter from submitting the form.
			AcceptButton = null;
		}

		private void contextEditor_Leave(object sender, EventArgs e)
		{
			AcceptButton = okButton;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			try
			{
				((IDesktopTelemetryClient)Telemetry.Client).SetGlobalScope(TelemetryScope.Project);

				string description = contextEditor.TextLength == 0 ? "No description provided" : contextEditor.Text;
				
				if(_locals == null)
					_locals = new Dictionary<string, object>();

				if(!_locals.ContainsKey("SessionId"))
				{
					_locals.Add("SessionId", this.sessionIdEditor.Text);
				}

				var eTelemetry = new SasExceptionTelemetry
				{
					Exception = _exception,
					SeverityLevel = SeverityLevel.Critical,
					ExceptionTracking = ExceptionTracking.UnhandledUser
				};

				if(_locals != null)
					foreach(var entry in _locals)
						eTelemetry.Properties[entry.Key] = entry.Value?.ToString();

				eTelemetry.Properties["Description"] = description;

				Telemetry.TrackException(eTelemetry);
				Telemetry.Flush();
				MessageBox.Show(this, Resources.Strings.ExceptionDialog_TelemetrySuccess, this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.None);
			}
			catch(Exception ex)
			{
				MessageBox.Show(this, ex.Message, this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				((IDesktopTelemetryClient)Telemetry.Client).SetGlobalScope(WordEngine.Settings.TelemetryScope);
			}

			Close();
		}

		#region Verwendete Komponenten.

		[GeneratedCode("Windows Forms Designer", "2010")]
		void InitializeComponent()
		{
			var resources  = new System.ComponentModel.ComponentResourceManager(typeof(ExceptionDialog));
			cancelledButton = new ZenlaNia.Controls.Button();
			contextEditor = new TextEditor();
			contextLabel = new ZenlaNia.Controls.Label();
			contentPanel = new System.Windows.Forms.Panel();
			sessionIdEditor = new TextEditor();
			sessionIdLabel = new ZenlaNia.Controls.Label();
			copySessionIdLabel = new ZenlaNia.Controls.Label();
			infoLabel = new ZenlaNia.Controls.Label();
			errorPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			infoEditor = new TextEditor();
			buttonPanel = new ButtonPanel();
			okButton = new ZenlaNia.Controls.Button();
			contentPanel.SuspendLayout();
			buttonPanel.SuspendLayout();
			SuspendLayout();
			// 
			// cancelledButton
			// 
			cancelledButton.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
			cancelledButton.DialogResult = DialogResult.Cancel;
			cancelledButton.Location = new System.Drawing.Point(527, 10);
			cancelledButton.Name = "cancelledButton";
			cancelledButton.Size = new System.Drawing.Size(85, 23);
			cancelledButton.TabIndex = 1;
			cancelledButton.Text = "Cancel";
			// 
			// contextEditor
			// 
			contextEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			            | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			contextEditor.Location = new System.Drawing.Point(63, 249);
			contextEditor.Margin = new Padding(0, 10, 0, 0);
			contextEditor.Multiline = true;
			contextEditor.Name = "contextEditor";
			contextEditor.ScrollBars = RichTextBoxScrollBars.Vertical;
			contextEditor.Size = new System.Drawing.Size(549, 77);
			contextEditor.TabIndex = 0;
			contextEditor.Enter += contextEditor_Enter;
			contextEditor.Leave += contextEditor_Leave;
			// 
			// contextLabel
			// 
			contextLabel.ForeColor = System.Drawing.Color.Black;
			contextLabel.Location = new System.Drawing.Point(61, 221);
			contextLabel.Margin = new Padding(0, 0, 0, 3);
			contextLabel.Name = "contextLabel";
			contextLabel.Size = new System.Drawing.Size(429, 15);
			contextLabel.TabIndex = 7;
			contextLabel.Text = "Möchten Sie uns erläutern, unter welchen Umständen der Fehler aufgetreten ist?";
			// 
			// contentPanel
			// 
			contentPanel.Controls.Add(sessionIdEditor);
			contentPanel.Controls.Add(sessionIdLabel);
			contentPanel.Controls.Add(copySessionIdLabel);
			contentPanel.Controls.Add(infoLabel);
			contentPanel.Controls.Add(errorPictureBox);
			contentPanel.Controls.Add(contextLabel);
			contentPanel.Controls.Add(infoEditor);
			contentPanel.Controls.Add(contextEditor);
			contentPanel.Cursor = System.Windows.Forms.Cursors.Default;
			contentPanel.Dock = DockStyle.Fill;
			contentPanel.Location = new System.Drawing.Point(0, 0);
			contentPanel.Margin = new Padding(0);
			contentPanel.Name = "contentPanel";
			contentPanel.Padding = new Padding(20, 20, 20, 10);
			contentPanel.Size = new System.Drawing.Size(632, 336);
			contentPanel.TabIndex = 0;
			// 
			// sessionIdEditor
			// 
			sessionIdEditor.AllowCut = false;
			sessionIdEditor.AllowPaste = false;
			sessionIdEditor.BorderStyle = ZenlaNia.Controls.BorderStyle.None;
			sessionIdEditor.Location = new System.Drawing.Point(134, 166);
			sessionIdEditor.Name = "sessionIdEditor";
			sessionIdEditor.ReadOnly = true;
			sessionIdEditor.Size = new System.Drawing.Size(251, 21);
			sessionIdEditor.TabIndex = 5;
			// 
			// sessionIdLabel
			// 
			sessionIdLabel.Location = new System.Drawing.Point(60, 166);
			sessionIdLabel.Name = "sessionIdLabel";
			sessionIdLabel.Size = new System.Drawing.Size(63, 15);
			sessionIdLabel.TabIndex = 4;
			sessionIdLabel.Text = "Session ID:";
			// 
			// copySessionIdLabel
			// 
			copySessionIdLabel.Location = new System.Drawing.Point(385, 166);
			copySessionIdLabel.Name = "copySessionIdLabel";
			copySessionIdLabel.Size = new System.Drawing.Size(54, 15);
			copySessionIdLabel.Style = LabelStyle.Copyright;
			copySessionIdLabel.TabIndex = 6;
			copySessionIdLabel.TabStop = true;
			copySessionIdLabel.Text = "Kopieren";
			copySessionIdLabel.LinkClicked += copySessionIdLabel_LinkClicked;
			// 
			// infoLabel
			// 
			infoLabel.Location = new System.Drawing.Point(60, 20);
			infoLabel.Name = "infoLabel";
			infoLabel.Size = new System.Drawing.Size(371, 21);
			infoLabel.Style = LabelStyle.DialogHeader;
			infoLabel.TabIndex = 2;
			infoLabel.Text = "Ein Programmfehler ist aufgetreten. Das tut uns leid.";
			// 
			// errorPictureBox
			// 
			errorPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
			errorPictureBox.Image = Properties.Resources.Error32;
			errorPictureBox.Location = new System.Drawing.Point(18, 15);
			errorPictureBox.Margin = new Padding(0);
			errorPictureBox.Name = "errorPictureBox";
			errorPictureBox.Size = new System.Drawing.Size(32, 32);
			errorPictureBox.TabIndex = 1;
			// 
			// infoEditor
			// 
			infoEditor.AllowCut = false;
			infoEditor.AllowPaste = false;
			infoEditor.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
			            | AnchorStyles.Right)));
			infoEditor.BorderStyle = ZenlaNia.Controls.BorderStyle.None;
			infoEditor.Cursor = System.Windows.Forms.Cursors.Arrow;
			infoEditor.DetectHiddenLinks = true;
			infoEditor.Location = new System.Drawing.Point(64, 61);
			infoEditor.Margin = new Padding(0, 10, 0, 0);
			infoEditor.Multiline = true;
			infoEditor.Name = "infoEditor";
			infoEditor.ReadOnly = true;
			infoEditor.SelectionMode = ZenlaNia.Controls.SelectionMode.NoSelection;
			infoEditor.ShowLinkTooltips = false;
			infoEditor.Size = new System.Drawing.Size(552, 90);
			infoEditor.TabIndex = 3;
			infoEditor.Text = resources.GetString("infoEditor.Text");
			infoEditor.Enter += contextEditor_Enter;
			infoEditor.Leave += contextEditor_Leave;
			// 
			// buttonPanel
			// 
			buttonPanel.Controls.Add(okButton);
			buttonPanel.Controls.Add(cancelledButton);
			buttonPanel.Dock = DockStyle.Bottom;
			buttonPanel.Location = new System.Drawing.Point(0, 336);
			buttonPanel.Margin = new Padding(0);
			buttonPanel.Name = "buttonPanel";
			buttonPanel.Padding = new Padding(20, 20, 20, 10);
			buttonPanel.Size = new System.Drawing.Size(632, 45);
			buttonPanel.TabIndex = 1;
			// 
			// okButton
			// 
			okButton.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
			okButton.Location = new System.Drawing.Point(436, 10);
			okButton.Name = "okButton";
			okButton.Size = new System.Drawing.Size(85, 23);
			okButton.TabIndex = 0;
			okButton.Text = "OK";
			okButton.Click += okButton_Click;
			// 
			// ExceptionDialog
			// 
			AcceptButton = okButton;
			CancelButton = cancelledButton;
			ClientSize = new System.Drawing.Size(632, 381);
			Controls.Add(contentPanel);
			Controls.Add(buttonPanel);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			Icon = Properties.Resources.QuoteBubble2;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ExceptionDialog";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Garvetro";
			TopMost = true;
			contentPanel.ResumeLayout(false);
			contentPanel.PerformLayout();
			buttonPanel.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion

	}
}
