/*
 * Serves read-only static string properties, each backed by one call to ResourceManager.GetString
 * with a fixed key and the shared resourceCulture value. Nothing is cached in these getters, so
 * every read goes through the resource lookup again, and every property depends on ResourceManager
 * and resourceCulture being ready before its first read. No getter calls another, so the
 * properties can be read in any order and any number of times. Keys are grouped by shared
 * prefixes, and related properties, such as numbered sort levels or paired search options, are
 * still separate keys with separate entries.
 */
namespace ZenlaNia.Resources
{
    public partial class ControlTexts
    {

        /// <summary>
        /// This is the first of six properties with the ReferenceIdentifierDownloadOptionsDialog
        /// prefix, and each one looks up its own key. The literal passed to GetString matches the
        /// property name exactly, and only that literal decides which entry is read, so renaming
        /// the property without touching the literal keeps the same text.
        /// </summary>
        public static string ReferenceIdentifierDownloadOptionsDialog_completeReferenceRadioButton
        {
            // Only a get accessor is declared, so the text cannot be assigned from code; to change
            // it, the resource entry stored under this key has to change.
            get
            {
                // resourceCulture is read at the moment of the call rather than captured once. If
                // it is switched between two reads of this property, the second read asks
                // GetString for the new culture's entry.
                return ResourceManager.GetString("ReferenceIdentifierDownloadOptionsDialog_completeReferenceRadioButton", resourceCulture);
            }
        }

        public static string ReferenceIdentifierDownloadOptionsDialog_coverDownloadCheckBox
        {
            get
            {
                // The result comes straight from GetString with no trimming, formatting or
                // fallback applied here, so whatever the lookup yields is what the caller gets.
                return ResourceManager.GetString("ReferenceIdentifierDownloadOptionsDialog_coverDownloadCheckBox", resourceCulture);
            }
        }

        public static string ReferenceIdentifierDownloadOptionsDialog_isbnDownloadKeywordsCheckBox
        {
            get
            {
                return ResourceManager.GetString("ReferenceIdentifierDownloadOptionsDialog_isbnDownloadKeywordsCheckBox", resourceCulture);
            }
        }

        public static string ReferenceIdentifierDownloadOptionsDialog_isbnDownloadLocationsCheckBox
        {
            get
            {
                return ResourceManager.GetString("ReferenceIdentifierDownloadOptionsDialog_isbnDownloadLocationsCheckBox", resourceCulture);
            }
        }

        public static string ReferenceIdentifierDownloadOptionsDialog_overrideReferenceRadioButton
        {
            get
            {
                return ResourceManager.GetString("ReferenceIdentifierDownloadOptionsDialog_overrideReferenceRadioButton", resourceCulture);
            }
        }

        /// <summary>
        /// This is the last of the six ReferenceIdentifierDownloadOptionsDialog keys. A seventh
        /// would need a new property with its own key literal, since nothing here enumerates the
        /// group.
        /// </summary>
        public static string ReferenceIdentifierDownloadOptionsDialog_thanksToLehmannsEditor
        {
            get
            {
                return ResourceManager.GetString("ReferenceIdentifierDownloadOptionsDialog_thanksToLehmannsEditor", resourceCulture);
            }
        }

        /// <summary>
        /// ReferenceNavigationSearchPlaceholder has no dialog prefix and is looked up under exactly
        /// that bare name.
        /// </summary>
        public static string ReferenceNavigationSearchPlaceholder
        {
            get
            {
                return ResourceManager.GetString("ReferenceNavigationSearchPlaceholder", resourceCulture);
            }
        }

        /// <summary>
        /// The two ReferenceQuotations keys are separate lookups, so a caller that needs both texts
        /// makes two GetString calls, one per property read.
        /// </summary>
        public static string ReferenceQuotations_moveDownButton
        {
            get
            {
                return ResourceManager.GetString("ReferenceQuotations_moveDownButton", resourceCulture);
            }
        }

        public static string ReferenceQuotations_moveUpButton
        {
            get
            {
                return ResourceManager.GetString("ReferenceQuotations_moveUpButton", resourceCulture);
            }
        }

        /// <summary>
        /// Both referencesListHelpNotesTabControl keys start with a lowercase letter, in the
        /// property name and in the literal alike. The literal carries the exact casing that
        /// GetString receives.
        /// </summary>
        public static string referencesListHelpNotesTabControl_Help
        {
            get
            {
                return ResourceManager.GetString("referencesListHelpNotesTabControl_Help", resourceCulture);
            }
        }

        public static string referencesListHelpNotesTabControl_ReferenceList
        {
            get
            {
                return ResourceManager.GetString("referencesListHelpNotesTabControl_ReferenceList", resourceCulture);
            }
        }

        /// <summary>
        /// The two CollapsedText keys for references sit next to each other but read unrelated
        /// entries, and neither getter reads the other.
        /// </summary>
        public static string ReferencesNavigationPaneCollapsedText
        {
            get
            {
                return ResourceManager.GetString("ReferencesNavigationPaneCollapsedText", resourceCulture);
            }
        }

        public static string ReferencesTabControlCollapsedText
        {
            get
            {
                return ResourceManager.GetString("ReferencesTabControlCollapsedText", resourceCulture);
            }
        }

        /// <summary>
        /// Five keys share the ReferenceTypeSelectionDialog prefix. referenceTypesLabel and
        /// referenceTypesListLabel differ only by the List segment and select two distinct entries.
        /// </summary>
        public static string ReferenceTypeSelectionDialog_currentReferenceTypeLabel
        {
            get
            {
                return ResourceManager.GetString("ReferenceTypeSelectionDialog_currentReferenceTypeLabel", resourceCulture);
            }
        }

        public static string ReferenceTypeSelectionDialog_dropInfoTextEditor
        {
            get
            {
                return ResourceManager.GetString("ReferenceTypeSelectionDialog_dropInfoTextEditor", resourceCulture);
            }
        }

