namespace ZenlaNia.Garvetro.Citations
{
	public enum WordSectionBibliographyType
	{
	}
}
