/*
 * Holds one HYPERLINK field's nodes (start, code run, separator, display run, end) and the address
 * GetHyperlinks parses from the code run.
 */
using System.ComponentModel;
using Aspose.Words.Fields;
using Aspose.Words;
using ZenlaNia.ApplicationInsights;

namespace ZenlaNia.WordProcessing
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class AsposeWordsHyperlink
    {
        #region Fields
        public FieldEnd FieldEnd { get; set; }
        public FieldSeparator FieldSeparator { get; set; }
        public FieldStart FieldStart { get; set; }
        public Run Href { get; set; }
        public string Link { get; set; }
        public Run Text { get; set; }
        #endregion
    }
}
