#pragma warning disable 1591

namespace ZenlaNia.Resources {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class ControlTexts {

        public static string CitationStyleFavoriteDialog_availableLabel2 {
            get {
                return ResourceManager.GetString("CitationStyleFavoriteDialog_availableLabel2", resourceCulture);
            }
        }

        public static string CitationStyleFavoriteDialog_citationSystemLabel {
            get {
                return ResourceManager.GetString("CitationStyleFavoriteDialog_citationSystemLabel", resourceCulture);
            }
        }

        public static string CitationStyleFavoriteDialog_concentrationAreaLabel {
            get {
                return ResourceManager.GetString("CitationStyleFavoriteDialog_concentrationAreaLabel", resourceCulture);
            }
        }

        public static string CitationStyleFavoriteDialog_countLabel {
            get {
                return ResourceManager.GetString("CitationStyleFavoriteDialog_countLabel", resourceCulture);
            }
        }

        public static string CitationStyleFavoriteDialog_criteriaLabel {
            get {
                return ResourceManager.GetString("CitationStyleFavoriteDialog_criteriaLabel", resourceCulture);
            }
        }

        public static string CitationStyleFavoriteDialog_criteriaTitleLabel {
            get {
                return ResourceManager.GetString("CitationStyleFavoriteDialog_criteriaTitleLabel", resourceCulture);
            }
        }

        public static string CitationStyleFavoriteDialog_cultureLabel {
            get {
                return ResourceManager.GetString("CitationStyleFavoriteDialog_cultureLabel", resourceCulture);
            }
        }

        public static string CitationStyleFavoriteDialog_nothingFoundLabel {
            get {
                return ResourceManager.GetString("CitationStyleFavoriteDialog_nothingFoundLabel", resourceCulture);
            }
        }

        public static string CitationStyleFavoriteDialog_previewTitleLabel {
            get {
                return ResourceManager.GetString("CitationStyleFavoriteDialog_previewTitleLabel", resourceCulture);
            }
        }

        public static string CitationStyleFavoriteDialog_resultsCountTitleLabel_Smart {
            get {
                return ResourceManager.GetString("CitationStyleFavoriteDialog_resultsCountTitleLabel_Smart", resourceCulture);
            }
        }

        public static string CitationStyleFavoriteDialog_resultsTitleLabel {
            get {
                return ResourceManager.GetString("CitationStyleFavoriteDialog_resultsTitleLabel", resourceCulture);
            }
        }

        public static string CitationStyleFavoriteDialog_searchLabel {
            get {
                return ResourceManager.GetString("CitationStyleFavoriteDialog_searchLabel", resourceCulture);
            }
        }

        public static string CitationStyleFavoriteDialog_SimpleSearchTab {
            get {
                return ResourceManager.GetString("CitationStyleFavoriteDialog_SimpleSearchTab", resourceCulture);
            }
        }

        public static string CitationStyleFavoriteDialog_titleLabel {
            get {
                return ResourceManager.GetString("CitationStyleFavoriteDialog_titleLabel", resourceCulture);
            }
        }

        public static string CitationStyleForm_customizeButton {
            get {
                return ResourceManager.GetString("CitationStyleForm_customizeButton", resourceCulture);
            }
        }

        public static string CitationStyleForm_openButton {
            get {
                return ResourceManager.GetString("CitationStyleForm_openButton", resourceCulture);
            }
        }

        public static string CitationStyleListDialog_availableLabel {
            get {
                return ResourceManager.GetString("CitationStyleListDialog_availableLabel", resourceCulture);
            }
        }

        public static string CitationStyleListDialog_selectedLabel {
            get {
                return ResourceManager.GetString("CitationStyleListDialog_selectedLabel", resourceCulture);
            }
        }

        public static string CitationStyleListDialogEx_InputLabel {
            get {
                return ResourceManager.GetString("CitationStyleListDialogEx_InputLabel", resourceCulture);
            }
        }

        public static string CitationStyleListDialogEx_onlineAvailableLabel {
            get {
                return ResourceManager.GetString("CitationStyleListDialogEx_onlineAvailableLabel", resourceCulture);
            }
        }

