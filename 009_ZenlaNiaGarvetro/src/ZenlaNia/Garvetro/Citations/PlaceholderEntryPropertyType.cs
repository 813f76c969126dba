namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// Names the property of a placeholder entry that changed.
	/// </summary>
	public enum PlaceholderEntryPropertyType
	{
		Reference,
		PageRange,
		Prefix,
		Suffix,
		BibOnly,
		NoBib,
		NoPar,
		PersonOnly,
		YearOnly,
		Options,
		RuleSetOverride,
		QuotationType
	}
}
