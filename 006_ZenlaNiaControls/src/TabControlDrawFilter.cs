/*
 * Draw filter that gives unselected tabs a light gray outline with rounded top corners, drawn
 * after the element's own painting. In design mode it declines every element and leaves the
 * default drawing as it is.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using ZenlaNia.Drawing;
namespace ZenlaNia.Controls
{
    internal class TabControlDrawFilter : IUIElementDrawFilter
    {
        #region Variables

        private readonly bool _isDesignMode;

        #endregion

        #region Constructors

        internal TabControlDrawFilter(bool isDesignMode) => _isDesignMode = isDesignMode;

        #endregion

        #region Methods

        bool IUIElementDrawFilter.DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            if (_isDesignMode)
                return false;

            return DrawElementCore(ref drawParams);
        }

        private bool DrawElementCore(ref UIElementDrawParams drawParams)
        {
            // Only tab items whose tab is not selected get the outline; selected tabs and other
            // elements keep their own painting.
            if (drawParams.Element is TabItemUIElement && ((UltraTab)drawParams.Element.GetContext(typeof(UltraTab))).Selected == false)
            {
                // Borders go on the left, top and right only, so the bottom edge stays open.
                drawParams.DrawBorders(UIElementBorderStyle.Solid, Border3DSide.Left | Border3DSide.Top | Border3DSide.Right, KnownColors.LightLineGray, drawParams.Element.Rect, drawParams.Element.Rect);

                var rectTopLeft = new Rectangle(
                    x: drawParams.Element.Rect.Left,
                    y: drawParams.Element.Rect.Top,
                    width: 5,
                    height: 5);

                // GDI+ measures angles clockwise from the x-axis, so 180 to 270 traces the
                // top-left quarter of the 5 by 5 box.
                drawParams.Graphics.DrawArc(KnownPens.LightLineGray, rectTopLeft, startAngle: 180, sweepAngle: 90);

                var rectTopRight = new Rectangle(
                    x: drawParams.Element.Rect.Right - 8,
                    y: drawParams.Element.Rect.Top,
                    width: 8,
                    height: 8);

                // 270 to 360 traces the top-right quarter of an 8 by 8 box placed against the
                // right edge.
                drawParams.Graphics.DrawArc(KnownPens.LightLineGray, rectTopRight, 270, 90);
            }

            return true;
        }

        /// <summary>
        /// Only the after-draw phase is requested, so DrawElement runs once the element's own
        /// painting is done.
        /// </summary>
        DrawPhase IUIElementDrawFilter.GetPhasesToFilter(ref UIElementDrawParams drawParams)
            => DrawPhase.AfterDrawElement;

        #endregion
    }
}
