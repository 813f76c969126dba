/*
 * Extends pdftron's PDFDoc with helpers that add highlight annotations. CreateHighlightAnnotation
 * builds the annotation over a rectangle, gives it an appearance stream from
 * CreateHighlightAppearance, writes its QuadPoints and then appends it to the page.
 */
using pdftron;
using pdftron.Filters;
using pdftron.PDF;
using pdftron.SDF;
using System;
using System.IO;

namespace ZenlaNia.Pdf
{
	public class PdfDocument : PDFDoc
	{
		public PdfDocument() : base() { }
		public PdfDocument(string filePath) : base(filePath) { }
		public PdfDocument(Stream stream) : base(stream) { }

		public Obj CreateHighlightAppearance(Rect bbox, ColorPt color)
		{
			Obj form;

			using(var builder = new ElementBuilder())
			using (var writer = new ElementWriter())
			{
				writer.Begin(this);

				// The painted rectangle is widened by 2 units on each side; for example, bbox x
				// 100 to 200 paints 98 to 202, while the form's BBox set below stays 100 to 200.
				var element = builder.CreateRect(bbox.x1 - 2, bbox.y1, bbox.x2 + 2, bbox.y2);

				element.SetPathFill(true);
				element.SetPathStroke(false);

				var gstate = element.GetGState();
				gstate.SetFillColorSpace(ColorSpace.CreateDeviceRGB());
				gstate.SetFillColor(color);
				// Multiply blending keeps the content under the fill visible.
				gstate.SetBlendMode(GState.BlendMode.e_bl_multiply);

				writer.WriteElement(element);

				// End returns the written content as a form object, which gets its BBox and
				// Subtype entries below so it can serve as an appearance.
				form = writer.End();
			}

			form.PutRect("BBox", bbox.x1, bbox.y1, bbox.x2, bbox.y2);
			form.PutName("Subtype", "Form");

			return form;
		}
		public void CreateHighlightAnnotation(Page page, Rect bbox, ColorPt color)
		{
			var annot = Annot.Create(this, Annot.Type.e_Highlight, bbox);
			annot.SetColor(color);
			annot.SetAppearance(this.CreateHighlightAppearance(bbox, color));

			var quadPoints = annot.GetSDFObj().PutArray("QuadPoints");

			// Corners go top-left, top-right, bottom-left, bottom-right, with y2 taken as the top
			// edge.
			quadPoints.PushBackNumber(bbox.x1);
			quadPoints.PushBackNumber(bbox.y2);
			quadPoints.PushBackNumber(bbox.x2);
			quadPoints.PushBackNumber(bbox.y2);
			quadPoints.PushBackNumber(bbox.x1);
			quadPoints.PushBackNumber(bbox.y1);
			quadPoints.PushBackNumber(bbox.x2);
			quadPoints.PushBackNumber(bbox.y1);

			page.AnnotPushBack(annot);
		}
	}
}
