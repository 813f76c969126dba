/*
 * Supplies localized interface text for dialogs, forms and editors as read-only static string
 * properties, so callers read a property instead of passing a key around. Each getter passes one
 * string key and the shared resourceCulture value to ResourceManager.GetString and returns what
 * that call gives back. Nothing is cached in the properties themselves, so every read repeats the
 * lookup. Any change to resourceCulture before a read therefore affects the text returned by that
 * read and by all later ones. Properties are grouped by a prefix naming the screen or control,
 * such as BibliographyGroupingEditor, BibTeXExportForm or CitationStyleFavoriteDialog, followed by
 * the part of that screen.
 */
namespace ZenlaNia.Resources
{
  public partial class ControlTexts
  {
    #region Properties

    /// <summary>
    /// The key is a string literal written out to match the property name. Renaming the property
    /// leaves the lookup unchanged, but editing the literal changes which resource entry is read.
    /// Because the getter is expression-bodied, the call runs on each get, with resourceCulture
    /// read at that moment rather than when the class was loaded.
    /// </summary>
    public static string BibliographyGroupingEditor_CreatedByAll_None => ResourceManager.GetString("BibliographyGroupingEditor_CreatedByAll_None", resourceCulture);

    /// <summary>
    /// The nine CustomField properties differ only in the digit from 1 to 9. That digit appears in
    /// both the property name and the key, so each property reads its own entry, for example
    /// CustomField3 reads "BibliographyGroupingEditor_CustomField3All_None".
    /// </summary>
    public static string BibliographyGroupingEditor_CustomField1All_None => ResourceManager.GetString("BibliographyGroupingEditor_CustomField1All_None", resourceCulture);

    public static string BibliographyGroupingEditor_CustomField2All_None => ResourceManager.GetString("BibliographyGroupingEditor_CustomField2All_None", resourceCulture);

    public static string BibliographyGroupingEditor_CustomField3All_None => ResourceManager.GetString("BibliographyGroupingEditor_CustomField3All_None", resourceCulture);

    public static string BibliographyGroupingEditor_CustomField4All_None => ResourceManager.GetString("BibliographyGroupingEditor_CustomField4All_None", resourceCulture);

    public static string BibliographyGroupingEditor_CustomField5All_None => ResourceManager.GetString("BibliographyGroupingEditor_CustomField5All_None", resourceCulture);

    public static string BibliographyGroupingEditor_CustomField6All_None => ResourceManager.GetString("BibliographyGroupingEditor_CustomField6All_None", resourceCulture);

    public static string BibliographyGroupingEditor_CustomField7All_None => ResourceManager.GetString("BibliographyGroupingEditor_CustomField7All_None", resourceCulture);

    public static string BibliographyGroupingEditor_CustomField8All_None => ResourceManager.GetString("BibliographyGroupingEditor_CustomField8All_None", resourceCulture);

    public static string BibliographyGroupingEditor_CustomField9All_None => ResourceManager.GetString("BibliographyGroupingEditor_CustomField9All_None", resourceCulture);

    /// <summary>
    /// Each remaining BibliographyGroupingEditor key ends in "All_None" except Suppressed, so this
    /// run of names follows one pattern with a single exception.
    /// </summary>
    public static string BibliographyGroupingEditor_GroupAll_None => ResourceManager.GetString("BibliographyGroupingEditor_GroupAll_None", resourceCulture);

    public static string BibliographyGroupingEditor_KeywordAll_None => ResourceManager.GetString("BibliographyGroupingEditor_KeywordAll_None", resourceCulture);

    public static string BibliographyGroupingEditor_ModifiedByAll_None => ResourceManager.GetString("BibliographyGroupingEditor_ModifiedByAll_None", resourceCulture);

    public static string BibliographyGroupingEditor_PeriodicalAll_None => ResourceManager.GetString("BibliographyGroupingEditor_PeriodicalAll_None", resourceCulture);

    public static string BibliographyGroupingEditor_PersonAll_None => ResourceManager.GetString("BibliographyGroupingEditor_PersonAll_None", resourceCulture);

    public static string BibliographyGroupingEditor_PublisherAll_None => ResourceManager.GetString("BibliographyGroupingEditor_PublisherAll_None", resourceCulture);

