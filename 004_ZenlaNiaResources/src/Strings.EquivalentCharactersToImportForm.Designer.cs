namespace ZenlaNia.Resources;

public partial class Strings
{
    public static string EquivalentCharacters_ResetMessageBox => ResourceManager.GetString(name: "EquivalentCharacters_ResetMessageBox", culture: resourceCulture);

    public static string EquivalentCharactersList_Column_FindsAlso => ResourceManager.GetString(name: "EquivalentCharactersList_Column_FindsAlso", culture: resourceCulture);

    public static string EquivalentCharactersList_Column_SearchFor => ResourceManager.GetString(name: "EquivalentCharactersList_Column_SearchFor", culture: resourceCulture);

    public static string EquivalentCharactersPair_ToString => ResourceManager.GetString(name: "EquivalentCharactersPair_ToString", culture: resourceCulture);

    public static string EquivalentCharactersPairAlreadyExists => ResourceManager.GetString(name: "EquivalentCharactersPairAlreadyExists", culture: resourceCulture);

    public static string ErrMsgEditorValNotValid => ResourceManager.GetString(name: "ErrMsgEditorValNotValid", culture: resourceCulture);

    public static string Error => ResourceManager.GetString(name: "Error", culture: resourceCulture);

    public static string ErrorLoadFile => ResourceManager.GetString(name: "ErrorLoadFile", culture: resourceCulture);

    public static string ErrorOnPaste => ResourceManager.GetString(name: "ErrorOnPaste", culture: resourceCulture);

    public static string ErrorRecoveringData => ResourceManager.GetString(name: "ErrorRecoveringData", culture: resourceCulture);

    public static string Espacenet => ResourceManager.GetString(name: "Espacenet", culture: resourceCulture);

    public static string EspacenetConcentrationArea => ResourceManager.GetString(name: "EspacenetConcentrationArea", culture: resourceCulture);

    public static string EULA => ResourceManager.GetString(name: "EULA", culture: resourceCulture);

    public static string ExceptionCopyToClipboardSuccess => ResourceManager.GetString(name: "ExceptionCopyToClipboardSuccess", culture: resourceCulture);

    public static string ExceptionDialog_NoInternetConnectionSendFailed => ResourceManager.GetString(name: "ExceptionDialog_NoInternetConnectionSendFailed", culture: resourceCulture);

    public static string ExceptionDialog_TelemetrySuccess => ResourceManager.GetString(name: "ExceptionDialog_TelemetrySuccess", culture: resourceCulture);

    public static string ExceptionEMailText => ResourceManager.GetString(name: "ExceptionEMailText", culture: resourceCulture);

    public static string ExceptionMaxAttachmentSizeExceeded => ResourceManager.GetString(name: "ExceptionMaxAttachmentSizeExceeded", culture: resourceCulture);

    public static string ExceptionNoContext => ResourceManager.GetString(name: "ExceptionNoContext", culture: resourceCulture);

    public static string ExceptionSubject => ResourceManager.GetString(name: "ExceptionSubject", culture: resourceCulture);

    public static string Execute => ResourceManager.GetString(name: "Execute", culture: resourceCulture);

    public static string ExportFailed => ResourceManager.GetString(name: "ExportFailed", culture: resourceCulture);

    public static string ExportProgress => ResourceManager.GetString(name: "ExportProgress", culture: resourceCulture);

    public static string ExportSuccessful => ResourceManager.GetString(name: "ExportSuccessful", culture: resourceCulture);

    public static string ExportToClipboard => ResourceManager.GetString(name: "ExportToClipboard", culture: resourceCulture);

    public static string ExportToMindManagerMessage => ResourceManager.GetString(name: "ExportToMindManagerMessage", culture: resourceCulture);

    public static string ExportWizard_CopyOrMoveToProject => ResourceManager.GetString(name: "ExportWizard_CopyOrMoveToProject", culture: resourceCulture);

    public static string ExportWizard_Title_0 => ResourceManager.GetString(name: "ExportWizard_Title_0", culture: resourceCulture);

    public static string ExportWizard_Title_1 => ResourceManager.GetString(name: "ExportWizard_Title_1", culture: resourceCulture);

    public static string ExportWizard_Title_2 => ResourceManager.GetString(name: "ExportWizard_Title_2", culture: resourceCulture);

