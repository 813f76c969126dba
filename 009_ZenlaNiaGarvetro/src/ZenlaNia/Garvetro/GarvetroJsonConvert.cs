namespace ZenlaNia.Garvetro
{
	public class GarvetroJsonConvert
	{
	}
}
