/*
 * Customizes how toolbar elements are drawn. GetPhasesToFilter picks, for each element, which
 * drawing phase to intercept, and the framework then calls DrawElement for that phase. DrawElement
 * draws its own arrows, chevrons and borders, or resizes the progress bar. It returns true when it
 * has handled the phase, and false otherwise. The three properties are shared settings read by
 * both methods, so changing them affects which phases are requested as well as what gets drawn.
 */
using Infragistics.Win;
using ZenlaNia.Drawing;
using System.Windows.Forms;
using ProgressBarUIElement = Infragistics.Win.UltraWinProgressBar.ProgressBarUIElement;
using ProgressBarEmbeddableUIElement = Infragistics.Win.UltraWinProgressBar.ProgressBarEmbeddableUIElement;
using ToolbarUIElement = Infragistics.Win.UltraWinToolbars.ToolbarUIElement;
using UltraToolbarsDockAreaUIElement = Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaUIElement;
using TextBoxTool = Infragistics.Win.UltraWinToolbars.TextBoxTool;
using TextBoxToolUIElement = Infragistics.Win.UltraWinToolbars.TextBoxToolUIElement;
using ChevronUIElement = Infragistics.Win.UltraWinToolbars.ChevronUIElement;
using ToolEditorAreaUIElement = Infragistics.Win.UltraWinToolbars.ToolEditorAreaUIElement;
using ArrowUIElement = Infragistics.Win.UltraWinToolbars.ArrowUIElement;
using PopupToolDropDownButtonUIElement = Infragistics.Win.UltraWinToolbars.PopupToolDropDownButtonUIElement;
using PopupToolUIElement = Infragistics.Win.UltraWinToolbars.PopupToolUIElement;
using QuickCustomizeToolUIElement = Infragistics.Win.UltraWinToolbars.QuickCustomizeToolUIElement;

namespace ZenlaNia.Controls
{
	internal class ToolbarsManagerDrawFilter : IUIElementDrawFilter
	{
		#region Constructors

		public ToolbarsManagerDrawFilter()
		{
		}

		#endregion Constructors

		#region Properties

		public bool DrawLineBelow { get; set; }

		public bool DrawLineOnTopLeftAndRight { get; set; }

		/// <summary>
		/// Unlike the two auto-properties, which start false, this one starts true through its
		/// backing field.
		/// </summary>
		public bool DrawTextBoxBorder
		{
			get
			{
				return _drawTextBoxBorder;
			}
			set
			{
				_drawTextBoxBorder = value;
			}
		}

		#endregion Properties

		#region Methods

