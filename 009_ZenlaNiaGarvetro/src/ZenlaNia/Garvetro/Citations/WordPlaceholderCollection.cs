namespace ZenlaNia.Garvetro.Citations
{
	public class WordPlaceholderCollection
	{
	}
}
