namespace ZenlaNia.Pdf.Analysis
{
    /// <summary>
    /// Two parsing modes: Text and Structure.
    /// </summary>
    public enum ParseType
    {
        Text,
        Structure
    }
}
