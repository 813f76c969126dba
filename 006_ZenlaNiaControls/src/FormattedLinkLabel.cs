/*
 * Sets the link look once the control is created: links are underlined and shown in LinkBlue, the
 * underline drops while hovered or active, and visited links keep the same blue.
 */
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using ZenlaNia.Drawing;

namespace ZenlaNia.Controls;

public class FormattedLinkLabel : UltraFormattedLinkLabel
{
    protected override void OnCreateControl()
    {
        base.OnCreateControl();

        LinkAppearance.FontData.Underline = DefaultableBoolean.True;
        LinkAppearance.ForeColor = KnownColors.LinkBlue;

        HotTrackLinkAppearance.FontData.Underline = DefaultableBoolean.False;

        ActiveLinkAppearance.FontData.Underline = DefaultableBoolean.False;

        VisitedLinkAppearance.ForeColor = KnownColors.LinkBlue;
    }
}
