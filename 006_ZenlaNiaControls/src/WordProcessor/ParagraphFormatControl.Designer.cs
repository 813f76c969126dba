using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

namespace ZenlaNia.Controls.WordProcessor
{
	partial class ParagraphFormatControl
	{
		#region Variables
		private TextEditor alignmentEditor;
		private GroupBox spacingGroupBox;
		private NumericEditor lineSpacingEditor;
		private NumericEditor spaceAfterEditor;
		private NumericEditor spaceBeforeEditor;
		private Label lineSpacingLabel;
		private Label spacingAfterLabel;
		private Label spacingBeforeLabel;
		private TextEditor lineSpacingTypeEditor;
		private GroupBox indentationGroupBox;
		private TextEditor indentationTypeEditor;
		private NumericEditor firstLineIndentationEditor;
		private NumericEditor rightIndentationEditor;
		private Label firstLineIndentationLabel;
		private Label rightIndentationLabel;
		private Label leftIndentationLabel;
		private NumericEditor leftIndentationEditor;
		private Label alignmentLabel;
		private ZenlaNia.Controls.TabControl mainTabControl;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage mainTabControlSharedControl;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl indentsAndSpacingTabPageControl;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl wrapTabPageControl;
		private CheckBox keepWithNextCheckBox;
		private CheckBox keepTogetherCheckBox;
		private CheckBox hasWidowOrphanControlCheckBox;
		private CheckBox hasPageBreakBeforeCheckBox;
		#endregion Variables