        public static string CitationStylePreviewControl_contributionLabel {
            get {
                return ResourceManager.GetString("CitationStylePreviewControl_contributionLabel", resourceCulture);
            }
        }

        public static string CitationStylePreviewControl_footnoteCitationLabel {
            get {
                return ResourceManager.GetString("CitationStylePreviewControl_footnoteCitationLabel", resourceCulture);
            }
        }

        public static string CitationStylePreviewControl_inTextCitationTitleLabel {
            get {
                return ResourceManager.GetString("CitationStylePreviewControl_inTextCitationTitleLabel", resourceCulture);
            }
        }

        public static string CitationStylePreviewControl_journalArticleLabel {
            get {
                return ResourceManager.GetString("CitationStylePreviewControl_journalArticleLabel", resourceCulture);
            }
        }

        public static string CitationStylePreviewControl_monographLabel {
            get {
                return ResourceManager.GetString("CitationStylePreviewControl_monographLabel", resourceCulture);
            }
        }

        public static string GarvetroAccountLoginDialog_createAccountLabel {
            get {
                return ResourceManager.GetString("GarvetroAccountLoginDialog_createAccountLabel", resourceCulture);
            }
        }

        public static string GarvetroAccountLoginDialog_dontRememberMeTitleinfoLabel {
            get {
                return ResourceManager.GetString("GarvetroAccountLoginDialog_dontRememberMeTitleinfoLabel", resourceCulture);
            }
        }

        public static string GarvetroAccountLoginDialog_dontRememberMeTitleLabel {
            get {
                return ResourceManager.GetString("GarvetroAccountLoginDialog_dontRememberMeTitleLabel", resourceCulture);
            }
        }

        public static string GarvetroAccountLoginDialog_infoLabel {
            get {
                return ResourceManager.GetString("GarvetroAccountLoginDialog_infoLabel", resourceCulture);
            }
        }

        public static string GarvetroAccountLoginDialog_loginButton {
            get {
                return ResourceManager.GetString("GarvetroAccountLoginDialog_loginButton", resourceCulture);
            }
        }

        public static string GarvetroAccountLoginDialog_registerLinkLabel {
            get {
                return ResourceManager.GetString("GarvetroAccountLoginDialog_registerLinkLabel", resourceCulture);
            }
        }

        public static string GarvetroAccountLoginDialog_registerTitleLabel {
            get {
                return ResourceManager.GetString("GarvetroAccountLoginDialog_registerTitleLabel", resourceCulture);
            }
        }

        public static string GarvetroAccountLoginDialog_rememberMeTitleInfoLabel {
            get {
                return ResourceManager.GetString("GarvetroAccountLoginDialog_rememberMeTitleInfoLabel", resourceCulture);
            }
        }

        public static string GarvetroAccountLoginDialog_rememberMeTitleLabel {
            get {
                return ResourceManager.GetString("GarvetroAccountLoginDialog_rememberMeTitleLabel", resourceCulture);
            }
        }

        public static string GarvetroMessageBox_dontShowMessageAgainCheckBox {
            get {
                return ResourceManager.GetString("GarvetroMessageBox_dontShowMessageAgainCheckBox", resourceCulture);
            }
        }

        public static string GarvetroUpdateDialog_downloadButton {
            get {
                return ResourceManager.GetString("GarvetroUpdateDialog_downloadButton", resourceCulture);
            }
        }

        public static string GarvetroUpdateDialog_info2Label {
            get {
                return ResourceManager.GetString("GarvetroUpdateDialog_info2Label", resourceCulture);
            }
        }

        public static string GarvetroUpdateDialog_infoLabel {
            get {
                return ResourceManager.GetString("GarvetroUpdateDialog_infoLabel", resourceCulture);
            }
        }

        public static string GarvetroUpdateDialog_infoLabel_Alpha {
            get {
                return ResourceManager.GetString("GarvetroUpdateDialog_infoLabel_Alpha", resourceCulture);
            }
        }

        public static string GarvetroUpdateDialog_titleLabel {
            get {
                return ResourceManager.GetString("GarvetroUpdateDialog_titleLabel", resourceCulture);
            }
        }

