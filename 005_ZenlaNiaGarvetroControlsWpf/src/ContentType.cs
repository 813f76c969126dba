/*
 * Six content kinds; Annot is zero, the default, and None is 5.
 */
namespace ZenlaNia.Garvetro.Controls.Wpf
{
    public enum ContentType
    {
        Annot,
        Text,
        Image,
        Highlight,
        Multiple,
        None
    }
}
