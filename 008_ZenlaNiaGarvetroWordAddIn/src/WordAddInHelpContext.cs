
/*
 * Lists twenty help context keys, numbered from zero in declaration order, with None as the
 * default. Every member after Options starts with that prefix. Adding a member in the middle would
 * renumber every member after it.
 */
namespace ZenlaNia.Garvetro.WordAddIn
{
    enum WordAddInHelpContext
    {
        None,
        SeperateBibliographiesToChapters,
        CitationStyleDialog,
        Options,
        OptionsBibliographyHeading,
        OptionsCategoryStyle,
        OptionsFieldShading,
        OptionsExportProject,
        OptionsChangeProject,
        OptionsBibliography,
        OptionsDefaultInsertLocation,
        OptionsHyperlinks,
        OptionsTravelingLibrary,
        OptionsInstantFormatting,
        OptionsKnowledgeItemLayout,
        OptionsKnowledgeItemImage,
        OptionsLoadCustomStyles,
        OptionsRepair,
        OptionsSaveReferenceInformation,
        OptionsStyleTemplates
    }
}
