namespace ZenlaNia.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class TeX {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TeX() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZenlaNia.Resources.TeX", typeof(TeX).Assembly);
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

        public static string LaTeXNumberingTypeColumn {
            get {
                return ResourceManager.GetString("LaTeXNumberingTypeColumn", resourceCulture);
            }
        }
        
        public static string LaTeXNumberingTypeMargin {
            get {
                return ResourceManager.GetString("LaTeXNumberingTypeMargin", resourceCulture);
            }
        }

        public static string LaTeXNumberingTypePages {
            get {
                return ResourceManager.GetString("LaTeXNumberingTypePages", resourceCulture);
            }
        }

        public static string LaTeXNumberingTypeParagraph {
            get {
                return ResourceManager.GetString("LaTeXNumberingTypeParagraph", resourceCulture);
            }
        }
        
        public static string LEd_InsertKnowledgeItem {
            get {
                return ResourceManager.GetString("LEd_InsertKnowledgeItem", resourceCulture);
            }
        }
        
        public static string LEd_InsertKnowledgeItemAsFootnote {
            get {
                return ResourceManager.GetString("LEd_InsertKnowledgeItemAsFootnote", resourceCulture);
            }
        }
        
        public static string LEd_InsertPlaceholder {
            get {
                return ResourceManager.GetString("LEd_InsertPlaceholder", resourceCulture);
            }
        }
        
        public static string LEd_InsertPlaceholderAsFootnote {
            get {
                return ResourceManager.GetString("LEd_InsertPlaceholderAsFootnote", resourceCulture);
            }
        }
        
        public static string LyX_InsertKnowledgeItem {
            get {
                return ResourceManager.GetString("LyX_InsertKnowledgeItem", resourceCulture);
            }
        }
        
        public static string LyX_InsertKnowledgeItemAsFootnote {
            get {
                return ResourceManager.GetString("LyX_InsertKnowledgeItemAsFootnote", resourceCulture);
            }
        }
        
        public static string LyX_InsertPlaceholder {
            get {
                return ResourceManager.GetString("LyX_InsertPlaceholder", resourceCulture);
            }
        }
        
        public static string LyX_InsertPlaceholderAsFootnote {
            get {
                return ResourceManager.GetString("LyX_InsertPlaceholderAsFootnote", resourceCulture);
            }
        }
        
        public static string TeXMaker_InsertKnowledgeItem {
            get {
                return ResourceManager.GetString("TeXMaker_InsertKnowledgeItem", resourceCulture);
            }
        }
        
        public static string TeXMaker_InsertKnowledgeItemAsFootnote {
            get {
                return ResourceManager.GetString("TeXMaker_InsertKnowledgeItemAsFootnote", resourceCulture);
            }
        }
        
        public static string TeXMaker_InsertPlaceholder {
            get {
                return ResourceManager.GetString("TeXMaker_InsertPlaceholder", resourceCulture);
            }
        }
        
        public static string TeXMaker_InsertPlaceholderAsFootnote {
            get {
                return ResourceManager.GetString("TeXMaker_InsertPlaceholderAsFootnote", resourceCulture);
            }
        }
        
        public static string TeXnicCenter_InsertKnowledgeItem {
            get {
                return ResourceManager.GetString("TeXnicCenter_InsertKnowledgeItem", resourceCulture);
            }
        }
        
        public static string TeXnicCenter_InsertKnowledgeItemAsFootnote {
            get {
                return ResourceManager.GetString("TeXnicCenter_InsertKnowledgeItemAsFootnote", resourceCulture);
            }
        }
        
        public static string TeXnicCenter_InsertPlaceholder {
            get {
                return ResourceManager.GetString("TeXnicCenter_InsertPlaceholder", resourceCulture);
            }
        }
        
        public static string TeXnicCenter_InsertPlaceholderAsFootnote {
            get {
                return ResourceManager.GetString("TeXnicCenter_InsertPlaceholderAsFootnote", resourceCulture);
            }
        }
        
