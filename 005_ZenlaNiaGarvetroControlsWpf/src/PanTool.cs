/*
 * Pans the viewer by dragging. The press point is stored, and each move scrolls by the offset from
 * the last point. While a drag is active, wheel events are swallowed. A release that is not
 * flagged as raised either follows a hyperlink or changes the selection of the adornment under the
 * cursor. Close unselects all selected containers.
 */
using System.Linq;
using System.Windows;
using System.Windows.Input;

// ReSharper disable PossibleLossOfFraction

namespace ZenlaNia.Garvetro.Controls.Wpf
{
	public class PanTool : Tool
	{
		#region Constructors

		public PanTool(PdfViewControl pdfViewControl, Wpf.ToolSettings toolSettings, ToolType toolType, short relevance) : base(pdfViewControl, toolType, toolSettings, relevance) { }

		#endregion
		internal override Cursor ToolCursor => IsDragging ?  Wpf.Binary.PanMoving : Wpf.Binary.Pan;

		internal override void Update() { }

		internal override void Close()
		{
			// Each container is unselected before the list is cleared, so none keeps its selected
			// state.
			SelectedAdornmentContainers.ForEach(co => co.Unselect());
			SelectedAdornmentContainers.Clear();
			base.Close();
		}

		
		#region Event Handler
		internal override void MouseLeftButtonDownHandler(object sender, MouseButtonEventArgs e)
		{
			PageDownPoint = e.GetPosition(Viewer);
			base.MouseLeftButtonDownHandler(sender, e);
		}

		internal override void MouseMovedHandler(object sender, MouseEventArgs e)            
		{
			// The cursor is chosen on every move, dragging or not, so hovering a hyperlink shows
			// the hyperlink cursor.
			HostCursor = IsMouseOverHyperlink(e.GetPosition(Viewer)) ? HyperlinkCursor : ToolCursor;
			PageDragPoint = e.GetPosition(Viewer);
			if (!IsDragging) return;
			// Subtracting the new point and adding the old one scrolls against the motion. For
			// example, with scroll 100, last X 50 and new X 40, the new scroll is 110, so the
			// content follows the cursor.
			if (PageDragPoint.X != PageDownPoint.X)
				Viewer.SetHScrollPos(Viewer.GetHScrollPos() - PageDragPoint.X + PageDownPoint.X);
			if (PageDragPoint.Y != PageDownPoint.Y)
				Viewer.SetVScrollPos(Viewer.GetVScrollPos() - PageDragPoint.Y + PageDownPoint.Y);
			// The reference point advances, so the next move scrolls only by its own delta.
			PageDownPoint = PageDragPoint;
		}
		
		internal override void PreviewMouseWheelHandler(object sender, MouseWheelEventArgs e)
		{
			if (IsDragging)
			{
				e.Handled = true;
				return;
			}
			base.PreviewMouseWheelHandler(sender, e);
		}
		
		internal override void MouseLeftButtonUpHandler(object sender, MouseButtonEventArgs e)
		{
			if (IsRaised == false)
			{
				// Check if the mouse is over a hyperlink
				var screenPoint = e.GetPosition(Viewer);
				var isHyperlink = ExecuteHyperlink(screenPoint);

				// If the mouse is not over a hyperlink, check if the mouse is over an annotation container.
				if (isHyperlink == false)
				{
					if (PdfViewControl.AdornmentCanvases.Any(item => item.Contains(screenPoint)) == true)
						SelectOrUnselectByScreenPoint(screenPoint);
					// If the mouse is not over an annotation container - unselect the annotation containers currently selected.
					else if (Keyboard.IsKeyDown(Key.LeftCtrl) == false && Keyboard.IsKeyDown(Key.RightCtrl) == false)
						ClearSelectedItems();

					ClearSelection();
				}
			}
			base.MouseLeftButtonUpHandler(sender, e);
		}
		
		#endregion
	}
}
