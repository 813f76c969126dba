/*
 * Infragistics draw filter that hides focus rectangles: it asks only for the BeforeDrawFocus phase
 * and returns true there, which tells the element to skip its own focus drawing.
 */
using Infragistics.Win;

namespace ZenlaNia.Controls
{
    public class FocusRectDrawFilter : IUIElementDrawFilter
    {
        public FocusRectDrawFilter() { }

        #region IUIElementDrawFilter Members

        DrawPhase IUIElementDrawFilter.GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            return DrawPhase.BeforeDrawFocus;
        }

        bool IUIElementDrawFilter.DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            switch (drawPhase)
            {
                case DrawPhase.BeforeDrawFocus:
                    return true;

                default:
                    break;
            }

            // Other phases keep default drawing.
            return false;
        }

        #endregion IUIElementDrawFilter Members
    }
}
