namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// How a citation style cites in the text.
	/// </summary>
	public enum CitationSystem
	{
		None,
		AuthorYear,
		ReferenceNumbers,
		FootnoteCitation,
		Other,
		SuperScript,
		Subscript,
		Footnote
	}
}
