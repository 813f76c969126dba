/*
 * Represents one text line made of words, with its box, font and paragraph, and rebuilds its text
 * by joining the words with single spaces.
 */
using pdftron.PDF;

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace ZenlaNia.Pdf
{
	public class PdfLineInfo
	{
		/// <summary>
		/// Backing list that is filled internally; Words exposes the same list read-only.
		/// </summary>
		internal List<PdfWordInfo> _words;

		internal PdfLineInfo()
		{
			_words = new List<PdfWordInfo>();
			Words  = new ReadOnlyCollection<PdfWordInfo>(_words);
		}

		// Elements
		public Rect				 BBox 					{ get; internal set; }
		public bool        EndsWithHyphen { get; internal set; }
		public PdfFontInfo FontInfo       { get; internal set; }
		public int 				 Index          { get; internal set; }
		public bool 	     IsSimpleLine   { get; internal set; }
		public PdfParagraphInfo Paragraph        { get; internal set; }
		public double[]     Quad           { get; internal set; }
		public ReadOnlyCollection<PdfWordInfo> Words { get; private set; }

		// Public Methods
		public string GetText()
		{
			return GetText(null);
		}
		public string GetText(PdfGetTextSettings settings)
		{
			if (settings == null) settings = new PdfGetTextSettings();

			var sb   = new StringBuilder();
			var last = Words.Last();

			foreach (var word in Words)
			{
				// These words are already included, since they start with the first part (see next condition).
				if (settings.ConcatenateHyphenatedWords && word.PreviousPart != null) continue;
				
				var text = word.GetText(settings);

				// A word that yields empty text adds neither text nor a separator.
				if (string.IsNullOrEmpty(text)) continue;

				sb.Append(text);

				// Compares by reference with the last word so that no space follows it; with
				// hyphen joining on, 'net-' and 'work' give 'network', because the second part is
				// skipped.
				if (word != last) sb.Append(" ");
			}

			return sb.ToString();
		}
	}
}
