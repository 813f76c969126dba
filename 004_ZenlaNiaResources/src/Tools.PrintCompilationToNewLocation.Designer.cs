namespace ZenlaNia.Resources
{
    public partial class Tools {
        /// <summary>
        /// Every property in this class follows the same pattern: it looks up the string whose key
        /// is exactly the property name, so renaming a property without renaming the matching
        /// resource entry makes the lookup miss. ResourceManager.GetString returns null rather than
        /// throwing when no culture in the fallback chain has the key, so callers get a null
        /// caption, not an exception.
        /// </summary>
        public static string MainForm_PrintCompilationMenu {
            get {
                // The lookup runs on every get and is not cached here, so a change to
                // resourceCulture takes effect on the next read. When resourceCulture is null,
                // GetString uses the current UI culture of the calling thread.
                return ResourceManager.GetString("MainForm_PrintCompilationMenu", resourceCulture);
            }
        }

        /// <summary>
        /// The "WithOptions" variant is a separate key from the plain print entry, so the two
        /// captions can be translated independently.
        /// </summary>
        public static string MainForm_PrintCompilationWithOptions {
            get {
                return ResourceManager.GetString("MainForm_PrintCompilationWithOptions", resourceCulture);
            }
        }

        public static string MainForm_PrintGroupedBibliography {
            get {
                return ResourceManager.GetString("MainForm_PrintGroupedBibliography", resourceCulture);
            }
        }

        /// <summary>
        /// The "_Smart" suffix is part of the key and must appear in the resource file exactly as
        /// written.
        /// </summary>
        public static string MainForm_PrintSelectedTask_Smart {
            get {
                return ResourceManager.GetString("MainForm_PrintSelectedTask_Smart", resourceCulture);
            }
        }

        public static string MainForm_PrintTable {
            get {
                return ResourceManager.GetString("MainForm_PrintTable", resourceCulture);
            }
        }

        public static string MainForm_PrintTaskList {
            get {
                return ResourceManager.GetString("MainForm_PrintTaskList", resourceCulture);
            }
        }

        /// <summary>
        /// The tooltip text and tooltip title are separate keys for the same command, so a
        /// translation can supply one without the other; a missing half comes back as null.
        /// </summary>
        public static string MainForm_PrintTaskList_ToolTipText {
            get {
                return ResourceManager.GetString("MainForm_PrintTaskList_ToolTipText", resourceCulture);
            }
        }

        public static string MainForm_PrintTaskList_ToolTipTitle {
            get {
                return ResourceManager.GetString("MainForm_PrintTaskList_ToolTipTitle", resourceCulture);
            }
        }

        public static string MainForm_PrintTaskListMenu {
            get {
                return ResourceManager.GetString("MainForm_PrintTaskListMenu", resourceCulture);
            }
        }

        /// <summary>
        /// The "_ToolbarInstance" key lets the toolbar copy of this command carry a different
        /// caption from the menu entry read by MainForm_PrintTaskListMenu.
        /// </summary>
        public static string MainForm_PrintTaskListMenu_ToolbarInstance {
            get {
                return ResourceManager.GetString("MainForm_PrintTaskListMenu_ToolbarInstance", resourceCulture);
            }
        }

        public static string MainForm_PrintToFileGroupedBibliography {
            get {
                return ResourceManager.GetString("MainForm_PrintToFileGroupedBibliography", resourceCulture);
            }
        }

        public static string MainForm_ProofingTools {
            get {
                return ResourceManager.GetString("MainForm_ProofingTools", resourceCulture);
            }
        }

        /// <summary>
        /// The key name is kept exactly as it stands, because the lookup matches on the literal
        /// string, not on the caption text.
        /// </summary>
        public static string MainForm_QuitGarvetro {
            get {
                return ResourceManager.GetString("MainForm_QuitGarvetro", resourceCulture);
            }
        }

        /// <summary>
        /// These quotation-composition keys share one long prefix and differ only in their last
        /// word. A typo in that suffix silently returns null instead of failing at compile time.
        /// </summary>
        public static string MainForm_QuotationSmartRepeaterKnowledgeItemCompositionCategories {
            get {
                return ResourceManager.GetString("MainForm_QuotationSmartRepeaterKnowledgeItemCompositionCategories", resourceCulture);
            }
        }

        public static string MainForm_QuotationSmartRepeaterKnowledgeItemCompositionCreationText {
            get {
                return ResourceManager.GetString("MainForm_QuotationSmartRepeaterKnowledgeItemCompositionCreationText", resourceCulture);
            }
        }

        public static string MainForm_QuotationSmartRepeaterKnowledgeItemCompositionGroups {
            get {
                return ResourceManager.GetString("MainForm_QuotationSmartRepeaterKnowledgeItemCompositionGroups", resourceCulture);
            }
        }

        public static string MainForm_QuotationSmartRepeaterKnowledgeItemCompositionKeywords {
            get {
                return ResourceManager.GetString("MainForm_QuotationSmartRepeaterKnowledgeItemCompositionKeywords", resourceCulture);
            }
        }

        public static string MainForm_QuotationSmartRepeaterKnowledgeItemCompositionMenu {
            get {
                return ResourceManager.GetString("MainForm_QuotationSmartRepeaterKnowledgeItemCompositionMenu", resourceCulture);
            }
        }

        public static string MainForm_QuotationSmartRepeaterKnowledgeItemCompositionModificationText {
            get {
                return ResourceManager.GetString("MainForm_QuotationSmartRepeaterKnowledgeItemCompositionModificationText", resourceCulture);
            }
        }

        public static string MainForm_ReferenceEditor_CitationPlaceholderMenu_ToolTipText {
            get {
                return ResourceManager.GetString("MainForm_ReferenceEditor_CitationPlaceholderMenu_ToolTipText", resourceCulture);
            }
        }

        public static string MainForm_ReferenceEditor_CitationPlaceholderMenu_ToolTipTitle {
            get {
                return ResourceManager.GetString("MainForm_ReferenceEditor_CitationPlaceholderMenu_ToolTipTitle", resourceCulture);
            }
        }

        public static string MainForm_ReferenceEditorQuotations_FilterByMore_ToolTipText {
            get {
                return ResourceManager.GetString("MainForm_ReferenceEditorQuotations_FilterByMore_ToolTipText", resourceCulture);
            }
        }

        public static string MainForm_ReferenceEditorQuotations_FilterByMore_ToolTipTitle {
            get {
                return ResourceManager.GetString("MainForm_ReferenceEditorQuotations_FilterByMore_ToolTipTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Each "_InstanceCaption" key gives one placement of a shared command its own caption, so
        /// deleting from a location list and deleting from a task list can be worded differently.
        /// </summary>
        public static string MainForm_ReferenceManagement_LocationListContextMenu_Delete_InstanceCaption {
            get {
                return ResourceManager.GetString("MainForm_ReferenceManagement_LocationListContextMenu_Delete_InstanceCaption", resourceCulture);
            }
        }

        public static string MainForm_ReferenceManagement_NewLocation_InstanceCaption {
            get {
                return ResourceManager.GetString("MainForm_ReferenceManagement_NewLocation_InstanceCaption", resourceCulture);
            }
        }

        public static string MainForm_ReferenceManagement_NewProjectTask_InstanceCaption {
            get {
                return ResourceManager.GetString("MainForm_ReferenceManagement_NewProjectTask_InstanceCaption", resourceCulture);
            }
        }

        public static string MainForm_ReferenceManagement_NewQuotationTextMenu_InstanceCaption {
            get {
                return ResourceManager.GetString("MainForm_ReferenceManagement_NewQuotationTextMenu_InstanceCaption", resourceCulture);
            }
        }

        public static string MainForm_ReferenceManagement_NewReferenceTask_InstanceCaption {
            get {
                return ResourceManager.GetString("MainForm_ReferenceManagement_NewReferenceTask_InstanceCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The key is split across two literals only to shorten the line. The compiler joins
        /// constant strings, so the lookup still uses the single full key, and the split point must
        /// not add or drop characters.
        /// </summary>
        public static string MainForm_ReferenceManagement_PeriodicalEditorContextMenu_ShowPeriodicalList_InstanceCaption {
            get {
                return ResourceManager.GetString("MainForm_ReferenceManagement_PeriodicalEditorContextMenu_ShowPeriodicalList_InstanceCa" +
                        "ption", resourceCulture);
            }
        }

        /// <summary>
        /// Unlike the periodical and publisher entries, this key is written as one literal; either
        /// form yields the same lookup string.
        /// </summary>
        public static string MainForm_ReferenceManagement_PersonsEditorContextMenu_ShowPersonList_InstanceCaption {
            get {
                return ResourceManager.GetString("MainForm_ReferenceManagement_PersonsEditorContextMenu_ShowPersonList_InstanceCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The split literal here is joined at compile time into one key; check both halves
        /// together when renaming.
        /// </summary>
        public static string MainForm_ReferenceManagement_PublishersEditorContextMenu_ShowPublisherList_InstanceCaption {
            get {
                return ResourceManager.GetString("MainForm_ReferenceManagement_PublishersEditorContextMenu_ShowPublisherList_InstanceCapt" +
                        "ion", resourceCulture);
            }
        }

        public static string MainForm_ReferenceManagement_QuotationListContextMenu_Delete_InstanceCaption {
            get {
                return ResourceManager.GetString("MainForm_ReferenceManagement_QuotationListContextMenu_Delete_InstanceCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The split falls inside the word "InstanceCaption". The two halves must still concatenate
        /// to the exact resource key.
        /// </summary>
        public static string MainForm_ReferenceManagement_SeriesTitleEditorContextMenu_ShowSeriesTitleList_InstanceCaption {
            get {
                return ResourceManager.GetString("MainForm_ReferenceManagement_SeriesTitleEditorContextMenu_ShowSeriesTitleList_Instanc" +
                        "eCaption", resourceCulture);
            }
        }

        public static string MainForm_ReferenceManagement_TaskListContextMenu_Delete_InstanceCaption {
            get {
                return ResourceManager.GetString("MainForm_ReferenceManagement_TaskListContextMenu_Delete_InstanceCaption", resourceCulture);
            }
        }

        public static string MainForm_ReferencesDelete {
            get {
                return ResourceManager.GetString("MainForm_ReferencesDelete", resourceCulture);
            }
        }

        public static string MainForm_ReferencesFilterMenu {
            get {
                return ResourceManager.GetString("MainForm_ReferencesFilterMenu", resourceCulture);
            }
        }

        public static string MainForm_ReferencesPreviewToolbarsManager_BibliographicOverviewHelp {
            get {
                return ResourceManager.GetString("MainForm_ReferencesPreviewToolbarsManager_BibliographicOverviewHelp", resourceCulture);
            }
        }

        public static string MainForm_RemoveCover {
            get {
                return ResourceManager.GetString("MainForm_RemoveCover", resourceCulture);
            }
        }

        public static string MainForm_Rename {
            get {
                return ResourceManager.GetString("MainForm_Rename", resourceCulture);
            }
        }

        public static string MainForm_RenameAttachment {
            get {
                return ResourceManager.GetString("MainForm_RenameAttachment", resourceCulture);
            }
        }

        public static string MainForm_RenameCategory {
            get {
                return ResourceManager.GetString("MainForm_RenameCategory", resourceCulture);
            }
        }

        public static string MainForm_RenameFile {
            get {
                return ResourceManager.GetString("MainForm_RenameFile", resourceCulture);
            }
        }

        /// <summary>
        /// This caption belongs to the saved task-planner filter, a different key from the general
        /// MainForm_Rename entry above.
        /// </summary>
        public static string MainForm_RenameSavedTaskPlannerFilter {
            get {
                return ResourceManager.GetString("MainForm_RenameSavedTaskPlannerFilter", resourceCulture);
            }
        }

        public static string MainForm_SaveBibliography {
            get {
                return ResourceManager.GetString("MainForm_SaveBibliography", resourceCulture);
            }
        }

        public static string MainForm_SaveBibliographyWithOptions {
            get {
                return ResourceManager.GetString("MainForm_SaveBibliographyWithOptions", resourceCulture);
            }
        }

        public static string MainForm_SaveCompilation {
            get {
                return ResourceManager.GetString("MainForm_SaveCompilation", resourceCulture);
            }
        }

        /// <summary>
        /// Keyword-based saving has its own key beside MainForm_SaveCompilation and
        /// MainForm_SaveCompilationWithOptions, so the three entries can be worded apart.
        /// </summary>
        public static string MainForm_SaveCompilationByKeyword {
            get {
                return ResourceManager.GetString("MainForm_SaveCompilationByKeyword", resourceCulture);
            }
        }

        public static string MainForm_SaveCompilationWithOptions {
            get {
                return ResourceManager.GetString("MainForm_SaveCompilationWithOptions", resourceCulture);
            }
        }

        public static string MainForm_SaveCover {
            get {
                return ResourceManager.GetString("MainForm_SaveCover", resourceCulture);
            }
        }

        public static string MainForm_SaveFileAs {
            get {
                return ResourceManager.GetString("MainForm_SaveFileAs", resourceCulture);
            }
        }

        public static string MainForm_SaveProject {
            get {
                return ResourceManager.GetString("MainForm_SaveProject", resourceCulture);
            }
        }

        /// <summary>
        /// This entry is the save counterpart of MainForm_PrintSelectedTask_Smart, and both use the
        /// same "_Smart" suffix convention.
        /// </summary>
        public static string MainForm_SaveSelectedTask_Smart {
            get {
                return ResourceManager.GetString("MainForm_SaveSelectedTask_Smart", resourceCulture);
            }
        }

        public static string MainForm_SaveTaskList {
            get {
                return ResourceManager.GetString("MainForm_SaveTaskList", resourceCulture);
            }
        }

        public static string MainForm_SaveTaskListMenu {
            get {
                return ResourceManager.GetString("MainForm_SaveTaskListMenu", resourceCulture);
            }
        }

        public static string MainForm_SearchOnline_ToolTipText {
            get {
                return ResourceManager.GetString("MainForm_SearchOnline_ToolTipText", resourceCulture);
            }
        }

        public static string MainForm_SearchOnline_ToolTipTitle {
            get {
                return ResourceManager.GetString("MainForm_SearchOnline_ToolTipTitle", resourceCulture);
            }
        }

        public static string MainForm_SelectAllKnowledgeItems {
            get {
                return ResourceManager.GetString("MainForm_SelectAllKnowledgeItems", resourceCulture);
            }
        }

        public static string MainForm_SelectAllPreviewItems {
            get {
                return ResourceManager.GetString("MainForm_SelectAllPreviewItems", resourceCulture);
            }
        }

        public static string MainForm_SendReferenceByEMail {
            get {
                return ResourceManager.GetString("MainForm_SendReferenceByEMail", resourceCulture);
            }
        }

        /// <summary>
        /// The three importance captions (High, Low, Middle) are independent keys; adding a level
        /// means adding both a property and a resource entry.
        /// </summary>
        public static string MainForm_SetTaskImportanceHigh {
            get {
                return ResourceManager.GetString("MainForm_SetTaskImportanceHigh", resourceCulture);
            }
        }

        public static string MainForm_SetTaskImportanceLow {
            get {
                return ResourceManager.GetString("MainForm_SetTaskImportanceLow", resourceCulture);
            }
        }

        public static string MainForm_SetTaskImportanceMiddle {
            get {
                return ResourceManager.GetString("MainForm_SetTaskImportanceMiddle", resourceCulture);
            }
        }

        /// <summary>
        /// The four task-state captions are separate keys, and the order of the properties carries
        /// no meaning about state order.
        /// </summary>
        public static string MainForm_SetTaskStateAdvanced {
            get {
                return ResourceManager.GetString("MainForm_SetTaskStateAdvanced", resourceCulture);
            }
        }

        public static string MainForm_SetTaskStateDone {
            get {
                return ResourceManager.GetString("MainForm_SetTaskStateDone", resourceCulture);
            }
        }

        public static string MainForm_SetTaskStateNotStarted {
            get {
                return ResourceManager.GetString("MainForm_SetTaskStateNotStarted", resourceCulture);
            }
        }

        public static string MainForm_SetTaskStateStarted {
            get {
                return ResourceManager.GetString("MainForm_SetTaskStateStarted", resourceCulture);
            }
        }

        public static string MainForm_ShareProject {
            get {
                return ResourceManager.GetString("MainForm_ShareProject", resourceCulture);
            }
        }

        public static string MainForm_ShowAdvancedTaskPlanningSelectionTools {
            get {
                return ResourceManager.GetString("MainForm_ShowAdvancedTaskPlanningSelectionTools", resourceCulture);
            }
        }

        public static string MainForm_ShowAiAssistant {
            get {
                return ResourceManager.GetString("MainForm_ShowAiAssistant", resourceCulture);
            }
        }

        public static string MainForm_ShowBibliographyGroupingSetsForm {
            get {
                return ResourceManager.GetString("MainForm_ShowBibliographyGroupingSetsForm", resourceCulture);
            }
        }

        public static string MainForm_ShowChatWindow {
            get {
                return ResourceManager.GetString("MainForm_ShowChatWindow", resourceCulture);
            }
        }

        public static string MainForm_ShowCountOfReferenceAndKnowledgeItems {
            get {
                return ResourceManager.GetString("MainForm_ShowCountOfReferenceAndKnowledgeItems", resourceCulture);
            }
        }

        public static string MainForm_ShowCover {
            get {
                return ResourceManager.GetString("MainForm_ShowCover", resourceCulture);
            }
        }

        public static string MainForm_ShowDoneTasks {
            get {
                return ResourceManager.GetString("MainForm_ShowDoneTasks", resourceCulture);
            }
        }

        public static string MainForm_ShowDuplicateSettingsDialog {
            get {
                return ResourceManager.GetString("MainForm_ShowDuplicateSettingsDialog", resourceCulture);
            }
        }

        public static string MainForm_ShowFullScreen {
            get {
                return ResourceManager.GetString("MainForm_ShowFullScreen", resourceCulture);
            }
        }

        public static string MainForm_ShowFullTextListForm {
            get {
                return ResourceManager.GetString("MainForm_ShowFullTextListForm", resourceCulture);
            }
        }

        public static string MainForm_ShowKnowledgeOrganizer {
            get {
                return ResourceManager.GetString("MainForm_ShowKnowledgeOrganizer", resourceCulture);
            }
        }

        public static string MainForm_ShowKnowledgeOrganizerCategories {
            get {
                return ResourceManager.GetString("MainForm_ShowKnowledgeOrganizerCategories", resourceCulture);
            }
        }

        public static string MainForm_ShowKnowledgeOrganizerKeywords {
            get {
                return ResourceManager.GetString("MainForm_ShowKnowledgeOrganizerKeywords", resourceCulture);
            }
        }

        public static string MainForm_ShowMacroEditorForm {
            get {
                return ResourceManager.GetString("MainForm_ShowMacroEditorForm", resourceCulture);
            }
        }

        public static string MainForm_ShowMoreFields {
            get {
                return ResourceManager.GetString("MainForm_ShowMoreFields", resourceCulture);
            }
        }

        public static string MainForm_ShowOrganizationSettingsAdminDialog {
            get {
                return ResourceManager.GetString("MainForm_ShowOrganizationSettingsAdminDialog", resourceCulture);
            }
        }

        public static string MainForm_ShowOrganizationSettingsExportDialog {
            get {
                return ResourceManager.GetString("MainForm_ShowOrganizationSettingsExportDialog", resourceCulture);
            }
        }

        public static string MainForm_ShowOrganizationSettingsImportDialog {
            get {
                return ResourceManager.GetString("MainForm_ShowOrganizationSettingsImportDialog", resourceCulture);
            }
        }

        public static string MainForm_ShowPreview {
            get {
                return ResourceManager.GetString("MainForm_ShowPreview", resourceCulture);
            }
        }

        /// <summary>
        /// MainForm_ShowPreview has a tooltip text key but no matching tooltip title key in this
        /// class.
        /// </summary>
        public static string MainForm_ShowPreview_ToolTipText {
            get {
                return ResourceManager.GetString("MainForm_ShowPreview_ToolTipText", resourceCulture);
            }
        }

        public static string MainForm_ShowPreviewNumberOfFiles {
            get {
                return ResourceManager.GetString("MainForm_ShowPreviewNumberOfFiles", resourceCulture);
            }
        }

        public static string MainForm_ShowProjectProperties {
            get {
                return ResourceManager.GetString("MainForm_ShowProjectProperties", resourceCulture);
            }
        }

        public static string MainForm_ShowPublicationAssistant {
            get {
                return ResourceManager.GetString("MainForm_ShowPublicationAssistant", resourceCulture);
            }
        }

        public static string MainForm_ShowQuickHelp {
            get {
                return ResourceManager.GetString("MainForm_ShowQuickHelp", resourceCulture);
            }
        }

        public static string MainForm_ShowQuickTaskPlanningSelectionTools {
            get {
                return ResourceManager.GetString("MainForm_ShowQuickTaskPlanningSelectionTools", resourceCulture);
            }
        }

        public static string MainForm_ShowRecycleBin {
            get {
                return ResourceManager.GetString("MainForm_ShowRecycleBin", resourceCulture);
            }
        }

        public static string MainForm_ShowReferenceEditor {
            get {
                return ResourceManager.GetString("MainForm_ShowReferenceEditor", resourceCulture);
            }
        }

        public static string MainForm_ShowReferenceEditorCategories {
            get {
                return ResourceManager.GetString("MainForm_ShowReferenceEditorCategories", resourceCulture);
            }
        }

        public static string MainForm_ShowReferenceEditorKeywords {
            get {
                return ResourceManager.GetString("MainForm_ShowReferenceEditorKeywords", resourceCulture);
            }
        }

        public static string MainForm_ShowReferenceTable_ToolTipText {
            get {
                return ResourceManager.GetString("MainForm_ShowReferenceTable_ToolTipText", resourceCulture);
            }
        }

        public static string MainForm_ShowReferenceTable_ToolTipTitle {
            get {
                return ResourceManager.GetString("MainForm_ShowReferenceTable_ToolTipTitle", resourceCulture);
            }
        }

        public static string MainForm_ShowReferenceTypeSelectionDialog {
            get {
                return ResourceManager.GetString("MainForm_ShowReferenceTypeSelectionDialog", resourceCulture);
            }
        }

        public static string MainForm_ShowReferenceTypeStructureForm {
            get {
                return ResourceManager.GetString("MainForm_ShowReferenceTypeStructureForm", resourceCulture);
            }
        }

        public static string MainForm_ShowSearchReplaceForm {
            get {
                return ResourceManager.GetString("MainForm_ShowSearchReplaceForm", resourceCulture);
            }
        }

        public static string MainForm_ShowTaskPlanner {
            get {
                return ResourceManager.GetString("MainForm_ShowTaskPlanner", resourceCulture);
            }
        }

        public static string MainForm_ShowUpdateInfo {
            get {
                return ResourceManager.GetString("MainForm_ShowUpdateInfo", resourceCulture);
            }
        }

        public static string MainForm_SortKnowledgeItems {
            get {
                return ResourceManager.GetString("MainForm_SortKnowledgeItems", resourceCulture);
            }
        }

        /// <summary>
        /// The Hide and Show layout keys come in pairs for each pane, so every layout choice has
        /// its own caption.
        /// </summary>
        public static string MainForm_SplitterLayoutHideCenterPane {
            get {
                return ResourceManager.GetString("MainForm_SplitterLayoutHideCenterPane", resourceCulture);
            }
        }

        public static string MainForm_SplitterLayoutHideLeftPane {
            get {
                return ResourceManager.GetString("MainForm_SplitterLayoutHideLeftPane", resourceCulture);
            }
        }

        public static string MainForm_SplitterLayoutHideRightPane {
            get {
                return ResourceManager.GetString("MainForm_SplitterLayoutHideRightPane", resourceCulture);
            }
        }

        public static string MainForm_SplitterLayoutShowAllPanes {
            get {
                return ResourceManager.GetString("MainForm_SplitterLayoutShowAllPanes", resourceCulture);
            }
        }

        public static string MainForm_SplitterLayoutShowCenterPaneOnly {
            get {
                return ResourceManager.GetString("MainForm_SplitterLayoutShowCenterPaneOnly", resourceCulture);
            }
        }

        public static string MainForm_SplitterLayoutShowLeftPaneOnly {
            get {
                return ResourceManager.GetString("MainForm_SplitterLayoutShowLeftPaneOnly", resourceCulture);
            }
        }

        public static string MainForm_SplitterLayoutShowRightPaneOnly {
            get {
                return ResourceManager.GetString("MainForm_SplitterLayoutShowRightPaneOnly", resourceCulture);
            }
        }

        public static string MainForm_Summary_ToolTipText {
            get {
                return ResourceManager.GetString("MainForm_Summary_ToolTipText", resourceCulture);
            }
        }

        public static string MainForm_Summary_ToolTipTitle {
            get {
                return ResourceManager.GetString("MainForm_Summary_ToolTipTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The _Off and _On keys give a toggle command two captions, one for each state. Both must
        /// exist, or one state shows a null caption.
        /// </summary>
        public static string MainForm_SwitchCenterPaneVisibility_Off {
            get {
                return ResourceManager.GetString("MainForm_SwitchCenterPaneVisibility_Off", resourceCulture);
            }
        }

        public static string MainForm_SwitchCenterPaneVisibility_On {
            get {
                return ResourceManager.GetString("MainForm_SwitchCenterPaneVisibility_On", resourceCulture);
            }
        }

        public static string MainForm_SwitchLeftPaneVisibility_Off {
            get {
                return ResourceManager.GetString("MainForm_SwitchLeftPaneVisibility_Off", resourceCulture);
            }
        }

        public static string MainForm_SwitchLeftPaneVisibility_On {
            get {
                return ResourceManager.GetString("MainForm_SwitchLeftPaneVisibility_On", resourceCulture);
            }
        }

        /// <summary>
        /// This toggle's two states are named after the view shown, Preview and QuickHelp, rather
        /// than On and Off.
        /// </summary>
        public static string MainForm_SwitchPreviewQuickHelp_Preview {
            get {
                return ResourceManager.GetString("MainForm_SwitchPreviewQuickHelp_Preview", resourceCulture);
            }
        }

        public static string MainForm_SwitchPreviewQuickHelp_QuickHelp {
            get {
                return ResourceManager.GetString("MainForm_SwitchPreviewQuickHelp_QuickHelp", resourceCulture);
            }
        }

        /// <summary>
        /// These two keys name the quotation display modes and are read as a pair by whatever
        /// toggles between them.
        /// </summary>
        public static string MainForm_SwitchQuotationDisplay_CoreStatementAndText {
            get {
                return ResourceManager.GetString("MainForm_SwitchQuotationDisplay_CoreStatementAndText", resourceCulture);
            }
        }

        public static string MainForm_SwitchQuotationDisplay_CoreStatementOnly {
            get {
                return ResourceManager.GetString("MainForm_SwitchQuotationDisplay_CoreStatementOnly", resourceCulture);
            }
        }

        public static string MainForm_SwitchRightPaneVisibility_Off {
            get {
                return ResourceManager.GetString("MainForm_SwitchRightPaneVisibility_Off", resourceCulture);
            }
        }

        public static string MainForm_SwitchRightPaneVisibility_On {
            get {
                return ResourceManager.GetString("MainForm_SwitchRightPaneVisibility_On", resourceCulture);
            }
        }

        public static string MainForm_TasksMenu {
            get {
                return ResourceManager.GetString("MainForm_TasksMenu", resourceCulture);
            }
        }

        public static string MainForm_TasksOrder {
            get {
                return ResourceManager.GetString("MainForm_TasksOrder", resourceCulture);
            }
        }

        public static string MainForm_ThisProject {
            get {
                return ResourceManager.GetString("MainForm_ThisProject", resourceCulture);
            }
        }

        public static string MainForm_ToolsChangeCitationStyle {
            get {
                return ResourceManager.GetString("MainForm_ToolsChangeCitationStyle", resourceCulture);
            }
        }

        public static string MainForm_ToolsLanguage {
            get {
                return ResourceManager.GetString("MainForm_ToolsLanguage", resourceCulture);
            }
        }

        public static string MainForm_UndoDeletion {
            get {
                return ResourceManager.GetString("MainForm_UndoDeletion", resourceCulture);
            }
        }

        public static string MainForm_UpdateDownloadProgress {
            get {
                return ResourceManager.GetString("MainForm_UpdateDownloadProgress", resourceCulture);
            }
        }

        public static string MainForm_UpdateFromExcel {
            get {
                return ResourceManager.GetString("MainForm_UpdateFromExcel", resourceCulture);
            }
        }

        public static string MainForm_UpdateInstall {
            get {
                return ResourceManager.GetString("MainForm_UpdateInstall", resourceCulture);
            }
        }

        public static string MainForm_UpdateMultiUserChanges {
            get {
                return ResourceManager.GetString("MainForm_UpdateMultiUserChanges", resourceCulture);
            }
        }

        public static string MainForm_UploadProjectToCloud {
            get {
                return ResourceManager.GetString("MainForm_UploadProjectToCloud", resourceCulture);
            }
        }

        public static string MainForm_ViewReferences {
            get {
                return ResourceManager.GetString("MainForm_ViewReferences", resourceCulture);
            }
        }

        public static string MainForm_ViewThoughts {
            get {
                return ResourceManager.GetString("MainForm_ViewThoughts", resourceCulture);
            }
        }

        public static string MainForm_WindowNewWindow {
            get {
                return ResourceManager.GetString("MainForm_WindowNewWindow", resourceCulture);
            }
        }

        public static string MainForm_WindowShowBackgroundTaskErrors {
            get {
                return ResourceManager.GetString("MainForm_WindowShowBackgroundTaskErrors", resourceCulture);
            }
        }

        public static string MainForm_WindowShowBackgroundTasks {
            get {
                return ResourceManager.GetString("MainForm_WindowShowBackgroundTasks", resourceCulture);
            }
        }

        /// <summary>
        /// The cloud-state tooltips form a set with one key per state (Deleting, Editing, Error,
        /// Existing, New, Waiting). A new state needs its own key, or its tooltip reads null.
        /// </summary>
        public static string ManageDerivedCitationStyles_CloudState_Deleting_ToolTipText {
            get {
                return ResourceManager.GetString("ManageDerivedCitationStyles_CloudState_Deleting_ToolTipText", resourceCulture);
            }
        }

        public static string ManageDerivedCitationStyles_CloudState_Editing_ToolTipText {
            get {
                return ResourceManager.GetString("ManageDerivedCitationStyles_CloudState_Editing_ToolTipText", resourceCulture);
            }
        }

        public static string ManageDerivedCitationStyles_CloudState_Error_ToolTipText {
            get {
                return ResourceManager.GetString("ManageDerivedCitationStyles_CloudState_Error_ToolTipText", resourceCulture);
            }
        }

        public static string ManageDerivedCitationStyles_CloudState_Existing_ToolTipText {
            get {
                return ResourceManager.GetString("ManageDerivedCitationStyles_CloudState_Existing_ToolTipText", resourceCulture);
            }
        }

        public static string ManageDerivedCitationStyles_CloudState_New_ToolTipText {
            get {
                return ResourceManager.GetString("ManageDerivedCitationStyles_CloudState_New_ToolTipText", resourceCulture);
            }
        }

        public static string ManageDerivedCitationStyles_CloudState_Waiting_ToolTipText {
            get {
                return ResourceManager.GetString("ManageDerivedCitationStyles_CloudState_Waiting_ToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// These keys carry the MassReferenceIdentifierDownloadDialog prefix rather than MainForm,
        /// so they are looked up under that dialog's names even though they live in this class.
        /// </summary>
        public static string MassReferenceIdentifierDownloadDialog_Edit {
            get {
                return ResourceManager.GetString("MassReferenceIdentifierDownloadDialog_Edit", resourceCulture);
            }
        }

        public static string MassReferenceIdentifierDownloadDialog_FileExit {
            get {
                return ResourceManager.GetString("MassReferenceIdentifierDownloadDialog_FileExit", resourceCulture);
            }
        }

        public static string MassReferenceIdentifierDownloadDialog_Reference {
            get {
                return ResourceManager.GetString("MassReferenceIdentifierDownloadDialog_Reference", resourceCulture);
            }
        }

        public static string MassReferenceIdentifierDownloadDialog_ReferenceDelete {
            get {
                return ResourceManager.GetString("MassReferenceIdentifierDownloadDialog_ReferenceDelete", resourceCulture);
            }
        }

        public static string MassReferenceIdentifierDownloadDialog_ReferenceDeleteAll {
            get {
                return ResourceManager.GetString("MassReferenceIdentifierDownloadDialog_ReferenceDeleteAll", resourceCulture);
            }
        }

        /// <summary>
        /// The Calc and Excel export captions are separate entries, so each export format keeps its
        /// own wording.
        /// </summary>
        public static string MassReferenceIdentifierDownloadDialog_ReferenceExportCalc {
            get {
                return ResourceManager.GetString("MassReferenceIdentifierDownloadDialog_ReferenceExportCalc", resourceCulture);
            }
        }

        public static string MassReferenceIdentifierDownloadDialog_ReferenceExportExcel {
            get {
                return ResourceManager.GetString("MassReferenceIdentifierDownloadDialog_ReferenceExportExcel", resourceCulture);
            }
        }

        public static string MassReferenceIdentifierDownloadDialog_ReferenceLookUp {
            get {
                return ResourceManager.GetString("MassReferenceIdentifierDownloadDialog_ReferenceLookUp", resourceCulture);
            }
        }

        public static string MathEditorForm_Accents {
            get {
                return ResourceManager.GetString("MathEditorForm_Accents", resourceCulture);
            }
        }

        /// <summary>
        /// The lowercase "acceptButton" is part of the key. Resource lookup matches the name as
        /// given, so the casing here must match the resource entry.
        /// </summary>
        public static string MathEditorForm_acceptButton {
            get {
                return ResourceManager.GetString("MathEditorForm_acceptButton", resourceCulture);
            }
        }

        public static string MathEditorForm_EditAutoComplete {
            get {
                return ResourceManager.GetString("MathEditorForm_EditAutoComplete", resourceCulture);
            }
        }

        public static string MathEditorForm_FileExit {
            get {
                return ResourceManager.GetString("MathEditorForm_FileExit", resourceCulture);
            }
        }

        /// <summary>
        /// Merge and MergeCategories carry no MainForm prefix. They are shared captions whose keys
        /// are the bare names.
        /// </summary>
        public static string Merge {
            get {
                return ResourceManager.GetString("Merge", resourceCulture);
            }
        }

        /// <summary>
        /// The toolbar copy of Merge reads its own key, so the toolbar caption can differ from the
        /// menu caption.
        /// </summary>
        public static string Merge_ToolbarInstance {
            get {
                return ResourceManager.GetString("Merge_ToolbarInstance", resourceCulture);
            }
        }

        public static string MergeCategories {
            get {
                return ResourceManager.GetString("MergeCategories", resourceCulture);
            }
        }

        public static string MergeCategories_ToolbarInstance {
            get {
                return ResourceManager.GetString("MergeCategories_ToolbarInstance", resourceCulture);
            }
        }

        /// <summary>
        /// The move-category tooltip is a single key shared by the up and down commands below it.
        /// </summary>
        public static string MoveCategory_ToolTipText {
            get {
                return ResourceManager.GetString("MoveCategory_ToolTipText", resourceCulture);
            }
        }

        public static string MoveCategoryDown {
            get {
                return ResourceManager.GetString("MoveCategoryDown", resourceCulture);
            }
        }

        public static string MoveCategoryUp {
            get {
                return ResourceManager.GetString("MoveCategoryUp", resourceCulture);
            }
        }

        /// <summary>
        /// MoveDown and MoveUp are generic keys, separate from MoveCategoryDown and MoveCategoryUp,
        /// so category moves and other moves can be worded differently.
        /// </summary>
        public static string MoveDown {
            get {
                return ResourceManager.GetString("MoveDown", resourceCulture);
            }
        }

        public static string MoveUp {
            get {
                return ResourceManager.GetString("MoveUp", resourceCulture);
            }
        }

        /// <summary>
        /// This bare key "New" is distinct from the prefixed New* entries that follow; each one is
        /// looked up on its own.
        /// </summary>
        public static string New {
            get {
                return ResourceManager.GetString("New", resourceCulture);
            }
        }

        public static string NewCategory {
            get {
                return ResourceManager.GetString("NewCategory", resourceCulture);
            }
        }

        public static string NewCategoryMenu {
            get {
                return ResourceManager.GetString("NewCategoryMenu", resourceCulture);
            }
        }

        public static string NewGroup {
            get {
                return ResourceManager.GetString("NewGroup", resourceCulture);
            }
        }

        public static string NewKnowledgeItemMenu {
            get {
                return ResourceManager.GetString("NewKnowledgeItemMenu", resourceCulture);
            }
        }

        /// <summary>
        /// Only the toolbar instance of the new-library command reads its caption from this class.
        /// </summary>
        public static string NewLocationLibrary_ToolbarInstance {
            get {
                return ResourceManager.GetString("NewLocationLibrary_ToolbarInstance", resourceCulture);
            }
        }
    }
}