    public static string ExportWizard_Title_3 => ResourceManager.GetString(name: "ExportWizard_Title_3", culture: resourceCulture);

    public static string ExportWizard_Title_4 => ResourceManager.GetString(name: "ExportWizard_Title_4", culture: resourceCulture);

    public static string ExportWizard_Title_5 => ResourceManager.GetString(name: "ExportWizard_Title_5", culture: resourceCulture);

    public static string ExportWizard_Title_6 => ResourceManager.GetString(name: "ExportWizard_Title_6", culture: resourceCulture);

    public static string ExportWizard_Title_7 => ResourceManager.GetString(name: "ExportWizard_Title_7", culture: resourceCulture);

    public static string ExportWizard_Title_8 => ResourceManager.GetString(name: "ExportWizard_Title_8", culture: resourceCulture);

    public static string ExternalClipboardError => ResourceManager.GetString(name: "ExternalClipboardError", culture: resourceCulture);

    public static string FairUseVialotationText => ResourceManager.GetString(name: "FairUseVialotationText", culture: resourceCulture);

    public static string File => ResourceManager.GetString(name: "File", culture: resourceCulture);

    public static string FileDialogButton_Export => ResourceManager.GetString(name: "FileDialogButton_Export", culture: resourceCulture);

    public static string FileDialogButton_Import => ResourceManager.GetString(name: "FileDialogButton_Import", culture: resourceCulture);

    public static string FileFormatExpection => ResourceManager.GetString(name: "FileFormatExpection", culture: resourceCulture);

    public static string FileImportHelpContextPart => ResourceManager.GetString(name: "FileImportHelpContextPart", culture: resourceCulture);

    public static string FileIsOpenedInWordMessage => ResourceManager.GetString(name: "FileIsOpenedInWordMessage", culture: resourceCulture);

    public static string FileIsOpenedMessage => ResourceManager.GetString(name: "FileIsOpenedMessage", culture: resourceCulture);

    public static string FileKnowledgeItemCantBeDisplayedInPreview => ResourceManager.GetString(name: "FileKnowledgeItemCantBeDisplayedInPreview", culture: resourceCulture);

    public static string FileNotFound => ResourceManager.GetString(name: "FileNotFound", culture: resourceCulture);

    public static string Files => ResourceManager.GetString(name: "Files", culture: resourceCulture);

    public static string FilterByIllegalRating => ResourceManager.GetString(name: "FilterByIllegalRating", culture: resourceCulture);

    public static string FilterByIllegalYear => ResourceManager.GetString(name: "FilterByIllegalYear", culture: resourceCulture);

    public static string FilterCategoryNotFound_Project => ResourceManager.GetString(name: "FilterCategoryNotFound_Project", culture: resourceCulture);

    public static string FilterCategoryNotFound_ProjectShell => ResourceManager.GetString(name: "FilterCategoryNotFound_ProjectShell", culture: resourceCulture);

    public static string FilterKeywordNotFound_Project => ResourceManager.GetString(name: "FilterKeywordNotFound_Project", culture: resourceCulture);

    public static string FilterKeywordNotFound_ProjectShell => ResourceManager.GetString(name: "FilterKeywordNotFound_ProjectShell", culture: resourceCulture);

    public static string FilterLabel1NotFound_Project => ResourceManager.GetString(name: "FilterLabel1NotFound_Project", culture: resourceCulture);

    public static string FilterLabel1NotFound_ProjectShell => ResourceManager.GetString(name: "FilterLabel1NotFound_ProjectShell", culture: resourceCulture);

    public static string FilterLabel2NotFound_Project => ResourceManager.GetString(name: "FilterLabel2NotFound_Project", culture: resourceCulture);

    public static string FilterLabel2NotFound_ProjectShell => ResourceManager.GetString(name: "FilterLabel2NotFound_ProjectShell", culture: resourceCulture);

    public static string FilterPeriodicalNotFound_Project => ResourceManager.GetString(name: "FilterPeriodicalNotFound_Project", culture: resourceCulture);

    public static string FilterPeriodicalNotFound_ProjectShell => ResourceManager.GetString(name: "FilterPeriodicalNotFound_ProjectShell", culture: resourceCulture);

