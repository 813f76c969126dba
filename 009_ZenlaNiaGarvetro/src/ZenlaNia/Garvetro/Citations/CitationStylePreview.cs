namespace ZenlaNia.Garvetro.Citations
{
	public class CitationStylePreview
	{
	}
}
