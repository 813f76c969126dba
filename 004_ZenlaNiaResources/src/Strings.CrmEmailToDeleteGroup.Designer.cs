namespace ZenlaNia.Resources {
    public partial class Strings {

        public static string CRM_Email_CampusContractExtensionLicensfilePublicInstall_second_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionLicensfilePublicInstall_second_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_CampusContractExtensionLicensfilePublicInstall_subject {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionLicensfilePublicInstall_subject", resourceCulture);
            }
        }

        public static string CRM_Email_CampusContractExtensionLoginShibboleth_button {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionLoginShibboleth_button", resourceCulture);
            }
        }

        public static string CRM_Email_CampusContractExtensionLoginShibboleth_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionLoginShibboleth_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_CampusContractExtensionLoginShibboleth_second_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionLoginShibboleth_second_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_CampusContractExtensionLoginShibboleth_subject {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionLoginShibboleth_subject", resourceCulture);
            }
        }

        public static string CRM_Email_CampusContractExtensionRenewalEmail {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionRenewalEmail", resourceCulture);
            }
        }

        public static string CRM_Email_CampusContractExtensionRenewalIp {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionRenewalIp", resourceCulture);
            }
        }

        public static string CRM_Email_CampusContractExtensionRenewalVoucher {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionRenewalVoucher", resourceCulture);
            }
        }

        public static string CRM_Email_CampusContractExtensionVerifyAccount_button {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionVerifyAccount_button", resourceCulture);
            }
        }

        public static string CRM_Email_CampusContractExtensionVerifyAccount_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionVerifyAccount_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_CampusContractExtensionVerifyAccount_second_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionVerifyAccount_second_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_CampusContractExtensionVerifyAccount_subject {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionVerifyAccount_subject", resourceCulture);
            }
        }

        public static string CRM_Email_CampusContractExtensionVerifyAccountWithMail_button {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionVerifyAccountWithMail_button", resourceCulture);
            }
        }

        public static string CRM_Email_CampusContractExtensionVerifyAccountWithMail_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionVerifyAccountWithMail_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_CampusContractExtensionVerifyAccountWithMail_second_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionVerifyAccountWithMail_second_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_CampusContractExtensionVerifyAccountWithMail_subject {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionVerifyAccountWithMail_subject", resourceCulture);
            }
        }

        public static string CRM_Email_CampusContractExtensionVerifyLicense_button {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionVerifyLicense_button", resourceCulture);
            }
        }

        public static string CRM_Email_CampusContractExtensionVerifyLicense_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionVerifyLicense_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_CampusContractExtensionVerifyLicense_subject {
            get {
                return ResourceManager.GetString("CRM_Email_CampusContractExtensionVerifyLicense_subject", resourceCulture);
            }
        }

        public static string CRM_Email_CampusNewsletterStatisticMail_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_CampusNewsletterStatisticMail_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_CampusNewsletterStatisticMail_second_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_CampusNewsletterStatisticMail_second_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_CampusNewsletterStatisticMail_subject {
            get {
                return ResourceManager.GetString("CRM_Email_CampusNewsletterStatisticMail_subject", resourceCulture);
            }
        }

        public static string CRM_Email_CampusServerLicenseAdded_button {
            get {
                return ResourceManager.GetString("CRM_Email_CampusServerLicenseAdded_button", resourceCulture);
            }
        }

        public static string CRM_Email_CampusServerLicenseAdded_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_CampusServerLicenseAdded_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_CampusServerLicenseAdded_second_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_CampusServerLicenseAdded_second_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_CampusServerLicenseAdded_subject {
            get {
                return ResourceManager.GetString("CRM_Email_CampusServerLicenseAdded_subject", resourceCulture);
            }
        }

        public static string CRM_Email_CampusVoucherBlockAdded_button {
            get {
                return ResourceManager.GetString("CRM_Email_CampusVoucherBlockAdded_button", resourceCulture);
            }
        }

        public static string CRM_Email_CampusVoucherBlockAdded_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_CampusVoucherBlockAdded_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_CampusVoucherBlockAdded_second_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_CampusVoucherBlockAdded_second_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_CampusVoucherBlockAdded_subject {
            get {
                return ResourceManager.GetString("CRM_Email_CampusVoucherBlockAdded_subject", resourceCulture);
            }
        }

        public static string CRM_Email_ChangePrimaryEmailAddress_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_ChangePrimaryEmailAddress_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_ChangePrimaryEmailAddress_second_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_ChangePrimaryEmailAddress_second_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_ChangePrimaryEmailAddress_subject {
            get {
                return ResourceManager.GetString("CRM_Email_ChangePrimaryEmailAddress_subject", resourceCulture);
            }
        }

        public static string CRM_Email_GarvetroGiftCard_button {
            get {
                return ResourceManager.GetString("CRM_Email_GarvetroGiftCard_button", resourceCulture);
            }
        }

        public static string CRM_Email_GarvetroGiftCard_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_GarvetroGiftCard_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_GarvetroGiftCard_second_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_GarvetroGiftCard_second_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_GarvetroGiftCard_subject {
            get {
                return ResourceManager.GetString("CRM_Email_GarvetroGiftCard_subject", resourceCulture);
            }
        }

        public static string CRM_Email_CloudSpaceExceeded_button {
            get {
                return ResourceManager.GetString("CRM_Email_CloudSpaceExceeded_button", resourceCulture);
            }
        }

        public static string CRM_Email_CloudSpaceExceeded_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_CloudSpaceExceeded_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_CloudSpaceExceeded_subject {
            get {
                return ResourceManager.GetString("CRM_Email_CloudSpaceExceeded_subject", resourceCulture);
            }
        }

        public static string CRM_Email_CloudSpaceWarning_button {
            get {
                return ResourceManager.GetString("CRM_Email_CloudSpaceWarning_button", resourceCulture);
            }
        }

        public static string CRM_Email_CloudSpaceWarning_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_CloudSpaceWarning_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_CloudSpaceWarning_subject {
            get {
                return ResourceManager.GetString("CRM_Email_CloudSpaceWarning_subject", resourceCulture);
            }
        }

        public static string CRM_Email_ConcurrentLicenseExceeded_button {
            get {
                return ResourceManager.GetString("CRM_Email_ConcurrentLicenseExceeded_button", resourceCulture);
            }
        }

        public static string CRM_Email_ConcurrentLicenseExceeded_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_ConcurrentLicenseExceeded_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_ConcurrentLicenseExceeded_second_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_ConcurrentLicenseExceeded_second_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_ConcurrentLicenseExceeded_subject {
            get {
                return ResourceManager.GetString("CRM_Email_ConcurrentLicenseExceeded_subject", resourceCulture);
            }
        }

        public static string CRM_Email_ConfirmEmailAddressCampusContractLicenseMail_button {
            get {
                return ResourceManager.GetString("CRM_Email_ConfirmEmailAddressCampusContractLicenseMail_button", resourceCulture);
            }
        }

        public static string CRM_Email_ConfirmEmailAddressCampusContractLicenseMail_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_ConfirmEmailAddressCampusContractLicenseMail_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_ConfirmEmailAddressCampusContractLicenseMail_subject {
            get {
                return ResourceManager.GetString("CRM_Email_ConfirmEmailAddressCampusContractLicenseMail_subject", resourceCulture);
            }
        }

        public static string CRM_Email_ConfirmEmailAddressMail_button {
            get {
                return ResourceManager.GetString("CRM_Email_ConfirmEmailAddressMail_button", resourceCulture);
            }
        }

        public static string CRM_Email_ConfirmEmailAddressMail_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_ConfirmEmailAddressMail_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_ConfirmEmailAddressMail_second_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_ConfirmEmailAddressMail_second_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_ConfirmEmailAddressMail_subject {
            get {
                return ResourceManager.GetString("CRM_Email_ConfirmEmailAddressMail_subject", resourceCulture);
            }
        }

        public static string CRM_Email_ConfirmEmailAddressMailWithSignature_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_ConfirmEmailAddressMailWithSignature_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_ConfirmEmailAddressMailWithSignature_second_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_ConfirmEmailAddressMailWithSignature_second_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_ConfirmEmailAddressMailWithSignature_subject {
            get {
                return ResourceManager.GetString("CRM_Email_ConfirmEmailAddressMailWithSignature_subject", resourceCulture);
            }
        }

        public static string CRM_Email_ConfirmProjectInvitation_button {
            get {
                return ResourceManager.GetString("CRM_Email_ConfirmProjectInvitation_button", resourceCulture);
            }
        }

        public static string CRM_Email_ConfirmProjectInvitation_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_ConfirmProjectInvitation_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_ConfirmProjectInvitation_subject {
            get {
                return ResourceManager.GetString("CRM_Email_ConfirmProjectInvitation_subject", resourceCulture);
            }
        }

        public static string CRM_Email_ConfirmProjectInvitationDescriptionPrefix {
            get {
                return ResourceManager.GetString("CRM_Email_ConfirmProjectInvitationDescriptionPrefix", resourceCulture);
            }
        }

        public static string CRM_Email_ConfirmProjectInvitationNewUser_button {
            get {
                return ResourceManager.GetString("CRM_Email_ConfirmProjectInvitationNewUser_button", resourceCulture);
            }
        }

        public static string CRM_Email_ConfirmProjectInvitationNewUser_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_ConfirmProjectInvitationNewUser_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_ConfirmProjectInvitationNewUser_subject {
            get {
                return ResourceManager.GetString("CRM_Email_ConfirmProjectInvitationNewUser_subject", resourceCulture);
            }
        }

        public static string CRM_Email_Delete_Account {
            get {
                return ResourceManager.GetString("CRM_Email_Delete_Account", resourceCulture);
            }
        }

        public static string CRM_Email_disclaimer {
            get {
                return ResourceManager.GetString("CRM_Email_disclaimer", resourceCulture);
            }
        }

        public static string CRM_Email_info_plaintext_link {
            get {
                return ResourceManager.GetString("CRM_Email_info_plaintext_link", resourceCulture);
            }
        }

        public static string CRM_Email_LicenseWithdrawal_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_LicenseWithdrawal_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_LicenseWithdrawal_second_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_LicenseWithdrawal_second_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_LicenseWithdrawal_subject {
            get {
                return ResourceManager.GetString("CRM_Email_LicenseWithdrawal_subject", resourceCulture);
            }
        }

        public static string CRM_Email_OrderProcessBilling_Billomat_Business_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_OrderProcessBilling_Billomat_Business_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_OrderProcessBilling_Billomat_Business_subject {
            get {
                return ResourceManager.GetString("CRM_Email_OrderProcessBilling_Billomat_Business_subject", resourceCulture);
            }
        }

        public static string CRM_Email_OrderProcessBilling_Billomat_DbServer_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_OrderProcessBilling_Billomat_DbServer_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_OrderProcessBilling_Billomat_DbServer_subject {
            get {
                return ResourceManager.GetString("CRM_Email_OrderProcessBilling_Billomat_DbServer_subject", resourceCulture);
            }
        }

        public static string CRM_Email_OrderProcessBilling_Billomat_Home_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_OrderProcessBilling_Billomat_Home_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_OrderProcessBilling_Billomat_Home_subject {
            get {
                return ResourceManager.GetString("CRM_Email_OrderProcessBilling_Billomat_Home_subject", resourceCulture);
            }
        }

        public static string CRM_Email_OrderProcessBilling_Business_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_OrderProcessBilling_Business_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_OrderProcessBilling_Business_subject {
            get {
                return ResourceManager.GetString("CRM_Email_OrderProcessBilling_Business_subject", resourceCulture);
            }
        }

        public static string CRM_Email_OrderProcessBilling_button {
            get {
                return ResourceManager.GetString("CRM_Email_OrderProcessBilling_button", resourceCulture);
            }
        }

        public static string CRM_Email_OrderProcessBilling_DbServer_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_OrderProcessBilling_DbServer_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_OrderProcessBilling_DbServer_subject {
            get {
                return ResourceManager.GetString("CRM_Email_OrderProcessBilling_DbServer_subject", resourceCulture);
            }
        }

        public static string CRM_Email_OrderProcessBilling_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_OrderProcessBilling_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_OrderProcessBilling_Home_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_OrderProcessBilling_Home_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_OrderProcessBilling_Home_subject {
            get {
                return ResourceManager.GetString("CRM_Email_OrderProcessBilling_Home_subject", resourceCulture);
            }
        }

        public static string CRM_Email_OrderProcessBilling_second_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_OrderProcessBilling_second_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_OrderProcessBilling_subject {
            get {
                return ResourceManager.GetString("CRM_Email_OrderProcessBilling_subject", resourceCulture);
            }
        }

        public static string CRM_Email_OrderProcessLicensee_button {
            get {
                return ResourceManager.GetString("CRM_Email_OrderProcessLicensee_button", resourceCulture);
            }
        }

        public static string CRM_Email_OrderProcessLicensee_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_OrderProcessLicensee_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_OrderProcessLicensee_second_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_OrderProcessLicensee_second_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_OrderProcessLicensee_subject {
            get {
                return ResourceManager.GetString("CRM_Email_OrderProcessLicensee_subject", resourceCulture);
            }
        }

        public static string CRM_Email_PasswordResetRequested_button {
            get {
                return ResourceManager.GetString("CRM_Email_PasswordResetRequested_button", resourceCulture);
            }
        }

        public static string CRM_Email_PasswordResetRequested_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_PasswordResetRequested_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_PasswordResetRequested_second_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_PasswordResetRequested_second_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_PasswordResetRequested_subject {
            get {
                return ResourceManager.GetString("CRM_Email_PasswordResetRequested_subject", resourceCulture);
            }
        }

        public static string CRM_Email_ProjectDeleted_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_ProjectDeleted_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_ProjectDeleted_subject {
            get {
                return ResourceManager.GetString("CRM_Email_ProjectDeleted_subject", resourceCulture);
            }
        }

        public static string CRM_Email_ProjectRoleChanged_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_ProjectRoleChanged_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_ProjectRoleChanged_subject {
            get {
                return ResourceManager.GetString("CRM_Email_ProjectRoleChanged_subject", resourceCulture);
            }
        }

        public static string CRM_Email_RecoverDeletedProject_button {
            get {
                return ResourceManager.GetString("CRM_Email_RecoverDeletedProject_button", resourceCulture);
            }
        }

        public static string CRM_Email_RecoverDeletedProject_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_RecoverDeletedProject_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_RecoverDeletedProject_subject {
            get {
                return ResourceManager.GetString("CRM_Email_RecoverDeletedProject_subject", resourceCulture);
            }
        }

        public static string CRM_Email_regards_firstline {
            get {
                return ResourceManager.GetString("CRM_Email_regards_firstline", resourceCulture);
            }
        }

        public static string CRM_Email_regards_secondline {
            get {
                return ResourceManager.GetString("CRM_Email_regards_secondline", resourceCulture);
            }
        }

        public static string CRM_Email_Salutation {
            get {
                return ResourceManager.GetString("CRM_Email_Salutation", resourceCulture);
            }
        }

        public static string CRM_Email_SendFormattedReferences_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_SendFormattedReferences_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_SendFormattedReferences_second_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_SendFormattedReferences_second_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_SendFormattedReferences_subject {
            get {
                return ResourceManager.GetString("CRM_Email_SendFormattedReferences_subject", resourceCulture);
            }
        }

        public static string CRM_Email_SubscriptionLicenseDeactivated_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_SubscriptionLicenseDeactivated_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_SubscriptionLicenseDeactivated_subject {
            get {
                return ResourceManager.GetString("CRM_Email_SubscriptionLicenseDeactivated_subject", resourceCulture);
            }
        }

        public static string CRM_Email_SubscriptionLicenseReadOnly_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_SubscriptionLicenseReadOnly_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_SubscriptionLicenseReadOnly_subject {
            get {
                return ResourceManager.GetString("CRM_Email_SubscriptionLicenseReadOnly_subject", resourceCulture);
            }
        }

        public static string CRM_Email_UserRemovedFromProject_first_paragraph {
            get {
                return ResourceManager.GetString("CRM_Email_UserRemovedFromProject_first_paragraph", resourceCulture);
            }
        }

        public static string CRM_Email_UserRemovedFromProject_subject {
            get {
                return ResourceManager.GetString("CRM_Email_UserRemovedFromProject_subject", resourceCulture);
            }
        }

        public static string CustomImportDefinition {
            get {
                return ResourceManager.GetString("CustomImportDefinition", resourceCulture);
            }
        }

        public static string Customized {
            get {
                return ResourceManager.GetString("Customized", resourceCulture);
            }
        }

        public static string CustomTemplateCreationWarning {
            get {
                return ResourceManager.GetString("CustomTemplateCreationWarning", resourceCulture);
            }
        }

        public static string Cut {
            get {
                return ResourceManager.GetString("Cut", resourceCulture);
            }
        }

        public static string CutEntitiesDeleteWarning {
            get {
                return ResourceManager.GetString("CutEntitiesDeleteWarning", resourceCulture);
            }
        }

        public static string CutEntitiesOfflineCloudWarning {
            get {
                return ResourceManager.GetString("CutEntitiesOfflineCloudWarning", resourceCulture);
            }
        }

        public static string DataErrorCellUpdateUnableToUpdateValue {
            get {
                return ResourceManager.GetString("DataErrorCellUpdateUnableToUpdateValue", resourceCulture);
            }
        }

        public static string DataErrorMessageTitle {
            get {
                return ResourceManager.GetString("DataErrorMessageTitle", resourceCulture);
            }
        }

        public static string DataExchangeProperty_Delete_Export {
            get {
                return ResourceManager.GetString("DataExchangeProperty_Delete_Export", resourceCulture);
            }
        }

        public static string DataExchangeProperty_Delete_OnlineImport {
            get {
                return ResourceManager.GetString("DataExchangeProperty_Delete_OnlineImport", resourceCulture);
            }
        }

        public static string DataExchangeProperty_Overwrite_Export {
            get {
                return ResourceManager.GetString("DataExchangeProperty_Overwrite_Export", resourceCulture);
            }
        }

        public static string DataExchangeProperty_Overwrite_OnlineImport {
            get {
                return ResourceManager.GetString("DataExchangeProperty_Overwrite_OnlineImport", resourceCulture);
            }
        }

        public static string DataExchangeProperty_Rename {
            get {
                return ResourceManager.GetString("DataExchangeProperty_Rename", resourceCulture);
            }
        }

        public static string DateIsPast {
            get {
                return ResourceManager.GetString("DateIsPast", resourceCulture);
            }
        }

        public static string DbServerLicense {
            get {
                return ResourceManager.GetString("DbServerLicense", resourceCulture);
            }
        }

        public static string DBServerLicense_InvalidXml {
            get {
                return ResourceManager.GetString("DBServerLicense_InvalidXml", resourceCulture);
            }
        }

        public static string DBServerLicense_LicenseWithIdUsedMultipleTimes {
            get {
                return ResourceManager.GetString("DBServerLicense_LicenseWithIdUsedMultipleTimes", resourceCulture);
            }
        }

        public static string DBServerLicense_PerSeatDoesNotAllowWindowsGroups {
            get {
                return ResourceManager.GetString("DBServerLicense_PerSeatDoesNotAllowWindowsGroups", resourceCulture);
            }
        }

        public static string DBServerLicense_PerSeatExceeded {
            get {
                return ResourceManager.GetString("DBServerLicense_PerSeatExceeded", resourceCulture);
            }
        }

        public static string DBServerLicense_ValidationFailed {
            get {
                return ResourceManager.GetString("DBServerLicense_ValidationFailed", resourceCulture);
            }
        }

        public static string DBServerLicenseExpiryWarningMessage {
            get {
                return ResourceManager.GetString("DBServerLicenseExpiryWarningMessage", resourceCulture);
            }
        }

        public static string DBServerLicenseExpiryWarningMessage2 {
            get {
                return ResourceManager.GetString("DBServerLicenseExpiryWarningMessage2", resourceCulture);
            }
        }

        public static string DbServerLicenseWithUnlimitedReaders {
            get {
                return ResourceManager.GetString("DbServerLicenseWithUnlimitedReaders", resourceCulture);
            }
        }

        public static string DbServerUsersConcurrent {
            get {
                return ResourceManager.GetString("DbServerUsersConcurrent", resourceCulture);
            }
        }

        public static string DbServerUsersPerSeat {
            get {
                return ResourceManager.GetString("DbServerUsersPerSeat", resourceCulture);
            }
        }

        public static string Default {
            get {
                return ResourceManager.GetString("Default", resourceCulture);
            }
        }

        public static string DefaultSearches_ReferencesWithAttachements {
            get {
                return ResourceManager.GetString("DefaultSearches_ReferencesWithAttachements", resourceCulture);
            }
        }

        public static string DefaultSearches_ReferencesWithoutLocations {
            get {
                return ResourceManager.GetString("DefaultSearches_ReferencesWithoutLocations", resourceCulture);
            }
        }

        public static string DefaultSearches_ReferencesWithQuotations {
            get {
                return ResourceManager.GetString("DefaultSearches_ReferencesWithQuotations", resourceCulture);
            }
        }

        public static string DefaultSearches_ReferencesWithUnfinishedTasks {
            get {
                return ResourceManager.GetString("DefaultSearches_ReferencesWithUnfinishedTasks", resourceCulture);
            }
        }

        public static string DefaultSearches_ReferencesWithUnverifiedBibliographicInfo {
            get {
                return ResourceManager.GetString("DefaultSearches_ReferencesWithUnverifiedBibliographicInfo", resourceCulture);
            }
        }

        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }

        public static string DeleteCategories {
            get {
                return ResourceManager.GetString("DeleteCategories", resourceCulture);
            }
        }

        public static string DeleteCategoriesInUse {
            get {
                return ResourceManager.GetString("DeleteCategoriesInUse", resourceCulture);
            }
        }

        public static string DeleteCategoriesWithChildCategories {
            get {
                return ResourceManager.GetString("DeleteCategoriesWithChildCategories", resourceCulture);
            }
        }

        public static string DeleteCategory {
            get {
                return ResourceManager.GetString("DeleteCategory", resourceCulture);
            }
        }

        public static string DeleteCategoryInUse {
            get {
                return ResourceManager.GetString("DeleteCategoryInUse", resourceCulture);
            }
        }

        public static string DeleteCategoryWithChildCategories {
            get {
                return ResourceManager.GetString("DeleteCategoryWithChildCategories", resourceCulture);
            }
        }

        public static string DeleteCloudProjectQuestion {
            get {
                return ResourceManager.GetString("DeleteCloudProjectQuestion", resourceCulture);
            }
        }

        public static string DeleteCloudProjectQuestion_Title {
            get {
                return ResourceManager.GetString("DeleteCloudProjectQuestion_Title", resourceCulture);
            }
        }

        public static string DeleteCustomCitationStyle {
            get {
                return ResourceManager.GetString("DeleteCustomCitationStyle", resourceCulture);
            }
        }

        public static string DeletedAt {
            get {
                return ResourceManager.GetString("DeletedAt", resourceCulture);
            }
        }

        public static string DeletedBy {
            get {
                return ResourceManager.GetString("DeletedBy", resourceCulture);
            }
        }

        public static string DeleteEntityLink_Smart {
            get {
                return ResourceManager.GetString("DeleteEntityLink_Smart", resourceCulture);
            }
        }

        public static string DeleteGroup {
            get {
                return ResourceManager.GetString("DeleteGroup", resourceCulture);
            }
        }

        public static string DeleteGroupingSection {
            get {
                return ResourceManager.GetString("DeleteGroupingSection", resourceCulture);
            }
        }

        public static string DeleteGroupingSectionWithChildren {
            get {
                return ResourceManager.GetString("DeleteGroupingSectionWithChildren", resourceCulture);
            }
        }

        public static string DeleteGroupingSet {
            get {
                return ResourceManager.GetString("DeleteGroupingSet", resourceCulture);
            }
        }

        public static string DeleteGroupInUse {
            get {
                return ResourceManager.GetString("DeleteGroupInUse", resourceCulture);
            }
        }
    }
}
