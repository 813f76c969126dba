/*
 * Two bulk actions, Add and Remove; Add is zero, the default value.
 */
namespace ZenlaNia.Garvetro.Controls.Wpf
{
    public enum BulkAction
    { Add, Remove }
}
