namespace ZenlaNia.Garvetro.Citations
{
	public class WordPlaceholder
	{
	}
}
