namespace ZenlaNia.Resources
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Picker {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Picker() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZenlaNia.Resources.Picker", typeof(Picker).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Account_Login {
            get {
                return ResourceManager.GetString("Account_Login", resourceCulture);
            }
        }
        
        internal static string Account_Logout {
            get {
                return ResourceManager.GetString("Account_Logout", resourceCulture);
            }
        }
        
        internal static string Account_Profile {
            get {
                return ResourceManager.GetString("Account_Profile", resourceCulture);
            }
        }
        
        internal static string AddAsLocalFileToTheCurrentGarvetroReference {
            get {
                return ResourceManager.GetString("AddAsLocalFileToTheCurrentGarvetroReference", resourceCulture);
            }
        }
        
        internal static string AddKindleQuotation {
            get {
                return ResourceManager.GetString("AddKindleQuotation", resourceCulture);
            }
        }
        
        internal static string AddKindleReference {
            get {
                return ResourceManager.GetString("AddKindleReference", resourceCulture);
            }
        }
        
        internal static string AddPdfAsLocalFile {
            get {
                return ResourceManager.GetString("AddPdfAsLocalFile", resourceCulture);
            }
        }
        
        internal static string AddPdfAsReference {
            get {
                return ResourceManager.GetString("AddPdfAsReference", resourceCulture);
            }
        }
        
        internal static string AddPDFDocumentAndSaveSelection {
            get {
                return ResourceManager.GetString("AddPDFDocumentAndSaveSelection", resourceCulture);
            }
        }
        
        internal static string AddPDFDocumentAsReference {
            get {
                return ResourceManager.GetString("AddPDFDocumentAsReference", resourceCulture);
            }
        }
        
        internal static string AddReferenceAndAddSelection {
            get {
                return ResourceManager.GetString("AddReferenceAndAddSelection", resourceCulture);
            }
        }
        
        internal static string AddScreenAsScreenshot {
            get {
                return ResourceManager.GetString("AddScreenAsScreenshot", resourceCulture);
            }
        }
        
        internal static string AddSelectedImage {
            get {
                return ResourceManager.GetString("AddSelectedImage", resourceCulture);
            }
        }
        
        internal static string AddSelectionAsImageQuotation {
            get {
                return ResourceManager.GetString("AddSelectionAsImageQuotation", resourceCulture);
            }
        }
        
        internal static string AddSelectionAsQuotation {
            get {
                return ResourceManager.GetString("AddSelectionAsQuotation", resourceCulture);
            }
        }
        
        internal static string AddTextSelection {
            get {
                return ResourceManager.GetString("AddTextSelection", resourceCulture);
            }
        }
        
        internal static string AddToGarvetroProjectByDOI {
            get {
                return ResourceManager.GetString("AddToGarvetroProjectByDOI", resourceCulture);
            }
        }
        
        internal static string AddToGarvetroProjectByISBN {
            get {
                return ResourceManager.GetString("AddToGarvetroProjectByISBN", resourceCulture);
            }
        }
        
        internal static string AddToGarvetroProjectByPMID {
            get {
                return ResourceManager.GetString("AddToGarvetroProjectByPMID", resourceCulture);
            }
        }
        
        internal static string AddWebPageAsReference {
            get {
                return ResourceManager.GetString("AddWebPageAsReference", resourceCulture);
            }
        }
        
        internal static string AlreadyInProject_AutoShowReference {
            get {
                return ResourceManager.GetString("AlreadyInProject_AutoShowReference", resourceCulture);
            }
        }
        
        internal static string AlreadyInProject_DOI {
            get {
                return ResourceManager.GetString("AlreadyInProject_DOI", resourceCulture);
            }
        }
        
        internal static string AlreadyInProject_ISBN {
            get {
                return ResourceManager.GetString("AlreadyInProject_ISBN", resourceCulture);
            }
        }
        
        internal static string AlreadyInProject_PMID {
            get {
                return ResourceManager.GetString("AlreadyInProject_PMID", resourceCulture);
            }
        }
        
        internal static string AsAbstract {
            get {
                return ResourceManager.GetString("AsAbstract", resourceCulture);
            }
        }
        
        internal static string AsCoverArt {
            get {
                return ResourceManager.GetString("AsCoverArt", resourceCulture);
            }
        }
        
        internal static string AsImageQuotation {
            get {
                return ResourceManager.GetString("AsImageQuotation", resourceCulture);
            }
        }
        
        internal static string AsKeyword {
            get {
                return ResourceManager.GetString("AsKeyword", resourceCulture);
            }
        }
        
        internal static string AsQuotation {
            get {
                return ResourceManager.GetString("AsQuotation", resourceCulture);
            }
        }
        
        internal static string AsTableOfContents {
            get {
                return ResourceManager.GetString("AsTableOfContents", resourceCulture);
            }
        }
        
        internal static string BibliographyReferencesProgressText {
            get {
                return ResourceManager.GetString("BibliographyReferencesProgressText", resourceCulture);
            }
        }
        
        internal static string BibliographyReferencesTitle {
            get {
                return ResourceManager.GetString("BibliographyReferencesTitle", resourceCulture);
            }
        }
        
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        internal static string ChromePicker {
            get {
                return ResourceManager.GetString("ChromePicker", resourceCulture);
            }
        }
        
        internal static string GarvetroFoundReferencesToImportDirectly {
            get {
                return ResourceManager.GetString("GarvetroFoundReferencesToImportDirectly", resourceCulture);
            }
        }
        
        internal static string GarvetroIsNotRunning {
            get {
                return ResourceManager.GetString("GarvetroIsNotRunning", resourceCulture);
            }
        }
        
        internal static string ClickHereToImportTheReferences {
            get {
                return ResourceManager.GetString("ClickHereToImportTheReferences", resourceCulture);
            }
        }
        
        internal static string Copyrigth {
            get {
                return ResourceManager.GetString("Copyrigth", resourceCulture);
            }
        }
        
        internal static string CopySelectionAndURLToClipboard {
            get {
                return ResourceManager.GetString("CopySelectionAndURLToClipboard", resourceCulture);
            }
        }
        
        internal static string Deselect_All {
            get {
                return ResourceManager.GetString("Deselect_All", resourceCulture);
            }
        }
        
        internal static string EnableTrace {
            get {
                return ResourceManager.GetString("EnableTrace", resourceCulture);
            }
        }
        
        internal static string Error_Text_1 {
            get {
                return ResourceManager.GetString("Error_Text_1", resourceCulture);
            }
        }
        
        internal static string Error_Text_2 {
            get {
                return ResourceManager.GetString("Error_Text_2", resourceCulture);
            }
        }
        
        internal static string ExistsInProject {
            get {
                return ResourceManager.GetString("ExistsInProject", resourceCulture);
            }
        }
        
        internal static string FFPicker {
            get {
                return ResourceManager.GetString("FFPicker", resourceCulture);
            }
        }
        
        internal static string IEPicker {
            get {
                return ResourceManager.GetString("IEPicker", resourceCulture);
            }
        }
        
        internal static string ImageOfTheCompletePage {
            get {
                return ResourceManager.GetString("ImageOfTheCompletePage", resourceCulture);
            }
        }
        
        internal static string ImageOfTheCurrentWindow {
            get {
                return ResourceManager.GetString("ImageOfTheCurrentWindow", resourceCulture);
            }
        }
        
        internal static string Import {
            get {
                return ResourceManager.GetString("Import", resourceCulture);
            }
        }
        
        internal static string ImportKindleReference {
            get {
                return ResourceManager.GetString("ImportKindleReference", resourceCulture);
            }
        }
        
        internal static string ImportLocalFilesNotSupported {
            get {
                return ResourceManager.GetString("ImportLocalFilesNotSupported", resourceCulture);
            }
        }
        
        internal static string ImportTitleLabel {
            get {
                return ResourceManager.GetString("ImportTitleLabel", resourceCulture);
            }
        }
        
        internal static string NewsPaperHtmlToPdf {
            get {
                return ResourceManager.GetString("NewsPaperHtmlToPdf", resourceCulture);
            }
        }
        
        internal static string NoProjectOpen {
            get {
                return ResourceManager.GetString("NoProjectOpen", resourceCulture);
            }
        }
        
        internal static string NoResultsWereFoundForTheseCriteria {
            get {
                return ResourceManager.GetString("NoResultsWereFoundForTheseCriteria", resourceCulture);
            }
        }
        
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        internal static string OptionsDialogHunterCheckbox {
            get {
                return ResourceManager.GetString("OptionsDialogHunterCheckbox", resourceCulture);
            }
        }
        
        internal static string OptionsDialogHunterInfo {
            get {
                return ResourceManager.GetString("OptionsDialogHunterInfo", resourceCulture);
            }
        }
        
        internal static string OptionsDialogHunterTitle {
            get {
                return ResourceManager.GetString("OptionsDialogHunterTitle", resourceCulture);
            }
        }
        
        internal static string OptionsDialogISBNCheckbox {
            get {
                return ResourceManager.GetString("OptionsDialogISBNCheckbox", resourceCulture);
            }
        }
        
        internal static string OptionsDialogISBNDOITitle {
            get {
                return ResourceManager.GetString("OptionsDialogISBNDOITitle", resourceCulture);
            }
        }
        
        internal static string OptionsDialogISBNInfo {
            get {
                return ResourceManager.GetString("OptionsDialogISBNInfo", resourceCulture);
            }
        }
        
        internal static string OptionsDialogShowImportMsgboxCheckbox {
            get {
                return ResourceManager.GetString("OptionsDialogShowImportMsgboxCheckbox", resourceCulture);
            }
        }
        
        internal static string OptionsDialogShowImportMsgboxInfo {
            get {
                return ResourceManager.GetString("OptionsDialogShowImportMsgboxInfo", resourceCulture);
            }
        }
        
        internal static string OptionsDialogShowImportMsgboxTitle {
            get {
                return ResourceManager.GetString("OptionsDialogShowImportMsgboxTitle", resourceCulture);
            }
        }
        
        internal static string Or {
            get {
                return ResourceManager.GetString("Or", resourceCulture);
            }
        }
        
        internal static string Panel_Abstract {
            get {
                return ResourceManager.GetString("Panel_Abstract", resourceCulture);
            }
        }
        
        internal static string Panel_AddPdfAsLocalFile_link {
            get {
                return ResourceManager.GetString("Panel_AddPdfAsLocalFile_link", resourceCulture);
            }
        }
        
        internal static string Panel_AddPdfAsReference_link {
            get {
                return ResourceManager.GetString("Panel_AddPdfAsReference_link", resourceCulture);
            }
        }
        
        internal static string Panel_AddPDFDocumentAsReference {
            get {
                return ResourceManager.GetString("Panel_AddPDFDocumentAsReference", resourceCulture);
            }
        }
        
        internal static string Panel_AddSelectionAsField {
            get {
                return ResourceManager.GetString("Panel_AddSelectionAsField", resourceCulture);
            }
        }
        
        internal static string Panel_AddSelectionCurrentReference {
            get {
                return ResourceManager.GetString("Panel_AddSelectionCurrentReference", resourceCulture);
            }
        }
        
        internal static string Panel_AddTextSelection {
            get {
                return ResourceManager.GetString("Panel_AddTextSelection", resourceCulture);
            }
        }
        
        internal static string Panel_AddWebPageAsLocation {
            get {
                return ResourceManager.GetString("Panel_AddWebPageAsLocation", resourceCulture);
            }
        }
        
        internal static string Panel_AddWebPageAsReference {
            get {
                return ResourceManager.GetString("Panel_AddWebPageAsReference", resourceCulture);
            }
        }
        
        internal static string Panel_AddWebPageAsReference_link {
            get {
                return ResourceManager.GetString("Panel_AddWebPageAsReference_link", resourceCulture);
            }
        }
        
        internal static string Panel_Back {
            get {
                return ResourceManager.GetString("Panel_Back", resourceCulture);
            }
        }
        
        internal static string Panel_BibliographyImport_ImportSelectedReference {
            get {
                return ResourceManager.GetString("Panel_BibliographyImport_ImportSelectedReference", resourceCulture);
            }
        }
        
        internal static string Panel_BibliographyImport_ImportSelectedReferenceAndCitedReferences {
            get {
                return ResourceManager.GetString("Panel_BibliographyImport_ImportSelectedReferenceAndCitedReferences", resourceCulture);
            }
        }
        
        internal static string Panel_BibliographyImport_ImportSelectedReferenceAndCitedReferences2 {
            get {
                return ResourceManager.GetString("Panel_BibliographyImport_ImportSelectedReferenceAndCitedReferences2", resourceCulture);
            }
        }
        
        internal static string Panel_BibliographyImportInfo_Info {
            get {
                return ResourceManager.GetString("Panel_BibliographyImportInfo_Info", resourceCulture);
            }
        }
        
        internal static string Panel_BibliographyImportInfo_Title {
            get {
                return ResourceManager.GetString("Panel_BibliographyImportInfo_Title", resourceCulture);
            }
        }
        
        internal static string Panel_Button_Go {
            get {
                return ResourceManager.GetString("Panel_Button_Go", resourceCulture);
            }
        }
        
        internal static string Panel_ChooseAnAction {
            get {
                return ResourceManager.GetString("Panel_ChooseAnAction", resourceCulture);
            }
        }
        
        internal static string Panel_ChooseAnAction_Hunter {
            get {
                return ResourceManager.GetString("Panel_ChooseAnAction_Hunter", resourceCulture);
            }
        }
        
        internal static string Panel_GarvetroIsNotRunning {
            get {
                return ResourceManager.GetString("Panel_GarvetroIsNotRunning", resourceCulture);
            }
        }

        internal static string Panel_GarvetroWebLogin {
            get {
                return ResourceManager.GetString("Panel_GarvetroWebLogin", resourceCulture);
            }
        }
        
        internal static string Panel_CopySelectionAndURLToClipboard_1 {
            get {
                return ResourceManager.GetString("Panel_CopySelectionAndURLToClipboard_1", resourceCulture);
            }
        }
        
        internal static string Panel_CopySelectionAndURLToClipboard_2 {
            get {
                return ResourceManager.GetString("Panel_CopySelectionAndURLToClipboard_2", resourceCulture);
            }
        }
        
        internal static string Panel_Error {
            get {
                return ResourceManager.GetString("Panel_Error", resourceCulture);
            }
        }
        
        internal static string Panel_Help {
            get {
                return ResourceManager.GetString("Panel_Help", resourceCulture);
            }
        }
        
        internal static string Panel_Hunter_SelectAll {
            get {
                return ResourceManager.GetString("Panel_Hunter_SelectAll", resourceCulture);
            }
        }
        
        internal static string Panel_ImportHunterReferences {
            get {
                return ResourceManager.GetString("Panel_ImportHunterReferences", resourceCulture);
            }
        }
        
        internal static string Panel_Keywords {
            get {
                return ResourceManager.GetString("Panel_Keywords", resourceCulture);
            }
        }
        
        internal static string Panel_More {
            get {
                return ResourceManager.GetString("Panel_More", resourceCulture);
            }
        }
        
        internal static string Panel_ProjectSelection {
            get {
                return ResourceManager.GetString("Panel_ProjectSelection", resourceCulture);
            }
        }
        
        internal static string Panel_QuickHelp {
            get {
                return ResourceManager.GetString("Panel_QuickHelp", resourceCulture);
            }
        }
        
        internal static string Panel_Settings {
            get {
                return ResourceManager.GetString("Panel_Settings", resourceCulture);
            }
        }
        
        internal static string Panel_Settings_AlreadyInProject_AutoShowReference_Text {
            get {
                return ResourceManager.GetString("Panel_Settings_AlreadyInProject_AutoShowReference_Text", resourceCulture);
            }
        }
        
        internal static string Panel_Settings_AlreadyInProject_AutoShowReference_Title {
            get {
                return ResourceManager.GetString("Panel_Settings_AlreadyInProject_AutoShowReference_Title", resourceCulture);
            }
        }
        
        internal static string Panel_Settings_EnableTrace_Text {
            get {
                return ResourceManager.GetString("Panel_Settings_EnableTrace_Text", resourceCulture);
            }
        }
        
        internal static string Panel_Settings_Hunter_Text {
            get {
                return ResourceManager.GetString("Panel_Settings_Hunter_Text", resourceCulture);
            }
        }
        
        internal static string Panel_Settings_ImportPdf_Text {
            get {
                return ResourceManager.GetString("Panel_Settings_ImportPdf_Text", resourceCulture);
            }
        }
        
        internal static string Panel_Settings_ImportPdf_Title {
            get {
                return ResourceManager.GetString("Panel_Settings_ImportPdf_Title", resourceCulture);
            }
        }
        
        internal static string Panel_Settings_LookupBibliography_Text {
            get {
                return ResourceManager.GetString("Panel_Settings_LookupBibliography_Text", resourceCulture);
            }
        }
        
        internal static string Panel_Settings_LookupBibliography_Title {
            get {
                return ResourceManager.GetString("Panel_Settings_LookupBibliography_Title", resourceCulture);
            }
        }
        
        internal static string Panel_Settings_MsgBox_Text {
            get {
                return ResourceManager.GetString("Panel_Settings_MsgBox_Text", resourceCulture);
            }
        }
        
        internal static string Panel_Settings_ReferenceIdentifier_Text {
            get {
                return ResourceManager.GetString("Panel_Settings_ReferenceIdentifier_Text", resourceCulture);
            }
        }
        
        internal static string Panel_Settings_ReferenceIdentifier_Title {
            get {
                return ResourceManager.GetString("Panel_Settings_ReferenceIdentifier_Title", resourceCulture);
            }
        }
        
        internal static string Panel_Settings_Settings_EnableTrace {
            get {
                return ResourceManager.GetString("Panel_Settings_Settings_EnableTrace", resourceCulture);
            }
        }
        
        internal static string Panel_TextQuotation {
            get {
                return ResourceManager.GetString("Panel_TextQuotation", resourceCulture);
            }
        }
        
        internal static string Panel_ToC {
            get {
                return ResourceManager.GetString("Panel_ToC", resourceCulture);
            }
        }
        
        internal static string Panel_Warning {
            get {
                return ResourceManager.GetString("Panel_Warning", resourceCulture);
            }
        }
        
        internal static string PdfOptionsDialogCopyPdf {
            get {
                return ResourceManager.GetString("PdfOptionsDialogCopyPdf", resourceCulture);
            }
        }
        
        internal static string PdfOptionsDialogInfoLabel {
            get {
                return ResourceManager.GetString("PdfOptionsDialogInfoLabel", resourceCulture);
            }
        }
        
        internal static string PdfOptionsDialogRenamePdf {
            get {
                return ResourceManager.GetString("PdfOptionsDialogRenamePdf", resourceCulture);
            }
        }
        
        internal static string ProjectSelection {
            get {
                return ResourceManager.GetString("ProjectSelection", resourceCulture);
            }
        }
        
        internal static string ReferenceDataSentToGarvetro {
            get {
                return ResourceManager.GetString("ReferenceDataSentToGarvetro", resourceCulture);
            }
        }
        
        internal static string ReferenceSentToGarvetro {
            get {
                return ResourceManager.GetString("ReferenceSentToGarvetro", resourceCulture);
            }
        }
        
        internal static string ReferenceSentToGarvetro_Plural {
            get {
                return ResourceManager.GetString("ReferenceSentToGarvetro_Plural", resourceCulture);
            }
        }
        
        internal static string RunGarvetro {
            get {
                return ResourceManager.GetString("RunGarvetro", resourceCulture);
            }
        }
        
        internal static string Select_All {
            get {
                return ResourceManager.GetString("Select_All", resourceCulture);
            }
        }
        
        internal static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }

        internal static string ShowKindleQuotation
        {
            get
            {
                return ResourceManager.GetString("ShowKindleQuotation", resourceCulture);
            }
        }

        internal static string ShowKindleReference {
            get {
                return ResourceManager.GetString("ShowKindleReference", resourceCulture);
            }
        }
        
        internal static string ShowReference {
            get {
                return ResourceManager.GetString("ShowReference", resourceCulture);
            }
        }
        
        internal static string TargetProject {
            get {
                return ResourceManager.GetString("TargetProject", resourceCulture);
            }
        }
        
        internal static string TargetProject_Desktop {
            get {
                return ResourceManager.GetString("TargetProject_Desktop", resourceCulture);
            }
        }
        
        internal static string TextSelectionClipboardSuccess {
            get {
                return ResourceManager.GetString("TextSelectionClipboardSuccess", resourceCulture);
            }
        }
        
        internal static string Trace_Comment {
            get {
                return ResourceManager.GetString("Trace_Comment", resourceCulture);
            }
        }
        
        internal static string Trace_Email {
            get {
                return ResourceManager.GetString("Trace_Email", resourceCulture);
            }
        }
        
        internal static string Trace_Name {
            get {
                return ResourceManager.GetString("Trace_Name", resourceCulture);
            }
        }
        
        internal static string Trace_Send {
            get {
                return ResourceManager.GetString("Trace_Send", resourceCulture);
            }
        }
        
        internal static string Trace_Text_1 {
            get {
                return ResourceManager.GetString("Trace_Text_1", resourceCulture);
            }
        }
        
        internal static string Trace_Text_2 {
            get {
                return ResourceManager.GetString("Trace_Text_2", resourceCulture);
            }
        }
        
        internal static string TryDownloadPdf {
            get {
                return ResourceManager.GetString("TryDownloadPdf", resourceCulture);
            }
        }
        
        internal static string VersionLabel {
            get {
                return ResourceManager.GetString("VersionLabel", resourceCulture);
            }
        }
    }
}
