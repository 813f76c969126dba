namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// The citation format options of a placeholder entry (named by the citation style).
	/// </summary>
	public enum PlaceholderEntryOption
	{
		OptionNone,
		Option1,
		Option2,
		Option3
	}
}
