namespace ZenlaNia.Resources {
    public partial class ControlTexts {
        
        public static string OptionsImportExportDialog_exportTagDefinitionCheckBox {
            get {
                return ResourceManager.GetString("OptionsImportExportDialog_exportTagDefinitionCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsImportExportDialog_exportTransformerFavoritesCheckBox {
            get {
                return ResourceManager.GetString("OptionsImportExportDialog_exportTransformerFavoritesCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsImportExportDialog_exportTransformerLocationCheckBox {
            get {
                return ResourceManager.GetString("OptionsImportExportDialog_exportTransformerLocationCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsImportExportDialog_exportUserNameCheckBox {
            get {
                return ResourceManager.GetString("OptionsImportExportDialog_exportUserNameCheckBox", resourceCulture);
            }
        }
        
        public static string OrderedListDialog_fillMinimumLengthWithLabel {
            get {
                return ResourceManager.GetString("OrderedListDialog_fillMinimumLengthWithLabel", resourceCulture);
            }
        }
        
        public static string OrderedListDialog_fontStyleLabel {
            get {
                return ResourceManager.GetString("OrderedListDialog_fontStyleLabel", resourceCulture);
            }
        }
        
        public static string OrderedListDialog_leadingTextFontStyleLabel {
            get {
                return ResourceManager.GetString("OrderedListDialog_leadingTextFontStyleLabel", resourceCulture);
            }
        }
        
        public static string OrderedListDialog_leadingTextLabel {
            get {
                return ResourceManager.GetString("OrderedListDialog_leadingTextLabel", resourceCulture);
            }
        }
        
        public static string OrderedListDialog_minimumLengthLabel {
            get {
                return ResourceManager.GetString("OrderedListDialog_minimumLengthLabel", resourceCulture);
            }
        }
        
        public static string OrderedListDialog_segregatingTextLabel {
            get {
                return ResourceManager.GetString("OrderedListDialog_segregatingTextLabel", resourceCulture);
            }
        }
        
        public static string OrderedListDialog_trailingTextFontStyleLabel {
            get {
                return ResourceManager.GetString("OrderedListDialog_trailingTextFontStyleLabel", resourceCulture);
            }
        }
        
        public static string OrderedListDialog_trailingTextLabel {
            get {
                return ResourceManager.GetString("OrderedListDialog_trailingTextLabel", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsAdminDialog_deleteButton {
            get {
                return ResourceManager.GetString("OrganizationSettingsAdminDialog_deleteButton", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsAdminDialog_editButton {
            get {
                return ResourceManager.GetString("OrganizationSettingsAdminDialog_editButton", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsAdminDialog_exportRSSFeedsCheckBox {
            get {
                return ResourceManager.GetString("OrganizationSettingsAdminDialog_exportRSSFeedsCheckBox", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsAdminDialog_exportTitleLabel {
            get {
                return ResourceManager.GetString("OrganizationSettingsAdminDialog_exportTitleLabel", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsAdminDialog_manualLinkLabel {
            get {
                return ResourceManager.GetString("OrganizationSettingsAdminDialog_manualLinkLabel", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsAdminDialog_metadataDescriptionLabel {
            get {
                return ResourceManager.GetString("OrganizationSettingsAdminDialog_metadataDescriptionLabel", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsAdminDialog_metadataNameLabel {
            get {
                return ResourceManager.GetString("OrganizationSettingsAdminDialog_metadataNameLabel", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsAdminDialog_metadataPublicRadioButton {
            get {
                return ResourceManager.GetString("OrganizationSettingsAdminDialog_metadataPublicRadioButton", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsAdminDialog_metadataTestOnlyRadioButton {
            get {
                return ResourceManager.GetString("OrganizationSettingsAdminDialog_metadataTestOnlyRadioButton", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsAdminDialog_metadataTitleLabel {
            get {
                return ResourceManager.GetString("OrganizationSettingsAdminDialog_metadataTitleLabel", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsAdminDialog_metadataUpdatedOnLabel {
            get {
                return ResourceManager.GetString("OrganizationSettingsAdminDialog_metadataUpdatedOnLabel", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsAdminDialog_metadataUrlLabel {
            get {
                return ResourceManager.GetString("OrganizationSettingsAdminDialog_metadataUrlLabel", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsAdminDialog_newButton {
            get {
                return ResourceManager.GetString("OrganizationSettingsAdminDialog_newButton", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsAdminDialog_title1Label {
            get {
                return ResourceManager.GetString("OrganizationSettingsAdminDialog_title1Label", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsAdminDialog_title2Label {
            get {
                return ResourceManager.GetString("OrganizationSettingsAdminDialog_title2Label", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsExportDialog_activeOrganizationSettingTitleLabel {
            get {
                return ResourceManager.GetString("OrganizationSettingsExportDialog_activeOrganizationSettingTitleLabel", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsExportDialog_adminDescriptionLabel {
            get {
                return ResourceManager.GetString("OrganizationSettingsExportDialog_adminDescriptionLabel", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsExportDialog_adminTitleLabel {
            get {
                return ResourceManager.GetString("OrganizationSettingsExportDialog_adminTitleLabel", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsExportDialog_deleteSqlServerOrganisationSettingLabel {
            get {
                return ResourceManager.GetString("OrganizationSettingsExportDialog_deleteSqlServerOrganisationSettingLabel", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsExportDialog_newOrganisationSettingLinkLabel {
            get {
                return ResourceManager.GetString("OrganizationSettingsExportDialog_newOrganisationSettingLinkLabel", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsExportDialog_settingsUpdatedOnLabel {
            get {
                return ResourceManager.GetString("OrganizationSettingsExportDialog_settingsUpdatedOnLabel", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsExportDialog_sharedCitationStylesFolderLabel {
            get {
                return ResourceManager.GetString("OrganizationSettingsExportDialog_sharedCitationStylesFolderLabel", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsExportDialog_title1Label {
            get {
                return ResourceManager.GetString("OrganizationSettingsExportDialog_title1Label", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsExportDialog_title5Label {
            get {
                return ResourceManager.GetString("OrganizationSettingsExportDialog_title5Label", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsExportDialog_updateOrganisationSettingLinkLabel {
            get {
                return ResourceManager.GetString("OrganizationSettingsExportDialog_updateOrganisationSettingLinkLabel", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsImportDialog_descriptionLabel {
            get {
                return ResourceManager.GetString("OrganizationSettingsImportDialog_descriptionLabel", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsImportDialog_importAllRadioButton {
            get {
                return ResourceManager.GetString("OrganizationSettingsImportDialog_importAllRadioButton", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsImportDialog_importFromUriLabel {
            get {
                return ResourceManager.GetString("OrganizationSettingsImportDialog_importFromUriLabel", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsImportDialog_importFromUriTitleLabel {
            get {
                return ResourceManager.GetString("OrganizationSettingsImportDialog_importFromUriTitleLabel", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsImportDialog_importSelectOptionsRadioButton {
            get {
                return ResourceManager.GetString("OrganizationSettingsImportDialog_importSelectOptionsRadioButton", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsImportDialog_importTitleLabel {
            get {
                return ResourceManager.GetString("OrganizationSettingsImportDialog_importTitleLabel", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsImportDialog_NoUpdateAvailabled {
            get {
                return ResourceManager.GetString("OrganizationSettingsImportDialog_NoUpdateAvailabled", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsImportDialog_openFromUriLabel {
            get {
                return ResourceManager.GetString("OrganizationSettingsImportDialog_openFromUriLabel", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsImportDialog_organizationSettingsTitleLabel {
            get {
                return ResourceManager.GetString("OrganizationSettingsImportDialog_organizationSettingsTitleLabel", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsImportDialog_organizationSettingsUpdateCheckBox {
            get {
                return ResourceManager.GetString("OrganizationSettingsImportDialog_organizationSettingsUpdateCheckBox", resourceCulture);
            }
        }
        
        public static string OrganizationSettingsImportDialog_UpdateAvailabled {
            get {
                return ResourceManager.GetString("OrganizationSettingsImportDialog_UpdateAvailabled", resourceCulture);
            }
        }
        
        public static string PageRangeNumberingTypeFormCaption_Column {
            get {
                return ResourceManager.GetString("PageRangeNumberingTypeFormCaption_Column", resourceCulture);
            }
        }
        
        public static string PageRangeNumberingTypeFormCaption_Margin {
            get {
                return ResourceManager.GetString("PageRangeNumberingTypeFormCaption_Margin", resourceCulture);
            }
        }
        
        public static string PageRangeNumberingTypeFormCaption_Other {
            get {
                return ResourceManager.GetString("PageRangeNumberingTypeFormCaption_Other", resourceCulture);
            }
        }
        
        public static string PageRangeNumberingTypeFormCaption_Page {
            get {
                return ResourceManager.GetString("PageRangeNumberingTypeFormCaption_Page", resourceCulture);
            }
        }
        
        public static string PageRangeNumberingTypeFormCaption_Paragraph {
            get {
                return ResourceManager.GetString("PageRangeNumberingTypeFormCaption_Paragraph", resourceCulture);
            }
        }
        
        public static string PageSetupControl_bottomMarginLabel {
            get {
                return ResourceManager.GetString("PageSetupControl_bottomMarginLabel", resourceCulture);
            }
        }
        
        public static string PageSetupControl_footerMarginLabel {
            get {
                return ResourceManager.GetString("PageSetupControl_footerMarginLabel", resourceCulture);
            }
        }
        
        public static string PageSetupControl_headerMarginLabel {
            get {
                return ResourceManager.GetString("PageSetupControl_headerMarginLabel", resourceCulture);
            }
        }
        
        public static string PageSetupControl_leftMarginLabel {
            get {
                return ResourceManager.GetString("PageSetupControl_leftMarginLabel", resourceCulture);
            }
        }
        
        public static string PageSetupControl_orientationGroupBox {
            get {
                return ResourceManager.GetString("PageSetupControl_orientationGroupBox", resourceCulture);
            }
        }
        
        public static string PageSetupControl_pageFormatTab {
            get {
                return ResourceManager.GetString("PageSetupControl_pageFormatTab", resourceCulture);
            }
        }
        
        public static string PageSetupControl_pageMarginsTab {
            get {
                return ResourceManager.GetString("PageSetupControl_pageMarginsTab", resourceCulture);
            }
        }
        
        public static string PageSetupControl_paperFormatGroupBox {
            get {
                return ResourceManager.GetString("PageSetupControl_paperFormatGroupBox", resourceCulture);
            }
        }
        
        public static string PageSetupControl_paperHeightLabel {
            get {
                return ResourceManager.GetString("PageSetupControl_paperHeightLabel", resourceCulture);
            }
        }
        
        public static string PageSetupControl_paperSourceLabel {
            get {
                return ResourceManager.GetString("PageSetupControl_paperSourceLabel", resourceCulture);
            }
        }
        
        public static string PageSetupControl_paperWidthLabel {
            get {
                return ResourceManager.GetString("PageSetupControl_paperWidthLabel", resourceCulture);
            }
        }
        
        public static string PageSetupControl_rightMarginLabel {
            get {
                return ResourceManager.GetString("PageSetupControl_rightMarginLabel", resourceCulture);
            }
        }
        
        public static string PageSetupControl_topMarginLabel {
            get {
                return ResourceManager.GetString("PageSetupControl_topMarginLabel", resourceCulture);
            }
        }
        
        public static string PageSetupDialog_bottomMarginLabel {
            get {
                return ResourceManager.GetString("PageSetupDialog_bottomMarginLabel", resourceCulture);
            }
        }
        
        public static string PageSetupDialog_footerMarginLabel {
            get {
                return ResourceManager.GetString("PageSetupDialog_footerMarginLabel", resourceCulture);
            }
        }
        
        public static string PageSetupDialog_headerMarginLabel {
            get {
                return ResourceManager.GetString("PageSetupDialog_headerMarginLabel", resourceCulture);
            }
        }
        
        public static string PageSetupDialog_leftMarginLabel {
            get {
                return ResourceManager.GetString("PageSetupDialog_leftMarginLabel", resourceCulture);
            }
        }
        
        public static string PageSetupDialog_rightMarginLabel {
            get {
                return ResourceManager.GetString("PageSetupDialog_rightMarginLabel", resourceCulture);
            }
        }
        
        public static string PageSetupDialog_topMarginLabel {
            get {
                return ResourceManager.GetString("PageSetupDialog_topMarginLabel", resourceCulture);
            }
        }
        
        public static string ParagraphFormatControl_alignmentLabel {
            get {
                return ResourceManager.GetString("ParagraphFormatControl_alignmentLabel", resourceCulture);
            }
        }
        
        public static string ParagraphFormatControl_firstLineIndentationLabel {
            get {
                return ResourceManager.GetString("ParagraphFormatControl_firstLineIndentationLabel", resourceCulture);
            }
        }
        
        public static string ParagraphFormatControl_hasPageBreakBeforeCheckBox {
            get {
                return ResourceManager.GetString("ParagraphFormatControl_hasPageBreakBeforeCheckBox", resourceCulture);
            }
        }
        
        public static string ParagraphFormatControl_hasWidowOrphanControlCheckBox {
            get {
                return ResourceManager.GetString("ParagraphFormatControl_hasWidowOrphanControlCheckBox", resourceCulture);
            }
        }
        
        public static string ParagraphFormatControl_indentationGroupBox {
            get {
                return ResourceManager.GetString("ParagraphFormatControl_indentationGroupBox", resourceCulture);
            }
        }
        
        public static string ParagraphFormatControl_indentationSpacingTab {
            get {
                return ResourceManager.GetString("ParagraphFormatControl_indentationSpacingTab", resourceCulture);
            }
        }
        
        public static string ParagraphFormatControl_keepTogetherCheckBox {
            get {
                return ResourceManager.GetString("ParagraphFormatControl_keepTogetherCheckBox", resourceCulture);
            }
        }
        
        public static string ParagraphFormatControl_keepWithNextCheckBox {
            get {
                return ResourceManager.GetString("ParagraphFormatControl_keepWithNextCheckBox", resourceCulture);
            }
        }
        
        public static string ParagraphFormatControl_leftIndentationLabel {
            get {
                return ResourceManager.GetString("ParagraphFormatControl_leftIndentationLabel", resourceCulture);
            }
        }
        
        public static string ParagraphFormatControl_lineSpacingLabel {
            get {
                return ResourceManager.GetString("ParagraphFormatControl_lineSpacingLabel", resourceCulture);
            }
        }
        
        public static string ParagraphFormatControl_paragraphBreakTab {
            get {
                return ResourceManager.GetString("ParagraphFormatControl_paragraphBreakTab", resourceCulture);
            }
        }
        
        public static string ParagraphFormatControl_rightIndentationLabel {
            get {
                return ResourceManager.GetString("ParagraphFormatControl_rightIndentationLabel", resourceCulture);
            }
        }
        
        public static string ParagraphFormatControl_spacingAfterLabel {
            get {
                return ResourceManager.GetString("ParagraphFormatControl_spacingAfterLabel", resourceCulture);
            }
        }
        
        public static string ParagraphFormatControl_spacingBeforeLabel {
            get {
                return ResourceManager.GetString("ParagraphFormatControl_spacingBeforeLabel", resourceCulture);
            }
        }
        
        public static string ParagraphFormatControl_spacingGroupBox {
            get {
                return ResourceManager.GetString("ParagraphFormatControl_spacingGroupBox", resourceCulture);
            }
        }
        
        public static string ParagraphFormatDialog_alignmentLabel {
            get {
                return ResourceManager.GetString("ParagraphFormatDialog_alignmentLabel", resourceCulture);
            }
        }
        
        public static string ParagraphFormatDialog_firstLineIndentationLabel {
            get {
                return ResourceManager.GetString("ParagraphFormatDialog_firstLineIndentationLabel", resourceCulture);
            }
        }
        
        public static string ParagraphFormatDialog_hasPageBreakBeforeCheckBox {
            get {
                return ResourceManager.GetString("ParagraphFormatDialog_hasPageBreakBeforeCheckBox", resourceCulture);
            }
        }
        
        public static string ParagraphFormatDialog_hasWidowOrphanControlCheckBox {
            get {
                return ResourceManager.GetString("ParagraphFormatDialog_hasWidowOrphanControlCheckBox", resourceCulture);
            }
        }
        
        public static string ParagraphFormatDialog_indentationGroupBox {
            get {
                return ResourceManager.GetString("ParagraphFormatDialog_indentationGroupBox", resourceCulture);
            }
        }
        
        public static string ParagraphFormatDialog_keepTogetherCheckBox {
            get {
                return ResourceManager.GetString("ParagraphFormatDialog_keepTogetherCheckBox", resourceCulture);
            }
        }
        
        public static string ParagraphFormatDialog_keepWithNextCheckBox {
            get {
                return ResourceManager.GetString("ParagraphFormatDialog_keepWithNextCheckBox", resourceCulture);
            }
        }
        
        public static string ParagraphFormatDialog_leftIndentationLabel {
            get {
                return ResourceManager.GetString("ParagraphFormatDialog_leftIndentationLabel", resourceCulture);
            }
        }
        
        public static string ParagraphFormatDialog_lineSpacingLabel {
            get {
                return ResourceManager.GetString("ParagraphFormatDialog_lineSpacingLabel", resourceCulture);
            }
        }
        
        public static string ParagraphFormatDialog_rightIndentationLabel {
            get {
                return ResourceManager.GetString("ParagraphFormatDialog_rightIndentationLabel", resourceCulture);
            }
        }
        
        public static string ParagraphFormatDialog_spacingAfterLabel {
            get {
                return ResourceManager.GetString("ParagraphFormatDialog_spacingAfterLabel", resourceCulture);
            }
        }
        
        public static string ParagraphFormatDialog_spacingBeforeLabel {
            get {
                return ResourceManager.GetString("ParagraphFormatDialog_spacingBeforeLabel", resourceCulture);
            }
        }
        
        public static string ParagraphFormatDialog_spacingGroupBox {
            get {
                return ResourceManager.GetString("ParagraphFormatDialog_spacingGroupBox", resourceCulture);
            }
        }
        
        public static string PdfExportDialog_browseButton {
            get {
                return ResourceManager.GetString("PdfExportDialog_browseButton", resourceCulture);
            }
        }
        
        public static string PdfExportDialog_chooseLocationRadioButton {
            get {
                return ResourceManager.GetString("PdfExportDialog_chooseLocationRadioButton", resourceCulture);
            }
        }
        
        public static string PdfExportDialog_exportMetadataCheckBox {
            get {
                return ResourceManager.GetString("PdfExportDialog_exportMetadataCheckBox", resourceCulture);
            }
        }
        
        public static string PdfExportDialog_exportToExistingFileRadioButton {
            get {
                return ResourceManager.GetString("PdfExportDialog_exportToExistingFileRadioButton", resourceCulture);
            }
        }
        
        public static string PdfExportDialog_selectionLabel {
            get {
                return ResourceManager.GetString("PdfExportDialog_selectionLabel", resourceCulture);
            }
        }
        
        public static string PdfExportDialog_titleLabel {
            get {
                return ResourceManager.GetString("PdfExportDialog_titleLabel", resourceCulture);
            }
        }
        
        public static string PdfImport_linkRecommendationLabel {
            get {
                return ResourceManager.GetString("PdfImport_linkRecommendationLabel", resourceCulture);
            }
        }
        
        public static string PdfPreviewContext {
            get {
                return ResourceManager.GetString("PdfPreviewContext", resourceCulture);
            }
        }
        
        public static string PdfWpfViewer_cancelSearchButtonToolTip {
            get {
                return ResourceManager.GetString("PdfWpfViewer_cancelSearchButtonToolTip", resourceCulture);
            }
        }
        
        public static string PdfWpfViewer_nextSearchResultButtonTooltip {
            get {
                return ResourceManager.GetString("PdfWpfViewer_nextSearchResultButtonTooltip", resourceCulture);
            }
        }
        
        public static string PdfWpfViewer_previousSearchResultButtonTooltip {
            get {
                return ResourceManager.GetString("PdfWpfViewer_previousSearchResultButtonTooltip", resourceCulture);
            }
        }
        
        public static string PdfWpfViewer_searchButtonToolTip {
            get {
                return ResourceManager.GetString("PdfWpfViewer_searchButtonToolTip", resourceCulture);
            }
        }
        
        public static string PdfWpfViewer_searchCaseSensitiveLabel {
            get {
                return ResourceManager.GetString("PdfWpfViewer_searchCaseSensitiveLabel", resourceCulture);
            }
        }
        
        public static string PdfWpfViewer_searchFoundLabel {
            get {
                return ResourceManager.GetString("PdfWpfViewer_searchFoundLabel", resourceCulture);
            }
        }
        
        public static string PdfWpfViewer_SearchToolTipPageNumber {
            get {
                return ResourceManager.GetString("PdfWpfViewer_SearchToolTipPageNumber", resourceCulture);
            }
        }
        
        public static string PdfWpfViewer_searchWholeWordLabel {
            get {
                return ResourceManager.GetString("PdfWpfViewer_searchWholeWordLabel", resourceCulture);
            }
        }
        
        public static string PeopleSearchPlaceholder {
            get {
                return ResourceManager.GetString("PeopleSearchPlaceholder", resourceCulture);
            }
        }
        
        public static string PeriodicalForm_eissnLabel {
            get {
                return ResourceManager.GetString("PeriodicalForm_eissnLabel", resourceCulture);
            }
        }
        
        public static string PeriodicalForm_paginationLabel {
            get {
                return ResourceManager.GetString("PeriodicalForm_paginationLabel", resourceCulture);
            }
        }
        
        public static string PeriodicalsSearchPlaceholder {
            get {
                return ResourceManager.GetString("PeriodicalsSearchPlaceholder", resourceCulture);
            }
        }
        
        public static string Permission {
            get {
                return ResourceManager.GetString("Permission", resourceCulture);
            }
        }
        
        public static string PersonDetailEditor_firstNameLabel {
            get {
                return ResourceManager.GetString("PersonDetailEditor_firstNameLabel", resourceCulture);
            }
        }
        
        public static string PersonDetailEditor_lastNameLabel {
            get {
                return ResourceManager.GetString("PersonDetailEditor_lastNameLabel", resourceCulture);
            }
        }
        
        public static string PersonDetailEditor_middleNameLabel {
            get {
                return ResourceManager.GetString("PersonDetailEditor_middleNameLabel", resourceCulture);
            }
        }
        
        public static string PersonForm_abbreviationLabel {
            get {
                return ResourceManager.GetString("PersonForm_abbreviationLabel", resourceCulture);
            }
        }
        
        public static string PersonForm_firstNameLabel {
            get {
                return ResourceManager.GetString("PersonForm_firstNameLabel", resourceCulture);
            }
        }
        
        public static string PersonForm_lastNameForSortingLabel {
            get {
                return ResourceManager.GetString("PersonForm_lastNameForSortingLabel", resourceCulture);
            }
        }
        
        public static string PersonForm_lastNameLabel {
            get {
                return ResourceManager.GetString("PersonForm_lastNameLabel", resourceCulture);
            }
        }
        
        public static string PersonForm_middleNameLabel {
            get {
                return ResourceManager.GetString("PersonForm_middleNameLabel", resourceCulture);
            }
        }
        
        public static string PersonForm_sexLabel {
            get {
                return ResourceManager.GetString("PersonForm_sexLabel", resourceCulture);
            }
        }
        
        public static string PersonsDialog_AbbreviationColumnHeader {
            get {
                return ResourceManager.GetString("PersonsDialog_AbbreviationColumnHeader", resourceCulture);
            }
        }
        
        public static string PersonsDialog_FirstNameColumnHeader {
            get {
                return ResourceManager.GetString("PersonsDialog_FirstNameColumnHeader", resourceCulture);
            }
        }
        
        public static string PersonsDialog_LastNameColumHeader {
            get {
                return ResourceManager.GetString("PersonsDialog_LastNameColumHeader", resourceCulture);
            }
        }
        
        public static string PersonsDialog_mainGrid_TemplateAddRowPrompt {
            get {
                return ResourceManager.GetString("PersonsDialog_mainGrid_TemplateAddRowPrompt", resourceCulture);
            }
        }
        
        public static string PersonsDialog_mainGrid_TemplateAddRowPrompt1 {
            get {
                return ResourceManager.GetString("PersonsDialog_mainGrid_TemplateAddRowPrompt1", resourceCulture);
            }
        }
        
        public static string PersonsDialog_MiddleNameColumnHeader {
            get {
                return ResourceManager.GetString("PersonsDialog_MiddleNameColumnHeader", resourceCulture);
            }
        }
        
        public static string PersonsDialog_PrefixColumnHeader {
            get {
                return ResourceManager.GetString("PersonsDialog_PrefixColumnHeader", resourceCulture);
            }
        }
        
        public static string PersonsDialog_SuffixColumnHeader {
            get {
                return ResourceManager.GetString("PersonsDialog_SuffixColumnHeader", resourceCulture);
            }
        }
        
        public static string prefixLabel {
            get {
                return ResourceManager.GetString("prefixLabel", resourceCulture);
            }
        }
        
        public static string PrepareProjectForCloudUploadDialog_cancelAndShowMissingFilesButton {
            get {
                return ResourceManager.GetString("PrepareProjectForCloudUploadDialog_cancelAndShowMissingFilesButton", resourceCulture);
            }
        }
        
        public static string PrepareProjectForCloudUploadDialog_ignoreMissingFilesAndContinueButton {
            get {
                return ResourceManager.GetString("PrepareProjectForCloudUploadDialog_ignoreMissingFilesAndContinueButton", resourceCulture);
            }
        }
        
        public static string PrepareProjectForCloudUploadDialog_missingFilesInfoLabel {
            get {
                return ResourceManager.GetString("PrepareProjectForCloudUploadDialog_missingFilesInfoLabel", resourceCulture);
            }
        }
        
        public static string PrepareProjectForCloudUploadDialog_missingFilesLabel {
            get {
                return ResourceManager.GetString("PrepareProjectForCloudUploadDialog_missingFilesLabel", resourceCulture);
            }
        }
        
        public static string PrepareProjectForCloudUploadDialog_nameLabel {
            get {
                return ResourceManager.GetString("PrepareProjectForCloudUploadDialog_nameLabel", resourceCulture);
            }
        }
        
        public static string PrepareProjectForCloudUploadDialog_projectCloseInfoLabel {
            get {
                return ResourceManager.GetString("PrepareProjectForCloudUploadDialog_projectCloseInfoLabel", resourceCulture);
            }
        }
        
        public static string PrepareProjectForCloudUploadDialog_projectCloseInfoWarningLabel {
            get {
                return ResourceManager.GetString("PrepareProjectForCloudUploadDialog_projectCloseInfoWarningLabel", resourceCulture);
            }
        }
        
        public static string PrepareProjectForCloudUploadDialog_Title_BeginUpload {
            get {
                return ResourceManager.GetString("PrepareProjectForCloudUploadDialog_Title_BeginUpload", resourceCulture);
            }
        }
        
        public static string PrepareProjectForCloudUploadDialog_Title_MissingFiles {
            get {
                return ResourceManager.GetString("PrepareProjectForCloudUploadDialog_Title_MissingFiles", resourceCulture);
            }
        }
        
        public static string PrepareProjectForCloudUploadDialog_Title_Progress {
            get {
                return ResourceManager.GetString("PrepareProjectForCloudUploadDialog_Title_Progress", resourceCulture);
            }
        }
        
        public static string PrepareProjectForCloudUploadDialog_Title_Settings {
            get {
                return ResourceManager.GetString("PrepareProjectForCloudUploadDialog_Title_Settings", resourceCulture);
            }
        }
        
        public static string PreviewControl_browserSaveLocalCopyAsPdf {
            get {
                return ResourceManager.GetString("PreviewControl_browserSaveLocalCopyAsPdf", resourceCulture);
            }
        }
        
        public static string PreviewControl_browserSaveLocalCopyAsPdf_Wait {
            get {
                return ResourceManager.GetString("PreviewControl_browserSaveLocalCopyAsPdf_Wait", resourceCulture);
            }
        }
        
        public static string PreviewControl_CantOpenPasswordProtectedFile {
            get {
                return ResourceManager.GetString("PreviewControl_CantOpenPasswordProtectedFile", resourceCulture);
            }
        }
        
        public static string PreviewControl_ConnectionIsBeingEstablished {
            get {
                return ResourceManager.GetString("PreviewControl_ConnectionIsBeingEstablished", resourceCulture);
            }
        }
        
        public static string PreviewControl_downloadCredentialsPasswordLabel {
            get {
                return ResourceManager.GetString("PreviewControl_downloadCredentialsPasswordLabel", resourceCulture);
            }
        }
        
        public static string PreviewControl_downloadCredentialsTitleLabel {
            get {
                return ResourceManager.GetString("PreviewControl_downloadCredentialsTitleLabel", resourceCulture);
            }
        }
        
        public static string PreviewControl_downloadCredentialsUserNameLabel {
            get {
                return ResourceManager.GetString("PreviewControl_downloadCredentialsUserNameLabel", resourceCulture);
            }
        }
        
        public static string PreviewControl_DownloadIsBeingPrepared {
            get {
                return ResourceManager.GetString("PreviewControl_DownloadIsBeingPrepared", resourceCulture);
            }
        }
        
        public static string PreviewControl_errorTextEditor_DRM_AdobePubSec {
            get {
                return ResourceManager.GetString("PreviewControl_errorTextEditor_DRM_AdobePubSec", resourceCulture);
            }
        }
        
        public static string PreviewControl_errorTextEditor_DRM_fileOpen {
            get {
                return ResourceManager.GetString("PreviewControl_errorTextEditor_DRM_fileOpen", resourceCulture);
            }
        }
        
        public static string PreviewControl_errorTextEditor_File {
            get {
                return ResourceManager.GetString("PreviewControl_errorTextEditor_File", resourceCulture);
            }
        }
        
        public static string PreviewControl_errorTextEditor_Remote {
            get {
                return ResourceManager.GetString("PreviewControl_errorTextEditor_Remote", resourceCulture);
            }
        }
        
        public static string PreviewControl_errorTitleLabel {
            get {
                return ResourceManager.GetString("PreviewControl_errorTitleLabel", resourceCulture);
            }
        }
        
        public static string PreviewControl_fileEntryPageShowLabel {
            get {
                return ResourceManager.GetString("PreviewControl_fileEntryPageShowLabel", resourceCulture);
            }
        }
    }
}
