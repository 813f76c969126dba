/*
 * Generic handler signature for bulk collection change arguments typed by T.
 */
namespace ZenlaNia.Garvetro.Controls.Wpf
{
    public delegate void BulkCollectionChangedHandler<T>(object sender, BulkCollectionEventArgs<T> e);
}
