namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// How pages of a page range are numbered.
	/// </summary>
	public enum NumberingType
	{
		None,
		Automatic,
		Arabic,
		UseBibliographyStyleSetting
	}
}