        public static string TeXstudio_InsertKnowledgeItem {
            get {
                return ResourceManager.GetString("TeXstudio_InsertKnowledgeItem", resourceCulture);
            }
        }
        
        public static string TeXstudio_InsertKnowledgeItemAsFootnote {
            get {
                return ResourceManager.GetString("TeXstudio_InsertKnowledgeItemAsFootnote", resourceCulture);
            }
        }
        
        public static string TeXstudio_InsertPlaceholder {
            get {
                return ResourceManager.GetString("TeXstudio_InsertPlaceholder", resourceCulture);
            }
        }
        
        public static string TeXstudio_InsertPlaceholderAsFootnote {
            get {
                return ResourceManager.GetString("TeXstudio_InsertPlaceholderAsFootnote", resourceCulture);
            }
        }
        
        public static string TeXworks_InsertKnowledgeItem {
            get {
                return ResourceManager.GetString("TeXworks_InsertKnowledgeItem", resourceCulture);
            }
        }
        
        public static string TeXworks_InsertKnowledgeItemAsFootnote {
            get {
                return ResourceManager.GetString("TeXworks_InsertKnowledgeItemAsFootnote", resourceCulture);
            }
        }
        
        public static string TeXworks_InsertPlaceholder {
            get {
                return ResourceManager.GetString("TeXworks_InsertPlaceholder", resourceCulture);
            }
        }
        
        public static string TeXworks_InsertPlaceholderAsFootnote {
            get {
                return ResourceManager.GetString("TeXworks_InsertPlaceholderAsFootnote", resourceCulture);
            }
        }
        
        public static string WinEdt_InsertKnowledgeItem {
            get {
                return ResourceManager.GetString("WinEdt_InsertKnowledgeItem", resourceCulture);
            }
        }
        
        public static string WinEdt_InsertKnowledgeItemAsFootnote {
            get {
                return ResourceManager.GetString("WinEdt_InsertKnowledgeItemAsFootnote", resourceCulture);
            }
        }
        
        public static string WinEdt_InsertPlaceholder {
            get {
                return ResourceManager.GetString("WinEdt_InsertPlaceholder", resourceCulture);
            }
        }
        
        public static string WinEdt_InsertPlaceholderAsFootnote {
            get {
                return ResourceManager.GetString("WinEdt_InsertPlaceholderAsFootnote", resourceCulture);
            }
        }
        
        public static string WinShell_InsertKnowledgeItem {
            get {
                return ResourceManager.GetString("WinShell_InsertKnowledgeItem", resourceCulture);
            }
        }
        
        public static string WinShell_InsertKnowledgeItemAsFootnote {
            get {
                return ResourceManager.GetString("WinShell_InsertKnowledgeItemAsFootnote", resourceCulture);
            }
        }
        
        public static string WinShell_InsertPlaceholder {
            get {
                return ResourceManager.GetString("WinShell_InsertPlaceholder", resourceCulture);
            }
        }
        
        public static string WinShell_InsertPlaceholderAsFootnote {
            get {
                return ResourceManager.GetString("WinShell_InsertPlaceholderAsFootnote", resourceCulture);
            }
        }
        
        public static string WinTeX_InsertKnowledgeItem {
            get {
                return ResourceManager.GetString("WinTeX_InsertKnowledgeItem", resourceCulture);
            }
        }
        
        public static string WinTeX_InsertKnowledgeItemAsFootnote {
            get {
                return ResourceManager.GetString("WinTeX_InsertKnowledgeItemAsFootnote", resourceCulture);
            }
        }
        
        public static string WinTeX_InsertPlaceholder {
            get {
                return ResourceManager.GetString("WinTeX_InsertPlaceholder", resourceCulture);
            }
        }
        
        public static string WinTeX_InsertPlaceholderAsFootnote {
            get {
                return ResourceManager.GetString("WinTeX_InsertPlaceholderAsFootnote", resourceCulture);
            }
        }
    }
}
