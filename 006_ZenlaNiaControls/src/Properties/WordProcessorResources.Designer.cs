namespace ZenlaNia.Controls.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class WordProcessorResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal WordProcessorResources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZenlaNia.Controls.Properties.WordProcessorResources", typeof(WordProcessorResources).Assembly);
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

        internal static string MSG_15LINES {
            get {
                return ResourceManager.GetString("MSG_15LINES", resourceCulture);
            }
        }

        internal static string MSG_ACCEPT_CHANGES {
            get {
                return ResourceManager.GetString("MSG_ACCEPT_CHANGES", resourceCulture);
            }
        }
        
        internal static string MSG_ADD {
            get {
                return ResourceManager.GetString("MSG_ADD", resourceCulture);
            }
        }
        
        internal static string MSG_ATLEAST {
            get {
                return ResourceManager.GetString("MSG_ATLEAST", resourceCulture);
            }
        }
        
        internal static string MSG_BAD_BMP_FILE {
            get {
                return ResourceManager.GetString("MSG_BAD_BMP_FILE", resourceCulture);
            }
        }
        
        internal static string MSG_BAD_FNOTE_MARKER {
            get {
                return ResourceManager.GetString("MSG_BAD_FNOTE_MARKER", resourceCulture);
            }
        }
        
        internal static string MSG_BAD_JPG_FILE {
            get {
                return ResourceManager.GetString("MSG_BAD_JPG_FILE", resourceCulture);
            }
        }
        
        internal static string MSG_BAD_OBJ_SIZE {
            get {
                return ResourceManager.GetString("MSG_BAD_OBJ_SIZE", resourceCulture);
            }
        }
        
        internal static string MSG_BAD_PNG_DATA {
            get {
                return ResourceManager.GetString("MSG_BAD_PNG_DATA", resourceCulture);
            }
        }
        
        internal static string MSG_BAD_PRINTER_DRV {
            get {
                return ResourceManager.GetString("MSG_BAD_PRINTER_DRV", resourceCulture);
            }
        }
        
        internal static string MSG_BAD_RTF {
            get {
                return ResourceManager.GetString("MSG_BAD_RTF", resourceCulture);
            }
        }
        
        internal static string MSG_BAD_VERSION {
            get {
                return ResourceManager.GetString("MSG_BAD_VERSION", resourceCulture);
            }
        }
        
        internal static string MSG_BAD_WIN_HANDLE {
            get {
                return ResourceManager.GetString("MSG_BAD_WIN_HANDLE", resourceCulture);
            }
        }
        
        internal static string MSG_BMP_FILES {
            get {
                return ResourceManager.GetString("MSG_BMP_FILES", resourceCulture);
            }
        }
        
        internal static string MSG_BULLET_MISSING {
            get {
                return ResourceManager.GetString("MSG_BULLET_MISSING", resourceCulture);
            }
        }
        
        internal static string MSG_CANT_SET_PROP {
            get {
                return ResourceManager.GetString("MSG_CANT_SET_PROP", resourceCulture);
            }
        }
        
        internal static string MSG_CELL_DATA_MISSING {
            get {
                return ResourceManager.GetString("MSG_CELL_DATA_MISSING", resourceCulture);
            }
        }
        
        internal static string MSG_CELL_WITHOUT_ROW {
            get {
                return ResourceManager.GetString("MSG_CELL_WITHOUT_ROW", resourceCulture);
            }
        }
        
        internal static string MSG_CHANGES_COUNT {
            get {
                return ResourceManager.GetString("MSG_CHANGES_COUNT", resourceCulture);
            }
        }
        
        internal static string MSG_CHAR_FMT_MISSING {
            get {
                return ResourceManager.GetString("MSG_CHAR_FMT_MISSING", resourceCulture);
            }
        }
        
        internal static string MSG_CHARSTYLE_IN_USE {
            get {
                return ResourceManager.GetString("MSG_CHARSTYLE_IN_USE", resourceCulture);
            }
        }
        
        internal static string MSG_CLIPBOARD_BUSY {
            get {
                return ResourceManager.GetString("MSG_CLIPBOARD_BUSY", resourceCulture);
            }
        }
        
        internal static string MSG_CLIPBOARD_NO_DATA {
            get {
                return ResourceManager.GetString("MSG_CLIPBOARD_NO_DATA", resourceCulture);
            }
        }
        
        internal static string MSG_CLIPBOARD_NO_FMT {
            get {
                return ResourceManager.GetString("MSG_CLIPBOARD_NO_FMT", resourceCulture);
            }
        }
        
        internal static string MSG_COL_BREAK {
            get {
                return ResourceManager.GetString("MSG_COL_BREAK", resourceCulture);
            }
        }
        
        internal static string MSG_COLUMNS {
            get {
                return ResourceManager.GetString("MSG_COLUMNS", resourceCulture);
            }
        }
        
        internal static string MSG_COUNT_MISMATCH {
            get {
                return ResourceManager.GetString("MSG_COUNT_MISMATCH", resourceCulture);
            }
        }
        
        internal static string MSG_CREATE_NEW_FILE {
            get {
                return ResourceManager.GetString("MSG_CREATE_NEW_FILE", resourceCulture);
            }
        }
        
        internal static string MSG_DATA_TOO_BIG {
            get {
                return ResourceManager.GetString("MSG_DATA_TOO_BIG", resourceCulture);
            }
        }
        
        internal static string MSG_DBL_LINE {
            get {
                return ResourceManager.GetString("MSG_DBL_LINE", resourceCulture);
            }
        }
        
        internal static string MSG_DEL_DRAW_OBJ {
            get {
                return ResourceManager.GetString("MSG_DEL_DRAW_OBJ", resourceCulture);
            }
        }
        
        internal static string MSG_DEL_FIRST_FTR {
            get {
                return ResourceManager.GetString("MSG_DEL_FIRST_FTR", resourceCulture);
            }
        }
        
        internal static string MSG_DEL_FIRST_HDR {
            get {
                return ResourceManager.GetString("MSG_DEL_FIRST_HDR", resourceCulture);
            }
        }
        
        internal static string MSG_DEL_FRAME {
            get {
                return ResourceManager.GetString("MSG_DEL_FRAME", resourceCulture);
            }
        }
        
        internal static string MSG_DEL_FTR {
            get {
                return ResourceManager.GetString("MSG_DEL_FTR", resourceCulture);
            }
        }
        
        internal static string MSG_DEL_HDR {
            get {
                return ResourceManager.GetString("MSG_DEL_HDR", resourceCulture);
            }
        }
        
        internal static string MSG_DEL_TOC {
            get {
                return ResourceManager.GetString("MSG_DEL_TOC", resourceCulture);
            }
        }
        
        internal static string MSG_DELETED_BY {
            get {
                return ResourceManager.GetString("MSG_DELETED_BY", resourceCulture);
            }
        }
        
        internal static string MSG_END_BACKWARD_SEARCH {
            get {
                return ResourceManager.GetString("MSG_END_BACKWARD_SEARCH", resourceCulture);
            }
        }
        
        internal static string MSG_END_FORWARD_SEARCH {
            get {
                return ResourceManager.GetString("MSG_END_FORWARD_SEARCH", resourceCulture);
            }
        }
        
        internal static string MSG_ENH_METAFILES {
            get {
                return ResourceManager.GetString("MSG_ENH_METAFILES", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_ADDING_STRING {
            get {
                return ResourceManager.GetString("MSG_ERR_ADDING_STRING", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_ADDING_VALUE {
            get {
                return ResourceManager.GetString("MSG_ERR_ADDING_VALUE", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_ADV_CREATE {
            get {
                return ResourceManager.GetString("MSG_ERR_ADV_CREATE", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_ADVISE_CONNECT {
            get {
                return ResourceManager.GetString("MSG_ERR_ADVISE_CONNECT", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_BLOCK_SIZE {
            get {
                return ResourceManager.GetString("MSG_ERR_BLOCK_SIZE", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_BMP_CREATE {
            get {
                return ResourceManager.GetString("MSG_ERR_BMP_CREATE", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_CTL_CREATE {
            get {
                return ResourceManager.GetString("MSG_ERR_CTL_CREATE", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_DATA_RETRIEVE {
            get {
                return ResourceManager.GetString("MSG_ERR_DATA_RETRIEVE", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_DIB_CREATE {
            get {
                return ResourceManager.GetString("MSG_ERR_DIB_CREATE", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_END_PAGE {
            get {
                return ResourceManager.GetString("MSG_ERR_END_PAGE", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_END_PRINTER {
            get {
                return ResourceManager.GetString("MSG_ERR_END_PRINTER", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_ENH_META_HDR {
            get {
                return ResourceManager.GetString("MSG_ERR_ENH_META_HDR", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_FILE_ACCESS {
            get {
                return ResourceManager.GetString("MSG_ERR_FILE_ACCESS", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_FILE_LENGTH {
            get {
                return ResourceManager.GetString("MSG_ERR_FILE_LENGTH", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_FILE_OPEN {
            get {
                return ResourceManager.GetString("MSG_ERR_FILE_OPEN", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_FILE_READ {
            get {
                return ResourceManager.GetString("MSG_ERR_FILE_READ", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_FILE_SEEK {
            get {
                return ResourceManager.GetString("MSG_ERR_FILE_SEEK", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_FILE_WRITE {
            get {
                return ResourceManager.GetString("MSG_ERR_FILE_WRITE", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_FONT_CREATE {
            get {
                return ResourceManager.GetString("MSG_ERR_FONT_CREATE", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_FONT_SELECT {
            get {
                return ResourceManager.GetString("MSG_ERR_FONT_SELECT", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_INIT_BMP {
            get {
                return ResourceManager.GetString("MSG_ERR_INIT_BMP", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_INIT_OLE {
            get {
                return ResourceManager.GetString("MSG_ERR_INIT_OLE", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_INIT_PRINTER {
            get {
                return ResourceManager.GetString("MSG_ERR_INIT_PRINTER", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_INSTANCE {
            get {
                return ResourceManager.GetString("MSG_ERR_INSTANCE", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_JPG_HUFF {
            get {
                return ResourceManager.GetString("MSG_ERR_JPG_HUFF", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_JPG_MARKER {
            get {
                return ResourceManager.GetString("MSG_ERR_JPG_MARKER", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_JPG_MCU {
            get {
                return ResourceManager.GetString("MSG_ERR_JPG_MCU", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_JPG_NO_HUFF {
            get {
                return ResourceManager.GetString("MSG_ERR_JPG_NO_HUFF", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_LOAD_ACCEL {
            get {
                return ResourceManager.GetString("MSG_ERR_LOAD_ACCEL", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_MAIL_MERGE {
            get {
                return ResourceManager.GetString("MSG_ERR_MAIL_MERGE", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_MEM_LOCK {
            get {
                return ResourceManager.GetString("MSG_ERR_MEM_LOCK", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_META_ACCESS {
            get {
                return ResourceManager.GetString("MSG_ERR_META_ACCESS", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_META_BAD_FILE {
            get {
                return ResourceManager.GetString("MSG_ERR_META_BAD_FILE", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_META_COPY {
            get {
                return ResourceManager.GetString("MSG_ERR_META_COPY", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_META_CREATE {
            get {
                return ResourceManager.GetString("MSG_ERR_META_CREATE", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_META_READ {
            get {
                return ResourceManager.GetString("MSG_ERR_META_READ", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_META_RECREATE {
            get {
                return ResourceManager.GetString("MSG_ERR_META_RECREATE", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_OBJ_DATA {
            get {
                return ResourceManager.GetString("MSG_ERR_OBJ_DATA", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_OBJ_SAVE {
            get {
                return ResourceManager.GetString("MSG_ERR_OBJ_SAVE", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_OBJ_SIZE {
            get {
                return ResourceManager.GetString("MSG_ERR_OBJ_SIZE", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_OLE_CLSID {
            get {
                return ResourceManager.GetString("MSG_ERR_OLE_CLSID", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_OLE_DATA_CONV {
            get {
                return ResourceManager.GetString("MSG_ERR_OLE_DATA_CONV", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_OLE_LOAD {
            get {
                return ResourceManager.GetString("MSG_ERR_OLE_LOAD", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_OLE_SAVE {
            get {
                return ResourceManager.GetString("MSG_ERR_OLE_SAVE", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_OLE_USER {
            get {
                return ResourceManager.GetString("MSG_ERR_OLE_USER", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_OLE_VERSION {
            get {
                return ResourceManager.GetString("MSG_ERR_OLE_VERSION", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_PEN {
            get {
                return ResourceManager.GetString("MSG_ERR_PEN", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_PICT_FILE_FMT {
            get {
                return ResourceManager.GetString("MSG_ERR_PICT_FILE_FMT", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_PICT_FILE_OPEN {
            get {
                return ResourceManager.GetString("MSG_ERR_PICT_FILE_OPEN", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_PICT_FILE_READ {
            get {
                return ResourceManager.GetString("MSG_ERR_PICT_FILE_READ", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_PRESENT_DATA {
            get {
                return ResourceManager.GetString("MSG_ERR_PRESENT_DATA", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_PRINT {
            get {
                return ResourceManager.GetString("MSG_ERR_PRINT", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_SITE_CREATE {
            get {
                return ResourceManager.GetString("MSG_ERR_SITE_CREATE", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_START_PRINTER {
            get {
                return ResourceManager.GetString("MSG_ERR_START_PRINTER", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_STORAGE_CREATE {
            get {
                return ResourceManager.GetString("MSG_ERR_STORAGE_CREATE", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_STORAGE_RETRIEVE {
            get {
                return ResourceManager.GetString("MSG_ERR_STORAGE_RETRIEVE", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_TEXT_METRIC {
            get {
                return ResourceManager.GetString("MSG_ERR_TEXT_METRIC", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_TOO_MANY_FILES {
            get {
                return ResourceManager.GetString("MSG_ERR_TOO_MANY_FILES", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_VIEW_RETRIEVE {
            get {
                return ResourceManager.GetString("MSG_ERR_VIEW_RETRIEVE", resourceCulture);
            }
        }
        
        internal static string MSG_ERROR {
            get {
                return ResourceManager.GetString("MSG_ERROR", resourceCulture);
            }
        }
        
        internal static string MSG_EXACTLY {
            get {
                return ResourceManager.GetString("MSG_EXACTLY", resourceCulture);
            }
        }
        
        internal static string MSG_EXPIRED {
            get {
                return ResourceManager.GetString("MSG_EXPIRED", resourceCulture);
            }
        }
        
        internal static string MSG_FATAL_ERROR {
            get {
                return ResourceManager.GetString("MSG_FATAL_ERROR", resourceCulture);
            }
        }
        
        internal static string MSG_FILE_INFO_MISSING {
            get {
                return ResourceManager.GetString("MSG_FILE_INFO_MISSING", resourceCulture);
            }
        }
        
        internal static string MSG_FILE_OPEN {
            get {
                return ResourceManager.GetString("MSG_FILE_OPEN", resourceCulture);
            }
        }
        
        internal static string MSG_FILE_SIGN_MISSING {
            get {
                return ResourceManager.GetString("MSG_FILE_SIGN_MISSING", resourceCulture);
            }
        }
        
        internal static string MSG_FIRST_FTR {
            get {
                return ResourceManager.GetString("MSG_FIRST_FTR", resourceCulture);
            }
        }
        
        internal static string MSG_FIRST_HDR {
            get {
                return ResourceManager.GetString("MSG_FIRST_HDR", resourceCulture);
            }
        }
        
        internal static string MSG_FMT_BY {
            get {
                return ResourceManager.GetString("MSG_FMT_BY", resourceCulture);
            }
        }
        
        internal static string MSG_FONT_TBL_INCOMPL {
            get {
                return ResourceManager.GetString("MSG_FONT_TBL_INCOMPL", resourceCulture);
            }
        }
        
        internal static string MSG_GET_ENH_META {
            get {
                return ResourceManager.GetString("MSG_GET_ENH_META", resourceCulture);
            }
        }
        
        internal static string MSG_GIF_FILES {
            get {
                return ResourceManager.GetString("MSG_GIF_FILES", resourceCulture);
            }
        }
        
        internal static string MSG_ICO_FILES {
            get {
                return ResourceManager.GetString("MSG_ICO_FILES", resourceCulture);
            }
        }
        
        internal static string MSG_IGNORE_ALL {
            get {
                return ResourceManager.GetString("MSG_IGNORE_ALL", resourceCulture);
            }
        }
        
        internal static string MSG_INSERTED_BY {
            get {
                return ResourceManager.GetString("MSG_INSERTED_BY", resourceCulture);
            }
        }
        
        internal static string MSG_INTERNAL_ERROR {
            get {
                return ResourceManager.GetString("MSG_INTERNAL_ERROR", resourceCulture);
            }
        }
        
        internal static string MSG_INVALID_NUMBER {
            get {
                return ResourceManager.GetString("MSG_INVALID_NUMBER", resourceCulture);
            }
        }
        
        internal static string MSG_INVALID_PRINT_RECT {
            get {
                return ResourceManager.GetString("MSG_INVALID_PRINT_RECT", resourceCulture);
            }
        }
        
        internal static string MSG_INVALID_SECT_DATA {
            get {
                return ResourceManager.GetString("MSG_INVALID_SECT_DATA", resourceCulture);
            }
        }
        
        internal static string MSG_INVALID_SELECT {
            get {
                return ResourceManager.GetString("MSG_INVALID_SELECT", resourceCulture);
            }
        }
        
        internal static string MSG_INVOKE_TEXT_LINK {
            get {
                return ResourceManager.GetString("MSG_INVOKE_TEXT_LINK", resourceCulture);
            }
        }
        
        internal static string MSG_IRREVERSIBLE_DEL {
            get {
                return ResourceManager.GetString("MSG_IRREVERSIBLE_DEL", resourceCulture);
            }
        }
        
        internal static string MSG_JPG_FILES {
            get {
                return ResourceManager.GetString("MSG_JPG_FILES", resourceCulture);
            }
        }
        
        internal static string MSG_KEEP_HDRFTR_LINE {
            get {
                return ResourceManager.GetString("MSG_KEEP_HDRFTR_LINE", resourceCulture);
            }
        }
        
        internal static string MSG_LINE_TOO_LONG {
            get {
                return ResourceManager.GetString("MSG_LINE_TOO_LONG", resourceCulture);
            }
        }
        
        internal static string MSG_LINE_TRUNCATED {
            get {
                return ResourceManager.GetString("MSG_LINE_TRUNCATED", resourceCulture);
            }
        }
        
        internal static string MSG_LINES {
            get {
                return ResourceManager.GetString("MSG_LINES", resourceCulture);
            }
        }
        
        internal static string MSG_MARGIN {
            get {
                return ResourceManager.GetString("MSG_MARGIN", resourceCulture);
            }
        }
        
        internal static string MSG_MARGIN_TOO_LARGE {
            get {
                return ResourceManager.GetString("MSG_MARGIN_TOO_LARGE", resourceCulture);
            }
        }
        
        internal static string MSG_MAX_LINES_EXCEEDED {
            get {
                return ResourceManager.GetString("MSG_MAX_LINES_EXCEEDED", resourceCulture);
            }
        }
        
        internal static string MSG_MAX_WIN_LINES {
            get {
                return ResourceManager.GetString("MSG_MAX_WIN_LINES", resourceCulture);
            }
        }
        
        internal static string MSG_MERGE_DATA_TOO_LONG {
            get {
                return ResourceManager.GetString("MSG_MERGE_DATA_TOO_LONG", resourceCulture);
            }
        }
        
        internal static string MSG_METAFILES {
            get {
                return ResourceManager.GetString("MSG_METAFILES", resourceCulture);
            }
        }
        
        internal static string MSG_MISSING_ROW_MARKER {
            get {
                return ResourceManager.GetString("MSG_MISSING_ROW_MARKER", resourceCulture);
            }
        }
        
        internal static string MSG_MULTIPLE {
            get {
                return ResourceManager.GetString("MSG_MULTIPLE", resourceCulture);
            }
        }
        
        internal static string MSG_NO_CHANGED_TEXT {
            get {
                return ResourceManager.GetString("MSG_NO_CHANGED_TEXT", resourceCulture);
            }
        }
        
        internal static string MSG_NO_ERROR {
            get {
                return ResourceManager.GetString("MSG_NO_ERROR", resourceCulture);
            }
        }
        
        internal static string MSG_NO_HELP {
            get {
                return ResourceManager.GetString("MSG_NO_HELP", resourceCulture);
            }
        }
        
        internal static string MSG_NO_HILIGHT {
            get {
                return ResourceManager.GetString("MSG_NO_HILIGHT", resourceCulture);
            }
        }
        
        internal static string MSG_NO_LIST_BLOCK {
            get {
                return ResourceManager.GetString("MSG_NO_LIST_BLOCK", resourceCulture);
            }
        }
        
        internal static string MSG_NO_LIST_OR_BLOCK {
            get {
                return ResourceManager.GetString("MSG_NO_LIST_OR_BLOCK", resourceCulture);
            }
        }
        
        internal static string MSG_NO_OLE_CLASS {
            get {
                return ResourceManager.GetString("MSG_NO_OLE_CLASS", resourceCulture);
            }
        }
        
        internal static string MSG_NO_PRINTER {
            get {
                return ResourceManager.GetString("MSG_NO_PRINTER", resourceCulture);
            }
        }
        
        internal static string MSG_NO_RANGE_PRINTING {
            get {
                return ResourceManager.GetString("MSG_NO_RANGE_PRINTING", resourceCulture);
            }
        }
        
        internal static string MSG_NO_RTF_INFO_BLOCK {
            get {
                return ResourceManager.GetString("MSG_NO_RTF_INFO_BLOCK", resourceCulture);
            }
        }
        
        internal static string MSG_NO_SERVER {
            get {
                return ResourceManager.GetString("MSG_NO_SERVER", resourceCulture);
            }
        }
        
        internal static string MSG_NO_STRING {
            get {
                return ResourceManager.GetString("MSG_NO_STRING", resourceCulture);
            }
        }
        
        internal static string MSG_NODEL_HDRFTR_BODY {
            get {
                return ResourceManager.GetString("MSG_NODEL_HDRFTR_BODY", resourceCulture);
            }
        }
        
        internal static string MSG_NODEL_MIX_HTML {
            get {
                return ResourceManager.GetString("MSG_NODEL_MIX_HTML", resourceCulture);
            }
        }
        
        internal static string MSG_NOT_TE_FILE {
            get {
                return ResourceManager.GetString("MSG_NOT_TE_FILE", resourceCulture);
            }
        }
        
        internal static string MSG_NULL_FIELD {
            get {
                return ResourceManager.GetString("MSG_NULL_FIELD", resourceCulture);
            }
        }
        
        internal static string MSG_OLEERR_NEED_SHARE {
            get {
                return ResourceManager.GetString("MSG_OLEERR_NEED_SHARE", resourceCulture);
            }
        }
        
        internal static string MSG_OLEERR_NO_CLASS {
            get {
                return ResourceManager.GetString("MSG_OLEERR_NO_CLASS", resourceCulture);
            }
        }
        
        internal static string MSG_OUT_OF_BLT_TABLE {
            get {
                return ResourceManager.GetString("MSG_OUT_OF_BLT_TABLE", resourceCulture);
            }
        }
        
        internal static string MSG_OUT_OF_CELL_SLOT {
            get {
                return ResourceManager.GetString("MSG_OUT_OF_CELL_SLOT", resourceCulture);
            }
        }
        
        internal static string MSG_OUT_OF_CHAR_STACK {
            get {
                return ResourceManager.GetString("MSG_OUT_OF_CHAR_STACK", resourceCulture);
            }
        }
        
        internal static string MSG_OUT_OF_COMP_DC {
            get {
                return ResourceManager.GetString("MSG_OUT_OF_COMP_DC", resourceCulture);
            }
        }
        
        internal static string MSG_OUT_OF_DC {
            get {
                return ResourceManager.GetString("MSG_OUT_OF_DC", resourceCulture);
            }
        }
        
        internal static string MSG_OUT_OF_DRAG_OBJ {
            get {
                return ResourceManager.GetString("MSG_OUT_OF_DRAG_OBJ", resourceCulture);
            }
        }
        
        internal static string MSG_OUT_OF_FONT_SLOT {
            get {
                return ResourceManager.GetString("MSG_OUT_OF_FONT_SLOT", resourceCulture);
            }
        }
        
        internal static string MSG_OUT_OF_GROUP {
            get {
                return ResourceManager.GetString("MSG_OUT_OF_GROUP", resourceCulture);
            }
        }
        
        internal static string MSG_OUT_OF_IMAGE_MAP_TABLE {
            get {
                return ResourceManager.GetString("MSG_OUT_OF_IMAGE_MAP_TABLE", resourceCulture);
            }
        }
        
        internal static string MSG_OUT_OF_MEM {
            get {
                return ResourceManager.GetString("MSG_OUT_OF_MEM", resourceCulture);
            }
        }
        
        internal static string MSG_OUT_OF_PARA_SLOT {
            get {
                return ResourceManager.GetString("MSG_OUT_OF_PARA_SLOT", resourceCulture);
            }
        }
        
        internal static string MSG_OUT_OF_PARAFID_SLOT {
            get {
                return ResourceManager.GetString("MSG_OUT_OF_PARAFID_SLOT", resourceCulture);
            }
        }
        
        internal static string MSG_OUT_OF_RANGE {
            get {
                return ResourceManager.GetString("MSG_OUT_OF_RANGE", resourceCulture);
            }
        }
        
        internal static string MSG_OUT_OF_ROW_SLOT {
            get {
                return ResourceManager.GetString("MSG_OUT_OF_ROW_SLOT", resourceCulture);
            }
        }
        
        internal static string MSG_OUT_OF_STYLESHEET {
            get {
                return ResourceManager.GetString("MSG_OUT_OF_STYLESHEET", resourceCulture);
            }
        }
        
        internal static string MSG_OUT_OF_TAB_POS {
            get {
                return ResourceManager.GetString("MSG_OUT_OF_TAB_POS", resourceCulture);
            }
        }
        
        internal static string MSG_OUT_OF_TAB_TABLE {
            get {
                return ResourceManager.GetString("MSG_OUT_OF_TAB_TABLE", resourceCulture);
            }
        }
        
        internal static string MSG_OUT_OF_TASK {
            get {
                return ResourceManager.GetString("MSG_OUT_OF_TASK", resourceCulture);
            }
        }
        
        internal static string MSG_OUT_OF_WIN_SLOTS {
            get {
                return ResourceManager.GetString("MSG_OUT_OF_WIN_SLOTS", resourceCulture);
            }
        }
        
        internal static string MSG_PAGE_BOX {
            get {
                return ResourceManager.GetString("MSG_PAGE_BOX", resourceCulture);
            }
        }
        
        internal static string MSG_PAGE_BREAK {
            get {
                return ResourceManager.GetString("MSG_PAGE_BREAK", resourceCulture);
            }
        }
        
        internal static string MSG_PAGE_FTR {
            get {
                return ResourceManager.GetString("MSG_PAGE_FTR", resourceCulture);
            }
        }
        
        internal static string MSG_PAGE_HDR {
            get {
                return ResourceManager.GetString("MSG_PAGE_HDR", resourceCulture);
            }
        }
        
        internal static string MSG_PAGE_LFTR {
            get {
                return ResourceManager.GetString("MSG_PAGE_LFTR", resourceCulture);
            }
        }
        
        internal static string MSG_PAGE_LHDR {
            get {
                return ResourceManager.GetString("MSG_PAGE_LHDR", resourceCulture);
            }
        }
        
        internal static string MSG_PAGE_RFTR {
            get {
                return ResourceManager.GetString("MSG_PAGE_RFTR", resourceCulture);
            }
        }
        
        internal static string MSG_PAGE_RHDR {
            get {
                return ResourceManager.GetString("MSG_PAGE_RHDR", resourceCulture);
            }
        }
        
        internal static string MSG_PARA_FMT_BY {
            get {
                return ResourceManager.GetString("MSG_PARA_FMT_BY", resourceCulture);
            }
        }
        
        internal static string MSG_PARA_FMT_MISSING {
            get {
                return ResourceManager.GetString("MSG_PARA_FMT_MISSING", resourceCulture);
            }
        }
        
        internal static string MSG_PARA_TBL_INCOMPL {
            get {
                return ResourceManager.GetString("MSG_PARA_TBL_INCOMPL", resourceCulture);
            }
        }
        
        internal static string MSG_PARASTYLE_IN_USE {
            get {
                return ResourceManager.GetString("MSG_PARASTYLE_IN_USE", resourceCulture);
            }
        }
        
        internal static string MSG_PFRAME_DATA_MISSING {
            get {
                return ResourceManager.GetString("MSG_PFRAME_DATA_MISSING", resourceCulture);
            }
        }
        
        internal static string MSG_PICTURE_SIZE {
            get {
                return ResourceManager.GetString("MSG_PICTURE_SIZE", resourceCulture);
            }
        }
        
        internal static string MSG_PNG_ABORT {
            get {
                return ResourceManager.GetString("MSG_PNG_ABORT", resourceCulture);
            }
        }
        
        internal static string MSG_PNG_FILES {
            get {
                return ResourceManager.GetString("MSG_PNG_FILES", resourceCulture);
            }
        }
        
        internal static string MSG_POINTS {
            get {
                return ResourceManager.GetString("MSG_POINTS", resourceCulture);
            }
        }
        
        internal static string MSG_PP_CLOSE {
            get {
                return ResourceManager.GetString("MSG_PP_CLOSE", resourceCulture);
            }
        }
        
        internal static string MSG_PP_EDIT {
            get {
                return ResourceManager.GetString("MSG_PP_EDIT", resourceCulture);
            }
        }
        
        internal static string MSG_PP_FITTED {
            get {
                return ResourceManager.GetString("MSG_PP_FITTED", resourceCulture);
            }
        }
        
        internal static string MSG_PP_ONE_PAGE {
            get {
                return ResourceManager.GetString("MSG_PP_ONE_PAGE", resourceCulture);
            }
        }
        
        internal static string MSG_PP_PG {
            get {
                return ResourceManager.GetString("MSG_PP_PG", resourceCulture);
            }
        }
        
        internal static string MSG_PP_PRINT {
            get {
                return ResourceManager.GetString("MSG_PP_PRINT", resourceCulture);
            }
        }
        
        internal static string MSG_PP_TWO_PAGES {
            get {
                return ResourceManager.GetString("MSG_PP_TWO_PAGES", resourceCulture);
            }
        }
        
        internal static string MSG_PRINT_AREA_SMALL {
            get {
                return ResourceManager.GetString("MSG_PRINT_AREA_SMALL", resourceCulture);
            }
        }
        
        internal static string MSG_PRINTING_CANCELLED {
            get {
                return ResourceManager.GetString("MSG_PRINTING_CANCELLED", resourceCulture);
            }
        }
        
        internal static string MSG_PROTECTED {
            get {
                return ResourceManager.GetString("MSG_PROTECTED", resourceCulture);
            }
        }
        
        internal static string MSG_READ_ABORTED {
            get {
                return ResourceManager.GetString("MSG_READ_ABORTED", resourceCulture);
            }
        }
        
        internal static string MSG_READ_ONLY {
            get {
                return ResourceManager.GetString("MSG_READ_ONLY", resourceCulture);
            }
        }
        
        internal static string MSG_REDO_EMPTY {
            get {
                return ResourceManager.GetString("MSG_REDO_EMPTY", resourceCulture);
            }
        }
        
        internal static string MSG_REJECT_CHANGES {
            get {
                return ResourceManager.GetString("MSG_REJECT_CHANGES", resourceCulture);
            }
        }
        
        internal static string MSG_REJECT_COUNT {
            get {
                return ResourceManager.GetString("MSG_REJECT_COUNT", resourceCulture);
            }
        }
        
        internal static string MSG_REPLACE_STRING {
            get {
                return ResourceManager.GetString("MSG_REPLACE_STRING", resourceCulture);
            }
        }
        
        internal static string MSG_ROW_BREAK {
            get {
                return ResourceManager.GetString("MSG_ROW_BREAK", resourceCulture);
            }
        }
        
        internal static string MSG_SAVE_INCOMPL {
            get {
                return ResourceManager.GetString("MSG_SAVE_INCOMPL", resourceCulture);
            }
        }
        
        internal static string MSG_SAVE_MODS {
            get {
                return ResourceManager.GetString("MSG_SAVE_MODS", resourceCulture);
            }
        }
        
        internal static string MSG_SB_COL {
            get {
                return ResourceManager.GetString("MSG_SB_COL", resourceCulture);
            }
        }
        
        internal static string MSG_SB_INS {
            get {
                return ResourceManager.GetString("MSG_SB_INS", resourceCulture);
            }
        }
        
        internal static string MSG_SB_LINE {
            get {
                return ResourceManager.GetString("MSG_SB_LINE", resourceCulture);
            }
        }
        
        internal static string MSG_SB_OT {
            get {
                return ResourceManager.GetString("MSG_SB_OT", resourceCulture);
            }
        }
        
        internal static string MSG_SB_PAGE {
            get {
                return ResourceManager.GetString("MSG_SB_PAGE", resourceCulture);
            }
        }
        
        internal static string MSG_SB_PRINTING_PAGE {
            get {
                return ResourceManager.GetString("MSG_SB_PRINTING_PAGE", resourceCulture);
            }
        }
        
        internal static string MSG_SB_ROW {
            get {
                return ResourceManager.GetString("MSG_SB_ROW", resourceCulture);
            }
        }
        
        internal static string MSG_SECT_BREAK {
            get {
                return ResourceManager.GetString("MSG_SECT_BREAK", resourceCulture);
            }
        }
        
        internal static string MSG_SECT_TBL_MISSING {
            get {
                return ResourceManager.GetString("MSG_SECT_TBL_MISSING", resourceCulture);
            }
        }
        
        internal static string MSG_SECTION_FULL {
            get {
                return ResourceManager.GetString("MSG_SECTION_FULL", resourceCulture);
            }
        }
        
        internal static string MSG_SEL_PROTECTED {
            get {
                return ResourceManager.GetString("MSG_SEL_PROTECTED", resourceCulture);
            }
        }
        
        internal static string MSG_SEL_SPAN_HDRFTR {
            get {
                return ResourceManager.GetString("MSG_SEL_SPAN_HDRFTR", resourceCulture);
            }
        }
        
        internal static string MSG_SINGLE {
            get {
                return ResourceManager.GetString("MSG_SINGLE", resourceCulture);
            }
        }
        
        internal static string MSG_SMALL_CELL_MARGIN {
            get {
                return ResourceManager.GetString("MSG_SMALL_CELL_MARGIN", resourceCulture);
            }
        }
        
        internal static string MSG_SOFT_PAGE_BREAK {
            get {
                return ResourceManager.GetString("MSG_SOFT_PAGE_BREAK", resourceCulture);
            }
        }
        
        internal static string MSG_SPELL_OVER {
            get {
                return ResourceManager.GetString("MSG_SPELL_OVER", resourceCulture);
            }
        }
        
        internal static string MSG_SPL_CHECKED {
            get {
                return ResourceManager.GetString("MSG_SPL_CHECKED", resourceCulture);
            }
        }
        
        internal static string MSG_SPL_INCORRECT {
            get {
                return ResourceManager.GetString("MSG_SPL_INCORRECT", resourceCulture);
            }
        }
        
        internal static string MSG_TAB_POS {
            get {
                return ResourceManager.GetString("MSG_TAB_POS", resourceCulture);
            }
        }
        
        internal static string MSG_TAB_TBL_MISSING {
            get {
                return ResourceManager.GetString("MSG_TAB_TBL_MISSING", resourceCulture);
            }
        }
        
        internal static string MSG_TAG_TABLE_MISSING {
            get {
                return ResourceManager.GetString("MSG_TAG_TABLE_MISSING", resourceCulture);
            }
        }
        
        internal static string MSG_TBL_DATA_MISSING {
            get {
                return ResourceManager.GetString("MSG_TBL_DATA_MISSING", resourceCulture);
            }
        }
        
        internal static string MSG_TIF_FILES {
            get {
                return ResourceManager.GetString("MSG_TIF_FILES", resourceCulture);
            }
        }
        
        internal static string MSG_TYPE_STYLE_NAME {
            get {
                return ResourceManager.GetString("MSG_TYPE_STYLE_NAME", resourceCulture);
            }
        }
        
        internal static string MSG_UNDO_EMPTY {
            get {
                return ResourceManager.GetString("MSG_UNDO_EMPTY", resourceCulture);
            }
        }
        
        internal static string MSG_UNEXPECTED_EOF {
            get {
                return ResourceManager.GetString("MSG_UNEXPECTED_EOF", resourceCulture);
            }
        }
        
        internal static string MSG_UNKNOWN {
            get {
                return ResourceManager.GetString("MSG_UNKNOWN", resourceCulture);
            }
        }
        
        internal static string MSG_XML_READER {
            get {
                return ResourceManager.GetString("MSG_XML_READER", resourceCulture);
            }
        }
    }
}
