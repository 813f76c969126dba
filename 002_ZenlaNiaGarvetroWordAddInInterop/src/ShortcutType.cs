/*
 * Lists the shortcut actions as values 0 to 4 in declaration order, with alias names mapped onto
 * the same values.
 */
namespace ZenlaNia.Garvetro.WordAddIn.Interop
{
	public enum ShortcutType
	{
		ActivateGarvetroPaneReferences,
		ActivateGarvetroPaneKnowledgeItems,
		EditSelectedGarvetroEntity,
		RefreshSelectedKnowledgeItem,
		ToogleGarvetroPane,
		// Names the add-in uses for the shortcuts above.
		ActivateTaskPane = ActivateGarvetroPaneReferences,
		ActivateTaskpane = ActivateGarvetroPaneReferences,
		OpenCitspaceReferences = ActivateGarvetroPaneReferences,
		ActivateTaskPaneKnowledge = ActivateGarvetroPaneKnowledgeItems,
		ActivateTaskpaneKnowledge = ActivateGarvetroPaneKnowledgeItems,
		OpenCitspaceKnowledgeItems = ActivateGarvetroPaneKnowledgeItems,
		EditGarvetroEntity = EditSelectedGarvetroEntity,
		Settings = ToogleGarvetroPane
	}
}
