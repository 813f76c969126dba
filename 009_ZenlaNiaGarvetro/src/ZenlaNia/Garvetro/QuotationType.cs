namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// Member names as in the resources' enum names (Enums: QuotationType_*), and the names the
	/// viewer tools and the add-in use for the same values. Image, the picture quotation, has no name there.
	/// </summary>
	public enum QuotationType
	{
		None,
		DirectQuotation,
		IndirectQuotation,
		Summary,
		Comment,
		QuickReference,
		Highlight,
		Image,
		Footnote,
		FreeHighlight,
		Source,
		Related,
		Freestyle,
		NotApplicable,
		Verbatim,
		Undefined = None,
		Direct = DirectQuotation,
		Indirect = IndirectQuotation,
		DirectQuote = DirectQuotation,
		IndirectQuote = IndirectQuotation,
		DocumentHighlight = Highlight
	}
}
