namespace ZenlaNia.Resources {
    public partial class Strings {

        public static string CopyFileToProject_FileError {
            get {
                return ResourceManager.GetString("CopyFileToProject_FileError", resourceCulture);
            }
        }
        
        public static string CopyFileToProject_FileSuccess {
            get {
                return ResourceManager.GetString("CopyFileToProject_FileSuccess", resourceCulture);
            }
        }
        
        public static string CopyFileToProject_FileSuccess_Repetition {
            get {
                return ResourceManager.GetString("CopyFileToProject_FileSuccess_Repetition", resourceCulture);
            }
        }
        
        public static string CopyFileToProject_Success_Smart {
            get {
                return ResourceManager.GetString("CopyFileToProject_Success_Smart", resourceCulture);
            }
        }
        
        public static string CopyOf {
            get {
                return ResourceManager.GetString("CopyOf", resourceCulture);
            }
        }
        
        public static string CopyOfBrackets {
            get {
                return ResourceManager.GetString("CopyOfBrackets", resourceCulture);
            }
        }
        
        public static string CopyOrMoveFileAttachmentTask_ShortName {
            get {
                return ResourceManager.GetString("CopyOrMoveFileAttachmentTask_ShortName", resourceCulture);
            }
        }
        
        public static string CopyOrMoveFileToProject_FileNotFound {
            get {
                return ResourceManager.GetString("CopyOrMoveFileToProject_FileNotFound", resourceCulture);
            }
        }
        
        public static string CopyOrMoveToProject_Locations {
            get {
                return ResourceManager.GetString("CopyOrMoveToProject_Locations", resourceCulture);
            }
        }
        
        public static string CopyOrMoveToProjectChildReferences {
            get {
                return ResourceManager.GetString("CopyOrMoveToProjectChildReferences", resourceCulture);
            }
        }
        
        public static string CopyOrMoveToProjectLinkedReferences {
            get {
                return ResourceManager.GetString("CopyOrMoveToProjectLinkedReferences", resourceCulture);
            }
        }
        
        public static string CopyOrMoveToProjectWizard_AttachmentMoveFailed {
            get {
                return ResourceManager.GetString("CopyOrMoveToProjectWizard_AttachmentMoveFailed", resourceCulture);
            }
        }
        
        public static string CopyOrMoveToProjectWizard_AttachmentsBeeingMoved {
            get {
                return ResourceManager.GetString("CopyOrMoveToProjectWizard_AttachmentsBeeingMoved", resourceCulture);
            }
        }
        
        public static string CopyOrMoveToProjectWizard_CannotCopyToGarvetro2Project {
            get {
                return ResourceManager.GetString("CopyOrMoveToProjectWizard_CannotCopyToGarvetro2Project", resourceCulture);
            }
        }
        
        public static string CopyOrMoveToProjectWizard_CannotCopyToGarvetro3Project {
            get {
                return ResourceManager.GetString("CopyOrMoveToProjectWizard_CannotCopyToGarvetro3Project", resourceCulture);
            }
        }
        
        public static string CopyOrMoveToProjectWizard_CannotCopyToGarvetro4Project {
            get {
                return ResourceManager.GetString("CopyOrMoveToProjectWizard_CannotCopyToGarvetro4Project", resourceCulture);
            }
        }
        
        public static string CopyOrMoveToProjectWizard_InsufficientLicensePermission {
            get {
                return ResourceManager.GetString("CopyOrMoveToProjectWizard_InsufficientLicensePermission", resourceCulture);
            }
        }
        
        public static string CopyOrMoveToProjectWizard_InsufficientTeamPermission {
            get {
                return ResourceManager.GetString("CopyOrMoveToProjectWizard_InsufficientTeamPermission", resourceCulture);
            }
        }
        
        public static string CopyOrMoveToProjectWizard_NoProjectSelected {
            get {
                return ResourceManager.GetString("CopyOrMoveToProjectWizard_NoProjectSelected", resourceCulture);
            }
        }
        
        public static string CopyProject_FailureWithLog {
            get {
                return ResourceManager.GetString("CopyProject_FailureWithLog", resourceCulture);
            }
        }
        
        public static string CopyProject_LocalProjectNameSuffix {
            get {
                return ResourceManager.GetString("CopyProject_LocalProjectNameSuffix", resourceCulture);
            }
        }
        
