namespace ZenlaNia.Resources {
    public partial class Strings {

        public static string ImportFormAddReferences {
            get {
                return ResourceManager.GetString("ImportFormAddReferences", resourceCulture);
            }
        }

        public static string ImportFormIsLocked {
            get {
                return ResourceManager.GetString("ImportFormIsLocked", resourceCulture);
            }
        }

        public static string ImportGroup_FileImport_Information {
            get {
                return ResourceManager.GetString("ImportGroup_FileImport_Information", resourceCulture);
            }
        }

        public static string ImportGroup_NoInformationAvailable {
            get {
                return ResourceManager.GetString("ImportGroup_NoInformationAvailable", resourceCulture);
            }
        }

        public static string ImportGroup_OnlineSearch_ToolTipText {
            get {
                return ResourceManager.GetString("ImportGroup_OnlineSearch_ToolTipText", resourceCulture);
            }
        }

        public static string ImportLiteratInformation {
            get {
                return ResourceManager.GetString("ImportLiteratInformation", resourceCulture);
            }
        }

        public static string ImportNewReferencesFound {
            get {
                return ResourceManager.GetString("ImportNewReferencesFound", resourceCulture);
            }
        }

        public static string ImportNewReferencesFound_1 {
            get {
                return ResourceManager.GetString("ImportNewReferencesFound_1", resourceCulture);
            }
        }

        public static string ImportNoNewReferencesFound {
            get {
                return ResourceManager.GetString("ImportNoNewReferencesFound", resourceCulture);
            }
        }

        public static string ImportPreviewCaption {
            get {
                return ResourceManager.GetString("ImportPreviewCaption", resourceCulture);
            }
        }

        public static string ImportPrivateCollectionItemsFromLiteRatText {
            get {
                return ResourceManager.GetString("ImportPrivateCollectionItemsFromLiteRatText", resourceCulture);
            }
        }

        public static string ImportProgressAllReadSuccessfully {
            get {
                return ResourceManager.GetString("ImportProgressAllReadSuccessfully", resourceCulture);
            }
        }

        public static string ImportProgressCancel {
            get {
                return ResourceManager.GetString("ImportProgressCancel", resourceCulture);
            }
        }

        public static string ImportProgressCancelled {
            get {
                return ResourceManager.GetString("ImportProgressCancelled", resourceCulture);
            }
        }

        public static string ImportProgressError {
            get {
                return ResourceManager.GetString("ImportProgressError", resourceCulture);
            }
        }

        public static string ImportProgressError2 {
            get {
                return ResourceManager.GetString("ImportProgressError2", resourceCulture);
            }
        }

        public static string ImportProgressEstablishingConnection {
            get {
                return ResourceManager.GetString("ImportProgressEstablishingConnection", resourceCulture);
            }
        }

        public static string ImportProgressNoReferencesFound {
            get {
                return ResourceManager.GetString("ImportProgressNoReferencesFound", resourceCulture);
            }
        }

        public static string ImportProgressRunning {
            get {
                return ResourceManager.GetString("ImportProgressRunning", resourceCulture);
            }
        }

        public static string ImportProgressStarting {
            get {
                return ResourceManager.GetString("ImportProgressStarting", resourceCulture);
            }
        }

        public static string ImportProgressStatusChangedCaption_Categories {
            get {
                return ResourceManager.GetString("ImportProgressStatusChangedCaption_Categories", resourceCulture);
            }
        }

        public static string ImportProgressStatusChangedCaption_Keywords {
            get {
                return ResourceManager.GetString("ImportProgressStatusChangedCaption_Keywords", resourceCulture);
            }
        }

        public static string ImportProgressStatusChangedCaption_Locations {
            get {
                return ResourceManager.GetString("ImportProgressStatusChangedCaption_Locations", resourceCulture);
            }
        }

        public static string ImportProgressStatusChangedCaption_Notes {
            get {
                return ResourceManager.GetString("ImportProgressStatusChangedCaption_Notes", resourceCulture);
            }
        }

        public static string ImportProgressStatusChangedCaption_Quotations {
            get {
                return ResourceManager.GetString("ImportProgressStatusChangedCaption_Quotations", resourceCulture);
            }
        }

