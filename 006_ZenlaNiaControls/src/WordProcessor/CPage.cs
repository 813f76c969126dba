using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// The pages: their number, lines, sections and places on the screen, the view's page and the zoom
	/// that fits a page. Outside page mode and print view the pages are made from the lines as they are
	/// wrapped when they are asked for.
	/// </summary>
	internal partial class CPage : COp
	{
		internal CPage(WordProcessorControl Tern) : base(Tern) { }

		/// <summary>The pages as they stand: made again when a change asked for it, or always outside page mode and print view.</summary>
		private void Pages()
		{
			if (e.RepagePending || (!e.TerArg.PageMode && !e.TerArg.PrintView) || e.PageInfo[0].LastLine < 0 || e.PageInfo[e.TotalPages - 1].LastLine != e.TotalLines - 1)
			{
				SetPageView();
				PaginateLines();
			}
		}

		private bool ValidPage(int pg)
		{
			Pages();
			return pg >= 0 && pg < e.TotalPages;
		}

		/// <summary>The zoom that makes the page (with its border in print view) as wide as the window.</summary>
		internal bool TerExpandWidthToFit(bool repaint)
		{
			if (!ValidPage(0) || e.TerWinWidth <= 0) return false;
			int width = (int)(PageWidthInches(e.PageInfo[e.CurPage < e.TotalPages ? e.CurPage : 0].TopSect) * e.ScrResX) + 2 * UnitToScrX(e.LeftBorderWidth);
			if (!PageShowsMargins()) width = PageTextWidth();
			return Zoom(MulDiv(e.ZoomPercent, e.TerWinWidth, Math.Max(width, 1)), repaint);
		}

		/// <summary>The zoom that shows a whole page in the window.</summary>
		internal bool TerShrinkPageToFit(bool repaint)
		{
			if (!ValidPage(0) || e.TerWinWidth <= 0 || e.TerWinHeight <= 0) return false;
			int page = e.CurPage < e.TotalPages ? e.CurPage : 0;
			int width = (int)(PageWidthInches(e.PageInfo[page].TopSect) * e.ScrResX) + 2 * UnitToScrX(e.LeftBorderWidth);
			int height = PageSlotHeight(page);
			int zoom = Math.Min(MulDiv(e.ZoomPercent, e.TerWinWidth, Math.Max(width, 1)), MulDiv(e.ZoomPercent, e.TerWinHeight, Math.Max(height, 1)));
			return Zoom(zoom, repaint);
		}

		private bool Zoom(int percent, bool repaint)
		{
			bool paint = e.PaintEnabled;
			e.PaintEnabled = repaint && paint;
			e.TerSetZoom(percent);
			e.PaintEnabled = paint;
			e.RepagePending = true;
			return true;
		}

		/// <summary>The number a page shows (its section may number its pages from another number on).</summary>
		internal int TerGetDispPageNo(int pg)
		{
			return ValidPage(pg) ? e.PageInfo[pg].DispNbr : -1;
		}

		/// <summary>The number of pages and the cursor's page.</summary>
		internal bool TerGetPageCount(out int pTotalPages, out int pCurPage)
		{
			Pages();
			pTotalPages = e.TotalPages;
			pCurPage = TerPageFromLine(e.CurLine);
			return true;
		}

		internal int TerGetPageFirstLine(int pg)
		{
			return ValidPage(pg) ? e.PageInfo[pg].FirstLine : -1;
		}

		/// <summary>
		/// The place of a page's paper in the window (rel 2: from the window's top left, 1: the control's
		/// client area, 0: the screen) and its size, in pixels; the page need not be on the screen.
		/// </summary>
		internal bool TerGetPageOffset(int pageNo, int rel, out int pageX, out int pageY, out int pageHeight, out int pageWidth)
		{
			pageX = pageY = pageHeight = pageWidth = 0;
			if (!ValidPage(pageNo)) return false;
			int sect = e.PageInfo[pageNo].TopSect;
			bool margins = PageShowsMargins();
			int x = UnitToScrX(e.LeftBorderWidth) - e.TerWinOrgX;
			int y = SumSlots(pageNo) - e.TerWinOrgY + UnitToScrY(e.TopBorderHeight);
			pageWidth = (int)(PageWidthInches(sect) * e.ScrResX);
			pageHeight = margins ? (int)(PageHeightInches(sect) * e.ScrResY) : PageBodyScrHeight(sect, pageNo);
			if (!margins) pageWidth = Math.Max(pageWidth - (int)((e.TerSect[sect].LeftMargin + e.TerSect[sect].RightMargin) * e.ScrResX), 20);
			if (rel != 2)
			{
				Point p = new Point(x + e.TerWinRect.left, y + e.TerWinRect.top);
				if (rel != 1) p = e.PointToScreen(p);
				x = p.X;
				y = p.Y;
			}
			pageX = x;
			pageY = y;
			return true;
		}

		/// <summary>The top of a page below the top of the first page on the screen (negative above it).</summary>
		private int SumSlots(int page)
		{
			int first = Math.Max(0, Math.Min(e.FirstFramePage, e.TotalPages - 1));
			return page >= first ? PagesSlotHeight(first, page) : -PagesSlotHeight(page, first);
		}

		/// <summary>
		/// What a page holds: 1 its first line, 2 its last line, 3 its section, 4 the number it shows,
		/// 5 its height and 6 its width in twips; -1 for a page or a question there is not.
		/// </summary>
		internal int TerGetPageParam(int pageNo, int type)
		{
			if (!ValidPage(pageNo)) return -1;
			int sect = e.PageInfo[pageNo].TopSect;
			switch (type)
			{
				case 1: return e.PageInfo[pageNo].FirstLine;
				case 2: return e.PageInfo[pageNo].LastLine;
				case 3: return sect;
				case 4: return e.PageInfo[pageNo].DispNbr;
				case 5: return Twips(PageHeightInches(sect));
				case 6: return Twips(PageWidthInches(sect));
				default: return -1;
			}
		}

		/// <summary>The page at the window's top and how far (pixels) the window's top is below that page's top.</summary>
		internal bool TerGetPagePos(out int pPage, out int pOff)
		{
			Pages();
			pPage = Math.Max(0, Math.Min(e.FirstFramePage, e.TotalPages - 1));
			pOff = e.TerWinOrgY;
			if (!e.TerArg.PageMode)
			{
				pPage = TerPageFromLine(e.BeginLine);
				pOff = 0;
			}
			return true;
		}

		internal int TerGetPageSect(int pg)
		{
			return ValidPage(pg) ? e.PageInfo[pg].TopSect : -1;
		}

		/// <summary>The height of the document on the screen: its pages in page mode, else its lines.</summary>
		internal int TerGetTextHeight()
		{
			Pages();
			if (e.TerArg.PageMode) return PagesSlotHeight(0, e.TotalPages);
			int height = 0;
			for (int l = 0; l < e.TotalLines; l++) height += ScrLineHeight(l, true);
			return height;
		}

		/// <summary>
		/// Puts a page reference to bookmark in at the cursor: a PAGEREF field (16, its code the bookmark
		/// with \h when it is a link to the bookmark, \* alphabetic when the number is shown in letters)
		/// showing the page number of the bookmark's line, worked out again like the page number fields.
		/// False when there is no such bookmark.
		/// </summary>
		internal bool TerInsertPageRef(string bookmark, bool isHyperlink, bool isAlphabetic, bool repaint)
		{
			int line, col;
			if (string.IsNullOrEmpty(bookmark) || !e.fnt.TerGetTagPos2(0, bookmark, 1, out line, out col)) return false;
			Pages();
			string code = " " + (bookmark.IndexOf(' ') >= 0 ? "\"" + bookmark + "\"" : bookmark) + (isHyperlink ? " \\h" : "") + (isAlphabetic ? " \\* alphabetic" : "");
			return e.fld.TerInsertDynamicField(16, null, code, repaint);
		}

		/// <summary>A page whose body has no text to show: only marks, breaks and spaces.</summary>
		internal bool TerIsBlankPage(int pageNo)
		{
			if (!ValidPage(pageNo)) return false;
			for (int l = BodyFirstLine(pageNo); l <= e.PageInfo[pageNo].LastLine; l++)
			{
				if (IsHdrFtrLine(l)) continue;
				for (int i = 0; i < e.text[l].len; i++)
					if (e.text[l].txt[i] > ' ' && !IsHdrFtrChar(e.text[l].txt[i])) return false;
			}
			return true;
		}

		/// <summary>The page a line is on.</summary>
		internal int TerPageFromLine(int lineNo)
		{
			Pages();
			if (lineNo < 0 || lineNo >= e.TotalLines) return -1;
			for (int p = e.TotalPages - 1; p > 0; p--)
				if (lineNo >= e.PageInfo[p].FirstLine) return p;
			return 0;
		}

		/// <summary>The cursor to a page's first line, the page at the window's top.</summary>
		internal bool TerPosPage(int newPage)
		{
			return TerSetPagePos(newPage, 0);
		}

		/// <summary>The window's top pageY pixels below a page's top (page mode), the cursor on that page's first line.</summary>
		internal bool TerSetPagePos(int newPage, int pageY)
		{
			if (!ValidPage(newPage)) return false;
			e.CurLine = BodyFirstLine(newPage);
			e.CurCol = 0;
			e.HilightType = HI_NONE;
			if (e.TerArg.PageMode)
			{
				e.FirstFramePage = newPage;
				e.TerWinOrgY = Math.Max(pageY, 0);
				if (e.IsHandleCreated) e.draw.SetTerWindowOrg();
			}
			else e.BeginLine = e.CurLine;
			e.PaintFlag = 4;
			if (e.IsHandleCreated && e.TerArg.open) e.draw.PaintTer();
			return true;
		}

		/// <summary>The text wrapped and the pages made again.</summary>
		internal bool TerRepaginate(bool repaint)
		{
			SetPageView();
			Repaginate(repaint, false, 0, true);
			return true;
		}

		/// <summary>The colour of the page behind the text.</summary>
		internal bool TerSetPageBkColor(System.Drawing.Color bkColor)
		{
			e.PageBkColor = bkColor;
			e.PaintFlag = 4;
			if (e.IsHandleCreated) e.Invalidate();
			return true;
		}

		/// <summary>The width of the grey border around the pages of print view, in twips.</summary>
		internal bool TerSetPageBorderWidth(int width, bool repaint)
		{
			if (width < 0) return false;
			e.PageBorderTwips = width;
			SetPageView();
			e.PaintFlag = 4;
			if (repaint && e.IsHandleCreated) e.Invalidate();
			return true;
		}
	}
}
