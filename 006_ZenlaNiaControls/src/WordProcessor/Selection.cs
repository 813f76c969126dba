/*
 * Exposes the current selection of a WordProcessorControl, or the caret position when nothing is
 * selected, as formatting properties and editing methods that each wrap native calls on the
 * control. Getters build a fresh CommonCharacterAttributes or CommonParagraphAttributes from the
 * control on every read, so reading several properties queries the control several times. Most
 * setters make one control call and turn a false return into a WordProcessorException naming that
 * call and the wrapper. The SetCommon… methods and SetTabStops turn refresh off, apply values
 * through the single-property setters or direct calls, then turn refresh back on and raise the
 * toolbar update. Start and Length convert between the control's row/column pairs and absolute
 * positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Holds no selection state of its own; every member reads or writes through the control, so
	/// each value reflects the control at the moment of the call.
	/// </summary>
	public class Selection
	{
		#region Variables

		/// <summary>
		/// The control that every read and write goes through; assigned once in the constructor.
		/// </summary>
		private WordProcessorControl _wp;

		#endregion

		#region Constructors

		/// <summary>
		/// Internal, so only code in this assembly can create a Selection for a control.
		/// </summary>
		internal Selection(WordProcessorControl wp)
		{
			_wp = wp;
		}

		#endregion

		#region Properties

		public Alignment Alignment
		{
			get
			{
				CommonParagraphAttributes commonParagraphAttributes = GetCommonParagraphAttributes();
				return commonParagraphAttributes.Alignment;
			}
			set
			{
				// Indeterminate is skipped, so assigning back a value read from a mixed selection
				// leaves the alignment unchanged rather than passing it to the control.
				if (value != Alignment.Indeterminate)
				{
					// The enum value itself is cast and passed as the paragraph format code.
					if (!_wp.SetTerParaFmt((int)value, true, true))
					{
						throw new WordProcessorException("SetTerParaFmt", "Alignment");
					}
				}
			}
		}

		public bool AllCaps
		{
			get
			{
				CommonCharacterAttributes commonCharacterAttributes = GetCommonCharacterAttributes();
				// The tri-state is collapsed to a bool here; callers that need to tell a mixed
				// selection apart should read IndeterminateValue from GetCommonCharacterAttributes
				// instead.
				return commonCharacterAttributes.AllCaps.BooleanValue;
			}
			set
			{
				SetCharacterStyle(CharacterStyles.AllCaps, value);
			}
		}

		public System.Drawing.Color? BackColor
		{
			get
			{
				CommonCharacterAttributes commonCharacterAttributes = GetCommonCharacterAttributes();
				return commonCharacterAttributes.BackColor;
			}
			set
			{
				// A null colour makes no call at all, so it means leave unchanged.
				if (value.HasValue)
				{
					if (!_wp.SetTerBkColor(value.Value, false))
					{
						throw new WordProcessorException("SetTerBkColor", "BackColor");
					}
				}
			}
		}

		public bool Bold
		{
			get
			{
				CommonCharacterAttributes commonCharacterAttributes = GetCommonCharacterAttributes();
				return commonCharacterAttributes.Bold.BooleanValue;
			}
			set
			{
				SetCharacterStyle(CharacterStyles.Bold, value);
			}
		}

		public int? CharacterSpacing
		{
			get
			{
				CommonCharacterAttributes commonCharacterAttributes = GetCommonCharacterAttributes();
				return commonCharacterAttributes.CharacterSpacing;
			}
			set
			{
				if (value.HasValue)
				{
					_wp.TerSetCharSpace(false, value.Value, true);
				}
			}
		}

		public System.Globalization.CultureInfo Culture
		{
			get
			{
				CommonCharacterAttributes commonCharacterAttributes = GetCommonCharacterAttributes();
				return commonCharacterAttributes.Culture;
			}
			set
			{
				// A null culture resets the characters to the control's default input language
				// instead of clearing it.
				if (value == null)
					_wp.fnt.TerSetCharLang(_wp.DefInpLang.Culture.LCID, true);
				else
					_wp.fnt.TerSetCharLang(value.LCID, true);
			}
		}

		public bool DoubleUnderline
		{
			get
			{
				CommonCharacterAttributes commonCharacterAttributes = GetCommonCharacterAttributes();
				return commonCharacterAttributes.DoubleUnderline.BooleanValue;
			}
			set
			{
				SetCharacterStyle(CharacterStyles.DoubleUnderline, value);
			}
		}

		public string FontName
		{
			get
			{
				CommonCharacterAttributes commonCharacterAttributes = GetCommonCharacterAttributes();
				return commonCharacterAttributes.FontName;
			}
			set
			{
				// A null or empty name is ignored without an exception.
				if (value != null && value.Length > 0)
				{
          // With the caret at position 0 and nothing selected, the default font is set too, using
          // the current size negated as in the SetTerPointSize call of FontSize; if the current
          // ForeColor is null, ForeColor.Value throws InvalidOperationException.
          if (Start == 0 && Length == 0)
          {
            CommonCharacterAttributes commonCharacterAttributes = GetCommonCharacterAttributes();
            _wp.fnt.SetTerDefaultFont(value, -System.Convert.ToInt32(commonCharacterAttributes.FontSize), 0, commonCharacterAttributes.ForeColor.Value, null, true);
          }
          if (!_wp.SetTerFont(value, true))
					{
						throw new WordProcessorException("SetTerFont", "Font");
					}
				}
			}
		}

		public int? FontSize
		{
			get
			{
				CommonCharacterAttributes commonCharacterAttributes = GetCommonCharacterAttributes();
				return commonCharacterAttributes.FontSize;
			}
			set
			{
				// Accepted range is 80 to 5000 twips inclusive; a null value passes both checks,
				// because lifted comparisons with null are false.
				if (value < 80)
				{
					throw new ArgumentOutOfRangeException("FontSize", value, "Minimum Twips Size is 80");
				}
				if (value > 5000)
				{
					throw new ArgumentOutOfRangeException("FontSize", value, "Maximum Twips Size is 5000");
				}

        // Same default-font step as FontName, but with the new size and the current font name.
        if (Start == 0 && Length == 0)
        {
          CommonCharacterAttributes commonCharacterAttributes = GetCommonCharacterAttributes();
          _wp.SetTerDefaultFont(commonCharacterAttributes.FontName, -System.Convert.ToInt32(value), 0, commonCharacterAttributes.ForeColor.Value, null, true);
        }

        // The size is negated before it is passed, e.g. 240 becomes -240; a null value reaches
        // .Value on an empty int? here and throws InvalidOperationException.
        if (!_wp.SetTerPointSize((value.HasValue ? -value.Value : new Int32?()).Value, true))
				{
					throw new WordProcessorException("SetTerPointSize", "FontSize");
				}
			}
		}

		public System.Drawing.Color? ForeColor
		{
			get
			{
				CommonCharacterAttributes commonCharacterAttributes = GetCommonCharacterAttributes();
				return commonCharacterAttributes.ForeColor;
			}
			set
			{
				if (value.HasValue)
				{
					if (!_wp.SetTerColor(value.Value, false))
					{
						throw new WordProcessorException("SetTerColor", "ForeColor");
					}
				}
			}
		}

		public bool HasPageBreakBefore
		{
			get
			{
				CommonParagraphAttributes commonParagraphAttributes = GetCommonParagraphAttributes();
				return commonParagraphAttributes.HasPageBreakBefore.BooleanValue;
			}
			set
			{
				// The flag is switched on or off according to value; the getter reads it back
				// through CommonParagraphAttributes.
				if (!_wp.TerSetPflags((int)ParagraphFlags.PageBreakBefore, value, true))
				{
					throw new WordProcessorException("TerSetPflags", "HasPageBreakBefore");
				}
			}
		}

		public bool HasWidowOrphanControl
		{
			get
			{
				CommonParagraphAttributes commonParagraphAttributes = GetCommonParagraphAttributes();
				return commonParagraphAttributes.HasWidowOrphanControl.BooleanValue;
			}
			set
			{
				if (!_wp.TerSetPflags((int)ParagraphFlags.WidowOrphanControl, value, true))
				{
					throw new WordProcessorException("TerSetPflags", "HasWidowOrphanControl");
				}
			}
		}

		public bool Hidden
		{
			get
			{
				CommonCharacterAttributes commonCharacterAttributes = GetCommonCharacterAttributes();
				return commonCharacterAttributes.Hidden.BooleanValue;
			}
			set
			{
				SetCharacterStyle(CharacterStyles.Hidden, value);
			}
		}

		public bool Hyperlink
		{
			get
			{
				CommonCharacterAttributes commonCharacterAttributes = GetCommonCharacterAttributes();
				return commonCharacterAttributes.Hyperlink.BooleanValue;
			}
			set
			{
				SetCharacterStyle(CharacterStyles.Hyperlink, value);
			}
		}

		public bool KeepTogether
		{
			get
			{
				CommonParagraphAttributes commonParagraphAttributes = GetCommonParagraphAttributes();
				return commonParagraphAttributes.KeepTogether.BooleanValue;
			}
			set
			{
				if (!_wp.SetTerParaFmt((int)ParagraphFormats.KeepTogether, value, true))
				{
					throw new WordProcessorException("SetTerParaFmt", "KeepTogether");
				}
			}
		}

		public bool KeepWithNext
		{
			get
			{
				CommonParagraphAttributes commonParagraphAttributes = GetCommonParagraphAttributes();
				return commonParagraphAttributes.KeepWithNext.BooleanValue;
			}
			set
			{
				if (!_wp.SetTerParaFmt((int)ParagraphFormats.KeepWithNext, value, true))
				{
					throw new WordProcessorException("SetTerParaFmt", "KeepWithNext");
				}
			}
		}

		public Indentation Indentation
		{
			get
			{
				CommonParagraphAttributes commonParagraphAttributes = GetCommonParagraphAttributes();
				return commonParagraphAttributes.Indentation;
			}
			set
			{
				// Zero is accepted; only negative Left or Right values throw.
				if (value.Left.HasValue && value.Left < 0)
				{
					throw new ArgumentOutOfRangeException("Indentation.Left", value.Left, "Left Indentation must be > 0");
				}
				if (value.Right.HasValue && value.Right < 0)
				{
					throw new ArgumentOutOfRangeException("Indentation.Right", value.Right, "Right Indentation must be > 0");
				}

				// A null side is passed to TerSetParaIndent as -1.
				Int32 left = (value.Left.HasValue ? value.Left.Value : -1);
				Int32 right = (value.Right.HasValue ? value.Right.Value : -1);
				Int32 firstLine;
				
				if(value.IndentationType == IndentationType.Hanging)
				{
					// Without a FirstLine value the hanging indent is 0, not "unchanged", and left
					// stays as given. If Left is null it stays -1 ("unchanged") and is not
					// shifted.
					firstLine = value.FirstLine.HasValue ? -value.FirstLine.Value : 0;
					// Example: Left 1440 and FirstLine 360 with Hanging give firstLine -360 and
					// left 1440 - (-360) = 1800.
					if (value.Left.HasValue)
						left = left - firstLine;
				}
				else
				{
					// For any other indentation type FirstLine is passed as given, and null
					// becomes -1.
					firstLine = value.FirstLine.HasValue ? value.FirstLine.Value : -1;
				}
				if (!_wp.TerSetParaIndent(left, right, firstLine, true))
				{
					throw new WordProcessorException("TerSetParaIndent", "Indentation");
				}
			}
		}

		public bool Italic
		{
			get
			{
				CommonCharacterAttributes commonCharacterAttributes = GetCommonCharacterAttributes();
				return commonCharacterAttributes.Italic.BooleanValue;
			}
			set
			{
				SetCharacterStyle(CharacterStyles.Italic, value);
			}
		}

		/// <summary>
		/// Both ends are converted to absolute positions and their distance is returned whatever
		/// the selection's direction; e.g. an anchor at 50 and a caret at 20 give 30, and no
		/// selection gives 0.
		/// </summary>
		public Int32 Length
		{
			get
			{
				Int32 row1, col1, row2, col2;
				Boolean selectionMade = _wp.TerGetSelection(out row1, out col1, out row2, out col2);

				if (selectionMade)
				{
					Int32 absRow1 = _wp.TerRowColToAbs(row1, col1);
					Int32 absRow2 = _wp.TerRowColToAbs(row2, col2);

					if (absRow1 > absRow2)
					{
						Int32 tmp = absRow2;
						absRow2 = absRow1;
						absRow1 = tmp;
					}

					return (absRow2 - absRow1);
				}
				else { return 0; }
			}
			set
			{
				// Zero deselects; any other value reselects from Start, which is the lower end of
				// an existing selection or else the caret.
				if (value == 0)
				{
					if (!_wp.DeselectTerText(true)) throw new WordProcessorException("DeselectTerText", "Length");
				}
				else
				{
					// Example: Start 10 and value 5 select from absolute position 10 to 15, each
					// end converted back to row and column first.
					int absRow1 = this.Start;
					int absRow2 = absRow1 + value;
					Int32 row1, col1, row2, col2;
					_wp.TerAbsToRowCol(absRow1, out row1, out col1);
					_wp.TerAbsToRowCol(absRow2, out row2, out col2);
					if (!_wp.SelectTerText(row1, col1, row2, col2, false)) throw new WordProcessorException("SelectTerText", "Length");
					
				}
			}
		}

		public bool NoSpellCheck
		{
			get
			{
				CommonCharacterAttributes commonCharacterAttributes = GetCommonCharacterAttributes();
				return commonCharacterAttributes.NoProofing.BooleanValue;
			}
			set
			{
				// True sets the character language to 1024 and false restores the default input
				// language, so any Culture set earlier is replaced either way; the getter reads
				// NoProofing.
				if (!value)
					_wp.fnt.TerSetCharLang(_wp.DefInpLang.Culture.LCID, true);
				else
					_wp.fnt.TerSetCharLang(1024, true);
			}
		}

		public bool Protected
		{
			get
			{
				CommonCharacterAttributes commonCharacterAttributes = GetCommonCharacterAttributes();
				return commonCharacterAttributes.Protected.BooleanValue;
			}
			set
			{
				SetCharacterStyle(CharacterStyles.Protected, value);
			}
		}

		public string Rtf
		{
			get
			{
				String selectedRtf = _wp.TerGetRtfSel();
				
				// A null result is replaced with empty RTF, so callers get a string even when
				// nothing is selected.
				if(selectedRtf == null)
					return RtfUtility.GetEmptyRtf();

				return selectedRtf;
			}
			set
			{
				// The selected block is deleted first, so the inserted RTF takes its place; the
				// document is then marked modified and Modified is raised.
				_wp.TerDeleteBlock(true);
				_wp.InsertRtfBuf(value, -1, -1, true);
				_wp.TerSetModify(true);
				_wp.FireModified(_wp);
			}
		}

		public bool SmallCaps
		{
			get
			{
				CommonCharacterAttributes commonCharacterAttributes = GetCommonCharacterAttributes();
				return commonCharacterAttributes.SmallCaps.BooleanValue;
			}
			set
			{
				SetCharacterStyle(CharacterStyles.SmallCaps, value);
			}
		}

		public Spacing Spacing
		{
			get
			{
				CommonParagraphAttributes commonParagraphAttributes = GetCommonParagraphAttributes();
				return commonParagraphAttributes.Spacing;
			}
			set
			{
				// A null Before or After is passed as -1.
				Int32 before = (!value.Before.HasValue ? -1 : value.Before.Value);
				Int32 after = (!value.After.HasValue ? -1 : value.After.Value);
				// Double, OneAndHalf and One pass fixed values 100, 50 and 0 to
				// TerSetParaSpacing2, and Multiple passes Line; Minimum passes Line to
				// TerSetParaSpacing and Precise passes it negated, e.g. 240 versus -240. Minimum,
				// Multiple and Precise throw InvalidOperationException when Line is null, and a
				// type outside these cases makes no call.
				switch (value.LineSpacingType)
				{
					case LineSpacingType.Double:
						if (!_wp.TerSetParaSpacing2(before, after, 0, 100, true)) throw new WordProcessorException("TerSetParaSpacing2", "Spacing");
						break;
					case LineSpacingType.Indeterminate:
						if (!_wp.TerSetParaSpacing(before, after, -9999, true)) throw new WordProcessorException("TerSetParaSpacing", "Spacing");
						break;
					case LineSpacingType.Minimum:
						if (!_wp.TerSetParaSpacing(before, after, value.Line.Value, true)) throw new WordProcessorException("TerSetParaSpacing", "Spacing");
						break;
					case LineSpacingType.Multiple:
						if (!_wp.TerSetParaSpacing2(before, after, 0, value.Line.Value, true)) throw new WordProcessorException("TerSetParaSpacing2", "Spacing");
						break;
					case LineSpacingType.One:
						if (!_wp.TerSetParaSpacing2(before, after, 0, 0, true)) throw new WordProcessorException("TerSetParaSpacing2", "Spacing");
						break;
					case LineSpacingType.OneAndHalf:
						if (!_wp.TerSetParaSpacing2(before, after, 0, 50, true)) throw new WordProcessorException("TerSetParaSpacing2", "Spacing");
						break;
					case LineSpacingType.Precise:
						if (!_wp.TerSetParaSpacing(before, after, -value.Line.Value, true)) throw new WordProcessorException("TerSetParaSpacing", "Spacing");
						break;
				}
			}
		}

		/// <summary>
		/// With a selection the lower absolute end is returned whichever way the selection was
		/// made; without one, the caret position from GetTerCursorPos.
		/// </summary>
		public Int32 Start
		{
			get
			{
				Int32 row1, col1, row2, col2;
				Boolean selectionMade = _wp.TerGetSelection(out row1, out col1, out row2, out col2);

				if (selectionMade)
				{
					Int32 absRow1 = _wp.TerRowColToAbs(row1, col1);
					Int32 absRow2 = _wp.TerRowColToAbs(row2, col2);

					if (absRow1 > absRow2)
					{
						return absRow2;
					}
					else { return absRow1; }
				}
				else
				{
					Int32 caretPos;
					// Passed by ref with -1 going in; its value coming back is not used.
					Int32 dummyInt = -1;
					_wp.GetTerCursorPos(out caretPos, ref dummyInt);
					return caretPos;
				}
			}
			set
			{
				// Moves the caret to the absolute position, which leaves no selection.
				if (!_wp.SetTerCursorPos(value, -1, true)) throw new WordProcessorException("TerSetCaretPos", "Start");
			}
		}

		public bool StrikeThrough
		{
			get
			{
				CommonCharacterAttributes commonCharacterAttributes = GetCommonCharacterAttributes();
				return commonCharacterAttributes.StrikeThrough.BooleanValue;
			}
			set
			{
				SetCharacterStyle(CharacterStyles.Strikethrough, value);
			}
		}

		public bool Subscript
		{
			get
			{
				CommonCharacterAttributes commonCharacterAttributes = GetCommonCharacterAttributes();
				return commonCharacterAttributes.Subscript.BooleanValue;
			}
			set
			{
				SetCharacterStyle(CharacterStyles.Subscript, value);
			}
		}

		public bool Superscript
		{
			get
			{
				CommonCharacterAttributes commonCharacterAttributes = GetCommonCharacterAttributes();
				return commonCharacterAttributes.Superscript.BooleanValue;
			}
			set
			{
				SetCharacterStyle(CharacterStyles.Superscript, value);
			}
		}

		public string Text
		{
			get
			{
				// Goes through the explicit ITextEditor implementation on the control.
				return ((ITextEditor)_wp).SelectedText;
			}
			set
			{
				((ITextEditor)_wp).SelectedText = value;
			}
		}

		public bool Underline
		{
			get
			{
				CommonCharacterAttributes commonCharacterAttributes = GetCommonCharacterAttributes();
				return commonCharacterAttributes.Underline.BooleanValue;
			}
			set
			{
				SetCharacterStyle(CharacterStyles.Underline, value);
			}
		}

		public System.Drawing.Color? UnderlineColor
		{
			get
			{
				CommonCharacterAttributes commonCharacterAttributes = GetCommonCharacterAttributes();
				return commonCharacterAttributes.UnderlineColor;
			}
			set
			{
				if (value.HasValue)
				{
					if (!_wp.TerSetUlineColor(false, value.Value, true))
					{
						throw new WordProcessorException("TerSetUlineColor", "UnderlineColor");
					}
				}
			}
		}

		internal WordProcessorControl WordProcessor
		{
			get { return _wp; }
		}
		#endregion

		#region Methods

		public void Clear()
		{
			// Deletes the selected block; a false return from the control becomes an exception.
			if (!_wp.TerDeleteBlock(false)) throw new WordProcessorException("TerDeleteBlock", "Clear");
		}

		public void ClearAllTabs()
		{
			_wp.ClearAllTabs(false);
		}

    public void ChangeTextCase(TextCaseType textCaseType)
    {
      // Does nothing when the selection is empty.
      if (Length <= 0)
        return;
      switch (textCaseType)
      {
        case TextCaseType.InitialUppercase:
          // The local Start shadows the property; this.Start, this.Length and this.Text re-read
          // the control, so after Select they cover the widened range. Example: Start 10 and
          // Length 5 give Select(9, 6), so the preceding character is part of the text passed to
          // ToInitialUpper.
          var Start = this.Start;
          if (this.Start > 0)
          {
            --Start;
            _wp.Select(Start, this.Length + 1);
          }
          _wp.TerSearchReplace2(this.Text, System.StringUtility.ToInitialUpper(this.Text), 4, this.Start, this.Start + this.Length - 1);
          break;
        case TextCaseType.Lowercase:
          // The range ends at Start + Length - 1, e.g. Start 10 and Length 5 give 10 to 14.
          _wp.TerSearchReplace2(this.Text, this.Text.ToLower(), 4, this.Start, this.Start + this.Length - 1);
          break;
        case TextCaseType.Uppercase:
          _wp.TerSearchReplace2(this.Text, this.Text.ToUpper(), 4, this.Start, this.Start + this.Length - 1);
          break;
      }
    }

    /// <summary>
    /// Returns a new snapshot on every call; nothing is cached on this object.
    /// </summary>
    public CommonCharacterAttributes GetCommonCharacterAttributes()
		{
			return new CommonCharacterAttributes(_wp);
		}

		public CommonParagraphAttributes GetCommonParagraphAttributes()
		{
			return new CommonParagraphAttributes(_wp);
		}

		public CommonSectionAttributes GetCommonSectionAttributes()
		{
			return new CommonSectionAttributes(_wp);
		}

		public TabStopCollection GetCommonTabStops()
		{
			TabStopCollection tabStops = new TabStopCollection();
			Int32 row, col, row2, col2;
			Boolean selectionMade = _wp.TerGetSelection(out row, out col, out row2, out col2);

			if (selectionMade) // wir haben eine Selektion
			{
				// Only the rows are swapped, because columns play no part in the tab stop lookup.
				if (row > row2) // die Zeilennummern sollten nach Groesse angeordnet sein
				{
					var hilf = row2;
					row2 = row;
					row = hilf;
				}

				InitializeTabStops(tabStops, row);
				for (Int32 i = row + 1; i <= row2; i += 1) //danach alle TabStops der Zeilen innerhalb der Selektion holen
				{
					if (!tabStops.Any()) { break; } // abbrechen, wenn es weiter nichts zu loeschen gibt
					AppendTabStops(tabStops, i);
				}
			}
			else // keine Selektion - nur die Zeile mit dem Cursor kontrollieren
			{
				InitializeTabStops(tabStops, row);
			}
			return tabStops;
		}

		/// <summary>
		/// Intersects tabStops with the stops of one line: any entry with no equal stop on that
		/// line is removed, and nothing is added.
		/// </summary>
		private void AppendTabStops(TabStopCollection tabStops, Int32 lineNumber)
		{
			Int32 position;
			Int32 type;
			Int32 leaderType;
			TabStopCollection existingTabStops = new TabStopCollection();
			// With index -1 the call returns the number of tab stops on the line; each stop is
			// then read by index.
			Int32 tabstopCount = _wp.TerGetTabStop(lineNumber, -1, out position, out type, out leaderType);
			for (int i = 0; i < tabstopCount; i++)
			{
				_wp.TerGetTabStop(lineNumber, i, out position, out type, out leaderType);
				TabStop tabStop = new TabStop(position, (TabStopType)type, (TabStopLeaderType)leaderType);
				existingTabStops.InsertAuto(tabStop);
			}

			// Removals are collected first and applied after the loop, so tabStops is not changed
			// while it is being enumerated.
			TabStopCollection tabStopsToRemove = new TabStopCollection();
			foreach (TabStop tabStop in tabStops)
			{
				if (!existingTabStops.ContainsEqualTabStop(tabStop))
					tabStopsToRemove.Add(tabStop);
			}

			foreach (TabStop tabStop in tabStopsToRemove)
				tabStops.Remove(tabStop);
	

		}

		//Hole mit TerGetTabStop alle vorhandenen TabStops der Zeile;
		//füge alle in tabStops hinzu
		private void InitializeTabStops(TabStopCollection tabStops, Int32 lineNumber)
		{
			Int32 position;
			Int32 type;
			Int32 leaderType;
			// Same count-then-index pattern as AppendTabStops, but every stop is added to the
			// collection.
			Int32 tabstopCount = _wp.TerGetTabStop(lineNumber, -1, out position, out type, out leaderType);
			for (int i = 0; i < tabstopCount; i++)
			{
				_wp.TerGetTabStop(lineNumber, i, out position, out type, out leaderType);
				TabStop tabStop = new TabStop(position, (TabStopType)type, (TabStopLeaderType)leaderType);
				tabStops.InsertAuto(tabStop);
			}
		}

		/// <summary>
		/// style may combine several flags, as SetCommonCharacterAttributes passes OR-ed masks in
		/// one call.
		/// </summary>
		internal void SetCharacterStyle(CharacterStyles style, bool onOff)
		{
			if (!_wp.SetTerCharStyle((int)style, onOff, true))
			{
				throw new WordProcessorException("SetTerCharStyle", "SetCharacterFormat");
			}
		}

		public void SetCommonCharacterAttributes(CommonCharacterAttributes attributes)
		{
			if (!_wp.TerEnableRefresh(false)) throw new WordProcessorException("TerEnableRefresh", "SetCommonCharacterAttributes");

			// Each style flag goes into the on mask for True, the off mask for False, and neither
			// for Indeterminate, which leaves it untouched.
			Int32 onCommand = 0; //this is a bit mask
			Int32 offCommand = 0; //this is a bit mask
			
			switch(attributes.AllCaps.IndeterminateValue)
			{
				case IndeterminateValue.False:
					offCommand |= (Int32)CharacterStyles.AllCaps;
					break;
				case IndeterminateValue.True:
					onCommand |= (Int32)CharacterStyles.AllCaps;
					break;
			}

			switch (attributes.Bold.IndeterminateValue)
			{
				case IndeterminateValue.False:
					offCommand |= (Int32)CharacterStyles.Bold;
					break;
				case IndeterminateValue.True:
					onCommand |= (Int32)CharacterStyles.Bold;
					break;
			}

			switch (attributes.DoubleUnderline.IndeterminateValue)
			{
				case IndeterminateValue.False:
					offCommand |= (Int32)CharacterStyles.DoubleUnderline;
					break;
				case IndeterminateValue.True:
					onCommand |= (Int32)CharacterStyles.DoubleUnderline;
					break;
			}

			switch (attributes.Hidden.IndeterminateValue)
			{
				case IndeterminateValue.False:
					offCommand |= (Int32)CharacterStyles.Hidden;
					break;
				case IndeterminateValue.True:
					onCommand |= (Int32)CharacterStyles.Hidden;
					break;
			}

			switch (attributes.Italic.IndeterminateValue)
			{
				case IndeterminateValue.False:
					offCommand |= (Int32)CharacterStyles.Italic;
					break;
				case IndeterminateValue.True:
					onCommand |= (Int32)CharacterStyles.Italic;
					break;
			}

			switch (attributes.Protected.IndeterminateValue)
			{
				case IndeterminateValue.False:
					offCommand |= (Int32)CharacterStyles.Protected;
					break;
				case IndeterminateValue.True:
					onCommand |= (Int32)CharacterStyles.Protected;
					break;
			}

			switch (attributes.SmallCaps.IndeterminateValue)
			{
				case IndeterminateValue.False:
					offCommand |= (Int32)CharacterStyles.SmallCaps;
					break;
				case IndeterminateValue.True:
					onCommand |= (Int32)CharacterStyles.SmallCaps;
					break;
			}

			switch (attributes.StrikeThrough.IndeterminateValue)
			{
				case IndeterminateValue.False:
					offCommand |= (Int32)CharacterStyles.Strikethrough;
					break;
				case IndeterminateValue.True:
					onCommand |= (Int32)CharacterStyles.Strikethrough;
					break;
			}

			switch (attributes.Subscript.IndeterminateValue)
			{
				case IndeterminateValue.False:
					offCommand |= (Int32)CharacterStyles.Subscript;
					break;
				case IndeterminateValue.True:
					onCommand |= (Int32)CharacterStyles.Subscript;
					break;
			}

			switch (attributes.Superscript.IndeterminateValue)
			{
				case IndeterminateValue.False:
					offCommand |= (Int32)CharacterStyles.Superscript;
					break;
				case IndeterminateValue.True:
					onCommand |= (Int32)CharacterStyles.Superscript;
					break;
			}

			switch (attributes.Underline.IndeterminateValue)
			{
				case IndeterminateValue.False:
					offCommand |= (Int32)CharacterStyles.Underline;
					break;
				case IndeterminateValue.True:
					onCommand |= (Int32)CharacterStyles.Underline;
					break;
			}

			// At most two style calls are made; e.g. Bold True and Italic False give an on mask of
			// Bold and an off mask of Italic, with all other styles unchanged.
			if (onCommand != 0)
				SetCharacterStyle((CharacterStyles)onCommand, true);

			if (offCommand != 0)
				SetCharacterStyle((CharacterStyles)offCommand, false);

			// Colour, spacing, font and size go through the property setters, so their checks
			// apply; an out-of-range FontSize throws after the style flags were already applied.
			if (attributes.BackColor.HasValue)
				BackColor = attributes.BackColor;

			if (attributes.CharacterSpacing.HasValue)
				CharacterSpacing = attributes.CharacterSpacing;

			if (attributes.FontName != null && attributes.FontName.Length > 0)
				FontName = attributes.FontName;

			if (attributes.FontSize.HasValue)
				FontSize = new Int32?(attributes.FontSize.Value);

			if (attributes.ForeColor.HasValue)
				ForeColor = attributes.ForeColor;

			if (attributes.UnderlineColor.HasValue)
				UnderlineColor = attributes.UnderlineColor;

			if (!_wp.TerEnableRefresh(true)) throw new WordProcessorException("TerEnableRefresh", "SetCommonCharacterAttributes");
			_wp.Refresh();
			_wp.FireUpdateToolbar(_wp);
		}

		public void SetCommonParagraphAttributes(CommonParagraphAttributes attributes)
		{
			if (!_wp.TerEnableRefresh(false)) throw new WordProcessorException("TerEnableRefresh", "SetCommonParagraphAttributes");

			// Tri-state attributes are applied only when determinate.
			if(attributes.Alignment != Alignment.Indeterminate)
				Alignment = attributes.Alignment;

			if (attributes.HasPageBreakBefore.IndeterminateValue != IndeterminateValue.Indeterminate)
				HasPageBreakBefore = attributes.HasPageBreakBefore.BooleanValue;

			if (attributes.HasWidowOrphanControl.IndeterminateValue != IndeterminateValue.Indeterminate)
				HasWidowOrphanControl = attributes.HasWidowOrphanControl.BooleanValue;

			// Indentation and Spacing are always applied; their null parts become -1, and an
			// Indeterminate spacing type passes -9999 to TerSetParaSpacing.
			Indentation = attributes.Indentation;

			if (attributes.KeepTogether.IndeterminateValue != IndeterminateValue.Indeterminate)
				KeepTogether = attributes.KeepTogether.BooleanValue;

			if (attributes.KeepWithNext.IndeterminateValue != IndeterminateValue.Indeterminate)
				KeepWithNext = attributes.KeepWithNext.BooleanValue;

			Spacing = attributes.Spacing;


			if (!_wp.TerEnableRefresh(true)) throw new WordProcessorException("TerEnableRefresh", "SetCommonParagraphAttributes");
			_wp.Refresh();
			_wp.FireUpdateToolbar(_wp);
		}

		public void SetCommonSectionAttributes(CommonSectionAttributes attributes)
		{
			if (!_wp.TerEnableRefresh(false)) throw new WordProcessorException("TerEnableRefresh", "SetCommonSectionAttributes");

			// Each null margin is passed as -1.
			_wp.TerSetMarginEx(-1, !attributes.LeftMargin.HasValue ? -1 : attributes.LeftMargin.Value,
				!attributes.RightMargin.HasValue ? -1 : attributes.RightMargin.Value,
				!attributes.TopMargin.HasValue ? -1 : attributes.TopMargin.Value,
				!attributes.BottomMargin.HasValue ? -1 : attributes.BottomMargin.Value,
				!attributes.HeaderMargin.HasValue ? -1 : attributes.HeaderMargin.Value,
				!attributes.FooterMargin.HasValue ? -1 : attributes.FooterMargin.Value, false);
			if (!_wp.TerEnableRefresh(true)) throw new WordProcessorException("TerEnableRefresh", "SetCommonSectionAttributes");
			_wp.Refresh();
			_wp.FireUpdateToolbar(_wp);
		}
		public void SetForeColorWithName(string colorName)
		{
			// Matching is case-sensitive; any unknown name, including null, sets black.
			switch (colorName)
			{					
				case "DarkRed":
						ForeColor = System.Drawing.Color.FromArgb(192,0,0);
					break;
				case "Red":
					ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);
					break;
				case "Orange":
						ForeColor = System.Drawing.Color.FromArgb(255, 192, 0);
					break;
				case "Yellow":
						ForeColor = System.Drawing.Color.FromArgb(255, 255, 0);
					break;
				case "LightGreen":
					ForeColor = System.Drawing.Color.FromArgb(146, 208, 80);
					break;
				case "Green":
					ForeColor = System.Drawing.Color.FromArgb(0, 176, 80);
					break;
				case "LightBlue":
					ForeColor = System.Drawing.Color.FromArgb(0, 176, 240);
					break;
				case "Blue":
					ForeColor = System.Drawing.Color.FromArgb(0, 112, 192);
					break;
				case "DarkBlue":
					ForeColor = System.Drawing.Color.FromArgb(0, 32, 96);
					break;
				case "Purple":
					ForeColor = System.Drawing.Color.FromArgb(112, 48, 160);
					break;
				default:
					ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
					break;
			}
			
		}

		public void SetTabStops(TabStopCollection tabStops)
		{
			if (!_wp.TerEnableRefresh(false)) throw new WordProcessorException("TerEnableRefresh", "SetTabStops");

			// Existing tabs are cleared first, so an empty collection simply removes all tabs.
			ClearAllTabs();
			if(tabStops.Any())
			{
				foreach (TabStop tabStop in tabStops)
				{
					// Each stop is set with its type, position and leader, and any failure throws
					// at that stop.
					if (!_wp.TerSetTab((Int32)tabStop.TabStopType, tabStop.Position, (Byte)tabStop.LeaderType, true)) throw new WordProcessorException("TerSetTab", "TabStops");
				}
			}
			
			// Unlike the SetCommon… methods, this ends with refresh re-enabled and a toolbar
			// update but without an explicit Refresh call.
			if (!_wp.TerEnableRefresh(true)) throw new WordProcessorException("TerEnableRefresh", "SetTabStops");
			_wp.FireUpdateToolbar(_wp);
		}

    #endregion

  }
}
