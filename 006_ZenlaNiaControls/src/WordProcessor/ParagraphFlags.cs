namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Paragraph flags set through TerSetPflags (the bits the RTF reader sets for \pagebb and \widctlpar).
	/// </summary>
	public enum ParagraphFlags : int
	{
		WidowOrphanControl = 32,
		PageBreakBefore = 64
	}

	/// <summary>
	/// Paragraph formats set through SetTerParaFmt; the same bits as <see cref="ParagraphInfo"/>.
	/// </summary>
	public enum ParagraphFormats : int
	{
		KeepTogether = ParagraphInfo.KeepTogether,
		KeepWithNext = ParagraphInfo.KeepWithNext
	}
}
