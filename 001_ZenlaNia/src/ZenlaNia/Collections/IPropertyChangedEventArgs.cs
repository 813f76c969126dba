namespace ZenlaNia.Collections
{
	/// <summary>
	/// A change of an item's property: the property (a descriptor object that callers compare by
	/// reference), or a reset when the whole item changed.
	/// </summary>
	public interface IPropertyChangedEventArgs
	{
		bool IsReset { get; }

		object Property { get; }
	}
}