    public static string BibliographyGroupingEditor_SeriesTitleAll_None => ResourceManager.GetString("BibliographyGroupingEditor_SeriesTitleAll_None", resourceCulture);

    /// <summary>
    /// Among the BibliographyGroupingEditor properties this is the only key without the "All_None"
    /// ending. It still uses the same GetString call with resourceCulture.
    /// </summary>
    public static string BibliographyGroupingEditor_Suppressed => ResourceManager.GetString("BibliographyGroupingEditor_Suppressed", resourceCulture);

    public static string BibliographyGroupingEditor_TaskAll_None => ResourceManager.GetString("BibliographyGroupingEditor_TaskAll_None", resourceCulture);

    public static string BibliographyGroupingEditor_YearResolvedAll_None => ResourceManager.GetString("BibliographyGroupingEditor_YearResolvedAll_None", resourceCulture);

    /// <summary>
    /// The BibliographyGroupingForm properties come in pairs. An "All…" key sits beside a matching
    /// "Single…" key, for example AllKeywords and SingleKeyword, and each member of a pair is
    /// looked up separately.
    /// </summary>
    public static string BibliographyGroupingForm_AllAuthorsOrEditorsOrOrganizations => ResourceManager.GetString("BibliographyGroupingForm_AllAuthorsOrEditorsOrOrganizations", resourceCulture);

    public static string BibliographyGroupingForm_AllCategories => ResourceManager.GetString("BibliographyGroupingForm_AllCategories", resourceCulture);

    public static string BibliographyGroupingForm_AllGroups => ResourceManager.GetString("BibliographyGroupingForm_AllGroups", resourceCulture);

    public static string BibliographyGroupingForm_AllKeywords => ResourceManager.GetString("BibliographyGroupingForm_AllKeywords", resourceCulture);

    public static string BibliographyGroupingForm_AllPeriodicals => ResourceManager.GetString("BibliographyGroupingForm_AllPeriodicals", resourceCulture);

    public static string BibliographyGroupingForm_AllPublishers => ResourceManager.GetString("BibliographyGroupingForm_AllPublishers", resourceCulture);

    public static string BibliographyGroupingForm_AllReferenceProperty => ResourceManager.GetString("BibliographyGroupingForm_AllReferenceProperty", resourceCulture);

    public static string BibliographyGroupingForm_AllReferenceTypes => ResourceManager.GetString("BibliographyGroupingForm_AllReferenceTypes", resourceCulture);

    public static string BibliographyGroupingForm_AllSeriesTitles => ResourceManager.GetString("BibliographyGroupingForm_AllSeriesTitles", resourceCulture);

    public static string BibliographyGroupingForm_AllTasks => ResourceManager.GetString("BibliographyGroupingForm_AllTasks", resourceCulture);

    /// <summary>
    /// Keys from here to suppressCheckBox start with a lowercase letter after the underscore, while
    /// the All… and Single… keys start with a capital. Every literal keeps the exact casing of its
    /// property name.
    /// </summary>
    public static string BibliographyGroupingForm_autoCaption => ResourceManager.GetString("BibliographyGroupingForm_autoCaption", resourceCulture);

    public static string BibliographyGroupingForm_captionLabel => ResourceManager.GetString("BibliographyGroupingForm_captionLabel", resourceCulture);

    public static string BibliographyGroupingForm_contentLabel => ResourceManager.GetString("BibliographyGroupingForm_contentLabel", resourceCulture);

    public static string BibliographyGroupingForm_criteriaLabel => ResourceManager.GetString("BibliographyGroupingForm_criteriaLabel", resourceCulture);

    public static string BibliographyGroupingForm_manualCaption => ResourceManager.GetString("BibliographyGroupingForm_manualCaption", resourceCulture);

    public static string BibliographyGroupingForm_noCaption => ResourceManager.GetString("BibliographyGroupingForm_noCaption", resourceCulture);

    public static string BibliographyGroupingForm_positionLabel => ResourceManager.GetString("BibliographyGroupingForm_positionLabel", resourceCulture);

    /// <summary>
    /// The property name and the key share the spelling "Oganization", so the literal matches the
    /// name exactly as written.
    /// </summary>
    public static string BibliographyGroupingForm_SingleAuthorOrEditorOrOganization => ResourceManager.GetString("BibliographyGroupingForm_SingleAuthorOrEditorOrOganization", resourceCulture);

