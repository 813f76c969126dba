namespace ZenlaNia.Garvetro.Citations
{
	public class WordPlaceholderEntry
	{
	}
}
