/*
 * Takes a snapshot of one font entry of the word processor. The constructor queries the control
 * once for the font's name, size, style bits, colors, spacing, offset, language and underline
 * color, and stores each value in a private field. Nothing is read again later, so the object
 * keeps the values it saw at construction even if the font entry changes afterwards. The packed
 * style integer is split into separate booleans by masking it with CharacterStyles flags. The
 * language id becomes a CultureInfo, with a fallback when the lookup fails.
 * CommonCharacterAttributes builds one of these per character and merges them.
 */
using System;
using System.Drawing;
using System.Globalization;
using ZenlaNia.Controls;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Represents a character attribute in a word processor.
	/// </summary>
	public class CharacterAttributes
	{
		#region Fields

		private bool          _allCaps;
		private Color         _backColor;
		private bool          _bold;
		private int           _characterSpacing;
		/// <summary>
		/// Null exactly when _noProofing is true; a language id that the platform rejects gives
		/// en-US rather than null.
		/// </summary>
		private CultureInfo   _culture;
		private bool          _doubleUnderline;
		private string        _fontName;
		private int           _fontSize;
		private Color         _foreColor;
		private bool          _hidden;
		private bool          _hyperlink;
		private bool          _italic;
		/// <summary>
		/// Set only when the language id is 0 or 1024; for any other id it keeps its default false,
		/// even when the culture lookup falls back.
		/// </summary>
		private bool          _noProofing;
		private bool          _protected;
		private int           _offset;
		private bool          _smallCaps;
		private bool          _strikethrough;
		private bool          _subscript;
		private bool          _superscript;
		private bool          _underline;
		private Color         _underlineColor;
		#endregion


		#region Constructor

		/// <summary>
		/// Internal because it needs the control and a font id taken from it, such as one returned
		/// by TerGetCurFont or TerGetEffectiveFont; the font id is passed to every query unchanged.
		/// </summary>
		internal CharacterAttributes(WordProcessorControl wp, int fontId)
		{
			int     fontAttributes;
			int     lcid;

			// Fills the name and size fields directly through out parameters; fontAttributes
			// receives the packed style bits that are decoded at the end of the constructor.
			wp.GetFontInfo2(fontId, out _fontName, out _fontSize, out fontAttributes);
			wp.TerGetTextColor(fontId, out _foreColor, out _backColor);
			_characterSpacing = wp.TerGetFontSpace(fontId);
			// The offset is read through TerGetFontParam with selector 10 and is stored exactly as
			// returned, with no conversion.
			_offset           = wp.TerGetFontParam(fontId, 10);

			lcid              = wp.TerGetFontLang(fontId);

			// Both 0 and 1024 are treated as having no language: Culture stays null and NoProofing
			// becomes true. Any other id goes to the culture lookup.
			if(lcid == 1024 || lcid == 0)
			{
				_culture    = null;
				_noProofing = true;
			}
			else
			{
				try
				{
					// GetCultureInfo throws CultureNotFoundException for an id the platform does
					// not know. The catch reports the exception to telemetry and falls back to
					// en-US, so Culture is never null on this branch and NoProofing stays false.
					_culture = CultureInfo.GetCultureInfo(lcid);
				}
				catch(Exception exc)
				{
					ApplicationInsights.Telemetry.TrackException(exc);
					_culture = CultureInfo.GetCultureInfo("en-US");
				}
			}

			// The underline color comes from a separate TerGetFontParam overload that writes a
			// Color; selector 5 is passed as it stands.
			wp.TerGetFontParam(fontId, 5, out _underlineColor);

			CharacterStyles cs;
			// Each flag below is tested with mask-and-compare, so any combination is decoded
			// independently. For example, bits holding Bold and Underline give Bold and Underline
			// true and every other flag false.
			cs                   = (CharacterStyles)fontAttributes;
			_allCaps             = (cs & CharacterStyles.AllCaps)         == CharacterStyles.AllCaps;
			_bold                = (cs & CharacterStyles.Bold)            == CharacterStyles.Bold;
			_doubleUnderline     = (cs & CharacterStyles.DoubleUnderline) == CharacterStyles.DoubleUnderline;
			_hidden              = (cs & CharacterStyles.Hidden)          == CharacterStyles.Hidden;
			_hyperlink           = (cs & CharacterStyles.Hyperlink)       == CharacterStyles.Hyperlink;
			_italic              = (cs & CharacterStyles.Italic)          == CharacterStyles.Italic;
			_protected           = (cs & CharacterStyles.Protected)       == CharacterStyles.Protected;
			_smallCaps           = (cs & CharacterStyles.SmallCaps)       == CharacterStyles.SmallCaps;
			_strikethrough       = (cs & CharacterStyles.Strikethrough)   == CharacterStyles.Strikethrough;
			// Subscript and Superscript are read from separate bits, so both come out true if both
			// bits are set; nothing here makes them exclusive.
			_subscript           = (cs & CharacterStyles.Subscript)       == CharacterStyles.Subscript;
			_superscript         = (cs & CharacterStyles.Superscript)     == CharacterStyles.Superscript;
			_underline           = (cs & CharacterStyles.Underline)       == CharacterStyles.Underline;
		}
		#endregion


		#region Properties

		/// <summary>
		/// Retrieves a value indicating whether or not the all-caps feature of
		/// the word processor is enabled for the characters of the font.
		/// </summary>
		/// <value>true if all-caps is enabled, false otherwise.</value>
		public bool AllCaps
		{
			get { return _allCaps; }
		}

		/// <summary>
		/// Retrieves the background color of the characters of the font.
		/// </summary>
		/// <value>The background color of the characters.</value>
		public Color BackColor
		{
			get { return _backColor; }
		}

		/// <summary>
		/// Retrieves a value indicating whether or not bold is applied to the
		/// characters of the font.
		/// </summary>
		/// <value>true if bold is applied, false otherwise.</value>
		public bool Bold
		{
			get { return _bold; }
		}

		/// <summary>
		/// Retrieves the character spacing of the characters of the font.
		/// </summary>
		/// <value>The character spacing of the characters.</value>
		public int CharacterSpacing
		{
			get { return _characterSpacing; }
		}

		/// <summary>
		/// Retrieves the language of the characters of the font.
		/// </summary>
		/// <value>The language of the characters or null if the characters are marked as
		/// having no language.</value>
		public CultureInfo Culture
		{
			get { return _culture; }
		}

		/// <summary>
		/// Retrieves a value indicating whether or not the two lined underline
		/// feature of the word processor is enabled for the characters of the font.
		/// </summary>
		/// <value>true if two lined underline is enabled, false otherwise.</value>
		public bool DoubleUnderline
		{
			get { return _doubleUnderline; }
		}

		/// <summary>
		/// Gets the font name of the characters.
		/// </summary>
		/// <value>The font of characters as represented by its name.</value>
		public string FontName
		{
			get { return _fontName; }
		}

		/// <summary>
		/// Gets the font size of the characters.
		/// </summary>
		/// <value>The font size of characters as reported by the word processor.</value>
		public int FontSize
		{
			// Returned exactly as GetFontInfo2 gave it, with no unit conversion in this class.
			get { return _fontSize; }
		}

		/// <summary>
		/// Retrieves the foreground color of the characters of the font.
		/// </summary>
		/// <value>The foreground color of the characters.</value>
		public Color ForeColor
		{
			get { return _foreColor; }
		}

		/// <summary>
		/// Retrieves a value indicating whether or not hidden is applied to the
		/// characters of the font.
		/// </summary>
		/// <value>true if hidden is applied, false otherwise.</value>
		public bool Hidden
		{
			get { return _hidden; }
		}

		/// <summary>
		/// Retrieves a value indicating whether or not hyperlink is applied to the
		/// characters of the font.
		/// </summary>
		/// <value>true if hyperlink is applied, false otherwise.</value>
		public bool Hyperlink
		{
			get { return _hyperlink; }
		}

		/// <summary>
		/// Retrieves a value indicating whether or not italic is applied to the
		/// characters of the font.
		/// </summary>
		/// <value>true if italic is applied, false otherwise.</value>
		public bool Italic
		{
			get { return _italic; }
		}

		/// <summary>
		/// Retrieves a value indicating whether the characters of the font have no
		/// proofing language.
		/// </summary>
		/// <value>true if the characters are marked as having no proofing language,
		/// false otherwise.</value>
		public bool NoProofing
		{
			get { return _noProofing; }
		}

		/// <summary>
		/// Determines whether or not the characters may be inserted to or edited in
		/// the word processor.
		/// </summary>
		/// <value>true if the characters are protected in which case the user may not
		/// insert or change the characters; false otherwise.</value>
		public bool Protected
		{
			get { return _protected; }
		}

		/// <summary>
		/// Retrieves the offset of the characters of the font.
		/// </summary>
		/// <value>The offset of the characters.</value>
		public int Offset
		{
			get { return _offset; }
		}

		/// <summary>
		/// Retrieves a value indicating whether or not the small-caps feature of
		/// the word processor is enabled for the characters of the font.
		/// </summary>
		/// <value>true if small-caps is enabled, false otherwise.</value>
		public bool SmallCaps
		{
			get { return _smallCaps; }
		}

		/// <summary>
		/// Retrieves a value indicating whether or not strike-through is applied
		/// to the characters of the font.
		/// </summary>
		/// <value>true if strike-through is applied, false otherwise.</value>
		public bool Strikethrough
		{
			get { return _strikethrough; }
		}

		/// <summary>
		/// Retrieves a value indicating whether or not subscript is applied
		/// to the characters of the font.
		/// </summary>
		/// <value>true if subscript is applied, false otherwise.</value>
		public bool Subscript
		{
			get { return _subscript; }
		}

		/// <summary>
		/// Retrieves a value indicating whether or not superscript is applied
		/// to the characters of the font.
		/// </summary>
		/// <value>true if superscript is applied, false otherwise.</value>
		public bool Superscript
		{
			get { return _superscript; }
		}

		/// <summary>
		/// Retrieves a value indicating whether or not underline is applied to the
		/// characters of the font.
		/// </summary>
		/// <value>true if underline is applied, false otherwise.</value>
		public bool Underline
		{
			get { return _underline; }
		}

		/// <summary>
		/// Gets the underline color of the characters of the font.
		/// </summary>
		/// <value>The underline color of the characters.</value>
		public Color UnderlineColor
		{
			get { return _underlineColor; }
		}
		#endregion
	}
}