    public static string BibliographyGroupingForm_SingleCategory => ResourceManager.GetString("BibliographyGroupingForm_SingleCategory", resourceCulture);

    public static string BibliographyGroupingForm_SingleGroup => ResourceManager.GetString("BibliographyGroupingForm_SingleGroup", resourceCulture);

    public static string BibliographyGroupingForm_SingleKeyword => ResourceManager.GetString("BibliographyGroupingForm_SingleKeyword", resourceCulture);

    public static string BibliographyGroupingForm_SinglePeriodical => ResourceManager.GetString("BibliographyGroupingForm_SinglePeriodical", resourceCulture);

    public static string BibliographyGroupingForm_SinglePublisher => ResourceManager.GetString("BibliographyGroupingForm_SinglePublisher", resourceCulture);

    public static string BibliographyGroupingForm_SingleReferenceProperty => ResourceManager.GetString("BibliographyGroupingForm_SingleReferenceProperty", resourceCulture);

    public static string BibliographyGroupingForm_SingleReferenceType => ResourceManager.GetString("BibliographyGroupingForm_SingleReferenceType", resourceCulture);

    /// <summary>
    /// SingleSavedSearch and SingleSavedSearch1 are two separate keys that differ only by the
    /// trailing digit. Reading one property never reads the other's entry.
    /// </summary>
    public static string BibliographyGroupingForm_SingleSavedSearch => ResourceManager.GetString("BibliographyGroupingForm_SingleSavedSearch", resourceCulture);

    public static string BibliographyGroupingForm_SingleSavedSearch1 => ResourceManager.GetString("BibliographyGroupingForm_SingleSavedSearch1", resourceCulture);

    public static string BibliographyGroupingForm_SingleSeriesTitle => ResourceManager.GetString("BibliographyGroupingForm_SingleSeriesTitle", resourceCulture);

    public static string BibliographyGroupingForm_SingleTask => ResourceManager.GetString("BibliographyGroupingForm_SingleTask", resourceCulture);

    public static string BibliographyGroupingForm_sortDirectionLabel => ResourceManager.GetString("BibliographyGroupingForm_sortDirectionLabel", resourceCulture);

    public static string BibliographyGroupingForm_suppressCheckBox => ResourceManager.GetString("BibliographyGroupingForm_suppressCheckBox", resourceCulture);

    /// <summary>
    /// The BibliographyGroupingSetsForm keys are placed after the BibliographyGroupingForm keys and
    /// before the BibTeX keys. That ordering follows from comparing the names without regard to
    /// case, which holds throughout this list.
    /// </summary>
    public static string BibliographyGroupingSetsForm_AddSectionsPlaceholder => ResourceManager.GetString("BibliographyGroupingSetsForm_AddSectionsPlaceholder", resourceCulture);

    public static string BibliographyGroupingSetsForm_groupingSetsLabel => ResourceManager.GetString("BibliographyGroupingSetsForm_groupingSetsLabel", resourceCulture);

    public static string BibliographyGroupingSetsForm_groupingsLabel => ResourceManager.GetString("BibliographyGroupingSetsForm_groupingsLabel", resourceCulture);

    public static string BibliographyGroupingSetsForm_previewButton => ResourceManager.GetString("BibliographyGroupingSetsForm_previewButton", resourceCulture);

    /// <summary>
    /// The BibTeXExportForm keys mostly name a control together with its kind, such as CheckBox,
    /// Label or Button, after the underscore. Each one is looked up the same way as the others.
    /// </summary>
    public static string BibTeXExportForm_customizeCheckBox => ResourceManager.GetString("BibTeXExportForm_customizeCheckBox", resourceCulture);

    public static string BibTeXExportForm_deleteButton => ResourceManager.GetString("BibTeXExportForm_deleteButton", resourceCulture);

    public static string BibTeXExportForm_displayNameLabel => ResourceManager.GetString("BibTeXExportForm_displayNameLabel", resourceCulture);

    public static string BibTeXExportForm_exportDefinitionLabel => ResourceManager.GetString("BibTeXExportForm_exportDefinitionLabel", resourceCulture);

