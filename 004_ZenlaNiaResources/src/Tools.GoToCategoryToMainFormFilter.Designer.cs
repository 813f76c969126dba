namespace ZenlaNia.Resources {
    public partial class Tools {
        
        public static string GoToCategoryReferencesMenu {
            get {
                return ResourceManager.GetString("GoToCategoryReferencesMenu", resourceCulture);
            }
        }
        
        public static string GoToCategoryReferencesMenu_FilterByCategory {
            get {
                return ResourceManager.GetString("GoToCategoryReferencesMenu_FilterByCategory", resourceCulture);
            }
        }
        
        public static string GoToKeywordReferencesMenu {
            get {
                return ResourceManager.GetString("GoToKeywordReferencesMenu", resourceCulture);
            }
        }
        
        public static string GoToKeywordReferencesMenu_FilterByKeyword {
            get {
                return ResourceManager.GetString("GoToKeywordReferencesMenu_FilterByKeyword", resourceCulture);
            }
        }
        
        public static string GoToParentReference {
            get {
                return ResourceManager.GetString("GoToParentReference", resourceCulture);
            }
        }
        
        public static string GoToParentReferenceDisabled {
            get {
                return ResourceManager.GetString("GoToParentReferenceDisabled", resourceCulture);
            }
        }
        
        public static string GoToPeriodicalReferencesMenu {
            get {
                return ResourceManager.GetString("GoToPeriodicalReferencesMenu", resourceCulture);
            }
        }
        
        public static string GoToPeriodicalReferencesMenu_FilterByPeriodical {
            get {
                return ResourceManager.GetString("GoToPeriodicalReferencesMenu_FilterByPeriodical", resourceCulture);
            }
        }
        
        public static string GoToPersonReferencesMenu {
            get {
                return ResourceManager.GetString("GoToPersonReferencesMenu", resourceCulture);
            }
        }
        
        public static string GoToPersonReferencesMenu_FilterByPerson {
            get {
                return ResourceManager.GetString("GoToPersonReferencesMenu_FilterByPerson", resourceCulture);
            }
        }
        
        public static string GoToPublisherReferencesMenu {
            get {
                return ResourceManager.GetString("GoToPublisherReferencesMenu", resourceCulture);
            }
        }
        
        public static string GoToPublisherReferencesMenu_FilterByPublisher {
            get {
                return ResourceManager.GetString("GoToPublisherReferencesMenu_FilterByPublisher", resourceCulture);
            }
        }
        
        public static string GoToSeriesTitleReferencesMenu {
            get {
                return ResourceManager.GetString("GoToSeriesTitleReferencesMenu", resourceCulture);
            }
        }
        
        public static string GoToSeriesTitleReferencesMenu_FilterBySeriesTitle {
            get {
                return ResourceManager.GetString("GoToSeriesTitleReferencesMenu_FilterBySeriesTitle", resourceCulture);
            }
        }
        
        public static string GoToSourceEntityLink {
            get {
                return ResourceManager.GetString("GoToSourceEntityLink", resourceCulture);
            }
        }
        
        public static string GoToSourceEntityLink_WithPlaceholder {
            get {
                return ResourceManager.GetString("GoToSourceEntityLink_WithPlaceholder", resourceCulture);
            }
        }
        
        public static string GoToTargetEntityLink {
            get {
                return ResourceManager.GetString("GoToTargetEntityLink", resourceCulture);
            }
        }
        
        public static string GoToTargetEntityLink_WithPlaceholder {
            get {
                return ResourceManager.GetString("GoToTargetEntityLink_WithPlaceholder", resourceCulture);
            }
        }
        
        public static string GroupList_ApplyRelatedReferencesAsSelection {
            get {
                return ResourceManager.GetString("GroupList_ApplyRelatedReferencesAsSelection", resourceCulture);
            }
        }
        
        public static string GroupList_GroupsMenu {
            get {
                return ResourceManager.GetString("GroupList_GroupsMenu", resourceCulture);
            }
        }
        
        public static string HelpAccount {
            get {
                return ResourceManager.GetString("HelpAccount", resourceCulture);
            }
        }
        
        public static string HelpCitationStyleEditorManual {
            get {
                return ResourceManager.GetString("HelpCitationStyleEditorManual", resourceCulture);
            }
        }
        
        public static string HelpGarvetroForum_Short {
            get {
                return ResourceManager.GetString("HelpGarvetroForum_Short", resourceCulture);
            }
        }
        
        public static string HelpGarvetroManual {
            get {
                return ResourceManager.GetString("HelpGarvetroManual", resourceCulture);
            }
        }
        
        public static string HelpGarvetroManualShort {
            get {
                return ResourceManager.GetString("HelpGarvetroManualShort", resourceCulture);
            }
        }
        
        public static string HelpGarvetroOnline {
            get {
                return ResourceManager.GetString("HelpGarvetroOnline", resourceCulture);
            }
        }
        
        public static string HelpGarvetroOnlineFAQ {
            get {
                return ResourceManager.GetString("HelpGarvetroOnlineFAQ", resourceCulture);
            }
        }
        
        public static string HelpGarvetroOnlineFAQShort {
            get {
                return ResourceManager.GetString("HelpGarvetroOnlineFAQShort", resourceCulture);
            }
        }
        
        public static string HelpGarvetroOnlineSupport {
            get {
                return ResourceManager.GetString("HelpGarvetroOnlineSupport", resourceCulture);
            }
        }
        
        public static string HelpGarvetroOnlineSupportShort {
            get {
                return ResourceManager.GetString("HelpGarvetroOnlineSupportShort", resourceCulture);
            }
        }
        
        public static string HelpInfo {
            get {
                return ResourceManager.GetString("HelpInfo", resourceCulture);
            }
        }
        
        public static string HelpLiveUpdate {
            get {
                return ResourceManager.GetString("HelpLiveUpdate", resourceCulture);
            }
        }
        
        public static string HelpMenu {
            get {
                return ResourceManager.GetString("HelpMenu", resourceCulture);
            }
        }
        
        public static string HelpPanel {
            get {
                return ResourceManager.GetString("HelpPanel", resourceCulture);
            }
        }
        
        public static string HelpSetupChange {
            get {
                return ResourceManager.GetString("HelpSetupChange", resourceCulture);
            }
        }
        
        public static string HelpSetupRepair {
            get {
                return ResourceManager.GetString("HelpSetupRepair", resourceCulture);
            }
        }
        
        public static string HelpSetupUSBInstallation {
            get {
                return ResourceManager.GetString("HelpSetupUSBInstallation", resourceCulture);
            }
        }
        
        public static string HideReferenceEditorCategories {
            get {
                return ResourceManager.GetString("HideReferenceEditorCategories", resourceCulture);
            }
        }
        
        public static string HideReferenceEditorFilterTabs {
            get {
                return ResourceManager.GetString("HideReferenceEditorFilterTabs", resourceCulture);
            }
        }
        
        public static string HideReferenceEditorKeywords {
            get {
                return ResourceManager.GetString("HideReferenceEditorKeywords", resourceCulture);
            }
        }
        
        public static string IdentifierEditorContextMenu {
            get {
                return ResourceManager.GetString("IdentifierEditorContextMenu", resourceCulture);
            }
        }
        
        public static string Import {
            get {
                return ResourceManager.GetString("Import", resourceCulture);
            }
        }
        
        public static string ImportForm_CollapseAllImportSessions {
            get {
                return ResourceManager.GetString("ImportForm_CollapseAllImportSessions", resourceCulture);
            }
        }
        
        public static string ImportForm_ExpandAllImportSessions {
            get {
                return ResourceManager.GetString("ImportForm_ExpandAllImportSessions", resourceCulture);
            }
        }
        
        public static string ImportFromGarvetroProject {
            get {
                return ResourceManager.GetString("ImportFromGarvetroProject", resourceCulture);
            }
        }
        
        public static string ImportFromConceptDraw {
            get {
                return ResourceManager.GetString("ImportFromConceptDraw", resourceCulture);
            }
        }
        
        public static string ImportFromDBServerProject {
            get {
                return ResourceManager.GetString("ImportFromDBServerProject", resourceCulture);
            }
        }
        
        public static string ImportFromFreeMind {
            get {
                return ResourceManager.GetString("ImportFromFreeMind", resourceCulture);
            }
        }
        
        public static string ImportFromLocalGarvetroProject {
            get {
                return ResourceManager.GetString("ImportFromLocalGarvetroProject", resourceCulture);
            }
        }
        
        public static string ImportFromMindManager {
            get {
                return ResourceManager.GetString("ImportFromMindManager", resourceCulture);
            }
        }
        
        public static string ImportFromWordDocument {
            get {
                return ResourceManager.GetString("ImportFromWordDocument", resourceCulture);
            }
        }
        
        public static string ImportFromWriter {
            get {
                return ResourceManager.GetString("ImportFromWriter", resourceCulture);
            }
        }
        
        public static string InsertInPrintPlaceholder {
            get {
                return ResourceManager.GetString("InsertInPrintPlaceholder", resourceCulture);
            }
        }
        
        public static string InsertKnowledgeItem {
            get {
                return ResourceManager.GetString("InsertKnowledgeItem", resourceCulture);
            }
        }
        
        public static string InsertKnowledgeItemAsFootnote {
            get {
                return ResourceManager.GetString("InsertKnowledgeItemAsFootnote", resourceCulture);
            }
        }
        
        public static string InsertMenu {
            get {
                return ResourceManager.GetString("InsertMenu", resourceCulture);
            }
        }
        
        public static string InsertOriginalCheckedNow {
            get {
                return ResourceManager.GetString("InsertOriginalCheckedNow", resourceCulture);
            }
        }
        
        public static string InsertPlaceholder {
            get {
                return ResourceManager.GetString("InsertPlaceholder", resourceCulture);
            }
        }
        
        public static string InsertPlaceholderAsFootnote {
            get {
                return ResourceManager.GetString("InsertPlaceholderAsFootnote", resourceCulture);
            }
        }
        
        public static string InsertPlaceholderMenu {
            get {
                return ResourceManager.GetString("InsertPlaceholderMenu", resourceCulture);
            }
        }
        
        public static string InsertTodaysDate {
            get {
                return ResourceManager.GetString("InsertTodaysDate", resourceCulture);
            }
        }
        
        public static string InvertCondition {
            get {
                return ResourceManager.GetString("InvertCondition", resourceCulture);
            }
        }
        
        public static string KeyConfigurationDialog_Export {
            get {
                return ResourceManager.GetString("KeyConfigurationDialog_Export", resourceCulture);
            }
        }
        
        public static string KeyConfigurationDialog_ToolsKeysNormalize {
            get {
                return ResourceManager.GetString("KeyConfigurationDialog_ToolsKeysNormalize", resourceCulture);
            }
        }
        
        public static string KeyConfigurationDialog_ToolsMenu {
            get {
                return ResourceManager.GetString("KeyConfigurationDialog_ToolsMenu", resourceCulture);
            }
        }
        
        public static string KeyConfigurationDialog_ToolsRemoveChars {
            get {
                return ResourceManager.GetString("KeyConfigurationDialog_ToolsRemoveChars", resourceCulture);
            }
        }
        
        public static string KeyConfigurationDialog_ToolsReset {
            get {
                return ResourceManager.GetString("KeyConfigurationDialog_ToolsReset", resourceCulture);
            }
        }
        
        public static string KeywordForm_DeleteKeyword {
            get {
                return ResourceManager.GetString("KeywordForm_DeleteKeyword", resourceCulture);
            }
        }
        
        public static string KeywordList_ApplyRelatedReferencesAsSelection {
            get {
                return ResourceManager.GetString("KeywordList_ApplyRelatedReferencesAsSelection", resourceCulture);
            }
        }
        
        public static string KeywordList_CollapseAll {
            get {
                return ResourceManager.GetString("KeywordList_CollapseAll", resourceCulture);
            }
        }
        
        public static string KeywordList_ExpandAll {
            get {
                return ResourceManager.GetString("KeywordList_ExpandAll", resourceCulture);
            }
        }
        
        public static string KeywordList_KeywordsMenu {
            get {
                return ResourceManager.GetString("KeywordList_KeywordsMenu", resourceCulture);
            }
        }
        
        public static string KeywordsEditorContextMenu {
            get {
                return ResourceManager.GetString("KeywordsEditorContextMenu", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFileForm_GenerateCoreStatementAutomatically {
            get {
                return ResourceManager.GetString("KnowledgeItemFileForm_GenerateCoreStatementAutomatically", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFileForm_NewCommentOnQuotation {
            get {
                return ResourceManager.GetString("KnowledgeItemFileForm_NewCommentOnQuotation", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFileForm_NewKnowledgeItemMenu {
            get {
                return ResourceManager.GetString("KnowledgeItemFileForm_NewKnowledgeItemMenu", resourceCulture);
            }
        }
        
        public static string KnowledgeItemForm_FileDelete {
            get {
                return ResourceManager.GetString("KnowledgeItemForm_FileDelete", resourceCulture);
            }
        }
        
        public static string KnowledgeItemsFilterByType {
            get {
                return ResourceManager.GetString("KnowledgeItemsFilterByType", resourceCulture);
            }
        }
        
        public static string KnowledgeItemTextForm_Export {
            get {
                return ResourceManager.GetString("KnowledgeItemTextForm_Export", resourceCulture);
            }
        }
        
        public static string KnowledgeItemTextForm_FormatMenuContextMenu {
            get {
                return ResourceManager.GetString("KnowledgeItemTextForm_FormatMenuContextMenu", resourceCulture);
            }
        }
        
        public static string KnowledgeItemTextForm_GenerateCoreStatementAutomatically {
            get {
                return ResourceManager.GetString("KnowledgeItemTextForm_GenerateCoreStatementAutomatically", resourceCulture);
            }
        }
        
        public static string KnowledgeItemTextForm_NewCommentOnQuotation {
            get {
                return ResourceManager.GetString("KnowledgeItemTextForm_NewCommentOnQuotation", resourceCulture);
            }
        }
        
        public static string KnowledgeItemTextForm_NewKnowledgeItemMenu {
            get {
                return ResourceManager.GetString("KnowledgeItemTextForm_NewKnowledgeItemMenu", resourceCulture);
            }
        }
        
        public static string KnowledgeItemTextForm_SearchEditor {
            get {
                return ResourceManager.GetString("KnowledgeItemTextForm_SearchEditor", resourceCulture);
            }
        }
        
        public static string Label1Menu {
            get {
                return ResourceManager.GetString("Label1Menu", resourceCulture);
            }
        }
        
        public static string Label2Menu {
            get {
                return ResourceManager.GetString("Label2Menu", resourceCulture);
            }
        }
        
        public static string LibraryForm_DeleteLibrary {
            get {
                return ResourceManager.GetString("LibraryForm_DeleteLibrary", resourceCulture);
            }
        }
        
        public static string LibraryList_ApplyRelatedReferencesAsSelection {
            get {
                return ResourceManager.GetString("LibraryList_ApplyRelatedReferencesAsSelection", resourceCulture);
            }
        }
        
        public static string LibraryList_Demote {
            get {
                return ResourceManager.GetString("LibraryList_Demote", resourceCulture);
            }
        }
        
        public static string LibraryList_LibrariesMenu {
            get {
                return ResourceManager.GetString("LibraryList_LibrariesMenu", resourceCulture);
            }
        }
        
        public static string LibraryList_Promote {
            get {
                return ResourceManager.GetString("LibraryList_Promote", resourceCulture);
            }
        }
        
        public static string LinkedResourceAttachingInProgress {
            get {
                return ResourceManager.GetString("LinkedResourceAttachingInProgress", resourceCulture);
            }
        }
        
        public static string ListOfCategories {
            get {
                return ResourceManager.GetString("ListOfCategories", resourceCulture);
            }
        }
        
        public static string ListOfGroups {
            get {
                return ResourceManager.GetString("ListOfGroups", resourceCulture);
            }
        }
        
        public static string ListOfKeywords {
            get {
                return ResourceManager.GetString("ListOfKeywords", resourceCulture);
            }
        }
        
        public static string ListOfLibraries {
            get {
                return ResourceManager.GetString("ListOfLibraries", resourceCulture);
            }
        }
        
        public static string ListOfPeriodicals {
            get {
                return ResourceManager.GetString("ListOfPeriodicals", resourceCulture);
            }
        }
        
        public static string ListOfPersons {
            get {
                return ResourceManager.GetString("ListOfPersons", resourceCulture);
            }
        }
        
        public static string ListOfPublishers {
            get {
                return ResourceManager.GetString("ListOfPublishers", resourceCulture);
            }
        }
        
        public static string ListOfSeriesTitles {
            get {
                return ResourceManager.GetString("ListOfSeriesTitles", resourceCulture);
            }
        }
        
        public static string Lists_SwitchLayoutShowAll {
            get {
                return ResourceManager.GetString("Lists_SwitchLayoutShowAll", resourceCulture);
            }
        }
        
        public static string Lists_SwitchLayoutShowHeader {
            get {
                return ResourceManager.GetString("Lists_SwitchLayoutShowHeader", resourceCulture);
            }
        }
        
        public static string ListsMenu {
            get {
                return ResourceManager.GetString("ListsMenu", resourceCulture);
            }
        }
        
        public static string ListTool_MoreItems {
            get {
                return ResourceManager.GetString("ListTool_MoreItems", resourceCulture);
            }
        }
        
        public static string LocationForm_CopyFileToProject {
            get {
                return ResourceManager.GetString("LocationForm_CopyFileToProject", resourceCulture);
            }
        }
        
        public static string LocationForm_DeleteLocation {
            get {
                return ResourceManager.GetString("LocationForm_DeleteLocation", resourceCulture);
            }
        }
        
        public static string LocationForm_MoveFileToProject {
            get {
                return ResourceManager.GetString("LocationForm_MoveFileToProject", resourceCulture);
            }
        }
        
        public static string LocationForm_RenameFile {
            get {
                return ResourceManager.GetString("LocationForm_RenameFile", resourceCulture);
            }
        }
        
        public static string LocationForm_SaveFileAs {
            get {
                return ResourceManager.GetString("LocationForm_SaveFileAs", resourceCulture);
            }
        }
        
        public static string LocationForm_ShowFullText {
            get {
                return ResourceManager.GetString("LocationForm_ShowFullText", resourceCulture);
            }
        }
        
        public static string LocationForm_ToolsOptions {
            get {
                return ResourceManager.GetString("LocationForm_ToolsOptions", resourceCulture);
            }
        }
        
        public static string LocationListContextMenu {
            get {
                return ResourceManager.GetString("LocationListContextMenu", resourceCulture);
            }
        }
        
        public static string LookupReferenceIdentifierDialog_ReferenceDelete {
            get {
                return ResourceManager.GetString("LookupReferenceIdentifierDialog_ReferenceDelete", resourceCulture);
            }
        }
        
        public static string LookupReferenceIdentifierDialog_ReferenceExportCalc {
            get {
                return ResourceManager.GetString("LookupReferenceIdentifierDialog_ReferenceExportCalc", resourceCulture);
            }
        }
        
        public static string LookupReferenceIdentifierDialog_ReferenceExportExcel {
            get {
                return ResourceManager.GetString("LookupReferenceIdentifierDialog_ReferenceExportExcel", resourceCulture);
            }
        }
        
        public static string MacroEditorForm_BuildMenu {
            get {
                return ResourceManager.GetString("MacroEditorForm_BuildMenu", resourceCulture);
            }
        }
        
        public static string MacroEditorForm_Compile {
            get {
                return ResourceManager.GetString("MacroEditorForm_Compile", resourceCulture);
            }
        }
        
        public static string MacroEditorForm_ExternalReferences {
            get {
                return ResourceManager.GetString("MacroEditorForm_ExternalReferences", resourceCulture);
            }
        }
        
        public static string MacroEditorForm_Run {
            get {
                return ResourceManager.GetString("MacroEditorForm_Run", resourceCulture);
            }
        }
        
        public static string MainForm_BatchAddLibraryLocation {
            get {
                return ResourceManager.GetString("MainForm_BatchAddLibraryLocation", resourceCulture);
            }
        }
        
        public static string MainForm_BibliographyGroupingSetNone {
            get {
                return ResourceManager.GetString("MainForm_BibliographyGroupingSetNone", resourceCulture);
            }
        }
        
        public static string MainForm_BibliographyGroupingSetsMenu {
            get {
                return ResourceManager.GetString("MainForm_BibliographyGroupingSetsMenu", resourceCulture);
            }
        }
        
        public static string MainForm_CategoriesExportMenu {
            get {
                return ResourceManager.GetString("MainForm_CategoriesExportMenu", resourceCulture);
            }
        }
        
        public static string MainForm_CategoriesImportMenu {
            get {
                return ResourceManager.GetString("MainForm_CategoriesImportMenu", resourceCulture);
            }
        }
        
        public static string MainForm_ChangeTaskImportanceMenu {
            get {
                return ResourceManager.GetString("MainForm_ChangeTaskImportanceMenu", resourceCulture);
            }
        }
        
        public static string MainForm_ChangeTaskStateMenu {
            get {
                return ResourceManager.GetString("MainForm_ChangeTaskStateMenu", resourceCulture);
            }
        }
        
        public static string MainForm_CitationCitationStyleWizard {
            get {
                return ResourceManager.GetString("MainForm_CitationCitationStyleWizard", resourceCulture);
            }
        }
        
        public static string MainForm_CitationMenu {
            get {
                return ResourceManager.GetString("MainForm_CitationMenu", resourceCulture);
            }
        }
        
        public static string MainForm_ClearCategoryTreeFilter {
            get {
                return ResourceManager.GetString("MainForm_ClearCategoryTreeFilter", resourceCulture);
            }
        }
        
        public static string MainForm_CloseProject {
            get {
                return ResourceManager.GetString("MainForm_CloseProject", resourceCulture);
            }
        }
        
        public static string MainForm_CollapseLeftPane {
            get {
                return ResourceManager.GetString("MainForm_CollapseLeftPane", resourceCulture);
            }
        }
        
        public static string MainForm_Comment_ToolTipText {
            get {
                return ResourceManager.GetString("MainForm_Comment_ToolTipText", resourceCulture);
            }
        }
        
        public static string MainForm_Comment_ToolTipTitle {
            get {
                return ResourceManager.GetString("MainForm_Comment_ToolTipTitle", resourceCulture);
            }
        }
        
        public static string MainForm_ConfigureOrders {
            get {
                return ResourceManager.GetString("MainForm_ConfigureOrders", resourceCulture);
            }
        }
        
        public static string MainForm_ConvertToCloudProjectLocalFile {
            get {
                return ResourceManager.GetString("MainForm_ConvertToCloudProjectLocalFile", resourceCulture);
            }
        }
        
        public static string MainForm_ConvertToCloudProjectRemoteAttachment {
            get {
                return ResourceManager.GetString("MainForm_ConvertToCloudProjectRemoteAttachment", resourceCulture);
            }
        }
        
        public static string MainForm_CopyCitation {
            get {
                return ResourceManager.GetString("MainForm_CopyCitation", resourceCulture);
            }
        }
        
        public static string MainForm_CopyCover {
            get {
                return ResourceManager.GetString("MainForm_CopyCover", resourceCulture);
            }
        }
        
        public static string MainForm_CopyFileToProject {
            get {
                return ResourceManager.GetString("MainForm_CopyFileToProject", resourceCulture);
            }
        }
        
        public static string MainForm_CopyOrMoveReferencesToProject {
            get {
                return ResourceManager.GetString("MainForm_CopyOrMoveReferencesToProject", resourceCulture);
            }
        }
        
        public static string MainForm_CopyProject {
            get {
                return ResourceManager.GetString("MainForm_CopyProject", resourceCulture);
            }
        }
        
        public static string MainForm_CopyProject2 {
            get {
                return ResourceManager.GetString("MainForm_CopyProject2", resourceCulture);
            }
        }
        
        public static string MainForm_CopyShortTitle {
            get {
                return ResourceManager.GetString("MainForm_CopyShortTitle", resourceCulture);
            }
        }
        
        public static string MainForm_CreateArchive {
            get {
                return ResourceManager.GetString("MainForm_CreateArchive", resourceCulture);
            }
        }
        
        public static string MainForm_CreateArchiveWithoutAttachments {
            get {
                return ResourceManager.GetString("MainForm_CreateArchiveWithoutAttachments", resourceCulture);
            }
        }
        
        public static string MainForm_CreateBackup {
            get {
                return ResourceManager.GetString("MainForm_CreateBackup", resourceCulture);
            }
        }
        
        public static string MainForm_CreateCompilation {
            get {
                return ResourceManager.GetString("MainForm_CreateCompilation", resourceCulture);
            }
        }
        
        public static string MainForm_CreateTaskList {
            get {
                return ResourceManager.GetString("MainForm_CreateTaskList", resourceCulture);
            }
        }
        
        public static string MainForm_CustomizeOverview {
            get {
                return ResourceManager.GetString("MainForm_CustomizeOverview", resourceCulture);
            }
        }
        
        public static string MainForm_CustomizeReferenceQuotationsTBM {
            get {
                return ResourceManager.GetString("MainForm_CustomizeReferenceQuotationsTBM", resourceCulture);
            }
        }
        
        public static string MainForm_CutCover {
            get {
                return ResourceManager.GetString("MainForm_CutCover", resourceCulture);
            }
        }
        
        public static string MainForm_DbServerConnection {
            get {
                return ResourceManager.GetString("MainForm_DbServerConnection", resourceCulture);
            }
        }
        
        public static string MainForm_DeleteCategory {
            get {
                return ResourceManager.GetString("MainForm_DeleteCategory", resourceCulture);
            }
        }
        
        public static string MainForm_DeleteKnowledgeItem {
            get {
                return ResourceManager.GetString("MainForm_DeleteKnowledgeItem", resourceCulture);
            }
        }
        
        public static string MainForm_DeleteLocation {
            get {
                return ResourceManager.GetString("MainForm_DeleteLocation", resourceCulture);
            }
        }
        
        public static string MainForm_DeleteQuotation {
            get {
                return ResourceManager.GetString("MainForm_DeleteQuotation", resourceCulture);
            }
        }
        
        public static string MainForm_DeleteSavedTaskPlannerFilter {
            get {
                return ResourceManager.GetString("MainForm_DeleteSavedTaskPlannerFilter", resourceCulture);
            }
        }
        
        public static string MainForm_DeleteSourceEntityLink {
            get {
                return ResourceManager.GetString("MainForm_DeleteSourceEntityLink", resourceCulture);
            }
        }
        
        public static string MainForm_DeleteTargetEntityLink {
            get {
                return ResourceManager.GetString("MainForm_DeleteTargetEntityLink", resourceCulture);
            }
        }
        
        public static string MainForm_DeleteTask {
            get {
                return ResourceManager.GetString("MainForm_DeleteTask", resourceCulture);
            }
        }
        
        public static string MainForm_DeleteTasks {
            get {
                return ResourceManager.GetString("MainForm_DeleteTasks", resourceCulture);
            }
        }
        
        public static string MainForm_DirectQuotation_ToolTipText {
            get {
                return ResourceManager.GetString("MainForm_DirectQuotation_ToolTipText", resourceCulture);
            }
        }
        
        public static string MainForm_DirectQuotation_ToolTipTitle {
            get {
                return ResourceManager.GetString("MainForm_DirectQuotation_ToolTipTitle", resourceCulture);
            }
        }
        
        public static string MainForm_DownloadCoverWithIsbn {
            get {
                return ResourceManager.GetString("MainForm_DownloadCoverWithIsbn", resourceCulture);
            }
        }
        
        public static string MainForm_Duplicate {
            get {
                return ResourceManager.GetString("MainForm_Duplicate", resourceCulture);
            }
        }
        
        public static string MainForm_EditLocation {
            get {
                return ResourceManager.GetString("MainForm_EditLocation", resourceCulture);
            }
        }
        
        public static string MainForm_EditMenuTaskPlanner_SelectAll {
            get {
                return ResourceManager.GetString("MainForm_EditMenuTaskPlanner_SelectAll", resourceCulture);
            }
        }
        
        public static string MainForm_EditQuotation {
            get {
                return ResourceManager.GetString("MainForm_EditQuotation", resourceCulture);
            }
        }
        
        public static string MainForm_EditShortTitle {
            get {
                return ResourceManager.GetString("MainForm_EditShortTitle", resourceCulture);
            }
        }
        
        public static string MainForm_ExportCategoriesToConceptDraw {
            get {
                return ResourceManager.GetString("MainForm_ExportCategoriesToConceptDraw", resourceCulture);
            }
        }
        
        public static string MainForm_ExportCategoriesToFreeMind {
            get {
                return ResourceManager.GetString("MainForm_ExportCategoriesToFreeMind", resourceCulture);
            }
        }
        
        public static string MainForm_ExportCategoriesToMindManager {
            get {
                return ResourceManager.GetString("MainForm_ExportCategoriesToMindManager", resourceCulture);
            }
        }
        
        public static string MainForm_ExportCategoriesToWord {
            get {
                return ResourceManager.GetString("MainForm_ExportCategoriesToWord", resourceCulture);
            }
        }
        
        public static string MainForm_ExportCategoriesToWriter {
            get {
                return ResourceManager.GetString("MainForm_ExportCategoriesToWriter", resourceCulture);
            }
        }
        
        public static string MainForm_ExportCommon {
            get {
                return ResourceManager.GetString("MainForm_ExportCommon", resourceCulture);
            }
        }
        
        public static string MainForm_ExportToExcel {
            get {
                return ResourceManager.GetString("MainForm_ExportToExcel", resourceCulture);
            }
        }
        
        public static string MainForm_ExportUpdateExcel {
            get {
                return ResourceManager.GetString("MainForm_ExportUpdateExcel", resourceCulture);
            }
        }
        
        public static string MainForm_FileQuotation_ToolTipText {
            get {
                return ResourceManager.GetString("MainForm_FileQuotation_ToolTipText", resourceCulture);
            }
        }
        
        public static string MainForm_FileQuotation_ToolTipTitle {
            get {
                return ResourceManager.GetString("MainForm_FileQuotation_ToolTipTitle", resourceCulture);
            }
        }
        
        public static string MainForm_FilterBarDescriptionLabel {
            get {
                return ResourceManager.GetString("MainForm_FilterBarDescriptionLabel", resourceCulture);
            }
        }
        
        public static string MainForm_FilterByCategory {
            get {
                return ResourceManager.GetString("MainForm_FilterByCategory", resourceCulture);
            }
        }
        
        public static string MainForm_FilterByCategory_ToolbarInstance {
            get {
                return ResourceManager.GetString("MainForm_FilterByCategory_ToolbarInstance", resourceCulture);
            }
        }
        
        public static string MainForm_FilterByCreatedBy {
            get {
                return ResourceManager.GetString("MainForm_FilterByCreatedBy", resourceCulture);
            }
        }
        
        public static string MainForm_FilterByCreatedByMe {
            get {
                return ResourceManager.GetString("MainForm_FilterByCreatedByMe", resourceCulture);
            }
        }
        
        public static string MainForm_FilterByCreatedByModifiedBy {
            get {
                return ResourceManager.GetString("MainForm_FilterByCreatedByModifiedBy", resourceCulture);
            }
        }
        
        public static string MainForm_FilterByCreatedByModifiedByMe {
            get {
                return ResourceManager.GetString("MainForm_FilterByCreatedByModifiedByMe", resourceCulture);
            }
        }
        
        public static string MainForm_FilterByGroup {
            get {
                return ResourceManager.GetString("MainForm_FilterByGroup", resourceCulture);
            }
        }
        
        public static string MainForm_FilterByKeyword {
            get {
                return ResourceManager.GetString("MainForm_FilterByKeyword", resourceCulture);
            }
        }
        
        public static string MainForm_FilterByKeyword_ToolbarInstance {
            get {
                return ResourceManager.GetString("MainForm_FilterByKeyword_ToolbarInstance", resourceCulture);
            }
        }
        
        public static string MainForm_FilterByKnowledgeItemsInPublication {
            get {
                return ResourceManager.GetString("MainForm_FilterByKnowledgeItemsInPublication", resourceCulture);
            }
        }
        
        public static string MainForm_FilterByLabel1 {
            get {
                return ResourceManager.GetString("MainForm_FilterByLabel1", resourceCulture);
            }
        }
        
        public static string MainForm_FilterByLabel1_ToolbarInstance {
            get {
                return ResourceManager.GetString("MainForm_FilterByLabel1_ToolbarInstance", resourceCulture);
            }
        }
        
        public static string MainForm_FilterByLabel2 {
            get {
                return ResourceManager.GetString("MainForm_FilterByLabel2", resourceCulture);
            }
        }
        
        public static string MainForm_FilterByLabel2_ToolbarInstance {
            get {
                return ResourceManager.GetString("MainForm_FilterByLabel2_ToolbarInstance", resourceCulture);
            }
        }
        
        public static string MainForm_FilterByModifiedBy {
            get {
                return ResourceManager.GetString("MainForm_FilterByModifiedBy", resourceCulture);
            }
        }
    }
}