    public static string FilterPersonNotFound_Project => ResourceManager.GetString(name: "FilterPersonNotFound_Project", culture: resourceCulture);

    public static string FilterPersonNotFound_ProjectShell => ResourceManager.GetString(name: "FilterPersonNotFound_ProjectShell", culture: resourceCulture);

    public static string FilterReferencesWithNoCategoryNotFound_Project => ResourceManager.GetString(name: "FilterReferencesWithNoCategoryNotFound_Project", culture: resourceCulture);

    public static string FilterReferencesWithNoCategoryNotFound_ProjectShell => ResourceManager.GetString(name: "FilterReferencesWithNoCategoryNotFound_ProjectShell", culture: resourceCulture);

    public static string FilterReferencesWithNoKeywordNotFound_Project => ResourceManager.GetString(name: "FilterReferencesWithNoKeywordNotFound_Project", culture: resourceCulture);

    public static string FilterReferencesWithNoKeywordNotFound_ProjectShell => ResourceManager.GetString(name: "FilterReferencesWithNoKeywordNotFound_ProjectShell", culture: resourceCulture);

    public static string FilterReferenceTypeNotFound_Project => ResourceManager.GetString(name: "FilterReferenceTypeNotFound_Project", culture: resourceCulture);

    public static string FilterReferenceTypeNotFound_ProjectShell => ResourceManager.GetString(name: "FilterReferenceTypeNotFound_ProjectShell", culture: resourceCulture);

    public static string FilterSeriesTitleNotFound_Project => ResourceManager.GetString(name: "FilterSeriesTitleNotFound_Project", culture: resourceCulture);

    public static string FilterSeriesTitleNotFound_ProjectShell => ResourceManager.GetString(name: "FilterSeriesTitleNotFound_ProjectShell", culture: resourceCulture);

    public static string FilterYearNotFound_Project => ResourceManager.GetString(name: "FilterYearNotFound_Project", culture: resourceCulture);

    public static string FilterYearNotFound_ProjectShell => ResourceManager.GetString(name: "FilterYearNotFound_ProjectShell", culture: resourceCulture);

    public static string FindFullText => ResourceManager.GetString(name: "FindFullText", culture: resourceCulture);

    public static string FindFullText_Progress => ResourceManager.GetString(name: "FindFullText_Progress", culture: resourceCulture);

    public static string FindLicensedDatabases_AddCredentials => ResourceManager.GetString(name: "FindLicensedDatabases_AddCredentials", culture: resourceCulture);

    public static string FindLicensedDatabases_NotFound => ResourceManager.GetString(name: "FindLicensedDatabases_NotFound", culture: resourceCulture);

    public static string FindLicensedDatabases_Search => ResourceManager.GetString(name: "FindLicensedDatabases_Search", culture: resourceCulture);

    public static string FindReplace_EmptyReplacementQuestion => ResourceManager.GetString(name: "FindReplace_EmptyReplacementQuestion", culture: resourceCulture);

    public static string FindReplace_Question => ResourceManager.GetString(name: "FindReplace_Question", culture: resourceCulture);

    public static string FindReplace_SpaceQuestion_Smart => ResourceManager.GetString(name: "FindReplace_SpaceQuestion_Smart", culture: resourceCulture);

    public static string Finish => ResourceManager.GetString(name: "Finish", culture: resourceCulture);

    public static string FirstRow => ResourceManager.GetString(name: "FirstRow", culture: resourceCulture);

    public static string FISName => ResourceManager.GetString(name: "FISName", culture: resourceCulture);

    public static string FootnoteRuleSet_DefaultReferenceFormatInfo => ResourceManager.GetString(name: "FootnoteRuleSet_DefaultReferenceFormatInfo", culture: resourceCulture);

    public static string ForceCategoryUpdate => ResourceManager.GetString(name: "ForceCategoryUpdate", culture: resourceCulture);

    public static string FormattableDocumentIsPasswordProtected => ResourceManager.GetString(name: "FormattableDocumentIsPasswordProtected", culture: resourceCulture);

    public static string FormattableString_FontStyle => ResourceManager.GetString(name: "FormattableString_FontStyle", culture: resourceCulture);

    public static string FormattableString_Text => ResourceManager.GetString(name: "FormattableString_Text", culture: resourceCulture);

