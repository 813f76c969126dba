using System;
using ZenlaNia.Collections;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// Reports a change of a project's categories.
	/// </summary>
	public class ProjectCategoriesEventArgs : EventArgs
	{
		public ProjectCategoriesEventArgs(CollectionChangeType changeType)
		{
			ChangeType = changeType;
		}

		public CollectionChangeType ChangeType { get; }
	}
}
