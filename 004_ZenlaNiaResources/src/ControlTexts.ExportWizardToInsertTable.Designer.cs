namespace ZenlaNia.Resources {
    public partial class ControlTexts {
        
        public static string ExportWizardDialog_bibTeXExportTransformerUseLaTeXUrlCheckBox {
            get {
                return ResourceManager.GetString("ExportWizardDialog_bibTeXExportTransformerUseLaTeXUrlCheckBox", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_bibTeXExportTransformerUseUnixFormatCheckBox {
            get {
                return ResourceManager.GetString("ExportWizardDialog_bibTeXExportTransformerUseUnixFormatCheckBox", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_bibTeXExportTransformerYearTwoDigitsCheckBox {
            get {
                return ResourceManager.GetString("ExportWizardDialog_bibTeXExportTransformerYearTwoDigitsCheckBox", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_bibTeXExportUpdateBibFileCheckBox {
            get {
                return ResourceManager.GetString("ExportWizardDialog_bibTeXExportUpdateBibFileCheckBox", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_customTransformerHelpContextLabel {
            get {
                return ResourceManager.GetString("ExportWizardDialog_customTransformerHelpContextLabel", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_encodingLabel {
            get {
                return ResourceManager.GetString("ExportWizardDialog_encodingLabel", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_exportSettingsBibTeXTitleLabel {
            get {
                return ResourceManager.GetString("ExportWizardDialog_exportSettingsBibTeXTitleLabel", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_exportSettingsModifyBibTeXTransformerLabel {
            get {
                return ResourceManager.GetString("ExportWizardDialog_exportSettingsModifyBibTeXTransformerLabel", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_exportToClipboardRadioButton {
            get {
                return ResourceManager.GetString("ExportWizardDialog_exportToClipboardRadioButton", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_exportToFileRadioButton {
            get {
                return ResourceManager.GetString("ExportWizardDialog_exportToFileRadioButton", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_fileSelectionDialogButton {
            get {
                return ResourceManager.GetString("ExportWizardDialog_fileSelectionDialogButton", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_mergeTitleFieldsParentReferenceCheckBox {
            get {
                return ResourceManager.GetString("ExportWizardDialog_mergeTitleFieldsParentReferenceCheckBox", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_mergeTitleFieldsShortTitleCheckBox {
            get {
                return ResourceManager.GetString("ExportWizardDialog_mergeTitleFieldsShortTitleCheckBox", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_mergeTitleFieldsTitleSupplementCheckBox {
            get {
                return ResourceManager.GetString("ExportWizardDialog_mergeTitleFieldsTitleSupplementCheckBox", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_onlineExportGroupLabel {
            get {
                return ResourceManager.GetString("ExportWizardDialog_onlineExportGroupLabel", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_onlineExportPasswordLabel {
            get {
                return ResourceManager.GetString("ExportWizardDialog_onlineExportPasswordLabel", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_onlineExportUsernameLabel {
            get {
                return ResourceManager.GetString("ExportWizardDialog_onlineExportUsernameLabel", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_referenceTypeLabel {
            get {
                return ResourceManager.GetString("ExportWizardDialog_referenceTypeLabel", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_saveDataExchangePropertyNoRadioButton {
            get {
                return ResourceManager.GetString("ExportWizardDialog_saveDataExchangePropertyNoRadioButton", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_saveDataExchangePropertyYesRadioButton {
            get {
                return ResourceManager.GetString("ExportWizardDialog_saveDataExchangePropertyYesRadioButton", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_saveExportCredentialsCheckBox {
            get {
                return ResourceManager.GetString("ExportWizardDialog_saveExportCredentialsCheckBox", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_scanTeXFileCheckBox {
            get {
                return ResourceManager.GetString("ExportWizardDialog_scanTeXFileCheckBox", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_scanTeXFileLabel {
            get {
                return ResourceManager.GetString("ExportWizardDialog_scanTeXFileLabel", resourceCulture);
            }
        }
        
        public static string ExportWizardDialog_titleLabel {
            get {
                return ResourceManager.GetString("ExportWizardDialog_titleLabel", resourceCulture);
            }
        }
        
        public static string FileDialog_copyRadioButton_Files {
            get {
                return ResourceManager.GetString("FileDialog_copyRadioButton_Files", resourceCulture);
            }
        }
        
        public static string FileDialog_linkRadioButton {
            get {
                return ResourceManager.GetString("FileDialog_linkRadioButton", resourceCulture);
            }
        }
        
        public static string FileDialog_moveRadioButton_Files {
            get {
                return ResourceManager.GetString("FileDialog_moveRadioButton_Files", resourceCulture);
            }
        }
        
        public static string FileDialog_renameCheckBox {
            get {
                return ResourceManager.GetString("FileDialog_renameCheckBox", resourceCulture);
            }
        }
        
        public static string FilterByReferencesWithMissingFiles {
            get {
                return ResourceManager.GetString("FilterByReferencesWithMissingFiles", resourceCulture);
            }
        }
        
        public static string FilterEditor_saveButton {
            get {
                return ResourceManager.GetString("FilterEditor_saveButton", resourceCulture);
            }
        }
        
        public static string FindLicensedDatabasesDialog_addTransformerButton {
            get {
                return ResourceManager.GetString("FindLicensedDatabasesDialog_addTransformerButton", resourceCulture);
            }
        }
        
        public static string FindLicensedDatabasesDialog_titleLabel {
            get {
                return ResourceManager.GetString("FindLicensedDatabasesDialog_titleLabel", resourceCulture);
            }
        }
        
        public static string FinishButton {
            get {
                return ResourceManager.GetString("FinishButton", resourceCulture);
            }
        }
        
        public static string FolderForm_nameLabel {
            get {
                return ResourceManager.GetString("FolderForm_nameLabel", resourceCulture);
            }
        }
        
        public static string FontColor {
            get {
                return ResourceManager.GetString("FontColor", resourceCulture);
            }
        }
        
        public static string FontStyleEditorControl_allCapsCheckBox {
            get {
                return ResourceManager.GetString("FontStyleEditorControl_allCapsCheckBox", resourceCulture);
            }
        }
        
        public static string FontStyleEditorControl_boldCheckBox {
            get {
                return ResourceManager.GetString("FontStyleEditorControl_boldCheckBox", resourceCulture);
            }
        }
        
        public static string FontStyleEditorControl_Caption {
            get {
                return ResourceManager.GetString("FontStyleEditorControl_Caption", resourceCulture);
            }
        }
        
        public static string FontStyleEditorControl_defineStyleRadioButton {
            get {
                return ResourceManager.GetString("FontStyleEditorControl_defineStyleRadioButton", resourceCulture);
            }
        }
        
        public static string FontStyleEditorControl_doubleUnderlineCheckBox {
            get {
                return ResourceManager.GetString("FontStyleEditorControl_doubleUnderlineCheckBox", resourceCulture);
            }
        }
        
        public static string FontStyleEditorControl_italicCheckBox {
            get {
                return ResourceManager.GetString("FontStyleEditorControl_italicCheckBox", resourceCulture);
            }
        }
        
        public static string FontStyleEditorControl_neutralCheckBox {
            get {
                return ResourceManager.GetString("FontStyleEditorControl_neutralCheckBox", resourceCulture);
            }
        }
        
        public static string FontStyleEditorControl_punctuationAfterFontStyleGroupBox {
            get {
                return ResourceManager.GetString("FontStyleEditorControl_punctuationAfterFontStyleGroupBox", resourceCulture);
            }
        }
        
        public static string FontStyleEditorControl_punctuationBeforeFontStyleGroupBox {
            get {
                return ResourceManager.GetString("FontStyleEditorControl_punctuationBeforeFontStyleGroupBox", resourceCulture);
            }
        }
        
        public static string FontStyleEditorControl_sameAsNextRadioButton {
            get {
                return ResourceManager.GetString("FontStyleEditorControl_sameAsNextRadioButton", resourceCulture);
            }
        }
        
        public static string FontStyleEditorControl_sameAsPreviousRadioButton {
            get {
                return ResourceManager.GetString("FontStyleEditorControl_sameAsPreviousRadioButton", resourceCulture);
            }
        }
        
        public static string FontStyleEditorControl_smallCapsCheckBox {
            get {
                return ResourceManager.GetString("FontStyleEditorControl_smallCapsCheckBox", resourceCulture);
            }
        }
        
        public static string FontStyleEditorControl_strikeThroughCheckBox {
            get {
                return ResourceManager.GetString("FontStyleEditorControl_strikeThroughCheckBox", resourceCulture);
            }
        }
        
        public static string FontStyleEditorControl_subscriptCheckBox {
            get {
                return ResourceManager.GetString("FontStyleEditorControl_subscriptCheckBox", resourceCulture);
            }
        }
        
        public static string FontStyleEditorControl_superscriptCheckBox {
            get {
                return ResourceManager.GetString("FontStyleEditorControl_superscriptCheckBox", resourceCulture);
            }
        }
        
        public static string FontStyleEditorControl_underlineCheckBox {
            get {
                return ResourceManager.GetString("FontStyleEditorControl_underlineCheckBox", resourceCulture);
            }
        }
        
        public static string For {
            get {
                return ResourceManager.GetString("For", resourceCulture);
            }
        }
        
        public static string FullTextForm_extractButton {
            get {
                return ResourceManager.GetString("FullTextForm_extractButton", resourceCulture);
            }
        }
        
        public static string FullTextForm_fullTextLabel {
            get {
                return ResourceManager.GetString("FullTextForm_fullTextLabel", resourceCulture);
            }
        }
        
        public static string FullTextForm_resultLabel {
            get {
                return ResourceManager.GetString("FullTextForm_resultLabel", resourceCulture);
            }
        }
        
        public static string FullTextForm_saveButton {
            get {
                return ResourceManager.GetString("FullTextForm_saveButton", resourceCulture);
            }
        }
        
        public static string FullTextForm_titleLabel {
            get {
                return ResourceManager.GetString("FullTextForm_titleLabel", resourceCulture);
            }
        }
        
        public static string FullTextListForm_extractButton {
            get {
                return ResourceManager.GetString("FullTextListForm_extractButton", resourceCulture);
            }
        }
        
        public static string FullTextListForm_extractLabel {
            get {
                return ResourceManager.GetString("FullTextListForm_extractLabel", resourceCulture);
            }
        }
        
        public static string FullTextListForm_extractNotExtractedRadioButton {
            get {
                return ResourceManager.GetString("FullTextListForm_extractNotExtractedRadioButton", resourceCulture);
            }
        }
        
        public static string FullTextListForm_extractSelectedRadioButton {
            get {
                return ResourceManager.GetString("FullTextListForm_extractSelectedRadioButton", resourceCulture);
            }
        }
        
        public static string FullTextListForm_mainGrid_AddressHeaderCaption {
            get {
                return ResourceManager.GetString("FullTextListForm_mainGrid_AddressHeaderCaption", resourceCulture);
            }
        }
        
        public static string FullTextListForm_mainGrid_AddressInfoHeaderCaption {
            get {
                return ResourceManager.GetString("FullTextListForm_mainGrid_AddressInfoHeaderCaption", resourceCulture);
            }
        }
        
        public static string FullTextListForm_mainGrid_ExtractionResultHeaderCaption {
            get {
                return ResourceManager.GetString("FullTextListForm_mainGrid_ExtractionResultHeaderCaption", resourceCulture);
            }
        }
        
        public static string FullTextListForm_mainGrid_ExtractionStatusHeaderCaption {
            get {
                return ResourceManager.GetString("FullTextListForm_mainGrid_ExtractionStatusHeaderCaption", resourceCulture);
            }
        }
        
        public static string FullTextListForm_mainGrid_ShortTitleHeaderCaption {
            get {
                return ResourceManager.GetString("FullTextListForm_mainGrid_ShortTitleHeaderCaption", resourceCulture);
            }
        }
        
        public static string FullTextListForm_titleLabel {
            get {
                return ResourceManager.GetString("FullTextListForm_titleLabel", resourceCulture);
            }
        }
        
        public static string GoToShopButton {
            get {
                return ResourceManager.GetString("GoToShopButton", resourceCulture);
            }
        }
        
        public static string GroupForm_displayTypeKnowledgeOrganizerCheckBox {
            get {
                return ResourceManager.GetString("GroupForm_displayTypeKnowledgeOrganizerCheckBox", resourceCulture);
            }
        }
        
        public static string GroupForm_displayTypeLabel {
            get {
                return ResourceManager.GetString("GroupForm_displayTypeLabel", resourceCulture);
            }
        }
        
        public static string GroupForm_displayTypeReferenceEditorCheckBox {
            get {
                return ResourceManager.GetString("GroupForm_displayTypeReferenceEditorCheckBox", resourceCulture);
            }
        }
        
        public static string GroupsButton_ToolTipText {
            get {
                return ResourceManager.GetString("GroupsButton_ToolTipText", resourceCulture);
            }
        }
        
        public static string GroupsEditorDefaultText {
            get {
                return ResourceManager.GetString("GroupsEditorDefaultText", resourceCulture);
            }
        }
        
        public static string HelpInformationForm_garvetroHelpFile1Label {
            get {
                return ResourceManager.GetString("HelpInformationForm_garvetroHelpFile1Label", resourceCulture);
            }
        }
        
        public static string HelpInformationForm_garvetroHelpFile3Label {
            get {
                return ResourceManager.GetString("HelpInformationForm_garvetroHelpFile3Label", resourceCulture);
            }
        }
        
        public static string HelpInformationForm_garvetroHelpFolderLabel {
            get {
                return ResourceManager.GetString("HelpInformationForm_garvetroHelpFolderLabel", resourceCulture);
            }
        }
        
        public static string HelpInformationForm_garvetroHelpLabel {
            get {
                return ResourceManager.GetString("HelpInformationForm_garvetroHelpLabel", resourceCulture);
            }
        }
        
        public static string HelpInformationForm_cultureLabel {
            get {
                return ResourceManager.GetString("HelpInformationForm_cultureLabel", resourceCulture);
            }
        }
        
        public static string HelpInformationForm_customHelpFile1Label {
            get {
                return ResourceManager.GetString("HelpInformationForm_customHelpFile1Label", resourceCulture);
            }
        }
        
        public static string HelpInformationForm_customHelpFile3Label {
            get {
                return ResourceManager.GetString("HelpInformationForm_customHelpFile3Label", resourceCulture);
            }
        }
        
        public static string HelpInformationForm_customHelpFolderLabel {
            get {
                return ResourceManager.GetString("HelpInformationForm_customHelpFolderLabel", resourceCulture);
            }
        }
        
        public static string HelpInformationForm_customHelpLabel {
            get {
                return ResourceManager.GetString("HelpInformationForm_customHelpLabel", resourceCulture);
            }
        }
        
        public static string HelpInformationForm_deleteHelpFile1Button {
            get {
                return ResourceManager.GetString("HelpInformationForm_deleteHelpFile1Button", resourceCulture);
            }
        }
        
        public static string HelpInformationForm_deleteHelpFile3Button {
            get {
                return ResourceManager.GetString("HelpInformationForm_deleteHelpFile3Button", resourceCulture);
            }
        }
        
        public static string HelpInformationForm_helpContextLabel {
            get {
                return ResourceManager.GetString("HelpInformationForm_helpContextLabel", resourceCulture);
            }
        }
        
        public static string HelpInformationForm_lastExceptionLabel {
            get {
                return ResourceManager.GetString("HelpInformationForm_lastExceptionLabel", resourceCulture);
            }
        }
        
        public static string HelpInformationForm_lastExceptionTitleLabel {
            get {
                return ResourceManager.GetString("HelpInformationForm_lastExceptionTitleLabel", resourceCulture);
            }
        }
        
        public static string HelpInformationForm_referenceTypeLabel {
            get {
                return ResourceManager.GetString("HelpInformationForm_referenceTypeLabel", resourceCulture);
            }
        }
        
        public static string HelpInformationForm_windowNameLabel {
            get {
                return ResourceManager.GetString("HelpInformationForm_windowNameLabel", resourceCulture);
            }
        }
        
        public static string Hide {
            get {
                return ResourceManager.GetString("Hide", resourceCulture);
            }
        }
        
        public static string importButton {
            get {
                return ResourceManager.GetString("importButton", resourceCulture);
            }
        }
        
        public static string ImportDefinitionFavoriteDialog_availableLabel {
            get {
                return ResourceManager.GetString("ImportDefinitionFavoriteDialog_availableLabel", resourceCulture);
            }
        }
        
        public static string ImportDefinitionFavoriteDialog_concentrationAreaLabel {
            get {
                return ResourceManager.GetString("ImportDefinitionFavoriteDialog_concentrationAreaLabel", resourceCulture);
            }
        }
        
        public static string ImportDefinitionFavoriteDialog_cultureLabel {
            get {
                return ResourceManager.GetString("ImportDefinitionFavoriteDialog_cultureLabel", resourceCulture);
            }
        }
        
        public static string ImportDefinitionFavoriteDialog_infoLabel {
            get {
                return ResourceManager.GetString("ImportDefinitionFavoriteDialog_infoLabel", resourceCulture);
            }
        }
        
        public static string ImportDefinitionFavoriteDialog_moveDownButton {
            get {
                return ResourceManager.GetString("ImportDefinitionFavoriteDialog_moveDownButton", resourceCulture);
            }
        }
        
        public static string ImportDefinitionFavoriteDialog_moveUpButton {
            get {
                return ResourceManager.GetString("ImportDefinitionFavoriteDialog_moveUpButton", resourceCulture);
            }
        }
        
        public static string ImportDefinitionFavoriteDialog_nameLabel {
            get {
                return ResourceManager.GetString("ImportDefinitionFavoriteDialog_nameLabel", resourceCulture);
            }
        }
        
        public static string ImportDefinitionFavoriteDialog_providerLabel {
            get {
                return ResourceManager.GetString("ImportDefinitionFavoriteDialog_providerLabel", resourceCulture);
            }
        }
        
        public static string ImportDefinitionFavoriteDialog_searchButton {
            get {
                return ResourceManager.GetString("ImportDefinitionFavoriteDialog_searchButton", resourceCulture);
            }
        }
        
        public static string ImportDefinitionFavoriteDialog_selectedLabel {
            get {
                return ResourceManager.GetString("ImportDefinitionFavoriteDialog_selectedLabel", resourceCulture);
            }
        }
        
        public static string ImportExcelFile_FileNoBelongToProject {
            get {
                return ResourceManager.GetString("ImportExcelFile_FileNoBelongToProject", resourceCulture);
            }
        }
        
        public static string ImportExcelFiles_Close {
            get {
                return ResourceManager.GetString("ImportExcelFiles_Close", resourceCulture);
            }
        }
        
        public static string ImportExcelFiles_DifferentNumColumns {
            get {
                return ResourceManager.GetString("ImportExcelFiles_DifferentNumColumns", resourceCulture);
            }
        }
        
        public static string ImportExcelFiles_DifferentStructure {
            get {
                return ResourceManager.GetString("ImportExcelFiles_DifferentStructure", resourceCulture);
            }
        }
        
        public static string ImportExcelFiles_fileNameLabel {
            get {
                return ResourceManager.GetString("ImportExcelFiles_fileNameLabel", resourceCulture);
            }
        }
        
        public static string ImportExcelFiles_IdChanges {
            get {
                return ResourceManager.GetString("ImportExcelFiles_IdChanges", resourceCulture);
            }
        }
        
        public static string ImportExcelFiles_importExcelFile {
            get {
                return ResourceManager.GetString("ImportExcelFiles_importExcelFile", resourceCulture);
            }
        }
        
        public static string ImportExcelFiles_infoImportTextEditor {
            get {
                return ResourceManager.GetString("ImportExcelFiles_infoImportTextEditor", resourceCulture);
            }
        }
        
        public static string ImportExcelFiles_infoImportTextEditor2 {
            get {
                return ResourceManager.GetString("ImportExcelFiles_infoImportTextEditor2", resourceCulture);
            }
        }
        
        public static string ImportExcelFiles_InvalidFile {
            get {
                return ResourceManager.GetString("ImportExcelFiles_InvalidFile", resourceCulture);
            }
        }
        
        public static string ImportExcelFiles_messageImportTextEditor {
            get {
                return ResourceManager.GetString("ImportExcelFiles_messageImportTextEditor", resourceCulture);
            }
        }
        
        public static string ImportExcelFiles_NoIdColumn {
            get {
                return ResourceManager.GetString("ImportExcelFiles_NoIdColumn", resourceCulture);
            }
        }
        
        public static string ImportExcelFiles_NoIdUpdated {
            get {
                return ResourceManager.GetString("ImportExcelFiles_NoIdUpdated", resourceCulture);
            }
        }
        
        public static string ImportExcelFiles_NoReferenceIdFound {
            get {
                return ResourceManager.GetString("ImportExcelFiles_NoReferenceIdFound", resourceCulture);
            }
        }
        
        public static string ImportExcelFiles_OpenExcelFileMessageError {
            get {
                return ResourceManager.GetString("ImportExcelFiles_OpenExcelFileMessageError", resourceCulture);
            }
        }
        
        public static string ImportExcelFiles_ReadOnlyField {
            get {
                return ResourceManager.GetString("ImportExcelFiles_ReadOnlyField", resourceCulture);
            }
        }
        
        public static string ImportExcelFiles_ReferenceIdInfo {
            get {
                return ResourceManager.GetString("ImportExcelFiles_ReferenceIdInfo", resourceCulture);
            }
        }
        
        public static string ImportExcelFiles_ReferenceIncorrect {
            get {
                return ResourceManager.GetString("ImportExcelFiles_ReferenceIncorrect", resourceCulture);
            }
        }
        
        public static string ImportExcelFiles_selectExcelFileBrowseButton {
            get {
                return ResourceManager.GetString("ImportExcelFiles_selectExcelFileBrowseButton", resourceCulture);
            }
        }
        
        public static string ImportExcelFiles_titleLabel {
            get {
                return ResourceManager.GetString("ImportExcelFiles_titleLabel", resourceCulture);
            }
        }
        
        public static string ImportExcelFiles_updateOnlyEmptyFieldsCheckBox {
            get {
                return ResourceManager.GetString("ImportExcelFiles_updateOnlyEmptyFieldsCheckBox", resourceCulture);
            }
        }
        
        public static string ImportExportWizard_customizeButton {
            get {
                return ResourceManager.GetString("ImportExportWizard_customizeButton", resourceCulture);
            }
        }
        
        public static string ImportExportWizard_customTransformerEditCheckBox {
            get {
                return ResourceManager.GetString("ImportExportWizard_customTransformerEditCheckBox", resourceCulture);
            }
        }
        
        public static string ImportExportWizard_fileDialogButton {
            get {
                return ResourceManager.GetString("ImportExportWizard_fileDialogButton", resourceCulture);
            }
        }
        
        public static string ImportExportWizard_personNameLabel {
            get {
                return ResourceManager.GetString("ImportExportWizard_personNameLabel", resourceCulture);
            }
        }
        
        public static string ImportExportWizard_saveCodePageOrPersonNamesCheckBox {
            get {
                return ResourceManager.GetString("ImportExportWizard_saveCodePageOrPersonNamesCheckBox", resourceCulture);
            }
        }
        
        public static string ImportExportWizard_titleLabel {
            get {
                return ResourceManager.GetString("ImportExportWizard_titleLabel", resourceCulture);
            }
        }
        
        public static string ImportFieldMappingEditor_garvetroFieldLabel {
            get {
                return ResourceManager.GetString("ImportFieldMappingEditor_garvetroFieldLabel", resourceCulture);
            }
        }
        
        public static string ImportFieldMappingEditor_personNameGroupBox {
            get {
                return ResourceManager.GetString("ImportFieldMappingEditor_personNameGroupBox", resourceCulture);
            }
        }
        
        public static string ImportFieldMappingEditor_personNameSequenceLabel {
            get {
                return ResourceManager.GetString("ImportFieldMappingEditor_personNameSequenceLabel", resourceCulture);
            }
        }
        
        public static string ImportFieldMappingEditor_personNameSplitterLabel {
            get {
                return ResourceManager.GetString("ImportFieldMappingEditor_personNameSplitterLabel", resourceCulture);
            }
        }
        
        public static string ImportFieldMappingEditor_substitutionsAllLabel {
            get {
                return ResourceManager.GetString("ImportFieldMappingEditor_substitutionsAllLabel", resourceCulture);
            }
        }
        
        public static string ImportFieldMappingEditor_substitutionsAtBeginLabel {
            get {
                return ResourceManager.GetString("ImportFieldMappingEditor_substitutionsAtBeginLabel", resourceCulture);
            }
        }
        
        public static string ImportFieldMappingEditor_substitutionsAtEndLabel {
            get {
                return ResourceManager.GetString("ImportFieldMappingEditor_substitutionsAtEndLabel", resourceCulture);
            }
        }
        
        public static string ImportFieldMappingEditor_substitutionsGroupBox {
            get {
                return ResourceManager.GetString("ImportFieldMappingEditor_substitutionsGroupBox", resourceCulture);
            }
        }
        
        public static string ImportFieldMappingEditor_tagLabel {
            get {
                return ResourceManager.GetString("ImportFieldMappingEditor_tagLabel", resourceCulture);
            }
        }
        
        public static string ImportForm_acceptedButton {
            get {
                return ResourceManager.GetString("ImportForm_acceptedButton", resourceCulture);
            }
        }
        
        public static string ImportForm_cancelledButton {
            get {
                return ResourceManager.GetString("ImportForm_cancelledButton", resourceCulture);
            }
        }
        
        public static string ImportForm_newImportButton_File {
            get {
                return ResourceManager.GetString("ImportForm_newImportButton_File", resourceCulture);
            }
        }
        
        public static string ImportForm_newImportButton_Online {
            get {
                return ResourceManager.GetString("ImportForm_newImportButton_Online", resourceCulture);
            }
        }
        
        public static string ImportForm_removeProjectDuplicatesCheckBox {
            get {
                return ResourceManager.GetString("ImportForm_removeProjectDuplicatesCheckBox", resourceCulture);
            }
        }
        
        public static string ImportForm_titleLabel {
            get {
                return ResourceManager.GetString("ImportForm_titleLabel", resourceCulture);
            }
        }
        
        public static string ImportReferenceTypeMappingControl_referenceTypeFieldLabel {
            get {
                return ResourceManager.GetString("ImportReferenceTypeMappingControl_referenceTypeFieldLabel", resourceCulture);
            }
        }
        
        public static string ImportReferenceTypeTagSelectionControl_columnLabel {
            get {
                return ResourceManager.GetString("ImportReferenceTypeTagSelectionControl_columnLabel", resourceCulture);
            }
        }
        
        public static string ImportTabularWizard_deleteButton {
            get {
                return ResourceManager.GetString("ImportTabularWizard_deleteButton", resourceCulture);
            }
        }
        
        public static string ImportTabularWizard_editCustomDefinitionCheckBox {
            get {
                return ResourceManager.GetString("ImportTabularWizard_editCustomDefinitionCheckBox", resourceCulture);
            }
        }
        
        public static string ImportTabularWizard_fileDialogButton {
            get {
                return ResourceManager.GetString("ImportTabularWizard_fileDialogButton", resourceCulture);
            }
        }
        
        public static string ImportTabularWizard_titleLabel {
            get {
                return ResourceManager.GetString("ImportTabularWizard_titleLabel", resourceCulture);
            }
        }
        
        public static string ImportWizardDialog_applicationDefinitionFileSelectionButton {
            get {
                return ResourceManager.GetString("ImportWizardDialog_applicationDefinitionFileSelectionButton", resourceCulture);
            }
        }
        
        public static string ImportWizardDialog_bibliographyImportInfoTextEditor {
            get {
                return ResourceManager.GetString("ImportWizardDialog_bibliographyImportInfoTextEditor", resourceCulture);
            }
        }
        
        public static string ImportWizardDialog_garvetroFieldLabel {
            get {
                return ResourceManager.GetString("ImportWizardDialog_garvetroFieldLabel", resourceCulture);
            }
        }
        
        public static string ImportWizardDialog_customTransformerEditCheckBox {
            get {
                return ResourceManager.GetString("ImportWizardDialog_customTransformerEditCheckBox", resourceCulture);
            }
        }
        
        public static string ImportWizardDialog_customTransformerHelpContextLabel {
            get {
                return ResourceManager.GetString("ImportWizardDialog_customTransformerHelpContextLabel", resourceCulture);
            }
        }
        
        public static string ImportWizardDialog_encodingLabel {
            get {
                return ResourceManager.GetString("ImportWizardDialog_encodingLabel", resourceCulture);
            }
        }
        
        public static string ImportWizardDialog_encodingSaveForSessionCheckBox {
            get {
                return ResourceManager.GetString("ImportWizardDialog_encodingSaveForSessionCheckBox", resourceCulture);
            }
        }
        
        public static string ImportWizardDialog_endNoteFieldLabel {
            get {
                return ResourceManager.GetString("ImportWizardDialog_endNoteFieldLabel", resourceCulture);
            }
        }
        
        public static string ImportWizardDialog_fileSelectionDialogButton {
            get {
                return ResourceManager.GetString("ImportWizardDialog_fileSelectionDialogButton", resourceCulture);
            }
        }
        
        public static string ImportWizardDialog_pdfImportFileOptionsGroupBox {
            get {
                return ResourceManager.GetString("ImportWizardDialog_pdfImportFileOptionsGroupBox", resourceCulture);
            }
        }
        
        public static string ImportWizardDialog_pdfImportIncludeSubfoldersCheckBox {
            get {
                return ResourceManager.GetString("ImportWizardDialog_pdfImportIncludeSubfoldersCheckBox", resourceCulture);
            }
        }
        
        public static string ImportWizardDialog_personNameParseSettingsLabel {
            get {
                return ResourceManager.GetString("ImportWizardDialog_personNameParseSettingsLabel", resourceCulture);
            }
        }
        
        public static string ImportWizardDialog_personNameParseSettingsSaveForSessionCheckBox {
            get {
                return ResourceManager.GetString("ImportWizardDialog_personNameParseSettingsSaveForSessionCheckBox", resourceCulture);
            }
        }
        
        public static string ImportWizardDialog_referenceTypeLabel {
            get {
                return ResourceManager.GetString("ImportWizardDialog_referenceTypeLabel", resourceCulture);
            }
        }
        
        public static string ImportWizardDialog_tabularDefinitionEncodingLabel {
            get {
                return ResourceManager.GetString("ImportWizardDialog_tabularDefinitionEncodingLabel", resourceCulture);
            }
        }
        
        public static string ImportWizardDialog_tabularDefinitionFileSelectionButton {
            get {
                return ResourceManager.GetString("ImportWizardDialog_tabularDefinitionFileSelectionButton", resourceCulture);
            }
        }
        
        public static string ImportWizardDialog_tagDefinitionBibTeXReplaceKeyCheckBox {
            get {
                return ResourceManager.GetString("ImportWizardDialog_tagDefinitionBibTeXReplaceKeyCheckBox", resourceCulture);
            }
        }
        
        public static string InputBox_nameLabel {
            get {
                return ResourceManager.GetString("InputBox_nameLabel", resourceCulture);
            }
        }
        
        public static string InsertTableDialog_numberOfColumnsLabel {
            get {
                return ResourceManager.GetString("InsertTableDialog_numberOfColumnsLabel", resourceCulture);
            }
        }
        
        public static string InsertTableDialog_numberOfRowsLabel {
            get {
                return ResourceManager.GetString("InsertTableDialog_numberOfRowsLabel", resourceCulture);
            }
        }
    }
}
