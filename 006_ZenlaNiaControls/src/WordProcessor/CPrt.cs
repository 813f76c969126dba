using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Printing through System.Drawing.Printing: a PrintDocument whose pages the drawing module paints
	/// (CDraw.PaintPageTo) into the printer's Graphics, scaled from the screen's pixels to the device;
	/// the page images (bitmaps and metafiles), the print preview in the control and in a dialog, the
	/// printer chosen, a page size that overrides the document's, and several documents spooled as
	/// one job (SpoolPrintController).
	/// </summary>
	internal partial class CPrt : COp
	{
		internal CPrt(WordProcessorControl Tern) : base(Tern)
		{
			PvTlbPvPagesClick = (sender, args) =>
			{
				e.TotalPreviewPages = e.TotalPreviewPages == 1 ? 2 : 1;
				if (e.PvTlb != null)
					e.PvTlb.PvPages.Text = e.TotalPreviewPages == 1 ? Properties.WordProcessorResources.MSG_PP_TWO_PAGES : Properties.WordProcessorResources.MSG_PP_ONE_PAGE;
				e.PaintFlag = 4;
				e.Invalidate();
			};
		}

		/// <summary>The preview tool bar's button: one page or two pages side by side.</summary>
		internal System.EventHandler PvTlbPvPagesClick;

		/// <summary>The controller this control prints through (a preview, a spool); null: the document's own, or the spool's while one is open.</summary>
		internal PrintController PrintController;

		/// <summary>The printer and page settings chosen for this control (TerSelectPrint); null: the default ones.</summary>
		private PrinterSettings printer;

		/// <summary>The page numbers printed on each page (TerSetRepInfo): text before the number, between it and the count, after it.</summary>
		private string repBefore, repBetween, repAfter;
		private int repDistance, repFlags;

		/// <summary>The height of the control's tool bar before the preview's took its place.</summary>
		private int toolBarHeight;

		/// <summary>The size of the print preview dialog (TerSetPrintPreviewSize); empty: the dialog's own.</summary>
		private Size previewSize;

		private static PrinterSettings defPrinter;
		private static PageSettings defPage;
		private static int overrideWidth, overrideHeight;
		private static SpoolPrintController spool;
		private static PrintDocument spoolLast;
		private static string spoolName;

		internal bool TerIsPrinting() { return e.InPrinting; }

		#region Documents
		/// <summary>
		/// A document printing pages first to last, or the range its printer settings choose (copies
		/// times): it makes the pages as the paper holds them before it prints (the text wrapped to the
		/// page when the control shows it wrapped to the window) and puts the view back after.
		/// </summary>
		internal PrintDocument MakeDocument(int first, int last, int copies)
		{
			PrintDocument doc = new PrintDocument();
			doc.DocumentName = string.IsNullOrEmpty(spoolName) ? (string.IsNullOrEmpty(e.DocName) ? "Document" : e.DocName) : spoolName;
			PrinterSettings settings = printer ?? defPrinter;
			if (settings != null) doc.PrinterSettings = (PrinterSettings)settings.Clone();
			if (defPage != null) doc.DefaultPageSettings = (PageSettings)defPage.Clone();
			if (copies > 1) doc.PrinterSettings.Copies = (short)copies;
			if (PrintController != null) doc.PrintController = PrintController;
			else if (spool != null) doc.PrintController = spool;
			bool rewrap = false;
			int page = first;
			doc.BeginPrint += (sender, args) =>
			{
				rewrap = !e.TerArg.PageMode && !e.TerArg.PrintView && e.TerArg.WordWrap;
				if (rewrap)
				{
					e.TerArg.PrintView = true;
					WordWrap(0, e.TotalLines);
				}
				SetPageView();
				PaginateLines();
				// A range chosen in the print dialog: its pages.
				if (doc.PrinterSettings.PrintRange == PrintRange.SomePages)
				{
					first = doc.PrinterSettings.FromPage - 1;
					last = doc.PrinterSettings.ToPage - 1;
				}
				page = Math.Max(first, 0);
				if (spool != null) spoolLast = doc;
			};
			doc.QueryPageSettings += (sender, args) =>
			{
				if (page >= e.TotalPages) return;
				int sect = e.PageInfo[page].TopSect;
				try
				{
					args.PageSettings.Landscape = !e.TerSect[sect].IsPortrait;
					int width = overrideWidth > 0 ? overrideWidth : Twips(e.TerSect[sect].PprWidth);
					int height = overrideHeight > 0 ? overrideHeight : Twips(e.TerSect[sect].PprHeight);
					args.PageSettings.PaperSize = new PaperSize("Custom", MulDiv(width, 100, 1440), MulDiv(height, 100, 1440));
				}
				catch (InvalidPrinterException)
				{
					// Without a printer the page keeps the document's default settings.
				}
			};
			doc.PrintPage += (sender, args) =>
			{
				int lastPage = Math.Min(last < 0 ? e.TotalPages - 1 : last, e.TotalPages - 1);
				if (page <= lastPage) PrintPage(args.Graphics, page, doc.PrintController.IsPreview ? PointF.Empty : HardMargins(args), doc.PrintController.IsPreview);
				page++;
				args.HasMorePages = page <= lastPage;
			};
			doc.EndPrint += (sender, args) =>
			{
				if (rewrap)
				{
					e.TerArg.PrintView = false;
					WordWrap(0, e.TotalLines);
				}
				SetPageView();
				e.RepagePending = true;
				e.PaintFlag = 4;
				if (e.IsHandleCreated) e.Invalidate();
			};
			return doc;
		}

		/// <summary>Where the printer's Graphics starts on the paper (its unprintable margin), in hundredths of an inch.</summary>
		private static PointF HardMargins(PrintPageEventArgs args)
		{
			try
			{
				return new PointF(args.PageSettings.HardMarginX, args.PageSettings.HardMarginY);
			}
			catch (InvalidPrinterException)
			{
				return PointF.Empty;
			}
		}

		/// <summary>
		/// Prints page page into a printer's Graphics in points (Mono's printer Graphics turns pixels into
		/// points for shapes and clips but not for text; every platform takes points), or into a
		/// preview's in device pixels (Mono's bitmap Graphics draws text in pixels alone): scaled from
		/// the screen's resolution, moved by the unprintable margin (hundredths of an inch), and the page
		/// numbers TerSetRepInfo asked for.
		/// </summary>
		internal void PrintPage(Graphics g, int page, PointF hardMargin, bool preview)
		{
			GraphicsState state = g.Save();
			try
			{
				float unitsX = preview ? g.DpiX : 72, unitsY = preview ? g.DpiY : 72;
				g.PageUnit = preview ? GraphicsUnit.Pixel : GraphicsUnit.Point;
				g.TranslateTransform(-hardMargin.X * unitsX / 100f, -hardMargin.Y * unitsY / 100f);
				g.ScaleTransform(unitsX / e.ScrResX, unitsY / e.ScrResY);
				e.PrtCurPage = page;
				e.draw.PaintPageTo(g, page);
				PrintPageNumber(g, page);
			}
			finally
			{
				g.Restore(state);
			}
		}

		/// <summary>The page number (TerSetRepInfo) on a page being printed, in screen pixels: below (flag 1: above) the text, centred (flag 2: at the left, 4: at the right).</summary>
		private void PrintPageNumber(Graphics g, int page)
		{
			if (repBefore == null && repBetween == null && repAfter == null) return;
			string text = (repBefore ?? "") + e.PageInfo[page].DispNbr + (repBetween != null ? repBetween + e.TotalPages : "") + (repAfter ?? "");
			int sect = e.PageInfo[page].TopSect;
			int width = (int)(PageWidthInches(sect) * e.ScrResX), height = (int)(PageHeightInches(sect) * e.ScrResY);
			int left = (int)(e.TerSect[sect].LeftMargin * e.ScrResX), right = width - (int)(e.TerSect[sect].RightMargin * e.ScrResX);
			Font font = e.TerFont[0].font ?? Control.DefaultFont;
			SizeF size = g.MeasureString(text, font);
			int dist = TwipsToScrY(repDistance);
			float y = True(repFlags & 1) ? dist : height - dist - size.Height;
			float x = True(repFlags & 2) ? left : True(repFlags & 4) ? right - size.Width : (left + right - size.Width) / 2;
			using (Brush brush = new SolidBrush(Color.Black)) g.DrawString(text, font, brush, x, y);
		}

		/// <summary>Prints a document; without a printer the user is told so and false comes back.</summary>
		internal bool Print(PrintDocument doc)
		{
			try
			{
				doc.Print();
				return true;
			}
			catch (InvalidPrinterException ex)
			{
				return PrintError("MSG_NO_PRINTER", ex.Message);
			}
		}
		#endregion

		#region Page images
		/// <summary>A page drawn into a bitmap of the screen's resolution.</summary>
		internal Bitmap TerPageBitmap(int page)
		{
			return TerPageBitmapHin(page, 100, e.ScrResX);
		}

		/// <summary>A page drawn into a bitmap of unitsPerInch pixels an inch at zoom percent.</summary>
		internal Bitmap TerPageBitmapHin(int page, int zoom, int unitsPerInch)
		{
			Pages();
			if (page < 0 || page >= e.TotalPages || unitsPerInch <= 0 || zoom <= 0) return null;
			int sect = e.PageInfo[page].TopSect;
			float scale = unitsPerInch * zoom / 100f;
			Bitmap bmp = new Bitmap(Math.Max((int)(PageWidthInches(sect) * scale), 1), Math.Max((int)(PageHeightInches(sect) * scale), 1));
			bmp.SetResolution(scale, scale);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.White);
				g.ScaleTransform(scale / e.ScrResX, scale / e.ScrResY);
				e.draw.PaintPageTo(g, page);
			}
			return bmp;
		}

		/// <summary>A page recorded in a metafile (a frame of the page's size in hundredths of a millimetre).</summary>
		internal Metafile TerPageMetafile(int page)
		{
			return RecordPage(page, null, e.ScrResX, 100);
		}

		internal Metafile TerPageMetafile(int page, int unitsPerInch, int zoom)
		{
			return RecordPage(page, null, unitsPerInch, zoom);
		}

		/// <summary>A page recorded in a metafile written to output.</summary>
		internal Metafile TerPageMetafile(int page, System.IO.Stream output)
		{
			return RecordPage(page, output, e.ScrResX, 100);
		}

		internal Metafile TerPageMetafileHin(int page, int unitsPerInch, int zoom)
		{
			return RecordPage(page, null, unitsPerInch, zoom);
		}

		/// <summary>A page recorded for a PDF: at 72 units an inch, the PDF's points.</summary>
		internal Metafile TerPageMetafilePdf(int page)
		{
			return RecordPage(page, null, 72, 100);
		}

		/// <summary>Records a page into a new metafile (to output when given) at unitsPerInch units an inch and zoom percent.</summary>
		private Metafile RecordPage(int page, System.IO.Stream output, int unitsPerInch, int zoom)
		{
			// Mono makes a Metafile but records nothing drawn into it (an empty stream, no records): the page is written as one instead.
			if (!Win32.IsWindows) return PageEmf(page, output, unitsPerInch, zoom);
			Pages();
			if (page < 0 || page >= e.TotalPages || unitsPerInch <= 0 || zoom <= 0) return null;
			int sect = e.PageInfo[page].TopSect;
			float scale = unitsPerInch * zoom / 100f;
			RectangleF frame = new RectangleF(0, 0, PageWidthInches(sect) * scale, PageHeightInches(sect) * scale);
			Metafile meta;
			using (Bitmap reference = new Bitmap(1, 1))
			using (Graphics refGr = Graphics.FromImage(reference))
			{
				IntPtr hdc = refGr.GetHdc();
				try
				{
					meta = output != null ? new Metafile(output, hdc, frame, MetafileFrameUnit.Pixel, EmfType.EmfPlusDual)
						: new Metafile(hdc, frame, MetafileFrameUnit.Pixel, EmfType.EmfPlusDual);
				}
				finally
				{
					refGr.ReleaseHdc(hdc);
				}
			}
			using (Graphics g = Graphics.FromImage(meta))
			{
				g.ScaleTransform(scale / e.ScrResX, scale / e.ScrResY);
				e.draw.PaintPageTo(g, page);
			}
			return meta;
		}

		/// <summary>
		/// A page as a metafile where drawing into one records nothing (Mono): the page drawn into a bitmap
		/// of unitsPerInch units an inch at zoom percent, written as an enhanced metafile of three records
		/// (the header, EMR_STRETCHDIBITS putting the bitmap on the page, EMR_EOF), to output when given.
		/// </summary>
		private Metafile PageEmf(int page, System.IO.Stream output, int unitsPerInch, int zoom)
		{
			byte[] emf;
			using (Bitmap bmp = TerPageBitmapHin(page, zoom, unitsPerInch))
			{
				if (bmp == null) return null;
				emf = Emf(bmp, unitsPerInch * zoom / 100.0);
			}
			if (output != null) output.Write(emf, 0, emf.Length);
			return new Metafile(new System.IO.MemoryStream(emf));
		}

		/// <summary>The enhanced metafile of a bitmap of dpi pixels an inch: its frame is the bitmap's size.</summary>
		private static byte[] Emf(Bitmap bmp, double dpi)
		{
			int width = bmp.Width, height = bmp.Height, stride = width * 4, bits = stride * height;
			const int header = 108, dib = 80 + 40;
			var ms = new System.IO.MemoryStream();
			var w = new System.IO.BinaryWriter(ms);
			Action<int, int, int, int> rect = (l, t, r, b) => { w.Write(l); w.Write(t); w.Write(r); w.Write(b); };
			// EMR_HEADER: bounds in pixels, frame in hundredths of a millimetre, the reference device the page itself.
			w.Write(1); w.Write(header);
			rect(0, 0, width - 1, height - 1);
			rect(0, 0, (int)Math.Round(width * 2540 / dpi) - 1, (int)Math.Round(height * 2540 / dpi) - 1);
			w.Write(0x464D4520); w.Write(0x10000); w.Write(header + dib + bits + 20); w.Write(3);
			w.Write((short)1); w.Write((short)0);
			w.Write(0); w.Write(0); w.Write(0);
			w.Write(width); w.Write(height);
			w.Write((int)Math.Round(width * 25.4 / dpi)); w.Write((int)Math.Round(height * 25.4 / dpi));
			w.Write(0); w.Write(0); w.Write(0);
			w.Write((int)Math.Round(width * 25400 / dpi)); w.Write((int)Math.Round(height * 25400 / dpi));
			// EMR_STRETCHDIBITS: the whole bitmap (a 32-bit DIB, rows bottom up) onto the whole page, SRCCOPY.
			w.Write(81); w.Write(dib + bits);
			rect(0, 0, width - 1, height - 1);
			w.Write(0); w.Write(0); w.Write(0); w.Write(0); w.Write(width); w.Write(height);
			w.Write(80); w.Write(40); w.Write(dib); w.Write(bits); w.Write(0); w.Write(0x00CC0020);
			w.Write(width); w.Write(height);
			int perMetre = (int)Math.Round(dpi / 0.0254);
			w.Write(40); w.Write(width); w.Write(height); w.Write((short)1); w.Write((short)32); w.Write(0); w.Write(bits);
			w.Write(perMetre); w.Write(perMetre); w.Write(0); w.Write(0);
			BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
			try
			{
				byte[] row = new byte[stride];
				for (int y = height - 1; y >= 0; y--)
				{
					System.Runtime.InteropServices.Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row, 0, stride);
					w.Write(row);
				}
			}
			finally
			{
				bmp.UnlockBits(data);
			}
			// EMR_EOF
			w.Write(14); w.Write(20); w.Write(0); w.Write(16); w.Write(20);
			w.Flush();
			return ms.ToArray();
		}

		/// <summary>The pages as they stand for an image of one of them.</summary>
		private void Pages()
		{
			SetPageView();
			PaginateLines();
		}
		#endregion

		#region Preview
		/// <summary>The .NET print preview dialog on a document of all the pages (not shown: the caller shows it).</summary>
		internal PrintPreviewDialog TerPrintPreviewDlg()
		{
			PrintPreviewDialog dialog = new PrintPreviewDialog();
			dialog.Document = MakeDocument(0, -1, 1);
			if (!previewSize.IsEmpty) dialog.ClientSize = previewSize;
			return dialog;
		}

		internal bool TerSetPrintPreviewSize(int width, int height)
		{
			if (width < 0 || height < 0) return false;
			previewSize = new Size(width, height);
			return true;
		}

		/// <summary>
		/// Starts (begin) or ends the print preview in the control: its pages, one or two side by side,
		/// fill the window under a tool bar whose button switches between one and two pages; the scroll
		/// bar goes through the pages.
		/// </summary>
		internal bool TerSetPrintPreview(bool begin)
		{
			if (begin == e.InPrintPreview) return true;
			if (begin)
			{
				Pages();
				e.PrtCurPage = Math.Max(0, Math.Min(GetCurPage(e.CurLine), e.TotalPages - 1));
				if (e.TotalPreviewPages < 1 || e.TotalPreviewPages > 2) e.TotalPreviewPages = 1;
				e.InPrintPreview = true;
				if (e.IsHandleCreated && e.PvTlb == null)
				{
					toolBarHeight = e.ToolBarHeight;
					if (e.ToolBarHeight <= 0) e.ToolBarHeight = 34;
					e.PvTlb = new PvTlbControl(e);
					e.PvTlb.Parent = e;
					e.PvTlb.Visible = true;
				}
			}
			else
			{
				e.InPrintPreview = false;
				if (e.PvTlb != null)
				{
					e.PvTlb.Parent = null;
					e.PvTlb.Dispose();
					e.PvTlb = null;
					e.ToolBarHeight = toolBarHeight;
				}
			}
			e.PaintFlag = 4;
			e.RedrawBorder = true;
			if (e.IsHandleCreated) e.Invalidate();
			return true;
		}

		/// <summary>
		/// Paints the preview into the window: from e.PrtCurPage on, TotalPreviewPages pages side by side,
		/// each as large as the window lets it be, on a grey ground with a shadow.
		/// </summary>
		internal void PaintPreview(Graphics gr)
		{
			Rectangle area = new Rectangle(e.TerWinRect.left, e.TerWinRect.top, e.TerWinRect.right - e.TerWinRect.left, e.TerWinRect.bottom - e.TerWinRect.top);
			if (e.PvTlb != null)
			{
				int top = e.PvTlb.Bottom;
				if (area.Top < top)
				{
					area.Height -= top - area.Top;
					area.Y = top;
				}
			}
			if (area.Width <= 0 || area.Height <= 0) return;
			GraphicsState state = gr.Save();
			try
			{
				gr.ResetTransform();
				gr.ResetClip();
				using (Brush ground = new SolidBrush(e.PageBorderColor)) gr.FillRectangle(ground, area);
				int count = Math.Min(Math.Max(e.TotalPreviewPages, 1), e.TotalPages - e.PrtCurPage);
				int gap = TwipsToOrigScrX(240);
				for (int i = 0; i < count; i++)
				{
					int page = e.PrtCurPage + i;
					int sect = e.PageInfo[page].TopSect;
					float width = PageWidthInches(sect), height = PageHeightInches(sect);
					float scale = Math.Min((area.Width - gap * (count + 1)) / (float)count / width, (area.Height - 2 * gap) / height);
					if (scale <= 0) return;
					Rectangle paper = new Rectangle(area.Left + gap + i * (area.Width - gap) / count, area.Top + gap, (int)(width * scale), (int)(height * scale));
					using (Bitmap bmp = TerPageBitmapHin(page, 100, Math.Max((int)scale, 1)))
					{
						gr.FillRectangle(Brushes.DimGray, paper.X + 3, paper.Y + 3, paper.Width, paper.Height);
						gr.DrawImage(bmp, paper);
						gr.DrawRectangle(Pens.Black, paper);
					}
				}
			}
			finally
			{
				gr.Restore(state);
			}
		}
		#endregion

		#region Printers and spooling
		/// <summary>The printer dialog: the printer chosen (with its settings) prints this control's documents.</summary>
		internal bool TerSelectPrint()
		{
			return TerSelectPrint2(0);
		}

		/// <summary>The printer dialog with copies copies set (0 keeps the printer's).</summary>
		internal bool TerSelectPrint2(int copies)
		{
			using (PrintDialog dialog = new PrintDialog())
			{
				dialog.PrinterSettings = (PrinterSettings)(printer ?? defPrinter ?? new PrinterSettings()).Clone();
				if (copies > 0) dialog.PrinterSettings.Copies = (short)copies;
				dialog.UseEXDialog = true;
				if (dialog.ShowDialog(e.IsHandleCreated ? e.TopLevelControl : null) != DialogResult.OK) return false;
				printer = dialog.PrinterSettings;
				return true;
			}
		}

		/// <summary>The page numbers printed on each page: textBef, the number, textBet and the count (when textBet is given), textAft, distFromEdge twips from the paper's edge; flags in PrintPageNumber.</summary>
		internal bool TerSetRepInfo(string textBef, string textBet, string textAft, int distFromEdge, int flags)
		{
			repBefore = textBef;
			repBetween = textBet;
			repAfter = textAft;
			repDistance = distFromEdge;
			repFlags = flags;
			return true;
		}

		/// <summary>A paper size (twips) that replaces the document's for every print; 0 and 0 go back to the document's.</summary>
		internal static bool TerOverridePageSize(int width, int height)
		{
			if (width < 0 || height < 0) return false;
			overrideWidth = width;
			overrideHeight = height;
			return true;
		}

		/// <summary>The printer and the page settings every control prints with when none was chosen for it; null goes back to the system's.</summary>
		internal static bool TerSetDefPrinter(PrinterSettings prtSettings, PageSettings pgSettings)
		{
			defPrinter = prtSettings;
			defPage = pgSettings;
			return true;
		}

		/// <summary>Starts a spool: the documents printed until TerSpoolEnd go to the printer as one job, name.</summary>
		internal static bool TerSpoolBegin(string name)
		{
			if (spool != null) return false;
			tc.SpoolJobStarted = tc.SpoolJobEnded = false;
			spool = new SpoolPrintController();
			spoolName = name;
			return true;
		}

		/// <summary>Ends the spool's job after its last document.</summary>
		internal static bool TerSpoolEnd()
		{
			if (spool == null) return false;
			tc.SpoolJobEnded = true;
			if (tc.SpoolJobStarted && spoolLast != null) spool.OnEndPrint(spoolLast, new PrintEventArgs());
			spool = null;
			spoolLast = null;
			spoolName = null;
			tc.SpoolJobStarted = false;
			return true;
		}
		#endregion
	}
}
