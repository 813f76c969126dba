/*
 * Builds a message helper that clears the control's last message code and debug message.
 */
using System.Windows.Forms;

namespace ZenlaNia.Controls.WordProcessor
{
    class CMsg : COp
    {
        internal CMsg(WordProcessorControl Tern)
            : base(Tern)
        {
            e = Tern;
            e.TerLastMsg = 0;
            e.TerLastDebugMsg = null;
        }
    }
}
