namespace ZenlaNia.Garvetro.Citations
{
	public class RangeUtility
	{
	}
}
