// Stands in for the Infragistics library (Infragistics.Win.UltraWinToolbars), written from the callers in 006: the
// events of the toolbars manager.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinToolbars
{
	public class ToolEventArgs : EventArgs
	{
		public ToolEventArgs(ToolBase tool) => Tool = tool;

		public ToolBase Tool { get; }
	}

	public class ToolClickEventArgs : ToolEventArgs
	{
		public ToolClickEventArgs(ToolBase tool, ListToolItem listToolItem) : base(tool) => ListToolItem = listToolItem;

		public ListToolItem ListToolItem { get; }
	}

	public class ToolDropdownEventArgs : ToolEventArgs
	{
		public ToolDropdownEventArgs(ToolBase tool) : base(tool) { }
	}

	public class BeforeToolDropdownEventArgs : EventArgs
	{
		public BeforeToolDropdownEventArgs(ToolBase tool) => Tool = tool;

		public ToolBase Tool { get; }
	}

	public class BeforeShortcutKeyProcessedEventArgs : CancelEventArgs
	{
	}

	/// <summary>An item of a list tool, handed with a click on it.</summary>
	public class ListToolItem
	{
		public string Key { get; set; }

		public string Text { get; set; }
	}

	public delegate void ToolEventHandler(object sender, ToolEventArgs e);

	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

	public delegate void ToolDropdownEventHandler(object sender, ToolDropdownEventArgs e);

	public delegate void BeforeToolDropdownEventHandler(object sender, BeforeToolDropdownEventArgs e);

	public delegate void BeforeShortcutKeyProcessedEventHandler(object sender, BeforeShortcutKeyProcessedEventArgs e);
}

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>Switches the events of a toolbars manager off and on.</summary>
	public class ToolbarsEventManager
	{
		public bool AllEventsEnabled { get; set; } = true;
	}
}
