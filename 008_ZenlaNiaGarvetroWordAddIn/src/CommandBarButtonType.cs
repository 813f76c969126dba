/*
 * Lists the kinds of command bar buttons; with no explicit values, members are numbered from 0 in
 * declaration order.
 */
namespace ZenlaNia.Garvetro.WordAddIn
{
	internal enum CommandBarButtonType
	{
		AddOrEditSectionBibliography,
		GarvetroButton,
		DeleteSectionBibliography,
		DeletePlaceholder,
		EditReferenceButton,
		EditKnowledgeItemButton,
		ManualButton,
		NoParButton,
		OptionsButton,
		ShowPaneButton,
		PersonOnlyButton,
		RefreshKnowledgeItemButton,
		UnlinkPlaceholderField,
		YearOnlyButton,
	}
}