        public static string ImportProgressStatusChangedCaption_Reviews {
            get {
                return ResourceManager.GetString("ImportProgressStatusChangedCaption_Reviews", resourceCulture);
            }
        }

        public static string ImportProgressStatusChangedCaption_Tasks {
            get {
                return ResourceManager.GetString("ImportProgressStatusChangedCaption_Tasks", resourceCulture);
            }
        }

        public static string ImportQuery_DisplayName_File {
            get {
                return ResourceManager.GetString("ImportQuery_DisplayName_File", resourceCulture);
            }
        }

        public static string ImportQuery_DisplayName_Online {
            get {
                return ResourceManager.GetString("ImportQuery_DisplayName_Online", resourceCulture);
            }
        }

        public static string ImportReferenceTypeNotAvailable {
            get {
                return ResourceManager.GetString("ImportReferenceTypeNotAvailable", resourceCulture);
            }
        }

        public static string ImportSettingHelpContext_AutoAndQuery {
            get {
                return ResourceManager.GetString("ImportSettingHelpContext_AutoAndQuery", resourceCulture);
            }
        }

        public static string ImportSettingHelpContext_Location {
            get {
                return ResourceManager.GetString("ImportSettingHelpContext_Location", resourceCulture);
            }
        }

        public static string ImportSettingHelpContext_MaxCount {
            get {
                return ResourceManager.GetString("ImportSettingHelpContext_MaxCount", resourceCulture);
            }
        }

        public static string ImportSettingHelpContext_Port {
            get {
                return ResourceManager.GetString("ImportSettingHelpContext_Port", resourceCulture);
            }
        }

        public static string ImportSettingHelpContext_ReplacesOneOrMultiple {
            get {
                return ResourceManager.GetString("ImportSettingHelpContext_ReplacesOneOrMultiple", resourceCulture);
            }
        }

        public static string ImportSettingHelpContext_SearchField_Author {
            get {
                return ResourceManager.GetString("ImportSettingHelpContext_SearchField_Author", resourceCulture);
            }
        }

        public static string ImportSettingHelpContext_SearchField_PubMedID {
            get {
                return ResourceManager.GetString("ImportSettingHelpContext_SearchField_PubMedID", resourceCulture);
            }
        }

        public static string ImportSettingHelpContext_SearchField_Title {
            get {
                return ResourceManager.GetString("ImportSettingHelpContext_SearchField_Title", resourceCulture);
            }
        }

        public static string ImportSettingHelpContext_SearchField_Year {
            get {
                return ResourceManager.GetString("ImportSettingHelpContext_SearchField_Year", resourceCulture);
            }
        }

        public static string ImportSourceStatusCaption_ImportSuccess_Smart {
            get {
                return ResourceManager.GetString("ImportSourceStatusCaption_ImportSuccess_Smart", resourceCulture);
            }
        }

        public static string ImportSourceStatusCaption_NotSuccess {
            get {
                return ResourceManager.GetString("ImportSourceStatusCaption_NotSuccess", resourceCulture);
            }
        }

        public static string ImportSourceStatusCaption_Summary {
            get {
                return ResourceManager.GetString("ImportSourceStatusCaption_Summary", resourceCulture);
            }
        }

        public static string ImportSuccessful {
            get {
                return ResourceManager.GetString("ImportSuccessful", resourceCulture);
            }
        }

        public static string ImportWizard_CreateNewTransformer {
            get {
                return ResourceManager.GetString("ImportWizard_CreateNewTransformer", resourceCulture);
            }
        }

        public static string ImportWizard_customTransformerSaveNoRadioButton {
            get {
                return ResourceManager.GetString("ImportWizard_customTransformerSaveNoRadioButton", resourceCulture);
            }
        }

        public static string ImportWizard_customTransformerSaveYesRadioButton {
            get {
                return ResourceManager.GetString("ImportWizard_customTransformerSaveYesRadioButton", resourceCulture);
            }
        }

