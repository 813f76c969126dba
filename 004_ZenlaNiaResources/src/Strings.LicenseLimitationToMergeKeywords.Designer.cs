#pragma warning disable 1591

namespace ZenlaNia.Resources {
    public partial class Strings {
        
        public static string LicenseLimitationExceeded_DontClose {
            get {
                return ResourceManager.GetString("LicenseLimitationExceeded_DontClose", resourceCulture);
            }
        }
        
        public static string LicenseLimitationExceededFreeDBServerProject {
            get {
                return ResourceManager.GetString("LicenseLimitationExceededFreeDBServerProject", resourceCulture);
            }
        }
        
        public static string LicenseLimitationExceededFreeLocalProject {
            get {
                return ResourceManager.GetString("LicenseLimitationExceededFreeLocalProject", resourceCulture);
            }
        }
        
        public static string LicenseTextCampus {
            get {
                return ResourceManager.GetString("LicenseTextCampus", resourceCulture);
            }
        }
        
        public static string LicenseTextCampusInfo {
            get {
                return ResourceManager.GetString("LicenseTextCampusInfo", resourceCulture);
            }
        }
        
        public static string LicenseTextCampusInfo2 {
            get {
                return ResourceManager.GetString("LicenseTextCampusInfo2", resourceCulture);
            }
        }
        
        public static string LicenseTextPro {
            get {
                return ResourceManager.GetString("LicenseTextPro", resourceCulture);
            }
        }
        
        public static string LicenseTextProductID {
            get {
                return ResourceManager.GetString("LicenseTextProductID", resourceCulture);
            }
        }
        
        public static string LinkedResource_AttachmentMaxSizeExceeded {
            get {
                return ResourceManager.GetString("LinkedResource_AttachmentMaxSizeExceeded", resourceCulture);
            }
        }
        
        public static string LinkedResource_AttachmentsAttaching_LocationLabel {
            get {
                return ResourceManager.GetString("LinkedResource_AttachmentsAttaching_LocationLabel", resourceCulture);
            }
        }
        
        public static string LinkedResource_AttachmentsAttaching_LocationLabel_short {
            get {
                return ResourceManager.GetString("LinkedResource_AttachmentsAttaching_LocationLabel_short", resourceCulture);
            }
        }
        
        public static string LinkedResource_Cover_Attaching {
            get {
                return ResourceManager.GetString("LinkedResource_Cover_Attaching", resourceCulture);
            }
        }
        
        public static string LinkedResource_Cover_AttachingPercentage {
            get {
                return ResourceManager.GetString("LinkedResource_Cover_AttachingPercentage", resourceCulture);
            }
        }
        
        public static string LinkedResource_Cover_CachingPercentage {
            get {
                return ResourceManager.GetString("LinkedResource_Cover_CachingPercentage", resourceCulture);
            }
        }
        
        public static string LinkedResource_Cover_Error {
            get {
                return ResourceManager.GetString("LinkedResource_Cover_Error", resourceCulture);
            }
        }
        
        public static string LinkedResource_Cover_WaitingForServerTransaction {
            get {
                return ResourceManager.GetString("LinkedResource_Cover_WaitingForServerTransaction", resourceCulture);
            }
        }
        
        public static string LinkedResource_Error_LocationLabel {
            get {
                return ResourceManager.GetString("LinkedResource_Error_LocationLabel", resourceCulture);
            }
        }
        
        public static string LinkedResource_Error_LocationLabel_short {
            get {
                return ResourceManager.GetString("LinkedResource_Error_LocationLabel_short", resourceCulture);
            }
        }
        
        public static string LinkedResource_Error_Unknown {
            get {
                return ResourceManager.GetString("LinkedResource_Error_Unknown", resourceCulture);
            }
        }
        
        public static string LinkedResource_Retry {
            get {
                return ResourceManager.GetString("LinkedResource_Retry", resourceCulture);
            }
        }
        
        public static string LinkedResource_Waiting {
            get {
                return ResourceManager.GetString("LinkedResource_Waiting", resourceCulture);
            }
        }
        
