namespace ZenlaNia.Garvetro.WordAddIn.Interop
{
	/// <summary>
	/// Implicit values follow declaration order, so members may only be appended if both processes
	/// must agree on the numbers.
	/// </summary>
	public enum WordMacro
	{
		AddGarvetroDocumentProperty,
		AddGarvetroPlaceholderFields,
		AddGarvetroPlaceholderField,
		AddGarvetroStyles,
		CreateGarvetroBibliographyField,
		CreateGarvetroSectionBibliographyField,
		ConvertGarvetroTaggedPlaceholders,
		DeleteGarvetroBibliographyField,
		DocumentHasConflicts,
		DocumentHasCoAuthorLocks,
		DocumentUndoRecordStart,
		DocumentUndoRecordStop,
		EmitGarvetroBibliography,
		EmitGarvetroSectionBibliography,
		EmitGarvetroPlaceholders,
		HasGarvetroChapters,
		HasGarvetroDocumentProperty,
		GetCustomStyles,
		GetGarvetroKeywordRanges,
		GetGarvetroCategoryRanges,
		GetActiveGarvetroChapterId,
		GetGarvetroBibliographyField,
		GetGarvetroEntityBookmarksCount,
		GetPages,
		GetParagraphPages,
		GetParagraphRanges,
		GetGarvetroDocumentProperty,
		GetGarvetroPlaceholderField,
		GetGarvetroPlaceholderFields,
		GetGarvetroPlaceholderXmlFields,
		GetFootnoteEndInfos,
		GetGarvetroKnowledgeItemIds,
		GetGarvetroKnowledgeItemRanges,
		GetGarvetroStyle,
		RegisterGarvetroEvents,
		RemoveAllGarvetroDocumentProperties,
		SaveGarvetroBibliography,
		SaveGarvetroPlaceholderFields,
		SuspendApplicationBackgroundTasks,
		SuspendTrackRevisions,
		ObserveGarvetroEvents,
		UnRegisterGarvetroEvents,
		UnlinkAllGarvetroFieldsWithHyperlinks,
		UpdatePlaceholderHyperlinks,
		UpdateGarvetroFieldCollectionInfo,
		Unittest
	}
}
