namespace ZenlaNia.Resources {
    public partial class ControlTexts {
        
        public static string CreateCompilationByKeywordDialog_currentKeywordRadioButton {
            get {
                return ResourceManager.GetString("CreateCompilationByKeywordDialog_currentKeywordRadioButton", resourceCulture);
            }
        }
        
        public static string CreateCompilationByKeywordDialog_currentKeywordRadioButton_NoKeywords {
            get {
                return ResourceManager.GetString("CreateCompilationByKeywordDialog_currentKeywordRadioButton_NoKeywords", resourceCulture);
            }
        }
        
        public static string CreateCompilationByKeywordDialog_includeItemsTitleLabel {
            get {
                return ResourceManager.GetString("CreateCompilationByKeywordDialog_includeItemsTitleLabel", resourceCulture);
            }
        }
        
        public static string CreateCompilationDialog_allRadioButton {
            get {
                return ResourceManager.GetString("CreateCompilationDialog_allRadioButton", resourceCulture);
            }
        }
        
        public static string CreateCompilationDialog_compositionTitleLabel {
            get {
                return ResourceManager.GetString("CreateCompilationDialog_compositionTitleLabel", resourceCulture);
            }
        }
        
        public static string CreateCompilationDialog_currentCategoryIncludingSubcategoriesRadioButton {
            get {
                return ResourceManager.GetString("CreateCompilationDialog_currentCategoryIncludingSubcategoriesRadioButton", resourceCulture);
            }
        }
        
        public static string CreateCompilationDialog_currentCategoryRadioButton {
            get {
                return ResourceManager.GetString("CreateCompilationDialog_currentCategoryRadioButton", resourceCulture);
            }
        }
        
        public static string CreateCompilationDialog_currentCategoryRadioButton_NoCategories {
            get {
                return ResourceManager.GetString("CreateCompilationDialog_currentCategoryRadioButton_NoCategories", resourceCulture);
            }
        }
        
        public static string CreateCompilationDialog_filteredRadioButton {
            get {
                return ResourceManager.GetString("CreateCompilationDialog_filteredRadioButton", resourceCulture);
            }
        }
        
        public static string CreateCompilationDialog_includeCoreStatementCheckBox {
            get {
                return ResourceManager.GetString("CreateCompilationDialog_includeCoreStatementCheckBox", resourceCulture);
            }
        }
        
        public static string CreateCompilationDialog_includeEmptyCategoriesCheckBox {
            get {
                return ResourceManager.GetString("CreateCompilationDialog_includeEmptyCategoriesCheckBox", resourceCulture);
            }
        }
        
        public static string CreateCompilationDialog_includeItemsTitleLabel {
            get {
                return ResourceManager.GetString("CreateCompilationDialog_includeItemsTitleLabel", resourceCulture);
            }
        }
        
        public static string CreateCompilationDialog_optionsLabel {
            get {
                return ResourceManager.GetString("CreateCompilationDialog_optionsLabel", resourceCulture);
            }
        }
        
        public static string CreateCompilationDialog_resampleImagesInRtfCheckBox {
            get {
                return ResourceManager.GetString("CreateCompilationDialog_resampleImagesInRtfCheckBox", resourceCulture);
            }
        }
        
        public static string CreateCompilationDialog_SelectedRadioButton_Quotation {
            get {
                return ResourceManager.GetString("CreateCompilationDialog_SelectedRadioButton_Quotation", resourceCulture);
            }
        }
        
        public static string CreateCompilationDialog_SelectedRadioButton_SelectedNone {
            get {
                return ResourceManager.GetString("CreateCompilationDialog_SelectedRadioButton_SelectedNone", resourceCulture);
            }
        }
        
        public static string CreateCompilationDialog_SelectedRadioButton_SelectedPlural {
            get {
                return ResourceManager.GetString("CreateCompilationDialog_SelectedRadioButton_SelectedPlural", resourceCulture);
            }
        }
        
        public static string CreateCompilationDialog_SelectedRadioButton_Subheading {
            get {
                return ResourceManager.GetString("CreateCompilationDialog_SelectedRadioButton_Subheading", resourceCulture);
            }
        }
        
