using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace ZenlaNia.Collections
{
	/// <summary>
	/// A collection that reports each change through <see cref="CollectionChanged"/>: inserted, removed,
	/// replaced (removed, then added) and moved items, clearing (reset), and the changes of items that
	/// report their property changes (<see cref="INotifyPropertyChanged"/>). While notification is
	/// suspended, the changes are held back and can be raised in order when it resumes.
	/// </summary>
	public class NotificationCollection<T> : Collection<T>
	{
		#region Fields

		readonly List<CollectionChangedEventArgs<T>> _pendingEvents = new List<CollectionChangedEventArgs<T>>();
		bool _doNotCreateChangeRecords;

		#endregion

		#region Events

		public event CollectionChangedEventHandler<T> CollectionChanged;

		#endregion

		#region Properties

		public bool IsNotificationSuspended { get; private set; }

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

		/// <summary>
		/// Holds back the change events until <see cref="ResumeNotification"/>.
		/// </summary>
		public void SuspendNotification() => IsNotificationSuspended = true;

		/// <summary>
		/// Raises change events again; the events held back meanwhile are raised in order, or dropped.
		/// </summary>
		public void ResumeNotification(bool raisePendingEvents = true)
		{
			IsNotificationSuspended = false;
			var pending = _pendingEvents.ToArray();
			_pendingEvents.Clear();
			if (!raisePendingEvents)
				return;

			foreach (var e in pending)
				OnCollectionChanged(e);
		}

		/// <summary>
		/// Applies a change that another collection reported to this one: added items are added
		/// (unless already here), deleted items removed, moved items moved, replaced items put in
		/// place of the ones here; a change of an item here is reported as a change of this
		/// collection. Items are matched by <see cref="FindIndex"/>. Returns whether this
		/// collection changed.
		/// </summary>
		public bool ReproduceCollectionChange(CollectionChangedEventArgs<T> e, ReproduceCollectionChangeOption option = ReproduceCollectionChangeOption.None)
		{
			if (e == null)
				return false;

			var changed = false;
			_doNotCreateChangeRecords = option == ReproduceCollectionChangeOption.DoNotCreateChangeRecords;
			try
			{
				foreach (var record in e.Records)
				{
					var index = FindIndex(record.Item);
					switch (e.ChangeType)
					{
						case CollectionChangeType.Added:
							if (index >= 0)
								break;
							Insert(record.NewIndex >= 0 && record.NewIndex <= Count ? record.NewIndex : Count, record.Item);
							changed = true;
							break;

						case CollectionChangeType.Deleted:
							if (index < 0)
								break;
							RemoveAt(index);
							changed = true;
							break;

						case CollectionChangeType.Moved:
							if (index < 0 || record.NewIndex < 0 || record.NewIndex >= Count || index == record.NewIndex)
								break;
							Move(index, record.NewIndex);
							changed = true;
							break;

						case CollectionChangeType.Changed:
							if (index < 0)
								break;
							OnCollectionChanged(new CollectionChangedEventArgs<T>(CollectionChangeType.Changed, new CollectionChangeRecord<T>(Items[index], index, index, record.Trigger)));
							changed = true;
							break;

						case CollectionChangeType.Replace:
							if (index < 0)
								break;
							if (!ReferenceEquals(Items[index], record.Item))
								this[index] = record.Item;
							changed = true;
							break;
					}
				}
			}
			finally
			{
				_doNotCreateChangeRecords = false;
			}
			return changed;
		}

		/// <summary>
		/// The index of the item here that stands for the given one (by default the same item); -1 where there is none.
		/// </summary>
		protected virtual int FindIndex(T item) => IndexOf(item);

		protected virtual void OnCollectionChanged(CollectionChangedEventArgs<T> e)
		{
			if (_doNotCreateChangeRecords)
				return;

			if (IsNotificationSuspended)
			{
				_pendingEvents.Add(e);
				return;
			}

			CollectionChanged?.Invoke(this, e);
		}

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
