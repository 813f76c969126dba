namespace ZenlaNia.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Enums {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Enums() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZenlaNia.Resources.Enums", typeof(Enums).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AddressableTextEditor_Word {
            get {
                return ResourceManager.GetString("AddressableTextEditor_Word", resourceCulture);
            }
        }
        
        public static string AdobeAcrobatFileImport {
            get {
                return ResourceManager.GetString("AdobeAcrobatFileImport", resourceCulture);
            }
        }
        
        public static string Alignment_Center {
            get {
                return ResourceManager.GetString("Alignment_Center", resourceCulture);
            }
        }
        
        public static string Alignment_Justify {
            get {
                return ResourceManager.GetString("Alignment_Justify", resourceCulture);
            }
        }
        
        public static string Alignment_Left {
            get {
                return ResourceManager.GetString("Alignment_Left", resourceCulture);
            }
        }
        
        public static string Alignment_Right {
            get {
                return ResourceManager.GetString("Alignment_Right", resourceCulture);
            }
        }
        
        public static string AppendIdentifyingLetterTo_Auto {
            get {
                return ResourceManager.GetString("AppendIdentifyingLetterTo_Auto", resourceCulture);
            }
        }
        
        public static string AppendIdentifyingLetterTo_Both {
            get {
                return ResourceManager.GetString("AppendIdentifyingLetterTo_Both", resourceCulture);
            }
        }
        
        public static string AppendIdentifyingLetterTo_CitationKey {
            get {
                return ResourceManager.GetString("AppendIdentifyingLetterTo_CitationKey", resourceCulture);
            }
        }
        
        public static string AppendIdentifyingLetterTo_Year {
            get {
                return ResourceManager.GetString("AppendIdentifyingLetterTo_Year", resourceCulture);
            }
        }
        
        public static string AttachmentAction_Copy {
            get {
                return ResourceManager.GetString("AttachmentAction_Copy", resourceCulture);
            }
        }
        
        public static string AttachmentAction_CopyAndRename {
            get {
                return ResourceManager.GetString("AttachmentAction_CopyAndRename", resourceCulture);
            }
        }
        
        public static string AttachmentAction_Link {
            get {
                return ResourceManager.GetString("AttachmentAction_Link", resourceCulture);
            }
        }
        
        public static string AttachmentAction_Move {
            get {
                return ResourceManager.GetString("AttachmentAction_Move", resourceCulture);
            }
        }
        
        public static string AttachmentAction_MoveAndRename {
            get {
                return ResourceManager.GetString("AttachmentAction_MoveAndRename", resourceCulture);
            }
        }
        
        public static string AutoFirstLetterCapitalization_Always {
            get {
                return ResourceManager.GetString("AutoFirstLetterCapitalization_Always", resourceCulture);
            }
        }
        
        public static string AutoFirstLetterCapitalization_None {
            get {
                return ResourceManager.GetString("AutoFirstLetterCapitalization_None", resourceCulture);
            }
        }
        
        public static string AutoFirstLetterCapitalization_StartTextInFootnotesForAllElements {
            get {
                return ResourceManager.GetString("AutoFirstLetterCapitalization_StartTextInFootnotesForAllElements", resourceCulture);
            }
        }
        
        public static string AutoFirstLetterCapitalization_StartTextInFootnotesForLiteralElements {
            get {
                return ResourceManager.GetString("AutoFirstLetterCapitalization_StartTextInFootnotesForLiteralElements", resourceCulture);
            }
        }
        
        public static string AutoRenamePropertyId_AuthorOrEditorOrOrganization {
            get {
                return ResourceManager.GetString("AutoRenamePropertyId_AuthorOrEditorOrOrganization", resourceCulture);
            }
        }
        
        public static string AutoRenamePropertyId_CustomField1 {
            get {
                return ResourceManager.GetString("AutoRenamePropertyId_CustomField1", resourceCulture);
            }
        }
        
        public static string AutoRenamePropertyId_CustomField2 {
            get {
                return ResourceManager.GetString("AutoRenamePropertyId_CustomField2", resourceCulture);
            }
        }
        
        public static string AutoRenamePropertyId_CustomField3 {
            get {
                return ResourceManager.GetString("AutoRenamePropertyId_CustomField3", resourceCulture);
            }
        }
        
        public static string AutoRenamePropertyId_CustomField4 {
            get {
                return ResourceManager.GetString("AutoRenamePropertyId_CustomField4", resourceCulture);
            }
        }
        
        public static string AutoRenamePropertyId_CustomField5 {
            get {
                return ResourceManager.GetString("AutoRenamePropertyId_CustomField5", resourceCulture);
            }
        }
        
        public static string AutoRenamePropertyId_CustomField6 {
            get {
                return ResourceManager.GetString("AutoRenamePropertyId_CustomField6", resourceCulture);
            }
        }
        
        public static string AutoRenamePropertyId_CustomField7 {
            get {
                return ResourceManager.GetString("AutoRenamePropertyId_CustomField7", resourceCulture);
            }
        }
        
        public static string AutoRenamePropertyId_CustomField8 {
            get {
                return ResourceManager.GetString("AutoRenamePropertyId_CustomField8", resourceCulture);
            }
        }
        
        public static string AutoRenamePropertyId_CustomField9 {
            get {
                return ResourceManager.GetString("AutoRenamePropertyId_CustomField9", resourceCulture);
            }
        }
        
        public static string AutoRenamePropertyId_None {
            get {
                return ResourceManager.GetString("AutoRenamePropertyId_None", resourceCulture);
            }
        }
        
        public static string AutoRenamePropertyId_ShortTitle {
            get {
                return ResourceManager.GetString("AutoRenamePropertyId_ShortTitle", resourceCulture);
            }
        }
        
        public static string AutoRenamePropertyId_SubTitle {
            get {
                return ResourceManager.GetString("AutoRenamePropertyId_SubTitle", resourceCulture);
            }
        }
        
        public static string AutoRenamePropertyId_Title {
            get {
                return ResourceManager.GetString("AutoRenamePropertyId_Title", resourceCulture);
            }
        }
        
        public static string AutoRenamePropertyId_Year {
            get {
                return ResourceManager.GetString("AutoRenamePropertyId_Year", resourceCulture);
            }
        }
        
        public static string BackupFolderPathDialogContext_DirectoryDoesNotExist {
            get {
                return ResourceManager.GetString("BackupFolderPathDialogContext_DirectoryDoesNotExist", resourceCulture);
            }
        }
        
        public static string BackupFolderPathDialogContext_NoWritePermission {
            get {
                return ResourceManager.GetString("BackupFolderPathDialogContext_NoWritePermission", resourceCulture);
            }
        }
        
        public static string BackupFolderPathDialogContext_PathIsEmpty {
            get {
                return ResourceManager.GetString("BackupFolderPathDialogContext_PathIsEmpty", resourceCulture);
            }
        }
        
        public static string BackupFolderPathDialogContext_UserSettingsManagement {
            get {
                return ResourceManager.GetString("BackupFolderPathDialogContext_UserSettingsManagement", resourceCulture);
            }
        }
        
        public static string BibliographyRepeatedPersonsOmissionHandling_None {
            get {
                return ResourceManager.GetString("BibliographyRepeatedPersonsOmissionHandling_None", resourceCulture);
            }
        }
        
        public static string BibliographyRepeatedPersonsOmissionHandling_Special {
            get {
                return ResourceManager.GetString("BibliographyRepeatedPersonsOmissionHandling_Special", resourceCulture);
            }
        }
        
        public static string BibliographyRepeatedPersonsOmissionHandling_Standard {
            get {
                return ResourceManager.GetString("BibliographyRepeatedPersonsOmissionHandling_Standard", resourceCulture);
            }
        }
        
        public static string BuiltInRole_Author {
            get {
                return ResourceManager.GetString("BuiltInRole_Author", resourceCulture);
            }
        }
        
        public static string BuiltInRole_ProjectLeader {
            get {
                return ResourceManager.GetString("BuiltInRole_ProjectLeader", resourceCulture);
            }
        }
        
        public static string BuiltInRole_Reader {
            get {
                return ResourceManager.GetString("BuiltInRole_Reader", resourceCulture);
            }
        }
        
        public static string CitationStyleAnalysis_BibliographyBookAuthorsEnumeration {
            get {
                return ResourceManager.GetString("CitationStyleAnalysis_BibliographyBookAuthorsEnumeration", resourceCulture);
            }
        }
        
        public static string CitationStyleSortOption_AuthorYearTitle {
            get {
                return ResourceManager.GetString("CitationStyleSortOption_AuthorYearTitle", resourceCulture);
            }
        }
        
        public static string CitationStyleSortOption_Custom {
            get {
                return ResourceManager.GetString("CitationStyleSortOption_Custom", resourceCulture);
            }
        }
        
        public static string CitationStyleSortOption_IndexInBibliography {
            get {
                return ResourceManager.GetString("CitationStyleSortOption_IndexInBibliography", resourceCulture);
            }
        }
        
        public static string CitationStyleSortOption_OrderOfAppearance {
            get {
                return ResourceManager.GetString("CitationStyleSortOption_OrderOfAppearance", resourceCulture);
            }
        }
        
        public static string CitationSystem_FootnoteCitation {
            get {
                return ResourceManager.GetString("CitationSystem_FootnoteCitation", resourceCulture);
            }
        }
        
        public static string CitationSystem_FootnoteCitationKey {
            get {
                return ResourceManager.GetString("CitationSystem_FootnoteCitationKey", resourceCulture);
            }
        }
        
        public static string CitationSystem_FootnoteFullCitation {
            get {
                return ResourceManager.GetString("CitationSystem_FootnoteFullCitation", resourceCulture);
            }
        }
        
        public static string CitationSystem_InTextCitation {
            get {
                return ResourceManager.GetString("CitationSystem_InTextCitation", resourceCulture);
            }
        }
        
        public static string CitationSystem_InTextCitationKey {
            get {
                return ResourceManager.GetString("CitationSystem_InTextCitationKey", resourceCulture);
            }
        }
        
        public static string CitationSystem_InTextReferenceNumber {
            get {
                return ResourceManager.GetString("CitationSystem_InTextReferenceNumber", resourceCulture);
            }
        }
        
        public static string CitationSystem_None {
            get {
                return ResourceManager.GetString("CitationSystem_None", resourceCulture);
            }
        }
        
        public static string CitationSystem_Other {
            get {
                return ResourceManager.GetString("CitationSystem_Other", resourceCulture);
            }
        }
        
        public static string ColorScheme_Blue {
            get {
                return ResourceManager.GetString("ColorScheme_Blue", resourceCulture);
            }
        }
        
        public static string ColorScheme_Brown {
            get {
                return ResourceManager.GetString("ColorScheme_Brown", resourceCulture);
            }
        }
        
        public static string ColorScheme_Green {
            get {
                return ResourceManager.GetString("ColorScheme_Green", resourceCulture);
            }
        }
        
        public static string ColorScheme_Grey {
            get {
                return ResourceManager.GetString("ColorScheme_Grey", resourceCulture);
            }
        }
        
        public static string ColorScheme_Red {
            get {
                return ResourceManager.GetString("ColorScheme_Red", resourceCulture);
            }
        }
        
        public static string ColorScheme_Yellow {
            get {
                return ResourceManager.GetString("ColorScheme_Yellow", resourceCulture);
            }
        }
        
        public static string CompareType_DateTime {
            get {
                return ResourceManager.GetString("CompareType_DateTime", resourceCulture);
            }
        }
        
        public static string CompareType_Number {
            get {
                return ResourceManager.GetString("CompareType_Number", resourceCulture);
            }
        }
        
        public static string CompareType_Text {
            get {
                return ResourceManager.GetString("CompareType_Text", resourceCulture);
            }
        }
        
        public static string ConcentrationArea_All {
            get {
                return ResourceManager.GetString("ConcentrationArea_All", resourceCulture);
            }
        }
        
        public static string ConcentrationArea_AppliedSciencesAndEngineering {
            get {
                return ResourceManager.GetString("ConcentrationArea_AppliedSciencesAndEngineering", resourceCulture);
            }
        }
        
        public static string ConcentrationArea_ArtMusicAndTheatre {
            get {
                return ResourceManager.GetString("ConcentrationArea_ArtMusicAndTheatre", resourceCulture);
            }
        }
        
        public static string ConcentrationArea_EarthSciences {
            get {
                return ResourceManager.GetString("ConcentrationArea_EarthSciences", resourceCulture);
            }
        }
        
        public static string ConcentrationArea_Economics {
            get {
                return ResourceManager.GetString("ConcentrationArea_Economics", resourceCulture);
            }
        }
        
        public static string ConcentrationArea_EducationAndPsychology {
            get {
                return ResourceManager.GetString("ConcentrationArea_EducationAndPsychology", resourceCulture);
            }
        }
        
        public static string ConcentrationArea_General {
            get {
                return ResourceManager.GetString("ConcentrationArea_General", resourceCulture);
            }
        }
        
        public static string ConcentrationArea_History {
            get {
                return ResourceManager.GetString("ConcentrationArea_History", resourceCulture);
            }
        }
        
        public static string ConcentrationArea_LanguageAndLiteratureSciences {
            get {
                return ResourceManager.GetString("ConcentrationArea_LanguageAndLiteratureSciences", resourceCulture);
            }
        }
        
        public static string ConcentrationArea_Law {
            get {
                return ResourceManager.GetString("ConcentrationArea_Law", resourceCulture);
            }
        }
        
        public static string ConcentrationArea_MathematicsAndComputerScience {
            get {
                return ResourceManager.GetString("ConcentrationArea_MathematicsAndComputerScience", resourceCulture);
            }
        }
        
        public static string ConcentrationArea_MedicinePharmacyAndNursing {
            get {
                return ResourceManager.GetString("ConcentrationArea_MedicinePharmacyAndNursing", resourceCulture);
            }
        }
        
        public static string ConcentrationArea_NaturalSciences {
            get {
                return ResourceManager.GetString("ConcentrationArea_NaturalSciences", resourceCulture);
            }
        }
        
        public static string ConcentrationArea_Philosophy {
            get {
                return ResourceManager.GetString("ConcentrationArea_Philosophy", resourceCulture);
            }
        }
        
        public static string ConcentrationArea_SociologyAndPoliticalScience {
            get {
                return ResourceManager.GetString("ConcentrationArea_SociologyAndPoliticalScience", resourceCulture);
            }
        }
        
        public static string ConcentrationArea_SportsScience {
            get {
                return ResourceManager.GetString("ConcentrationArea_SportsScience", resourceCulture);
            }
        }
        
        public static string ConcentrationArea_Theology {
            get {
                return ResourceManager.GetString("ConcentrationArea_Theology", resourceCulture);
            }
        }
        
        public static string ConcentrationArea_VeterinaryMedicine {
            get {
                return ResourceManager.GetString("ConcentrationArea_VeterinaryMedicine", resourceCulture);
            }
        }
        
        public static string DataCenter_GermanyCentral {
            get {
                return ResourceManager.GetString("DataCenter_GermanyCentral", resourceCulture);
            }
        }
        
        public static string DataCenter_WestEurope {
            get {
                return ResourceManager.GetString("DataCenter_WestEurope", resourceCulture);
            }
        }
        
        public static string DateOfPublicationType_AllYears {
            get {
                return ResourceManager.GetString("DateOfPublicationType_AllYears", resourceCulture);
            }
        }
        
        public static string DatePublishedPosition_AuthorTitlePlaceYear {
            get {
                return ResourceManager.GetString("DatePublishedPosition_AuthorTitlePlaceYear", resourceCulture);
            }
        }
        
        public static string DatePublishedPosition_AuthorYearTitlePlace {
            get {
                return ResourceManager.GetString("DatePublishedPosition_AuthorYearTitlePlace", resourceCulture);
            }
        }
        
        public static string DatePublishedPosition_Unspecified {
            get {
                return ResourceManager.GetString("DatePublishedPosition_Unspecified", resourceCulture);
            }
        }
        
        public static string DbServerLicenseType_Concurrent {
            get {
                return ResourceManager.GetString("DbServerLicenseType_Concurrent", resourceCulture);
            }
        }
        
        public static string DbServerLicenseType_ConcurrentReader {
            get {
                return ResourceManager.GetString("DbServerLicenseType_ConcurrentReader", resourceCulture);
            }
        }
        
        public static string DbServerLicenseType_Free {
            get {
                return ResourceManager.GetString("DbServerLicenseType_Free", resourceCulture);
            }
        }
        
        public static string DbServerLicenseType_PerSeat {
            get {
                return ResourceManager.GetString("DbServerLicenseType_PerSeat", resourceCulture);
            }
        }
        
        public static string ElementApplyCondition_Always {
            get {
                return ResourceManager.GetString("ElementApplyCondition_Always", resourceCulture);
            }
        }
        
        public static string ElementApplyCondition_AnyElementInComponentHasData {
            get {
                return ResourceManager.GetString("ElementApplyCondition_AnyElementInComponentHasData", resourceCulture);
            }
        }
        
        public static string ElementApplyCondition_NextElementHasData {
            get {
                return ResourceManager.GetString("ElementApplyCondition_NextElementHasData", resourceCulture);
            }
        }
        
        public static string ElementApplyCondition_PreviousAndNextElementsHaveData {
            get {
                return ResourceManager.GetString("ElementApplyCondition_PreviousAndNextElementsHaveData", resourceCulture);
            }
        }
        
        public static string ElementApplyCondition_PreviousElementHasData {
            get {
                return ResourceManager.GetString("ElementApplyCondition_PreviousElementHasData", resourceCulture);
            }
        }
        
        public static string EntityLinkRelationType_Negative {
            get {
                return ResourceManager.GetString("EntityLinkRelationType_Negative", resourceCulture);
            }
        }
        
        public static string EntityLinkRelationType_Neutral {
            get {
                return ResourceManager.GetString("EntityLinkRelationType_Neutral", resourceCulture);
            }
        }
        
        public static string EntityLinkRelationType_Positive {
            get {
                return ResourceManager.GetString("EntityLinkRelationType_Positive", resourceCulture);
            }
        }
        
        public static string EntityLinkRelationType_SomewhatNegative {
            get {
                return ResourceManager.GetString("EntityLinkRelationType_SomewhatNegative", resourceCulture);
            }
        }
        
        public static string EntityLinkRelationType_SomewhatPositive {
            get {
                return ResourceManager.GetString("EntityLinkRelationType_SomewhatPositive", resourceCulture);
            }
        }
        
        public static string FavoriteListSortType_ConcentrationArea {
            get {
                return ResourceManager.GetString("FavoriteListSortType_ConcentrationArea", resourceCulture);
            }
        }
        
        public static string FavoriteListSortType_Language {
            get {
                return ResourceManager.GetString("FavoriteListSortType_Language", resourceCulture);
            }
        }
        
        public static string FavoriteListSortType_Layout {
            get {
                return ResourceManager.GetString("FavoriteListSortType_Layout", resourceCulture);
            }
        }
        
        public static string FileNameSeparator_Comma {
            get {
                return ResourceManager.GetString("FileNameSeparator_Comma", resourceCulture);
            }
        }
        
        public static string FileNameSeparator_Dash {
            get {
                return ResourceManager.GetString("FileNameSeparator_Dash", resourceCulture);
            }
        }
        
        public static string FileNameSeparator_None {
            get {
                return ResourceManager.GetString("FileNameSeparator_None", resourceCulture);
            }
        }
        
        public static string FileNameSeparator_Period {
            get {
                return ResourceManager.GetString("FileNameSeparator_Period", resourceCulture);
            }
        }
        
        public static string FileNameSeparator_UnderLine {
            get {
                return ResourceManager.GetString("FileNameSeparator_UnderLine", resourceCulture);
            }
        }
        
        public static string FinalCharacter_FullStop {
            get {
                return ResourceManager.GetString("FinalCharacter_FullStop", resourceCulture);
            }
        }
        
        public static string FinalCharacter_None {
            get {
                return ResourceManager.GetString("FinalCharacter_None", resourceCulture);
            }
        }
        
        public static string FinalCharacter_Semicolon {
            get {
                return ResourceManager.GetString("FinalCharacter_Semicolon", resourceCulture);
            }
        }
        
        public static string FirstNameAbbreviation_Abbreviated {
            get {
                return ResourceManager.GetString("FirstNameAbbreviation_Abbreviated", resourceCulture);
            }
        }
        
        public static string FirstNameAbbreviation_NotAbbreviated {
            get {
                return ResourceManager.GetString("FirstNameAbbreviation_NotAbbreviated", resourceCulture);
            }
        }
        
        public static string FirstNameAbbreviation_Unspecified {
            get {
                return ResourceManager.GetString("FirstNameAbbreviation_Unspecified", resourceCulture);
            }
        }
        
        public static string FirstNameFormatInfo_AbbreviationString {
            get {
                return ResourceManager.GetString("FirstNameFormatInfo_AbbreviationString", resourceCulture);
            }
        }
        
        public static string FirstNameFormatInfo_FontStyle {
            get {
                return ResourceManager.GetString("FirstNameFormatInfo_FontStyle", resourceCulture);
            }
        }
        
        public static string FirstNameFormatInfo_IsAbbreviated {
            get {
                return ResourceManager.GetString("FirstNameFormatInfo_IsAbbreviated", resourceCulture);
            }
        }
        
        public static string FontStyle_AllCaps {
            get {
                return ResourceManager.GetString("FontStyle_AllCaps", resourceCulture);
            }
        }
        
        public static string FontStyle_Bold {
            get {
                return ResourceManager.GetString("FontStyle_Bold", resourceCulture);
            }
        }
        
        public static string FontStyle_DoubleUnderline {
            get {
                return ResourceManager.GetString("FontStyle_DoubleUnderline", resourceCulture);
            }
        }
        
        public static string FontStyle_Italic {
            get {
                return ResourceManager.GetString("FontStyle_Italic", resourceCulture);
            }
        }
        
        public static string FontStyle_Neutral {
            get {
                return ResourceManager.GetString("FontStyle_Neutral", resourceCulture);
            }
        }
        
        public static string FontStyle_SameAsNext {
            get {
                return ResourceManager.GetString("FontStyle_SameAsNext", resourceCulture);
            }
        }
        
        public static string FontStyle_SameAsPrevious {
            get {
                return ResourceManager.GetString("FontStyle_SameAsPrevious", resourceCulture);
            }
        }
        
        public static string FontStyle_SmallCaps {
            get {
                return ResourceManager.GetString("FontStyle_SmallCaps", resourceCulture);
            }
        }
        
        public static string FontStyle_StrikeThrough {
            get {
                return ResourceManager.GetString("FontStyle_StrikeThrough", resourceCulture);
            }
        }
        
        public static string FontStyle_Subscript {
            get {
                return ResourceManager.GetString("FontStyle_Subscript", resourceCulture);
            }
        }
        
        public static string FontStyle_Superscript {
            get {
                return ResourceManager.GetString("FontStyle_Superscript", resourceCulture);
            }
        }
        
        public static string FontStyle_Underline {
            get {
                return ResourceManager.GetString("FontStyle_Underline", resourceCulture);
            }
        }
        
        public static string FullTextExtractionResult_CannotOpenEPub {
            get {
                return ResourceManager.GetString("FullTextExtractionResult_CannotOpenEPub", resourceCulture);
            }
        }
        
        public static string FullTextExtractionResult_CannotOpenPdf {
            get {
                return ResourceManager.GetString("FullTextExtractionResult_CannotOpenPdf", resourceCulture);
            }
        }
        
        public static string FullTextExtractionResult_EPubIsDrmProtected {
            get {
                return ResourceManager.GetString("FullTextExtractionResult_EPubIsDrmProtected", resourceCulture);
            }
        }
        
        public static string FullTextExtractionResult_ErrorWhenConvertingUriToFileInfo {
            get {
                return ResourceManager.GetString("FullTextExtractionResult_ErrorWhenConvertingUriToFileInfo", resourceCulture);
            }
        }
        
        public static string FullTextExtractionResult_ErrorWhileExtractingEPubText {
            get {
                return ResourceManager.GetString("FullTextExtractionResult_ErrorWhileExtractingEPubText", resourceCulture);
            }
        }
        
        public static string FullTextExtractionResult_ErrorWhileExtractingIFilterText {
            get {
                return ResourceManager.GetString("FullTextExtractionResult_ErrorWhileExtractingIFilterText", resourceCulture);
            }
        }
        
        public static string FullTextExtractionResult_ErrorWhileExtractingPdfText {
            get {
                return ResourceManager.GetString("FullTextExtractionResult_ErrorWhileExtractingPdfText", resourceCulture);
            }
        }
        
        public static string FullTextExtractionResult_FileFormatNotExtractable {
            get {
                return ResourceManager.GetString("FullTextExtractionResult_FileFormatNotExtractable", resourceCulture);
            }
        }
        
        public static string FullTextExtractionResult_FileNotFound {
            get {
                return ResourceManager.GetString("FullTextExtractionResult_FileNotFound", resourceCulture);
            }
        }
        
        public static string FullTextExtractionResult_Manual {
            get {
                return ResourceManager.GetString("FullTextExtractionResult_Manual", resourceCulture);
            }
        }
        
        public static string FullTextExtractionResult_NoLocalFile {
            get {
                return ResourceManager.GetString("FullTextExtractionResult_NoLocalFile", resourceCulture);
            }
        }
        
        public static string FullTextExtractionResult_None {
            get {
                return ResourceManager.GetString("FullTextExtractionResult_None", resourceCulture);
            }
        }
        
        public static string FullTextExtractionResult_PdfIsPasswordProtected {
            get {
                return ResourceManager.GetString("FullTextExtractionResult_PdfIsPasswordProtected", resourceCulture);
            }
        }
        
        public static string FullTextExtractionResult_Success {
            get {
                return ResourceManager.GetString("FullTextExtractionResult_Success", resourceCulture);
            }
        }
        
        public static string FullTextExtractionResult_UnexpectedError {
            get {
                return ResourceManager.GetString("FullTextExtractionResult_UnexpectedError", resourceCulture);
            }
        }
        
        public static string FullTextExtractionResult_UnexpectedErrorWhileProcessingEPub {
            get {
                return ResourceManager.GetString("FullTextExtractionResult_UnexpectedErrorWhileProcessingEPub", resourceCulture);
            }
        }
        
        public static string FullTextExtractionResult_UnexpectedErrorWhileProcessingPdf {
            get {
                return ResourceManager.GetString("FullTextExtractionResult_UnexpectedErrorWhileProcessingPdf", resourceCulture);
            }
        }
        
        public static string FullTextExtractionStatus_CloudProcessing {
            get {
                return ResourceManager.GetString("FullTextExtractionStatus_CloudProcessing", resourceCulture);
            }
        }
        
        public static string FullTextExtractionStatus_Error {
            get {
                return ResourceManager.GetString("FullTextExtractionStatus_Error", resourceCulture);
            }
        }
        
        public static string FullTextExtractionStatus_NotExtractable {
            get {
                return ResourceManager.GetString("FullTextExtractionStatus_NotExtractable", resourceCulture);
            }
        }
        
        public static string FullTextExtractionStatus_NotProcessed {
            get {
                return ResourceManager.GetString("FullTextExtractionStatus_NotProcessed", resourceCulture);
            }
        }
        
        public static string FullTextExtractionStatus_Success {
            get {
                return ResourceManager.GetString("FullTextExtractionStatus_Success", resourceCulture);
            }
        }
        
        public static string GdPictureStatus_Aborted {
            get {
                return ResourceManager.GetString("GdPictureStatus_Aborted", resourceCulture);
            }
        }
        
        public static string GdPictureStatus_AccessDenied {
            get {
                return ResourceManager.GetString("GdPictureStatus_AccessDenied", resourceCulture);
            }
        }
        
        public static string GdPictureStatus_AllOther {
            get {
                return ResourceManager.GetString("GdPictureStatus_AllOther", resourceCulture);
            }
        }
        
        public static string GdPictureStatus_EncryptionSchemeNotSupported {
            get {
                return ResourceManager.GetString("GdPictureStatus_EncryptionSchemeNotSupported", resourceCulture);
            }
        }
        
        public static string GdPictureStatus_FileNotFound {
            get {
                return ResourceManager.GetString("GdPictureStatus_FileNotFound", resourceCulture);
            }
        }
        
        public static string GdPictureStatus_OutOfMemory {
            get {
                return ResourceManager.GetString("GdPictureStatus_OutOfMemory", resourceCulture);
            }
        }
        
        public static string GdPictureStatus_PdfRasterizerBadPassword {
            get {
                return ResourceManager.GetString("GdPictureStatus_PdfRasterizerBadPassword", resourceCulture);
            }
        }
        
        public static string GdPictureStatus_PdfRasterizerCanNotBeDecrypted {
            get {
                return ResourceManager.GetString("GdPictureStatus_PdfRasterizerCanNotBeDecrypted", resourceCulture);
            }
        }
        
        public static string GdPictureStatus_PdfRasterizerCanNotOpenFile {
            get {
                return ResourceManager.GetString("GdPictureStatus_PdfRasterizerCanNotOpenFile", resourceCulture);
            }
        }
        
        public static string GdPictureStatus_PdfRasterizerPasswordNeeded {
            get {
                return ResourceManager.GetString("GdPictureStatus_PdfRasterizerPasswordNeeded", resourceCulture);
            }
        }
        
        public static string GdPictureStatus_UnknownImageFormat {
            get {
                return ResourceManager.GetString("GdPictureStatus_UnknownImageFormat", resourceCulture);
            }
        }
        
        public static string GdPictureStatus_UnsupportedImageFormat {
            get {
                return ResourceManager.GetString("GdPictureStatus_UnsupportedImageFormat", resourceCulture);
            }
        }
        
        public static string ImportField_CreatedBy {
            get {
                return ResourceManager.GetString("ImportField_CreatedBy", resourceCulture);
            }
        }
        
        public static string ImportFieldMappingTag_Abstract {
            get {
                return ResourceManager.GetString("ImportFieldMappingTag_Abstract", resourceCulture);
            }
        }
        
        public static string ImportFieldMappingTag_Authors {
            get {
                return ResourceManager.GetString("ImportFieldMappingTag_Authors", resourceCulture);
            }
        }
        
        public static string ImportFieldMappingTag_Editors {
            get {
                return ResourceManager.GetString("ImportFieldMappingTag_Editors", resourceCulture);
            }
        }
        
        public static string ImportFieldMappingTag_FilePath {
            get {
                return ResourceManager.GetString("ImportFieldMappingTag_FilePath", resourceCulture);
            }
        }
        
        public static string ImportFieldMappingTag_Keywords {
            get {
                return ResourceManager.GetString("ImportFieldMappingTag_Keywords", resourceCulture);
            }
        }
        
        public static string ImportFieldMappingTag_Notes {
            get {
                return ResourceManager.GetString("ImportFieldMappingTag_Notes", resourceCulture);
            }
        }
        
        public static string ImportFieldMappingTag_Number {
            get {
                return ResourceManager.GetString("ImportFieldMappingTag_Number", resourceCulture);
            }
        }
        
        public static string ImportFieldMappingTag_OnlineAddress {
            get {
                return ResourceManager.GetString("ImportFieldMappingTag_OnlineAddress", resourceCulture);
            }
        }
        
        public static string ImportFieldMappingTag_Pages {
            get {
                return ResourceManager.GetString("ImportFieldMappingTag_Pages", resourceCulture);
            }
        }
        
        public static string ImportFieldMappingTag_Periodical {
            get {
                return ResourceManager.GetString("ImportFieldMappingTag_Periodical", resourceCulture);
            }
        }
        
        public static string ImportFieldMappingTag_PlaceOfPublication {
            get {
                return ResourceManager.GetString("ImportFieldMappingTag_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string ImportFieldMappingTag_Publisher {
            get {
                return ResourceManager.GetString("ImportFieldMappingTag_Publisher", resourceCulture);
            }
        }
        
        public static string ImportFieldMappingTag_Title {
            get {
                return ResourceManager.GetString("ImportFieldMappingTag_Title", resourceCulture);
            }
        }
        
        public static string ImportFieldMappingTag_Volume {
            get {
                return ResourceManager.GetString("ImportFieldMappingTag_Volume", resourceCulture);
            }
        }
        
        public static string ImportFieldMappingTag_Year {
            get {
                return ResourceManager.GetString("ImportFieldMappingTag_Year", resourceCulture);
            }
        }
        
        public static string ImportFieldType_Abstract {
            get {
                return ResourceManager.GetString("ImportFieldType_Abstract", resourceCulture);
            }
        }
        
        public static string ImportFieldType_AbstractRtf {
            get {
                return ResourceManager.GetString("ImportFieldType_AbstractRtf", resourceCulture);
            }
        }
        
        public static string ImportFieldType_AccessDate {
            get {
                return ResourceManager.GetString("ImportFieldType_AccessDate", resourceCulture);
            }
        }
        
        public static string ImportFieldType_Additions {
            get {
                return ResourceManager.GetString("ImportFieldType_Additions", resourceCulture);
            }
        }
        
        public static string ImportFieldType_Affiliation {
            get {
                return ResourceManager.GetString("ImportFieldType_Affiliation", resourceCulture);
            }
        }
        
        public static string ImportFieldType_ArxivId {
            get {
                return ResourceManager.GetString("ImportFieldType_ArxivId", resourceCulture);
            }
        }
        
        public static string ImportFieldType_AuthorsFirstName {
            get {
                return ResourceManager.GetString("ImportFieldType_AuthorsFirstName", resourceCulture);
            }
        }
        
        public static string ImportFieldType_AuthorsFullName {
            get {
                return ResourceManager.GetString("ImportFieldType_AuthorsFullName", resourceCulture);
            }
        }
        
        public static string ImportFieldType_AuthorsLastName {
            get {
                return ResourceManager.GetString("ImportFieldType_AuthorsLastName", resourceCulture);
            }
        }
        
        public static string ImportFieldType_AuthorsMiddleName {
            get {
                return ResourceManager.GetString("ImportFieldType_AuthorsMiddleName", resourceCulture);
            }
        }
        
        public static string ImportFieldType_AuthorsNotes {
            get {
                return ResourceManager.GetString("ImportFieldType_AuthorsNotes", resourceCulture);
            }
        }
        
        public static string ImportFieldType_AuthorsPrefix {
            get {
                return ResourceManager.GetString("ImportFieldType_AuthorsPrefix", resourceCulture);
            }
        }
        
        public static string ImportFieldType_AuthorsSuffix {
            get {
                return ResourceManager.GetString("ImportFieldType_AuthorsSuffix", resourceCulture);
            }
        }
        
        public static string ImportFieldType_AuthorsTitle {
            get {
                return ResourceManager.GetString("ImportFieldType_AuthorsTitle", resourceCulture);
            }
        }
        
        public static string ImportFieldType_BibTeXKey {
            get {
                return ResourceManager.GetString("ImportFieldType_BibTeXKey", resourceCulture);
            }
        }
        
        public static string ImportFieldType_Categories {
            get {
                return ResourceManager.GetString("ImportFieldType_Categories", resourceCulture);
            }
        }
        
        public static string ImportFieldType_CitationKey {
            get {
                return ResourceManager.GetString("ImportFieldType_CitationKey", resourceCulture);
            }
        }
        
        public static string ImportFieldType_CollaboratorsFirstName {
            get {
                return ResourceManager.GetString("ImportFieldType_CollaboratorsFirstName", resourceCulture);
            }
        }
        
        public static string ImportFieldType_CollaboratorsFullName {
            get {
                return ResourceManager.GetString("ImportFieldType_CollaboratorsFullName", resourceCulture);
            }
        }
        
        public static string ImportFieldType_CollaboratorsLastName {
            get {
                return ResourceManager.GetString("ImportFieldType_CollaboratorsLastName", resourceCulture);
            }
        }
        
        public static string ImportFieldType_CollaboratorsMiddleName {
            get {
                return ResourceManager.GetString("ImportFieldType_CollaboratorsMiddleName", resourceCulture);
            }
        }
        
        public static string ImportFieldType_CollaboratorsNotes {
            get {
                return ResourceManager.GetString("ImportFieldType_CollaboratorsNotes", resourceCulture);
            }
        }
        
        public static string ImportFieldType_CollaboratorsPrefix {
            get {
                return ResourceManager.GetString("ImportFieldType_CollaboratorsPrefix", resourceCulture);
            }
        }
        
        public static string ImportFieldType_CollaboratorsSuffix {
            get {
                return ResourceManager.GetString("ImportFieldType_CollaboratorsSuffix", resourceCulture);
            }
        }
        
        public static string ImportFieldType_CollaboratorsTitle {
            get {
                return ResourceManager.GetString("ImportFieldType_CollaboratorsTitle", resourceCulture);
            }
        }
        
        public static string ImportFieldType_CoverFilePath {
            get {
                return ResourceManager.GetString("ImportFieldType_CoverFilePath", resourceCulture);
            }
        }
        
        public static string ImportFieldType_CreatedBy {
            get {
                return ResourceManager.GetString("ImportFieldType_CreatedBy", resourceCulture);
            }
        }
        
        public static string ImportFieldType_CustomField1 {
            get {
                return ResourceManager.GetString("ImportFieldType_CustomField1", resourceCulture);
            }
        }
        
        public static string ImportFieldType_CustomField2 {
            get {
                return ResourceManager.GetString("ImportFieldType_CustomField2", resourceCulture);
            }
        }
        
        public static string ImportFieldType_CustomField3 {
            get {
                return ResourceManager.GetString("ImportFieldType_CustomField3", resourceCulture);
            }
        }
        
        public static string ImportFieldType_CustomField4 {
            get {
                return ResourceManager.GetString("ImportFieldType_CustomField4", resourceCulture);
            }
        }
        
        public static string ImportFieldType_CustomField5 {
            get {
                return ResourceManager.GetString("ImportFieldType_CustomField5", resourceCulture);
            }
        }
        
        public static string ImportFieldType_CustomField6 {
            get {
                return ResourceManager.GetString("ImportFieldType_CustomField6", resourceCulture);
            }
        }
        
        public static string ImportFieldType_CustomField7 {
            get {
                return ResourceManager.GetString("ImportFieldType_CustomField7", resourceCulture);
            }
        }
        
        public static string ImportFieldType_CustomField8 {
            get {
                return ResourceManager.GetString("ImportFieldType_CustomField8", resourceCulture);
            }
        }
        
        public static string ImportFieldType_CustomField9 {
            get {
                return ResourceManager.GetString("ImportFieldType_CustomField9", resourceCulture);
            }
        }
        
        public static string ImportFieldType_EditorsFirstName {
            get {
                return ResourceManager.GetString("ImportFieldType_EditorsFirstName", resourceCulture);
            }
        }
        
        public static string ImportFieldType_EditorsFullName {
            get {
                return ResourceManager.GetString("ImportFieldType_EditorsFullName", resourceCulture);
            }
        }
        
        public static string ImportFieldType_EditorsLastName {
            get {
                return ResourceManager.GetString("ImportFieldType_EditorsLastName", resourceCulture);
            }
        }
        
        public static string ImportFieldType_EditorsMiddleName {
            get {
                return ResourceManager.GetString("ImportFieldType_EditorsMiddleName", resourceCulture);
            }
        }
        
        public static string ImportFieldType_EditorsNotes {
            get {
                return ResourceManager.GetString("ImportFieldType_EditorsNotes", resourceCulture);
            }
        }
        
        public static string ImportFieldType_EditorsPrefix {
            get {
                return ResourceManager.GetString("ImportFieldType_EditorsPrefix", resourceCulture);
            }
        }
        
        public static string ImportFieldType_EditorsSuffix {
            get {
                return ResourceManager.GetString("ImportFieldType_EditorsSuffix", resourceCulture);
            }
        }
        
        public static string ImportFieldType_EditorsTitle {
            get {
                return ResourceManager.GetString("ImportFieldType_EditorsTitle", resourceCulture);
            }
        }
        
        public static string ImportFieldType_EndPage {
            get {
                return ResourceManager.GetString("ImportFieldType_EndPage", resourceCulture);
            }
        }
        
        public static string ImportFieldType_Evaluation {
            get {
                return ResourceManager.GetString("ImportFieldType_Evaluation", resourceCulture);
            }
        }
        
        public static string ImportFieldType_FileLink {
            get {
                return ResourceManager.GetString("ImportFieldType_FileLink", resourceCulture);
            }
        }
        
        public static string ImportFieldType_ImportID {
            get {
                return ResourceManager.GetString("ImportFieldType_ImportID", resourceCulture);
            }
        }
        
        public static string ImportFieldType_InternetLink {
            get {
                return ResourceManager.GetString("ImportFieldType_InternetLink", resourceCulture);
            }
        }
        
        public static string ImportFieldType_IntranetLink {
            get {
                return ResourceManager.GetString("ImportFieldType_IntranetLink", resourceCulture);
            }
        }
        
        public static string ImportFieldType_Keywords {
            get {
                return ResourceManager.GetString("ImportFieldType_Keywords", resourceCulture);
            }
        }
        
        public static string ImportFieldType_Language {
            get {
                return ResourceManager.GetString("ImportFieldType_Language", resourceCulture);
            }
        }
        
        public static string ImportFieldType_LocationCallNumber {
            get {
                return ResourceManager.GetString("ImportFieldType_LocationCallNumber", resourceCulture);
            }
        }
        
        public static string ImportFieldType_LocationElectronic {
            get {
                return ResourceManager.GetString("ImportFieldType_LocationElectronic", resourceCulture);
            }
        }
        
        public static string ImportFieldType_LocationLibrary {
            get {
                return ResourceManager.GetString("ImportFieldType_LocationLibrary", resourceCulture);
            }
        }
        
        public static string ImportFieldType_LocationNotes {
            get {
                return ResourceManager.GetString("ImportFieldType_LocationNotes", resourceCulture);
            }
        }
        
        public static string ImportFieldType_ModifiedBy {
            get {
                return ResourceManager.GetString("ImportFieldType_ModifiedBy", resourceCulture);
            }
        }
        
        public static string ImportFieldType_None {
            get {
                return ResourceManager.GetString("ImportFieldType_None", resourceCulture);
            }
        }
        
        public static string ImportFieldType_Notes {
            get {
                return ResourceManager.GetString("ImportFieldType_Notes", resourceCulture);
            }
        }
        
        public static string ImportFieldType_OriginalPublication {
            get {
                return ResourceManager.GetString("ImportFieldType_OriginalPublication", resourceCulture);
            }
        }
        
        public static string ImportFieldType_OthersInvolvedFirstName {
            get {
                return ResourceManager.GetString("ImportFieldType_OthersInvolvedFirstName", resourceCulture);
            }
        }
        
        public static string ImportFieldType_OthersInvolvedFullName {
            get {
                return ResourceManager.GetString("ImportFieldType_OthersInvolvedFullName", resourceCulture);
            }
        }
        
        public static string ImportFieldType_OthersInvolvedLastName {
            get {
                return ResourceManager.GetString("ImportFieldType_OthersInvolvedLastName", resourceCulture);
            }
        }
        
        public static string ImportFieldType_OthersInvolvedMiddleName {
            get {
                return ResourceManager.GetString("ImportFieldType_OthersInvolvedMiddleName", resourceCulture);
            }
        }
        
        public static string ImportFieldType_OthersInvolvedNotes {
            get {
                return ResourceManager.GetString("ImportFieldType_OthersInvolvedNotes", resourceCulture);
            }
        }
        
        public static string ImportFieldType_OthersInvolvedPrefix {
            get {
                return ResourceManager.GetString("ImportFieldType_OthersInvolvedPrefix", resourceCulture);
            }
        }
        
        public static string ImportFieldType_OthersInvolvedSuffix {
            get {
                return ResourceManager.GetString("ImportFieldType_OthersInvolvedSuffix", resourceCulture);
            }
        }
        
        public static string ImportFieldType_OthersInvolvedTitle {
            get {
                return ResourceManager.GetString("ImportFieldType_OthersInvolvedTitle", resourceCulture);
            }
        }
        
        public static string ImportFieldType_PageCount {
            get {
                return ResourceManager.GetString("ImportFieldType_PageCount", resourceCulture);
            }
        }
        
        public static string ImportFieldType_PageRangeNumberingType {
            get {
                return ResourceManager.GetString("ImportFieldType_PageRangeNumberingType", resourceCulture);
            }
        }
        
        public static string ImportFieldType_ParallelTitle {
            get {
                return ResourceManager.GetString("ImportFieldType_ParallelTitle", resourceCulture);
            }
        }
        
        public static string ImportFieldType_ParentReferenceCreatedBy {
            get {
                return ResourceManager.GetString("ImportFieldType_ParentReferenceCreatedBy", resourceCulture);
            }
        }
        
        public static string ImportFieldType_ParentReferenceEditorsFullName {
            get {
                return ResourceManager.GetString("ImportFieldType_ParentReferenceEditorsFullName", resourceCulture);
            }
        }
        
        public static string ImportFieldType_ParentReferenceID {
            get {
                return ResourceManager.GetString("ImportFieldType_ParentReferenceID", resourceCulture);
            }
        }
        
        public static string ImportFieldType_ParentReferenceIsbn {
            get {
                return ResourceManager.GetString("ImportFieldType_ParentReferenceIsbn", resourceCulture);
            }
        }
        
        public static string ImportFieldType_ParentReferenceModifiedBy {
            get {
                return ResourceManager.GetString("ImportFieldType_ParentReferenceModifiedBy", resourceCulture);
            }
        }
        
        public static string ImportFieldType_ParentReferencePlaceOfPublication {
            get {
                return ResourceManager.GetString("ImportFieldType_ParentReferencePlaceOfPublication", resourceCulture);
            }
        }
        
        public static string ImportFieldType_ParentReferencePublishers {
            get {
                return ResourceManager.GetString("ImportFieldType_ParentReferencePublishers", resourceCulture);
            }
        }
        
        public static string ImportFieldType_ParentReferenceSeriesTitle {
            get {
                return ResourceManager.GetString("ImportFieldType_ParentReferenceSeriesTitle", resourceCulture);
            }
        }
        
        public static string ImportFieldType_ParentReferenceTitle {
            get {
                return ResourceManager.GetString("ImportFieldType_ParentReferenceTitle", resourceCulture);
            }
        }
        
        public static string ImportFieldType_ParentReferenceVolume {
            get {
                return ResourceManager.GetString("ImportFieldType_ParentReferenceVolume", resourceCulture);
            }
        }
        
        public static string ImportFieldType_ParentReferenceYear {
            get {
                return ResourceManager.GetString("ImportFieldType_ParentReferenceYear", resourceCulture);
            }
        }
        
        public static string ImportFieldType_PeriodicalEIssn {
            get {
                return ResourceManager.GetString("ImportFieldType_PeriodicalEIssn", resourceCulture);
            }
        }
        
        public static string ImportFieldType_PeriodicalIssn {
            get {
                return ResourceManager.GetString("ImportFieldType_PeriodicalIssn", resourceCulture);
            }
        }
        
        public static string ImportFieldType_PeriodicalName {
            get {
                return ResourceManager.GetString("ImportFieldType_PeriodicalName", resourceCulture);
            }
        }
        
        public static string ImportFieldType_PeriodicalNotes {
            get {
                return ResourceManager.GetString("ImportFieldType_PeriodicalNotes", resourceCulture);
            }
        }
        
        public static string ImportFieldType_PeriodicalStandardAbbreviation {
            get {
                return ResourceManager.GetString("ImportFieldType_PeriodicalStandardAbbreviation", resourceCulture);
            }
        }
        
        public static string ImportFieldType_PeriodicalUserAbbreviation1 {
            get {
                return ResourceManager.GetString("ImportFieldType_PeriodicalUserAbbreviation1", resourceCulture);
            }
        }
        
        public static string ImportFieldType_PeriodicalUserAbbreviation2 {
            get {
                return ResourceManager.GetString("ImportFieldType_PeriodicalUserAbbreviation2", resourceCulture);
            }
        }
        
        public static string ImportFieldType_PmcId {
            get {
                return ResourceManager.GetString("ImportFieldType_PmcId", resourceCulture);
            }
        }
        
        public static string ImportFieldType_Price {
            get {
                return ResourceManager.GetString("ImportFieldType_Price", resourceCulture);
            }
        }
        
        public static string ImportFieldType_PrivateCollection {
            get {
                return ResourceManager.GetString("ImportFieldType_PrivateCollection", resourceCulture);
            }
        }
        
        public static string ImportFieldType_PrivateCollectionItemCallNumber {
            get {
                return ResourceManager.GetString("ImportFieldType_PrivateCollectionItemCallNumber", resourceCulture);
            }
        }
        
        public static string ImportFieldType_PrivateCollectionItemLocation {
            get {
                return ResourceManager.GetString("ImportFieldType_PrivateCollectionItemLocation", resourceCulture);
            }
        }
        
        public static string ImportFieldType_PrivateCollectionItemNotes {
            get {
                return ResourceManager.GetString("ImportFieldType_PrivateCollectionItemNotes", resourceCulture);
            }
        }
        
        public static string ImportFieldType_PubMedId {
            get {
                return ResourceManager.GetString("ImportFieldType_PubMedId", resourceCulture);
            }
        }
        
        public static string ImportFieldType_QuotationCategory {
            get {
                return ResourceManager.GetString("ImportFieldType_QuotationCategory", resourceCulture);
            }
        }
        
        public static string ImportFieldType_QuotationCoreStatement {
            get {
                return ResourceManager.GetString("ImportFieldType_QuotationCoreStatement", resourceCulture);
            }
        }
        
        public static string ImportFieldType_QuotationPageRange {
            get {
                return ResourceManager.GetString("ImportFieldType_QuotationPageRange", resourceCulture);
            }
        }
        
        public static string ImportFieldType_QuotationText {
            get {
                return ResourceManager.GetString("ImportFieldType_QuotationText", resourceCulture);
            }
        }
        
        public static string ImportFieldType_QuotationTextRtf {
            get {
                return ResourceManager.GetString("ImportFieldType_QuotationTextRtf", resourceCulture);
            }
        }
        
        public static string ImportFieldType_ReferenceType {
            get {
                return ResourceManager.GetString("ImportFieldType_ReferenceType", resourceCulture);
            }
        }
        
        public static string ImportFieldType_ReviewingReferenceID {
            get {
                return ResourceManager.GetString("ImportFieldType_ReviewingReferenceID", resourceCulture);
            }
        }
        
        public static string ImportFieldType_SetLabel1 {
            get {
                return ResourceManager.GetString("ImportFieldType_SetLabel1", resourceCulture);
            }
        }
        
        public static string ImportFieldType_SetLabel2 {
            get {
                return ResourceManager.GetString("ImportFieldType_SetLabel2", resourceCulture);
            }
        }
        
        public static string ImportFieldType_ShortTitle {
            get {
                return ResourceManager.GetString("ImportFieldType_ShortTitle", resourceCulture);
            }
        }
        
        public static string ImportFieldType_SourceOfBibliographicInformation {
            get {
                return ResourceManager.GetString("ImportFieldType_SourceOfBibliographicInformation", resourceCulture);
            }
        }
        
        public static string ImportFieldType_StartPage {
            get {
                return ResourceManager.GetString("ImportFieldType_StartPage", resourceCulture);
            }
        }
        
        public static string ImportFieldType_TableOfContents {
            get {
                return ResourceManager.GetString("ImportFieldType_TableOfContents", resourceCulture);
            }
        }
        
        public static string ImportFieldType_TableOfContentsRtf {
            get {
                return ResourceManager.GetString("ImportFieldType_TableOfContentsRtf", resourceCulture);
            }
        }
        
        public static string ImportFieldType_TaskDueDate {
            get {
                return ResourceManager.GetString("ImportFieldType_TaskDueDate", resourceCulture);
            }
        }
        
        public static string ImportFieldType_TaskImportance {
            get {
                return ResourceManager.GetString("ImportFieldType_TaskImportance", resourceCulture);
            }
        }
        
        public static string ImportFieldType_TaskNotes {
            get {
                return ResourceManager.GetString("ImportFieldType_TaskNotes", resourceCulture);
            }
        }
        
        public static string ImportFieldType_TaskState {
            get {
                return ResourceManager.GetString("ImportFieldType_TaskState", resourceCulture);
            }
        }
        
        public static string ImportFieldType_TaskType {
            get {
                return ResourceManager.GetString("ImportFieldType_TaskType", resourceCulture);
            }
        }
        
        public static string ImportFieldType_TextLinks {
            get {
                return ResourceManager.GetString("ImportFieldType_TextLinks", resourceCulture);
            }
        }
        
        public static string ImportFieldType_TitleInOtherLanguages {
            get {
                return ResourceManager.GetString("ImportFieldType_TitleInOtherLanguages", resourceCulture);
            }
        }
        
        public static string ImportFieldType_TranslatedTitle {
            get {
                return ResourceManager.GetString("ImportFieldType_TranslatedTitle", resourceCulture);
            }
        }
        
        public static string ImportFieldType_UniformTitle {
            get {
                return ResourceManager.GetString("ImportFieldType_UniformTitle", resourceCulture);
            }
        }
        
        public static string ImportGroupType_AdobeAcrobatFileImport {
            get {
                return ResourceManager.GetString("ImportGroupType_AdobeAcrobatFileImport", resourceCulture);
            }
        }
        
        public static string ImportGroupType_AIAssistant {
            get {
                return ResourceManager.GetString("ImportGroupType_AIAssistant", resourceCulture);
            }
        }
        
        public static string ImportGroupType_FileImport {
            get {
                return ResourceManager.GetString("ImportGroupType_FileImport", resourceCulture);
            }
        }
        
        public static string ImportGroupType_LookupFullTextWithAttachment {
            get {
                return ResourceManager.GetString("ImportGroupType_LookupFullTextWithAttachment", resourceCulture);
            }
        }
        
        public static string ImportGroupType_LookupFullTextWithUrl {
            get {
                return ResourceManager.GetString("ImportGroupType_LookupFullTextWithUrl", resourceCulture);
            }
        }
        
        public static string ImportGroupType_OnlineSearch {
            get {
                return ResourceManager.GetString("ImportGroupType_OnlineSearch", resourceCulture);
            }
        }
        
        public static string ImportGroupType_Picker {
            get {
                return ResourceManager.GetString("ImportGroupType_Picker", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_ArchiveMaterial {
            get {
                return ResourceManager.GetString("ImportReferenceType_ArchiveMaterial", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_AudioBook {
            get {
                return ResourceManager.GetString("ImportReferenceType_AudioBook", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_AudioOrVideoDocument {
            get {
                return ResourceManager.GetString("ImportReferenceType_AudioOrVideoDocument", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_Book {
            get {
                return ResourceManager.GetString("ImportReferenceType_Book", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_BookEdited {
            get {
                return ResourceManager.GetString("ImportReferenceType_BookEdited", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_Broadcast {
            get {
                return ResourceManager.GetString("ImportReferenceType_Broadcast", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_CollectedWorks {
            get {
                return ResourceManager.GetString("ImportReferenceType_CollectedWorks", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_ComputerProgram {
            get {
                return ResourceManager.GetString("ImportReferenceType_ComputerProgram", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_ConferenceProceedings {
            get {
                return ResourceManager.GetString("ImportReferenceType_ConferenceProceedings", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_ContributionInBookEdited {
            get {
                return ResourceManager.GetString("ImportReferenceType_ContributionInBookEdited", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_ContributionInCollectedWorks {
            get {
                return ResourceManager.GetString("ImportReferenceType_ContributionInCollectedWorks", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_ContributionInConferenceProceedings {
            get {
                return ResourceManager.GetString("ImportReferenceType_ContributionInConferenceProceedings", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_ContributionInLegalCommentary {
            get {
                return ResourceManager.GetString("ImportReferenceType_ContributionInLegalCommentary", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_ContributionInSpecialIssue {
            get {
                return ResourceManager.GetString("ImportReferenceType_ContributionInSpecialIssue", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_CourtDecision {
            get {
                return ResourceManager.GetString("ImportReferenceType_CourtDecision", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_File {
            get {
                return ResourceManager.GetString("ImportReferenceType_File", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_InternetDocument {
            get {
                return ResourceManager.GetString("ImportReferenceType_InternetDocument", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_InterviewMaterial {
            get {
                return ResourceManager.GetString("ImportReferenceType_InterviewMaterial", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_JournalArticle {
            get {
                return ResourceManager.GetString("ImportReferenceType_JournalArticle", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_Lecture {
            get {
                return ResourceManager.GetString("ImportReferenceType_Lecture", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_LegalCommentary {
            get {
                return ResourceManager.GetString("ImportReferenceType_LegalCommentary", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_Manuscript {
            get {
                return ResourceManager.GetString("ImportReferenceType_Manuscript", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_Map {
            get {
                return ResourceManager.GetString("ImportReferenceType_Map", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_Movie {
            get {
                return ResourceManager.GetString("ImportReferenceType_Movie", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_MusicAlbum {
            get {
                return ResourceManager.GetString("ImportReferenceType_MusicAlbum", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_MusicTrack {
            get {
                return ResourceManager.GetString("ImportReferenceType_MusicTrack", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_NewsAgencyReport {
            get {
                return ResourceManager.GetString("ImportReferenceType_NewsAgencyReport", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_NewspaperArticle {
            get {
                return ResourceManager.GetString("ImportReferenceType_NewspaperArticle", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_Patent {
            get {
                return ResourceManager.GetString("ImportReferenceType_Patent", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_PersonalCommunication {
            get {
                return ResourceManager.GetString("ImportReferenceType_PersonalCommunication", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_PressRelease {
            get {
                return ResourceManager.GetString("ImportReferenceType_PressRelease", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_RadioPlay {
            get {
                return ResourceManager.GetString("ImportReferenceType_RadioPlay", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_SpecialIssue {
            get {
                return ResourceManager.GetString("ImportReferenceType_SpecialIssue", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_Standard {
            get {
                return ResourceManager.GetString("ImportReferenceType_Standard", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_StatuteOrRegulation {
            get {
                return ResourceManager.GetString("ImportReferenceType_StatuteOrRegulation", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_Thesis {
            get {
                return ResourceManager.GetString("ImportReferenceType_Thesis", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_Unknown {
            get {
                return ResourceManager.GetString("ImportReferenceType_Unknown", resourceCulture);
            }
        }
        
        public static string ImportReferenceType_UnpublishedWork {
            get {
                return ResourceManager.GetString("ImportReferenceType_UnpublishedWork", resourceCulture);
            }
        }
        
        public static string IndentationType_FirstLine {
            get {
                return ResourceManager.GetString("IndentationType_FirstLine", resourceCulture);
            }
        }
        
        public static string IndentationType_Hanging {
            get {
                return ResourceManager.GetString("IndentationType_Hanging", resourceCulture);
            }
        }
        
        public static string IndentationType_None {
            get {
                return ResourceManager.GetString("IndentationType_None", resourceCulture);
            }
        }
        
        public static string InformationProviderType_CSA {
            get {
                return ResourceManager.GetString("InformationProviderType_CSA", resourceCulture);
            }
        }
        
        public static string InformationProviderType_DIMDI {
            get {
                return ResourceManager.GetString("InformationProviderType_DIMDI", resourceCulture);
            }
        }
        
        public static string InformationProviderType_EBSCO {
            get {
                return ResourceManager.GetString("InformationProviderType_EBSCO", resourceCulture);
            }
        }
        
        public static string InformationProviderType_Gale {
            get {
                return ResourceManager.GetString("InformationProviderType_Gale", resourceCulture);
            }
        }
        
        public static string InformationProviderType_Library {
            get {
                return ResourceManager.GetString("InformationProviderType_Library", resourceCulture);
            }
        }
        
        public static string InformationProviderType_None {
            get {
                return ResourceManager.GetString("InformationProviderType_None", resourceCulture);
            }
        }
        
        public static string InformationProviderType_OCLC {
            get {
                return ResourceManager.GetString("InformationProviderType_OCLC", resourceCulture);
            }
        }
        
        public static string InformationProviderType_OvidSP {
            get {
                return ResourceManager.GetString("InformationProviderType_OvidSP", resourceCulture);
            }
        }
        
        public static string InformationProviderType_ProQuest {
            get {
                return ResourceManager.GetString("InformationProviderType_ProQuest", resourceCulture);
            }
        }
        
        public static string InformationProviderType_SilverPlatter {
            get {
                return ResourceManager.GetString("InformationProviderType_SilverPlatter", resourceCulture);
            }
        }
        
        public static string InformationProviderType_ThomsonReuters {
            get {
                return ResourceManager.GetString("InformationProviderType_ThomsonReuters", resourceCulture);
            }
        }
        
        public static string InformationProviderType_WilsonWeb {
            get {
                return ResourceManager.GetString("InformationProviderType_WilsonWeb", resourceCulture);
            }
        }
        
        public static string KnowledgeItemCompositionReferenceHandling_FullFormatAuto {
            get {
                return ResourceManager.GetString("KnowledgeItemCompositionReferenceHandling_FullFormatAuto", resourceCulture);
            }
        }
        
        public static string KnowledgeItemCompositionReferenceHandling_FullFormatWithFootnotes {
            get {
                return ResourceManager.GetString("KnowledgeItemCompositionReferenceHandling_FullFormatWithFootnotes", resourceCulture);
            }
        }
        
        public static string KnowledgeItemCompositionReferenceHandling_FullFormatWithInTextCitations {
            get {
                return ResourceManager.GetString("KnowledgeItemCompositionReferenceHandling_FullFormatWithInTextCitations", resourceCulture);
            }
        }
        
        public static string KnowledgeItemCompositionReferenceHandling_InsertPlaceholderAsFootnote {
            get {
                return ResourceManager.GetString("KnowledgeItemCompositionReferenceHandling_InsertPlaceholderAsFootnote", resourceCulture);
            }
        }
        
        public static string KnowledgeItemCompositionReferenceHandling_InsertPlaceholderAuto {
            get {
                return ResourceManager.GetString("KnowledgeItemCompositionReferenceHandling_InsertPlaceholderAuto", resourceCulture);
            }
        }
        
        public static string KnowledgeItemCompositionReferenceHandling_InsertPlaceholderInText {
            get {
                return ResourceManager.GetString("KnowledgeItemCompositionReferenceHandling_InsertPlaceholderInText", resourceCulture);
            }
        }
        
        public static string KnowledgeItemCompositionReferenceHandling_InsertShortTitle {
            get {
                return ResourceManager.GetString("KnowledgeItemCompositionReferenceHandling_InsertShortTitle", resourceCulture);
            }
        }
        
        public static string KnowledgeItemCompositionReferenceHandling_OmitReference {
            get {
                return ResourceManager.GetString("KnowledgeItemCompositionReferenceHandling_OmitReference", resourceCulture);
            }
        }
        
        public static string KnowledgeItemCompositionReferenceHandling_ReferencePlaceholder {
            get {
                return ResourceManager.GetString("KnowledgeItemCompositionReferenceHandling_ReferencePlaceholder", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFilterTypeInternal_All {
            get {
                return ResourceManager.GetString("KnowledgeItemFilterTypeInternal_All", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFilterTypeInternal_Category {
            get {
                return ResourceManager.GetString("KnowledgeItemFilterTypeInternal_Category", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFilterTypeInternal_CategoryAndSubcategories {
            get {
                return ResourceManager.GetString("KnowledgeItemFilterTypeInternal_CategoryAndSubcategories", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFilterTypeInternal_ExcludeKnowledgeItems {
            get {
                return ResourceManager.GetString("KnowledgeItemFilterTypeInternal_ExcludeKnowledgeItems", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFilterTypeInternal_ExcludeKnowledgeItems_Singular {
            get {
                return ResourceManager.GetString("KnowledgeItemFilterTypeInternal_ExcludeKnowledgeItems_Singular", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFilterTypeInternal_Group {
            get {
                return ResourceManager.GetString("KnowledgeItemFilterTypeInternal_Group", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFilterTypeInternal_Keyword {
            get {
                return ResourceManager.GetString("KnowledgeItemFilterTypeInternal_Keyword", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFilterTypeInternal_KnowledgeItemsInPublication {
            get {
                return ResourceManager.GetString("KnowledgeItemFilterTypeInternal_KnowledgeItemsInPublication", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFilterTypeInternal_KnowledgeItemsWithNoCategory {
            get {
                return ResourceManager.GetString("KnowledgeItemFilterTypeInternal_KnowledgeItemsWithNoCategory", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFilterTypeInternal_KnowledgeItemsWithNoGroup {
            get {
                return ResourceManager.GetString("KnowledgeItemFilterTypeInternal_KnowledgeItemsWithNoGroup", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFilterTypeInternal_KnowledgeItemsWithNoKeyword {
            get {
                return ResourceManager.GetString("KnowledgeItemFilterTypeInternal_KnowledgeItemsWithNoKeyword", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFilterTypeInternal_KnowledgeItemType {
            get {
                return ResourceManager.GetString("KnowledgeItemFilterTypeInternal_KnowledgeItemType", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFilterTypeInternal_Other {
            get {
                return ResourceManager.GetString("KnowledgeItemFilterTypeInternal_Other", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFilterTypeInternal_Periodical {
            get {
                return ResourceManager.GetString("KnowledgeItemFilterTypeInternal_Periodical", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFilterTypeInternal_Person {
            get {
                return ResourceManager.GetString("KnowledgeItemFilterTypeInternal_Person", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFilterTypeInternal_Quotations {
            get {
                return ResourceManager.GetString("KnowledgeItemFilterTypeInternal_Quotations", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFilterTypeInternal_QuotationType {
            get {
                return ResourceManager.GetString("KnowledgeItemFilterTypeInternal_QuotationType", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFilterTypeInternal_SavedSearch {
            get {
                return ResourceManager.GetString("KnowledgeItemFilterTypeInternal_SavedSearch", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFilterTypeInternal_SelectedKnowledgeItems {
            get {
                return ResourceManager.GetString("KnowledgeItemFilterTypeInternal_SelectedKnowledgeItems", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFilterTypeInternal_SeriesTitle {
            get {
                return ResourceManager.GetString("KnowledgeItemFilterTypeInternal_SeriesTitle", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFilterTypeInternal_Thoughts {
            get {
                return ResourceManager.GetString("KnowledgeItemFilterTypeInternal_Thoughts", resourceCulture);
            }
        }
        
        public static string KnowledgeItemType_File {
            get {
                return ResourceManager.GetString("KnowledgeItemType_File", resourceCulture);
            }
        }
        
        public static string KnowledgeItemType_Subheading {
            get {
                return ResourceManager.GetString("KnowledgeItemType_Subheading", resourceCulture);
            }
        }
        
        public static string KnowledgeItemType_Text {
            get {
                return ResourceManager.GetString("KnowledgeItemType_Text", resourceCulture);
            }
        }
        
        public static string KnowledgeKeywordEditorRowType_AllEntries {
            get {
                return ResourceManager.GetString("KnowledgeKeywordEditorRowType_AllEntries", resourceCulture);
            }
        }
        
        public static string KnowledgeKeywordEditorRowType_EntriesWithNoKeyword {
            get {
                return ResourceManager.GetString("KnowledgeKeywordEditorRowType_EntriesWithNoKeyword", resourceCulture);
            }
        }
        
        public static string KnownTaskName_Borrow {
            get {
                return ResourceManager.GetString("KnownTaskName_Borrow", resourceCulture);
            }
        }
        
        public static string KnownTaskName_BuyOrOrder {
            get {
                return ResourceManager.GetString("KnownTaskName_BuyOrOrder", resourceCulture);
            }
        }
        
        public static string KnownTaskName_Discuss {
            get {
                return ResourceManager.GetString("KnownTaskName_Discuss", resourceCulture);
            }
        }
        
        public static string KnownTaskName_EnterLocations {
            get {
                return ResourceManager.GetString("KnownTaskName_EnterLocations", resourceCulture);
            }
        }
        
        public static string KnownTaskName_ExamineAndAssess {
            get {
                return ResourceManager.GetString("KnownTaskName_ExamineAndAssess", resourceCulture);
            }
        }
        
        public static string KnownTaskName_ExcerptQuotations {
            get {
                return ResourceManager.GetString("KnownTaskName_ExcerptQuotations", resourceCulture);
            }
        }
        
        public static string KnownTaskName_GoThroughBibliography {
            get {
                return ResourceManager.GetString("KnownTaskName_GoThroughBibliography", resourceCulture);
            }
        }
        
        public static string KnownTaskName_Other {
            get {
                return ResourceManager.GetString("KnownTaskName_Other", resourceCulture);
            }
        }
        
        public static string KnownTaskName_Photocopy {
            get {
                return ResourceManager.GetString("KnownTaskName_Photocopy", resourceCulture);
            }
        }
        
        public static string KnownTaskName_Read {
            get {
                return ResourceManager.GetString("KnownTaskName_Read", resourceCulture);
            }
        }
        
        public static string KnownTaskName_Recall {
            get {
                return ResourceManager.GetString("KnownTaskName_Recall", resourceCulture);
            }
        }
        
        public static string KnownTaskName_Return {
            get {
                return ResourceManager.GetString("KnownTaskName_Return", resourceCulture);
            }
        }
        
        public static string KnownTaskName_VerifyBibliographicInformation {
            get {
                return ResourceManager.GetString("KnownTaskName_VerifyBibliographicInformation", resourceCulture);
            }
        }
        
        public static string KnownTaskName_WriteOrEditAbstract {
            get {
                return ResourceManager.GetString("KnownTaskName_WriteOrEditAbstract", resourceCulture);
            }
        }
        
        public static string LaTeXEditor_LEd {
            get {
                return ResourceManager.GetString("LaTeXEditor_LEd", resourceCulture);
            }
        }
        
        public static string LaTeXEditor_LibreWriter {
            get {
                return ResourceManager.GetString("LaTeXEditor_LibreWriter", resourceCulture);
            }
        }
        
        public static string LaTeXEditor_LyX {
            get {
                return ResourceManager.GetString("LaTeXEditor_LyX", resourceCulture);
            }
        }
        
        public static string LaTeXEditor_None {
            get {
                return ResourceManager.GetString("LaTeXEditor_None", resourceCulture);
            }
        }
        
        public static string LaTeXEditor_None2 {
            get {
                return ResourceManager.GetString("LaTeXEditor_None2", resourceCulture);
            }
        }
        
        public static string LaTeXEditor_TeXMaker {
            get {
                return ResourceManager.GetString("LaTeXEditor_TeXMaker", resourceCulture);
            }
        }
        
        public static string LaTeXEditor_TeXnicCenter {
            get {
                return ResourceManager.GetString("LaTeXEditor_TeXnicCenter", resourceCulture);
            }
        }
        
        public static string LaTeXEditor_TeXstudio {
            get {
                return ResourceManager.GetString("LaTeXEditor_TeXstudio", resourceCulture);
            }
        }
        
        public static string LaTeXEditor_TeXworks {
            get {
                return ResourceManager.GetString("LaTeXEditor_TeXworks", resourceCulture);
            }
        }
        
        public static string LaTeXEditor_WinEdt {
            get {
                return ResourceManager.GetString("LaTeXEditor_WinEdt", resourceCulture);
            }
        }
        
        public static string LaTeXEditor_WinShell {
            get {
                return ResourceManager.GetString("LaTeXEditor_WinShell", resourceCulture);
            }
        }
        
        public static string LaTeXEditor_WinTeX {
            get {
                return ResourceManager.GetString("LaTeXEditor_WinTeX", resourceCulture);
            }
        }
        
        public static string Language_English {
            get {
                return ResourceManager.GetString("Language_English", resourceCulture);
            }
        }
        
        public static string Language_French {
            get {
                return ResourceManager.GetString("Language_French", resourceCulture);
            }
        }
        
        public static string Language_German {
            get {
                return ResourceManager.GetString("Language_German", resourceCulture);
            }
        }
        
        public static string Language_Italian {
            get {
                return ResourceManager.GetString("Language_Italian", resourceCulture);
            }
        }
        
        public static string Language_Japanese {
            get {
                return ResourceManager.GetString("Language_Japanese", resourceCulture);
            }
        }
        
        public static string Language_Polish {
            get {
                return ResourceManager.GetString("Language_Polish", resourceCulture);
            }
        }
        
        public static string Language_Portuguese {
            get {
                return ResourceManager.GetString("Language_Portuguese", resourceCulture);
            }
        }
        
        public static string Language_Spanish {
            get {
                return ResourceManager.GetString("Language_Spanish", resourceCulture);
            }
        }
        
        public static string LicenseType_Free {
            get {
                return ResourceManager.GetString("LicenseType_Free", resourceCulture);
            }
        }
        
        public static string LicenseType_Pro {
            get {
                return ResourceManager.GetString("LicenseType_Pro", resourceCulture);
            }
        }
        
        public static string LineSpacingType_Double {
            get {
                return ResourceManager.GetString("LineSpacingType_Double", resourceCulture);
            }
        }
        
        public static string LineSpacingType_Minimum {
            get {
                return ResourceManager.GetString("LineSpacingType_Minimum", resourceCulture);
            }
        }
        
        public static string LineSpacingType_Multiple {
            get {
                return ResourceManager.GetString("LineSpacingType_Multiple", resourceCulture);
            }
        }
        
        public static string LineSpacingType_One {
            get {
                return ResourceManager.GetString("LineSpacingType_One", resourceCulture);
            }
        }
        
        public static string LineSpacingType_OneAndHalf {
            get {
                return ResourceManager.GetString("LineSpacingType_OneAndHalf", resourceCulture);
            }
        }
        
        public static string LineSpacingType_Precise {
            get {
                return ResourceManager.GetString("LineSpacingType_Precise", resourceCulture);
            }
        }
        
        public static string LinkedResourceType_AbsoluteFileUri {
            get {
                return ResourceManager.GetString("LinkedResourceType_AbsoluteFileUri", resourceCulture);
            }
        }
        
        public static string LinkedResourceType_AttachmentAttaching {
            get {
                return ResourceManager.GetString("LinkedResourceType_AttachmentAttaching", resourceCulture);
            }
        }
        
        public static string LinkedResourceType_AttachmentFile {
            get {
                return ResourceManager.GetString("LinkedResourceType_AttachmentFile", resourceCulture);
            }
        }
        
        public static string LinkedResourceType_AttachmentRemote {
            get {
                return ResourceManager.GetString("LinkedResourceType_AttachmentRemote", resourceCulture);
            }
        }
        
        public static string LinkedResourceType_AttachmentWaitingForServerTransaction {
            get {
                return ResourceManager.GetString("LinkedResourceType_AttachmentWaitingForServerTransaction", resourceCulture);
            }
        }
        
        public static string LinkedResourceType_Empty {
            get {
                return ResourceManager.GetString("LinkedResourceType_Empty", resourceCulture);
            }
        }
        
        public static string LinkedResourceType_Error {
            get {
                return ResourceManager.GetString("LinkedResourceType_Error", resourceCulture);
            }
        }
        
        public static string LinkedResourceType_NotAnUri {
            get {
                return ResourceManager.GetString("LinkedResourceType_NotAnUri", resourceCulture);
            }
        }
        
        public static string LinkedResourceType_RelativeFileUri {
            get {
                return ResourceManager.GetString("LinkedResourceType_RelativeFileUri", resourceCulture);
            }
        }
        
        public static string LinkedResourceType_RemoteAttachmentUri {
            get {
                return ResourceManager.GetString("LinkedResourceType_RemoteAttachmentUri", resourceCulture);
            }
        }
        
        public static string LinkedResourceType_RemoteUri {
            get {
                return ResourceManager.GetString("LinkedResourceType_RemoteUri", resourceCulture);
            }
        }
        
        public static string ListSortDirection_Ascending {
            get {
                return ResourceManager.GetString("ListSortDirection_Ascending", resourceCulture);
            }
        }
        
        public static string ListSortDirection_Descending {
            get {
                return ResourceManager.GetString("ListSortDirection_Descending", resourceCulture);
            }
        }
        
        public static string LOBExceptionType_OnlineOrderNotPossibleNoInternetConnection {
            get {
                return ResourceManager.GetString("LOBExceptionType_OnlineOrderNotPossibleNoInternetConnection", resourceCulture);
            }
        }
        
        public static string LOBExceptionType_OnlineOrderNotPossibleNoIsbn {
            get {
                return ResourceManager.GetString("LOBExceptionType_OnlineOrderNotPossibleNoIsbn", resourceCulture);
            }
        }
        
        public static string LOBExceptionType_OnlineOrderNotPossibleNotAvailable {
            get {
                return ResourceManager.GetString("LOBExceptionType_OnlineOrderNotPossibleNotAvailable", resourceCulture);
            }
        }
        
        public static string LOBExceptionType_ReferenceInfoNotPossibleNoInternetConnection {
            get {
                return ResourceManager.GetString("LOBExceptionType_ReferenceInfoNotPossibleNoInternetConnection", resourceCulture);
            }
        }
        
        public static string LOBExceptionType_ReferenceInfoNotPossibleNoIsbn {
            get {
                return ResourceManager.GetString("LOBExceptionType_ReferenceInfoNotPossibleNoIsbn", resourceCulture);
            }
        }
        
        public static string LOBExceptionType_ReferenceInfoNotPossibleNotAvailable {
            get {
                return ResourceManager.GetString("LOBExceptionType_ReferenceInfoNotPossibleNotAvailable", resourceCulture);
            }
        }
        
        public static string MainFormWorkspace_AiAssistant {
            get {
                return ResourceManager.GetString("MainFormWorkspace_AiAssistant", resourceCulture);
            }
        }
        
        public static string MainFormWorkspace_AiPaperSearch {
            get {
                return ResourceManager.GetString("MainFormWorkspace_AiPaperSearch", resourceCulture);
            }
        }
        
        public static string MainFormWorkspace_Knowledge {
            get {
                return ResourceManager.GetString("MainFormWorkspace_Knowledge", resourceCulture);
            }
        }
        
        public static string MainFormWorkspace_KnowledgeOrganizer {
            get {
                return ResourceManager.GetString("MainFormWorkspace_KnowledgeOrganizer", resourceCulture);
            }
        }
        
        public static string MainFormWorkspace_ReferenceEditor {
            get {
                return ResourceManager.GetString("MainFormWorkspace_ReferenceEditor", resourceCulture);
            }
        }
        
        public static string MainFormWorkspace_References {
            get {
                return ResourceManager.GetString("MainFormWorkspace_References", resourceCulture);
            }
        }
        
        public static string MainFormWorkspace_TaskPlanner {
            get {
                return ResourceManager.GetString("MainFormWorkspace_TaskPlanner", resourceCulture);
            }
        }
        
        public static string MainFormWorkspace_Tasks {
            get {
                return ResourceManager.GetString("MainFormWorkspace_Tasks", resourceCulture);
            }
        }
        
        public static string MiddleNameFormatInfo_AbbreviationString {
            get {
                return ResourceManager.GetString("MiddleNameFormatInfo_AbbreviationString", resourceCulture);
            }
        }
        
        public static string MiddleNameFormatInfo_IsAbbreviated {
            get {
                return ResourceManager.GetString("MiddleNameFormatInfo_IsAbbreviated", resourceCulture);
            }
        }
        
        public static string MiddleNameFormatInfo_MiddleNameUsage {
            get {
                return ResourceManager.GetString("MiddleNameFormatInfo_MiddleNameUsage", resourceCulture);
            }
        }
        
        public static string MiddleNameFormatInfo_Separator {
            get {
                return ResourceManager.GetString("MiddleNameFormatInfo_Separator", resourceCulture);
            }
        }
        
        public static string MiddleNameUsage_All {
            get {
                return ResourceManager.GetString("MiddleNameUsage_All", resourceCulture);
            }
        }
        
        public static string MiddleNameUsage_FirstOnly {
            get {
                return ResourceManager.GetString("MiddleNameUsage_FirstOnly", resourceCulture);
            }
        }
        
        public static string MiddleNameUsage_None {
            get {
                return ResourceManager.GetString("MiddleNameUsage_None", resourceCulture);
            }
        }
        
        public static string ModificationInfoMeasurementUnit_Day {
            get {
                return ResourceManager.GetString("ModificationInfoMeasurementUnit_Day", resourceCulture);
            }
        }
        
        public static string ModificationInfoMeasurementUnit_Days {
            get {
                return ResourceManager.GetString("ModificationInfoMeasurementUnit_Days", resourceCulture);
            }
        }
        
        public static string ModificationInfoMeasurementUnit_Hour {
            get {
                return ResourceManager.GetString("ModificationInfoMeasurementUnit_Hour", resourceCulture);
            }
        }
        
        public static string ModificationInfoMeasurementUnit_Hours {
            get {
                return ResourceManager.GetString("ModificationInfoMeasurementUnit_Hours", resourceCulture);
            }
        }
        
        public static string ModificationInfoMeasurementUnit_Minute {
            get {
                return ResourceManager.GetString("ModificationInfoMeasurementUnit_Minute", resourceCulture);
            }
        }
        
        public static string ModificationInfoMeasurementUnit_Minutes {
            get {
                return ResourceManager.GetString("ModificationInfoMeasurementUnit_Minutes", resourceCulture);
            }
        }
        
        public static string ModificationInfoMeasurementUnit_Month {
            get {
                return ResourceManager.GetString("ModificationInfoMeasurementUnit_Month", resourceCulture);
            }
        }
        
        public static string ModificationInfoMeasurementUnit_Months {
            get {
                return ResourceManager.GetString("ModificationInfoMeasurementUnit_Months", resourceCulture);
            }
        }
        
        public static string ModificationInfoMeasurementUnit_Week {
            get {
                return ResourceManager.GetString("ModificationInfoMeasurementUnit_Week", resourceCulture);
            }
        }
        
        public static string ModificationInfoMeasurementUnit_Weeks {
            get {
                return ResourceManager.GetString("ModificationInfoMeasurementUnit_Weeks", resourceCulture);
            }
        }
        
        public static string NameFormat_Abbreviated {
            get {
                return ResourceManager.GetString("NameFormat_Abbreviated", resourceCulture);
            }
        }
        
        public static string NameFormat_AbbreviatedCompact {
            get {
                return ResourceManager.GetString("NameFormat_AbbreviatedCompact", resourceCulture);
            }
        }
        
        public static string NameFormat_AbbreviatedNoPeriod {
            get {
                return ResourceManager.GetString("NameFormat_AbbreviatedNoPeriod", resourceCulture);
            }
        }
        
        public static string NameFormat_Compact {
            get {
                return ResourceManager.GetString("NameFormat_Compact", resourceCulture);
            }
        }
        
        public static string NameFormat_Full {
            get {
                return ResourceManager.GetString("NameFormat_Full", resourceCulture);
            }
        }
        
        public static string NumberingType_Column {
            get {
                return ResourceManager.GetString("NumberingType_Column", resourceCulture);
            }
        }
        
        public static string NumberingType_Margin {
            get {
                return ResourceManager.GetString("NumberingType_Margin", resourceCulture);
            }
        }
        
        public static string NumberingType_Other {
            get {
                return ResourceManager.GetString("NumberingType_Other", resourceCulture);
            }
        }
        
        public static string NumberingType_Page {
            get {
                return ResourceManager.GetString("NumberingType_Page", resourceCulture);
            }
        }
        
        public static string NumberingType_Paragraph {
            get {
                return ResourceManager.GetString("NumberingType_Paragraph", resourceCulture);
            }
        }
        
        public static string NumeralSystem_Arabic {
            get {
                return ResourceManager.GetString("NumeralSystem_Arabic", resourceCulture);
            }
        }
        
        public static string NumeralSystem_Default {
            get {
                return ResourceManager.GetString("NumeralSystem_Default", resourceCulture);
            }
        }
        
        public static string NumeralSystem_LetterLowerCase {
            get {
                return ResourceManager.GetString("NumeralSystem_LetterLowerCase", resourceCulture);
            }
        }
        
        public static string NumeralSystem_LetterUpperCase {
            get {
                return ResourceManager.GetString("NumeralSystem_LetterUpperCase", resourceCulture);
            }
        }
        
        public static string NumeralSystem_None {
            get {
                return ResourceManager.GetString("NumeralSystem_None", resourceCulture);
            }
        }
        
        public static string NumeralSystem_Omit {
            get {
                return ResourceManager.GetString("NumeralSystem_Omit", resourceCulture);
            }
        }
        
        public static string NumeralSystem_RomanLowerCase {
            get {
                return ResourceManager.GetString("NumeralSystem_RomanLowerCase", resourceCulture);
            }
        }
        
        public static string NumeralSystem_RomanUpperCase {
            get {
                return ResourceManager.GetString("NumeralSystem_RomanUpperCase", resourceCulture);
            }
        }
        
        public static string OpenUrlMetaTagType_Atitle {
            get {
                return ResourceManager.GetString("OpenUrlMetaTagType_Atitle", resourceCulture);
            }
        }
        
        public static string OpenUrlMetaTagType_Aufirst {
            get {
                return ResourceManager.GetString("OpenUrlMetaTagType_Aufirst", resourceCulture);
            }
        }
        
        public static string OpenUrlMetaTagType_Aulast {
            get {
                return ResourceManager.GetString("OpenUrlMetaTagType_Aulast", resourceCulture);
            }
        }
        
        public static string OpenUrlMetaTagType_Date {
            get {
                return ResourceManager.GetString("OpenUrlMetaTagType_Date", resourceCulture);
            }
        }
        
        public static string OpenUrlMetaTagType_Epage {
            get {
                return ResourceManager.GetString("OpenUrlMetaTagType_Epage", resourceCulture);
            }
        }
        
        public static string OpenUrlMetaTagType_Genre {
            get {
                return ResourceManager.GetString("OpenUrlMetaTagType_Genre", resourceCulture);
            }
        }
        
        public static string OpenUrlMetaTagType_Isbn {
            get {
                return ResourceManager.GetString("OpenUrlMetaTagType_Isbn", resourceCulture);
            }
        }
        
        public static string OpenUrlMetaTagType_Issn {
            get {
                return ResourceManager.GetString("OpenUrlMetaTagType_Issn", resourceCulture);
            }
        }
        
        public static string OpenUrlMetaTagType_Issue {
            get {
                return ResourceManager.GetString("OpenUrlMetaTagType_Issue", resourceCulture);
            }
        }
        
        public static string OpenUrlMetaTagType_jtitle {
            get {
                return ResourceManager.GetString("OpenUrlMetaTagType_jtitle", resourceCulture);
            }
        }
        
        public static string OpenUrlMetaTagType_Pages {
            get {
                return ResourceManager.GetString("OpenUrlMetaTagType_Pages", resourceCulture);
            }
        }
        
        public static string OpenUrlMetaTagType_Spage {
            get {
                return ResourceManager.GetString("OpenUrlMetaTagType_Spage", resourceCulture);
            }
        }
        
        public static string OpenUrlMetaTagType_Stitle {
            get {
                return ResourceManager.GetString("OpenUrlMetaTagType_Stitle", resourceCulture);
            }
        }
        
        public static string OpenUrlMetaTagType_Title {
            get {
                return ResourceManager.GetString("OpenUrlMetaTagType_Title", resourceCulture);
            }
        }
        
        public static string OpenUrlMetaTagType_Volume {
            get {
                return ResourceManager.GetString("OpenUrlMetaTagType_Volume", resourceCulture);
            }
        }
        
        public static string OptimizeForSlowDatabaseAccess_Always {
            get {
                return ResourceManager.GetString("OptimizeForSlowDatabaseAccess_Always", resourceCulture);
            }
        }
        
        public static string OptimizeForSlowDatabaseAccess_Auto {
            get {
                return ResourceManager.GetString("OptimizeForSlowDatabaseAccess_Auto", resourceCulture);
            }
        }
        
        public static string OptimizeForSlowDatabaseAccess_Never {
            get {
                return ResourceManager.GetString("OptimizeForSlowDatabaseAccess_Never", resourceCulture);
            }
        }
        
        public static string OrganizationNameOrder_AbbreviationName {
            get {
                return ResourceManager.GetString("OrganizationNameOrder_AbbreviationName", resourceCulture);
            }
        }
        
        public static string OrganizationNameOrder_AbbreviationOnly {
            get {
                return ResourceManager.GetString("OrganizationNameOrder_AbbreviationOnly", resourceCulture);
            }
        }
        
        public static string OrganizationNameOrder_NameAbbreviation {
            get {
                return ResourceManager.GetString("OrganizationNameOrder_NameAbbreviation", resourceCulture);
            }
        }
        
        public static string OrganizationNameOrder_NameOnly {
            get {
                return ResourceManager.GetString("OrganizationNameOrder_NameOnly", resourceCulture);
            }
        }
        
        public static string Pagination_Annually {
            get {
                return ResourceManager.GetString("Pagination_Annually", resourceCulture);
            }
        }
        
        public static string Pagination_InFascicles {
            get {
                return ResourceManager.GetString("Pagination_InFascicles", resourceCulture);
            }
        }
        
        public static string Pagination_Unknown {
            get {
                return ResourceManager.GetString("Pagination_Unknown", resourceCulture);
            }
        }
        
        public static string PasswordStrength_Medium {
            get {
                return ResourceManager.GetString("PasswordStrength_Medium", resourceCulture);
            }
        }
        
        public static string PasswordStrength_None {
            get {
                return ResourceManager.GetString("PasswordStrength_None", resourceCulture);
            }
        }
        
        public static string PasswordStrength_Strong {
            get {
                return ResourceManager.GetString("PasswordStrength_Strong", resourceCulture);
            }
        }
        
        public static string PasswordStrength_Weak {
            get {
                return ResourceManager.GetString("PasswordStrength_Weak", resourceCulture);
            }
        }
        
        public static string PdfExportSelection_ActiveReferencePdfs {
            get {
                return ResourceManager.GetString("PdfExportSelection_ActiveReferencePdfs", resourceCulture);
            }
        }
        
        public static string PdfExportSelection_AllReferencesPdfs {
            get {
                return ResourceManager.GetString("PdfExportSelection_AllReferencesPdfs", resourceCulture);
            }
        }
        
        public static string PdfExportSelection_FilteredReferencesPdfs {
            get {
                return ResourceManager.GetString("PdfExportSelection_FilteredReferencesPdfs", resourceCulture);
            }
        }
        
        public static string PdfExportSelection_PreviewPdf {
            get {
                return ResourceManager.GetString("PdfExportSelection_PreviewPdf", resourceCulture);
            }
        }
        
        public static string PdfExportSelection_SelectedReferencesPdfs {
            get {
                return ResourceManager.GetString("PdfExportSelection_SelectedReferencesPdfs", resourceCulture);
            }
        }
        
        public static string PeriodicalNameUsage_Name {
            get {
                return ResourceManager.GetString("PeriodicalNameUsage_Name", resourceCulture);
            }
        }
        
        public static string PeriodicalNameUsage_StandardAbbreviation {
            get {
                return ResourceManager.GetString("PeriodicalNameUsage_StandardAbbreviation", resourceCulture);
            }
        }
        
        public static string PeriodicalNameUsage_UserAbbreviation1 {
            get {
                return ResourceManager.GetString("PeriodicalNameUsage_UserAbbreviation1", resourceCulture);
            }
        }
        
        public static string PeriodicalNameUsage_UserAbbreviation2 {
            get {
                return ResourceManager.GetString("PeriodicalNameUsage_UserAbbreviation2", resourceCulture);
            }
        }
        
        public static string PersonNameOrder_FirstNameLastName {
            get {
                return ResourceManager.GetString("PersonNameOrder_FirstNameLastName", resourceCulture);
            }
        }
        
        public static string PersonNameOrder_LastNameFirstName {
            get {
                return ResourceManager.GetString("PersonNameOrder_LastNameFirstName", resourceCulture);
            }
        }
        
        public static string PersonNameOrder_LastNameFirstNameCompact {
            get {
                return ResourceManager.GetString("PersonNameOrder_LastNameFirstNameCompact", resourceCulture);
            }
        }
        
        public static string PersonNameOrder_LastNameOnly {
            get {
                return ResourceManager.GetString("PersonNameOrder_LastNameOnly", resourceCulture);
            }
        }
        
        public static string PersonNameSequence_FirstnameLastname {
            get {
                return ResourceManager.GetString("PersonNameSequence_FirstnameLastname", resourceCulture);
            }
        }
        
        public static string PersonNameSequence_LastnameFirstnameWithComma {
            get {
                return ResourceManager.GetString("PersonNameSequence_LastnameFirstnameWithComma", resourceCulture);
            }
        }
        
        public static string PersonNameSequence_LastnameFirstnameWithoutComma {
            get {
                return ResourceManager.GetString("PersonNameSequence_LastnameFirstnameWithoutComma", resourceCulture);
            }
        }
        
        public static string PersonNameSequence_None {
            get {
                return ResourceManager.GetString("PersonNameSequence_None", resourceCulture);
            }
        }
        
        public static string PlaceholderEntryOption_None {
            get {
                return ResourceManager.GetString("PlaceholderEntryOption_None", resourceCulture);
            }
        }
        
        public static string PlaceholderEntryOption_Option1 {
            get {
                return ResourceManager.GetString("PlaceholderEntryOption_Option1", resourceCulture);
            }
        }
        
        public static string PlaceholderEntryOption_Option2 {
            get {
                return ResourceManager.GetString("PlaceholderEntryOption_Option2", resourceCulture);
            }
        }
        
        public static string PlaceholderEntryOption_Option3 {
            get {
                return ResourceManager.GetString("PlaceholderEntryOption_Option3", resourceCulture);
            }
        }
        
        public static string ProjectDbPermission_None {
            get {
                return ResourceManager.GetString("ProjectDbPermission_None", resourceCulture);
            }
        }
        
        public static string ProjectDbPermission_Read {
            get {
                return ResourceManager.GetString("ProjectDbPermission_Read", resourceCulture);
            }
        }
        
        public static string ProjectDbPermission_Unknown {
            get {
                return ResourceManager.GetString("ProjectDbPermission_Unknown", resourceCulture);
            }
        }
        
        public static string ProjectDbPermission_Write {
            get {
                return ResourceManager.GetString("ProjectDbPermission_Write", resourceCulture);
            }
        }
        
        public static string ProjectRoleType_Author {
            get {
                return ResourceManager.GetString("ProjectRoleType_Author", resourceCulture);
            }
        }
        
        public static string ProjectRoleType_Manager {
            get {
                return ResourceManager.GetString("ProjectRoleType_Manager", resourceCulture);
            }
        }
        
        public static string ProjectRoleType_Owner {
            get {
                return ResourceManager.GetString("ProjectRoleType_Owner", resourceCulture);
            }
        }
        
        public static string ProjectRoleType_Reader {
            get {
                return ResourceManager.GetString("ProjectRoleType_Reader", resourceCulture);
            }
        }
        
        public static string ProjectType_DesktopCloud {
            get {
                return ResourceManager.GetString("ProjectType_DesktopCloud", resourceCulture);
            }
        }
        
        public static string ProjectType_DesktopSQLite {
            get {
                return ResourceManager.GetString("ProjectType_DesktopSQLite", resourceCulture);
            }
        }
        
        public static string ProjectType_DesktopSqlServer {
            get {
                return ResourceManager.GetString("ProjectType_DesktopSqlServer", resourceCulture);
            }
        }
        
        public static string PublicationAssistantDoubleClickAction_Copy {
            get {
                return ResourceManager.GetString("PublicationAssistantDoubleClickAction_Copy", resourceCulture);
            }
        }
        
        public static string PublicationAssistantDoubleClickAction_Insert {
            get {
                return ResourceManager.GetString("PublicationAssistantDoubleClickAction_Insert", resourceCulture);
            }
        }
        
        public static string PublicationAssistantDoubleClickAction_InsertAsFootnote {
            get {
                return ResourceManager.GetString("PublicationAssistantDoubleClickAction_InsertAsFootnote", resourceCulture);
            }
        }
        
        public static string PublicationAssistantDoubleClickAction_None {
            get {
                return ResourceManager.GetString("PublicationAssistantDoubleClickAction_None", resourceCulture);
            }
        }
        
        public static string PublicationAssistantDoubleClickAction_Show {
            get {
                return ResourceManager.GetString("PublicationAssistantDoubleClickAction_Show", resourceCulture);
            }
        }
        
        public static string PublicationAssistantKnowledgeItemDoubleClickAction_Show {
            get {
                return ResourceManager.GetString("PublicationAssistantKnowledgeItemDoubleClickAction_Show", resourceCulture);
            }
        }
        
        public static string QuotationType_Comment {
            get {
                return ResourceManager.GetString("QuotationType_Comment", resourceCulture);
            }
        }
        
        public static string QuotationType_DirectQuotation {
            get {
                return ResourceManager.GetString("QuotationType_DirectQuotation", resourceCulture);
            }
        }
        
        public static string QuotationType_Highlight {
            get {
                return ResourceManager.GetString("QuotationType_Highlight", resourceCulture);
            }
        }
        
        public static string QuotationType_IndirectQuotation {
            get {
                return ResourceManager.GetString("QuotationType_IndirectQuotation", resourceCulture);
            }
        }
        
        public static string QuotationType_None {
            get {
                return ResourceManager.GetString("QuotationType_None", resourceCulture);
            }
        }
        
        public static string QuotationType_QuickReference {
            get {
                return ResourceManager.GetString("QuotationType_QuickReference", resourceCulture);
            }
        }
        
        public static string QuotationType_Summary {
            get {
                return ResourceManager.GetString("QuotationType_Summary", resourceCulture);
            }
        }
        
        public static string ReferenceCompositionSortOption_CitationStyle {
            get {
                return ResourceManager.GetString("ReferenceCompositionSortOption_CitationStyle", resourceCulture);
            }
        }
        
        public static string ReferenceCompositionSortOption_Custom {
            get {
                return ResourceManager.GetString("ReferenceCompositionSortOption_Custom", resourceCulture);
            }
        }
        
        public static string ReferenceCompositionSortOption_Custom_Grid {
            get {
                return ResourceManager.GetString("ReferenceCompositionSortOption_Custom_Grid", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_All {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_All", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_Category {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_Category", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_CategoryAndSubcategories {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_CategoryAndSubcategories", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_ChildReferences {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_ChildReferences", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_CitedReferences {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_CitedReferences", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_CopiedReferences {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_CopiedReferences", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_DuplicateReferences {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_DuplicateReferences", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_ExcludeReferences {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_ExcludeReferences", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_ExcludeReferences_Singular {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_ExcludeReferences_Singular", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_Group {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_Group", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_ImportGroup {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_ImportGroup", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_Keyword {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_Keyword", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_Label1 {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_Label1", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_Label2 {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_Label2", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_LastImport {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_LastImport", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_Library {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_Library", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_LookupLocationsReferences {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_LookupLocationsReferences", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_MovedReferences {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_MovedReferences", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_Other {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_Other", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_Periodical {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_Periodical", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_Person {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_Person", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_Publisher {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_Publisher", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_Rating {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_Rating", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_ReferencesInPublication {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_ReferencesInPublication", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_ReferencesWithNoCategory {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_ReferencesWithNoCategory", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_ReferencesWithNoGroup {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_ReferencesWithNoGroup", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_ReferencesWithNoKeyword {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_ReferencesWithNoKeyword", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_ReferenceType {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_ReferenceType", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_SavedSearch {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_SavedSearch", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_SelectedReferences {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_SelectedReferences", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_SeriesTitle {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_SeriesTitle", resourceCulture);
            }
        }
        
        public static string ReferenceFilterTypeInternal_Year {
            get {
                return ResourceManager.GetString("ReferenceFilterTypeInternal_Year", resourceCulture);
            }
        }
        
        public static string ReferenceListFormatInfoSortOption_CitationStyle {
            get {
                return ResourceManager.GetString("ReferenceListFormatInfoSortOption_CitationStyle", resourceCulture);
            }
        }
        
        public static string ReferenceListFormatInfoSortOption_Custom {
            get {
                return ResourceManager.GetString("ReferenceListFormatInfoSortOption_Custom", resourceCulture);
            }
        }
        
        public static string ReferenceListFormatInfoSortOption_Custom_Grid {
            get {
                return ResourceManager.GetString("ReferenceListFormatInfoSortOption_Custom_Grid", resourceCulture);
            }
        }
        
        public static string RolePermissionType_ChangePermissions {
            get {
                return ResourceManager.GetString("RolePermissionType_ChangePermissions", resourceCulture);
            }
        }
        
        public static string RolePermissionType_ModifyAllEntities {
            get {
                return ResourceManager.GetString("RolePermissionType_ModifyAllEntities", resourceCulture);
            }
        }
        
        public static string RolePermissionType_ReadAllEntities {
            get {
                return ResourceManager.GetString("RolePermissionType_ReadAllEntities", resourceCulture);
            }
        }
        
        public static string RuleSetType_Bibliography {
            get {
                return ResourceManager.GetString("RuleSetType_Bibliography", resourceCulture);
            }
        }
        
        public static string RuleSetType_Footnote {
            get {
                return ResourceManager.GetString("RuleSetType_Footnote", resourceCulture);
            }
        }
        
        public static string RuleSetType_InTextCitation {
            get {
                return ResourceManager.GetString("RuleSetType_InTextCitation", resourceCulture);
            }
        }
        
        public static string SchemaRole_Author {
            get {
                return ResourceManager.GetString("SchemaRole_Author", resourceCulture);
            }
        }
        
        public static string SchemaRole_Manager {
            get {
                return ResourceManager.GetString("SchemaRole_Manager", resourceCulture);
            }
        }
        
        public static string SchemaRole_None {
            get {
                return ResourceManager.GetString("SchemaRole_None", resourceCulture);
            }
        }
        
        public static string SchemaRole_Reader {
            get {
                return ResourceManager.GetString("SchemaRole_Reader", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_Abstract {
            get {
                return ResourceManager.GetString("SearchAttributeType_Abstract", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_AnyField {
            get {
                return ResourceManager.GetString("SearchAttributeType_AnyField", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_Author {
            get {
                return ResourceManager.GetString("SearchAttributeType_Author", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_BDIIndexSubject {
            get {
                return ResourceManager.GetString("SearchAttributeType_BDIIndexSubject", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_BlissClassification {
            get {
                return ResourceManager.GetString("SearchAttributeType_BlissClassification", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_BodyOfText {
            get {
                return ResourceManager.GetString("SearchAttributeType_BodyOfText", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_CodeGeographicArea {
            get {
                return ResourceManager.GetString("SearchAttributeType_CodeGeographicArea", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_CodeInstitution {
            get {
                return ResourceManager.GetString("SearchAttributeType_CodeInstitution", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_CodeLanguage {
            get {
                return ResourceManager.GetString("SearchAttributeType_CodeLanguage", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_ConferenceName {
            get {
                return ResourceManager.GetString("SearchAttributeType_ConferenceName", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_CorporateName {
            get {
                return ResourceManager.GetString("SearchAttributeType_CorporateName", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_Date {
            get {
                return ResourceManager.GetString("SearchAttributeType_Date", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_DateOfAcquisition {
            get {
                return ResourceManager.GetString("SearchAttributeType_DateOfAcquisition", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_DateOfPublication {
            get {
                return ResourceManager.GetString("SearchAttributeType_DateOfPublication", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_DeweyClassification {
            get {
                return ResourceManager.GetString("SearchAttributeType_DeweyClassification", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_Editor {
            get {
                return ResourceManager.GetString("SearchAttributeType_Editor", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_INSPECSubject {
            get {
                return ResourceManager.GetString("SearchAttributeType_INSPECSubject", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_ISBN {
            get {
                return ResourceManager.GetString("SearchAttributeType_ISBN", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_ISSN {
            get {
                return ResourceManager.GetString("SearchAttributeType_ISSN", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_LCCallNumber {
            get {
                return ResourceManager.GetString("SearchAttributeType_LCCallNumber", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_LCSubjectHeading {
            get {
                return ResourceManager.GetString("SearchAttributeType_LCSubjectHeading", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_LocalClassification {
            get {
                return ResourceManager.GetString("SearchAttributeType_LocalClassification", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_LocationCallNumber {
            get {
                return ResourceManager.GetString("SearchAttributeType_LocationCallNumber", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_MaterialType {
            get {
                return ResourceManager.GetString("SearchAttributeType_MaterialType", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_MESHSubject {
            get {
                return ResourceManager.GetString("SearchAttributeType_MESHSubject", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_Note {
            get {
                return ResourceManager.GetString("SearchAttributeType_Note", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_Organizations {
            get {
                return ResourceManager.GetString("SearchAttributeType_Organizations", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_PASubject {
            get {
                return ResourceManager.GetString("SearchAttributeType_PASubject", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_PersonalName {
            get {
                return ResourceManager.GetString("SearchAttributeType_PersonalName", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_PlacePublication {
            get {
                return ResourceManager.GetString("SearchAttributeType_PlacePublication", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_Publisher {
            get {
                return ResourceManager.GetString("SearchAttributeType_Publisher", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_RVMSubjectHeading {
            get {
                return ResourceManager.GetString("SearchAttributeType_RVMSubjectHeading", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_SubjectHeading {
            get {
                return ResourceManager.GetString("SearchAttributeType_SubjectHeading", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_SubjectPRECIS {
            get {
                return ResourceManager.GetString("SearchAttributeType_SubjectPRECIS", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_SubjectRameau {
            get {
                return ResourceManager.GetString("SearchAttributeType_SubjectRameau", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_SubjectRSWK {
            get {
                return ResourceManager.GetString("SearchAttributeType_SubjectRSWK", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_Title {
            get {
                return ResourceManager.GetString("SearchAttributeType_Title", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_TitleAbbreviated {
            get {
                return ResourceManager.GetString("SearchAttributeType_TitleAbbreviated", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_TitleParallel {
            get {
                return ResourceManager.GetString("SearchAttributeType_TitleParallel", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_TitleSeries {
            get {
                return ResourceManager.GetString("SearchAttributeType_TitleSeries", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_TitleUniform {
            get {
                return ResourceManager.GetString("SearchAttributeType_TitleUniform", resourceCulture);
            }
        }
        
        public static string SearchAttributeType_UDCClassification {
            get {
                return ResourceManager.GetString("SearchAttributeType_UDCClassification", resourceCulture);
            }
        }
        
        public static string SearchInContext_KeywordList {
            get {
                return ResourceManager.GetString("SearchInContext_KeywordList", resourceCulture);
            }
        }
        
        public static string SearchInContext_LibraryList {
            get {
                return ResourceManager.GetString("SearchInContext_LibraryList", resourceCulture);
            }
        }
        
        public static string SearchInContext_MainFormKnowledgeAllKnowledgeItems {
            get {
                return ResourceManager.GetString("SearchInContext_MainFormKnowledgeAllKnowledgeItems", resourceCulture);
            }
        }
        
        public static string SearchInContext_MainFormKnowledgeKnowledgeItemsCurrentCategoryAndBelow {
            get {
                return ResourceManager.GetString("SearchInContext_MainFormKnowledgeKnowledgeItemsCurrentCategoryAndBelow", resourceCulture);
            }
        }
        
        public static string SearchInContext_MainFormKnowledgeKnowledgeItemsCurrentList {
            get {
                return ResourceManager.GetString("SearchInContext_MainFormKnowledgeKnowledgeItemsCurrentList", resourceCulture);
            }
        }
        
        public static string SearchInContext_MainFormKnowledgeKnowledgeItemsWithNoCategories {
            get {
                return ResourceManager.GetString("SearchInContext_MainFormKnowledgeKnowledgeItemsWithNoCategories", resourceCulture);
            }
        }
        
        public static string SearchInContext_MainFormKnowledgeReferencesCurrentCategoryAndBelow {
            get {
                return ResourceManager.GetString("SearchInContext_MainFormKnowledgeReferencesCurrentCategoryAndBelow", resourceCulture);
            }
        }
        
        public static string SearchInContext_MainFormKnowledgeReferencesCurrentList {
            get {
                return ResourceManager.GetString("SearchInContext_MainFormKnowledgeReferencesCurrentList", resourceCulture);
            }
        }
        
        public static string SearchInContext_MainFormKnowledgeReferencesWithNoCategories {
            get {
                return ResourceManager.GetString("SearchInContext_MainFormKnowledgeReferencesWithNoCategories", resourceCulture);
            }
        }
        
        public static string SearchInContext_MainFormTasks {
            get {
                return ResourceManager.GetString("SearchInContext_MainFormTasks", resourceCulture);
            }
        }
        
        public static string SearchInContext_PeriodicalList {
            get {
                return ResourceManager.GetString("SearchInContext_PeriodicalList", resourceCulture);
            }
        }
        
        public static string SearchInContext_PersonList {
            get {
                return ResourceManager.GetString("SearchInContext_PersonList", resourceCulture);
            }
        }
        
        public static string SearchInContext_Project {
            get {
                return ResourceManager.GetString("SearchInContext_Project", resourceCulture);
            }
        }
        
        public static string SearchInContext_ProjectShell {
            get {
                return ResourceManager.GetString("SearchInContext_ProjectShell", resourceCulture);
            }
        }
        
        public static string SearchInContext_PublisherList {
            get {
                return ResourceManager.GetString("SearchInContext_PublisherList", resourceCulture);
            }
        }
        
        public static string SearchInContext_SeriesTitleList {
            get {
                return ResourceManager.GetString("SearchInContext_SeriesTitleList", resourceCulture);
            }
        }
        
        public static string SearchResultGroupType_Categories {
            get {
                return ResourceManager.GetString("SearchResultGroupType_Categories", resourceCulture);
            }
        }
        
        public static string SearchResultGroupType_EntityLinks {
            get {
                return ResourceManager.GetString("SearchResultGroupType_EntityLinks", resourceCulture);
            }
        }
        
        public static string SearchResultGroupType_Groups {
            get {
                return ResourceManager.GetString("SearchResultGroupType_Groups", resourceCulture);
            }
        }
        
        public static string SearchResultGroupType_Keywords {
            get {
                return ResourceManager.GetString("SearchResultGroupType_Keywords", resourceCulture);
            }
        }
        
        public static string SearchResultGroupType_KnowledgeItems {
            get {
                return ResourceManager.GetString("SearchResultGroupType_KnowledgeItems", resourceCulture);
            }
        }
        
        public static string SearchResultGroupType_Libraries {
            get {
                return ResourceManager.GetString("SearchResultGroupType_Libraries", resourceCulture);
            }
        }
        
        public static string SearchResultGroupType_Locations {
            get {
                return ResourceManager.GetString("SearchResultGroupType_Locations", resourceCulture);
            }
        }
        
        public static string SearchResultGroupType_Locations_FullText {
            get {
                return ResourceManager.GetString("SearchResultGroupType_Locations_FullText", resourceCulture);
            }
        }
        
        public static string SearchResultGroupType_Periodicals {
            get {
                return ResourceManager.GetString("SearchResultGroupType_Periodicals", resourceCulture);
            }
        }
        
        public static string SearchResultGroupType_Persons {
            get {
                return ResourceManager.GetString("SearchResultGroupType_Persons", resourceCulture);
            }
        }
        
        public static string SearchResultGroupType_Publishers {
            get {
                return ResourceManager.GetString("SearchResultGroupType_Publishers", resourceCulture);
            }
        }
        
        public static string SearchResultGroupType_References {
            get {
                return ResourceManager.GetString("SearchResultGroupType_References", resourceCulture);
            }
        }
        
        public static string SearchResultGroupType_SeriesTitles {
            get {
                return ResourceManager.GetString("SearchResultGroupType_SeriesTitles", resourceCulture);
            }
        }
        
        public static string SearchResultGroupType_TaskItems {
            get {
                return ResourceManager.GetString("SearchResultGroupType_TaskItems", resourceCulture);
            }
        }
        
        public static string Sex_Female {
            get {
                return ResourceManager.GetString("Sex_Female", resourceCulture);
            }
        }
        
        public static string Sex_Male {
            get {
                return ResourceManager.GetString("Sex_Male", resourceCulture);
            }
        }
        
        public static string Sex_Neutral {
            get {
                return ResourceManager.GetString("Sex_Neutral", resourceCulture);
            }
        }
        
        public static string Sex_Unknown {
            get {
                return ResourceManager.GetString("Sex_Unknown", resourceCulture);
            }
        }
        
        public static string ShowMainIndexNumbersInMultipleCitation_Always {
            get {
                return ResourceManager.GetString("ShowMainIndexNumbersInMultipleCitation_Always", resourceCulture);
            }
        }
        
        public static string ShowMainIndexNumbersInMultipleCitation_AlwaysButOncePerRange {
            get {
                return ResourceManager.GetString("ShowMainIndexNumbersInMultipleCitation_AlwaysButOncePerRange", resourceCulture);
            }
        }
        
        public static string ShowMainIndexNumbersInMultipleCitation_Once {
            get {
                return ResourceManager.GetString("ShowMainIndexNumbersInMultipleCitation_Once", resourceCulture);
            }
        }
        
        public static string ShowMainIndexNumbersInMultipleCitation_OnceOnlyWhenAllReferencesAreOfSingleMainIndex {
            get {
                return ResourceManager.GetString("ShowMainIndexNumbersInMultipleCitation_OnceOnlyWhenAllReferencesAreOfSingleMainIndex", resourceCulture);
            }
        }
        
        public static string SimpleFontStyleCaps_AllCaps {
            get {
                return ResourceManager.GetString("SimpleFontStyleCaps_AllCaps", resourceCulture);
            }
        }
        
        public static string SimpleFontStyleCaps_None {
            get {
                return ResourceManager.GetString("SimpleFontStyleCaps_None", resourceCulture);
            }
        }
        
        public static string SimpleFontStyleCaps_SmallCaps {
            get {
                return ResourceManager.GetString("SimpleFontStyleCaps_SmallCaps", resourceCulture);
            }
        }
        
        public static string SimpleFontStyleFormatting_Bold {
            get {
                return ResourceManager.GetString("SimpleFontStyleFormatting_Bold", resourceCulture);
            }
        }
        
        public static string SimpleFontStyleFormatting_Italic {
            get {
                return ResourceManager.GetString("SimpleFontStyleFormatting_Italic", resourceCulture);
            }
        }
        
        public static string SimpleFontStyleFormatting_None {
            get {
                return ResourceManager.GetString("SimpleFontStyleFormatting_None", resourceCulture);
            }
        }
        
        public static string SimpleFontStyleFormatting_Underlined {
            get {
                return ResourceManager.GetString("SimpleFontStyleFormatting_Underlined", resourceCulture);
            }
        }
        
        public static string SimpleFontStyleFormatting_Unspecified {
            get {
                return ResourceManager.GetString("SimpleFontStyleFormatting_Unspecified", resourceCulture);
            }
        }
        
        public static string SimpleFontStyleScript_None {
            get {
                return ResourceManager.GetString("SimpleFontStyleScript_None", resourceCulture);
            }
        }
        
        public static string SimpleFontStyleScript_Subscript {
            get {
                return ResourceManager.GetString("SimpleFontStyleScript_Subscript", resourceCulture);
            }
        }
        
        public static string SimpleFontStyleScript_Superscript {
            get {
                return ResourceManager.GetString("SimpleFontStyleScript_Superscript", resourceCulture);
            }
        }
        
        public static string SourceOfBibliographicInformationPreset_BooksellerCatalog {
            get {
                return ResourceManager.GetString("SourceOfBibliographicInformationPreset_BooksellerCatalog", resourceCulture);
            }
        }
        
        public static string SourceOfBibliographicInformationPreset_InformationProvider {
            get {
                return ResourceManager.GetString("SourceOfBibliographicInformationPreset_InformationProvider", resourceCulture);
            }
        }
        
        public static string SourceOfBibliographicInformationPreset_LibraryCatalog {
            get {
                return ResourceManager.GetString("SourceOfBibliographicInformationPreset_LibraryCatalog", resourceCulture);
            }
        }
        
        public static string SourceOfBibliographicInformationPreset_OriginalSource {
            get {
                return ResourceManager.GetString("SourceOfBibliographicInformationPreset_OriginalSource", resourceCulture);
            }
        }
        
        public static string SourceOfBibliographicInformationPreset_PublisherBrochure {
            get {
                return ResourceManager.GetString("SourceOfBibliographicInformationPreset_PublisherBrochure", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceAuthorsFirstNameFormat_Abbreviated {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceAuthorsFirstNameFormat_Abbreviated", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceAuthorsFirstNameFormat_AbbreviatedCompact {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceAuthorsFirstNameFormat_AbbreviatedCompact", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceAuthorsFirstNameFormat_AbbreviatedNoPeriod {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceAuthorsFirstNameFormat_AbbreviatedNoPeriod", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceAuthorsFirstNameFormat_Compact {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceAuthorsFirstNameFormat_Compact", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceAuthorsFirstNameFormat_Full {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceAuthorsFirstNameFormat_Full", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceAuthorsFirstNameFormat_Indifferent {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceAuthorsFirstNameFormat_Indifferent", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceAuthorsLastNameFontStyle_Bold {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceAuthorsLastNameFontStyle_Bold", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceAuthorsLastNameFontStyle_Indifferent {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceAuthorsLastNameFontStyle_Indifferent", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceAuthorsLastNameFontStyle_Italics {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceAuthorsLastNameFontStyle_Italics", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceAuthorsLastNameFontStyle_Neutral {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceAuthorsLastNameFontStyle_Neutral", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceAuthorsLastNameFontStyle_SmallCaps {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceAuthorsLastNameFontStyle_SmallCaps", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceAuthorsNameOrder_FirstNameLastName {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceAuthorsNameOrder_FirstNameLastName", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceAuthorsNameOrder_Indifferent {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceAuthorsNameOrder_Indifferent", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceAuthorsNameOrder_LastNameFirstName {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceAuthorsNameOrder_LastNameFirstName", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceAuthorsNameOrder_LastNameOnly {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceAuthorsNameOrder_LastNameOnly", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceAuthorsSeparator_Comma {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceAuthorsSeparator_Comma", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceAuthorsSeparator_Indifferent {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceAuthorsSeparator_Indifferent", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceAuthorsSeparator_Other {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceAuthorsSeparator_Other", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceAuthorsSeparator_Semicolon {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceAuthorsSeparator_Semicolon", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceAuthorsSeparator_Slash {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceAuthorsSeparator_Slash", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceBookTitleFormat_Indifferent {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceBookTitleFormat_Indifferent", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceBookTitleFormat_Italics {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceBookTitleFormat_Italics", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceBookTitleFormat_ItalicsInQuotationMarks {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceBookTitleFormat_ItalicsInQuotationMarks", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceBookTitleFormat_Neutral {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceBookTitleFormat_Neutral", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceBookTitleFormat_NeutralInQuotationMarks {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceBookTitleFormat_NeutralInQuotationMarks", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceBookUsesEdition_Indifferent {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceBookUsesEdition_Indifferent", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceBookUsesEdition_No {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceBookUsesEdition_No", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceBookUsesEdition_Yes {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceBookUsesEdition_Yes", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceBookUsesEdition_YesAsSuperscript {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceBookUsesEdition_YesAsSuperscript", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceBookUsesPublisher_Indifferent {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceBookUsesPublisher_Indifferent", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceBookUsesPublisher_No {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceBookUsesPublisher_No", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceBookUsesPublisher_Yes {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceBookUsesPublisher_Yes", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceJournalArticleJournalNameFormat_AbbreviatedName {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceJournalArticleJournalNameFormat_AbbreviatedName", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceJournalArticleJournalNameFormat_AbbreviatedNameItalics {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceJournalArticleJournalNameFormat_AbbreviatedNameItalics", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceJournalArticleJournalNameFormat_FullName {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceJournalArticleJournalNameFormat_FullName", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceJournalArticleJournalNameFormat_FullNameItalics {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceJournalArticleJournalNameFormat_FullNameItalics", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceJournalArticleJournalNameFormat_Indifferent {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceJournalArticleJournalNameFormat_Indifferent", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceJournalArticleTitleFormat_Indifferent {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceJournalArticleTitleFormat_Indifferent", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceJournalArticleTitleFormat_Italics {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceJournalArticleTitleFormat_Italics", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceJournalArticleTitleFormat_ItalicsInQuotationMarks {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceJournalArticleTitleFormat_ItalicsInQuotationMarks", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceJournalArticleTitleFormat_Neutral {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceJournalArticleTitleFormat_Neutral", resourceCulture);
            }
        }
        
        public static string StyleFinderFullReferenceJournalArticleTitleFormat_NeutralInQuotationMarks {
            get {
                return ResourceManager.GetString("StyleFinderFullReferenceJournalArticleTitleFormat_NeutralInQuotationMarks", resourceCulture);
            }
        }
        
        public static string StyleFinderOrderOfReferenceNumbers_Indifferent {
            get {
                return ResourceManager.GetString("StyleFinderOrderOfReferenceNumbers_Indifferent", resourceCulture);
            }
        }
        
        public static string StyleFinderOrderOfReferenceNumbers_OrderOfBibliography {
            get {
                return ResourceManager.GetString("StyleFinderOrderOfReferenceNumbers_OrderOfBibliography", resourceCulture);
            }
        }
        
        public static string StyleFinderOrderOfReferenceNumbers_OrderOfCitation {
            get {
                return ResourceManager.GetString("StyleFinderOrderOfReferenceNumbers_OrderOfCitation", resourceCulture);
            }
        }
        
        public static string StyleFinderPlaceOfReferences_Indifferent {
            get {
                return ResourceManager.GetString("StyleFinderPlaceOfReferences_Indifferent", resourceCulture);
            }
        }
        
        public static string StyleFinderPlaceOfReferences_InFootnotesAndBibliography {
            get {
                return ResourceManager.GetString("StyleFinderPlaceOfReferences_InFootnotesAndBibliography", resourceCulture);
            }
        }
        
        public static string StyleFinderPlaceOfReferences_InTextAndBibliography {
            get {
                return ResourceManager.GetString("StyleFinderPlaceOfReferences_InTextAndBibliography", resourceCulture);
            }
        }
        
        public static string StyleFinderPlaceOfReferences_OnlyInFootnotes {
            get {
                return ResourceManager.GetString("StyleFinderPlaceOfReferences_OnlyInFootnotes", resourceCulture);
            }
        }
        
        public static string StyleFinderRepeatingConsecutiveFootnoteCitation_Full {
            get {
                return ResourceManager.GetString("StyleFinderRepeatingConsecutiveFootnoteCitation_Full", resourceCulture);
            }
        }
        
        public static string StyleFinderRepeatingConsecutiveFootnoteCitation_Ibidem {
            get {
                return ResourceManager.GetString("StyleFinderRepeatingConsecutiveFootnoteCitation_Ibidem", resourceCulture);
            }
        }
        
        public static string StyleFinderRepeatingConsecutiveFootnoteCitation_Indifferent {
            get {
                return ResourceManager.GetString("StyleFinderRepeatingConsecutiveFootnoteCitation_Indifferent", resourceCulture);
            }
        }
        
        public static string StyleFinderRepeatingConsecutiveFootnoteCitation_Short {
            get {
                return ResourceManager.GetString("StyleFinderRepeatingConsecutiveFootnoteCitation_Short", resourceCulture);
            }
        }
        
        public static string StyleFinderRepeatingNonConsecutiveFootnoteCitation_FirstFootnoteIOndex {
            get {
                return ResourceManager.GetString("StyleFinderRepeatingNonConsecutiveFootnoteCitation_FirstFootnoteIOndex", resourceCulture);
            }
        }
        
        public static string StyleFinderRepeatingNonConsecutiveFootnoteCitation_Full {
            get {
                return ResourceManager.GetString("StyleFinderRepeatingNonConsecutiveFootnoteCitation_Full", resourceCulture);
            }
        }
        
        public static string StyleFinderRepeatingNonConsecutiveFootnoteCitation_Indifferent {
            get {
                return ResourceManager.GetString("StyleFinderRepeatingNonConsecutiveFootnoteCitation_Indifferent", resourceCulture);
            }
        }
        
        public static string StyleFinderRepeatingNonConsecutiveFootnoteCitation_Short {
            get {
                return ResourceManager.GetString("StyleFinderRepeatingNonConsecutiveFootnoteCitation_Short", resourceCulture);
            }
        }
        
        public static string StyleFinderShortCitationSystem_AuthorYear {
            get {
                return ResourceManager.GetString("StyleFinderShortCitationSystem_AuthorYear", resourceCulture);
            }
        }
        
        public static string StyleFinderShortCitationSystem_CitationKey {
            get {
                return ResourceManager.GetString("StyleFinderShortCitationSystem_CitationKey", resourceCulture);
            }
        }
        
        public static string StyleFinderShortCitationSystem_Indifferent {
            get {
                return ResourceManager.GetString("StyleFinderShortCitationSystem_Indifferent", resourceCulture);
            }
        }
        
        public static string StyleFinderShortCitationSystem_ReferenceNumbers {
            get {
                return ResourceManager.GetString("StyleFinderShortCitationSystem_ReferenceNumbers", resourceCulture);
            }
        }
        
        public static string StyleFinderShortReferenceType_AuthorYear {
            get {
                return ResourceManager.GetString("StyleFinderShortReferenceType_AuthorYear", resourceCulture);
            }
        }
        
        public static string StyleFinderShortReferenceType_CitationKey {
            get {
                return ResourceManager.GetString("StyleFinderShortReferenceType_CitationKey", resourceCulture);
            }
        }
        
        public static string StyleFinderShortReferenceType_Indifferent {
            get {
                return ResourceManager.GetString("StyleFinderShortReferenceType_Indifferent", resourceCulture);
            }
        }
        
        public static string StyleFinderShortReferenceType_ReferenceNumbers {
            get {
                return ResourceManager.GetString("StyleFinderShortReferenceType_ReferenceNumbers", resourceCulture);
            }
        }
        
        public static string SyncFolderType_DropBox {
            get {
                return ResourceManager.GetString("SyncFolderType_DropBox", resourceCulture);
            }
        }
        
        public static string SyncFolderType_GoogleDrive {
            get {
                return ResourceManager.GetString("SyncFolderType_GoogleDrive", resourceCulture);
            }
        }
        
        public static string SyncFolderType_OneDrive {
            get {
                return ResourceManager.GetString("SyncFolderType_OneDrive", resourceCulture);
            }
        }
        
        public static string TaskImportance_High {
            get {
                return ResourceManager.GetString("TaskImportance_High", resourceCulture);
            }
        }
        
        public static string TaskImportance_Low {
            get {
                return ResourceManager.GetString("TaskImportance_Low", resourceCulture);
            }
        }
        
        public static string TaskImportance_Middle {
            get {
                return ResourceManager.GetString("TaskImportance_Middle", resourceCulture);
            }
        }
        
        public static string TaskPlannerQuickFilter_AllTaskItems {
            get {
                return ResourceManager.GetString("TaskPlannerQuickFilter_AllTaskItems", resourceCulture);
            }
        }
        
        public static string TaskPlannerQuickFilter_CurrentTaskItems {
            get {
                return ResourceManager.GetString("TaskPlannerQuickFilter_CurrentTaskItems", resourceCulture);
            }
        }
        
        public static string TaskPlannerQuickFilter_Custom {
            get {
                return ResourceManager.GetString("TaskPlannerQuickFilter_Custom", resourceCulture);
            }
        }
        
        public static string TaskPlannerQuickFilter_ImportantTaskItems {
            get {
                return ResourceManager.GetString("TaskPlannerQuickFilter_ImportantTaskItems", resourceCulture);
            }
        }
        
        public static string TaskPlannerQuickFilter_MyTasks {
            get {
                return ResourceManager.GetString("TaskPlannerQuickFilter_MyTasks", resourceCulture);
            }
        }
        
        public static string TaskPlannerQuickFilter_ProjectTasks {
            get {
                return ResourceManager.GetString("TaskPlannerQuickFilter_ProjectTasks", resourceCulture);
            }
        }
        
        public static string TaskState_Advanced {
            get {
                return ResourceManager.GetString("TaskState_Advanced", resourceCulture);
            }
        }
        
        public static string TaskState_Done {
            get {
                return ResourceManager.GetString("TaskState_Done", resourceCulture);
            }
        }
        
        public static string TaskState_NotStarted {
            get {
                return ResourceManager.GetString("TaskState_NotStarted", resourceCulture);
            }
        }
        
        public static string TaskState_Started {
            get {
                return ResourceManager.GetString("TaskState_Started", resourceCulture);
            }
        }
        
        public static string TaskStatus_Canceled {
            get {
                return ResourceManager.GetString("TaskStatus_Canceled", resourceCulture);
            }
        }
        
        public static string TaskStatus_Created {
            get {
                return ResourceManager.GetString("TaskStatus_Created", resourceCulture);
            }
        }
        
        public static string TaskStatus_Faulted {
            get {
                return ResourceManager.GetString("TaskStatus_Faulted", resourceCulture);
            }
        }
        
        public static string TaskStatus_RanToCompletion {
            get {
                return ResourceManager.GetString("TaskStatus_RanToCompletion", resourceCulture);
            }
        }
        
        public static string TaskStatus_Running {
            get {
                return ResourceManager.GetString("TaskStatus_Running", resourceCulture);
            }
        }
        
        public static string TaskStatus_WaitingForActivation {
            get {
                return ResourceManager.GetString("TaskStatus_WaitingForActivation", resourceCulture);
            }
        }
        
        public static string TaskStatus_WaitingForChildrenToComplete {
            get {
                return ResourceManager.GetString("TaskStatus_WaitingForChildrenToComplete", resourceCulture);
            }
        }
        
        public static string TaskStatus_WaitingToRun {
            get {
                return ResourceManager.GetString("TaskStatus_WaitingToRun", resourceCulture);
            }
        }
        
        public static string TemplateUseCaseEditState_Completed {
            get {
                return ResourceManager.GetString("TemplateUseCaseEditState_Completed", resourceCulture);
            }
        }
        
        public static string TemplateUseCaseEditState_NeedsReview {
            get {
                return ResourceManager.GetString("TemplateUseCaseEditState_NeedsReview", resourceCulture);
            }
        }
        
        public static string TemplateUseCaseEditState_None {
            get {
                return ResourceManager.GetString("TemplateUseCaseEditState_None", resourceCulture);
            }
        }
        
        public static string TemplateUseCaseEditState_NotNeeded {
            get {
                return ResourceManager.GetString("TemplateUseCaseEditState_NotNeeded", resourceCulture);
            }
        }
        
        public static string TemplateUseCaseEditState_UnderConstruction {
            get {
                return ResourceManager.GetString("TemplateUseCaseEditState_UnderConstruction", resourceCulture);
            }
        }
        
        public static string UngroupedReferencesPosition_Bottom {
            get {
                return ResourceManager.GetString("UngroupedReferencesPosition_Bottom", resourceCulture);
            }
        }
        
        public static string UngroupedReferencesPosition_Top {
            get {
                return ResourceManager.GetString("UngroupedReferencesPosition_Top", resourceCulture);
            }
        }
        
        public static string UpdateType_Automatic {
            get {
                return ResourceManager.GetString("UpdateType_Automatic", resourceCulture);
            }
        }
        
        public static string UpdateType_Manual {
            get {
                return ResourceManager.GetString("UpdateType_Manual", resourceCulture);
            }
        }
        
        public static string UserDataFolderState_CannotCreateDefaultFolder {
            get {
                return ResourceManager.GetString("UserDataFolderState_CannotCreateDefaultFolder", resourceCulture);
            }
        }
        
        public static string UserDataFolderState_ExistsButCannotWrite {
            get {
                return ResourceManager.GetString("UserDataFolderState_ExistsButCannotWrite", resourceCulture);
            }
        }
        
        public static string UserDataFolderState_InstallationSpecificUserDataFolderDoesNotExist {
            get {
                return ResourceManager.GetString("UserDataFolderState_InstallationSpecificUserDataFolderDoesNotExist", resourceCulture);
            }
        }
        
        public static string UserDataFolderState_UnknownInstallation {
            get {
                return ResourceManager.GetString("UserDataFolderState_UnknownInstallation", resourceCulture);
            }
        }
        
        public static string UserDataFolderState_UnknownState {
            get {
                return ResourceManager.GetString("UserDataFolderState_UnknownState", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Abbreviation {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Abbreviation", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Abstract {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Abstract", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_AccessDate {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_AccessDate", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Additions {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Additions", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Affiliation {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Affiliation", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_ArxivId {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_ArxivId", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Authors {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Authors", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_AuthorsOrEditorsOrOrganizations {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_AuthorsOrEditorsOrOrganizations", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_BibTeXKey {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_BibTeXKey", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_CallNumber {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_CallNumber", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Categories {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Categories", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_CitationKey {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_CitationKey", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Collaborators {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Collaborators", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_CoreStatement {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_CoreStatement", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Cover {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Cover", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Cover_Description {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Cover_Description", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_CreatedBy {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_CreatedBy", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_CreatedOn {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_CreatedOn", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_CreatedOrModifiedBy {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_CreatedOrModifiedBy", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_CreatedOrModifiedOn {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_CreatedOrModifiedOn", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_CustomField1 {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_CustomField1", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_CustomField2 {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_CustomField2", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_CustomField3 {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_CustomField3", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_CustomField4 {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_CustomField4", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_CustomField5 {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_CustomField5", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_CustomField6 {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_CustomField6", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_CustomField7 {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_CustomField7", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_CustomField8 {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_CustomField8", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_CustomField9 {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_CustomField9", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Date {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Date", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Date2 {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Date2", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_DateFields {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_DateFields", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Doi {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Doi", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_DueDate {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_DueDate", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Edition {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Edition", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Editors {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Editors", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_ElectronicLocations {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_ElectronicLocations", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_EntityLinksAsSource {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_EntityLinksAsSource", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_EntityLinksAsTarget {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_EntityLinksAsTarget", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Evaluation {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Evaluation", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_FileLink {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_FileLink", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_FirstName {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_FirstName", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Full {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Full", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_FullText {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_FullText", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Groups {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Groups", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_HasLabel1 {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_HasLabel1", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_HasLabel1_Description {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_HasLabel1_Description", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_HasLabel2 {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_HasLabel2", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_HasLabel2_Description {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_HasLabel2_Description", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_ImageDescription {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_ImageDescription", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Importance {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Importance", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Isbn {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Isbn", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Keywords {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Keywords", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_KnowledgeFields {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_KnowledgeFields", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_KnowledgeItemCategories {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_KnowledgeItemCategories", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_KnowledgeItemGroups {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_KnowledgeItemGroups", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_KnowledgeItemKeywords {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_KnowledgeItemKeywords", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_KnowledgeItems {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_KnowledgeItems", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_KnowledgeItemsFile {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_KnowledgeItemsFile", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_KnowledgeItemsModifiedBy {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_KnowledgeItemsModifiedBy", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_KnowledgeItemsModifiedOn {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_KnowledgeItemsModifiedOn", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_KnowledgeItemsText {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_KnowledgeItemsText", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_KnowledgeItemType {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_KnowledgeItemType", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Language {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Language", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_LastName {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_LastName", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Library {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Library", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_LibraryLocations {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_LibraryLocations", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_LocalAndLanLocations {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_LocalAndLanLocations", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Location {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Location", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Locations {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Locations", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_MiddleName {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_MiddleName", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_ModifiedBy {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_ModifiedBy", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_ModifiedOn {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_ModifiedOn", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Notes {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Notes", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Number {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Number", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_NumberOfVolumes {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_NumberOfVolumes", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_OnlineAddress {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_OnlineAddress", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Organizations {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Organizations", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_OriginalCheckedBy {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_OriginalCheckedBy", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_OriginalPublication {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_OriginalPublication", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_OthersInvolved {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_OthersInvolved", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_PageCount {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_PageCount", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_PageCountNumeralSystem {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_PageCountNumeralSystem", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_PageRange {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_PageRange", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_PageRangeNumberingType {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_PageRangeNumberingType", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_PageRangeNumeralSystem {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_PageRangeNumeralSystem", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_ParallelTitle {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_ParallelTitle", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_ParentReference {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_ParentReference", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Periodical {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Periodical", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_PersonAbbreviation {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_PersonAbbreviation", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_PersonFields {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_PersonFields", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_PersonSex {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_PersonSex", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_PlaceOfPublication {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_PmcId {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_PmcId", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Prefix {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Prefix", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Price {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Price", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_PrivateCollectionLocations {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_PrivateCollectionLocations", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_ProjectTasks {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_ProjectTasks", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Publishers {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Publishers", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Quotations {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Quotations", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_QuotationsFile {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_QuotationsFile", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_QuotationsText {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_QuotationsText", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_QuotationType {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_QuotationType", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Rating {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Rating", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_ReferenceCategories {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_ReferenceCategories", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_ReferenceGroups {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_ReferenceGroups", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_ReferenceIdentifiers {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_ReferenceIdentifiers", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_ReferenceIdentifiers_Description {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_ReferenceIdentifiers_Description", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_ReferenceKeywords {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_ReferenceKeywords", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_ReferencesCreatedBy {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_ReferencesCreatedBy", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_ReferencesCreatedOn {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_ReferencesCreatedOn", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_ReferencesCreatedOrModifiedBy {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_ReferencesCreatedOrModifiedBy", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_ReferencesCreatedOrModifiedOn {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_ReferencesCreatedOrModifiedOn", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_ReferencesModifiedBy {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_ReferencesModifiedBy", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_ReferencesModifiedOn {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_ReferencesModifiedOn", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_ReferenceTasks {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_ReferenceTasks", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_ReferenceType {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_ReferenceType", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_SeriesTitle {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_SeriesTitle", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_ShortTitle {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_ShortTitle", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_SourceOfBibliographicInformation {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_SourceOfBibliographicInformation", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_SpecificField1 {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_SpecificField1", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_SpecificField2 {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_SpecificField2", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_SpecificField3 {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_SpecificField3", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_SpecificField4 {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_SpecificField4", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_SpecificField5 {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_SpecificField5", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_SpecificField6 {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_SpecificField6", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_SpecificField7 {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_SpecificField7", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_StandardAbbreviation {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_StandardAbbreviation", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_State {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_State", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_StorageMedium {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_StorageMedium", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Subtitle {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Subtitle", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Suffix {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Suffix", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_TableOfContents {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_TableOfContents", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_TaskFields {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_TaskFields", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_TaskItemsAssignedOn {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_TaskItemsAssignedOn", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_TaskItemsAssignedTo {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_TaskItemsAssignedTo", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_TaskItemsModifiedBy {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_TaskItemsModifiedBy", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_TaskItemsModifiedOn {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_TaskItemsModifiedOn", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Tasks {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Tasks", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_TaskType {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_TaskType", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Text {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Text", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_TextLinks {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_TextLinks", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Thoughts {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Thoughts", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_ThoughtsFile {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_ThoughtsFile", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_ThoughtsText {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_ThoughtsText", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Title {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Title", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_TitleFields {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_TitleFields", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_TitleInOtherLanguages {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_TitleInOtherLanguages", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_TitleSupplement {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_TitleSupplement", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_TranslatedTitle {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_TranslatedTitle", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Translators {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Translators", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_UniformTitle {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_UniformTitle", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_UpdateType {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_UpdateType", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_UserAbbreviation1 {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_UserAbbreviation1", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_UserAbbreviation2 {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_UserAbbreviation2", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Volume {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Volume", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_WebLocations {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_WebLocations", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_Year {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_Year", resourceCulture);
            }
        }
        
        public static string VirtualSearchFieldType_YearResolved {
            get {
                return ResourceManager.GetString("VirtualSearchFieldType_YearResolved", resourceCulture);
            }
        }
        
        public static string Z3950ExceptionType_ConnectionInitRejected {
            get {
                return ResourceManager.GetString("Z3950ExceptionType_ConnectionInitRejected", resourceCulture);
            }
        }
        
        public static string Z3950ExceptionType_ConnectionTimeout {
            get {
                return ResourceManager.GetString("Z3950ExceptionType_ConnectionTimeout", resourceCulture);
            }
        }
        
        public static string Z3950ExceptionType_ConnectionUnavailable {
            get {
                return ResourceManager.GetString("Z3950ExceptionType_ConnectionUnavailable", resourceCulture);
            }
        }
    }
}