        public static string CreateCompilationDialog_SelectedRadioButton_Thought {
            get {
                return ResourceManager.GetString("CreateCompilationDialog_SelectedRadioButton_Thought", resourceCulture);
            }
        }
        
        public static string CreatedByModifiedByForm_addTaskLabel {
            get {
                return ResourceManager.GetString("CreatedByModifiedByForm_addTaskLabel", resourceCulture);
            }
        }
        
        public static string CreatedByModifiedByForm_createdByLabel {
            get {
                return ResourceManager.GetString("CreatedByModifiedByForm_createdByLabel", resourceCulture);
            }
        }
        
        public static string CreatedByModifiedByForm_modifiedByLabel {
            get {
                return ResourceManager.GetString("CreatedByModifiedByForm_modifiedByLabel", resourceCulture);
            }
        }
        
        public static string CreatedByModifiedByForm_openChatWindowLabel {
            get {
                return ResourceManager.GetString("CreatedByModifiedByForm_openChatWindowLabel", resourceCulture);
            }
        }
        
        public static string CreatedByModifiedByForm_sendEmailLabel {
            get {
                return ResourceManager.GetString("CreatedByModifiedByForm_sendEmailLabel", resourceCulture);
            }
        }
        
        public static string CreateProjectDialog_folderLabel {
            get {
                return ResourceManager.GetString("CreateProjectDialog_folderLabel", resourceCulture);
            }
        }
        
        public static string CreateProjectDialog_nameLabel {
            get {
                return ResourceManager.GetString("CreateProjectDialog_nameLabel", resourceCulture);
            }
        }
        
        public static string CreateProjectDialog_openAfterSavingCheckBox {
            get {
                return ResourceManager.GetString("CreateProjectDialog_openAfterSavingCheckBox", resourceCulture);
            }
        }
        
        public static string CreateProjectDialog_progressiveDisclosureLabel {
            get {
                return ResourceManager.GetString("CreateProjectDialog_progressiveDisclosureLabel", resourceCulture);
            }
        }
        
        public static string CreateProjectDialog_progressiveDisclosureLabel_LinkText {
            get {
                return ResourceManager.GetString("CreateProjectDialog_progressiveDisclosureLabel_LinkText", resourceCulture);
            }
        }
        
        public static string CreateProjectDialog_titleLabel_ConvertC2Project {
            get {
                return ResourceManager.GetString("CreateProjectDialog_titleLabel_ConvertC2Project", resourceCulture);
            }
        }
        
        public static string CreateProjectDialog_titleLabel_NewProject {
            get {
                return ResourceManager.GetString("CreateProjectDialog_titleLabel_NewProject", resourceCulture);
            }
        }
        
        public static string CreateProjectDialog_titleLabel_SaveProjectAsNewDesktopLocalProject {
            get {
                return ResourceManager.GetString("CreateProjectDialog_titleLabel_SaveProjectAsNewDesktopLocalProject", resourceCulture);
            }
        }
        
        public static string CreateProjectDialog_titleLabel_SaveProjectAsNewDesktopLocalProject_Progress {
            get {
                return ResourceManager.GetString("CreateProjectDialog_titleLabel_SaveProjectAsNewDesktopLocalProject_Progress", resourceCulture);
            }
        }
        
        public static string CreateProjectDialogEx_cloudProjectDescriptionLabel {
            get {
                return ResourceManager.GetString("CreateProjectDialogEx_cloudProjectDescriptionLabel", resourceCulture);
            }
        }
        
        public static string CreateProjectDialogEx_cloudProjectDescriptionLabel_Disabled {
            get {
                return ResourceManager.GetString("CreateProjectDialogEx_cloudProjectDescriptionLabel_Disabled", resourceCulture);
            }
        }
        
        public static string CreateProjectDialogEx_cloudProjectShareProjectCheckBox {
            get {
                return ResourceManager.GetString("CreateProjectDialogEx_cloudProjectShareProjectCheckBox", resourceCulture);
            }
        }
        
