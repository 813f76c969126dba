namespace ZenlaNia.Garvetro.Citations
{
	public class CitationStyleInfoQuery
	{
	}
}
