namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// Search fields that are computed from a reference rather than stored.
	/// </summary>
	public enum VirtualSearchFieldType
	{
		ReferenceAnyPublisherName,
		ReferenceCategories,
		ReferenceKeywords
	}
}
