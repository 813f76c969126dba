/*
 * Handler delegate and event arguments for a finished search; the arguments carry one
 * PdfSearchInfo, set once in the constructor and read-only afterwards.
 */
namespace ZenlaNia.Garvetro.Controls.Wpf
{
    public delegate void PdfSearchExecutedEventHandler(object sender, PdfSearchExecutedEventArgs args);

    /// <summary>
    /// The search that has run.
    /// </summary>
    public class PdfSearchExecutedEventArgs : System.EventArgs
    {
        public PdfSearchExecutedEventArgs(PdfSearchInfo pdfSearchInfo)
        {
            PdfSearchInfo = pdfSearchInfo;
        }

        public PdfSearchInfo PdfSearchInfo { get; }
    }
}