    public static string FormattedDocumentMissing => ResourceManager.GetString(name: "FormattedDocumentMissing", culture: resourceCulture);

    public static string FormattingFootnoteCitations => ResourceManager.GetString(name: "FormattingFootnoteCitations", culture: resourceCulture);

    public static string FormattingInBibliography => ResourceManager.GetString(name: "FormattingInBibliography", culture: resourceCulture);

    public static string FormattingInTextCitations => ResourceManager.GetString(name: "FormattingInTextCitations", culture: resourceCulture);

    public static string FormText => ResourceManager.GetString(name: "FormText", culture: resourceCulture);

    public static string Found => ResourceManager.GetString(name: "Found", culture: resourceCulture);

    public static string FoundIn => ResourceManager.GetString(name: "FoundIn", culture: resourceCulture);

    public static string FreeMindDialogFilter => ResourceManager.GetString(name: "FreeMindDialogFilter", culture: resourceCulture);

    public static string FreeMindExportSuccessful => ResourceManager.GetString(name: "FreeMindExportSuccessful", culture: resourceCulture);

    public static string FreeMindNoCategoriesImported => ResourceManager.GetString(name: "FreeMindNoCategoriesImported", culture: resourceCulture);

    public static string FullText => ResourceManager.GetString(name: "FullText", culture: resourceCulture);

    public static string FullText_ExtractNotExtractedLocations => ResourceManager.GetString(name: "FullText_ExtractNotExtractedLocations", culture: resourceCulture);

    public static string FullTextSearchNotIndexedWarning_Sqlite => ResourceManager.GetString(name: "FullTextSearchNotIndexedWarning_Sqlite", culture: resourceCulture);

    public static string FullTextSearchNotIndexedWarning_SqlServer => ResourceManager.GetString(name: "FullTextSearchNotIndexedWarning_SqlServer", culture: resourceCulture);

    public static string FunctionIsNotAvailable => ResourceManager.GetString(name: "FunctionIsNotAvailable", culture: resourceCulture);

    public static string FunctionNotAvailableInOfflineMode => ResourceManager.GetString(name: "FunctionNotAvailableInOfflineMode", culture: resourceCulture);

    public static string GoTo => ResourceManager.GetString(name: "GoTo", culture: resourceCulture);

    public static string GoTo2 => ResourceManager.GetString(name: "GoTo2", culture: resourceCulture);

    public static string GoToTitle => ResourceManager.GetString(name: "GoToTitle", culture: resourceCulture);

    public static string GroupByButtonToolTip => ResourceManager.GetString(name: "GroupByButtonToolTip", culture: resourceCulture);

    public static string HasAttachment_False => ResourceManager.GetString(name: "HasAttachment_False", culture: resourceCulture);

    public static string HasAttachment_True => ResourceManager.GetString(name: "HasAttachment_True", culture: resourceCulture);

    public static string HasLabel1_False => ResourceManager.GetString(name: "HasLabel1_False", culture: resourceCulture);

    public static string HasLabel1_True => ResourceManager.GetString(name: "HasLabel1_True", culture: resourceCulture);

    public static string HasLabel2_False => ResourceManager.GetString(name: "HasLabel2_False", culture: resourceCulture);

    public static string HasLabel2_True => ResourceManager.GetString(name: "HasLabel2_True", culture: resourceCulture);

    public static string HelpContextCannotCreate => ResourceManager.GetString(name: "HelpContextCannotCreate", culture: resourceCulture);

    public static string HelpContextUnDefined => ResourceManager.GetString(name: "HelpContextUnDefined", culture: resourceCulture);

    public static string HelpFileChangeButtonCaption => ResourceManager.GetString(name: "HelpFileChangeButtonCaption", culture: resourceCulture);

    public static string HelpFileCreateButtonCaption => ResourceManager.GetString(name: "HelpFileCreateButtonCaption", culture: resourceCulture);

    public static string HelpFileDeleteContinue => ResourceManager.GetString(name: "HelpFileDeleteContinue", culture: resourceCulture);

    public static string HelpFileDoesNotExist => ResourceManager.GetString(name: "HelpFileDoesNotExist", culture: resourceCulture);

