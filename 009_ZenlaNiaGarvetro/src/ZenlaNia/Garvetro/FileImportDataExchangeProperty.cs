namespace ZenlaNia.Garvetro
{
	public class FileImportDataExchangeProperty
	{
	}
}