		[System.Diagnostics.DebuggerStepThrough]
		bool IUIElementDrawFilter.DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
		{
			// Arrows reach here only under popup, drop-down or quick-customize tools, in
			// BeforeDrawElement. A downward arrow is drawn, 12x12 inside quick-customize tools and
			// 16x16 elsewhere.
			if (drawParams.Element is ArrowUIElement)
			{
				var rect = drawParams.Element.Rect;
				if (drawParams.Element.Parent is QuickCustomizeToolUIElement)
				{
					drawParams.DrawArrowIndicator(ScrollButton.Down, rect, new System.Drawing.Size(12, 12), UIElementButtonState.ActiveSelected, false);
				}
				else
				{
					drawParams.DrawArrowIndicator(ScrollButton.Down, rect, new System.Drawing.Size(16, 16), UIElementButtonState.ActiveSelected, false);
				}
				return true;
			}
			else if (drawParams.Element is ChevronUIElement)
			{
				var rect = drawParams.Element.Rect;
				// Two right-pointing arrows, offset horizontally by -3 and +1 pixels, sit 4 pixels
				// apart and form a double chevron.
				drawParams.DrawArrowIndicator(ScrollButton.Right, rect, new System.Drawing.Size(12, 12), new System.Drawing.Size(-3, -2), false, false);
				drawParams.DrawArrowIndicator(ScrollButton.Right, rect, new System.Drawing.Size(12, 12), new System.Drawing.Size(1, -2), false, false);
				return true;
			}
			else if (drawParams.Element is TextBoxToolUIElement && DrawTextBoxBorder)
			{
				var textBoxTool = drawParams.Element.GetContext(typeof(TextBoxTool)) as TextBoxTool;
				// The border is drawn only while the tool is not being edited. This branch has no
				// return, so it reaches the final return false.
				if (textBoxTool is not null && !textBoxTool.IsActiveTool)
				{
					drawParams.DrawBorders(UIElementBorderStyle.Solid, Border3DSide.All, KnownColors.LightLineGray, drawParams.Element.Rect, drawParams.Element.Rect);
				}
			}
			else if (drawParams.Element is ProgressBarUIElement)
			{
				// Only the progress bar hosted in the tool keyed "UpdateDownloadProgress" is
				// adjusted. Any other progress bar returns false and keeps its normal layout.
				var progressBarUIElement = drawParams.Element as ProgressBarUIElement;
				var progressBarEmbeddableUIElement = progressBarUIElement.Parent as ProgressBarEmbeddableUIElement;
				if (progressBarEmbeddableUIElement is null)
					return false;
				var toolEditorAreaUIElement = progressBarEmbeddableUIElement.OwnerContext as ToolEditorAreaUIElement;
				if (toolEditorAreaUIElement is null || toolEditorAreaUIElement.Tool is null)
					return false;
				else if (toolEditorAreaUIElement.Tool.Key != "UpdateDownloadProgress")
					return false;
				// The tool is forced to width 100, the bar to height 17 and its children to height
				// 15. The branch then falls through to return false, so default drawing runs with
				// these new rectangles.
				toolEditorAreaUIElement.Tool.SharedProps.Width = 100;
				progressBarUIElement.Rect = new System.Drawing.Rectangle(progressBarUIElement.Rect.X, progressBarUIElement.Rect.Y, progressBarUIElement.Rect.Width, 17);
				foreach (var childUIElement in progressBarUIElement.ChildElements)
				{
					childUIElement.Rect = new System.Drawing.Rectangle(childUIElement.Rect.X, childUIElement.Rect.Y, childUIElement.Rect.Width, 15);
				}
			}
			else if (drawParams.Element is ToolbarUIElement)
			{
				var toolbarUIElement = (ToolbarUIElement)drawParams.Element;
				var toolbarsManager = ((ToolbarUIElement)drawParams.Element).ToolbarsManager;
				var drawNext = false;
				// The loop checks whether any toolbar with a higher index is visible. For example,
				// with toolbars 0, 1 and 2 and this element's index 1, indexes 0 and 1 are
				// skipped; if toolbar 2 is visible, drawNext becomes true.
				for (var i = 0; i < toolbarsManager.Toolbars.Count; i++)
				{
					if (i == toolbarUIElement.Toolbar.Index || i < toolbarUIElement.Toolbar.Index)
					{
						continue;
					}
					else if (toolbarsManager.Toolbars[i].Visible == true)
					{
						drawNext = true;
						break;
					}
				}
				// A bottom line separates this toolbar from a later visible one. True is returned
				// whether or not a line was drawn.
				if (drawNext && DrawLineOnTopLeftAndRight)
				{
					drawParams.DrawBorders(UIElementBorderStyle.Solid, Border3DSide.Bottom, KnownColors.LightLineGray, drawParams.Element.Rect, drawParams.Element.Rect);
				}
				return true;
			}
			else if (drawParams.Element is UltraToolbarsDockAreaUIElement)
			{
				// Both flags can apply together, giving a border on all four sides of the dock
				// area.
				if (DrawLineBelow)
				{
					drawParams.DrawBorders(UIElementBorderStyle.Solid, Border3DSide.Bottom, KnownColors.LightLineGray, drawParams.Element.Rect, drawParams.Element.Rect);
				}
				if (DrawLineOnTopLeftAndRight)
				{
					drawParams.DrawBorders(UIElementBorderStyle.Solid, Border3DSide.Left | Border3DSide.Top | Border3DSide.Right, KnownColors.LightLineGray, drawParams.Element.Rect, drawParams.Element.Rect);
				}
				return true;
			}

			return false;
		}

		[System.Diagnostics.DebuggerStepThrough]
		DrawPhase IUIElementDrawFilter.GetPhasesToFilter(ref UIElementDrawParams drawParams)
		{
			// In the designer no phases are filtered, so the controls draw with their default
			// look.
			if (Environment.DesignTime)
				return DrawPhase.None;
			if (drawParams.Element is TextBoxToolUIElement)
			{
				return DrawPhase.AfterDrawElement;
			}
			else if (drawParams.Element is ProgressBarUIElement || drawParams.Element is ChevronUIElement || drawParams.Element is ArrowUIElement && (drawParams.Element.Parent is PopupToolDropDownButtonUIElement || drawParams.Element.Parent is PopupToolUIElement || drawParams.Element.Parent is QuickCustomizeToolUIElement))
			{
				return DrawPhase.BeforeDrawElement;
			}
			else if (DrawLineBelow || DrawLineOnTopLeftAndRight)
			{
				// Toolbars and dock areas are filtered only while at least one line flag is set.
				// Each one gets the phase its DrawElement branch expects.
				if (drawParams.Element is ToolbarUIElement)
					return DrawPhase.BeforeDrawBorders;
				else if (drawParams.Element is UltraToolbarsDockAreaUIElement)
					return DrawPhase.AfterDrawElement;
				else
					return DrawPhase.None;
			}
			else
				return DrawPhase.None;
		}

		#endregion Methods

		#region Fields

		private bool _drawTextBoxBorder = true;

		#endregion Fields
	}
}
