namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// Which project setting changed.
	/// </summary>
	public enum ProjectSettingsType
	{
		ColorScheme,
		CitationStyle,
		BibliographyGroupingSets
	}
}
