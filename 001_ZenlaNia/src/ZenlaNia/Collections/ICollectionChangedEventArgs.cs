using System.Collections.Generic;

namespace ZenlaNia.Collections
{
	/// <summary>
	/// A collection change, whatever the type of the collection's items.
	/// </summary>
	public interface ICollectionChangedEventArgs
	{
		CollectionChangeType ChangeType { get; }

		bool HasRecords { get; }

		IReadOnlyList<ICollectionChangeRecord> Records { get; }
	}
}