    public static string BibTeXExportForm_fieldDelimiterLabel => ResourceManager.GetString("BibTeXExportForm_fieldDelimiterLabel", resourceCulture);

    public static string BibTeXExportForm_fileDialogButton => ResourceManager.GetString("BibTeXExportForm_fileDialogButton", resourceCulture);

    public static string BibTeXExportForm_keywordSplitterLabel => ResourceManager.GetString("BibTeXExportForm_keywordSplitterLabel", resourceCulture);

    /// <summary>
    /// The key "BibTeXExportForm_label2" is used as it stands. Like every key here, it is passed
    /// unchanged to GetString.
    /// </summary>
    public static string BibTeXExportForm_label2 => ResourceManager.GetString("BibTeXExportForm_label2", resourceCulture);

    /// <summary>
    /// Three mergeTitleFields… checkbox keys and two matching …Label keys follow. ShortTitle and
    /// TitleSupplement each have both a CheckBox entry and a Label entry.
    /// </summary>
    public static string BibTeXExportForm_mergeTitleFieldsCheckBox => ResourceManager.GetString("BibTeXExportForm_mergeTitleFieldsCheckBox", resourceCulture);

    public static string BibTeXExportForm_mergeTitleFieldsShortTitleCheckBox => ResourceManager.GetString("BibTeXExportForm_mergeTitleFieldsShortTitleCheckBox", resourceCulture);

    public static string BibTeXExportForm_mergeTitleFieldsShortTitleLabel => ResourceManager.GetString("BibTeXExportForm_mergeTitleFieldsShortTitleLabel", resourceCulture);

    public static string BibTeXExportForm_mergeTitleFieldsTitleSupplementCheckBox => ResourceManager.GetString("BibTeXExportForm_mergeTitleFieldsTitleSupplementCheckBox", resourceCulture);

    public static string BibTeXExportForm_mergeTitleFieldsTitleSupplementLabel => ResourceManager.GetString("BibTeXExportForm_mergeTitleFieldsTitleSupplementLabel", resourceCulture);

    public static string BibTeXExportForm_personNameLabel => ResourceManager.GetString("BibTeXExportForm_personNameLabel", resourceCulture);

    public static string BibTeXExportForm_personSplitterLabel => ResourceManager.GetString("BibTeXExportForm_personSplitterLabel", resourceCulture);

    public static string BibTeXExportForm_referenceTypeLabel => ResourceManager.GetString("BibTeXExportForm_referenceTypeLabel", resourceCulture);

    public static string BibTeXExportForm_textFormatLabel => ResourceManager.GetString("BibTeXExportForm_textFormatLabel", resourceCulture);

    public static string BibTeXExportForm_useBracesCheckBox => ResourceManager.GetString("BibTeXExportForm_useBracesCheckBox", resourceCulture);

    public static string BibTeXExportForm_useCrossRefCheckBox => ResourceManager.GetString("BibTeXExportForm_useCrossRefCheckBox", resourceCulture);

    public static string BibTeXExportForm_useLaTeXCheckBox => ResourceManager.GetString("BibTeXExportForm_useLaTeXCheckBox", resourceCulture);

    public static string BibTeXExportForm_useLaTeXUrlCheckBox => ResourceManager.GetString("BibTeXExportForm_useLaTeXUrlCheckBox", resourceCulture);

    public static string BibTeXExportForm_useUnixFormatCheckBox => ResourceManager.GetString("BibTeXExportForm_useUnixFormatCheckBox", resourceCulture);

    public static string BibTeXExportForm_yearTwoDigitsCheckBox => ResourceManager.GetString("BibTeXExportForm_yearTwoDigitsCheckBox", resourceCulture);

    /// <summary>
    /// The BibTeXKeyDialog keys come in pairs of an xLabel and an xDescriptionLabel, for createAll,
    /// createAllOverwrite, createCurrent and customize. Each entry is read with its own call.
    /// </summary>
    public static string BibTeXKeyDialog_createAllDescriptionLabel => ResourceManager.GetString("BibTeXKeyDialog_createAllDescriptionLabel", resourceCulture);

    public static string BibTeXKeyDialog_createAllLabel => ResourceManager.GetString("BibTeXKeyDialog_createAllLabel", resourceCulture);