        public static string CloseButton {
            get {
                return ResourceManager.GetString("CloseButton", resourceCulture);
            }
        }

        public static string CloudChangeProjectRoleDialog_projectRoleAuthorDescriptionLabel {
            get {
                return ResourceManager.GetString("CloudChangeProjectRoleDialog_projectRoleAuthorDescriptionLabel", resourceCulture);
            }
        }

        public static string CloudChangeProjectRoleDialog_projectRoleManagerDescriptionLabel {
            get {
                return ResourceManager.GetString("CloudChangeProjectRoleDialog_projectRoleManagerDescriptionLabel", resourceCulture);
            }
        }

        public static string CloudChangeProjectRoleDialog_projectRoleReaderDescriptionLabel {
            get {
                return ResourceManager.GetString("CloudChangeProjectRoleDialog_projectRoleReaderDescriptionLabel", resourceCulture);
            }
        }

        public static string CloudChangeProjectRoleDialog_titleLabel {
            get {
                return ResourceManager.GetString("CloudChangeProjectRoleDialog_titleLabel", resourceCulture);
            }
        }

        public static string CloudExceptionDialog_titleLabel {
            get {
                return ResourceManager.GetString("CloudExceptionDialog_titleLabel", resourceCulture);
            }
        }

        public static string CloudProjectMembersDialog_changeProjectRoleButton {
            get {
                return ResourceManager.GetString("CloudProjectMembersDialog_changeProjectRoleButton", resourceCulture);
            }
        }

        public static string CloudProjectMembersDialog_Grid_Confirmed {
            get {
                return ResourceManager.GetString("CloudProjectMembersDialog_Grid_Confirmed", resourceCulture);
            }
        }

        public static string CloudProjectMembersDialog_Grid_Email {
            get {
                return ResourceManager.GetString("CloudProjectMembersDialog_Grid_Email", resourceCulture);
            }
        }

        public static string CloudProjectMembersDialog_Grid_Name {
            get {
                return ResourceManager.GetString("CloudProjectMembersDialog_Grid_Name", resourceCulture);
            }
        }

        public static string CloudProjectMembersDialog_Grid_ProjectRole {
            get {
                return ResourceManager.GetString("CloudProjectMembersDialog_Grid_ProjectRole", resourceCulture);
            }
        }

        public static string CloudProjectMembersDialog_inviteProjectMemberButton {
            get {
                return ResourceManager.GetString("CloudProjectMembersDialog_inviteProjectMemberButton", resourceCulture);
            }
        }

        public static string CloudProjectMembersDialog_inviteProjectMemberInfoLabel {
            get {
                return ResourceManager.GetString("CloudProjectMembersDialog_inviteProjectMemberInfoLabel", resourceCulture);
            }
        }

        public static string CloudProjectMembersDialog_inviteProjectMemberTitleLabel {
            get {
                return ResourceManager.GetString("CloudProjectMembersDialog_inviteProjectMemberTitleLabel", resourceCulture);
            }
        }

        public static string CloudProjectMembersDialog_inviteUsersDescriptionLabel {
            get {
                return ResourceManager.GetString("CloudProjectMembersDialog_inviteUsersDescriptionLabel", resourceCulture);
            }
        }

        public static string CloudProjectMembersDialog_projectMembersTitleLabel {
            get {
                return ResourceManager.GetString("CloudProjectMembersDialog_projectMembersTitleLabel", resourceCulture);
            }
        }

        public static string CloudProjectMembersDialog_projectRoleLabel {
            get {
                return ResourceManager.GetString("CloudProjectMembersDialog_projectRoleLabel", resourceCulture);
            }
        }

        public static string CloudProjectMembersDialog_removeMemberButton {
            get {
                return ResourceManager.GetString("CloudProjectMembersDialog_removeMemberButton", resourceCulture);
            }
        }

        public static string CloudProjectMembersDialog_resendInvitationEmailLabel {
            get {
                return ResourceManager.GetString("CloudProjectMembersDialog_resendInvitationEmailLabel", resourceCulture);
            }
        }

        public static string CloudUsersInfoForm_linkLabelChat {
            get {
                return ResourceManager.GetString("CloudUsersInfoForm_linkLabelChat", resourceCulture);
            }
        }

