namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// Where in the document a placeholder stands: in the main text or in a footnote.
	/// </summary>
	public enum StoryRangeType
	{
		MainText,
		Footnote
	}
}
