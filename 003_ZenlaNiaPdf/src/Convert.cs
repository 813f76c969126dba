using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using pdftron.PDF;
using ZenlaNia.Pdf.Analysis;

namespace ZenlaNia.Pdf
{
	/// <summary>
	/// Converts between PDF highlight annotations and Markup. Being a member of ZenlaNia.Pdf it hides System.Convert
	/// for the files of this namespace, so it also forwards the two System.Convert calls they make.
	/// </summary>
	public static class Convert
	{
		/// <summary>
		/// Reads author (/T), colour (/C), unique ID (/NM) and the /QuadPoints (or else the /Rect) of the annotation;
		/// null when the annotation gives no box.
		/// </summary>
		public static Markup ToMarkup(Annot annot, pdftron.PDF.Page page, int pageNumber)
		{
			var sdf = annot.GetSDFObj();
			var quads = new List<Quad>();

			var quadPoints = sdf.FindObj("QuadPoints");
			if (quadPoints != null)
			{
				for (int i = 0; i + 7 < quadPoints.Size(); i += 8)
				{
					var points = new double[8];
					for (int j = 0; j < 8; j++)
						points[j] = quadPoints.GetAt(i + j).GetNumber();
					quads.Add(new Quad(pageNumber, points));
				}
			}

			if (quads.Count == 0)
			{
				using (var rect = annot.GetRect())
					quads.Add(new Quad(pageNumber, rect.x1, rect.y1, rect.x2, rect.y2));
			}

			if (quads.All(q => q.MaxX - q.MinX <= 0 || q.MaxY - q.MinY <= 0))
				return null;

			var markup = new Markup { Quads = quads };

			var author = sdf.FindObj("T");
			if (author != null)
				markup.Author = author.GetAsPDFText();

			var id = annot.GetUniqueID();
			if (id != null)
				markup.Id = id.GetAsPDFText();

			var color = sdf.FindObj("C");
			if (color != null && color.Size() == 3)
				markup.Color = Color.FromArgb(ToByte(color.GetAt(0).GetNumber()), ToByte(color.GetAt(1).GetNumber()), ToByte(color.GetAt(2).GetNumber()));

			return markup;
		}

		/// <summary>
		/// Makes a highlight annotation on the page of the markup's first quad, spanning its quads on that page,
		/// with the markup's colour, author and ID; the annotation names its page but is not yet on it.
		/// </summary>
		public static Annot ToAnnot(Markup markup, Document document)
		{
			var quads = markup.Quads.ToList();
			if (quads.Count == 0)
				throw new ArgumentException("The markup has no quads.", nameof(markup));

			int pageNumber = quads[0].PageIndex;
			quads = quads.Where(q => q.PageIndex == pageNumber).ToList();
			var page = document.GetPage(pageNumber);

			using (var rect = new Rect(quads.Min(q => q.MinX), quads.Min(q => q.MinY), quads.Max(q => q.MaxX), quads.Max(q => q.MaxY)))
			{
				var annot = Annot.Create(document, Annot.Type.e_Highlight, rect);
				annot.SetColor(PdfUtility.ToColorPt(markup.Color));

				// Same corner order as PdfDocument.CreateHighlightAnnotation: top left, top right, bottom left,
				// bottom right.
				var quadPoints = annot.GetSDFObj().PutArray("QuadPoints");
				foreach (var quad in quads)
				{
					quadPoints.PushBackNumber(quad.MinX);
					quadPoints.PushBackNumber(quad.MaxY);
					quadPoints.PushBackNumber(quad.MaxX);
					quadPoints.PushBackNumber(quad.MaxY);
					quadPoints.PushBackNumber(quad.MinX);
					quadPoints.PushBackNumber(quad.MinY);
					quadPoints.PushBackNumber(quad.MaxX);
					quadPoints.PushBackNumber(quad.MinY);
				}

				if (!string.IsNullOrEmpty(markup.Author))
					annot.GetSDFObj().PutString("T", markup.Author);
				if (!string.IsNullOrEmpty(markup.Id))
					annot.GetSDFObj().PutString("NM", markup.Id);
				annot.GetSDFObj().Put("P", page.GetSDFObj());

				return annot;
			}
		}

		private static int ToByte(double component)
		{
			return Math.Max(0, Math.Min(255, (int)Math.Round(component * 255)));
		}

		public static int ToInt32(double value)
		{
			return System.Convert.ToInt32(value);
		}

		public static object ChangeType(object value, Type conversionType)
		{
			return System.Convert.ChangeType(value, conversionType);
		}
	}
}
