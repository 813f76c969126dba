/*
 * Declares the typed handler signature for collection change events.
 */
namespace ZenlaNia.Collections
{
	public delegate void CollectionChangedEventHandler<T>(object sender, CollectionChangedEventArgs<T> e);
}