        public static string CreateProjectDialogEx_cloudProjectShareProjectLabel {
            get {
                return ResourceManager.GetString("CreateProjectDialogEx_cloudProjectShareProjectLabel", resourceCulture);
            }
        }
        
        public static string CreateProjectDialogEx_cloudProjectTitleLabel {
            get {
                return ResourceManager.GetString("CreateProjectDialogEx_cloudProjectTitleLabel", resourceCulture);
            }
        }
        
        public static string CreateProjectDialogEx_cloudProjectTitleLabel_Recommended {
            get {
                return ResourceManager.GetString("CreateProjectDialogEx_cloudProjectTitleLabel_Recommended", resourceCulture);
            }
        }
        
        public static string CreateProjectDialogEx_sqliteProjectDescriptionLabel {
            get {
                return ResourceManager.GetString("CreateProjectDialogEx_sqliteProjectDescriptionLabel", resourceCulture);
            }
        }
        
        public static string CreateProjectDialogEx_sqliteProjectDescriptionLabel_Disabled {
            get {
                return ResourceManager.GetString("CreateProjectDialogEx_sqliteProjectDescriptionLabel_Disabled", resourceCulture);
            }
        }
        
        public static string CreateProjectDialogEx_sqliteProjectFolderLabel {
            get {
                return ResourceManager.GetString("CreateProjectDialogEx_sqliteProjectFolderLabel", resourceCulture);
            }
        }
        
        public static string CreateProjectDialogEx_sqliteProjectTitleLabel {
            get {
                return ResourceManager.GetString("CreateProjectDialogEx_sqliteProjectTitleLabel", resourceCulture);
            }
        }
        
        public static string CreateProjectDialogEx_sqlServerProjectDescriptionLabel {
            get {
                return ResourceManager.GetString("CreateProjectDialogEx_sqlServerProjectDescriptionLabel", resourceCulture);
            }
        }
        
        public static string CreateProjectDialogEx_sqlServerProjectDescriptionLabel_Selected {
            get {
                return ResourceManager.GetString("CreateProjectDialogEx_sqlServerProjectDescriptionLabel_Selected", resourceCulture);
            }
        }
        
        public static string CreateProjectDialogEx_sqlServerProjectTitleLabel {
            get {
                return ResourceManager.GetString("CreateProjectDialogEx_sqlServerProjectTitleLabel", resourceCulture);
            }
        }
        
        public static string CreateTaskListDialog_allRadioButton {
            get {
                return ResourceManager.GetString("CreateTaskListDialog_allRadioButton", resourceCulture);
            }
        }
        
        public static string CreateTaskListDialog_selectionLabel {
            get {
                return ResourceManager.GetString("CreateTaskListDialog_selectionLabel", resourceCulture);
            }
        }
        
        public static string CriteriaAdvanced {
            get {
                return ResourceManager.GetString("CriteriaAdvanced", resourceCulture);
            }
        }
        
        public static string CriteriaAdvanced_Attachments {
            get {
                return ResourceManager.GetString("CriteriaAdvanced_Attachments", resourceCulture);
            }
        }
        
        public static string CriteriaAdvanced_CheckedOriginalSource {
            get {
                return ResourceManager.GetString("CriteriaAdvanced_CheckedOriginalSource", resourceCulture);
            }
        }
        
        public static string CriteriaAdvanced_Invert {
            get {
                return ResourceManager.GetString("CriteriaAdvanced_Invert", resourceCulture);
            }
        }
        
        public static string CriteriaApplyReferencesCriteria {
            get {
                return ResourceManager.GetString("CriteriaApplyReferencesCriteria", resourceCulture);
            }
        }
        
        public static string CriteriaCategories {
            get {
                return ResourceManager.GetString("CriteriaCategories", resourceCulture);
            }
        }
        
        public static string CriteriaChangeReferenceCriteria {
            get {
                return ResourceManager.GetString("CriteriaChangeReferenceCriteria", resourceCulture);
            }
        }
        
        public static string CriteriaCurrentReferenceCriteria {
            get {
                return ResourceManager.GetString("CriteriaCurrentReferenceCriteria", resourceCulture);
            }
        }
        
