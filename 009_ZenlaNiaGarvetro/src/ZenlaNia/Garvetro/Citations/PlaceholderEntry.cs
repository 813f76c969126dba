namespace ZenlaNia.Garvetro.Citations
{
	public class PlaceholderEntry
	{
	}
}