        public static string ClrExceptionDialog_copyButton {
            get {
                return ResourceManager.GetString("ClrExceptionDialog_copyButton", resourceCulture);
            }
        }

        public static string ClrExceptionDialog_infoEditor {
            get {
                return ResourceManager.GetString("ClrExceptionDialog_infoEditor", resourceCulture);
            }
        }

        public static string ClrExceptionDialog_quitGarvetroButton {
            get {
                return ResourceManager.GetString("ClrExceptionDialog_quitGarvetroButton", resourceCulture);
            }
        }

        public static string ClrExceptionDialog_saveChangesCheckBox {
            get {
                return ResourceManager.GetString("ClrExceptionDialog_saveChangesCheckBox", resourceCulture);
            }
        }

        public static string ComplexTextEditWarning {
            get {
                return ResourceManager.GetString("ComplexTextEditWarning", resourceCulture);
            }
        }

        public static string ControlTexts_ProjectDetailsControl_sqlserverConnectionStringLabel {
            get {
                return ResourceManager.GetString("ControlTexts.ProjectDetailsControl_sqlserverConnectionStringLabel", resourceCulture);
            }
        }

        public static string ControlTexts_ProjectDetailsControl_sqlserverManagersLabel {
            get {
                return ResourceManager.GetString("ControlTexts.ProjectDetailsControl_sqlserverManagersLabel", resourceCulture);
            }
        }

        public static string ConvertDirectQuotation_HelpTextContent {
            get {
                return ResourceManager.GetString("ConvertDirectQuotation_HelpTextContent", resourceCulture);
            }
        }

        public static string ConvertDirectQuotation_HelpTextTitle {
            get {
                return ResourceManager.GetString("ConvertDirectQuotation_HelpTextTitle", resourceCulture);
            }
        }

        public static string ConvertDirectQuotation_Title {
            get {
                return ResourceManager.GetString("ConvertDirectQuotation_Title", resourceCulture);
            }
        }

        public static string ConvertProjectsDialog_DefaultProjectFolder {
            get {
                return ResourceManager.GetString("ConvertProjectsDialog_DefaultProjectFolder", resourceCulture);
            }
        }

        public static string ConvertProjectsDialog_dontConvertRadioButton {
            get {
                return ResourceManager.GetString("ConvertProjectsDialog_dontConvertRadioButton", resourceCulture);
            }
        }

        public static string ConvertProjectsDialog_projectFolderLabel {
            get {
                return ResourceManager.GetString("ConvertProjectsDialog_projectFolderLabel", resourceCulture);
            }
        }

        public static string ConvertProjectsDialog_startTitleLabel {
            get {
                return ResourceManager.GetString("ConvertProjectsDialog_startTitleLabel", resourceCulture);
            }
        }

        public static string ConvertQuotation_HelpTextContent {
            get {
                return ResourceManager.GetString("ConvertQuotation_HelpTextContent", resourceCulture);
            }
        }

        public static string ConvertQuotation_HelpTextTitle {
            get {
                return ResourceManager.GetString("ConvertQuotation_HelpTextTitle", resourceCulture);
            }
        }

        public static string ConvertQuotation_MoreTips {
            get {
                return ResourceManager.GetString("ConvertQuotation_MoreTips", resourceCulture);
            }
        }

        public static string ConvertQuotation_Title {
            get {
                return ResourceManager.GetString("ConvertQuotation_Title", resourceCulture);
            }
        }

        public static string ConvertSQLiteProjectDialog_titleLabel {
            get {
                return ResourceManager.GetString("ConvertSQLiteProjectDialog_titleLabel", resourceCulture);
            }
        }

        public static string ConvertToUtcDialog_convertButton {
            get {
                return ResourceManager.GetString("ConvertToUtcDialog_convertButton", resourceCulture);
            }
        }

        public static string ConvertToUtcDialog_moreInformationButton {
            get {
                return ResourceManager.GetString("ConvertToUtcDialog_moreInformationButton", resourceCulture);
            }
        }

