/*
 * A modal dialog that asks for a column count and a row count, and inserts a table of that size
 * into the word processor when OK is clicked. The designer code limits the editors to 1–10 columns
 * and 1–50 rows in steps of 1, and the constructor preselects 2 by 2. UpdateGui keeps OK disabled
 * while either editor is empty. The OK button's DialogResult closes the dialog after the click
 * handler has run.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using MeasurementUnitType = ZenlaNia.MeasurementUnitType;

namespace ZenlaNia.Controls.WordProcessor
{
	#region Class InsertTableDialog

	public class InsertTableDialog : FormBase
	{
		#region Designer Code

		private Panel    redrawPanel;
		private Label    numberOfColumnsLabel;
		private Label    numberOfRowsLabel;
		private Button   okButton;
		private Button   cancelledButton;
		private NumericEditor numberOfRowsEditor;
		private NumericEditor numberOfColumnsEditor;
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.SpinEditorButton spinEditorButton1 = new Infragistics.Win.UltraWinEditors.SpinEditorButton();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.SpinEditorButton spinEditorButton2 = new Infragistics.Win.UltraWinEditors.SpinEditorButton();
			redrawPanel = new();
			numberOfRowsEditor = new();
			numberOfColumnsEditor = new();
			okButton = new();
			cancelledButton = new();
			numberOfRowsLabel = new();
			numberOfColumnsLabel = new();
			redrawPanel.SuspendLayout();
			((ISupportInitialize)numberOfRowsEditor).BeginInit();
			((ISupportInitialize)numberOfColumnsEditor).BeginInit();
			SuspendLayout();
			// 
			// redrawPanel
			// 
			redrawPanel.Controls.Add(numberOfRowsEditor);
			redrawPanel.Controls.Add(numberOfColumnsEditor);
			redrawPanel.Controls.Add(okButton);
			redrawPanel.Controls.Add(cancelledButton);
			redrawPanel.Controls.Add(numberOfRowsLabel);
			redrawPanel.Controls.Add(numberOfColumnsLabel);
			redrawPanel.Cursor = Cursors.Default;
			redrawPanel.Dock = DockStyle.Fill;
			redrawPanel.Location = new System.Drawing.Point(0, 0);
			redrawPanel.Name = "redrawPanel";
			redrawPanel.Size = new System.Drawing.Size(204, 100);
			redrawPanel.TabIndex = 0;
			// 
			// numberOfRowsEditor
			// 
			numberOfRowsEditor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			appearance2.TextHAlignAsString = "Right";
			numberOfRowsEditor.Appearance = appearance2;
			numberOfRowsEditor.ButtonsRight.Add(spinEditorButton1);
			numberOfRowsEditor.DefaultMeasurementUnitType = MeasurementUnitType.Number;
			numberOfRowsEditor.IncrementBy = 1F;
			numberOfRowsEditor.Location = new System.Drawing.Point(135, 29);
			numberOfRowsEditor.Margin = new Padding(0, 10, 10, 0);
			numberOfRowsEditor.MaxLength = 2;
			numberOfRowsEditor.MaxValue = 50F;
			numberOfRowsEditor.MinValue = 1F;
			numberOfRowsEditor.Name = "numberOfRowsEditor";
			numberOfRowsEditor.Size = new System.Drawing.Size(60, 19);
			numberOfRowsEditor.StandardValue = 1F;
			numberOfRowsEditor.TabIndex = 3;
			// 
			// numberOfColumnsEditor
			// 
			numberOfColumnsEditor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			appearance1.TextHAlignAsString = "Right";
			numberOfColumnsEditor.Appearance = appearance1;
			numberOfColumnsEditor.ButtonsRight.Add(spinEditorButton2);
			numberOfColumnsEditor.DefaultMeasurementUnitType = MeasurementUnitType.Number;
			numberOfColumnsEditor.IncrementBy = 1F;
			numberOfColumnsEditor.Location = new System.Drawing.Point(135, 10);
			numberOfColumnsEditor.Margin = new Padding(0, 10, 10, 0);
			numberOfColumnsEditor.MaxLength = 2;
			numberOfColumnsEditor.MaxValue = 10F;
			numberOfColumnsEditor.MinValue = 1F;
			numberOfColumnsEditor.Name = "numberOfColumnsEditor";
			numberOfColumnsEditor.Size = new System.Drawing.Size(60, 19);
			numberOfColumnsEditor.StandardValue = 1F;
			numberOfColumnsEditor.TabIndex = 1;
			// 
			// okButton
			// 
			okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			okButton.DialogResult = DialogResult.OK;
			okButton.Location = new System.Drawing.Point(35, 65);
			okButton.Name = "okButton";
			okButton.Size = new System.Drawing.Size(75, 23);
			okButton.TabIndex = 4;
			okButton.Text = "OK";
			okButton.Click += okButton_Click;
			// 
			// cancelledButton
			// 
			cancelledButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cancelledButton.DialogResult = DialogResult.Cancel;
			cancelledButton.Location = new System.Drawing.Point(120, 65);
			cancelledButton.Name = "cancelledButton";
			cancelledButton.Size = new System.Drawing.Size(75, 23);
			cancelledButton.TabIndex = 5;
			cancelledButton.Text = "Abbrechen";
			// 
			// numberOfRowsLabel
			// 
			numberOfRowsLabel.Location = new System.Drawing.Point(10, 29);
			numberOfRowsLabel.Name = "numberOfRowsLabel";
			numberOfRowsLabel.Size = new System.Drawing.Size(122, 23);
			numberOfRowsLabel.TabIndex = 2;
			numberOfRowsLabel.Text = "Zeilenanzahl:";
			// 
			// numberOfColumnsLabel
			// 
			numberOfColumnsLabel.Location = new System.Drawing.Point(10, 10);
			numberOfColumnsLabel.Name = "numberOfColumnsLabel";
			numberOfColumnsLabel.Size = new System.Drawing.Size(122, 23);
			numberOfColumnsLabel.TabIndex = 0;
			numberOfColumnsLabel.Text = "Spaltenanzahl:";
			// 
			// InsertTableDialog
			// 
			AcceptButton = okButton;
			CancelButton = cancelledButton;
			ClientSize = new System.Drawing.Size(204, 100);
			Controls.Add(redrawPanel);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "InsertTableDialog";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Tabelle einfügen";
			redrawPanel.ResumeLayout(false);
			redrawPanel.PerformLayout();
			((ISupportInitialize)numberOfRowsEditor).EndInit();
			((ISupportInitialize)numberOfColumnsEditor).EndInit();
			ResumeLayout(false);

		}
		#endregion


		#region Fields

		private WordProcessorControl _wordProcessor;
		#endregion


		#region Constructor

		public InsertTableDialog(Form dialogOwner, WordProcessorControl wordProcessor) : base(dialogOwner)
		{
			InitializeComponent();

			Icon = ZenlaNia.Controls.Properties.Resources.GarvetroProgramIcon;

			_wordProcessor            = wordProcessor;

			numberOfColumnsEditor.NumericValue    = 2;
			numberOfRowsEditor.NumericValue = 2;
		}
		#endregion


		#region Methods

		public override void Localize()
		{
			LocalizationSupport.LocalizeControls(this,
				numberOfColumnsLabel,
				numberOfRowsLabel,
				okButton,
				cancelledButton
			);

			base.Localize();
		}

		#endregion


		#region UI Event Handlers

		private void okButton_Click(object sender, EventArgs e)
		{
			// If either editor is empty, the handler returns without inserting anything.
			if (numberOfColumnsEditor.Value == null || numberOfRowsEditor.Value == null)
				return;

			// Convert columns and rows to integers.
			if (numberOfColumnsEditor.IsValidMeasurementUnit && numberOfRowsEditor.IsValidMeasurementUnit)
			{
				// Convert.ToInt32 rounds a fractional value to the nearest integer, with halves
				// going to the even neighbour, so 2.5 becomes 2 and 3.5 becomes 4.
				int columns = Convert.ToInt32(numberOfColumnsEditor.NumericValue);
				int rows    = Convert.ToInt32(numberOfRowsEditor.NumericValue);

				// Insert the table.
				_wordProcessor.TerCreateTable(rows, columns, true);
			}
		}

		#endregion


		#region Overrides

		protected override void UpdateGui()
		{
			try
			{
				// Evaluated on each GUI update; any exception raised by the editors is reported to
				// telemetry, and base.UpdateGui still runs afterwards.
				okButton.Enabled  = (numberOfColumnsEditor.Value != null && numberOfRowsEditor.Value != null);
			}
			catch (Exception exc)
			{
				ApplicationInsights.Telemetry.TrackException(exc);
			}

			base.UpdateGui();
		}
		#endregion
	}
	#endregion
}
