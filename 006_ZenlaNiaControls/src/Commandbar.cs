/*
 * Wraps one toolbar so callers can add, find, insert and remove buttons and popup menus by key.
 * Inserting ensures a tool definition under the key in the manager's root Tools collection, then
 * places an instance of it in the toolbar's Tools. Removing takes the tool out of both
 * collections, then disposes it. Lookups build a new wrapper on every call, so a wrapper holds
 * nothing but its tool.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Shortcut = System.Windows.Forms.Shortcut;
namespace ZenlaNia.Controls
{
	public class Commandbar
	{
		#region Constructors

		protected internal Commandbar(UltraToolbar toolbar) => Toolbar = toolbar;

		#endregion

		#region Properties

		[EditorBrowsable(EditorBrowsableState.Never)]
		public UltraToolbar Toolbar { get; private set; }

		public bool Visible { get => Toolbar.Visible; set => Toolbar.Visible = value; }

		#endregion

		#region Methods

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static Commandbar Create(UltraToolbar toolbar)
			=> new Commandbar(toolbar);

		/// <summary>
		/// Appends by passing the current tool count as the index; the existing-key and clamping
		/// rules of InsertCommandbarButton apply.
		/// </summary>
		public CommandbarButton AddCommandbarButton(string key, string text, CommandbarItemStyle style = CommandbarItemStyle.Default, Image image = null)
			=> InsertCommandbarButton(index: Toolbar.Tools.Count, key: key, text: text, style: style, image: image);

		public CommandbarMenu AddCommandbarMenu(string key, string text, CommandbarItemStyle style = CommandbarItemStyle.Default, Image image = null)
			=> InsertCommandbarMenu(index: Toolbar.Tools.Count, key: key, text: text, style: style, image: image);

		/// <summary>
		/// Returns null when the key is absent from this toolbar or names a tool that is not a
		/// button.
		/// </summary>
		public CommandbarButton GetCommandbarButton(string key)
		{
			if (!Toolbar.Tools.Exists(key))
				return null;

			if (Toolbar.Tools[key] is not ButtonTool b)
				return null;

			return new CommandbarButton(b);
		}

		public CommandbarMenu GetCommandbarMenu(string key)
		{
			if (!Toolbar.Tools.Exists(key))
				return null;

			if (Toolbar.Tools[key] is not PopupMenuTool b)
				return null;

			return new CommandbarMenu(b);
		}

		public CommandbarButton InsertCommandbarButton(int index, string key, string text, CommandbarItemStyle style = CommandbarItemStyle.Default, Image image = null)
		{
			// An existing key short-circuits: the tool comes back with its text, style and image
			// untouched, or as null if it is another kind.
			if (Toolbar.Tools.Exists(key))
			{
				if (Toolbar.Tools[key] is not ButtonTool b)
					return null;

				return new CommandbarButton(b);
			}

			// InsertTool takes only a key, so the definition is put in the manager's collection
			// first; one already there is reused.
			if (!Toolbar.ToolbarsManager.Tools.Exists(key))
			{
				var tool = new ButtonTool(key);
				Toolbar.ToolbarsManager.Tools.Add(tool);
			}

			// Clamps to 0..Count: with 3 tools, index 7 becomes 3 and -2 becomes 0.
			index = Math.Max(val1: 0, Math.Min(val1: Toolbar.Tools.Count, val2: index));
			var result = new CommandbarButton(Toolbar.Tools.InsertTool(index, key) as ButtonTool);
			result.Text = text;
			// Default style and a null image are skipped, so the tool keeps what it resolves to;
			// text is always written.
			if (style != CommandbarItemStyle.Default)
				result.Style = style;

			if (image is not null)
				result.Image = image;

			return result;
		}

		public CommandbarMenu InsertCommandbarMenu(int index, string key, string text, CommandbarItemStyle style = CommandbarItemStyle.Default, Image image = null)
		{
			if (Toolbar.Tools.Exists(key))
			{
				if (Toolbar.Tools[key] is not PopupMenuTool b)
					return null;

				return new CommandbarMenu(b);
			}

			if (!Toolbar.ToolbarsManager.Tools.Exists(key))
			{
				var tool = new PopupMenuTool(key);
				Toolbar.ToolbarsManager.Tools.Add(tool);
			}

			index = Math.Max(val1: 0, Math.Min(val1: Toolbar.Tools.Count, val2: index));
			var result = new CommandbarMenu(Toolbar.Tools.InsertTool(index, key) as PopupMenuTool);
			result.Text = text;
			if (style != CommandbarItemStyle.Default)
				result.Style = style;

			if (image is not null)
				result.Image = image;

			return result;
		}

		public void RemoveCommandbarButton(string key)
		{
			if (!Toolbar.Tools.Exists(key))
				return;

			if (Toolbar.Tools[key] is not ButtonTool b)
				return;

			Toolbar.Tools.Remove(b);
			Toolbar.ToolbarsManager.Tools.Remove(b);

			b.Dispose();
		}

		public void RemoveCommandbarMenu(string key)
		{
			if (!Toolbar.Tools.Exists(key))
				return;

			if (Toolbar.Tools[key] is not PopupMenuTool b)
				return;

			// Nested tools are removed and disposed before the menu itself.
			RecursiveRemovingToolsFromMenu(b);

			Toolbar.Tools.Remove(b);
			Toolbar.ToolbarsManager.Tools.Remove(b);

			b.Dispose();

			void RecursiveRemovingToolsFromMenu(PopupMenuTool popupMenuTool)
			{
				// ToList takes a snapshot because the loop removes from the collection it walks.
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
