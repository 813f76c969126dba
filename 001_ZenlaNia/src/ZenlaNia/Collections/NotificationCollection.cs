using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace ZenlaNia.Collections
{
	/// <summary>
	/// A collection that reports each change through <see cref="CollectionChanged"/>: inserted, removed,
	/// replaced (removed, then added) and moved items, clearing (reset), and the changes of items that
	/// report their property changes (<see cref="INotifyPropertyChanged"/>).
	/// </summary>
	public class NotificationCollection<T> : Collection<T>
	{
		#region Events

		public event CollectionChangedEventHandler<T> CollectionChanged;

		#endregion

		#region Methods

		/// <summary>
		/// Moves the item at <paramref name="oldIndex"/> so that it ends up at <paramref name="newIndex"/>.
		/// </summary>
		public void Move(int oldIndex, int newIndex)
		{
			if (oldIndex < 0 || oldIndex >= Count)
				throw new ArgumentOutOfRangeException(nameof(oldIndex));
			if (newIndex < 0 || newIndex >= Count)
				throw new ArgumentOutOfRangeException(nameof(newIndex));
			if (oldIndex == newIndex)
				return;

			var item = Items[oldIndex];
			Items.RemoveAt(oldIndex);
			Items.Insert(newIndex, item);
			OnCollectionChanged(new CollectionChangedEventArgs<T>(CollectionChangeType.Moved, new CollectionChangeRecord<T>(item, oldIndex, newIndex)));
		}

		protected override void InsertItem(int index, T item)
		{
			base.InsertItem(index, item);
			Attach(item);
			OnCollectionChanged(new CollectionChangedEventArgs<T>(CollectionChangeType.Added, new CollectionChangeRecord<T>(item, -1, index)));
		}

		protected override void RemoveItem(int index)
		{
			var item = Items[index];
			base.RemoveItem(index);
			Detach(item);
			OnCollectionChanged(new CollectionChangedEventArgs<T>(CollectionChangeType.Deleted, new CollectionChangeRecord<T>(item, index, index)));
		}

		protected override void SetItem(int index, T item)
		{
			var oldItem = Items[index];
			base.SetItem(index, item);
			Detach(oldItem);
			Attach(item);
			OnCollectionChanged(new CollectionChangedEventArgs<T>(CollectionChangeType.Deleted, new CollectionChangeRecord<T>(oldItem, index, index)));
			OnCollectionChanged(new CollectionChangedEventArgs<T>(CollectionChangeType.Added, new CollectionChangeRecord<T>(item, -1, index)));
		}

		protected override void ClearItems()
		{
			foreach (var item in Items)
				Detach(item);
			base.ClearItems();
			OnCollectionChanged(new CollectionChangedEventArgs<T>(CollectionChangeType.Reset));
		}

		protected virtual void OnCollectionChanged(CollectionChangedEventArgs<T> e) => CollectionChanged?.Invoke(this, e);

		void Attach(T item)
		{
			// Subscribed once, however often the item stands in the collection.
			if (item is INotifyPropertyChanged notifying)
			{
				notifying.PropertyChanged -= Item_PropertyChanged;
				notifying.PropertyChanged += Item_PropertyChanged;
			}
		}

		void Detach(T item)
		{
			// An item that stands in the collection more than once stays attached until its last entry goes.
			if (item is INotifyPropertyChanged notifying && !Items.Contains(item))
				notifying.PropertyChanged -= Item_PropertyChanged;
		}

		void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			var item = (T)sender;
			var index = Items.IndexOf(item);
			if (index < 0)
				return;
			OnCollectionChanged(new CollectionChangedEventArgs<T>(CollectionChangeType.Changed, new CollectionChangeRecord<T>(item, index, index)));
		}

		#endregion
	}
}
