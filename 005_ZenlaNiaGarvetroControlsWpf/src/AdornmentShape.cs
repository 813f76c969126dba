using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ZenlaNia.Pdf.Analysis;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
	/// <summary>
	/// One box of a mark: a quad of a page, drawn as a rectangle at the place the viewer shows it.
	/// </summary>
	public class AdornmentShape : System.Windows.Shapes.Shape
	{
		protected readonly PdfViewControl PdfViewControl;

		public AdornmentShape(PdfViewControl pdfViewControl, Quad quad)
		{
			PdfViewControl = pdfViewControl;
			Quad = quad;
			IsHitTestVisible = false;
			StrokeThickness = 1;
		}

		public Quad Quad { get; }

		protected override Geometry DefiningGeometry => new RectangleGeometry(new Rect(0, 0, double.IsNaN(Width) ? 0 : Width, double.IsNaN(Height) ? 0 : Height));

		/// <summary>
		/// The box on the screen, relative to the viewer.
		/// </summary>
		internal Rect GetScreenRect()
		{
			var topLeft = PdftronExtensions.ConvertPagePointToScreenPoint(PdfViewControl, new Point(Quad.MinX, Quad.MaxY), Quad.PageIndex);
			var bottomRight = PdftronExtensions.ConvertPagePointToScreenPoint(PdfViewControl, new Point(Quad.MaxX, Quad.MinY), Quad.PageIndex);
			return new Rect(topLeft, bottomRight);
		}

		/// <summary>
		/// Moves the shape to where the viewer shows its quad now.
		/// </summary>
		internal void UpdatePosition()
		{
			var screenRect = GetScreenRect();
			Canvas.SetLeft(this, screenRect.X);
			Canvas.SetTop(this, screenRect.Y);
			Width = Math.Max(0, screenRect.Width);
			Height = Math.Max(0, screenRect.Height);
		}
	}
}
