/*
 * Names the identifiers under which the add-in's document settings are stored. It also gives
 * several alias names that resolve to the same numbers.
 */
namespace ZenlaNia.Garvetro.WordAddIn.Interop
{
	/// <summary>
	/// The numbers are the stored identifiers, not an order.
	/// </summary>
	public enum DocumentPropertyType
	{
		/// <summary>
		/// The primary names use every value from 0 to 32 except 22, and no two of them share a
		/// value. A new property must avoid the values already in use, or it would read settings
		/// stored under another name.
		/// </summary>
		ActiveBibliographyGroupingSetId = 29,
		ActiveBibliographyGroupingSetName = 30,
		BibliographyWithHyperlinks = 28,
		BibliographyNoHeading = 25,
		BibliographyCustomHeadingText = 26,
		BibliographyCustomHeading = 27,
		CategoryFormatStyle = 11,
		CitationStyle = 0,
		GarvetroVersion = 1,
		ContentControlAppearance = 32,
		CommentFormatStyle = 12,
		DirectQuotationFormatStyle = 13,
		IndirectQuotationFormatStyle = 15,
		InsertKnowledgeItemLayout = 2,
		InsertKnowledgeItemImageAsLink = 10,
		InsertPlaceholderLocation = 3,
		InstantFormatting = 21,
		KeywordFormatStyle = 14,
		LoadCustomStyles = 24,
		NumeralSystem = 4,
		NumberingType = 5,
		PublicationPaneVisible = 6,
		PublicationPaneReferenceListViewArrangeType = 18,
		PublicationPaneKnowledgeListViewArrangeType = 19,
		PublicationPaneFocusListViewArrangeType = 20,
		ProjectName = 7,
		ProjectUri = 8,
		ShowEntiyLinks = 23,
		SubheadingFormatStyle = 16,
		SummaryFormatStyle = 17,
		SuppressBibliography = 9,
		TravelingLibrary = 31,
		// Names the add-in uses for the stored identifiers above.
		CitationStyleId = CitationStyle,
		/// <summary>
		/// Each alias holds its target's value, so comparisons and casts from stored numbers treat
		/// both names as one. A switch cannot have case labels for both names, and Enum.ToString
		/// may return either name.
		/// </summary>
		ShowPublicationPane = PublicationPaneVisible,
		PublicationPaneListViewArrangeTypeForReferences = PublicationPaneReferenceListViewArrangeType,
		PublicationPaneListViewArrangeTypeForKnowledge = PublicationPaneKnowledgeListViewArrangeType,
		PublicationPaneListViewArrangeTypeForChapters = PublicationPaneFocusListViewArrangeType,
		ProjectFilePath = ProjectUri,
		ShowEntityLinks = ShowEntiyLinks,
	}
}
