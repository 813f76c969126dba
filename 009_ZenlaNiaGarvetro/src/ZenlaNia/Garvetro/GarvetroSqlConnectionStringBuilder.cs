namespace ZenlaNia.Garvetro
{
	public class GarvetroSqlConnectionStringBuilder
	{
	}
}
