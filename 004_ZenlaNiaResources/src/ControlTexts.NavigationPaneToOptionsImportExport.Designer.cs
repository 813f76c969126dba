namespace ZenlaNia.Resources {
    public partial class ControlTexts {
        
        public static string NavigationPaneCollapsedGroupArea_ToolTipText_TaskPlanner {
            get {
                return ResourceManager.GetString("NavigationPaneCollapsedGroupArea_ToolTipText_TaskPlanner", resourceCulture);
            }
        }
        
        public static string NavigationReferenceSmartRepeaterRow_parentReferenceInLabel {
            get {
                return ResourceManager.GetString("NavigationReferenceSmartRepeaterRow_parentReferenceInLabel", resourceCulture);
            }
        }
        
        public static string NewImportDialog_addImportSessionButton_File {
            get {
                return ResourceManager.GetString("NewImportDialog_addImportSessionButton_File", resourceCulture);
            }
        }
        
        public static string NewImportDialog_addImportSessionButton_Online {
            get {
                return ResourceManager.GetString("NewImportDialog_addImportSessionButton_Online", resourceCulture);
            }
        }
        
        public static string NewImportDialog_clearImportSessionButton_File {
            get {
                return ResourceManager.GetString("NewImportDialog_clearImportSessionButton_File", resourceCulture);
            }
        }
        
        public static string NewImportDialog_clearImportSessionButton_Online {
            get {
                return ResourceManager.GetString("NewImportDialog_clearImportSessionButton_Online", resourceCulture);
            }
        }
        
        public static string NewImportDialog_titleLabel_File {
            get {
                return ResourceManager.GetString("NewImportDialog_titleLabel_File", resourceCulture);
            }
        }
        
        public static string NewImportDialog_titleLabel_Online {
            get {
                return ResourceManager.GetString("NewImportDialog_titleLabel_Online", resourceCulture);
            }
        }
        
        public static string NewName {
            get {
                return ResourceManager.GetString("NewName", resourceCulture);
            }
        }
        
        public static string NewSubheadingDefaultText {
            get {
                return ResourceManager.GetString("NewSubheadingDefaultText", resourceCulture);
            }
        }
        
        public static string NextButton {
            get {
                return ResourceManager.GetString("NextButton", resourceCulture);
            }
        }
        
        public static string noButton {
            get {
                return ResourceManager.GetString("noButton", resourceCulture);
            }
        }
        
        public static string NoReferencesFound {
            get {
                return ResourceManager.GetString("NoReferencesFound", resourceCulture);
            }
        }
        
        public static string notesLabel {
            get {
                return ResourceManager.GetString("notesLabel", resourceCulture);
            }
        }
        
        public static string NumberingTypeDialog_numberingTypeLabel {
            get {
                return ResourceManager.GetString("NumberingTypeDialog_numberingTypeLabel", resourceCulture);
            }
        }
        
        public static string NumberingTypeDialog_numeralSystemLabel {
            get {
                return ResourceManager.GetString("NumberingTypeDialog_numeralSystemLabel", resourceCulture);
            }
        }
        
        public static string NumberOfKnowledgeItemsLabel_Smart {
            get {
                return ResourceManager.GetString("NumberOfKnowledgeItemsLabel_Smart", resourceCulture);
            }
        }
        
        public static string NumberOfKnowledgeItemsLabelNone {
            get {
                return ResourceManager.GetString("NumberOfKnowledgeItemsLabelNone", resourceCulture);
            }
        }
        
        public static string NumberOfLocationsLabel_Smart {
            get {
                return ResourceManager.GetString("NumberOfLocationsLabel_Smart", resourceCulture);
            }
        }
        
        public static string NumberOfLocationsLabelNone {
            get {
                return ResourceManager.GetString("NumberOfLocationsLabelNone", resourceCulture);
            }
        }
        
        public static string NumberOfParentedReferencesLabel_Smart {
            get {
                return ResourceManager.GetString("NumberOfParentedReferencesLabel_Smart", resourceCulture);
            }
        }
        
        public static string NumberOfQuotationsLabel_Smart {
            get {
                return ResourceManager.GetString("NumberOfQuotationsLabel_Smart", resourceCulture);
            }
        }
        
        public static string NumberOfQuotationsLabelNone {
            get {
                return ResourceManager.GetString("NumberOfQuotationsLabelNone", resourceCulture);
            }
        }
        
        public static string NumberOfReferencesLabel_Smart {
            get {
                return ResourceManager.GetString("NumberOfReferencesLabel_Smart", resourceCulture);
            }
        }
        
        public static string NumberOfReferencesLabelNone {
            get {
                return ResourceManager.GetString("NumberOfReferencesLabelNone", resourceCulture);
            }
        }
        
        public static string NumberOfTasksLabel_Smart {
            get {
                return ResourceManager.GetString("NumberOfTasksLabel_Smart", resourceCulture);
            }
        }
        
        public static string NumberOfTasksLabelNone {
            get {
                return ResourceManager.GetString("NumberOfTasksLabelNone", resourceCulture);
            }
        }
        
        public static string Offline_AttemptingToReconnect {
            get {
                return ResourceManager.GetString("Offline_AttemptingToReconnect", resourceCulture);
            }
        }
        
        public static string Offline_Connected {
            get {
                return ResourceManager.GetString("Offline_Connected", resourceCulture);
            }
        }
        
        public static string Offline_Connecting {
            get {
                return ResourceManager.GetString("Offline_Connecting", resourceCulture);
            }
        }
        
        public static string Offline_ConnectionAttemptFailed {
            get {
                return ResourceManager.GetString("Offline_ConnectionAttemptFailed", resourceCulture);
            }
        }
        
        public static string Offline_ConnectionLost {
            get {
                return ResourceManager.GetString("Offline_ConnectionLost", resourceCulture);
            }
        }
        
        public static string Offline_NoConnection {
            get {
                return ResourceManager.GetString("Offline_NoConnection", resourceCulture);
            }
        }
        
        public static string Offline_Reconnect {
            get {
                return ResourceManager.GetString("Offline_Reconnect", resourceCulture);
            }
        }
        
        public static string Offline_WaitingToReconnect {
            get {
                return ResourceManager.GetString("Offline_WaitingToReconnect", resourceCulture);
            }
        }
        
        public static string okButton {
            get {
                return ResourceManager.GetString("okButton", resourceCulture);
            }
        }
        
        public static string OnlineSearchCredentialConfigurationDialog_changeButton {
            get {
                return ResourceManager.GetString("OnlineSearchCredentialConfigurationDialog_changeButton", resourceCulture);
            }
        }
        
        public static string OnlineSearchCredentialConfigurationDialog_deleteButton {
            get {
                return ResourceManager.GetString("OnlineSearchCredentialConfigurationDialog_deleteButton", resourceCulture);
            }
        }
        
        public static string OnlineSearchCredentialDialog_checkButton {
            get {
                return ResourceManager.GetString("OnlineSearchCredentialDialog_checkButton", resourceCulture);
            }
        }
        
        public static string OnlineSearchCredentialDialog_checkLabel {
            get {
                return ResourceManager.GetString("OnlineSearchCredentialDialog_checkLabel", resourceCulture);
            }
        }
        
        public static string OnlineSearchCredentialDialog_credentialsRadioButton {
            get {
                return ResourceManager.GetString("OnlineSearchCredentialDialog_credentialsRadioButton", resourceCulture);
            }
        }
        
        public static string OnlineSearchCredentialDialog_groupLabel {
            get {
                return ResourceManager.GetString("OnlineSearchCredentialDialog_groupLabel", resourceCulture);
            }
        }
        
        public static string OnlineSearchCredentialDialog_ipRangeRadioButton {
            get {
                return ResourceManager.GetString("OnlineSearchCredentialDialog_ipRangeRadioButton", resourceCulture);
            }
        }
        
        public static string OnlineSearchCredentialDialog_passwordLabel {
            get {
                return ResourceManager.GetString("OnlineSearchCredentialDialog_passwordLabel", resourceCulture);
            }
        }
        
        public static string OnlineSearchCredentialDialog_saveCheckBox {
            get {
                return ResourceManager.GetString("OnlineSearchCredentialDialog_saveCheckBox", resourceCulture);
            }
        }
        
        public static string OnlineSearchCredentialDialog_titleLabel {
            get {
                return ResourceManager.GetString("OnlineSearchCredentialDialog_titleLabel", resourceCulture);
            }
        }
        
        public static string OnlineSearchCredentialDialog_titleLabel_Provider {
            get {
                return ResourceManager.GetString("OnlineSearchCredentialDialog_titleLabel_Provider", resourceCulture);
            }
        }
        
        public static string OnlineSearchCredentialDialog_userNameLabel {
            get {
                return ResourceManager.GetString("OnlineSearchCredentialDialog_userNameLabel", resourceCulture);
            }
        }
        
        public static string OnlineSearchDialogEx_addAdvancedSearchTermLabel {
            get {
                return ResourceManager.GetString("OnlineSearchDialogEx_addAdvancedSearchTermLabel", resourceCulture);
            }
        }
        
        public static string OnlineSearchDialogEx_AdvancedSearch {
            get {
                return ResourceManager.GetString("OnlineSearchDialogEx_AdvancedSearch", resourceCulture);
            }
        }
        
        public static string OnlineSearchDialogEx_BasicSearch {
            get {
                return ResourceManager.GetString("OnlineSearchDialogEx_BasicSearch", resourceCulture);
            }
        }
        
        public static string OnlineSearchDialogEx_basicSearchTitleLabel {
            get {
                return ResourceManager.GetString("OnlineSearchDialogEx_basicSearchTitleLabel", resourceCulture);
            }
        }
        
        public static string OnlineSearchDialogEx_DisableSearchFieldText {
            get {
                return ResourceManager.GetString("OnlineSearchDialogEx_DisableSearchFieldText", resourceCulture);
            }
        }
        
        public static string OnlineSearchDialogEx_resetLabel {
            get {
                return ResourceManager.GetString("OnlineSearchDialogEx_resetLabel", resourceCulture);
            }
        }
        
        public static string OnlineSearchDialogEx_searchButton {
            get {
                return ResourceManager.GetString("OnlineSearchDialogEx_searchButton", resourceCulture);
            }
        }
        
        public static string OnlineSearchDialogEx_searchFieldLabel {
            get {
                return ResourceManager.GetString("OnlineSearchDialogEx_searchFieldLabel", resourceCulture);
            }
        }
        
        public static string OnlineSearchDialogEx_searchTextLabel {
            get {
                return ResourceManager.GetString("OnlineSearchDialogEx_searchTextLabel", resourceCulture);
            }
        }
        
        public static string OnlineSearchDialogEx_ShowAdvancedSearch {
            get {
                return ResourceManager.GetString("OnlineSearchDialogEx_ShowAdvancedSearch", resourceCulture);
            }
        }
        
        public static string OnlineSearchDialogEx_ShowBasicSearch {
            get {
                return ResourceManager.GetString("OnlineSearchDialogEx_ShowBasicSearch", resourceCulture);
            }
        }
        
        public static string OnlineSearchWaitDialog_infoLabel {
            get {
                return ResourceManager.GetString("OnlineSearchWaitDialog_infoLabel", resourceCulture);
            }
        }
        
        public static string OpenDbServerProjectDialog_titleLabel {
            get {
                return ResourceManager.GetString("OpenDbServerProjectDialog_titleLabel", resourceCulture);
            }
        }
        
        public static string OpenProjectDialog_accountLoginButton {
            get {
                return ResourceManager.GetString("OpenProjectDialog_accountLoginButton", resourceCulture);
            }
        }
        
        public static string OpenProjectDialog_accountLoginInfoLabel {
            get {
                return ResourceManager.GetString("OpenProjectDialog_accountLoginInfoLabel", resourceCulture);
            }
        }
        
        public static string OpenProjectDialog_cloudTab {
            get {
                return ResourceManager.GetString("OpenProjectDialog_cloudTab", resourceCulture);
            }
        }
        
        public static string OpenProjectDialog_dbServerTab {
            get {
                return ResourceManager.GetString("OpenProjectDialog_dbServerTab", resourceCulture);
            }
        }
        
        public static string OpenProjectDialog_sqliteTab {
            get {
                return ResourceManager.GetString("OpenProjectDialog_sqliteTab", resourceCulture);
            }
        }
        
        public static string OpenUrlFavoriteDialog_applyButton {
            get {
                return ResourceManager.GetString("OpenUrlFavoriteDialog_applyButton", resourceCulture);
            }
        }
        
        public static string OpenUrlFavoriteDialog_availableLabel {
            get {
                return ResourceManager.GetString("OpenUrlFavoriteDialog_availableLabel", resourceCulture);
            }
        }
        
        public static string OpenUrlFavoriteDialog_criteriaLabel {
            get {
                return ResourceManager.GetString("OpenUrlFavoriteDialog_criteriaLabel", resourceCulture);
            }
        }
        
        public static string OpenUrlFavoriteDialog_cultureLabel {
            get {
                return ResourceManager.GetString("OpenUrlFavoriteDialog_cultureLabel", resourceCulture);
            }
        }
        
        public static string OpenUrlFavoriteDialog_nothingFoundLabel {
            get {
                return ResourceManager.GetString("OpenUrlFavoriteDialog_nothingFoundLabel", resourceCulture);
            }
        }
        
        public static string OpenUrlFavoriteDialog_searchLabel {
            get {
                return ResourceManager.GetString("OpenUrlFavoriteDialog_searchLabel", resourceCulture);
            }
        }
        
        public static string OpenUrlFavoriteDialog_titleLabel {
            get {
                return ResourceManager.GetString("OpenUrlFavoriteDialog_titleLabel", resourceCulture);
            }
        }
        
        public static string OpenUrlSelectionDialog_titleLabel {
            get {
                return ResourceManager.GetString("OpenUrlSelectionDialog_titleLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_applyButton {
            get {
                return ResourceManager.GetString("OptionsDialog_applyButton", resourceCulture);
            }
        }
        
        public static string OptionsDialog_autoCheckForLiveUpdateCheckBox {
            get {
                return ResourceManager.GetString("OptionsDialog_autoCheckForLiveUpdateCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_autoDownloadCoverFromLehmannCheckBox {
            get {
                return ResourceManager.GetString("OptionsDialog_autoDownloadCoverFromLehmannCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_autoSaveCheckBox {
            get {
                return ResourceManager.GetString("OptionsDialog_autoSaveCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_backupFolderPathLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_backupFolderPathLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_backupGroupBox {
            get {
                return ResourceManager.GetString("OptionsDialog_backupGroupBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_baseUrlLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_baseUrlLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_bookstoreGroupBox {
            get {
                return ResourceManager.GetString("OptionsDialog_bookstoreGroupBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_changeOnlineCredentialsLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_changeOnlineCredentialsLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_citationKeyCheckBox {
            get {
                return ResourceManager.GetString("OptionsDialog_citationKeyCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_clearHistoryButton {
            get {
                return ResourceManager.GetString("OptionsDialog_clearHistoryButton", resourceCulture);
            }
        }
        
        public static string OptionsDialog_configureBibTeXKeyButton {
            get {
                return ResourceManager.GetString("OptionsDialog_configureBibTeXKeyButton", resourceCulture);
            }
        }
        
        public static string OptionsDialog_configureCitationKeyButton {
            get {
                return ResourceManager.GetString("OptionsDialog_configureCitationKeyButton", resourceCulture);
            }
        }
        
        public static string OptionsDialog_copyOrExportQuotations {
            get {
                return ResourceManager.GetString("OptionsDialog_copyOrExportQuotations", resourceCulture);
            }
        }
        
        public static string OptionsDialog_createBackupCheckBox {
            get {
                return ResourceManager.GetString("OptionsDialog_createBackupCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_dateTimeFormatLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_dateTimeFormatLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_defaultFontButton {
            get {
                return ResourceManager.GetString("OptionsDialog_defaultFontButton", resourceCulture);
            }
        }
        
        public static string OptionsDialog_defaultFontForRtfGroupBox {
            get {
                return ResourceManager.GetString("OptionsDialog_defaultFontForRtfGroupBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_defaultFontForRtfNameLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_defaultFontForRtfNameLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_defaultFontForRtfSizeLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_defaultFontForRtfSizeLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_detectConnectedStateCheckBox {
            get {
                return ResourceManager.GetString("OptionsDialog_detectConnectedStateCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_diagnosticsGroupBox {
            get {
                return ResourceManager.GetString("OptionsDialog_diagnosticsGroupBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_directImportCheckBox {
            get {
                return ResourceManager.GetString("OptionsDialog_directImportCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_downloadKeywordsCheckBox {
            get {
                return ResourceManager.GetString("OptionsDialog_downloadKeywordsCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_downloadLocationsCheckBox {
            get {
                return ResourceManager.GetString("OptionsDialog_downloadLocationsCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_embedImagesInRtfCheckBox {
            get {
                return ResourceManager.GetString("OptionsDialog_embedImagesInRtfCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_enableTraceCheckBox {
            get {
                return ResourceManager.GetString("OptionsDialog_enableTraceCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_exportAdminSettingsLinkLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_exportAdminSettingsLinkLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_favoriteBookstoreLinkLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_favoriteBookstoreLinkLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_includeCoreStatementWhenInsertingKnowledgeItemCheckBox {
            get {
                return ResourceManager.GetString("OptionsDialog_includeCoreStatementWhenInsertingKnowledgeItemCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_includeOriginalPublicationForYearResolvedCheckBox {
            get {
                return ResourceManager.GetString("OptionsDialog_includeOriginalPublicationForYearResolvedCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_installSetupAlphaLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_installSetupAlphaLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_installSetupBetaLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_installSetupBetaLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_isbnDownloadKeywordsCheckBox {
            get {
                return ResourceManager.GetString("OptionsDialog_isbnDownloadKeywordsCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_isbnDownloadLocationsCheckBox {
            get {
                return ResourceManager.GetString("OptionsDialog_isbnDownloadLocationsCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_isbnFavoriteLinkLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_isbnFavoriteLinkLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_isbnGroupBox {
            get {
                return ResourceManager.GetString("OptionsDialog_isbnGroupBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_largeIconsCheckBox {
            get {
                return ResourceManager.GetString("OptionsDialog_largeIconsCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_laTeXCiteLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_laTeXCiteLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_laTeXEncodingForKnowledgeItemsCheckBox {
            get {
                return ResourceManager.GetString("OptionsDialog_laTeXEncodingForKnowledgeItemsCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_laTeXNewLineLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_laTeXNewLineLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_laTeXProjectFolderLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_laTeXProjectFolderLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_laTeXQuoteCommandLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_laTeXQuoteCommandLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_numberOfBackupGenerationsLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_numberOfBackupGenerationsLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_onlineResearchAndImportGroupBox {
            get {
                return ResourceManager.GetString("OptionsDialog_onlineResearchAndImportGroupBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_openLastProjectDirectlyCheckBox {
            get {
                return ResourceManager.GetString("OptionsDialog_openLastProjectDirectlyCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_openUrl_Add_Button {
            get {
                return ResourceManager.GetString("OptionsDialog_openUrl_Add_Button", resourceCulture);
            }
        }
        
        public static string OptionsDialog_openUrl_BackOffice_RadioButton {
            get {
                return ResourceManager.GetString("OptionsDialog_openUrl_BackOffice_RadioButton", resourceCulture);
            }
        }
        
        public static string OptionsDialog_openUrl_Manuel_RadioButton {
            get {
                return ResourceManager.GetString("OptionsDialog_openUrl_Manuel_RadioButton", resourceCulture);
            }
        }
        
        public static string OptionsDialog_openUrlGroupBox {
            get {
                return ResourceManager.GetString("OptionsDialog_openUrlGroupBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_openUrlParameterGroupBox {
            get {
                return ResourceManager.GetString("OptionsDialog_openUrlParameterGroupBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_orderByEMailAddressLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_orderByEMailAddressLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_orderByEMailOtherTextLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_orderByEMailOtherTextLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_orderByEMailTextLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_orderByEMailTextLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_orderByOtherEMailAddressLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_orderByOtherEMailAddressLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_overrideImportedShortTitlesCheckBox {
            get {
                return ResourceManager.GetString("OptionsDialog_overrideImportedShortTitlesCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_pageNumberSeparatorLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_pageNumberSeparatorLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_pathGroupBox {
            get {
                return ResourceManager.GetString("OptionsDialog_pathGroupBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_pathsGroupBox {
            get {
                return ResourceManager.GetString("OptionsDialog_pathsGroupBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_penScannerLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_penScannerLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_preferredTextEditorLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_preferredTextEditorLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_privacyNavigationButton {
            get {
                return ResourceManager.GetString("OptionsDialog_privacyNavigationButton", resourceCulture);
            }
        }
        
        public static string OptionsDialog_proxyConfigurationButton {
            get {
                return ResourceManager.GetString("OptionsDialog_proxyConfigurationButton", resourceCulture);
            }
        }
        
        public static string OptionsDialog_publicationAssistantGroupBox {
            get {
                return ResourceManager.GetString("OptionsDialog_publicationAssistantGroupBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_publicationAssistantKnowledgeItemDoubleClickActionLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_publicationAssistantKnowledgeItemDoubleClickActionLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_publicationAssistantReferenceDoubleClickActionLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_publicationAssistantReferenceDoubleClickActionLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_resampleImagesInRtfCheckBox {
            get {
                return ResourceManager.GetString("OptionsDialog_resampleImagesInRtfCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_resetWarningsButton {
            get {
                return ResourceManager.GetString("OptionsDialog_resetWarningsButton", resourceCulture);
            }
        }
        
        public static string OptionsDialog_resetWarningsGroupBox {
            get {
                return ResourceManager.GetString("OptionsDialog_resetWarningsGroupBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_rssFeedAddLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_rssFeedAddLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_rssFeedMarkAllAsUnreadButton {
            get {
                return ResourceManager.GetString("OptionsDialog_rssFeedMarkAllAsUnreadButton", resourceCulture);
            }
        }
        
        public static string OptionsDialog_rssFeedRemoveButton {
            get {
                return ResourceManager.GetString("OptionsDialog_rssFeedRemoveButton", resourceCulture);
            }
        }
        
        public static string OptionsDialog_rssFeedTitleLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_rssFeedTitleLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_showFontNamesInFontCheckBox {
            get {
                return ResourceManager.GetString("OptionsDialog_showFontNamesInFontCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_startFormGroupBox {
            get {
                return ResourceManager.GetString("OptionsDialog_startFormGroupBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_telemetryGroupBox {
            get {
                return ResourceManager.GetString("OptionsDialog_telemetryGroupBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_telemetryScopeCeipLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_telemetryScopeCeipLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_telemetryScopeCeipRadioButton {
            get {
                return ResourceManager.GetString("OptionsDialog_telemetryScopeCeipRadioButton", resourceCulture);
            }
        }
        
        public static string OptionsDialog_telemetryScopeNoneRadioButton {
            get {
                return ResourceManager.GetString("OptionsDialog_telemetryScopeNoneRadioButton", resourceCulture);
            }
        }
        
        public static string OptionsDialog_telemetryScopeTraceCheckBox {
            get {
                return ResourceManager.GetString("OptionsDialog_telemetryScopeTraceCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_telemetryScopeTraceLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_telemetryScopeTraceLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_teXCheckBox {
            get {
                return ResourceManager.GetString("OptionsDialog_teXCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_updateChannelLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_updateChannelLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_userDataFolderPathLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_userDataFolderPathLabel", resourceCulture);
            }
        }
        
        public static string OptionsDialog_userNameGroupBox {
            get {
                return ResourceManager.GetString("OptionsDialog_userNameGroupBox", resourceCulture);
            }
        }
        
        public static string OptionsDialog_userNameLabel {
            get {
                return ResourceManager.GetString("OptionsDialog_userNameLabel", resourceCulture);
            }
        }
        
        public static string OptionsImportExportDialog_expiryDateCheckBox {
            get {
                return ResourceManager.GetString("OptionsImportExportDialog_expiryDateCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsImportExportDialog_exportAutoCheckUpdateCheckBox {
            get {
                return ResourceManager.GetString("OptionsImportExportDialog_exportAutoCheckUpdateCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsImportExportDialog_exportBookstoreCheckBox {
            get {
                return ResourceManager.GetString("OptionsImportExportDialog_exportBookstoreCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsImportExportDialog_exportCitationStyleCheckBox {
            get {
                return ResourceManager.GetString("OptionsImportExportDialog_exportCitationStyleCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsImportExportDialog_exportExportFilterCheckBox {
            get {
                return ResourceManager.GetString("OptionsImportExportDialog_exportExportFilterCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsImportExportDialog_exportOpenUrlCheckBox {
            get {
                return ResourceManager.GetString("OptionsImportExportDialog_exportOpenUrlCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsImportExportDialog_exportOrderByEMailCheckBox {
            get {
                return ResourceManager.GetString("OptionsImportExportDialog_exportOrderByEMailCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsImportExportDialog_exportProxyConfigurationCheckBox {
            get {
                return ResourceManager.GetString("OptionsImportExportDialog_exportProxyConfigurationCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsImportExportDialog_exportRetrievalDefinitionCheckBox {
            get {
                return ResourceManager.GetString("OptionsImportExportDialog_exportRetrievalDefinitionCheckBox", resourceCulture);
            }
        }
        
        public static string OptionsImportExportDialog_exportRetrievalDefinitionIsbnCheckBox {
            get {
                return ResourceManager.GetString("OptionsImportExportDialog_exportRetrievalDefinitionIsbnCheckBox", resourceCulture);
            }
        }
    }
}
