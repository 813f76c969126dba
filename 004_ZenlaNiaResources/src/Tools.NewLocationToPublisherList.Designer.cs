namespace ZenlaNia.Resources
{
  public partial class Tools
  {
    public static string NewLocationLocalFileUri
    {
      get
      {
        return ResourceManager.GetString("NewLocationLocalFileUri", resourceCulture);
      }
    }
    
    public static string NewLocationLocalFileUri_ToolbarInstance
    {
      get
      {
        return ResourceManager.GetString("NewLocationLocalFileUri_ToolbarInstance", resourceCulture);
      }
    }
    
    public static string NewLocationLocalFileUriMenu
    {
      get
      {
        return ResourceManager.GetString("NewLocationLocalFileUriMenu", resourceCulture);
      }
    }
    
    public static string NewLocationLocalFolderUri
    {
      get
      {
        return ResourceManager.GetString("NewLocationLocalFolderUri", resourceCulture);
      }
    }
    
    public static string NewLocationLocalFolderUri_ToolbarInstance
    {
      get
      {
        return ResourceManager.GetString("NewLocationLocalFolderUri_ToolbarInstance", resourceCulture);
      }
    }
    
    public static string NewLocationPrivateCollection_ToolbarInstance
    {
      get
      {
        return ResourceManager.GetString("NewLocationPrivateCollection_ToolbarInstance", resourceCulture);
      }
    }
    
    public static string NewLocationRemoteUri
    {
      get
      {
        return ResourceManager.GetString("NewLocationRemoteUri", resourceCulture);
      }
    }
    
    public static string NewLocationRemoteUri_ToolbarInstance
    {
      get
      {
        return ResourceManager.GetString("NewLocationRemoteUri_ToolbarInstance", resourceCulture);
      }
    }
    
    public static string NewQuotationComment
    {
      get
      {
        return ResourceManager.GetString("NewQuotationComment", resourceCulture);
      }
    }
    
    public static string NewQuotationComment_ChooseReference
    {
      get
      {
        return ResourceManager.GetString("NewQuotationComment_ChooseReference", resourceCulture);
      }
    }
    
    public static string NewQuotationDirect
    {
      get
      {
        return ResourceManager.GetString("NewQuotationDirect", resourceCulture);
      }
    }
    
    public static string NewQuotationDirect_ChooseReference
    {
      get
      {
        return ResourceManager.GetString("NewQuotationDirect_ChooseReference", resourceCulture);
      }
    }
    
    public static string NewQuotationFile
    {
      get
      {
        return ResourceManager.GetString("NewQuotationFile", resourceCulture);
      }
    }
    
    public static string NewQuotationFile_ChooseReference
    {
      get
      {
        return ResourceManager.GetString("NewQuotationFile_ChooseReference", resourceCulture);
      }
    }
    
    public static string NewQuotationIndirect
    {
      get
      {
        return ResourceManager.GetString("NewQuotationIndirect", resourceCulture);
      }
    }
    
    public static string NewQuotationIndirect_ChooseReference
    {
      get
      {
        return ResourceManager.GetString("NewQuotationIndirect_ChooseReference", resourceCulture);
      }
    }
    
    public static string NewQuotationSummary
    {
      get
      {
        return ResourceManager.GetString("NewQuotationSummary", resourceCulture);
      }
    }
    
    public static string NewQuotationSummary_ChooseReference
    {
      get
      {
        return ResourceManager.GetString("NewQuotationSummary_ChooseReference", resourceCulture);
      }
    }
    
    public static string NewSubcategory
    {
      get
      {
        return ResourceManager.GetString("NewSubcategory", resourceCulture);
      }
    }
    
    public static string NewSubcategory_ToolbarsInstance
    {
      get
      {
        return ResourceManager.GetString("NewSubcategory_ToolbarsInstance", resourceCulture);
      }
    }
    
    public static string NewThoughtFile
    {
      get
      {
        return ResourceManager.GetString("NewThoughtFile", resourceCulture);
      }
    }
    
    public static string NewThoughtText
    {
      get
      {
        return ResourceManager.GetString("NewThoughtText", resourceCulture);
      }
    }
    
    public static string NoOtherContributions
    {
      get
      {
        return ResourceManager.GetString("NoOtherContributions", resourceCulture);
      }
    }
    
    public static string NoReferences
    {
      get
      {
        return ResourceManager.GetString("NoReferences", resourceCulture);
      }
    }
    
    public static string NoSavedExportDataExchangeProperties
    {
      get
      {
        return ResourceManager.GetString("NoSavedExportDataExchangeProperties", resourceCulture);
      }
    }
    
    public static string NoSavedOnlineSearchTerms
    {
      get
      {
        return ResourceManager.GetString("NoSavedOnlineSearchTerms", resourceCulture);
      }
    }
    
    public static string NoSpellCheckForSelection
    {
      get
      {
        return ResourceManager.GetString("NoSpellCheckForSelection", resourceCulture);
      }
    }
    
    public static string OnlineSearchDialogEx_OpenSearchTerm
    {
      get
      {
        return ResourceManager.GetString("OnlineSearchDialogEx_OpenSearchTerm", resourceCulture);
      }
    }
    
    public static string OnlineSearchDialogEx_SaveSearchTerm
    {
      get
      {
        return ResourceManager.GetString("OnlineSearchDialogEx_SaveSearchTerm", resourceCulture);
      }
    }
    
    public static string OnlineSearchDialogEx_ShowTransformerInformation
    {
      get
      {
        return ResourceManager.GetString("OnlineSearchDialogEx_ShowTransformerInformation", resourceCulture);
      }
    }
    
    public static string OnlineSearchDialogEx_Tools
    {
      get
      {
        return ResourceManager.GetString("OnlineSearchDialogEx_Tools", resourceCulture);
      }
    }
    
    public static string Open
    {
      get
      {
        return ResourceManager.GetString("Open", resourceCulture);
      }
    }
    
    public static string OpenActiveLinkFile
    {
      get
      {
        return ResourceManager.GetString("OpenActiveLinkFile", resourceCulture);
      }
    }
    
    public static string OpenActiveLinkFolder
    {
      get
      {
        return ResourceManager.GetString("OpenActiveLinkFolder", resourceCulture);
      }
    }
    
    public static string OpenAssignedReference
    {
      get
      {
        return ResourceManager.GetString("OpenAssignedReference", resourceCulture);
      }
    }
    
    public static string OpenAssignedReferenceInNewWindow
    {
      get
      {
        return ResourceManager.GetString("OpenAssignedReferenceInNewWindow", resourceCulture);
      }
    }
    
    public static string OpenRecentProject
    {
      get
      {
        return ResourceManager.GetString("OpenRecentProject", resourceCulture);
      }
    }
    
    public static string OriginalCheckedByEditorContextMenu
    {
      get
      {
        return ResourceManager.GetString("OriginalCheckedByEditorContextMenu", resourceCulture);
      }
    }
    
    public static string ParentReferenceContextMenu
    {
      get
      {
        return ResourceManager.GetString("ParentReferenceContextMenu", resourceCulture);
      }
    }
    
    public static string ParentReferenceEditorContextMenu
    {
      get
      {
        return ResourceManager.GetString("ParentReferenceEditorContextMenu", resourceCulture);
      }
    }
    
    public static string Paste
    {
      get
      {
        return ResourceManager.GetString("Paste", resourceCulture);
      }
    }
    
    public static string PasteRtf
    {
      get
      {
        return ResourceManager.GetString("PasteRtf", resourceCulture);
      }
    }
    
    public static string PasteText
    {
      get
      {
        return ResourceManager.GetString("PasteText", resourceCulture);
      }
    }
    
    public static string PeriodicalEditorContextMenu
    {
      get
      {
        return ResourceManager.GetString("PeriodicalEditorContextMenu", resourceCulture);
      }
    }
    
    public static string PeriodicalForm_DeletePeriodical
    {
      get
      {
        return ResourceManager.GetString("PeriodicalForm_DeletePeriodical", resourceCulture);
      }
    }
    
    public static string PeriodicalList_ApplyRelatedReferencesAsSelection
    {
      get
      {
        return ResourceManager.GetString("PeriodicalList_ApplyRelatedReferencesAsSelection", resourceCulture);
      }
    }
    
    public static string PeriodicalList_PeriodicalsMenu
    {
      get
      {
        return ResourceManager.GetString("PeriodicalList_PeriodicalsMenu", resourceCulture);
      }
    }
    
    public static string PersonForm_DeletePerson
    {
      get
      {
        return ResourceManager.GetString("PersonForm_DeletePerson", resourceCulture);
      }
    }
    
    public static string PersonList_ApplyRelatedReferencesAsSelection
    {
      get
      {
        return ResourceManager.GetString("PersonList_ApplyRelatedReferencesAsSelection", resourceCulture);
      }
    }
    
    public static string PersonList_PersonsMenu
    {
      get
      {
        return ResourceManager.GetString("PersonList_PersonsMenu", resourceCulture);
      }
    }
    
    public static string PersonsEditorContextMenu
    {
      get
      {
        return ResourceManager.GetString("PersonsEditorContextMenu", resourceCulture);
      }
    }
    
    public static string PreviewControl_AiKeyFindings
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_AiKeyFindings", resourceCulture);
      }
    }
    
    public static string PreviewControl_Back
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_Back", resourceCulture);
      }
    }
    
    public static string PreviewControl_ContextMenu_Copy
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_ContextMenu_Copy", resourceCulture);
      }
    }
    
    public static string PreviewControl_ContextMenu_Delete
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_ContextMenu_Delete", resourceCulture);
      }
    }
    
    public static string PreviewControl_ContextMenu_Edit
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_ContextMenu_Edit", resourceCulture);
      }
    }
    
    public static string PreviewControl_ContextMenu_NewKeywords
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_ContextMenu_NewKeywords", resourceCulture);
      }
    }
    
    public static string PreviewControl_ContextMenu_NewPictureQuote
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_ContextMenu_NewPictureQuote", resourceCulture);
      }
    }
    
    public static string PreviewControl_ContextMenu_NewQuote
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_ContextMenu_NewQuote", resourceCulture);
      }
    }
    
    public static string PreviewControl_ContextMenu_NewTask
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_ContextMenu_NewTask", resourceCulture);
      }
    }
    
    public static string PreviewControl_ContextMenu_Show
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_ContextMenu_Show", resourceCulture);
      }
    }
    
    public static string PreviewControl_CopyToProject
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_CopyToProject", resourceCulture);
      }
    }
    
    public static string PreviewControl_CreateStickyNote
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_CreateStickyNote", resourceCulture);
      }
    }
    
    public static string PreviewControl_DrawAnnotations
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_DrawAnnotations", resourceCulture);
      }
    }
    
    public static string PreviewControl_Export
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_Export", resourceCulture);
      }
    }
    
    public static string PreviewControl_FitHeight
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_FitHeight", resourceCulture);
      }
    }
    
    public static string PreviewControl_FitWidth
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_FitWidth", resourceCulture);
      }
    }
    
    public static string PreviewControl_GoToNextAnnotation
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_GoToNextAnnotation", resourceCulture);
      }
    }
    
    public static string PreviewControl_GoToPreviousAnnotation
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_GoToPreviousAnnotation", resourceCulture);
      }
    }
    
    public static string PreviewControl_Highlight
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_Highlight", resourceCulture);
      }
    }
    
    public static string PreviewControl_Import
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_Import", resourceCulture);
      }
    }
    
    public static string PreviewControl_ImportPdfComments
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_ImportPdfComments", resourceCulture);
      }
    }
    
    public static string PreviewControl_MoreMenu
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_MoreMenu", resourceCulture);
      }
    }
    
    public static string PreviewControl_MoveToProject
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_MoveToProject", resourceCulture);
      }
    }
    
    public static string PreviewControl_NewAiSummary
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_NewAiSummary", resourceCulture);
      }
    }
    
    public static string PreviewControl_NewAiSummary_ToolTipText
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_NewAiSummary_ToolTipText", resourceCulture);
      }
    }
    
    public static string PreviewControl_NewComment
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_NewComment", resourceCulture);
      }
    }
    
    public static string PreviewControl_NewComment_ToolTipText
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_NewComment_ToolTipText", resourceCulture);
      }
    }
    
    public static string PreviewControl_NewKeywords
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_NewKeywords", resourceCulture);
      }
    }
    
    public static string PreviewControl_NewPictureQuotation
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_NewPictureQuotation", resourceCulture);
      }
    }
    
    public static string PreviewControl_NewPictureQuotation_ToolTipText
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_NewPictureQuotation_ToolTipText", resourceCulture);
      }
    }
    
    public static string PreviewControl_NewQuotationDirect
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_NewQuotationDirect", resourceCulture);
      }
    }
    
    public static string PreviewControl_NewQuotationDirect_ToolTipText
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_NewQuotationDirect_ToolTipText", resourceCulture);
      }
    }
    
    public static string PreviewControl_NewQuotationIndirect
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_NewQuotationIndirect", resourceCulture);
      }
    }
    
    public static string PreviewControl_NewQuotationIndirect_ToolTipText
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_NewQuotationIndirect_ToolTipText", resourceCulture);
      }
    }
    
    public static string PreviewControl_NewSummary
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_NewSummary", resourceCulture);
      }
    }
    
    public static string PreviewControl_NewSummary_ToolTipText
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_NewSummary_ToolTipText", resourceCulture);
      }
    }
    
    public static string PreviewControl_NewSummary_ToolTipText1
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_NewSummary_ToolTipText1", resourceCulture);
      }
    }
    
    public static string PreviewControl_Open
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_Open", resourceCulture);
      }
    }
    
    public static string PreviewControl_PageSetup
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_PageSetup", resourceCulture);
      }
    }
    
    public static string PreviewControl_Pan
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_Pan", resourceCulture);
      }
    }
    
    public static string PreviewControl_PdfContextMenu_Quote
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_PdfContextMenu_Quote", resourceCulture);
      }
    }
    
    public static string PreviewControl_PdfContextMenu_QuoteAbstract
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_PdfContextMenu_QuoteAbstract", resourceCulture);
      }
    }
    
    public static string PreviewControl_PdfContextMenu_QuoteTableOfContents
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_PdfContextMenu_QuoteTableOfContents", resourceCulture);
      }
    }
    
    public static string PreviewControl_Print
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_Print", resourceCulture);
      }
    }
    
    public static string PreviewControl_PrintPreview
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_PrintPreview", resourceCulture);
      }
    }
    
    public static string PreviewControl_Properties
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_Properties", resourceCulture);
      }
    }
    
    public static string PreviewControl_QuoteAbstract
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_QuoteAbstract", resourceCulture);
      }
    }
    
    public static string PreviewControl_QuoteTableOfContents
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_QuoteTableOfContents", resourceCulture);
      }
    }
    
    public static string PreviewControl_RectangularTextSelection
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_RectangularTextSelection", resourceCulture);
      }
    }
    
    public static string PreviewControl_RedMarkerTool
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_RedMarkerTool", resourceCulture);
      }
    }
    
    public static string PreviewControl_RedMarkerTool_ToolTipText
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_RedMarkerTool_ToolTipText", resourceCulture);
      }
    }
    
    public static string PreviewControl_Refresh
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_Refresh", resourceCulture);
      }
    }
    
    public static string PreviewControl_SaveAs
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_SaveAs", resourceCulture);
      }
    }
    
    public static string PreviewControl_SaveCopyAs
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_SaveCopyAs", resourceCulture);
      }
    }
    
    public static string PreviewControl_ScreenshotTool
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_ScreenshotTool", resourceCulture);
      }
    }
    
    public static string PreviewControl_ScreenshotTool_ToolTipText
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_ScreenshotTool_ToolTipText", resourceCulture);
      }
    }
    
    public static string PreviewControl_ScriptErrorsSuppressed
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_ScriptErrorsSuppressed", resourceCulture);
      }
    }
    
    public static string PreviewControl_SearchBibliography
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_SearchBibliography", resourceCulture);
      }
    }
    
    public static string PreviewControl_ShowFullScreen
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_ShowFullScreen", resourceCulture);
      }
    }
    
    public static string PreviewControl_ShowFullScreenReferenceInPrimaryMainForm
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_ShowFullScreenReferenceInPrimaryMainForm", resourceCulture);
      }
    }
    
    public static string PreviewControl_SkipPreviewEntryPage
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_SkipPreviewEntryPage", resourceCulture);
      }
    }
    
    public static string PreviewControl_Stop
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_Stop", resourceCulture);
      }
    }
    
    public static string PreviewControl_StructuredSelection
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_StructuredSelection", resourceCulture);
      }
    }
    
    public static string PreviewControl_StructuredSelection_ToolTipText
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_StructuredSelection_ToolTipText", resourceCulture);
      }
    }
    
    public static string PreviewControl_StructuredTextSelection
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_StructuredTextSelection", resourceCulture);
      }
    }
    
    public static string PreviewControl_TaskMenu
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_TaskMenu", resourceCulture);
      }
    }
    
    public static string PreviewControl_TaskMenu_ToolTipText
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_TaskMenu_ToolTipText", resourceCulture);
      }
    }
    
    public static string PreviewControl_TextSelectionRectangleTool
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_TextSelectionRectangleTool", resourceCulture);
      }
    }
    
    public static string PreviewControl_TextSelectionTool
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_TextSelectionTool", resourceCulture);
      }
    }
    
    public static string PreviewControl_TextSelectionTool_ToolTipText
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_TextSelectionTool_ToolTipText", resourceCulture);
      }
    }
    
    public static string PreviewControl_YellowMarkerTool
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_YellowMarkerTool", resourceCulture);
      }
    }
    
    public static string PreviewControl_YellowMarkerTool_ToolTipText
    {
      get
      {
        return ResourceManager.GetString("PreviewControl_YellowMarkerTool_ToolTipText", resourceCulture);
      }
    }
    
    public static string PreviewLocation
    {
      get
      {
        return ResourceManager.GetString("PreviewLocation", resourceCulture);
      }
    }
    
    public static string Print
    {
      get
      {
        return ResourceManager.GetString("Print", resourceCulture);
      }
    }
    
    public static string PrintForm_Export
    {
      get
      {
        return ResourceManager.GetString("PrintForm_Export", resourceCulture);
      }
    }
    
    public static string PrintForm_InsertDate
    {
      get
      {
        return ResourceManager.GetString("PrintForm_InsertDate", resourceCulture);
      }
    }
    
    public static string PrintForm_InsertPageBreak
    {
      get
      {
        return ResourceManager.GetString("PrintForm_InsertPageBreak", resourceCulture);
      }
    }
    
    public static string PrintForm_InsertPageNumber
    {
      get
      {
        return ResourceManager.GetString("PrintForm_InsertPageNumber", resourceCulture);
      }
    }
    
    public static string PrintForm_InsertTime
    {
      get
      {
        return ResourceManager.GetString("PrintForm_InsertTime", resourceCulture);
      }
    }
    
    public static string PrintForm_PageMargins
    {
      get
      {
        return ResourceManager.GetString("PrintForm_PageMargins", resourceCulture);
      }
    }
    
    public static string PrintForm_PageMargins_ToolbarInstance
    {
      get
      {
        return ResourceManager.GetString("PrintForm_PageMargins_ToolbarInstance", resourceCulture);
      }
    }
    
    public static string PrintForm_PageSetup
    {
      get
      {
        return ResourceManager.GetString("PrintForm_PageSetup", resourceCulture);
      }
    }
    
    public static string PrintForm_ShowZoomWindow100
    {
      get
      {
        return ResourceManager.GetString("PrintForm_ShowZoomWindow100", resourceCulture);
      }
    }
    
    public static string PrintForm_ShowZoomWindow150
    {
      get
      {
        return ResourceManager.GetString("PrintForm_ShowZoomWindow150", resourceCulture);
      }
    }
    
    public static string PrintForm_ShowZoomWindow200
    {
      get
      {
        return ResourceManager.GetString("PrintForm_ShowZoomWindow200", resourceCulture);
      }
    }
    
    public static string PrintForm_ShowZoomWindow25
    {
      get
      {
        return ResourceManager.GetString("PrintForm_ShowZoomWindow25", resourceCulture);
      }
    }
    
    public static string PrintForm_ShowZoomWindow300
    {
      get
      {
        return ResourceManager.GetString("PrintForm_ShowZoomWindow300", resourceCulture);
      }
    }
    
    public static string PrintForm_ShowZoomWindow50
    {
      get
      {
        return ResourceManager.GetString("PrintForm_ShowZoomWindow50", resourceCulture);
      }
    }
    
    public static string PrintForm_ShowZoomWindow75
    {
      get
      {
        return ResourceManager.GetString("PrintForm_ShowZoomWindow75", resourceCulture);
      }
    }
    
    public static string PrintForm_ViewCloseHeaderFooterToolbar
    {
      get
      {
        return ResourceManager.GetString("PrintForm_ViewCloseHeaderFooterToolbar", resourceCulture);
      }
    }
    
    public static string PrintForm_ViewHeadersAndFooters
    {
      get
      {
        return ResourceManager.GetString("PrintForm_ViewHeadersAndFooters", resourceCulture);
      }
    }
    
    public static string PrintForm_ViewSwitchBetweenHeaderAndFooter
    {
      get
      {
        return ResourceManager.GetString("PrintForm_ViewSwitchBetweenHeaderAndFooter", resourceCulture);
      }
    }
    
    public static string ProjectMruListEmpty
    {
      get
      {
        return ResourceManager.GetString("ProjectMruListEmpty", resourceCulture);
      }
    }
    
    public static string ProjectPropertiesDialog_ProcessVariables
    {
      get
      {
        return ResourceManager.GetString("ProjectPropertiesDialog_ProcessVariables", resourceCulture);
      }
    }
    
    public static string ProjectPropertiesDialog_SyncFolderVariables
    {
      get
      {
        return ResourceManager.GetString("ProjectPropertiesDialog_SyncFolderVariables", resourceCulture);
      }
    }
    
    public static string ProjectPropertiesDialog_Variables
    {
      get
      {
        return ResourceManager.GetString("ProjectPropertiesDialog_Variables", resourceCulture);
      }
    }
    
    public static string ProjectSettings_ToolTipTextFormatted
    {
      get
      {
        return ResourceManager.GetString("ProjectSettings_ToolTipTextFormatted", resourceCulture);
      }
    }
    
    public static string ProjectSettings_ToolTipTitle
    {
      get
      {
        return ResourceManager.GetString("ProjectSettings_ToolTipTitle", resourceCulture);
      }
    }
    
    public static string PromoteCategory
    {
      get
      {
        return ResourceManager.GetString("PromoteCategory", resourceCulture);
      }
    }
    
    public static string ProofingTools
    {
      get
      {
        return ResourceManager.GetString("ProofingTools", resourceCulture);
      }
    }
    
    public static string ProofingToolsDialog_AddLanguage
    {
      get
      {
        return ResourceManager.GetString("ProofingToolsDialog_AddLanguage", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_ArrangeByCategories
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_ArrangeByCategories", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_ArrangeByCoreStatement
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_ArrangeByCoreStatement", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_ArrangeByKeywords
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_ArrangeByKeywords", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_ArrangeByShortTitles
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_ArrangeByShortTitles", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_ArrangeByTitles
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_ArrangeByTitles", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_KnowledgeItemAssignCategories
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_KnowledgeItemAssignCategories", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_KnowledgeItemAssignKeywords
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_KnowledgeItemAssignKeywords", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_KnowledgeItemCopy
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_KnowledgeItemCopy", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_KnowledgeItemFilterText
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_KnowledgeItemFilterText", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_KnowledgeItemIncludeCoreStatement
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_KnowledgeItemIncludeCoreStatement", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_KnowledgeItemInsert
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_KnowledgeItemInsert", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_KnowledgeItemInsertAsFootnote
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_KnowledgeItemInsertAsFootnote", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_KnowledgeItemInsertMenu
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_KnowledgeItemInsertMenu", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_KnowledgeItemInsertPlaceholderOnly
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_KnowledgeItemInsertPlaceholderOnly", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_KnowledgeItemMenu
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_KnowledgeItemMenu", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_Placeholder
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_Placeholder", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_PlaceholderApplyKeywords
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_PlaceholderApplyKeywords", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_PlaceholderAssignCategories
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_PlaceholderAssignCategories", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_PlaceholderCopy
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_PlaceholderCopy", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_PlaceholderFilterText
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_PlaceholderFilterText", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_PlaceholderInsert
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_PlaceholderInsert", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_PlaceholderInsertAsFootnote
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_PlaceholderInsertAsFootnote", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_PlaceholderInsertMenu
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_PlaceholderInsertMenu", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_PlaceholderMenu
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_PlaceholderMenu", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_Restore
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_Restore", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_ShowKnowledgeItem
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_ShowKnowledgeItem", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_ShowOptions
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_ShowOptions", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_ShowQuotationReference
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_ShowQuotationReference", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_ShowReference
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_ShowReference", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_Small
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_Small", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_Topmost_Instance
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_Topmost_Instance", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_ViewKeepWindowInForeground
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_ViewKeepWindowInForeground", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_ViewMiniaturize
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_ViewMiniaturize", resourceCulture);
      }
    }
    
    public static string PublicationAssistant_ViewPreviewPanel
    {
      get
      {
        return ResourceManager.GetString("PublicationAssistant_ViewPreviewPanel", resourceCulture);
      }
    }
    
    public static string PublisherForm_DeletePublisher
    {
      get
      {
        return ResourceManager.GetString("PublisherForm_DeletePublisher", resourceCulture);
      }
    }
    
    public static string PublisherList_ApplyRelatedReferencesAsSelection
    {
      get
      {
        return ResourceManager.GetString("PublisherList_ApplyRelatedReferencesAsSelection", resourceCulture);
      }
    }
  }
}
