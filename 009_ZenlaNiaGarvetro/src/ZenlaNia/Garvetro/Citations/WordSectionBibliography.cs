namespace ZenlaNia.Garvetro.Citations
{
	public class WordSectionBibliography
	{
	}
}
