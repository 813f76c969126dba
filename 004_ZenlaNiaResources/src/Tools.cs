namespace ZenlaNia.Resources {
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Tools {
        
        /// <summary>
        ///   Looks up a localized string similar to Publishers....
        /// </summary>
        public static string PublisherList_PublishersMenu {
            // Each getter looks the key up on every read and caches nothing here. Callers that
            // need a stable text across a culture switch must keep their own copy. GetString
            // returns null when the key exists in no satellite or neutral resource set, so a menu
            // built from a missing key gets a null caption rather than an exception.
            get {
                // The key literal must match the resource name exactly, including case. Renaming
                // this property leaves the lookup unchanged, and renaming only the key breaks it.
                return ResourceManager.GetString("PublisherList_PublishersMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Publishers....
        /// </summary>
        public static string PublishersEditorContextMenu {
            // This is a separate key from PublisherList_PublishersMenu even though both show the
            // same neutral text. A translation can differ between the list menu and the editor
            // context menu without touching code.
            get {
                return ResourceManager.GetString("PublishersEditorContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add from {0}....
        /// </summary>
        public static string QuickEditForm_AddCoverMenu_ToolTipTextFormatted {
            // The text holds a {0} placeholder and must go through string.Format with one
            // argument. Translations must keep {0}. A translation that drops it silently loses the
            // argument, and a stray {1} or unbalanced brace makes Format throw FormatException.
            get {
                // This pairs with QuickEditForm_AddCoverMenu_ToolTipTitle: the title gives the
                // tooltip heading and this formatted text gives the body.
                return ResourceManager.GetString("QuickEditForm_AddCoverMenu_ToolTipTextFormatted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Cover.
        /// </summary>
        public static string QuickEditForm_AddCoverMenu_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_AddCoverMenu_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add {0}....
        /// </summary>
        public static string QuickEditForm_AddLocation_ToolTipTextFormatted {
            get {
                // The placeholder is filled by the caller. With the neutral text "Add {0}...", an
                // argument of "URL" yields "Add URL...".
                return ResourceManager.GetString("QuickEditForm_AddLocation_ToolTipTextFormatted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Location.
        /// </summary>
        public static string QuickEditForm_AddLocation_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_AddLocation_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add {0}....
        /// </summary>
        public static string QuickEditForm_AddQuotation_ToolTipTextFormatted {
            get {
                return ResourceManager.GetString("QuickEditForm_AddQuotation_ToolTipTextFormatted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Quotation.
        /// </summary>
        public static string QuickEditForm_AddQuotation_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_AddQuotation_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Task....
        /// </summary>
        public static string QuickEditForm_AddTaskItem_ToolTipTextFormatted {
            // Despite the Formatted suffix, the neutral text "Add Task..." has no placeholder.
            // string.Format on it returns the text unchanged, so callers may treat it like the
            // other formatted tooltips.
            get {
                return ResourceManager.GetString("QuickEditForm_AddTaskItem_ToolTipTextFormatted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Task.
        /// </summary>
        public static string QuickEditForm_AddTaskItem_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_AddTaskItem_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit {0}....
        /// </summary>
        public static string QuickEditForm_Edit_ToolTipTextFormatted {
            get {
                // This is the generic formatted edit tooltip. The per-field keys below repeat the
                // same neutral text "Edit {0}..." under their own names so each can be translated
                // separately.
                return ResourceManager.GetString("QuickEditForm_Edit_ToolTipTextFormatted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit {0}....
        /// </summary>
        public static string QuickEditForm_EditAbstract_ToolTipTextFormatted {
            get {
                return ResourceManager.GetString("QuickEditForm_EditAbstract_ToolTipTextFormatted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Abstract.
        /// </summary>
        public static string QuickEditForm_EditAbstract_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_EditAbstract_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit {0}....
        /// </summary>
        public static string QuickEditForm_EditCategories_ToolTipTextFormatted {
            get {
                return ResourceManager.GetString("QuickEditForm_EditCategories_ToolTipTextFormatted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Categories.
        /// </summary>
        public static string QuickEditForm_EditCategories_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_EditCategories_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit {0}....
        /// </summary>
        public static string QuickEditForm_EditEvaluation_ToolTipTextFormatted {
            get {
                return ResourceManager.GetString("QuickEditForm_EditEvaluation_ToolTipTextFormatted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Evaluation.
        /// </summary>
        public static string QuickEditForm_EditEvaluation_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_EditEvaluation_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit {0}....
        /// </summary>
        public static string QuickEditForm_EditGroups_ToolTipTextFormatted {
            get {
                return ResourceManager.GetString("QuickEditForm_EditGroups_ToolTipTextFormatted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Groups.
        /// </summary>
        public static string QuickEditForm_EditGroups_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_EditGroups_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit {0}....
        /// </summary>
        public static string QuickEditForm_EditKeywords_ToolTipTextFormatted {
            get {
                return ResourceManager.GetString("QuickEditForm_EditKeywords_ToolTipTextFormatted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Keywords.
        /// </summary>
        public static string QuickEditForm_EditKeywords_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_EditKeywords_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Library Location.
        /// </summary>
        public static string QuickEditForm_EditLocationLibrary_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_EditLocationLibrary_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit File URI.
        /// </summary>
        public static string QuickEditForm_EditLocationLocalFileUri_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_EditLocationLocalFileUri_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Folder URI.
        /// </summary>
        public static string QuickEditForm_EditLocationLocalFolderUri_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_EditLocationLocalFolderUri_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Private Collection Location.
        /// </summary>
        public static string QuickEditForm_EditLocationPrivateCollection_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_EditLocationPrivateCollection_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit URL.
        /// </summary>
        public static string QuickEditForm_EditLocationRemoteUri_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_EditLocationRemoteUri_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit {0}....
        /// </summary>
        public static string QuickEditForm_EditNotes_ToolTipTextFormatted {
            get {
                return ResourceManager.GetString("QuickEditForm_EditNotes_ToolTipTextFormatted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Notes.
        /// </summary>
        public static string QuickEditForm_EditNotes_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_EditNotes_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Quotation.
        /// </summary>
        public static string QuickEditForm_EditQuotation_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_EditQuotation_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit {0}....
        /// </summary>
        public static string QuickEditForm_EditReference_ToolTipTextFormatted {
            get {
                return ResourceManager.GetString("QuickEditForm_EditReference_ToolTipTextFormatted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Reference.
        /// </summary>
        public static string QuickEditForm_EditReference_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_EditReference_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit {0}....
        /// </summary>
        public static string QuickEditForm_EditShortTitle_ToolTipTextFormatted {
            get {
                return ResourceManager.GetString("QuickEditForm_EditShortTitle_ToolTipTextFormatted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Shor Title.
        /// </summary>
        public static string QuickEditForm_EditShortTitle_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_EditShortTitle_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit {0}....
        /// </summary>
        public static string QuickEditForm_EditStandardReferenceProperty_ToolTipTextFormatted {
            get {
                return ResourceManager.GetString("QuickEditForm_EditStandardReferenceProperty_ToolTipTextFormatted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit {0}.
        /// </summary>
        public static string QuickEditForm_EditStandardReferenceProperty_ToolTipTextFormatted_AdditionalFieldsForm {
            // This neutral text is "Edit {0}" without the trailing ellipsis used by the plain
            // ToolTipTextFormatted key. The two are distinct entries and are not interchangeable
            // where the dots matter.
            get {
                // The concatenation with an empty literal is folded at compile time, so the key
                // passed is the single full name ending in AdditionalFieldsForm.
                return ResourceManager.GetString("QuickEditForm_EditStandardReferenceProperty_ToolTipTextFormatted_AdditionalFieldsForm" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit {0}.
        /// </summary>
        public static string QuickEditForm_EditStandardReferenceProperty_ToolTipTitle {
            get {
                // A title with a placeholder: unlike the other ToolTipTitle keys, this one also
                // needs string.Format before display.
                return ResourceManager.GetString("QuickEditForm_EditStandardReferenceProperty_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit {0}....
        /// </summary>
        public static string QuickEditForm_EditTableOfContents_ToolTipTextFormatted {
            get {
                return ResourceManager.GetString("QuickEditForm_EditTableOfContents_ToolTipTextFormatted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Table of Contents.
        /// </summary>
        public static string QuickEditForm_EditTableOfContents_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_EditTableOfContents_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Task.
        /// </summary>
        public static string QuickEditForm_EditTaskItem_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_EditTaskItem_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open the selected {0} in the associated, default application..
        /// </summary>
        public static string QuickEditForm_OpenLocation_ToolTipTextFormatted {
            get {
                // For a file URI, the filled text reads "Open the selected File URI in the
                // associated, default application." The placeholder sits mid-sentence, so
                // translations must keep it where the grammar of the language needs it.
                return ResourceManager.GetString("QuickEditForm_OpenLocation_ToolTipTextFormatted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open File URI.
        /// </summary>
        public static string QuickEditForm_OpenLocationLocalFileUri_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_OpenLocationLocalFileUri_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open URL.
        /// </summary>
        public static string QuickEditForm_OpenLocationRemoteUri_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_OpenLocationRemoteUri_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preview {0} in preview panel..
        /// </summary>
        public static string QuickEditForm_Preview_ToolTipTextFormatted {
            get {
                // The sentence ends with a period and the doc line shows it doubled only because
                // the summary template appends one. The stored text ends in a single period.
                return ResourceManager.GetString("QuickEditForm_Preview_ToolTipTextFormatted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preview {0} in preview panel..
        /// </summary>
        public static string QuickEditForm_PreviewAbstract_ToolTipTextFormatted {
            get {
                return ResourceManager.GetString("QuickEditForm_PreviewAbstract_ToolTipTextFormatted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preview Abstract.
        /// </summary>
        public static string QuickEditForm_PreviewAbstract_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_PreviewAbstract_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preview {0} in preview panel..
        /// </summary>
        public static string QuickEditForm_PreviewCover_ToolTipTextFormatted {
            get {
                return ResourceManager.GetString("QuickEditForm_PreviewCover_ToolTipTextFormatted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preview Cover.
        /// </summary>
        public static string QuickEditForm_PreviewCover_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_PreviewCover_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preview {0} in preview panel..
        /// </summary>
        public static string QuickEditForm_PreviewEvaluation_ToolTipTextFormatted {
            get {
                return ResourceManager.GetString("QuickEditForm_PreviewEvaluation_ToolTipTextFormatted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preview Evaluation.
        /// </summary>
        public static string QuickEditForm_PreviewEvaluation_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_PreviewEvaluation_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preview File URI.
        /// </summary>
        public static string QuickEditForm_PreviewLocationLocalFileUri_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_PreviewLocationLocalFileUri_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preview Folder URI.
        /// </summary>
        public static string QuickEditForm_PreviewLocationLocalFolderUri_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_PreviewLocationLocalFolderUri_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preview URL.
        /// </summary>
        public static string QuickEditForm_PreviewLocationRemoteUri_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_PreviewLocationRemoteUri_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preview Quotation.
        /// </summary>
        public static string QuickEditForm_PreviewQuotation_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_PreviewQuotation_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preview {0} in preview panel..
        /// </summary>
        public static string QuickEditForm_PreviewTableOfContents_ToolTipTextFormatted {
            get {
                return ResourceManager.GetString("QuickEditForm_PreviewTableOfContents_ToolTipTextFormatted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preview Table of Contents.
        /// </summary>
        public static string QuickEditForm_PreviewTableOfContents_ToolTipTitle {
            get {
                return ResourceManager.GetString("QuickEditForm_PreviewTableOfContents_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quick Search....
        /// </summary>
        public static string QuickSearch {
            get {
                // This differs from ReferenceGridForm_QuickSearch only by the trailing ellipsis,
                // which usually marks an entry that opens a further dialog.
                return ResourceManager.GetString("QuickSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Five Stars.
        /// </summary>
        public static string RatingFiveStars {
            get {
                // The five rating keys are independent lookups. Nothing here orders them or maps
                // them to numbers, so a caller needing a scale must map each level to its key
                // itself.
                return ResourceManager.GetString("RatingFiveStars", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Four Stars.
        /// </summary>
        public static string RatingFourStars {
            get {
                return ResourceManager.GetString("RatingFourStars", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One Star.
        /// </summary>
        public static string RatingOneStar {
            get {
                return ResourceManager.GetString("RatingOneStar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Three Stars.
        /// </summary>
        public static string RatingThreeStars {
            get {
                return ResourceManager.GetString("RatingThreeStars", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Two Stars.
        /// </summary>
        public static string RatingTwoStars {
            get {
                return ResourceManager.GetString("RatingTwoStars", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recent References list is empty..
        /// </summary>
        public static string RecentReferencesListIsEmpty {
            get {
                // The text is meant for display when the list has no entries, not as an item of
                // the list.
                return ResourceManager.GetString("RecentReferencesListIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Record Navigation....
        /// </summary>
        public static string RecordNavigationContextMenu {
            get {
                return ResourceManager.GetString("RecordNavigationContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Recycle Bin Items....
        /// </summary>
        public static string RecycleBinDialog_deleteRecycleBinItems {
            get {
                return ResourceManager.GetString("RecycleBinDialog_deleteRecycleBinItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refresh Recycle Bin.
        /// </summary>
        public static string RecycleBinDialog_refreshButton {
            get {
                return ResourceManager.GetString("RecycleBinDialog_refreshButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Redo....
        /// </summary>
        public static string Redo {
            get {
                return ResourceManager.GetString("Redo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reduce text selection..
        /// </summary>
        public static string ReduceTextSelection1 {
            get {
                // ReduceTextSelection1 ends with a period and ReduceTextSelection2 does not. The
                // numeric suffix only separates the keys, and callers pick whichever punctuation
                // their control expects.
                return ResourceManager.GetString("ReduceTextSelection1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reduce text selection.
        /// </summary>
        public static string ReduceTextSelection2 {
            get {
                return ResourceManager.GetString("ReduceTextSelection2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move down.
        /// </summary>
        public static string ReferenceGridColumnsForm_MoveColumnDown {
            get {
                return ResourceManager.GetString("ReferenceGridColumnsForm_MoveColumnDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move up.
        /// </summary>
        public static string ReferenceGridColumnsForm_MoveColumnUp {
            get {
                return ResourceManager.GetString("ReferenceGridColumnsForm_MoveColumnUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turn off references update after changes in reference data.
        /// </summary>
        public static string ReferenceGridForm_AllowUpdate_Off {
            get {
                // This pairs with ReferenceGridForm_AllowUpdate_On. The caller shows one or the
                // other depending on the current state, so both must stay present.
                return ResourceManager.GetString("ReferenceGridForm_AllowUpdate_Off", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turn on references update after changes in reference data.
        /// </summary>
        public static string ReferenceGridForm_AllowUpdate_On {
            get {
                return ResourceManager.GetString("ReferenceGridForm_AllowUpdate_On", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy or move references to project....
        /// </summary>
        public static string ReferenceGridForm_CopyOrMoveReferencesToProject {
            get {
                return ResourceManager.GetString("ReferenceGridForm_CopyOrMoveReferencesToProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create filter....
        /// </summary>
        public static string ReferenceGridForm_CreateFilter {
            get {
                return ResourceManager.GetString("ReferenceGridForm_CreateFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete reference....
        /// </summary>
        public static string ReferenceGridForm_DeleteReference {
            get {
                return ResourceManager.GetString("ReferenceGridForm_DeleteReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate.
        /// </summary>
        public static string ReferenceGridForm_Duplicate {
            get {
                return ResourceManager.GetString("ReferenceGridForm_Duplicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ... by Label.
        /// </summary>
        public static string ReferenceGridForm_FilterByLabel1 {
            get {
                // The text starts with an ellipsis because it continues a parent menu caption.
                // ReferenceGridForm_FilterByLabel2 is the standalone wording.
                return ResourceManager.GetString("ReferenceGridForm_FilterByLabel1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter by Label.
        /// </summary>
        public static string ReferenceGridForm_FilterByLabel2 {
            get {
                return ResourceManager.GetString("ReferenceGridForm_FilterByLabel2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter duplicates.
        /// </summary>
        public static string ReferenceGridForm_FilterDuplicates {
            get {
                return ResourceManager.GetString("ReferenceGridForm_FilterDuplicates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide column.
        /// </summary>
        public static string ReferenceGridForm_HideColumn {
            get {
                return ResourceManager.GetString("ReferenceGridForm_HideColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Title Column cannot be hidden.
        /// </summary>
        public static string ReferenceGridForm_HideColumn_Disabled {
            get {
                // This is the text for the disabled state of the hide-column command, shown
                // instead of ReferenceGridForm_HideColumn when the column is the title column.
                return ResourceManager.GetString("ReferenceGridForm_HideColumn_Disabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide column &apos;{0}&apos;.
        /// </summary>
        public static string ReferenceGridForm_HideColumnSpecified {
            get {
                // The doc line shows &apos; because it is XML-escaped. The stored text contains
                // plain single quotes around {0}, and it needs string.Format with the column
                // caption.
                return ResourceManager.GetString("ReferenceGridForm_HideColumnSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invert.
        /// </summary>
        public static string ReferenceGridForm_InvertFilter {
            get {
                return ResourceManager.GetString("ReferenceGridForm_InvertFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lookup full text.
        /// </summary>
        public static string ReferenceGridForm_LookupFullText {
            get {
                return ResourceManager.GetString("ReferenceGridForm_LookupFullText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open URL.
        /// </summary>
        public static string ReferenceGridForm_OpenUrlLink {
            get {
                return ResourceManager.GetString("ReferenceGridForm_OpenUrlLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print Table....
        /// </summary>
        public static string ReferenceGridForm_PrintTable {
            get {
                return ResourceManager.GetString("ReferenceGridForm_PrintTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quick Search.
        /// </summary>
        public static string ReferenceGridForm_QuickSearch {
            get {
                return ResourceManager.GetString("ReferenceGridForm_QuickSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mark Duplicates....
        /// </summary>
        public static string ReferenceGridForm_ReferencesDuplicatesMark {
            get {
                return ResourceManager.GetString("ReferenceGridForm_ReferencesDuplicatesMark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicates....
        /// </summary>
        public static string ReferenceGridForm_ReferencesDuplicatesMenu {
            get {
                return ResourceManager.GetString("ReferenceGridForm_ReferencesDuplicatesMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unmark Duplicates....
        /// </summary>
        public static string ReferenceGridForm_ReferencesDuplicatesUnMark {
            get {
                return ResourceManager.GetString("ReferenceGridForm_ReferencesDuplicatesUnMark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export References to Calc....
        /// </summary>
        public static string ReferenceGridForm_ReferencesExportToCalc {
            get {
                return ResourceManager.GetString("ReferenceGridForm_ReferencesExportToCalc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter.
        /// </summary>
        public static string ReferenceGridForm_ReferencesFilterMenu {
            get {
                return ResourceManager.GetString("ReferenceGridForm_ReferencesFilterMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sort.
        /// </summary>
        public static string ReferenceGridForm_ReferencesSort {
            get {
                return ResourceManager.GetString("ReferenceGridForm_ReferencesSort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Settings....
        /// </summary>
        public static string ReferenceGridForm_ShowDuplicateSettingsDialog {
            get {
                return ResourceManager.GetString("ReferenceGridForm_ShowDuplicateSettingsDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show/Hide common Columns....
        /// </summary>
        public static string ReferenceGridForm_ShowHideCommonColumns {
            get {
                return ResourceManager.GetString("ReferenceGridForm_ShowHideCommonColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show/Hide other Columns....
        /// </summary>
        public static string ReferenceGridForm_ShowHideOtherColumns {
            get {
                return ResourceManager.GetString("ReferenceGridForm_ShowHideOtherColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Reference Type Dialog....
        /// </summary>
        public static string ReferenceGridForm_ShowReferenceTypeSelectionDialog {
            get {
                return ResourceManager.GetString("ReferenceGridForm_ShowReferenceTypeSelectionDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Columns.
        /// </summary>
        public static string ReferenceGridForm_ViewColumns_ColumnHeaderPopup {
            get {
                return ResourceManager.GetString("ReferenceGridForm_ViewColumns_ColumnHeaderPopup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show groups box.
        /// </summary>
        public static string ReferenceGridForm_ViewGroupByBox {
            get {
                return ResourceManager.GetString("ReferenceGridForm_ViewGroupByBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Collapse all Groups.
        /// </summary>
        public static string ReferenceGridForm_ViewGroupsCollapseAll {
            get {
                return ResourceManager.GetString("ReferenceGridForm_ViewGroupsCollapseAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expand all Groups.
        /// </summary>
        public static string ReferenceGridForm_ViewGroupsExpandAll {
            get {
                return ResourceManager.GetString("ReferenceGridForm_ViewGroupsExpandAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refresh.
        /// </summary>
        public static string ReferenceGridForm_ViewRefresh {
            get {
                return ResourceManager.GetString("ReferenceGridForm_ViewRefresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move down.
        /// </summary>
        public static string ReferenceGridGroupsForm_MoveColumnDown {
            get {
                return ResourceManager.GetString("ReferenceGridGroupsForm_MoveColumnDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move up.
        /// </summary>
        public static string ReferenceGridGroupsForm_MoveColumnUp {
            get {
                return ResourceManager.GetString("ReferenceGridGroupsForm_MoveColumnUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assign Categories to selected references....
        /// </summary>
        public static string ReferencesBatchAssignCategories {
            get {
                return ResourceManager.GetString("ReferencesBatchAssignCategories", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Categories from selected references....
        /// </summary>
        public static string ReferencesBatchRemoveCategories {
            get {
                return ResourceManager.GetString("ReferencesBatchRemoveCategories", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Settings....
        /// </summary>
        public static string ReferencesDuplicatesMenu {
            get {
                // The key name says Menu but the neutral text is "Duplicate Settings...", the same
                // as ReferenceGridForm_ShowDuplicateSettingsDialog. They are separate entries and
                // can drift apart in translation.
                return ResourceManager.GetString("ReferencesDuplicatesMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export to OpenOffice.org Calc.
        /// </summary>
        public static string ReferencesExportToCalc {
            get {
                return ResourceManager.GetString("ReferencesExportToCalc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export to Excel.
        /// </summary>
        public static string ReferencesExportToExcel {
            get {
                return ResourceManager.GetString("ReferencesExportToExcel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exports References to an Excel sheet..
        /// </summary>
        public static string ReferencesExportToExcel_ToolTipText {
            get {
                // The tooltip body pairs with ReferencesExportToExcel_ToolTipTitle, whose text
                // equals ReferencesExportToExcel but lives under its own key.
                return ResourceManager.GetString("ReferencesExportToExcel_ToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export to Excel.
        /// </summary>
        public static string ReferencesExportToExcel_ToolTipTitle {
            get {
                return ResourceManager.GetString("ReferencesExportToExcel_ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to References....
        /// </summary>
        public static string ReferencesList {
            get {
                return ResourceManager.GetString("ReferencesList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Cover from File....
        /// </summary>
        public static string ReferenceSmartRepeaterQuickEditForm_AddCoverFromFile {
            get {
                return ResourceManager.GetString("ReferenceSmartRepeaterQuickEditForm_AddCoverFromFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Cover from ISBN Download....
        /// </summary>
        public static string ReferenceSmartRepeaterQuickEditForm_AddCoverFromIsbnDownload {
            get {
                return ResourceManager.GetString("ReferenceSmartRepeaterQuickEditForm_AddCoverFromIsbnDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Cover from Preview Screenshot....
        /// </summary>
        public static string ReferenceSmartRepeaterQuickEditForm_AddCoverFromPreviewScreenshot {
            get {
                return ResourceManager.GetString("ReferenceSmartRepeaterQuickEditForm_AddCoverFromPreviewScreenshot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Library.
        /// </summary>
        public static string ReferenceSmartRepeaterQuickEditForm_NewLocationLibrary {
            get {
                return ResourceManager.GetString("ReferenceSmartRepeaterQuickEditForm_NewLocationLibrary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File URI.
        /// </summary>
        public static string ReferenceSmartRepeaterQuickEditForm_NewLocationLocalFileUri {
            get {
                return ResourceManager.GetString("ReferenceSmartRepeaterQuickEditForm_NewLocationLocalFileUri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder URI.
        /// </summary>
        public static string ReferenceSmartRepeaterQuickEditForm_NewLocationLocalFolderUri {
            get {
                return ResourceManager.GetString("ReferenceSmartRepeaterQuickEditForm_NewLocationLocalFolderUri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Private Collection.
        /// </summary>
        public static string ReferenceSmartRepeaterQuickEditForm_NewLocationPrivateCollection {
            get {
                return ResourceManager.GetString("ReferenceSmartRepeaterQuickEditForm_NewLocationPrivateCollection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to URL.
        /// </summary>
        public static string ReferenceSmartRepeaterQuickEditForm_NewLocationRemoteUri {
            get {
                return ResourceManager.GetString("ReferenceSmartRepeaterQuickEditForm_NewLocationRemoteUri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment.
        /// </summary>
        public static string ReferenceSmartRepeaterQuickEditForm_NewQuotationComment {
            get {
                return ResourceManager.GetString("ReferenceSmartRepeaterQuickEditForm_NewQuotationComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Direct.
        /// </summary>
        public static string ReferenceSmartRepeaterQuickEditForm_NewQuotationDirect {
            get {
                return ResourceManager.GetString("ReferenceSmartRepeaterQuickEditForm_NewQuotationDirect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File.
        /// </summary>
        public static string ReferenceSmartRepeaterQuickEditForm_NewQuotationFile {
            get {
                return ResourceManager.GetString("ReferenceSmartRepeaterQuickEditForm_NewQuotationFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indirect.
        /// </summary>
        public static string ReferenceSmartRepeaterQuickEditForm_NewQuotationIndirect {
            get {
                return ResourceManager.GetString("ReferenceSmartRepeaterQuickEditForm_NewQuotationIndirect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Summary.
        /// </summary>
        public static string ReferenceSmartRepeaterQuickEditForm_NewQuotationSummary {
            get {
                return ResourceManager.GetString("ReferenceSmartRepeaterQuickEditForm_NewQuotationSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paste Cover....
        /// </summary>
        public static string ReferenceSmartRepeaterQuickEditForm_PasteCover {
            get {
                return ResourceManager.GetString("ReferenceSmartRepeaterQuickEditForm_PasteCover", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Cover....
        /// </summary>
        public static string ReferenceSmartRepeaterQuickEditForm_ShowCover {
            get {
                return ResourceManager.GetString("ReferenceSmartRepeaterQuickEditForm_ShowCover", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to References....
        /// </summary>
        public static string ReferencesMenu {
            get {
                return ResourceManager.GetString("ReferencesMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sort.
        /// </summary>
        public static string ReferencesSortMenu {
            get {
                return ResourceManager.GetString("ReferencesSortMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Black.
        /// </summary>
        public static string ReferenceTypeSelectionDialog_Black {
            get {
                return ResourceManager.GetString("ReferenceTypeSelectionDialog_Black", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blue.
        /// </summary>
        public static string ReferenceTypeSelectionDialog_Blue {
            get {
                return ResourceManager.GetString("ReferenceTypeSelectionDialog_Blue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gold.
        /// </summary>
        public static string ReferenceTypeSelectionDialog_Gold {
            get {
                return ResourceManager.GetString("ReferenceTypeSelectionDialog_Gold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gray.
        /// </summary>
        public static string ReferenceTypeSelectionDialog_Gray {
            get {
                return ResourceManager.GetString("ReferenceTypeSelectionDialog_Gray", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Green.
        /// </summary>
        public static string ReferenceTypeSelectionDialog_Green {
            get {
                return ResourceManager.GetString("ReferenceTypeSelectionDialog_Green", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Red.
        /// </summary>
        public static string ReferenceTypeSelectionDialog_Red {
            get {
                return ResourceManager.GetString("ReferenceTypeSelectionDialog_Red", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export reference structure to Excel sheet....
        /// </summary>
        public static string ReferenceTypeStructureForm_ExportToExcel {
            get {
                return ResourceManager.GetString("ReferenceTypeStructureForm_ExportToExcel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refresh BibTeX Key.
        /// </summary>
        public static string RefreshBibTeXKey {
            get {
                return ResourceManager.GetString("RefreshBibTeXKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refresh Citation Key....
        /// </summary>
        public static string RefreshCitationKey {
            get {
                return ResourceManager.GetString("RefreshCitationKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refresh Sort Order automatic sorting....
        /// </summary>
        public static string RefreshSortOrder {
            get {
                return ResourceManager.GetString("RefreshSortOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove.
        /// </summary>
        public static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove All Labels from Highlight.
        /// </summary>
        public static string RemoveAllLabels1 {
            get {
                return ResourceManager.GetString("RemoveAllLabels1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove all Labels.
        /// </summary>
        public static string RemoveAllLabels2 {
            get {
                return ResourceManager.GetString("RemoveAllLabels2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RemoveCategory.
        /// </summary>
        public static string RemoveCategory {
            get {
                // The neutral text equals the key name with no space. Shown as is, the interface
                // displays that identifier-like word until a translation supplies proper wording.
                return ResourceManager.GetString("RemoveCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Category from selected Knowledge Items....
        /// </summary>
        public static string RemoveCategoryFromSelectedKnowledgeItems {
            get {
                return ResourceManager.GetString("RemoveCategoryFromSelectedKnowledgeItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Category from selected references....
        /// </summary>
        public static string RemoveCategoryFromSelectedReferences {
            get {
                return ResourceManager.GetString("RemoveCategoryFromSelectedReferences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RemoveCondition.
        /// </summary>
        public static string RemoveCondition {
            get {
                return ResourceManager.GetString("RemoveCondition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RemoveGroup.
        /// </summary>
        public static string RemoveGroup {
            get {
                return ResourceManager.GetString("RemoveGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Group from selected Knowledge Items....
        /// </summary>
        public static string RemoveGroupFromSelectedKnowledgeItems {
            get {
                return ResourceManager.GetString("RemoveGroupFromSelectedKnowledgeItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Group from selected references....
        /// </summary>
        public static string RemoveGroupFromSelectedReferences {
            get {
                return ResourceManager.GetString("RemoveGroupFromSelectedReferences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RemoveKeyword.
        /// </summary>
        public static string RemoveKeyword {
            get {
                return ResourceManager.GetString("RemoveKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Keyword from selected Knowledge Items....
        /// </summary>
        public static string RemoveKeywordFromSelectedKnowledgeItems {
            get {
                return ResourceManager.GetString("RemoveKeywordFromSelectedKnowledgeItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Keyword from selected references....
        /// </summary>
        public static string RemoveKeywordFromSelectedReferences {
            get {
                return ResourceManager.GetString("RemoveKeywordFromSelectedReferences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Label from Highlight.
        /// </summary>
        public static string RemoveLabel1 {
            get {
                return ResourceManager.GetString("RemoveLabel1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove from Collection.
        /// </summary>
        public static string RemoveLabel2 {
            get {
                // RemoveLabel1 and RemoveLabel2 share a prefix but carry unrelated texts,
                // highlight versus collection. Pick the key by text, not by number.
                return ResourceManager.GetString("RemoveLabel2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Knowledge Items from Filter....
        /// </summary>
        public static string RemoveSelectedKnowledgeItemsFromFilter {
            get {
                return ResourceManager.GetString("RemoveSelectedKnowledgeItemsFromFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove References from Collection....
        /// </summary>
        public static string RemoveSelectedReferencesFromFilter {
            get {
                // The key name says Filter while the neutral text says Collection. Code should
                // choose this key by its meaning in the interface, which follows the text.
                return ResourceManager.GetString("RemoveSelectedReferencesFromFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rename Category.
        /// </summary>
        public static string RenameCategory {
            get {
                return ResourceManager.GetString("RenameCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Replacement.
        /// </summary>
        public static string ReplacementListDialog_AddReplacement {
            get {
                return ResourceManager.GetString("ReplacementListDialog_AddReplacement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Replacement.
        /// </summary>
        public static string ReplacementListDialog_EditReplacement {
            get {
                return ResourceManager.GetString("ReplacementListDialog_EditReplacement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Replacement Down.
        /// </summary>
        public static string ReplacementListDialog_MoveReplacementDown {
            get {
                return ResourceManager.GetString("ReplacementListDialog_MoveReplacementDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Replacement Up.
        /// </summary>
        public static string ReplacementListDialog_MoveReplacementUp {
            get {
                return ResourceManager.GetString("ReplacementListDialog_MoveReplacementUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Replacement.
        /// </summary>
        public static string ReplacementListDialog_RemoveReplacement {
            get {
                return ResourceManager.GetString("ReplacementListDialog_RemoveReplacement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rtf Editor....
        /// </summary>
        public static string RtfEditorContextMenu {
            get {
                return ResourceManager.GetString("RtfEditorContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export....
        /// </summary>
        public static string RtfForm_Export {
            get {
                return ResourceManager.GetString("RtfForm_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search Editor....
        /// </summary>
        public static string RtfForm_SearchEditor {
            get {
                return ResourceManager.GetString("RtfForm_SearchEditor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table.
        /// </summary>
        public static string RtfForm_TableInsertMenu {
            get {
                return ResourceManager.GetString("RtfForm_TableInsertMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        public static string Save {
            get {
                // This is a shared generic caption. Changing its text changes every place that
                // reads Tools.Save.
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
    }
}
