namespace ZenlaNia.Garvetro
{
	public class WordReferenceUtility
	{
	}
}
