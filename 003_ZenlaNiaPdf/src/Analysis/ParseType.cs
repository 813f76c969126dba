namespace ZenlaNia.Pdf.Analysis
{
    /// <summary>
    /// Two parsing modes: Text and Structure.
    /// </summary>
    public enum ParseType
    {
        Text,
        Structure,

        // The names the viewer tools use. Text parses lines into flows, which is all that finding block boxes
        // needs; only Structure goes on to paragraphs, which the text and RTF of a selection are made from.
        Analysis = Text,
        OnlyQuadSelection = Text,
        FindBlocksOnly = Text,
        Normal = Structure,
        OnlyText = Structure,
        TextAndBlocks = Structure
    }
}
