namespace ZenlaNia.Garvetro
{
	public class ReferenceXmlSupport
	{
	}
}
