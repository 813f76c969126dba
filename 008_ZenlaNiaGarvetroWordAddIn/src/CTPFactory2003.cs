/*
 * Supplies a custom task pane as a floating PublicationPane2003Form whose window text is CTPTitle;
 * only the title argument is read.
 */
namespace ZenlaNia.Garvetro.WordAddIn
{
    internal class CTPFactory2003 : ICTPFactory
    {
        public CustomTaskPane CreateCTP(string CTPAxID, string CTPTitle, [System.Runtime.InteropServices.Optional] object CTPParentWindow)
        {
            var publicationPane = new PublicationPane2003Form();
            publicationPane.CreateControl();
            publicationPane.Text = CTPTitle;

            return publicationPane;
        }
    }
}
