namespace ZenlaNia.Garvetro.Citations
{
	public class ErrorEventArgs
	{
	}
}