        public static string LinkedResourceAttachingCanceled {
            get {
                return ResourceManager.GetString("LinkedResourceAttachingCanceled", resourceCulture);
            }
        }
        
        public static string LinkedResourceAttachingError {
            get {
                return ResourceManager.GetString("LinkedResourceAttachingError", resourceCulture);
            }
        }
        
        public static string LinkedResourceAttachingFileNotFound {
            get {
                return ResourceManager.GetString("LinkedResourceAttachingFileNotFound", resourceCulture);
            }
        }
        
        public static string LinkedResourceAttachmentAttaching {
            get {
                return ResourceManager.GetString("LinkedResourceAttachmentAttaching", resourceCulture);
            }
        }
        
        public static string LinkedResourceAttachmentCaching {
            get {
                return ResourceManager.GetString("LinkedResourceAttachmentCaching", resourceCulture);
            }
        }
        
        public static string LinkedResourceAttachmentWaitingForServerTransaction {
            get {
                return ResourceManager.GetString("LinkedResourceAttachmentWaitingForServerTransaction", resourceCulture);
            }
        }
        
        public static string LinkedResourceCopyToCloudFileNotFound {
            get {
                return ResourceManager.GetString("LinkedResourceCopyToCloudFileNotFound", resourceCulture);
            }
        }
        
        public static string LinkedResourceOfflineNotAvailable {
            get {
                return ResourceManager.GetString("LinkedResourceOfflineNotAvailable", resourceCulture);
            }
        }
        
        public static string ListImportNoListItemsImported {
            get {
                return ResourceManager.GetString("ListImportNoListItemsImported", resourceCulture);
            }
        }
        
        public static string ListImportSuccessful_Smart {
            get {
                return ResourceManager.GetString("ListImportSuccessful_Smart", resourceCulture);
            }
        }
        
        public static string ListOutputOptions_allItemsRadioButton {
            get {
                return ResourceManager.GetString("ListOutputOptions_allItemsRadioButton", resourceCulture);
            }
        }
        
        public static string ListOutputOptions_includeFieldsGroupBox {
            get {
                return ResourceManager.GetString("ListOutputOptions_includeFieldsGroupBox", resourceCulture);
            }
        }
        
        public static string ListOutputOptions_includeItemsGroupBox {
            get {
                return ResourceManager.GetString("ListOutputOptions_includeItemsGroupBox", resourceCulture);
            }
        }
        
        public static string ListOutputOptions_selectedItemsRadioButton {
            get {
                return ResourceManager.GetString("ListOutputOptions_selectedItemsRadioButton", resourceCulture);
            }
        }
        
        public static string LiteRatParentCategoryName {
            get {
                return ResourceManager.GetString("LiteRatParentCategoryName", resourceCulture);
            }
        }
        
        public static string LiveUpdateIsAvailable {
            get {
                return ResourceManager.GetString("LiveUpdateIsAvailable", resourceCulture);
            }
        }
        
        public static string LoadingProjectFromCache {
            get {
                return ResourceManager.GetString("LoadingProjectFromCache", resourceCulture);
            }
        }
        
        public static string LoadingSettings {
            get {
                return ResourceManager.GetString("LoadingSettings", resourceCulture);
            }
        }
        
        public static string LoadOnlineHelpFailed {
            get {
                return ResourceManager.GetString("LoadOnlineHelpFailed", resourceCulture);
            }
        }
        
        public static string LOB {
            get {
                return ResourceManager.GetString("LOB", resourceCulture);
            }
        }
        
        public static string LOBConcentrationArea {
            get {
                return ResourceManager.GetString("LOBConcentrationArea", resourceCulture);
            }
        }
        
        public static string LOBDescription {
            get {
                return ResourceManager.GetString("LOBDescription", resourceCulture);
            }
        }
        
        public static string Local {
            get {
                return ResourceManager.GetString("Local", resourceCulture);
            }
        }
        
        public static string LocalToDbServerCopyHelper_CreatingNewIds {
            get {
                return ResourceManager.GetString("LocalToDbServerCopyHelper_CreatingNewIds", resourceCulture);
            }
        }
        
