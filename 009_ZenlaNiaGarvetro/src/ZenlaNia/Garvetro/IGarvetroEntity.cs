namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// An object of a project's data (knowledge item, task, annotation, entity link, ...).
	/// </summary>
	public interface IGarvetroEntity
	{
	}
}
