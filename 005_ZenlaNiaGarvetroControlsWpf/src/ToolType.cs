/*
 * Six tool types; Pan is zero, so an unset ToolType reads Pan.
 */
namespace ZenlaNia.Garvetro.Controls.Wpf
{
    public enum ToolType
    {
        Pan,
        TextMarkerYellow,
        TextMarkerRed,
        TextSelection,
        TextSelectionRectangle,
        Screenshot
    }
}