        public static string LocalToDbServerCopyHelper_CreatingSchema {
            get {
                return ResourceManager.GetString("LocalToDbServerCopyHelper_CreatingSchema", resourceCulture);
            }
        }
        
        public static string LocalToDbServerCopyHelper_InsertingTableData {
            get {
                return ResourceManager.GetString("LocalToDbServerCopyHelper_InsertingTableData", resourceCulture);
            }
        }
        
        public static string Location_DownloadingFullText {
            get {
                return ResourceManager.GetString("Location_DownloadingFullText", resourceCulture);
            }
        }
        
        public static string Location_PreparingFullTextUpload {
            get {
                return ResourceManager.GetString("Location_PreparingFullTextUpload", resourceCulture);
            }
        }
        
        public static string Location_UploadingFullText {
            get {
                return ResourceManager.GetString("Location_UploadingFullText", resourceCulture);
            }
        }
        
        public static string LocationFileNotFound {
            get {
                return ResourceManager.GetString("LocationFileNotFound", resourceCulture);
            }
        }
        
        public static string LocationNotAnUri {
            get {
                return ResourceManager.GetString("LocationNotAnUri", resourceCulture);
            }
        }
        
        public static string LocationSelectionIncludesNonAttachments {
            get {
                return ResourceManager.GetString("LocationSelectionIncludesNonAttachments", resourceCulture);
            }
        }
        
        public static string LookingForPlaceholdersInBodyText {
            get {
                return ResourceManager.GetString("LookingForPlaceholdersInBodyText", resourceCulture);
            }
        }
        
        public static string LookingForPlaceholdersInFootnotes {
            get {
                return ResourceManager.GetString("LookingForPlaceholdersInFootnotes", resourceCulture);
            }
        }
        
        public static string LookupFullText_Canceled {
            get {
                return ResourceManager.GetString("LookupFullText_Canceled", resourceCulture);
            }
        }
        
        public static string LookupFullText_Downloading {
            get {
                return ResourceManager.GetString("LookupFullText_Downloading", resourceCulture);
            }
        }
        
        public static string LookupFullText_Found {
            get {
                return ResourceManager.GetString("LookupFullText_Found", resourceCulture);
            }
        }
        
        public static string LookupFullText_NoReferencesFound {
            get {
                return ResourceManager.GetString("LookupFullText_NoReferencesFound", resourceCulture);
            }
        }
        
        public static string LookupFullText_NotFound {
            get {
                return ResourceManager.GetString("LookupFullText_NotFound", resourceCulture);
            }
        }
        
        public static string LookupFullText_PDFFound_AlreadyExists {
            get {
                return ResourceManager.GetString("LookupFullText_PDFFound_AlreadyExists", resourceCulture);
            }
        }
        
        public static string LookupFullText_ReferenceSelectionAll_Smart {
            get {
                return ResourceManager.GetString("LookupFullText_ReferenceSelectionAll_Smart", resourceCulture);
            }
        }
        
        public static string LookupFullText_ReferenceSelectionFiltered_Smart {
            get {
                return ResourceManager.GetString("LookupFullText_ReferenceSelectionFiltered_Smart", resourceCulture);
            }
        }
        
        public static string LookupFullText_ReferenceSelectionSelected_Smart {
            get {
                return ResourceManager.GetString("LookupFullText_ReferenceSelectionSelected_Smart", resourceCulture);
            }
        }
        
        public static string LookupFullText_Start {
            get {
                return ResourceManager.GetString("LookupFullText_Start", resourceCulture);
            }
        }
        
        public static string LookupFullText_UrlFound {
            get {
                return ResourceManager.GetString("LookupFullText_UrlFound", resourceCulture);
            }
        }
        
        public static string LookupFullText_UrlFound_AlreadyExists {
            get {
                return ResourceManager.GetString("LookupFullText_UrlFound_AlreadyExists", resourceCulture);
            }
        }
        
        public static string LookupLocations_ApplySuccessfully {
            get {
                return ResourceManager.GetString("LookupLocations_ApplySuccessfully", resourceCulture);
            }
        }
        
        public static string LookupLocations_DummyLocationCallNumber {
            get {
                return ResourceManager.GetString("LookupLocations_DummyLocationCallNumber", resourceCulture);
            }
        }
        
