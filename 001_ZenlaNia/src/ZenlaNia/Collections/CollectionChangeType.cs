namespace ZenlaNia.Collections
{
	/// <summary>
	/// The kind of change that a <see cref="CollectionChangedEventArgs{T}"/> reports.
	/// </summary>
	public enum CollectionChangeType
	{
		/// <summary>Items were inserted.</summary>
		Added,
		/// <summary>Items changed in place (a property of the item changed).</summary>
		Changed,
		/// <summary>Items were removed.</summary>
		Deleted,
		/// <summary>Items moved to another index.</summary>
		Moved,
		/// <summary>The whole content changed; there are no records.</summary>
		Reset,
		/// <summary>The source the collection was loaded from changed; like <see cref="Reset"/>.</summary>
		UriChanged,
		/// <summary>Items were replaced by others.</summary>
		Replace,
		Add = Added,
		Change = Changed,
		Remove = Deleted,
		Move = Moved
	}
}
