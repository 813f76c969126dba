/*
 * Binds a paragraph's formatting (alignment, indentation, spacing and four wrap flags) to the
 * editors built in InitializeComponent, in both directions. The CommonParagraphAttributes setter
 * stores the incoming attributes in _attributes and pushes each value into its editor. The getter
 * builds a fresh attributes object from the editors, filling mostly the values that differ from
 * that stored snapshot, so the setter must run before the getter. The _refreshing flag is raised
 * while the setter or a handler writes to editors, so that those writes do not re-enter the change
 * handlers that keep the type dropdowns and the value editors in step.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

using Environment = ZenlaNia.Environment;

namespace ZenlaNia.Controls.WordProcessor
{
	public partial class ParagraphFormatControl :System.Windows.Forms.UserControl
	{
		#region Variables
		/// <summary>
		/// Snapshot passed to the setter; the getter compares editor values against it to decide
		/// which values to report.
		/// </summary>
		private CommonParagraphAttributes _attributes;
		/// <summary>
		/// True while code, not the user, is changing editors; every event handler returns early
		/// while it is set.
		/// </summary>
		private bool                      _refreshing;
		#endregion //Variables

		#region Constructors
		/// <summary>
		/// Runs after construction, so it overrides the designer defaults: outside metric regions
		/// the three indentation editors show inches, while the spacing editors keep the points
		/// unit set in InitializeComponent.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			if (!RegionInfo.CurrentRegion.IsMetric)
			{
				leftIndentationEditor.DefaultMeasurementUnitType   = MeasurementUnitType.Inches;
				rightIndentationEditor.DefaultMeasurementUnitType  = MeasurementUnitType.Inches;
				firstLineIndentationEditor.DefaultMeasurementUnitType = MeasurementUnitType.Inches;
			}
			
			base.OnLoad(e);
		}
		public ParagraphFormatControl()
			: base()
		{
			InitializeComponent();
			// The enum-backed dropdown lists are only filled at run time, so the designer shows
			// them empty.
			if (!Environment.DesignTime)
			{
				alignmentEditor.SetListItemsFromEnum(typeof(Alignment), false, Alignment.Indeterminate);
				lineSpacingTypeEditor.SetListItemsFromEnum(typeof(LineSpacingType), false, LineSpacingType.Indeterminate);
				indentationTypeEditor.SetListItemsFromEnum(typeof(IndentationType), false, IndentationType.Indeterminate);
			}
		}
		#endregion //Constructors

		#region Properties
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CommonParagraphAttributes CommonParagraphAttributes
		{
			// Reports mostly changes: a property of the new object is only assigned when its
			// editor holds a determinate value that differs from _attributes. Everything else
			// keeps whatever a new CommonParagraphAttributes holds.
			get
			{
				CommonParagraphAttributes attributes = new CommonParagraphAttributes();

				// SelectedIndex of -1 means nothing is selected, which the setter produces for an
				// indeterminate alignment. In that case alignment is left unset.
				if (alignmentEditor.SelectedIndex != -1)
				{
					Alignment alignment = (Alignment)alignmentEditor.SelectedItem;
					if (alignment != _attributes.Alignment)
						attributes.Alignment = alignment;
				}

				if (!leftIndentationEditor.IsIndeterminate && leftIndentationEditor.TwipsValue != _attributes.Indentation.Left)
					attributes.Indentation.Left = leftIndentationEditor.TwipsValue;

				if (!rightIndentationEditor.IsIndeterminate && rightIndentationEditor.TwipsValue != _attributes.Indentation.Right)
					attributes.Indentation.Right = rightIndentationEditor.TwipsValue;

				// An indentation type other than Indeterminate is always reported, together with
				// the changed left and first-line values. The right value is handled above,
				// outside this block.
				if (indentationTypeEditor.SelectedIndex != -1)
				{
					IndentationType indentationType = (IndentationType)indentationTypeEditor.SelectedItem;
					if (indentationType != IndentationType.Indeterminate)
					{
						attributes.Indentation.IndentationType = indentationType;

						if (!leftIndentationEditor.IsIndeterminate && leftIndentationEditor.TwipsValue != _attributes.Indentation.Left)
							attributes.Indentation.Left = leftIndentationEditor.TwipsValue;

						if (!firstLineIndentationEditor.IsIndeterminate && firstLineIndentationEditor.TwipsValue != _attributes.Indentation.FirstLine)
							attributes.Indentation.FirstLine = firstLineIndentationEditor.TwipsValue;
					}
				}
				
				// Unlike indentation, before and after spacing are reported whenever determinate,
				// even if unchanged from the snapshot.
				if (!spaceBeforeEditor.IsIndeterminate)
						attributes.Spacing.Before = spaceBeforeEditor.TwipsValue;

				if (!spaceAfterEditor.IsIndeterminate)
						attributes.Spacing.After = spaceAfterEditor.TwipsValue;
					
				// Both a line-spacing type and a determinate value are needed before any line
				// spacing is reported.
				if (lineSpacingTypeEditor.SelectedIndex != -1 &&
					!lineSpacingEditor.IsIndeterminate)
				{
					attributes.Spacing.LineSpacingType = (LineSpacingType)lineSpacingTypeEditor.SelectedItem;

					// Line-based types are stored as extra percent over single spacing: One is 0,
					// OneAndHalf is 50 and Double is 100. Multiple gets value*100-100, so 2.5
					// lines becomes 150. Minimum, Precise and any other type store the editor's
					// twips value.
					switch (attributes.Spacing.LineSpacingType)
					{
						case LineSpacingType.Double:
							attributes.Spacing.Line = 100;
							break;
						case LineSpacingType.Multiple:
							attributes.Spacing.Line = Convert.ToInt32((lineSpacingEditor.NumericValue * 100) - 100f);
							break;
						case LineSpacingType.One:
							attributes.Spacing.Line = 0;
							break;
						case LineSpacingType.OneAndHalf:
							attributes.Spacing.Line = 50;
							break;
						default:
							attributes.Spacing.Line = lineSpacingEditor.TwipsValue;
							break;
					}
				}

				// Indeterminate check states fall through both cases, so a three-state box left
				// undecided reports nothing for that flag. The same pattern repeats for the other
				// three check boxes.
				switch (hasPageBreakBeforeCheckBox.CheckState)
				{
					case CheckState.Checked:
						if ((IndeterminateValue)_attributes.HasPageBreakBefore.IndeterminateValue != IndeterminateValue.True)
							attributes.HasPageBreakBefore.IndeterminateValue = IndeterminateValue.True;
						break;
					case CheckState.Unchecked:
						if (_attributes.HasPageBreakBefore.IndeterminateValue != IndeterminateValue.False)
							attributes.HasPageBreakBefore.IndeterminateValue = IndeterminateValue.False;
						break;
				}
				switch (hasWidowOrphanControlCheckBox.CheckState)
				{
					case CheckState.Checked:
						if ((IndeterminateValue)_attributes.HasWidowOrphanControl.IndeterminateValue != IndeterminateValue.True)
							attributes.HasWidowOrphanControl.IndeterminateValue = IndeterminateValue.True;
						break;
					case CheckState.Unchecked:
						if (_attributes.HasWidowOrphanControl.IndeterminateValue != IndeterminateValue.False)
							attributes.HasWidowOrphanControl.IndeterminateValue = IndeterminateValue.False;
						break;
				}
				switch (keepTogetherCheckBox.CheckState)
				{
					case CheckState.Checked:
						if ((IndeterminateValue)_attributes.KeepTogether.IndeterminateValue != IndeterminateValue.True)
							attributes.KeepTogether.IndeterminateValue = IndeterminateValue.True;
						break;
					case CheckState.Unchecked:
						if (_attributes.KeepTogether.IndeterminateValue != IndeterminateValue.False)
							attributes.KeepTogether.IndeterminateValue = IndeterminateValue.False;
						break;
				}

				switch (keepWithNextCheckBox.CheckState)
				{
					case CheckState.Checked:
						if ((IndeterminateValue)_attributes.KeepWithNext.IndeterminateValue != IndeterminateValue.True)
							attributes.KeepWithNext.IndeterminateValue = IndeterminateValue.True;
						break;
					case CheckState.Unchecked:
						if (_attributes.KeepWithNext.IndeterminateValue != IndeterminateValue.False)
							attributes.KeepWithNext.IndeterminateValue = IndeterminateValue.False;
						break;
				}

				return attributes;
			}
			set
			{
				// The raw value is kept for the getter's comparisons before any editor is touched.
				_attributes = value;
				// Raised for the whole push so the TextChanged and AutoCompleted handlers do not
				// rewrite the type dropdowns while values are loaded.
				_refreshing = true;
				#region Alignment
				// Indeterminate maps to no selection, which the getter later reads back as
				// SelectedIndex -1.
				if (_attributes.Alignment == Alignment.Indeterminate)
				{
					alignmentEditor.SelectedItem = null;
				}
				else
				{
					alignmentEditor.SelectedItem = _attributes.Alignment;
				}
				#endregion Alignment

				#region Indentation
			if (_attributes.Indentation == null)
				{
					leftIndentationEditor.IsIndeterminate = true;
				}
				else
				{
					if (_attributes.Indentation.IndentationType == IndentationType.Indeterminate)
						indentationTypeEditor.SelectedItem = null;
					else
						indentationTypeEditor.SelectedItem = _attributes.Indentation.IndentationType;

					// Null indentation values mark the editor indeterminate. Otherwise the twips
					// value is cast to int and loaded.
					if (_attributes.Indentation.Left == null)
						leftIndentationEditor.IsIndeterminate = true;
					else
						leftIndentationEditor.TwipsValue = (int)_attributes.Indentation.Left;

					if (_attributes.Indentation.Right == null)
						rightIndentationEditor.IsIndeterminate = true;
					else
						rightIndentationEditor.TwipsValue = (int)_attributes.Indentation.Right;

					if (_attributes.Indentation.FirstLine == null)
						firstLineIndentationEditor.IsIndeterminate = true;
					else
						firstLineIndentationEditor.TwipsValue = (int)_attributes.Indentation.FirstLine;
				}

			if (_attributes.Indentation.Right == null)
				{
					rightIndentationEditor.IsIndeterminate = true;
				}
				else
				{
					rightIndentationEditor.TwipsValue = (int)_attributes.Indentation.Right;
				}
				#endregion Indentation

				#region Spacing
				#region Before
				if (_attributes.Spacing.Before == null)
				{
					spaceBeforeEditor.IsIndeterminate = true;
				}
				else
				{
					spaceBeforeEditor.TwipsValue = (int)_attributes.Spacing.Before;
				}
				#endregion Before

				#region After
				if (_attributes.Spacing.After == null)
				{
					spaceAfterEditor.IsIndeterminate = true;
				}
				else
				{
					spaceAfterEditor.TwipsValue = (int)_attributes.Spacing.After;
				}
				#endregion After

				#region LineSpacing
				// The line-spacing value editor is only reconfigured when a concrete type is
				// known. Each case sets the display unit, value, lower bound and spin step that
				// fit that type.
				if (_attributes.Spacing.LineSpacingType == LineSpacingType.Indeterminate)
				{
					lineSpacingTypeEditor.SelectedItem = null;
				}
				else
				{
					lineSpacingTypeEditor.SelectedItem = _attributes.Spacing.LineSpacingType;
					#region LineSpacing Value
					switch (_attributes.Spacing.LineSpacingType)
					{
						case LineSpacingType.Double:
							// Fixed-ratio types ignore Spacing.Line and show a whole line count,
							// here 2 lines.
							lineSpacingEditor.CurrentMeasurementUnitType = MeasurementUnitType.Lines;
							lineSpacingEditor.NumericValue               = 2f;
							lineSpacingEditor.MinValue                   = 1f;
							lineSpacingEditor.IncrementBy                = 0.5f;
							break;
						case LineSpacingType.Minimum:
							lineSpacingEditor.CurrentMeasurementUnitType = MeasurementUnitType.Points;
							// Minimum and Precise hold an absolute height, so the stored twips are
							// shown in points.
							lineSpacingEditor.TwipsValue                 = (int)_attributes.Spacing.Line;
							lineSpacingEditor.MinValue                   = 0f;
							lineSpacingEditor.IncrementBy                = 6f;
							break;
						case LineSpacingType.Multiple:
							lineSpacingEditor.CurrentMeasurementUnitType = MeasurementUnitType.Lines;

							// Inverse of the getter's Multiple formula: a stored Line of 50 gives
							// (50+100)/100 = 1.5 lines. Rounding to one decimal turns 33 into
							// 1.33, shown as 1.3.
							float spacingValue = Convert.ToSingle((int)_attributes.Spacing.Line + 100) / 100f;
							lineSpacingEditor.NumericValue =  Convert.ToSingle(Math.Round(spacingValue,1));
							
							lineSpacingEditor.MinValue     = 1f;
							lineSpacingEditor.IncrementBy  = 0.5f;
							break;
						case LineSpacingType.One:
							lineSpacingEditor.CurrentMeasurementUnitType = MeasurementUnitType.Lines;
							lineSpacingEditor.NumericValue               = 1f;
							lineSpacingEditor.MinValue                   = 1f;
							lineSpacingEditor.IncrementBy                = 0.5f;
							break;
						case LineSpacingType.OneAndHalf:
							lineSpacingEditor.CurrentMeasurementUnitType = MeasurementUnitType.Lines;
							lineSpacingEditor.NumericValue               = 1.5f;
							lineSpacingEditor.MinValue                   = 1f;
							lineSpacingEditor.IncrementBy                = 0.5f;
							break;
						case LineSpacingType.Precise:
							lineSpacingEditor.CurrentMeasurementUnitType = MeasurementUnitType.Points;
							lineSpacingEditor.TwipsValue                 = (int)_attributes.Spacing.Line;
							lineSpacingEditor.MinValue                   = 1f;
							lineSpacingEditor.IncrementBy                = 6f;
							break;
					}
					#endregion LineSpacing Value
				}
				#endregion LineSpacing
				#endregion Spacing

				#region Wrap
				#region HasPageBreakBefore
				// Each wrap flag maps to its check box through SetCheckState, which also handles
				// the indeterminate case.
				SetCheckState(hasPageBreakBeforeCheckBox, _attributes.HasPageBreakBefore);
				#endregion HasPageBreakBefore

				#region HasWidowOrphanControl
				SetCheckState(hasWidowOrphanControlCheckBox, _attributes.HasWidowOrphanControl);
				#endregion HasWidowOrphanControl
				#region KeepTogether
				SetCheckState(keepTogetherCheckBox, _attributes.KeepTogether);
				#endregion KeepTogether

				#region KeepWithNext
				SetCheckState(keepWithNextCheckBox, _attributes.KeepWithNext);
				#endregion KeepWithNext

				#endregion Wrap
				// Handlers respond to user edits again from here on.
				_refreshing = false;
			}
		}
		#endregion //Properties

		#region Methods
		public void ChangeColorScheme(ZenlaNia.Drawing.ColorScheme colorScheme)
		{
			mainTabControl.ChangeColorScheme(colorScheme);
		}
		/// <summary>
		/// Tab texts are looked up by the keys given to the tabs in InitializeComponent, so those
		/// keys must stay in step.
		/// </summary>
		public void Localize()
		{
			LocalizationSupport.LocalizeControls(this, alignmentLabel,
			                                           indentationGroupBox,
			                                           leftIndentationLabel,
			                                           rightIndentationLabel,
			                                           firstLineIndentationLabel,
			                                           spacingGroupBox,
			                                           spacingBeforeLabel,
			                                           spacingAfterLabel,
			                                           lineSpacingLabel,
			                                           hasWidowOrphanControlCheckBox,
			                                           keepTogetherCheckBox,
			                                           keepWithNextCheckBox,
			                                           hasPageBreakBeforeCheckBox
				);
			#region TabPage Headers
			mainTabControl.Tabs["IndentationSpacing"].Text = ZenlaNia.Resources.ControlTexts.ParagraphFormatControl_indentationSpacingTab;
			mainTabControl.Tabs["ParagraphBreak"].Text       = ZenlaNia.Resources.ControlTexts.ParagraphFormatControl_paragraphBreakTab;
			#endregion TabPage Headers
		}

		/// <summary>
		/// Only the Indeterminate case turns ThreeState on. The other cases leave ThreeState as it
		/// was.
		/// </summary>
		private void SetCheckState(CheckBox editor, IndeterminateBoolean value)
		{
			switch (value.IndeterminateValue)
			{
				case IndeterminateValue.False:
					editor.CheckState = CheckState.Unchecked;
					break;
				case IndeterminateValue.Indeterminate:
					editor.ThreeState = true;
					editor.CheckState = CheckState.Indeterminate;
					break;
				case IndeterminateValue.True:
					editor.CheckState = CheckState.Checked;
					break;
			}
		}
		#endregion //Methods

		#region EventHandling
		/// <summary>
		/// Typing a first-line indent while the type is empty or None switches the type to
		/// FirstLine, so the getter reports the entered value.
		/// </summary>
		private void firstLineIndentationEditor_TextChanged(object sender, EventArgs e)
		{
			if (_refreshing)
				return;
			if (indentationTypeEditor.TextLength == 0)
				indentationTypeEditor.SelectedItem = IndentationType.FirstLine;
			else
			{
				IndentationType indentationType = (IndentationType)indentationTypeEditor.SelectedItem;
				if (indentationType == IndentationType.None)
					indentationTypeEditor.SelectedItem = IndentationType.FirstLine;
			}
		}

		/// <summary>
		/// Choosing None zeroes the first-line indent. _refreshing is raised first, because that
		/// write fires firstLineIndentationEditor_TextChanged, which would otherwise switch the
		/// type straight back to FirstLine.
		/// </summary>
		private void indentationTypeEditor_AutoCompleted(object sender, EventArgs e)
		{
			if (_refreshing)
				return;
			_refreshing = true;
			if ((IndentationType)indentationTypeEditor.SelectedItem == IndentationType.None &&
				firstLineIndentationEditor.NumericValue != 0)
				firstLineIndentationEditor.NumericValue = 0;
			_refreshing = false;
		}

		private void lineSpacingEditor_TextChanged(object sender, EventArgs e)
		{
			if (_refreshing)
				return;
			_refreshing = true;
			#region Sets lineSpacingTypeEditor's selected item according to the values of the lineSpacingEditor
			// A value typed with no type chosen is treated as Minimum, an absolute height. The
			// switch below then leaves it unchanged.
			if (lineSpacingTypeEditor.SelectedItem == null)
				lineSpacingTypeEditor.SelectedItem = LineSpacingType.Minimum;
			LineSpacingType lineSpacingType = (LineSpacingType)lineSpacingTypeEditor.SelectedItem;
			
			// For line-based types, the type follows the typed count: 1 becomes One, 1.5 becomes
			// OneAndHalf and 2 becomes Double, while any other value such as 2.5 becomes Multiple.
			// Minimum and Precise are not reclassified.
			switch (lineSpacingType)
			{
				case LineSpacingType.Double:
				case LineSpacingType.Multiple:
				case LineSpacingType.One:
				case LineSpacingType.OneAndHalf:
					if (lineSpacingEditor.NumericValue == 1f)
						lineSpacingTypeEditor.SelectedItem = LineSpacingType.One;
					else if (lineSpacingEditor.NumericValue == 1.5f)
						lineSpacingTypeEditor.SelectedItem = LineSpacingType.OneAndHalf;
					else if (lineSpacingEditor.NumericValue == 2f)
						lineSpacingTypeEditor.SelectedItem = LineSpacingType.Double;
					else
						lineSpacingTypeEditor.SelectedItem = LineSpacingType.Multiple;
					break;
			} //switch (lineSpacingType)
			#endregion Sets lineSpacingTypeEditor's selected item according to the values of the lineSpacingEditor
			_refreshing = false;
		}

		/// <summary>
		/// Picking a type resets the value editor to that type's starting value, unit, lower bound
		/// and step. For example, Multiple starts at 3 lines, while Minimum and Precise start at 12
		/// points.
		/// </summary>
		private void lineSpacingTypeEditor_AutoCompleted(object sender, EventArgs e)
		{
			if (_refreshing)
				return;
			// Raised so the value writes below do not run lineSpacingEditor_TextChanged, which
			// could reclassify the type just chosen.
			_refreshing = true;
			LineSpacingType lineSpacingType = (LineSpacingType)lineSpacingTypeEditor.SelectedItem;

			#region Set linespacingEditor according to value from lineSpacingTypeEditor
			switch (lineSpacingType)
			{
				case LineSpacingType.Double:
					lineSpacingEditor.CurrentMeasurementUnitType = MeasurementUnitType.Lines;
					lineSpacingEditor.NumericValue               = 2f;
					lineSpacingEditor.MinValue                   = 1f;
					lineSpacingEditor.IncrementBy                = 0.5f;
					break;
				case LineSpacingType.Minimum:
					lineSpacingEditor.CurrentMeasurementUnitType = MeasurementUnitType.Points;
					lineSpacingEditor.NumericValue               = 12f;
					lineSpacingEditor.MinValue                   = 0f;
					lineSpacingEditor.IncrementBy                = 6f;
					break;
				case LineSpacingType.Multiple:
					lineSpacingEditor.CurrentMeasurementUnitType = MeasurementUnitType.Lines;
					lineSpacingEditor.NumericValue               = 3f;
					lineSpacingEditor.MinValue                   = 1f;
					lineSpacingEditor.IncrementBy                = 0.5f;
					break;
				case LineSpacingType.One:
					lineSpacingEditor.CurrentMeasurementUnitType = MeasurementUnitType.Lines;
					lineSpacingEditor.NumericValue               = 1f;
					lineSpacingEditor.MinValue                   = 1f;
					lineSpacingEditor.IncrementBy                = 0.5f;
					break;
				case LineSpacingType.OneAndHalf:
					lineSpacingEditor.CurrentMeasurementUnitType = MeasurementUnitType.Lines;
					lineSpacingEditor.NumericValue               = 1.5f;
					lineSpacingEditor.MinValue                   = 1f;
					lineSpacingEditor.IncrementBy                = 0.5f;
					break;
				case LineSpacingType.Precise:
					lineSpacingEditor.CurrentMeasurementUnitType = MeasurementUnitType.Points;
					lineSpacingEditor.NumericValue               = 12f;
					lineSpacingEditor.MinValue                   = 4f;
					lineSpacingEditor.IncrementBy                = 6f;
					break;
			}
			#endregion Set linespacingEditor according to value from lineSpacingTypeEditor
			_refreshing = false;
		}
		#endregion //EventHandling
	} // ParagraphFormatControl
} // ZenlaNia.Controls.WordProcessor
