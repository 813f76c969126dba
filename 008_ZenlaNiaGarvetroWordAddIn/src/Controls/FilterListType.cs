/*
 * Declares three filter states, with None at zero as the default value.
 */
namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
    enum FilterListType
    {
        None,
        Quotet,
        NotQuotet
    }
}