        public static string ReferenceTypeSelectionDialog_referenceTypesLabel
        {
            get
            {
                return ResourceManager.GetString("ReferenceTypeSelectionDialog_referenceTypesLabel", resourceCulture);
            }
        }

        public static string ReferenceTypeSelectionDialog_referenceTypesListLabel
        {
            get
            {
                return ResourceManager.GetString("ReferenceTypeSelectionDialog_referenceTypesListLabel", resourceCulture);
            }
        }

        public static string ReferenceTypeSelectionDialog_rightClickColorExplanationLabel
        {
            get
            {
                return ResourceManager.GetString("ReferenceTypeSelectionDialog_rightClickColorExplanationLabel", resourceCulture);
            }
        }

        /// <summary>
        /// The negative and positive RelationTypeEditor keys are independent lookups. Swapping
        /// their literals would swap the texts the two properties return, with no other change.
        /// </summary>
        public static string RelationTypeEditor_negativeLabel
        {
            get
            {
                return ResourceManager.GetString("RelationTypeEditor_negativeLabel", resourceCulture);
            }
        }

        public static string RelationTypeEditor_positiveLabel
        {
            get
            {
                return ResourceManager.GetString("RelationTypeEditor_positiveLabel", resourceCulture);
            }
        }

        /// <summary>
        /// RemoveButton and RemoveButtonEllipsis are separate keys. The Ellipsis variant is not
        /// built here by appending characters to the plain text; each text comes whole from its own
        /// entry.
        /// </summary>
        public static string RemoveButton
        {
            get
            {
                return ResourceManager.GetString("RemoveButton", resourceCulture);
            }
        }

        public static string RemoveButtonEllipsis
        {
            get
            {
                return ResourceManager.GetString("RemoveButtonEllipsis", resourceCulture);
            }
        }

        /// <summary>
        /// RemoveFilterById takes no arguments and returns the stored text as it is. If that text
        /// expects a value to be inserted, the caller has to insert it.
        /// </summary>
        public static string RemoveFilterById
        {
            get
            {
                return ResourceManager.GetString("RemoveFilterById", resourceCulture);
            }
        }

        public static string RemoveParagraphs
        {
            get
            {
                return ResourceManager.GetString("RemoveParagraphs", resourceCulture);
            }
        }

        /// <summary>
        /// Rename is a short general key with no form prefix, so every caller that reads this
        /// property shares the same entry, and a change to its text reaches all of them.
        /// </summary>
        public static string Rename
        {
            get
            {
                return ResourceManager.GetString("Rename", resourceCulture);
            }
        }

        /// <summary>
        /// RenameSavedTaskPlannerFilter and SaveTaskPlannerFilterInputBoxTitle look up two distinct
        /// keys, even though both carry TaskPlannerFilter in their names.
        /// </summary>
        public static string RenameSavedTaskPlannerFilter
        {
            get
            {
                return ResourceManager.GetString("RenameSavedTaskPlannerFilter", resourceCulture);
            }
        }

        /// <summary>
        /// ReplacementDialog has two keys, findLabel and replacementLabel, which are distinct from
        /// the ReplacementListDialog keys that follow.
        /// </summary>
        public static string ReplacementDialog_findLabel
        {
            get
            {
                return ResourceManager.GetString("ReplacementDialog_findLabel", resourceCulture);
            }
        }

        public static string ReplacementDialog_replacementLabel
        {
            get
            {
                return ResourceManager.GetString("ReplacementDialog_replacementLabel", resourceCulture);
            }
        }

        /// <summary>
        /// The ReplacementListDialog keys come in four pairs in which the second member adds a
        /// trailing 1, for example Column_ReplaceBy and Column_ReplaceBy1. Each member of a pair is
        /// a separate key, so the two can hold different texts, and editing one leaves the other as
        /// it was.
        /// </summary>
        public static string ReplacementListDialog_Column_ReplaceBy
        {
            get
            {
                return ResourceManager.GetString("ReplacementListDialog_Column_ReplaceBy", resourceCulture);
            }
        }

        /// <summary>
        /// This is the 1 variant of Column_ReplaceBy: reading it passes
        /// ReplacementListDialog_Column_ReplaceBy1 to GetString, never the unsuffixed key.
        /// </summary>
        public static string ReplacementListDialog_Column_ReplaceBy1
        {
            get
            {
                return ResourceManager.GetString("ReplacementListDialog_Column_ReplaceBy1", resourceCulture);
            }
        }

        public static string ReplacementListDialog_Column_SearchFor
        {
            get
            {
                return ResourceManager.GetString("ReplacementListDialog_Column_SearchFor", resourceCulture);
            }
        }

        public static string ReplacementListDialog_Column_SearchFor1
        {
            get
            {
                return ResourceManager.GetString("ReplacementListDialog_Column_SearchFor1", resourceCulture);
            }
        }

        public static string ReplacementListDialog_showAllCheckBox
        {
            get
            {
                return ResourceManager.GetString("ReplacementListDialog_showAllCheckBox", resourceCulture);
            }
        }

        public static string ReplacementListDialog_showAllCheckBox1
        {
            get
            {
                return ResourceManager.GetString("ReplacementListDialog_showAllCheckBox1", resourceCulture);
            }
        }

        /// <summary>
        /// The same pairing applies here: showWhitespaceCharacterNamesCheckBox and its 1 variant
        /// are two reads of two entries.
        /// </summary>
        public static string ReplacementListDialog_showWhitespaceCharacterNamesCheckBox
        {
            get
            {
                return ResourceManager.GetString("ReplacementListDialog_showWhitespaceCharacterNamesCheckBox", resourceCulture);
            }
        }

        public static string ReplacementListDialog_showWhitespaceCharacterNamesCheckBox1
        {
            get
            {
                return ResourceManager.GetString("ReplacementListDialog_showWhitespaceCharacterNamesCheckBox1", resourceCulture);
            }
        }

