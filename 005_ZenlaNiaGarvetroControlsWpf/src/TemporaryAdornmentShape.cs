using ZenlaNia.Pdf.Analysis;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
	/// <summary>
	/// A box of the selection that follows the mouse while it is dragged; drawn without a border.
	/// </summary>
	public class TemporaryAdornmentShape : AdornmentShape
	{
		public TemporaryAdornmentShape(PdfViewControl pdfViewControl, Quad quad) : base(pdfViewControl, quad)
		{
			StrokeThickness = 0;
		}
	}
}
