/*
 * Walks a reference collection through adding, duplicate adding, cloning into a second project,
 * lookup by original id, and mirroring one collection's change events into the other.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ZenlaNia.Collections;

namespace ZenlaNia.Garvetro.Tests
{
	public class GarvetroEntityCollectionTests
	{
		[Fact]
		public void CopiesAreFoundByTheirOriginalsIdAndTakeTheOriginalsChanges()
		{
			var project = new Project();
			var original = new Reference(project) { Title = "A" };
			var other = new Reference(project) { Title = "B" };
			project.References.Add(original);
			project.References.Add(other);
			// SequenceNumber counts from 1 in the order items are added.
			Assert.Equal(new[] { 1, 2 }, project.References.Select(reference => reference.SequenceNumber));
			// Adding an item already present returns the stored item and leaves the count at 2.
			Assert.Same(original, project.References.Add(original));
			Assert.Equal(2, project.References.Count);

			var copies = new Project();
			var copy = original.Clone(copies, new GarvetroEntityCloneOptions());
			ClonePool.Reset();
			var otherCopy = other.Clone(copies, GarvetroEntityCloneOptions.RetainOriginalId);
			ClonePool.Reset();
			copies.References.Add(copy);
			copies.References.Add(otherCopy);
			Assert.NotEqual(original.Id, copy.Id);
			// Without RetainOriginalId the copy gets a new id and is found through
			// FindIdOrStaticId; with it, plain FindId finds the copy.
			Assert.Same(copy, copies.References.FindIdOrStaticId(original.Id));
			Assert.Same(otherCopy, copies.References.FindId(other.Id));

			var events = new List<CollectionChangedEventArgs<Reference>>();
			copies.References.CollectionChanged += (sender, e) => events.Add(e);
			project.References.CollectionChanged += (sender, e) => copies.References.ReproduceCollectionChange(e);

			original.Title = "A2";
			Assert.Equal(CollectionChangeType.Changed, events.Single().ChangeType);
			// A property change on the original arrives in the copies collection as a Changed
			// event naming the copy.
			Assert.Same(copy, events.Single().Records.Single().Item);

			project.References.Remove(other);
			Assert.Equal(new[] { copy }, copies.References);
		}
	}
}
