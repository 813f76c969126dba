namespace ZenlaNia.Resources {
    public partial class ControlTexts {
        
        public static string issnLabel {
            get {
                return ResourceManager.GetString("issnLabel", resourceCulture);
            }
        }
        
        public static string KeyConfigurationDialog_addReferenceTypeTemplateLabel {
            get {
                return ResourceManager.GetString("KeyConfigurationDialog_addReferenceTypeTemplateLabel", resourceCulture);
            }
        }
        
        public static string KeyConfigurationDialog_applyButton {
            get {
                return ResourceManager.GetString("KeyConfigurationDialog_applyButton", resourceCulture);
            }
        }
        
        public static string KeyConfigurationDialog_autoUpdateCheckBox {
            get {
                return ResourceManager.GetString("KeyConfigurationDialog_autoUpdateCheckBox", resourceCulture);
            }
        }
        
        public static string KeyConfigurationDialog_defaultKeyLabel {
            get {
                return ResourceManager.GetString("KeyConfigurationDialog_defaultKeyLabel", resourceCulture);
            }
        }
        
        public static string KeyConfigurationDialog_previewLabel {
            get {
                return ResourceManager.GetString("KeyConfigurationDialog_previewLabel", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_dateFormatCheckBox {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_dateFormatCheckBox", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_fieldLabel {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_fieldLabel", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_formatLabel {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_formatLabel", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_lowercaseCheckBox {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_lowercaseCheckBox", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_moreThanThreePersonsAbbreviateAfterPersonLabel {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_moreThanThreePersonsAbbreviateAfterPersonLabel", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_moreThanThreePersonsAbbreviateTextLabel {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_moreThanThreePersonsAbbreviateTextLabel", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_moreThanThreePersonsAbbreviateToIndexCountLabel {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_moreThanThreePersonsAbbreviateToIndexCountLabel", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_moreThanThreePersonsName2Label {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_moreThanThreePersonsName2Label", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_periodicalAbbreviation1RadioButton {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_periodicalAbbreviation1RadioButton", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_periodicalAbbreviation2RadioButton {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_periodicalAbbreviation2RadioButton", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_periodicalAbbreviation3RadioButton {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_periodicalAbbreviation3RadioButton", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_periodicalFallbackCheckBox {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_periodicalFallbackCheckBox", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_periodicalFormatNoneRadioButton {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_periodicalFormatNoneRadioButton", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_personAbbreviateAfterPersonLabel {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_personAbbreviateAfterPersonLabel", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_personAbbreviateTextLabel {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_personAbbreviateTextLabel", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_personAbbreviateToIndexCountLabel {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_personAbbreviateToIndexCountLabel", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_personName2Label {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_personName2Label", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_previewLabel {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_previewLabel", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_selectedFieldSettingsLabel {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_selectedFieldSettingsLabel", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_textAbbreviateRadioButton {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_textAbbreviateRadioButton", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_textAfterLabel {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_textAfterLabel", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_textBeforeLabel {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_textBeforeLabel", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_textFirstWordRadioButton {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_textFirstWordRadioButton", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_textNoneRadioButton {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_textNoneRadioButton", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_textRemoveCharCountRadioButton {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_textRemoveCharCountRadioButton", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_textRemoveWordCountRadioButton {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_textRemoveWordCountRadioButton", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_threePersonsName2Label {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_threePersonsName2Label", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_twoPersonsName2Label {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_twoPersonsName2Label", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_uppercaseCheckBox {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_uppercaseCheckBox", resourceCulture);
            }
        }
        
        public static string KeyItemConfigurationDialog_useDifferentSetsForDifferentNumberOfPersonsCheckBox {
            get {
                return ResourceManager.GetString("KeyItemConfigurationDialog_useDifferentSetsForDifferentNumberOfPersonsCheckBox", resourceCulture);
            }
        }

        public static string KeyItemPersonDropDownForm_firstNameLastNameRadioButton {
            get {
                return ResourceManager.GetString("KeyItemPersonDropDownForm_firstNameLastNameRadioButton", resourceCulture);
            }
        }

        public static string KeyItemPersonDropDownForm_lastNameFirstNameRadioButton {
            get {
                return ResourceManager.GetString("KeyItemPersonDropDownForm_lastNameFirstNameRadioButton", resourceCulture);
            }
        }

        public static string KeyItemPersonDropDownForm_lastNameRadioButton {
            get {
                return ResourceManager.GetString("KeyItemPersonDropDownForm_lastNameRadioButton", resourceCulture);
            }
        }

        public static string KeyItemPersonDropDownForm_person1FristNameCharCountLabel {
            get {
                return ResourceManager.GetString("KeyItemPersonDropDownForm_person1FristNameCharCountLabel", resourceCulture);
            }
        }

        public static string KeyItemPersonDropDownForm_person1LastNameCharCountLabel {
            get {
                return ResourceManager.GetString("KeyItemPersonDropDownForm_person1LastNameCharCountLabel", resourceCulture);
            }
        }

        public static string KeyItemPersonDropDownForm_person1NameFormatLabel {
            get {
                return ResourceManager.GetString("KeyItemPersonDropDownForm_person1NameFormatLabel", resourceCulture);
            }
        }

        public static string KeyItemPersonDropDownForm_person1TextBetweenLastNameFirstNameLabel {
            get {
                return ResourceManager.GetString("KeyItemPersonDropDownForm_person1TextBetweenLastNameFirstNameLabel", resourceCulture);
            }
        }

        public static string KeyItemPersonDropDownForm_person1TextBetweenPersonLabel {
            get {
                return ResourceManager.GetString("KeyItemPersonDropDownForm_person1TextBetweenPersonLabel", resourceCulture);
            }
        }
        
        public static string KeyReplacementDialog_deleteButton {
            get {
                return ResourceManager.GetString("KeyReplacementDialog_deleteButton", resourceCulture);
            }
        }
        
        public static string KeyReplacementInputDialog_captionEditor {
            get {
                return ResourceManager.GetString("KeyReplacementInputDialog_captionEditor", resourceCulture);
            }
        }
        
        public static string KeywordForm_nameLabel {
            get {
                return ResourceManager.GetString("KeywordForm_nameLabel", resourceCulture);
            }
        }
        
        public static string KeywordsButton_ToolTipText {
            get {
                return ResourceManager.GetString("KeywordsButton_ToolTipText", resourceCulture);
            }
        }
        
        public static string KeywordsEditorDefaultText {
            get {
                return ResourceManager.GetString("KeywordsEditorDefaultText", resourceCulture);
            }
        }
        
        public static string KeywordsSearchPlaceholder {
            get {
                return ResourceManager.GetString("KeywordsSearchPlaceholder", resourceCulture);
            }
        }
        
        public static string knowledgeCategoriesKeywordsHelpTabControl_Categories {
            get {
                return ResourceManager.GetString("knowledgeCategoriesKeywordsHelpTabControl_Categories", resourceCulture);
            }
        }
        
        public static string knowledgeCategoriesKeywordsHelpTabControl_Help {
            get {
                return ResourceManager.GetString("knowledgeCategoriesKeywordsHelpTabControl_Help", resourceCulture);
            }
        }
        
        public static string knowledgeCategoriesKeywordsHelpTabControl_Keywords {
            get {
                return ResourceManager.GetString("knowledgeCategoriesKeywordsHelpTabControl_Keywords", resourceCulture);
            }
        }
        
        public static string knowledgeCategoriesKeywordsHelpTabControl_Preview {
            get {
                return ResourceManager.GetString("knowledgeCategoriesKeywordsHelpTabControl_Preview", resourceCulture);
            }
        }
        
        public static string KnowledgeItem_CategoriesClickOnLabel {
            get {
                return ResourceManager.GetString("KnowledgeItem_CategoriesClickOnLabel", resourceCulture);
            }
        }

        public static string KnowledgeItem_NoCoreStatement {
            get {
                return ResourceManager.GetString("KnowledgeItem_NoCoreStatement", resourceCulture);
            }
        }

        public static string KnowledgeItemComment_coreStatementLabelPlaceholder {
            get {
                return ResourceManager.GetString("KnowledgeItemComment_coreStatementLabelPlaceholder", resourceCulture);
            }
        }
        
        public static string KnowledgeItemCoreStatementDialog_autoRadioButton_Image {
            get {
                return ResourceManager.GetString("KnowledgeItemCoreStatementDialog_autoRadioButton_Image", resourceCulture);
            }
        }
        
        public static string KnowledgeItemCoreStatementDialog_autoRadioButton_Text {
            get {
                return ResourceManager.GetString("KnowledgeItemCoreStatementDialog_autoRadioButton_Text", resourceCulture);
            }
        }
        
        public static string KnowledgeItemCoreStatementDialog_manualRadioButton_Image {
            get {
                return ResourceManager.GetString("KnowledgeItemCoreStatementDialog_manualRadioButton_Image", resourceCulture);
            }
        }
        
        public static string KnowledgeItemCoreStatementDialog_manualRadioButton_Text {
            get {
                return ResourceManager.GetString("KnowledgeItemCoreStatementDialog_manualRadioButton_Text", resourceCulture);
            }
        }
        
        public static string KnowledgeItemCoreStatementDialog_titleLabel {
            get {
                return ResourceManager.GetString("KnowledgeItemCoreStatementDialog_titleLabel", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFileForm_addressLabel {
            get {
                return ResourceManager.GetString("KnowledgeItemFileForm_addressLabel", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFileForm_categoriesLabel {
            get {
                return ResourceManager.GetString("KnowledgeItemFileForm_categoriesLabel", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFileForm_coreStatementLabel {
            get {
                return ResourceManager.GetString("KnowledgeItemFileForm_coreStatementLabel", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFileForm_coreStatementLabelPlaceholder {
            get {
                return ResourceManager.GetString("KnowledgeItemFileForm_coreStatementLabelPlaceholder", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFileForm_groupsLabel {
            get {
                return ResourceManager.GetString("KnowledgeItemFileForm_groupsLabel", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFileForm_imageDescriptionLabel {
            get {
                return ResourceManager.GetString("KnowledgeItemFileForm_imageDescriptionLabel", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFileForm_imageDescriptionLabelPlaceholder {
            get {
                return ResourceManager.GetString("KnowledgeItemFileForm_imageDescriptionLabelPlaceholder", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFileForm_keywordsLabel {
            get {
                return ResourceManager.GetString("KnowledgeItemFileForm_keywordsLabel", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFileForm_modifiedByLabel {
            get {
                return ResourceManager.GetString("KnowledgeItemFileForm_modifiedByLabel", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFileForm_pageRangeLabel {
            get {
                return ResourceManager.GetString("KnowledgeItemFileForm_pageRangeLabel", resourceCulture);
            }
        }
        
        public static string KnowledgeItemFileForm_previewLabel {
            get {
                return ResourceManager.GetString("KnowledgeItemFileForm_previewLabel", resourceCulture);
            }
        }
        
        public static string KnowledgeItemIndirectQuotation_coreStatementLabelPlaceholder {
            get {
                return ResourceManager.GetString("KnowledgeItemIndirectQuotation_coreStatementLabelPlaceholder", resourceCulture);
            }
        }
        
        public static string KnowledgeItemNavigationSearchPlaceholder {
            get {
                return ResourceManager.GetString("KnowledgeItemNavigationSearchPlaceholder", resourceCulture);
            }
        }
        
        public static string KnowledgeItemQuickReference_coreStatementLabelPlaceholder {
            get {
                return ResourceManager.GetString("KnowledgeItemQuickReference_coreStatementLabelPlaceholder", resourceCulture);
            }
        }
        
        public static string KnowledgeItemSmartRepeaterRow_ChainButton_ToolTipText {
            get {
                return ResourceManager.GetString("KnowledgeItemSmartRepeaterRow_ChainButton_ToolTipText", resourceCulture);
            }
        }
        
        public static string KnowledgeItemSmartRepeaterRow_ChainButtonBroken_ToolTipText {
            get {
                return ResourceManager.GetString("KnowledgeItemSmartRepeaterRow_ChainButtonBroken_ToolTipText", resourceCulture);
            }
        }
        
        public static string KnowledgeItemSmartRepeaterRow_OpenInWindow_ToolTipText {
            get {
                return ResourceManager.GetString("KnowledgeItemSmartRepeaterRow_OpenInWindow_ToolTipText", resourceCulture);
            }
        }
        
        public static string KnowledgeItemSmartRepeaterRow_OpenInWindow_ToolTipTextWithShortcut {
            get {
                return ResourceManager.GetString("KnowledgeItemSmartRepeaterRow_OpenInWindow_ToolTipTextWithShortcut", resourceCulture);
            }
        }
        
        public static string KnowledgeItemSummary_coreStatementLabelPlaceholder {
            get {
                return ResourceManager.GetString("KnowledgeItemSummary_coreStatementLabelPlaceholder", resourceCulture);
            }
        }
        
        public static string KnowledgeItemsWithNoCategory {
            get {
                return ResourceManager.GetString("KnowledgeItemsWithNoCategory", resourceCulture);
            }
        }
        
        public static string KnowledgeItemsWithNoKeyword {
            get {
                return ResourceManager.GetString("KnowledgeItemsWithNoKeyword", resourceCulture);
            }
        }
        
        public static string KnowledgeItemTextForm_categoriesLabel {
            get {
                return ResourceManager.GetString("KnowledgeItemTextForm_categoriesLabel", resourceCulture);
            }
        }
        
        public static string KnowledgeItemTextForm_coreStatementLabel {
            get {
                return ResourceManager.GetString("KnowledgeItemTextForm_coreStatementLabel", resourceCulture);
            }
        }
        
        public static string KnowledgeItemTextForm_groupsLabel {
            get {
                return ResourceManager.GetString("KnowledgeItemTextForm_groupsLabel", resourceCulture);
            }
        }
        
        public static string KnowledgeItemTextForm_indexOnPageLabel {
            get {
                return ResourceManager.GetString("KnowledgeItemTextForm_indexOnPageLabel", resourceCulture);
            }
        }
        
        public static string KnowledgeItemTextForm_keywordsLabel {
            get {
                return ResourceManager.GetString("KnowledgeItemTextForm_keywordsLabel", resourceCulture);
            }
        }
        
        public static string KnowledgeItemTextForm_modifiedByLabel {
            get {
                return ResourceManager.GetString("KnowledgeItemTextForm_modifiedByLabel", resourceCulture);
            }
        }
        
        public static string KnowledgeItemTextForm_OkButton2_ToolTipText {
            get {
                return ResourceManager.GetString("KnowledgeItemTextForm_OkButton2_ToolTipText", resourceCulture);
            }
        }
        
        public static string KnowledgeItemTextForm_pageRangeLabel {
            get {
                return ResourceManager.GetString("KnowledgeItemTextForm_pageRangeLabel", resourceCulture);
            }
        }
        
        public static string KnowledgeItemTextForm_quotationTypeLabel {
            get {
                return ResourceManager.GetString("KnowledgeItemTextForm_quotationTypeLabel", resourceCulture);
            }
        }
        
        public static string KnowledgeItemTextForm_spellCheckAddWord {
            get {
                return ResourceManager.GetString("KnowledgeItemTextForm_spellCheckAddWord", resourceCulture);
            }
        }
        
        public static string KnowledgeItemTextForm_textLabel {
            get {
                return ResourceManager.GetString("KnowledgeItemTextForm_textLabel", resourceCulture);
            }
        }
        
        public static string KnowledgeOrganizerNavigationPaneCollapsedGroups {
            get {
                return ResourceManager.GetString("KnowledgeOrganizerNavigationPaneCollapsedGroups", resourceCulture);
            }
        }

        public static string LastNameFirstNamePlaceholder {
            get {
                return ResourceManager.GetString("LastNameFirstNamePlaceholder", resourceCulture);
            }
        }
        
        public static string LibraryForm_abbreviationLabel {
            get {
                return ResourceManager.GetString("LibraryForm_abbreviationLabel", resourceCulture);
            }
        }
        
        public static string LibraryForm_nameLabel {
            get {
                return ResourceManager.GetString("LibraryForm_nameLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_aboutGarvetroLicensesLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_aboutGarvetroLicensesLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_aboutToExpireText {
            get {
                return ResourceManager.GetString("LicenseDialog_aboutToExpireText", resourceCulture);
            }
        }
        
        public static string LicenseDialog_accountOfflineWarningText {
            get {
                return ResourceManager.GetString("LicenseDialog_accountOfflineWarningText", resourceCulture);
            }
        }
        
        public static string LicenseDialog_alreadyLicensedLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_alreadyLicensedLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_buyFullLicenseInfoLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_buyFullLicenseInfoLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_buyFullLicenseLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_buyFullLicenseLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_campusLicenseExpiryInfoLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_campusLicenseExpiryInfoLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_companyLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_companyLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_copyLicenseKeyClipboardFailedLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_copyLicenseKeyClipboardFailedLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_dbServerLoginNotAllowedLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_dbServerLoginNotAllowedLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_dbServerNoLicenseLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_dbServerNoLicenseLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_dbServerOfflineWarningText {
            get {
                return ResourceManager.GetString("LicenseDialog_dbServerOfflineWarningText", resourceCulture);
            }
        }
        
        public static string LicenseDialog_deleteLicenseButton {
            get {
                return ResourceManager.GetString("LicenseDialog_deleteLicenseButton", resourceCulture);
            }
        }
        
        public static string LicenseDialog_deleteLicenseLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_deleteLicenseLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_enterLicenseKeyInfoLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_enterLicenseKeyInfoLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_enterLicenseKeyLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_enterLicenseKeyLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_expiryDateInfoLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_expiryDateInfoLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_expiryDateLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_expiryDateLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_facebookLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_facebookLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_Finish {
            get {
                return ResourceManager.GetString("LicenseDialog_Finish", resourceCulture);
            }
        }
        
        public static string LicenseDialog_freeTitleLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_freeTitleLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_goToAccountLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_goToAccountLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_goToDbServerLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_goToDbServerLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_goToShopButtonDefaultText {
            get {
                return ResourceManager.GetString("LicenseDialog_goToShopButtonDefaultText", resourceCulture);
            }
        }
        
        public static string LicenseDialog_goToShopButtonDefaultText1 {
            get {
                return ResourceManager.GetString("LicenseDialog_goToShopButtonDefaultText1", resourceCulture);
            }
        }
        
        public static string LicenseDialog_goToShopButtonPrivateLicenseText {
            get {
                return ResourceManager.GetString("LicenseDialog_goToShopButtonPrivateLicenseText", resourceCulture);
            }
        }
        
        public static string LicenseDialog_goToShopButtonPrivateLicenseText1 {
            get {
                return ResourceManager.GetString("LicenseDialog_goToShopButtonPrivateLicenseText1", resourceCulture);
            }
        }
        
        public static string LicenseDialog_goToShopLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_goToShopLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_goToUniversityLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_goToUniversityLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_goToUpgradeCheapText {
            get {
                return ResourceManager.GetString("LicenseDialog_goToUpgradeCheapText", resourceCulture);
            }
        }
        
        public static string LicenseDialog_goToUpgradeLicenseText {
            get {
                return ResourceManager.GetString("LicenseDialog_goToUpgradeLicenseText", resourceCulture);
            }
        }
        
        public static string LicenseDialog_Header_CampusLicense {
            get {
                return ResourceManager.GetString("LicenseDialog_Header_CampusLicense", resourceCulture);
            }
        }
        
        public static string LicenseDialog_Header_DeleteLicense {
            get {
                return ResourceManager.GetString("LicenseDialog_Header_DeleteLicense", resourceCulture);
            }
        }
        
        public static string LicenseDialog_Header_EnterLicenseKey {
            get {
                return ResourceManager.GetString("LicenseDialog_Header_EnterLicenseKey", resourceCulture);
            }
        }
        
        public static string LicenseDialog_Header_Free {
            get {
                return ResourceManager.GetString("LicenseDialog_Header_Free", resourceCulture);
            }
        }
        
        public static string LicenseDialog_Header_LicenseAgreement {
            get {
                return ResourceManager.GetString("LicenseDialog_Header_LicenseAgreement", resourceCulture);
            }
        }
        
        public static string LicenseDialog_Header_Problem {
            get {
                return ResourceManager.GetString("LicenseDialog_Header_Problem", resourceCulture);
            }
        }
        
        public static string LicenseDialog_helpButtonText {
            get {
                return ResourceManager.GetString("LicenseDialog_helpButtonText", resourceCulture);
            }
        }
        
        public static string LicenseDialog_Info {
            get {
                return ResourceManager.GetString("LicenseDialog_Info", resourceCulture);
            }
        }
        
        public static string LicenseDialog_licenseAgreementInfoLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_licenseAgreementInfoLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_LicenseIdText {
            get {
                return ResourceManager.GetString("LicenseDialog_LicenseIdText", resourceCulture);
            }
        }
        
        public static string LicenseDialog_licenseInfo1LinkLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_licenseInfo1LinkLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_licenseInfo2LinkLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_licenseInfo2LinkLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_licenseKey2Label {
            get {
                return ResourceManager.GetString("LicenseDialog_licenseKey2Label", resourceCulture);
            }
        }
        
        public static string LicenseDialog_licenseKeyMailLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_licenseKeyMailLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_licensesTitleText {
            get {
                return ResourceManager.GetString("LicenseDialog_licensesTitleText", resourceCulture);
            }
        }
        
        public static string LicenseDialog_licenseUpgradeLinkLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_licenseUpgradeLinkLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_loginNowText {
            get {
                return ResourceManager.GetString("LicenseDialog_loginNowText", resourceCulture);
            }
        }
        
        public static string LicenseDialog_newsletterLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_newsletterLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_noDbServerLoginNotAllowedLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_noDbServerLoginNotAllowedLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_noExpiryText {
            get {
                return ResourceManager.GetString("LicenseDialog_noExpiryText", resourceCulture);
            }
        }
        
        public static string LicenseDialog_noLicensesLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_noLicensesLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_olderVersionInfoText {
            get {
                return ResourceManager.GetString("LicenseDialog_olderVersionInfoText", resourceCulture);
            }
        }
        
        public static string LicenseDialog_oneOreMoreLicensesAreAboutToExpireText {
            get {
                return ResourceManager.GetString("LicenseDialog_oneOreMoreLicensesAreAboutToExpireText", resourceCulture);
            }
        }
        
        public static string LicenseDialog_organisationSettingsAdminText {
            get {
                return ResourceManager.GetString("LicenseDialog_organisationSettingsAdminText", resourceCulture);
            }
        }
        
        public static string LicenseDialog_organizationLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_organizationLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_privateUserLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_privateUserLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_Problem {
            get {
                return ResourceManager.GetString("LicenseDialog_Problem", resourceCulture);
            }
        }
        
        public static string LicenseDialog_proTeamReaderTitleLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_proTeamReaderTitleLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_proTeamReaderTitleLabel_Campus {
            get {
                return ResourceManager.GetString("LicenseDialog_proTeamReaderTitleLabel_Campus", resourceCulture);
            }
        }
        
        public static string LicenseDialog_refreshButtonText {
            get {
                return ResourceManager.GetString("LicenseDialog_refreshButtonText", resourceCulture);
            }
        }
        
        public static string LicenseDialog_requestFreeLicenseDataInfoLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_requestFreeLicenseDataInfoLabel", resourceCulture);
            }
        }
        
        public static string LicenseDialog_requestFreeLicenseDataLabel {
            get {
                return ResourceManager.GetString("LicenseDialog_requestFreeLicenseDataLabel", resourceCulture);
            }
        }
    }
}
