/*
 * Lists the alignments a text flow can take; left and justified also record the sign of any
 * first-line indentation.
 */
namespace ZenlaNia.Pdf.Analysis
{
    internal enum FlowAlignment
    {
        Indeterminate,
        Left,
        LeftWithNegativeFirstLineIndentation,
        LeftWithPositiveFirstLineIndentation,

        Center,

        Right,

        Justified,
        JustifiedWithNegativeFirstLineIndentation,
        JustifiedWithPositiveFirstLineIndentation
    }
}