        public static string LookupLocations_DummyLocationNotes {
            get {
                return ResourceManager.GetString("LookupLocations_DummyLocationNotes", resourceCulture);
            }
        }
        
        public static string LookupLocations_FoundLocations {
            get {
                return ResourceManager.GetString("LookupLocations_FoundLocations", resourceCulture);
            }
        }
        
        public static string LookupLocations_Locations {
            get {
                return ResourceManager.GetString("LookupLocations_Locations", resourceCulture);
            }
        }
        
        public static string LookupLocations_NoReferenceWithISBNFound {
            get {
                return ResourceManager.GetString("LookupLocations_NoReferenceWithISBNFound", resourceCulture);
            }
        }
        
        public static string LookupLocations_NothingFound {
            get {
                return ResourceManager.GetString("LookupLocations_NothingFound", resourceCulture);
            }
        }
        
        public static string LookupLocations_OnlyDuplicates {
            get {
                return ResourceManager.GetString("LookupLocations_OnlyDuplicates", resourceCulture);
            }
        }
        
        public static string LookupLocations_ReferenceSelectionAll_Smart {
            get {
                return ResourceManager.GetString("LookupLocations_ReferenceSelectionAll_Smart", resourceCulture);
            }
        }
        
        public static string LookupLocations_ReferenceSelectionFiltered_Smart {
            get {
                return ResourceManager.GetString("LookupLocations_ReferenceSelectionFiltered_Smart", resourceCulture);
            }
        }
        
        public static string LookupLocations_ReferenceSelectionSelected_Smart {
            get {
                return ResourceManager.GetString("LookupLocations_ReferenceSelectionSelected_Smart", resourceCulture);
            }
        }
        
        public static string LookupLocationsFavoritesFormText {
            get {
                return ResourceManager.GetString("LookupLocationsFavoritesFormText", resourceCulture);
            }
        }
        
        public static string LookupProgressCancel {
            get {
                return ResourceManager.GetString("LookupProgressCancel", resourceCulture);
            }
        }
        
        public static string MainForm_NavigationPaneCollapsedGroupArea_ToolTipText {
            get {
                return ResourceManager.GetString("MainForm_NavigationPaneCollapsedGroupArea_ToolTipText", resourceCulture);
            }
        }
        
        public static string MainForm_NavigationPaneCollapsedGroupAreaText_KnowledgeOrganizer {
            get {
                return ResourceManager.GetString("MainForm_NavigationPaneCollapsedGroupAreaText_KnowledgeOrganizer", resourceCulture);
            }
        }
        
        public static string MainForm_NavigationPaneCollapsedGroupAreaText_ReferenceManagement {
            get {
                return ResourceManager.GetString("MainForm_NavigationPaneCollapsedGroupAreaText_ReferenceManagement", resourceCulture);
            }
        }
        
        public static string MainForm_NavigationPaneCollapsedGroupAreaText_TaskPlanning {
            get {
                return ResourceManager.GetString("MainForm_NavigationPaneCollapsedGroupAreaText_TaskPlanning", resourceCulture);
            }
        }
        
        public static string MainForm_referencesRightPaneCollapsedHelpLabel {
            get {
                return ResourceManager.GetString("MainForm_referencesRightPaneCollapsedHelpLabel", resourceCulture);
            }
        }
        
        public static string MassItemDownload_Filter {
            get {
                return ResourceManager.GetString("MassItemDownload_Filter", resourceCulture);
            }
        }
        
        public static string MassReferenceIdentifier_Author {
            get {
                return ResourceManager.GetString("MassReferenceIdentifier_Author", resourceCulture);
            }
        }
        
        public static string MassReferenceIdentifier_Doublet_List {
            get {
                return ResourceManager.GetString("MassReferenceIdentifier_Doublet_List", resourceCulture);
            }
        }
        
        public static string MassReferenceIdentifier_Doublet_Project {
            get {
                return ResourceManager.GetString("MassReferenceIdentifier_Doublet_Project", resourceCulture);
            }
        }
        
