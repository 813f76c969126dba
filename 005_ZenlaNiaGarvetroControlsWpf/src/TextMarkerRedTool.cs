/*
 * A red text marker tool: it selects text structurally, shows the red highlight cursor, and turns
 * a created marker into a quick reference annotation.
 */
using pdftron.PDF;
using System.Windows.Input;


// ReSharper disable BadChildIndent
namespace ZenlaNia.Garvetro.Controls.Wpf
{
	public class TextMarkerRedTool : TextMarkerYellowTool
	{
		#region Constructors

		public TextMarkerRedTool(PdfViewControl pdfViewControl, ToolSettings toolSettings, ToolType toolType, short relevance) : base(pdfViewControl, toolSettings, toolType, relevance)
		{
			Viewer.SetTextSelectionMode(PDFViewWPF.TextSelectionMode.e_structural);
		}

		#endregion

		
		#region Properties
		internal override Cursor ToolCursor
		{
			get
			{
				// In pan mode the pan tool's cursor is used, and holding Space shows the pan
				// cursor.
				if (_isPanMode && _panTool != null)
					return _panTool.ToolCursor;
				if (Keyboard.IsKeyDown(Key.Space))
					return Wpf.Binary.Pan;
				return Wpf.Binary.HighlightRed;
			}
		}
		
		#endregion
		
		protected override void CreateKnowledgeItemWithEntityLink() =>
			PdfViewControl.OnAnnotationCreating(AnnotationCreatingType.QuickReference, true);


	}
}
