/*
 * Tests that NotificationCollection reports each change in a form a listener can replay. Mirror
 * subscribes a handler that logs every event and applies its records to a list copy, so a test can
 * compare the copy with the collection after each step. The second test subscribes directly and
 * watches property changes of the items. The third forwards one collection's events into another
 * collection's ReproduceCollectionChange while notifications are suspended, then resumed.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Xunit;
using ZenlaNia.Collections;

namespace ZenlaNia.Tests
{
	public class CollectionTests
	{
		/// <summary>
		/// Item raises PropertyChanged only when Touch is called, so each test decides exactly when
		/// an item change happens.
		/// </summary>
		class Item : INotifyPropertyChanged
		{
			public Item(string name) => Name = name;
			public string Name { get; }
			public event PropertyChangedEventHandler PropertyChanged;
			public void Touch() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Name)));
			public override string ToString() => Name;
		}

		/// <summary>
		/// Applies each change to a copy the way a bound list does (insert at NewIndex, remove at NewIndex,
		/// move OldIndex to NewIndex, reload on reset), so the copy shows whether the records are right.
		/// </summary>
		static List<Item> Mirror(NotificationCollection<Item> collection, List<CollectionChangedEventArgs<Item>> events)
		{
			// The copy starts from the collection's current items, so Mirror must be called before
			// the changes it is meant to follow.
			var mirror = new List<Item>(collection);
			collection.CollectionChanged += (sender, e) =>
			{
				events.Add(e);
				switch (e.ChangeType)
				{
					case CollectionChangeType.Added:
						foreach (var record in e.Records) mirror.Insert(record.NewIndex, record.Item);
						break;
					case CollectionChangeType.Deleted:
						// Assert.Same checks that the record names the item actually at that index
						// before removing it, so a wrong index fails here and not only in a later
						// list comparison.
						foreach (var record in e.Records) { Assert.Same(record.Item, mirror[record.NewIndex]); mirror.RemoveAt(record.NewIndex); }
						break;
					case CollectionChangeType.Moved:
						// A move is applied as remove then insert, so NewIndex is read against the
						// list with the item already taken out. For example, Move(0, 2) on [c, a,
						// b] removes c to give [a, b], then inserts c at 2 to give [a, b, c].
						foreach (var record in e.Records) { Assert.Same(record.Item, mirror[record.OldIndex]); mirror.RemoveAt(record.OldIndex); mirror.Insert(record.NewIndex, record.Item); }
						break;
					case CollectionChangeType.Reset:
						mirror.Clear();
						// A reset carries no records, so the copy reloads from the sender, which
						// is the collection itself.
						mirror.AddRange((IEnumerable<Item>)sender);
						break;
				}
			};
			return mirror;
		}

		[Fact]
		public void RecordsReplayedInOrderReproduceTheCollection()
		{
			var a = new Item("a"); var b = new Item("b"); var c = new Item("c"); var d = new Item("d");
			var collection = new NotificationCollection<Item> { a };
			var events = new List<CollectionChangedEventArgs<Item>>();
			var mirror = Mirror(collection, events);

			collection.Add(b);
			// Add put b at index 1, and Insert(0, c) now gives [c, a, b].
			collection.Insert(0, c);
			Assert.Equal(new[] { c, a, b }, mirror);
			collection.Move(0, 2);
			Assert.Equal(new[] { a, b, c }, mirror);
			collection.Move(2, 0);
			Assert.Equal(new[] { c, a, b }, mirror);
			// RemoveAt(1) drops a and leaves [c, b]; the indexer then replaces b by d at index 1.
			collection.RemoveAt(1);
			collection[1] = d;
			Assert.Equal(new[] { c, d }, mirror);
			Assert.Equal(collection, mirror);

			// Replacing reports the old item deleted, then the new one added, at the same index.
			Assert.Equal(new[] { CollectionChangeType.Deleted, CollectionChangeType.Added }, events.Skip(events.Count - 2).Select(e => e.ChangeType).ToArray());

			collection.Clear();
			var reset = events.Last();
			Assert.Equal(CollectionChangeType.Reset, reset.ChangeType);
			Assert.False(reset.HasRecords);
			Assert.Empty(mirror);
			// Every event before the final Clear carried records, so up to that point the copy was
			// rebuilt from records alone.
			Assert.All(events.Take(events.Count - 1), e => Assert.True(e.HasRecords));
		}

		[Fact]
		public void ItemChangesAreReportedWhileTheItemIsInTheCollectionOnly()
		{
			var a = new Item("a"); var b = new Item("b");
			// b is added twice so the test can remove one entry and see that its notifications go
			// on.
			var collection = new NotificationCollection<Item> { a, b, b };
			var events = new List<CollectionChangedEventArgs<Item>>();
			collection.CollectionChanged += (sender, e) => events.Add(e);

			b.Touch();
			var changed = Assert.Single(events);
			Assert.Equal(CollectionChangeType.Changed, changed.ChangeType);
			var record = Assert.Single(changed.Records);
			Assert.Same(b, record.Item);
			// b stands at indexes 1 and 2, yet exactly one record is expected, with index 1, the
			// first place b stands.
			Assert.Equal(1, record.NewIndex);

			// b stands twice: removing one entry keeps it reporting, removing the last stops it.
			collection.RemoveAt(2);
			events.Clear();
			b.Touch();
			Assert.Single(events);
			// After RemoveAt(2) the collection is [a, b]. Remove(b) leaves [a], the indexer
			// replaces a by b, and the next Remove(b) empties the collection, so neither item is
			// in it any more.
			collection.Remove(b);
			collection[0] = b;
			collection.Remove(b);
			events.Clear();
			a.Touch();
			b.Touch();
			Assert.Empty(events);
		}
		[Fact]
		public void SuspendedChangesAreHeldBackAndReplayedIntoAnotherCollection()
		{
			var a = new Item("a");
			var b = new Item("b");
			var source = new NotificationCollection<Item>();
			var copy = new NotificationCollection<Item>();
			var copyEvents = new List<CollectionChangedEventArgs<Item>>();
			copy.CollectionChanged += (sender, e) => copyEvents.Add(e);
			// Each source event is forwarded to copy without change records, which is why
			// copyEvents stays empty through the replay.
			source.CollectionChanged += (sender, e) => copy.ReproduceCollectionChange(e, ReproduceCollectionChangeOption.DoNotCreateChangeRecords);

			source.SuspendNotification();
			source.Add(a);
			source.Add(b);
			// While notification is suspended, source raises nothing, so copy is still empty.
			Assert.Empty(copy);

			source.ResumeNotification();
			Assert.Equal(new[] { a, b }, copy);
			Assert.Empty(copyEvents);

			source.SuspendNotification();
			source.Remove(a);
			// Resuming with raisePendingEvents false drops the held removal, so copy keeps a.
			source.ResumeNotification(raisePendingEvents: false);
			Assert.False(source.IsNotificationSuspended);
			Assert.Equal(new[] { a, b }, copy);

			// A hand-built record removing a at index 0. The first call applies it and returns
			// true; the repeat, with a already gone, returns false and changes nothing.
			var removed = new CollectionChangedEventArgs<Item>(CollectionChangeType.Remove, new CollectionChangeRecord<Item>(a, 0, 0));
			Assert.True(copy.ReproduceCollectionChange(removed));
			Assert.False(copy.ReproduceCollectionChange(removed));
			Assert.Equal(new[] { b }, copy);
			// Only the one applied hand-built call made copy raise an event.
			Assert.Single(copyEvents);
		}
	}
}