        public static string CriteriaKeywords {
            get {
                return ResourceManager.GetString("CriteriaKeywords", resourceCulture);
            }
        }
        
        public static string CriteriaMarks {
            get {
                return ResourceManager.GetString("CriteriaMarks", resourceCulture);
            }
        }
        
        public static string CriteriaMarks_Blue {
            get {
                return ResourceManager.GetString("CriteriaMarks_Blue", resourceCulture);
            }
        }
        
        public static string CriteriaMarks_NoMarks {
            get {
                return ResourceManager.GetString("CriteriaMarks_NoMarks", resourceCulture);
            }
        }
        
        public static string CriteriaMarks_Red {
            get {
                return ResourceManager.GetString("CriteriaMarks_Red", resourceCulture);
            }
        }
        
        public static string CriteriaMarks_RedAndBlue {
            get {
                return ResourceManager.GetString("CriteriaMarks_RedAndBlue", resourceCulture);
            }
        }
        
        public static string CriteriaPeople {
            get {
                return ResourceManager.GetString("CriteriaPeople", resourceCulture);
            }
        }
        
        public static string CriteriaPeriodicals {
            get {
                return ResourceManager.GetString("CriteriaPeriodicals", resourceCulture);
            }
        }
        
        public static string CriteriaRating {
            get {
                return ResourceManager.GetString("CriteriaRating", resourceCulture);
            }
        }
        
        public static string CriteriaRating_WithoutWrittenEvaluation {
            get {
                return ResourceManager.GetString("CriteriaRating_WithoutWrittenEvaluation", resourceCulture);
            }
        }
        
        public static string CriteriaRating_WithWrittenEvaluation {
            get {
                return ResourceManager.GetString("CriteriaRating_WithWrittenEvaluation", resourceCulture);
            }
        }
        
        public static string CriteriaReferenceType {
            get {
                return ResourceManager.GetString("CriteriaReferenceType", resourceCulture);
            }
        }
        
        public static string Criterias_ApplyButton {
            get {
                return ResourceManager.GetString("Criterias_ApplyButton", resourceCulture);
            }
        }
        
        public static string Criterias_CancelButton {
            get {
                return ResourceManager.GetString("Criterias_CancelButton", resourceCulture);
            }
        }
        
        public static string CriteriaSelected {
            get {
                return ResourceManager.GetString("CriteriaSelected", resourceCulture);
            }
        }
        
        public static string CriteriaSeriesTitle {
            get {
                return ResourceManager.GetString("CriteriaSeriesTitle", resourceCulture);
            }
        }
        
        public static string CriteriasTitle {
            get {
                return ResourceManager.GetString("CriteriasTitle", resourceCulture);
            }
        }
        
        public static string CriteriaTasks {
            get {
                return ResourceManager.GetString("CriteriaTasks", resourceCulture);
            }
        }
        
        public static string CriteriaThoughts {
            get {
                return ResourceManager.GetString("CriteriaThoughts", resourceCulture);
            }
        }
        
        public static string CriteriaYear {
            get {
                return ResourceManager.GetString("CriteriaYear", resourceCulture);
            }
        }
        
        public static string CriteriaYear_From {
            get {
                return ResourceManager.GetString("CriteriaYear_From", resourceCulture);
            }
        }
        
        public static string CriteriaYear_To {
            get {
                return ResourceManager.GetString("CriteriaYear_To", resourceCulture);
            }
        }
        
        public static string CustomFieldDialog_compareTypeLabel {
            get {
                return ResourceManager.GetString("CustomFieldDialog_compareTypeLabel", resourceCulture);
            }
        }
        
        public static string CustomFieldDialog_defaultValueLabel {
            get {
                return ResourceManager.GetString("CustomFieldDialog_defaultValueLabel", resourceCulture);
            }
        }
        
        public static string CustomFieldDialog_nameLabel {
            get {
                return ResourceManager.GetString("CustomFieldDialog_nameLabel", resourceCulture);
            }
        }
        
