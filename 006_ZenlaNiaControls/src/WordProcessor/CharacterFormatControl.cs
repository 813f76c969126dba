/*
 * Lets the user view and edit the character attributes of a selection on two tabs, and hands back
 * only the attributes the user changed. Assigning CommonCharacterAttributes fills the editors and
 * stores the value as a baseline. Reading it builds a new object by comparing each editor against
 * that baseline. The two colours are not held by any editor: the colour buttons write them into
 * fields, which the getter reads. StyleEditors pairs each check box with its attribute, so both
 * directions treat the style boxes alike.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Environment = ZenlaNia.Environment;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Shows the character attributes of a selection (font, size, styles, colours, spacing) and
	/// reports the ones the user changed, as ParagraphFormatControl does for paragraphs.
	/// </summary>
	public class CharacterFormatControl : UserControl
	{
		#region Variables
		/// <summary>
		/// Baseline from the last assignment; the getter reports an attribute only where the editor
		/// now differs from it.
		/// </summary>
		private CommonCharacterAttributes _attributes = new CommonCharacterAttributes();
		/// <summary>
		/// Null means no single colour is known, and it stays null until the user picks one.
		/// </summary>
		private Color? _foreColor;
		private Color? _underlineColor;

		private TabControl mainTabControl;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl fontTabPageControl;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl advancedTabPageControl;
		private Label fontNameLabel;
		private ComboBox fontNameEditor;
		private Label fontSizeLabel;
		private NumericEditor fontSizeEditor;
		private CheckBox boldCheckEditor;
		private CheckBox italicCheckEditor;
		private CheckBox underlineCheckEditor;
		private CheckBox doubleUnderlineCheckEditor;
		private CheckBox strikeThroughCheckEditor;
		private Button foreColorButton;
		private Panel foreColorPanel;
		private Button underlineColorButton;
		private Panel underlineColorPanel;
		private CheckBox superscriptCheckEditor;
		private CheckBox subscriptCheckEditor;
		private CheckBox allCapsCheckEditor;
		private CheckBox smallCapsCheckEditor;
		private CheckBox hiddenCheckEditor;
		private CheckBox protectedCheckEditor;
		private Label characterSpacingLabel;
		private NumericEditor characterSpacingEditor;
		#endregion Variables

		#region Constructors
		public CharacterFormatControl()
		{
			InitializeComponent();
			// The font list is filled only at run time, as ParagraphFormatControl fills its lists.
			if (!Environment.DesignTime)
			{
				// Sorted is set on the combo box, so the families appear alphabetically whatever
				// order they are added in.
				foreach (FontFamily family in FontFamily.Families)
					fontNameEditor.Items.Add(family.Name);
			}
		}
		#endregion Constructors

		#region Properties
		/// <summary>
		/// Check boxes and the attribute each one shows, in the order of the controls.
		/// </summary>
		private (CheckBox Editor, Func<CommonCharacterAttributes, IndeterminateBoolean> Attribute)[] StyleEditors => new (CheckBox, Func<CommonCharacterAttributes, IndeterminateBoolean>)[]
		{
			(boldCheckEditor, attributes => attributes.Bold),
			(italicCheckEditor, attributes => attributes.Italic),
			(underlineCheckEditor, attributes => attributes.Underline),
			(doubleUnderlineCheckEditor, attributes => attributes.DoubleUnderline),
			(strikeThroughCheckEditor, attributes => attributes.StrikeThrough),
			(superscriptCheckEditor, attributes => attributes.Superscript),
			(subscriptCheckEditor, attributes => attributes.Subscript),
			(allCapsCheckEditor, attributes => attributes.AllCaps),
			(smallCapsCheckEditor, attributes => attributes.SmallCaps),
			(hiddenCheckEditor, attributes => attributes.Hidden),
			(protectedCheckEditor, attributes => attributes.Protected)
		};

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CommonCharacterAttributes CommonCharacterAttributes
		{
			// Returns a new object holding only what the user changed against the last assigned
			// value; everything else stays unset (null or indeterminate), so it is left as it is.
			get
			{
				var attributes = new CommonCharacterAttributes();

				var fontName = fontNameEditor.Text.Trim();
				if (fontName.Length != 0 && fontName != _attributes.FontName)
					attributes.FontName = fontName;

				// Example: baseline FontSize 240 twips (12 pt); the user types 14 pt, TwipsValue
				// is 280, which is not 240, so 280 is reported; left at 12 pt, FontSize stays
				// unset.
				if (!fontSizeEditor.IsIndeterminate && fontSizeEditor.TwipsValue != _attributes.FontSize)
					attributes.FontSize = fontSizeEditor.TwipsValue;

				if (!characterSpacingEditor.IsIndeterminate && characterSpacingEditor.TwipsValue != _attributes.CharacterSpacing)
					attributes.CharacterSpacing = characterSpacingEditor.TwipsValue;

				// A colour that was never picked still equals the baseline, so nothing is reported
				// for it.
				if (_foreColor != _attributes.ForeColor)
					attributes.ForeColor = _foreColor;

				if (_underlineColor != _attributes.UnderlineColor)
					attributes.UnderlineColor = _underlineColor;

				// An indeterminate check box reports nothing; a determinate one only a change.
				foreach (var (editor, attribute) in StyleEditors)
				{
					// Maps the three check box states onto the three attribute values, the reverse
					// of the mapping in the setter.
					var value = editor.CheckState == CheckState.Checked ? IndeterminateValue.True
						: editor.CheckState == CheckState.Unchecked ? IndeterminateValue.False
						: IndeterminateValue.Indeterminate;
					// A box left indeterminate on a mixed selection reports nothing, so the mixed
					// values of the selection are kept.
					if (value != IndeterminateValue.Indeterminate && value != attribute(_attributes).IndeterminateValue)
						attribute(attributes).IndeterminateValue = value;
				}

				return attributes;
			}
			set
			{
				// The assigned value becomes the baseline that the getter compares against.
				_attributes = value;

				// The getter's trim and empty check make an empty name here mean no name is
				// reported, unless the user types one.
				fontNameEditor.Text = value.FontName ?? string.Empty;

				if (value.FontSize == null)
					fontSizeEditor.IsIndeterminate = true;
				else
					fontSizeEditor.TwipsValue = (int)value.FontSize;

				if (value.CharacterSpacing == null)
					characterSpacingEditor.IsIndeterminate = true;
				else
					characterSpacingEditor.TwipsValue = (int)value.CharacterSpacing;

				_foreColor = value.ForeColor;
				// Color.Empty leaves the panel without a colour of its own, so no swatch is shown
				// when the colour is mixed or unset.
				foreColorPanel.BackColor = value.ForeColor ?? Color.Empty;
				_underlineColor = value.UnderlineColor;
				underlineColorPanel.BackColor = value.UnderlineColor ?? Color.Empty;

				// ThreeState is only turned on for a mixed value, so a determinate box keeps to
				// two states.
				foreach (var (editor, attribute) in StyleEditors)
				{
					var state = attribute(value).IndeterminateValue;
					// Once a mixed box is clicked to a definite state, the user can still cycle
					// back to indeterminate and report nothing. A box that starts determinate
					// cannot become indeterminate.
					editor.ThreeState = state == IndeterminateValue.Indeterminate;
					editor.CheckState = state == IndeterminateValue.True ? CheckState.Checked
						: state == IndeterminateValue.False ? CheckState.Unchecked
						: CheckState.Indeterminate;
				}
			}
		}
		#endregion Properties

		#region Methods
		public void ChangeColorScheme(ZenlaNia.Drawing.ColorScheme colorScheme)
		{
			mainTabControl.ChangeColorScheme(colorScheme);
		}

		public void Localize()
		{
			LocalizationSupport.LocalizeControls(this, fontNameLabel,
			                                           fontSizeLabel,
			                                           boldCheckEditor,
			                                           italicCheckEditor,
			                                           underlineCheckEditor,
			                                           doubleUnderlineCheckEditor,
			                                           strikeThroughCheckEditor,
			                                           foreColorButton,
			                                           underlineColorButton,
			                                           superscriptCheckEditor,
			                                           subscriptCheckEditor,
			                                           allCapsCheckEditor,
			                                           smallCapsCheckEditor,
			                                           hiddenCheckEditor,
			                                           protectedCheckEditor,
			                                           characterSpacingLabel);
			// The keys "Font" and "Advanced" must match the Key values given to the tabs in
			// InitializeComponent.
			mainTabControl.Tabs["Font"].Text     = ZenlaNia.Resources.Strings.CharacterFormatControl_mainTabControl_Font;
			mainTabControl.Tabs["Advanced"].Text = ZenlaNia.Resources.Strings.CharacterFormatControl_mainTabControl_Advanced;
		}

		/// <summary>
		/// Lets the user pick a colour, starting from the one shown; a pick is shown in the panel
		/// and returned, a cancel returns the colour unchanged.
		/// </summary>
		private Color? PickColor(Color? color, Panel panel)
		{
			// With no colour known, the dialog opens on black.
			using (var colorDialog = new ColorDialog { Color = color ?? Color.Black, FullOpen = true })
			{
				// On cancel the panel is not touched and the caller's field gets its old value
				// back.
				if (colorDialog.ShowDialog(FindForm()) != DialogResult.OK)
					return color;
				panel.BackColor = colorDialog.Color;
				return colorDialog.Color;
			}
		}

		/// <summary>
		/// BeginInit and both SuspendLayout calls are paired with EndInit and ResumeLayout at the
		/// end, so layout runs once after all controls are set up.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinTabControl.UltraTab fontTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab advancedTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance fontSizeAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance characterSpacingAppearance = new Infragistics.Win.Appearance();
			this.mainTabControl = new TabControl();
			this.fontTabPageControl = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.advancedTabPageControl = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.fontNameLabel = new Label();
			this.fontNameEditor = new ComboBox();
			this.fontSizeLabel = new Label();
			this.fontSizeEditor = new NumericEditor();
			this.boldCheckEditor = new CheckBox();
			this.italicCheckEditor = new CheckBox();
			this.underlineCheckEditor = new CheckBox();
			this.doubleUnderlineCheckEditor = new CheckBox();
			this.strikeThroughCheckEditor = new CheckBox();
			this.foreColorButton = new Button();
			this.foreColorPanel = new Panel();
			this.underlineColorButton = new Button();
			this.underlineColorPanel = new Panel();
			this.superscriptCheckEditor = new CheckBox();
			this.subscriptCheckEditor = new CheckBox();
			this.allCapsCheckEditor = new CheckBox();
			this.smallCapsCheckEditor = new CheckBox();
			this.hiddenCheckEditor = new CheckBox();
			this.protectedCheckEditor = new CheckBox();
			this.characterSpacingLabel = new Label();
			this.characterSpacingEditor = new NumericEditor();
			((ISupportInitialize)(this.mainTabControl)).BeginInit();
			this.mainTabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// fontTabPageControl
			// 
			// The editors are added before their labels, so they lie in front of them.
			this.fontTabPageControl.Controls.Add(this.fontNameEditor);
			this.fontTabPageControl.Controls.Add(this.fontNameLabel);
			this.fontTabPageControl.Controls.Add(this.fontSizeEditor);
			this.fontTabPageControl.Controls.Add(this.fontSizeLabel);
			this.fontTabPageControl.Controls.Add(this.boldCheckEditor);
			this.fontTabPageControl.Controls.Add(this.italicCheckEditor);
			this.fontTabPageControl.Controls.Add(this.underlineCheckEditor);
			this.fontTabPageControl.Controls.Add(this.doubleUnderlineCheckEditor);
			this.fontTabPageControl.Controls.Add(this.strikeThroughCheckEditor);
			this.fontTabPageControl.Controls.Add(this.foreColorButton);
			this.fontTabPageControl.Controls.Add(this.foreColorPanel);
			this.fontTabPageControl.Controls.Add(this.underlineColorButton);
			this.fontTabPageControl.Controls.Add(this.underlineColorPanel);
			this.fontTabPageControl.Name = "fontTabPageControl";
			// 
			// fontNameLabel
			// 
			this.fontNameLabel.Location = new Point(10, 20);
			this.fontNameLabel.Name = "fontNameLabel";
			this.fontNameLabel.TabIndex = 0;
			this.fontNameLabel.Text = "Schriftart:";
			// 
			// fontNameEditor
			// 
			this.fontNameEditor.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.fontNameEditor.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.fontNameEditor.Location = new Point(130, 17);
			this.fontNameEditor.Name = "fontNameEditor";
			this.fontNameEditor.Size = new Size(280, 21);
			this.fontNameEditor.Sorted = true;
			this.fontNameEditor.TabIndex = 1;
			// 
			// fontSizeLabel
			// 
			this.fontSizeLabel.Location = new Point(10, 50);
			this.fontSizeLabel.Name = "fontSizeLabel";
			this.fontSizeLabel.TabIndex = 2;
			this.fontSizeLabel.Text = "Schriftgrad:";
			// 
			// fontSizeEditor
			// 
			fontSizeAppearance.TextHAlignAsString = "Right";
			this.fontSizeEditor.Appearance = fontSizeAppearance;
			this.fontSizeEditor.ButtonsRight.Add(new Infragistics.Win.UltraWinEditors.SpinEditorButton());
			this.fontSizeEditor.DefaultMeasurementUnitType = MeasurementUnitType.Points;
			this.fontSizeEditor.IncrementBy = 1F;
			this.fontSizeEditor.Location = new Point(130, 47);
			// Selection.FontSize takes 80 to 5000 twips, 4 to 250 points.
			this.fontSizeEditor.MaxValue = 250F;
			this.fontSizeEditor.MinValue = 4F;
			this.fontSizeEditor.Name = "fontSizeEditor";
			this.fontSizeEditor.Size = new Size(100, 21);
			this.fontSizeEditor.TabIndex = 3;
			// 
			// the style check boxes
			// 
			InitializeCheckBox(this.boldCheckEditor, "boldCheckEditor", "Fett", 85, 4);
			InitializeCheckBox(this.italicCheckEditor, "italicCheckEditor", "Kursiv", 110, 5);
			InitializeCheckBox(this.underlineCheckEditor, "underlineCheckEditor", "Unterstrichen", 135, 6);
			InitializeCheckBox(this.doubleUnderlineCheckEditor, "doubleUnderlineCheckEditor", "Doppelt unterstrichen", 160, 7);
			InitializeCheckBox(this.strikeThroughCheckEditor, "strikeThroughCheckEditor", "Durchgestrichen", 185, 8);
			InitializeCheckBox(this.superscriptCheckEditor, "superscriptCheckEditor", "Hochgestellt", 20, 0);
			InitializeCheckBox(this.subscriptCheckEditor, "subscriptCheckEditor", "Tiefgestellt", 45, 1);
			InitializeCheckBox(this.allCapsCheckEditor, "allCapsCheckEditor", "Großbuchstaben", 70, 2);
			InitializeCheckBox(this.smallCapsCheckEditor, "smallCapsCheckEditor", "Kapitälchen", 95, 3);
			InitializeCheckBox(this.hiddenCheckEditor, "hiddenCheckEditor", "Ausgeblendet", 120, 4);
			InitializeCheckBox(this.protectedCheckEditor, "protectedCheckEditor", "Geschützt", 145, 5);
			// 
			// foreColorButton, underlineColorButton and the panels showing their colours
			// 
			this.foreColorButton.Location = new Point(10, 220);
			this.foreColorButton.Name = "foreColorButton";
			this.foreColorButton.Size = new Size(180, 23);
			this.foreColorButton.TabIndex = 9;
			this.foreColorButton.Text = "Schriftfarbe...";
			this.foreColorButton.Click += (sender, e) => _foreColor = PickColor(_foreColor, foreColorPanel);
			this.foreColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.foreColorPanel.Location = new Point(200, 220);
			this.foreColorPanel.Name = "foreColorPanel";
			this.foreColorPanel.Size = new Size(23, 23);
			this.underlineColorButton.Location = new Point(10, 250);
			this.underlineColorButton.Name = "underlineColorButton";
			this.underlineColorButton.Size = new Size(180, 23);
			this.underlineColorButton.TabIndex = 10;
			this.underlineColorButton.Text = "Unterstreichungsfarbe...";
			this.underlineColorButton.Click += (sender, e) => _underlineColor = PickColor(_underlineColor, underlineColorPanel);
			this.underlineColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.underlineColorPanel.Location = new Point(200, 250);
			this.underlineColorPanel.Name = "underlineColorPanel";
			this.underlineColorPanel.Size = new Size(23, 23);
			// 
			// advancedTabPageControl
			// 
			this.advancedTabPageControl.Controls.Add(this.superscriptCheckEditor);
			this.advancedTabPageControl.Controls.Add(this.subscriptCheckEditor);
			this.advancedTabPageControl.Controls.Add(this.allCapsCheckEditor);
			this.advancedTabPageControl.Controls.Add(this.smallCapsCheckEditor);
			this.advancedTabPageControl.Controls.Add(this.hiddenCheckEditor);
			this.advancedTabPageControl.Controls.Add(this.protectedCheckEditor);
			this.advancedTabPageControl.Controls.Add(this.characterSpacingEditor);
			this.advancedTabPageControl.Controls.Add(this.characterSpacingLabel);
			this.advancedTabPageControl.Name = "advancedTabPageControl";
			// 
			// characterSpacingLabel
			// 
			this.characterSpacingLabel.Location = new Point(10, 185);
			this.characterSpacingLabel.Name = "characterSpacingLabel";
			this.characterSpacingLabel.TabIndex = 6;
			this.characterSpacingLabel.Text = "Zeichenabstand:";
			// 
			// characterSpacingEditor
			// 
			characterSpacingAppearance.TextHAlignAsString = "Right";
			this.characterSpacingEditor.Appearance = characterSpacingAppearance;
			this.characterSpacingEditor.ButtonsRight.Add(new Infragistics.Win.UltraWinEditors.SpinEditorButton());
			this.characterSpacingEditor.DefaultMeasurementUnitType = MeasurementUnitType.Points;
			this.characterSpacingEditor.IncrementBy = 0.5F;
			this.characterSpacingEditor.Location = new Point(130, 182);
			this.characterSpacingEditor.MaxValue = 100F;
			this.characterSpacingEditor.MinValue = -100F;
			this.characterSpacingEditor.Name = "characterSpacingEditor";
			this.characterSpacingEditor.Size = new Size(100, 21);
			this.characterSpacingEditor.TabIndex = 7;
			// 
			// mainTabControl
			// 
			this.mainTabControl.Dock = DockStyle.Fill;
			this.mainTabControl.Name = "mainTabControl";
			this.mainTabControl.TabIndex = 0;
			fontTab.Key = "Font";
			fontTab.TabPage = this.fontTabPageControl;
			fontTab.Text = "Schrift";
			advancedTab.Key = "Advanced";
			advancedTab.TabPage = this.advancedTabPageControl;
			advancedTab.Text = "Erweitert";
			this.mainTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] { fontTab, advancedTab });
			// 
			// CharacterFormatControl
			// 
			this.Controls.Add(this.mainTabControl);
			this.Name = "CharacterFormatControl";
			this.Size = new Size(424, 320);
			((ISupportInitialize)(this.mainTabControl)).EndInit();
			this.mainTabControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Every box sits at the left margin of its tab page. Tab indices restart on each page, so
		/// the Font page uses 4 to 8 and the Advanced page 0 to 5.
		/// </summary>
		private static void InitializeCheckBox(CheckBox checkBox, string name, string text, int top, int tabIndex)
		{
			checkBox.AutoSize = true;
			checkBox.Location = new Point(10, top);
			checkBox.Name = name;
			checkBox.TabIndex = tabIndex;
			checkBox.Text = text;
		}
		#endregion Methods
	}
}
