namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// What a section bibliography covers: the text at a bookmark, or under a heading.
	/// </summary>
	public enum WordSectionBibliographyType
	{
		Bookmark,
		Heading
	}
}