        public static string MassReferenceIdentifier_Found {
            get {
                return ResourceManager.GetString("MassReferenceIdentifier_Found", resourceCulture);
            }
        }
        
        public static string MassReferenceIdentifier_ID {
            get {
                return ResourceManager.GetString("MassReferenceIdentifier_ID", resourceCulture);
            }
        }
        
        public static string MassReferenceIdentifier_ImportFromClipboard {
            get {
                return ResourceManager.GetString("MassReferenceIdentifier_ImportFromClipboard", resourceCulture);
            }
        }
        
        public static string MassReferenceIdentifier_ImportFromFile {
            get {
                return ResourceManager.GetString("MassReferenceIdentifier_ImportFromFile", resourceCulture);
            }
        }
        
        public static string MassReferenceIdentifier_ImportFromScanner {
            get {
                return ResourceManager.GetString("MassReferenceIdentifier_ImportFromScanner", resourceCulture);
            }
        }
        
        public static string MassReferenceIdentifier_ImportFromUserInput {
            get {
                return ResourceManager.GetString("MassReferenceIdentifier_ImportFromUserInput", resourceCulture);
            }
        }
        
        public static string MassReferenceIdentifier_InsertISBNText1 {
            get {
                return ResourceManager.GetString("MassReferenceIdentifier_InsertISBNText1", resourceCulture);
            }
        }
        
        public static string MassReferenceIdentifier_InsertISBNText2 {
            get {
                return ResourceManager.GetString("MassReferenceIdentifier_InsertISBNText2", resourceCulture);
            }
        }
        
        public static string MassReferenceIdentifier_Invalid {
            get {
                return ResourceManager.GetString("MassReferenceIdentifier_Invalid", resourceCulture);
            }
        }
        
        public static string MassReferenceIdentifier_NoIsbnMatches {
            get {
                return ResourceManager.GetString("MassReferenceIdentifier_NoIsbnMatches", resourceCulture);
            }
        }
        
        public static string MassReferenceIdentifier_NotFound {
            get {
                return ResourceManager.GetString("MassReferenceIdentifier_NotFound", resourceCulture);
            }
        }
        
        public static string MassReferenceIdentifier_Result {
            get {
                return ResourceManager.GetString("MassReferenceIdentifier_Result", resourceCulture);
            }
        }
        
        public static string MassReferenceIdentifier_Title {
            get {
                return ResourceManager.GetString("MassReferenceIdentifier_Title", resourceCulture);
            }
        }
        
        public static string MassReferenceIdentifierDownload_Progress {
            get {
                return ResourceManager.GetString("MassReferenceIdentifierDownload_Progress", resourceCulture);
            }
        }
        
        public static string MendeleyApiClient_Error_AuthorizationCodeRequired {
            get {
                return ResourceManager.GetString("MendeleyApiClient_Error_AuthorizationCodeRequired", resourceCulture);
            }
        }
        
        public static string MendeleyApiClient_Error_ClientIdRequired {
            get {
                return ResourceManager.GetString("MendeleyApiClient_Error_ClientIdRequired", resourceCulture);
            }
        }
        
        public static string MendeleyApiClient_Error_ClientSecretRequired {
            get {
                return ResourceManager.GetString("MendeleyApiClient_Error_ClientSecretRequired", resourceCulture);
            }
        }
        
        public static string MendeleyApiClient_Error_DownloadFileFailedFormat {
            get {
                return ResourceManager.GetString("MendeleyApiClient_Error_DownloadFileFailedFormat", resourceCulture);
            }
        }
        
        public static string MendeleyApiClient_Error_FetchAnnotationsFailedFormat {
            get {
                return ResourceManager.GetString("MendeleyApiClient_Error_FetchAnnotationsFailedFormat", resourceCulture);
            }
        }
        
        public static string MendeleyApiClient_Error_FetchDocumentsFailedFormat {
            get {
                return ResourceManager.GetString("MendeleyApiClient_Error_FetchDocumentsFailedFormat", resourceCulture);
            }
        }
        
        public static string MendeleyApiClient_Error_FetchFilesFailedFormat {
            get {
                return ResourceManager.GetString("MendeleyApiClient_Error_FetchFilesFailedFormat", resourceCulture);
            }
        }
        