        public static string CopyProject_ProjectNameSuffix {
            get {
                return ResourceManager.GetString("CopyProject_ProjectNameSuffix", resourceCulture);
            }
        }
        
        public static string CopyProject_Successful {
            get {
                return ResourceManager.GetString("CopyProject_Successful", resourceCulture);
            }
        }
        
        public static string CopyProject_Successful2 {
            get {
                return ResourceManager.GetString("CopyProject_Successful2", resourceCulture);
            }
        }
        
        public static string CopyProjectDetachedEntitiesFoundError {
            get {
                return ResourceManager.GetString("CopyProjectDetachedEntitiesFoundError", resourceCulture);
            }
        }
        
        public static string CopyProjectNotConnectedToCloudError {
            get {
                return ResourceManager.GetString("CopyProjectNotConnectedToCloudError", resourceCulture);
            }
        }
        
        public static string CopyProjectUnknownError {
            get {
                return ResourceManager.GetString("CopyProjectUnknownError", resourceCulture);
            }
        }
        
        public static string CoreStatementAsDateTimeAscending {
            get {
                return ResourceManager.GetString("CoreStatementAsDateTimeAscending", resourceCulture);
            }
        }
        
        public static string CoreStatementAsDateTimeDescending {
            get {
                return ResourceManager.GetString("CoreStatementAsDateTimeDescending", resourceCulture);
            }
        }
        
        public static string CoreStatementMissing_File {
            get {
                return ResourceManager.GetString("CoreStatementMissing_File", resourceCulture);
            }
        }
        
        public static string CoreStatementMissing_Subheading {
            get {
                return ResourceManager.GetString("CoreStatementMissing_Subheading", resourceCulture);
            }
        }
        
        public static string CoreStatementMissing_Text {
            get {
                return ResourceManager.GetString("CoreStatementMissing_Text", resourceCulture);
            }
        }
        
        public static string CorrectEntryOption {
            get {
                return ResourceManager.GetString("CorrectEntryOption", resourceCulture);
            }
        }
        
        public static string CountFilters {
            get {
                return ResourceManager.GetString("CountFilters", resourceCulture);
            }
        }
        
        public static string CountReferencesLabel_Smart {
            get {
                return ResourceManager.GetString("CountReferencesLabel_Smart", resourceCulture);
            }
        }
        
        public static string Country_AE {
            get {
                return ResourceManager.GetString("Country_AE", resourceCulture);
            }
        }
        
        public static string Country_AL {
            get {
                return ResourceManager.GetString("Country_AL", resourceCulture);
            }
        }
        
        public static string Country_AM {
            get {
                return ResourceManager.GetString("Country_AM", resourceCulture);
            }
        }
        
        public static string Country_AR {
            get {
                return ResourceManager.GetString("Country_AR", resourceCulture);
            }
        }
        
        public static string Country_AT {
            get {
                return ResourceManager.GetString("Country_AT", resourceCulture);
            }
        }
        
        public static string Country_AU {
            get {
                return ResourceManager.GetString("Country_AU", resourceCulture);
            }
        }
        
        public static string Country_AZ {
            get {
                return ResourceManager.GetString("Country_AZ", resourceCulture);
            }
        }
        
        public static string Country_BA {
            get {
                return ResourceManager.GetString("Country_BA", resourceCulture);
            }
        }
        
        public static string Country_BD {
            get {
                return ResourceManager.GetString("Country_BD", resourceCulture);
            }
        }
        
        public static string Country_BE {
            get {
                return ResourceManager.GetString("Country_BE", resourceCulture);
            }
        }
        
        public static string Country_BG {
            get {
                return ResourceManager.GetString("Country_BG", resourceCulture);
            }
        }
        
        public static string Country_BH {
            get {
                return ResourceManager.GetString("Country_BH", resourceCulture);
            }
        }
        
        public static string Country_BO {
            get {
                return ResourceManager.GetString("Country_BO", resourceCulture);
            }
        }
        
        public static string Country_BR {
            get {
                return ResourceManager.GetString("Country_BR", resourceCulture);
            }
        }
        
        public static string Country_BY {
            get {
                return ResourceManager.GetString("Country_BY", resourceCulture);
            }
        }
        
