namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// How the entries of a citation with several references are ordered.
	/// </summary>
	public enum CitationSortOption
	{
		None,
		Author,
		Year,
		AuthorYear
	}
}