        public static string ImportWizard_DataIncomplete {
            get {
                return ResourceManager.GetString("ImportWizard_DataIncomplete", resourceCulture);
            }
        }

        public static string ImportWizard_fieldMappingFinishNewFieldMappingRadioButton {
            get {
                return ResourceManager.GetString("ImportWizard_fieldMappingFinishNewFieldMappingRadioButton", resourceCulture);
            }
        }

        public static string ImportWizard_fieldMappingFinishSaveRadioButton {
            get {
                return ResourceManager.GetString("ImportWizard_fieldMappingFinishSaveRadioButton", resourceCulture);
            }
        }

        public static string ImportWizard_pdfImportMultipleFilesRadioButton {
            get {
                return ResourceManager.GetString("ImportWizard_pdfImportMultipleFilesRadioButton", resourceCulture);
            }
        }

        public static string ImportWizard_pdfImportSingleFileRadioButton {
            get {
                return ResourceManager.GetString("ImportWizard_pdfImportSingleFileRadioButton", resourceCulture);
            }
        }

        public static string ImportWizard_tabularDefinitionDelimiterCommaRadioButton {
            get {
                return ResourceManager.GetString("ImportWizard_tabularDefinitionDelimiterCommaRadioButton", resourceCulture);
            }
        }

        public static string ImportWizard_tabularDefinitionDelimiterOtherRadioButton {
            get {
                return ResourceManager.GetString("ImportWizard_tabularDefinitionDelimiterOtherRadioButton", resourceCulture);
            }
        }

        public static string ImportWizard_tabularDefinitionDelimiterSemiColonRadioButton {
            get {
                return ResourceManager.GetString("ImportWizard_tabularDefinitionDelimiterSemiColonRadioButton", resourceCulture);
            }
        }

        public static string ImportWizard_tabularDefinitionDelimiterTabRadioButton {
            get {
                return ResourceManager.GetString("ImportWizard_tabularDefinitionDelimiterTabRadioButton", resourceCulture);
            }
        }

        public static string ImportWizard_tabularDefinitionPreviewLabel {
            get {
                return ResourceManager.GetString("ImportWizard_tabularDefinitionPreviewLabel", resourceCulture);
            }
        }

        public static string ImportWizard_tabularDefinitionFirstLineIsHeaderNoRadioButton {
            get {
                return ResourceManager.GetString("ImportWizard_tabularDefinitionFirstLineIsHeaderNoRadioButton", resourceCulture);
            }
        }

        public static string ImportWizard_tabularDefinitionFirstLineIsHeaderYesRadioButton {
            get {
                return ResourceManager.GetString("ImportWizard_tabularDefinitionFirstLineIsHeaderYesRadioButton", resourceCulture);
            }
        }

        public static string ImportWizard_Title_0 {
            get {
                return ResourceManager.GetString("ImportWizard_Title_0", resourceCulture);
            }
        }

        public static string ImportWizard_Title_1 {
            get {
                return ResourceManager.GetString("ImportWizard_Title_1", resourceCulture);
            }
        }

        public static string ImportWizard_Title_11 {
            get {
                return ResourceManager.GetString("ImportWizard_Title_11", resourceCulture);
            }
        }

        public static string ImportWizard_Title_12 {
            get {
                return ResourceManager.GetString("ImportWizard_Title_12", resourceCulture);
            }
        }

        public static string ImportWizard_Title_12_Access {
            get {
                return ResourceManager.GetString("ImportWizard_Title_12_Access", resourceCulture);
            }
        }

        public static string ImportWizard_Title_12_Excel {
            get {
                return ResourceManager.GetString("ImportWizard_Title_12_Excel", resourceCulture);
            }
        }

        public static string ImportWizard_Title_13 {
            get {
                return ResourceManager.GetString("ImportWizard_Title_13", resourceCulture);
            }
        }

        public static string ImportWizard_Title_14 {
            get {
                return ResourceManager.GetString("ImportWizard_Title_14", resourceCulture);
            }
        }

        public static string ImportWizard_Title_15 {
            get {
                return ResourceManager.GetString("ImportWizard_Title_15", resourceCulture);
            }
        }

