namespace ZenlaNia.Collections
{
	/// <summary>
	/// How <see cref="NotificationCollection{T}.ReproduceCollectionChange"/> replays a change.
	/// </summary>
	public enum ReproduceCollectionChangeOption
	{
		None,
		/// <summary>The replay changes the collection without raising change events of its own.</summary>
		DoNotCreateChangeRecords
	}
}
