/*
 * Menu item that raises EnterPressed after handling Return, and makes Space behave like Return
 * without raising that event.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
	public class ToolStripMenuItemEx : ToolStripMenuItem
	{
		#region Events

		public event EventHandler EnterPressed;

		#endregion Events

		#region Event Methods

		private void OnEnterPressed()
		{
			if (EnterPressed != null)
				EnterPressed(this, null);
		}

		#endregion Event Methods

		#region Constructors
		public ToolStripMenuItemEx(string text) : base(text) { }

		#endregion Constructors

		#region Protected Methods

		protected override bool ProcessDialogKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Return:
					// The base handles Return first; the key is reported as handled whatever the
					// base returned.
					base.ProcessDialogKey(keyData);
					OnEnterPressed();
					return true;

				case Keys.Space:
					keyData = Keys.Return;
					bool returnValue = base.ProcessDialogKey(keyData);
					// Re-selects this item after the base has processed the remapped key.
					this.Select();
					return returnValue;
			}

			return base.ProcessDialogKey(keyData);
		}

		#endregion Protected Methods
	}
}
