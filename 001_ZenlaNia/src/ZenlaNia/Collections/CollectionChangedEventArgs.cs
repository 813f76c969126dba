using System;
using System.Collections.Generic;

namespace ZenlaNia.Collections
{
	/// <summary>
	/// Reports a change of a <see cref="NotificationCollection{T}"/>: its kind and, except for a reset, one
	/// record per item concerned.
	/// </summary>
	public class CollectionChangedEventArgs<T> : EventArgs, ICollectionChangedEventArgs
	{
		static readonly CollectionChangeRecord<T>[] _noRecords = new CollectionChangeRecord<T>[0];

		public CollectionChangedEventArgs(CollectionChangeType changeType, params CollectionChangeRecord<T>[] records)
		{
			ChangeType = changeType;
			Records = records ?? _noRecords;
		}

		public CollectionChangeType ChangeType { get; }

		public IReadOnlyList<CollectionChangeRecord<T>> Records { get; }

		IReadOnlyList<ICollectionChangeRecord> ICollectionChangedEventArgs.Records => Records;

		public bool HasRecords => Records.Count > 0;
	}
}