        public static string Country_BZ {
            get {
                return ResourceManager.GetString("Country_BZ", resourceCulture);
            }
        }
        
        public static string Country_CA {
            get {
                return ResourceManager.GetString("Country_CA", resourceCulture);
            }
        }
        
        public static string Country_CH {
            get {
                return ResourceManager.GetString("Country_CH", resourceCulture);
            }
        }
        
        public static string Country_CI {
            get {
                return ResourceManager.GetString("Country_CI", resourceCulture);
            }
        }
        
        public static string Country_CL {
            get {
                return ResourceManager.GetString("Country_CL", resourceCulture);
            }
        }
        
        public static string Country_CM {
            get {
                return ResourceManager.GetString("Country_CM", resourceCulture);
            }
        }
        
        public static string Country_CN {
            get {
                return ResourceManager.GetString("Country_CN", resourceCulture);
            }
        }
        
        public static string Country_CO {
            get {
                return ResourceManager.GetString("Country_CO", resourceCulture);
            }
        }
        
        public static string Country_CR {
            get {
                return ResourceManager.GetString("Country_CR", resourceCulture);
            }
        }
        
        public static string Country_CU {
            get {
                return ResourceManager.GetString("Country_CU", resourceCulture);
            }
        }
        
        public static string Country_CZ {
            get {
                return ResourceManager.GetString("Country_CZ", resourceCulture);
            }
        }
        
        public static string Country_DE {
            get {
                return ResourceManager.GetString("Country_DE", resourceCulture);
            }
        }
        
        public static string Country_DK {
            get {
                return ResourceManager.GetString("Country_DK", resourceCulture);
            }
        }
        
        public static string Country_DO {
            get {
                return ResourceManager.GetString("Country_DO", resourceCulture);
            }
        }
        
        public static string Country_DZ {
            get {
                return ResourceManager.GetString("Country_DZ", resourceCulture);
            }
        }
        
        public static string Country_EC {
            get {
                return ResourceManager.GetString("Country_EC", resourceCulture);
            }
        }
        
        public static string Country_EE {
            get {
                return ResourceManager.GetString("Country_EE", resourceCulture);
            }
        }
        
        public static string Country_EG {
            get {
                return ResourceManager.GetString("Country_EG", resourceCulture);
            }
        }
        
        public static string Country_ES {
            get {
                return ResourceManager.GetString("Country_ES", resourceCulture);
            }
        }
        
        public static string Country_FI {
            get {
                return ResourceManager.GetString("Country_FI", resourceCulture);
            }
        }
        
        public static string Country_FR {
            get {
                return ResourceManager.GetString("Country_FR", resourceCulture);
            }
        }
        
        public static string Country_GB {
            get {
                return ResourceManager.GetString("Country_GB", resourceCulture);
            }
        }
        
        public static string Country_GE {
            get {
                return ResourceManager.GetString("Country_GE", resourceCulture);
            }
        }
        
        public static string Country_GF {
            get {
                return ResourceManager.GetString("Country_GF", resourceCulture);
            }
        }
        
        public static string Country_GR {
            get {
                return ResourceManager.GetString("Country_GR", resourceCulture);
            }
        }
        
        public static string Country_GT {
            get {
                return ResourceManager.GetString("Country_GT", resourceCulture);
            }
        }
        
        public static string Country_HK {
            get {
                return ResourceManager.GetString("Country_HK", resourceCulture);
            }
        }
        
        public static string Country_HN {
            get {
                return ResourceManager.GetString("Country_HN", resourceCulture);
            }
        }
        
        public static string Country_HR {
            get {
                return ResourceManager.GetString("Country_HR", resourceCulture);
            }
        }
        
        public static string Country_HT {
            get {
                return ResourceManager.GetString("Country_HT", resourceCulture);
            }
        }
        
        public static string Country_HU {
            get {
                return ResourceManager.GetString("Country_HU", resourceCulture);
            }
        }
        
        public static string Country_ID {
            get {
                return ResourceManager.GetString("Country_ID", resourceCulture);
            }
        }
        
        public static string Country_IE {
            get {
                return ResourceManager.GetString("Country_IE", resourceCulture);
            }
        }
        
        public static string Country_IL {
            get {
                return ResourceManager.GetString("Country_IL", resourceCulture);
            }
        }
        
