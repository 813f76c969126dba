namespace ZenlaNia.Garvetro.Citations
{
	public class BibliographyGroupingSet
	{
	}
}
