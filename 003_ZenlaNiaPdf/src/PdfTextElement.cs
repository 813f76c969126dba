namespace ZenlaNia.Pdf
{
	/// <summary>
	/// What a paragraph is in the document structure; Unknown until PdfAnalyzer classifies it.
	/// </summary>
	public enum PdfTextElement
	{
		Unknown,
		BodyText,
		Header,
		PageNumber,
		Footnote,
		BibliographyHeading,
		BibliographyEntry,
		DocumentTitle
	}
}
