namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// Member names as in the resources' enum names (Enums: QuotationType_*), and the names the
	/// viewer tools use for the same values. Image, the picture quotation, has no name there.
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
		Undefined = None,
		Direct = DirectQuotation,
		Indirect = IndirectQuotation
	}
}
