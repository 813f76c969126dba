using ZenlaNia.Collections;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// Reports a change of a project's categories.
	/// </summary>
	public class ProjectCategoriesEventArgs : CollectionChangedEventArgs<Category>
	{
		public ProjectCategoriesEventArgs(CollectionChangeType changeType, params CollectionChangeRecord<Category>[] records)
			: base(changeType, records)
		{
		}
	}
}
