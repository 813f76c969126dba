namespace ZenlaNia.Garvetro
{
	public class ClonePool
	{
	}
}
