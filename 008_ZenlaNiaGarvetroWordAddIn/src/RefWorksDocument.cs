/*
 * Data holders for citations. A document keeps a bibliography content-control id and a list of
 * citations. Each citation lists its entries in docs, along with position and contentControlId
 * strings. Each entry carries an id, author and year flags, and prefix, suffix and pageReplace
 * strings.
 */
using Microsoft.Office.Interop.Word;
using ZenlaNia.Garvetro.WordAddIn;
using ZenlaNia.Controls;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using WordApp = Microsoft.Office.Interop.Word.Application;

namespace ZenlaNia.Garvetro.WordAddIn
{
    public class RefWorksDocument
    {
        public string BibliographyContentId=string.Empty;
        public List<RefWorksCitation> RefWorksCitations=new List<RefWorksCitation>();
    }
    public class RefWorksEntry
    {
        public string id { get; set; }
        public string pageReplace { get; set; }
        public bool author { get; set; }
        public bool year { get; set; }
        public string suffix { get; set; }
        public string prefix { get; set; }

    }


    public class RefWorksCitation
    {
        public List<RefWorksEntry> docs { get; set; }
        public string position { get; set; }
        public string contentControlId { get; set; }
    }
}
