/*
 * Two draw modes: Backcolor is zero and the default, and Icon is one.
 */
namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
    enum QuotetListItemDrawType
    {
        Backcolor,
        Icon
    }
}
