/*
 * Reads the selection's section attributes once when the dialog is built and fills six spin
 * editors from them. On OK it builds a fresh CommonSectionAttributes holding only the margins
 * whose editor value differs from what was read, then passes it to the selection. The
 * MarginEditors table pairs each editor with a getter and a setter for one margin. The
 * constructor, OnLoad and the OK handler therefore walk the same six rows in the same order. A
 * margin read as null leaves its editor indeterminate.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Modal editor for the page margins of the section at the selection (left, right, top,
	/// bottom, and the header and footer distances); changed margins reach the selection only
	/// when OK is pressed.
	/// </summary>
	public class PageSetupDialog : FormBase
	{
		Selection _selection;
		/// <summary>
		/// Holds the values as read in the constructor; the OK handler compares each editor against
		/// them to find changes.
		/// </summary>
		CommonSectionAttributes _attributes;

		System.Windows.Forms.Panel redrawPanel;
		Label leftMarginLabel;
		Label rightMarginLabel;
		Label topMarginLabel;
		Label bottomMarginLabel;
		Label headerMarginLabel;
		Label footerMarginLabel;
		NumericEditor leftMarginEditor;
		NumericEditor rightMarginEditor;
		NumericEditor topMarginEditor;
		NumericEditor bottomMarginEditor;
		NumericEditor headerMarginEditor;
		NumericEditor footerMarginEditor;
		Button okButton;
		Button cancelledButton;

		public PageSetupDialog(Form dialogOwner, Selection selection) : base(dialogOwner)
		{
			_selection = selection;

			InitializeComponent();
			Icon = Properties.Resources.GarvetroProgramIcon;

			_attributes = _selection.GetCommonSectionAttributes();
			// For example, if LeftMargin comes back null the left editor becomes indeterminate,
			// while a margin of 1440 is shown as TwipsValue 1440 through the cast.
			foreach (var (editor, margin, _) in MarginEditors)
			{
				if (margin(_attributes) == null)
					editor.IsIndeterminate = true;
				else
					editor.TwipsValue = (int)margin(_attributes);
			}
		}

		/// <summary>
		/// The editors and the margin each one shows, in the order of the controls.
		/// </summary>
		(NumericEditor Editor, Func<CommonSectionAttributes, int?> Margin, Action<CommonSectionAttributes, int?> SetMargin)[] MarginEditors => new (NumericEditor, Func<CommonSectionAttributes, int?>, Action<CommonSectionAttributes, int?>)[]
		{
			(leftMarginEditor, attributes => attributes.LeftMargin, (attributes, value) => attributes.LeftMargin = value),
			(rightMarginEditor, attributes => attributes.RightMargin, (attributes, value) => attributes.RightMargin = value),
			(topMarginEditor, attributes => attributes.TopMargin, (attributes, value) => attributes.TopMargin = value),
			(bottomMarginEditor, attributes => attributes.BottomMargin, (attributes, value) => attributes.BottomMargin = value),
			(headerMarginEditor, attributes => attributes.HeaderMargin, (attributes, value) => attributes.HeaderMargin = value),
			(footerMarginEditor, attributes => attributes.FooterMargin, (attributes, value) => attributes.FooterMargin = value)
		};

		public override void Localize()
		{
			LocalizationSupport.LocalizeControls(this, leftMarginLabel, rightMarginLabel, topMarginLabel, bottomMarginLabel, headerMarginLabel, footerMarginLabel, okButton, cancelledButton);
			base.Localize();
		}

		/// <summary>
		/// Non-metric regions show the margins in inches, as ParagraphFormatControl shows its
		/// indents.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			// The unit is switched in OnLoad, after the constructor has already filled the editors
			// with twips values.
			if (!RegionInfo.CurrentRegion.IsMetric)
			{
				foreach (var (editor, _, _) in MarginEditors)
					editor.DefaultMeasurementUnitType = MeasurementUnitType.Inches;
			}
			base.OnLoad(e);
		}

		void okButton_Click(object sender, EventArgs e)
		{
			// Margins left unset stay as they are (-1 to the editor); only changed ones are set.
			var attributes = new CommonSectionAttributes();
			foreach (var (editor, margin, setMargin) in MarginEditors)
			{
				// For example, a margin read as 1440 and still showing 1440 is skipped, and one
				// changed to 1134 is set. Comparing an int with a null original is always unequal,
				// so a value typed into a margin that was read as null is always set.
				if (!editor.IsIndeterminate && editor.TwipsValue != margin(_attributes))
					setMargin(attributes, editor.TwipsValue);
			}
			// This runs even when no editor changed.
			_selection.SetCommonSectionAttributes(attributes);
			DialogResult = DialogResult.OK;
		}

		void InitializeComponent()
		{
			this.redrawPanel = new System.Windows.Forms.Panel();
			this.leftMarginLabel = new Label();
			this.rightMarginLabel = new Label();
			this.topMarginLabel = new Label();
			this.bottomMarginLabel = new Label();
			this.headerMarginLabel = new Label();
			this.footerMarginLabel = new Label();
			this.leftMarginEditor = new NumericEditor();
			this.rightMarginEditor = new NumericEditor();
			this.topMarginEditor = new NumericEditor();
			this.bottomMarginEditor = new NumericEditor();
			this.headerMarginEditor = new NumericEditor();
			this.footerMarginEditor = new NumericEditor();
			this.okButton = new Button();
			this.cancelledButton = new Button();
			this.redrawPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// the margin labels and editors, one row each
			// 
			InitializeMargin(this.leftMarginLabel, "leftMarginLabel", "Links:", this.leftMarginEditor, "leftMarginEditor", 0);
			InitializeMargin(this.rightMarginLabel, "rightMarginLabel", "Rechts:", this.rightMarginEditor, "rightMarginEditor", 1);
			InitializeMargin(this.topMarginLabel, "topMarginLabel", "Oben:", this.topMarginEditor, "topMarginEditor", 2);
			InitializeMargin(this.bottomMarginLabel, "bottomMarginLabel", "Unten:", this.bottomMarginEditor, "bottomMarginEditor", 3);
			InitializeMargin(this.headerMarginLabel, "headerMarginLabel", "Kopfzeile:", this.headerMarginEditor, "headerMarginEditor", 4);
			InitializeMargin(this.footerMarginLabel, "footerMarginLabel", "Fußzeile:", this.footerMarginEditor, "footerMarginEditor", 5);
			// 
			// okButton
			// 
			this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.okButton.Location = new Point(75, 175);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 12;
			this.okButton.Text = "OK";
			this.okButton.Click += new EventHandler(this.okButton_Click);
			// 
			// cancelledButton
			// 
			this.cancelledButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cancelledButton.DialogResult = DialogResult.Cancel;
			this.cancelledButton.Location = new Point(160, 175);
			this.cancelledButton.Name = "cancelledButton";
			this.cancelledButton.Size = new Size(75, 23);
			this.cancelledButton.TabIndex = 13;
			this.cancelledButton.Text = "Abbrechen";
			// 
			// redrawPanel
			// 
			this.redrawPanel.Controls.Add(this.okButton);
			this.redrawPanel.Controls.Add(this.cancelledButton);
			this.redrawPanel.Dock = DockStyle.Fill;
			this.redrawPanel.Location = new Point(0, 0);
			this.redrawPanel.Size = new Size(245, 210);
			this.redrawPanel.Name = "redrawPanel";
			this.redrawPanel.TabIndex = 0;
			// 
			// PageSetupDialog
			// 
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelledButton;
			this.ClientSize = new Size(245, 210);
			this.Controls.Add(this.redrawPanel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PageSetupDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Seitenränder";
			this.redrawPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		void InitializeMargin(Label label, string labelName, string text, NumericEditor editor, string editorName, int row)
		{
			// Rows are 26 pixels apart and each label sits 3 pixels below its editor, so row 2
			// puts the label at y 65 and the editor at y 62.
			label.Location = new Point(10, 13 + row * 26);
			label.Name = labelName;
			// Row r gives tab index 2r to its label and 2r+1 to its editor, so rows 0 to 5 use 0
			// to 11, and OK and Cancel continue at 12 and 13.
			label.TabIndex = 2 * row;
			label.Text = text;
			var appearance = new Infragistics.Win.Appearance { TextHAlignAsString = "Right" };
			editor.Appearance = appearance;
			editor.ButtonsRight.Add(new Infragistics.Win.UltraWinEditors.SpinEditorButton());
			editor.Location = new Point(135, 10 + row * 26);
			editor.Name = editorName;
			editor.Size = new Size(100, 21);
			editor.TabIndex = 2 * row + 1;
			// The editor is added before its label, so it lies in front of it.
			this.redrawPanel.Controls.Add(editor);
			this.redrawPanel.Controls.Add(label);
		}
	}
}
