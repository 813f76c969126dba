namespace ZenlaNia.Resources 
{
    using  ZenlaNia.Resources;
    

    public partial class Tools
    {
        public static string MainForm_FilterByModifiedByMe
        {
            get
            {
                return ResourceManager.GetString("MainForm_FilterByModifiedByMe", resourceCulture);
            }
        }

        public static string MainForm_FilterByMore
        {
            get
            {
                return ResourceManager.GetString("MainForm_FilterByMore", resourceCulture);
            }
        }
        
        public static string MainForm_FilterByMore_ProjectShell
        {
            get
            {
                return ResourceManager.GetString("MainForm_FilterByMore_ProjectShell", resourceCulture);
            }
        }
        
        public static string MainForm_FilterByPeriodical
        {
            get
            {
                return ResourceManager.GetString("MainForm_FilterByPeriodical", resourceCulture);
            }
        }
        
        public static string MainForm_FilterByPerson
        {
            get
            {
                return ResourceManager.GetString("MainForm_FilterByPerson", resourceCulture);
            }
        }

        public static string MainForm_FilterByQuotationType
        {
            get
            {
                return ResourceManager.GetString("MainForm_FilterByQuotationType", resourceCulture);
            }
        }
        
        public static string MainForm_FilterByQuotedReferencesInPublication
        {
            get
            {
                return ResourceManager.GetString("MainForm_FilterByQuotedReferencesInPublication", resourceCulture);
            }
        }
        
        public static string MainForm_FilterByRating
        {
            get
            {
                return ResourceManager.GetString("MainForm_FilterByRating", resourceCulture);
            }
        }
        
        public static string MainForm_FilterByReferenceSelection
        {
            get
            {
                return ResourceManager.GetString("MainForm_FilterByReferenceSelection", resourceCulture);
            }
        }
        
        public static string MainForm_FilterByReferencesWithMissingFiles
        {
            get
            {
                return ResourceManager.GetString("MainForm_FilterByReferencesWithMissingFiles", resourceCulture);
            }
        }
        
        public static string MainForm_FilterByReferenceType
        {
            get
            {
                return ResourceManager.GetString("MainForm_FilterByReferenceType", resourceCulture);
            }
        }
        
        public static string MainForm_FilterBySavedSearch
        {
            get
            {
                return ResourceManager.GetString("MainForm_FilterBySavedSearch", resourceCulture);
            }
        }
        
        public static string MainForm_FilterBySeriesTitle
        {
            get
            {
                return ResourceManager.GetString("MainForm_FilterBySeriesTitle", resourceCulture);
            }
        }
        
        public static string MainForm_FilterByYear
        {
            get
            {
                return ResourceManager.GetString("MainForm_FilterByYear", resourceCulture);
            }
        }
        
        public static string MainForm_FilterByYearCustom
        {
            get
            {
                return ResourceManager.GetString("MainForm_FilterByYearCustom", resourceCulture);
            }
        }
        
        public static string MainForm_FilterCategoryTree
        {
            get
            {
                return ResourceManager.GetString("MainForm_FilterCategoryTree", resourceCulture);
            }
        }
        
        public static string MainForm_FilterDuplicates
        {
            get
            {
                return ResourceManager.GetString("MainForm_FilterDuplicates", resourceCulture);
            }
        }
        
        public static string MainForm_FilterIncludeChildReferences
        {
            get
            {
                return ResourceManager.GetString("MainForm_FilterIncludeChildReferences", resourceCulture);
            }
        }
        
        public static string MainForm_FilterInFilterLabel
        {
            get
            {
                return ResourceManager.GetString("MainForm_FilterInFilterLabel", resourceCulture);
            }
        }
        
        public static string MainForm_FilterMore
        {
            get
            {
                return ResourceManager.GetString("MainForm_FilterMore", resourceCulture);
            }
        }
        
        public static string MainForm_GoThroughBibliography
        {
            get
            {
                return ResourceManager.GetString("MainForm_GoThroughBibliography", resourceCulture);
            }
        }
        
        public static string MainForm_GoToChildReferenceLabel
        {
            get
            {
                return ResourceManager.GetString("MainForm_GoToChildReferenceLabel", resourceCulture);
            }
        }
        
        public static string MainForm_GoToFirst
        {
            get
            {
                return ResourceManager.GetString("MainForm_GoToFirst", resourceCulture);
            }
        }
        
        public static string MainForm_GoToLast
        {
            get
            {
                return ResourceManager.GetString("MainForm_GoToLast", resourceCulture);
            }
        }
        
        public static string MainForm_GoToMenu
        {
            get
            {
                return ResourceManager.GetString("MainForm_GoToMenu", resourceCulture);
            }
        }
        
        public static string MainForm_GoToMenu2
        {
            get
            {
                return ResourceManager.GetString("MainForm_GoToMenu2", resourceCulture);
            }
        }
        
        public static string MainForm_GoToNext
        {
            get
            {
                return ResourceManager.GetString("MainForm_GoToNext", resourceCulture);
            }
        }
        
        public static string MainForm_GoToParentReference
        {
            get
            {
                return ResourceManager.GetString("MainForm_GoToParentReference", resourceCulture);
            }
        }
        
        public static string MainForm_GoToPrevious
        {
            get
            {
                return ResourceManager.GetString("MainForm_GoToPrevious", resourceCulture);
            }
        }
        
        public static string MainForm_GoToRecordNumber
        {
            get
            {
                return ResourceManager.GetString("MainForm_GoToRecordNumber", resourceCulture);
            }
        }
        
        public static string MainForm_GoToReference
        {
            get
            {
                return ResourceManager.GetString("MainForm_GoToReference", resourceCulture);
            }
        }
        
        public static string MainForm_GoToSiblingReferencesLabel
        {
            get
            {
                return ResourceManager.GetString("MainForm_GoToSiblingReferencesLabel", resourceCulture);
            }
        }
        
        public static string MainForm_HelpGarvetroManualShort
        {
            get
            {
                return ResourceManager.GetString("MainForm_HelpGarvetroManualShort", resourceCulture);
            }
        }
        
        public static string MainForm_HelpGarvetroOnlineFAQShort
        {
            get
            {
                return ResourceManager.GetString("MainForm_HelpGarvetroOnlineFAQShort", resourceCulture);
            }
        }
        
        public static string MainForm_HelpGarvetroOnlineSupportShort
        {
            get
            {
                return ResourceManager.GetString("MainForm_HelpGarvetroOnlineSupportShort", resourceCulture);
            }
        }
        
        public static string MainForm_HelpSupportInformation
        {
            get
            {
                return ResourceManager.GetString("MainForm_HelpSupportInformation", resourceCulture);
            }
        }
        
        public static string MainForm_HighContrastMode
        {
            get
            {
                return ResourceManager.GetString("MainForm_HighContrastMode", resourceCulture);
            }
        }
        
        public static string MainForm_ImportCategoriesFromGarvetroProject
        {
            get
            {
                return ResourceManager.GetString("MainForm_ImportCategoriesFromGarvetroProject", resourceCulture);
            }
        }
        
        public static string MainForm_ImportCategoriesFromConceptDrawDocument
        {
            get
            {
                return ResourceManager.GetString("MainForm_ImportCategoriesFromConceptDrawDocument", resourceCulture);
            }
        }
        
        public static string MainForm_ImportCategoriesFromFreeMindDocument
        {
            get
            {
                return ResourceManager.GetString("MainForm_ImportCategoriesFromFreeMindDocument", resourceCulture);
            }
        }
        
        public static string MainForm_ImportCategoriesFromMindManagerDocument
        {
            get
            {
                return ResourceManager.GetString("MainForm_ImportCategoriesFromMindManagerDocument", resourceCulture);
            }
        }
        
        public static string MainForm_ImportCategoriesFromWordDocument
        {
            get
            {
                return ResourceManager.GetString("MainForm_ImportCategoriesFromWordDocument", resourceCulture);
            }
        }
        
        public static string MainForm_ImportCategoriesFromWriterDocument
        {
            get
            {
                return ResourceManager.GetString("MainForm_ImportCategoriesFromWriterDocument", resourceCulture);
            }
        }
        
        public static string MainForm_IndirectQuotation_ToolTipText
        {
            get
            {
                return ResourceManager.GetString("MainForm_IndirectQuotation_ToolTipText", resourceCulture);
            }
        }
        
        public static string MainForm_IndirectQuotation_ToolTipTitle
        {
            get
            {
                return ResourceManager.GetString("MainForm_IndirectQuotation_ToolTipTitle", resourceCulture);
            }
        }
        
        public static string MainForm_InsertForProjectLabel
        {
            get
            {
                return ResourceManager.GetString("MainForm_InsertForProjectLabel", resourceCulture);
            }
        }
        
        public static string MainForm_InsertForReferenceLabel
        {
            get
            {
                return ResourceManager.GetString("MainForm_InsertForReferenceLabel", resourceCulture);
            }
        }
        
        public static string MainForm_InvertFilter
        {
            get
            {
                return ResourceManager.GetString("MainForm_InvertFilter", resourceCulture);
            }
        }
        
        public static string MainForm_KnowledgeItemsMenu
        {
            get
            {
                return ResourceManager.GetString("MainForm_KnowledgeItemsMenu", resourceCulture);
            }
        }
        
        public static string MainForm_KnowledgeItemsNewMenu
        {
            get
            {
                return ResourceManager.GetString("MainForm_KnowledgeItemsNewMenu", resourceCulture);
            }
        }
        
        public static string MainForm_KnowledgeOrganizer_CitationPlaceholderMenu_ToolTipText
        {
            get
            {
                return ResourceManager.GetString("MainForm_KnowledgeOrganizer_CitationPlaceholderMenu_ToolTipText", resourceCulture);
            }
        }
        
        public static string MainForm_KnowledgeOrganizer_CitationPlaceholderMenu_ToolTipTitle
        {
            get
            {
                return ResourceManager.GetString("MainForm_KnowledgeOrganizer_CitationPlaceholderMenu_ToolTipTitle", resourceCulture);
            }
        }
        
        public static string MainForm_KnowledgeOrganizerGridGoBack
        {
            get
            {
                return ResourceManager.GetString("MainForm_KnowledgeOrganizerGridGoBack", resourceCulture);
            }
        }
        
        public static string MainForm_KnowledgeOrganizerGridGoForward
        {
            get
            {
                return ResourceManager.GetString("MainForm_KnowledgeOrganizerGridGoForward", resourceCulture);
            }
        }
        
        public static string MainForm_Label1
        {
            get
            {
                return ResourceManager.GetString("MainForm_Label1", resourceCulture);
            }
        }
        
        public static string MainForm_Label2
        {
            get
            {
                return ResourceManager.GetString("MainForm_Label2", resourceCulture);
            }
        }
        
        public static string MainForm_ListsMenu
        {
            get
            {
                return ResourceManager.GetString("MainForm_ListsMenu", resourceCulture);
            }
        }
        
        public static string MainForm_LoadCoverFromFile
        {
            get
            {
                return ResourceManager.GetString("MainForm_LoadCoverFromFile", resourceCulture);
            }
        }
        
        public static string MainForm_LookupFullText
        {
            get
            {
                return ResourceManager.GetString("MainForm_LookupFullText", resourceCulture);
            }
        }
        
        public static string MainForm_LookupFullText_ToolbarInstance
        {
            get
            {
                return ResourceManager.GetString("MainForm_LookupFullText_ToolbarInstance", resourceCulture);
            }
        }
        
        public static string MainForm_LookupFullText_ToolTipText
        {
            get
            {
                return ResourceManager.GetString("MainForm_LookupFullText_ToolTipText", resourceCulture);
            }
        }
        
        public static string MainForm_LookupLocations
        {
            get
            {
                return ResourceManager.GetString("MainForm_LookupLocations", resourceCulture);
            }
        }
        
        public static string MainForm_MoveBackInHistory
        {
            get
            {
                return ResourceManager.GetString("MainForm_MoveBackInHistory", resourceCulture);
            }
        }
        
        public static string MainForm_MoveFileToProject
        {
            get
            {
                return ResourceManager.GetString("MainForm_MoveFileToProject", resourceCulture);
            }
        }
        
        public static string MainForm_MoveForwardInHistory
        {
            get
            {
                return ResourceManager.GetString("MainForm_MoveForwardInHistory", resourceCulture);
            }
        }
        
        public static string MainForm_MoveKnowledgeItems_ToolTipText
        {
            get
            {
                return ResourceManager.GetString("MainForm_MoveKnowledgeItems_ToolTipText", resourceCulture);
            }
        }
        
        public static string MainForm_NavigationGoBack
        {
            get
            {
                return ResourceManager.GetString("MainForm_NavigationGoBack", resourceCulture);
            }
        }
        
        public static string MainForm_NavigationGoBackInHistory
        {
            get
            {
                return ResourceManager.GetString("MainForm_NavigationGoBackInHistory", resourceCulture);
            }
        }
        
        public static string MainForm_NavigationGoForward
        {
            get
            {
                return ResourceManager.GetString("MainForm_NavigationGoForward", resourceCulture);
            }
        }
        
        public static string MainForm_NavigationSettings
        {
            get
            {
                return ResourceManager.GetString("MainForm_NavigationSettings", resourceCulture);
            }
        }
        
        public static string MainForm_NeedNVivoLicenseToAccess
        {
            get
            {
                return ResourceManager.GetString("MainForm_NeedNVivoLicenseToAccess", resourceCulture);
            }
        }
        
        public static string MainForm_NewCommentOnQuotation
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewCommentOnQuotation", resourceCulture);
            }
        }
        
        public static string MainForm_NewCommentOnQuotation_ToolbarsInstance
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewCommentOnQuotation_ToolbarsInstance", resourceCulture);
            }
        }
        
        public static string MainForm_NewCommentOnQuotation_ToolTipText
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewCommentOnQuotation_ToolTipText", resourceCulture);
            }
        }
        
        public static string MainForm_NewCommentOnQuotation_ToolTipTitle
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewCommentOnQuotation_ToolTipTitle", resourceCulture);
            }
        }
        
        public static string MainForm_NewKeyword
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewKeyword", resourceCulture);
            }
        }
        
        public static string MainForm_NewKnowledgeItemMenu
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewKnowledgeItemMenu", resourceCulture);
            }
        }
        
        public static string MainForm_NewKnowledgeItemMenu_ToolbarInstance
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewKnowledgeItemMenu_ToolbarInstance", resourceCulture);
            }
        }
        
        public static string MainForm_NewLocationLibrary
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewLocationLibrary", resourceCulture);
            }
        }
        
        public static string MainForm_NewLocationLocalCloudProjectLink
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewLocationLocalCloudProjectLink", resourceCulture);
            }
        }
        
        public static string MainForm_NewLocationLocalFileUriMenuCloud
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewLocationLocalFileUriMenuCloud", resourceCulture);
            }
        }
        
        public static string MainForm_NewLocationMenu
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewLocationMenu", resourceCulture);
            }
        }
        
        public static string MainForm_NewLocationPrivateCollection
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewLocationPrivateCollection", resourceCulture);
            }
        }
        
        public static string MainForm_NewLocationUncompressedPdfUri
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewLocationUncompressedPdfUri", resourceCulture);
            }
        }
        
        public static string MainForm_NewProject
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewProject", resourceCulture);
            }
        }
        
        public static string MainForm_NewProjectTask
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewProjectTask", resourceCulture);
            }
        }
        
        public static string MainForm_NewProjectTask_Toolbar_Instance
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewProjectTask_Toolbar_Instance", resourceCulture);
            }
        }
        
        public static string MainForm_NewProjectTask_ToolTipText
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewProjectTask_ToolTipText", resourceCulture);
            }
        }
        
        public static string MainForm_NewProjectTask_ToolTipTitle
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewProjectTask_ToolTipTitle", resourceCulture);
            }
        }
        
        public static string MainForm_NewReference
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReference", resourceCulture);
            }
        }
        
        public static string MainForm_NewReference_ToolbarInstance
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReference_ToolbarInstance", resourceCulture);
            }
        }
        
        public static string MainForm_NewReference_ToolTipText
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReference_ToolTipText", resourceCulture);
            }
        }
        
        public static string MainForm_NewReference_ToolTipTitle
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReference_ToolTipTitle", resourceCulture);
            }
        }
        
        public static string MainForm_NewReferenceAuto
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReferenceAuto", resourceCulture);
            }
        }
        
        public static string MainForm_NewReferenceAuto_ToolbarInstance
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReferenceAuto_ToolbarInstance", resourceCulture);
            }
        }
        
        public static string MainForm_NewReferenceAuto_ToolTipText
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReferenceAuto_ToolTipText", resourceCulture);
            }
        }
        
        public static string MainForm_NewReferenceAuto_ToolTipTitle
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReferenceAuto_ToolTipTitle", resourceCulture);
            }
        }
        
        public static string MainForm_NewReferenceBook
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReferenceBook", resourceCulture);
            }
        }
        
        public static string MainForm_NewReferenceBookEdited
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReferenceBookEdited", resourceCulture);
            }
        }
        
        public static string MainForm_NewReferenceContribution
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReferenceContribution", resourceCulture);
            }
        }
        
        public static string MainForm_NewReferenceInternetDocument
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReferenceInternetDocument", resourceCulture);
            }
        }
        
        public static string MainForm_NewReferenceJournalArticle
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReferenceJournalArticle", resourceCulture);
            }
        }
        
        public static string MainForm_NewReferenceMenu
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReferenceMenu", resourceCulture);
            }
        }
        
        public static string MainForm_NewReferenceTask
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReferenceTask", resourceCulture);
            }
        }
        
        public static string MainForm_NewReferenceTask_OnScreen
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReferenceTask_OnScreen", resourceCulture);
            }
        }
        
        public static string MainForm_NewReferenceTaskBorrow
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReferenceTaskBorrow", resourceCulture);
            }
        }
        
        public static string MainForm_NewReferenceTaskBuyOrOrder
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReferenceTaskBuyOrOrder", resourceCulture);
            }
        }
        
        public static string MainForm_NewReferenceTaskDiscuss
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReferenceTaskDiscuss", resourceCulture);
            }
        }
        
        public static string MainForm_NewReferenceTaskExamineAndAssess
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReferenceTaskExamineAndAssess", resourceCulture);
            }
        }
        
        public static string MainForm_NewReferenceTaskExcerptQuotations
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReferenceTaskExcerptQuotations", resourceCulture);
            }
        }
        
        public static string MainForm_NewReferenceTaskGoThroughBibliography
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReferenceTaskGoThroughBibliography", resourceCulture);
            }
        }
        
        public static string MainForm_NewReferenceTaskMenu
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReferenceTaskMenu", resourceCulture);
            }
        }
        
        public static string MainForm_NewReferenceTaskPhotocopy
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReferenceTaskPhotocopy", resourceCulture);
            }
        }
        
        public static string MainForm_NewReferenceTaskRead
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReferenceTaskRead", resourceCulture);
            }
        }
        
        public static string MainForm_NewReferenceTaskReturn
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReferenceTaskReturn", resourceCulture);
            }
        }
        
        public static string MainForm_NewReferenceTaskVerifyBibliographicInformation
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewReferenceTaskVerifyBibliographicInformation", resourceCulture);
            }
        }
        
        public static string MainForm_NewSourceEntityLink
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewSourceEntityLink", resourceCulture);
            }
        }
        
        public static string MainForm_NewSubheading
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewSubheading", resourceCulture);
            }
        }
        
        public static string MainForm_NewSubheading_ToolbarInstance
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewSubheading_ToolbarInstance", resourceCulture);
            }
        }
        
        public static string MainForm_NewSubheading_ToolTipText
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewSubheading_ToolTipText", resourceCulture);
            }
        }
        
        public static string MainForm_NewSubheading_ToolTipTitle
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewSubheading_ToolTipTitle", resourceCulture);
            }
        }
        
        public static string MainForm_NewTargetEntityLink
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewTargetEntityLink", resourceCulture);
            }
        }
        
        public static string MainForm_NewThoughtFile_ToolbarsInstance
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewThoughtFile_ToolbarsInstance", resourceCulture);
            }
        }
        
        public static string MainForm_NewThoughtMenu
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewThoughtMenu", resourceCulture);
            }
        }
        
        public static string MainForm_NewThoughtMenu_ToolTipText
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewThoughtMenu_ToolTipText", resourceCulture);
            }
        }
        
        public static string MainForm_NewThoughtMenu_ToolTipTitle
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewThoughtMenu_ToolTipTitle", resourceCulture);
            }
        }
        
        public static string MainForm_NewThoughtText_ToolbarsInstance
        {
            get
            {
                return ResourceManager.GetString("MainForm_NewThoughtText_ToolbarsInstance", resourceCulture);
            }
        }
        
        public static string MainForm_NoReferencesFound
        {
            get
            {
                return ResourceManager.GetString("MainForm_NoReferencesFound", resourceCulture);
            }
        }
        
        public static string MainForm_NvivoTrialBanner
        {
            get
            {
                return ResourceManager.GetString("MainForm_NvivoTrialBanner", resourceCulture);
            }
        }
        
        public static string MainForm_OpenAssignedReference
        {
            get
            {
                return ResourceManager.GetString("MainForm_OpenAssignedReference", resourceCulture);
            }
        }
        
        public static string MainForm_OpenAssignedReferenceInNewWindow
        {
            get
            {
                return ResourceManager.GetString("MainForm_OpenAssignedReferenceInNewWindow", resourceCulture);
            }
        }
        
        public static string MainForm_OpenProject
        {
            get
            {
                return ResourceManager.GetString("MainForm_OpenProject", resourceCulture);
            }
        }
        
        public static string MainForm_OpenProjectMenu
        {
            get
            {
                return ResourceManager.GetString("MainForm_OpenProjectMenu", resourceCulture);
            }
        }
        
        public static string MainForm_OpenUrlLink
        {
            get
            {
                return ResourceManager.GetString("MainForm_OpenUrlLink", resourceCulture);
            }
        }
        
        public static string MainForm_OrderByEMail
        {
            get
            {
                return ResourceManager.GetString("MainForm_OrderByEMail", resourceCulture);
            }
        }
        
        public static string MainForm_OrderByOtherEMail
        {
            get
            {
                return ResourceManager.GetString("MainForm_OrderByOtherEMail", resourceCulture);
            }
        }
        
        public static string MainForm_OrderOnline
        {
            get
            {
                return ResourceManager.GetString("MainForm_OrderOnline", resourceCulture);
            }
        }
        
        public static string MainForm_OrganizationSettings
        {
            get
            {
                return ResourceManager.GetString("MainForm_OrganizationSettings", resourceCulture);
            }
        }
        
        public static string MainForm_PasteAndSwitchPersonNames
        {
            get
            {
                return ResourceManager.GetString("MainForm_PasteAndSwitchPersonNames", resourceCulture);
            }
        }
        
        public static string MainForm_PasteCover
        {
            get
            {
                return ResourceManager.GetString("MainForm_PasteCover", resourceCulture);
            }
        }
        
        public static string MainForm_PasteKeywords
        {
            get
            {
                return ResourceManager.GetString("MainForm_PasteKeywords", resourceCulture);
            }
        }
        
        public static string MainForm_PreviewShowAffiliation
        {
            get
            {
                return ResourceManager.GetString("MainForm_PreviewShowAffiliation", resourceCulture);
            }
        }
        
        public static string MainForm_PreviewShowAllKnowledgeItemFields
        {
            get
            {
                return ResourceManager.GetString("MainForm_PreviewShowAllKnowledgeItemFields", resourceCulture);
            }
        }
        
        public static string MainForm_PreviewShowContent
        {
            get
            {
                return ResourceManager.GetString("MainForm_PreviewShowContent", resourceCulture);
            }
        }
        
        public static string MainForm_PreviewShowCover
        {
            get
            {
                return ResourceManager.GetString("MainForm_PreviewShowCover", resourceCulture);
            }
        }
        
        public static string MainForm_PreviewShowHideCategories_Hide
        {
            get
            {
                return ResourceManager.GetString("MainForm_PreviewShowHideCategories_Hide", resourceCulture);
            }
        }
        
        public static string MainForm_PreviewShowHideCategories_Show
        {
            get
            {
                return ResourceManager.GetString("MainForm_PreviewShowHideCategories_Show", resourceCulture);
            }
        }
        
        public static string MainForm_PreviewShowHideCreationText_Hide
        {
            get
            {
                return ResourceManager.GetString("MainForm_PreviewShowHideCreationText_Hide", resourceCulture);
            }
        }
        
        public static string MainForm_PreviewShowHideCreationText_Show
        {
            get
            {
                return ResourceManager.GetString("MainForm_PreviewShowHideCreationText_Show", resourceCulture);
            }
        }
        
        public static string MainForm_PreviewShowHideGroups_Hide
        {
            get
            {
                return ResourceManager.GetString("MainForm_PreviewShowHideGroups_Hide", resourceCulture);
            }
        }
        
        public static string MainForm_PreviewShowHideGroups_Show
        {
            get
            {
                return ResourceManager.GetString("MainForm_PreviewShowHideGroups_Show", resourceCulture);
            }
        }
        
        public static string MainForm_PreviewShowHideImageDescription_Hide
        {
            get
            {
                return ResourceManager.GetString("MainForm_PreviewShowHideImageDescription_Hide", resourceCulture);
            }
        }
        
        public static string MainForm_PreviewShowHideImageDescription_Show
        {
            get
            {
                return ResourceManager.GetString("MainForm_PreviewShowHideImageDescription_Show", resourceCulture);
            }
        }
        
        public static string MainForm_PreviewShowHideKeywords_Hide
        {
            get
            {
                return ResourceManager.GetString("MainForm_PreviewShowHideKeywords_Hide", resourceCulture);
            }
        }
        
        public static string MainForm_PreviewShowHideKeywords_Show
        {
            get
            {
                return ResourceManager.GetString("MainForm_PreviewShowHideKeywords_Show", resourceCulture);
            }
        }
        
        public static string MainForm_PreviewShowHideModificationText_Hide
        {
            get
            {
                return ResourceManager.GetString("MainForm_PreviewShowHideModificationText_Hide", resourceCulture);
            }
        }
        
        public static string MainForm_PreviewShowHideModificationText_Show
        {
            get
            {
                return ResourceManager.GetString("MainForm_PreviewShowHideModificationText_Show", resourceCulture);
            }
        }
        
        public static string MainForm_PreviewShowMinimumKnowledgeItemFields
        {
            get
            {
                return ResourceManager.GetString("MainForm_PreviewShowMinimumKnowledgeItemFields", resourceCulture);
            }
        }
        
        public static string MainForm_PreviewShowNoPreview
        {
            get
            {
                return ResourceManager.GetString("MainForm_PreviewShowNoPreview", resourceCulture);
            }
        }
        
        public static string MainForm_PreviewShowNotes
        {
            get
            {
                return ResourceManager.GetString("MainForm_PreviewShowNotes", resourceCulture);
            }
        }
        
        public static string MainForm_PreviewShowQuotations
        {
            get
            {
                return ResourceManager.GetString("MainForm_PreviewShowQuotations", resourceCulture);
            }
        }
        
        public static string MainForm_PreviewShowQuotations_ToolTipText
        {
            get
            {
                return ResourceManager.GetString("MainForm_PreviewShowQuotations_ToolTipText", resourceCulture);
            }
        }
        
        public static string MainForm_PreviewShowQuotations_ToolTipTitle
        {
            get
            {
                return ResourceManager.GetString("MainForm_PreviewShowQuotations_ToolTipTitle", resourceCulture);
            }
        }
        
        public static string MainForm_PreviewSwitchShortTitleFullReference_FullReference
        {
            get
            {
                return ResourceManager.GetString("MainForm_PreviewSwitchShortTitleFullReference_FullReference", resourceCulture);
            }
        }
        
        public static string MainForm_PreviewSwitchShortTitleFullReference_ShortTitle
        {
            get
            {
                return ResourceManager.GetString("MainForm_PreviewSwitchShortTitleFullReference_ShortTitle", resourceCulture);
            }
        }
        
        public static string MainForm_PrintBibliography
        {
            get
            {
                return ResourceManager.GetString("MainForm_PrintBibliography", resourceCulture);
            }
        }
        
        public static string MainForm_PrintBibliography_ToolTipText
        {
            get
            {
                return ResourceManager.GetString("MainForm_PrintBibliography_ToolTipText", resourceCulture);
            }
        }
        
        public static string MainForm_PrintBibliography_ToolTipTitle
        {
            get
            {
                return ResourceManager.GetString("MainForm_PrintBibliography_ToolTipTitle", resourceCulture);
            }
        }
        
        public static string MainForm_PrintBibliographyMenu
        {
            get
            {
                return ResourceManager.GetString("MainForm_PrintBibliographyMenu", resourceCulture);
            }
        }
        
        public static string MainForm_PrintBibliographyMenu_ToolbarInstance
        {
            get
            {
                return ResourceManager.GetString("MainForm_PrintBibliographyMenu_ToolbarInstance", resourceCulture);
            }
        }
        
        public static string MainForm_PrintBibliographyWithOptions
        {
            get
            {
                return ResourceManager.GetString("MainForm_PrintBibliographyWithOptions", resourceCulture);
            }
        }
        
        public static string MainForm_PrintCompilation
        {
            get
            {
                return ResourceManager.GetString("MainForm_PrintCompilation", resourceCulture);
            }
        }
        
        public static string MainForm_PrintCompilation_ToolbarInstance
        {
            get
            {
                return ResourceManager.GetString("MainForm_PrintCompilation_ToolbarInstance", resourceCulture);
            }
        }
        
        public static string MainForm_PrintCompilation_ToolTipText
        {
            get
            {
                return ResourceManager.GetString("MainForm_PrintCompilation_ToolTipText", resourceCulture);
            }
        }
        
        public static string MainForm_PrintCompilation_ToolTipTitle
        {
            get
            {
                return ResourceManager.GetString("MainForm_PrintCompilation_ToolTipTitle", resourceCulture);
            }
        }
        
        public static string MainForm_PrintCompilationByKeyword
        {
            get
            {
                return ResourceManager.GetString("MainForm_PrintCompilationByKeyword", resourceCulture);
            }
        }
        
        public static string MainForm_PrintCompilationByKeyword_ToolbarInstance
        {
            get
            {
                return ResourceManager.GetString("MainForm_PrintCompilationByKeyword_ToolbarInstance", resourceCulture);
            }
        }
        
        public static string MainForm_PrintCompilationByKeyword_ToolTipText
        {
            get
            {
                return ResourceManager.GetString("MainForm_PrintCompilationByKeyword_ToolTipText", resourceCulture);
            }
        }
        
        public static string MainForm_PrintCompilationByKeyword_ToolTipTitle
        {
            get
            {
                return ResourceManager.GetString("MainForm_PrintCompilationByKeyword_ToolTipTitle", resourceCulture);
            }
        }
        
        public static string MainForm_PrintCompilationByKeywordMenu
        {
            get
            {
                return ResourceManager.GetString("MainForm_PrintCompilationByKeywordMenu", resourceCulture);
            }
        }
    }
}
