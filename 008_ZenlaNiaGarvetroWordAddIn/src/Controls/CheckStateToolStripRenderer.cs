/*
 * Paints menu items with the system check box instead of the built-in check mark. The background
 * pass draws a box at the fixed point (7, 4) that mirrors each menu item's Checked state, and the
 * check pass skips menu items so no second mark appears.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
    internal class CheckStateToolStripRenderer : ToolStripProfessionalRenderer
    {
        #region Variables

        //Value for checkbox location.
        Point _checkboxLocation = new Point(7, 4);

        #endregion

        #region Methods

        /// <summary>
        /// Renders the checkbox inside the menu item.
        /// </summary>
        /// <param name="e">Event Arguments</param>
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            // The base background is drawn first so that the check box is painted over the hover
            // highlight.
            base.OnRenderMenuItemBackground(e);
            if (e.Item is ToolStripMenuItem)
            {
                if (((ToolStripMenuItem)e.Item).Checked)
                {
                    CheckBoxRenderer.DrawCheckBox(
                        e.Graphics,
                        _checkboxLocation,
                        CheckBoxState.CheckedNormal);
                }
                else
                {
                    CheckBoxRenderer.DrawCheckBox(
                        e.Graphics,
                        _checkboxLocation,
                        CheckBoxState.UncheckedNormal);
                }
            }
        }

        /// <summary>
        /// Events fired when item are checked.
        /// </summary>
        /// <param name="e">Event Arguments</param>
        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {
            // Menu items already got their box in the background pass; other item types keep the
            // default check rendering.
            if (e.Item is ToolStripMenuItem)
                return;
            base.OnRenderItemCheck(e);
        }

        #endregion
    }
}