    public static string BibTeXKeyDialog_createAllOverwriteDescriptionLabel => ResourceManager.GetString("BibTeXKeyDialog_createAllOverwriteDescriptionLabel", resourceCulture);

    public static string BibTeXKeyDialog_createAllOverwriteLabel => ResourceManager.GetString("BibTeXKeyDialog_createAllOverwriteLabel", resourceCulture);

    public static string BibTeXKeyDialog_createCurrentDescriptionLabel => ResourceManager.GetString("BibTeXKeyDialog_createCurrentDescriptionLabel", resourceCulture);

    public static string BibTeXKeyDialog_createCurrentLabel => ResourceManager.GetString("BibTeXKeyDialog_createCurrentLabel", resourceCulture);

    public static string BibTeXKeyDialog_customizeDescriptionLabel => ResourceManager.GetString("BibTeXKeyDialog_customizeDescriptionLabel", resourceCulture);

    public static string BibTeXKeyDialog_customizeLabel => ResourceManager.GetString("BibTeXKeyDialog_customizeLabel", resourceCulture);

    public static string BibTeXKeyDialog_titleLabel => ResourceManager.GetString("BibTeXKeyDialog_titleLabel", resourceCulture);

    /// <summary>
    /// The BookstoreFavoriteDialog and BookstoreFavoritesDialog prefixes differ by one letter and
    /// are separate key families. Both have an availableLabel, and those are two different entries.
    /// </summary>
    public static string BookstoreFavoriteDialog_addImageButton => ResourceManager.GetString("BookstoreFavoriteDialog_addImageButton", resourceCulture);

    public static string BookstoreFavoriteDialog_applyButton => ResourceManager.GetString("BookstoreFavoriteDialog_applyButton", resourceCulture);

    public static string BookstoreFavoriteDialog_availableLabel => ResourceManager.GetString("BookstoreFavoriteDialog_availableLabel", resourceCulture);

    public static string BookstoreFavoriteDialog_criteriaLabel => ResourceManager.GetString("BookstoreFavoriteDialog_criteriaLabel", resourceCulture);

    public static string BookstoreFavoriteDialog_cultureLabel => ResourceManager.GetString("BookstoreFavoriteDialog_cultureLabel", resourceCulture);

    public static string BookstoreFavoriteDialog_nothingFoundLabel => ResourceManager.GetString("BookstoreFavoriteDialog_nothingFoundLabel", resourceCulture);

    public static string BookstoreFavoriteDialog_removeImageButton => ResourceManager.GetString("BookstoreFavoriteDialog_removeImageButton", resourceCulture);

    public static string BookstoreFavoriteDialog_searchLabel => ResourceManager.GetString("BookstoreFavoriteDialog_searchLabel", resourceCulture);

    public static string BookstoreFavoriteDialog_titleLabel => ResourceManager.GetString("BookstoreFavoriteDialog_titleLabel", resourceCulture);

    public static string BookstoreFavoritesDialog_availableLabel => ResourceManager.GetString("BookstoreFavoritesDialog_availableLabel", resourceCulture);

    public static string BookstoreFavoritesDialog_moveDownButton => ResourceManager.GetString("BookstoreFavoritesDialog_moveDownButton", resourceCulture);

    public static string BookstoreFavoritesDialog_moveUpButton => ResourceManager.GetString("BookstoreFavoritesDialog_moveUpButton", resourceCulture);

    public static string BookstoreFavoritesDialog_selectedLabel => ResourceManager.GetString("BookstoreFavoritesDialog_selectedLabel", resourceCulture);

    /// <summary>
    /// BrowseButton and CancelButton have no screen prefix, so one key serves every caller that
    /// reads these properties.
    /// </summary>
    public static string BrowseButton => ResourceManager.GetString("BrowseButton", resourceCulture);

    public static string CancelButton => ResourceManager.GetString("CancelButton", resourceCulture);

    /// <summary>
    /// CategoriesButton_ToolTipText, CategoriesEditorDefaultText and CategoriesSearchPlaceholder
    /// each read a separate key, although the three names share the Categories stem.
    /// </summary>
    public static string CategoriesButton_ToolTipText => ResourceManager.GetString("CategoriesButton_ToolTipText", resourceCulture);