        public static string CustomFieldDialog_showAsDropDownCheckBox {
            get {
                return ResourceManager.GetString("CustomFieldDialog_showAsDropDownCheckBox", resourceCulture);
            }
        }
        
        public static string DataExchangePropertyConfigurationDialog_deleteButton {
            get {
                return ResourceManager.GetString("DataExchangePropertyConfigurationDialog_deleteButton", resourceCulture);
            }
        }
        
        public static string DataExchangePropertyConfigurationDialog_Name {
            get {
                return ResourceManager.GetString("DataExchangePropertyConfigurationDialog_Name", resourceCulture);
            }
        }
        
        public static string DataExchangePropertyConfigurationDialog_renameButton {
            get {
                return ResourceManager.GetString("DataExchangePropertyConfigurationDialog_renameButton", resourceCulture);
            }
        }
        
        public static string DateTimeFormatDialog_formatStringLabel {
            get {
                return ResourceManager.GetString("DateTimeFormatDialog_formatStringLabel", resourceCulture);
            }
        }
        
        public static string DateTimeFormatDialog_previewCaptionLabel {
            get {
                return ResourceManager.GetString("DateTimeFormatDialog_previewCaptionLabel", resourceCulture);
            }
        }
        
        public static string DbServerConnectionDialog_connectionStringInfoEditor {
            get {
                return ResourceManager.GetString("DbServerConnectionDialog_connectionStringInfoEditor", resourceCulture);
            }
        }
        
        public static string DbServerConnectionDialog_licenseLabel {
            get {
                return ResourceManager.GetString("DbServerConnectionDialog_licenseLabel", resourceCulture);
            }
        }
        
        public static string DbServerConnectionDialog_projectsLabel {
            get {
                return ResourceManager.GetString("DbServerConnectionDialog_projectsLabel", resourceCulture);
            }
        }
        
        public static string DbServerConnectionDialog_showCurrentUsersLabel {
            get {
                return ResourceManager.GetString("DbServerConnectionDialog_showCurrentUsersLabel", resourceCulture);
            }
        }
        
        public static string DbServerConnectionDialog_testConnectionButton {
            get {
                return ResourceManager.GetString("DbServerConnectionDialog_testConnectionButton", resourceCulture);
            }
        }
        
        public static string DbServerConnectionDialog_testConnectionSucceededLabel {
            get {
                return ResourceManager.GetString("DbServerConnectionDialog_testConnectionSucceededLabel", resourceCulture);
            }
        }
        
        public static string DbServerConnectionDialog_titleLabel {
            get {
                return ResourceManager.GetString("DbServerConnectionDialog_titleLabel", resourceCulture);
            }
        }
        
        public static string DbServerConnectionDialog_usersLabel {
            get {
                return ResourceManager.GetString("DbServerConnectionDialog_usersLabel", resourceCulture);
            }
        }
        
        public static string DbServerCurrentUsersDialog_ProjectColumnHeaderText {
            get {
                return ResourceManager.GetString("DbServerCurrentUsersDialog_ProjectColumnHeaderText", resourceCulture);
            }
        }
        
        public static string DbServerCurrentUsersDialog_titleLabel {
            get {
                return ResourceManager.GetString("DbServerCurrentUsersDialog_titleLabel", resourceCulture);
            }
        }
        
        public static string DbServerCurrentUsersDialog_UserIdColumnHeaderText {
            get {
                return ResourceManager.GetString("DbServerCurrentUsersDialog_UserIdColumnHeaderText", resourceCulture);
            }
        }
        
        public static string DbServerManager_Licenses {
            get {
                return ResourceManager.GetString("DbServerManager_Licenses", resourceCulture);
            }
        }
        
        public static string DbServerManager_Licensing {
            get {
                return ResourceManager.GetString("DbServerManager_Licensing", resourceCulture);
            }
        }
        
        public static string DbServerManager_Name {
            get {
                return ResourceManager.GetString("DbServerManager_Name", resourceCulture);
            }
        }
        
        public static string DbServerProjectOnServer {
            get {
                return ResourceManager.GetString("DbServerProjectOnServer", resourceCulture);
            }
        }
        
