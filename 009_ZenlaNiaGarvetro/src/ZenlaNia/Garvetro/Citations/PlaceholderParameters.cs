namespace ZenlaNia.Garvetro.Citations
{
	public class PlaceholderParameters
	{
	}
}
