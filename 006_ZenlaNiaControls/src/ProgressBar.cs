/*
 * Progress bar that paints its own fill and its own two-colour percentage text through a draw
 * filter installed at run time. The filter suppresses the library's default fill and text drawing
 * and fills a rectangle proportional to the bar's percent in the owner's FillAppearance.BackColor.
 * It then draws the same centred text twice: black clipped to the empty part and white clipped to
 * the filled part. The constructor and ChangeColorScheme both set a flat single-colour fill, and
 * the filter reads the fill colour again on every paint.
 */
using System;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinProgressBar;
using ZenlaNia.Drawing;
using Environment = ZenlaNia.Environment;

namespace ZenlaNia.Controls;

[Serializable]
public class ProgressBar : UltraProgressBar
{
    #region Constructors

    /// <summary>
    /// At design time no draw filter is installed, so the designer shows the library's standard
    /// rendering.
    /// </summary>
    public ProgressBar()
    {
        if(!Environment.DesignTime)
            InitializeConsistency();
    }

    #endregion

    #region Methods

    /// <summary>
    /// Only the bar's background follows the scheme; the fill colour and the white text colour are
    /// reset to the same fixed values used at construction.
    /// </summary>
    public void ChangeColorScheme(ColorScheme colorScheme)
    {
        Appearance.BackColor = colorScheme.Middle;
        FillAppearance.BackColor = KnownColors.DarkDarkBrown;
        FillAppearance.BackColor2 = KnownColors.DarkDarkBrown;
        FillAppearance.BackGradientStyle = GradientStyle.None;
        FillAppearance.ForeColor = Color.White;
    }

    private void InitializeConsistency()
    {
        DrawFilter = new ProgressBarFillDrawFilter(this);
        FillAppearance.BackColor = KnownColors.DarkDarkBrown;
        FillAppearance.BackColor2 = KnownColors.DarkDarkBrown;
        FillAppearance.BackGradientStyle = GradientStyle.None;
        FillAppearance.ForeColor = Color.White;
    }

    #endregion

    #region ProgressBarFillDrawFilter

    private class ProgressBarFillDrawFilter : IUIElementDrawFilter
    {
        #region Constructors

        internal ProgressBarFillDrawFilter(UltraProgressBar owner)
        {
            _owner = owner;
        }

        #endregion

        #region Properties

        private readonly UltraProgressBar _owner;

        #endregion
        #region IUIElementDrawFilter Members

        DrawPhase IUIElementDrawFilter.GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            // Only the fill element and the fill-text element are filtered, and only in the phase
            // before they are drawn.
            return drawParams.Element is ProgressBarFillUIElement || drawParams.Element is ProgressFillTextUIElement ? DrawPhase.BeforeDrawElement : DrawPhase.None;
        }

        bool IUIElementDrawFilter.DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            if(drawParams.Element is ProgressFillTextUIElement)
            {
                // Skip default text drawing to avoid faint, unclipped strings behind our custom text
                return true;
            }

            if(drawParams.Element is ProgressBarFillUIElement fillElement)
            {
                var container = fillElement.Parent as ProgressBarUIElement;
                if(container == null)
                    return true;

                Rectangle rect = container.Rect;
                // A percent above 100 is clamped and zero or less gives no fill. For example, a
                // 200-pixel bar at 37 percent gives 200*37/100 = 74 pixels of fill.
                int fillWidth = container.Percent > 0 ? (int)(rect.Width * Math.Min(container.Percent, 100) / 100f) : 0;

                #region Draw Filled Part
                if(fillWidth > 0)
                {
                    var fillRect = new Rectangle(rect.X, rect.Y, fillWidth, rect.Height);
                    using(var brush = new SolidBrush(_owner.FillAppearance.BackColor))
                    {
                        drawParams.Graphics.FillRectangle(brush, fillRect);
                    }
                }
                #endregion

                #region Text Drawing (Dual-color)
                // Find the text element inside the bar
                var textElement = container.ChildElements.Count > 0 ? container.ChildElements[0] as TextUIElement : null;
                // The text comes from the container's first child only when that child is a text
                // element; otherwise no text is drawn at all, because the default text drawing is
                // suppressed.
                string displayString = textElement != null ? textElement.Text : null;

                if(!string.IsNullOrEmpty(displayString))
                {
                    Font font = _owner.Font ?? System.Drawing.SystemFonts.DefaultFont;
                    StringFormat sf = new StringFormat
                    {
                        Alignment = StringAlignment.Center,
                        LineAlignment = StringAlignment.Center,
                        Trimming = StringTrimming.None
                    };

                    // Saving and later restoring the graphics state keeps the clip regions set
                    // below from affecting any drawing that follows.
                    var state = drawParams.Graphics.Save();

                    // 1) Draw default-color text clipped to the unfilled remainder
                    if(fillWidth < rect.Width)
                    {
                        var remainingRect = new Rectangle(rect.X + fillWidth, rect.Y, rect.Width - fillWidth, rect.Height);
                        drawParams.Graphics.SetClip(remainingRect);
                        // Both passes lay out the string in the full bar rectangle, not the
                        // clipped one, so the glyphs line up exactly and the colour changes right
                        // at the fill edge.
                        drawParams.Graphics.DrawString(displayString, font, Brushes.Black, rect, sf);
                    }

                    // 2) Draw highlighted text clipped to the filled area
                    if(fillWidth > 0)
                    {
                        var fillRect = new Rectangle(rect.X, rect.Y, fillWidth, rect.Height);
                        drawParams.Graphics.SetClip(fillRect);
                        drawParams.Graphics.DrawString(displayString, font, Brushes.White, rect, sf);
                    }

                    drawParams.Graphics.Restore(state);
                    sf.Dispose();
                }
                #endregion

                // Skip default elements drawing (we handled text and overlay manually)
                return true;
            }

            // Returning false lets any other element draw in the default way.
            return false;
        }
        #endregion
    }
    #endregion
}
