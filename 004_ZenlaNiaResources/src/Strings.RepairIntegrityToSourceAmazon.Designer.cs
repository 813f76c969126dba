namespace ZenlaNia.Resources {
    public partial class Strings {

        public static string RepairIntegrity_SeriesTitleEditor_PersonNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_SeriesTitleEditor_PersonNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_SeriesTitleEditor_PersonOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_SeriesTitleEditor_PersonOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_SeriesTitleEditor_SeriesTitleNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_SeriesTitleEditor_SeriesTitleNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_SeriesTitleEditor_SeriesTitleOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_SeriesTitleEditor_SeriesTitleOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_TaskItemReference_OrphanedReference {
            get {
                return ResourceManager.GetString("RepairIntegrity_TaskItemReference_OrphanedReference", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_UserMessage {
            get {
                return ResourceManager.GetString("RepairIntegrity_UserMessage", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_UserMessage_AclNoWrite {
            get {
                return ResourceManager.GetString("RepairIntegrity_UserMessage_AclNoWrite", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_UserMessage_DBServer_Finished {
            get {
                return ResourceManager.GetString("RepairIntegrity_UserMessage_DBServer_Finished", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_UserMessage_Failed {
            get {
                return ResourceManager.GetString("RepairIntegrity_UserMessage_Failed", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_UserMessage_FileReadOnly {
            get {
                return ResourceManager.GetString("RepairIntegrity_UserMessage_FileReadOnly", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_UserMessage_FileReadOnlyForUnknownReason {
            get {
                return ResourceManager.GetString("RepairIntegrity_UserMessage_FileReadOnlyForUnknownReason", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_UserMessage_Success {
            get {
                return ResourceManager.GetString("RepairIntegrity_UserMessage_Success", resourceCulture);
            }
        }
        
        public static string ReplaceAllFinished {
            get {
                return ResourceManager.GetString("ReplaceAllFinished", resourceCulture);
            }
        }
        
        public static string ReplaceCreatedByModifiedQuestion {
            get {
                return ResourceManager.GetString("ReplaceCreatedByModifiedQuestion", resourceCulture);
            }
        }
        
        public static string ReplaceExistingTaskItemFilterWithSameName {
            get {
                return ResourceManager.GetString("ReplaceExistingTaskItemFilterWithSameName", resourceCulture);
            }
        }
        
        public static string RequiredFieldReplacement {
            get {
                return ResourceManager.GetString("RequiredFieldReplacement", resourceCulture);
            }
        }
        
        public static string ResearchIn {
            get {
                return ResourceManager.GetString("ResearchIn", resourceCulture);
            }
        }
        
        public static string ResetAttachmentsFolderPath_DbServer {
            get {
                return ResourceManager.GetString("ResetAttachmentsFolderPath_DbServer", resourceCulture);
            }
        }
        
        public static string ResetAttachmentsFolderPath_Local {
            get {
                return ResourceManager.GetString("ResetAttachmentsFolderPath_Local", resourceCulture);
            }
        }
        
        public static string ResetBibTeXExport {
            get {
                return ResourceManager.GetString("ResetBibTeXExport", resourceCulture);
            }
        }
        
        public static string ResetBibTeXKeyTemplates {
            get {
                return ResourceManager.GetString("ResetBibTeXKeyTemplates", resourceCulture);
            }
        }
        
        public static string ResetCitationKeyTemplates {
            get {
                return ResourceManager.GetString("ResetCitationKeyTemplates", resourceCulture);
            }
        }
        
        public static string ResetKeyTemplates {
            get {
                return ResourceManager.GetString("ResetKeyTemplates", resourceCulture);
            }
        }
        
        public static string ResourceType_AttachmentAttaching_LocationPrefix {
            get {
                return ResourceManager.GetString("ResourceType_AttachmentAttaching_LocationPrefix", resourceCulture);
            }
        }
        
        public static string ResourceType_Error_LocationPrefix {
            get {
                return ResourceManager.GetString("ResourceType_Error_LocationPrefix", resourceCulture);
            }
        }
        
        public static string RestartGarvetroToActivateChanges {
            get {
                return ResourceManager.GetString("RestartGarvetroToActivateChanges", resourceCulture);
            }
        }
        
        public static string ResumeLabel1SearchAtBeginning {
            get {
                return ResourceManager.GetString("ResumeLabel1SearchAtBeginning", resourceCulture);
            }
        }
        
        public static string ResumeLabel1SearchAtEnd {
            get {
                return ResourceManager.GetString("ResumeLabel1SearchAtEnd", resourceCulture);
            }
        }
        
        public static string ResumeLabel2SearchAtBeginning {
            get {
                return ResourceManager.GetString("ResumeLabel2SearchAtBeginning", resourceCulture);
            }
        }
        
        public static string ResumeLabel2SearchAtEnd {
            get {
                return ResourceManager.GetString("ResumeLabel2SearchAtEnd", resourceCulture);
            }
        }
        
        public static string RetrievalDefinition_ConcentrationAreaGeneral {
            get {
                return ResourceManager.GetString("RetrievalDefinition_ConcentrationAreaGeneral", resourceCulture);
            }
        }

        public static string RetrievalDefinition_CultureInternational {
            get {
                return ResourceManager.GetString("RetrievalDefinition_CultureInternational", resourceCulture);
            }
        }
        
        public static string RetryAll {
            get {
                return ResourceManager.GetString("RetryAll", resourceCulture);
            }
        }
        
        public static string RootDoesNotExist {
            get {
                return ResourceManager.GetString("RootDoesNotExist", resourceCulture);
            }
        }
        
        public static string RssFeedAlreadyExists {
            get {
                return ResourceManager.GetString("RssFeedAlreadyExists", resourceCulture);
            }
        }
        
        public static string RtfForm_Abstract {
            get {
                return ResourceManager.GetString("RtfForm_Abstract", resourceCulture);
            }
        }
        
        public static string RtfForm_TableOfContents {
            get {
                return ResourceManager.GetString("RtfForm_TableOfContents", resourceCulture);
            }
        }
        
        public static string RtfLengthWarning_Content {
            get {
                return ResourceManager.GetString("RtfLengthWarning_Content", resourceCulture);
            }
        }
        
        public static string RtfLengthWarning_KnowledgeItem {
            get {
                return ResourceManager.GetString("RtfLengthWarning_KnowledgeItem", resourceCulture);
            }
        }
        
        public static string SaveAsCloudProject_ProjectNameSuffix {
            get {
                return ResourceManager.GetString("SaveAsCloudProject_ProjectNameSuffix", resourceCulture);
            }
        }
        
        public static string SaveBackupLogFinished {
            get {
                return ResourceManager.GetString("SaveBackupLogFinished", resourceCulture);
            }
        }
        
        public static string SaveChanges {
            get {
                return ResourceManager.GetString("SaveChanges", resourceCulture);
            }
        }
        
        public static string SaveCopyOfDirtyProject {
            get {
                return ResourceManager.GetString("SaveCopyOfDirtyProject", resourceCulture);
            }
        }
        
        public static string SaveCoverException {
            get {
                return ResourceManager.GetString("SaveCoverException", resourceCulture);
            }
        }
        
        public static string SaveDialogChanges {
            get {
                return ResourceManager.GetString("SaveDialogChanges", resourceCulture);
            }
        }
        
        public static string SavedSearchAlreadyExists {
            get {
                return ResourceManager.GetString("SavedSearchAlreadyExists", resourceCulture);
            }
        }
        
        public static string SaveFileAs_Description {
            get {
                return ResourceManager.GetString("SaveFileAs_Description", resourceCulture);
            }
        }
        
        public static string SaveFileAs_Error {
            get {
                return ResourceManager.GetString("SaveFileAs_Error", resourceCulture);
            }
        }
        
        public static string SaveFileAs_FileError {
            get {
                return ResourceManager.GetString("SaveFileAs_FileError", resourceCulture);
            }
        }
        
        public static string SaveFileAs_FileSuccess {
            get {
                return ResourceManager.GetString("SaveFileAs_FileSuccess", resourceCulture);
            }
        }
        
        public static string SaveFileAs_FileSuccess_Repetition {
            get {
                return ResourceManager.GetString("SaveFileAs_FileSuccess_Repetition", resourceCulture);
            }
        }
        
        public static string SaveFileAs_FolderBrowserDialogDescription {
            get {
                return ResourceManager.GetString("SaveFileAs_FolderBrowserDialogDescription", resourceCulture);
            }
        }
        
        public static string SaveFileAs_Success_Smart {
            get {
                return ResourceManager.GetString("SaveFileAs_Success_Smart", resourceCulture);
            }
        }
        
        public static string SaveFileDialogNewProject {
            get {
                return ResourceManager.GetString("SaveFileDialogNewProject", resourceCulture);
            }
        }
        
        public static string SaveFileUnknownError {
            get {
                return ResourceManager.GetString("SaveFileUnknownError", resourceCulture);
            }
        }
        
        public static string SaveFileUnknownError_WithDetails {
            get {
                return ResourceManager.GetString("SaveFileUnknownError_WithDetails", resourceCulture);
            }
        }
        
        public static string SaveForbiddenMessageBox_KeepLocalChanges {
            get {
                return ResourceManager.GetString("SaveForbiddenMessageBox_KeepLocalChanges", resourceCulture);
            }
        }
        
        public static string SaveForbiddenMessageBox_RemoveLocalChanges {
            get {
                return ResourceManager.GetString("SaveForbiddenMessageBox_RemoveLocalChanges", resourceCulture);
            }
        }
        
        public static string SaveForbiddenMessageBox_Text {
            get {
                return ResourceManager.GetString("SaveForbiddenMessageBox_Text", resourceCulture);
            }
        }
        
        public static string SaveLogProgress {
            get {
                return ResourceManager.GetString("SaveLogProgress", resourceCulture);
            }
        }
        
        public static string SaveOnlineQuery {
            get {
                return ResourceManager.GetString("SaveOnlineQuery", resourceCulture);
            }
        }
        
        public static string SaveOnlineQuerySuccessful {
            get {
                return ResourceManager.GetString("SaveOnlineQuerySuccessful", resourceCulture);
            }
        }
        
        public static string SaveProjectBackgroundTask_ErrorLabel {
            get {
                return ResourceManager.GetString("SaveProjectBackgroundTask_ErrorLabel", resourceCulture);
            }
        }
        
        public static string SaveProjectBackgroundTask_ShortName {
            get {
                return ResourceManager.GetString("SaveProjectBackgroundTask_ShortName", resourceCulture);
            }
        }
        
        public static string SaveProjectChanges {
            get {
                return ResourceManager.GetString("SaveProjectChanges", resourceCulture);
            }
        }
        
        public static string SaveProjectCopySuccessful {
            get {
                return ResourceManager.GetString("SaveProjectCopySuccessful", resourceCulture);
            }
        }
        
        public static string SaveTaskPlannerSearch_EqualSearchAlreadyExists {
            get {
                return ResourceManager.GetString("SaveTaskPlannerSearch_EqualSearchAlreadyExists", resourceCulture);
            }
        }
        
        public static string SaveThumbnail {
            get {
                return ResourceManager.GetString("SaveThumbnail", resourceCulture);
            }
        }
        
        public static string ScannerFound {
            get {
                return ResourceManager.GetString("ScannerFound", resourceCulture);
            }
        }
        
        public static string ScannerNotFound {
            get {
                return ResourceManager.GetString("ScannerNotFound", resourceCulture);
            }
        }
        
        public static string ScannerNotFound2 {
            get {
                return ResourceManager.GetString("ScannerNotFound2", resourceCulture);
            }
        }
        
        public static string Scope_Specific {
            get {
                return ResourceManager.GetString("Scope_Specific", resourceCulture);
            }
        }
        
        public static string Scope_Universal {
            get {
                return ResourceManager.GetString("Scope_Universal", resourceCulture);
            }
        }
        
        public static string ScreenshotCannotBeTaken {
            get {
                return ResourceManager.GetString("ScreenshotCannotBeTaken", resourceCulture);
            }
        }
        
        public static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }
        
        public static string Search_PlaceholderText {
            get {
                return ResourceManager.GetString("Search_PlaceholderText", resourceCulture);
            }
        }
        
        public static string SearchAttribute {
            get {
                return ResourceManager.GetString("SearchAttribute", resourceCulture);
            }
        }
        
        public static string SearchDropDownExistsText {
            get {
                return ResourceManager.GetString("SearchDropDownExistsText", resourceCulture);
            }
        }
        
        public static string SearchDropDownNullText {
            get {
                return ResourceManager.GetString("SearchDropDownNullText", resourceCulture);
            }
        }
        
        public static string SearchFieldDropDownForm_ColumnHeader_Field {
            get {
                return ResourceManager.GetString("SearchFieldDropDownForm_ColumnHeader_Field", resourceCulture);
            }
        }
        
        public static string SearchFieldDropDownForm_ColumnHeader_Shortcut {
            get {
                return ResourceManager.GetString("SearchFieldDropDownForm_ColumnHeader_Shortcut", resourceCulture);
            }
        }
        
        public static string SearchFieldDropDownForm_GroupHeader_CommonFields {
            get {
                return ResourceManager.GetString("SearchFieldDropDownForm_GroupHeader_CommonFields", resourceCulture);
            }
        }
        
        public static string SearchFieldDropDownForm_GroupHeader_OtherFields {
            get {
                return ResourceManager.GetString("SearchFieldDropDownForm_GroupHeader_OtherFields", resourceCulture);
            }
        }
        
        public static string SearchFieldDropDownForm_InfoLabel {
            get {
                return ResourceManager.GetString("SearchFieldDropDownForm_InfoLabel", resourceCulture);
            }
        }
        
        public static string SearchFinished {
            get {
                return ResourceManager.GetString("SearchFinished", resourceCulture);
            }
        }
        
        public static string SearchForm_CannotAddKnowledgeItemsToSelection {
            get {
                return ResourceManager.GetString("SearchForm_CannotAddKnowledgeItemsToSelection", resourceCulture);
            }
        }
        
        public static string SearchForm_CannotAddReferencesToSelection {
            get {
                return ResourceManager.GetString("SearchForm_CannotAddReferencesToSelection", resourceCulture);
            }
        }
        
        public static string SearchForm_CannotCreateSelection3 {
            get {
                return ResourceManager.GetString("SearchForm_CannotCreateSelection3", resourceCulture);
            }
        }
        
        public static string SearchForm_CannotCreateSelectionKnowledgeItems {
            get {
                return ResourceManager.GetString("SearchForm_CannotCreateSelectionKnowledgeItems", resourceCulture);
            }
        }
        
        public static string SearchForm_CannotDisplayPreview {
            get {
                return ResourceManager.GetString("SearchForm_CannotDisplayPreview", resourceCulture);
            }
        }
        
        public static string SearchForm_CannotEditItems {
            get {
                return ResourceManager.GetString("SearchForm_CannotEditItems", resourceCulture);
            }
        }
        
        public static string SearchForm_CannotRemoveKnowledgeItemsFromSelection {
            get {
                return ResourceManager.GetString("SearchForm_CannotRemoveKnowledgeItemsFromSelection", resourceCulture);
            }
        }
        
        public static string SearchForm_CannotRemoveReferencesFromSelection {
            get {
                return ResourceManager.GetString("SearchForm_CannotRemoveReferencesFromSelection", resourceCulture);
            }
        }
        
        public static string SearchForm_GarvetroItemHasBeenDeleted {
            get {
                return ResourceManager.GetString("SearchForm_GarvetroItemHasBeenDeleted", resourceCulture);
            }
        }
        
        public static string SearchForm_ClickOnRowToShowPreview {
            get {
                return ResourceManager.GetString("SearchForm_ClickOnRowToShowPreview", resourceCulture);
            }
        }
        
        public static string SearchForm_ClosingParenthesesOnly {
            get {
                return ResourceManager.GetString("SearchForm_ClosingParenthesesOnly", resourceCulture);
            }
        }
        
        public static string SearchForm_Empty {
            get {
                return ResourceManager.GetString("SearchForm_Empty", resourceCulture);
            }
        }
        
        public static string SearchForm_InvalidParentheses {
            get {
                return ResourceManager.GetString("SearchForm_InvalidParentheses", resourceCulture);
            }
        }
        
        public static string SearchForm_InvalidQuery {
            get {
                return ResourceManager.GetString("SearchForm_InvalidQuery", resourceCulture);
            }
        }
        
        public static string SearchForm_InvalidQuery_ErrorMessage {
            get {
                return ResourceManager.GetString("SearchForm_InvalidQuery_ErrorMessage", resourceCulture);
            }
        }
        
        public static string SearchForm_InvalidQuotationMarks {
            get {
                return ResourceManager.GetString("SearchForm_InvalidQuotationMarks", resourceCulture);
            }
        }
        
        public static string SearchForm_NewSearch {
            get {
                return ResourceManager.GetString("SearchForm_NewSearch", resourceCulture);
            }
        }
        
        public static string SearchForm_NoResults_KeywordList {
            get {
                return ResourceManager.GetString("SearchForm_NoResults_KeywordList", resourceCulture);
            }
        }
        
        public static string SearchForm_NoResults_LibraryList {
            get {
                return ResourceManager.GetString("SearchForm_NoResults_LibraryList", resourceCulture);
            }
        }
        
        public static string SearchForm_NoResults_MainFormKnowledgeKnowledgeItemsCurrentCategoryAndBelow {
            get {
                return ResourceManager.GetString("SearchForm_NoResults_MainFormKnowledgeKnowledgeItemsCurrentCategoryAndBelow", resourceCulture);
            }
        }
        
        public static string SearchForm_NoResults_MainFormKnowledgeKnowledgeItemsCurrentList {
            get {
                return ResourceManager.GetString("SearchForm_NoResults_MainFormKnowledgeKnowledgeItemsCurrentList", resourceCulture);
            }
        }
        
        public static string SearchForm_NoResults_MainFormTasks {
            get {
                return ResourceManager.GetString("SearchForm_NoResults_MainFormTasks", resourceCulture);
            }
        }
        
        public static string SearchForm_NoResults_PeriodicalList {
            get {
                return ResourceManager.GetString("SearchForm_NoResults_PeriodicalList", resourceCulture);
            }
        }
        
        public static string SearchForm_NoResults_PersonList {
            get {
                return ResourceManager.GetString("SearchForm_NoResults_PersonList", resourceCulture);
            }
        }
        
        public static string SearchForm_NoResults_Project {
            get {
                return ResourceManager.GetString("SearchForm_NoResults_Project", resourceCulture);
            }
        }
        
        public static string SearchForm_NoResults_ProjectShell {
            get {
                return ResourceManager.GetString("SearchForm_NoResults_ProjectShell", resourceCulture);
            }
        }
        
        public static string SearchForm_NoResults_PublisherList {
            get {
                return ResourceManager.GetString("SearchForm_NoResults_PublisherList", resourceCulture);
            }
        }
        
        public static string SearchForm_NoResults_SeriesTitleList {
            get {
                return ResourceManager.GetString("SearchForm_NoResults_SeriesTitleList", resourceCulture);
            }
        }
        
        public static string SearchForm_OpeningParenthesOnly {
            get {
                return ResourceManager.GetString("SearchForm_OpeningParenthesOnly", resourceCulture);
            }
        }
        
        public static string SearchForm_RefineDateSearch {
            get {
                return ResourceManager.GetString("SearchForm_RefineDateSearch", resourceCulture);
            }
        }
        
        public static string SearchForm_RefineNumberSearch {
            get {
                return ResourceManager.GetString("SearchForm_RefineNumberSearch", resourceCulture);
            }
        }
        
        public static string SearchForm_SearchButtonCaption {
            get {
                return ResourceManager.GetString("SearchForm_SearchButtonCaption", resourceCulture);
            }
        }
        
        public static string SearchForm_UnexpectedEnd1 {
            get {
                return ResourceManager.GetString("SearchForm_UnexpectedEnd1", resourceCulture);
            }
        }
        
        public static string SearchForm_UnexpectedEnd2 {
            get {
                return ResourceManager.GetString("SearchForm_UnexpectedEnd2", resourceCulture);
            }
        }
        
        public static string SearchForm_UnexpectedToken {
            get {
                return ResourceManager.GetString("SearchForm_UnexpectedToken", resourceCulture);
            }
        }
        
        public static string SearchForm_UnknownField {
            get {
                return ResourceManager.GetString("SearchForm_UnknownField", resourceCulture);
            }
        }
        
        public static string SearchReplace_FormatsWarning {
            get {
                return ResourceManager.GetString("SearchReplace_FormatsWarning", resourceCulture);
            }
        }
        
        public static string SearchReplace_FormatsWarning_FindNext {
            get {
                return ResourceManager.GetString("SearchReplace_FormatsWarning_FindNext", resourceCulture);
            }
        }
        
        public static string SearchReplace_FormatsWarning_Replace {
            get {
                return ResourceManager.GetString("SearchReplace_FormatsWarning_Replace", resourceCulture);
            }
        }
        
        public static string SearchReplace_FormatsWarning_ReplaceAll {
            get {
                return ResourceManager.GetString("SearchReplace_FormatsWarning_ReplaceAll", resourceCulture);
            }
        }
        
        public static string SearchReplace_FormatsWarning_ReplaceAll_Omit {
            get {
                return ResourceManager.GetString("SearchReplace_FormatsWarning_ReplaceAll_Omit", resourceCulture);
            }
        }
        
        public static string SearchReplace_FormatsWarning_ReplaceAll_Replace {
            get {
                return ResourceManager.GetString("SearchReplace_FormatsWarning_ReplaceAll_Replace", resourceCulture);
            }
        }
        
        public static string SearchSupport_PlaceholderText {
            get {
                return ResourceManager.GetString("SearchSupport_PlaceholderText", resourceCulture);
            }
        }
        
        public static string SearchTerm {
            get {
                return ResourceManager.GetString("SearchTerm", resourceCulture);
            }
        }
        
        public static string SelectedItemsFrom {
            get {
                return ResourceManager.GetString("SelectedItemsFrom", resourceCulture);
            }
        }
        
        public static string SelectExactlyOneLocation {
            get {
                return ResourceManager.GetString("SelectExactlyOneLocation", resourceCulture);
            }
        }
        
        public static string SelectionUnsupportedForPdfLinking {
            get {
                return ResourceManager.GetString("SelectionUnsupportedForPdfLinking", resourceCulture);
            }
        }
        
        public static string SelectLocationsDialog_All {
            get {
                return ResourceManager.GetString("SelectLocationsDialog_All", resourceCulture);
            }
        }
        
        public static string SelectLocationsDialog_FilteredReferences {
            get {
                return ResourceManager.GetString("SelectLocationsDialog_FilteredReferences", resourceCulture);
            }
        }
        
        public static string SelectLocationsDialog_Label1 {
            get {
                return ResourceManager.GetString("SelectLocationsDialog_Label1", resourceCulture);
            }
        }
        
        public static string SelectLocationsDialog_Label2 {
            get {
                return ResourceManager.GetString("SelectLocationsDialog_Label2", resourceCulture);
            }
        }
        
        public static string SelectLocationsDialog_Labels1 {
            get {
                return ResourceManager.GetString("SelectLocationsDialog_Labels1", resourceCulture);
            }
        }
        
        public static string SelectLocationsDialog_Labels2 {
            get {
                return ResourceManager.GetString("SelectLocationsDialog_Labels2", resourceCulture);
            }
        }
        
        public static string SelectLocationsDialog_SelectedLocation {
            get {
                return ResourceManager.GetString("SelectLocationsDialog_SelectedLocation", resourceCulture);
            }
        }
        
        public static string SelectLocationsDialog_SelectedLocations {
            get {
                return ResourceManager.GetString("SelectLocationsDialog_SelectedLocations", resourceCulture);
            }
        }
        
        public static string SelectLocationsDialog_SelectedReference {
            get {
                return ResourceManager.GetString("SelectLocationsDialog_SelectedReference", resourceCulture);
            }
        }
        
        public static string SelectLocationsDialog_SelectedReferences {
            get {
                return ResourceManager.GetString("SelectLocationsDialog_SelectedReferences", resourceCulture);
            }
        }
        
        public static string SelectSingleValueForPdfLink {
            get {
                return ResourceManager.GetString("SelectSingleValueForPdfLink", resourceCulture);
            }
        }
        
        public static string SendReferenceByEMailBodyText {
            get {
                return ResourceManager.GetString("SendReferenceByEMailBodyText", resourceCulture);
            }
        }
        
        public static string SendReferenceByEMailBodyText_WithAttachments {
            get {
                return ResourceManager.GetString("SendReferenceByEMailBodyText_WithAttachments", resourceCulture);
            }
        }
        
        public static string SeriesTitlesLabelCaption {
            get {
                return ResourceManager.GetString("SeriesTitlesLabelCaption", resourceCulture);
            }
        }
        
        public static string SeriesTitlesLabelCaptionNone {
            get {
                return ResourceManager.GetString("SeriesTitlesLabelCaptionNone", resourceCulture);
            }
        }
        
        public static string SettingsSavedSuccessfully {
            get {
                return ResourceManager.GetString("SettingsSavedSuccessfully", resourceCulture);
            }
        }
        
        public static string ShareWithNvivo {
            get {
                return ResourceManager.GetString("ShareWithNvivo", resourceCulture);
            }
        }
        
        public static string ShareWithNvivo_Running {
            get {
                return ResourceManager.GetString("ShareWithNvivo_Running", resourceCulture);
            }
        }
        
        public static string ShareWithNvivo_Success {
            get {
                return ResourceManager.GetString("ShareWithNvivo_Success", resourceCulture);
            }
        }
        
        public static string ShortTitle {
            get {
                return ResourceManager.GetString("ShortTitle", resourceCulture);
            }
        }
        
        public static string ShortTitleIsNotUnique {
            get {
                return ResourceManager.GetString("ShortTitleIsNotUnique", resourceCulture);
            }
        }
        
        public static string ShortTitleMissing {
            get {
                return ResourceManager.GetString("ShortTitleMissing", resourceCulture);
            }
        }
        
        public static string ShowIsbnTransformerDialogHelpContextPart {
            get {
                return ResourceManager.GetString("ShowIsbnTransformerDialogHelpContextPart", resourceCulture);
            }
        }
        
        public static string ShowLocationTransformerDialogHelpContextPart {
            get {
                return ResourceManager.GetString("ShowLocationTransformerDialogHelpContextPart", resourceCulture);
            }
        }
        
        public static string ShowPreviewList {
            get {
                return ResourceManager.GetString("ShowPreviewList", resourceCulture);
            }
        }
        
        public static string ShowResults {
            get {
                return ResourceManager.GetString("ShowResults", resourceCulture);
            }
        }
        
        public static string ShowZoomWindow {
            get {
                return ResourceManager.GetString("ShowZoomWindow", resourceCulture);
            }
        }
        
        public static string Sigel_Balzert {
            get {
                return ResourceManager.GetString("Sigel_Balzert", resourceCulture);
            }
        }
        
        public static string Sigel_Balzert_Json {
            get {
                return ResourceManager.GetString("Sigel_Balzert_Json", resourceCulture);
            }
        }
        
        public static string Sigel_DefaultLatex {
            get {
                return ResourceManager.GetString("Sigel_DefaultLatex", resourceCulture);
            }
        }
        
        public static string Sigel_DefaultLatex_Json {
            get {
                return ResourceManager.GetString("Sigel_DefaultLatex_Json", resourceCulture);
            }
        }
        
        public static string Sigel_Grieb {
            get {
                return ResourceManager.GetString("Sigel_Grieb", resourceCulture);
            }
        }
        
        public static string Sigel_Grieb_Json {
            get {
                return ResourceManager.GetString("Sigel_Grieb_Json", resourceCulture);
            }
        }
        
        public static string Sigel_GRS {
            get {
                return ResourceManager.GetString("Sigel_GRS", resourceCulture);
            }
        }
        
        public static string Sigel_GRS_Json {
            get {
                return ResourceManager.GetString("Sigel_GRS_Json", resourceCulture);
            }
        }
        
        public static string Sigel_HNI {
            get {
                return ResourceManager.GetString("Sigel_HNI", resourceCulture);
            }
        }
        
        public static string Sigel_HNI_Json {
            get {
                return ResourceManager.GetString("Sigel_HNI_Json", resourceCulture);
            }
        }
        
        public static string Sigel_LNI {
            get {
                return ResourceManager.GetString("Sigel_LNI", resourceCulture);
            }
        }
        
        public static string Sigel_LNI_Json {
            get {
                return ResourceManager.GetString("Sigel_LNI_Json", resourceCulture);
            }
        }
        
        public static string Sigel_Stuttgart {
            get {
                return ResourceManager.GetString("Sigel_Stuttgart", resourceCulture);
            }
        }
        
        public static string Sigel_Stuttgart_Json {
            get {
                return ResourceManager.GetString("Sigel_Stuttgart_Json", resourceCulture);
            }
        }
        
        public static string Sigel_Titelstichwort {
            get {
                return ResourceManager.GetString("Sigel_Titelstichwort", resourceCulture);
            }
        }
        
        public static string Sigel_Titelstichwort_Json {
            get {
                return ResourceManager.GetString("Sigel_Titelstichwort_Json", resourceCulture);
            }
        }
        
        public static string SmartTagDelete {
            get {
                return ResourceManager.GetString("SmartTagDelete", resourceCulture);
            }
        }
        
        public static string SmartTagEdit {
            get {
                return ResourceManager.GetString("SmartTagEdit", resourceCulture);
            }
        }
        
        public static string Software {
            get {
                return ResourceManager.GetString("Software", resourceCulture);
            }
        }

        public static string SortByType_Reference {
            get {
                return ResourceManager.GetString("SortByType_Reference", resourceCulture);
            }
        }

        public static string SortByType_ReferenceEditor {
            get {
                return ResourceManager.GetString("SortByType_ReferenceEditor", resourceCulture);
            }
        }
        
        public static string SortKnowledgeItems_MessageText {
            get {
                return ResourceManager.GetString("SortKnowledgeItems_MessageText", resourceCulture);
            }
        }
        
        public static string SortKnowledgeItemsByCoreStatementDateTime {
            get {
                return ResourceManager.GetString("SortKnowledgeItemsByCoreStatementDateTime", resourceCulture);
            }
        }
        
        public static string SortKnowledgeItemsByCoreStatementTextAllGroup {
            get {
                return ResourceManager.GetString("SortKnowledgeItemsByCoreStatementTextAllGroup", resourceCulture);
            }
        }
        
        public static string SortKnowledgeItemsByCoreStatementTextCategory {
            get {
                return ResourceManager.GetString("SortKnowledgeItemsByCoreStatementTextCategory", resourceCulture);
            }
        }
        
        public static string SortKnowledgeItemsByCoreStatementTextNoCategoriesGroup {
            get {
                return ResourceManager.GetString("SortKnowledgeItemsByCoreStatementTextNoCategoriesGroup", resourceCulture);
            }
        }
        
        public static string SortKnowledgeItemsByModifiedBy {
            get {
                return ResourceManager.GetString("SortKnowledgeItemsByModifiedBy", resourceCulture);
            }
        }
        
        public static string SortKnowledgeItemsByReference {
            get {
                return ResourceManager.GetString("SortKnowledgeItemsByReference", resourceCulture);
            }
        }
        
        public static string SortKnowledgeItemsEllipsis {
            get {
                return ResourceManager.GetString("SortKnowledgeItemsEllipsis", resourceCulture);
            }
        }
        
        public static string SortLabel {
            get {
                return ResourceManager.GetString("SortLabel", resourceCulture);
            }
        }

        public static string SortOrderDateAscending {
            get {
                return ResourceManager.GetString("SortOrderDateAscending", resourceCulture);
            }
        }

        public static string SortOrderDateDescending {
            get {
                return ResourceManager.GetString("SortOrderDateDescending", resourceCulture);
            }
        }

        public static string SourceAmazonDownload {
            get {
                return ResourceManager.GetString("SourceAmazonDownload", resourceCulture);
            }
        }
    }
}