    public static string HelpFileEditButtonCaption => ResourceManager.GetString(name: "HelpFileEditButtonCaption", culture: resourceCulture);

    public static string HelpFileExists => ResourceManager.GetString(name: "HelpFileExists", culture: resourceCulture);

    public static string HelpFileExistsAndIsActive => ResourceManager.GetString(name: "HelpFileExistsAndIsActive", culture: resourceCulture);

    public static string HelpFileExistsButCannotBeShowDueToAnException => ResourceManager.GetString(name: "HelpFileExistsButCannotBeShowDueToAnException", culture: resourceCulture);

    public static string HelpFileExistsButIsOverriden => ResourceManager.GetString(name: "HelpFileExistsButIsOverriden", culture: resourceCulture);

    public static string HelpFileIOException => ResourceManager.GetString(name: "HelpFileIOException", culture: resourceCulture);

    public static string HelpFileNotFound => ResourceManager.GetString(name: "HelpFileNotFound", culture: resourceCulture);

    public static string HelpFileRtfException => ResourceManager.GetString(name: "HelpFileRtfException", culture: resourceCulture);

    public static string HelpFileUndefinedMissingGarvetroHelpFolder => ResourceManager.GetString(name: "HelpFileUndefinedMissingGarvetroHelpFolder", culture: resourceCulture);

    public static string HelpFileUndefinedMissingCustomHelpFolder => ResourceManager.GetString(name: "HelpFileUndefinedMissingCustomHelpFolder", culture: resourceCulture);

    public static string HelpFileUndefinedMissingHelpContext => ResourceManager.GetString(name: "HelpFileUndefinedMissingHelpContext", culture: resourceCulture);

    public static string HelpFileUndefinedMissingReferenceType => ResourceManager.GetString(name: "HelpFileUndefinedMissingReferenceType", culture: resourceCulture);

    public static string HelpFolderDoesNotExist => ResourceManager.GetString(name: "HelpFolderDoesNotExist", culture: resourceCulture);

    public static string HelpFolderExists => ResourceManager.GetString(name: "HelpFolderExists", culture: resourceCulture);

    public static string HelpFolderNotFound => ResourceManager.GetString(name: "HelpFolderNotFound", culture: resourceCulture);

    public static string HelpInformationForm_mainTabControl_AvailableCommands => ResourceManager.GetString(name: "HelpInformationForm_mainTabControl_AvailableCommands", culture: resourceCulture);

    public static string HelpInformationForm_mainTabControl_HelpFiles => ResourceManager.GetString(name: "HelpInformationForm_mainTabControl_HelpFiles", culture: resourceCulture);

    public static string HelpInformationFormNoCommandsAvailable => ResourceManager.GetString(name: "HelpInformationFormNoCommandsAvailable", culture: resourceCulture);

    public static string HighContrastModeChanged => ResourceManager.GetString(name: "HighContrastModeChanged", culture: resourceCulture);

    public static string HtmlToPdfConversionFailed_FileNotFound => ResourceManager.GetString(name: "HtmlToPdfConversionFailed_FileNotFound", culture: resourceCulture);

    public static string HtmlToPdfConversionFailed_NoDocumentStream => ResourceManager.GetString(name: "HtmlToPdfConversionFailed_NoDocumentStream", culture: resourceCulture);

    public static string HtmlToPdfConversionFailed_NullReferenceException => ResourceManager.GetString(name: "HtmlToPdfConversionFailed_NullReferenceException", culture: resourceCulture);

    public static string HtmlToPdfConversionHeaderText => ResourceManager.GetString(name: "HtmlToPdfConversionHeaderText", culture: resourceCulture);

    public static string HtmlToPdfConversionHeaderTextForEpub => ResourceManager.GetString(name: "HtmlToPdfConversionHeaderTextForEpub", culture: resourceCulture);

    public static string HttpError_BadGateway => ResourceManager.GetString(name: "HttpError_BadGateway", culture: resourceCulture);

    public static string HttpError_BadRequest => ResourceManager.GetString(name: "HttpError_BadRequest", culture: resourceCulture);

    public static string HttpError_ClientError => ResourceManager.GetString(name: "HttpError_ClientError", culture: resourceCulture);

    public static string HttpError_Conflict => ResourceManager.GetString(name: "HttpError_Conflict", culture: resourceCulture);

