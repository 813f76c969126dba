/*
 * Walks an Aspose.Words document as a DocumentVisitor and rewrites the font of each visited field
 * start, separator and end, footnote, form field, paragraph break mark, run and special character.
 * Every visit passes that node's Font to ChangeFont and returns Continue, so traversal goes on
 * through the whole tree.
 */
using System.ComponentModel;
using System.Text.RegularExpressions;
using Aspose.Words;
using Aspose.Words.Fields;

namespace System
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class FontChanger : DocumentVisitor
	{
		private string _newFontName;
		private string _fontNameToReplacePattern;
		private float _fontSizeDif;

		/// <summary>
		///  Initialise the <see cref="FontChanger" />
		/// </summary>
		/// <param name="fontToReplacePattern">Fonts to replace. If empty all fonts would be changed</param>
		public FontChanger(string newFontName, string fontToReplacePattern = null, float fontSizeDif = 0f)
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
			// A null or empty pattern selects every font. Regex.IsMatch is unanchored, so the
			// pattern "Arial" also selects "Arial Black".
			if (string.IsNullOrEmpty(_fontNameToReplacePattern) || Regex.IsMatch(font.Name, _fontNameToReplacePattern))
			{
				// set new font
				font.Name = _newFontName;

				// The offset is added rather than assigned: a 12pt font with -2 becomes 10pt, and
				// visiting the same node twice shifts it twice.
				font.Size += _fontSizeDif;
			}
		}

		public override VisitorAction VisitFieldEnd(FieldEnd fieldEnd)
		{
			ChangeFont(fieldEnd.Font);
			return VisitorAction.Continue;
		}

		public override VisitorAction VisitFieldSeparator(FieldSeparator fieldSeparator)
		{
			ChangeFont(fieldSeparator.Font);
			return VisitorAction.Continue;
		}

		public override VisitorAction VisitFieldStart(FieldStart fieldStart)
		{
			ChangeFont(fieldStart.Font);
			return VisitorAction.Continue;
		}

		/// <summary>
		/// This changes the footnote reference's own Font, apart from the runs inside the footnote.
		/// </summary>
		public override VisitorAction VisitFootnoteEnd(Footnote footnote)
		{
			ChangeFont(footnote.Font);
			return VisitorAction.Continue;
		}

		public override VisitorAction VisitFormField(FormField formField)
		{
			ChangeFont(formField.Font);
			return VisitorAction.Continue;
		}

		/// <summary>
		/// The paragraph mark carries its own font, separate from its runs.
		/// </summary>
		public override VisitorAction VisitParagraphEnd(Paragraph paragraph)
		{
			ChangeFont(paragraph.ParagraphBreakFont);
			return VisitorAction.Continue;
		}

		public override VisitorAction VisitRun(Run run)
		{
			ChangeFont(run.Font);
			return VisitorAction.Continue;
		}

		public override VisitorAction VisitSpecialChar(SpecialChar specialChar)
		{
			ChangeFont(specialChar.Font);
			return VisitorAction.Continue;
		}
	}
}
