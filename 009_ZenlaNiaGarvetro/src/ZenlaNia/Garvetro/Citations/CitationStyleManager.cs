namespace ZenlaNia.Garvetro.Citations
{
	public class CitationStyleManager
	{
	}
}
