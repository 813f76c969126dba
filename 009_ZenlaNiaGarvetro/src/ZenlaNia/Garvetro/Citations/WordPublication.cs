namespace ZenlaNia.Garvetro.Citations
{
	public class WordPublication
	{
	}
}
