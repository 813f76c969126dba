/*
 * Five adornment canvas styles; None is last, so its value is 4.
 */
namespace ZenlaNia.Garvetro.Controls.Wpf
{
    public enum AdornmentCanvasStyleType
    {
        Image,
        Text,
        Annotation,
        Temporary,
        None
    }
}
