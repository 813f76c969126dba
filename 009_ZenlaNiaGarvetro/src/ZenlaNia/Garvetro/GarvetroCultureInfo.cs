namespace ZenlaNia.Garvetro
{
	public class GarvetroCultureInfo
	{
	}
}