        public static string DeleteButton {
            get {
                return ResourceManager.GetString("DeleteButton", resourceCulture);
            }
        }
        
        public static string DeleteButtonEllipsis {
            get {
                return ResourceManager.GetString("DeleteButtonEllipsis", resourceCulture);
            }
        }
        
        public static string DesktopAlert_Caption_Error {
            get {
                return ResourceManager.GetString("DesktopAlert_Caption_Error", resourceCulture);
            }
        }
        
        public static string DesktopAlert_ClipboardError_Caption {
            get {
                return ResourceManager.GetString("DesktopAlert_ClipboardError_Caption", resourceCulture);
            }
        }
        
        public static string DesktopAlert_Footer_CreateEMail {
            get {
                return ResourceManager.GetString("DesktopAlert_Footer_CreateEMail", resourceCulture);
            }
        }
        
        public static string DetailsText {
            get {
                return ResourceManager.GetString("DetailsText", resourceCulture);
            }
        }
        
        public static string DirectImportDialog_openFileDialogButton {
            get {
                return ResourceManager.GetString("DirectImportDialog_openFileDialogButton", resourceCulture);
            }
        }
        
        public static string DirectImportDialog_titleLabel {
            get {
                return ResourceManager.GetString("DirectImportDialog_titleLabel", resourceCulture);
            }
        }
        
        public static string DocumentSearchPlaceholder {
            get {
                return ResourceManager.GetString("DocumentSearchPlaceholder", resourceCulture);
            }
        }
        
        public static string EditBuildCitationStyleWarningMsgBox_Description {
            get {
                return ResourceManager.GetString("EditBuildCitationStyleWarningMsgBox_Description", resourceCulture);
            }
        }
        
        public static string EditCitationStyleSASInternalDialog_introductionLabel_Derived {
            get {
                return ResourceManager.GetString("EditCitationStyleSASInternalDialog_introductionLabel_Derived", resourceCulture);
            }
        }
        
        public static string EditCitationStyleSASInternalDialog_nameOfCopyLabel {
            get {
                return ResourceManager.GetString("EditCitationStyleSASInternalDialog_nameOfCopyLabel", resourceCulture);
            }
        }
        
        public static string EditCitationStyleSASInternalDialog_option1ActionLabel_Derived {
            get {
                return ResourceManager.GetString("EditCitationStyleSASInternalDialog_option1ActionLabel_Derived", resourceCulture);
            }
        }
        
        public static string EditCitationStyleSASInternalDialog_option1DescriptionLabel_Derived {
            get {
                return ResourceManager.GetString("EditCitationStyleSASInternalDialog_option1DescriptionLabel_Derived", resourceCulture);
            }
        }
        
        public static string EditCitationStyleSASInternalDialog_option2ActionLabel_Derived {
            get {
                return ResourceManager.GetString("EditCitationStyleSASInternalDialog_option2ActionLabel_Derived", resourceCulture);
            }
        }
        
        public static string EditCitationStyleSASInternalDialog_option2DescriptionLabel_Derived {
            get {
                return ResourceManager.GetString("EditCitationStyleSASInternalDialog_option2DescriptionLabel_Derived", resourceCulture);
            }
        }
        
        public static string EditCitationStyleSASInternalDialog_option3ActionLabel_Derived {
            get {
                return ResourceManager.GetString("EditCitationStyleSASInternalDialog_option3ActionLabel_Derived", resourceCulture);
            }
        }
        
        public static string EditCitationStyleSASInternalDialog_option3DescriptionLabel_Derived {
            get {
                return ResourceManager.GetString("EditCitationStyleSASInternalDialog_option3DescriptionLabel_Derived", resourceCulture);
            }
        }
        
        public static string EditCitationStyleSASInternalDialog_titleLabel_Derived {
            get {
                return ResourceManager.GetString("EditCitationStyleSASInternalDialog_titleLabel_Derived", resourceCulture);
            }
        }
        
        public static string editEquivalentCharactersLabel {
            get {
                return ResourceManager.GetString("editEquivalentCharactersLabel", resourceCulture);
            }
        }
        
