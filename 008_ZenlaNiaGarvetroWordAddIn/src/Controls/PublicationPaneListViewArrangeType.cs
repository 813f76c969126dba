/*
 * Nine arrange modes numbered in declaration order, with None at zero as the default.
 */
namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
    enum PublicationPaneListViewArrangeType
    {
        None,
        Category,
        Keyword,
        Person,
        Series,
        Placeholder,
        ReferenceTitle,
        ReferenceShortTitle,
        KnowledgeItemCoreStatement
    }
}
