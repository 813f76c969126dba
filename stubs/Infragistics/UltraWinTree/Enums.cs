// Stands in for the Infragistics library (Infragistics.Win.UltraWinTree), written from the callers in 006 and 008: enums.
namespace Infragistics.Win.UltraWinTree
{
	public enum NodeStyle
	{
		Default,
		Standard,
		CheckBox,
		CheckBoxTriState,
		OptionButton
	}

	public enum Scrollbar
	{
		Default,
		Hide,
		ShowIfNeeded,
		Vertical
	}

	public enum ScrollBounds
	{
		ScrollToFill,
		ScrollToLastItem
	}

	public enum SelectType
	{
		Default,
		None,
		Single
	}

	public enum SortType
	{
		Default,
		None,
		Ascending,
		Descending
	}

	public enum CellClickAction
	{
		Default,
		SelectNodeOnly
	}
}
