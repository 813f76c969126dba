namespace ZenlaNia.Garvetro.Citations
{
	public class CitationManager
	{
	}
}