        public static string Country_IN {
            get {
                return ResourceManager.GetString("Country_IN", resourceCulture);
            }
        }
        
        public static string Country_IQ {
            get {
                return ResourceManager.GetString("Country_IQ", resourceCulture);
            }
        }
        
        public static string Country_IR {
            get {
                return ResourceManager.GetString("Country_IR", resourceCulture);
            }
        }
        
        public static string Country_IS {
            get {
                return ResourceManager.GetString("Country_IS", resourceCulture);
            }
        }
        
        public static string Country_IT {
            get {
                return ResourceManager.GetString("Country_IT", resourceCulture);
            }
        }
        
        public static string Country_JP {
            get {
                return ResourceManager.GetString("Country_JP", resourceCulture);
            }
        }
        
        public static string Country_KE {
            get {
                return ResourceManager.GetString("Country_KE", resourceCulture);
            }
        }
        
        public static string Country_KH {
            get {
                return ResourceManager.GetString("Country_KH", resourceCulture);
            }
        }
        
        public static string Country_KR {
            get {
                return ResourceManager.GetString("Country_KR", resourceCulture);
            }
        }
        
        public static string Country_KW {
            get {
                return ResourceManager.GetString("Country_KW", resourceCulture);
            }
        }
        
        public static string Country_LB {
            get {
                return ResourceManager.GetString("Country_LB", resourceCulture);
            }
        }
        
        public static string Country_LI {
            get {
                return ResourceManager.GetString("Country_LI", resourceCulture);
            }
        }
        
        public static string Country_LK {
            get {
                return ResourceManager.GetString("Country_LK", resourceCulture);
            }
        }
        
        public static string Country_LT {
            get {
                return ResourceManager.GetString("Country_LT", resourceCulture);
            }
        }
        
        public static string Country_LU {
            get {
                return ResourceManager.GetString("Country_LU", resourceCulture);
            }
        }
        
        public static string Country_LV {
            get {
                return ResourceManager.GetString("Country_LV", resourceCulture);
            }
        }
        
        public static string Country_LY {
            get {
                return ResourceManager.GetString("Country_LY", resourceCulture);
            }
        }
        
        public static string Country_MA {
            get {
                return ResourceManager.GetString("Country_MA", resourceCulture);
            }
        }
        
        public static string Country_MN {
            get {
                return ResourceManager.GetString("Country_MN", resourceCulture);
            }
        }
        
        public static string Country_MT {
            get {
                return ResourceManager.GetString("Country_MT", resourceCulture);
            }
        }
        
        public static string Country_MX {
            get {
                return ResourceManager.GetString("Country_MX", resourceCulture);
            }
        }
        
        public static string Country_MY {
            get {
                return ResourceManager.GetString("Country_MY", resourceCulture);
            }
        }
        
        public static string Country_NG {
            get {
                return ResourceManager.GetString("Country_NG", resourceCulture);
            }
        }
        
        public static string Country_NI {
            get {
                return ResourceManager.GetString("Country_NI", resourceCulture);
            }
        }
        
        public static string Country_NL {
            get {
                return ResourceManager.GetString("Country_NL", resourceCulture);
            }
        }
        
        public static string Country_NO {
            get {
                return ResourceManager.GetString("Country_NO", resourceCulture);
            }
        }
        
        public static string Country_NP {
            get {
                return ResourceManager.GetString("Country_NP", resourceCulture);
            }
        }
        
        public static string Country_NZ {
            get {
                return ResourceManager.GetString("Country_NZ", resourceCulture);
            }
        }
        
        public static string Country_PA {
            get {
                return ResourceManager.GetString("Country_PA", resourceCulture);
            }
        }
        
        public static string Country_PE {
            get {
                return ResourceManager.GetString("Country_PE", resourceCulture);
            }
        }
        
        public static string Country_PH {
            get {
                return ResourceManager.GetString("Country_PH", resourceCulture);
            }
        }
        
        public static string Country_PK {
            get {
                return ResourceManager.GetString("Country_PK", resourceCulture);
            }
        }
        
        public static string Country_PL {
            get {
                return ResourceManager.GetString("Country_PL", resourceCulture);
            }
        }
        
        public static string Country_PR {
            get {
                return ResourceManager.GetString("Country_PR", resourceCulture);
            }
        }
        