        public static string ConvertToUtcDialog_remindButton {
            get {
                return ResourceManager.GetString("ConvertToUtcDialog_remindButton", resourceCulture);
            }
        }

        public static string ConvertToUtcDialog_titleLabel {
            get {
                return ResourceManager.GetString("ConvertToUtcDialog_titleLabel", resourceCulture);
            }
        }

        public static string CopyOrMoveToProjectWizard_activateTargetProjectCheckBox {
            get {
                return ResourceManager.GetString("CopyOrMoveToProjectWizard_activateTargetProjectCheckBox", resourceCulture);
            }
        }

        public static string CopyOrMoveToProjectWizard_copyOrMoveLabel {
            get {
                return ResourceManager.GetString("CopyOrMoveToProjectWizard_copyOrMoveLabel", resourceCulture);
            }
        }

        public static string CopyOrMoveToProjectWizard_copyRadioButton {
            get {
                return ResourceManager.GetString("CopyOrMoveToProjectWizard_copyRadioButton", resourceCulture);
            }
        }

        public static string CopyOrMoveToProjectWizard_CustomFields {
            get {
                return ResourceManager.GetString("CopyOrMoveToProjectWizard_CustomFields", resourceCulture);
            }
        }

        public static string CopyOrMoveToProjectWizard_moveRadioButton {
            get {
                return ResourceManager.GetString("CopyOrMoveToProjectWizard_moveRadioButton", resourceCulture);
            }
        }

        public static string CopyOrMoveToProjectWizard_newProjectButton {
            get {
                return ResourceManager.GetString("CopyOrMoveToProjectWizard_newProjectButton", resourceCulture);
            }
        }

        public static string CopyOrMoveToProjectWizard_projectNameLabel {
            get {
                return ResourceManager.GetString("CopyOrMoveToProjectWizard_projectNameLabel", resourceCulture);
            }
        }

        public static string CopyOrMoveToProjectWizard_selectionLabel {
            get {
                return ResourceManager.GetString("CopyOrMoveToProjectWizard_selectionLabel", resourceCulture);
            }
        }

        public static string CopyOrMoveToProjectWizard_subjectBibliographyTitleLabel {
            get {
                return ResourceManager.GetString("CopyOrMoveToProjectWizard_subjectBibliographyTitleLabel", resourceCulture);
            }
        }

        public static string CopyOrMoveToProjectWizard_targetLabel {
            get {
                return ResourceManager.GetString("CopyOrMoveToProjectWizard_targetLabel", resourceCulture);
            }
        }

        public static string CopyOrMoveToProjectWizard_targetProjectEditor_NewProject {
            get {
                return ResourceManager.GetString("CopyOrMoveToProjectWizard_targetProjectEditor_NewProject", resourceCulture);
            }
        }

        public static string CopyOrMoveToProjectWizard_treatReferencesWithEqualIsbnAsEqualCheckBox {
            get {
                return ResourceManager.GetString("CopyOrMoveToProjectWizard_treatReferencesWithEqualIsbnAsEqualCheckBox", resourceCulture);
            }
        }

        public static string CopyProjectDialog_archiveLocalProjectDescriptionLabel {
            get {
                return ResourceManager.GetString("CopyProjectDialog_archiveLocalProjectDescriptionLabel", resourceCulture);
            }
        }

        public static string CopyProjectDialog_archiveLocalProjectTitleLabel {
            get {
                return ResourceManager.GetString("CopyProjectDialog_archiveLocalProjectTitleLabel", resourceCulture);
            }
        }

        public static string CopyProjectDialog_cloudProjectDescriptionLabel {
            get {
                return ResourceManager.GetString("CopyProjectDialog_cloudProjectDescriptionLabel", resourceCulture);
            }
        }

        public static string CopyProjectDialog_cloudProjectDescriptionLabel_Disabled {
            get {
                return ResourceManager.GetString("CopyProjectDialog_cloudProjectDescriptionLabel_Disabled", resourceCulture);
            }
        }

        public static string CopyProjectDialog_cloudProjectShareProjectCheckBox {
            get {
                return ResourceManager.GetString("CopyProjectDialog_cloudProjectShareProjectCheckBox", resourceCulture);
            }
        }

