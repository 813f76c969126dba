/*
 * PDF annotation operation kinds: two highlight colours, plus abstract, contents, quotation,
 * summary and comment entries.
 */
namespace ZenlaNia.Azure
{
    public enum PdfAnnotationOperationType
    {
        HighlightYellow,
        HighlightRed,
        Abstract,
        TableOfContents,
        DirectQuotation,
        IndirectQuotation,
        Summary,
        Comment
    }
}
