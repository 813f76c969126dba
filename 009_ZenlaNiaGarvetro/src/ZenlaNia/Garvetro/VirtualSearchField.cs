namespace ZenlaNia.Garvetro
{
	public class VirtualSearchField
	{
	}
}