        public static string MendeleyApiClient_Error_FetchFoldersFailedFormat {
            get {
                return ResourceManager.GetString("MendeleyApiClient_Error_FetchFoldersFailedFormat", resourceCulture);
            }
        }
        
        public static string MendeleyApiClient_Error_RefreshTokenFailedFormat {
            get {
                return ResourceManager.GetString("MendeleyApiClient_Error_RefreshTokenFailedFormat", resourceCulture);
            }
        }
        
        public static string MendeleyApiClient_Error_RefreshTokenRequired {
            get {
                return ResourceManager.GetString("MendeleyApiClient_Error_RefreshTokenRequired", resourceCulture);
            }
        }
        
        public static string MendeleyApiClient_Error_TokenInvalidOrExpired {
            get {
                return ResourceManager.GetString("MendeleyApiClient_Error_TokenInvalidOrExpired", resourceCulture);
            }
        }
        
        public static string MendeleyApiClient_Error_ValidationErrorFormat {
            get {
                return ResourceManager.GetString("MendeleyApiClient_Error_ValidationErrorFormat", resourceCulture);
            }
        }
        
        public static string MendeleyApiClient_Error_ValidationFailedFormat {
            get {
                return ResourceManager.GetString("MendeleyApiClient_Error_ValidationFailedFormat", resourceCulture);
            }
        }
        
        public static string MendeleyImport_Name {
            get {
                return ResourceManager.GetString("MendeleyImport_Name", resourceCulture);
            }
        }
        
        public static string MendeleyImport_Progress_ConvertingDocuments {
            get {
                return ResourceManager.GetString("MendeleyImport_Progress_ConvertingDocuments", resourceCulture);
            }
        }
        
        public static string MendeleyImport_Progress_ConvertingDocumentsFormat {
            get {
                return ResourceManager.GetString("MendeleyImport_Progress_ConvertingDocumentsFormat", resourceCulture);
            }
        }
        
        public static string MendeleyImport_Progress_DownloadingAttachmentsFormat {
            get {
                return ResourceManager.GetString("MendeleyImport_Progress_DownloadingAttachmentsFormat", resourceCulture);
            }
        }
        
        public static string MendeleyImport_Progress_FetchedDocumentsFormat {
            get {
                return ResourceManager.GetString("MendeleyImport_Progress_FetchedDocumentsFormat", resourceCulture);
            }
        }
        
        public static string MendeleyImport_Progress_FetchingDocuments {
            get {
                return ResourceManager.GetString("MendeleyImport_Progress_FetchingDocuments", resourceCulture);
            }
        }
        
        public static string MendeleyImport_Progress_FetchingDocumentsFormat {
            get {
                return ResourceManager.GetString("MendeleyImport_Progress_FetchingDocumentsFormat", resourceCulture);
            }
        }
        
        public static string MendeleyImport_Progress_FetchingFolders {
            get {
                return ResourceManager.GetString("MendeleyImport_Progress_FetchingFolders", resourceCulture);
            }
        }
        
        public static string MendeleyImport_Progress_ProcessingAnnotations {
            get {
                return ResourceManager.GetString("MendeleyImport_Progress_ProcessingAnnotations", resourceCulture);
            }
        }
        
        public static string MendeleyImport_Progress_ProcessingAnnotationsFormat {
            get {
                return ResourceManager.GetString("MendeleyImport_Progress_ProcessingAnnotationsFormat", resourceCulture);
            }
        }
        
        public static string MendeleyImport_Progress_RefreshingToken {
            get {
                return ResourceManager.GetString("MendeleyImport_Progress_RefreshingToken", resourceCulture);
            }
        }
        
        public static string MendeleyImport_Progress_Starting {
            get {
                return ResourceManager.GetString("MendeleyImport_Progress_Starting", resourceCulture);
            }
        }
        
        public static string MendeleyImport_Progress_ValidatingCredentials {
            get {
                return ResourceManager.GetString("MendeleyImport_Progress_ValidatingCredentials", resourceCulture);
            }
        }
        
