namespace ZenlaNia.Garvetro.Citations
{
	public class Placeholder
	{
	}
}
