/*
 * Holds OLE hooks for the word processor control; each returns a fixed result, so post-processing
 * and exiting report success, while editing reports false.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

namespace ZenlaNia.Controls.WordProcessor
{
    class COle : COp
    {
        internal COle(WordProcessorControl Tern)
            : base(Tern)
        {
        }

        internal bool OlePostProcessing()
        {
            if ( True(e.TerFlags & 268435456) ) return true;
            return true;
        }

        internal bool ExitOle()
        {
            return true;
        }
        
        internal bool TerEditOle(bool edit)
        {
            return false;
        }
    }
}
