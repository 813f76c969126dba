#pragma warning disable 1591

namespace ZenlaNia.Resources {
    public partial class ControlTexts {

        public static string LicenseDialog_supportCodeCopyToClipboardLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_supportCodeCopyToClipboardLabel", resourceCulture);
            }
        }

        public static string LicenseDialog_supportCodeLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_supportCodeLabel", resourceCulture);
            }
        }

        public static string LicenseDialog_Title_GarvetroFree {
            get {
                return ResourceManager.GetString("LicenseDialog_Title_GarvetroFree", resourceCulture);
            }
        }

        public static string LicenseDialog_twitterLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_twitterLabel", resourceCulture);
            }
        }

        public static string LicenseDialog_universityUserLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_universityUserLabel", resourceCulture);
            }
        }

        public static string LicenseDialog_usernameLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_usernameLabel", resourceCulture);
            }
        }

        public static string LicenseDialog_youCanUseGarvetroForWindowsLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_youCanUseGarvetroForWindowsLabel", resourceCulture);
            }
        }

        public static string LicenseDialog_youNeedToVerifyYourMembershipText {
            get {
                return ResourceManager.GetString("LicenseDialog_youNeedToVerifyYourMembershipText", resourceCulture);
            }
        }

        public static string LicenseDialog_yourGarvetroAccountButtonText {
            get {
                return ResourceManager.GetString("LicenseDialog_yourGarvetroAccountButtonText", resourceCulture);
            }
        }

        public static string LinkAddRemove {
            get {
                return ResourceManager.GetString("LinkAddRemove", resourceCulture);
            }
        }

        public static string LiveUpdateDialog_noButton {
            get {
                return ResourceManager.GetString("LiveUpdateDialog_noButton", resourceCulture);
            }
        }

        public static string LiveUpdateDialog_updateInfoLabel {
            get {
                return ResourceManager.GetString("LiveUpdateDialog_updateInfoLabel", resourceCulture);
            }
        }

        public static string Load_NoKnowledgeItems {
            get {
                return ResourceManager.GetString("Load_NoKnowledgeItems", resourceCulture);
            }
        }

        public static string Load_NoLocations {
            get {
                return ResourceManager.GetString("Load_NoLocations", resourceCulture);
            }
        }

        public static string Load_NoTasks {
            get {
                return ResourceManager.GetString("Load_NoTasks", resourceCulture);
            }
        }

        public static string Loading {
            get {
                return ResourceManager.GetString("Loading", resourceCulture);
            }
        }

        public static string LocalFileMoreOptionsDialog_attachmentActionLabel {
            get {
                return ResourceManager.GetString("LocalFileMoreOptionsDialog_attachmentActionLabel", resourceCulture);
            }
        }

        public static string LocalFileMoreOptionsDialog_defaultGroupBox {
            get {
                return ResourceManager.GetString("LocalFileMoreOptionsDialog_defaultGroupBox", resourceCulture);
            }
        }

        public static string LocalFileMoreOptionsDialog_notesLabel {
            get {
                return ResourceManager.GetString("LocalFileMoreOptionsDialog_notesLabel", resourceCulture);
            }
        }

        public static string LocalFileMoreOptionsDialog_saveAsDefaultButton {
            get {
                return ResourceManager.GetString("LocalFileMoreOptionsDialog_saveAsDefaultButton", resourceCulture);
            }
        }

        public static string LocationForm_BatchAssignLabelText {
            get {
                return ResourceManager.GetString("LocationForm_BatchAssignLabelText", resourceCulture);
            }
        }

        public static string LocationForm_callNumberLabel {
            get {
                return ResourceManager.GetString("LocationForm_callNumberLabel", resourceCulture);
            }
        }

        public static string LocationForm_electronicAddressNeutralLabel {
            get {
                return ResourceManager.GetString("LocationForm_electronicAddressNeutralLabel", resourceCulture);
            }
        }

        public static string LocationForm_libraryLabel {
            get {
                return ResourceManager.GetString("LocationForm_libraryLabel", resourceCulture);
            }
        }

        public static string LocationForm_localUriLabel {
            get {
                return ResourceManager.GetString("LocationForm_localUriLabel", resourceCulture);
            }
        }

        public static string LocationForm_openButton {
            get {
                return ResourceManager.GetString("LocationForm_openButton", resourceCulture);
            }
        }

        public static string LocationForm_privateCollectionLocationLabel {
            get {
                return ResourceManager.GetString("LocationForm_privateCollectionLocationLabel", resourceCulture);
            }
        }

        public static string LoginDialog_infoLabel {
            get {
                return ResourceManager.GetString("LoginDialog_infoLabel", resourceCulture);
            }
        }

        public static string LoginDialog_invalidLoginLabel {
            get {
                return ResourceManager.GetString("LoginDialog_invalidLoginLabel", resourceCulture);
            }
        }

        public static string LoginDialog_passwordLabel {
            get {
                return ResourceManager.GetString("LoginDialog_passwordLabel", resourceCulture);
            }
        }

        public static string LoginDialog_userNameLabel {
            get {
                return ResourceManager.GetString("LoginDialog_userNameLabel", resourceCulture);
            }
        }

        public static string LookupFullTextDialogEx_acceptButton {
            get {
                return ResourceManager.GetString("LookupFullTextDialogEx_acceptButton", resourceCulture);
            }
        }

        public static string LookupFullTextDialogEx_addURLRadioButton {
            get {
                return ResourceManager.GetString("LookupFullTextDialogEx_addURLRadioButton", resourceCulture);
            }
        }

        public static string LookupFullTextDialogEx_downloadFullTextRadioButton {
            get {
                return ResourceManager.GetString("LookupFullTextDialogEx_downloadFullTextRadioButton", resourceCulture);
            }
        }

        public static string LookupFullTextDialogEx_ezProxyLabel_Login {
            get {
                return ResourceManager.GetString("LookupFullTextDialogEx_ezProxyLabel_Login", resourceCulture);
            }
        }

        public static string LookupFullTextDialogEx_ezProxyLabel_Logout {
            get {
                return ResourceManager.GetString("LookupFullTextDialogEx_ezProxyLabel_Logout", resourceCulture);
            }
        }

        public static string LookupFullTextDialogEx_ezProxyLoginMsgBox {
            get {
                return ResourceManager.GetString("LookupFullTextDialogEx_ezProxyLoginMsgBox", resourceCulture);
            }
        }

        public static string LookupFullTextDialogEx_noReferencesInfoLabel {
            get {
                return ResourceManager.GetString("LookupFullTextDialogEx_noReferencesInfoLabel", resourceCulture);
            }
        }

        public static string LookupFullTextDialogEx_referencesWithAttachmentCheckBox {
            get {
                return ResourceManager.GetString("LookupFullTextDialogEx_referencesWithAttachmentCheckBox", resourceCulture);
            }
        }

        public static string LookupFullTextDialogEx_searchButton {
            get {
                return ResourceManager.GetString("LookupFullTextDialogEx_searchButton", resourceCulture);
            }
        }

        public static string LookupFullTextDialogEx_selectionLabel {
            get {
                return ResourceManager.GetString("LookupFullTextDialogEx_selectionLabel", resourceCulture);
            }
        }

        public static string LookupFullTextDialogEx_titleLabel {
            get {
                return ResourceManager.GetString("LookupFullTextDialogEx_titleLabel", resourceCulture);
            }
        }

        public static string LookupLocationsDialog_allLocationsRadioButton {
            get {
                return ResourceManager.GetString("LookupLocationsDialog_allLocationsRadioButton", resourceCulture);
            }
        }

        public static string LookupLocationsDialog_applyButton {
            get {
                return ResourceManager.GetString("LookupLocationsDialog_applyButton", resourceCulture);
            }
        }

        public static string LookupLocationsDialog_createDummyLocationCheckBox {
            get {
                return ResourceManager.GetString("LookupLocationsDialog_createDummyLocationCheckBox", resourceCulture);
            }
        }

        public static string LookupLocationsDialog_customizeOpacLabel {
            get {
                return ResourceManager.GetString("LookupLocationsDialog_customizeOpacLabel", resourceCulture);
            }
        }

        public static string LookupLocationsDialog_firstLocationRadioButton {
            get {
                return ResourceManager.GetString("LookupLocationsDialog_firstLocationRadioButton", resourceCulture);
            }
        }

        public static string LookupLocationsDialog_opacLabel {
            get {
                return ResourceManager.GetString("LookupLocationsDialog_opacLabel", resourceCulture);
            }
        }

        public static string LookupLocationsDialog_searchButton {
            get {
                return ResourceManager.GetString("LookupLocationsDialog_searchButton", resourceCulture);
            }
        }

        public static string LookupLocationsDialog_selectionLabel {
            get {
                return ResourceManager.GetString("LookupLocationsDialog_selectionLabel", resourceCulture);
            }
        }

        public static string LookupLocationsDialog_titleLabel {
            get {
                return ResourceManager.GetString("LookupLocationsDialog_titleLabel", resourceCulture);
            }
        }

        public static string LookupReferenceIdentifierDialog_addToListButton {
            get {
                return ResourceManager.GetString("LookupReferenceIdentifierDialog_addToListButton", resourceCulture);
            }
        }

        public static string LookupReferenceIdentifierDialog_clipboardRadioButton {
            get {
                return ResourceManager.GetString("LookupReferenceIdentifierDialog_clipboardRadioButton", resourceCulture);
            }
        }

        public static string LookupReferenceIdentifierDialog_fileImportRadioButton {
            get {
                return ResourceManager.GetString("LookupReferenceIdentifierDialog_fileImportRadioButton", resourceCulture);
            }
        }

        public static string LookupReferenceIdentifierDialog_identifierRadioButton {
            get {
                return ResourceManager.GetString("LookupReferenceIdentifierDialog_identifierRadioButton", resourceCulture);
            }
        }

        public static string LookupReferenceIdentifierDialog_importButton {
            get {
                return ResourceManager.GetString("LookupReferenceIdentifierDialog_importButton", resourceCulture);
            }
        }

        public static string LookupReferenceIdentifierDialog_titleLabel {
            get {
                return ResourceManager.GetString("LookupReferenceIdentifierDialog_titleLabel", resourceCulture);
            }
        }

        public static string MacroEditor_infoTabControl_ErrorList {
            get {
                return ResourceManager.GetString("MacroEditor_infoTabControl_ErrorList", resourceCulture);
            }
        }

        public static string MacroEditor_infoTabControl_Output {
            get {
                return ResourceManager.GetString("MacroEditor_infoTabControl_Output", resourceCulture);
            }
        }

        public static string MacroEditor_infoTabControl_Properties {
            get {
                return ResourceManager.GetString("MacroEditor_infoTabControl_Properties", resourceCulture);
            }
        }

        public static string MainForm_abstractLabel {
            get {
                return ResourceManager.GetString("MainForm_abstractLabel", resourceCulture);
            }
        }

        public static string MainForm_addChildReferenceLabel {
            get {
                return ResourceManager.GetString("MainForm_addChildReferenceLabel", resourceCulture);
            }
        }

        public static string MainForm_AiAssistant_BaseUrlNotFoundMessage {
            get {
                return ResourceManager.GetString("MainForm_AiAssistant_BaseUrlNotFoundMessage", resourceCulture);
            }
        }

        public static string MainForm_AiAssistant_CauseNetworkUnavailable {
            get {
                return ResourceManager.GetString("MainForm_AiAssistant_CauseNetworkUnavailable", resourceCulture);
            }
        }

        public static string MainForm_AiAssistant_CauseUserNotLoggedIn {
            get {
                return ResourceManager.GetString("MainForm_AiAssistant_CauseUserNotLoggedIn", resourceCulture);
            }
        }

        public static string MainForm_AiAssistant_LicenseManagerNotAvailable {
            get {
                return ResourceManager.GetString("MainForm_AiAssistant_LicenseManagerNotAvailable", resourceCulture);
            }
        }

        public static string MainForm_AiAssistant_NoValidLicense {
            get {
                return ResourceManager.GetString("MainForm_AiAssistant_NoValidLicense", resourceCulture);
            }
        }

        public static string MainForm_AiAssistant_UserNotLoggedIn {
            get {
                return ResourceManager.GetString("MainForm_AiAssistant_UserNotLoggedIn", resourceCulture);
            }
        }

        public static string MainForm_AiAssistant_CauseUserNotLoggedInAndNetworkUnavailable {
            get {
                return ResourceManager.GetString("MainForm_AiAssistant_CauseUserNotLoggedInAndNetworkUnavailable", resourceCulture);
            }
        }

        public static string MainForm_AiAssistant_FindPapersAttributionLabel {
            get {
                return ResourceManager.GetString("MainForm_AiAssistant_FindPapersAttributionLabel", resourceCulture);
            }
        }

        public static string MainForm_AiAssistant_FindPapersLabel {
            get {
                return ResourceManager.GetString("MainForm_AiAssistant_FindPapersLabel", resourceCulture);
            }
        }

        public static string MainForm_AiAssistant_FindSearchButton {
            get {
                return ResourceManager.GetString("MainForm_AiAssistant_FindSearchButton", resourceCulture);
            }
        }

        public static string MainForm_AiAssistant_FindSearchCheckBox {
            get {
                return ResourceManager.GetString("MainForm_AiAssistant_FindSearchCheckBox", resourceCulture);
            }
        }

        public static string MainForm_AiAssistant_MoreResultsButton {
            get {
                return ResourceManager.GetString("MainForm_AiAssistant_MoreResultsButton", resourceCulture);
            }
        }

        public static string MainForm_AiAssistant_NoResultsLabel {
            get {
                return ResourceManager.GetString("MainForm_AiAssistant_NoResultsLabel", resourceCulture);
            }
        }

        public static string MainForm_AiAssistant_OfflineModeAndLoginMessage {
            get {
                return ResourceManager.GetString("MainForm_AiAssistant_OfflineModeAndLoginMessage", resourceCulture);
            }
        }

        public static string MainForm_AiAssistant_RecordsCountTextLabel {
            get {
                return ResourceManager.GetString("MainForm_AiAssistant_RecordsCountTextLabel", resourceCulture);
            }
        }

        public static string MainForm_AiAssistant_SaveReferencesButton {
            get {
                return ResourceManager.GetString("MainForm_AiAssistant_SaveReferencesButton", resourceCulture);
            }
        }

        public static string MainForm_AiAssistant_TrialUserRestrictionTooltip {
            get {
                return ResourceManager.GetString("MainForm_AiAssistant_TrialUserRestrictionTooltip", resourceCulture);
            }
        }

        public static string MainForm_AiPaperSearch_QueryLabel {
            get {
                return ResourceManager.GetString("MainForm_AiPaperSearch_QueryLabel", resourceCulture);
            }
        }

        public static string MainForm_AiPaperSearch_SearchButton {
            get {
                return ResourceManager.GetString("MainForm_AiPaperSearch_SearchButton", resourceCulture);
            }
        }

        public static string MainForm_AiPaperSearch_AddToProjectButton {
            get {
                return ResourceManager.GetString("MainForm_AiPaperSearch_AddToProjectButton", resourceCulture);
            }
        }

        public static string MainForm_AiPaperSearch_RelevanceLabel {
            get {
                return ResourceManager.GetString("MainForm_AiPaperSearch_RelevanceLabel", resourceCulture);
            }
        }

        public static string MainForm_AiPaperSearch_AlreadyInProjectCardLabel {
            get {
                return ResourceManager.GetString("MainForm_AiPaperSearch_AlreadyInProjectCardLabel", resourceCulture);
            }
        }

        public static string MainForm_AiPaperSearch_LowerConfidenceBadge {
            get {
                return ResourceManager.GetString("MainForm_AiPaperSearch_LowerConfidenceBadge", resourceCulture);
            }
        }

        public static string MainForm_AiPaperSearch_CountsLine {
            get {
                return ResourceManager.GetString("MainForm_AiPaperSearch_CountsLine", resourceCulture);
            }
        }

        public static string MainForm_AiPaperSearch_SearchedUsingFormat {
            get {
                return ResourceManager.GetString("MainForm_AiPaperSearch_SearchedUsingFormat", resourceCulture);
            }
        }

        public static string MainForm_categoriesLabel {
            get {
                return ResourceManager.GetString("MainForm_categoriesLabel", resourceCulture);
            }
        }

        public static string MainForm_customizeOverviewLabel {
            get {
                return ResourceManager.GetString("MainForm_customizeOverviewLabel", resourceCulture);
            }
        }

        public static string MainForm_entityLinksTitleLabel {
            get {
                return ResourceManager.GetString("MainForm_entityLinksTitleLabel", resourceCulture);
            }
        }

        public static string MainForm_evaluationLabel {
            get {
                return ResourceManager.GetString("MainForm_evaluationLabel", resourceCulture);
            }
        }

        public static string MainForm_groupsLabel {
            get {
                return ResourceManager.GetString("MainForm_groupsLabel", resourceCulture);
            }
        }

        public static string MainForm_HeadingLabel_TaskPlannerSpecialTaskItems {
            get {
                return ResourceManager.GetString("MainForm_HeadingLabel_TaskPlannerSpecialTaskItems", resourceCulture);
            }
        }

        public static string MainForm_keywordsLabel {
            get {
                return ResourceManager.GetString("MainForm_keywordsLabel", resourceCulture);
            }
        }

        public static string MainForm_locationsLabel {
            get {
                return ResourceManager.GetString("MainForm_locationsLabel", resourceCulture);
            }
        }

        public static string MainForm_parentReferenceLabel {
            get {
                return ResourceManager.GetString("MainForm_parentReferenceLabel", resourceCulture);
            }
        }

        public static string MainForm_parentReferenceLocationsLabel {
            get {
                return ResourceManager.GetString("MainForm_parentReferenceLocationsLabel", resourceCulture);
            }
        }

        public static string MainForm_ReferencesTabControl_Content {
            get {
                return ResourceManager.GetString("MainForm_ReferencesTabControl_Content", resourceCulture);
            }
        }

        public static string MainForm_ReferencesTabControl_Context {
            get {
                return ResourceManager.GetString("MainForm_ReferencesTabControl_Context", resourceCulture);
            }
        }

        public static string MainForm_ReferencesTabControl_Overview {
            get {
                return ResourceManager.GetString("MainForm_ReferencesTabControl_Overview", resourceCulture);
            }
        }

        public static string MainForm_ReferencesTabControl_Quotations {
            get {
                return ResourceManager.GetString("MainForm_ReferencesTabControl_Quotations", resourceCulture);
            }
        }

        public static string MainForm_ReferencesTabControl_Reference {
            get {
                return ResourceManager.GetString("MainForm_ReferencesTabControl_Reference", resourceCulture);
            }
        }

        public static string MainForm_ReferencesTabControl_TasksAndLocations {
            get {
                return ResourceManager.GetString("MainForm_ReferencesTabControl_TasksAndLocations", resourceCulture);
            }
        }

        public static string MainForm_referenceTypeLabelLabel {
            get {
                return ResourceManager.GetString("MainForm_referenceTypeLabelLabel", resourceCulture);
            }
        }

        public static string MainForm_showMoreFieldsLabel {
            get {
                return ResourceManager.GetString("MainForm_showMoreFieldsLabel", resourceCulture);
            }
        }

        public static string MainForm_sourceEntityLinksTitleLabel {
            get {
                return ResourceManager.GetString("MainForm_sourceEntityLinksTitleLabel", resourceCulture);
            }
        }

        public static string MainForm_StatusBarPanel_ModificationInfo {
            get {
                return ResourceManager.GetString("MainForm_StatusBarPanel_ModificationInfo", resourceCulture);
            }
        }

        public static string MainForm_StatusBarPanel_ModificationInfoReadOnly {
            get {
                return ResourceManager.GetString("MainForm_StatusBarPanel_ModificationInfoReadOnly", resourceCulture);
            }
        }

        public static string MainForm_tableOfContentsLabel {
            get {
                return ResourceManager.GetString("MainForm_tableOfContentsLabel", resourceCulture);
            }
        }

        public static string MainForm_targetEntityLinksTitleLabel {
            get {
                return ResourceManager.GetString("MainForm_targetEntityLinksTitleLabel", resourceCulture);
            }
        }

        public static string MainForm_TaskPlanner_CurrentTasks_ToolTipText {
            get {
                return ResourceManager.GetString("MainForm_TaskPlanner_CurrentTasks_ToolTipText", resourceCulture);
            }
        }

        public static string MainForm_TaskPlanner_CurrentTasks_ToolTipTitle {
            get {
                return ResourceManager.GetString("MainForm_TaskPlanner_CurrentTasks_ToolTipTitle", resourceCulture);
            }
        }

        public static string MainForm_TaskPlanner_ImportantTasks_ToolTipText {
            get {
                return ResourceManager.GetString("MainForm_TaskPlanner_ImportantTasks_ToolTipText", resourceCulture);
            }
        }

        public static string MainForm_TaskPlanner_ImportantTasks_ToolTipTitle {
            get {
                return ResourceManager.GetString("MainForm_TaskPlanner_ImportantTasks_ToolTipTitle", resourceCulture);
            }
        }

        public static string MainForm_TaskPlanner_ProjectTasks_ToolTipText {
            get {
                return ResourceManager.GetString("MainForm_TaskPlanner_ProjectTasks_ToolTipText", resourceCulture);
            }
        }

        public static string MainForm_TaskPlanner_ProjectTasks_ToolTipTitle {
            get {
                return ResourceManager.GetString("MainForm_TaskPlanner_ProjectTasks_ToolTipTitle", resourceCulture);
            }
        }

        public static string MainForm_taskPlannerAdvancedSelectionHideDoneTasksCheckBox {
            get {
                return ResourceManager.GetString("MainForm_taskPlannerAdvancedSelectionHideDoneTasksCheckBox", resourceCulture);
            }
        }

        public static string MainForm_taskPlannerAssignedOnLabel {
            get {
                return ResourceManager.GetString("MainForm_taskPlannerAssignedOnLabel", resourceCulture);
            }
        }

        public static string MainForm_taskPlannerAssignedToGroupLabel {
            get {
                return ResourceManager.GetString("MainForm_taskPlannerAssignedToGroupLabel", resourceCulture);
            }
        }

        public static string MainForm_taskPlannerAssignedToLabel {
            get {
                return ResourceManager.GetString("MainForm_taskPlannerAssignedToLabel", resourceCulture);
            }
        }

        public static string MainForm_taskPlannerCreatedByLabel {
            get {
                return ResourceManager.GetString("MainForm_taskPlannerCreatedByLabel", resourceCulture);
            }
        }

        public static string MainForm_taskPlannerCreatedByOnGroupLabel {
            get {
                return ResourceManager.GetString("MainForm_taskPlannerCreatedByOnGroupLabel", resourceCulture);
            }
        }

        public static string MainForm_taskPlannerCreatedOnLabel {
            get {
                return ResourceManager.GetString("MainForm_taskPlannerCreatedOnLabel", resourceCulture);
            }
        }

        public static string MainForm_TaskPlannerGrid_ColumnHeader_LibraryLocations {
            get {
                return ResourceManager.GetString("MainForm_TaskPlannerGrid_ColumnHeader_LibraryLocations", resourceCulture);
            }
        }

        public static string MainForm_TaskPlannerGrid_ColumnHeader_ShortTitle {
            get {
                return ResourceManager.GetString("MainForm_TaskPlannerGrid_ColumnHeader_ShortTitle", resourceCulture);
            }
        }

        public static string MainForm_taskPlannerModifiedByLabel {
            get {
                return ResourceManager.GetString("MainForm_taskPlannerModifiedByLabel", resourceCulture);
            }
        }

        public static string MainForm_taskPlannerModifiedByOnGroupLabel {
            get {
                return ResourceManager.GetString("MainForm_taskPlannerModifiedByOnGroupLabel", resourceCulture);
            }
        }

        public static string MainForm_taskPlannerModifiedOnLabel {
            get {
                return ResourceManager.GetString("MainForm_taskPlannerModifiedOnLabel", resourceCulture);
            }
        }

        public static string MainForm_taskPlannerQuickSelectionHideDoneTasksCheckBox {
            get {
                return ResourceManager.GetString("MainForm_taskPlannerQuickSelectionHideDoneTasksCheckBox", resourceCulture);
            }
        }

        public static string MainForm_taskPlannerSavedSearchesTitleLabel {
            get {
                return ResourceManager.GetString("MainForm_taskPlannerSavedSearchesTitleLabel", resourceCulture);
            }
        }

        public static string MainForm_taskPlannerSaveSearchLinkLabel {
            get {
                return ResourceManager.GetString("MainForm_taskPlannerSaveSearchLinkLabel", resourceCulture);
            }
        }

        public static string MainForm_taskPlannerStandardSearchesTitleLabel {
            get {
                return ResourceManager.GetString("MainForm_taskPlannerStandardSearchesTitleLabel", resourceCulture);
            }
        }

        public static string MainForm_taskPlanningSavedSearchesTitleLabel {
            get {
                return ResourceManager.GetString("MainForm_taskPlanningSavedSearchesTitleLabel", resourceCulture);
            }
        }

        public static string MainForm_tasksLabel {
            get {
                return ResourceManager.GetString("MainForm_tasksLabel", resourceCulture);
            }
        }

        public static string MainForm_textLinksLabel {
            get {
                return ResourceManager.GetString("MainForm_textLinksLabel", resourceCulture);
            }
        }

        public static string MainFormLayoutInputBox_NameLabel {
            get {
                return ResourceManager.GetString("MainFormLayoutInputBox_NameLabel", resourceCulture);
            }
        }

        public static string MassReferenceIdentifierDownloadDialog_applyIsbnButton {
            get {
                return ResourceManager.GetString("MassReferenceIdentifierDownloadDialog_applyIsbnButton", resourceCulture);
            }
        }

        public static string MassReferenceIdentifierDownloadDialog_clipboardRadioButton {
            get {
                return ResourceManager.GetString("MassReferenceIdentifierDownloadDialog_clipboardRadioButton", resourceCulture);
            }
        }

        public static string MassReferenceIdentifierDownloadDialog_customizeOpacLabel {
            get {
                return ResourceManager.GetString("MassReferenceIdentifierDownloadDialog_customizeOpacLabel", resourceCulture);
            }
        }

        public static string MassReferenceIdentifierDownloadDialog_fileImportRadioButton {
            get {
                return ResourceManager.GetString("MassReferenceIdentifierDownloadDialog_fileImportRadioButton", resourceCulture);
            }
        }

        public static string MassReferenceIdentifierDownloadDialog_importButton {
            get {
                return ResourceManager.GetString("MassReferenceIdentifierDownloadDialog_importButton", resourceCulture);
            }
        }

        public static string MassReferenceIdentifierDownloadDialog_isbnTextRadioButton {
            get {
                return ResourceManager.GetString("MassReferenceIdentifierDownloadDialog_isbnTextRadioButton", resourceCulture);
            }
        }

        public static string MassReferenceIdentifierDownloadDialog_opacLabel {
            get {
                return ResourceManager.GetString("MassReferenceIdentifierDownloadDialog_opacLabel", resourceCulture);
            }
        }

        public static string MassReferenceIdentifierDownloadDialog_searchButton {
            get {
                return ResourceManager.GetString("MassReferenceIdentifierDownloadDialog_searchButton", resourceCulture);
            }
        }

        public static string MathEditorForm_acceptButton {
            get {
                return ResourceManager.GetString("MathEditorForm_acceptButton", resourceCulture);
            }
        }

        public static string MathEditorForm_FileExit {
            get {
                return ResourceManager.GetString("MathEditorForm_FileExit", resourceCulture);
            }
        }

        public static string MergeItemsDialog_mergeCategoriesInformationLabel {
            get {
                return ResourceManager.GetString("MergeItemsDialog_mergeCategoriesInformationLabel", resourceCulture);
            }
        }

        public static string MergeItemsDialog_mergeToLabel {
            get {
                return ResourceManager.GetString("MergeItemsDialog_mergeToLabel", resourceCulture);
            }
        }

        public static string MergeItemsDialog_titleLabel {
            get {
                return ResourceManager.GetString("MergeItemsDialog_titleLabel", resourceCulture);
            }
        }

        public static string ModificationInfoForm_modificationsLabel {
            get {
                return ResourceManager.GetString("ModificationInfoForm_modificationsLabel", resourceCulture);
            }
        }

        public static string ModificationInfoForm_ModifiedBy {
            get {
                return ResourceManager.GetString("ModificationInfoForm_ModifiedBy", resourceCulture);
            }
        }

        public static string ModificationInfoForm_teamInfoLabel {
            get {
                return ResourceManager.GetString("ModificationInfoForm_teamInfoLabel", resourceCulture);
            }
        }

        public static string MoreFields {
            get {
                return ResourceManager.GetString("MoreFields", resourceCulture);
            }
        }

        public static string nameLabel {
            get {
                return ResourceManager.GetString("nameLabel", resourceCulture);
            }
        }

        public static string NamePlaceholder {
            get {
                return ResourceManager.GetString("NamePlaceholder", resourceCulture);
            }
        }

        public static string NavigationBar_ExportPrint {
            get {
                return ResourceManager.GetString("NavigationBar_ExportPrint", resourceCulture);
            }
        }

        public static string NavigationBar_Import {
            get {
                return ResourceManager.GetString("NavigationBar_Import", resourceCulture);
            }
        }

        public static string NavigationBar_Knowledge {
            get {
                return ResourceManager.GetString("NavigationBar_Knowledge", resourceCulture);
            }
        }

        public static string NavigationBar_References {
            get {
                return ResourceManager.GetString("NavigationBar_References", resourceCulture);
            }
        }

        public static string NavigationBar_Tasks {
            get {
                return ResourceManager.GetString("NavigationBar_Tasks", resourceCulture);
            }
        }

        public static string NavigationBar_Texts {
            get {
                return ResourceManager.GetString("NavigationBar_Texts", resourceCulture);
            }
        }

        public static string NavigationControl_knowledgeButton {
            get {
                return ResourceManager.GetString("NavigationControl_knowledgeButton", resourceCulture);
            }
        }

        public static string NavigationControl_referencesButton {
            get {
                return ResourceManager.GetString("NavigationControl_referencesButton", resourceCulture);
            }
        }

        public static string NavigationControl_tasksButton {
            get {
                return ResourceManager.GetString("NavigationControl_tasksButton", resourceCulture);
            }
        }

        public static string NavigationPaneCollapsedGroupArea_ToolTipText_AiAssistant {
            get {
                return ResourceManager.GetString("NavigationPaneCollapsedGroupArea_ToolTipText_AiAssistant", resourceCulture);
            }
        }

        public static string NavigationPaneCollapsedGroupArea_ToolTipText_KnowledgeOrganizer_Categories {
            get {
                return ResourceManager.GetString("NavigationPaneCollapsedGroupArea_ToolTipText_KnowledgeOrganizer_Categories", resourceCulture);
            }
        }

        public static string NavigationPaneCollapsedGroupArea_ToolTipText_KnowledgeOrganizer_Groups {
            get {
                return ResourceManager.GetString("NavigationPaneCollapsedGroupArea_ToolTipText_KnowledgeOrganizer_Groups", resourceCulture);
            }
        }

        public static string NavigationPaneCollapsedGroupArea_ToolTipText_KnowledgeOrganizer_Keywords {
            get {
                return ResourceManager.GetString("NavigationPaneCollapsedGroupArea_ToolTipText_KnowledgeOrganizer_Keywords", resourceCulture);
            }
        }

        public static string NavigationPaneCollapsedGroupArea_ToolTipText_ReferenceEditor {
            get {
                return ResourceManager.GetString("NavigationPaneCollapsedGroupArea_ToolTipText_ReferenceEditor", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
