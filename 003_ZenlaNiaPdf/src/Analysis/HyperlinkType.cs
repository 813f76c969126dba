/*
 * The two hyperlink kinds: a link within the document or a web link.
 */
namespace ZenlaNia.Pdf.Analysis
{
    public enum HyperlinkType
    {
        DocLink,
        WebLink
    }
}
