/*
 * Base for tool strip items that host a FlowLayoutPanel, styled and width-scaled only at run time,
 * and that turn a plain Return key into an EnterPressed event. Subclasses override Observe to
 * attach handlers; Dispose calls Observe(false) so they get detached.
 */
using System;
using System.Windows.Forms;
using ZenlaNia.Controls;
using Environment = ZenlaNia.Environment;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
	public abstract class ToolStripControlHostBase : ToolStripControlHost
	{
		#region Events

		public event EventHandler EnterPressed;

		#endregion Events

		#region Event Methods
		private void OnEnterPressed()
		{
			// Raised with null event args, so handlers must not read e.
			if (EnterPressed != null)
				EnterPressed(this, null);
		}

		#endregion Event Methods

		#region Constructors

		internal ToolStripControlHostBase(FlowLayoutPanel panel, int width = 300) : base(panel)
		{
			if (Environment.DesignTime == false)
			{
				panel.AutoSizeMode                  = AutoSizeMode.GrowOnly;
				BackColor       = System.Drawing.Color.Transparent;
				panel.Margin    = new Padding(0);
				panel.Padding   = new Padding(0);
				panel.TabStop   = true;
				panel.Width     = width.ScaleX();
			}
		}
		#endregion Constructors

		#region Properties

		public override bool CanSelect { get { return true; } }

		#endregion Properties

		#region Methods

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				Observe(false);
			}
			base.Dispose(disposing);
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			switch(keyData)
			{
				// keyData includes modifier bits, so only an unmodified Return matches and
				// Shift+Return goes to the base; returning true stops further key processing.
				case Keys.Return:
					OnEnterPressed();
					return true;
			}

			return base.ProcessDialogKey(keyData);
		}

		protected virtual void Observe(bool start)
		{
		}

		#endregion Methods
	}
}
