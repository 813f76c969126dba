namespace ZenlaNia.Garvetro.Citations
{
	public class CitationStyle
	{
	}
}
