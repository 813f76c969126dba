/*
 * Represents one word with its characters, box and font, linked to the other parts of a word
 * hyphenated across lines, and produces its text with optional hyphen joining and superscript
 * removal.
 */
using pdftron.PDF;

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace ZenlaNia.Pdf
{
	public class PdfWordInfo
	{
		internal List<PdfCharacterInfo> _characters;

		internal PdfWordInfo()
		{
			_characters = new List<PdfCharacterInfo>();
			Characters  = new ReadOnlyCollection<PdfCharacterInfo>(_characters);
		}
		
		// Elements
		public ReadOnlyCollection<PdfCharacterInfo> Characters  { get; private set; }
		public Rect					BBox 					    { get; internal set; }
		public PdfFontInfo	FontInfo 			    { get; internal set; }
		public int 				  Index 				    { get; internal set; }
		public PdfLineInfo	Line 					    { get; internal set; }
		public PdfWordInfo	NextPart 			    { get; internal set; }
		public PdfWordInfo	PreviousPart 		  { get; internal set; }
		public double[]		 	Quad 					    { get; internal set; }
		public string 			Text 					    { get; internal set; }

		// Public Methods
		public string GetText()
		{
			return GetText(null);
		}
		public string GetText(PdfGetTextSettings settings)
		{
			if (settings == null) settings = new PdfGetTextSettings();

			// && binds tighter than ||, so the rebuild runs when hyphen joining is on, or when
			// superscripts are omitted and the word ends in a digit; otherwise Text is returned
			// unchanged.
			if (settings.ConcatenateHyphenatedWords || settings.OmitSuperscripts && char.IsDigit(Text.Last()))
			{
				var text = new StringBuilder(Text);

				// Concatenate hyphenated text across all next parts
				if (settings.ConcatenateHyphenatedWords && NextPart != null)
				{
					// Remove trailing hyphen
					var next = NextPart.Text[0];
					// The hyphen is dropped only before a lowercase letter: 'exam-' followed by
					// 'ple' gives 'example', while a next part starting with 'B' keeps the hyphen.
					if (char.IsLetter(next) && char.IsLower(next))
					{
						text.Remove(text.Length - 1, 1);
					}

					// Concatenate texts recursively, beginning with the first word only.
					text.Append(NextPart.GetText(settings));
				}

				// Omit superscripts
				if (settings.OmitSuperscripts && NextPart == null)
				{
					// Walks back from the end and removes characters while they are superscripts;
					// it stops at the first character that is not one.
					for (int i = text.Length - 1; i >= 0; i--)
					{
						if (Characters[i].IsSuperscript())
							text.Remove(i, 1);

						else break;
					}
				}

				return text.ToString();
			}

			return Text;
		}
	}
}
