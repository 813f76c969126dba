/*
 * Two adornment kinds; Marker is zero, so it is the default value.
 */
namespace ZenlaNia.Garvetro.Controls.Wpf
{
    public enum AdornmentType
    {
        Marker,
        Highlight
    }
}
