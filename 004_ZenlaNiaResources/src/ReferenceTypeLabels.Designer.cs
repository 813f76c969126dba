namespace ZenlaNia.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ReferenceTypeLabels {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ReferenceTypeLabels() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZenlaNia.Resources.ReferenceTypeLabels", typeof(ReferenceTypeLabels).Assembly);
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
        
        public static string ArchiveMaterial {
            get {
                return ResourceManager.GetString("ArchiveMaterial", resourceCulture);
            }
        }
        
        public static string ArchiveMaterial_AccessDate {
            get {
                return ResourceManager.GetString("ArchiveMaterial_AccessDate", resourceCulture);
            }
        }
        
        public static string ArchiveMaterial_Affiliation {
            get {
                return ResourceManager.GetString("ArchiveMaterial_Affiliation", resourceCulture);
            }
        }
        
        public static string ArchiveMaterial_Authors {
            get {
                return ResourceManager.GetString("ArchiveMaterial_Authors", resourceCulture);
            }
        }
        
        public static string ArchiveMaterial_Collaborators {
            get {
                return ResourceManager.GetString("ArchiveMaterial_Collaborators", resourceCulture);
            }
        }
        
        public static string ArchiveMaterial_Date {
            get {
                return ResourceManager.GetString("ArchiveMaterial_Date", resourceCulture);
            }
        }
        
        public static string ArchiveMaterial_HelpText {
            get {
                return ResourceManager.GetString("ArchiveMaterial_HelpText", resourceCulture);
            }
        }
        
        public static string ArchiveMaterial_Number {
            get {
                return ResourceManager.GetString("ArchiveMaterial_Number", resourceCulture);
            }
        }
        
        public static string ArchiveMaterial_OnlineAddress {
            get {
                return ResourceManager.GetString("ArchiveMaterial_OnlineAddress", resourceCulture);
            }
        }
        
        public static string ArchiveMaterial_Organizations {
            get {
                return ResourceManager.GetString("ArchiveMaterial_Organizations", resourceCulture);
            }
        }
        
        public static string ArchiveMaterial_PageRange {
            get {
                return ResourceManager.GetString("ArchiveMaterial_PageRange", resourceCulture);
            }
        }
        
        public static string ArchiveMaterial_ParentReference {
            get {
                return ResourceManager.GetString("ArchiveMaterial_ParentReference", resourceCulture);
            }
        }
        
        public static string ArchiveMaterial_PlaceOfPublication {
            get {
                return ResourceManager.GetString("ArchiveMaterial_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string ArchiveMaterial_Plural {
            get {
                return ResourceManager.GetString("ArchiveMaterial_Plural", resourceCulture);
            }
        }
        
        public static string ArchiveMaterial_SpecificField1 {
            get {
                return ResourceManager.GetString("ArchiveMaterial_SpecificField1", resourceCulture);
            }
        }
        
        public static string ArchiveMaterial_Title {
            get {
                return ResourceManager.GetString("ArchiveMaterial_Title", resourceCulture);
            }
        }
        
        public static string ArchiveMaterial_TitleSupplement {
            get {
                return ResourceManager.GetString("ArchiveMaterial_TitleSupplement", resourceCulture);
            }
        }
        
        public static string ArchiveMaterial_Translators {
            get {
                return ResourceManager.GetString("ArchiveMaterial_Translators", resourceCulture);
            }
        }
        
        public static string ArchiveMaterial_Volume {
            get {
                return ResourceManager.GetString("ArchiveMaterial_Volume", resourceCulture);
            }
        }
        
        public static string ArchiveMaterial_Year {
            get {
                return ResourceManager.GetString("ArchiveMaterial_Year", resourceCulture);
            }
        }
        
        public static string AudioBook {
            get {
                return ResourceManager.GetString("AudioBook", resourceCulture);
            }
        }
        
        public static string AudioBook_AccessDate {
            get {
                return ResourceManager.GetString("AudioBook_AccessDate", resourceCulture);
            }
        }
        
        public static string AudioBook_Affiliation {
            get {
                return ResourceManager.GetString("AudioBook_Affiliation", resourceCulture);
            }
        }
        
        public static string AudioBook_Authors {
            get {
                return ResourceManager.GetString("AudioBook_Authors", resourceCulture);
            }
        }
        
        public static string AudioBook_Collaborators {
            get {
                return ResourceManager.GetString("AudioBook_Collaborators", resourceCulture);
            }
        }
        
        public static string AudioBook_Edition {
            get {
                return ResourceManager.GetString("AudioBook_Edition", resourceCulture);
            }
        }
        
        public static string AudioBook_Editors {
            get {
                return ResourceManager.GetString("AudioBook_Editors", resourceCulture);
            }
        }
        
        public static string AudioBook_HelpText {
            get {
                return ResourceManager.GetString("AudioBook_HelpText", resourceCulture);
            }
        }
        
        public static string AudioBook_Isbn {
            get {
                return ResourceManager.GetString("AudioBook_Isbn", resourceCulture);
            }
        }
        
        public static string AudioBook_OnlineAddress {
            get {
                return ResourceManager.GetString("AudioBook_OnlineAddress", resourceCulture);
            }
        }
        
        public static string AudioBook_PlaceOfPublication {
            get {
                return ResourceManager.GetString("AudioBook_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string AudioBook_Plural {
            get {
                return ResourceManager.GetString("AudioBook_Plural", resourceCulture);
            }
        }
        
        public static string AudioBook_Publishers {
            get {
                return ResourceManager.GetString("AudioBook_Publishers", resourceCulture);
            }
        }
        
        public static string AudioBook_SpecificField2 {
            get {
                return ResourceManager.GetString("AudioBook_SpecificField2", resourceCulture);
            }
        }
        
        public static string AudioBook_SpecificField3 {
            get {
                return ResourceManager.GetString("AudioBook_SpecificField3", resourceCulture);
            }
        }
        
        public static string AudioBook_StorageMedium {
            get {
                return ResourceManager.GetString("AudioBook_StorageMedium", resourceCulture);
            }
        }
        
        public static string AudioBook_Subtitle {
            get {
                return ResourceManager.GetString("AudioBook_Subtitle", resourceCulture);
            }
        }
        
        public static string AudioBook_Title {
            get {
                return ResourceManager.GetString("AudioBook_Title", resourceCulture);
            }
        }
        
        public static string AudioBook_TitleSupplement {
            get {
                return ResourceManager.GetString("AudioBook_TitleSupplement", resourceCulture);
            }
        }
        
        public static string AudioBook_Translators {
            get {
                return ResourceManager.GetString("AudioBook_Translators", resourceCulture);
            }
        }
        
        public static string AudioBook_Year {
            get {
                return ResourceManager.GetString("AudioBook_Year", resourceCulture);
            }
        }
        
        public static string AudioOrVideoDocument {
            get {
                return ResourceManager.GetString("AudioOrVideoDocument", resourceCulture);
            }
        }
        
        public static string AudioOrVideoDocument_AccessDate {
            get {
                return ResourceManager.GetString("AudioOrVideoDocument_AccessDate", resourceCulture);
            }
        }
        
        public static string AudioOrVideoDocument_Affiliation {
            get {
                return ResourceManager.GetString("AudioOrVideoDocument_Affiliation", resourceCulture);
            }
        }
        
        public static string AudioOrVideoDocument_Authors {
            get {
                return ResourceManager.GetString("AudioOrVideoDocument_Authors", resourceCulture);
            }
        }
        
        public static string AudioOrVideoDocument_Collaborators {
            get {
                return ResourceManager.GetString("AudioOrVideoDocument_Collaborators", resourceCulture);
            }
        }
        
        public static string AudioOrVideoDocument_Editors {
            get {
                return ResourceManager.GetString("AudioOrVideoDocument_Editors", resourceCulture);
            }
        }
        
        public static string AudioOrVideoDocument_HelpText {
            get {
                return ResourceManager.GetString("AudioOrVideoDocument_HelpText", resourceCulture);
            }
        }
        
        public static string AudioOrVideoDocument_Isbn {
            get {
                return ResourceManager.GetString("AudioOrVideoDocument_Isbn", resourceCulture);
            }
        }
        
        public static string AudioOrVideoDocument_OnlineAddress {
            get {
                return ResourceManager.GetString("AudioOrVideoDocument_OnlineAddress", resourceCulture);
            }
        }
        
        public static string AudioOrVideoDocument_PlaceOfPublication {
            get {
                return ResourceManager.GetString("AudioOrVideoDocument_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string AudioOrVideoDocument_Plural {
            get {
                return ResourceManager.GetString("AudioOrVideoDocument_Plural", resourceCulture);
            }
        }
        
        public static string AudioOrVideoDocument_Publishers {
            get {
                return ResourceManager.GetString("AudioOrVideoDocument_Publishers", resourceCulture);
            }
        }
        
        public static string AudioOrVideoDocument_SeriesTitle {
            get {
                return ResourceManager.GetString("AudioOrVideoDocument_SeriesTitle", resourceCulture);
            }
        }
        
        public static string AudioOrVideoDocument_SpecificField2 {
            get {
                return ResourceManager.GetString("AudioOrVideoDocument_SpecificField2", resourceCulture);
            }
        }
        
        public static string AudioOrVideoDocument_SpecificField3 {
            get {
                return ResourceManager.GetString("AudioOrVideoDocument_SpecificField3", resourceCulture);
            }
        }
        
        public static string AudioOrVideoDocument_StorageMedium {
            get {
                return ResourceManager.GetString("AudioOrVideoDocument_StorageMedium", resourceCulture);
            }
        }
        
        public static string AudioOrVideoDocument_Subtitle {
            get {
                return ResourceManager.GetString("AudioOrVideoDocument_Subtitle", resourceCulture);
            }
        }
        
        public static string AudioOrVideoDocument_Title {
            get {
                return ResourceManager.GetString("AudioOrVideoDocument_Title", resourceCulture);
            }
        }
        
        public static string AudioOrVideoDocument_TitleSupplement {
            get {
                return ResourceManager.GetString("AudioOrVideoDocument_TitleSupplement", resourceCulture);
            }
        }
        
        public static string AudioOrVideoDocument_Translators {
            get {
                return ResourceManager.GetString("AudioOrVideoDocument_Translators", resourceCulture);
            }
        }
        
        public static string AudioOrVideoDocument_Volume {
            get {
                return ResourceManager.GetString("AudioOrVideoDocument_Volume", resourceCulture);
            }
        }
        
        public static string AudioOrVideoDocument_Year {
            get {
                return ResourceManager.GetString("AudioOrVideoDocument_Year", resourceCulture);
            }
        }
        
        public static string Book {
            get {
                return ResourceManager.GetString("Book", resourceCulture);
            }
        }
        
        public static string Book_AccessDate {
            get {
                return ResourceManager.GetString("Book_AccessDate", resourceCulture);
            }
        }
        
        public static string Book_Affiliation {
            get {
                return ResourceManager.GetString("Book_Affiliation", resourceCulture);
            }
        }
        
        public static string Book_Authors {
            get {
                return ResourceManager.GetString("Book_Authors", resourceCulture);
            }
        }
        
        public static string Book_Collaborators {
            get {
                return ResourceManager.GetString("Book_Collaborators", resourceCulture);
            }
        }
        
        public static string Book_Edition {
            get {
                return ResourceManager.GetString("Book_Edition", resourceCulture);
            }
        }
        
        public static string Book_HelpText {
            get {
                return ResourceManager.GetString("Book_HelpText", resourceCulture);
            }
        }
        
        public static string Book_Isbn {
            get {
                return ResourceManager.GetString("Book_Isbn", resourceCulture);
            }
        }
        
        public static string Book_NumberOfVolumes {
            get {
                return ResourceManager.GetString("Book_NumberOfVolumes", resourceCulture);
            }
        }
        
        public static string Book_OnlineAddress {
            get {
                return ResourceManager.GetString("Book_OnlineAddress", resourceCulture);
            }
        }
        
        public static string Book_Organizations {
            get {
                return ResourceManager.GetString("Book_Organizations", resourceCulture);
            }
        }
        
        public static string Book_PlaceOfPublication {
            get {
                return ResourceManager.GetString("Book_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string Book_Plural {
            get {
                return ResourceManager.GetString("Book_Plural", resourceCulture);
            }
        }
        
        public static string Book_Publishers {
            get {
                return ResourceManager.GetString("Book_Publishers", resourceCulture);
            }
        }
        
        public static string Book_SeriesTitle {
            get {
                return ResourceManager.GetString("Book_SeriesTitle", resourceCulture);
            }
        }
        
        public static string Book_StorageMedium {
            get {
                return ResourceManager.GetString("Book_StorageMedium", resourceCulture);
            }
        }
        
        public static string Book_Subtitle {
            get {
                return ResourceManager.GetString("Book_Subtitle", resourceCulture);
            }
        }
        
        public static string Book_Title {
            get {
                return ResourceManager.GetString("Book_Title", resourceCulture);
            }
        }
        
        public static string Book_TitleSupplement {
            get {
                return ResourceManager.GetString("Book_TitleSupplement", resourceCulture);
            }
        }
        
        public static string Book_Translators {
            get {
                return ResourceManager.GetString("Book_Translators", resourceCulture);
            }
        }
        
        public static string Book_Volume {
            get {
                return ResourceManager.GetString("Book_Volume", resourceCulture);
            }
        }
        
        public static string Book_Year {
            get {
                return ResourceManager.GetString("Book_Year", resourceCulture);
            }
        }
        
        public static string BookEdited {
            get {
                return ResourceManager.GetString("BookEdited", resourceCulture);
            }
        }
        
        public static string BookEdited_AccessDate {
            get {
                return ResourceManager.GetString("BookEdited_AccessDate", resourceCulture);
            }
        }
        
        public static string BookEdited_Affiliation {
            get {
                return ResourceManager.GetString("BookEdited_Affiliation", resourceCulture);
            }
        }
        
        public static string BookEdited_Collaborators {
            get {
                return ResourceManager.GetString("BookEdited_Collaborators", resourceCulture);
            }
        }
        
        public static string BookEdited_Edition {
            get {
                return ResourceManager.GetString("BookEdited_Edition", resourceCulture);
            }
        }
        
        public static string BookEdited_Editors {
            get {
                return ResourceManager.GetString("BookEdited_Editors", resourceCulture);
            }
        }
        
        public static string BookEdited_HelpText {
            get {
                return ResourceManager.GetString("BookEdited_HelpText", resourceCulture);
            }
        }
        
        public static string BookEdited_Isbn {
            get {
                return ResourceManager.GetString("BookEdited_Isbn", resourceCulture);
            }
        }
        
        public static string BookEdited_NumberOfVolumes {
            get {
                return ResourceManager.GetString("BookEdited_NumberOfVolumes", resourceCulture);
            }
        }
        
        public static string BookEdited_OnlineAddress {
            get {
                return ResourceManager.GetString("BookEdited_OnlineAddress", resourceCulture);
            }
        }
        
        public static string BookEdited_Organizations {
            get {
                return ResourceManager.GetString("BookEdited_Organizations", resourceCulture);
            }
        }
        
        public static string BookEdited_PlaceOfPublication {
            get {
                return ResourceManager.GetString("BookEdited_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string BookEdited_Plural {
            get {
                return ResourceManager.GetString("BookEdited_Plural", resourceCulture);
            }
        }
        
        public static string BookEdited_Publishers {
            get {
                return ResourceManager.GetString("BookEdited_Publishers", resourceCulture);
            }
        }
        
        public static string BookEdited_SeriesTitle {
            get {
                return ResourceManager.GetString("BookEdited_SeriesTitle", resourceCulture);
            }
        }
        
        public static string BookEdited_StorageMedium {
            get {
                return ResourceManager.GetString("BookEdited_StorageMedium", resourceCulture);
            }
        }
        
        public static string BookEdited_Subtitle {
            get {
                return ResourceManager.GetString("BookEdited_Subtitle", resourceCulture);
            }
        }
        
        public static string BookEdited_Title {
            get {
                return ResourceManager.GetString("BookEdited_Title", resourceCulture);
            }
        }
        
        public static string BookEdited_TitleSupplement {
            get {
                return ResourceManager.GetString("BookEdited_TitleSupplement", resourceCulture);
            }
        }
        
        public static string BookEdited_Translators {
            get {
                return ResourceManager.GetString("BookEdited_Translators", resourceCulture);
            }
        }
        
        public static string BookEdited_Volume {
            get {
                return ResourceManager.GetString("BookEdited_Volume", resourceCulture);
            }
        }
        
        public static string BookEdited_Year {
            get {
                return ResourceManager.GetString("BookEdited_Year", resourceCulture);
            }
        }
        
        public static string Broadcast {
            get {
                return ResourceManager.GetString("Broadcast", resourceCulture);
            }
        }
        
        public static string Broadcast_AccessDate {
            get {
                return ResourceManager.GetString("Broadcast_AccessDate", resourceCulture);
            }
        }
        
        public static string Broadcast_Affiliation {
            get {
                return ResourceManager.GetString("Broadcast_Affiliation", resourceCulture);
            }
        }
        
        public static string Broadcast_Authors {
            get {
                return ResourceManager.GetString("Broadcast_Authors", resourceCulture);
            }
        }
        
        public static string Broadcast_Collaborators {
            get {
                return ResourceManager.GetString("Broadcast_Collaborators", resourceCulture);
            }
        }
        
        public static string Broadcast_Date {
            get {
                return ResourceManager.GetString("Broadcast_Date", resourceCulture);
            }
        }
        
        public static string Broadcast_Editors {
            get {
                return ResourceManager.GetString("Broadcast_Editors", resourceCulture);
            }
        }
        
        public static string Broadcast_HelpText {
            get {
                return ResourceManager.GetString("Broadcast_HelpText", resourceCulture);
            }
        }
        
        public static string Broadcast_Isbn {
            get {
                return ResourceManager.GetString("Broadcast_Isbn", resourceCulture);
            }
        }
        
        public static string Broadcast_OnlineAddress {
            get {
                return ResourceManager.GetString("Broadcast_OnlineAddress", resourceCulture);
            }
        }
        
        public static string Broadcast_Organizations {
            get {
                return ResourceManager.GetString("Broadcast_Organizations", resourceCulture);
            }
        }
        
        public static string Broadcast_Plural {
            get {
                return ResourceManager.GetString("Broadcast_Plural", resourceCulture);
            }
        }
        
        public static string Broadcast_Publishers {
            get {
                return ResourceManager.GetString("Broadcast_Publishers", resourceCulture);
            }
        }
        
        public static string Broadcast_SeriesTitle {
            get {
                return ResourceManager.GetString("Broadcast_SeriesTitle", resourceCulture);
            }
        }
        
        public static string Broadcast_SpecificField2 {
            get {
                return ResourceManager.GetString("Broadcast_SpecificField2", resourceCulture);
            }
        }
        
        public static string Broadcast_Subtitle {
            get {
                return ResourceManager.GetString("Broadcast_Subtitle", resourceCulture);
            }
        }
        
        public static string Broadcast_Title {
            get {
                return ResourceManager.GetString("Broadcast_Title", resourceCulture);
            }
        }
        
        public static string Broadcast_TitleSupplement {
            get {
                return ResourceManager.GetString("Broadcast_TitleSupplement", resourceCulture);
            }
        }
        
        public static string Broadcast_Translators {
            get {
                return ResourceManager.GetString("Broadcast_Translators", resourceCulture);
            }
        }
        
        public static string Broadcast_Volume {
            get {
                return ResourceManager.GetString("Broadcast_Volume", resourceCulture);
            }
        }
        
        public static string CollectedWorks {
            get {
                return ResourceManager.GetString("CollectedWorks", resourceCulture);
            }
        }
        
        public static string CollectedWorks_AccessDate {
            get {
                return ResourceManager.GetString("CollectedWorks_AccessDate", resourceCulture);
            }
        }
        
        public static string CollectedWorks_Affiliation {
            get {
                return ResourceManager.GetString("CollectedWorks_Affiliation", resourceCulture);
            }
        }
        
        public static string CollectedWorks_Authors {
            get {
                return ResourceManager.GetString("CollectedWorks_Authors", resourceCulture);
            }
        }
        
        public static string CollectedWorks_Collaborators {
            get {
                return ResourceManager.GetString("CollectedWorks_Collaborators", resourceCulture);
            }
        }
        
        public static string CollectedWorks_Edition {
            get {
                return ResourceManager.GetString("CollectedWorks_Edition", resourceCulture);
            }
        }
        
        public static string CollectedWorks_Editors {
            get {
                return ResourceManager.GetString("CollectedWorks_Editors", resourceCulture);
            }
        }
        
        public static string CollectedWorks_HelpText {
            get {
                return ResourceManager.GetString("CollectedWorks_HelpText", resourceCulture);
            }
        }
        
        public static string CollectedWorks_Isbn {
            get {
                return ResourceManager.GetString("CollectedWorks_Isbn", resourceCulture);
            }
        }
        
        public static string CollectedWorks_NumberOfVolumes {
            get {
                return ResourceManager.GetString("CollectedWorks_NumberOfVolumes", resourceCulture);
            }
        }
        
        public static string CollectedWorks_OnlineAddress {
            get {
                return ResourceManager.GetString("CollectedWorks_OnlineAddress", resourceCulture);
            }
        }
        
        public static string CollectedWorks_PlaceOfPublication {
            get {
                return ResourceManager.GetString("CollectedWorks_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string CollectedWorks_Plural {
            get {
                return ResourceManager.GetString("CollectedWorks_Plural", resourceCulture);
            }
        }
        
        public static string CollectedWorks_Publishers {
            get {
                return ResourceManager.GetString("CollectedWorks_Publishers", resourceCulture);
            }
        }
        
        public static string CollectedWorks_SeriesTitle {
            get {
                return ResourceManager.GetString("CollectedWorks_SeriesTitle", resourceCulture);
            }
        }
        
        public static string CollectedWorks_Subtitle {
            get {
                return ResourceManager.GetString("CollectedWorks_Subtitle", resourceCulture);
            }
        }
        
        public static string CollectedWorks_Title {
            get {
                return ResourceManager.GetString("CollectedWorks_Title", resourceCulture);
            }
        }
        
        public static string CollectedWorks_TitleSupplement {
            get {
                return ResourceManager.GetString("CollectedWorks_TitleSupplement", resourceCulture);
            }
        }
        
        public static string CollectedWorks_Translators {
            get {
                return ResourceManager.GetString("CollectedWorks_Translators", resourceCulture);
            }
        }
        
        public static string CollectedWorks_Volume {
            get {
                return ResourceManager.GetString("CollectedWorks_Volume", resourceCulture);
            }
        }
        
        public static string CollectedWorks_Year {
            get {
                return ResourceManager.GetString("CollectedWorks_Year", resourceCulture);
            }
        }
        
        public static string ComputerProgram {
            get {
                return ResourceManager.GetString("ComputerProgram", resourceCulture);
            }
        }
        
        public static string ComputerProgram_AccessDate {
            get {
                return ResourceManager.GetString("ComputerProgram_AccessDate", resourceCulture);
            }
        }
        
        public static string ComputerProgram_Affiliation {
            get {
                return ResourceManager.GetString("ComputerProgram_Affiliation", resourceCulture);
            }
        }
        
        public static string ComputerProgram_Authors {
            get {
                return ResourceManager.GetString("ComputerProgram_Authors", resourceCulture);
            }
        }
        
        public static string ComputerProgram_HelpText {
            get {
                return ResourceManager.GetString("ComputerProgram_HelpText", resourceCulture);
            }
        }
        
        public static string ComputerProgram_Isbn {
            get {
                return ResourceManager.GetString("ComputerProgram_Isbn", resourceCulture);
            }
        }
        
        public static string ComputerProgram_OnlineAddress {
            get {
                return ResourceManager.GetString("ComputerProgram_OnlineAddress", resourceCulture);
            }
        }
        
        public static string ComputerProgram_PlaceOfPublication {
            get {
                return ResourceManager.GetString("ComputerProgram_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string ComputerProgram_Plural {
            get {
                return ResourceManager.GetString("ComputerProgram_Plural", resourceCulture);
            }
        }
        
        public static string ComputerProgram_Publishers {
            get {
                return ResourceManager.GetString("ComputerProgram_Publishers", resourceCulture);
            }
        }
        
        public static string ComputerProgram_SpecificField1 {
            get {
                return ResourceManager.GetString("ComputerProgram_SpecificField1", resourceCulture);
            }
        }
        
        public static string ComputerProgram_SpecificField2 {
            get {
                return ResourceManager.GetString("ComputerProgram_SpecificField2", resourceCulture);
            }
        }
        
        public static string ComputerProgram_SpecificField3 {
            get {
                return ResourceManager.GetString("ComputerProgram_SpecificField3", resourceCulture);
            }
        }
        
        public static string ComputerProgram_SpecificField4 {
            get {
                return ResourceManager.GetString("ComputerProgram_SpecificField4", resourceCulture);
            }
        }
        
        public static string ComputerProgram_StorageMedium {
            get {
                return ResourceManager.GetString("ComputerProgram_StorageMedium", resourceCulture);
            }
        }
        
        public static string ComputerProgram_Subtitle {
            get {
                return ResourceManager.GetString("ComputerProgram_Subtitle", resourceCulture);
            }
        }
        
        public static string ComputerProgram_Title {
            get {
                return ResourceManager.GetString("ComputerProgram_Title", resourceCulture);
            }
        }
        
        public static string ComputerProgram_TitleSupplement {
            get {
                return ResourceManager.GetString("ComputerProgram_TitleSupplement", resourceCulture);
            }
        }
        
        public static string ComputerProgram_Translators {
            get {
                return ResourceManager.GetString("ComputerProgram_Translators", resourceCulture);
            }
        }
        
        public static string ComputerProgram_Year {
            get {
                return ResourceManager.GetString("ComputerProgram_Year", resourceCulture);
            }
        }
        
        public static string ConferenceProceedings {
            get {
                return ResourceManager.GetString("ConferenceProceedings", resourceCulture);
            }
        }
        
        public static string ConferenceProceedings_AccessDate {
            get {
                return ResourceManager.GetString("ConferenceProceedings_AccessDate", resourceCulture);
            }
        }
        
        public static string ConferenceProceedings_Affiliation {
            get {
                return ResourceManager.GetString("ConferenceProceedings_Affiliation", resourceCulture);
            }
        }
        
        public static string ConferenceProceedings_Collaborators {
            get {
                return ResourceManager.GetString("ConferenceProceedings_Collaborators", resourceCulture);
            }
        }
        
        public static string ConferenceProceedings_Edition {
            get {
                return ResourceManager.GetString("ConferenceProceedings_Edition", resourceCulture);
            }
        }
        
        public static string ConferenceProceedings_Editors {
            get {
                return ResourceManager.GetString("ConferenceProceedings_Editors", resourceCulture);
            }
        }
        
        public static string ConferenceProceedings_HelpText {
            get {
                return ResourceManager.GetString("ConferenceProceedings_HelpText", resourceCulture);
            }
        }
        
        public static string ConferenceProceedings_Isbn {
            get {
                return ResourceManager.GetString("ConferenceProceedings_Isbn", resourceCulture);
            }
        }
        
        public static string ConferenceProceedings_NumberOfVolumes {
            get {
                return ResourceManager.GetString("ConferenceProceedings_NumberOfVolumes", resourceCulture);
            }
        }
        
        public static string ConferenceProceedings_OnlineAddress {
            get {
                return ResourceManager.GetString("ConferenceProceedings_OnlineAddress", resourceCulture);
            }
        }
        
        public static string ConferenceProceedings_Organizations {
            get {
                return ResourceManager.GetString("ConferenceProceedings_Organizations", resourceCulture);
            }
        }
        
        public static string ConferenceProceedings_PlaceOfPublication {
            get {
                return ResourceManager.GetString("ConferenceProceedings_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string ConferenceProceedings_Plural {
            get {
                return ResourceManager.GetString("ConferenceProceedings_Plural", resourceCulture);
            }
        }
        
        public static string ConferenceProceedings_Publishers {
            get {
                return ResourceManager.GetString("ConferenceProceedings_Publishers", resourceCulture);
            }
        }
        
        public static string ConferenceProceedings_SeriesTitle {
            get {
                return ResourceManager.GetString("ConferenceProceedings_SeriesTitle", resourceCulture);
            }
        }
        
        public static string ConferenceProceedings_SpecificField1 {
            get {
                return ResourceManager.GetString("ConferenceProceedings_SpecificField1", resourceCulture);
            }
        }
        
        public static string ConferenceProceedings_SpecificField4 {
            get {
                return ResourceManager.GetString("ConferenceProceedings_SpecificField4", resourceCulture);
            }
        }
        
        public static string ConferenceProceedings_SpecificField7 {
            get {
                return ResourceManager.GetString("ConferenceProceedings_SpecificField7", resourceCulture);
            }
        }
        
        public static string ConferenceProceedings_Subtitle {
            get {
                return ResourceManager.GetString("ConferenceProceedings_Subtitle", resourceCulture);
            }
        }
        
        public static string ConferenceProceedings_Title {
            get {
                return ResourceManager.GetString("ConferenceProceedings_Title", resourceCulture);
            }
        }
        
        public static string ConferenceProceedings_TitleSupplement {
            get {
                return ResourceManager.GetString("ConferenceProceedings_TitleSupplement", resourceCulture);
            }
        }
        
        public static string ConferenceProceedings_Translators {
            get {
                return ResourceManager.GetString("ConferenceProceedings_Translators", resourceCulture);
            }
        }
        
        public static string ConferenceProceedings_Volume {
            get {
                return ResourceManager.GetString("ConferenceProceedings_Volume", resourceCulture);
            }
        }
        
        public static string ConferenceProceedings_Year {
            get {
                return ResourceManager.GetString("ConferenceProceedings_Year", resourceCulture);
            }
        }
        
        public static string Contribution {
            get {
                return ResourceManager.GetString("Contribution", resourceCulture);
            }
        }
        
        public static string Contribution_AccessDate {
            get {
                return ResourceManager.GetString("Contribution_AccessDate", resourceCulture);
            }
        }
        
        public static string Contribution_Affiliation {
            get {
                return ResourceManager.GetString("Contribution_Affiliation", resourceCulture);
            }
        }
        
        public static string Contribution_AsChild {
            get {
                return ResourceManager.GetString("Contribution_AsChild", resourceCulture);
            }
        }
        
        public static string Contribution_Authors {
            get {
                return ResourceManager.GetString("Contribution_Authors", resourceCulture);
            }
        }
        
        public static string Contribution_Collaborators {
            get {
                return ResourceManager.GetString("Contribution_Collaborators", resourceCulture);
            }
        }
        
        public static string Contribution_HelpText {
            get {
                return ResourceManager.GetString("Contribution_HelpText", resourceCulture);
            }
        }
        
        public static string Contribution_OnlineAddress {
            get {
                return ResourceManager.GetString("Contribution_OnlineAddress", resourceCulture);
            }
        }
        
        public static string Contribution_PageRange {
            get {
                return ResourceManager.GetString("Contribution_PageRange", resourceCulture);
            }
        }
        
        public static string Contribution_ParentReference {
            get {
                return ResourceManager.GetString("Contribution_ParentReference", resourceCulture);
            }
        }
        
        public static string Contribution_Plural {
            get {
                return ResourceManager.GetString("Contribution_Plural", resourceCulture);
            }
        }
        
        public static string Contribution_Subtitle {
            get {
                return ResourceManager.GetString("Contribution_Subtitle", resourceCulture);
            }
        }
        
        public static string Contribution_Title {
            get {
                return ResourceManager.GetString("Contribution_Title", resourceCulture);
            }
        }
        
        public static string Contribution_TitleSupplement {
            get {
                return ResourceManager.GetString("Contribution_TitleSupplement", resourceCulture);
            }
        }
        
        public static string Contribution_Translators {
            get {
                return ResourceManager.GetString("Contribution_Translators", resourceCulture);
            }
        }
        
        public static string Contribution_Volume {
            get {
                return ResourceManager.GetString("Contribution_Volume", resourceCulture);
            }
        }
        
        public static string ContributionInLegalCommentary {
            get {
                return ResourceManager.GetString("ContributionInLegalCommentary", resourceCulture);
            }
        }
        
        public static string ContributionInLegalCommentary_Affiliation {
            get {
                return ResourceManager.GetString("ContributionInLegalCommentary_Affiliation", resourceCulture);
            }
        }
        
        public static string ContributionInLegalCommentary_Authors {
            get {
                return ResourceManager.GetString("ContributionInLegalCommentary_Authors", resourceCulture);
            }
        }
        
        public static string ContributionInLegalCommentary_Date {
            get {
                return ResourceManager.GetString("ContributionInLegalCommentary_Date", resourceCulture);
            }
        }
        
        public static string ContributionInLegalCommentary_Date2 {
            get {
                return ResourceManager.GetString("ContributionInLegalCommentary_Date2", resourceCulture);
            }
        }
        
        public static string ContributionInLegalCommentary_HelpText {
            get {
                return ResourceManager.GetString("ContributionInLegalCommentary_HelpText", resourceCulture);
            }
        }
        
        public static string ContributionInLegalCommentary_PageRange {
            get {
                return ResourceManager.GetString("ContributionInLegalCommentary_PageRange", resourceCulture);
            }
        }
        
        public static string ContributionInLegalCommentary_ParentReference {
            get {
                return ResourceManager.GetString("ContributionInLegalCommentary_ParentReference", resourceCulture);
            }
        }
        
        public static string ContributionInLegalCommentary_Plural {
            get {
                return ResourceManager.GetString("ContributionInLegalCommentary_Plural", resourceCulture);
            }
        }
        
        public static string ContributionInLegalCommentary_Title {
            get {
                return ResourceManager.GetString("ContributionInLegalCommentary_Title", resourceCulture);
            }
        }
        
        public static string ContributionInLegalCommentary_Translators {
            get {
                return ResourceManager.GetString("ContributionInLegalCommentary_Translators", resourceCulture);
            }
        }
        
        public static string ContributionInLegalCommentary_Volume {
            get {
                return ResourceManager.GetString("ContributionInLegalCommentary_Volume", resourceCulture);
            }
        }
        
        public static string CourtDecision {
            get {
                return ResourceManager.GetString("CourtDecision", resourceCulture);
            }
        }
        
        public static string CourtDecision_AccessDate {
            get {
                return ResourceManager.GetString("CourtDecision_AccessDate", resourceCulture);
            }
        }
        
        public static string CourtDecision_Affiliation {
            get {
                return ResourceManager.GetString("CourtDecision_Affiliation", resourceCulture);
            }
        }
        
        public static string CourtDecision_Date {
            get {
                return ResourceManager.GetString("CourtDecision_Date", resourceCulture);
            }
        }
        
        public static string CourtDecision_HelpText {
            get {
                return ResourceManager.GetString("CourtDecision_HelpText", resourceCulture);
            }
        }
        
        public static string CourtDecision_Number {
            get {
                return ResourceManager.GetString("CourtDecision_Number", resourceCulture);
            }
        }
        
        public static string CourtDecision_OnlineAddress {
            get {
                return ResourceManager.GetString("CourtDecision_OnlineAddress", resourceCulture);
            }
        }
        
        public static string CourtDecision_Organizations {
            get {
                return ResourceManager.GetString("CourtDecision_Organizations", resourceCulture);
            }
        }
        
        public static string CourtDecision_PageRange {
            get {
                return ResourceManager.GetString("CourtDecision_PageRange", resourceCulture);
            }
        }
        
        public static string CourtDecision_Periodical {
            get {
                return ResourceManager.GetString("CourtDecision_Periodical", resourceCulture);
            }
        }
        
        public static string CourtDecision_Plural {
            get {
                return ResourceManager.GetString("CourtDecision_Plural", resourceCulture);
            }
        }
        
        public static string CourtDecision_SpecificField1 {
            get {
                return ResourceManager.GetString("CourtDecision_SpecificField1", resourceCulture);
            }
        }
        
        public static string CourtDecision_SpecificField2 {
            get {
                return ResourceManager.GetString("CourtDecision_SpecificField2", resourceCulture);
            }
        }
        
        public static string CourtDecision_SpecificField3 {
            get {
                return ResourceManager.GetString("CourtDecision_SpecificField3", resourceCulture);
            }
        }
        
        public static string CourtDecision_SpecificField4 {
            get {
                return ResourceManager.GetString("CourtDecision_SpecificField4", resourceCulture);
            }
        }
        
        public static string CourtDecision_Title {
            get {
                return ResourceManager.GetString("CourtDecision_Title", resourceCulture);
            }
        }
        
        public static string CourtDecision_TitleSupplement {
            get {
                return ResourceManager.GetString("CourtDecision_TitleSupplement", resourceCulture);
            }
        }
        
        public static string CourtDecision_Translators {
            get {
                return ResourceManager.GetString("CourtDecision_Translators", resourceCulture);
            }
        }
        
        public static string CourtDecision_Volume {
            get {
                return ResourceManager.GetString("CourtDecision_Volume", resourceCulture);
            }
        }
        
        public static string CourtDecision_Year {
            get {
                return ResourceManager.GetString("CourtDecision_Year", resourceCulture);
            }
        }
        
        public static string File {
            get {
                return ResourceManager.GetString("File", resourceCulture);
            }
        }
        
        public static string File_AccessDate {
            get {
                return ResourceManager.GetString("File_AccessDate", resourceCulture);
            }
        }
        
        public static string File_Affiliation {
            get {
                return ResourceManager.GetString("File_Affiliation", resourceCulture);
            }
        }
        
        public static string File_Authors {
            get {
                return ResourceManager.GetString("File_Authors", resourceCulture);
            }
        }
        
        public static string File_Collaborators {
            get {
                return ResourceManager.GetString("File_Collaborators", resourceCulture);
            }
        }
        
        public static string File_Date {
            get {
                return ResourceManager.GetString("File_Date", resourceCulture);
            }
        }
        
        public static string File_HelpText {
            get {
                return ResourceManager.GetString("File_HelpText", resourceCulture);
            }
        }
        
        public static string File_Number {
            get {
                return ResourceManager.GetString("File_Number", resourceCulture);
            }
        }
        
        public static string File_NumberOfVolumes {
            get {
                return ResourceManager.GetString("File_NumberOfVolumes", resourceCulture);
            }
        }
        
        public static string File_OnlineAddress {
            get {
                return ResourceManager.GetString("File_OnlineAddress", resourceCulture);
            }
        }
        
        public static string File_Organizations {
            get {
                return ResourceManager.GetString("File_Organizations", resourceCulture);
            }
        }
        
        public static string File_Plural {
            get {
                return ResourceManager.GetString("File_Plural", resourceCulture);
            }
        }
        
        public static string File_Title {
            get {
                return ResourceManager.GetString("File_Title", resourceCulture);
            }
        }
        
        public static string File_TitleSupplement {
            get {
                return ResourceManager.GetString("File_TitleSupplement", resourceCulture);
            }
        }
        
        public static string File_Translators {
            get {
                return ResourceManager.GetString("File_Translators", resourceCulture);
            }
        }
        
        public static string InternetDocument {
            get {
                return ResourceManager.GetString("InternetDocument", resourceCulture);
            }
        }
        
        public static string InternetDocument_AccessDate {
            get {
                return ResourceManager.GetString("InternetDocument_AccessDate", resourceCulture);
            }
        }
        
        public static string InternetDocument_Affiliation {
            get {
                return ResourceManager.GetString("InternetDocument_Affiliation", resourceCulture);
            }
        }
        
        public static string InternetDocument_Authors {
            get {
                return ResourceManager.GetString("InternetDocument_Authors", resourceCulture);
            }
        }
        
        public static string InternetDocument_Collaborators {
            get {
                return ResourceManager.GetString("InternetDocument_Collaborators", resourceCulture);
            }
        }
        
        public static string InternetDocument_Date {
            get {
                return ResourceManager.GetString("InternetDocument_Date", resourceCulture);
            }
        }
        
        public static string InternetDocument_Edition {
            get {
                return ResourceManager.GetString("InternetDocument_Edition", resourceCulture);
            }
        }
        
        public static string InternetDocument_Editors {
            get {
                return ResourceManager.GetString("InternetDocument_Editors", resourceCulture);
            }
        }
        
        public static string InternetDocument_HelpText {
            get {
                return ResourceManager.GetString("InternetDocument_HelpText", resourceCulture);
            }
        }
        
        public static string InternetDocument_Number {
            get {
                return ResourceManager.GetString("InternetDocument_Number", resourceCulture);
            }
        }
        
        public static string InternetDocument_OnlineAddress {
            get {
                return ResourceManager.GetString("InternetDocument_OnlineAddress", resourceCulture);
            }
        }
        
        public static string InternetDocument_Organizations {
            get {
                return ResourceManager.GetString("InternetDocument_Organizations", resourceCulture);
            }
        }
        
        public static string InternetDocument_PlaceOfPublication {
            get {
                return ResourceManager.GetString("InternetDocument_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string InternetDocument_Plural {
            get {
                return ResourceManager.GetString("InternetDocument_Plural", resourceCulture);
            }
        }
        
        public static string InternetDocument_SeriesTitle {
            get {
                return ResourceManager.GetString("InternetDocument_SeriesTitle", resourceCulture);
            }
        }
        
        public static string InternetDocument_Subtitle {
            get {
                return ResourceManager.GetString("InternetDocument_Subtitle", resourceCulture);
            }
        }
        
        public static string InternetDocument_Title {
            get {
                return ResourceManager.GetString("InternetDocument_Title", resourceCulture);
            }
        }
        
        public static string InternetDocument_TitleSupplement {
            get {
                return ResourceManager.GetString("InternetDocument_TitleSupplement", resourceCulture);
            }
        }
        
        public static string InternetDocument_Translators {
            get {
                return ResourceManager.GetString("InternetDocument_Translators", resourceCulture);
            }
        }
        
        public static string InternetDocument_Year {
            get {
                return ResourceManager.GetString("InternetDocument_Year", resourceCulture);
            }
        }
        
        public static string InterviewMaterial {
            get {
                return ResourceManager.GetString("InterviewMaterial", resourceCulture);
            }
        }
        
        public static string InterviewMaterial_AccessDate {
            get {
                return ResourceManager.GetString("InterviewMaterial_AccessDate", resourceCulture);
            }
        }
        
        public static string InterviewMaterial_Affiliation {
            get {
                return ResourceManager.GetString("InterviewMaterial_Affiliation", resourceCulture);
            }
        }
        
        public static string InterviewMaterial_Authors {
            get {
                return ResourceManager.GetString("InterviewMaterial_Authors", resourceCulture);
            }
        }
        
        public static string InterviewMaterial_Collaborators {
            get {
                return ResourceManager.GetString("InterviewMaterial_Collaborators", resourceCulture);
            }
        }
        
        public static string InterviewMaterial_Date {
            get {
                return ResourceManager.GetString("InterviewMaterial_Date", resourceCulture);
            }
        }
        
        public static string InterviewMaterial_HelpText {
            get {
                return ResourceManager.GetString("InterviewMaterial_HelpText", resourceCulture);
            }
        }
        
        public static string InterviewMaterial_OnlineAddress {
            get {
                return ResourceManager.GetString("InterviewMaterial_OnlineAddress", resourceCulture);
            }
        }
        
        public static string InterviewMaterial_PlaceOfPublication {
            get {
                return ResourceManager.GetString("InterviewMaterial_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string InterviewMaterial_Plural {
            get {
                return ResourceManager.GetString("InterviewMaterial_Plural", resourceCulture);
            }
        }
        
        public static string InterviewMaterial_SpecificField2 {
            get {
                return ResourceManager.GetString("InterviewMaterial_SpecificField2", resourceCulture);
            }
        }
        
        public static string InterviewMaterial_StorageMedium {
            get {
                return ResourceManager.GetString("InterviewMaterial_StorageMedium", resourceCulture);
            }
        }
        
        public static string InterviewMaterial_Title {
            get {
                return ResourceManager.GetString("InterviewMaterial_Title", resourceCulture);
            }
        }
        
        public static string InterviewMaterial_TitleSupplement {
            get {
                return ResourceManager.GetString("InterviewMaterial_TitleSupplement", resourceCulture);
            }
        }
        
        public static string InterviewMaterial_Translators {
            get {
                return ResourceManager.GetString("InterviewMaterial_Translators", resourceCulture);
            }
        }
        
        public static string JournalArticle {
            get {
                return ResourceManager.GetString("JournalArticle", resourceCulture);
            }
        }
        
        public static string JournalArticle_AccessDate {
            get {
                return ResourceManager.GetString("JournalArticle_AccessDate", resourceCulture);
            }
        }
        
        public static string JournalArticle_Affiliation {
            get {
                return ResourceManager.GetString("JournalArticle_Affiliation", resourceCulture);
            }
        }
        
        public static string JournalArticle_Authors {
            get {
                return ResourceManager.GetString("JournalArticle_Authors", resourceCulture);
            }
        }
        
        public static string JournalArticle_Collaborators {
            get {
                return ResourceManager.GetString("JournalArticle_Collaborators", resourceCulture);
            }
        }
        
        public static string JournalArticle_Date2 {
            get {
                return ResourceManager.GetString("JournalArticle_Date2", resourceCulture);
            }
        }
        
        public static string JournalArticle_HelpText {
            get {
                return ResourceManager.GetString("JournalArticle_HelpText", resourceCulture);
            }
        }
        
        public static string JournalArticle_Number {
            get {
                return ResourceManager.GetString("JournalArticle_Number", resourceCulture);
            }
        }
        
        public static string JournalArticle_NumberOfVolumes {
            get {
                return ResourceManager.GetString("JournalArticle_NumberOfVolumes", resourceCulture);
            }
        }
        
        public static string JournalArticle_OnlineAddress {
            get {
                return ResourceManager.GetString("JournalArticle_OnlineAddress", resourceCulture);
            }
        }
        
        public static string JournalArticle_PageRange {
            get {
                return ResourceManager.GetString("JournalArticle_PageRange", resourceCulture);
            }
        }
        
        public static string JournalArticle_Periodical {
            get {
                return ResourceManager.GetString("JournalArticle_Periodical", resourceCulture);
            }
        }
        
        public static string JournalArticle_Plural {
            get {
                return ResourceManager.GetString("JournalArticle_Plural", resourceCulture);
            }
        }
        
        public static string JournalArticle_Publishers {
            get {
                return ResourceManager.GetString("JournalArticle_Publishers", resourceCulture);
            }
        }
        
        public static string JournalArticle_SpecificField1 {
            get {
                return ResourceManager.GetString("JournalArticle_SpecificField1", resourceCulture);
            }
        }
        
        public static string JournalArticle_Subtitle {
            get {
                return ResourceManager.GetString("JournalArticle_Subtitle", resourceCulture);
            }
        }
        
        public static string JournalArticle_Title {
            get {
                return ResourceManager.GetString("JournalArticle_Title", resourceCulture);
            }
        }
        
        public static string JournalArticle_TitleSupplement {
            get {
                return ResourceManager.GetString("JournalArticle_TitleSupplement", resourceCulture);
            }
        }
        
        public static string JournalArticle_Translators {
            get {
                return ResourceManager.GetString("JournalArticle_Translators", resourceCulture);
            }
        }
        
        public static string JournalArticle_Volume {
            get {
                return ResourceManager.GetString("JournalArticle_Volume", resourceCulture);
            }
        }
        
        public static string JournalArticle_Year {
            get {
                return ResourceManager.GetString("JournalArticle_Year", resourceCulture);
            }
        }
        
        public static string Lecture {
            get {
                return ResourceManager.GetString("Lecture", resourceCulture);
            }
        }
        
        public static string Lecture_AccessDate {
            get {
                return ResourceManager.GetString("Lecture_AccessDate", resourceCulture);
            }
        }
        
        public static string Lecture_Affiliation {
            get {
                return ResourceManager.GetString("Lecture_Affiliation", resourceCulture);
            }
        }
        
        public static string Lecture_Authors {
            get {
                return ResourceManager.GetString("Lecture_Authors", resourceCulture);
            }
        }
        
        public static string Lecture_Collaborators {
            get {
                return ResourceManager.GetString("Lecture_Collaborators", resourceCulture);
            }
        }
        
        public static string Lecture_Date {
            get {
                return ResourceManager.GetString("Lecture_Date", resourceCulture);
            }
        }
        
        public static string Lecture_HelpText {
            get {
                return ResourceManager.GetString("Lecture_HelpText", resourceCulture);
            }
        }
        
        public static string Lecture_OnlineAddress {
            get {
                return ResourceManager.GetString("Lecture_OnlineAddress", resourceCulture);
            }
        }
        
        public static string Lecture_Organizations {
            get {
                return ResourceManager.GetString("Lecture_Organizations", resourceCulture);
            }
        }
        
        public static string Lecture_PlaceOfPublication {
            get {
                return ResourceManager.GetString("Lecture_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string Lecture_Plural {
            get {
                return ResourceManager.GetString("Lecture_Plural", resourceCulture);
            }
        }
        
        public static string Lecture_SeriesTitle {
            get {
                return ResourceManager.GetString("Lecture_SeriesTitle", resourceCulture);
            }
        }
        
        public static string Lecture_SpecificField2 {
            get {
                return ResourceManager.GetString("Lecture_SpecificField2", resourceCulture);
            }
        }
        
        public static string Lecture_Subtitle {
            get {
                return ResourceManager.GetString("Lecture_Subtitle", resourceCulture);
            }
        }
        
        public static string Lecture_Title {
            get {
                return ResourceManager.GetString("Lecture_Title", resourceCulture);
            }
        }
        
        public static string Lecture_TitleSupplement {
            get {
                return ResourceManager.GetString("Lecture_TitleSupplement", resourceCulture);
            }
        }
        
        public static string Lecture_Translators {
            get {
                return ResourceManager.GetString("Lecture_Translators", resourceCulture);
            }
        }
        
        public static string LegalCommentary {
            get {
                return ResourceManager.GetString("LegalCommentary", resourceCulture);
            }
        }
        
        public static string LegalCommentary_AccessDate {
            get {
                return ResourceManager.GetString("LegalCommentary_AccessDate", resourceCulture);
            }
        }
        
        public static string LegalCommentary_Affiliation {
            get {
                return ResourceManager.GetString("LegalCommentary_Affiliation", resourceCulture);
            }
        }
        
        public static string LegalCommentary_Authors {
            get {
                return ResourceManager.GetString("LegalCommentary_Authors", resourceCulture);
            }
        }
        
        public static string LegalCommentary_Edition {
            get {
                return ResourceManager.GetString("LegalCommentary_Edition", resourceCulture);
            }
        }
        
        public static string LegalCommentary_Editors {
            get {
                return ResourceManager.GetString("LegalCommentary_Editors", resourceCulture);
            }
        }
        
        public static string LegalCommentary_HelpText {
            get {
                return ResourceManager.GetString("LegalCommentary_HelpText", resourceCulture);
            }
        }
        
        public static string LegalCommentary_Isbn {
            get {
                return ResourceManager.GetString("LegalCommentary_Isbn", resourceCulture);
            }
        }
        
        public static string LegalCommentary_NumberOfVolumes {
            get {
                return ResourceManager.GetString("LegalCommentary_NumberOfVolumes", resourceCulture);
            }
        }
        
        public static string LegalCommentary_OnlineAddress {
            get {
                return ResourceManager.GetString("LegalCommentary_OnlineAddress", resourceCulture);
            }
        }
        
        public static string LegalCommentary_PlaceOfPublication {
            get {
                return ResourceManager.GetString("LegalCommentary_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string LegalCommentary_Plural {
            get {
                return ResourceManager.GetString("LegalCommentary_Plural", resourceCulture);
            }
        }
        
        public static string LegalCommentary_Publishers {
            get {
                return ResourceManager.GetString("LegalCommentary_Publishers", resourceCulture);
            }
        }
        
        public static string LegalCommentary_SeriesTitle {
            get {
                return ResourceManager.GetString("LegalCommentary_SeriesTitle", resourceCulture);
            }
        }
        
        public static string LegalCommentary_SpecificField1 {
            get {
                return ResourceManager.GetString("LegalCommentary_SpecificField1", resourceCulture);
            }
        }
        
        public static string LegalCommentary_Subtitle {
            get {
                return ResourceManager.GetString("LegalCommentary_Subtitle", resourceCulture);
            }
        }
        
        public static string LegalCommentary_Title {
            get {
                return ResourceManager.GetString("LegalCommentary_Title", resourceCulture);
            }
        }
        
        public static string LegalCommentary_TitleSupplement {
            get {
                return ResourceManager.GetString("LegalCommentary_TitleSupplement", resourceCulture);
            }
        }
        
        public static string LegalCommentary_Translators {
            get {
                return ResourceManager.GetString("LegalCommentary_Translators", resourceCulture);
            }
        }
        
        public static string LegalCommentary_Volume {
            get {
                return ResourceManager.GetString("LegalCommentary_Volume", resourceCulture);
            }
        }
        
        public static string LegalCommentary_Year {
            get {
                return ResourceManager.GetString("LegalCommentary_Year", resourceCulture);
            }
        }
        
        public static string Manuscript {
            get {
                return ResourceManager.GetString("Manuscript", resourceCulture);
            }
        }
        
        public static string Manuscript_AccessDate {
            get {
                return ResourceManager.GetString("Manuscript_AccessDate", resourceCulture);
            }
        }
        
        public static string Manuscript_Affiliation {
            get {
                return ResourceManager.GetString("Manuscript_Affiliation", resourceCulture);
            }
        }
        
        public static string Manuscript_Authors {
            get {
                return ResourceManager.GetString("Manuscript_Authors", resourceCulture);
            }
        }
        
        public static string Manuscript_Collaborators {
            get {
                return ResourceManager.GetString("Manuscript_Collaborators", resourceCulture);
            }
        }
        
        public static string Manuscript_Date {
            get {
                return ResourceManager.GetString("Manuscript_Date", resourceCulture);
            }
        }
        
        public static string Manuscript_HelpText {
            get {
                return ResourceManager.GetString("Manuscript_HelpText", resourceCulture);
            }
        }
        
        public static string Manuscript_OnlineAddress {
            get {
                return ResourceManager.GetString("Manuscript_OnlineAddress", resourceCulture);
            }
        }
        
        public static string Manuscript_PlaceOfPublication {
            get {
                return ResourceManager.GetString("Manuscript_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string Manuscript_Plural {
            get {
                return ResourceManager.GetString("Manuscript_Plural", resourceCulture);
            }
        }
        
        public static string Manuscript_StorageMedium {
            get {
                return ResourceManager.GetString("Manuscript_StorageMedium", resourceCulture);
            }
        }
        
        public static string Manuscript_Subtitle {
            get {
                return ResourceManager.GetString("Manuscript_Subtitle", resourceCulture);
            }
        }
        
        public static string Manuscript_Title {
            get {
                return ResourceManager.GetString("Manuscript_Title", resourceCulture);
            }
        }
        
        public static string Manuscript_TitleSupplement {
            get {
                return ResourceManager.GetString("Manuscript_TitleSupplement", resourceCulture);
            }
        }
        
        public static string Manuscript_Translators {
            get {
                return ResourceManager.GetString("Manuscript_Translators", resourceCulture);
            }
        }
        
        public static string Map {
            get {
                return ResourceManager.GetString("Map", resourceCulture);
            }
        }
        
        public static string Map_AccessDate {
            get {
                return ResourceManager.GetString("Map_AccessDate", resourceCulture);
            }
        }
        
        public static string Map_Affiliation {
            get {
                return ResourceManager.GetString("Map_Affiliation", resourceCulture);
            }
        }
        
        public static string Map_Authors {
            get {
                return ResourceManager.GetString("Map_Authors", resourceCulture);
            }
        }
        
        public static string Map_Edition {
            get {
                return ResourceManager.GetString("Map_Edition", resourceCulture);
            }
        }
        
        public static string Map_HelpText {
            get {
                return ResourceManager.GetString("Map_HelpText", resourceCulture);
            }
        }
        
        public static string Map_Isbn {
            get {
                return ResourceManager.GetString("Map_Isbn", resourceCulture);
            }
        }
        
        public static string Map_Number {
            get {
                return ResourceManager.GetString("Map_Number", resourceCulture);
            }
        }
        
        public static string Map_OnlineAddress {
            get {
                return ResourceManager.GetString("Map_OnlineAddress", resourceCulture);
            }
        }
        
        public static string Map_PlaceOfPublication {
            get {
                return ResourceManager.GetString("Map_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string Map_Plural {
            get {
                return ResourceManager.GetString("Map_Plural", resourceCulture);
            }
        }
        
        public static string Map_Publishers {
            get {
                return ResourceManager.GetString("Map_Publishers", resourceCulture);
            }
        }
        
        public static string Map_StorageMedium {
            get {
                return ResourceManager.GetString("Map_StorageMedium", resourceCulture);
            }
        }
        
        public static string Map_Subtitle {
            get {
                return ResourceManager.GetString("Map_Subtitle", resourceCulture);
            }
        }
        
        public static string Map_Title {
            get {
                return ResourceManager.GetString("Map_Title", resourceCulture);
            }
        }
        
        public static string Map_TitleSupplement {
            get {
                return ResourceManager.GetString("Map_TitleSupplement", resourceCulture);
            }
        }
        
        public static string Map_Translators {
            get {
                return ResourceManager.GetString("Map_Translators", resourceCulture);
            }
        }
        
        public static string Map_Year {
            get {
                return ResourceManager.GetString("Map_Year", resourceCulture);
            }
        }
        
        public static string Movie {
            get {
                return ResourceManager.GetString("Movie", resourceCulture);
            }
        }
        
        public static string Movie_AccessDate {
            get {
                return ResourceManager.GetString("Movie_AccessDate", resourceCulture);
            }
        }
        
        public static string Movie_Affiliation {
            get {
                return ResourceManager.GetString("Movie_Affiliation", resourceCulture);
            }
        }
        
        public static string Movie_Authors {
            get {
                return ResourceManager.GetString("Movie_Authors", resourceCulture);
            }
        }
        
        public static string Movie_Collaborators {
            get {
                return ResourceManager.GetString("Movie_Collaborators", resourceCulture);
            }
        }
        
        public static string Movie_Date {
            get {
                return ResourceManager.GetString("Movie_Date", resourceCulture);
            }
        }
        
        public static string Movie_Date2 {
            get {
                return ResourceManager.GetString("Movie_Date2", resourceCulture);
            }
        }
        
        public static string Movie_Editors {
            get {
                return ResourceManager.GetString("Movie_Editors", resourceCulture);
            }
        }
        
        public static string Movie_HelpText {
            get {
                return ResourceManager.GetString("Movie_HelpText", resourceCulture);
            }
        }
        
        public static string Movie_Isbn {
            get {
                return ResourceManager.GetString("Movie_Isbn", resourceCulture);
            }
        }
        
        public static string Movie_OnlineAddress {
            get {
                return ResourceManager.GetString("Movie_OnlineAddress", resourceCulture);
            }
        }
        
        public static string Movie_Organizations {
            get {
                return ResourceManager.GetString("Movie_Organizations", resourceCulture);
            }
        }
        
        public static string Movie_PlaceOfPublication {
            get {
                return ResourceManager.GetString("Movie_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string Movie_Plural {
            get {
                return ResourceManager.GetString("Movie_Plural", resourceCulture);
            }
        }
        
        public static string Movie_Publishers {
            get {
                return ResourceManager.GetString("Movie_Publishers", resourceCulture);
            }
        }
        
        public static string Movie_SpecificField1 {
            get {
                return ResourceManager.GetString("Movie_SpecificField1", resourceCulture);
            }
        }
        
        public static string Movie_SpecificField2 {
            get {
                return ResourceManager.GetString("Movie_SpecificField2", resourceCulture);
            }
        }
        
        public static string Movie_SpecificField3 {
            get {
                return ResourceManager.GetString("Movie_SpecificField3", resourceCulture);
            }
        }
        
        public static string Movie_StorageMedium {
            get {
                return ResourceManager.GetString("Movie_StorageMedium", resourceCulture);
            }
        }
        
        public static string Movie_Subtitle {
            get {
                return ResourceManager.GetString("Movie_Subtitle", resourceCulture);
            }
        }
        
        public static string Movie_Title {
            get {
                return ResourceManager.GetString("Movie_Title", resourceCulture);
            }
        }
        
        public static string Movie_TitleSupplement {
            get {
                return ResourceManager.GetString("Movie_TitleSupplement", resourceCulture);
            }
        }
        
        public static string Movie_Translators {
            get {
                return ResourceManager.GetString("Movie_Translators", resourceCulture);
            }
        }
        
        public static string Movie_Year {
            get {
                return ResourceManager.GetString("Movie_Year", resourceCulture);
            }
        }
        
        public static string MusicAlbum {
            get {
                return ResourceManager.GetString("MusicAlbum", resourceCulture);
            }
        }
        
        public static string MusicAlbum_AccessDate {
            get {
                return ResourceManager.GetString("MusicAlbum_AccessDate", resourceCulture);
            }
        }
        
        public static string MusicAlbum_Affiliation {
            get {
                return ResourceManager.GetString("MusicAlbum_Affiliation", resourceCulture);
            }
        }
        
        public static string MusicAlbum_Authors {
            get {
                return ResourceManager.GetString("MusicAlbum_Authors", resourceCulture);
            }
        }
        
        public static string MusicAlbum_Collaborators {
            get {
                return ResourceManager.GetString("MusicAlbum_Collaborators", resourceCulture);
            }
        }
        
        public static string MusicAlbum_Editors {
            get {
                return ResourceManager.GetString("MusicAlbum_Editors", resourceCulture);
            }
        }
        
        public static string MusicAlbum_HelpText {
            get {
                return ResourceManager.GetString("MusicAlbum_HelpText", resourceCulture);
            }
        }
        
        public static string MusicAlbum_Isbn {
            get {
                return ResourceManager.GetString("MusicAlbum_Isbn", resourceCulture);
            }
        }
        
        public static string MusicAlbum_OnlineAddress {
            get {
                return ResourceManager.GetString("MusicAlbum_OnlineAddress", resourceCulture);
            }
        }
        
        public static string MusicAlbum_Organizations {
            get {
                return ResourceManager.GetString("MusicAlbum_Organizations", resourceCulture);
            }
        }
        
        public static string MusicAlbum_PlaceOfPublication {
            get {
                return ResourceManager.GetString("MusicAlbum_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string MusicAlbum_Plural {
            get {
                return ResourceManager.GetString("MusicAlbum_Plural", resourceCulture);
            }
        }
        
        public static string MusicAlbum_Publishers {
            get {
                return ResourceManager.GetString("MusicAlbum_Publishers", resourceCulture);
            }
        }
        
        public static string MusicAlbum_SpecificField2 {
            get {
                return ResourceManager.GetString("MusicAlbum_SpecificField2", resourceCulture);
            }
        }
        
        public static string MusicAlbum_StorageMedium {
            get {
                return ResourceManager.GetString("MusicAlbum_StorageMedium", resourceCulture);
            }
        }
        
        public static string MusicAlbum_Subtitle {
            get {
                return ResourceManager.GetString("MusicAlbum_Subtitle", resourceCulture);
            }
        }
        
        public static string MusicAlbum_Title {
            get {
                return ResourceManager.GetString("MusicAlbum_Title", resourceCulture);
            }
        }
        
        public static string MusicAlbum_TitleSupplement {
            get {
                return ResourceManager.GetString("MusicAlbum_TitleSupplement", resourceCulture);
            }
        }
        
        public static string MusicAlbum_Translators {
            get {
                return ResourceManager.GetString("MusicAlbum_Translators", resourceCulture);
            }
        }
        
        public static string MusicAlbum_Year {
            get {
                return ResourceManager.GetString("MusicAlbum_Year", resourceCulture);
            }
        }
        
        public static string MusicTrack {
            get {
                return ResourceManager.GetString("MusicTrack", resourceCulture);
            }
        }
        
        public static string MusicTrack_AccessDate {
            get {
                return ResourceManager.GetString("MusicTrack_AccessDate", resourceCulture);
            }
        }
        
        public static string MusicTrack_Affiliation {
            get {
                return ResourceManager.GetString("MusicTrack_Affiliation", resourceCulture);
            }
        }
        
        public static string MusicTrack_AsChild {
            get {
                return ResourceManager.GetString("MusicTrack_AsChild", resourceCulture);
            }
        }
        
        public static string MusicTrack_Authors {
            get {
                return ResourceManager.GetString("MusicTrack_Authors", resourceCulture);
            }
        }
        
        public static string MusicTrack_Collaborators {
            get {
                return ResourceManager.GetString("MusicTrack_Collaborators", resourceCulture);
            }
        }
        
        public static string MusicTrack_Editors {
            get {
                return ResourceManager.GetString("MusicTrack_Editors", resourceCulture);
            }
        }
        
        public static string MusicTrack_HelpText {
            get {
                return ResourceManager.GetString("MusicTrack_HelpText", resourceCulture);
            }
        }
        
        public static string MusicTrack_Number {
            get {
                return ResourceManager.GetString("MusicTrack_Number", resourceCulture);
            }
        }
        
        public static string MusicTrack_OnlineAddress {
            get {
                return ResourceManager.GetString("MusicTrack_OnlineAddress", resourceCulture);
            }
        }
        
        public static string MusicTrack_Organizations {
            get {
                return ResourceManager.GetString("MusicTrack_Organizations", resourceCulture);
            }
        }
        
        public static string MusicTrack_ParentReference {
            get {
                return ResourceManager.GetString("MusicTrack_ParentReference", resourceCulture);
            }
        }
        
        public static string MusicTrack_Plural {
            get {
                return ResourceManager.GetString("MusicTrack_Plural", resourceCulture);
            }
        }
        
        public static string MusicTrack_SpecificField2 {
            get {
                return ResourceManager.GetString("MusicTrack_SpecificField2", resourceCulture);
            }
        }
        
        public static string MusicTrack_Subtitle {
            get {
                return ResourceManager.GetString("MusicTrack_Subtitle", resourceCulture);
            }
        }
        
        public static string MusicTrack_Title {
            get {
                return ResourceManager.GetString("MusicTrack_Title", resourceCulture);
            }
        }
        
        public static string MusicTrack_TitleSupplement {
            get {
                return ResourceManager.GetString("MusicTrack_TitleSupplement", resourceCulture);
            }
        }
        
        public static string MusicTrack_Translators {
            get {
                return ResourceManager.GetString("MusicTrack_Translators", resourceCulture);
            }
        }
        
        public static string NewsAgencyReport {
            get {
                return ResourceManager.GetString("NewsAgencyReport", resourceCulture);
            }
        }
        
        public static string NewsAgencyReport_AccessDate {
            get {
                return ResourceManager.GetString("NewsAgencyReport_AccessDate", resourceCulture);
            }
        }
        
        public static string NewsAgencyReport_Affiliation {
            get {
                return ResourceManager.GetString("NewsAgencyReport_Affiliation", resourceCulture);
            }
        }
        
        public static string NewsAgencyReport_Authors {
            get {
                return ResourceManager.GetString("NewsAgencyReport_Authors", resourceCulture);
            }
        }
        
        public static string NewsAgencyReport_Date {
            get {
                return ResourceManager.GetString("NewsAgencyReport_Date", resourceCulture);
            }
        }
        
        public static string NewsAgencyReport_HelpText {
            get {
                return ResourceManager.GetString("NewsAgencyReport_HelpText", resourceCulture);
            }
        }
        
        public static string NewsAgencyReport_OnlineAddress {
            get {
                return ResourceManager.GetString("NewsAgencyReport_OnlineAddress", resourceCulture);
            }
        }
        
        public static string NewsAgencyReport_PlaceOfPublication {
            get {
                return ResourceManager.GetString("NewsAgencyReport_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string NewsAgencyReport_Plural {
            get {
                return ResourceManager.GetString("NewsAgencyReport_Plural", resourceCulture);
            }
        }
        
        public static string NewsAgencyReport_Publishers {
            get {
                return ResourceManager.GetString("NewsAgencyReport_Publishers", resourceCulture);
            }
        }
        
        public static string NewsAgencyReport_SpecificField4 {
            get {
                return ResourceManager.GetString("NewsAgencyReport_SpecificField4", resourceCulture);
            }
        }
        
        public static string NewsAgencyReport_Subtitle {
            get {
                return ResourceManager.GetString("NewsAgencyReport_Subtitle", resourceCulture);
            }
        }
        
        public static string NewsAgencyReport_Title {
            get {
                return ResourceManager.GetString("NewsAgencyReport_Title", resourceCulture);
            }
        }
        
        public static string NewsAgencyReport_TitleSupplement {
            get {
                return ResourceManager.GetString("NewsAgencyReport_TitleSupplement", resourceCulture);
            }
        }
        
        public static string NewsAgencyReport_Translators {
            get {
                return ResourceManager.GetString("NewsAgencyReport_Translators", resourceCulture);
            }
        }
        
        public static string NewspaperArticle {
            get {
                return ResourceManager.GetString("NewspaperArticle", resourceCulture);
            }
        }
        
        public static string NewspaperArticle_AccessDate {
            get {
                return ResourceManager.GetString("NewspaperArticle_AccessDate", resourceCulture);
            }
        }
        
        public static string NewspaperArticle_Affiliation {
            get {
                return ResourceManager.GetString("NewspaperArticle_Affiliation", resourceCulture);
            }
        }
        
        public static string NewspaperArticle_Authors {
            get {
                return ResourceManager.GetString("NewspaperArticle_Authors", resourceCulture);
            }
        }
        
        public static string NewspaperArticle_Collaborators {
            get {
                return ResourceManager.GetString("NewspaperArticle_Collaborators", resourceCulture);
            }
        }
        
        public static string NewspaperArticle_Date {
            get {
                return ResourceManager.GetString("NewspaperArticle_Date", resourceCulture);
            }
        }
        
        public static string NewspaperArticle_HelpText {
            get {
                return ResourceManager.GetString("NewspaperArticle_HelpText", resourceCulture);
            }
        }
        
        public static string NewspaperArticle_Number {
            get {
                return ResourceManager.GetString("NewspaperArticle_Number", resourceCulture);
            }
        }
        
        public static string NewspaperArticle_OnlineAddress {
            get {
                return ResourceManager.GetString("NewspaperArticle_OnlineAddress", resourceCulture);
            }
        }
        
        public static string NewspaperArticle_PageRange {
            get {
                return ResourceManager.GetString("NewspaperArticle_PageRange", resourceCulture);
            }
        }
        
        public static string NewspaperArticle_Periodical {
            get {
                return ResourceManager.GetString("NewspaperArticle_Periodical", resourceCulture);
            }
        }
        
        public static string NewspaperArticle_PlaceOfPublication {
            get {
                return ResourceManager.GetString("NewspaperArticle_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string NewspaperArticle_Plural {
            get {
                return ResourceManager.GetString("NewspaperArticle_Plural", resourceCulture);
            }
        }
        
        public static string NewspaperArticle_Subtitle {
            get {
                return ResourceManager.GetString("NewspaperArticle_Subtitle", resourceCulture);
            }
        }
        
        public static string NewspaperArticle_Title {
            get {
                return ResourceManager.GetString("NewspaperArticle_Title", resourceCulture);
            }
        }
        
        public static string NewspaperArticle_TitleSupplement {
            get {
                return ResourceManager.GetString("NewspaperArticle_TitleSupplement", resourceCulture);
            }
        }
        
        public static string NewspaperArticle_Translators {
            get {
                return ResourceManager.GetString("NewspaperArticle_Translators", resourceCulture);
            }
        }
        
        public static string NewspaperArticle_Volume {
            get {
                return ResourceManager.GetString("NewspaperArticle_Volume", resourceCulture);
            }
        }
        
        public static string Patent {
            get {
                return ResourceManager.GetString("Patent", resourceCulture);
            }
        }
        
        public static string Patent_AccessDate {
            get {
                return ResourceManager.GetString("Patent_AccessDate", resourceCulture);
            }
        }
        
        public static string Patent_Affiliation {
            get {
                return ResourceManager.GetString("Patent_Affiliation", resourceCulture);
            }
        }
        
        public static string Patent_Authors {
            get {
                return ResourceManager.GetString("Patent_Authors", resourceCulture);
            }
        }
        
        public static string Patent_Date {
            get {
                return ResourceManager.GetString("Patent_Date", resourceCulture);
            }
        }
        
        public static string Patent_Date2 {
            get {
                return ResourceManager.GetString("Patent_Date2", resourceCulture);
            }
        }
        
        public static string Patent_Editors {
            get {
                return ResourceManager.GetString("Patent_Editors", resourceCulture);
            }
        }
        
        public static string Patent_HelpText {
            get {
                return ResourceManager.GetString("Patent_HelpText", resourceCulture);
            }
        }
        
        public static string Patent_Number {
            get {
                return ResourceManager.GetString("Patent_Number", resourceCulture);
            }
        }
        
        public static string Patent_OnlineAddress {
            get {
                return ResourceManager.GetString("Patent_OnlineAddress", resourceCulture);
            }
        }
        
        public static string Patent_Plural {
            get {
                return ResourceManager.GetString("Patent_Plural", resourceCulture);
            }
        }
        
        public static string Patent_SpecificField1 {
            get {
                return ResourceManager.GetString("Patent_SpecificField1", resourceCulture);
            }
        }
        
        public static string Patent_SpecificField2 {
            get {
                return ResourceManager.GetString("Patent_SpecificField2", resourceCulture);
            }
        }
        
        public static string Patent_SpecificField3 {
            get {
                return ResourceManager.GetString("Patent_SpecificField3", resourceCulture);
            }
        }
        
        public static string Patent_SpecificField4 {
            get {
                return ResourceManager.GetString("Patent_SpecificField4", resourceCulture);
            }
        }
        
        public static string Patent_SpecificField5 {
            get {
                return ResourceManager.GetString("Patent_SpecificField5", resourceCulture);
            }
        }
        
        public static string Patent_SpecificField6 {
            get {
                return ResourceManager.GetString("Patent_SpecificField6", resourceCulture);
            }
        }
        
        public static string Patent_SpecificField7 {
            get {
                return ResourceManager.GetString("Patent_SpecificField7", resourceCulture);
            }
        }
        
        public static string Patent_Subtitle {
            get {
                return ResourceManager.GetString("Patent_Subtitle", resourceCulture);
            }
        }
        
        public static string Patent_Title {
            get {
                return ResourceManager.GetString("Patent_Title", resourceCulture);
            }
        }
        
        public static string Patent_TitleSupplement {
            get {
                return ResourceManager.GetString("Patent_TitleSupplement", resourceCulture);
            }
        }
        
        public static string Patent_Translators {
            get {
                return ResourceManager.GetString("Patent_Translators", resourceCulture);
            }
        }
        
        public static string Patent_Volume {
            get {
                return ResourceManager.GetString("Patent_Volume", resourceCulture);
            }
        }
        
        public static string Patent_Year {
            get {
                return ResourceManager.GetString("Patent_Year", resourceCulture);
            }
        }
        
        public static string PersonalCommunication {
            get {
                return ResourceManager.GetString("PersonalCommunication", resourceCulture);
            }
        }
        
        public static string PersonalCommunication_AccessDate {
            get {
                return ResourceManager.GetString("PersonalCommunication_AccessDate", resourceCulture);
            }
        }
        
        public static string PersonalCommunication_Affiliation {
            get {
                return ResourceManager.GetString("PersonalCommunication_Affiliation", resourceCulture);
            }
        }
        
        public static string PersonalCommunication_Authors {
            get {
                return ResourceManager.GetString("PersonalCommunication_Authors", resourceCulture);
            }
        }
        
        public static string PersonalCommunication_Collaborators {
            get {
                return ResourceManager.GetString("PersonalCommunication_Collaborators", resourceCulture);
            }
        }
        
        public static string PersonalCommunication_Date {
            get {
                return ResourceManager.GetString("PersonalCommunication_Date", resourceCulture);
            }
        }
        
        public static string PersonalCommunication_HelpText {
            get {
                return ResourceManager.GetString("PersonalCommunication_HelpText", resourceCulture);
            }
        }
        
        public static string PersonalCommunication_OnlineAddress {
            get {
                return ResourceManager.GetString("PersonalCommunication_OnlineAddress", resourceCulture);
            }
        }
        
        public static string PersonalCommunication_PlaceOfPublication {
            get {
                return ResourceManager.GetString("PersonalCommunication_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string PersonalCommunication_Plural {
            get {
                return ResourceManager.GetString("PersonalCommunication_Plural", resourceCulture);
            }
        }
        
        public static string PersonalCommunication_StorageMedium {
            get {
                return ResourceManager.GetString("PersonalCommunication_StorageMedium", resourceCulture);
            }
        }
        
        public static string PersonalCommunication_Title {
            get {
                return ResourceManager.GetString("PersonalCommunication_Title", resourceCulture);
            }
        }
        
        public static string PersonalCommunication_TitleSupplement {
            get {
                return ResourceManager.GetString("PersonalCommunication_TitleSupplement", resourceCulture);
            }
        }
        
        public static string PersonalCommunication_Translators {
            get {
                return ResourceManager.GetString("PersonalCommunication_Translators", resourceCulture);
            }
        }
        
        public static string PressRelease {
            get {
                return ResourceManager.GetString("PressRelease", resourceCulture);
            }
        }
        
        public static string PressRelease_AccessDate {
            get {
                return ResourceManager.GetString("PressRelease_AccessDate", resourceCulture);
            }
        }
        
        public static string PressRelease_Affiliation {
            get {
                return ResourceManager.GetString("PressRelease_Affiliation", resourceCulture);
            }
        }
        
        public static string PressRelease_Authors {
            get {
                return ResourceManager.GetString("PressRelease_Authors", resourceCulture);
            }
        }
        
        public static string PressRelease_Collaborators {
            get {
                return ResourceManager.GetString("PressRelease_Collaborators", resourceCulture);
            }
        }
        
        public static string PressRelease_Date {
            get {
                return ResourceManager.GetString("PressRelease_Date", resourceCulture);
            }
        }
        
        public static string PressRelease_HelpText {
            get {
                return ResourceManager.GetString("PressRelease_HelpText", resourceCulture);
            }
        }
        
        public static string PressRelease_OnlineAddress {
            get {
                return ResourceManager.GetString("PressRelease_OnlineAddress", resourceCulture);
            }
        }
        
        public static string PressRelease_Organizations {
            get {
                return ResourceManager.GetString("PressRelease_Organizations", resourceCulture);
            }
        }
        
        public static string PressRelease_PlaceOfPublication {
            get {
                return ResourceManager.GetString("PressRelease_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string PressRelease_Plural {
            get {
                return ResourceManager.GetString("PressRelease_Plural", resourceCulture);
            }
        }
        
        public static string PressRelease_SpecificField2 {
            get {
                return ResourceManager.GetString("PressRelease_SpecificField2", resourceCulture);
            }
        }
        
        public static string PressRelease_SpecificField4 {
            get {
                return ResourceManager.GetString("PressRelease_SpecificField4", resourceCulture);
            }
        }
        
        public static string PressRelease_StorageMedium {
            get {
                return ResourceManager.GetString("PressRelease_StorageMedium", resourceCulture);
            }
        }
        
        public static string PressRelease_Subtitle {
            get {
                return ResourceManager.GetString("PressRelease_Subtitle", resourceCulture);
            }
        }
        
        public static string PressRelease_Title {
            get {
                return ResourceManager.GetString("PressRelease_Title", resourceCulture);
            }
        }
        
        public static string PressRelease_TitleSupplement {
            get {
                return ResourceManager.GetString("PressRelease_TitleSupplement", resourceCulture);
            }
        }
        
        public static string PressRelease_Translators {
            get {
                return ResourceManager.GetString("PressRelease_Translators", resourceCulture);
            }
        }
        
        public static string RadioPlay {
            get {
                return ResourceManager.GetString("RadioPlay", resourceCulture);
            }
        }
        
        public static string RadioPlay_AccessDate {
            get {
                return ResourceManager.GetString("RadioPlay_AccessDate", resourceCulture);
            }
        }
        
        public static string RadioPlay_Affiliation {
            get {
                return ResourceManager.GetString("RadioPlay_Affiliation", resourceCulture);
            }
        }
        
        public static string RadioPlay_Authors {
            get {
                return ResourceManager.GetString("RadioPlay_Authors", resourceCulture);
            }
        }
        
        public static string RadioPlay_Collaborators {
            get {
                return ResourceManager.GetString("RadioPlay_Collaborators", resourceCulture);
            }
        }
        
        public static string RadioPlay_Date {
            get {
                return ResourceManager.GetString("RadioPlay_Date", resourceCulture);
            }
        }
        
        public static string RadioPlay_Edition {
            get {
                return ResourceManager.GetString("RadioPlay_Edition", resourceCulture);
            }
        }
        
        public static string RadioPlay_Editors {
            get {
                return ResourceManager.GetString("RadioPlay_Editors", resourceCulture);
            }
        }
        
        public static string RadioPlay_HelpText {
            get {
                return ResourceManager.GetString("RadioPlay_HelpText", resourceCulture);
            }
        }
        
        public static string RadioPlay_Isbn {
            get {
                return ResourceManager.GetString("RadioPlay_Isbn", resourceCulture);
            }
        }
        
        public static string RadioPlay_NumberOfVolumes {
            get {
                return ResourceManager.GetString("RadioPlay_NumberOfVolumes", resourceCulture);
            }
        }
        
        public static string RadioPlay_OnlineAddress {
            get {
                return ResourceManager.GetString("RadioPlay_OnlineAddress", resourceCulture);
            }
        }
        
        public static string RadioPlay_Organizations {
            get {
                return ResourceManager.GetString("RadioPlay_Organizations", resourceCulture);
            }
        }
        
        public static string RadioPlay_PlaceOfPublication {
            get {
                return ResourceManager.GetString("RadioPlay_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string RadioPlay_Plural {
            get {
                return ResourceManager.GetString("RadioPlay_Plural", resourceCulture);
            }
        }
        
        public static string RadioPlay_Publishers {
            get {
                return ResourceManager.GetString("RadioPlay_Publishers", resourceCulture);
            }
        }
        
        public static string RadioPlay_SeriesTitle {
            get {
                return ResourceManager.GetString("RadioPlay_SeriesTitle", resourceCulture);
            }
        }
        
        public static string RadioPlay_SpecificField2 {
            get {
                return ResourceManager.GetString("RadioPlay_SpecificField2", resourceCulture);
            }
        }
        
        public static string RadioPlay_SpecificField3 {
            get {
                return ResourceManager.GetString("RadioPlay_SpecificField3", resourceCulture);
            }
        }
        
        public static string RadioPlay_StorageMedium {
            get {
                return ResourceManager.GetString("RadioPlay_StorageMedium", resourceCulture);
            }
        }
        
        public static string RadioPlay_Subtitle {
            get {
                return ResourceManager.GetString("RadioPlay_Subtitle", resourceCulture);
            }
        }
        
        public static string RadioPlay_Title {
            get {
                return ResourceManager.GetString("RadioPlay_Title", resourceCulture);
            }
        }
        
        public static string RadioPlay_TitleSupplement {
            get {
                return ResourceManager.GetString("RadioPlay_TitleSupplement", resourceCulture);
            }
        }
        
        public static string RadioPlay_Translators {
            get {
                return ResourceManager.GetString("RadioPlay_Translators", resourceCulture);
            }
        }
        
        public static string RadioPlay_Year {
            get {
                return ResourceManager.GetString("RadioPlay_Year", resourceCulture);
            }
        }
        
        public static string SpecialIssue {
            get {
                return ResourceManager.GetString("SpecialIssue", resourceCulture);
            }
        }
        
        public static string SpecialIssue_AccessDate {
            get {
                return ResourceManager.GetString("SpecialIssue_AccessDate", resourceCulture);
            }
        }
        
        public static string SpecialIssue_Affiliation {
            get {
                return ResourceManager.GetString("SpecialIssue_Affiliation", resourceCulture);
            }
        }
        
        public static string SpecialIssue_Editors {
            get {
                return ResourceManager.GetString("SpecialIssue_Editors", resourceCulture);
            }
        }
        
        public static string SpecialIssue_HelpText {
            get {
                return ResourceManager.GetString("SpecialIssue_HelpText", resourceCulture);
            }
        }
        
        public static string SpecialIssue_Isbn {
            get {
                return ResourceManager.GetString("SpecialIssue_Isbn", resourceCulture);
            }
        }
        
        public static string SpecialIssue_Number {
            get {
                return ResourceManager.GetString("SpecialIssue_Number", resourceCulture);
            }
        }
        
        public static string SpecialIssue_OnlineAddress {
            get {
                return ResourceManager.GetString("SpecialIssue_OnlineAddress", resourceCulture);
            }
        }
        
        public static string SpecialIssue_Periodical {
            get {
                return ResourceManager.GetString("SpecialIssue_Periodical", resourceCulture);
            }
        }
        
        public static string SpecialIssue_PlaceOfPublication {
            get {
                return ResourceManager.GetString("SpecialIssue_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string SpecialIssue_Plural {
            get {
                return ResourceManager.GetString("SpecialIssue_Plural", resourceCulture);
            }
        }
        
        public static string SpecialIssue_Publishers {
            get {
                return ResourceManager.GetString("SpecialIssue_Publishers", resourceCulture);
            }
        }
        
        public static string SpecialIssue_Subtitle {
            get {
                return ResourceManager.GetString("SpecialIssue_Subtitle", resourceCulture);
            }
        }
        
        public static string SpecialIssue_Title {
            get {
                return ResourceManager.GetString("SpecialIssue_Title", resourceCulture);
            }
        }
        
        public static string SpecialIssue_TitleSupplement {
            get {
                return ResourceManager.GetString("SpecialIssue_TitleSupplement", resourceCulture);
            }
        }
        
        public static string SpecialIssue_Translators {
            get {
                return ResourceManager.GetString("SpecialIssue_Translators", resourceCulture);
            }
        }
        
        public static string SpecialIssue_Volume {
            get {
                return ResourceManager.GetString("SpecialIssue_Volume", resourceCulture);
            }
        }
        
        public static string SpecialIssue_Year {
            get {
                return ResourceManager.GetString("SpecialIssue_Year", resourceCulture);
            }
        }
        
        public static string Standard {
            get {
                return ResourceManager.GetString("Standard", resourceCulture);
            }
        }
        
        public static string Standard_AccessDate {
            get {
                return ResourceManager.GetString("Standard_AccessDate", resourceCulture);
            }
        }
        
        public static string Standard_Affiliation {
            get {
                return ResourceManager.GetString("Standard_Affiliation", resourceCulture);
            }
        }
        
        public static string Standard_Date {
            get {
                return ResourceManager.GetString("Standard_Date", resourceCulture);
            }
        }
        
        public static string Standard_Edition {
            get {
                return ResourceManager.GetString("Standard_Edition", resourceCulture);
            }
        }
        
        public static string Standard_HelpText {
            get {
                return ResourceManager.GetString("Standard_HelpText", resourceCulture);
            }
        }
        
        public static string Standard_Number {
            get {
                return ResourceManager.GetString("Standard_Number", resourceCulture);
            }
        }
        
        public static string Standard_OnlineAddress {
            get {
                return ResourceManager.GetString("Standard_OnlineAddress", resourceCulture);
            }
        }
        
        public static string Standard_Organizations {
            get {
                return ResourceManager.GetString("Standard_Organizations", resourceCulture);
            }
        }
        
        public static string Standard_PlaceOfPublication {
            get {
                return ResourceManager.GetString("Standard_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string Standard_Plural {
            get {
                return ResourceManager.GetString("Standard_Plural", resourceCulture);
            }
        }
        
        public static string Standard_Publishers {
            get {
                return ResourceManager.GetString("Standard_Publishers", resourceCulture);
            }
        }
        
        public static string Standard_SeriesTitle {
            get {
                return ResourceManager.GetString("Standard_SeriesTitle", resourceCulture);
            }
        }
        
        public static string Standard_SpecificField2 {
            get {
                return ResourceManager.GetString("Standard_SpecificField2", resourceCulture);
            }
        }
        
        public static string Standard_Subtitle {
            get {
                return ResourceManager.GetString("Standard_Subtitle", resourceCulture);
            }
        }
        
        public static string Standard_Title {
            get {
                return ResourceManager.GetString("Standard_Title", resourceCulture);
            }
        }
        
        public static string Standard_Translators {
            get {
                return ResourceManager.GetString("Standard_Translators", resourceCulture);
            }
        }
        
        public static string Standard_Volume {
            get {
                return ResourceManager.GetString("Standard_Volume", resourceCulture);
            }
        }
        
        public static string StatuteOrRegulation {
            get {
                return ResourceManager.GetString("StatuteOrRegulation", resourceCulture);
            }
        }
        
        public static string StatuteOrRegulation_AccessDate {
            get {
                return ResourceManager.GetString("StatuteOrRegulation_AccessDate", resourceCulture);
            }
        }
        
        public static string StatuteOrRegulation_Affiliation {
            get {
                return ResourceManager.GetString("StatuteOrRegulation_Affiliation", resourceCulture);
            }
        }
        
        public static string StatuteOrRegulation_Date {
            get {
                return ResourceManager.GetString("StatuteOrRegulation_Date", resourceCulture);
            }
        }
        
        public static string StatuteOrRegulation_Date2 {
            get {
                return ResourceManager.GetString("StatuteOrRegulation_Date2", resourceCulture);
            }
        }
        
        public static string StatuteOrRegulation_HelpText {
            get {
                return ResourceManager.GetString("StatuteOrRegulation_HelpText", resourceCulture);
            }
        }
        
        public static string StatuteOrRegulation_Number {
            get {
                return ResourceManager.GetString("StatuteOrRegulation_Number", resourceCulture);
            }
        }
        
        public static string StatuteOrRegulation_OnlineAddress {
            get {
                return ResourceManager.GetString("StatuteOrRegulation_OnlineAddress", resourceCulture);
            }
        }
        
        public static string StatuteOrRegulation_Organizations {
            get {
                return ResourceManager.GetString("StatuteOrRegulation_Organizations", resourceCulture);
            }
        }
        
        public static string StatuteOrRegulation_PageRange {
            get {
                return ResourceManager.GetString("StatuteOrRegulation_PageRange", resourceCulture);
            }
        }
        
        public static string StatuteOrRegulation_ParentReference {
            get {
                return ResourceManager.GetString("StatuteOrRegulation_ParentReference", resourceCulture);
            }
        }
        
        public static string StatuteOrRegulation_Periodical {
            get {
                return ResourceManager.GetString("StatuteOrRegulation_Periodical", resourceCulture);
            }
        }
        
        public static string StatuteOrRegulation_Plural {
            get {
                return ResourceManager.GetString("StatuteOrRegulation_Plural", resourceCulture);
            }
        }
        
        public static string StatuteOrRegulation_SpecificField1 {
            get {
                return ResourceManager.GetString("StatuteOrRegulation_SpecificField1", resourceCulture);
            }
        }
        
        public static string StatuteOrRegulation_Subtitle {
            get {
                return ResourceManager.GetString("StatuteOrRegulation_Subtitle", resourceCulture);
            }
        }
        
        public static string StatuteOrRegulation_Title {
            get {
                return ResourceManager.GetString("StatuteOrRegulation_Title", resourceCulture);
            }
        }
        
        public static string StatuteOrRegulation_Translators {
            get {
                return ResourceManager.GetString("StatuteOrRegulation_Translators", resourceCulture);
            }
        }
        
        public static string StatuteOrRegulation_Volume {
            get {
                return ResourceManager.GetString("StatuteOrRegulation_Volume", resourceCulture);
            }
        }
        
        public static string StatuteOrRegulation_Year {
            get {
                return ResourceManager.GetString("StatuteOrRegulation_Year", resourceCulture);
            }
        }
        
        public static string Thesis {
            get {
                return ResourceManager.GetString("Thesis", resourceCulture);
            }
        }
        
        public static string Thesis_AccessDate {
            get {
                return ResourceManager.GetString("Thesis_AccessDate", resourceCulture);
            }
        }
        
        public static string Thesis_Affiliation {
            get {
                return ResourceManager.GetString("Thesis_Affiliation", resourceCulture);
            }
        }
        
        public static string Thesis_Authors {
            get {
                return ResourceManager.GetString("Thesis_Authors", resourceCulture);
            }
        }
        
        public static string Thesis_Collaborators {
            get {
                return ResourceManager.GetString("Thesis_Collaborators", resourceCulture);
            }
        }
        
        public static string Thesis_Date {
            get {
                return ResourceManager.GetString("Thesis_Date", resourceCulture);
            }
        }
        
        public static string Thesis_HelpText {
            get {
                return ResourceManager.GetString("Thesis_HelpText", resourceCulture);
            }
        }
        
        public static string Thesis_Number {
            get {
                return ResourceManager.GetString("Thesis_Number", resourceCulture);
            }
        }
        
        public static string Thesis_OnlineAddress {
            get {
                return ResourceManager.GetString("Thesis_OnlineAddress", resourceCulture);
            }
        }
        
        public static string Thesis_Organizations {
            get {
                return ResourceManager.GetString("Thesis_Organizations", resourceCulture);
            }
        }
        
        public static string Thesis_PlaceOfPublication {
            get {
                return ResourceManager.GetString("Thesis_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string Thesis_Plural {
            get {
                return ResourceManager.GetString("Thesis_Plural", resourceCulture);
            }
        }
        
        public static string Thesis_SpecificField1 {
            get {
                return ResourceManager.GetString("Thesis_SpecificField1", resourceCulture);
            }
        }
        
        public static string Thesis_StorageMedium {
            get {
                return ResourceManager.GetString("Thesis_StorageMedium", resourceCulture);
            }
        }
        
        public static string Thesis_Subtitle {
            get {
                return ResourceManager.GetString("Thesis_Subtitle", resourceCulture);
            }
        }
        
        public static string Thesis_Title {
            get {
                return ResourceManager.GetString("Thesis_Title", resourceCulture);
            }
        }
        
        public static string Thesis_TitleSupplement {
            get {
                return ResourceManager.GetString("Thesis_TitleSupplement", resourceCulture);
            }
        }
        
        public static string Thesis_Translators {
            get {
                return ResourceManager.GetString("Thesis_Translators", resourceCulture);
            }
        }
        
        public static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        public static string Unknown_AccessDate {
            get {
                return ResourceManager.GetString("Unknown_AccessDate", resourceCulture);
            }
        }
        
        public static string Unknown_Affiliation {
            get {
                return ResourceManager.GetString("Unknown_Affiliation", resourceCulture);
            }
        }
        
        public static string Unknown_Authors {
            get {
                return ResourceManager.GetString("Unknown_Authors", resourceCulture);
            }
        }
        
        public static string Unknown_Collaborators {
            get {
                return ResourceManager.GetString("Unknown_Collaborators", resourceCulture);
            }
        }
        
        public static string Unknown_Date {
            get {
                return ResourceManager.GetString("Unknown_Date", resourceCulture);
            }
        }
        
        public static string Unknown_Date2 {
            get {
                return ResourceManager.GetString("Unknown_Date2", resourceCulture);
            }
        }
        
        public static string Unknown_Edition {
            get {
                return ResourceManager.GetString("Unknown_Edition", resourceCulture);
            }
        }
        
        public static string Unknown_Editors {
            get {
                return ResourceManager.GetString("Unknown_Editors", resourceCulture);
            }
        }
        
        public static string Unknown_HelpText {
            get {
                return ResourceManager.GetString("Unknown_HelpText", resourceCulture);
            }
        }
        
        public static string Unknown_Isbn {
            get {
                return ResourceManager.GetString("Unknown_Isbn", resourceCulture);
            }
        }
        
        public static string Unknown_Number {
            get {
                return ResourceManager.GetString("Unknown_Number", resourceCulture);
            }
        }
        
        public static string Unknown_NumberOfVolumes {
            get {
                return ResourceManager.GetString("Unknown_NumberOfVolumes", resourceCulture);
            }
        }
        
        public static string Unknown_OnlineAddress {
            get {
                return ResourceManager.GetString("Unknown_OnlineAddress", resourceCulture);
            }
        }
        
        public static string Unknown_Organizations {
            get {
                return ResourceManager.GetString("Unknown_Organizations", resourceCulture);
            }
        }
        
        public static string Unknown_PageRange {
            get {
                return ResourceManager.GetString("Unknown_PageRange", resourceCulture);
            }
        }
        
        public static string Unknown_Periodical {
            get {
                return ResourceManager.GetString("Unknown_Periodical", resourceCulture);
            }
        }
        
        public static string Unknown_PlaceOfPublication {
            get {
                return ResourceManager.GetString("Unknown_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string Unknown_Plural {
            get {
                return ResourceManager.GetString("Unknown_Plural", resourceCulture);
            }
        }
        
        public static string Unknown_Publishers {
            get {
                return ResourceManager.GetString("Unknown_Publishers", resourceCulture);
            }
        }
        
        public static string Unknown_SeriesTitle {
            get {
                return ResourceManager.GetString("Unknown_SeriesTitle", resourceCulture);
            }
        }
        
        public static string Unknown_SpecificField1 {
            get {
                return ResourceManager.GetString("Unknown_SpecificField1", resourceCulture);
            }
        }
        
        public static string Unknown_SpecificField2 {
            get {
                return ResourceManager.GetString("Unknown_SpecificField2", resourceCulture);
            }
        }
        
        public static string Unknown_SpecificField3 {
            get {
                return ResourceManager.GetString("Unknown_SpecificField3", resourceCulture);
            }
        }
        
        public static string Unknown_SpecificField4 {
            get {
                return ResourceManager.GetString("Unknown_SpecificField4", resourceCulture);
            }
        }
        
        public static string Unknown_SpecificField5 {
            get {
                return ResourceManager.GetString("Unknown_SpecificField5", resourceCulture);
            }
        }
        
        public static string Unknown_SpecificField6 {
            get {
                return ResourceManager.GetString("Unknown_SpecificField6", resourceCulture);
            }
        }
        
        public static string Unknown_SpecificField7 {
            get {
                return ResourceManager.GetString("Unknown_SpecificField7", resourceCulture);
            }
        }
        
        public static string Unknown_StorageMedium {
            get {
                return ResourceManager.GetString("Unknown_StorageMedium", resourceCulture);
            }
        }
        
        public static string Unknown_Subtitle {
            get {
                return ResourceManager.GetString("Unknown_Subtitle", resourceCulture);
            }
        }
        
        public static string Unknown_Title {
            get {
                return ResourceManager.GetString("Unknown_Title", resourceCulture);
            }
        }
        
        public static string Unknown_TitleSupplement {
            get {
                return ResourceManager.GetString("Unknown_TitleSupplement", resourceCulture);
            }
        }
        
        public static string Unknown_Translators {
            get {
                return ResourceManager.GetString("Unknown_Translators", resourceCulture);
            }
        }
        
        public static string Unknown_Volume {
            get {
                return ResourceManager.GetString("Unknown_Volume", resourceCulture);
            }
        }
        
        public static string Unknown_Year {
            get {
                return ResourceManager.GetString("Unknown_Year", resourceCulture);
            }
        }
        
        public static string UnpublishedWork {
            get {
                return ResourceManager.GetString("UnpublishedWork", resourceCulture);
            }
        }
        
        public static string UnpublishedWork_AccessDate {
            get {
                return ResourceManager.GetString("UnpublishedWork_AccessDate", resourceCulture);
            }
        }
        
        public static string UnpublishedWork_Affiliation {
            get {
                return ResourceManager.GetString("UnpublishedWork_Affiliation", resourceCulture);
            }
        }
        
        public static string UnpublishedWork_Authors {
            get {
                return ResourceManager.GetString("UnpublishedWork_Authors", resourceCulture);
            }
        }
        
        public static string UnpublishedWork_Collaborators {
            get {
                return ResourceManager.GetString("UnpublishedWork_Collaborators", resourceCulture);
            }
        }
        
        public static string UnpublishedWork_Date {
            get {
                return ResourceManager.GetString("UnpublishedWork_Date", resourceCulture);
            }
        }
        
        public static string UnpublishedWork_Edition {
            get {
                return ResourceManager.GetString("UnpublishedWork_Edition", resourceCulture);
            }
        }
        
        public static string UnpublishedWork_Editors {
            get {
                return ResourceManager.GetString("UnpublishedWork_Editors", resourceCulture);
            }
        }
        
        public static string UnpublishedWork_HelpText {
            get {
                return ResourceManager.GetString("UnpublishedWork_HelpText", resourceCulture);
            }
        }
        
        public static string UnpublishedWork_Number {
            get {
                return ResourceManager.GetString("UnpublishedWork_Number", resourceCulture);
            }
        }
        
        public static string UnpublishedWork_OnlineAddress {
            get {
                return ResourceManager.GetString("UnpublishedWork_OnlineAddress", resourceCulture);
            }
        }
        
        public static string UnpublishedWork_Organizations {
            get {
                return ResourceManager.GetString("UnpublishedWork_Organizations", resourceCulture);
            }
        }
        
        public static string UnpublishedWork_PlaceOfPublication {
            get {
                return ResourceManager.GetString("UnpublishedWork_PlaceOfPublication", resourceCulture);
            }
        }
        
        public static string UnpublishedWork_Plural {
            get {
                return ResourceManager.GetString("UnpublishedWork_Plural", resourceCulture);
            }
        }
        
        public static string UnpublishedWork_SeriesTitle {
            get {
                return ResourceManager.GetString("UnpublishedWork_SeriesTitle", resourceCulture);
            }
        }
        
        public static string UnpublishedWork_StorageMedium {
            get {
                return ResourceManager.GetString("UnpublishedWork_StorageMedium", resourceCulture);
            }
        }
        
        public static string UnpublishedWork_Subtitle {
            get {
                return ResourceManager.GetString("UnpublishedWork_Subtitle", resourceCulture);
            }
        }
        
        public static string UnpublishedWork_Title {
            get {
                return ResourceManager.GetString("UnpublishedWork_Title", resourceCulture);
            }
        }
        
        public static string UnpublishedWork_TitleSupplement {
            get {
                return ResourceManager.GetString("UnpublishedWork_TitleSupplement", resourceCulture);
            }
        }
        
        public static string UnpublishedWork_Translators {
            get {
                return ResourceManager.GetString("UnpublishedWork_Translators", resourceCulture);
            }
        }
    }
}