    public static string CategoriesEditorDefaultText => ResourceManager.GetString("CategoriesEditorDefaultText", resourceCulture);

    public static string CategoriesSearchPlaceholder => ResourceManager.GetString("CategoriesSearchPlaceholder", resourceCulture);

    /// <summary>
    /// CategoryForm (singular) follows the Categories… keys because "categories" comes before
    /// "category" when compared without regard to case.
    /// </summary>
    public static string CategoryForm_nameLabel => ResourceManager.GetString("CategoryForm_nameLabel", resourceCulture);

    public static string CategoryForm_parentCategoryLabel => ResourceManager.GetString("CategoryForm_parentCategoryLabel", resourceCulture);

    /// <summary>
    /// The CharacterFormatControl keys mostly end in CheckEditor, Label or Button. Each one is a
    /// separate lookup through the same ResourceManager and resourceCulture.
    /// </summary>
    public static string CharacterFormatControl_allCapsCheckEditor => ResourceManager.GetString("CharacterFormatControl_allCapsCheckEditor", resourceCulture);

    public static string CharacterFormatControl_boldCheckEditor => ResourceManager.GetString("CharacterFormatControl_boldCheckEditor", resourceCulture);

    public static string CharacterFormatControl_characterSpacingLabel => ResourceManager.GetString("CharacterFormatControl_characterSpacingLabel", resourceCulture);

    public static string CharacterFormatControl_doubleUnderlineCheckEditor => ResourceManager.GetString("CharacterFormatControl_doubleUnderlineCheckEditor", resourceCulture);

    public static string CharacterFormatControl_fontNameLabel => ResourceManager.GetString("CharacterFormatControl_fontNameLabel", resourceCulture);

    public static string CharacterFormatControl_fontSizeLabel => ResourceManager.GetString("CharacterFormatControl_fontSizeLabel", resourceCulture);

    public static string CharacterFormatControl_foreColorButton => ResourceManager.GetString("CharacterFormatControl_foreColorButton", resourceCulture);

    public static string CharacterFormatControl_hiddenCheckEditor => ResourceManager.GetString("CharacterFormatControl_hiddenCheckEditor", resourceCulture);

    public static string CharacterFormatControl_italicCheckEditor => ResourceManager.GetString("CharacterFormatControl_italicCheckEditor", resourceCulture);

    public static string CharacterFormatControl_protectedCheckEditor => ResourceManager.GetString("CharacterFormatControl_protectedCheckEditor", resourceCulture);

    public static string CharacterFormatControl_smallCapsCheckEditor => ResourceManager.GetString("CharacterFormatControl_smallCapsCheckEditor", resourceCulture);

    public static string CharacterFormatControl_strikeThroughCheckEditor => ResourceManager.GetString("CharacterFormatControl_strikeThroughCheckEditor", resourceCulture);

    public static string CharacterFormatControl_subscriptCheckEditor => ResourceManager.GetString("CharacterFormatControl_subscriptCheckEditor", resourceCulture);

    public static string CharacterFormatControl_superscriptCheckEditor => ResourceManager.GetString("CharacterFormatControl_superscriptCheckEditor", resourceCulture);

    public static string CharacterFormatControl_underlineCheckEditor => ResourceManager.GetString("CharacterFormatControl_underlineCheckEditor", resourceCulture);

    public static string CharacterFormatControl_underlineColorButton => ResourceManager.GetString("CharacterFormatControl_underlineColorButton", resourceCulture);

    public static string ChatWindow_sendButton => ResourceManager.GetString("ChatWindow_sendButton", resourceCulture);

    /// <summary>
    /// Ten ChooseReferenceDialog_instructionLabel_Assign… keys follow, from Comment to Task. Only
    /// the text after "Assign" differs, and each selects its own entry, for example
    /// AssignPastedTasksToReference rather than AssignTaskToReference.
    /// </summary>
    public static string ChooseReferenceDialog_instructionLabel_AssignCommentToReference => ResourceManager.GetString("ChooseReferenceDialog_instructionLabel_AssignCommentToReference", resourceCulture);

