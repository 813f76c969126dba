namespace ZenlaNia.Resources {
    public partial class Tools {

        public static string SaveAs {
            get {
                return ResourceManager.GetString("SaveAs", resourceCulture);
            }
        }

        public static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }

        public static string Search_ToolTipText {
            get {
                return ResourceManager.GetString("Search_ToolTipText", resourceCulture);
            }
        }

        public static string Search_ToolTipTitle {
            get {
                return ResourceManager.GetString("Search_ToolTipTitle", resourceCulture);
            }
        }

        public static string SearchForm_AddKnowledgeItemsToProjectShell {
            get {
                return ResourceManager.GetString("SearchForm_AddKnowledgeItemsToProjectShell", resourceCulture);
            }
        }

        public static string SearchForm_AddReferencesToProjectShell {
            get {
                return ResourceManager.GetString("SearchForm_AddReferencesToProjectShell", resourceCulture);
            }
        }

        public static string SearchForm_EditItem {
            get {
                return ResourceManager.GetString("SearchForm_EditItem", resourceCulture);
            }
        }

        public static string SearchForm_GoToNextHit {
            get {
                return ResourceManager.GetString("SearchForm_GoToNextHit", resourceCulture);
            }
        }

        public static string SearchForm_GoToPreviousHit {
            get {
                return ResourceManager.GetString("SearchForm_GoToPreviousHit", resourceCulture);
            }
        }

        public static string SearchForm_KnowledgeItemsContextMenu_AssignedReferencesMenu_AddReferencesToProjectShell_Instance {
            get {
                return ResourceManager.GetString("SearchForm_KnowledgeItemsContextMenu_AssignedReferencesMenu_AddReferencesToProjectShell_Insta" +
                        "nce", resourceCulture);
            }
        }

        public static string SearchForm_KnowledgeItemsContextMenu_AssignedReferencesMenu_RemoveReferencesFromProjectShell_Instance {
            get {
                return ResourceManager.GetString("SearchForm_KnowledgeItemsContextMenu_AssignedReferencesMenu_RemoveReferencesFromProjectShell" +
                        "_Instance", resourceCulture);
            }
        }

        public static string SearchForm_KnowledgeItemsContextMenu_AssignedReferencesMenu_SetReferencesAsProjectShell_Instance {
            get {
                return ResourceManager.GetString("SearchForm_KnowledgeItemsContextMenu_AssignedReferencesMenu_SetReferencesAsProjectShell_Inst" +
                        "ance", resourceCulture);
            }
        }

        public static string SearchForm_ReferencesLabel1Menu {
            get {
                return ResourceManager.GetString("SearchForm_ReferencesLabel1Menu", resourceCulture);
            }
        }

        public static string SearchForm_ReferencesLabel2Menu {
            get {
                return ResourceManager.GetString("SearchForm_ReferencesLabel2Menu", resourceCulture);
            }
        }

        public static string SearchForm_RemoveKnowledgeItemsFromProjectShell {
            get {
                return ResourceManager.GetString("SearchForm_RemoveKnowledgeItemsFromProjectShell", resourceCulture);
            }
        }

        public static string SearchForm_RemoveReferencesFromProjectShell {
            get {
                return ResourceManager.GetString("SearchForm_RemoveReferencesFromProjectShell", resourceCulture);
            }
        }

        public static string SearchForm_SelectAll {
            get {
                return ResourceManager.GetString("SearchForm_SelectAll", resourceCulture);
            }
        }

        public static string SearchForm_SetKnowledgeItemsAsProjectShell {
            get {
                return ResourceManager.GetString("SearchForm_SetKnowledgeItemsAsProjectShell", resourceCulture);
            }
        }

        public static string SearchForm_SetReferencesAsProjectShell {
            get {
                return ResourceManager.GetString("SearchForm_SetReferencesAsProjectShell", resourceCulture);
            }
        }

        public static string SearchOnline {
            get {
                return ResourceManager.GetString("SearchOnline", resourceCulture);
            }
        }

        public static string SearchOnline_ToolbarInstance {
            get {
                return ResourceManager.GetString("SearchOnline_ToolbarInstance", resourceCulture);
            }
        }

        public static string SelectAll {
            get {
                return ResourceManager.GetString("SelectAll", resourceCulture);
            }
        }

        public static string SelectUnused {
            get {
                return ResourceManager.GetString("SelectUnused", resourceCulture);
            }
        }

        public static string SeriesTitleEditorContextMenu {
            get {
                return ResourceManager.GetString("SeriesTitleEditorContextMenu", resourceCulture);
            }
        }

        public static string SeriesTitleForm_DeleteSeriesTitle {
            get {
                return ResourceManager.GetString("SeriesTitleForm_DeleteSeriesTitle", resourceCulture);
            }
        }

        public static string SeriesTitleList_ApplyRelatedReferencesAsSelection {
            get {
                return ResourceManager.GetString("SeriesTitleList_ApplyRelatedReferencesAsSelection", resourceCulture);
            }
        }

        public static string SeriesTitleList_SeriesTitlesMenu {
            get {
                return ResourceManager.GetString("SeriesTitleList_SeriesTitlesMenu", resourceCulture);
            }
        }

        public static string SetAsDefaultLocation {
            get {
                return ResourceManager.GetString("SetAsDefaultLocation", resourceCulture);
            }
        }

        public static string SetColorSchemeBlue {
            get {
                return ResourceManager.GetString("SetColorSchemeBlue", resourceCulture);
            }
        }

        public static string SetColorSchemeBrown {
            get {
                return ResourceManager.GetString("SetColorSchemeBrown", resourceCulture);
            }
        }

        public static string SetColorSchemeGray {
            get {
                return ResourceManager.GetString("SetColorSchemeGray", resourceCulture);
            }
        }

        public static string SetColorSchemeGreen {
            get {
                return ResourceManager.GetString("SetColorSchemeGreen", resourceCulture);
            }
        }

        public static string SetColorSchemeRed {
            get {
                return ResourceManager.GetString("SetColorSchemeRed", resourceCulture);
            }
        }

        public static string SetColorSchemeYellow {
            get {
                return ResourceManager.GetString("SetColorSchemeYellow", resourceCulture);
            }
        }

        public static string SetDateTimeFormat {
            get {
                return ResourceManager.GetString("SetDateTimeFormat", resourceCulture);
            }
        }

        public static string SetLabel1 {
            get {
                return ResourceManager.GetString("SetLabel1", resourceCulture);
            }
        }

        public static string SetLabel2 {
            get {
                return ResourceManager.GetString("SetLabel2", resourceCulture);
            }
        }

        public static string ShareProject_ToolTipTextFormatted {
            get {
                return ResourceManager.GetString("ShareProject_ToolTipTextFormatted", resourceCulture);
            }
        }

        public static string ShareProject_ToolTipTitle {
            get {
                return ResourceManager.GetString("ShareProject_ToolTipTitle", resourceCulture);
            }
        }

        public static string ShortTitleEditorContextMenu {
            get {
                return ResourceManager.GetString("ShortTitleEditorContextMenu", resourceCulture);
            }
        }

        public static string ShowActiveReferenceInCitationStyle_Hide {
            get {
                return ResourceManager.GetString("ShowActiveReferenceInCitationStyle_Hide", resourceCulture);
            }
        }

        public static string ShowActiveReferenceInCitationStyle_Show {
            get {
                return ResourceManager.GetString("ShowActiveReferenceInCitationStyle_Show", resourceCulture);
            }
        }

        public static string ShowAiAssistant_ToolTipText {
            get {
                return ResourceManager.GetString("ShowAiAssistant_ToolTipText", resourceCulture);
            }
        }

        public static string ShowAiPaperSearch_ToolTipText {
            get {
                return ResourceManager.GetString("ShowAiPaperSearch_ToolTipText", resourceCulture);
            }
        }

        public static string ShowCategoryList {
            get {
                return ResourceManager.GetString("ShowCategoryList", resourceCulture);
            }
        }

        public static string ShowCategoryList_Long {
            get {
                return ResourceManager.GetString("ShowCategoryList_Long", resourceCulture);
            }
        }

        public static string ShowCitationStyleList {
            get {
                return ResourceManager.GetString("ShowCitationStyleList", resourceCulture);
            }
        }

        public static string ShowClassification {
            get {
                return ResourceManager.GetString("ShowClassification", resourceCulture);
            }
        }

        public static string ShowClassification_Long_Off {
            get {
                return ResourceManager.GetString("ShowClassification_Long_Off", resourceCulture);
            }
        }

        public static string ShowClassification_Long_On {
            get {
                return ResourceManager.GetString("ShowClassification_Long_On", resourceCulture);
            }
        }

        public static string ShowClassification_Short_Off {
            get {
                return ResourceManager.GetString("ShowClassification_Short_Off", resourceCulture);
            }
        }

        public static string ShowClassification_Short_On {
            get {
                return ResourceManager.GetString("ShowClassification_Short_On", resourceCulture);
            }
        }

        public static string ShowCurrentCitationStyleInWindowsExplorer {
            get {
                return ResourceManager.GetString("ShowCurrentCitationStyleInWindowsExplorer", resourceCulture);
            }
        }

        public static string ShowFieldEditorDialog {
            get {
                return ResourceManager.GetString("ShowFieldEditorDialog", resourceCulture);
            }
        }

        public static string ShowFieldEditorDialog_NoEllipsis {
            get {
                return ResourceManager.GetString("ShowFieldEditorDialog_NoEllipsis", resourceCulture);
            }
        }

        public static string ShowGroupList {
            get {
                return ResourceManager.GetString("ShowGroupList", resourceCulture);
            }
        }

        public static string ShowGroupList_Long {
            get {
                return ResourceManager.GetString("ShowGroupList_Long", resourceCulture);
            }
        }

        public static string ShowHideReferenceEditorCategories_Hide {
            get {
                return ResourceManager.GetString("ShowHideReferenceEditorCategories_Hide", resourceCulture);
            }
        }

        public static string ShowHideReferenceEditorCategories_Show {
            get {
                return ResourceManager.GetString("ShowHideReferenceEditorCategories_Show", resourceCulture);
            }
        }

        public static string ShowHideReferenceEditorFilterTabs_Hide {
            get {
                return ResourceManager.GetString("ShowHideReferenceEditorFilterTabs_Hide", resourceCulture);
            }
        }

        public static string ShowHideReferenceEditorFilterTabs_Show {
            get {
                return ResourceManager.GetString("ShowHideReferenceEditorFilterTabs_Show", resourceCulture);
            }
        }

        public static string ShowHideReferenceEditorGroups_Hide {
            get {
                return ResourceManager.GetString("ShowHideReferenceEditorGroups_Hide", resourceCulture);
            }
        }

        public static string ShowHideReferenceEditorGroups_Show {
            get {
                return ResourceManager.GetString("ShowHideReferenceEditorGroups_Show", resourceCulture);
            }
        }

        public static string ShowHideReferenceEditorImportGroups_Hide {
            get {
                return ResourceManager.GetString("ShowHideReferenceEditorImportGroups_Hide", resourceCulture);
            }
        }

        public static string ShowHideReferenceEditorImportGroups_Show {
            get {
                return ResourceManager.GetString("ShowHideReferenceEditorImportGroups_Show", resourceCulture);
            }
        }

        public static string ShowHideReferenceEditorKeywords_Hide {
            get {
                return ResourceManager.GetString("ShowHideReferenceEditorKeywords_Hide", resourceCulture);
            }
        }

        public static string ShowHideReferenceEditorKeywords_Show {
            get {
                return ResourceManager.GetString("ShowHideReferenceEditorKeywords_Show", resourceCulture);
            }
        }

        public static string ShowKeywordList {
            get {
                return ResourceManager.GetString("ShowKeywordList", resourceCulture);
            }
        }

        public static string ShowKeywordList_Long {
            get {
                return ResourceManager.GetString("ShowKeywordList_Long", resourceCulture);
            }
        }

        public static string ShowKnowledgeOrganizer_ToolTipText {
            get {
                return ResourceManager.GetString("ShowKnowledgeOrganizer_ToolTipText", resourceCulture);
            }
        }

        public static string ShowLibraryList {
            get {
                return ResourceManager.GetString("ShowLibraryList", resourceCulture);
            }
        }

        public static string ShowOptions {
            get {
                return ResourceManager.GetString("ShowOptions", resourceCulture);
            }
        }

        public static string ShowPeriodicalList {
            get {
                return ResourceManager.GetString("ShowPeriodicalList", resourceCulture);
            }
        }

        public static string ShowPeriodicalList_Long {
            get {
                return ResourceManager.GetString("ShowPeriodicalList_Long", resourceCulture);
            }
        }

        public static string ShowPersonList {
            get {
                return ResourceManager.GetString("ShowPersonList", resourceCulture);
            }
        }

        public static string ShowPersonList_Long {
            get {
                return ResourceManager.GetString("ShowPersonList_Long", resourceCulture);
            }
        }

        public static string ShowPropertyEditor {
            get {
                return ResourceManager.GetString("ShowPropertyEditor", resourceCulture);
            }
        }

        public static string ShowPublicationAssistant {
            get {
                return ResourceManager.GetString("ShowPublicationAssistant", resourceCulture);
            }
        }

        public static string ShowPublisherList {
            get {
                return ResourceManager.GetString("ShowPublisherList", resourceCulture);
            }
        }

        public static string ShowPublisherList_Long {
            get {
                return ResourceManager.GetString("ShowPublisherList_Long", resourceCulture);
            }
        }

        public static string ShowReferenceEditor_ToolTipText {
            get {
                return ResourceManager.GetString("ShowReferenceEditor_ToolTipText", resourceCulture);
            }
        }

        public static string ShowReferenceEditorCategories {
            get {
                return ResourceManager.GetString("ShowReferenceEditorCategories", resourceCulture);
            }
        }

        public static string ShowReferenceEditorCategories_ToolTipText {
            get {
                return ResourceManager.GetString("ShowReferenceEditorCategories_ToolTipText", resourceCulture);
            }
        }

        public static string ShowReferenceEditorFilterTabs {
            get {
                return ResourceManager.GetString("ShowReferenceEditorFilterTabs", resourceCulture);
            }
        }

        public static string ShowReferenceEditorKeywords {
            get {
                return ResourceManager.GetString("ShowReferenceEditorKeywords", resourceCulture);
            }
        }

        public static string ShowReferenceEditorKeywords_ToolTipText {
            get {
                return ResourceManager.GetString("ShowReferenceEditorKeywords_ToolTipText", resourceCulture);
            }
        }

        public static string ShowReferenceNavigationListWithFullTitle {
            get {
                return ResourceManager.GetString("ShowReferenceNavigationListWithFullTitle", resourceCulture);
            }
        }

        public static string ShowReferenceNavigationListWithShortTitle {
            get {
                return ResourceManager.GetString("ShowReferenceNavigationListWithShortTitle", resourceCulture);
            }
        }

        public static string ShowReferencesEditorFilterTab_Categories_ToolTipText {
            get {
                return ResourceManager.GetString("ShowReferencesEditorFilterTab_Categories_ToolTipText", resourceCulture);
            }
        }

        public static string ShowReferencesEditorFilterTab_Keywords_ToolTipText {
            get {
                return ResourceManager.GetString("ShowReferencesEditorFilterTab_Keywords_ToolTipText", resourceCulture);
            }
        }

        public static string ShowReferenceTable {
            get {
                return ResourceManager.GetString("ShowReferenceTable", resourceCulture);
            }
        }

        public static string ShowSeriesTitleList {
            get {
                return ResourceManager.GetString("ShowSeriesTitleList", resourceCulture);
            }
        }

        public static string ShowSeriesTitleList_Long {
            get {
                return ResourceManager.GetString("ShowSeriesTitleList_Long", resourceCulture);
            }
        }

        public static string ShowTaskPlanner_ToolTipText {
            get {
                return ResourceManager.GetString("ShowTaskPlanner_ToolTipText", resourceCulture);
            }
        }

        public static string ShowTeXPublicationForm {
            get {
                return ResourceManager.GetString("ShowTeXPublicationForm", resourceCulture);
            }
        }

        public static string ShowTeXPublicationFormWithFileSelector {
            get {
                return ResourceManager.GetString("ShowTeXPublicationFormWithFileSelector", resourceCulture);
            }
        }

        public static string ShowTeXPublicationFormWithItemFromMruList {
            get {
                return ResourceManager.GetString("ShowTeXPublicationFormWithItemFromMruList", resourceCulture);
            }
        }

        public static string ShowZoomWindow {
            get {
                return ResourceManager.GetString("ShowZoomWindow", resourceCulture);
            }
        }

        public static string SiblingReferencesList {
            get {
                return ResourceManager.GetString("SiblingReferencesList", resourceCulture);
            }
        }

        public static string SortAllReferencePublishersAlphabetically {
            get {
                return ResourceManager.GetString("SortAllReferencePublishersAlphabetically", resourceCulture);
            }
        }

        public static string SortAsc {
            get {
                return ResourceManager.GetString("SortAsc", resourceCulture);
            }
        }

        public static string SortDesc {
            get {
                return ResourceManager.GetString("SortDesc", resourceCulture);
            }
        }

        public static string SortKnowledgeItemsDialog_ShowAll {
            get {
                return ResourceManager.GetString("SortKnowledgeItemsDialog_ShowAll", resourceCulture);
            }
        }

        public static string SortKnowledgeItemsDialog_ShowCoreStatementAndContent {
            get {
                return ResourceManager.GetString("SortKnowledgeItemsDialog_ShowCoreStatementAndContent", resourceCulture);
            }
        }

        public static string SortKnowledgeItemsDialog_ShowCoreStatementOnly {
            get {
                return ResourceManager.GetString("SortKnowledgeItemsDialog_ShowCoreStatementOnly", resourceCulture);
            }
        }

        public static string SortReferencesAscending {
            get {
                return ResourceManager.GetString("SortReferencesAscending", resourceCulture);
            }
        }

        public static string SortReferencesByDateCreatedDescending {
            get {
                return ResourceManager.GetString("SortReferencesByDateCreatedDescending", resourceCulture);
            }
        }

        public static string SortReferencesByDateModifiedDescending {
            get {
                return ResourceManager.GetString("SortReferencesByDateModifiedDescending", resourceCulture);
            }
        }

        public static string SortReferencesByLocation {
            get {
                return ResourceManager.GetString("SortReferencesByLocation", resourceCulture);
            }
        }

        public static string SortReferencesByRatingDescending {
            get {
                return ResourceManager.GetString("SortReferencesByRatingDescending", resourceCulture);
            }
        }

        public static string SortReferencesByYearAscending {
            get {
                return ResourceManager.GetString("SortReferencesByYearAscending", resourceCulture);
            }
        }

        public static string SortReferencesByYearDescending {
            get {
                return ResourceManager.GetString("SortReferencesByYearDescending", resourceCulture);
            }
        }

        public static string SortReferencesCustom {
            get {
                return ResourceManager.GetString("SortReferencesCustom", resourceCulture);
            }
        }

        public static string SortReferencesDescending {
            get {
                return ResourceManager.GetString("SortReferencesDescending", resourceCulture);
            }
        }

        public static string SortReferencesYearAscending {
            get {
                return ResourceManager.GetString("SortReferencesYearAscending", resourceCulture);
            }
        }

        public static string SortReferencesYearDescending {
            get {
                return ResourceManager.GetString("SortReferencesYearDescending", resourceCulture);
            }
        }

        public static string SpecialChars {
            get {
                return ResourceManager.GetString("SpecialChars", resourceCulture);
            }
        }

        public static string SpecialCharsBrackets {
            get {
                return ResourceManager.GetString("SpecialCharsBrackets", resourceCulture);
            }
        }

        public static string SpecialCharsBracketsWithEllipsis {
            get {
                return ResourceManager.GetString("SpecialCharsBracketsWithEllipsis", resourceCulture);
            }
        }

        public static string SpecialCharsCharMap {
            get {
                return ResourceManager.GetString("SpecialCharsCharMap", resourceCulture);
            }
        }

        public static string SpecialCharsConvertTextToUnicodeCharacter {
            get {
                return ResourceManager.GetString("SpecialCharsConvertTextToUnicodeCharacter", resourceCulture);
            }
        }

        public static string SpecialCharsDash {
            get {
                return ResourceManager.GetString("SpecialCharsDash", resourceCulture);
            }
        }

        public static string SpecialCharsEllipsis {
            get {
                return ResourceManager.GetString("SpecialCharsEllipsis", resourceCulture);
            }
        }

        public static string SpecialCharsGuillemets {
            get {
                return ResourceManager.GetString("SpecialCharsGuillemets", resourceCulture);
            }
        }

        public static string SpecialCharsGuillemetsGerman {
            get {
                return ResourceManager.GetString("SpecialCharsGuillemetsGerman", resourceCulture);
            }
        }

        public static string SpecialCharsGuillemetsSingle {
            get {
                return ResourceManager.GetString("SpecialCharsGuillemetsSingle", resourceCulture);
            }
        }

        public static string SpecialCharsGuillemetsSingleGerman {
            get {
                return ResourceManager.GetString("SpecialCharsGuillemetsSingleGerman", resourceCulture);
            }
        }

        public static string SpecialCharsHalf {
            get {
                return ResourceManager.GetString("SpecialCharsHalf", resourceCulture);
            }
        }

        public static string SpecialCharsLowerUpperQuotes {
            get {
                return ResourceManager.GetString("SpecialCharsLowerUpperQuotes", resourceCulture);
            }
        }

        public static string SpecialCharsLowerUpperQuotesSingle {
            get {
                return ResourceManager.GetString("SpecialCharsLowerUpperQuotesSingle", resourceCulture);
            }
        }

        public static string SpecialCharsNonBreakingHyphen {
            get {
                return ResourceManager.GetString("SpecialCharsNonBreakingHyphen", resourceCulture);
            }
        }

        public static string SpecialCharsNonBreakingSpace {
            get {
                return ResourceManager.GetString("SpecialCharsNonBreakingSpace", resourceCulture);
            }
        }

        public static string SpecialCharsOneQuarter {
            get {
                return ResourceManager.GetString("SpecialCharsOneQuarter", resourceCulture);
            }
        }

        public static string SpecialCharsOneThird {
            get {
                return ResourceManager.GetString("SpecialCharsOneThird", resourceCulture);
            }
        }

        public static string SpecialCharsParentheses {
            get {
                return ResourceManager.GetString("SpecialCharsParentheses", resourceCulture);
            }
        }

        public static string SpecialCharsParenthesesWithEllipsis {
            get {
                return ResourceManager.GetString("SpecialCharsParenthesesWithEllipsis", resourceCulture);
            }
        }

        public static string SpecialCharsSoftHyphen {
            get {
                return ResourceManager.GetString("SpecialCharsSoftHyphen", resourceCulture);
            }
        }

        public static string SpecialCharsUpperQuotes {
            get {
                return ResourceManager.GetString("SpecialCharsUpperQuotes", resourceCulture);
            }
        }

        public static string SpecialCharsUpperQuotesSingle {
            get {
                return ResourceManager.GetString("SpecialCharsUpperQuotesSingle", resourceCulture);
            }
        }

        public static string SpecialCharsZeroWidthBreakOpportunity {
            get {
                return ResourceManager.GetString("SpecialCharsZeroWidthBreakOpportunity", resourceCulture);
            }
        }

        public static string SpellCheckMenu {
            get {
                return ResourceManager.GetString("SpellCheckMenu", resourceCulture);
            }
        }

        public static string SpellSuggestions2Menu {
            get {
                return ResourceManager.GetString("SpellSuggestions2Menu", resourceCulture);
            }
        }

        public static string SplashForm_startLabel {
            get {
                return ResourceManager.GetString("SplashForm_startLabel", resourceCulture);
            }
        }

        public static string StartForm_AccountLogout {
            get {
                return ResourceManager.GetString("StartForm_AccountLogout", resourceCulture);
            }
        }

        public static string StartForm_AccountOpen {
            get {
                return ResourceManager.GetString("StartForm_AccountOpen", resourceCulture);
            }
        }

        public static string StartForm_ActivateOfflineMode_Activate {
            get {
                return ResourceManager.GetString("StartForm_ActivateOfflineMode_Activate", resourceCulture);
            }
        }

        public static string StartForm_ActivateOfflineMode_Deactivate {
            get {
                return ResourceManager.GetString("StartForm_ActivateOfflineMode_Deactivate", resourceCulture);
            }
        }

        public static string StartForm_OpenSampleProject {
            get {
                return ResourceManager.GetString("StartForm_OpenSampleProject", resourceCulture);
            }
        }

        public static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }

        public static string StyleEditorForm_CitationStyleProperties {
            get {
                return ResourceManager.GetString("StyleEditorForm_CitationStyleProperties", resourceCulture);
            }
        }

        public static string StyleEditorForm_ComponentPartFromBackOffice {
            get {
                return ResourceManager.GetString("StyleEditorForm_ComponentPartFromBackOffice", resourceCulture);
            }
        }

        public static string StyleEditorForm_ComponentPartMenu {
            get {
                return ResourceManager.GetString("StyleEditorForm_ComponentPartMenu", resourceCulture);
            }
        }

        public static string StyleEditorForm_DuplicateComponentPart {
            get {
                return ResourceManager.GetString("StyleEditorForm_DuplicateComponentPart", resourceCulture);
            }
        }

        public static string StyleEditorForm_EditComponentPart {
            get {
                return ResourceManager.GetString("StyleEditorForm_EditComponentPart", resourceCulture);
            }
        }

        public static string StyleEditorForm_EditTemplate {
            get {
                return ResourceManager.GetString("StyleEditorForm_EditTemplate", resourceCulture);
            }
        }

        public static string StyleEditorForm_GoTo {
            get {
                return ResourceManager.GetString("StyleEditorForm_GoTo", resourceCulture);
            }
        }

        public static string StyleEditorForm_ManageDerivedCitationStyles {
            get {
                return ResourceManager.GetString("StyleEditorForm_ManageDerivedCitationStyles", resourceCulture);
            }
        }

        public static string StyleEditorForm_ManageDerivedCitationStyles_Name {
            get {
                return ResourceManager.GetString("StyleEditorForm_ManageDerivedCitationStyles_Name", resourceCulture);
            }
        }

        public static string StyleEditorForm_MoveTemplateDown {
            get {
                return ResourceManager.GetString("StyleEditorForm_MoveTemplateDown", resourceCulture);
            }
        }

        public static string StyleEditorForm_MoveTemplateUp {
            get {
                return ResourceManager.GetString("StyleEditorForm_MoveTemplateUp", resourceCulture);
            }
        }

        public static string StyleEditorForm_New {
            get {
                return ResourceManager.GetString("StyleEditorForm_New", resourceCulture);
            }
        }

        public static string StyleEditorForm_NewComponentPart {
            get {
                return ResourceManager.GetString("StyleEditorForm_NewComponentPart", resourceCulture);
            }
        }

        public static string StyleEditorForm_NewTemplate {
            get {
                return ResourceManager.GetString("StyleEditorForm_NewTemplate", resourceCulture);
            }
        }

        public static string StyleEditorForm_Open {
            get {
                return ResourceManager.GetString("StyleEditorForm_Open", resourceCulture);
            }
        }

        public static string StyleEditorForm_SetTemplateUseCaseEditStateCompleted {
            get {
                return ResourceManager.GetString("StyleEditorForm_SetTemplateUseCaseEditStateCompleted", resourceCulture);
            }
        }

        public static string StyleEditorForm_SetTemplateUseCaseEditStateMenu {
            get {
                return ResourceManager.GetString("StyleEditorForm_SetTemplateUseCaseEditStateMenu", resourceCulture);
            }
        }

        public static string StyleEditorForm_SetTemplateUseCaseEditStateNeedsReview {
            get {
                return ResourceManager.GetString("StyleEditorForm_SetTemplateUseCaseEditStateNeedsReview", resourceCulture);
            }
        }

        public static string StyleEditorForm_SetTemplateUseCaseEditStateNone {
            get {
                return ResourceManager.GetString("StyleEditorForm_SetTemplateUseCaseEditStateNone", resourceCulture);
            }
        }

        public static string StyleEditorForm_SetTemplateUseCaseEditStateNotNeeded {
            get {
                return ResourceManager.GetString("StyleEditorForm_SetTemplateUseCaseEditStateNotNeeded", resourceCulture);
            }
        }

        public static string StyleEditorForm_SetTemplateUseCaseEditStateUnderConstruction {
            get {
                return ResourceManager.GetString("StyleEditorForm_SetTemplateUseCaseEditStateUnderConstruction", resourceCulture);
            }
        }

        public static string StyleEditorForm_ShowCitationStyleAnalysis {
            get {
                return ResourceManager.GetString("StyleEditorForm_ShowCitationStyleAnalysis", resourceCulture);
            }
        }

        public static string StyleEditorForm_TemplateMenu {
            get {
                return ResourceManager.GetString("StyleEditorForm_TemplateMenu", resourceCulture);
            }
        }

        public static string StyleEditorForm_UploadCitationStyle {
            get {
                return ResourceManager.GetString("StyleEditorForm_UploadCitationStyle", resourceCulture);
            }
        }

        public static string StyleEditorForm_UseCaseInheritFromGoTo {
            get {
                return ResourceManager.GetString("StyleEditorForm_UseCaseInheritFromGoTo", resourceCulture);
            }
        }

        public static string StyleEditorForm_UseCaseInheritFromNone {
            get {
                return ResourceManager.GetString("StyleEditorForm_UseCaseInheritFromNone", resourceCulture);
            }
        }

        public static string StyleEditorForm_UseCaseInhertFromListPopup {
            get {
                return ResourceManager.GetString("StyleEditorForm_UseCaseInhertFromListPopup", resourceCulture);
            }
        }

        public static string SuggestRelatedArticlesUsingAI {
            get {
                return ResourceManager.GetString("SuggestRelatedArticlesUsingAI", resourceCulture);
            }
        }

        public static string TableDeleteColumn {
            get {
                return ResourceManager.GetString("TableDeleteColumn", resourceCulture);
            }
        }

        public static string TableDeleteMenu {
            get {
                return ResourceManager.GetString("TableDeleteMenu", resourceCulture);
            }
        }

        public static string TableDeleteRow {
            get {
                return ResourceManager.GetString("TableDeleteRow", resourceCulture);
            }
        }

        public static string TableDeleteTable {
            get {
                return ResourceManager.GetString("TableDeleteTable", resourceCulture);
            }
        }

        public static string TableGridLines {
            get {
                return ResourceManager.GetString("TableGridLines", resourceCulture);
            }
        }

        public static string TableInsertColumnToTheLeft {
            get {
                return ResourceManager.GetString("TableInsertColumnToTheLeft", resourceCulture);
            }
        }

        public static string TableInsertColumnToTheRight {
            get {
                return ResourceManager.GetString("TableInsertColumnToTheRight", resourceCulture);
            }
        }

        public static string TableInsertMenu {
            get {
                return ResourceManager.GetString("TableInsertMenu", resourceCulture);
            }
        }

        public static string TableInsertRowAbove {
            get {
                return ResourceManager.GetString("TableInsertRowAbove", resourceCulture);
            }
        }

        public static string TableInsertRowBelow {
            get {
                return ResourceManager.GetString("TableInsertRowBelow", resourceCulture);
            }
        }

        public static string TableInsertTable {
            get {
                return ResourceManager.GetString("TableInsertTable", resourceCulture);
            }
        }

        public static string TableMenu {
            get {
                return ResourceManager.GetString("TableMenu", resourceCulture);
            }
        }

        public static string TableMergeCells {
            get {
                return ResourceManager.GetString("TableMergeCells", resourceCulture);
            }
        }

        public static string TableProperties {
            get {
                return ResourceManager.GetString("TableProperties", resourceCulture);
            }
        }

        public static string TableSelectColumn {
            get {
                return ResourceManager.GetString("TableSelectColumn", resourceCulture);
            }
        }
    }
}
