/*
 * A Windows Forms menu item carrying an integer command id.
 */
using System.Windows.Forms;

using ZenlaNia.Collections;

namespace ZenlaNia.Controls.WordProcessor
{
    class OurMenuItem : MenuItem
    {
        internal int CmdId;

        public OurMenuItem()
        {
        }
    }
}
