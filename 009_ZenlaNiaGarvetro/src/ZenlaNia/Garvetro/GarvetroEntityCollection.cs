using System;
using System.Linq;
using ZenlaNia.Collections;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// A project's collection of entities, found by their id or by one of their static ids (the
	/// ids they had in the project they were copied from). With AutoSort, added entities are
	/// kept in the order of their names.
	/// </summary>
	public class GarvetroEntityCollection<T> : NotificationCollection<T> where T : IGarvetroEntity
	{
		#region Properties

		public bool AutoSort { get; set; }

		#endregion Properties

		#region Methods

		/// <summary>
		/// Adds the entity unless the collection holds one of its id; returns the one it holds.
		/// </summary>
		public new T Add(T item)
		{
			var existing = item == null ? default : FindId(item.Id);
			if (existing != null)
				return existing;

			base.Add(item);
			return item;
		}

		public T FindId(Guid id) => this.FirstOrDefault(item => item.Id == id);

		public T FindIdOrStaticId(Guid id)
		{
			var item = FindId(id);
			if (item != null)
				return item;
			return this.FirstOrDefault(entity => entity is GarvetroEntity garvetroEntity && garvetroEntity.StaticIds.Contains(id));
		}

		/// <summary>
		/// The entity here of the same id, or one that keeps its id as a static id (a copy of it).
		/// </summary>
		protected override int FindIndex(T item)
		{
			if (item == null)
				return -1;
			var found = FindIdOrStaticId(item.Id);
			return found == null ? -1 : IndexOf(found);
		}

		protected override void InsertItem(int index, T item)
		{
			if (AutoSort)
			{
				index = 0;
				while (index < Count && string.Compare(this[index]?.ToString(), item?.ToString(), StringComparison.CurrentCultureIgnoreCase) <= 0)
					index++;
			}
			base.InsertItem(index, item);
		}

		#endregion Methods
	}
}