        public static string MendeleyImportAnnotationPageInfo {
            get {
                return ResourceManager.GetString("MendeleyImportAnnotationPageInfo", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_AuthorizationCancelledByUser {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_AuthorizationCancelledByUser", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_AuthorizationRequiredMessage {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_AuthorizationRequiredMessage", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_AuthorizationRequiredTitle {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_AuthorizationRequiredTitle", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_AuthorizationSuccessMessage {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_AuthorizationSuccessMessage", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_AuthorizationSuccessTitle {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_AuthorizationSuccessTitle", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_AuthorizationTimeout {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_AuthorizationTimeout", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_AuthorizeButton {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_AuthorizeButton", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_BrowserErrorMessage {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_BrowserErrorMessage", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_BrowserErrorTitle {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_BrowserErrorTitle", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_ClientIdLabel {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_ClientIdLabel", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_ClientIdRequiredMessage {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_ClientIdRequiredMessage", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_ClientIdRequiredTitle {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_ClientIdRequiredTitle", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_ClientSecretLabel {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_ClientSecretLabel", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_ClientSecretRequiredMessage {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_ClientSecretRequiredMessage", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_ClientSecretRequiredTitle {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_ClientSecretRequiredTitle", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_DownloadAttachments {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_DownloadAttachments", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_Error_AccessDenied {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_Error_AccessDenied", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_Error_BadRequest {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_Error_BadRequest", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_Error_InvalidCredentials {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_Error_InvalidCredentials", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_Error_UnknownFormat {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_Error_UnknownFormat", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_ErrorTitle {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_ErrorTitle", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_HelpLink {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_HelpLink", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_HttpServerPortInUse {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_HttpServerPortInUse", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_ImportAnnotations {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_ImportAnnotations", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_InfoText {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_InfoText", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_OAuthErrorFormat {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_OAuthErrorFormat", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_StatusAuthorizedSuccessfully {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_StatusAuthorizedSuccessfully", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_StatusCancelled {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_StatusCancelled", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_StatusExchangingToken {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_StatusExchangingToken", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_StatusFailed {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_StatusFailed", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_StatusLabel {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_StatusLabel", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_StatusNotAuthorized {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_StatusNotAuthorized", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_StatusOpeningBrowser {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_StatusOpeningBrowser", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_StatusValidatingToken {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_StatusValidatingToken", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_StatusWaitingAuthorization {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_StatusWaitingAuthorization", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_Title {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_Title", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_TokenValidationFailedFormat {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_TokenValidationFailedFormat", resourceCulture);
            }
        }
        
        public static string MendeleyImportDialog_UserDeniedAuthorization {
            get {
                return ResourceManager.GetString("MendeleyImportDialog_UserDeniedAuthorization", resourceCulture);
            }
        }
        
        public static string Merge {
            get {
                return ResourceManager.GetString("Merge", resourceCulture);
            }
        }
        
        public static string MergeAs {
            get {
                return ResourceManager.GetString("MergeAs", resourceCulture);
            }
        }
        
        public static string MergeCategories {
            get {
                return ResourceManager.GetString("MergeCategories", resourceCulture);
            }
        }
        
        public static string MergeCategoriesForbiddenSourceIsAncestorOfTarget {
            get {
                return ResourceManager.GetString("MergeCategoriesForbiddenSourceIsAncestorOfTarget", resourceCulture);
            }
        }
        
        public static string MergeGroupOption {
            get {
                return ResourceManager.GetString("MergeGroupOption", resourceCulture);
            }
        }
        
        public static string MergeGroups_DragDropMessage {
            get {
                return ResourceManager.GetString("MergeGroups_DragDropMessage", resourceCulture);
            }
        }
        
        public static string MergeGroups_DragDropMessage_Multi {
            get {
                return ResourceManager.GetString("MergeGroups_DragDropMessage_Multi", resourceCulture);
            }
        }
        
        public static string MergeKeywordOption {
            get {
                return ResourceManager.GetString("MergeKeywordOption", resourceCulture);
            }
        }
        
        public static string MergeKeywords_DragDropMessage {
            get {
                return ResourceManager.GetString("MergeKeywords_DragDropMessage", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
