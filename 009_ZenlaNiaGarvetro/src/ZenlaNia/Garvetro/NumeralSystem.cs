namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// How the numbers of a page range are written.
	/// </summary>
	public enum NumeralSystem
	{
		Omit,
		Automatic,
		Arabic,
		LowerCaseRoman,
		UpperCaseRoman,
		EnglishTerm,
		AbbreviatedEnglishTerm
	}
}