        public static string ImportWizard_Title_17 {
            get {
                return ResourceManager.GetString("ImportWizard_Title_17", resourceCulture);
            }
        }

        public static string ImportWizard_Title_18 {
            get {
                return ResourceManager.GetString("ImportWizard_Title_18", resourceCulture);
            }
        }

        public static string ImportWizard_Title_2 {
            get {
                return ResourceManager.GetString("ImportWizard_Title_2", resourceCulture);
            }
        }

        public static string ImportWizard_Title_20 {
            get {
                return ResourceManager.GetString("ImportWizard_Title_20", resourceCulture);
            }
        }

        public static string ImportWizard_Title_21 {
            get {
                return ResourceManager.GetString("ImportWizard_Title_21", resourceCulture);
            }
        }

        public static string ImportWizard_Title_22 {
            get {
                return ResourceManager.GetString("ImportWizard_Title_22", resourceCulture);
            }
        }

        public static string ImportWizard_Title_23 {
            get {
                return ResourceManager.GetString("ImportWizard_Title_23", resourceCulture);
            }
        }

        public static string ImportWizard_Title_23_Application {
            get {
                return ResourceManager.GetString("ImportWizard_Title_23_Application", resourceCulture);
            }
        }

        public static string ImportWizard_Title_23_Bibmilgraphy {
            get {
                return ResourceManager.GetString("ImportWizard_Title_23_Bibmilgraphy", resourceCulture);
            }
        }

        public static string ImportWizard_Title_23_Text {
            get {
                return ResourceManager.GetString("ImportWizard_Title_23_Text", resourceCulture);
            }
        }

        public static string ImportWizard_Title_24 {
            get {
                return ResourceManager.GetString("ImportWizard_Title_24", resourceCulture);
            }
        }

        public static string ImportWizard_Title_25 {
            get {
                return ResourceManager.GetString("ImportWizard_Title_25", resourceCulture);
            }
        }

        public static string ImportWizard_Title_25_Progress {
            get {
                return ResourceManager.GetString("ImportWizard_Title_25_Progress", resourceCulture);
            }
        }

        public static string ImportWizard_Title_26 {
            get {
                return ResourceManager.GetString("ImportWizard_Title_26", resourceCulture);
            }
        }

        public static string ImportWizard_Title_3 {
            get {
                return ResourceManager.GetString("ImportWizard_Title_3", resourceCulture);
            }
        }

        public static string ImportWizard_Title_4 {
            get {
                return ResourceManager.GetString("ImportWizard_Title_4", resourceCulture);
            }
        }

        public static string ImportWizard_Title_5 {
            get {
                return ResourceManager.GetString("ImportWizard_Title_5", resourceCulture);
            }
        }

        public static string ImportWizard_Title_6 {
            get {
                return ResourceManager.GetString("ImportWizard_Title_6", resourceCulture);
            }
        }

        public static string ImportWizard_Title_7 {
            get {
                return ResourceManager.GetString("ImportWizard_Title_7", resourceCulture);
            }
        }

        public static string ImportWizard_Title_8 {
            get {
                return ResourceManager.GetString("ImportWizard_Title_8", resourceCulture);
            }
        }

        public static string ImportWizard_Title_9 {
            get {
                return ResourceManager.GetString("ImportWizard_Title_9", resourceCulture);
            }
        }

        public static string ImportWizardDialogUseGarvetroShortTitle {
            get {
                return ResourceManager.GetString("ImportWizardDialogUseGarvetroShortTitle", resourceCulture);
            }
        }

        public static string ImportWizardDialogUseLiteRatShortTitle {
            get {
                return ResourceManager.GetString("ImportWizardDialogUseLiteRatShortTitle", resourceCulture);
            }
        }

        public static string ImportWizardTabularCancel {
            get {
                return ResourceManager.GetString("ImportWizardTabularCancel", resourceCulture);
            }
        }

        public static string ImportWizardTaggedFileClipboard {
            get {
                return ResourceManager.GetString("ImportWizardTaggedFileClipboard", resourceCulture);
            }
        }