        public static string EditInTextsPage {
            get {
                return ResourceManager.GetString("EditInTextsPage", resourceCulture);
            }
        }
        
        public static string editLabel {
            get {
                return ResourceManager.GetString("editLabel", resourceCulture);
            }
        }
        
        public static string EntityLinkForm_negativeLabel {
            get {
                return ResourceManager.GetString("EntityLinkForm_negativeLabel", resourceCulture);
            }
        }
        
        public static string EntityLinkForm_notesLabel {
            get {
                return ResourceManager.GetString("EntityLinkForm_notesLabel", resourceCulture);
            }
        }
        
        public static string EntityLinkForm_positiveLabel {
            get {
                return ResourceManager.GetString("EntityLinkForm_positiveLabel", resourceCulture);
            }
        }
        
        public static string EntityLinkForm_relationTypeLabel {
            get {
                return ResourceManager.GetString("EntityLinkForm_relationTypeLabel", resourceCulture);
            }
        }
        
        public static string EntityLinkForm_sourceDataLabel {
            get {
                return ResourceManager.GetString("EntityLinkForm_sourceDataLabel", resourceCulture);
            }
        }
        
        public static string EntityLinkForm_sourceLabel {
            get {
                return ResourceManager.GetString("EntityLinkForm_sourceLabel", resourceCulture);
            }
        }
        
        public static string EntityLinkForm_targetDataLabel {
            get {
                return ResourceManager.GetString("EntityLinkForm_targetDataLabel", resourceCulture);
            }
        }
        
        public static string EntityLinkForm_targetLabel {
            get {
                return ResourceManager.GetString("EntityLinkForm_targetLabel", resourceCulture);
            }
        }
        
        public static string EntityLinkForm_titleLabel {
            get {
                return ResourceManager.GetString("EntityLinkForm_titleLabel", resourceCulture);
            }
        }
        
        public static string EquivalentCharactersListDialog_addCharacterPairButton {
            get {
                return ResourceManager.GetString("EquivalentCharactersListDialog_addCharacterPairButton", resourceCulture);
            }
        }
        
        public static string EquivalentCharactersListDialog_deleteButton {
            get {
                return ResourceManager.GetString("EquivalentCharactersListDialog_deleteButton", resourceCulture);
            }
        }
        
        public static string EquivalentCharactersListDialog_editButton {
            get {
                return ResourceManager.GetString("EquivalentCharactersListDialog_editButton", resourceCulture);
            }
        }
        
        public static string EquivalentCharactersListDialog_resetDefaultButton {
            get {
                return ResourceManager.GetString("EquivalentCharactersListDialog_resetDefaultButton", resourceCulture);
            }
        }
        
        public static string EquivalentCharactersPairDialog_findLabel {
            get {
                return ResourceManager.GetString("EquivalentCharactersPairDialog_findLabel", resourceCulture);
            }
        }
        
        public static string EquivalentCharactersPairDialog_replacementLabel {
            get {
                return ResourceManager.GetString("EquivalentCharactersPairDialog_replacementLabel", resourceCulture);
            }
        }
        
        public static string ExceptionDialog_contextLabel {
            get {
                return ResourceManager.GetString("ExceptionDialog_contextLabel", resourceCulture);
            }
        }
        
        public static string ExceptionDialog_copySessionIdLabel {
            get {
                return ResourceManager.GetString("ExceptionDialog_copySessionIdLabel", resourceCulture);
            }
        }
        
        public static string ExceptionDialog_copyToClipboardButton {
            get {
                return ResourceManager.GetString("ExceptionDialog_copyToClipboardButton", resourceCulture);
            }
        }
        
        public static string ExceptionDialog_infoEditor {
            get {
                return ResourceManager.GetString("ExceptionDialog_infoEditor", resourceCulture);
            }
        }
        
        public static string ExceptionDialog_infoLabel {
            get {
                return ResourceManager.GetString("ExceptionDialog_infoLabel", resourceCulture);
            }
        }
        
        public static string ExceptionDialog_sendButton {
            get {
                return ResourceManager.GetString("ExceptionDialog_sendButton", resourceCulture);
            }
        }
        