        /// <summary>
        /// RtfForm_TableInsertMenu is the only key with the RtfForm prefix among these properties.
        /// </summary>
        public static string RtfForm_TableInsertMenu
        {
            get
            {
                return ResourceManager.GetString("RtfForm_TableInsertMenu", resourceCulture);
            }
        }

        /// <summary>
        /// This is the only key with the SampleProjectsDialog prefix among these properties. It is
        /// a fixed text, and deciding when to show it is left to the caller.
        /// </summary>
        public static string SampleProjectsDialog_noSampleProjectsAvailableLabel
        {
            get
            {
                return ResourceManager.GetString("SampleProjectsDialog_noSampleProjectsAvailableLabel", resourceCulture);
            }
        }

        /// <summary>
        /// SaveAndCloseButton, SavedSearches, SaveError and SaveSuccess are top-level keys without
        /// a form prefix. SaveError and SaveSuccess are separate entries, so the two outcome texts
        /// are maintained independently.
        /// </summary>
        public static string SaveAndCloseButton
        {
            get
            {
                return ResourceManager.GetString("SaveAndCloseButton", resourceCulture);
            }
        }

        public static string SavedSearches
        {
            get
            {
                return ResourceManager.GetString("SavedSearches", resourceCulture);
            }
        }

        public static string SaveError
        {
            get
            {
                return ResourceManager.GetString("SaveError", resourceCulture);
            }
        }

        /// <summary>
        /// Nine keys share the SaveProjectAsNewDesktopLocalProject_Progress_ prefix. They are
        /// listed here by key name, and the getters impose no sequence, so the order in which these
        /// texts appear is decided entirely by the code that reads them.
        /// </summary>
        public static string SaveProjectAsNewDesktopLocalProject_Progress_ConfigureProject
        {
            get
            {
                return ResourceManager.GetString("SaveProjectAsNewDesktopLocalProject_Progress_ConfigureProject", resourceCulture);
            }
        }

        public static string SaveProjectAsNewDesktopLocalProject_Progress_CopyAttachments
        {
            get
            {
                return ResourceManager.GetString("SaveProjectAsNewDesktopLocalProject_Progress_CopyAttachments", resourceCulture);
            }
        }

        public static string SaveProjectAsNewDesktopLocalProject_Progress_CopyProjectFolders
        {
            get
            {
                return ResourceManager.GetString("SaveProjectAsNewDesktopLocalProject_Progress_CopyProjectFolders", resourceCulture);
            }
        }

        public static string SaveProjectAsNewDesktopLocalProject_Progress_CopyProjectTemporarily
        {
            get
            {
                return ResourceManager.GetString("SaveProjectAsNewDesktopLocalProject_Progress_CopyProjectTemporarily", resourceCulture);
            }
        }

        public static string SaveProjectAsNewDesktopLocalProject_Progress_CreateProjectFolders
        {
            get
            {
                return ResourceManager.GetString("SaveProjectAsNewDesktopLocalProject_Progress_CreateProjectFolders", resourceCulture);
            }
        }

        public static string SaveProjectAsNewDesktopLocalProject_Progress_MoveProject
        {
            get
            {
                return ResourceManager.GetString("SaveProjectAsNewDesktopLocalProject_Progress_MoveProject", resourceCulture);
            }
        }

        public static string SaveProjectAsNewDesktopLocalProject_Progress_ProtectProject
        {
            get
            {
                return ResourceManager.GetString("SaveProjectAsNewDesktopLocalProject_Progress_ProtectProject", resourceCulture);
            }
        }

        public static string SaveProjectAsNewDesktopLocalProject_Progress_SaveProject
        {
            get
            {
                return ResourceManager.GetString("SaveProjectAsNewDesktopLocalProject_Progress_SaveProject", resourceCulture);
            }
        }

        /// <summary>
        /// UnprotectProject is its own key literal. The getter does not derive it from the
        /// ProtectProject entry, so the two texts are edited separately.
        /// </summary>
        public static string SaveProjectAsNewDesktopLocalProject_Progress_UnprotectProject
        {
            get
            {
                return ResourceManager.GetString("SaveProjectAsNewDesktopLocalProject_Progress_UnprotectProject", resourceCulture);
            }
        }

        public static string SaveSuccess
        {
            get
            {
                return ResourceManager.GetString("SaveSuccess", resourceCulture);
            }
        }

