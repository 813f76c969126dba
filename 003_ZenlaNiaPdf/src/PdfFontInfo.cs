/*
 * Describes a text style read from a PDFTron text-extraction Style, derives bold and italic from
 * the font name and weight, and compares styles so that lines of text can be grouped by font.
 */
using static pdftron.PDF.TextExtractor;

using System;
using System.Drawing;
using System.Text;

namespace ZenlaNia.Pdf
{
	public class PdfFontInfo : IEquatable<PdfFontInfo>
	{
		private float _fontSize;

		// Elements
		public Color Color 		 { get; internal set; }
		public string FontName { get; internal set; }
		public float FontSize
		{
			get => _fontSize;
			// Rounds to one decimal, so 11.96 is stored as 12 and sizes that differ only slightly
			// compare equal.
			set => _fontSize = (float)Math.Round(value, 1);
		}
		internal bool IsItalic { get; set; }
		
		// Computed values
		public bool Bold   { get { if ( string.IsNullOrEmpty(FontName) || Weight == 0) return false; var fontName = FontName.ToLowerInvariant(); return fontName.Contains("bold") || fontName.Contains("heavy") || Weight > 400; }}
		public bool Italic { get { if (string.IsNullOrEmpty(FontName)) return false; var fontName = FontName.ToLowerInvariant(); return IsItalic             || fontName.Contains("italic") || fontName.Contains("oblique"); }}

		public int Weight { get; internal set; }

		// Constructors
		internal PdfFontInfo() {}
		internal PdfFontInfo(Style style)
		{
			FontName = style.GetFontName();
			Weight   = style.GetWeight();
			Color    = style.GetColor();
			FontSize = (float)style.GetFontSize();
			IsItalic = style.IsItalic();
		}

		// Equality
		public bool Equals(object other) => Equals(other as PdfFontInfo);
		/// <summary>
		/// Font names match ignoring case; every other member must match exactly, and the size is
		/// compared after rounding.
		/// </summary>
		public bool Equals(PdfFontInfo other)
		{
			// Tried out. It was the quickest way to compare.
			return other != null                         &&
						 Color            == other.Color         && 
						 FontName.Equals(other.FontName, StringComparison.OrdinalIgnoreCase) &&
						 FontSize         == other.FontSize  &&
						 IsItalic         == other.IsItalic  &&
						 Weight           == other.Weight;
		}
		/// <summary>
		/// Serves a heuristic model for grouping lines of text.
		/// This approach is far more faster than comparing a PDFInfoFontInfo with member-wise equality methods.
		/// </summary>
		public override int GetHashCode()
		{
			// Builds the hash from the same members that Equals compares, joined into one string.
			var hash = new StringBuilder();
			hash.Append(Color.ToArgb());
			hash.Append(FontName);
			hash.Append(FontSize);
			hash.Append(IsItalic);
			hash.Append(Weight);

			return hash.ToString().GetHashCode();
		}
	}
}
