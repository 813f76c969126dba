namespace ZenlaNia.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class WebLabelsHelpTexts {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal WebLabelsHelpTexts() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZenlaNia.Resources.WebLabelsHelpTexts", typeof(WebLabelsHelpTexts).Assembly);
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
        
        public static string Account_AccountCriteriaAccountManagement {
            get {
                return ResourceManager.GetString("Account_AccountCriteriaAccountManagement", resourceCulture);
            }
        }
        
        public static string Account_LicensesTitle {
            get {
                return ResourceManager.GetString("Account_LicensesTitle", resourceCulture);
            }
        }
        
        public static string Account_NewLicense {
            get {
                return ResourceManager.GetString("Account_NewLicense", resourceCulture);
            }
        }
        
        public static string Account_ProfileTitle {
            get {
                return ResourceManager.GetString("Account_ProfileTitle", resourceCulture);
            }
        }
        
        public static string App_CriteriaHeader {
            get {
                return ResourceManager.GetString("App_CriteriaHeader", resourceCulture);
            }
        }
        
        public static string App_MoreReferenceNavigation {
            get {
                return ResourceManager.GetString("App_MoreReferenceNavigation", resourceCulture);
            }
        }
        
        public static string App_Subtitle_Book {
            get {
                return ResourceManager.GetString("App_Subtitle_Book", resourceCulture);
            }
        }
        
        public static string App_Title_Book {
            get {
                return ResourceManager.GetString("App_Title_Book", resourceCulture);
            }
        }
        
        public static string App_TitleSupplement_Book {
            get {
                return ResourceManager.GetString("App_TitleSupplement_Book", resourceCulture);
            }
        }
        
        public static string Shop_Buy {
            get {
                return ResourceManager.GetString("Shop_Buy", resourceCulture);
            }
        }
        
        public static string Shop_Cart {
            get {
                return ResourceManager.GetString("Shop_Cart", resourceCulture);
            }
        }
        
        public static string Shop_ProductDetails {
            get {
                return ResourceManager.GetString("Shop_ProductDetails", resourceCulture);
            }
        }
        
        public static string Shop_ProductsList {
            get {
                return ResourceManager.GetString("Shop_ProductsList", resourceCulture);
            }
        }
        
        public static string Shop_Quote {
            get {
                return ResourceManager.GetString("Shop_Quote", resourceCulture);
            }
        }
        
        public static string Shop_ShopCriteriaHeader {
            get {
                return ResourceManager.GetString("Shop_ShopCriteriaHeader", resourceCulture);
            }
        }
        
        public static string Start_ProjectCriteria {
            get {
                return ResourceManager.GetString("Start_ProjectCriteria", resourceCulture);
            }
        }
        
        public static string Start_ProjectsList {
            get {
                return ResourceManager.GetString("Start_ProjectsList", resourceCulture);
            }
        }
        
        public static string Start_RSSFeedsButton {
            get {
                return ResourceManager.GetString("Start_RSSFeedsButton", resourceCulture);
            }
        }
        
        public static string Start_RSSFeedsList {
            get {
                return ResourceManager.GetString("Start_RSSFeedsList", resourceCulture);
            }
        }
        
        public static string Start_SettingsMenuLink {
            get {
                return ResourceManager.GetString("Start_SettingsMenuLink", resourceCulture);
            }
        }
    }
}