    public static string HttpError_Forbidden => ResourceManager.GetString(name: "HttpError_Forbidden", culture: resourceCulture);

    public static string HttpError_GatewayTimeout => ResourceManager.GetString(name: "HttpError_GatewayTimeout", culture: resourceCulture);

    public static string HttpError_InternalServerError => ResourceManager.GetString(name: "HttpError_InternalServerError", culture: resourceCulture);

    public static string HttpError_NotFound => ResourceManager.GetString(name: "HttpError_NotFound", culture: resourceCulture);

    public static string HttpError_RequestEntityTooLarge => ResourceManager.GetString(name: "HttpError_RequestEntityTooLarge", culture: resourceCulture);

    public static string HttpError_RequestTimeout => ResourceManager.GetString(name: "HttpError_RequestTimeout", culture: resourceCulture);

    public static string HttpError_ServerError => ResourceManager.GetString(name: "HttpError_ServerError", culture: resourceCulture);

    public static string HttpError_ServiceUnavailable => ResourceManager.GetString(name: "HttpError_ServiceUnavailable", culture: resourceCulture);

    public static string HttpError_Unauthorized => ResourceManager.GetString(name: "HttpError_Unauthorized", culture: resourceCulture);

    public static string IdentifyingMultipleFootnoteCitations => ResourceManager.GetString(name: "IdentifyingMultipleFootnoteCitations", culture: resourceCulture);

    public static string IdentifyingMultipleInTextCitations => ResourceManager.GetString(name: "IdentifyingMultipleInTextCitations", culture: resourceCulture);

    public static string IdentifyingMultiplePlaceholderCitations => ResourceManager.GetString(name: "IdentifyingMultiplePlaceholderCitations", culture: resourceCulture);

    public static string IgnoreIsbnDuplicate => ResourceManager.GetString(name: "IgnoreIsbnDuplicate", culture: resourceCulture);

    public static string IllegalFilePath => ResourceManager.GetString(name: "IllegalFilePath", culture: resourceCulture);

    public static string ImageSelectionNotSupportedForItem => ResourceManager.GetString(name: "ImageSelectionNotSupportedForItem", culture: resourceCulture);

    public static string ImageUtility_CannotCompressImageWithNoData => ResourceManager.GetString(name: "ImageUtility_CannotCompressImageWithNoData", culture: resourceCulture);

    public static string ImpordWizard_Title_20 => ResourceManager.GetString(name: "ImpordWizard_Title_20", culture: resourceCulture);

    public static string Import_File_CancelPending => ResourceManager.GetString(name: "Import_File_CancelPending", culture: resourceCulture);

    public static string Import_Online_CancelPending => ResourceManager.GetString(name: "Import_Online_CancelPending", culture: resourceCulture);

    public static string ImportAccounts_IsGarvetro2Project => ResourceManager.GetString(name: "ImportAccounts_IsGarvetro2Project", culture: resourceCulture);

    public static string ImportAccounts_NoAccountsFound => ResourceManager.GetString(name: "ImportAccounts_NoAccountsFound", culture: resourceCulture);

    public static string ImportAccounts_NoTeamProject => ResourceManager.GetString(name: "ImportAccounts_NoTeamProject", culture: resourceCulture);

    public static string ImportAccounts_NotProtected => ResourceManager.GetString(name: "ImportAccounts_NotProtected", culture: resourceCulture);

    public static string ImportAndProjectDuplicate => ResourceManager.GetString(name: "ImportAndProjectDuplicate", culture: resourceCulture);

    public static string ImportAsposeNodeErrorMessage => ResourceManager.GetString(name: "ImportAsposeNodeErrorMessage", culture: resourceCulture);

    public static string ImportCompleteTitleData => ResourceManager.GetString(name: "ImportCompleteTitleData", culture: resourceCulture);

    public static string ImportDuplicate => ResourceManager.GetString(name: "ImportDuplicate", culture: resourceCulture);

    public static string ImportErrorDescription => ResourceManager.GetString(name: "ImportErrorDescription", culture: resourceCulture);

    public static string ImportExportWizard_Option_Export => ResourceManager.GetString(name: "ImportExportWizard_Option_Export", culture: resourceCulture);

