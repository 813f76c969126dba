namespace ZenlaNia.Resources {
    using System;
    
    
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
    public class WebLabelsShop {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal WebLabelsShop() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZenlaNia.Resources.WebLabelsShop", typeof(WebLabelsShop).Assembly);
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
        
        public static string AcademicPricingLabel {
            get {
                return ResourceManager.GetString("AcademicPricingLabel", resourceCulture);
            }
        }
        
        public static string Action {
            get {
                return ResourceManager.GetString("Action", resourceCulture);
            }
        }
        
        public static string ActionPrice {
            get {
                return ResourceManager.GetString("ActionPrice", resourceCulture);
            }
        }
        
        public static string ActionPriceDescriptionHtml {
            get {
                return ResourceManager.GetString("ActionPriceDescriptionHtml", resourceCulture);
            }
        }
        
        public static string AddLicenses {
            get {
                return ResourceManager.GetString("AddLicenses", resourceCulture);
            }
        }
        
        public static string AddLicensesDescription {
            get {
                return ResourceManager.GetString("AddLicensesDescription", resourceCulture);
            }
        }
        
        public static string AddLicensesHomeDescription {
            get {
                return ResourceManager.GetString("AddLicensesHomeDescription", resourceCulture);
            }
        }
        
        public static string AddMaintenance {
            get {
                return ResourceManager.GetString("AddMaintenance", resourceCulture);
            }
        }
        
        public static string AddProducts {
            get {
                return ResourceManager.GetString("AddProducts", resourceCulture);
            }
        }
        
        public static string AddToCart {
            get {
                return ResourceManager.GetString("AddToCart", resourceCulture);
            }
        }
        
        public static string AddUpgrade {
            get {
                return ResourceManager.GetString("AddUpgrade", resourceCulture);
            }
        }
        
        public static string Amount {
            get {
                return ResourceManager.GetString("Amount", resourceCulture);
            }
        }
        
        public static string Benefit {
            get {
                return ResourceManager.GetString("Benefit", resourceCulture);
            }
        }
        
        public static string BusinessPricingLabel {
            get {
                return ResourceManager.GetString("BusinessPricingLabel", resourceCulture);
            }
        }
        
        public static string Buy {
            get {
                return ResourceManager.GetString("Buy", resourceCulture);
            }
        }
        
        public static string BuyVoucherDescriptionHtml {
            get {
                return ResourceManager.GetString("BuyVoucherDescriptionHtml", resourceCulture);
            }
        }
        
        public static string CannotBuy {
            get {
                return ResourceManager.GetString("CannotBuy", resourceCulture);
            }
        }
        
        public static string Cart_CompleteOrder {
            get {
                return ResourceManager.GetString("Cart_CompleteOrder", resourceCulture);
            }
        }
        
        public static string Cart_IntegrateSubscriptionDescription {
            get {
                return ResourceManager.GetString("Cart_IntegrateSubscriptionDescription", resourceCulture);
            }
        }
        
        public static string Cart_SubscriptionPayment {
            get {
                return ResourceManager.GetString("Cart_SubscriptionPayment", resourceCulture);
            }
        }
        
        public static string CartHasCommercialProducts {
            get {
                return ResourceManager.GetString("CartHasCommercialProducts", resourceCulture);
            }
        }
        
        public static string CartIsEmpty {
            get {
                return ResourceManager.GetString("CartIsEmpty", resourceCulture);
            }
        }
        
        public static string CartQuantityIsOverLimit {
            get {
                return ResourceManager.GetString("CartQuantityIsOverLimit", resourceCulture);
            }
        }
        
        public static string CartUpdated {
            get {
                return ResourceManager.GetString("CartUpdated", resourceCulture);
            }
        }
        
        public static string GarvetroAccountContinueWithoutLogin {
            get {
                return ResourceManager.GetString("GarvetroAccountContinueWithoutLogin", resourceCulture);
            }
        }
        
        public static string GarvetroAccountLogin {
            get {
                return ResourceManager.GetString("GarvetroAccountLogin", resourceCulture);
            }
        }
        
        public static string GarvetroAccountPresent {
            get {
                return ResourceManager.GetString("GarvetroAccountPresent", resourceCulture);
            }
        }
        
        public static string GarvetroAccountPresentNo {
            get {
                return ResourceManager.GetString("GarvetroAccountPresentNo", resourceCulture);
            }
        }
        
        public static string GarvetroAccountPresentYes {
            get {
                return ResourceManager.GetString("GarvetroAccountPresentYes", resourceCulture);
            }
        }
        
        public static string GarvetroForCommercialUse {
            get {
                return ResourceManager.GetString("GarvetroForCommercialUse", resourceCulture);
            }
        }
        
        public static string GarvetroForHighSchools {
            get {
                return ResourceManager.GetString("GarvetroForHighSchools", resourceCulture);
            }
        }
        
        public static string GarvetroForStudents {
            get {
                return ResourceManager.GetString("GarvetroForStudents", resourceCulture);
            }
        }
        
        public static string ClickToOpen {
            get {
                return ResourceManager.GetString("ClickToOpen", resourceCulture);
            }
        }
        
        public static string CommercialClients {
            get {
                return ResourceManager.GetString("CommercialClients", resourceCulture);
            }
        }
        
        public static string CompareProducts {
            get {
                return ResourceManager.GetString("CompareProducts", resourceCulture);
            }
        }
        
        public static string CurrentlyInYourPossession {
            get {
                return ResourceManager.GetString("CurrentlyInYourPossession", resourceCulture);
            }
        }
        
        public static string DiscountedPrices {
            get {
                return ResourceManager.GetString("DiscountedPrices", resourceCulture);
            }
        }
        
        public static string DiscountedPricesDescriptionHtml {
            get {
                return ResourceManager.GetString("DiscountedPricesDescriptionHtml", resourceCulture);
            }
        }
        
        public static string Editions {
            get {
                return ResourceManager.GetString("Editions", resourceCulture);
            }
        }
        
        public static string EligibleLicenses {
            get {
                return ResourceManager.GetString("EligibleLicenses", resourceCulture);
            }
        }
        
        public static string GoToCashRegister {
            get {
                return ResourceManager.GetString("GoToCashRegister", resourceCulture);
            }
        }
        
        public static string HighSchoolsAuthoritiesEtc {
            get {
                return ResourceManager.GetString("HighSchoolsAuthoritiesEtc", resourceCulture);
            }
        }
        
        public static string HomePricingLabel {
            get {
                return ResourceManager.GetString("HomePricingLabel", resourceCulture);
            }
        }
        
        public static string IntegrateSubscription {
            get {
                return ResourceManager.GetString("IntegrateSubscription", resourceCulture);
            }
        }
        
        public static string IntegrationOfSubscription {
            get {
                return ResourceManager.GetString("IntegrationOfSubscription", resourceCulture);
            }
        }
        
        public static string InYourPossession {
            get {
                return ResourceManager.GetString("InYourPossession", resourceCulture);
            }
        }
        
        public static string Licenses {
            get {
                return ResourceManager.GetString("Licenses", resourceCulture);
            }
        }
        
        public static string Licenses_Smart {
            get {
                return ResourceManager.GetString("Licenses_Smart", resourceCulture);
            }
        }
        
        public static string LoginToMyShop {
            get {
                return ResourceManager.GetString("LoginToMyShop", resourceCulture);
            }
        }
        
        public static string MaintenanceInfo {
            get {
                return ResourceManager.GetString("MaintenanceInfo", resourceCulture);
            }
        }
        
        public static string MonthsLabel {
            get {
                return ResourceManager.GetString("MonthsLabel", resourceCulture);
            }
        }
        
        public static string Netto {
            get {
                return ResourceManager.GetString("Netto", resourceCulture);
            }
        }
        
        public static string NewSubscription {
            get {
                return ResourceManager.GetString("NewSubscription", resourceCulture);
            }
        }
        
        public static string NoUpgradesAvailable {
            get {
                return ResourceManager.GetString("NoUpgradesAvailable", resourceCulture);
            }
        }
        
        public static string Offers {
            get {
                return ResourceManager.GetString("Offers", resourceCulture);
            }
        }
        
        public static string Order_OpenAccount {
            get {
                return ResourceManager.GetString("Order_OpenAccount", resourceCulture);
            }
        }
        
        public static string Order_Text {
            get {
                return ResourceManager.GetString("Order_Text", resourceCulture);
            }
        }
        
        public static string Order_Title {
            get {
                return ResourceManager.GetString("Order_Title", resourceCulture);
            }
        }
        
        public static string PartialBillInfo {
            get {
                return ResourceManager.GetString("PartialBillInfo", resourceCulture);
            }
        }
        
        public static string PartialBillLabel {
            get {
                return ResourceManager.GetString("PartialBillLabel", resourceCulture);
            }
        }
        
        public static string Present {
            get {
                return ResourceManager.GetString("Present", resourceCulture);
            }
        }
        
        public static string Price {
            get {
                return ResourceManager.GetString("Price", resourceCulture);
            }
        }
        
        public static string PriceCalculationDisclaimer {
            get {
                return ResourceManager.GetString("PriceCalculationDisclaimer", resourceCulture);
            }
        }
        
        public static string PriceNetto {
            get {
                return ResourceManager.GetString("PriceNetto", resourceCulture);
            }
        }
        
        public static string Product {
            get {
                return ResourceManager.GetString("Product", resourceCulture);
            }
        }
        
        public static string Products {
            get {
                return ResourceManager.GetString("Products", resourceCulture);
            }
        }
        
        public static string Quantity {
            get {
                return ResourceManager.GetString("Quantity", resourceCulture);
            }
        }
        
        public static string RemovedFromCart {
            get {
                return ResourceManager.GetString("RemovedFromCart", resourceCulture);
            }
        }
        
        public static string RenewalDate {
            get {
                return ResourceManager.GetString("RenewalDate", resourceCulture);
            }
        }
        
        public static string RequestOffer {
            get {
                return ResourceManager.GetString("RequestOffer", resourceCulture);
            }
        }
        
        public static string SelectAllowedSubscription {
            get {
                return ResourceManager.GetString("SelectAllowedSubscription", resourceCulture);
            }
        }
        
        public static string SelectSubscription {
            get {
                return ResourceManager.GetString("SelectSubscription", resourceCulture);
            }
        }
        
        public static string SelectSubscriptionText1 {
            get {
                return ResourceManager.GetString("SelectSubscriptionText1", resourceCulture);
            }
        }
        
        public static string SelectSubscriptionText2 {
            get {
                return ResourceManager.GetString("SelectSubscriptionText2", resourceCulture);
            }
        }
        
        public static string ShowDiscountLevels {
            get {
                return ResourceManager.GetString("ShowDiscountLevels", resourceCulture);
            }
        }
        
        public static string SpecialDiscountPrice {
            get {
                return ResourceManager.GetString("SpecialDiscountPrice", resourceCulture);
            }
        }
        
        public static string SpecialDiscountPriceHtmlDescription {
            get {
                return ResourceManager.GetString("SpecialDiscountPriceHtmlDescription", resourceCulture);
            }
        }
        
        public static string SpecialOffers {
            get {
                return ResourceManager.GetString("SpecialOffers", resourceCulture);
            }
        }
        
        public static string SpecialPrice {
            get {
                return ResourceManager.GetString("SpecialPrice", resourceCulture);
            }
        }
        
        public static string SpecialPriceDescriptionHtml {
            get {
                return ResourceManager.GetString("SpecialPriceDescriptionHtml", resourceCulture);
            }
        }
        
        public static string SpecialPriceForCampusLicense {
            get {
                return ResourceManager.GetString("SpecialPriceForCampusLicense", resourceCulture);
            }
        }
        
        public static string SpecialPriceForCampusLicenseDescriptionHtml {
            get {
                return ResourceManager.GetString("SpecialPriceForCampusLicenseDescriptionHtml", resourceCulture);
            }
        }
        
        public static string StartNewSubscription {
            get {
                return ResourceManager.GetString("StartNewSubscription", resourceCulture);
            }
        }
        
        public static string SubscriptionsCountLabel {
            get {
                return ResourceManager.GetString("SubscriptionsCountLabel", resourceCulture);
            }
        }
        
        public static string Tax {
            get {
                return ResourceManager.GetString("Tax", resourceCulture);
            }
        }
        
        public static string Total {
            get {
                return ResourceManager.GetString("Total", resourceCulture);
            }
        }
        
        public static string TotalPriceWithVat {
            get {
                return ResourceManager.GetString("TotalPriceWithVat", resourceCulture);
            }
        }
        
        public static string TotalWithoutTax {
            get {
                return ResourceManager.GetString("TotalWithoutTax", resourceCulture);
            }
        }
        
        public static string UnitPrice {
            get {
                return ResourceManager.GetString("UnitPrice", resourceCulture);
            }
        }
        
        public static string UnitPriceDiscount {
            get {
                return ResourceManager.GetString("UnitPriceDiscount", resourceCulture);
            }
        }
        
        public static string Unlimited {
            get {
                return ResourceManager.GetString("Unlimited", resourceCulture);
            }
        }
        
        public static string Upgrade {
            get {
                return ResourceManager.GetString("Upgrade", resourceCulture);
            }
        }
        
        public static string UpgradeHtml1 {
            get {
                return ResourceManager.GetString("UpgradeHtml1", resourceCulture);
            }
        }
        
        public static string UpgradeHtml2 {
            get {
                return ResourceManager.GetString("UpgradeHtml2", resourceCulture);
            }
        }
        
        public static string UpgradeHtml3 {
            get {
                return ResourceManager.GetString("UpgradeHtml3", resourceCulture);
            }
        }
        
        public static string UpgradeHtml4 {
            get {
                return ResourceManager.GetString("UpgradeHtml4", resourceCulture);
            }
        }
        
        public static string UpgradeHtml5 {
            get {
                return ResourceManager.GetString("UpgradeHtml5", resourceCulture);
            }
        }
        
        public static string UpgradeOffers {
            get {
                return ResourceManager.GetString("UpgradeOffers", resourceCulture);
            }
        }
        
        public static string Validity {
            get {
                return ResourceManager.GetString("Validity", resourceCulture);
            }
        }
        
        public static string Vat {
            get {
                return ResourceManager.GetString("Vat", resourceCulture);
            }
        }
        
        public static string Voucher {
            get {
                return ResourceManager.GetString("Voucher", resourceCulture);
            }
        }
        
        public static string VoucherDescriptionHtml {
            get {
                return ResourceManager.GetString("VoucherDescriptionHtml", resourceCulture);
            }
        }
        
        public static string WithDiscount {
            get {
                return ResourceManager.GetString("WithDiscount", resourceCulture);
            }
        }
        
        public static string YouCanAddOtherProducts {
            get {
                return ResourceManager.GetString("YouCanAddOtherProducts", resourceCulture);
            }
        }
        
        public static string YourCart {
            get {
                return ResourceManager.GetString("YourCart", resourceCulture);
            }
        }
        
        public static string YouSave {
            get {
                return ResourceManager.GetString("YouSave", resourceCulture);
            }
        }
    }
}
