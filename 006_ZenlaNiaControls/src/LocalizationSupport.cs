/*
 * Sets the display text of WinForms controls and the captions of Infragistics toolbar tools from
 * localized resources, either for the default culture or for a given one. For a fixed set of
 * common control names shared across forms, control texts come from the ControlTexts resource
 * class; every other control is looked up through Localization.GetControlText under the parent
 * control's runtime type name and the control's Name. Toolbar captions come from
 * Localization.GetToolCaption, by tool key alone for a fixed list of shared keys and otherwise by
 * parent type name plus key, while a few keys are skipped or blanked. The class holds no state, so
 * calls need no particular order and a repeated call simply writes the texts again.
 */
using System.Globalization;
using System.Windows.Forms;
using ZenlaNia.Resources;
using Infragistics.Win.UltraWinToolbars;

namespace ZenlaNia.Controls;

/// <summary>
/// Each method walks the items it is given once and writes text in place. It reads only each item's
/// Name or Key, plus the runtime type name of parentControl, to choose where the text comes from.
/// </summary>
public static class LocalizationSupport
{
    /// <summary>Localizes a control. IMPORTANT: The Control's Name property must equal the Control's Key within the controls resx file. The Control's text must be defined for the default culture.</summary>		  
    public static void LocalizeControls(Control parentControl, params Control[] controls)
        => LocalizeControls(parentControl, null, controls);

    /// <summary>Localizes a control. IMPORTANT: The Control's Name property must equal the Control's Key within the controls resx file. The Control's text must be defined for the default culture.</summary>		  
    public static void LocalizeControls(Control parentControl, CultureInfo culture, params Control[] controls)
    {
        // Only the controls passed in are handled, not their child controls, so nested controls
        // must be listed themselves. An empty array changes nothing. parentControl is read only in
        // the default branch, so it is dereferenced only when some control falls through to it.
        foreach(Control control in controls)
        {
            // Matching on Name is exact and case-sensitive, so renaming a control moves it out of
            // its shared case and into the per-form lookup in the default branch. In the shared
            // cases, a null culture reads the ControlTexts property directly, and any other
            // culture asks ControlTexts.ResourceManager for the same key in that culture. These
            // cases assign whatever the lookup returns, without the emptiness check the default
            // branch applies.
            switch(control.Name)
            {
                // For the button cases the resource key is the capitalised control name, e.g.
                // addButton reads AddButton. Cases such as editLabel use a key spelled exactly
                // like the name.
                case "addButton":
                    control.Text = culture == null ? ControlTexts.AddButton : ControlTexts.ResourceManager.GetString("AddButton", culture);
                    break;
                case "backButton":
                    control.Text = culture == null ? ControlTexts.BackButton : ControlTexts.ResourceManager.GetString("BackButton", culture);
                    break;
                case "browseButton":
                    control.Text = culture == null ? ControlTexts.BrowseButton : ControlTexts.ResourceManager.GetString("BrowseButton", culture);
                    break;
                case "cancelButton":
                    control.Text = culture == null ? ControlTexts.CancelButton : ControlTexts.ResourceManager.GetString("CancelButton", culture);
                    break;
                // A control named cancelledButton gets the same CancelButton string as
                // cancelButton.
                case "cancelledButton":
                    control.Text = culture == null ? ControlTexts.CancelButton : ControlTexts.ResourceManager.GetString("CancelButton", culture);
                    break;
                case "closeButton":
                    control.Text = culture == null ? ControlTexts.CloseButton : ControlTexts.ResourceManager.GetString("CloseButton", culture);
                    break;
                case "editLabel":
                    control.Text = culture == null ? ControlTexts.editLabel : ControlTexts.ResourceManager.GetString("editLabel", culture);
                    break;
                case "editEquivalentCharactersLabel":
                    control.Text = culture == null ? ControlTexts.editEquivalentCharactersLabel : ControlTexts.ResourceManager.GetString("editEquivalentCharactersLabel", culture);
                    break;


                // importButton, issnLabel, nameLabel, okButton and notesLabel read keys spelled
                // exactly as their control names, unlike the capitalised keys of the surrounding
                // button cases.
                case "importButton":
                    control.Text = culture == null ? ControlTexts.importButton : ControlTexts.ResourceManager.GetString("importButton", culture);
                    break;
                case "issnLabel":
                    control.Text = culture == null ? ControlTexts.issnLabel : ControlTexts.ResourceManager.GetString("issnLabel", culture);
                    break;
                case "nameLabel":
                    control.Text = culture == null ? ControlTexts.nameLabel : ControlTexts.ResourceManager.GetString("nameLabel", culture);
                    break;
                case "okButton":
                    control.Text = culture == null ? ControlTexts.okButton : ControlTexts.ResourceManager.GetString("okButton", culture);
                    break;
                case "nextButton":
                    // nextButton reads the capitalised NextButton key even though it sits among
                    // lower-case keys; the order of cases has no effect on matching.
                    control.Text = culture == null ? ControlTexts.NextButton : ControlTexts.ResourceManager.GetString("NextButton", culture);
                    break;
                case "notesLabel":
                    control.Text = culture == null ? ControlTexts.notesLabel : ControlTexts.ResourceManager.GetString("notesLabel", culture);
                    break;
                // prefixLabel and suffixLabel always read the ControlTexts property and ignore the
                // culture argument, so passing a culture does not change their text.
                case "prefixLabel":
                    control.Text = ControlTexts.prefixLabel;
                    break;
                case "suffixLabel":
                    control.Text = ControlTexts.suffixLabel;
                    break;
                case "removeButton":
                    control.Text = culture == null ? ControlTexts.RemoveButton : ControlTexts.ResourceManager.GetString("RemoveButton", culture);
                    break;
                case "saveAndCloseButton":
                    control.Text = culture == null ? ControlTexts.SaveAndCloseButton : ControlTexts.ResourceManager.GetString("SaveAndCloseButton", culture);
                    break;
                // Any other name is treated as form-specific and looked up under the parent's
                // runtime type name. A subclass of a form therefore looks under its own type name,
                // not under the name of its base form.
                default:
                    // The culture argument is passed on unchanged, including null, so the per-form
                    // lookup receives the same culture choice as the shared cases.
                    var ct = Localization.GetControlText(parentControl.GetType().Name, control.Name, culture);
                    // A null or empty result leaves the control's current Text unchanged; e.g. a
                    // control with no entry for this form keeps the text it already shows.
                    if(!string.IsNullOrEmpty(ct))
                        control.Text = ct;
                    break;
            }
        }
    }

