namespace ZenlaNia.Garvetro.WordAddIn.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Help
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Help()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZenlaNia.Garvetro.WordAddIn.Properties.Help", typeof(Help).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string CitationStyleDialog_de
        {
            get
            {
                return ResourceManager.GetString("CitationStyleDialog_de", resourceCulture);
            }
        }

        internal static string CitationStyleDialog_en
        {
            get
            {
                return ResourceManager.GetString("CitationStyleDialog_en", resourceCulture);
            }
        }

        internal static string CitationStyleDialog_es
        {
            get
            {
                return ResourceManager.GetString("CitationStyleDialog_es", resourceCulture);
            }
        }

        internal static string CitationStyleDialog_fr
        {
            get
            {
                return ResourceManager.GetString("CitationStyleDialog_fr", resourceCulture);
            }
        }

        internal static string CitationStyleDialog_it
        {
            get
            {
                return ResourceManager.GetString("CitationStyleDialog_it", resourceCulture);
            }
        }

        internal static string CitationStyleDialog_pl
        {
            get
            {
                return ResourceManager.GetString("CitationStyleDialog_pl", resourceCulture);
            }
        }

        internal static string CitationStyleDialog_pt
        {
            get
            {
                return ResourceManager.GetString("CitationStyleDialog_pt", resourceCulture);
            }
        }

        internal static string Options_de
        {
            get
            {
                return ResourceManager.GetString("Options_de", resourceCulture);
            }
        }

        internal static string Options_en
        {
            get
            {
                return ResourceManager.GetString("Options_en", resourceCulture);
            }
        }

        internal static string Options_es
        {
            get
            {
                return ResourceManager.GetString("Options_es", resourceCulture);
            }
        }

        internal static string Options_fr
        {
            get
            {
                return ResourceManager.GetString("Options_fr", resourceCulture);
            }
        }

        internal static string Options_it
        {
            get
            {
                return ResourceManager.GetString("Options_it", resourceCulture);
            }
        }

        internal static string Options_pl
        {
            get
            {
                return ResourceManager.GetString("Options_pl", resourceCulture);
            }
        }

        internal static string Options_pt
        {
            get
            {
                return ResourceManager.GetString("Options_pt", resourceCulture);
            }
        }

        internal static string OptionsBibliography_de
        {
            get
            {
                return ResourceManager.GetString("OptionsBibliography_de", resourceCulture);
            }
        }

        internal static string OptionsBibliography_en
        {
            get
            {
                return ResourceManager.GetString("OptionsBibliography_en", resourceCulture);
            }
        }

        internal static string OptionsBibliography_es
        {
            get
            {
                return ResourceManager.GetString("OptionsBibliography_es", resourceCulture);
            }
        }

        internal static string OptionsBibliography_fr
        {
            get
            {
                return ResourceManager.GetString("OptionsBibliography_fr", resourceCulture);
            }
        }

        internal static string OptionsBibliography_it
        {
            get
            {
                return ResourceManager.GetString("OptionsBibliography_it", resourceCulture);
            }
        }

        internal static string OptionsBibliography_pl
        {
            get
            {
                return ResourceManager.GetString("OptionsBibliography_pl", resourceCulture);
            }
        }

        internal static string OptionsBibliography_pt
        {
            get
            {
                return ResourceManager.GetString("OptionsBibliography_pt", resourceCulture);
            }
        }

        internal static string OptionsBibliographyHeading_de
        {
            get
            {
                return ResourceManager.GetString("OptionsBibliographyHeading_de", resourceCulture);
            }
        }

        internal static string OptionsBibliographyHeading_en
        {
            get
            {
                return ResourceManager.GetString("OptionsBibliographyHeading_en", resourceCulture);
            }
        }

        internal static string OptionsBibliographyHeading_es
        {
            get
            {
                return ResourceManager.GetString("OptionsBibliographyHeading_es", resourceCulture);
            }
        }

        internal static string OptionsBibliographyHeading_fr
        {
            get
            {
                return ResourceManager.GetString("OptionsBibliographyHeading_fr", resourceCulture);
            }
        }

        internal static string OptionsBibliographyHeading_it
        {
            get
            {
                return ResourceManager.GetString("OptionsBibliographyHeading_it", resourceCulture);
            }
        }

        internal static string OptionsCategoryStyle_de
        {
            get
            {
                return ResourceManager.GetString("OptionsCategoryStyle_de", resourceCulture);
            }
        }

        internal static string OptionsCategoryStyle_en
        {
            get
            {
                return ResourceManager.GetString("OptionsCategoryStyle_en", resourceCulture);
            }
        }

        internal static string OptionsCategoryStyle_es
        {
            get
            {
                return ResourceManager.GetString("OptionsCategoryStyle_es", resourceCulture);
            }
        }

        internal static string OptionsCategoryStyle_fr
        {
            get
            {
                return ResourceManager.GetString("OptionsCategoryStyle_fr", resourceCulture);
            }
        }

        internal static string OptionsCategoryStyle_it
        {
            get
            {
                return ResourceManager.GetString("OptionsCategoryStyle_it", resourceCulture);
            }
        }

        internal static string OptionsChangeProject_de
        {
            get
            {
                return ResourceManager.GetString("OptionsChangeProject_de", resourceCulture);
            }
        }

        internal static string OptionsChangeProject_en
        {
            get
            {
                return ResourceManager.GetString("OptionsChangeProject_en", resourceCulture);
            }
        }

        internal static string OptionsChangeProject_es
        {
            get
            {
                return ResourceManager.GetString("OptionsChangeProject_es", resourceCulture);
            }
        }

        internal static string OptionsChangeProject_fr
        {
            get
            {
                return ResourceManager.GetString("OptionsChangeProject_fr", resourceCulture);
            }
        }

        internal static string OptionsChangeProject_it
        {
            get
            {
                return ResourceManager.GetString("OptionsChangeProject_it", resourceCulture);
            }
        }

        internal static string OptionsChangeProject_pl
        {
            get
            {
                return ResourceManager.GetString("OptionsChangeProject_pl", resourceCulture);
            }
        }

        internal static string OptionsChangeProject_pt
        {
            get
            {
                return ResourceManager.GetString("OptionsChangeProject_pt", resourceCulture);
            }
        }

        internal static string OptionsDefaultInsertLocation_de
        {
            get
            {
                return ResourceManager.GetString("OptionsDefaultInsertLocation_de", resourceCulture);
            }
        }

        internal static string OptionsDefaultInsertLocation_en
        {
            get
            {
                return ResourceManager.GetString("OptionsDefaultInsertLocation_en", resourceCulture);
            }
        }

        internal static string OptionsDefaultInsertLocation_es
        {
            get
            {
                return ResourceManager.GetString("OptionsDefaultInsertLocation_es", resourceCulture);
            }
        }

        internal static string OptionsDefaultInsertLocation_fr
        {
            get
            {
                return ResourceManager.GetString("OptionsDefaultInsertLocation_fr", resourceCulture);
            }
        }

        internal static string OptionsDefaultInsertLocation_it
        {
            get
            {
                return ResourceManager.GetString("OptionsDefaultInsertLocation_it", resourceCulture);
            }
        }

        internal static string OptionsDefaultInsertLocation_pl
        {
            get
            {
                return ResourceManager.GetString("OptionsDefaultInsertLocation_pl", resourceCulture);
            }
        }

        internal static string OptionsDefaultInsertLocation_pt
        {
            get
            {
                return ResourceManager.GetString("OptionsDefaultInsertLocation_pt", resourceCulture);
            }
        }

        internal static string OptionsExportProject_de
        {
            get
            {
                return ResourceManager.GetString("OptionsExportProject_de", resourceCulture);
            }
        }

        internal static string OptionsExportProject_en
        {
            get
            {
                return ResourceManager.GetString("OptionsExportProject_en", resourceCulture);
            }
        }

        internal static string OptionsExportProject_es
        {
            get
            {
                return ResourceManager.GetString("OptionsExportProject_es", resourceCulture);
            }
        }

        internal static string OptionsExportProject_fr
        {
            get
            {
                return ResourceManager.GetString("OptionsExportProject_fr", resourceCulture);
            }
        }

        internal static string OptionsExportProject_it
        {
            get
            {
                return ResourceManager.GetString("OptionsExportProject_it", resourceCulture);
            }
        }

        internal static string OptionsExportProject_pl
        {
            get
            {
                return ResourceManager.GetString("OptionsExportProject_pl", resourceCulture);
            }
        }

        internal static string OptionsExportProject_pt
        {
            get
            {
                return ResourceManager.GetString("OptionsExportProject_pt", resourceCulture);
            }
        }

        internal static string OptionsFieldShading_de
        {
            get
            {
                return ResourceManager.GetString("OptionsFieldShading_de", resourceCulture);
            }
        }

        internal static string OptionsFieldShading_en
        {
            get
            {
                return ResourceManager.GetString("OptionsFieldShading_en", resourceCulture);
            }
        }

        internal static string OptionsFieldShading_es
        {
            get
            {
                return ResourceManager.GetString("OptionsFieldShading_es", resourceCulture);
            }
        }

        internal static string OptionsFieldShading_fr
        {
            get
            {
                return ResourceManager.GetString("OptionsFieldShading_fr", resourceCulture);
            }
        }

        internal static string OptionsFieldShading_it
        {
            get
            {
                return ResourceManager.GetString("OptionsFieldShading_it", resourceCulture);
            }
        }

        internal static string OptionsFieldShading_pl
        {
            get
            {
                return ResourceManager.GetString("OptionsFieldShading_pl", resourceCulture);
            }
        }

        internal static string OptionsFieldShading_pt
        {
            get
            {
                return ResourceManager.GetString("OptionsFieldShading_pt", resourceCulture);
            }
        }

        internal static string OptionsHyperlinks_de
        {
            get
            {
                return ResourceManager.GetString("OptionsHyperlinks_de", resourceCulture);
            }
        }

        internal static string OptionsHyperlinks_en
        {
            get
            {
                return ResourceManager.GetString("OptionsHyperlinks_en", resourceCulture);
            }
        }

        internal static string OptionsHyperlinks_es
        {
            get
            {
                return ResourceManager.GetString("OptionsHyperlinks_es", resourceCulture);
            }
        }

        internal static string OptionsHyperlinks_fr
        {
            get
            {
                return ResourceManager.GetString("OptionsHyperlinks_fr", resourceCulture);
            }
        }

        internal static string OptionsHyperlinks_it
        {
            get
            {
                return ResourceManager.GetString("OptionsHyperlinks_it", resourceCulture);
            }
        }

        internal static string OptionsInstantFormatting_de
        {
            get
            {
                return ResourceManager.GetString("OptionsInstantFormatting_de", resourceCulture);
            }
        }

        internal static string OptionsInstantFormatting_en
        {
            get
            {
                return ResourceManager.GetString("OptionsInstantFormatting_en", resourceCulture);
            }
        }

        internal static string OptionsInstantFormatting_es
        {
            get
            {
                return ResourceManager.GetString("OptionsInstantFormatting_es", resourceCulture);
            }
        }

        internal static string OptionsInstantFormatting_fr
        {
            get
            {
                return ResourceManager.GetString("OptionsInstantFormatting_fr", resourceCulture);
            }
        }

        internal static string OptionsInstantFormatting_it
        {
            get
            {
                return ResourceManager.GetString("OptionsInstantFormatting_it", resourceCulture);
            }
        }

        internal static string OptionsInstantFormatting_pt
        {
            get
            {
                return ResourceManager.GetString("OptionsInstantFormatting_pt", resourceCulture);
            }
        }

        internal static string OptionsKnowledgeItemImage_de
        {
            get
            {
                return ResourceManager.GetString("OptionsKnowledgeItemImage_de", resourceCulture);
            }
        }

        internal static string OptionsKnowledgeItemImage_en
        {
            get
            {
                return ResourceManager.GetString("OptionsKnowledgeItemImage_en", resourceCulture);
            }
        }

        internal static string OptionsKnowledgeItemImage_es
        {
            get
            {
                return ResourceManager.GetString("OptionsKnowledgeItemImage_es", resourceCulture);
            }
        }

        internal static string OptionsKnowledgeItemImage_fr
        {
            get
            {
                return ResourceManager.GetString("OptionsKnowledgeItemImage_fr", resourceCulture);
            }
        }

        internal static string OptionsKnowledgeItemImage_it
        {
            get
            {
                return ResourceManager.GetString("OptionsKnowledgeItemImage_it", resourceCulture);
            }
        }

        internal static string OptionsKnowledgeItemImage_pl
        {
            get
            {
                return ResourceManager.GetString("OptionsKnowledgeItemImage_pl", resourceCulture);
            }
        }

        internal static string OptionsKnowledgeItemImage_pt
        {
            get
            {
                return ResourceManager.GetString("OptionsKnowledgeItemImage_pt", resourceCulture);
            }
        }

        internal static string OptionsKnowledgeItemLayout_de
        {
            get
            {
                return ResourceManager.GetString("OptionsKnowledgeItemLayout_de", resourceCulture);
            }
        }

        internal static string OptionsKnowledgeItemLayout_en
        {
            get
            {
                return ResourceManager.GetString("OptionsKnowledgeItemLayout_en", resourceCulture);
            }
        }

        internal static string OptionsKnowledgeItemLayout_es
        {
            get
            {
                return ResourceManager.GetString("OptionsKnowledgeItemLayout_es", resourceCulture);
            }
        }

        internal static string OptionsKnowledgeItemLayout_fr
        {
            get
            {
                return ResourceManager.GetString("OptionsKnowledgeItemLayout_fr", resourceCulture);
            }
        }

        internal static string OptionsKnowledgeItemLayout_it
        {
            get
            {
                return ResourceManager.GetString("OptionsKnowledgeItemLayout_it", resourceCulture);
            }
        }

        internal static string OptionsKnowledgeItemLayout_pl
        {
            get
            {
                return ResourceManager.GetString("OptionsKnowledgeItemLayout_pl", resourceCulture);
            }
        }

        internal static string OptionsKnowledgeItemLayout_pt
        {
            get
            {
                return ResourceManager.GetString("OptionsKnowledgeItemLayout_pt", resourceCulture);
            }
        }

        internal static string OptionsLoadCustomStyles_de
        {
            get
            {
                return ResourceManager.GetString("OptionsLoadCustomStyles_de", resourceCulture);
            }
        }

        internal static string OptionsLoadCustomStyles_en
        {
            get
            {
                return ResourceManager.GetString("OptionsLoadCustomStyles_en", resourceCulture);
            }
        }

        internal static string OptionsLoadCustomStyles_es
        {
            get
            {
                return ResourceManager.GetString("OptionsLoadCustomStyles_es", resourceCulture);
            }
        }

        internal static string OptionsLoadCustomStyles_fr
        {
            get
            {
                return ResourceManager.GetString("OptionsLoadCustomStyles_fr", resourceCulture);
            }
        }

        internal static string OptionsLoadCustomStyles_it
        {
            get
            {
                return ResourceManager.GetString("OptionsLoadCustomStyles_it", resourceCulture);
            }
        }

        internal static string OptionsLoadCustomStyles_pl
        {
            get
            {
                return ResourceManager.GetString("OptionsLoadCustomStyles_pl", resourceCulture);
            }
        }

        internal static string OptionsLoadCustomStyles_pt
        {
            get
            {
                return ResourceManager.GetString("OptionsLoadCustomStyles_pt", resourceCulture);
            }
        }

        internal static string OptionsRepair_de
        {
            get
            {
                return ResourceManager.GetString("OptionsRepair_de", resourceCulture);
            }
        }

        internal static string OptionsRepair_en
        {
            get
            {
                return ResourceManager.GetString("OptionsRepair_en", resourceCulture);
            }
        }

        internal static string OptionsRepair_es
        {
            get
            {
                return ResourceManager.GetString("OptionsRepair_es", resourceCulture);
            }
        }

        internal static string OptionsRepair_fr
        {
            get
            {
                return ResourceManager.GetString("OptionsRepair_fr", resourceCulture);
            }
        }

        internal static string OptionsRepair_it
        {
            get
            {
                return ResourceManager.GetString("OptionsRepair_it", resourceCulture);
            }
        }

        internal static string OptionsSaveReferenceInformation_de
        {
            get
            {
                return ResourceManager.GetString("OptionsSaveReferenceInformation_de", resourceCulture);
            }
        }

        internal static string OptionsSaveReferenceInformation_en
        {
            get
            {
                return ResourceManager.GetString("OptionsSaveReferenceInformation_en", resourceCulture);
            }
        }

        internal static string OptionsStyleTemplates_de
        {
            get
            {
                return ResourceManager.GetString("OptionsStyleTemplates_de", resourceCulture);
            }
        }

        internal static string OptionsStyleTemplates_en
        {
            get
            {
                return ResourceManager.GetString("OptionsStyleTemplates_en", resourceCulture);
            }
        }

        internal static string OptionsStyleTemplates_es
        {
            get
            {
                return ResourceManager.GetString("OptionsStyleTemplates_es", resourceCulture);
            }
        }

        internal static string OptionsStyleTemplates_fr
        {
            get
            {
                return ResourceManager.GetString("OptionsStyleTemplates_fr", resourceCulture);
            }
        }

        internal static string OptionsStyleTemplates_it
        {
            get
            {
                return ResourceManager.GetString("OptionsStyleTemplates_it", resourceCulture);
            }
        }

        internal static string OptionsStyleTemplates_pl
        {
            get
            {
                return ResourceManager.GetString("OptionsStyleTemplates_pl", resourceCulture);
            }
        }

        internal static string OptionsStyleTemplates_pt
        {
            get
            {
                return ResourceManager.GetString("OptionsStyleTemplates_pt", resourceCulture);
            }
        }

        internal static string SeperateBibliographiesToChapters_de
        {
            get
            {
                return ResourceManager.GetString("SeperateBibliographiesToChapters_de", resourceCulture);
            }
        }

        internal static string SeperateBibliographiesToChapters_en
        {
            get
            {
                return ResourceManager.GetString("SeperateBibliographiesToChapters_en", resourceCulture);
            }
        }

        internal static string SeperateBibliographiesToChapters_es
        {
            get
            {
                return ResourceManager.GetString("SeperateBibliographiesToChapters_es", resourceCulture);
            }
        }

        internal static string SeperateBibliographiesToChapters_fr
        {
            get
            {
                return ResourceManager.GetString("SeperateBibliographiesToChapters_fr", resourceCulture);
            }
        }

        internal static string SeperateBibliographiesToChapters_it
        {
            get
            {
                return ResourceManager.GetString("SeperateBibliographiesToChapters_it", resourceCulture);
            }
        }

        internal static string SeperateBibliographiesToChapters_pl
        {
            get
            {
                return ResourceManager.GetString("SeperateBibliographiesToChapters_pl", resourceCulture);
            }
        }

        internal static string SeperateBibliographiesToChapters_pt
        {
            get
            {
                return ResourceManager.GetString("SeperateBibliographiesToChapters_pt", resourceCulture);
            }
        }
    }
}
