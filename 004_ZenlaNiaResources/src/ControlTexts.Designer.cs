namespace ZenlaNia.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen vorzunehmen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der Option /str erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class ControlTexts {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ControlTexts() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZenlaNia.Resources.ControlTexts", typeof(ControlTexts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AboutDialog_copyrightLabel {
            get {
                return ResourceManager.GetString("AboutDialog_copyrightLabel", resourceCulture);
            }
        }
        
        public static string AboutDialog_licenceAgreementLabel {
            get {
                return ResourceManager.GetString("AboutDialog_licenceAgreementLabel", resourceCulture);
            }
        }
        
        public static string AboutDialog_versionLabel {
            get {
                return ResourceManager.GetString("AboutDialog_versionLabel", resourceCulture);
            }
        }
        
        public static string AcceptImportDialog_additionalDataTextEditor {
            get {
                return ResourceManager.GetString("AcceptImportDialog_additionalDataTextEditor", resourceCulture);
            }
        }
        
        public static string AcceptImportDialog_ImportSelectionAll_Smart {
            get {
                return ResourceManager.GetString("AcceptImportDialog_ImportSelectionAll_Smart", resourceCulture);
            }
        }
        
        public static string AcceptImportDialog_ImportSelectionChecked_Smart {
            get {
                return ResourceManager.GetString("AcceptImportDialog_ImportSelectionChecked_Smart", resourceCulture);
            }
        }
        
        public static string AcceptImportDialog_keywordsCheckBox {
            get {
                return ResourceManager.GetString("AcceptImportDialog_keywordsCheckBox", resourceCulture);
            }
        }
        
        public static string AcceptImportDialog_locationsCheckBox {
            get {
                return ResourceManager.GetString("AcceptImportDialog_locationsCheckBox", resourceCulture);
            }
        }
        
        public static string AcceptImportDialog_referencesLabel {
            get {
                return ResourceManager.GetString("AcceptImportDialog_referencesLabel", resourceCulture);
            }
        }
        
        public static string AcceptLicenseButton {
            get {
                return ResourceManager.GetString("AcceptLicenseButton", resourceCulture);
            }
        }
        
        public static string ActivateOfflineModeDialog_activateOfflineModeButton {
            get {
                return ResourceManager.GetString("ActivateOfflineModeDialog_activateOfflineModeButton", resourceCulture);
            }
        }
        
        public static string ActivateOfflineModeDialog_AttachmentsCheckbox {
            get {
                return ResourceManager.GetString("ActivateOfflineModeDialog_AttachmentsCheckbox", resourceCulture);
            }
        }
        
        public static string ActivateOfflineModeDialog_AttachmentsCheckboxCalculationSize {
            get {
                return ResourceManager.GetString("ActivateOfflineModeDialog_AttachmentsCheckboxCalculationSize", resourceCulture);
            }
        }
        
        public static string ActivateOfflineModeDialog_AttachmentsCheckboxDownloadSize {
            get {
                return ResourceManager.GetString("ActivateOfflineModeDialog_AttachmentsCheckboxDownloadSize", resourceCulture);
            }
        }
        
        public static string ActivateOfflineModeDialog_AttachmentsDescription {
            get {
                return ResourceManager.GetString("ActivateOfflineModeDialog_AttachmentsDescription", resourceCulture);
            }
        }
        
        public static string ActivateOfflineModeDialog_Description {
            get {
                return ResourceManager.GetString("ActivateOfflineModeDialog_Description", resourceCulture);
            }
        }
        
        public static string ActivateOfflineModeDialog_titleLabel {
            get {
                return ResourceManager.GetString("ActivateOfflineModeDialog_titleLabel", resourceCulture);
            }
        }
        
        public static string AddButton {
            get {
                return ResourceManager.GetString("AddButton", resourceCulture);
            }
        }
        
        public static string AddButtonEllipsis {
            get {
                return ResourceManager.GetString("AddButtonEllipsis", resourceCulture);
            }
        }
        
        public static string AdditionalCriteria {
            get {
                return ResourceManager.GetString("AdditionalCriteria", resourceCulture);
            }
        }
        
        public static string AdditionalFieldsForm_autoShowFieldsWithValuesCheckBox {
            get {
                return ResourceManager.GetString("AdditionalFieldsForm_autoShowFieldsWithValuesCheckBox", resourceCulture);
            }
        }
        
        public static string AdditionalFieldsForm_lostFieldsExplanationEditor {
            get {
                return ResourceManager.GetString("AdditionalFieldsForm_lostFieldsExplanationEditor", resourceCulture);
            }
        }
        
        public static string AdditionalFieldsForm_showOnReferenceTabLabel {
            get {
                return ResourceManager.GetString("AdditionalFieldsForm_showOnReferenceTabLabel", resourceCulture);
            }
        }
        
        public static string AdditionalFieldsForm_titleLabel {
            get {
                return ResourceManager.GetString("AdditionalFieldsForm_titleLabel", resourceCulture);
            }
        }
        
        public static string AddOnsForm_activateAddOnButton {
            get {
                return ResourceManager.GetString("AddOnsForm_activateAddOnButton", resourceCulture);
            }
        }
        
        public static string AddOnsForm_addOnVersionLabel {
            get {
                return ResourceManager.GetString("AddOnsForm_addOnVersionLabel", resourceCulture);
            }
        }
        
        public static string AddOnsForm_deactivateAddOnButton {
            get {
                return ResourceManager.GetString("AddOnsForm_deactivateAddOnButton", resourceCulture);
            }
        }
        
        public static string AddOnsForm_installAddOnButton {
            get {
                return ResourceManager.GetString("AddOnsForm_installAddOnButton", resourceCulture);
            }
        }
        
        public static string AddOnsForm_installedAddOnAdminLabel {
            get {
                return ResourceManager.GetString("AddOnsForm_installedAddOnAdminLabel", resourceCulture);
            }
        }
        
        public static string AddOnsForm_installedAddOnsButton {
            get {
                return ResourceManager.GetString("AddOnsForm_installedAddOnsButton", resourceCulture);
            }
        }
        
        public static string AddOnsForm_noAddOnsInstalledLabel {
            get {
                return ResourceManager.GetString("AddOnsForm_noAddOnsInstalledLabel", resourceCulture);
            }
        }
        
        public static string AddOnsForm_onlineAddOnInfoLabel {
            get {
                return ResourceManager.GetString("AddOnsForm_onlineAddOnInfoLabel", resourceCulture);
            }
        }
        
        public static string AddOnsForm_onlineAddOnsButton {
            get {
                return ResourceManager.GetString("AddOnsForm_onlineAddOnsButton", resourceCulture);
            }
        }
        
        public static string AddOnsForm_removeAddOnButton {
            get {
                return ResourceManager.GetString("AddOnsForm_removeAddOnButton", resourceCulture);
            }
        }
        
        public static string AllKnowledgeItems {
            get {
                return ResourceManager.GetString("AllKnowledgeItems", resourceCulture);
            }
        }
        
        public static string AllReferences {
            get {
                return ResourceManager.GetString("AllReferences", resourceCulture);
            }
        }
        
        public static string ApplyGroupsForm_allGroupsLabel {
            get {
                return ResourceManager.GetString("ApplyGroupsForm_allGroupsLabel", resourceCulture);
            }
        }
        
        public static string ApplyGroupsForm_referenceLabel {
            get {
                return ResourceManager.GetString("ApplyGroupsForm_referenceLabel", resourceCulture);
            }
        }
        
        public static string ApplyGroupsForm_selectedGroupsLabel {
            get {
                return ResourceManager.GetString("ApplyGroupsForm_selectedGroupsLabel", resourceCulture);
            }
        }
        
        public static string ApplyGroupsForm_titleLabel {
            get {
                return ResourceManager.GetString("ApplyGroupsForm_titleLabel", resourceCulture);
            }
        }
        
        public static string ApplyKeywordsForm_allKeywordsLabel {
            get {
                return ResourceManager.GetString("ApplyKeywordsForm_allKeywordsLabel", resourceCulture);
            }
        }
        
        public static string ApplyKeywordsForm_referenceLabel {
            get {
                return ResourceManager.GetString("ApplyKeywordsForm_referenceLabel", resourceCulture);
            }
        }
        
        public static string ApplyKeywordsForm_selectedKeywordsLabel {
            get {
                return ResourceManager.GetString("ApplyKeywordsForm_selectedKeywordsLabel", resourceCulture);
            }
        }
        
        public static string ApplyKeywordsForm_titleLabel {
            get {
                return ResourceManager.GetString("ApplyKeywordsForm_titleLabel", resourceCulture);
            }
        }
        
        public static string AssignCategoriesForm_lastAssignedCategoriesLabel {
            get {
                return ResourceManager.GetString("AssignCategoriesForm_lastAssignedCategoriesLabel", resourceCulture);
            }
        }
        
        public static string AssignCategoriesForm_previewLabel {
            get {
                return ResourceManager.GetString("AssignCategoriesForm_previewLabel", resourceCulture);
            }
        }
        
        public static string AssignCategoriesForm_titleLabel {
            get {
                return ResourceManager.GetString("AssignCategoriesForm_titleLabel", resourceCulture);
            }
        }
        
        public static string AssignTaskDialog_titleLabel {
            get {
                return ResourceManager.GetString("AssignTaskDialog_titleLabel", resourceCulture);
            }
        }
        
        public static string AttachmentFolderWarningDialog_attachmentsFolderPathLabel {
            get {
                return ResourceManager.GetString("AttachmentFolderWarningDialog_attachmentsFolderPathLabel", resourceCulture);
            }
        }
        
        public static string AttachmentFolderWarningDialog_defaultAttachmentsFolderPathLabel {
            get {
                return ResourceManager.GetString("AttachmentFolderWarningDialog_defaultAttachmentsFolderPathLabel", resourceCulture);
            }
        }
        
        public static string BackButton {
            get {
                return ResourceManager.GetString("BackButton", resourceCulture);
            }
        }
        
        public static string BackgroundTaskDialog_statusBarPanelUnsafedChanges {
            get {
                return ResourceManager.GetString("BackgroundTaskDialog_statusBarPanelUnsafedChanges", resourceCulture);
            }
        }
        
        public static string BackgroundTaskErrorDialog_closeGarvetroLabel {
            get {
                return ResourceManager.GetString("BackgroundTaskErrorDialog_closeGarvetroLabel", resourceCulture);
            }
        }
        
        public static string BackgroundTaskErrorDialog_closeProjectActionLabelText {
            get {
                return ResourceManager.GetString("BackgroundTaskErrorDialog_closeProjectActionLabelText", resourceCulture);
            }
        }
        
        public static string BackgroundTaskErrorDialog_contactSupportActionLabelText {
            get {
                return ResourceManager.GetString("BackgroundTaskErrorDialog_contactSupportActionLabelText", resourceCulture);
            }
        }
        
        public static string BackgroundTaskErrorDialog_contactSupportText {
            get {
                return ResourceManager.GetString("BackgroundTaskErrorDialog_contactSupportText", resourceCulture);
            }
        }
        
        public static string BackgroundTaskErrorDialog_deleteLabelText {
            get {
                return ResourceManager.GetString("BackgroundTaskErrorDialog_deleteLabelText", resourceCulture);
            }
        }
        
        public static string BackgroundTaskErrorDialog_ignoreAllButtonText {
            get {
                return ResourceManager.GetString("BackgroundTaskErrorDialog_ignoreAllButtonText", resourceCulture);
            }
        }
        
        public static string BackgroundTaskErrorDialog_ignoreButtonText {
            get {
                return ResourceManager.GetString("BackgroundTaskErrorDialog_ignoreButtonText", resourceCulture);
            }
        }
        
        public static string BackgroundTaskErrorDialog_ignoreLabelText {
            get {
                return ResourceManager.GetString("BackgroundTaskErrorDialog_ignoreLabelText", resourceCulture);
            }
        }
        
        public static string BackgroundTaskErrorDialog_licenseLimitationExceededGoToShopDBServerLabel {
            get {
                return ResourceManager.GetString("BackgroundTaskErrorDialog_licenseLimitationExceededGoToShopDBServerLabel", resourceCulture);
            }
        }
        
        public static string BackgroundTaskErrorDialog_licenseLimitationExceededGoToShopLabel {
            get {
                return ResourceManager.GetString("BackgroundTaskErrorDialog_licenseLimitationExceededGoToShopLabel", resourceCulture);
            }
        }
        
        public static string BackgroundTaskErrorDialog_licenseLimitationExceededShowProjectButton {
            get {
                return ResourceManager.GetString("BackgroundTaskErrorDialog_licenseLimitationExceededShowProjectButton", resourceCulture);
            }
        }
        
        public static string BackgroundTaskErrorDialog_licenseLimitationExceededShowProjectLabel {
            get {
                return ResourceManager.GetString("BackgroundTaskErrorDialog_licenseLimitationExceededShowProjectLabel", resourceCulture);
            }
        }
        
        public static string BackgroundTaskErrorDialog_retryButtonText {
            get {
                return ResourceManager.GetString("BackgroundTaskErrorDialog_retryButtonText", resourceCulture);
            }
        }
        
        public static string BackgroundTaskErrorDialog_retryLabelText {
            get {
                return ResourceManager.GetString("BackgroundTaskErrorDialog_retryLabelText", resourceCulture);
            }
        }
        
        public static string BackgroundTaskErrorDialog_sendOperationIdButtonText {
            get {
                return ResourceManager.GetString("BackgroundTaskErrorDialog_sendOperationIdButtonText", resourceCulture);
            }
        }
        
        public static string BackgroundTaskErrorDialog_sendOperationIdLabelText {
            get {
                return ResourceManager.GetString("BackgroundTaskErrorDialog_sendOperationIdLabelText", resourceCulture);
            }
        }
        
        public static string BackgroundTaskErrorDialog_solutionsLabelText {
            get {
                return ResourceManager.GetString("BackgroundTaskErrorDialog_solutionsLabelText", resourceCulture);
            }
        }
        
        public static string BackgroundTaskErrorDialog_subtitleNoWarnings {
            get {
                return ResourceManager.GetString("BackgroundTaskErrorDialog_subtitleNoWarnings", resourceCulture);
            }
        }
        
        public static string BackgroundTaskErrorDialog_subtitleWarnings {
            get {
                return ResourceManager.GetString("BackgroundTaskErrorDialog_subtitleWarnings", resourceCulture);
            }
        }
        
        public static string BackgroundTaskErrorDialog_titleLabel {
            get {
                return ResourceManager.GetString("BackgroundTaskErrorDialog_titleLabel", resourceCulture);
            }
        }
        
        public static string BackgroundTasksDialog_GroupRowDescription {
            get {
                return ResourceManager.GetString("BackgroundTasksDialog_GroupRowDescription", resourceCulture);
            }
        }
        
        public static string BackgroundTasksDialog_NoRunningTasksLabel {
            get {
                return ResourceManager.GetString("BackgroundTasksDialog_NoRunningTasksLabel", resourceCulture);
            }
        }
        
        public static string BackgroundTasksDialog_ShowExportFolder {
            get {
                return ResourceManager.GetString("BackgroundTasksDialog_ShowExportFolder", resourceCulture);
            }
        }
        
        public static string BackgroundTasksDialog_ShowProtocoll {
            get {
                return ResourceManager.GetString("BackgroundTasksDialog_ShowProtocoll", resourceCulture);
            }
        }
        
        public static string BackOfficeCitationStyleElementsDialog_languageLabel {
            get {
                return ResourceManager.GetString("BackOfficeCitationStyleElementsDialog_languageLabel", resourceCulture);
            }
        }
        
        public static string BackOfficeCitationStyleElementsDialog_Title_BibliographyGroupingSet {
            get {
                return ResourceManager.GetString("BackOfficeCitationStyleElementsDialog_Title_BibliographyGroupingSet", resourceCulture);
            }
        }
        
        public static string BackroundTaskErrorDialog_unknwonErrorRetryLabel {
            get {
                return ResourceManager.GetString("BackroundTaskErrorDialog_unknwonErrorRetryLabel", resourceCulture);
            }
        }
        
        public static string BackupFolderPathDialog_backupFolderPathLabel {
            get {
                return ResourceManager.GetString("BackupFolderPathDialog_backupFolderPathLabel", resourceCulture);
            }
        }
        
        public static string BackupFolderPathDialog_noBackupButton {
            get {
                return ResourceManager.GetString("BackupFolderPathDialog_noBackupButton", resourceCulture);
            }
        }
        
        public static string BackupWorkerMainForm_InfoLabel {
            get {
                return ResourceManager.GetString("BackupWorkerMainForm_InfoLabel", resourceCulture);
            }
        }
        
        public static string BackupWorkerMainForm_ProgressLabel {
            get {
                return ResourceManager.GetString("BackupWorkerMainForm_ProgressLabel", resourceCulture);
            }
        }
        
        public static string BackupWorkerMainForm_SaveLogButton {
            get {
                return ResourceManager.GetString("BackupWorkerMainForm_SaveLogButton", resourceCulture);
            }
        }
        
        public static string BarcodeScannerProgressDialog_infoLabel {
            get {
                return ResourceManager.GetString("BarcodeScannerProgressDialog_infoLabel", resourceCulture);
            }
        }
        
        public static string BatchApplyOrRemoveGroupsDialog_Apply_titleLabel {
            get {
                return ResourceManager.GetString("BatchApplyOrRemoveGroupsDialog_Apply_titleLabel", resourceCulture);
            }
        }
        
        public static string BatchApplyOrRemoveGroupsDialog_referencesOrKnowledgeItemsLabel {
            get {
                return ResourceManager.GetString("BatchApplyOrRemoveGroupsDialog_referencesOrKnowledgeItemsLabel", resourceCulture);
            }
        }
        
        public static string BatchApplyOrRemoveGroupsDialog_Remove_titleLabel {
            get {
                return ResourceManager.GetString("BatchApplyOrRemoveGroupsDialog_Remove_titleLabel", resourceCulture);
            }
        }
        
        public static string BatchApplyOrRemoveKeywordsDialog_Apply_titleLabel {
            get {
                return ResourceManager.GetString("BatchApplyOrRemoveKeywordsDialog_Apply_titleLabel", resourceCulture);
            }
        }
        
        public static string BatchApplyOrRemoveKeywordsDialog_referencesOrKnowledgeItemsLabel {
            get {
                return ResourceManager.GetString("BatchApplyOrRemoveKeywordsDialog_referencesOrKnowledgeItemsLabel", resourceCulture);
            }
        }
        
        public static string BatchApplyOrRemoveKeywordsDialog_Remove_titleLabel {
            get {
                return ResourceManager.GetString("BatchApplyOrRemoveKeywordsDialog_Remove_titleLabel", resourceCulture);
            }
        }
        
        public static string BatchAssignOrRemoveCategoriesDialog_Assign_titleLabel {
            get {
                return ResourceManager.GetString("BatchAssignOrRemoveCategoriesDialog_Assign_titleLabel", resourceCulture);
            }
        }
        
        public static string BatchAssignOrRemoveCategoriesDialog_referencesOrKnowledgeItemsLabel {
            get {
                return ResourceManager.GetString("BatchAssignOrRemoveCategoriesDialog_referencesOrKnowledgeItemsLabel", resourceCulture);
            }
        }
        
        public static string BatchAssignOrRemoveCategoriesDialog_Remove_titleLabel {
            get {
                return ResourceManager.GetString("BatchAssignOrRemoveCategoriesDialog_Remove_titleLabel", resourceCulture);
            }
        }
        
        public static string BibliographyCompositionEditorForm_titleLabel {
            get {
                return ResourceManager.GetString("BibliographyCompositionEditorForm_titleLabel", resourceCulture);
            }
        }
        
        public static string BibliographyCompositionEditorRow_Labels {
            get {
                return ResourceManager.GetString("BibliographyCompositionEditorRow_Labels", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CaptionSingle {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CaptionSingle", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CategoryAll {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CategoryAll", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CategoryAll_None {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CategoryAll_None", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CategorySingle {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CategorySingle", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CreatedByAll {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CreatedByAll", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CreatedByAll_None {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CreatedByAll_None", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CreatedBySingle {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CreatedBySingle", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField1All {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField1All", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField1All_None {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField1All_None", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField1Single {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField1Single", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField2All {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField2All", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField2All_None {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField2All_None", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField2Single {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField2Single", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField3All {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField3All", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField3All_None {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField3All_None", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField3Single {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField3Single", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField4All {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField4All", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField4All_None {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField4All_None", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField4Single {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField4Single", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField5All {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField5All", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField5All_None {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField5All_None", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField5Single {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField5Single", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField6All {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField6All", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField6All_None {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField6All_None", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField6Single {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField6Single", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField7All {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField7All", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField7All_None {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField7All_None", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField7Single {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField7Single", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField8All {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField8All", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField8All_None {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField8All_None", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField8Single {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField8Single", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField9All {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField9All", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField9All_None {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField9All_None", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_CustomField9Single {
            get {
                return ResourceManager.GetString("BibliographyGrouping_CustomField9Single", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_GroupAll {
            get {
                return ResourceManager.GetString("BibliographyGrouping_GroupAll", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_GroupAll_None {
            get {
                return ResourceManager.GetString("BibliographyGrouping_GroupAll_None", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_GroupSingle {
            get {
                return ResourceManager.GetString("BibliographyGrouping_GroupSingle", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_KeywordAll {
            get {
                return ResourceManager.GetString("BibliographyGrouping_KeywordAll", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_KeywordAll_None {
            get {
                return ResourceManager.GetString("BibliographyGrouping_KeywordAll_None", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_KeywordSingle {
            get {
                return ResourceManager.GetString("BibliographyGrouping_KeywordSingle", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_ModifiedByAll {
            get {
                return ResourceManager.GetString("BibliographyGrouping_ModifiedByAll", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_ModifiedByAll_None {
            get {
                return ResourceManager.GetString("BibliographyGrouping_ModifiedByAll_None", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_ModifiedBySingle {
            get {
                return ResourceManager.GetString("BibliographyGrouping_ModifiedBySingle", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_NoCaption {
            get {
                return ResourceManager.GetString("BibliographyGrouping_NoCaption", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_PeriodicalAll {
            get {
                return ResourceManager.GetString("BibliographyGrouping_PeriodicalAll", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_PeriodicalAll_None {
            get {
                return ResourceManager.GetString("BibliographyGrouping_PeriodicalAll_None", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_PeriodicalSingle {
            get {
                return ResourceManager.GetString("BibliographyGrouping_PeriodicalSingle", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_PersonAll {
            get {
                return ResourceManager.GetString("BibliographyGrouping_PersonAll", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_PersonAll_None {
            get {
                return ResourceManager.GetString("BibliographyGrouping_PersonAll_None", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_PersonSingle {
            get {
                return ResourceManager.GetString("BibliographyGrouping_PersonSingle", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_PublisherAll {
            get {
                return ResourceManager.GetString("BibliographyGrouping_PublisherAll", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_PublisherAll_None {
            get {
                return ResourceManager.GetString("BibliographyGrouping_PublisherAll_None", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_PublisherSingle {
            get {
                return ResourceManager.GetString("BibliographyGrouping_PublisherSingle", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_ReferenceTypeAll {
            get {
                return ResourceManager.GetString("BibliographyGrouping_ReferenceTypeAll", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_ReferenceTypeSingle {
            get {
                return ResourceManager.GetString("BibliographyGrouping_ReferenceTypeSingle", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_SavedSearchSingle {
            get {
                return ResourceManager.GetString("BibliographyGrouping_SavedSearchSingle", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_SeriesTitleAll {
            get {
                return ResourceManager.GetString("BibliographyGrouping_SeriesTitleAll", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_SeriesTitleAll_None {
            get {
                return ResourceManager.GetString("BibliographyGrouping_SeriesTitleAll_None", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_SeriesTitleSingle {
            get {
                return ResourceManager.GetString("BibliographyGrouping_SeriesTitleSingle", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_Suppressed {
            get {
                return ResourceManager.GetString("BibliographyGrouping_Suppressed", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_TaskAll {
            get {
                return ResourceManager.GetString("BibliographyGrouping_TaskAll", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_TaskAll_None {
            get {
                return ResourceManager.GetString("BibliographyGrouping_TaskAll_None", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_TaskSingle {
            get {
                return ResourceManager.GetString("BibliographyGrouping_TaskSingle", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_UngroupedReferencesDescription {
            get {
                return ResourceManager.GetString("BibliographyGrouping_UngroupedReferencesDescription", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_YearResolvedAll {
            get {
                return ResourceManager.GetString("BibliographyGrouping_YearResolvedAll", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_YearResolvedAll_None {
            get {
                return ResourceManager.GetString("BibliographyGrouping_YearResolvedAll_None", resourceCulture);
            }
        }
        
        public static string BibliographyGrouping_YearResolvedSingle {
            get {
                return ResourceManager.GetString("BibliographyGrouping_YearResolvedSingle", resourceCulture);
            }
        }
        
        public static string BibliographyGroupingEditor_CategoryAll_None {
            get {
                return ResourceManager.GetString("BibliographyGroupingEditor_CategoryAll_None", resourceCulture);
            }
        }
    }
}