        public static string CopyProjectDialog_cloudProjectShareProjectLabel {
            get {
                return ResourceManager.GetString("CopyProjectDialog_cloudProjectShareProjectLabel", resourceCulture);
            }
        }

        public static string CopyProjectDialog_cloudProjectTitleLabel {
            get {
                return ResourceManager.GetString("CopyProjectDialog_cloudProjectTitleLabel", resourceCulture);
            }
        }

        public static string CopyProjectDialog_cloudToLocalTitleLabel {
            get {
                return ResourceManager.GetString("CopyProjectDialog_cloudToLocalTitleLabel", resourceCulture);
            }
        }

        public static string CopyProjectDialog_deleteCloudProjectDescriptionLabel {
            get {
                return ResourceManager.GetString("CopyProjectDialog_deleteCloudProjectDescriptionLabel", resourceCulture);
            }
        }

        public static string CopyProjectDialog_deleteCloudProjectTitleLabel {
            get {
                return ResourceManager.GetString("CopyProjectDialog_deleteCloudProjectTitleLabel", resourceCulture);
            }
        }

        public static string CopyProjectDialog_keepCloudProjectDescriptionLabel {
            get {
                return ResourceManager.GetString("CopyProjectDialog_keepCloudProjectDescriptionLabel", resourceCulture);
            }
        }

        public static string CopyProjectDialog_keepCloudProjectTitleLabel {
            get {
                return ResourceManager.GetString("CopyProjectDialog_keepCloudProjectTitleLabel", resourceCulture);
            }
        }

        public static string CopyProjectDialog_keepLocalProjectDescriptionLabel {
            get {
                return ResourceManager.GetString("CopyProjectDialog_keepLocalProjectDescriptionLabel", resourceCulture);
            }
        }

        public static string CopyProjectDialog_keepLocalProjectTitleLabel {
            get {
                return ResourceManager.GetString("CopyProjectDialog_keepLocalProjectTitleLabel", resourceCulture);
            }
        }

        public static string CopyProjectDialog_localToCloudTitleLabel {
            get {
                return ResourceManager.GetString("CopyProjectDialog_localToCloudTitleLabel", resourceCulture);
            }
        }

        public static string CopyProjectDialog_sqliteProjectDescriptionLabel {
            get {
                return ResourceManager.GetString("CopyProjectDialog_sqliteProjectDescriptionLabel", resourceCulture);
            }
        }

        public static string CopyProjectDialog_sqliteProjectDescriptionLabel_Disabled {
            get {
                return ResourceManager.GetString("CopyProjectDialog_sqliteProjectDescriptionLabel_Disabled", resourceCulture);
            }
        }

        public static string CopyProjectDialog_sqliteProjectFolderLabel {
            get {
                return ResourceManager.GetString("CopyProjectDialog_sqliteProjectFolderLabel", resourceCulture);
            }
        }

        public static string CopyProjectDialog_sqliteProjectTitleLabel {
            get {
                return ResourceManager.GetString("CopyProjectDialog_sqliteProjectTitleLabel", resourceCulture);
            }
        }

        public static string CorrectPathsDialog_allReferencesRadioButton {
            get {
                return ResourceManager.GetString("CorrectPathsDialog_allReferencesRadioButton", resourceCulture);
            }
        }

        public static string CorrectPathsDialog_replaceLabel {
            get {
                return ResourceManager.GetString("CorrectPathsDialog_replaceLabel", resourceCulture);
            }
        }

        public static string CorrectPathsDialog_searchLabel {
            get {
                return ResourceManager.GetString("CorrectPathsDialog_searchLabel", resourceCulture);
            }
        }

        public static string CorrectPathsDialog_selectedReferencesRadioButton {
            get {
                return ResourceManager.GetString("CorrectPathsDialog_selectedReferencesRadioButton", resourceCulture);
            }
        }

        public static string CreateBibliographyDialog_annotatedBibliographyRadioButton {
            get {
                return ResourceManager.GetString("CreateBibliographyDialog_annotatedBibliographyRadioButton", resourceCulture);
            }
        }

