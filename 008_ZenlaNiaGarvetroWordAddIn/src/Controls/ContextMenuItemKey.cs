/*
 * Holds the keys for the add-in's context menu items, one member per key. No member has an
 * explicit value, so each member's integer is its position counting from zero. AddTask is 0 and is
 * the default value.
 */
namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
    public enum ContextMenuItemKey
    {
        AddTask,
        ArrangeByCategories,
        ArrangeByKeywords,
        ArrangeByPersons,
        ArrangeByPlaceholders,
        ArrangeBySeries,
        ArrangeByReferences,
        ArrangeByReferencesShortTitle,
        ArrangeByKnowledgeItemCoreStatement,
        BibliographyOverride,
        CollapseAllItems,
        DeletePlaceholder,
        Edit,
        ExpandAllItems,
        FieldShading,
        /// <summary>
        /// Members with an underscore extend the name of a member just above them, here
        /// FieldShading. ContentControl and InsertKnowledgeItemLayout below follow the same
        /// pattern.
        /// </summary>
        FieldShading_Always,
        FieldShading_Never,
        FieldShading_Selected,
        ContentControl,
        ContentControl_Box,
        ContentControl_Hidden,
        ContentControl_Tags,
        /// <summary>
        /// These three Filter members match the three members of FilterListType: None, Quotet and
        /// NotQuotet.
        /// </summary>
        FilterNone,
        FilterNotQuoted,
        FilterQuotet,
        FormatOption,
        Insert,
        InsertAllCategories,
        InsertCategoryAndSubcategories,
        InsertSubcategories,
        InsertCategoryIncludeKnowledgeItems,
        InsertCategoryAndKnowledgeItemsIncludeCoreStatement,
        InsertCategoryAndKnowledgeItemsIncludeEmptyCategories,
        InsertLocation,
        InsertKnowledgeItemLayout,
        InsertKnowledgeItemLayout_CoreStatementAndTextAndCitation,
        InsertKnowledgeItemLayout_TextAndCitation,
        InsertKnowledgeItemLayout_CitationOnly,
        InsertKnowledgeItemLayout_CoreStatementAndCitation,
        InsertWithOptions,
        NumberingType,
        NumeralSystem,
        NoPar,
        Label1,
        Label2,
        Label3,
        GoToPlaceholder,
        GoToBibliography,
        GoToKnowledgeItem,
        PageRange,
        RuleSetOverride,
        ReloadProject,
        PersonOnly,
        PersonOnlyYearOnly,
        Prefix,
        QuickInsert,
        QuickInsert2,
        QuickInsertReference,
        Suffix,
        ShowEntityLinks,
        ShowKnowledgeItemInPdf,
        YearOnly,
        Note,
        /// <summary>
        /// Adding a member anywhere but the end shifts the integer value of every member after it.
        /// </summary>
        DirectCitation
    }
}