        public static string ImportWizardTaggedFileFile {
            get {
                return ResourceManager.GetString("ImportWizardTaggedFileFile", resourceCulture);
            }
        }

        public static string ImportWizardTextFile {
            get {
                return ResourceManager.GetString("ImportWizardTextFile", resourceCulture);
            }
        }

        public static string ImportWizardTextTransformerRecordLayoutRecordsCount {
            get {
                return ResourceManager.GetString("ImportWizardTextTransformerRecordLayoutRecordsCount", resourceCulture);
            }
        }

        public static string In {
            get {
                return ResourceManager.GetString("In", resourceCulture);
            }
        }

        public static string infinite {
            get {
                return ResourceManager.GetString("infinite", resourceCulture);
            }
        }

        public static string InfoText {
            get {
                return ResourceManager.GetString("InfoText", resourceCulture);
            }
        }

        public static string InPrint {
            get {
                return ResourceManager.GetString("InPrint", resourceCulture);
            }
        }

        public static string InPrintPlaceholder {
            get {
                return ResourceManager.GetString("InPrintPlaceholder", resourceCulture);
            }
        }

        public static string InsertAsFootnoteButtonText_Word {
            get {
                return ResourceManager.GetString("InsertAsFootnoteButtonText_Word", resourceCulture);
            }
        }

        public static string InsertAsFootnoteButtonText_Writer {
            get {
                return ResourceManager.GetString("InsertAsFootnoteButtonText_Writer", resourceCulture);
            }
        }

        public static string InsertIntoWord_NoAssignedDocument {
            get {
                return ResourceManager.GetString("InsertIntoWord_NoAssignedDocument", resourceCulture);
            }
        }

        public static string InsertPlaceholderNoDocumentOpen {
            get {
                return ResourceManager.GetString("InsertPlaceholderNoDocumentOpen", resourceCulture);
            }
        }

        public static string InsertPlaceholderTeXNotRunning {
            get {
                return ResourceManager.GetString("InsertPlaceholderTeXNotRunning", resourceCulture);
            }
        }

        public static string InsertPlaceholderWordNotRunning {
            get {
                return ResourceManager.GetString("InsertPlaceholderWordNotRunning", resourceCulture);
            }
        }

        public static string InsertPlaceholderWriterNotRunning {
            get {
                return ResourceManager.GetString("InsertPlaceholderWriterNotRunning", resourceCulture);
            }
        }

        public static string InsertThought {
            get {
                return ResourceManager.GetString("InsertThought", resourceCulture);
            }
        }

        public static string InternalServerException {
            get {
                return ResourceManager.GetString("InternalServerException", resourceCulture);
            }
        }

        public static string InvalidGarvetroSettingsFile {
            get {
                return ResourceManager.GetString("InvalidGarvetroSettingsFile", resourceCulture);
            }
        }

        public static string InvalidDate {
            get {
                return ResourceManager.GetString("InvalidDate", resourceCulture);
            }
        }

        public static string InvalidDateFormatStringInComponent {
            get {
                return ResourceManager.GetString("InvalidDateFormatStringInComponent", resourceCulture);
            }
        }

        public static string InvalidFilePath {
            get {
                return ResourceManager.GetString("InvalidFilePath", resourceCulture);
            }
        }

        public static string InvalidFolderPath {
            get {
                return ResourceManager.GetString("InvalidFolderPath", resourceCulture);
            }
        }

        public static string InvalidIsbn {
            get {
                return ResourceManager.GetString("InvalidIsbn", resourceCulture);
            }
        }

        public static string InvalidLicenseKey {
            get {
                return ResourceManager.GetString("InvalidLicenseKey", resourceCulture);
            }
        }

        public static string InvalidParentReferenceType {
            get {
                return ResourceManager.GetString("InvalidParentReferenceType", resourceCulture);
            }
        }

        public static string InvalidProjectPath {
            get {
                return ResourceManager.GetString("InvalidProjectPath", resourceCulture);
            }
        }

        public static string InvalidRecordNumber {
            get {
                return ResourceManager.GetString("InvalidRecordNumber", resourceCulture);
            }
        }