        public static string CreateBibliographyDialog_annotationTitleLabel {
            get {
                return ResourceManager.GetString("CreateBibliographyDialog_annotationTitleLabel", resourceCulture);
            }
        }

        public static string CreateBibliographyDialog_bibliographyRadioButton {
            get {
                return ResourceManager.GetString("CreateBibliographyDialog_bibliographyRadioButton", resourceCulture);
            }
        }

        public static string CreateBibliographyDialog_citationStyleLabel {
            get {
                return ResourceManager.GetString("CreateBibliographyDialog_citationStyleLabel", resourceCulture);
            }
        }

        public static string CreateBibliographyDialog_copyToClipboardInstructionLabel {
            get {
                return ResourceManager.GetString("CreateBibliographyDialog_copyToClipboardInstructionLabel", resourceCulture);
            }
        }

        public static string CreateBibliographyDialog_copyToClipboardLabel {
            get {
                return ResourceManager.GetString("CreateBibliographyDialog_copyToClipboardLabel", resourceCulture);
            }
        }

        public static string CreateBibliographyDialog_exportToFileInstructionLabel {
            get {
                return ResourceManager.GetString("CreateBibliographyDialog_exportToFileInstructionLabel", resourceCulture);
            }
        }

        public static string CreateBibliographyDialog_exportToFileLabel {
            get {
                return ResourceManager.GetString("CreateBibliographyDialog_exportToFileLabel", resourceCulture);
            }
        }

        public static string CreateBibliographyDialog_groupedAnnotatedBibliographyCheckBox {
            get {
                return ResourceManager.GetString("CreateBibliographyDialog_groupedAnnotatedBibliographyCheckBox", resourceCulture);
            }
        }

        public static string CreateBibliographyDialog_groupedBibliographyCheckBox {
            get {
                return ResourceManager.GetString("CreateBibliographyDialog_groupedBibliographyCheckBox", resourceCulture);
            }
        }

        public static string CreateBibliographyDialog_groupedBibliographyCheckBox_Category {
            get {
                return ResourceManager.GetString("CreateBibliographyDialog_groupedBibliographyCheckBox_Category", resourceCulture);
            }
        }

        public static string CreateBibliographyDialog_groupsAllFieldsRadioButton {
            get {
                return ResourceManager.GetString("CreateBibliographyDialog_groupsAllFieldsRadioButton", resourceCulture);
            }
        }

        public static string CreateBibliographyDialog_groupsCommonFieldsRadioButton {
            get {
                return ResourceManager.GetString("CreateBibliographyDialog_groupsCommonFieldsRadioButton", resourceCulture);
            }
        }

        public static string CreateBibliographyDialog_groupsLabel {
            get {
                return ResourceManager.GetString("CreateBibliographyDialog_groupsLabel", resourceCulture);
            }
        }

        public static string CreateBibliographyDialog_groupsOptionsLabel {
            get {
                return ResourceManager.GetString("CreateBibliographyDialog_groupsOptionsLabel", resourceCulture);
            }
        }

        public static string CreateBibliographyDialog_groupsTitleLabel {
            get {
                return ResourceManager.GetString("CreateBibliographyDialog_groupsTitleLabel", resourceCulture);
            }
        }

        public static string CreateBibliographyDialog_layoutLabel {
            get {
                return ResourceManager.GetString("CreateBibliographyDialog_layoutLabel", resourceCulture);
            }
        }

        public static string CreateBibliographyDialog_printInstructionLabel {
            get {
                return ResourceManager.GetString("CreateBibliographyDialog_printInstructionLabel", resourceCulture);
            }
        }

        public static string CreateBibliographyDialog_printLabel {
            get {
                return ResourceManager.GetString("CreateBibliographyDialog_printLabel", resourceCulture);
            }
        }

        public static string CreateBibliographyDialog_selectionLabel {
            get {
                return ResourceManager.GetString("CreateBibliographyDialog_selectionLabel", resourceCulture);
            }
        }

        public static string CreateBibliographyDialog_sortOptionLabel {
            get {
                return ResourceManager.GetString("CreateBibliographyDialog_sortOptionLabel", resourceCulture);
            }
        }

