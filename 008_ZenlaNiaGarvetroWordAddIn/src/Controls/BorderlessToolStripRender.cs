using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
    /// <summary>
    /// Overriding the border callback with an empty body is what removes the border; the system
    /// renderer's other drawing is kept.
    /// </summary>
    internal class BorderlessToolStripRender : ToolStripSystemRenderer
    {
        #region Methods

        /// <summary>
        /// Removes all borders of the contextmenu.
        /// </summary>
        /// <param name="e">Event Arguments</param>
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            //Do not delete this method! 
        }
        #endregion
    }
}
