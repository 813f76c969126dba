using System;
using System.Drawing;
using System.Windows.Forms;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Drawing;

namespace ZenlaNia.Controls;

/// <summary>
/// Represents a <see cref="System.Windows.Forms.Panel"/>-control with a  1 Pixel border around the control. The painting is optimized to reduce flickering on older systems and to assure a consistant appearance as the panel is resized.
/// </summary>
public class PanelWithBorder : Panel
{
    /// <summary>
    /// This brush is kept so it need not be created on each paint. It is replaced whenever
    /// BackColor changes and disposed with the panel.
    /// </summary>
    private SolidBrush _backColorBrush;

    /// <inheritdoc />
    protected override void OnBackColorChanged(EventArgs e)
    {
        // The old brush is disposed before it is replaced, so each colour change leaves only one
        // live brush.
        base.OnBackColorChanged(e);
        if(_backColorBrush != null)
            _backColorBrush.Dispose();
        _backColorBrush = new SolidBrush(this.BackColor);
    }

    /// <inheritdoc />
    protected override void OnPaintBackground(PaintEventArgs e)
    {
        try
        {
            // With AllPaintingInWmPaint set, this method paints the whole background itself.
            e.Graphics.FillRectangle(_backColorBrush, this.ClientRectangle);
            // DrawRectangle with a 1-pixel pen covers width+1 by height+1 pixels. Subtracting 1
            // keeps the right and bottom lines inside the client area. Example: a 100x50 panel
            // gives a 99x49 rectangle, with its last lines at x 99 and y 49.
            var rect = new Rectangle(0, 0, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
            // The pen is looked up by reflection on every paint. It is not disposed here because
            // it is a shared pen.
            var pen = GetDarkLineGrayPen();
            e.Graphics.DrawRectangle(pen, rect);
        }
        catch(InvalidOperationException ex)
        {
            // prevent InvalidOperationException in Visual Style Manager
            Telemetry.TrackException(ex);
        }
    }

    /// <inheritdoc />
    public PanelWithBorder()
    {
        // ResizeRedraw repaints the whole panel on every resize, so the border follows the new
        // edges. UserPaint with AllPaintingInWmPaint puts background and border in one paint pass.
        this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
        // The brush is created at construction because OnPaintBackground uses it before any
        // BackColor change.
        _backColorBrush = new SolidBrush(this.BackColor);
    }

    /// <inheritdoc />
    protected override void Dispose(bool disposing)
    {
        if(_backColorBrush != null)
            _backColorBrush.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Gets the dark line gray pen. 
    /// If the ZenlaNia v5.8.0 assembly are referenced, 
    /// using ZenlaNia.Drawing.KnownPens.DarkLineGray. 
    /// Otherwise, it uses System.Drawing.SystemPens.ControlDark as a fallback.
    /// </summary>
    /// <returns>System.Drawing.Pen: ZenlaNia.Drawing.KnownPens.DarkLineGray if available, otherwise System.Drawing.SystemPens.ControlDark as a fallback.</returns>
    private Pen GetDarkLineGrayPen()
    {
        try
        {
            // Returns null when the type or its assembly cannot be found, which leads to the
            // system fallback pen.
            var knownPensType = Type.GetType("ZenlaNia.Drawing.KnownPens, ZenlaNia");
            if(knownPensType != null)
            {
                var prop = knownPensType.GetProperty("DarkLineGray", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
                if(prop != null)
                {
                    // Only a non-null Pen value is used. Any other value or an exception falls
                    // through to the fallback.
                    if(prop.GetValue(null) is Pen knownPen)
                        return knownPen;
                }
            }
        }
        catch
        {
            // Ignore and fall back
        }
        // A shared system pen, so callers must not dispose it.
        return System.Drawing.SystemPens.ControlDark;
    }
}
