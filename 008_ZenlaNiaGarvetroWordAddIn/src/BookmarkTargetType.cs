namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// The entity an add-in bookmark marks; each has its own name tag.
	/// </summary>
	internal enum BookmarkTargetType
	{
		KnowledgeItem,
		Category,
		Keyword,
		ReferenceList
	}
}
