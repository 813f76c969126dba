namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// Member names as in the resources' enum names (Enums: KnowledgeItemType_*).
	/// </summary>
	public enum KnowledgeItemType
	{
		Text,
		File,
		Subheading
	}
}
