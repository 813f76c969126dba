namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// Member names as in the resources' enum names (Enums: KnowledgeItemType_*), then the kinds the
	/// viewer tools name.
	/// </summary>
	public enum KnowledgeItemType
	{
		Text,
		File,
		Subheading,
		Picture,
		Quotation,
		CoreStatement,
		Footnote,
		Group,
		FileFile = File,
		Image = Picture
	}
}
