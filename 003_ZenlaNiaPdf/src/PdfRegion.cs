namespace ZenlaNia.Pdf
{
	/// <summary>
	/// The part of the page a paragraph belongs to; Unknown until PdfAnalyzer places it.
	/// </summary>
	public enum PdfRegion
	{
		Unknown,
		Body,
		Header,
		Footer
	}
}
