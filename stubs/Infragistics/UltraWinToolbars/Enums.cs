// Stands in for the Infragistics library (Infragistics.Win.UltraWinToolbars), written from the callers in 006: enums.
using System;

namespace Infragistics.Win.UltraWinToolbars
{
	public enum ToolDisplayStyle
	{
		Default,
		DefaultForToolType,
		ImageAndText,
		TextOnlyAlways,
		TextOnlyInMenus,
		ImageOnlyOnToolbars
	}

	public enum DropDownArrowStyle
	{
		Default,
		None,
		Segmented
	}

	public enum DockedPosition
	{
		Top,
		Bottom,
		Left,
		Right,
		Floating
	}

	[Flags]
	public enum RuntimeCustomizationOptions
	{
		None = 0
	}

	public enum StateButtonMenuDisplayStyle
	{
		Default,
		DisplayToolImage
	}
}