    public static string ChooseReferenceDialog_instructionLabel_AssignDirectQuotationToReference => ResourceManager.GetString("ChooseReferenceDialog_instructionLabel_AssignDirectQuotationToReference", resourceCulture);

    public static string ChooseReferenceDialog_instructionLabel_AssignEntityLinkToReference => ResourceManager.GetString("ChooseReferenceDialog_instructionLabel_AssignEntityLinkToReference", resourceCulture);

    public static string ChooseReferenceDialog_instructionLabel_AssignFileQuotationToReference => ResourceManager.GetString("ChooseReferenceDialog_instructionLabel_AssignFileQuotationToReference", resourceCulture);

    public static string ChooseReferenceDialog_instructionLabel_AssignIndirectQuotationToReference => ResourceManager.GetString("ChooseReferenceDialog_instructionLabel_AssignIndirectQuotationToReference", resourceCulture);

    public static string ChooseReferenceDialog_instructionLabel_AssignLocationToReference => ResourceManager.GetString("ChooseReferenceDialog_instructionLabel_AssignLocationToReference", resourceCulture);

    public static string ChooseReferenceDialog_instructionLabel_AssignPastedQuotationToReference => ResourceManager.GetString("ChooseReferenceDialog_instructionLabel_AssignPastedQuotationToReference", resourceCulture);

    public static string ChooseReferenceDialog_instructionLabel_AssignPastedTasksToReference => ResourceManager.GetString("ChooseReferenceDialog_instructionLabel_AssignPastedTasksToReference", resourceCulture);

    public static string ChooseReferenceDialog_instructionLabel_AssignSummaryToReference => ResourceManager.GetString("ChooseReferenceDialog_instructionLabel_AssignSummaryToReference", resourceCulture);

    public static string ChooseReferenceDialog_instructionLabel_AssignTaskToReference => ResourceManager.GetString("ChooseReferenceDialog_instructionLabel_AssignTaskToReference", resourceCulture);

    /// <summary>
    /// The title key for ChooseReferenceDialog comes after the instruction keys because
    /// "instructionLabel" comes before "titleLabel" alphabetically.
    /// </summary>
    public static string ChooseReferenceDialog_titleLabel => ResourceManager.GetString("ChooseReferenceDialog_titleLabel", resourceCulture);

    /// <summary>
    /// The CitationKeyDialog keys cover two radio buttons, two buttons and a title. They are looked
    /// up exactly like the BibTeXKeyDialog keys above.
    /// </summary>
    public static string CitationKeyDialog_autoRadioButton => ResourceManager.GetString("CitationKeyDialog_autoRadioButton", resourceCulture);

    public static string CitationKeyDialog_customizeButton => ResourceManager.GetString("CitationKeyDialog_customizeButton", resourceCulture);

    public static string CitationKeyDialog_manualRadioButton => ResourceManager.GetString("CitationKeyDialog_manualRadioButton", resourceCulture);

    public static string CitationKeyDialog_titleLabel => ResourceManager.GetString("CitationKeyDialog_titleLabel", resourceCulture);

    public static string CitationKeyDialog_updateAllButton => ResourceManager.GetString("CitationKeyDialog_updateAllButton", resourceCulture);

    /// <summary>
    /// The four CitationStyleEditorInitialDialog button keys (copy, edit, load, new) are
    /// independent, and each reads one entry.
    /// </summary>
    public static string CitationStyleEditorInitialDialog_copyButton => ResourceManager.GetString("CitationStyleEditorInitialDialog_copyButton", resourceCulture);

    public static string CitationStyleEditorInitialDialog_editButton => ResourceManager.GetString("CitationStyleEditorInitialDialog_editButton", resourceCulture);

    public static string CitationStyleEditorInitialDialog_loadButton => ResourceManager.GetString("CitationStyleEditorInitialDialog_loadButton", resourceCulture);

    public static string CitationStyleEditorInitialDialog_newButton => ResourceManager.GetString("CitationStyleEditorInitialDialog_newButton", resourceCulture);

    public static string CitationStyleFavoriteDialog_addCitationStyleButton => ResourceManager.GetString("CitationStyleFavoriteDialog_addCitationStyleButton", resourceCulture);