        public static string Country_PT {
            get {
                return ResourceManager.GetString("Country_PT", resourceCulture);
            }
        }
        
        public static string Country_PY {
            get {
                return ResourceManager.GetString("Country_PY", resourceCulture);
            }
        }
        
        public static string Country_QA {
            get {
                return ResourceManager.GetString("Country_QA", resourceCulture);
            }
        }
        
        public static string Country_RO {
            get {
                return ResourceManager.GetString("Country_RO", resourceCulture);
            }
        }
        
        public static string Country_RS {
            get {
                return ResourceManager.GetString("Country_RS", resourceCulture);
            }
        }
        
        public static string Country_RU {
            get {
                return ResourceManager.GetString("Country_RU", resourceCulture);
            }
        }
        
        public static string Country_SA {
            get {
                return ResourceManager.GetString("Country_SA", resourceCulture);
            }
        }
        
        public static string Country_SE {
            get {
                return ResourceManager.GetString("Country_SE", resourceCulture);
            }
        }
        
        public static string Country_SG {
            get {
                return ResourceManager.GetString("Country_SG", resourceCulture);
            }
        }
        
        public static string Country_SI {
            get {
                return ResourceManager.GetString("Country_SI", resourceCulture);
            }
        }
        
        public static string Country_SK {
            get {
                return ResourceManager.GetString("Country_SK", resourceCulture);
            }
        }
        
        public static string Country_SN {
            get {
                return ResourceManager.GetString("Country_SN", resourceCulture);
            }
        }
        
        public static string Country_SV {
            get {
                return ResourceManager.GetString("Country_SV", resourceCulture);
            }
        }
        
        public static string Country_TH {
            get {
                return ResourceManager.GetString("Country_TH", resourceCulture);
            }
        }
        
        public static string Country_TJ {
            get {
                return ResourceManager.GetString("Country_TJ", resourceCulture);
            }
        }
        
        public static string Country_TN {
            get {
                return ResourceManager.GetString("Country_TN", resourceCulture);
            }
        }
        
        public static string Country_TR {
            get {
                return ResourceManager.GetString("Country_TR", resourceCulture);
            }
        }
        
        public static string Country_TW {
            get {
                return ResourceManager.GetString("Country_TW", resourceCulture);
            }
        }
        
        public static string Country_UA {
            get {
                return ResourceManager.GetString("Country_UA", resourceCulture);
            }
        }
        
        public static string Country_US {
            get {
                return ResourceManager.GetString("Country_US", resourceCulture);
            }
        }
        
        public static string Country_UY {
            get {
                return ResourceManager.GetString("Country_UY", resourceCulture);
            }
        }
        
        public static string Country_UZ {
            get {
                return ResourceManager.GetString("Country_UZ", resourceCulture);
            }
        }
        
        public static string Country_VE {
            get {
                return ResourceManager.GetString("Country_VE", resourceCulture);
            }
        }
        
        public static string Country_VN {
            get {
                return ResourceManager.GetString("Country_VN", resourceCulture);
            }
        }
        
        public static string Country_ZA {
            get {
                return ResourceManager.GetString("Country_ZA", resourceCulture);
            }
        }
        
        public static string CoverNo {
            get {
                return ResourceManager.GetString("CoverNo", resourceCulture);
            }
        }
        
        public static string CoverYes {
            get {
                return ResourceManager.GetString("CoverYes", resourceCulture);
            }
        }
        
        public static string CreateAllCategoriesInTargetProject {
            get {
                return ResourceManager.GetString("CreateAllCategoriesInTargetProject", resourceCulture);
            }
        }
        
        public static string CreateBackupCancelled {
            get {
                return ResourceManager.GetString("CreateBackupCancelled", resourceCulture);
            }
        }
        
        public static string CreateBackupSuccessful {
            get {
                return ResourceManager.GetString("CreateBackupSuccessful", resourceCulture);
            }
        }
        
        public static string CreateBibliography_CopySuccessful {
            get {
                return ResourceManager.GetString("CreateBibliography_CopySuccessful", resourceCulture);
            }
        }
        
        public static string CreateBibTeXBibliographyOK {
            get {
                return ResourceManager.GetString("CreateBibTeXBibliographyOK", resourceCulture);
            }
        }
        