        public static string ExportAdminSettingsDialog_expiryDateCheckBox {
            get {
                return ResourceManager.GetString("ExportAdminSettingsDialog_expiryDateCheckBox", resourceCulture);
            }
        }
        
        public static string ExportAdminSettingsDialog_exportCitationStylesCheckBox {
            get {
                return ResourceManager.GetString("ExportAdminSettingsDialog_exportCitationStylesCheckBox", resourceCulture);
            }
        }
        
        public static string ExportAdminSettingsDialog_exportLocationTransformerCheckBox {
            get {
                return ResourceManager.GetString("ExportAdminSettingsDialog_exportLocationTransformerCheckBox", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_autoExportSaveCheckBox {
            get {
                return ResourceManager.GetString("ExportWizardDialog_autoExportSaveCheckBox", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_bibTeXExportTransformerExportTaggedFieldsCheckBox {
            get {
                return ResourceManager.GetString("ExportWizardDialog_bibTeXExportTransformerExportTaggedFieldsCheckBox", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_bibTeXExportTransformerFieldDelimiterLabel {
            get {
                return ResourceManager.GetString("ExportWizardDialog_bibTeXExportTransformerFieldDelimiterLabel", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_bibTeXExportTransformerKeywordSplitterLabel {
            get {
                return ResourceManager.GetString("ExportWizardDialog_bibTeXExportTransformerKeywordSplitterLabel", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_bibTeXExportTransformerMaxFieldLengthCheckBox {
            get {
                return ResourceManager.GetString("ExportWizardDialog_bibTeXExportTransformerMaxFieldLengthCheckBox", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_bibTeXExportTransformerMergeTitleFieldsCheckBox {
            get {
                return ResourceManager.GetString("ExportWizardDialog_bibTeXExportTransformerMergeTitleFieldsCheckBox", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_bibTeXExportTransformerMergeTitleFieldsShortTitleLabel {
            get {
                return ResourceManager.GetString("ExportWizardDialog_bibTeXExportTransformerMergeTitleFieldsShortTitleLabel", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_bibTeXExportTransformerMergeTitleFieldsTitleSupplementLabel {
            get {
                return ResourceManager.GetString("ExportWizardDialog_bibTeXExportTransformerMergeTitleFieldsTitleSupplementLabel", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_bibTeXExportTransformerPersonNameSequenceLabel {
            get {
                return ResourceManager.GetString("ExportWizardDialog_bibTeXExportTransformerPersonNameSequenceLabel", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_bibTeXExportTransformerPersonNameSplitterLabel {
            get {
                return ResourceManager.GetString("ExportWizardDialog_bibTeXExportTransformerPersonNameSplitterLabel", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_bibTeXExportTransformerSaveNoRadioButton {
            get {
                return ResourceManager.GetString("ExportWizardDialog_bibTeXExportTransformerSaveNoRadioButton", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_bibTeXExportTransformerSaveYesRadioButton {
            get {
                return ResourceManager.GetString("ExportWizardDialog_bibTeXExportTransformerSaveYesRadioButton", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_bibTeXExportTransformerTextFormatLabel {
            get {
                return ResourceManager.GetString("ExportWizardDialog_bibTeXExportTransformerTextFormatLabel", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_bibTeXExportTransformerUseBibLaTeXCheckBox {
            get {
                return ResourceManager.GetString("ExportWizardDialog_bibTeXExportTransformerUseBibLaTeXCheckBox", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_bibTeXExportTransformerUseBracesCheckBox {
            get {
                return ResourceManager.GetString("ExportWizardDialog_bibTeXExportTransformerUseBracesCheckBox", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_bibTeXExportTransformerUseCrossRefCheckBox {
            get {
                return ResourceManager.GetString("ExportWizardDialog_bibTeXExportTransformerUseCrossRefCheckBox", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_bibTeXExportTransformerUseLaTeXCheckBox {
            get {
                return ResourceManager.GetString("ExportWizardDialog_bibTeXExportTransformerUseLaTeXCheckBox", resourceCulture);
            }
        }
    }
}
