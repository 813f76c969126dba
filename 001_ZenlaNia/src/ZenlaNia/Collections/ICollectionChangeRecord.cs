namespace ZenlaNia.Collections
{
	/// <summary>
	/// A record of a collection change, whatever the type of the collection's items.
	/// </summary>
	public interface ICollectionChangeRecord
	{
		object Item { get; }

		IPropertyChangedEventArgs Trigger { get; }
	}
}