    /// <summary>Localizes a Toolbar. IMPORTANT: The Tool's Key property must match the Control's Key within the controls resx file. The Tool's caption must be defined for the default culture.</summary>		  
    public static void LocalizeToolbar(Control parentControl, ToolbarsManager toolbarsManager)
       => LocalizeToolbar(parentControl, toolbarsManager, null);

    /// <summary>Localizes a Toolbar. IMPORTANT: The Tool's Key property must match the Control's Key within the controls resx file. The Tool's caption must be defined for the default culture.</summary>		  
    public static void LocalizeToolbar(Control parentControl, ToolbarsManager toolbarsManager, CultureInfo culture = null)
    {
        // The manager's Tools collection is walked once. Captions are written through SharedProps,
        // which holds the properties shared by a tool's instances, so each placement of a tool key
        // gets the same caption.
        foreach(ToolBase tool in toolbarsManager.Tools)
        {
            // Assigned on every path that reaches the caption update at the end of the loop; the
            // skip and blank cases leave the iteration with continue before it would be read.
            string text;

            // Matching on Key is exact and case-sensitive. The cases split tools into three
            // groups: left alone, blanked, and looked up, where a lookup is either shared or per
            // form.
            switch(tool.Key)
            {
                // These keys keep whatever caption they already have, because continue skips both
                // the lookup and the assignment.
                case "CaptionEditorContextMenu":
                case "ShowTeXPublicationFormWithItemFromMruList":
                case "ContextMenu":
                case "MainTextEditorContextMenu":
                case "WindowList":
                case "ColumnsMenu":
                case "StandardContextMenu":
                    continue;
                // UpdateSpringLabel always ends with an empty caption, whatever text it had
                // before, and no resource lookup is made for it.
                case "UpdateSpringLabel":
                    tool.SharedProps.Caption = string.Empty;
                    continue;
                // Keys in this list are shared tools whose caption is resolved by key alone, so a
                // key gets the same caption on every form. Adding a key here moves its lookup from
                // per-form to shared; removing one sends it to the per-form lookup in the default
                // branch.
                case "ApplyFilter":
                case "AssignedReferencesMenu":
                case "BatchAddTask":
                case "BatchAddPrivateCollectionLocation":
                case "BatchApplyGroups":
                case "BatchApplyKeywords":
                case "BatchAssignCategories":
                case "BatchModifyMenu":
                case "BatchRemoveCategories":
                case "BatchRemoveGroups":
                case "BatchRemoveKeywords":
                case "CategoriesExportMenu":
                case "CategoriesImportMenu":
                case "Categories_ImportFromGarvetroProject":
                case "ChangeProjectColor":
                case "CiteMenu":
                case "CitationMenu":
                case "CitationPlaceholderMenu":
                case "ClearFilter":
                case "Close":
                case "CollapseAll":
                case "CollapseAllCategories":
                case "Copy":
                case "CopyPlaceholder":
                case "CopyPlaceholderParametrized":
                case "CopyWithOptions":
                case "CreateBibliography":
                case "CustomizeSavedExportDataExchangeProperties":
                case "CustomizeSavedOnlineImportDataExchangeProperties":
                case "Cut":
                case "Delete":
                case "DeleteCategory":
                case "DeleteReference":
                case "DemoteCategory":
                case "DeselectAll":
                case "EditCitationStyles":
                case "EditFind":
                case "EditItem":
                case "EditItemInWindow":
                case "EditMenu":
                case "EditPlaceholder":
                case "EditPlaceholderCopy":
                case "EditPlaceholderCopyParametrized":
                case "EditPlaceholderInsert":
                case "EditPlaceholderInsertAsFootnote":
                case "EditReplace":
                case "EditRtf":
                case "ExpandAll":
                case "ExpandAllCategories":
                case "ExportReferences":
                case "ExportReferencesMenu":
                case "ExportToConceptDraw":
                case "ExportToFreeMind":
                case "ExportToMindManager":
                case "ExportToWord":
                case "ExportToWriter":
                case "FileCancel":
                case "FileMenu":
                case "FilterBySelectedReferences":
                case "FormatAllCaps":
                case "FormatBold":
                case "FormatBullets":
                case "FormatBulletsAndNumbering":
                case "FormatChangeTextCase":
                case "FormatChangeTextCaseInitialUppercase":
                case "FormatChangeTextCaseLowercase":
                case "FormatChangeTextCaseUppercase":
                case "FormatCharacter":
                case "FormatDoubleUnderline":
                case "FormatFontName":
                case "FormatFontSize":
                case "FormatHidden":
                case "FormatIndentDecreaseLevel":
                case "FormatIndentIncreaseLevel":
                case "FormatItalic":
                case "FormatMenu":
                case "FormatNumbering":
                case "FormatParagraph":
                case "FormatParagraphAlignmentCenter":
                case "FormatParagraphAlignmentJustify":
                case "FormatParagraphAlignmentLeft":
                case "FormatParagraphAlignmentRight":
                case "FormatParagraphFlow":
                case "FormatParagraphFlowDefault":
                case "FormatParagraphFlowLeftToRight":
                case "FormatParagraphFlowRightToLeft":
                case "FormatRemoveReturnsAndTabs":
                case "FormatResetAll":
                case "FormatSmallCaps":
                case "FormatSubscript":
                case "FormatSuperscript":
                case "FormatTabStop":
                case "FormatTextColor":
                case "FormatTextColorBlack":
                case "FormatTextColorBlue":
                case "FormatTextColorDarkBlue":
                case "FormatTextColorDarkRed":
                case "FormatTextColorGreen":
                case "FormatTextColorLightBlue":
                case "FormatTextColorLightGreen":
                case "FormatTextColorOrange":
                case "FormatTextColorPurple":
                case "FormatTextColorRed":
                case "FormatTextColorYellow":
                case "FormatUnderline":
                case "GoToSourceEntityLink":
                case "GoToTargetEntityLink":
                case "HelpCitationStyleEditorManual":
                case "HelpGarvetroForum_Short":
                case "HelpGarvetroManual":
                case "HelpGarvetroManual_Short":
                case "HelpGarvetroOnline":
                case "HelpGarvetroOnlineFAQ":
                case "HelpGarvetroOnlineFAQ_Short":
                case "HelpGarvetroOnlineSupport":
                case "HelpInfo":
                case "Feedback":
                case "HelpAccount":
                case "HelpLiveUpdate":
                case "HelpSetupChange":
                case "HelpSetupRepair":
                case "HelpSetupUSBInstallation":
                case "HelpMenu":
                case "HideReferenceEditorFilterTabs":
                case "HideReferenceEditorCategories":
                case "HideReferenceEditorKeywords":
                case "Import":
                case "ImportFromGarvetroProject":
                case "ImportFromConceptDraw":
                case "ImportFromFreeMind":
                case "ImportFromMindManager":
                case "ImportFromWordDocument":
                case "ImportFromWriter":
                case "InsertInPrintPlaceholder":
                case "InsertMenu":
                case "InsertPlaceholder":
                case "InsertPlaceholderAsFootnote":
                case "InsertTodaysDate":
                case "Label1Menu":
                case "Label2Menu":
                case "ListsMenu":
                case "Merge":
                case "Merge_ToolbarInstance":
                case "MergeCategories":
                case "MergeKeywords":
                case "MoveCategoryDown":
                case "MoveCategoryUp":
                case "MoveDown":
                case "MoveUp":
                case "New":
                case "NewLocationLocalFileUri":
                case "NewLocationLocalFileUri_Menu":
                case "NewLocationLocalFolderUri":
                case "NewLocationRemoteUri":
                case "NewCategory":
                case "NewSubcategory":
                case "NewQuotationDirect":
                case "NewQuotationFile":
                case "NewQuotationIndirect":
                case "NewQuotationSummary":
                case "NewQuotationComment":
                case "NewQuotationMenu":
                case "NewThoughtText":
                case "NewThoughtFile":
                case "NoSpellCheckForSelection":
                case "Open":
                case "OpenAssignedReference":
                case "OpenAssignedReferenceInNewWindow":
                case "Paste":
                case "PasteRtf":
                case "PasteText":
                case "Print":
                case "PreviewLocation":
                case "QuickSearch":
                case "QuickSearchMenu":
                case "PromoteCategory":
                case "ProofingTools":
                case "RatingFiveStars":
                case "RatingFourStars":
                case "RatingOneStar":
                case "RatingThreeStars":
                case "RatingTwoStars":
                case "Redo":
                case "ReferencesDuplicatesMenu":
                case "ReferencesExportToCalc":
                case "ReferencesExportToExcel":
                case "ReferencesMenu":
                case "ReferencesSortMenu":
                case "RefreshSortOrder":
                case "Remove":
                case "RemoveAllLabels1":
                case "RemoveAllLabels2":
                case "RemoveLabel1":
                case "RemoveLabel2":
                case "RemoveSelectedReferencesFromFilter":
                case "RenameCategory":
                case "ResourceName":
                case "Save":
                case "SaveAs":
                case "Search":
                case "SuggestRelatedArticlesUsingAI":
                case "SearchOnline":
                case "SelectAll":
                case "SelectUnused":
                case "SetColorSchemeBlue":
                case "SetColorSchemeBrown":
                case "SetColorSchemeGreen":
                case "SetColorSchemeGray":
                case "SetColorSchemeRed":
                case "SetColorSchemeYellow":
                case "SetDateTimeFormat":
                case "SetLabel1":
                case "SetLabel2":
                case "ShowCategoryList":
                case "ShowCitationStyleList":
                case "ShowClassification":
                case "ShowFieldEditorDialog":
                case "ShowHideReferenceEditorFilterTabs":
                case "ShowHideReferenceEditorCategories":
                case "ShowHideReferenceEditorKeywords":
                case "ShowImportExportOptionsDialog":
                case "ShowGroupList":
                case "ShowKeywordList":
                case "ShowLibraryList":
                case "ShowOptions":
                case "ShowPeriodicalList":
                case "ShowPersonList":
                case "ShowPropertyEditor":
                case "ShowPublicationAssistant":
                case "ShowPublisherList":
                case "ShowReferenceEditorFilterTabs":
                case "ShowReferenceEditorCategories":
                case "ShowReferenceEditorKeywords":
                case "ShowReferenceNavigationListWithFullTitle":
                case "ShowReferenceNavigationListWithShortTitle":
                case "ShowReferenceTable":
                case "ShowSeriesTitleList":
                case "ShowTeXPublicationForm":
                case "ShowTeXPublicationFormWithFileSelector":
                case "ShowZoomWindow":
                case "SortAllReferencePublishersAlphabetically":
                case "SortAsc":
                case "SortDesc":
                case "SortReferencesAscending":
                case "SortReferencesByLocation":
                case "SortReferencesByPrivateCollectionItem":
                case "SortReferencesByYearAscending":
                case "SortReferencesByYearDescending":
                case "SortReferencesCustom":
                case "SortReferencesDescending":
                case "SpecialChars":
                case "SpecialCharsBrackets":
                case "SpecialCharsBracketsWithEllipsis":
                case "SpecialCharsCharMap":
                case "SpecialCharsConvertTextToUnicodeCharacter":
                case "SpecialCharsDash":
                case "SpecialCharsEllipsis":
                case "SpecialCharsGuillemets":
                case "SpecialCharsGuillemetsGerman":
                case "SpecialCharsGuillemetsSingle":
                case "SpecialCharsGuillemetsSingleGerman":
                case "SpecialCharsHalf":
                case "SpecialCharsLowerUpperQuotes":
                case "SpecialCharsLowerUpperQuotesSingle":
                case "SpecialCharsNonBreakingHyphen":
                case "SpecialCharsNonBreakingSpace":
                case "SpecialCharsOneQuarter":
                case "SpecialCharsOneThird":
                case "SpecialCharsParentheses":
                case "SpecialCharsParenthesesWithEllipsis":
                case "SpecialCharsSoftHyphen":
                case "SpecialCharsUpperQuotes":
                case "SpecialCharsUpperQuotesSingle":
                case "SpecialCharsZeroWidthBreakOpportunity":
                case "SpellCheckMenu":
                case "SpellSuggestions2Menu":
                case "TableDeleteColumn":
                case "TableDeleteMenu":
                case "TableDeleteRow":
                case "TableDeleteTable":
                case "TableGridLines":
                case "TableInsertColumnToTheLeft":
                case "TableInsertColumnToTheRight":
                case "TableInsertMenu":
                case "TableInsertRowAbove":
                case "TableInsertRowBelow":
                case "TableInsertTable":
                case "TableMenu":
                case "TableMergeCells":
                case "TableProperties":
                case "TableSelectColumn":
                case "TableSelectMenu":
                case "TableSelectRow":
                case "TableSelectTable":
                case "TableSplitAbove":
                case "TableSplitBelow":
                case "TableSplitCells":
                case "TableSplitMenu":
                case "ToolsLanguageMenu":
                case "ToolsMenu":
                case "Undo":
                case "Unrated":
                case "View":
                case "ViewAllDetails":
                case "ViewColumns":
                case "ViewDetails":
                case "ViewGroups":
                case "ViewMenu":
                case "ViewNoDetails":
                case "ViewRuler":
                case "ViewRefresh":
                case "ViewShowHiddenText":
                case "ViewShowParagraphMarker":
                case "WindowCharmap":
                case "WindowHideHelp":
                case "WindowMenu":
                case "WindowShowStartForm":
                    // Shared lookup: only the tool key and the culture are passed, and
                    // parentControl is not consulted.
                    text = Localization.GetToolCaption(tool.Key, culture);
                    break;
                default:
                    // Unlisted keys are looked up per form, under the runtime type name of
                    // parentControl and the tool key. For example, a tool keyed Export on two
                    // different forms can carry two different captions.
                    text = Localization.GetToolCaption(parentControl.GetType().Name, tool.Key, culture);
                    break;
            }

            // Only a non-empty result replaces the caption, so a missing resource keeps the
            // caption the tool already has rather than blanking it.
            if(!string.IsNullOrEmpty(text))
                tool.SharedProps.Caption = text;
        }
    }
}