    public static string ImportExportWizard_Option_ExportBibTeX => ResourceManager.GetString(name: "ImportExportWizard_Option_ExportBibTeX", culture: resourceCulture);

    public static string ImportExportWizard_Option_ExportEndNote => ResourceManager.GetString(name: "ImportExportWizard_Option_ExportEndNote", culture: resourceCulture);

    public static string ImportExportWizard_Option_ExportOtherProject => ResourceManager.GetString(name: "ImportExportWizard_Option_ExportOtherProject", culture: resourceCulture);

    public static string ImportExportWizard_Option_Import => ResourceManager.GetString(name: "ImportExportWizard_Option_Import", culture: resourceCulture);

    public static string ImportExportWizard_Option_ImportBibliographix => ResourceManager.GetString(name: "ImportExportWizard_Option_ImportBibliographix", culture: resourceCulture);

    public static string ImportExportWizard_Option_ImportBibliography => ResourceManager.GetString(name: "ImportExportWizard_Option_ImportBibliography", culture: resourceCulture);

    public static string ImportExportWizard_Option_ImportBiblioscape => ResourceManager.GetString(name: "ImportExportWizard_Option_ImportBiblioscape", culture: resourceCulture);

    public static string ImportExportWizard_Option_ImportBibTeX => ResourceManager.GetString(name: "ImportExportWizard_Option_ImportBibTeX", culture: resourceCulture);

    public static string ImportExportWizard_Option_ImportEndNote => ResourceManager.GetString(name: "ImportExportWizard_Option_ImportEndNote", culture: resourceCulture);

    public static string ImportExportWizard_Option_ImportFilesAsReferences => ResourceManager.GetString(name: "ImportExportWizard_Option_ImportFilesAsReferences", culture: resourceCulture);

    public static string ImportExportWizard_Option_ImportLiteRat => ResourceManager.GetString(name: "ImportExportWizard_Option_ImportLiteRat", culture: resourceCulture);

    public static string ImportExportWizard_Option_ImportMendeley => ResourceManager.GetString(name: "ImportExportWizard_Option_ImportMendeley", culture: resourceCulture);

    public static string ImportExportWizard_Option_ImportOPAC => ResourceManager.GetString(name: "ImportExportWizard_Option_ImportOPAC", culture: resourceCulture);

    public static string ImportExportWizard_Option_ImportPDF => ResourceManager.GetString(name: "ImportExportWizard_Option_ImportPDF", culture: resourceCulture);

    public static string ImportExportWizard_Option_ImportReferenceManagementSoftware => ResourceManager.GetString(name: "ImportExportWizard_Option_ImportReferenceManagementSoftware", culture: resourceCulture);

    public static string ImportExportWizard_Option_ImportTabularData => ResourceManager.GetString(name: "ImportExportWizard_Option_ImportTabularData", culture: resourceCulture);

    public static string ImportExportWizard_Option_ImportTaggedFile => ResourceManager.GetString(name: "ImportExportWizard_Option_ImportTaggedFile", culture: resourceCulture);

    public static string ImportExportWizard_Option_ImportZotero => ResourceManager.GetString(name: "ImportExportWizard_Option_ImportZotero", culture: resourceCulture);

    public static string ImportExportWizardTextExport => ResourceManager.GetString(name: "ImportExportWizardTextExport", culture: resourceCulture);

    public static string ImportExportWizardTextImport => ResourceManager.GetString(name: "ImportExportWizardTextImport", culture: resourceCulture);

    public static string ImportExportWizardUseGarvetroShortTitle => ResourceManager.GetString(name: "ImportExportWizardUseGarvetroShortTitle", culture: resourceCulture);

    public static string ImportExportWizardUseLiteRatShortTitle => ResourceManager.GetString(name: "ImportExportWizardUseLiteRatShortTitle", culture: resourceCulture);

    public static string ImportFailed => ResourceManager.GetString(name: "ImportFailed", culture: resourceCulture);

    public static string ImportFailed2 => ResourceManager.GetString(name: "ImportFailed2", culture: resourceCulture);

    public static string ImportForm_SaveOnlineDataExchangePropertyQuestion => ResourceManager.GetString(name: "ImportForm_SaveOnlineDataExchangePropertyQuestion", culture: resourceCulture);
}
