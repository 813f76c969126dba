/*
 * Wraps a button tool and adds a keyboard shortcut to the CommandbarItem properties. The shortcut
 * is read as the resolved value but written as the customized shortcut in the tool's shared
 * properties, not its instance properties.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Shortcut = System.Windows.Forms.Shortcut;
namespace ZenlaNia.Controls
{
	public class CommandbarButton : CommandbarItem
	{
		#region Consturctors
	 
		protected internal CommandbarButton(ButtonTool tool) => Tool = tool;

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static CommandbarButton Create(ButtonTool tool)
		  => new CommandbarButton(tool);

		#endregion

		#region Properties

		public Shortcut Shortcut
		{
			get => Tool.ShortcutResolved;
			set => Tool.SharedProps.CustomizedShortcut = value;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public ButtonTool Tool { get; private set; }

		protected override ToolBase ToolBase => Tool;

		#endregion 
	}
}
