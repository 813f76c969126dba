namespace ZenlaNia.Pdf
{
	/// <summary>
	/// Alignment of a paragraph's lines; Unknown when too few lines to tell.
	/// </summary>
	public enum PdfParagraphAlignment
	{
		Unknown,
		Left,
		Right,
		Centered,
		Justified
	}
}
