/*
 * Pairs one extracted character with its word, font and quad, and classes it as subscript or
 * superscript by comparing it with its line.
 */
namespace ZenlaNia.Pdf
{
	public class PdfCharacterInfo
	{
		internal PdfCharacterInfo(PdfWordInfo wordInfo, char character)
		{
			WordInfo = wordInfo;
			Character = character;
		}

		public char Character { get; private set; }
		public PdfFontInfo FontInfo { get; internal set; }
		public double[] Quad { get; internal set; }
		public PdfWordInfo WordInfo { get; private set; }

		/// <summary>
		/// Needs FontInfo, Quad and the word's line set; a font smaller than the line's counts as
		/// subscript when the quad's lowest y is at or below the line box's.
		/// </summary>
		public bool IsSubscript()
		{
			return FontInfo.FontSize < WordInfo.Line.FontInfo.FontSize && this.Quad.ToRect().y1 <= this.WordInfo.Line.BBox.y1;
		}
		public bool IsSuperscript()
		{
			return FontInfo.FontSize < WordInfo.Line.FontInfo.FontSize && this.Quad.ToRect().y1 >= this.WordInfo.Line.BBox.y1;
		}
	}
}
