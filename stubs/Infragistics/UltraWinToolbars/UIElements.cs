// Stands in for the Infragistics library (Infragistics.Win.UltraWinToolbars), written from the callers in 006: the UI
// elements that the draw filter of 006 tests for. The toolbars here draw through ToolStrip, so none is created.
namespace Infragistics.Win.UltraWinToolbars
{
	public class ToolbarUIElement : UIElement
	{
		public UltraToolbarsManager ToolbarsManager => Toolbar?.ToolbarsManager;

		public UltraToolbar Toolbar => GetContext(typeof(UltraToolbar)) as UltraToolbar;
	}

	public class UltraToolbarsDockAreaUIElement : UIElement { }

	public class TextBoxToolUIElement : UIElement { }

	public class ChevronUIElement : UIElement { }

	public class ToolEditorAreaUIElement : UIElement
	{
		public ToolBase Tool => GetContext(typeof(ToolBase)) as ToolBase;
	}

	public class ArrowUIElement : UIElement { }

	public class PopupToolDropDownButtonUIElement : UIElement { }

	public class PopupToolUIElement : UIElement { }

	public class QuickCustomizeToolUIElement : UIElement { }
}
