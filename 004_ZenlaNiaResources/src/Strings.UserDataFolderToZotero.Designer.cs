namespace ZenlaNia.Resources {
    public partial class Strings {
        
        public static string UserDataFolderSelection_DirectoryContainsFilesWarning {
            get {
                return ResourceManager.GetString("UserDataFolderSelection_DirectoryContainsFilesWarning", resourceCulture);
            }
        }
        
        public static string UserDataFolderSelection_InvalidUncDrive {
            get {
                return ResourceManager.GetString("UserDataFolderSelection_InvalidUncDrive", resourceCulture);
            }
        }
        
        public static string UserDataFolderSelection_ManualCall {
            get {
                return ResourceManager.GetString("UserDataFolderSelection_ManualCall", resourceCulture);
            }
        }
        
        public static string UserDataFolderSelection_RootDirectoryWarning {
            get {
                return ResourceManager.GetString("UserDataFolderSelection_RootDirectoryWarning", resourceCulture);
            }
        }
        
        public static string UserDataFolderSelection_SpecifiedFolderContainsDataFromNewerGarvetroVersion {
            get {
                return ResourceManager.GetString("UserDataFolderSelection_SpecifiedFolderContainsDataFromNewerGarvetroVersion", resourceCulture);
            }
        }
        
        public static string UserDataFolderSelection_SpecifiedFolderContainsDataFromOlderGarvetroVersion {
            get {
                return ResourceManager.GetString("UserDataFolderSelection_SpecifiedFolderContainsDataFromOlderGarvetroVersion", resourceCulture);
            }
        }
        
        public static string UserDataFolderSelection_SpecifiedFolderDoesNotExist {
            get {
                return ResourceManager.GetString("UserDataFolderSelection_SpecifiedFolderDoesNotExist", resourceCulture);
            }
        }
        
        public static string UserDataPathSuccessfullyAppended {
            get {
                return ResourceManager.GetString("UserDataPathSuccessfullyAppended", resourceCulture);
            }
        }
        
        public static string UserFeedbackByCreatingHighlightInHighlight {
            get {
                return ResourceManager.GetString("UserFeedbackByCreatingHighlightInHighlight", resourceCulture);
            }
        }
        
        public static string UserFeedbackByCreatingHighlightInHighlight_Create {
            get {
                return ResourceManager.GetString("UserFeedbackByCreatingHighlightInHighlight_Create", resourceCulture);
            }
        }
        
        public static string UserFeedbackByCreatingHighlightInHighlight_Select {
            get {
                return ResourceManager.GetString("UserFeedbackByCreatingHighlightInHighlight_Select", resourceCulture);
            }
        }
        
        public static string UserInformationInfoLabel {
            get {
                return ResourceManager.GetString("UserInformationInfoLabel", resourceCulture);
            }
        }
        
        public static string UsernameMissing {
            get {
                return ResourceManager.GetString("UsernameMissing", resourceCulture);
            }
        }
        
        public static string UserQuestionSelectionRemoved {
            get {
                return ResourceManager.GetString("UserQuestionSelectionRemoved", resourceCulture);
            }
        }
        
        public static string UsersOnline {
            get {
                return ResourceManager.GetString("UsersOnline", resourceCulture);
            }
        }
        
        public static string VersionNotSupportedException {
            get {
                return ResourceManager.GetString("VersionNotSupportedException", resourceCulture);
            }
        }
        
        public static string Video {
            get {
                return ResourceManager.GetString("Video", resourceCulture);
            }
        }
        
        public static string WarningBackgroundTasksFaultedCloseProject_Description {
            get {
                return ResourceManager.GetString("WarningBackgroundTasksFaultedCloseProject_Description", resourceCulture);
            }
        }
        
        public static string WarningBackgroundTasksFaultedCloseProject_DontCloseAndShowList {
            get {
                return ResourceManager.GetString("WarningBackgroundTasksFaultedCloseProject_DontCloseAndShowList", resourceCulture);
            }
        }
        
        public static string WarningBackgroundTasksFaultedCloseProject_ForceClose {
            get {
                return ResourceManager.GetString("WarningBackgroundTasksFaultedCloseProject_ForceClose", resourceCulture);
            }
        }
        
        public static string WarningBackgroundTasksRunningCloseProject_Description {
            get {
                return ResourceManager.GetString("WarningBackgroundTasksRunningCloseProject_Description", resourceCulture);
            }
        }
        
        public static string WarningBackgroundTasksRunningCloseProject_DontCloseAndShowList {
            get {
                return ResourceManager.GetString("WarningBackgroundTasksRunningCloseProject_DontCloseAndShowList", resourceCulture);
            }
        }
        
        public static string WarningBackgroundTasksRunningCloseProject_ForceClose {
            get {
                return ResourceManager.GetString("WarningBackgroundTasksRunningCloseProject_ForceClose", resourceCulture);
            }
        }
        
        public static string WarningReferencesMoveWithoutAttachments {
            get {
                return ResourceManager.GetString("WarningReferencesMoveWithoutAttachments", resourceCulture);
            }
        }
        
        public static string WebApiRequestFailedMessage {
            get {
                return ResourceManager.GetString("WebApiRequestFailedMessage", resourceCulture);
            }
        }
        
        public static string WhatImageCaption {
            get {
                return ResourceManager.GetString("WhatImageCaption", resourceCulture);
            }
        }
        
        public static string WhichReferencesDoYouWantToCopyToTheClipboard {
            get {
                return ResourceManager.GetString("WhichReferencesDoYouWantToCopyToTheClipboard", resourceCulture);
            }
        }
        
        public static string WhichReferencesDoYouWantToDelete {
            get {
                return ResourceManager.GetString("WhichReferencesDoYouWantToDelete", resourceCulture);
            }
        }
        
        public static string WhichReferencesDoYouWantToEdit {
            get {
                return ResourceManager.GetString("WhichReferencesDoYouWantToEdit", resourceCulture);
            }
        }
        
        public static string WhichReferencesDoYouWantToRemove {
            get {
                return ResourceManager.GetString("WhichReferencesDoYouWantToRemove", resourceCulture);
            }
        }
        
        public static string WindowsVersion {
            get {
                return ResourceManager.GetString("WindowsVersion", resourceCulture);
            }
        }
        
        public static string WordCommunicationBlocked0x80010001 {
            get {
                return ResourceManager.GetString("WordCommunicationBlocked0x80010001", resourceCulture);
            }
        }
        
        public static string WordCommunicationBlocked0x800A175D {
            get {
                return ResourceManager.GetString("WordCommunicationBlocked0x800A175D", resourceCulture);
            }
        }
        
        public static string WorkingCopyOf {
            get {
                return ResourceManager.GetString("WorkingCopyOf", resourceCulture);
            }
        }
        
        public static string WorkingCopyOfWithNumber {
            get {
                return ResourceManager.GetString("WorkingCopyOfWithNumber", resourceCulture);
            }
        }
        
        public static string WrapperDllNotFoundException {
            get {
                return ResourceManager.GetString("WrapperDllNotFoundException", resourceCulture);
            }
        }
        
        public static string WriterPortableNotRunning {
            get {
                return ResourceManager.GetString("WriterPortableNotRunning", resourceCulture);
            }
        }
        
        public static string WrongCalcVersion {
            get {
                return ResourceManager.GetString("WrongCalcVersion", resourceCulture);
            }
        }
        
        public static string WrongLicenseKeyC2 {
            get {
                return ResourceManager.GetString("WrongLicenseKeyC2", resourceCulture);
            }
        }
        
        public static string WrongOpenOfficeVersion {
            get {
                return ResourceManager.GetString("WrongOpenOfficeVersion", resourceCulture);
            }
        }
        
        public static string WrongWordVersion {
            get {
                return ResourceManager.GetString("WrongWordVersion", resourceCulture);
            }
        }
        
        public static string YearFieldWarning_Ignore {
            get {
                return ResourceManager.GetString("YearFieldWarning_Ignore", resourceCulture);
            }
        }
        
        public static string YearFieldWarning_ReplaceByYearResolved {
            get {
                return ResourceManager.GetString("YearFieldWarning_ReplaceByYearResolved", resourceCulture);
            }
        }
        
        public static string YearFieldWarningDescription {
            get {
                return ResourceManager.GetString("YearFieldWarningDescription", resourceCulture);
            }
        }
        
        public static string YearFromInvalid {
            get {
                return ResourceManager.GetString("YearFromInvalid", resourceCulture);
            }
        }
        
        public static string YearFromToInvalid {
            get {
                return ResourceManager.GetString("YearFromToInvalid", resourceCulture);
            }
        }
        
        public static string YearToInvalid {
            get {
                return ResourceManager.GetString("YearToInvalid", resourceCulture);
            }
        }
        
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        public static string YouAlreadyHaveRegisteredGarvetroPro {
            get {
                return ResourceManager.GetString("YouAlreadyHaveRegisteredGarvetroPro", resourceCulture);
            }
        }
        
        public static string YouNeedALicenseToOpenProjects {
            get {
                return ResourceManager.GetString("YouNeedALicenseToOpenProjects", resourceCulture);
            }
        }
        
        public static string YouNeedToCloseAllProjectsToChangeConnectionString {
            get {
                return ResourceManager.GetString("YouNeedToCloseAllProjectsToChangeConnectionString", resourceCulture);
            }
        }
        
        public static string YouNeedToCloseAllProjectsToLogout {
            get {
                return ResourceManager.GetString("YouNeedToCloseAllProjectsToLogout", resourceCulture);
            }
        }
        
        public static string YouNeedToCloseAllProjectsToOpenThisProject {
            get {
                return ResourceManager.GetString("YouNeedToCloseAllProjectsToOpenThisProject", resourceCulture);
            }
        }
        
        public static string YouNeedToRestartGarvetroAfterChangingTheUserDataFolderPath {
            get {
                return ResourceManager.GetString("YouNeedToRestartGarvetroAfterChangingTheUserDataFolderPath", resourceCulture);
            }
        }
        
        public static string YouWantToCancelAllBackgroundTasks {
            get {
                return ResourceManager.GetString("YouWantToCancelAllBackgroundTasks", resourceCulture);
            }
        }
        
        public static string ZoteroImportAnnotationPageInfo {
            get {
                return ResourceManager.GetString("ZoteroImportAnnotationPageInfo", resourceCulture);
            }
        }
        
        public static string ZoteroImportDialog_ApiKeyLabel {
            get {
                return ResourceManager.GetString("ZoteroImportDialog_ApiKeyLabel", resourceCulture);
            }
        }
        
        public static string ZoteroImportDialog_BrowserErrorMessage {
            get {
                return ResourceManager.GetString("ZoteroImportDialog_BrowserErrorMessage", resourceCulture);
            }
        }
        
        public static string ZoteroImportDialog_BrowserErrorTitle {
            get {
                return ResourceManager.GetString("ZoteroImportDialog_BrowserErrorTitle", resourceCulture);
            }
        }
        
        public static string ZoteroImportDialog_DownloadAttachments {
            get {
                return ResourceManager.GetString("ZoteroImportDialog_DownloadAttachments", resourceCulture);
            }
        }
        
        public static string ZoteroImportDialog_Error_BadRequest {
            get {
                return ResourceManager.GetString("ZoteroImportDialog_Error_BadRequest", resourceCulture);
            }
        }
        
        public static string ZoteroImportDialog_Error_InvalidCredentials {
            get {
                return ResourceManager.GetString("ZoteroImportDialog_Error_InvalidCredentials", resourceCulture);
            }
        }
        
        public static string ZoteroImportDialog_Error_UnknownFormat {
            get {
                return ResourceManager.GetString("ZoteroImportDialog_Error_UnknownFormat", resourceCulture);
            }
        }
        
        public static string ZoteroImportDialog_Error_UserNotFound {
            get {
                return ResourceManager.GetString("ZoteroImportDialog_Error_UserNotFound", resourceCulture);
            }
        }
        
        public static string ZoteroImportDialog_HelpLink {
            get {
                return ResourceManager.GetString("ZoteroImportDialog_HelpLink", resourceCulture);
            }
        }
        
        public static string ZoteroImportDialog_ImportAnnotations {
            get {
                return ResourceManager.GetString("ZoteroImportDialog_ImportAnnotations", resourceCulture);
            }
        }
        
        public static string ZoteroImportDialog_InfoText {
            get {
                return ResourceManager.GetString("ZoteroImportDialog_InfoText", resourceCulture);
            }
        }
        
        public static string ZoteroImportDialog_StatusError {
            get {
                return ResourceManager.GetString("ZoteroImportDialog_StatusError", resourceCulture);
            }
        }
        
        public static string ZoteroImportDialog_StatusLabel {
            get {
                return ResourceManager.GetString("ZoteroImportDialog_StatusLabel", resourceCulture);
            }
        }
        
        public static string ZoteroImportDialog_StatusNotValidated {
            get {
                return ResourceManager.GetString("ZoteroImportDialog_StatusNotValidated", resourceCulture);
            }
        }
        
        public static string ZoteroImportDialog_StatusSuccess {
            get {
                return ResourceManager.GetString("ZoteroImportDialog_StatusSuccess", resourceCulture);
            }
        }
        
        public static string ZoteroImportDialog_StatusValidating {
            get {
                return ResourceManager.GetString("ZoteroImportDialog_StatusValidating", resourceCulture);
            }
        }
        
        public static string ZoteroImportDialog_Title {
            get {
                return ResourceManager.GetString("ZoteroImportDialog_Title", resourceCulture);
            }
        }
        
        public static string ZoteroImportDialog_UserIdLabel {
            get {
                return ResourceManager.GetString("ZoteroImportDialog_UserIdLabel", resourceCulture);
            }
        }
        
        public static string ZoteroImportDialog_ValidateButton {
            get {
                return ResourceManager.GetString("ZoteroImportDialog_ValidateButton", resourceCulture);
            }
        }
        
        public static string ZoteroImportDialog_ValidationApiKeyRequired {
            get {
                return ResourceManager.GetString("ZoteroImportDialog_ValidationApiKeyRequired", resourceCulture);
            }
        }
        
        public static string ZoteroImportDialog_ValidationRequired {
            get {
                return ResourceManager.GetString("ZoteroImportDialog_ValidationRequired", resourceCulture);
            }
        }
        
        public static string ZoteroImportDialog_ValidationTitle {
            get {
                return ResourceManager.GetString("ZoteroImportDialog_ValidationTitle", resourceCulture);
            }
        }
        
        public static string ZoteroImportDialog_ValidationUserIdRequired {
            get {
                return ResourceManager.GetString("ZoteroImportDialog_ValidationUserIdRequired", resourceCulture);
            }
        }
        
        public static string ZoteroImportImageFromNote {
            get {
                return ResourceManager.GetString("ZoteroImportImageFromNote", resourceCulture);
            }
        }
        
        public static string ZoteroImportImageSavedSeparately {
            get {
                return ResourceManager.GetString("ZoteroImportImageSavedSeparately", resourceCulture);
            }
        }
        
        public static string ZoteroImportImageTooLarge {
            get {
                return ResourceManager.GetString("ZoteroImportImageTooLarge", resourceCulture);
            }
        }
        
        public static string ZoteroImportProgressConvertingItems {
            get {
                return ResourceManager.GetString("ZoteroImportProgressConvertingItems", resourceCulture);
            }
        }
        
        public static string ZoteroImportProgressConvertingItemsWithCount {
            get {
                return ResourceManager.GetString("ZoteroImportProgressConvertingItemsWithCount", resourceCulture);
            }
        }
        
        public static string ZoteroImportProgressFetchingAnnotations {
            get {
                return ResourceManager.GetString("ZoteroImportProgressFetchingAnnotations", resourceCulture);
            }
        }
        
        public static string ZoteroImportProgressFetchingCollections {
            get {
                return ResourceManager.GetString("ZoteroImportProgressFetchingCollections", resourceCulture);
            }
        }
        
        public static string ZoteroImportProgressFetchingItems {
            get {
                return ResourceManager.GetString("ZoteroImportProgressFetchingItems", resourceCulture);
            }
        }
        
        public static string ZoteroImportProgressFetchingItemsWithCount {
            get {
                return ResourceManager.GetString("ZoteroImportProgressFetchingItemsWithCount", resourceCulture);
            }
        }
        
        public static string ZoteroImportProgressProcessingAnnotations {
            get {
                return ResourceManager.GetString("ZoteroImportProgressProcessingAnnotations", resourceCulture);
            }
        }
        
        public static string ZoteroImportProgressProcessingNotes {
            get {
                return ResourceManager.GetString("ZoteroImportProgressProcessingNotes", resourceCulture);
            }
        }
        
        public static string ZoteroImportProgressStarting {
            get {
                return ResourceManager.GetString("ZoteroImportProgressStarting", resourceCulture);
            }
        }
        
        public static string ZoteroImportProgressValidatingCredentials {
            get {
                return ResourceManager.GetString("ZoteroImportProgressValidatingCredentials", resourceCulture);
            }
        }
    }
}
