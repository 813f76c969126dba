namespace ZenlaNia.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class Strings {
        public static string DeleteGroups_Smart {
            get {
                return ResourceManager.GetString("DeleteGroups_Smart", resourceCulture);
            }
        }
        
        public static string DeleteGroupsInUse_Smart {
            get {
                return ResourceManager.GetString("DeleteGroupsInUse_Smart", resourceCulture);
            }
        }
        
        public static string DeleteImportGroup {
            get {
                return ResourceManager.GetString("DeleteImportGroup", resourceCulture);
            }
        }
        
        public static string DeleteImportGroups_Smart {
            get {
                return ResourceManager.GetString("DeleteImportGroups_Smart", resourceCulture);
            }
        }
        
        public static string DeleteImportSetting {
            get {
                return ResourceManager.GetString("DeleteImportSetting", resourceCulture);
            }
        }
        
        public static string DeleteKeyTemplate {
            get {
                return ResourceManager.GetString("DeleteKeyTemplate", resourceCulture);
            }
        }
        
        public static string DeleteKeyTemplateToolTip {
            get {
                return ResourceManager.GetString("DeleteKeyTemplateToolTip", resourceCulture);
            }
        }
        
        public static string DeleteKeyword {
            get {
                return ResourceManager.GetString("DeleteKeyword", resourceCulture);
            }
        }
        
        public static string DeleteKeywordInUse {
            get {
                return ResourceManager.GetString("DeleteKeywordInUse", resourceCulture);
            }
        }
        
        public static string DeleteKeywordOption {
            get {
                return ResourceManager.GetString("DeleteKeywordOption", resourceCulture);
            }
        }
        
        public static string DeleteKeywords_Smart {
            get {
                return ResourceManager.GetString("DeleteKeywords_Smart", resourceCulture);
            }
        }
        
        public static string DeleteKeywordsInUse_Smart {
            get {
                return ResourceManager.GetString("DeleteKeywordsInUse_Smart", resourceCulture);
            }
        }
        
        public static string DeleteKnowledgeItemFromForm {
            get {
                return ResourceManager.GetString("DeleteKnowledgeItemFromForm", resourceCulture);
            }
        }
        
        public static string DeleteKnowledgeItems_Smart {
            get {
                return ResourceManager.GetString("DeleteKnowledgeItems_Smart", resourceCulture);
            }
        }
        
        public static string DeleteLibraries_Smart {
            get {
                return ResourceManager.GetString("DeleteLibraries_Smart", resourceCulture);
            }
        }
        
        public static string DeleteLibrariesFromFormWithAssignedReferences_Smart {
            get {
                return ResourceManager.GetString("DeleteLibrariesFromFormWithAssignedReferences_Smart", resourceCulture);
            }
        }
        
        public static string DeleteLibrariesInUse_Smart {
            get {
                return ResourceManager.GetString("DeleteLibrariesInUse_Smart", resourceCulture);
            }
        }
        
        public static string DeleteLibrariesWithAssignedReferences {
            get {
                return ResourceManager.GetString("DeleteLibrariesWithAssignedReferences", resourceCulture);
            }
        }
        
        public static string DeleteLibrariesWithAssignedReferences_Smart {
            get {
                return ResourceManager.GetString("DeleteLibrariesWithAssignedReferences_Smart", resourceCulture);
            }
        }
        
        public static string DeleteLibraryFromForm {
            get {
                return ResourceManager.GetString("DeleteLibraryFromForm", resourceCulture);
            }
        }
        
        public static string DeleteLibraryOption {
            get {
                return ResourceManager.GetString("DeleteLibraryOption", resourceCulture);
            }
        }
        
        public static string DeleteLicenseQuestion {
            get {
                return ResourceManager.GetString("DeleteLicenseQuestion", resourceCulture);
            }
        }
        
        public static string DeleteLocationFromForm {
            get {
                return ResourceManager.GetString("DeleteLocationFromForm", resourceCulture);
            }
        }
        
        public static string DeleteLocations_Smart {
            get {
                return ResourceManager.GetString("DeleteLocations_Smart", resourceCulture);
            }
        }
        
        public static string DeleteMirroredLocationForOnlineAddress {
            get {
                return ResourceManager.GetString("DeleteMirroredLocationForOnlineAddress", resourceCulture);
            }
        }
        
        public static string DeleteNotes {
            get {
                return ResourceManager.GetString("DeleteNotes", resourceCulture);
            }
        }
        
        public static string DeleteOrganizationSetting {
            get {
                return ResourceManager.GetString("DeleteOrganizationSetting", resourceCulture);
            }
        }
        
        public static string DeleteParentReference {
            get {
                return ResourceManager.GetString("DeleteParentReference", resourceCulture);
            }
        }
        
        public static string DeletePdfLink {
            get {
                return ResourceManager.GetString("DeletePdfLink", resourceCulture);
            }
        }
        
        public static string DeletePdfLink_EntityLink {
            get {
                return ResourceManager.GetString("DeletePdfLink_EntityLink", resourceCulture);
            }
        }
        
        public static string DeletePdfLink_SourceItems {
            get {
                return ResourceManager.GetString("DeletePdfLink_SourceItems", resourceCulture);
            }
        }
        
        public static string DeletePeriodical {
            get {
                return ResourceManager.GetString("DeletePeriodical", resourceCulture);
            }
        }
        
        public static string DeletePeriodicalFromForm {
            get {
                return ResourceManager.GetString("DeletePeriodicalFromForm", resourceCulture);
            }
        }
        
        public static string DeletePeriodicalOption {
            get {
                return ResourceManager.GetString("DeletePeriodicalOption", resourceCulture);
            }
        }
        
        public static string DeletePeriodicals_Smart {
            get {
                return ResourceManager.GetString("DeletePeriodicals_Smart", resourceCulture);
            }
        }
        
        public static string DeletePeriodicalsInUse_Smart {
            get {
                return ResourceManager.GetString("DeletePeriodicalsInUse_Smart", resourceCulture);
            }
        }
        
        public static string DeletePersonFromForm {
            get {
                return ResourceManager.GetString("DeletePersonFromForm", resourceCulture);
            }
        }
        
        public static string DeletePersonOption {
            get {
                return ResourceManager.GetString("DeletePersonOption", resourceCulture);
            }
        }
        
        public static string DeletePersons_Smart {
            get {
                return ResourceManager.GetString("DeletePersons_Smart", resourceCulture);
            }
        }
        
        public static string DeletePersonsInUse_Smart {
            get {
                return ResourceManager.GetString("DeletePersonsInUse_Smart", resourceCulture);
            }
        }
        
        public static string DeleteProjectTaskFromForm {
            get {
                return ResourceManager.GetString("DeleteProjectTaskFromForm", resourceCulture);
            }
        }
        
        public static string DeletePublisherFromForm {
            get {
                return ResourceManager.GetString("DeletePublisherFromForm", resourceCulture);
            }
        }
        
        public static string DeletePublisherFromFormWithAssignedReferences_Smart {
            get {
                return ResourceManager.GetString("DeletePublisherFromFormWithAssignedReferences_Smart", resourceCulture);
            }
        }
        
        public static string DeletePublisherOption {
            get {
                return ResourceManager.GetString("DeletePublisherOption", resourceCulture);
            }
        }
        
        public static string DeletePublishers_Smart {
            get {
                return ResourceManager.GetString("DeletePublishers_Smart", resourceCulture);
            }
        }
        
        public static string DeletePublishersInUse_Smart {
            get {
                return ResourceManager.GetString("DeletePublishersInUse_Smart", resourceCulture);
            }
        }
        
        public static string DeleteReferences_Smart {
            get {
                return ResourceManager.GetString("DeleteReferences_Smart", resourceCulture);
            }
        }
        
        public static string DeleteReferenceTaskFromForm {
            get {
                return ResourceManager.GetString("DeleteReferenceTaskFromForm", resourceCulture);
            }
        }
        
        public static string DeleteRowsConfirmation_Smart {
            get {
                return ResourceManager.GetString("DeleteRowsConfirmation_Smart", resourceCulture);
            }
        }
        
        public static string DeleteSavedSearch {
            get {
                return ResourceManager.GetString("DeleteSavedSearch", resourceCulture);
            }
        }
        
        public static string DeleteSavedTaskPlannerFilter {
            get {
                return ResourceManager.GetString("DeleteSavedTaskPlannerFilter", resourceCulture);
            }
        }
        
        public static string DeleteSeriesTitleFromForm {
            get {
                return ResourceManager.GetString("DeleteSeriesTitleFromForm", resourceCulture);
            }
        }
        
        public static string DeleteSeriesTitles_Smart {
            get {
                return ResourceManager.GetString("DeleteSeriesTitles_Smart", resourceCulture);
            }
        }
        
        public static string DeleteSeriesTitlesInUse_Smart {
            get {
                return ResourceManager.GetString("DeleteSeriesTitlesInUse_Smart", resourceCulture);
            }
        }
        
        public static string DeleteTasks_Smart {
            get {
                return ResourceManager.GetString("DeleteTasks_Smart", resourceCulture);
            }
        }
        
        public static string DeleteTemplateWarning {
            get {
                return ResourceManager.GetString("DeleteTemplateWarning", resourceCulture);
            }
        }
        
        public static string DeleteUnusedItems_Categories {
            get {
                return ResourceManager.GetString("DeleteUnusedItems_Categories", resourceCulture);
            }
        }
        
        public static string DeleteUnusedItems_DoneTasks {
            get {
                return ResourceManager.GetString("DeleteUnusedItems_DoneTasks", resourceCulture);
            }
        }
        
        public static string DeleteUnusedItems_Groups {
            get {
                return ResourceManager.GetString("DeleteUnusedItems_Groups", resourceCulture);
            }
        }
        
        public static string DeleteUnusedItems_Keywords {
            get {
                return ResourceManager.GetString("DeleteUnusedItems_Keywords", resourceCulture);
            }
        }
        
        public static string DeleteUnusedItems_Libraries {
            get {
                return ResourceManager.GetString("DeleteUnusedItems_Libraries", resourceCulture);
            }
        }
        
        public static string DeleteUnusedItems_Periodicals {
            get {
                return ResourceManager.GetString("DeleteUnusedItems_Periodicals", resourceCulture);
            }
        }
        
        public static string DeleteUnusedItems_Persons {
            get {
                return ResourceManager.GetString("DeleteUnusedItems_Persons", resourceCulture);
            }
        }
        
        public static string DeleteUnusedItems_Publishers {
            get {
                return ResourceManager.GetString("DeleteUnusedItems_Publishers", resourceCulture);
            }
        }
        
        public static string DeleteUnusedItems_SeriesTitles {
            get {
                return ResourceManager.GetString("DeleteUnusedItems_SeriesTitles", resourceCulture);
            }
        }
        
        public static string Descending {
            get {
                return ResourceManager.GetString("Descending", resourceCulture);
            }
        }
        
        public static string DesktopAlert_LostCloudConnection_Caption {
            get {
                return ResourceManager.GetString("DesktopAlert_LostCloudConnection_Caption", resourceCulture);
            }
        }
        
        public static string DesktopAlert_LostCloudConnection_Text {
            get {
                return ResourceManager.GetString("DesktopAlert_LostCloudConnection_Text", resourceCulture);
            }
        }
        
        public static string DesktopAlert_PdfExportFinished_Caption {
            get {
                return ResourceManager.GetString("DesktopAlert_PdfExportFinished_Caption", resourceCulture);
            }
        }
        
        public static string DesktopAlert_PdfExportFinished_Footer {
            get {
                return ResourceManager.GetString("DesktopAlert_PdfExportFinished_Footer", resourceCulture);
            }
        }
        
        public static string DesktopAlert_PdfExportFinished_Text {
            get {
                return ResourceManager.GetString("DesktopAlert_PdfExportFinished_Text", resourceCulture);
            }
        }
        
        public static string DesktopAlert_ReconnectedToCloud_Caption {
            get {
                return ResourceManager.GetString("DesktopAlert_ReconnectedToCloud_Caption", resourceCulture);
            }
        }
        
        public static string DesktopAlert_ReconnectedToCloud_Text {
            get {
                return ResourceManager.GetString("DesktopAlert_ReconnectedToCloud_Text", resourceCulture);
            }
        }
        
        public static string DesktopAlertAttachmentCachingStartedCaption {
            get {
                return ResourceManager.GetString("DesktopAlertAttachmentCachingStartedCaption", resourceCulture);
            }
        }
        
        public static string DesktopAlertAttachmentCachingStartedFooter {
            get {
                return ResourceManager.GetString("DesktopAlertAttachmentCachingStartedFooter", resourceCulture);
            }
        }
        
        public static string DesktopAlertAttachmentCachingStartedText {
            get {
                return ResourceManager.GetString("DesktopAlertAttachmentCachingStartedText", resourceCulture);
            }
        }
        
        public static string DesktopAlertCaption_Hint {
            get {
                return ResourceManager.GetString("DesktopAlertCaption_Hint", resourceCulture);
            }
        }
        
        public static string DesktopAlertChangeAttachmendPathFinishedText {
            get {
                return ResourceManager.GetString("DesktopAlertChangeAttachmendPathFinishedText", resourceCulture);
            }
        }
        
        public static string DesktopAlertChangeAttachmendPathFinishedTitle {
            get {
                return ResourceManager.GetString("DesktopAlertChangeAttachmendPathFinishedTitle", resourceCulture);
            }
        }
        
        public static string DesktopAlertCloudConnectivityFooter_moreInfo {
            get {
                return ResourceManager.GetString("DesktopAlertCloudConnectivityFooter_moreInfo", resourceCulture);
            }
        }
        
        public static string DesktopAlertElementCutCaption {
            get {
                return ResourceManager.GetString("DesktopAlertElementCutCaption", resourceCulture);
            }
        }
        
        public static string DesktopAlertElementCutText {
            get {
                return ResourceManager.GetString("DesktopAlertElementCutText", resourceCulture);
            }
        }
        
        public static string DesktopAlertProjectArchiveTaskFinishedText {
            get {
                return ResourceManager.GetString("DesktopAlertProjectArchiveTaskFinishedText", resourceCulture);
            }
        }
        
        public static string DesktopAlertProjectArchiveTaskStartedText {
            get {
                return ResourceManager.GetString("DesktopAlertProjectArchiveTaskStartedText", resourceCulture);
            }
        }
        
        public static string DesktopAlertSaveFaultedCaption {
            get {
                return ResourceManager.GetString("DesktopAlertSaveFaultedCaption", resourceCulture);
            }
        }
        
        public static string DesktopAlertSaveFaultedFooter {
            get {
                return ResourceManager.GetString("DesktopAlertSaveFaultedFooter", resourceCulture);
            }
        }
        
        public static string DesktopAlertSaveFaultedText {
            get {
                return ResourceManager.GetString("DesktopAlertSaveFaultedText", resourceCulture);
            }
        }
        
        public static string DetailsText {
            get {
                return ResourceManager.GetString("DetailsText", resourceCulture);
            }
        }
        
        public static string DirectoryNotFound {
            get {
                return ResourceManager.GetString("DirectoryNotFound", resourceCulture);
            }
        }
        
        public static string DisabledBySystemAdministrator {
            get {
                return ResourceManager.GetString("DisabledBySystemAdministrator", resourceCulture);
            }
        }
        
        public static string Discard {
            get {
                return ResourceManager.GetString("Discard", resourceCulture);
            }
        }
        
        public static string DiskQuotaLow {
            get {
                return ResourceManager.GetString("DiskQuotaLow", resourceCulture);
            }
        }
        
        public static string DocumentFormattingSuccessful_Smart {
            get {
                return ResourceManager.GetString("DocumentFormattingSuccessful_Smart", resourceCulture);
            }
        }
        
        public static string DontShowMessageSession {
            get {
                return ResourceManager.GetString("DontShowMessageSession", resourceCulture);
            }
        }
        
        public static string DotNetFramework481RequiredMessage {
            get {
                return ResourceManager.GetString("DotNetFramework481RequiredMessage", resourceCulture);
            }
        }
        
        public static string DotNetFramework481RequiredTitle {
            get {
                return ResourceManager.GetString("DotNetFramework481RequiredTitle", resourceCulture);
            }
        }
        
        public static string DoubleClick {
            get {
                return ResourceManager.GetString("DoubleClick", resourceCulture);
            }
        }
        
        public static string DownloadAborted {
            get {
                return ResourceManager.GetString("DownloadAborted", resourceCulture);
            }
        }
        
        public static string DownloadFullText_CompressingData {
            get {
                return ResourceManager.GetString("DownloadFullText_CompressingData", resourceCulture);
            }
        }
        
        public static string DownloadFullText_PreparingDownload {
            get {
                return ResourceManager.GetString("DownloadFullText_PreparingDownload", resourceCulture);
            }
        }
        
        public static string DownloadingAttachments {
            get {
                return ResourceManager.GetString("DownloadingAttachments", resourceCulture);
            }
        }
        
        public static string DownloadingProject {
            get {
                return ResourceManager.GetString("DownloadingProject", resourceCulture);
            }
        }
        
        public static string DownloadRemoteAttachmentTask_ShortName {
            get {
                return ResourceManager.GetString("DownloadRemoteAttachmentTask_ShortName", resourceCulture);
            }
        }
        
        public static string DownloadUpdateInfo {
            get {
                return ResourceManager.GetString("DownloadUpdateInfo", resourceCulture);
            }
        }
        
        public static string DragKnowledgeItemsOnNoGroupsNode {
            get {
                return ResourceManager.GetString("DragKnowledgeItemsOnNoGroupsNode", resourceCulture);
            }
        }
        
        public static string DragOnNoCategoriesNode {
            get {
                return ResourceManager.GetString("DragOnNoCategoriesNode", resourceCulture);
            }
        }
        
        public static string DragOnNoGroupsNode {
            get {
                return ResourceManager.GetString("DragOnNoGroupsNode", resourceCulture);
            }
        }
        
        public static string DragOnNoKeywordsNode {
            get {
                return ResourceManager.GetString("DragOnNoKeywordsNode", resourceCulture);
            }
        }
        
        public static string DragReferencesOnNoGroupsNode {
            get {
                return ResourceManager.GetString("DragReferencesOnNoGroupsNode", resourceCulture);
            }
        }
        
        public static string DropBoxWarning {
            get {
                return ResourceManager.GetString("DropBoxWarning", resourceCulture);
            }
        }
        
        public static string DropBoxWarning_NewProject {
            get {
                return ResourceManager.GetString("DropBoxWarning_NewProject", resourceCulture);
            }
        }
        
        public static string DropCloudProject_StartingJob {
            get {
                return ResourceManager.GetString("DropCloudProject_StartingJob", resourceCulture);
            }
        }
        
        public static string Duplicate {
            get {
                return ResourceManager.GetString("Duplicate", resourceCulture);
            }
        }
        
        public static string DuplicateCitationKey {
            get {
                return ResourceManager.GetString("DuplicateCitationKey", resourceCulture);
            }
        }
        
        public static string DuplicateGroupInfo {
            get {
                return ResourceManager.GetString("DuplicateGroupInfo", resourceCulture);
            }
        }
        
        public static string DuplicateGroupInfoCancel {
            get {
                return ResourceManager.GetString("DuplicateGroupInfoCancel", resourceCulture);
            }
        }
        
        public static string DuplicateInfo {
            get {
                return ResourceManager.GetString("DuplicateInfo", resourceCulture);
            }
        }
        
        public static string DuplicateKeywordException {
            get {
                return ResourceManager.GetString("DuplicateKeywordException", resourceCulture);
            }
        }
        
        public static string DuplicateKeywordInfo {
            get {
                return ResourceManager.GetString("DuplicateKeywordInfo", resourceCulture);
            }
        }
        
        public static string DuplicateKeywordInfoCancel {
            get {
                return ResourceManager.GetString("DuplicateKeywordInfoCancel", resourceCulture);
            }
        }
        
        public static string DuplicateLibraryException {
            get {
                return ResourceManager.GetString("DuplicateLibraryException", resourceCulture);
            }
        }
        
        public static string DuplicateLibraryInfo {
            get {
                return ResourceManager.GetString("DuplicateLibraryInfo", resourceCulture);
            }
        }
        
        public static string DuplicateLibraryInfoCancel {
            get {
                return ResourceManager.GetString("DuplicateLibraryInfoCancel", resourceCulture);
            }
        }
        
        public static string DuplicateListEntryException {
            get {
                return ResourceManager.GetString("DuplicateListEntryException", resourceCulture);
            }
        }
        
        public static string DuplicatePeriodicalInfo {
            get {
                return ResourceManager.GetString("DuplicatePeriodicalInfo", resourceCulture);
            }
        }
        
        public static string DuplicatePeriodicalInfoCancel {
            get {
                return ResourceManager.GetString("DuplicatePeriodicalInfoCancel", resourceCulture);
            }
        }
        
        public static string DuplicatePersonException {
            get {
                return ResourceManager.GetString("DuplicatePersonException", resourceCulture);
            }
        }
        
        public static string DuplicatePersonInfo {
            get {
                return ResourceManager.GetString("DuplicatePersonInfo", resourceCulture);
            }
        }
        
        public static string DuplicatePersonInfoCancel {
            get {
                return ResourceManager.GetString("DuplicatePersonInfoCancel", resourceCulture);
            }
        }
        
        public static string DuplicatePublisherException {
            get {
                return ResourceManager.GetString("DuplicatePublisherException", resourceCulture);
            }
        }
        
        public static string DuplicatePublisherInfo {
            get {
                return ResourceManager.GetString("DuplicatePublisherInfo", resourceCulture);
            }
        }
        
        public static string DuplicatePublisherInfoCancel {
            get {
                return ResourceManager.GetString("DuplicatePublisherInfoCancel", resourceCulture);
            }
        }
        
        public static string DuplicateReferenceTypeException {
            get {
                return ResourceManager.GetString("DuplicateReferenceTypeException", resourceCulture);
            }
        }
        
        public static string DuplicateSeriesTitleInfo {
            get {
                return ResourceManager.GetString("DuplicateSeriesTitleInfo", resourceCulture);
            }
        }
        
        public static string DuplicateSeriesTitleInfoCancel {
            get {
                return ResourceManager.GetString("DuplicateSeriesTitleInfoCancel", resourceCulture);
            }
        }
        
        public static string DuplicatesFoundAndSelected {
            get {
                return ResourceManager.GetString("DuplicatesFoundAndSelected", resourceCulture);
            }
        }
        
        public static string DuplicateShortTitle {
            get {
                return ResourceManager.GetString("DuplicateShortTitle", resourceCulture);
            }
        }
        
        public static string DuplicateShortTitleException {
            get {
                return ResourceManager.GetString("DuplicateShortTitleException", resourceCulture);
            }
        }
        
        public static string DuplicateTaskException {
            get {
                return ResourceManager.GetString("DuplicateTaskException", resourceCulture);
            }
        }
        
        public static string DVD {
            get {
                return ResourceManager.GetString("DVD", resourceCulture);
            }
        }
        
        public static string Ed {
            get {
                return ResourceManager.GetString("Ed", resourceCulture);
            }
        }
        
        public static string EditBibliographyGroupingSetFromServerWarning {
            get {
                return ResourceManager.GetString("EditBibliographyGroupingSetFromServerWarning", resourceCulture);
            }
        }
        
        public static string EditComponentPartFromServerWarning {
            get {
                return ResourceManager.GetString("EditComponentPartFromServerWarning", resourceCulture);
            }
        }
        
        public static string EditCustomSortingFromServerWarning {
            get {
                return ResourceManager.GetString("EditCustomSortingFromServerWarning", resourceCulture);
            }
        }
        
        public static string EditFormLabelPrefix_Quotation {
            get {
                return ResourceManager.GetString("EditFormLabelPrefix_Quotation", resourceCulture);
            }
        }
        
        public static string EditFormLabelPrefix_Reference {
            get {
                return ResourceManager.GetString("EditFormLabelPrefix_Reference", resourceCulture);
            }
        }
        
        public static string EditFormLabelPrefix_Thought {
            get {
                return ResourceManager.GetString("EditFormLabelPrefix_Thought", resourceCulture);
            }
        }
        
        public static string Editors {
            get {
                return ResourceManager.GetString("Editors", resourceCulture);
            }
        }
        
        public static string EditorsToAuthors {
            get {
                return ResourceManager.GetString("EditorsToAuthors", resourceCulture);
            }
        }
        
        public static string EditPdfSwitchToTextsPage {
            get {
                return ResourceManager.GetString("EditPdfSwitchToTextsPage", resourceCulture);
            }
        }
        
        public static string Eds {
            get {
                return ResourceManager.GetString("Eds", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_Attachments_LocationLabel {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_Attachments_LocationLabel", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_Attachments_LocationLabel_short {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_Attachments_LocationLabel_short", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_Attachments_LocationPrefix {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_Attachments_LocationPrefix", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_CDRom_LocationLabel {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_CDRom_LocationLabel", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_CDRom_LocationLabel_short {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_CDRom_LocationLabel_short", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_CDRom_LocationPrefix {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_CDRom_LocationPrefix", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_Empty_LocationLabel {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_Empty_LocationLabel", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_Empty_LocationLabel_short {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_Empty_LocationLabel_short", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_Empty_LocationPrefix {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_Empty_LocationPrefix", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_Lan_LocationLabel {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_Lan_LocationLabel", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_Lan_LocationLabel_short {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_Lan_LocationLabel_short", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_Lan_LocationPrefix {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_Lan_LocationPrefix", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_Local_LocationLabel {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_Local_LocationLabel", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_Local_LocationLabel_short {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_Local_LocationLabel_short", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_Local_LocationPrefix {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_Local_LocationPrefix", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_NotAnUri_LocationLabel {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_NotAnUri_LocationLabel", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_NotAnUri_LocationLabel_short {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_NotAnUri_LocationLabel_short", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_NotAnUri_LocationPrefix {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_NotAnUri_LocationPrefix", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_Ram_LocationLabel {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_Ram_LocationLabel", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_Ram_LocationLabel_short {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_Ram_LocationLabel_short", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_Ram_LocationPrefix {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_Ram_LocationPrefix", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_Remote_LocationLabel {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_Remote_LocationLabel", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_Remote_LocationLabel_short {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_Remote_LocationLabel_short", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_Remote_LocationLabel_withDomain {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_Remote_LocationLabel_withDomain", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_Remote_LocationLabel_withDomain_short {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_Remote_LocationLabel_withDomain_short", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_Remote_LocationPrefix {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_Remote_LocationPrefix", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_Removable_LocationLabel {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_Removable_LocationLabel", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_Removable_LocationLabel_short {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_Removable_LocationLabel_short", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_Removable_LocationPrefix {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_Removable_LocationPrefix", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_UnknownDriveType_LocationLabel {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_UnknownDriveType_LocationLabel", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_UnknownDriveType_LocationLabel_short {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_UnknownDriveType_LocationLabel_short", resourceCulture);
            }
        }
        
        public static string ElectronicAddressInfo_UnknownDriveType_LocationPrefix {
            get {
                return ResourceManager.GetString("ElectronicAddressInfo_UnknownDriveType_LocationPrefix", resourceCulture);
            }
        }
        
        public static string EMailAddressDoesNotAppearToBeValid {
            get {
                return ResourceManager.GetString("EMailAddressDoesNotAppearToBeValid", resourceCulture);
            }
        }
        
        public static string EmailAddressDuplicate {
            get {
                return ResourceManager.GetString("EmailAddressDuplicate", resourceCulture);
            }
        }
        
        public static string EmailAddressesNotValid {
            get {
                return ResourceManager.GetString("EmailAddressesNotValid", resourceCulture);
            }
        }
        
        public static string EmailAddressInvalid {
            get {
                return ResourceManager.GetString("EmailAddressInvalid", resourceCulture);
            }
        }
        
        public static string EMailClientProcessStartFailed {
            get {
                return ResourceManager.GetString("EMailClientProcessStartFailed", resourceCulture);
            }
        }
        
        public static string EMailDisabledInformation {
            get {
                return ResourceManager.GetString("EMailDisabledInformation", resourceCulture);
            }
        }
        
        public static string Empty {
            get {
                return ResourceManager.GetString("Empty", resourceCulture);
            }
        }
        
        public static string EmptyPersonLastName {
            get {
                return ResourceManager.GetString("EmptyPersonLastName", resourceCulture);
            }
        }
        
        public static string EndNoteImportParentCategoryName {
            get {
                return ResourceManager.GetString("EndNoteImportParentCategoryName", resourceCulture);
            }
        }
        
        public static string EnterTaskName {
            get {
                return ResourceManager.GetString("EnterTaskName", resourceCulture);
            }
        }
    }
}
