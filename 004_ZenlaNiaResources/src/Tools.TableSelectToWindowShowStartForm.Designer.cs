namespace ZenlaNia.Resources {
    ///<summary>
    /// Class for looking up resources by type.
    ///</summary>
    public partial class Tools {
        
        public static string TableSelectMenu {
            get {
                return ResourceManager.GetString("TableSelectMenu", resourceCulture);
            }
        }
        
        public static string TableSelectRow {
            get {
                return ResourceManager.GetString("TableSelectRow", resourceCulture);
            }
        }
        
        public static string TableSelectTable {
            get {
                return ResourceManager.GetString("TableSelectTable", resourceCulture);
            }
        }
        
        public static string TableSplitAbove {
            get {
                return ResourceManager.GetString("TableSplitAbove", resourceCulture);
            }
        }
        
        public static string TableSplitBelow {
            get {
                return ResourceManager.GetString("TableSplitBelow", resourceCulture);
            }
        }

        public static string TableSplitCells {
            get {
                return ResourceManager.GetString("TableSplitCells", resourceCulture);
            }
        }

        public static string TableSplitMenu {
            get {
                return ResourceManager.GetString("TableSplitMenu", resourceCulture);
            }
        }

        public static string TagFormatting {
            get {
                return ResourceManager.GetString("TagFormatting", resourceCulture);
            }
        }

        public static string TaskItemForm_DeleteTaskItem {
            get {
                return ResourceManager.GetString("TaskItemForm_DeleteTaskItem", resourceCulture);
            }
        }

        public static string TaskItemForm_High {
            get {
                return ResourceManager.GetString("TaskItemForm_High", resourceCulture);
            }
        }

        public static string TaskItemForm_Low {
            get {
                return ResourceManager.GetString("TaskItemForm_Low", resourceCulture);
            }
        }
        
        public static string TaskItemForm_Middle {
            get {
                return ResourceManager.GetString("TaskItemForm_Middle", resourceCulture);
            }
        }

        public static string TaskListContextMenu {
            get {
                return ResourceManager.GetString("TaskListContextMenu", resourceCulture);
            }
        }

        public static string TaskNewReferenceTaskMenu {
            get {
                return ResourceManager.GetString("TaskNewReferenceTaskMenu", resourceCulture);
            }
        }
        
        public static string TemplateUseCaseInheritFromGoToToolCaption {
            get {
                return ResourceManager.GetString("TemplateUseCaseInheritFromGoToToolCaption", resourceCulture);
            }
        }

        public static string TemplateUseCaseInheritFromGoToToolCaptionEmpty {
            get {
                return ResourceManager.GetString("TemplateUseCaseInheritFromGoToToolCaptionEmpty", resourceCulture);
            }
        }

        public static string TeXPublicationForm_Edit {
            get {
                return ResourceManager.GetString("TeXPublicationForm_Edit", resourceCulture);
            }
        }
        
        public static string TeXPublicationForm_EditCreateFilterWithCitedReferences {
            get {
                return ResourceManager.GetString("TeXPublicationForm_EditCreateFilterWithCitedReferences", resourceCulture);
            }
        }

        public static string TeXPublicationForm_EditShowReference {
            get {
                return ResourceManager.GetString("TeXPublicationForm_EditShowReference", resourceCulture);
            }
        }
        
        public static string TeXPublicationForm_FileAdd {
            get {
                return ResourceManager.GetString("TeXPublicationForm_FileAdd", resourceCulture);
            }
        }

        public static string TeXPublicationForm_FileCustomizeExport {
            get {
                return ResourceManager.GetString("TeXPublicationForm_FileCustomizeExport", resourceCulture);
            }
        }

        public static string TeXPublicationForm_FileOpenOriginalDocument {
            get {
                return ResourceManager.GetString("TeXPublicationForm_FileOpenOriginalDocument", resourceCulture);
            }
        }
        
        public static string TeXPublicationForm_FileRescanDocument {
            get {
                return ResourceManager.GetString("TeXPublicationForm_FileRescanDocument", resourceCulture);
            }
        }
        
        public static string TeXPublicationForm_Window {
            get {
                return ResourceManager.GetString("TeXPublicationForm_Window", resourceCulture);
            }
        }

        public static string TextEditorContextMenu {
            get {
                return ResourceManager.GetString("TextEditorContextMenu", resourceCulture);
            }
        }
        
        public static string ThoughtListContextMenu {
            get {
                return ResourceManager.GetString("ThoughtListContextMenu", resourceCulture);
            }
        }

        public static string ToolsLanguage {
            get {
                return ResourceManager.GetString("ToolsLanguage", resourceCulture);
            }
        }

        public static string ToolsLanguageMenu {
            get {
                return ResourceManager.GetString("ToolsLanguageMenu", resourceCulture);
            }
        }

        public static string ToolsMenu {
            get {
                return ResourceManager.GetString("ToolsMenu", resourceCulture);
            }
        }
        
        public static string ToolsPublicationAssistant {
            get {
                return ResourceManager.GetString("ToolsPublicationAssistant", resourceCulture);
            }
        }

        public static string TransformerListControl_TransformerEdit {
            get {
                return ResourceManager.GetString("TransformerListControl_TransformerEdit", resourceCulture);
            }
        }
        
        public static string TransformerListControl_TransformerFindAuto {
            get {
                return ResourceManager.GetString("TransformerListControl_TransformerFindAuto", resourceCulture);
            }
        }
        
        public static string TransformerListControl_TransformerFindAuto_ToolTipText {
            get {
                return ResourceManager.GetString("TransformerListControl_TransformerFindAuto_ToolTipText", resourceCulture);
            }
        }
        
        public static string TransformerListControl_TransformerFindAuto_ToolTipTitle {
            get {
                return ResourceManager.GetString("TransformerListControl_TransformerFindAuto_ToolTipTitle", resourceCulture);
            }
        }
        
        public static string TurnOffSpellCheck {
            get {
                return ResourceManager.GetString("TurnOffSpellCheck", resourceCulture);
            }
        }

        public static string TurnOnSpellCheck {
            get {
                return ResourceManager.GetString("TurnOnSpellCheck", resourceCulture);
            }
        }

        public static string Undo {
            get {
                return ResourceManager.GetString("Undo", resourceCulture);
            }
        }

        public static string Unrated {
            get {
                return ResourceManager.GetString("Unrated", resourceCulture);
            }
        }

        public static string View {
            get {
                return ResourceManager.GetString("View", resourceCulture);
            }
        }

        public static string ViewAllDetails {
            get {
                return ResourceManager.GetString("ViewAllDetails", resourceCulture);
            }
        }

        public static string ViewColumns {
            get {
                return ResourceManager.GetString("ViewColumns", resourceCulture);
            }
        }

        public static string ViewColumns_ToolbarInstance {
            get {
                return ResourceManager.GetString("ViewColumns_ToolbarInstance", resourceCulture);
            }
        }

        public static string ViewColumns_ToolTipText {
            get {
                return ResourceManager.GetString("ViewColumns_ToolTipText", resourceCulture);
            }
        }
        
        public static string ViewColumns_ToolTipTitle {
            get {
                return ResourceManager.GetString("ViewColumns_ToolTipTitle", resourceCulture);
            }
        }

        public static string ViewDetails {
            get {
                return ResourceManager.GetString("ViewDetails", resourceCulture);
            }
        }
        
        public static string ViewGroups {
            get {
                return ResourceManager.GetString("ViewGroups", resourceCulture);
            }
        }

        public static string ViewGroups_ToolbarInstance {
            get {
                return ResourceManager.GetString("ViewGroups_ToolbarInstance", resourceCulture);
            }
        }

        public static string ViewGroups_ToolTipText {
            get {
                return ResourceManager.GetString("ViewGroups_ToolTipText", resourceCulture);
            }
        }
        
        public static string ViewGroups_ToolTipTitle {
            get {
                return ResourceManager.GetString("ViewGroups_ToolTipTitle", resourceCulture);
            }
        }

        public static string ViewMenu {
            get {
                return ResourceManager.GetString("ViewMenu", resourceCulture);
            }
        }

        public static string ViewNoDetails {
            get {
                return ResourceManager.GetString("ViewNoDetails", resourceCulture);
            }
        }

        public static string ViewRefresh {
            get {
                return ResourceManager.GetString("ViewRefresh", resourceCulture);
            }
        }
        
        public static string ViewRefresh_ReferenceGrid_ToolTipText {
            get {
                return ResourceManager.GetString("ViewRefresh_ReferenceGrid_ToolTipText", resourceCulture);
            }
        }

        public static string ViewRefresh_ToolTipTitle {
            get {
                return ResourceManager.GetString("ViewRefresh_ToolTipTitle", resourceCulture);
            }
        }

        public static string ViewRuler {
            get {
                return ResourceManager.GetString("ViewRuler", resourceCulture);
            }
        }

        public static string ViewShowHiddenText {
            get {
                return ResourceManager.GetString("ViewShowHiddenText", resourceCulture);
            }
        }

        public static string ViewShowParagraphMarker {
            get {
                return ResourceManager.GetString("ViewShowParagraphMarker", resourceCulture);
            }
        }
        
        public static string WindowAutoUpdateMode {
            get {
                return ResourceManager.GetString("WindowAutoUpdateMode", resourceCulture);
            }
        }
        
        public static string WindowCharmap {
            get {
                return ResourceManager.GetString("WindowCharmap", resourceCulture);
            }
        }

        public static string WindowList {
            get {
                return ResourceManager.GetString("WindowList", resourceCulture);
            }
        }

        public static string WindowMenu {
            get {
                return ResourceManager.GetString("WindowMenu", resourceCulture);
            }
        }
        
        public static string WindowShowStartForm {
            get {
                return ResourceManager.GetString("WindowShowStartForm", resourceCulture);
            }
        }
    }
}
