/*
 * Lists ten entity kinds in declaration order. NoItem is zero and is the default value.
 */
namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
    enum ListViewEntityType
    {
        NoItem,
        Category,
        Keyword,
        KnowledgeItem,
        Placeholder,
        PlaceholderEntry,
        Person,
        Reference,
        SubheadingBold,
        Series
    }
}