        public static string CreateCloudProject_ForwardingJob {
            get {
                return ResourceManager.GetString("CreateCloudProject_ForwardingJob", resourceCulture);
            }
        }
        
        public static string CreateCloudProject_StartingJob {
            get {
                return ResourceManager.GetString("CreateCloudProject_StartingJob", resourceCulture);
            }
        }
        
        public static string CreateCompilation_CopySuccessful {
            get {
                return ResourceManager.GetString("CreateCompilation_CopySuccessful", resourceCulture);
            }
        }
        
        public static string CreateCompilation_KnowledgeItemsWithNoCategory {
            get {
                return ResourceManager.GetString("CreateCompilation_KnowledgeItemsWithNoCategory", resourceCulture);
            }
        }
        
        public static string CreateProjectArchiveTask_ShortName {
            get {
                return ResourceManager.GetString("CreateProjectArchiveTask_ShortName", resourceCulture);
            }
        }
        
        public static string CreateProjectDialog_FolderBrowserDialogDescription {
            get {
                return ResourceManager.GetString("CreateProjectDialog_FolderBrowserDialogDescription", resourceCulture);
            }
        }
        
        public static string CreateProjectNotAllowed {
            get {
                return ResourceManager.GetString("CreateProjectNotAllowed", resourceCulture);
            }
        }
        
        public static string CreateReferenceList_ReferencesWithNoCategories {
            get {
                return ResourceManager.GetString("CreateReferenceList_ReferencesWithNoCategories", resourceCulture);
            }
        }
        
        public static string CreateTaskList_CopySuccessful {
            get {
                return ResourceManager.GetString("CreateTaskList_CopySuccessful", resourceCulture);
            }
        }
        
        public static string CreatingProject {
            get {
                return ResourceManager.GetString("CreatingProject", resourceCulture);
            }
        }
        
        public static string CriteriaCount {
            get {
                return ResourceManager.GetString("CriteriaCount", resourceCulture);
            }
        }
        
        public static string CriticalExternalClrException {
            get {
                return ResourceManager.GetString("CriticalExternalClrException", resourceCulture);
            }
        }
        
