/*
 * Wraps a popup menu tool so the menu can hold buttons and submenus managed by key. It mirrors
 * Commandbar but works on the menu's own Tools, which lets menus nest. Definitions still live in
 * the root Tools collection of the menu's toolbars manager. Inserts add a definition there when it
 * is missing. Removals take the tool out of both collections and dispose it. The drop-down arrow
 * style is translated between the two enums of that name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Infragistics.Win.UltraWinToolbars;
namespace ZenlaNia.Controls
{
	public class CommandbarMenu : CommandbarItem
	{
		#region Constrcutors
		 
		protected internal CommandbarMenu(PopupMenuTool tool)
			=> Tool = tool;

		#endregion

		#region Properties

		public DropDownArrowStyle DropDownArrowStyle
		{
			// Only None and Segmented have their own mapping; every other library value, Default
			// included, reads as Default.
			get => Tool.DropDownArrowStyle switch
			{
				Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.None => ZenlaNia.Controls.DropDownArrowStyle.None,
				Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented => ZenlaNia.Controls.DropDownArrowStyle.Segmented,
				_ => ZenlaNia.Controls.DropDownArrowStyle.Default
			};
			set
			{
				// Anything other than None or Segmented is written as the library's Default.
				switch (value)
				{
					case ZenlaNia.Controls.DropDownArrowStyle.None:
						Tool.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.None;
						break;
					case ZenlaNia.Controls.DropDownArrowStyle.Segmented:
						Tool.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
						break;
					default:
						Tool.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Default;
						break;
				}
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public PopupMenuTool Tool { get; private set; }

		protected override ToolBase ToolBase => Tool;

		#endregion

		#region Methods

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static CommandbarMenu Create(PopupMenuTool tool)
			=> new CommandbarMenu(tool);

		/// <summary>
		/// Passing the child count as the index appends after the last item in the menu.
		/// </summary>
		public CommandbarButton AddCommandbarButton(string key, string text, CommandbarItemStyle style = CommandbarItemStyle.Default, Image image = null)
			=> InsertCommandbarButton(index: Tool.Tools.Count, key: key, text: text, style: style, image: image);

		public CommandbarMenu AddCommandbarMenu(string key, string text, CommandbarItemStyle style = CommandbarItemStyle.Default, Image image = null)
			=> InsertCommandbarMenu(index: Tool.Tools.Count, key: key, text: text, style: style, image: image);

		/// <summary>
		/// A key that is missing, or that holds a submenu rather than a button, yields null.
		/// </summary>
		public CommandbarButton GetCommandbarButton(string key)
		{
			if (!Tool.Tools.Exists(key))
				return null;

			if (Tool.Tools[key] is not ButtonTool b)
				return null;

			return new CommandbarButton(b);
		}

		public CommandbarMenu GetCommandbarMenu(string key)
		{
			if (!Tool.Tools.Exists(key))
				return null;

			if (Tool.Tools[key] is not PopupMenuTool b)
				return null;

			return new CommandbarMenu(b);
		}

		public CommandbarButton InsertCommandbarButton(int index, string key, string text, CommandbarItemStyle style = CommandbarItemStyle.Default, Image image = null)
		{
			// When this menu already holds the key, no new tool is placed: the existing one is
			// wrapped if it is a button, otherwise null is returned.
			if (Tool.Tools.Exists(key))
			{
				if (Tool.Tools[key] is not ButtonTool b)
					return null;

				return new CommandbarButton(b);
			}

			// Definitions are kept per manager, so a key already defined anywhere under it is
			// reused here.
			if (!Tool.ToolbarsManager.Tools.Exists(key))
			{
				var tool = new ButtonTool(key);
				Tool.ToolbarsManager.Tools.Add(tool);
			}

			// An out-of-range index is clamped: with 2 items, 5 gives 2 and -1 gives 0.
			index = Math.Max(val1: 0, Math.Min(val1: Tool.Tools.Count, val2: index));
			var result = new CommandbarButton(Tool.Tools.InsertTool(index, key) as ButtonTool);
			result.Text = text;
			// Text is always set; style and image only when the caller supplied them.
			if (style != CommandbarItemStyle.Default)
				result.Style = style;

			if (image is not null)
				result.Image = image;

			return result;
		}

		public CommandbarMenu InsertCommandbarMenu(int index, string key, string text, CommandbarItemStyle style = CommandbarItemStyle.Default, Image image = null)
		{
			// Same existing-key rule as for buttons, but the tool must be a popup menu.
			if (Tool.Tools.Exists(key))
			{
				if (Tool.Tools[key] is not PopupMenuTool b)
					return null;

				return new CommandbarMenu(b);
			}

			if (!Tool.ToolbarsManager.Tools.Exists(key))
			{
				var tool = new PopupMenuTool(key);
				Tool.ToolbarsManager.Tools.Add(tool);
			}

			index = Math.Max(val1: 0, Math.Min(val1: Tool.Tools.Count, val2: index));
			var result = new CommandbarMenu(Tool.Tools.InsertTool(index, key) as PopupMenuTool);
			result.Text = text;
			if (style != CommandbarItemStyle.Default)
				result.Style = style;

			if (image is not null)
				result.Image = image;

			return result;
		}

		public void RemoveCommandbarButton(string key)
		{
			if (!Tool.Tools.Exists(key))
				return;

			if (Tool.Tools[key] is not ButtonTool b)
				return;

			// Order: the menu's collection, then the manager's root collection, then Dispose.
			Tool.Tools.Remove(b);
			Tool.ToolbarsManager.Tools.Remove(b);

			b.Dispose();
		}

		public void RemoveCommandbarMenu(string key)
		{
			if (!Tool.Tools.Exists(key))
				return;

			if (Tool.Tools[key] is not PopupMenuTool b)
				return;

			// Clearing depth-first means every nested descendant leaves the manager's collection
			// and is disposed before this menu.
			RecursiveRemovingToolsFromMenu(b);

			Tool.Tools.Remove(b);
			Tool.ToolbarsManager.Tools.Remove(b);

			b.Dispose();

			void RecursiveRemovingToolsFromMenu(PopupMenuTool popupMenuTool)
			{
				// The ToList snapshot keeps the loop valid while tools are removed from the live
				// collection.
				foreach (var tool in popupMenuTool.Tools.OfType<ToolBase>().ToList())
				{
					if (tool is PopupMenuTool t)
						RecursiveRemovingToolsFromMenu(t);

					popupMenuTool.Tools.Remove(tool);
					popupMenuTool.ToolbarsManager.Tools.Remove(tool);

					tool.Dispose();
				}
			}
		}

		#endregion 
	}
}