		#region Methods
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.SpinEditorButton spinEditorButton1 = new Infragistics.Win.UltraWinEditors.SpinEditorButton();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.SpinEditorButton spinEditorButton2 = new Infragistics.Win.UltraWinEditors.SpinEditorButton();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.SpinEditorButton spinEditorButton3 = new Infragistics.Win.UltraWinEditors.SpinEditorButton();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.SpinEditorButton spinEditorButton4 = new Infragistics.Win.UltraWinEditors.SpinEditorButton();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.SpinEditorButton spinEditorButton5 = new Infragistics.Win.UltraWinEditors.SpinEditorButton();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.SpinEditorButton spinEditorButton6 = new Infragistics.Win.UltraWinEditors.SpinEditorButton();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.indentsAndSpacingTabPageControl = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.alignmentLabel = new Label();
			this.alignmentEditor = new ZenlaNia.Controls.TextEditor();
			this.indentationGroupBox = new GroupBox();
			this.indentationTypeEditor = new ZenlaNia.Controls.TextEditor();
			this.firstLineIndentationEditor = new ZenlaNia.Controls.NumericEditor();
			this.rightIndentationEditor = new ZenlaNia.Controls.NumericEditor();
			this.firstLineIndentationLabel = new Label();
			this.rightIndentationLabel = new Label();
			this.leftIndentationLabel = new Label();
			this.leftIndentationEditor = new ZenlaNia.Controls.NumericEditor();
			this.spacingGroupBox = new GroupBox();
			this.lineSpacingEditor = new ZenlaNia.Controls.NumericEditor();
			this.spaceAfterEditor = new ZenlaNia.Controls.NumericEditor();
			this.spaceBeforeEditor = new ZenlaNia.Controls.NumericEditor();
			this.lineSpacingLabel = new Label();
			this.spacingAfterLabel = new Label();
			this.spacingBeforeLabel = new Label();
			this.lineSpacingTypeEditor = new ZenlaNia.Controls.TextEditor();
			this.wrapTabPageControl = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.keepWithNextCheckBox = new CheckBox();
			this.keepTogetherCheckBox = new CheckBox();
			this.hasWidowOrphanControlCheckBox = new CheckBox();
			this.hasPageBreakBeforeCheckBox = new CheckBox();
			this.mainTabControl = new ZenlaNia.Controls.TabControl();
			this.mainTabControlSharedControl = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.indentsAndSpacingTabPageControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.indentationGroupBox)).BeginInit();
			this.indentationGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.firstLineIndentationEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rightIndentationEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.leftIndentationEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spacingGroupBox)).BeginInit();
			this.spacingGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lineSpacingEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceAfterEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceBeforeEditor)).BeginInit();
			this.wrapTabPageControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).BeginInit();
			this.mainTabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// indentsAndSpacingTabPageControl
			// 
			this.indentsAndSpacingTabPageControl.Controls.Add(this.alignmentLabel);
			this.indentsAndSpacingTabPageControl.Controls.Add(this.alignmentEditor);
			this.indentsAndSpacingTabPageControl.Controls.Add(this.indentationGroupBox);
			this.indentsAndSpacingTabPageControl.Controls.Add(this.spacingGroupBox);
			this.indentsAndSpacingTabPageControl.Location = new System.Drawing.Point(1, 26);
			this.indentsAndSpacingTabPageControl.Name = "indentsAndSpacingTabPageControl";
			this.indentsAndSpacingTabPageControl.Size = new System.Drawing.Size(422, 401);
			// 
			// alignmentLabel
			// 
			this.alignmentLabel.Location = new System.Drawing.Point(10, 20);
			this.alignmentLabel.Name = "alignmentLabel";
			this.alignmentLabel.Size = new System.Drawing.Size(100, 21);
			this.alignmentLabel.TabIndex = 0;
			this.alignmentLabel.Text = "Ausrichtung:";
			// 
			// alignmentEditor
			// 
			this.alignmentEditor.AllowCut = false;
			this.alignmentEditor.AllowPaste = false;
			this.alignmentEditor.AllowUndo = false;
			this.alignmentEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.alignmentEditor.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.alignmentEditor.DropDownAutoWidth = false;
			this.alignmentEditor.DropDownStyle = ZenlaNia.Controls.DropDownStyle.DropDownList;
			this.alignmentEditor.Location = new System.Drawing.Point(130, 20);
			this.alignmentEditor.Name = "alignmentEditor";
			this.alignmentEditor.ReadOnly = true;
			this.alignmentEditor.SelectionMode = ZenlaNia.Controls.SelectionMode.Box;
			this.alignmentEditor.Size = new System.Drawing.Size(280, 21);
			this.alignmentEditor.TabIndex = 1;
			// 
			// indentationGroupBox
			// 
			this.indentationGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			appearance1.BackGradientAlignment = Infragistics.Win.GradientAlignment.Form;
			appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			this.indentationGroupBox.Appearance = appearance1;
			this.indentationGroupBox.Controls.Add(this.indentationTypeEditor);
			this.indentationGroupBox.Controls.Add(this.firstLineIndentationEditor);
			this.indentationGroupBox.Controls.Add(this.rightIndentationEditor);
			this.indentationGroupBox.Controls.Add(this.firstLineIndentationLabel);
			this.indentationGroupBox.Controls.Add(this.rightIndentationLabel);
			this.indentationGroupBox.Controls.Add(this.leftIndentationLabel);
			this.indentationGroupBox.Controls.Add(this.leftIndentationEditor);
			this.indentationGroupBox.Location = new System.Drawing.Point(10, 60);
			this.indentationGroupBox.Margin = new System.Windows.Forms.Padding(10);
			this.indentationGroupBox.Name = "indentationGroupBox";
			this.indentationGroupBox.Padding = new System.Windows.Forms.Padding(10, 30, 10, 10);
			this.indentationGroupBox.Size = new System.Drawing.Size(400, 90);
			this.indentationGroupBox.TabIndex = 2;
			this.indentationGroupBox.Text = "Einzug";
			// 
			// indentationTypeEditor
			// 
			this.indentationTypeEditor.AllowCut = false;
			this.indentationTypeEditor.AllowPaste = false;
			this.indentationTypeEditor.AllowUndo = false;
			this.indentationTypeEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.indentationTypeEditor.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.indentationTypeEditor.DropDownAutoWidth = false;
			this.indentationTypeEditor.DropDownStyle = ZenlaNia.Controls.DropDownStyle.DropDownList;
			this.indentationTypeEditor.Location = new System.Drawing.Point(120, 58);
			this.indentationTypeEditor.Name = "indentationTypeEditor";
			this.indentationTypeEditor.ReadOnly = true;
			this.indentationTypeEditor.SelectionMode = ZenlaNia.Controls.SelectionMode.Box;
			this.indentationTypeEditor.Size = new System.Drawing.Size(160, 21);
			this.indentationTypeEditor.TabIndex = 5;
			this.indentationTypeEditor.AutoCompleted += new System.EventHandler(this.indentationTypeEditor_AutoCompleted);
			// 
			// firstLineIndentationEditor
			// 
			this.firstLineIndentationEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance6.TextHAlignAsString = "Right";
			this.firstLineIndentationEditor.Appearance = appearance6;
			this.firstLineIndentationEditor.ButtonsRight.Add(spinEditorButton1);
			this.firstLineIndentationEditor.Location = new System.Drawing.Point(290, 58);
			this.firstLineIndentationEditor.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
			this.firstLineIndentationEditor.MaxValue = 5F;
			this.firstLineIndentationEditor.Name = "firstLineIndentationEditor";
			this.firstLineIndentationEditor.Size = new System.Drawing.Size(100, 19);
			this.firstLineIndentationEditor.TabIndex = 6;
			this.firstLineIndentationEditor.TextChanged += new System.EventHandler(this.firstLineIndentationEditor_TextChanged);
			// 
			// rightIndentationEditor
			// 
			this.rightIndentationEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance14.TextHAlignAsString = "Right";
			this.rightIndentationEditor.Appearance = appearance14;
			this.rightIndentationEditor.ButtonsRight.Add(spinEditorButton2);
			this.rightIndentationEditor.Location = new System.Drawing.Point(290, 39);
			this.rightIndentationEditor.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
			this.rightIndentationEditor.MaxValue = 5F;
			this.rightIndentationEditor.Name = "rightIndentationEditor";
			this.rightIndentationEditor.Size = new System.Drawing.Size(100, 19);
			this.rightIndentationEditor.TabIndex = 3;
			// 
			// firstLineIndentationLabel
			// 
			this.firstLineIndentationLabel.Location = new System.Drawing.Point(10, 58);
			this.firstLineIndentationLabel.Name = "firstLineIndentationLabel";
			this.firstLineIndentationLabel.Size = new System.Drawing.Size(85, 21);
			this.firstLineIndentationLabel.TabIndex = 4;
			this.firstLineIndentationLabel.Text = "Erste Zeile:";
			// 
			// rightIndentationLabel
			// 
			this.rightIndentationLabel.Location = new System.Drawing.Point(10, 39);
			this.rightIndentationLabel.Name = "rightIndentationLabel";
			this.rightIndentationLabel.Size = new System.Drawing.Size(85, 23);
			this.rightIndentationLabel.TabIndex = 2;
			this.rightIndentationLabel.Text = "Rechts:";
			// 
			// leftIndentationLabel
			// 
			this.leftIndentationLabel.Location = new System.Drawing.Point(10, 20);
			this.leftIndentationLabel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.leftIndentationLabel.Name = "leftIndentationLabel";
			this.leftIndentationLabel.Size = new System.Drawing.Size(85, 23);
			this.leftIndentationLabel.TabIndex = 0;
			this.leftIndentationLabel.Text = "Links:";
			// 
			// leftIndentationEditor
			// 
			this.leftIndentationEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance4.TextHAlignAsString = "Right";
			this.leftIndentationEditor.Appearance = appearance4;
			this.leftIndentationEditor.ButtonsRight.Add(spinEditorButton3);
			this.leftIndentationEditor.Location = new System.Drawing.Point(290, 20);
			this.leftIndentationEditor.Margin = new System.Windows.Forms.Padding(0, 10, 10, 0);
			this.leftIndentationEditor.MaxValue = 5F;
			this.leftIndentationEditor.Name = "leftIndentationEditor";
			this.leftIndentationEditor.Size = new System.Drawing.Size(100, 19);
			this.leftIndentationEditor.TabIndex = 1;
			// 
			// spacingGroupBox
			// 
			this.spacingGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			appearance7.BackGradientAlignment = Infragistics.Win.GradientAlignment.Form;
			appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			this.spacingGroupBox.Appearance = appearance7;
			this.spacingGroupBox.Controls.Add(this.lineSpacingEditor);
			this.spacingGroupBox.Controls.Add(this.spaceAfterEditor);
			this.spacingGroupBox.Controls.Add(this.spaceBeforeEditor);
			this.spacingGroupBox.Controls.Add(this.lineSpacingLabel);
			this.spacingGroupBox.Controls.Add(this.spacingAfterLabel);
			this.spacingGroupBox.Controls.Add(this.spacingBeforeLabel);
			this.spacingGroupBox.Controls.Add(this.lineSpacingTypeEditor);
			this.spacingGroupBox.Location = new System.Drawing.Point(10, 170);
			this.spacingGroupBox.Margin = new System.Windows.Forms.Padding(0);
			this.spacingGroupBox.Name = "spacingGroupBox";
			this.spacingGroupBox.Size = new System.Drawing.Size(400, 90);
			this.spacingGroupBox.TabIndex = 3;
			this.spacingGroupBox.Text = "Abstand";
			// 
			// lineSpacingEditor
			// 
			this.lineSpacingEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance8.TextHAlignAsString = "Right";
			this.lineSpacingEditor.Appearance = appearance8;
			this.lineSpacingEditor.ButtonsRight.Add(spinEditorButton4);
			this.lineSpacingEditor.DefaultMeasurementUnitType = ZenlaNia.MeasurementUnitType.Points;
			this.lineSpacingEditor.IncrementBy = 1F;
			this.lineSpacingEditor.Location = new System.Drawing.Point(290, 58);
			this.lineSpacingEditor.MaxValue = 100F;
			this.lineSpacingEditor.Name = "lineSpacingEditor";
			this.lineSpacingEditor.Size = new System.Drawing.Size(100, 19);
			this.lineSpacingEditor.TabIndex = 6;
			this.lineSpacingEditor.TextChanged += new System.EventHandler(this.lineSpacingEditor_TextChanged);
			// 
			// spaceAfterEditor
			// 
			this.spaceAfterEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance9.TextHAlignAsString = "Right";
			this.spaceAfterEditor.Appearance = appearance9;
			this.spaceAfterEditor.ButtonsRight.Add(spinEditorButton5);
			this.spaceAfterEditor.DefaultMeasurementUnitType = ZenlaNia.MeasurementUnitType.Points;
			this.spaceAfterEditor.IncrementBy = 6F;
			this.spaceAfterEditor.Location = new System.Drawing.Point(290, 39);
			this.spaceAfterEditor.MaxValue = 100F;
			this.spaceAfterEditor.Name = "spaceAfterEditor";
			this.spaceAfterEditor.Size = new System.Drawing.Size(100, 19);
			this.spaceAfterEditor.TabIndex = 3;
			// 
			// spaceBeforeEditor
			// 
			this.spaceBeforeEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance10.TextHAlignAsString = "Right";
			this.spaceBeforeEditor.Appearance = appearance10;
			this.spaceBeforeEditor.ButtonsRight.Add(spinEditorButton6);
			this.spaceBeforeEditor.DefaultMeasurementUnitType = ZenlaNia.MeasurementUnitType.Points;
			this.spaceBeforeEditor.IncrementBy = 6F;
			this.spaceBeforeEditor.Location = new System.Drawing.Point(290, 20);
			this.spaceBeforeEditor.MaxValue = 100F;
			this.spaceBeforeEditor.Name = "spaceBeforeEditor";
			this.spaceBeforeEditor.Size = new System.Drawing.Size(100, 19);
			this.spaceBeforeEditor.TabIndex = 1;
			// 
			// lineSpacingLabel
			// 
			this.lineSpacingLabel.Location = new System.Drawing.Point(10, 58);
			this.lineSpacingLabel.Name = "lineSpacingLabel";
			this.lineSpacingLabel.Size = new System.Drawing.Size(94, 23);
			this.lineSpacingLabel.TabIndex = 4;
			this.lineSpacingLabel.Text = "Zeilenabstand:";
			// 
			// spacingAfterLabel
			// 
			this.spacingAfterLabel.Location = new System.Drawing.Point(10, 39);
			this.spacingAfterLabel.Name = "spacingAfterLabel";
			this.spacingAfterLabel.Size = new System.Drawing.Size(85, 23);
			this.spacingAfterLabel.TabIndex = 2;
			this.spacingAfterLabel.Text = "Nach:";
			// 
			// spacingBeforeLabel
			// 
			this.spacingBeforeLabel.Location = new System.Drawing.Point(10, 20);
			this.spacingBeforeLabel.Name = "spacingBeforeLabel";
			this.spacingBeforeLabel.Size = new System.Drawing.Size(85, 23);
			this.spacingBeforeLabel.TabIndex = 0;
			this.spacingBeforeLabel.Text = "Vor:";
			// 
			// lineSpacingTypeEditor
			// 
			this.lineSpacingTypeEditor.AllowCut = false;
			this.lineSpacingTypeEditor.AllowPaste = false;
			this.lineSpacingTypeEditor.AllowUndo = false;
			this.lineSpacingTypeEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lineSpacingTypeEditor.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.lineSpacingTypeEditor.DropDownAutoWidth = false;
			this.lineSpacingTypeEditor.DropDownStyle = ZenlaNia.Controls.DropDownStyle.DropDownList;
			this.lineSpacingTypeEditor.Location = new System.Drawing.Point(120, 58);
			this.lineSpacingTypeEditor.Name = "lineSpacingTypeEditor";
			this.lineSpacingTypeEditor.ReadOnly = true;
			this.lineSpacingTypeEditor.SelectionMode = ZenlaNia.Controls.SelectionMode.Box;
			this.lineSpacingTypeEditor.Size = new System.Drawing.Size(160, 21);
			this.lineSpacingTypeEditor.TabIndex = 5;
			this.lineSpacingTypeEditor.AutoCompleted += new System.EventHandler(this.lineSpacingTypeEditor_AutoCompleted);
			// 
			// wrapTabPageControl
			// 
			this.wrapTabPageControl.Controls.Add(this.keepWithNextCheckBox);
			this.wrapTabPageControl.Controls.Add(this.keepTogetherCheckBox);
			this.wrapTabPageControl.Controls.Add(this.hasWidowOrphanControlCheckBox);
			this.wrapTabPageControl.Controls.Add(this.hasPageBreakBeforeCheckBox);
			this.wrapTabPageControl.Location = new System.Drawing.Point(-10000, -10000);
			this.wrapTabPageControl.Name = "wrapTabPageControl";
			this.wrapTabPageControl.Size = new System.Drawing.Size(422, 401);
			// 
			// keepWithNextCheckBox
			// 
			this.keepWithNextCheckBox.AutoSize = true;
			this.keepWithNextCheckBox.Location = new System.Drawing.Point(10, 70);
			this.keepWithNextCheckBox.Name = "keepWithNextCheckBox";
			this.keepWithNextCheckBox.Size = new System.Drawing.Size(129, 17);
			this.keepWithNextCheckBox.TabIndex = 2;
			this.keepWithNextCheckBox.Text = "Absätze nicht trennen";
			// 
			// keepTogetherCheckBox
			// 
			this.keepTogetherCheckBox.AutoSize = true;
			this.keepTogetherCheckBox.Location = new System.Drawing.Point(10, 45);
			this.keepTogetherCheckBox.Name = "keepTogetherCheckBox";
			this.keepTogetherCheckBox.Size = new System.Drawing.Size(120, 17);
			this.keepTogetherCheckBox.TabIndex = 1;
			this.keepTogetherCheckBox.Text = "Zeilen nicht trennen";
			// 
			// hasWidowOrphanControlCheckBox
			// 
			this.hasWidowOrphanControlCheckBox.AutoSize = true;
			this.hasWidowOrphanControlCheckBox.Location = new System.Drawing.Point(10, 20);
			this.hasWidowOrphanControlCheckBox.Name = "hasWidowOrphanControlCheckBox";
			this.hasWidowOrphanControlCheckBox.Size = new System.Drawing.Size(98, 17);
			this.hasWidowOrphanControlCheckBox.TabIndex = 0;
			this.hasWidowOrphanControlCheckBox.Text = "Absatzkontrolle";
			// 
			// hasPageBreakBeforeCheckBox
			// 
			this.hasPageBreakBeforeCheckBox.AutoSize = true;
			this.hasPageBreakBeforeCheckBox.Location = new System.Drawing.Point(10, 95);
			this.hasPageBreakBeforeCheckBox.Name = "hasPageBreakBeforeCheckBox";
			this.hasPageBreakBeforeCheckBox.Size = new System.Drawing.Size(141, 17);
			this.hasPageBreakBeforeCheckBox.TabIndex = 3;
			this.hasPageBreakBeforeCheckBox.Text = "Seitenumbruch oberhalb";
			// 
			// mainTabControl
			// 
			this.mainTabControl.Controls.Add(this.mainTabControlSharedControl);
			this.mainTabControl.Controls.Add(this.indentsAndSpacingTabPageControl);
			this.mainTabControl.Controls.Add(this.wrapTabPageControl);
			this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainTabControl.Location = new System.Drawing.Point(0, 0);
			this.mainTabControl.Name = "mainTabControl";
			this.mainTabControl.SharedControlsPage = this.mainTabControlSharedControl;
			this.mainTabControl.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
			this.mainTabControl.Size = new System.Drawing.Size(424, 428);
			this.mainTabControl.TabIndex = 8;
			ultraTab1.Key = "IndentationSpacing";
			ultraTab1.TabPage = this.indentsAndSpacingTabPageControl;
			ultraTab1.Text = "Einzüge und Abstände";
			ultraTab2.Key = "ParagraphBreak";
			ultraTab2.TabPage = this.wrapTabPageControl;
			ultraTab2.Text = "Umbruch";
			this.mainTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
			// 
			// mainTabControlSharedControl
			// 
			this.mainTabControlSharedControl.Location = new System.Drawing.Point(-10000, -10000);
			this.mainTabControlSharedControl.Name = "mainTabControlSharedControl";
			this.mainTabControlSharedControl.Size = new System.Drawing.Size(422, 401);
			// 
			// ParagraphFormatControl
			// 
			this.Controls.Add(this.mainTabControl);
			this.Name = "ParagraphFormatControl";
			this.Size = new System.Drawing.Size(424, 428);
			this.indentsAndSpacingTabPageControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.indentationGroupBox)).EndInit();
			this.indentationGroupBox.ResumeLayout(false);
			this.indentationGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.firstLineIndentationEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rightIndentationEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.leftIndentationEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spacingGroupBox)).EndInit();
			this.spacingGroupBox.ResumeLayout(false);
			this.spacingGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lineSpacingEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceAfterEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spaceBeforeEditor)).EndInit();
			this.wrapTabPageControl.ResumeLayout(false);
			this.wrapTabPageControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).EndInit();
			this.mainTabControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion Methods
	}
}
