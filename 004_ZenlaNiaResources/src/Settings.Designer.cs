namespace ZenlaNia.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Settings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Settings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZenlaNia.Resources.Settings", typeof(Settings).Assembly);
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

        public static string Shortcut_FormatBold {
            get {
                return ResourceManager.GetString("Shortcut_FormatBold", resourceCulture);
            }
        }
        
        public static string Shortcut_FormatItalic {
            get {
                return ResourceManager.GetString("Shortcut_FormatItalic", resourceCulture);
            }
        }
        
        public static string Shortcut_FormatUnderline {
            get {
                return ResourceManager.GetString("Shortcut_FormatUnderline", resourceCulture);
            }
        }
        
        public static string Shortcut_Save {
            get {
                return ResourceManager.GetString("Shortcut_Save", resourceCulture);
            }
        }
    }
}
