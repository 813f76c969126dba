namespace ZenlaNia.Collections
{
	/// <summary>
	/// One item's part in a collection change. The indexes refer to the collection as it is when the
	/// record is applied, records of one event being applied in order:
	/// Added: <see cref="NewIndex"/> is where the item was inserted (<see cref="OldIndex"/> is -1);
	/// Deleted: both indexes are where the item was removed from;
	/// Moved: the item was removed at <see cref="OldIndex"/> and then inserted at <see cref="NewIndex"/>;
	/// Changed: both indexes are the item's index.
	/// </summary>
	public class CollectionChangeRecord<T> : ICollectionChangeRecord
	{
		public CollectionChangeRecord(T item, int oldIndex, int newIndex, IPropertyChangedEventArgs trigger = null)
		{
			Trigger = trigger;
			Item = item;
			OldIndex = oldIndex;
			NewIndex = newIndex;
		}

		public T Item { get; }

		object ICollectionChangeRecord.Item => Item;

		/// <summary>
		/// For a change in place, the item's property change that caused it (null when not known).
		/// </summary>
		public IPropertyChangedEventArgs Trigger { get; }

		public int OldIndex { get; }

		public int NewIndex { get; }
	}
}