        public static string IOExceptionDiskQuotaExceeded {
            get {
                return ResourceManager.GetString("IOExceptionDiskQuotaExceeded", resourceCulture);
            }
        }

        public static string IOP {
            get {
                return ResourceManager.GetString("IOP", resourceCulture);
            }
        }

        public static string IOPConcentrationArea {
            get {
                return ResourceManager.GetString("IOPConcentrationArea", resourceCulture);
            }
        }

        public static string IsbnDownloadKeywords {
            get {
                return ResourceManager.GetString("IsbnDownloadKeywords", resourceCulture);
            }
        }

        public static string IsbnDownloadLocations {
            get {
                return ResourceManager.GetString("IsbnDownloadLocations", resourceCulture);
            }
        }

        public static string IsbnDownloadProgress {
            get {
                return ResourceManager.GetString("IsbnDownloadProgress", resourceCulture);
            }
        }

        public static string IsbnDuplicateWarning {
            get {
                return ResourceManager.GetString("IsbnDuplicateWarning", resourceCulture);
            }
        }

        public static string IsbnFavoritesFormText {
            get {
                return ResourceManager.GetString("IsbnFavoritesFormText", resourceCulture);
            }
        }

        public static string IsLoading {
            get {
                return ResourceManager.GetString("IsLoading", resourceCulture);
            }
        }

        public static string KeyFilter {
            get {
                return ResourceManager.GetString("KeyFilter", resourceCulture);
            }
        }

        public static string KeyGenerationResult_Title {
            get {
                return ResourceManager.GetString("KeyGenerationResult_Title", resourceCulture);
            }
        }

        public static string KeyGenerationResult_Message {
            get {
                return ResourceManager.GetString("KeyGenerationResult_Message", resourceCulture);
            }
        }

        public static string KeyItemConfigurationDialog_personMultipleSetsTabControl_MoreThanThreePersons {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_personMultipleSetsTabControl_MoreThanThreePersons", resourceCulture);
            }
        }

