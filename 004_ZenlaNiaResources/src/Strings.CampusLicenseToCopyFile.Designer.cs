namespace ZenlaNia.Resources
{
    using System;

    public partial class Strings
    {
        public static string CampusLicenseExpiryWarningAccountMessage
        {
            get
            {
                return ResourceManager.GetString("CampusLicenseExpiryWarningAccountMessage", resourceCulture);
            }
        }

        public static string CampusLicenseExpiryWarningAccountMessage2
        {
            get
            {
                return ResourceManager.GetString("CampusLicenseExpiryWarningAccountMessage2", resourceCulture);
            }
        }

        public static string CampusLicenseExpiryWarningMessage
        {
            get
            {
                return ResourceManager.GetString("CampusLicenseExpiryWarningMessage", resourceCulture);
            }
        }

        public static string CampusLicenseExpiryWarningMessage2
        {
            get
            {
                return ResourceManager.GetString("CampusLicenseExpiryWarningMessage2", resourceCulture);
            }
        }

        public static string CampusLicenseExpiryWarningMessageDontShow
        {
            get
            {
                return ResourceManager.GetString("CampusLicenseExpiryWarningMessageDontShow", resourceCulture);
            }
        }

        public static string CampusLicenseExpiryWarningMessageShowInWeek
        {
            get
            {
                return ResourceManager.GetString("CampusLicenseExpiryWarningMessageShowInWeek", resourceCulture);
            }
        }

        public static string CancelAll
        {
            get
            {
                return ResourceManager.GetString("CancelAll", resourceCulture);
            }
        }

        public static string CancellationInProgress
        {
            get
            {
                return ResourceManager.GetString("CancellationInProgress", resourceCulture);
            }
        }

        public static string CannotCopyDataIntoSameProject
        {
            get
            {
                return ResourceManager.GetString("CannotCopyDataIntoSameProject", resourceCulture);
            }
        }

        public static string CannotDeletedSavedSearchSinceItIsInUseByBibliographyGrouping
        {
            get
            {
                return ResourceManager.GetString("CannotDeletedSavedSearchSinceItIsInUseByBibliographyGrouping", resourceCulture);
            }
        }

        public static string CannotDeleteLicense
        {
            get
            {
                return ResourceManager.GetString("CannotDeleteLicense", resourceCulture);
            }
        }

        public static string CannotDeletePeriodicalsInUse_Smart
        {
            get
            {
                return ResourceManager.GetString("CannotDeletePeriodicalsInUse_Smart", resourceCulture);
            }
        }

        public static string CannotDeletePersonsInUse_Smart
        {
            get
            {
                return ResourceManager.GetString("CannotDeletePersonsInUse_Smart", resourceCulture);
            }
        }

        public static string CannotDeletePublishersInUse_Smart
        {
            get
            {
                return ResourceManager.GetString("CannotDeletePublishersInUse_Smart", resourceCulture);
            }
        }

        public static string CannotDeleteSeriesTitlesBecauseTheyHaveAssignedReferencesPlural
        {
            get
            {
                return ResourceManager.GetString("CannotDeleteSeriesTitlesBecauseTheyHaveAssignedReferencesPlural", resourceCulture);
            }
        }

        public static string CannotDeleteSeriesTitlesInUse_Smart
        {
            get
            {
                return ResourceManager.GetString("CannotDeleteSeriesTitlesInUse_Smart", resourceCulture);
            }
        }

        public static string CannotImportCategoriesFromOwnProject
        {
            get
            {
                return ResourceManager.GetString("CannotImportCategoriesFromOwnProject", resourceCulture);
            }
        }

        public static string CannotImportKeywordsFromOwnProject
        {
            get
            {
                return ResourceManager.GetString("CannotImportKeywordsFromOwnProject", resourceCulture);
            }
        }

        public static string CannotImportLibrariesFromOwnProject
        {
            get
            {
                return ResourceManager.GetString("CannotImportLibrariesFromOwnProject", resourceCulture);
            }
        }

        public static string CannotImportListsFromOwnProject
        {
            get
            {
                return ResourceManager.GetString("CannotImportListsFromOwnProject", resourceCulture);
            }
        }

        public static string CannotImportOpenLiteratDb
        {
            get
            {
                return ResourceManager.GetString("CannotImportOpenLiteratDb", resourceCulture);
            }
        }

        public static string CannotImportPublishersFromOwnProject
        {
            get
            {
                return ResourceManager.GetString("CannotImportPublishersFromOwnProject", resourceCulture);
            }
        }

        public static string CannotImportReferenceTypesFromOwnProject
        {
            get
            {
                return ResourceManager.GetString("CannotImportReferenceTypesFromOwnProject", resourceCulture);
            }
        }

        public static string CannotLoginWithCachedPrincipal
        {
            get
            {
                return ResourceManager.GetString("CannotLoginWithCachedPrincipal", resourceCulture);
            }
        }

        public static string CannotMoveColumnBeforeMarks
        {
            get
            {
                return ResourceManager.GetString("CannotMoveColumnBeforeMarks", resourceCulture);
            }
        }

        public static string CannotMoveDataIntoSameProject
        {
            get
            {
                return ResourceManager.GetString("CannotMoveDataIntoSameProject", resourceCulture);
            }
        }

        public static string CannotOpenGarvetro2Project
        {
            get
            {
                return ResourceManager.GetString("CannotOpenGarvetro2Project", resourceCulture);
            }
        }

        public static string CannotOpenGarvetroProjectFile
        {
            get
            {
                return ResourceManager.GetString("CannotOpenGarvetroProjectFile", resourceCulture);
            }
        }

        public static string CannotOverwriteBaseCta
        {
            get
            {
                return ResourceManager.GetString("CannotOverwriteBaseCta", resourceCulture);
            }
        }

        public static string CannotOverwriteLoadedProject
        {
            get
            {
                return ResourceManager.GetString("CannotOverwriteLoadedProject", resourceCulture);
            }
        }

        public static string CannotOverwriteManuscript
        {
            get
            {
                return ResourceManager.GetString("CannotOverwriteManuscript", resourceCulture);
            }
        }

        public static string CannotPasteText
        {
            get
            {
                return ResourceManager.GetString("CannotPasteText", resourceCulture);
            }
        }

        public static string CannotPrintEmptyBibliography
        {
            get
            {
                return ResourceManager.GetString("CannotPrintEmptyBibliography", resourceCulture);
            }
        }

        public static string CannotPrintEmptyTaskList
        {
            get
            {
                return ResourceManager.GetString("CannotPrintEmptyTaskList", resourceCulture);
            }
        }

        public static string CannotSaveFilterAsSearch
        {
            get
            {
                return ResourceManager.GetString("CannotSaveFilterAsSearch", resourceCulture);
            }
        }

        public static string CannotSaveLicenseFile
        {
            get
            {
                return ResourceManager.GetString("CannotSaveLicenseFile", resourceCulture);
            }
        }

        public static string CannotUploadToCloudDueToInconsistencies
        {
            get
            {
                return ResourceManager.GetString("CannotUploadToCloudDueToInconsistencies", resourceCulture);
            }
        }

        public static string CannotUseSameSortCriterionTwice
        {
            get
            {
                return ResourceManager.GetString("CannotUseSameSortCriterionTwice", resourceCulture);
            }
        }

        public static string CantMoveItemsInTheSameProject
        {
            get
            {
                return ResourceManager.GetString("CantMoveItemsInTheSameProject", resourceCulture);
            }
        }

        public static string Caption
        {
            get
            {
                return ResourceManager.GetString("Caption", resourceCulture);
            }
        }

        public static string CategoriesFromProject
        {
            get
            {
                return ResourceManager.GetString("CategoriesFromProject", resourceCulture);
            }
        }

        public static string CategoryImportSuccessful_Smart
        {
            get
            {
                return ResourceManager.GetString("CategoryImportSuccessful_Smart", resourceCulture);
            }
        }

        public static string CategoryTextEditorDropDownForm_UpdateInfo_AddCategory
        {
            get
            {
                return ResourceManager.GetString("CategoryTextEditorDropDownForm_UpdateInfo_AddCategory", resourceCulture);
            }
        }

        public static string CategoryTextEditorDropDownForm_UpdateInfo_AddCategoryNameMissing
        {
            get
            {
                return ResourceManager.GetString("CategoryTextEditorDropDownForm_UpdateInfo_AddCategoryNameMissing", resourceCulture);
            }
        }

        public static string CategoryTextEditorDropDownForm_UpdateInfo_Duplicate
        {
            get
            {
                return ResourceManager.GetString("CategoryTextEditorDropDownForm_UpdateInfo_Duplicate", resourceCulture);
            }
        }

        public static string CategoryTextEditorDropDownForm_UpdateInfo_Illegal
        {
            get
            {
                return ResourceManager.GetString("CategoryTextEditorDropDownForm_UpdateInfo_Illegal", resourceCulture);
            }
        }

        public static string CategoryTextEditorDropDownForm_UpdateInfo_InsertCategory
        {
            get
            {
                return ResourceManager.GetString("CategoryTextEditorDropDownForm_UpdateInfo_InsertCategory", resourceCulture);
            }
        }

        public static string CategoryTextEditorDropDownForm_UpdateInfo_InsertCategoryNameMissing
        {
            get
            {
                return ResourceManager.GetString("CategoryTextEditorDropDownForm_UpdateInfo_InsertCategoryNameMissing", resourceCulture);
            }
        }

        public static string CategoryTextEditorDropDownForm_UpdateInfo_UseSelectedCategory
        {
            get
            {
                return ResourceManager.GetString("CategoryTextEditorDropDownForm_UpdateInfo_UseSelectedCategory", resourceCulture);
            }
        }

        public static string ChangeReferenceTypeFor
        {
            get
            {
                return ResourceManager.GetString("ChangeReferenceTypeFor", resourceCulture);
            }
        }

        public static string ChangesetMismatchException
        {
            get
            {
                return ResourceManager.GetString("ChangesetMismatchException", resourceCulture);
            }
        }

        public static string ChangesetMismatchException_OnClosing
        {
            get
            {
                return ResourceManager.GetString("ChangesetMismatchException_OnClosing", resourceCulture);
            }
        }

        public static string Char
        {
            get
            {
                return ResourceManager.GetString("Char", resourceCulture);
            }
        }

        public static string CharacterFormatControl_mainTabControl_Advanced
        {
            get
            {
                return ResourceManager.GetString("CharacterFormatControl_mainTabControl_Advanced", resourceCulture);
            }
        }

        public static string CharacterFormatControl_mainTabControl_Font
        {
            get
            {
                return ResourceManager.GetString("CharacterFormatControl_mainTabControl_Font", resourceCulture);
            }
        }

        public static string CharmapNotInstalled
        {
            get
            {
                return ResourceManager.GetString("CharmapNotInstalled", resourceCulture);
            }
        }

        public static string ChatUserLastUser
        {
            get
            {
                return ResourceManager.GetString("ChatUserLastUser", resourceCulture);
            }
        }

        public static string ChatUserOffline
        {
            get
            {
                return ResourceManager.GetString("ChatUserOffline", resourceCulture);
            }
        }

        public static string ChatUserOnline
        {
            get
            {
                return ResourceManager.GetString("ChatUserOnline", resourceCulture);
            }
        }

        public static string ChatUserOverview
        {
            get
            {
                return ResourceManager.GetString("ChatUserOverview", resourceCulture);
            }
        }

        public static string ChatWindow_Loading
        {
            get
            {
                return ResourceManager.GetString("ChatWindow_Loading", resourceCulture);
            }
        }

        public static string ChatWindow_NotConnected
        {
            get
            {
                return ResourceManager.GetString("ChatWindow_NotConnected", resourceCulture);
            }
        }

        public static string CheckScannerPort
        {
            get
            {
                return ResourceManager.GetString("CheckScannerPort", resourceCulture);
            }
        }

        public static string ChooseReferenceDialog_PlaceholderText
        {
            get
            {
                return ResourceManager.GetString("ChooseReferenceDialog_PlaceholderText", resourceCulture);
            }
        }

        public static string CitationFormatOption1
        {
            get
            {
                return ResourceManager.GetString("CitationFormatOption1", resourceCulture);
            }
        }

        public static string CitationFormatOption2
        {
            get
            {
                return ResourceManager.GetString("CitationFormatOption2", resourceCulture);
            }
        }

        public static string CitationFormatOption3
        {
            get
            {
                return ResourceManager.GetString("CitationFormatOption3", resourceCulture);
            }
        }

        public static string CitationKeyDialog_GenerateAllReferenceComplete
        {
            get
            {
                return ResourceManager.GetString("CitationKeyDialog_GenerateAllReferenceComplete", resourceCulture);
            }
        }

        public static string CitationKeyDialog_GenerateAllReferenceOverwrite
        {
            get
            {
                return ResourceManager.GetString("CitationKeyDialog_GenerateAllReferenceOverwrite", resourceCulture);
            }
        }

        public static string CitationKeyDialog_GenerateAllReferences
        {
            get
            {
                return ResourceManager.GetString("CitationKeyDialog_GenerateAllReferences", resourceCulture);
            }
        }

        public static string CitationKeyDialog_GenerateCitationKeysSaving
        {
            get
            {
                return ResourceManager.GetString("CitationKeyDialog_GenerateCitationKeysSaving", resourceCulture);
            }
        }

        public static string CitationKeyDialog_GenerateKey
        {
            get
            {
                return ResourceManager.GetString("CitationKeyDialog_GenerateKey", resourceCulture);
            }
        }

        public static string CitationKeyDialog_GenerateKey_2
        {
            get
            {
                return ResourceManager.GetString("CitationKeyDialog_GenerateKey_2", resourceCulture);
            }
        }

        public static string CitationKeyDialog_Name
        {
            get
            {
                return ResourceManager.GetString("CitationKeyDialog_Name", resourceCulture);
            }
        }

        public static string CitationKeyDialog_NoGenerateKey
        {
            get
            {
                return ResourceManager.GetString("CitationKeyDialog_NoGenerateKey", resourceCulture);
            }
        }

        public static string CitationKeyDialog_OverwriteExistingCitationKeys
        {
            get
            {
                return ResourceManager.GetString("CitationKeyDialog_OverwriteExistingCitationKeys", resourceCulture);
            }
        }

        public static string CitationNodeText
        {
            get
            {
                return ResourceManager.GetString("CitationNodeText", resourceCulture);
            }
        }

        public static string CitationStyle_Add_Smart
        {
            get
            {
                return ResourceManager.GetString("CitationStyle_Add_Smart", resourceCulture);
            }
        }

        public static string CitationStyle_AddFailed
        {
            get
            {
                return ResourceManager.GetString("CitationStyle_AddFailed", resourceCulture);
            }
        }

        public static string CitationStyle_BibliographyRuleSet
        {
            get
            {
                return ResourceManager.GetString("CitationStyle_BibliographyRuleSet", resourceCulture);
            }
        }

        public static string CitationStyle_FootnoteRuleSet
        {
            get
            {
                return ResourceManager.GetString("CitationStyle_FootnoteRuleSet", resourceCulture);
            }
        }

        public static string CitationStyle_Name
        {
            get
            {
                return ResourceManager.GetString("CitationStyle_Name", resourceCulture);
            }
        }

        public static string CitationStyle_OpenFailed
        {
            get
            {
                return ResourceManager.GetString("CitationStyle_OpenFailed", resourceCulture);
            }
        }

        public static string CitationStyleChange
        {
            get
            {
                return ResourceManager.GetString("CitationStyleChange", resourceCulture);
            }
        }

        public static string CitationStyleDerivedInfoCloudDeletionPrompt_Smart
        {
            get
            {
                return ResourceManager.GetString("CitationStyleDerivedInfoCloudDeletionPrompt_Smart", resourceCulture);
            }
        }

        public static string CitationStyleDerivedInfoLocalDeletionPrompt_Smart
        {
            get
            {
                return ResourceManager.GetString("CitationStyleDerivedInfoLocalDeletionPrompt_Smart", resourceCulture);
            }
        }

        public static string CitationStyleEdit
        {
            get
            {
                return ResourceManager.GetString("CitationStyleEdit", resourceCulture);
            }
        }

        public static string CitationStyleEditAndSave
        {
            get
            {
                return ResourceManager.GetString("CitationStyleEditAndSave", resourceCulture);
            }
        }

        public static string CitationStyleEditorBusyWarning
        {
            get
            {
                return ResourceManager.GetString("CitationStyleEditorBusyWarning", resourceCulture);
            }
        }

        public static string CitationStyleNewerThanGarvetroVersionExceptionMessage
        {
            get
            {
                return ResourceManager.GetString("CitationStyleNewerThanGarvetroVersionExceptionMessage", resourceCulture);
            }
        }

        public static string CitationStyleNoLayout
        {
            get
            {
                return ResourceManager.GetString("CitationStyleNoLayout", resourceCulture);
            }
        }

        public static string CitationStyleOverride
        {
            get
            {
                return ResourceManager.GetString("CitationStyleOverride", resourceCulture);
            }
        }

        public static string CitationStylePreviewTitleLabel
        {
            get
            {
                return ResourceManager.GetString("CitationStylePreviewTitleLabel", resourceCulture);
            }
        }

        public static string CitationStyleReplacements_FindAndReplacementTextsMustNotBeIdentical
        {
            get
            {
                return ResourceManager.GetString("CitationStyleReplacements_FindAndReplacementTextsMustNotBeIdentical", resourceCulture);
            }
        }

        public static string CitationStyleReplacements_FindStringMustNotBeEmpty
        {
            get
            {
                return ResourceManager.GetString("CitationStyleReplacements_FindStringMustNotBeEmpty", resourceCulture);
            }
        }

        public static string CitationStyleReplacements_IdenticalReplacementAlreadyExists
        {
            get
            {
                return ResourceManager.GetString("CitationStyleReplacements_IdenticalReplacementAlreadyExists", resourceCulture);
            }
        }

        public static string CitationStyleRequiredFieldMissing
        {
            get
            {
                return ResourceManager.GetString("CitationStyleRequiredFieldMissing", resourceCulture);
            }
        }

        public static string Garvetro4ProUpgradeGarvetro3Pro
        {
            get
            {
                return ResourceManager.GetString("Garvetro4ProUpgradeGarvetro3Pro", resourceCulture);
            }
        }

        public static string Garvetro4ReaderUpgradeGarvetro3Reader
        {
            get
            {
                return ResourceManager.GetString("Garvetro4ReaderUpgradeGarvetro3Reader", resourceCulture);
            }
        }

        public static string Garvetro4TeamUpgradeGarvetro3Pro
        {
            get
            {
                return ResourceManager.GetString("Garvetro4TeamUpgradeGarvetro3Pro", resourceCulture);
            }
        }

        public static string Garvetro4TeamUpgradeGarvetro3Team
        {
            get
            {
                return ResourceManager.GetString("Garvetro4TeamUpgradeGarvetro3Team", resourceCulture);
            }
        }

        public static string Garvetro4TeamUpgradeGarvetro4Pro
        {
            get
            {
                return ResourceManager.GetString("Garvetro4TeamUpgradeGarvetro4Pro", resourceCulture);
            }
        }

        public static string GarvetroBackup
        {
            get
            {
                return ResourceManager.GetString("GarvetroBackup", resourceCulture);
            }
        }

        public static string GarvetroBugFixAvailable
        {
            get
            {
                return ResourceManager.GetString("GarvetroBugFixAvailable", resourceCulture);
            }
        }

        public static string GarvetroCloudException_Support
        {
            get
            {
                return ResourceManager.GetString("GarvetroCloudException_Support", resourceCulture);
            }
        }

        public static string GarvetroCloudException_SupportWithJobId
        {
            get
            {
                return ResourceManager.GetString("GarvetroCloudException_SupportWithJobId", resourceCulture);
            }
        }

        public static string GarvetroCloudException_Unknown
        {
            get
            {
                return ResourceManager.GetString("GarvetroCloudException_Unknown", resourceCulture);
            }
        }

        public static string GarvetroForDbServer
        {
            get
            {
                return ResourceManager.GetString("GarvetroForDbServer", resourceCulture);
            }
        }

        public static string GarvetroFree
        {
            get
            {
                return ResourceManager.GetString("GarvetroFree", resourceCulture);
            }
        }

        public static string GarvetroIdentityDialog_LoginFailed
        {
            get
            {
                return ResourceManager.GetString("GarvetroIdentityDialog_LoginFailed", resourceCulture);
            }
        }

        public static string GarvetroListControl_ErrorLabelMessage
        {
            get
            {
                return ResourceManager.GetString("GarvetroListControl_ErrorLabelMessage", resourceCulture);
            }
        }

        public static string GarvetroPro
        {
            get
            {
                return ResourceManager.GetString("GarvetroPro", resourceCulture);
            }
        }

        public static string GarvetroProject
        {
            get
            {
                return ResourceManager.GetString("GarvetroProject", resourceCulture);
            }
        }

        public static string GarvetroSettingsExportOK
        {
            get
            {
                return ResourceManager.GetString("GarvetroSettingsExportOK", resourceCulture);
            }
        }

        public static string GarvetroSettingsImportOK
        {
            get
            {
                return ResourceManager.GetString("GarvetroSettingsImportOK", resourceCulture);
            }
        }

        public static string GarvetroSettingsNotOK
        {
            get
            {
                return ResourceManager.GetString("GarvetroSettingsNotOK", resourceCulture);
            }
        }

        public static string GarvetroShop
        {
            get
            {
                return ResourceManager.GetString("GarvetroShop", resourceCulture);
            }
        }

        public static string GarvetroSqlServerOutOfDate
        {
            get
            {
                return ResourceManager.GetString("GarvetroSqlServerOutOfDate", resourceCulture);
            }
        }

        public static string GarvetroSupport
        {
            get
            {
                return ResourceManager.GetString("GarvetroSupport", resourceCulture);
            }
        }

        public static string GarvetroVersion
        {
            get
            {
                return ResourceManager.GetString("GarvetroVersion", resourceCulture);
            }
        }

        public static string GarvetroVersionFree
        {
            get
            {
                return ResourceManager.GetString("GarvetroVersionFree", resourceCulture);
            }
        }

        public static string GarvetroVersionNumber
        {
            get
            {
                return ResourceManager.GetString("GarvetroVersionNumber", resourceCulture);
            }
        }

        public static string GarvetroVersionPro
        {
            get
            {
                return ResourceManager.GetString("GarvetroVersionPro", resourceCulture);
            }
        }

        public static string GarvetroWebPage
        {
            get
            {
                return ResourceManager.GetString("GarvetroWebPage", resourceCulture);
            }
        }

        public static string CleaningUpAmbiguousPlaceholders
        {
            get
            {
                return ResourceManager.GetString("CleaningUpAmbiguousPlaceholders", resourceCulture);
            }
        }

        public static string ClearHistorySuccessful
        {
            get
            {
                return ResourceManager.GetString("ClearHistorySuccessful", resourceCulture);
            }
        }

        public static string ClickHereToSetCriteria
        {
            get
            {
                return ResourceManager.GetString("ClickHereToSetCriteria", resourceCulture);
            }
        }

        public static string ClickToShowChat
        {
            get
            {
                return ResourceManager.GetString("ClickToShowChat", resourceCulture);
            }
        }

        public static string Clipboard
        {
            get
            {
                return ResourceManager.GetString("Clipboard", resourceCulture);
            }
        }

        public static string ClipboardContainsNoText
        {
            get
            {
                return ResourceManager.GetString("ClipboardContainsNoText", resourceCulture);
            }
        }

        public static string CloudAlertHeaderText
        {
            get
            {
                return ResourceManager.GetString("CloudAlertHeaderText", resourceCulture);
            }
        }

        public static string CloudAlertText
        {
            get
            {
                return ResourceManager.GetString("CloudAlertText", resourceCulture);
            }
        }

        public static string CloudProgress_ProjectDownload
        {
            get
            {
                return ResourceManager.GetString("CloudProgress_ProjectDownload", resourceCulture);
            }
        }

        public static string CloudProjectAttachmentCopyFailed
        {
            get
            {
                return ResourceManager.GetString("CloudProjectAttachmentCopyFailed", resourceCulture);
            }
        }

        public static string CloudProjectCouldNotBeFound_RemoveFromKnownProjects
        {
            get
            {
                return ResourceManager.GetString("CloudProjectCouldNotBeFound_RemoveFromKnownProjects", resourceCulture);
            }
        }

        public static string CloudProjectDeletedErrorMessage
        {
            get
            {
                return ResourceManager.GetString("CloudProjectDeletedErrorMessage", resourceCulture);
            }
        }

        public static string CloudSpaceExceeded
        {
            get
            {
                return ResourceManager.GetString("CloudSpaceExceeded", resourceCulture);
            }
        }

        public static string CloudSpaceExceededMessage
        {
            get
            {
                return ResourceManager.GetString("CloudSpaceExceededMessage", resourceCulture);
            }
        }

        public static string CloudSpaceExceededTitle
        {
            get
            {
                return ResourceManager.GetString("CloudSpaceExceededTitle", resourceCulture);
            }
        }

        public static string ClrException
        {
            get
            {
                return ResourceManager.GetString("ClrException", resourceCulture);
            }
        }

        public static string ClrExceptionDialogMessage
        {
            get
            {
                return ResourceManager.GetString("ClrExceptionDialogMessage", resourceCulture);
            }
        }

        public static string Column
        {
            get
            {
                return ResourceManager.GetString("Column", resourceCulture);
            }
        }

        public static string CompanyLicenseName
        {
            get
            {
                return ResourceManager.GetString("CompanyLicenseName", resourceCulture);
            }
        }

        public static string CompareType_DateTime
        {
            get
            {
                return ResourceManager.GetString("CompareType_DateTime", resourceCulture);
            }
        }

        public static string CompareType_Number
        {
            get
            {
                return ResourceManager.GetString("CompareType_Number", resourceCulture);
            }
        }

        public static string CompareType_Text
        {
            get
            {
                return ResourceManager.GetString("CompareType_Text", resourceCulture);
            }
        }

        public static string CompilationSelection_Category
        {
            get
            {
                return ResourceManager.GetString("CompilationSelection_Category", resourceCulture);
            }
        }

        public static string CompilationSelection_Category_2
        {
            get
            {
                return ResourceManager.GetString("CompilationSelection_Category_2", resourceCulture);
            }
        }

        public static string CompilationSelection_Category_3
        {
            get
            {
                return ResourceManager.GetString("CompilationSelection_Category_3", resourceCulture);
            }
        }

        public static string ConceptDrawDialogFilter
        {
            get
            {
                return ResourceManager.GetString("ConceptDrawDialogFilter", resourceCulture);
            }
        }

        public static string ConceptDrawExportDialogFilter
        {
            get
            {
                return ResourceManager.GetString("ConceptDrawExportDialogFilter", resourceCulture);
            }
        }

        public static string Conditions
        {
            get
            {
                return ResourceManager.GetString("Conditions", resourceCulture);
            }
        }

        public static string ConfigRenameOptions
        {
            get
            {
                return ResourceManager.GetString("ConfigRenameOptions", resourceCulture);
            }
        }

        public static string ConfirmRemoveProjectMember
        {
            get
            {
                return ResourceManager.GetString("ConfirmRemoveProjectMember", resourceCulture);
            }
        }

        public static string ConflictingNoBibParameterMessage
        {
            get
            {
                return ResourceManager.GetString("ConflictingNoBibParameterMessage", resourceCulture);
            }
        }

        public static string Connection_Failed
        {
            get
            {
                return ResourceManager.GetString("Connection_Failed", resourceCulture);
            }
        }

        public static string ConnectionBroken
        {
            get
            {
                return ResourceManager.GetString("ConnectionBroken", resourceCulture);
            }
        }

        public static string ConnectionToGarvetroServerFailed
        {
            get
            {
                return ResourceManager.GetString("ConnectionToGarvetroServerFailed", resourceCulture);
            }
        }

        public static string ConnectionToGarvetroServerFailed_CitationStyle
        {
            get
            {
                return ResourceManager.GetString("ConnectionToGarvetroServerFailed_CitationStyle", resourceCulture);
            }
        }

        public static string ConnectionToGarvetroServerFailed_ImportExportTransformer
        {
            get
            {
                return ResourceManager.GetString("ConnectionToGarvetroServerFailed_ImportExportTransformer", resourceCulture);
            }
        }

        public static string ConnectionToGarvetroServerFailed_OnlineTransformer
        {
            get
            {
                return ResourceManager.GetString("ConnectionToGarvetroServerFailed_OnlineTransformer", resourceCulture);
            }
        }

        public static string ControlNotActivateForPdfLinking
        {
            get
            {
                return ResourceManager.GetString("ControlNotActivateForPdfLinking", resourceCulture);
            }
        }

        public static string ConversionToGarvetro4Failed_TargetDirectoryNotEmpty
        {
            get
            {
                return ResourceManager.GetString("ConversionToGarvetro4Failed_TargetDirectoryNotEmpty", resourceCulture);
            }
        }

        public static string ConversionToGarvetro5Failed_NotAProjectLeader
        {
            get
            {
                return ResourceManager.GetString("ConversionToGarvetro5Failed_NotAProjectLeader", resourceCulture);
            }
        }

        public static string ConversionToGarvetro5Failed_ProtectedLocalTeamProjectNotSupported
        {
            get
            {
                return ResourceManager.GetString("ConversionToGarvetro5Failed_ProtectedLocalTeamProjectNotSupported", resourceCulture);
            }
        }

        public static string ConvertC2ProjectProgressText
        {
            get
            {
                return ResourceManager.GetString("ConvertC2ProjectProgressText", resourceCulture);
            }
        }

        public static string ConvertC3ProjectProgressText
        {
            get
            {
                return ResourceManager.GetString("ConvertC3ProjectProgressText", resourceCulture);
            }
        }

        public static string ConvertC4ProjectProgressText
        {
            get
            {
                return ResourceManager.GetString("ConvertC4ProjectProgressText", resourceCulture);
            }
        }

        public static string ConvertCloudAttachment_Description
        {
            get
            {
                return ResourceManager.GetString("ConvertCloudAttachment_Description", resourceCulture);
            }
        }

        public static string ConvertingWordToRTF
        {
            get
            {
                return ResourceManager.GetString("ConvertingWordToRTF", resourceCulture);
            }
        }

        public static string ConvertPaths
        {
            get
            {
                return ResourceManager.GetString("ConvertPaths", resourceCulture);
            }
        }

        public static string ConvertPathsToAbsolutePaths
        {
            get
            {
                return ResourceManager.GetString("ConvertPathsToAbsolutePaths", resourceCulture);
            }
        }

        public static string ConvertPathsToRelativePaths
        {
            get
            {
                return ResourceManager.GetString("ConvertPathsToRelativePaths", resourceCulture);
            }
        }

        public static string ConvertProject_UserMessage_Failed
        {
            get
            {
                return ResourceManager.GetString("ConvertProject_UserMessage_Failed", resourceCulture);
            }
        }

        public static string ConvertProjectProgressText
        {
            get
            {
                return ResourceManager.GetString("ConvertProjectProgressText", resourceCulture);
            }
        }

        public static string ConvertProjectProgressText_C2_Auto
        {
            get
            {
                return ResourceManager.GetString("ConvertProjectProgressText_C2_Auto", resourceCulture);
            }
        }

        public static string ConvertProjectProgressText_C3_Auto
        {
            get
            {
                return ResourceManager.GetString("ConvertProjectProgressText_C3_Auto", resourceCulture);
            }
        }

        public static string ConvertProjectProgressText_C4_Auto
        {
            get
            {
                return ResourceManager.GetString("ConvertProjectProgressText_C4_Auto", resourceCulture);
            }
        }

        public static string ConvertTextToUnicode_CannotConvertText
        {
            get
            {
                return ResourceManager.GetString("ConvertTextToUnicode_CannotConvertText", resourceCulture);
            }
        }

        public static string ConvertTextToUnicode_NoTextSelected
        {
            get
            {
                return ResourceManager.GetString("ConvertTextToUnicode_NoTextSelected", resourceCulture);
            }
        }

        public static string ConvertToCurrentProjectVersionInfo
        {
            get
            {
                return ResourceManager.GetString("ConvertToCurrentProjectVersionInfo", resourceCulture);
            }
        }

        public static string ConvertToCurrentProjectVersionProgressText
        {
            get
            {
                return ResourceManager.GetString("ConvertToCurrentProjectVersionProgressText", resourceCulture);
            }
        }

        public static string ConvertToUtc_Error
        {
            get
            {
                return ResourceManager.GetString("ConvertToUtc_Error", resourceCulture);
            }
        }

        public static string ConvertToUtcMessageBox_Description
        {
            get
            {
                return ResourceManager.GetString("ConvertToUtcMessageBox_Description", resourceCulture);
            }
        }

        public static string ConvertToUtcMessageBox_ManualDescription
        {
            get
            {
                return ResourceManager.GetString("ConvertToUtcMessageBox_ManualDescription", resourceCulture);
            }
        }

        public static string Copy
        {
            get
            {
                return ResourceManager.GetString("Copy", resourceCulture);
            }
        }

        public static string CopyCitationMessage
        {
            get
            {
                return ResourceManager.GetString("CopyCitationMessage", resourceCulture);
            }
        }

        public static string CopyCitationMessageBibTeX
        {
            get
            {
                return ResourceManager.GetString("CopyCitationMessageBibTeX", resourceCulture);
            }
        }

        public static string CopyCitationMessageText
        {
            get
            {
                return ResourceManager.GetString("CopyCitationMessageText", resourceCulture);
            }
        }

        public static string CopyCloudAttachmentBackgroundTask_ShortName
        {
            get
            {
                return ResourceManager.GetString("CopyCloudAttachmentBackgroundTask_ShortName", resourceCulture);
            }
        }

        public static string CopyEntity
        {
            get
            {
                return ResourceManager.GetString("CopyEntity", resourceCulture);
            }
        }

        public static string CopyFileToProject_Description
        {
            get
            {
                return ResourceManager.GetString("CopyFileToProject_Description", resourceCulture);
            }
        }

        public static string CopyFileToProject_Error
        {
            get
            {
                return ResourceManager.GetString("CopyFileToProject_Error", resourceCulture);
            }
        }
    }
}
