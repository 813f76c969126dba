namespace ZenlaNia.Garvetro.Citations
{
	public class WordPlaceholderContractExceptionHandler
	{
	}
}