        public static string CriticalExternalException {
            get {
                return ResourceManager.GetString("CriticalExternalException", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountCreatedVerifyEmail_button {
            get {
                return ResourceManager.GetString("CRM_Email_AccountCreatedVerifyEmail_button", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountCreatedVerifyEmail_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_AccountCreatedVerifyEmail_first_paragraph", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountCreatedVerifyEmail_subject {
            get {
                return ResourceManager.GetString("CRM_Email_AccountCreatedVerifyEmail_subject", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountCreatedViaProcessOrderMailBilling_Business_button {
            get {
                return ResourceManager.GetString("CRM_Email_AccountCreatedViaProcessOrderMailBilling_Business_button", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountCreatedViaProcessOrderMailBilling_Business_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_AccountCreatedViaProcessOrderMailBilling_Business_first_paragraph", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountCreatedViaProcessOrderMailBilling_Business_last_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_AccountCreatedViaProcessOrderMailBilling_Business_last_paragraph", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountCreatedViaProcessOrderMailBilling_Business_subject {
            get {
                return ResourceManager.GetString("CRM_Email_AccountCreatedViaProcessOrderMailBilling_Business_subject", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountCreatedViaProcessOrderMailBilling_button {
            get {
                return ResourceManager.GetString("CRM_Email_AccountCreatedViaProcessOrderMailBilling_button", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountCreatedViaProcessOrderMailBilling_DbServer_button {
            get {
                return ResourceManager.GetString("CRM_Email_AccountCreatedViaProcessOrderMailBilling_DbServer_button", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountCreatedViaProcessOrderMailBilling_DbServer_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_AccountCreatedViaProcessOrderMailBilling_DbServer_first_paragraph", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountCreatedViaProcessOrderMailBilling_DbServer_last_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_AccountCreatedViaProcessOrderMailBilling_DbServer_last_paragraph", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountCreatedViaProcessOrderMailBilling_DbServer_subject {
            get {
                return ResourceManager.GetString("CRM_Email_AccountCreatedViaProcessOrderMailBilling_DbServer_subject", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountCreatedViaProcessOrderMailBilling_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_AccountCreatedViaProcessOrderMailBilling_first_paragraph", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountCreatedViaProcessOrderMailBilling_Home_button {
            get {
                return ResourceManager.GetString("CRM_Email_AccountCreatedViaProcessOrderMailBilling_Home_button", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountCreatedViaProcessOrderMailBilling_Home_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_AccountCreatedViaProcessOrderMailBilling_Home_first_paragraph", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountCreatedViaProcessOrderMailBilling_Home_last_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_AccountCreatedViaProcessOrderMailBilling_Home_last_paragraph", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountCreatedViaProcessOrderMailBilling_Home_subject {
            get {
                return ResourceManager.GetString("CRM_Email_AccountCreatedViaProcessOrderMailBilling_Home_subject", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountCreatedViaProcessOrderMailBilling_second_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_AccountCreatedViaProcessOrderMailBilling_second_paragraph", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountCreatedViaProcessOrderMailBilling_subject {
            get {
                return ResourceManager.GetString("CRM_Email_AccountCreatedViaProcessOrderMailBilling_subject", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountCreatedViaProcessOrderMailLicensee_button {
            get {
                return ResourceManager.GetString("CRM_Email_AccountCreatedViaProcessOrderMailLicensee_button", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountCreatedViaProcessOrderMailLicensee_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_AccountCreatedViaProcessOrderMailLicensee_first_paragraph", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountCreatedViaProcessOrderMailLicensee_second_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_AccountCreatedViaProcessOrderMailLicensee_second_paragraph", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountCreatedViaProcessOrderMailLicensee_subject {
            get {
                return ResourceManager.GetString("CRM_Email_AccountCreatedViaProcessOrderMailLicensee_subject", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountMerging_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_AccountMerging_first_paragraph", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountMerging_second_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_AccountMerging_second_paragraph", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountMerging_subject {
            get {
                return ResourceManager.GetString("CRM_Email_AccountMerging_subject", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountMergingCleanup_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_AccountMergingCleanup_first_paragraph", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountMergingCleanup_second_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_AccountMergingCleanup_second_paragraph", resourceCulture);
            }
        }
        
        public static string CRM_Email_AccountMergingCleanup_subject {
            get {
                return ResourceManager.GetString("CRM_Email_AccountMergingCleanup_subject", resourceCulture);
            }
        }
        
        public static string CRM_Email_address {
            get {
                return ResourceManager.GetString("CRM_Email_address", resourceCulture);
            }
        }
        
        public static string CRM_Email_CampusContractExtension_button {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtension_button", resourceCulture);
            }
        }
        
        public static string CRM_Email_CampusContractExtension_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtension_first_paragraph", resourceCulture);
            }
        }
        
        public static string CRM_Email_CampusContractExtension_second_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtension_second_paragraph", resourceCulture);
            }
        }
        
        public static string CRM_Email_CampusContractExtension_subject {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtension_subject", resourceCulture);
            }
        }
        
        public static string CRM_Email_CampusContractExtensionInfoMail_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionInfoMail_first_paragraph", resourceCulture);
            }
        }
        
        public static string CRM_Email_CampusContractExtensionInfoMail_second_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionInfoMail_second_paragraph", resourceCulture);
            }
        }
        
        public static string CRM_Email_CampusContractExtensionInfoMail_subject {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionInfoMail_subject", resourceCulture);
            }
        }
        
        public static string CRM_Email_CampusContractExtensionLicensfileExportData_button {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionLicensfileExportData_button", resourceCulture);
            }
        }
        
        public static string CRM_Email_CampusContractExtensionLicensfileExportData_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionLicensfileExportData_first_paragraph", resourceCulture);
            }
        }
        
        public static string CRM_Email_CampusContractExtensionLicensfileExportData_second_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionLicensfileExportData_second_paragraph", resourceCulture);
            }
        }
        
        public static string CRM_Email_CampusContractExtensionLicensfileExportData_subject {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionLicensfileExportData_subject", resourceCulture);
            }
        }
        
        public static string CRM_Email_CampusContractExtensionLicensfilePublicInstall_button {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionLicensfilePublicInstall_button", resourceCulture);
            }
        }
        
        public static string CRM_Email_CampusContractExtensionLicensfilePublicInstall_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionLicensfilePublicInstall_first_paragraph", resourceCulture);
            }
        }
    }
}
