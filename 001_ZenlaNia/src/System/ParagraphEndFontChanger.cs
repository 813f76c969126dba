using System.ComponentModel;
using System.Text.RegularExpressions;
using Aspose.Words;

namespace System
{
	/// <summary>
	/// Changes only paragraph mark fonts and leaves run text as it is.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class ParagraphEndFontChanger : DocumentVisitor
	{
		private string _newFontName;
		private string _fontNameToReplacePattern;
		private float _fontSizeDif;

		/// <summary>
		///  Initialise the <see cref="ParagraphEndFontChanger" />
		/// </summary>
		/// <param name="fontToReplacePattern">Fonts to replace. If empty all fonts would be changed</param>
		public ParagraphEndFontChanger(string newFontName, string fontToReplacePattern = null, float fontSizeDif = 0f)
		{
			_newFontName = newFontName;
			_fontNameToReplacePattern = fontToReplacePattern;
			_fontSizeDif = fontSizeDif;
		}

		/// <summary>
		///     Changes font to the candidate if needed
		/// </summary>
		private void ChangeFont(Font font)
		{
			// A null or empty pattern changes every paragraph mark; otherwise the font name must
			// match the pattern.
			if (string.IsNullOrEmpty(_fontNameToReplacePattern) || Regex.IsMatch(font.Name, _fontNameToReplacePattern))
			{
				// set new font
				font.Name = _newFontName;

				// Adds to the current size; a mark at 11 with a difference of 1 becomes 12.
				font.Size += _fontSizeDif;
			}
		}

		public override VisitorAction VisitParagraphEnd(Paragraph paragraph)
		{
			ChangeFont(paragraph.ParagraphBreakFont);
			return VisitorAction.Continue;
		}
	}
}
