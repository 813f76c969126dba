/*
 * Six comparison operators; BTW is zero, so it is the default value.
 */
namespace ZenlaNia.Garvetro.Controls.Wpf
{
    public enum ComparisonOperators
    {
        BTW,
        EQ,
        GT,
        GTE,
        LT,
        LTE
    }
}
