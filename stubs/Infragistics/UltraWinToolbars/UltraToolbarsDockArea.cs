// Stands in for the Infragistics library (Infragistics.Win.UltraWinToolbars), written from the callers in 006: a dock
// area, a panel on one side of a form that holds the ToolStrips of its manager's toolbars docked on that side.
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	public class UltraToolbarsDockArea : Panel
	{
		private UltraToolbarsManager _toolbarsManager;
		private DockedPosition _dockedPosition;

		public UltraToolbarsManager ToolbarsManager
		{
			get => _toolbarsManager;
			set
			{
				_toolbarsManager = value;
				_toolbarsManager?.OnStructureChanged();
			}
		}

		public DockedPosition DockedPosition
		{
			get => _dockedPosition;
			set
			{
				_dockedPosition = value;
				Dock = value switch
				{
					DockedPosition.Bottom => DockStyle.Bottom,
					DockedPosition.Left => DockStyle.Left,
					DockedPosition.Right => DockStyle.Right,
					DockedPosition.Floating => DockStyle.None,
					_ => DockStyle.Top
				};
				_toolbarsManager?.OnStructureChanged();
			}
		}

		/// <summary>Sizes the area to the toolbars it holds (none: nothing).</summary>
		internal void FitToolbars()
		{
			// The toolbar's own visibility counts: a control reads as hidden until its form is shown.
			var strips = Controls.OfType<ToolStrip>().Where(strip => strip.Tag is UltraToolbar { Visible: true }).ToList();
			if (Dock == DockStyle.Left || Dock == DockStyle.Right)
				Width = strips.Sum(strip => strip.PreferredSize.Width);
			else
				Height = strips.Sum(strip => strip.PreferredSize.Height);
		}
	}
}