    /// <summary>
    /// Even these long CitationStyleFavoriteDialog_advancedSearch… keys are written out in full and
    /// match the property names character for character, so any change to a name has to be made in
    /// both places to keep them aligned.
    /// </summary>
    public static string CitationStyleFavoriteDialog_advancedSearchFullReferenceAuthorsFirstNameFormatLabel => ResourceManager.GetString("CitationStyleFavoriteDialog_advancedSearchFullReferenceAuthorsFirstNameFormatLabel", resourceCulture);

    public static string CitationStyleFavoriteDialog_advancedSearchFullReferenceAuthorsLastNameFontStyleLabel => ResourceManager.GetString("CitationStyleFavoriteDialog_advancedSearchFullReferenceAuthorsLastNameFontStyleLabel", resourceCulture);

    public static string CitationStyleFavoriteDialog_advancedSearchFullReferenceAuthorsNameOrderLabel => ResourceManager.GetString("CitationStyleFavoriteDialog_advancedSearchFullReferenceAuthorsNameOrderLabel", resourceCulture);

    public static string CitationStyleFavoriteDialog_advancedSearchFullReferenceAuthorsNameSeparatorLabel => ResourceManager.GetString("CitationStyleFavoriteDialog_advancedSearchFullReferenceAuthorsNameSeparatorLabel", resourceCulture);

    public static string CitationStyleFavoriteDialog_advancedSearchFullReferenceBookTitleFormatLabel => ResourceManager.GetString("CitationStyleFavoriteDialog_advancedSearchFullReferenceBookTitleFormatLabel", resourceCulture);

    public static string CitationStyleFavoriteDialog_advancedSearchFullReferenceBookUsesEditionLabel => ResourceManager.GetString("CitationStyleFavoriteDialog_advancedSearchFullReferenceBookUsesEditionLabel", resourceCulture);

    public static string CitationStyleFavoriteDialog_advancedSearchFullReferenceBookUsesPublisherLabel => ResourceManager.GetString("CitationStyleFavoriteDialog_advancedSearchFullReferenceBookUsesPublisherLabel", resourceCulture);

    public static string CitationStyleFavoriteDialog_advancedSearchFullReferenceJournalArticleJournalNameFormatLabel => ResourceManager.GetString("CitationStyleFavoriteDialog_advancedSearchFullReferenceJournalArticleJournalNameFormatLabel", resourceCulture);

    public static string CitationStyleFavoriteDialog_advancedSearchFullReferenceJournalArticleTitleFormatLabel => ResourceManager.GetString("CitationStyleFavoriteDialog_advancedSearchFullReferenceJournalArticleTitleFormatLabel", resourceCulture);

    public static string CitationStyleFavoriteDialog_advancedSearchLanguageLabel => ResourceManager.GetString("CitationStyleFavoriteDialog_advancedSearchLanguageLabel", resourceCulture);

    public static string CitationStyleFavoriteDialog_advancedSearchOrderOfReferenceNumbersLabel => ResourceManager.GetString("CitationStyleFavoriteDialog_advancedSearchOrderOfReferenceNumbersLabel", resourceCulture);

    public static string CitationStyleFavoriteDialog_advancedSearchPlaceOfReferencesLabel => ResourceManager.GetString("CitationStyleFavoriteDialog_advancedSearchPlaceOfReferencesLabel", resourceCulture);

    public static string CitationStyleFavoriteDialog_advancedSearchShortReferenceTypeLabel => ResourceManager.GetString("CitationStyleFavoriteDialog_advancedSearchShortReferenceTypeLabel", resourceCulture);

    /// <summary>
    /// This key uses a capital "AdvancedSearch", unlike the lowercase "advancedSearch…" keys just
    /// above it. The literal keeps that casing exactly as the property name has it.
    /// </summary>
    public static string CitationStyleFavoriteDialog_AdvancedSearchTab => ResourceManager.GetString("CitationStyleFavoriteDialog_AdvancedSearchTab", resourceCulture);

    /// <summary>
    /// This is the last property in the region. Like the others it reads its entry through
    /// ResourceManager with resourceCulture on every access.
    /// </summary>
    public static string CitationStyleFavoriteDialog_availableLabel => ResourceManager.GetString("CitationStyleFavoriteDialog_availableLabel", resourceCulture);

    #endregion Properties
  }
}
