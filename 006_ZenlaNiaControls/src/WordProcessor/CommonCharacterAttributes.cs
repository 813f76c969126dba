/*
 * Merges the attributes of every character in the word processor's selection into one summary. The
 * internal constructor reads the selection and snapshots the first character with a
 * CharacterAttributes, copying it in through Initialize. It then walks each later position and
 * folds its snapshot in through AppendValues. Value attributes such as colors, sizes, font name,
 * spacing, offset and culture become null as soon as two characters disagree, and once null they
 * stay null. Flag attributes are held in IndeterminateBoolean values and updated through
 * AppendBool. With no selection, the summary reflects only the font at the insertion point. The
 * public constructor instead gives a summary in which nothing is known.
 */
using System;
using System.Drawing;
using System.Globalization;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Represents the character attributes found in a selection in a word processor.
	/// </summary>
	public class CommonCharacterAttributes
	{
		#region Fields

		/// <summary>
		/// Flags use IndeterminateBoolean so that a mix across the selection can be represented;
		/// the value fields use nullable types or references, where null means no single value
		/// applies.
		/// </summary>
		private IndeterminateBoolean          _allCaps;
		private Color?        _backColor;
		private IndeterminateBoolean          _bold;
		private int?          _characterSpacing;
		/// <summary>
		/// Null either when the characters' languages differ or when some character has no
		/// language; NoProofing is what separates the two cases.
		/// </summary>
		private CultureInfo   _culture;
		private IndeterminateBoolean          _doubleUnderline;
		private string        _fontName;
		/// <summary>
		/// Holds the first character's raw size while every merged character agrees; any mismatch
		/// sets it to null for good.
		/// </summary>
		private int?          _fontSize;
		private Color?        _foreColor;
		private IndeterminateBoolean         _hidden;
		private IndeterminateBoolean          _hyperlink;
		private IndeterminateBoolean         _italic;
		private IndeterminateBoolean         _noProofing;
		private IndeterminateBoolean         _protected;
		private int?          _offset;
		private IndeterminateBoolean          _smallCaps;
		private IndeterminateBoolean         _strikeThrough;
		private IndeterminateBoolean         _subscript;
		private IndeterminateBoolean         _superscript;
		private IndeterminateBoolean         _underline;
		private Color?        _underlineColor;
		#endregion


		#region Constructors

		/// <summary>
		/// Leaves every flag indeterminate and every value field at its default null, so an
		/// instance made this way reports nothing as known until a caller uses the public setters.
		/// </summary>
		public CommonCharacterAttributes()
		{
			_allCaps         = new IndeterminateBoolean(IndeterminateValue.Indeterminate);
			_bold            = new IndeterminateBoolean(IndeterminateValue.Indeterminate);
			_doubleUnderline = new IndeterminateBoolean(IndeterminateValue.Indeterminate);
			_hidden          = new IndeterminateBoolean(IndeterminateValue.Indeterminate);
			_hyperlink       = new IndeterminateBoolean(IndeterminateValue.Indeterminate);
			_italic          = new IndeterminateBoolean(IndeterminateValue.Indeterminate);
			_noProofing      = new IndeterminateBoolean(IndeterminateValue.Indeterminate);
			_protected       = new IndeterminateBoolean(IndeterminateValue.Indeterminate);
			_smallCaps       = new IndeterminateBoolean(IndeterminateValue.Indeterminate);
			_strikeThrough   = new IndeterminateBoolean(IndeterminateValue.Indeterminate);
			_subscript       = new IndeterminateBoolean(IndeterminateValue.Indeterminate);
			_superscript     = new IndeterminateBoolean(IndeterminateValue.Indeterminate);
			_underline       = new IndeterminateBoolean(IndeterminateValue.Indeterminate);
		}

		/// <summary>
		/// Reads the whole selection from wp once, at construction; the summary is not refreshed if
		/// the selection or the formatting changes later.
		/// </summary>
		internal CommonCharacterAttributes(WordProcessorControl wp)
		{
			// Get the range of the selection.
			int selSLine;
			int selSCol;
			int selELine;
			int selECol;

			// A false return means there is no selection, and the else branch snapshots only the
			// effective font at the insertion point. In that case every flag is determinate and
			// every value is set, except Culture when that font has no language.
			if(wp.TerGetSelection(out selSLine, out selSCol, out selELine, out selECol))
			{
				int fontId;

				// Get the absolute position of the two end's of the selection.
				int from = wp.TerRowColToAbs(selSLine, selSCol);
				// Row and column pairs are turned into absolute character positions so that the
				// loop below can walk the range with a single integer and map each step back with
				// TerAbsToRowCol.
				int to   = wp.TerRowColToAbs(selELine, selECol);

				// Make sure from is less than to.
				if(from > to)
				{
					// A selection made backwards, for example with start 40 and end 25, is swapped
					// to from 25 and to 40 so that the loop always counts upward.
					int temp = to;
					to = from;
					from = temp;
				}

				// Get the font at the starting position of the selection
				int row;
				int col;
				wp.TerAbsToRowCol(from, out row, out col);
				fontId = wp.TerGetCurFont(row, col);
				// Seeds every field from the first character. AppendValues only compares fields
				// that still hold a value, so without this seed every value would stay null.
				Initialize(new CharacterAttributes(wp, fontId));

				// Compare the remaining characters in the selection against
				// the initial font.
				for(int index = from + 1;index < to;index++)
				{
					// The loop runs from from + 1 up to but not including to, so the position at
					// to is not merged. With from 25 and to 28, positions 26 and 27 are folded in
					// after 25. When from equals to, the character at from alone makes up the
					// summary.
					wp.TerAbsToRowCol(index, out row, out col);
					fontId = wp.TerGetCurFont(row, col);
					// Each position queries the control again through a new CharacterAttributes,
					// even when neighbouring characters share a font id.
					AppendValues(new CharacterAttributes(wp, fontId));
				}
			}
			// No selection, initialize with values at the insertion point.
			else
				Initialize(new CharacterAttributes(wp, wp.TerGetEffectiveFont()));
		}
		#endregion


		#region Properties

		/// <summary>
		/// Retrieves a value indicating whether or not the all-caps feature of
		/// the word processor is enabled for characters in a selection or at
		/// the insertion point.
		/// </summary>
		/// <value>true if the character attributes match the current selection and all-caps is
		/// enabled for all matching characters or characters at the insertion point, false otherwise.
		/// </value>
		public IndeterminateBoolean AllCaps
		{
			get { return _allCaps; }
		}

		/// <summary>
		/// Retrieves the background color of characters in a selection or at
		/// the insertion point.
		/// </summary>
		/// <value>The background color of characters at the insertion point or null if the
		/// selection contains characters of multiple background colors.</value>
		/// <remarks>
		/// Multiple background colors exist in a selection if a word processor does not
		/// support multiple background colors for individual characters and different
		/// background color have been applied to the characters in a selection.
		/// </remarks>
		public Color? BackColor
		{
			get { return _backColor; }
			// Unlike the flag properties, the value properties have public setters, so a caller
			// can overwrite a merged result, including setting it to null.
			set { _backColor = value; }
		}

		/// <summary>
		/// Retrieves a value indicating whether or not bold is applied to the
		/// selected characters.
		/// </summary>
		/// <value>true if bold is applied to all selected characters, false if bold is not applied
		/// to the selected characters, null if bold is applied to a portion of the selected
		/// characters or if the bold feature is not supported.</value>
		public IndeterminateBoolean Bold
		{
			get { return _bold; }
		}

		/// <summary>
		/// Retrieves the character spacing of characters in a selection or at the
		/// insertion point.
		/// </summary>
		/// <value>The character spacing of characters at the insertion point or null if the
		/// selection contains characters of multiple character spacings.</value>
		public int? CharacterSpacing
		{
			get { return _characterSpacing; }
			set { _characterSpacing = value; }
		}

		/// <summary>
		/// Retrieves the language of characters in a selection or at the insertion
		/// point.
		/// </summary>
		/// <value>The language of characters at the insertion point or null if the selection
		/// contains multiple languages of if characters are marked as having none language.</value>
		public CultureInfo Culture
		{
			get { return _culture; }
		}

		/// <summary>
		/// Retrieves a value indicating whether or not the two lined underline
		/// feature of the word processor is enabled for characters in the selection
		/// or at the insertion point.
		/// </summary>
		/// <value>true if two lined underline is enabled for all selected characters or
		/// characters at the insertion point, false if it is enabled for none of them,
		/// indeterminate otherwise.</value>
		public IndeterminateBoolean DoubleUnderline
		{
			get { return _doubleUnderline; }
		}

		/// <summary>
		/// Gets the font name of the characters in the selection or at the
		/// insertion point.
		/// </summary>
		/// <value>The font of characters as represented by its name or null if the selection
		/// contains characters of multiple fonts.</value>
		public string FontName
		{
			get { return _fontName; }
			set { _fontName = value; }
		}

		/// <summary>
		/// Gets the font size of the characters in the selection or at the
		/// insertion point.
		/// </summary>
		/// <value>The font size of characters in half points (e.g. 24 means 12pt.)
		/// or null if the selection contains characters of multiple font sizes.</value>
		public int? FontSize
		{
			get { return _fontSize; }
			set { _fontSize = value; }
		}

		/// <summary>
		/// Retrieves the foreground color of characters in a selection or at
		/// the insertion point.
		/// </summary>
		/// <value>The foreground color of the selected text or null if the selection contains
		/// characters of multiple foreground colors or if the foreground color cannot be
		/// determined.</value>
		public Color? ForeColor
		{
			get { return _foreColor; }
			set { _foreColor = value; }
		}

		/// <summary>
		/// Retrieves a value indicating whether or not hidden is applied to the
		/// selected characters.
		/// </summary>
		/// <value>true if hidden is applied to all selected characters, false if hidden is not applied
		/// to the selected characters, null if hidden is applied to a portion of the selected
		/// characters or if the hidden feature is not supported.</value>
		public IndeterminateBoolean Hidden
		{
			get { return _hidden; }
		}

		/// <summary>
		/// Retrieves a value indicating whether or not hyperlink is applied to the
		/// selected characters.
		/// </summary>
		/// <value>true if hyperlink is applied to all selected characters, false if hyperlink is not applied
		///to the selected characters, null if hyperlink is applied to a portion of the selected
		///characters or if the hyperlink feature is not supported.</value>
		public IndeterminateBoolean Hyperlink
		{
			get { return _hyperlink; }
		}

		/// <summary>
		/// Retrieves a value indicating whether or not italic is applied to the
		/// selected characters.
		/// </summary>
		/// <value>true if italic is applied to all selected characters, false if italic is not
		/// applied to the selected characters, null if italic is applied to a portion of the
		/// selected characters or if the italic feature is not supported.</value>
		public IndeterminateBoolean Italic
		{
			get { return _italic; }
		}

		/// <summary>
		/// Retrieves a value indicating the proofing language of the selected characters.
		/// </summary>
		/// <value>true if all selected characters or the character at the insertion point are marked as
		/// having no proofing language; false if all selected characters or
		/// the character at the insertion point are marked as having a proofing
		/// language; null if characters in the selection are marked as having no proofing language
		/// and characters are marked as having a proofing language or if the proofing language
		/// is not supported.</value>
		public IndeterminateBoolean NoProofing
		{
			get { return _noProofing; }
		}

		/// <summary>
		/// Determines whether or not the characters may be inserted to or edited in
		/// the word processor.
		/// </summary>
		/// <value>true if all selected characters are protected in which case the user may not
		/// insert or change the characters; false if all selected characters are not
		/// protected; null if some selected characters are protected and some are not
		/// or if the word processor does not support this feature.</value>
		public IndeterminateBoolean Protected
		{
			get { return _protected; }
		}

		/// <summary>
		/// Retrieves the offset of characters in a selection or at the
		/// insertion point.
		/// </summary>
		/// <value>The offset of characters at the insertion point or null if the selection contains
		/// characters of multiple offsets.</value>
		public int? Offset
		{
			get { return _offset; }
			set { _offset = value; }
		}

		/// <summary>
		/// Retrieves a value indicating whether or not the small-caps feature of
		/// the word processor is enabled for characters in the selection or at
		/// the insertion point.
		/// </summary>
		/// <value>true if the character attributes match the current selection and small-caps
		/// is enabled for all matching characters or characters at the insertion point, false otherwise.
		/// </value>
		public IndeterminateBoolean SmallCaps
		{
			get { return _smallCaps; }
		}

		/// <summary>
		/// Retrieves a value indicating whether or not strike-through is applied
		/// to the selected characters.
		/// </summary>
		/// <value>true if strike-through is applied to all selected characters, false if strike-through
		/// is not applied to the selected characters, null if strike-through is applied to a
		/// portion of the selected characters or if the strike-through feature is not
		/// supported.</value>
		public IndeterminateBoolean StrikeThrough
		{
			get { return _strikeThrough; }
		}

		/// <summary>
		/// Retrieves a value indicating whether or not subscript is applied
		/// to the selected characters.
		/// </summary>
		/// <value>true if subscript is applied to all selected characters, false if subscript
		/// is not applied to the selected characters, null if subscript is applied to a
		/// portion of the selected characters or if the subscript feature is not
		/// supported.</value>
		public IndeterminateBoolean Subscript
		{
			get { return _subscript; }
		}

		/// <summary>
		/// Retrieves a value indicating whether or not superscript is applied
		/// to the selected characters.
		/// </summary>
		/// <value>true if superscript is applied to all selected characters, false if superscript
		/// is not applied to the selected characters, null if superscript is applied to a
		/// portion of the selected characters or if the superscript feature is not
		/// supported.</value>
		public IndeterminateBoolean Superscript
		{
			get { return _superscript; }
		}

		/// <summary>
		/// Retrieves a value indicating whether or not underline is applied to the
		/// selected characters.
		/// </summary>
		/// <value>true if underline is applied to all selected characters, false if underline is not
		/// applied to the selected characters, null if underline is applied to a portion of the
		/// selected characters or if the underline feature is not supported.</value>
		public IndeterminateBoolean Underline
		{
			get { return _underline; }
		}

		/// <summary>
		/// Gets the underline color of the characters in the selection or at
		/// the insertion point.
		/// </summary>
		/// <value>The underline color of the characters; null if the selection
		/// contains characters of multiple underline colors or if the underline color cannot be
		/// determined.</value>
		public Color? UnderlineColor
		{
			get { return _underlineColor; }
			set { _underlineColor = value; }
		}
		#endregion

		#region Methods

		/// <summary>
		/// Folds one more character into the summary and must run only after Initialize has seeded
		/// the fields. For each value field, if the field still holds a value and the new
		/// character's value differs, the field is set to null. A null field is never restored, so
		/// after characters with colors A, B, A the color stays null. Font names are compared with
		/// string.Equals, which is ordinal and case-sensitive, so "Arial" against "arial" clears
		/// the name. Cultures are compared with !=, which is reference equality for CultureInfo.
		/// Flag fields are passed on to AppendBool.
		/// </summary>
		private void AppendValues(CharacterAttributes attributes)
		{
			// all-caps
			_allCaps.AppendBool(attributes.AllCaps);

			// backcolor
			if(_backColor.HasValue)
				if(attributes.BackColor != _backColor.Value)
					_backColor = null;

			// bold
			_bold.AppendBool(attributes.Bold);

			// character-spacing
			if(_characterSpacing.HasValue)
				if(attributes.CharacterSpacing != _characterSpacing.Value)
					_characterSpacing = null;

			// culture
			if(_culture != null)
				if(attributes.Culture != _culture)
					_culture = null;

			// doubleUnderline
			_doubleUnderline.AppendBool(attributes.DoubleUnderline);

			// font-name
			if(_fontName != null)
				if(_fontName.Equals(attributes.FontName) == false)
					_fontName = null;

			// font-size
			if(_fontSize.HasValue)
				if(attributes.FontSize != _fontSize.Value)
					_fontSize = null;

			// forecolor
			if(_foreColor.HasValue)
				if(attributes.ForeColor != _foreColor.Value)
					_foreColor = null;

			// hidden
			_hidden.AppendBool(attributes.Hidden);

			// hyperlink
			_hyperlink.AppendBool(attributes.Hyperlink);

			// italic
			_italic.AppendBool(attributes.Italic);

			// noProofing
			_noProofing.AppendBool(attributes.NoProofing);
			// NoProofing takes precedence over Culture: when the merged flag reads true or
			// indeterminate, because some merged character has no language, the culture is
			// cleared. Culture therefore survives only when every character has a proofing
			// language and all of those languages matched.
			if(_noProofing.BooleanValue || _noProofing.IndeterminateValue == IndeterminateValue.Indeterminate)
				_culture = null;

			// offset
			if(_offset.HasValue)
				if(attributes.Offset != _offset.Value)
					_offset = null;

			// protected
			_protected.AppendBool(attributes.Protected);

			// smallCaps
			_smallCaps.AppendBool(attributes.SmallCaps);

			// strikethrough
			_strikeThrough.AppendBool(attributes.Strikethrough);

			// subscript
			_subscript.AppendBool(attributes.Subscript);

			// superscript
			_superscript.AppendBool(attributes.Superscript);

			// underline
			_underline.AppendBool(attributes.Underline);

			// underlineColor
			if(_underlineColor.HasValue)
				if(attributes.UnderlineColor != _underlineColor.Value)
					_underlineColor = null;
		}

		/// <summary>
		/// Overwrites every field from one snapshot, resetting the summary to exactly that
		/// character: all flags become determinate, and every value takes the snapshot's value,
		/// with Culture null only when that character has no language.
		/// </summary>
		private void Initialize(CharacterAttributes attributes)
		{
			_allCaps         = new IndeterminateBoolean(attributes.AllCaps);
			_backColor       = attributes.BackColor;
			_bold            = new IndeterminateBoolean(attributes.Bold);
			_characterSpacing = attributes.CharacterSpacing;
			_culture         = attributes.Culture;
			_doubleUnderline = new IndeterminateBoolean(attributes.DoubleUnderline);
			_fontName        = attributes.FontName;
			_fontSize        = attributes.FontSize;
			_foreColor       = attributes.ForeColor;
			_hidden          = new IndeterminateBoolean(attributes.Hidden);
			_hyperlink       = new IndeterminateBoolean(attributes.Hyperlink);
			_italic          = new IndeterminateBoolean(attributes.Italic);
			_noProofing      = new IndeterminateBoolean(attributes.NoProofing);
			_offset          = attributes.Offset;
			_protected       = new IndeterminateBoolean(attributes.Protected);
			_smallCaps       = new IndeterminateBoolean(attributes.SmallCaps);
			_strikeThrough   = new IndeterminateBoolean(attributes.Strikethrough);
			_subscript       = new IndeterminateBoolean(attributes.Subscript);
			_superscript     = new IndeterminateBoolean(attributes.Superscript);
			_underline       = new IndeterminateBoolean(attributes.Underline);
			_underlineColor  = attributes.UnderlineColor;
		}
		#endregion
	}
}