        public static string SaveTaskPlannerFilterInputBoxTitle
        {
            get
            {
                return ResourceManager.GetString("SaveTaskPlannerFilterInputBoxTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Saving is read fresh each time, so code that shows it repeatedly during a long operation
        /// makes one GetString call per read. Keeping the result in a local avoids the repeated
        /// lookups while the culture is not expected to change.
        /// </summary>
        public static string Saving
        {
            get
            {
                return ResourceManager.GetString("Saving", resourceCulture);
            }
        }

        /// <summary>
        /// SearchEditorDefaultText is a standalone key, as are SeriesTitleSearchPlaceholder and
        /// ReferenceNavigationSearchPlaceholder, and none of these share an entry.
        /// </summary>
        public static string SearchEditorDefaultText
        {
            get
            {
                return ResourceManager.GetString("SearchEditorDefaultText", resourceCulture);
            }
        }

        /// <summary>
        /// SearchFieldDropDownForm has two keys here, filterLabel and infoButton, each read through
        /// its own property.
        /// </summary>
        public static string SearchFieldDropDownForm_filterLabel
        {
            get
            {
                return ResourceManager.GetString("SearchFieldDropDownForm_filterLabel", resourceCulture);
            }
        }

        public static string SearchFieldDropDownForm_infoButton
        {
            get
            {
                return ResourceManager.GetString("SearchFieldDropDownForm_infoButton", resourceCulture);
            }
        }

        /// <summary>
        /// The SearchForm keys start here and form the largest prefix group among these properties.
        /// The control name after the underscore is part of the key, so keys for different controls
        /// never collide.
        /// </summary>
        public static string SearchForm_addRowLabel
        {
            get
            {
                return ResourceManager.GetString("SearchForm_addRowLabel", resourceCulture);
            }
        }

        public static string SearchForm_clearAllFieldsLabel
        {
            get
            {
                return ResourceManager.GetString("SearchForm_clearAllFieldsLabel", resourceCulture);
            }
        }

        /// <summary>
        /// closeParenthesisLabel and openParenthesisLabel are separate keys placed apart by name.
        /// Their texts live in two entries, and nothing here checks that they match as a pair.
        /// </summary>
        public static string SearchForm_closeParenthesisLabel
        {
            get
            {
                return ResourceManager.GetString("SearchForm_closeParenthesisLabel", resourceCulture);
            }
        }

        public static string SearchForm_contextMenuButton
        {
            get
            {
                return ResourceManager.GetString("SearchForm_contextMenuButton", resourceCulture);
            }
        }

        public static string SearchForm_criteriaLabel
        {
            get
            {
                return ResourceManager.GetString("SearchForm_criteriaLabel", resourceCulture);
            }
        }

        public static string SearchForm_deleteSavedSearchButton
        {
            get
            {
                return ResourceManager.GetString("SearchForm_deleteSavedSearchButton", resourceCulture);
            }
        }

        public static string SearchForm_editSavedSearchButton
        {
            get
            {
                return ResourceManager.GetString("SearchForm_editSavedSearchButton", resourceCulture);
            }
        }

        /// <summary>
        /// editSavedSearchButton and editSavedSearchesButton differ by a plural ending and resolve
        /// to different keys, so the property a caller picks decides which of the two entries is
        /// shown.
        /// </summary>
        public static string SearchForm_editSavedSearchesButton
        {
            get
            {
                return ResourceManager.GetString("SearchForm_editSavedSearchesButton", resourceCulture);
            }
        }

        /// <summary>
        /// executeSavedSeachButton and executeSavedSearchButton are two properties whose literals
        /// differ by one letter. Each getter passes its own literal, so they read two different
        /// entries and are not aliases of one another.
        /// </summary>
        public static string SearchForm_executeSavedSeachButton
        {
            get
            {
                return ResourceManager.GetString("SearchForm_executeSavedSeachButton", resourceCulture);
            }
        }

        public static string SearchForm_executeSavedSearchButton
        {
            get
            {
                return ResourceManager.GetString("SearchForm_executeSavedSearchButton", resourceCulture);
            }
        }

        /// <summary>
        /// The extendedSearch keys mirror the quickSearch keys further down:
        /// EditEquivalentCharactersLabel, MatchCaseCheckBox, MatchEquivalentCharactersCheckBox,
        /// MatchWholeWordCheckBox and StartButton exist under both prefixes. Wording shared by both
        /// sets has to be edited in both entries.
        /// </summary>
        public static string SearchForm_extendedSearchEditEquivalentCharactersLabel
        {
            get
            {
                return ResourceManager.GetString("SearchForm_extendedSearchEditEquivalentCharactersLabel", resourceCulture);
            }
        }

        public static string SearchForm_extendedSearchMatchCaseCheckBox
        {
            get
            {
                return ResourceManager.GetString("SearchForm_extendedSearchMatchCaseCheckBox", resourceCulture);
            }
        }

        public static string SearchForm_extendedSearchMatchEquivalentCharactersCheckBox
        {
            get
            {
                return ResourceManager.GetString("SearchForm_extendedSearchMatchEquivalentCharactersCheckBox", resourceCulture);
            }
        }

        public static string SearchForm_extendedSearchMatchWholeWordCheckBox
        {
            get
            {
                return ResourceManager.GetString("SearchForm_extendedSearchMatchWholeWordCheckBox", resourceCulture);
            }
        }

        public static string SearchForm_extendedSearchStartButton
        {
            get
            {
                return ResourceManager.GetString("SearchForm_extendedSearchStartButton", resourceCulture);
            }
        }

        /// <summary>
        /// The _NewSearch suffix makes this a separate key from extendedSearchStartButton. A caller
        /// switching between the two texts reads two properties rather than one property with an
        /// argument.
        /// </summary>
        public static string SearchForm_extendedSearchStartButton_NewSearch
        {
            get
            {
                return ResourceManager.GetString("SearchForm_extendedSearchStartButton_NewSearch", resourceCulture);
            }
        }

        public static string SearchForm_fieldLabel
        {
            get
            {
                return ResourceManager.GetString("SearchForm_fieldLabel", resourceCulture);
            }
        }

        /// <summary>
        /// noSavedSearchesLabel is a fixed text; deciding when the saved-search list is empty, and
        /// choosing to show this text, happens outside this getter.
        /// </summary>
        public static string SearchForm_noSavedSearchesLabel
        {
            get
            {
                return ResourceManager.GetString("SearchForm_noSavedSearchesLabel", resourceCulture);
            }
        }

        public static string SearchForm_openParenthesisLabel
        {
            get
            {
                return ResourceManager.GetString("SearchForm_openParenthesisLabel", resourceCulture);
            }
        }

        /// <summary>
        /// The quickSearch keys begin here. quickSearchDetailedResultsGroupBox,
        /// quickSearchResultsGridLabel, quickSearchResultsGroupBox and
        /// quickSearchResultsGroupsLabel are four separate results-related entries.
        /// </summary>
        public static string SearchForm_quickSearchCriteriaGroupBox
        {
            get
            {
                return ResourceManager.GetString("SearchForm_quickSearchCriteriaGroupBox", resourceCulture);
            }
        }

        public static string SearchForm_quickSearchDetailedResultsGroupBox
        {
            get
            {
                return ResourceManager.GetString("SearchForm_quickSearchDetailedResultsGroupBox", resourceCulture);
            }
        }

        public static string SearchForm_quickSearchEditEquivalentCharactersLabel
        {
            get
            {
                return ResourceManager.GetString("SearchForm_quickSearchEditEquivalentCharactersLabel", resourceCulture);
            }
        }

        public static string SearchForm_quickSearchMatchCaseCheckBox
        {
            get
            {
                return ResourceManager.GetString("SearchForm_quickSearchMatchCaseCheckBox", resourceCulture);
            }
        }

        public static string SearchForm_quickSearchMatchEquivalentCharactersCheckBox
        {
            get
            {
                return ResourceManager.GetString("SearchForm_quickSearchMatchEquivalentCharactersCheckBox", resourceCulture);
            }
        }

        public static string SearchForm_quickSearchMatchWholeWordCheckBox
        {
            get
            {
                return ResourceManager.GetString("SearchForm_quickSearchMatchWholeWordCheckBox", resourceCulture);
            }
        }

        public static string SearchForm_quickSearchResultsGridLabel
        {
            get
            {
                return ResourceManager.GetString("SearchForm_quickSearchResultsGridLabel", resourceCulture);
            }
        }

        public static string SearchForm_quickSearchResultsGroupBox
        {
            get
            {
                return ResourceManager.GetString("SearchForm_quickSearchResultsGroupBox", resourceCulture);
            }
        }

        /// <summary>
        /// quickSearchResultsGroupsLabel and searchResultGroupsLabel are different keys even though
        /// their endings look alike, so reading one never returns the other's text.
        /// </summary>
        public static string SearchForm_quickSearchResultsGroupsLabel
        {
            get
            {
                return ResourceManager.GetString("SearchForm_quickSearchResultsGroupsLabel", resourceCulture);
            }
        }

        public static string SearchForm_quickSearchStartButton
        {
            get
            {
                return ResourceManager.GetString("SearchForm_quickSearchStartButton", resourceCulture);
            }
        }

        public static string SearchForm_renameSavedSearchButton
        {
            get
            {
                return ResourceManager.GetString("SearchForm_renameSavedSearchButton", resourceCulture);
            }
        }

        /// <summary>
        /// saveSavedSearchButton and saveSearchButton are distinct keys; only the first includes
        /// Saved in its literal.
        /// </summary>
        public static string SearchForm_saveSavedSearchButton
        {
            get
            {
                return ResourceManager.GetString("SearchForm_saveSavedSearchButton", resourceCulture);
            }
        }

        public static string SearchForm_saveSearchButton
        {
            get
            {
                return ResourceManager.GetString("SearchForm_saveSearchButton", resourceCulture);
            }
        }

        public static string SearchForm_searchResultGroupsLabel
        {
            get
            {
                return ResourceManager.GetString("SearchForm_searchResultGroupsLabel", resourceCulture);
            }
        }

        public static string SearchForm_selectionButton
        {
            get
            {
                return ResourceManager.GetString("SearchForm_selectionButton", resourceCulture);
            }
        }

        public static string SearchForm_selectionSavedSearchButton
        {
            get
            {
                return ResourceManager.GetString("SearchForm_selectionSavedSearchButton", resourceCulture);
            }
        }

        /// <summary>
        /// showFullTextHitInFullScreenButton and showFullTextHitInPreviewButton differ only in the
        /// segment after Hit and read separate entries.
        /// </summary>
        public static string SearchForm_showFullTextHitInFullScreenButton
        {
            get
            {
                return ResourceManager.GetString("SearchForm_showFullTextHitInFullScreenButton", resourceCulture);
            }
        }

        public static string SearchForm_showFullTextHitInPreviewButton
        {
            get
            {
                return ResourceManager.GetString("SearchForm_showFullTextHitInPreviewButton", resourceCulture);
            }
        }

        /// <summary>
        /// The three Tab_ keys give each tab its own entry. A new tab would need a new property and
        /// key, since nothing here builds the key from a tab value.
        /// </summary>
        public static string SearchForm_Tab_ExtendedSearch
        {
            get
            {
                return ResourceManager.GetString("SearchForm_Tab_ExtendedSearch", resourceCulture);
            }
        }

        public static string SearchForm_Tab_QuickSearch
        {
            get
            {
                return ResourceManager.GetString("SearchForm_Tab_QuickSearch", resourceCulture);
            }
        }

        public static string SearchForm_Tab_SavedSearches
        {
            get
            {
                return ResourceManager.GetString("SearchForm_Tab_SavedSearches", resourceCulture);
            }
        }

        /// <summary>
        /// SearchReplaceEllipsis has no underscore and is not part of the SearchReplaceForm group,
        /// so its entry is independent of those keys.
        /// </summary>
        public static string SearchReplaceEllipsis
        {
            get
            {
                return ResourceManager.GetString("SearchReplaceEllipsis", resourceCulture);
            }
        }

        /// <summary>
        /// SearchReplaceForm_Compact and SearchReplaceForm_Full are two keys whose texts a caller
        /// may alternate between. Each switch costs a fresh GetString call when the property is
        /// read again.
        /// </summary>
        public static string SearchReplaceForm_Compact
        {
            get
            {
                return ResourceManager.GetString("SearchReplaceForm_Compact", resourceCulture);
            }
        }

        public static string SearchReplaceForm_fieldsLabel
        {
            get
            {
                return ResourceManager.GetString("SearchReplaceForm_fieldsLabel", resourceCulture);
            }
        }

        public static string SearchReplaceForm_findNextButton
        {
            get
            {
                return ResourceManager.GetString("SearchReplaceForm_findNextButton", resourceCulture);
            }
        }

        public static string SearchReplaceForm_Full
        {
            get
            {
                return ResourceManager.GetString("SearchReplaceForm_Full", resourceCulture);
            }
        }

        public static string SearchReplaceForm_replaceAllButton
        {
            get
            {
                return ResourceManager.GetString("SearchReplaceForm_replaceAllButton", resourceCulture);
            }
        }

        public static string SearchReplaceForm_replaceButton
        {
            get
            {
                return ResourceManager.GetString("SearchReplaceForm_replaceButton", resourceCulture);
            }
        }

        public static string SearchReplaceForm_replaceLabel
        {
            get
            {
                return ResourceManager.GetString("SearchReplaceForm_replaceLabel", resourceCulture);
            }
        }

        public static string SearchReplaceForm_searchLabel
        {
            get
            {
                return ResourceManager.GetString("SearchReplaceForm_searchLabel", resourceCulture);
            }
        }

        /// <summary>
        /// The four status bar keys come from two bases, StatusBarAll and StatusBarFilter, each
        /// with a _Matches variant. The getters insert no count or other value into the stored
        /// text, so any counts have to be combined by the caller.
        /// </summary>
        public static string SearchReplaceForm_StatusBarAll
        {
            get
            {
                return ResourceManager.GetString("SearchReplaceForm_StatusBarAll", resourceCulture);
            }
        }

        public static string SearchReplaceForm_StatusBarAll_Matches
        {
            get
            {
                return ResourceManager.GetString("SearchReplaceForm_StatusBarAll_Matches", resourceCulture);
            }
        }

        public static string SearchReplaceForm_StatusBarFilter
        {
            get
            {
                return ResourceManager.GetString("SearchReplaceForm_StatusBarFilter", resourceCulture);
            }
        }

        public static string SearchReplaceForm_StatusBarFilter_Matches
        {
            get
            {
                return ResourceManager.GetString("SearchReplaceForm_StatusBarFilter_Matches", resourceCulture);
            }
        }

        public static string SearchReplaceForm_titleLabel
        {
            get
            {
                return ResourceManager.GetString("SearchReplaceForm_titleLabel", resourceCulture);
            }
        }

        /// <summary>
        /// SearchSaveAsDialog has two keys, nameLabel and titleLabel. A titleLabel key also exists
        /// under SearchReplaceForm, ShortTitleDialog and SortKnowledgeItemsForm, and the prefix
        /// keeps each of them separate.
        /// </summary>
        public static string SearchSaveAsDialog_nameLabel
        {
            get
            {
                return ResourceManager.GetString("SearchSaveAsDialog_nameLabel", resourceCulture);
            }
        }

        public static string SearchSaveAsDialog_titleLabel
        {
            get
            {
                return ResourceManager.GetString("SearchSaveAsDialog_titleLabel", resourceCulture);
            }
        }

        /// <summary>
        /// SeeAlso, SelectAll and SelectedKnowledgeItems are general keys. SelectAll and
        /// SelectedKnowledgeItems share a leading spelling but are unrelated lookups.
        /// </summary>
        public static string SeeAlso
        {
            get
            {
                return ResourceManager.GetString("SeeAlso", resourceCulture);
            }
        }

        public static string SelectAll
        {
            get
            {
                return ResourceManager.GetString("SelectAll", resourceCulture);
            }
        }

        public static string SelectedKnowledgeItems
        {
            get
            {
                return ResourceManager.GetString("SelectedKnowledgeItems", resourceCulture);
            }
        }

        /// <summary>
        /// The five SeriesTitleForm keys and the three SeriesTitleSmartRepeaterRow keys share the
        /// control names editorsLabel, userAbbreviation1Label and userAbbreviation2Label. The
        /// prefix makes them separate entries, so the form and the row can show different wording.
        /// </summary>
        public static string SeriesTitleForm_editorsLabel
        {
            get
            {
                return ResourceManager.GetString("SeriesTitleForm_editorsLabel", resourceCulture);
            }
        }

        public static string SeriesTitleForm_nameLabel
        {
            get
            {
                return ResourceManager.GetString("SeriesTitleForm_nameLabel", resourceCulture);
            }
        }

        public static string SeriesTitleForm_standardAbbreviationLabel
        {
            get
            {
                return ResourceManager.GetString("SeriesTitleForm_standardAbbreviationLabel", resourceCulture);
            }
        }

        /// <summary>
        /// The digit in userAbbreviation1Label is part of the key. userAbbreviation2Label is a
        /// second, separate entry, not an indexed lookup.
        /// </summary>
        public static string SeriesTitleForm_userAbbreviation1Label
        {
            get
            {
                return ResourceManager.GetString("SeriesTitleForm_userAbbreviation1Label", resourceCulture);
            }
        }

        public static string SeriesTitleForm_userAbbreviation2Label
        {
            get
            {
                return ResourceManager.GetString("SeriesTitleForm_userAbbreviation2Label", resourceCulture);
            }
        }

        public static string SeriesTitleSearchPlaceholder
        {
            get
            {
                return ResourceManager.GetString("SeriesTitleSearchPlaceholder", resourceCulture);
            }
        }

        public static string SeriesTitleSmartRepeaterRow_editorsLabel
        {
            get
            {
                return ResourceManager.GetString("SeriesTitleSmartRepeaterRow_editorsLabel", resourceCulture);
            }
        }

        public static string SeriesTitleSmartRepeaterRow_userAbbreviation1Label
        {
            get
            {
                return ResourceManager.GetString("SeriesTitleSmartRepeaterRow_userAbbreviation1Label", resourceCulture);
            }
        }

        public static string SeriesTitleSmartRepeaterRow_userAbbreviation2Label
        {
            get
            {
                return ResourceManager.GetString("SeriesTitleSmartRepeaterRow_userAbbreviation2Label", resourceCulture);
            }
        }

        /// <summary>
        /// Settings_ShowMarks is the only key with the Settings prefix among these properties.
        /// </summary>
        public static string Settings_ShowMarks
        {
            get
            {
                return ResourceManager.GetString("Settings_ShowMarks", resourceCulture);
            }
        }

        /// <summary>
        /// autoRadioButton and manualRadioButton are separate ShortTitleDialog keys. Keeping their
        /// texts distinct is up to the resource entries, since the getters do not compare them.
        /// </summary>
        public static string ShortTitleDialog_autoRadioButton
        {
            get
            {
                return ResourceManager.GetString("ShortTitleDialog_autoRadioButton", resourceCulture);
            }
        }

        public static string ShortTitleDialog_manualRadioButton
        {
            get
            {
                return ResourceManager.GetString("ShortTitleDialog_manualRadioButton", resourceCulture);
            }
        }

        public static string ShortTitleDialog_titleLabel
        {
            get
            {
                return ResourceManager.GetString("ShortTitleDialog_titleLabel", resourceCulture);
            }
        }

        /// <summary>
        /// ShowTextPosition is a plain key, returned exactly as the lookup yields it.
        /// </summary>
        public static string ShowTextPosition
        {
            get
            {
                return ResourceManager.GetString("ShowTextPosition", resourceCulture);
            }
        }

        /// <summary>
        /// SmartRepeater_InternalErrorBuildingList and SmartRepeater_ListContainsNoItems are
        /// ordinary text lookups. Reading them raises and logs nothing, and deciding when an error
        /// or an empty list occurred is left to the caller.
        /// </summary>
        public static string SmartRepeater_InternalErrorBuildingList
        {
            get
            {
                return ResourceManager.GetString("SmartRepeater_InternalErrorBuildingList", resourceCulture);
            }
        }

        public static string SmartRepeater_ListContainsNoItems
        {
            get
            {
                return ResourceManager.GetString("SmartRepeater_ListContainsNoItems", resourceCulture);
            }
        }

        /// <summary>
        /// Five SortKnowledgeItemsDialog keys and four SortKnowledgeItemsForm keys follow. Because
        /// the Dialog and Form prefixes differ, pairs such as sortOrderLabel and orderLabel, or
        /// sortTypeLabel and sortLabel, are never the same entry.
        /// </summary>
        public static string SortKnowledgeItemsDialog_applyPermanentlyButton
        {
            get
            {
                return ResourceManager.GetString("SortKnowledgeItemsDialog_applyPermanentlyButton", resourceCulture);
            }
        }

        public static string SortKnowledgeItemsDialog_listIsEmptyLabel
        {
            get
            {
                return ResourceManager.GetString("SortKnowledgeItemsDialog_listIsEmptyLabel", resourceCulture);
            }
        }

        public static string SortKnowledgeItemsDialog_previewButton
        {
            get
            {
                return ResourceManager.GetString("SortKnowledgeItemsDialog_previewButton", resourceCulture);
            }
        }

        public static string SortKnowledgeItemsDialog_sortOrderLabel
        {
            get
            {
                return ResourceManager.GetString("SortKnowledgeItemsDialog_sortOrderLabel", resourceCulture);
            }
        }

        public static string SortKnowledgeItemsDialog_sortTypeLabel
        {
            get
            {
                return ResourceManager.GetString("SortKnowledgeItemsDialog_sortTypeLabel", resourceCulture);
            }
        }

        public static string SortKnowledgeItemsForm_orderLabel
        {
            get
            {
                return ResourceManager.GetString("SortKnowledgeItemsForm_orderLabel", resourceCulture);
            }
        }

        public static string SortKnowledgeItemsForm_sortLabel
        {
            get
            {
                return ResourceManager.GetString("SortKnowledgeItemsForm_sortLabel", resourceCulture);
            }
        }

        public static string SortKnowledgeItemsForm_subtitleLabel
        {
            get
            {
                return ResourceManager.GetString("SortKnowledgeItemsForm_subtitleLabel", resourceCulture);
            }
        }

        public static string SortKnowledgeItemsForm_titleLabel
        {
            get
            {
                return ResourceManager.GetString("SortKnowledgeItemsForm_titleLabel", resourceCulture);
            }
        }

        /// <summary>
        /// clearResetButton and clearResetButton_Reset are two keys. A caller that switches one
        /// control between the two texts reads whichever property fits, each with its own lookup.
        /// </summary>
        public static string SortReferencesCustomDialog_clearResetButton
        {
            get
            {
                return ResourceManager.GetString("SortReferencesCustomDialog_clearResetButton", resourceCulture);
            }
        }

        public static string SortReferencesCustomDialog_clearResetButton_Reset
        {
            get
            {
                return ResourceManager.GetString("SortReferencesCustomDialog_clearResetButton_Reset", resourceCulture);
            }
        }

        /// <summary>
        /// SortReferencesCustomDialog has five numbered levels, sort1 to sort5, each with
        /// AscendingRadioButton, DescendingRadioButton and Label keys, fifteen numbered keys in
        /// all. For level 3 descending, for example, the literal read is
        /// SortReferencesCustomDialog_sort3DescendingRadioButton.
        /// </summary>
        public static string SortReferencesCustomDialog_sort1AscendingRadioButton
        {
            get
            {
                return ResourceManager.GetString("SortReferencesCustomDialog_sort1AscendingRadioButton", resourceCulture);
            }
        }

        public static string SortReferencesCustomDialog_sort1DescendingRadioButton
        {
            get
            {
                return ResourceManager.GetString("SortReferencesCustomDialog_sort1DescendingRadioButton", resourceCulture);
            }
        }

        public static string SortReferencesCustomDialog_sort1Label
        {
            get
            {
                return ResourceManager.GetString("SortReferencesCustomDialog_sort1Label", resourceCulture);
            }
        }

        public static string SortReferencesCustomDialog_sort2AscendingRadioButton
        {
            get
            {
                return ResourceManager.GetString("SortReferencesCustomDialog_sort2AscendingRadioButton", resourceCulture);
            }
        }

        public static string SortReferencesCustomDialog_sort2DescendingRadioButton
        {
            get
            {
                return ResourceManager.GetString("SortReferencesCustomDialog_sort2DescendingRadioButton", resourceCulture);
            }
        }

        public static string SortReferencesCustomDialog_sort2Label
        {
            get
            {
                return ResourceManager.GetString("SortReferencesCustomDialog_sort2Label", resourceCulture);
            }
        }

        public static string SortReferencesCustomDialog_sort3AscendingRadioButton
        {
            get
            {
                return ResourceManager.GetString("SortReferencesCustomDialog_sort3AscendingRadioButton", resourceCulture);
            }
        }

        public static string SortReferencesCustomDialog_sort3DescendingRadioButton
        {
            get
            {
                return ResourceManager.GetString("SortReferencesCustomDialog_sort3DescendingRadioButton", resourceCulture);
            }
        }

        public static string SortReferencesCustomDialog_sort3Label
        {
            get
            {
                return ResourceManager.GetString("SortReferencesCustomDialog_sort3Label", resourceCulture);
            }
        }

        /// <summary>
        /// Level 4 follows the same three-key pattern. The digit sits inside the literal, so no
        /// level number is computed at run time.
        /// </summary>
        public static string SortReferencesCustomDialog_sort4AscendingRadioButton
        {
            get
            {
                return ResourceManager.GetString("SortReferencesCustomDialog_sort4AscendingRadioButton", resourceCulture);
            }
        }

        public static string SortReferencesCustomDialog_sort4DescendingRadioButton
        {
            get
            {
                return ResourceManager.GetString("SortReferencesCustomDialog_sort4DescendingRadioButton", resourceCulture);
            }
        }

        public static string SortReferencesCustomDialog_sort4Label
        {
            get
            {
                return ResourceManager.GetString("SortReferencesCustomDialog_sort4Label", resourceCulture);
            }
        }

        public static string SortReferencesCustomDialog_sort5AscendingRadioButton
        {
            get
            {
                return ResourceManager.GetString("SortReferencesCustomDialog_sort5AscendingRadioButton", resourceCulture);
            }
        }

        public static string SortReferencesCustomDialog_sort5DescendingRadioButton
        {
            get
            {
                return ResourceManager.GetString("SortReferencesCustomDialog_sort5DescendingRadioButton", resourceCulture);
            }
        }

        public static string SortReferencesCustomDialog_sort5Label
        {
            get
            {
                return ResourceManager.GetString("SortReferencesCustomDialog_sort5Label", resourceCulture);
            }
        }

        /// <summary>
        /// The unnumbered sortAscendingRadioButton, sortDescendingRadioButton, sortLabel and
        /// sortLabel2 keys are separate from the numbered ones. sortLabel2 is not the same entry as
        /// sort2Label, because the digit sits in a different place in the literal.
        /// </summary>
        public static string SortReferencesCustomDialog_sortAscendingRadioButton
        {
            get
            {
                return ResourceManager.GetString("SortReferencesCustomDialog_sortAscendingRadioButton", resourceCulture);
            }
        }

        public static string SortReferencesCustomDialog_sortDescendingRadioButton
        {
            get
            {
                return ResourceManager.GetString("SortReferencesCustomDialog_sortDescendingRadioButton", resourceCulture);
            }
        }

        public static string SortReferencesCustomDialog_sortLabel
        {
            get
            {
                return ResourceManager.GetString("SortReferencesCustomDialog_sortLabel", resourceCulture);
            }
        }

        public static string SortReferencesCustomDialog_sortLabel2
        {
            get
            {
                return ResourceManager.GetString("SortReferencesCustomDialog_sortLabel2", resourceCulture);
            }
        }

        /// <summary>
        /// SortTasksCustomDialog has only three numbered levels, sort1 to sort3, nine keys in
        /// total. A fourth task level would need three new properties and entries, since these
        /// getters share no keys with SortReferencesCustomDialog.
        /// </summary>
        public static string SortTasksCustomDialog_sort1AscendingRadioButton
        {
            get
            {
                return ResourceManager.GetString("SortTasksCustomDialog_sort1AscendingRadioButton", resourceCulture);
            }
        }

        public static string SortTasksCustomDialog_sort1DescendingRadioButton
        {
            get
            {
                return ResourceManager.GetString("SortTasksCustomDialog_sort1DescendingRadioButton", resourceCulture);
            }
        }

        public static string SortTasksCustomDialog_sort1Label
        {
            get
            {
                return ResourceManager.GetString("SortTasksCustomDialog_sort1Label", resourceCulture);
            }
        }

        public static string SortTasksCustomDialog_sort2AscendingRadioButton
        {
            get
            {
                return ResourceManager.GetString("SortTasksCustomDialog_sort2AscendingRadioButton", resourceCulture);
            }
        }

        public static string SortTasksCustomDialog_sort2DescendingRadioButton
        {
            get
            {
                return ResourceManager.GetString("SortTasksCustomDialog_sort2DescendingRadioButton", resourceCulture);
            }
        }

        public static string SortTasksCustomDialog_sort2Label
        {
            get
            {
                return ResourceManager.GetString("SortTasksCustomDialog_sort2Label", resourceCulture);
            }
        }

        public static string SortTasksCustomDialog_sort3AscendingRadioButton
        {
            get
            {
                return ResourceManager.GetString("SortTasksCustomDialog_sort3AscendingRadioButton", resourceCulture);
            }
        }

        public static string SortTasksCustomDialog_sort3DescendingRadioButton
        {
            get
            {
                return ResourceManager.GetString("SortTasksCustomDialog_sort3DescendingRadioButton", resourceCulture);
            }
        }

        /// <summary>
        /// sort3Label for tasks reads SortTasksCustomDialog_sort3Label, a different entry from
        /// SortReferencesCustomDialog_sort3Label even though the suffix matches.
        /// </summary>
        public static string SortTasksCustomDialog_sort3Label
        {
            get
            {
                return ResourceManager.GetString("SortTasksCustomDialog_sort3Label", resourceCulture);
            }
        }
    }
}
