namespace ZenlaNia.Garvetro.Citations
{
	public class KnownCitationStyle
	{
	}
}
