/*
 * Wraps a toolbars manager and hands out Commandbar wrappers for its toolbars by key.
 * GetCommandbar returns null for an unknown key and a new wrapper otherwise. RemoveCommandbar does
 * nothing for an unknown key; otherwise it removes the toolbar from the collection and then
 * disposes it.
 */
using System.ComponentModel;
using Infragistics.Win.UltraWinToolbars;
namespace ZenlaNia.Controls
{
	public class CommandbarManager
	{
		#region Consturctors

		protected internal CommandbarManager(UltraToolbarsManager toolbarsManager) => this.ToolbarsManager = toolbarsManager;

		#endregion

		#region Properties

		[EditorBrowsable(EditorBrowsableState.Never)]
		public UltraToolbarsManager ToolbarsManager { get; private set; }

		#endregion

		#region Methods

		public Commandbar AddCommandbar(string key)
			=> new Commandbar(this.ToolbarsManager.Toolbars.AddToolbar(key));

		public Commandbar GetCommandbar(string key)
		{
			if (!this.ToolbarsManager.Toolbars.Exists(key))
				return null;

			return new Commandbar(this.ToolbarsManager.Toolbars[key]);
		}

		public void RemoveCommandbar(string key)
		{
			if (!this.ToolbarsManager.Toolbars.Exists(key))
				return;

			var t = this.ToolbarsManager.Toolbars[key];
			this.ToolbarsManager.Toolbars.Remove(t);

			t.Dispose();
		}

		#endregion
	}
}