        public static string KeyItemConfigurationDialog_personMultipleSetsTabControl_OnePerson {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_personMultipleSetsTabControl_OnePerson", resourceCulture);
            }
        }

        public static string KeyItemConfigurationDialog_personMultipleSetsTabControl_ThreePerson {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_personMultipleSetsTabControl_ThreePerson", resourceCulture);
            }
        }

        public static string KeyItemConfigurationDialog_personMultipleSetsTabControl_TwoPersons {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_personMultipleSetsTabControl_TwoPersons", resourceCulture);
            }
        }

        public static string KeyItemConfigurationDialog_PersonsNameFormatSettings {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_PersonsNameFormatSettings", resourceCulture);
            }
        }

        public static string KeyItemConfigurationDialog_referenceTypeLabel {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_referenceTypeLabel", resourceCulture);
            }
        }

        public static string KeyItemDialogDefault {
            get {
                return ResourceManager.GetString("KeyItemDialogDefault", resourceCulture);
            }
        }

        public static string KeyItemPersonFormatTypeAll {
            get {
                return ResourceManager.GetString("KeyItemPersonFormatTypeAll", resourceCulture);
            }
        }

        public static string KeyItemPersonFormatTypeFirst {
            get {
                return ResourceManager.GetString("KeyItemPersonFormatTypeFirst", resourceCulture);
            }
        }

        public static string KnowledgeItemDelete {
            get {
                return ResourceManager.GetString("KnowledgeItemDelete", resourceCulture);
            }
        }

        public static string KnowledgeItemRtfConversionError {
            get {
                return ResourceManager.GetString("KnowledgeItemRtfConversionError", resourceCulture);
            }
        }

        public static string KnowledgeItemSelectionAll {
            get {
                return ResourceManager.GetString("KnowledgeItemSelectionAll", resourceCulture);
            }
        }

        public static string KnowledgeItemSelectionAll_KnowledgeItemsWithNoCategories {
            get {
                return ResourceManager.GetString("KnowledgeItemSelectionAll_KnowledgeItemsWithNoCategories", resourceCulture);
            }
        }

        public static string KnowledgeItemSelectionListPlural {
            get {
                return ResourceManager.GetString("KnowledgeItemSelectionListPlural", resourceCulture);
            }
        }

        public static string KnowledgeItemSelectionSelectedPlural {
            get {
                return ResourceManager.GetString("KnowledgeItemSelectionSelectedPlural", resourceCulture);
            }
        }

        public static string KnowledgeItemSortOption_CoreStatement {
            get {
                return ResourceManager.GetString("KnowledgeItemSortOption_CoreStatement", resourceCulture);
            }
        }

        public static string KnowledgeItemSortOption_CoreStatementAlphabetic {
            get {
                return ResourceManager.GetString("KnowledgeItemSortOption_CoreStatementAlphabetic", resourceCulture);
            }
        }

        public static string KnowledgeItemSortOption_CoreStatementAsDateTimeAscending {
            get {
                return ResourceManager.GetString("KnowledgeItemSortOption_CoreStatementAsDateTimeAscending", resourceCulture);
            }
        }

        public static string KnowledgeItemSortOption_CoreStatementAsDateTimeDescending {
            get {
                return ResourceManager.GetString("KnowledgeItemSortOption_CoreStatementAsDateTimeDescending", resourceCulture);
            }
        }

        public static string KnowledgeItemSortOption_ModifiedBy {
            get {
                return ResourceManager.GetString("KnowledgeItemSortOption_ModifiedBy", resourceCulture);
            }
        }

        public static string KnowledgeItemSortOption_Reference {
            get {
                return ResourceManager.GetString("KnowledgeItemSortOption_Reference", resourceCulture);
            }
        }

        public static string KnowledgeItemsWithNoCategory {
            get {
                return ResourceManager.GetString("KnowledgeItemsWithNoCategory", resourceCulture);
            }
        }

        public static string KnowledgeItemsWithNoGroup {
            get {
                return ResourceManager.GetString("KnowledgeItemsWithNoGroup", resourceCulture);
            }
        }

        public static string KnowledgeItemsWithNoKeyword {
            get {
                return ResourceManager.GetString("KnowledgeItemsWithNoKeyword", resourceCulture);
            }
        }

        public static string KnownProjectHasDueTasks {
            get {
                return ResourceManager.GetString("KnownProjectHasDueTasks", resourceCulture);
            }
        }

        public static string KnownProjectHasOverdueTasks {
            get {
                return ResourceManager.GetString("KnownProjectHasOverdueTasks", resourceCulture);
            }
        }

        public static string Label1 {
            get {
                return ResourceManager.GetString("Label1", resourceCulture);
            }
        }

        public static string Label1No {
            get {
                return ResourceManager.GetString("Label1No", resourceCulture);
            }
        }

        public static string Label1Yes {
            get {
                return ResourceManager.GetString("Label1Yes", resourceCulture);
            }
        }

        public static string Label2 {
            get {
                return ResourceManager.GetString("Label2", resourceCulture);
            }
        }

        public static string Label2No {
            get {
                return ResourceManager.GetString("Label2No", resourceCulture);
            }
        }

        public static string Label2Yes {
            get {
                return ResourceManager.GetString("Label2Yes", resourceCulture);
            }
        }

        public static string Language_de {
            get {
                return ResourceManager.GetString("Language_de", resourceCulture);
            }
        }

        public static string Language_en {
            get {
                return ResourceManager.GetString("Language_en", resourceCulture);
            }
        }

        public static string Language_es {
            get {
                return ResourceManager.GetString("Language_es", resourceCulture);
            }
        }

        public static string Language_fr {
            get {
                return ResourceManager.GetString("Language_fr", resourceCulture);
            }
        }

        public static string Language_it {
            get {
                return ResourceManager.GetString("Language_it", resourceCulture);
            }
        }

        public static string Language_pl {
            get {
                return ResourceManager.GetString("Language_pl", resourceCulture);
            }
        }

        public static string Language_pt {
            get {
                return ResourceManager.GetString("Language_pt", resourceCulture);
            }
        }

        public static string Language_ru {
            get {
                return ResourceManager.GetString("Language_ru", resourceCulture);
            }
        }

        public static string Language_zh {
            get {
                return ResourceManager.GetString("Language_zh", resourceCulture);
            }
        }

        public static string LastNameFormatInfo_FontStyle {
            get {
                return ResourceManager.GetString("LastNameFormatInfo_FontStyle", resourceCulture);
            }
        }

        public static string LastTwoMonths {
            get {
                return ResourceManager.GetString("LastTwoMonths", resourceCulture);
            }
        }

        public static string LastTwoWeeks {
            get {
                return ResourceManager.GetString("LastTwoWeeks", resourceCulture);
            }
        }

        public static string Later {
            get {
                return ResourceManager.GetString("Later", resourceCulture);
            }
        }

        public static string LaTeXProjectFolder_NoWritePermission {
            get {
                return ResourceManager.GetString("LaTeXProjectFolder_NoWritePermission", resourceCulture);
            }
        }

        public static string LaTeXProjectFolder_PathIsEmpty {
            get {
                return ResourceManager.GetString("LaTeXProjectFolder_PathIsEmpty", resourceCulture);
            }
        }

        public static string LazyUpdateOfKnowledgeItemsWithNoCategories {
            get {
                return ResourceManager.GetString("LazyUpdateOfKnowledgeItemsWithNoCategories", resourceCulture);
            }
        }

        public static string LazyUpdateOfKnowledgeItemsWithNoGroup {
            get {
                return ResourceManager.GetString("LazyUpdateOfKnowledgeItemsWithNoGroup", resourceCulture);
            }
        }

        public static string LazyUpdateOfKnowledgeItemsWithNoKeywords {
            get {
                return ResourceManager.GetString("LazyUpdateOfKnowledgeItemsWithNoKeywords", resourceCulture);
            }
        }

        public static string LazyUpdateOfReferencesWithNoCategories {
            get {
                return ResourceManager.GetString("LazyUpdateOfReferencesWithNoCategories", resourceCulture);
            }
        }

        public static string LazyUpdateOfReferencesWithNoGroup {
            get {
                return ResourceManager.GetString("LazyUpdateOfReferencesWithNoGroup", resourceCulture);
            }
        }

        public static string LazyUpdateOfReferencesWithNoKeywords {
            get {
                return ResourceManager.GetString("LazyUpdateOfReferencesWithNoKeywords", resourceCulture);
            }
        }

        public static string LeaveProjectMsgBox_Description {
            get {
                return ResourceManager.GetString("LeaveProjectMsgBox_Description", resourceCulture);
            }
        }

        public static string LeaveProjectMsgBox_Title {
            get {
                return ResourceManager.GetString("LeaveProjectMsgBox_Title", resourceCulture);
            }
        }

        public static string LibraryShortNameTooLong {
            get {
                return ResourceManager.GetString("LibraryShortNameTooLong", resourceCulture);
            }
        }

        public static string LibraryWithoutName {
            get {
                return ResourceManager.GetString("LibraryWithoutName", resourceCulture);
            }
        }

        public static string LibreOfficeWriterNotFound {
            get {
                return ResourceManager.GetString("LibreOfficeWriterNotFound", resourceCulture);
            }
        }

        public static string License {
            get {
                return ResourceManager.GetString("License", resourceCulture);
            }
        }

        public static string LicenseExpiryDateFullVersion {
            get {
                return ResourceManager.GetString("LicenseExpiryDateFullVersion", resourceCulture);
            }
        }

        public static string LicenseExpiryDateOver {
            get {
                return ResourceManager.GetString("LicenseExpiryDateOver", resourceCulture);
            }
        }

        public static string LicenseExpiryWarningMessage {
            get {
                return ResourceManager.GetString("LicenseExpiryWarningMessage", resourceCulture);
            }
        }

        public static string LicenseExpiryWarningMessage2 {
            get {
                return ResourceManager.GetString("LicenseExpiryWarningMessage2", resourceCulture);
            }
        }

        public static string LicenseLimitationExceeded_CloseAnyway {
            get {
                return ResourceManager.GetString("LicenseLimitationExceeded_CloseAnyway", resourceCulture);
            }
        }
    }
}