        public static string CreateBibliographyDialog_targetTitleLabel {
            get {
                return ResourceManager.GetString("CreateBibliographyDialog_targetTitleLabel", resourceCulture);
            }
        }

        public static string CreateBibliographyOptionsDialog_groupByRowInformationLabel {
            get {
                return ResourceManager.GetString("CreateBibliographyOptionsDialog_groupByRowInformationLabel", resourceCulture);
            }
        }

        public static string CreateBibliographyOptionsDialog_printFieldNamesCheckBox {
            get {
                return ResourceManager.GetString("CreateBibliographyOptionsDialog_printFieldNamesCheckBox", resourceCulture);
            }
        }

        public static string CreateBibliographyOptionsDialog_printNumberOfReferencesCheckBox {
            get {
                return ResourceManager.GetString("CreateBibliographyOptionsDialog_printNumberOfReferencesCheckBox", resourceCulture);
            }
        }

        public static string CreateCitationKeyDialog_completeInstructionLabel {
            get {
                return ResourceManager.GetString("CreateCitationKeyDialog_completeInstructionLabel", resourceCulture);
            }
        }

        public static string CreateCitationKeyDialog_completeLabel {
            get {
                return ResourceManager.GetString("CreateCitationKeyDialog_completeLabel", resourceCulture);
            }
        }

        public static string CreateCitationKeyDialog_completeRadioButton {
            get {
                return ResourceManager.GetString("CreateCitationKeyDialog_completeRadioButton", resourceCulture);
            }
        }

        public static string CreateCitationKeyDialog_descriptionEditor {
            get {
                return ResourceManager.GetString("CreateCitationKeyDialog_descriptionEditor", resourceCulture);
            }
        }

        public static string CreateCitationKeyDialog_noneInstructionLabel {
            get {
                return ResourceManager.GetString("CreateCitationKeyDialog_noneInstructionLabel", resourceCulture);
            }
        }

        public static string CreateCitationKeyDialog_noneLabel {
            get {
                return ResourceManager.GetString("CreateCitationKeyDialog_noneLabel", resourceCulture);
            }
        }

        public static string CreateCitationKeyDialog_noneRadioButton {
            get {
                return ResourceManager.GetString("CreateCitationKeyDialog_noneRadioButton", resourceCulture);
            }
        }

        public static string CreateCitationKeyDialog_overwriteInstructionLabel {
            get {
                return ResourceManager.GetString("CreateCitationKeyDialog_overwriteInstructionLabel", resourceCulture);
            }
        }

        public static string CreateCitationKeyDialog_overwriteLabel {
            get {
                return ResourceManager.GetString("CreateCitationKeyDialog_overwriteLabel", resourceCulture);
            }
        }

        public static string CreateCitationKeyDialog_overwriteOnlyAutoCheckBox {
            get {
                return ResourceManager.GetString("CreateCitationKeyDialog_overwriteOnlyAutoCheckBox", resourceCulture);
            }
        }

        public static string CreateCitationKeyDialog_overwriteOnlyAutoInstructionLabel {
            get {
                return ResourceManager.GetString("CreateCitationKeyDialog_overwriteOnlyAutoInstructionLabel", resourceCulture);
            }
        }

        public static string CreateCitationKeyDialog_overwriteOnlyAutoLabel {
            get {
                return ResourceManager.GetString("CreateCitationKeyDialog_overwriteOnlyAutoLabel", resourceCulture);
            }
        }

        public static string CreateCitationKeyDialog_overwriteRadioButton {
            get {
                return ResourceManager.GetString("CreateCitationKeyDialog_overwriteRadioButton", resourceCulture);
            }
        }

        public static string CreateCitationKeyDialog_titleLabel {
            get {
                return ResourceManager.GetString("CreateCitationKeyDialog_titleLabel", resourceCulture);
            }
        }

        public static string CreateCitationKeyDialog_titleLabel2 {
            get {
                return ResourceManager.GetString("CreateCitationKeyDialog_titleLabel2", resourceCulture);
            }
        }

        public static string CreateCompilationByKeywordDialog_compositionTitleLabel {
            get {
                return ResourceManager.GetString("CreateCompilationByKeywordDialog_compositionTitleLabel", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
