using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using pdftron.PDF;
using ZenlaNia.Pdf;
using ZenlaNia.Pdf.Analysis;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
	/// <summary>
	/// What the tools need of the viewer beyond its own members: conversions between screen points (relative to the
	/// viewer, in device-independent pixels) and page points (PDF page space, origin bottom left), the selection as
	/// quads, and the scroll limits. The viewer lays its pages out one below the other, left aligned, each as high as
	/// its crop box at the zoom (72 points are 96 pixels at zoom 1), as its canvas height says.
	/// </summary>
	public static class PdftronExtensions
	{
		private const double PixelsPerPoint = 96d / 72d;

		public static Document GetDocument(this PDFViewWPF viewer)
		{
			return viewer.GetDoc() as Document;
		}

		public static bool CanViewerScrollUp(this PDFViewWPF viewer)
		{
			return viewer.GetVScrollPos() > 0;
		}

		public static bool CanViewerScrollDown(this PDFViewWPF viewer)
		{
			return viewer.GetVScrollPos() + viewer.ActualHeight < viewer.GetCanvasHeight();
		}

		/// <summary>
		/// The width of the widest page at the current zoom.
		/// </summary>
		public static double GetExtendedCanvasWidth(this PDFViewWPF viewer)
		{
			var doc = viewer.GetDoc();
			double width = 0;
			for (var pageNumber = 1; doc != null && pageNumber <= doc.GetPageCount(); pageNumber++)
			{
				using var cropBox = doc.GetPage(pageNumber).GetCropBox();
				width = Math.Max(width, cropBox.Width() * Scale(viewer));
			}
			return width;
		}

		/// <summary>
		/// The number of the page under the screen point, -1 when the point is beside or below every page.
		/// </summary>
		public static int ConvertScreenPointToPageNumber(PDFViewWPF viewer, Point screenPoint)
		{
			var doc = viewer.GetDoc();
			if (doc == null)
				return -1;

			var scale = Scale(viewer);
			var canvasX = screenPoint.X + viewer.GetHScrollPos();
			var canvasY = screenPoint.Y + viewer.GetVScrollPos();
			double top = 0;
			for (var pageNumber = 1; pageNumber <= doc.GetPageCount(); pageNumber++)
			{
				using var cropBox = doc.GetPage(pageNumber).GetCropBox();
				var height = cropBox.Height() * scale;
				if (canvasY >= top && canvasY < top + height)
					return canvasX >= 0 && canvasX <= cropBox.Width() * scale ? pageNumber : -1;
				top += height;
			}
			return -1;
		}

		public static Point ConvertScreenPointToPagePoint(PDFViewWPF viewer, Point screenPoint, int pageNumber)
		{
			var scale = Scale(viewer);
			using var cropBox = viewer.GetDoc().GetPage(pageNumber).GetCropBox();
			var canvasX = screenPoint.X + viewer.GetHScrollPos();
			var canvasY = screenPoint.Y + viewer.GetVScrollPos() - GetPageTop(viewer, pageNumber);
			return new Point(Math.Min(cropBox.x1, cropBox.x2) + canvasX / scale, Math.Max(cropBox.y1, cropBox.y2) - canvasY / scale);
		}

		public static Point ConvertPagePointToScreenPoint(PdfViewControl pdfViewControl, Point pagePoint, int pageNumber)
		{
			var viewer = pdfViewControl.Viewer;
			var scale = Scale(viewer);
			using var cropBox = viewer.GetDoc().GetPage(pageNumber).GetCropBox();
			var canvasX = (pagePoint.X - Math.Min(cropBox.x1, cropBox.x2)) * scale;
			var canvasY = GetPageTop(viewer, pageNumber) + (Math.Max(cropBox.y1, cropBox.y2) - pagePoint.Y) * scale;
			return new Point(canvasX - viewer.GetHScrollPos(), canvasY - viewer.GetVScrollPos());
		}

		/// <summary>
		/// The selected text as one quad per line run. Select all takes every line; a rectangular selection takes
		/// the words the rectangle touches; the other modes take the text in reading order from the start point to
		/// the end point, line mode as whole lines.
		/// </summary>
		public static IEnumerable<Quad> GetSelectionAsQuads(this PDFViewWPF viewer)
		{
			var quads = new List<Quad>();
			var doc = viewer.GetDoc();
			if (doc == null)
				return quads;

			if (viewer.IsAllSelected())
			{
				for (var pageNumber = 1; pageNumber <= doc.GetPageCount(); pageNumber++)
					quads.AddRange(SelectOnPage(doc, pageNumber, (line, word) => true));
				return quads;
			}

			var area = viewer.GetSelectionArea();
			if (area == null)
				return quads;

			var screenStart = new Point(Math.Min(area.x1, area.x2), Math.Min(area.y1, area.y2));
			var screenEnd = new Point(Math.Max(area.x1, area.x2), Math.Max(area.y1, area.y2));
			var startPage = FindPage(viewer, screenStart);
			var endPage = FindPage(viewer, screenEnd);
			for (var pageNumber = startPage; pageNumber >= 1 && pageNumber <= endPage; pageNumber++)
			{
				var start = ConvertScreenPointToPagePoint(viewer, screenStart, pageNumber);
				var end = ConvertScreenPointToPagePoint(viewer, screenEnd, pageNumber);
				switch (viewer.GetTextSelectionMode())
				{
					case PDFViewWPF.TextSelectionMode.e_rectangular:
						quads.AddRange(SelectOnPage(doc, pageNumber, (line, word) =>
							word.MinX <= end.X && word.MaxX >= start.X && word.MinY <= start.Y && word.MaxY >= end.Y));
						break;

					default:
						var wholeLines = viewer.GetTextSelectionMode() == PDFViewWPF.TextSelectionMode.e_line;
						quads.AddRange(SelectOnPage(doc, pageNumber, (line, word) =>
						{
							var isFirstLine = pageNumber == startPage && line.MinY <= start.Y && line.MaxY >= start.Y;
							var isLastLine = pageNumber == endPage && line.MinY <= end.Y && line.MaxY >= end.Y;
							if (pageNumber == startPage && line.MinY > start.Y) return false;
							if (pageNumber == endPage && line.MaxY < end.Y) return false;
							if (wholeLines) return true;
							return (!isFirstLine || word.MaxX >= start.X) && (!isLastLine || word.MinX <= end.X);
						}));
						break;
				}
			}
			return quads;
		}

		private static double Scale(PDFViewWPF viewer)
		{
			return viewer.GetZoom() * PixelsPerPoint;
		}

		private static double GetPageTop(PDFViewWPF viewer, int pageNumber)
		{
			var doc = viewer.GetDoc();
			double top = 0;
			for (var page = 1; page < pageNumber; page++)
			{
				using var cropBox = doc.GetPage(page).GetCropBox();
				top += cropBox.Height() * Scale(viewer);
			}
			return top;
		}

		/// <summary>
		/// The page under the point; above the first page gives 1, below the last page gives the last.
		/// </summary>
		private static int FindPage(PDFViewWPF viewer, Point screenPoint)
		{
			var pageCount = viewer.GetDoc().GetPageCount();
			var canvasY = screenPoint.Y + viewer.GetVScrollPos();
			for (var pageNumber = 1; pageNumber <= pageCount; pageNumber++)
			{
				var bottom = GetPageTop(viewer, pageNumber + 1);
				if (canvasY < bottom)
					return pageNumber;
			}
			return pageCount;
		}

		/// <summary>
		/// The words of the page that the test keeps, joined per line into one quad each.
		/// </summary>
		private static IEnumerable<Quad> SelectOnPage(PDFDoc doc, int pageNumber, Func<Quad, Quad, bool> keep)
		{
			var quads = new List<Quad>();
			using var extractor = new TextExtractor();
			extractor.Begin(doc.GetPage(pageNumber), null);
			for (var line = extractor.GetFirstLine(); line.IsValid(); line = line.GetNextLine())
			{
				var lineQuad = new Quad(pageNumber, line.GetQuad());
				var words = new List<Quad>();
				for (var word = line.GetFirstWord(); word.IsValid(); word = word.GetNextWord())
				{
					var wordQuad = new Quad(pageNumber, word.GetQuad());
					if (keep(lineQuad, wordQuad))
						words.Add(wordQuad);
				}
				if (words.Any())
					quads.Add(new Quad(pageNumber, words.Min(q => q.MinX), words.Min(q => q.MinY), words.Max(q => q.MaxX), words.Max(q => q.MaxY)));
			}
			return quads;
		}
	}
}
