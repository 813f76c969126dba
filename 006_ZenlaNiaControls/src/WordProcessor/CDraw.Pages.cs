using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// The frames of page mode (e.frame[]): the screen shows the page of the window's top
	/// (e.FirstFramePage) and the one after it, one below the other from y 0 at the first one's top.
	/// Each page gets, in this order: its body text (a frame for each run of lines between tables,
	/// the first one from the page's top with the space above the text; in a section of columns, the same
	/// in each column after an empty frame above them), the rows of its tables (first the header rows of a table that goes on onto the page; an
	/// empty frame across the text for each row, then a frame for each cell, tables in cells in the
	/// same way), its header and footer when they are shown, the box of its section's page border, the
	/// grey border around the page in print view, and last an empty frame for the space below the text
	/// that draws the page break. Empty frames only paint their area, the page border's box only its lines.
	/// </summary>
	internal partial class CDraw : COp
	{
		#region Frames of the pages
		/// <summary>The left edge and the width of the page (or of its column) whose frames are being made.</summary>
		private int pageX, pageWidth;

		/// <summary>
		/// Makes the pages again and the frames of the pages on the screen. The window keeps its place in
		/// the document; when the cursor's page is not among the two pages framed, the frames move to it,
		/// but not while the caret is disengaged (the scroll bars or the wheel moved the view away from it).
		/// doPolish (false for keys, scrolling and typed characters) changes nothing: the pages are made
		/// whole each time.
		/// </summary>
		internal void RefreshFrames(bool doPolish)
		{
			if (!e.TerArg.PageMode) return;
			SetPageView();
			PaginateLines();
			int pages = e.TotalPages;
			int page = Math.Max(0, Math.Min(e.FirstFramePage, pages - 1));
			int abs = PagesSlotHeight(0, page) + e.TerWinOrgY;
			abs = Math.Max(0, Math.Min(abs, PagesSlotHeight(0, pages) - e.TerWinHeight));
			int top;
			page = PageAtY(abs, out top);
			int cur = GetCurPage(e.CurLine);
			bool toCursor = e.CaretEngaged && (cur < page || cur > page + 1);
			if (toCursor)
			{
				page = cur;
				abs = top = PagesSlotHeight(0, page);
			}
			e.CurPage = cur;
			e.FirstFramePage = page;
			e.TotalFrames = 0;
			e.FramesSorted = true;
			int y = 0;
			e.FirstPage2Frame = -1;
			for (int p = page; p < pages && p <= page + 1; p++)
			{
				if (p > page) e.FirstPage2Frame = e.TotalFrames;
				PageFrames(p, y);
				y += PageSlotHeight(p);
				e.LastFramePage = p;
			}
			if (e.FirstPage2Frame < 0) e.FirstPage2Frame = e.TotalFrames;
			e.FirstPageHeight = PageSlotHeight(page);
			if (e.TerWinOrgY != abs - top)
			{
				e.TerWinOrgY = abs - top;
				SetTerWindowOrg();
			}
			if (toCursor) SetYOrigin(e.CurLine);
		}

		/// <summary>
		/// Paints page page into gr with its top left corner at 0,0, in screen pixels (the caller scales gr
		/// to its device): the page's frames alone, with its header and footer and without the screen's
		/// border, selection and caret, through the same painting as the screen (e.InPrinting: the
		/// formats from e.PrtFont, made from the screen's). The screen's frames, rows and view are kept.
		/// </summary>
		internal void PaintPageTo(Graphics gr, int page)
		{
			if (page < 0 || page >= e.TotalPages) return;
			tc.StrFrame[] frames = (tc.StrFrame[])e.frame.Clone();
			int[] rowX = (int[])e.RowX.Clone(), rowY = (int[])e.RowY.Clone(), rowHeight = (int[])e.RowHeight.Clone();
			int totalFrames = e.TotalFrames, firstFramePage = e.FirstFramePage, lastFramePage = e.LastFramePage, firstPage2Frame = e.FirstPage2Frame;
			int firstPageHeight = e.FirstPageHeight, orgX = e.TerWinOrgX, orgY = e.TerWinOrgY, winWidth = e.TerWinWidth, winHeight = e.TerWinHeight;
			int curLine = e.CurLine, curCol = e.CurCol, curPage = e.CurPage, curFrame = e.CurFrame, hilight = e.HilightType, beginLine = e.BeginLine, winHeightRows = e.WinHeight;
			int paintFlag = e.PaintFlag, wrapFlag = e.WrapFlag, leftBorder = e.LeftBorderWidth, topBorder = e.TopBorderHeight, botBorder = e.BotBorderHeight;
			bool borderShowing = e.BorderShowing, view = e.ViewPageHdrFtr, engaged = e.CaretEngaged, caret = e.CaretEnabled, onPaint = e.OnWmPaint, printing = e.InPrinting, pageMode = e.TerArg.PageMode;
			try
			{
				for (int i = 0; i < e.TotalFonts; i++) e.PrtFont[i] = e.TerFont[i];
				e.InPrinting = true;
				e.TerArg.PageMode = true;
				e.BorderShowing = false;
				e.ViewPageHdrFtr = true;
				e.LeftBorderWidth = e.TopBorderHeight = e.BotBorderHeight = 0;
				e.TotalFrames = 0;
				PageFrames(page, 0);
				e.FirstFramePage = e.LastFramePage = e.CurPage = page;
				e.FirstPage2Frame = e.TotalFrames;
				e.FirstPageHeight = PageSlotHeight(page);
				int sect = e.PageInfo[page].TopSect;
				// The page's margins, from which FormatComments places the printed comment boxes.
				e.PrtLeftMargin = (int)(e.TerSect[sect].LeftMargin * e.ScrResX);
				e.PrtTopMargin = (int)(e.TerSect[sect].TopMargin * e.ScrResY);
				e.TerWinOrgX = e.TerWinOrgY = 0;
				e.TerWinWidth = (int)(PageWidthInches(sect) * e.ScrResX);
				e.TerWinHeight = (int)(PageHeightInches(sect) * e.ScrResY);
				e.CurLine = BodyFirstLine(page);
				e.CurCol = 0;
				e.HilightType = HI_NONE;
				e.CaretEngaged = e.CaretEnabled = e.OnWmPaint = false;
				e.PaintFlag = 4;
				e.WrapFlag = 1;
				PaintFrames(gr, -1);
			}
			finally
			{
				e.frame = frames;
				e.RowX = rowX;
				e.RowY = rowY;
				e.RowHeight = rowHeight;
				e.MaxLinesPerWin = Math.Min(Math.Min(rowX.Length, rowY.Length), rowHeight.Length);
				e.TotalFrames = totalFrames;
				e.FirstFramePage = firstFramePage;
				e.LastFramePage = lastFramePage;
				e.FirstPage2Frame = firstPage2Frame;
				e.FirstPageHeight = firstPageHeight;
				e.TerWinOrgX = orgX;
				e.TerWinOrgY = orgY;
				e.TerWinWidth = winWidth;
				e.TerWinHeight = winHeight;
				e.CurLine = curLine;
				e.CurCol = curCol;
				e.CurPage = curPage;
				e.CurFrame = curFrame;
				e.HilightType = hilight;
				e.BeginLine = beginLine;
				e.WinHeight = winHeightRows;
				e.PaintFlag = paintFlag;
				e.WrapFlag = wrapFlag;
				e.LeftBorderWidth = leftBorder;
				e.TopBorderHeight = topBorder;
				e.BotBorderHeight = botBorder;
				e.BorderShowing = borderShowing;
				e.ViewPageHdrFtr = view;
				e.CaretEngaged = engaged;
				e.CaretEnabled = caret;
				e.OnWmPaint = onPaint;
				e.InPrinting = printing;
				e.TerArg.PageMode = pageMode;
				TerResetClipRgn();
			}
		}

		/// <summary>A new empty frame with flags.</summary>
		private int AddFrame(int x, int y, int width, int height, int page, int sect, int flags)
		{
			int f = AddFrame(x, y, width, height, page, sect);
			e.frame[f].flags = flags;
			return f;
		}

		/// <summary>A new frame at the end of e.frame: no lines (empty), no border, white, its own box.</summary>
		private int AddFrame(int x, int y, int width, int height, int page, int sect)
		{
			int f = e.TotalFrames++;
			if (e.frame.Length <= f) e.frame = ReAlloc(e.frame, f * 2 + 10);
			tc.StrFrame frame = default(tc.StrFrame);
			frame.x = frame.ScrX = x;
			frame.y = frame.ScrY = y;
			frame.width = frame.ScrWidth = width;
			frame.height = frame.ScrHeight = Math.Max(height, 0);
			frame.empty = true;
			frame.PageFirstLine = frame.PageLastLine = frame.ScrFirstLine = frame.ScrLastLine = -1;
			frame.BorderWidth = new int[4];
			frame.BorderColor = new[] { tc.CLR_AUTO, tc.CLR_AUTO, tc.CLR_AUTO, tc.CLR_AUTO };
			frame.BackColor = tc.CLR_WHITE;
			frame.LimitY = -1;
			frame.BoxFrame = frame.DispFrame = f;
			frame.PageNo = page;
			frame.sect = sect;
			e.frame[f] = frame;
			return f;
		}

		/// <summary>The frames of page page, whose top is at y0.</summary>
		private void PageFrames(int page, int y0)
		{
			int sect = e.PageInfo[page].TopSect;
			bool margins = PageShowsMargins();
			int bl = UnitToScrX(e.LeftBorderWidth), bt = UnitToScrY(e.TopBorderHeight), bb = UnitToScrY(e.BotBorderHeight);
			int pgW = (int)(PageWidthInches(sect) * e.ScrResX), pgH = (int)(PageHeightInches(sect) * e.ScrResY);
			int mL = (int)(e.TerSect[sect].LeftMargin * e.ScrResX), mR = (int)(e.TerSect[sect].RightMargin * e.ScrResX);
			int x = bl, width = margins ? pgW : Math.Max(pgW - mL - mR, 20);
			int left = margins ? mL : 0, textW = Math.Max(pgW - mL - mR, 20);
			int textTop = y0 + bt + (margins ? PageTopSpace(sect, page) : 0);
			int textBot = margins ? y0 + bt + pgH - PageBotSpace(sect, page) : y0 + PageSlotHeight(page) - TwipsToScrY(120);
			int stretch = e.BorderShowing ? 0 : 1;
			pageX = x;
			pageWidth = width;

			// The body, from the page's first line after its headers and footers.
			int first = e.PageInfo[page].FirstLine, last = e.PageInfo[page].LastLine;
			while (first <= last && IsHdrFtrLine(first)) first++;
			int body = AddFrame(x, y0, width, textTop - y0, page, sect);
			e.frame[body].SpaceTop = textTop - y0;
			e.frame[body].SpaceLeft = left;
			e.frame[body].SpaceRight = margins ? mR : 0;
			e.frame[body].flags = stretch;
			anchors.Clear();
			// A section of columns: the body's frame keeps the space above them; each column has a frame of its own beside the
			// others, that reaches to the next one (the last to the page's edge): the space after it holds the line between
			// them that DrawLineBetCol draws (frame flag 4194304). A section that goes on on the page after a continuous
			// break (SectLine) is laid out in the same way below the lowest column before it.
			int[] sectLine = e.PageInfo[page].SectLine;
			int parts = sectLine == null ? 1 : sectLine.Length + 1, main = body, y = textTop;
			for (int p = 0, f = body; p < parts; p++)
			{
				int pFirst = p == 0 ? first : sectLine[p - 1], pLast = p + 1 < parts ? sectLine[p] - 1 : last, pSect = p == 0 ? sect : GetSection(pFirst), top = y;
				int[] starts = ColumnStarts(page, pFirst);
				int cols = starts == null ? 1 : starts.Length + 1;
				var ends = new System.Collections.Generic.List<int[]>();
				for (int c = 0; c < cols; c++)
				{
					int cx = x + left, cw = textW, space, fx = x, fr = x + width, own = c + 1 < cols ? 0 : stretch;
					if (cols > 1 || p > 0)
					{
						if (cols > 1)
						{
							cw = ColumnWidth(pSect, c, out cx, out space);
							cx += x + left;
							if (c > 0) fx = cx;
							if (c + 1 < cols) fr = cx + cw + space;
						}
						f = AddFrame(fx, top, fr - fx, 0, page, pSect, own);
						e.frame[f].SpaceLeft = cx - fx;
						e.frame[f].SpaceRight = fr - cx - cw;
						if (c == 0 && p == 0) main = f;
					}
					pageX = fx;
					pageWidth = fr - fx;
					// A table that goes on onto the page has its header rows' frames again at the page's top (PageInfo HdrRows): their lines stay where they are.
					int[] hdrRows = p == 0 && c == 0 ? e.PageInfo[page].HdrRows : null;
					int from = hdrRows != null ? FlowFrames(f, hdrRows[0], hdrRows[1], 0, cx, top, cw, page, pSect) : top;
					int under = FlowFrames(f, c == 0 ? pFirst : starts[c - 1], c + 1 < cols ? Math.Min(starts[c], pLast + 1) - 1 : pLast, 0, cx, from, cw, page, pSect);
					// The line between the columns goes on beside the column's tables and the text after them.
					for (int k = f; c + 1 < cols && k < e.TotalFrames; k++) if (e.frame[k].level == 0 && e.frame[k].CellId == 0) e.frame[k].flags |= 4194304;
					ends.Add(new[] { e.TotalFrames - 1, fx, fr, under, own | (c + 1 < cols ? 4194304 : 0) });
					y = Math.Max(y, under);
				}
				// Each column reaches down to the text's bottom, or, before a continuous break, to the lowest column's foot.
				int foot = p + 1 < parts ? y : textBot;
				foreach (int[] end in ends)
				{
					if (e.frame[end[0]].CellId == 0 && !e.frame[end[0]].empty && e.frame[end[0]].level == 0) e.frame[end[0]].height += Math.Max(foot - end[3], 0);
					else if (foot > end[3]) AddFrame(end[1], end[3], end[2] - end[1], foot - end[3], page, pSect, end[4]);
				}
				// The endnotes after the text of their section or of the document, under a separator line as the footnotes (frame flags1 2).
				int endnotes = EndnotesScrHeight(pLast);
				if (endnotes > 0)
				{
					int f2 = AddFrame(x + left, y, textW, endnotes, page, pSect, 8192);
					e.frame[f2].flags1 = 2;
					e.frame[f2].PageFirstLine = EndnotesFrom(pLast);
					e.frame[f2].PageLastLine = pLast;
					y += endnotes;
				}
			}
			// The footnotes of the page's lines at the foot of its text, under a separator line.
			int notes = FootnoteRoom(FootnotesScrHeight(first, last, sect));
			if (notes > 0)
			{
				int f = AddFrame(x + left, Math.Max(textBot - notes, y), textW, notes, page, sect, 8192);
				e.frame[f].PageFirstLine = first;
				e.frame[f].PageLastLine = last;
			}
			// The paragraph frames (text boxes, pictures, drawing objects) anchored at the body's lines.
			foreach (int[] a in anchors) e.frm.AddLineFrames(a[0], a[2], y0, a[1]);

			// The space below the text, then the header and the footer in the margins.
			int bottom = margins ? y0 + bt + pgH : y0 + PageSlotHeight(page);
			bool breakLine = !e.BorderShowing && !e.InPrinting;
			if (bottom > textBot || breakLine)
				AddFrame(x, textBot, width, Math.Max(bottom - textBot, 1), page, sect, stretch | (breakLine && !margins ? 2 : 0));
			tc.StrHdrFtr h;
			if (e.ViewPageHdrFtr && margins)
			{
				if (PageHdrFtrLines(page, true, out h) && h.LastLine - h.FirstLine > 1)
					HdrFtrFrame(h, x, y0 + bt + (int)(e.TerSect[sect].HdrMargin * e.ScrResY), width, left, mR, page, sect);
				if (PageHdrFtrLines(page, false, out h) && h.LastLine - h.FirstLine > 1)
				{
					int height = HdrFtrScrHeight(h);
					HdrFtrFrame(h, x, y0 + bt + pgH - (int)(e.TerSect[sect].FtrMargin * e.ScrResY) - height, width, left, mR, page, sect);
				}
			}
			// The section's page border, which DrawPageBorderBox draws on the box of a frame (65536) over the frames above: the
			// text's box widened by the border's space (twips), or with BorderOpts 32 (measured from the edge) the paper's narrowed by it.
			tc.StrSect s = e.TerSect[sect];
			if (s.border != 0 && s.BorderType != 8 && margins)
			{
				bool edge = (s.BorderOpts & 32) != 0;
				int sign = edge ? -1 : 1, sL = sign * TwipsToScrX(s.BorderSpace[2]), sT = sign * TwipsToScrY(s.BorderSpace[0]);
				AddFrame((edge ? x : x + left) - sL, (edge ? y0 + bt : textTop) - sT, (edge ? pgW : textW) + sL + sign * TwipsToScrX(s.BorderSpace[3]),
					(edge ? pgH : textBot - textTop) + sT + sign * TwipsToScrY(s.BorderSpace[1]), page, sect, 65536);
			}
			// The page's last frame draws the page break: a thin one at the page's bottom when margins show.
			if (breakLine && margins) AddFrame(x, bottom - 2, width, 2, page, sect, 2 | 1);

			// The grey border around the paper, its lines on the paper's edges; the one below is the page's last frame.
			if (e.BorderShowing)
			{
				AddFrame(0, y0 + bt, bl, pgH, page, sect, 32);
				AddFrame(bl + pgW, y0 + bt, bl, pgH, page, sect, 64 | 1);
				int f = AddFrame(0, y0, 2 * bl + pgW, bt, page, sect);
				e.frame[f].flags = 128 | 1;
				e.frame[f].LeftBorderWdth = e.LeftBorderWidth;
				f = AddFrame(0, y0 + bt + pgH, 2 * bl + pgW, bb, page, sect);
				e.frame[f].flags = 256 | 2 | 1;
				e.frame[f].LeftBorderWdth = e.LeftBorderWidth;
			}
			e.frm.AddWatermarkFrame(main, x + left, textTop, textW, textBot - textTop);
		}

		/// <summary>The body lines of the page being laid out where paragraph frames are anchored: line, y, the frame of its column.</summary>
		private readonly System.Collections.Generic.List<int[]> anchors = new System.Collections.Generic.List<int[]>();

		/// <summary>The frame of a header or footer (its lines between the marks h gives) at y.</summary>
		private void HdrFtrFrame(tc.StrHdrFtr h, int x, int y, int width, int left, int right, int page, int sect)
		{
			int f = AddFrame(x, y, width, HdrFtrScrHeight(h), page, sect);
			e.frame[f].empty = false;
			e.frame[f].PageFirstLine = h.FirstLine + 1;
			e.frame[f].PageLastLine = h.LastLine - 1;
			e.frame[f].SpaceLeft = left;
			e.frame[f].SpaceRight = right;
			e.frame[f].flags = 4096;
		}

		/// <summary>
		/// Lays out lines first..last of flow level lev (the body's 0, a cell's its lines' level) from y on in
		/// the column left..left+width: the lines before the first table in frame (which starts them), each
		/// later run of lines in a frame like it, the tables' rows in frames of their own. Returns the y
		/// below the lines.
		/// </summary>
		private int FlowFrames(int frame, int first, int last, int lev, int left, int y, int width, int page, int sect)
		{
			int run = frame;
			for (int l = first; l <= last;)
			{
				if (TableLevel(l) <= lev)
				{
					if (lev == 0 && e.frame[frame].CellId == 0)
					{
						// A body line is where the paragraph frames it holds stand; a frame's own lines take no room in the body.
						anchors.Add(new[] { l, y, frame });
						if (e.text[l].fid != 0)
						{
							l++;
							continue;
						}
					}
					if (run < 0)
					{
						run = AddFrame(e.frame[frame].x, y, e.frame[frame].width, 0, page, sect);
						e.frame[run].SpaceLeft = e.frame[frame].SpaceLeft;
						e.frame[run].SpaceRight = e.frame[frame].SpaceRight;
						e.frame[run].flags = e.frame[frame].flags & 1;
						e.frame[run].CellId = e.frame[frame].CellId;
						e.frame[run].RowId = e.frame[frame].RowId;
						e.frame[run].shading = e.frame[frame].shading;
						e.frame[run].BackColor = e.frame[frame].BackColor;
					}
					if (e.frame[run].empty)
					{
						e.frame[run].empty = false;
						e.frame[run].PageFirstLine = l;
						e.frame[run].level = lev;
					}
					e.frame[run].PageLastLine = l;
					// The gap the paint leaves for a frame beside the line (tabw FrameX) is measured from the column's left.
					e.text[l].x = ScrToUnitX(left);
					int height = ScrLineHeight(l, true);
					if (run != frame || e.frame[frame].CellId == 0) e.frame[run].height += height;
					y += height;
					l++;
					continue;
				}
				run = -1;
				int end = FlowRowEnd(l, lev, last);
				y += RowFrames(FlowRow(l, lev), l, end, lev, left, y, width, page, sect);
				l = end + 1;
			}
			return y;
		}

		/// <summary>
		/// The frames of a table row (its lines first..last at flow level lev) at y, in the column
		/// left..left+width: an empty frame across the column, then each cell's. Returns the row's height.
		/// </summary>
		private int RowFrames(int row, int first, int last, int lev, int left, int y, int width, int page, int sect)
		{
			int height = RowScrHeight(row, first, last, lev);
			int cells = 0, rowW = 0;
			for (int c = e.TableRow[row].FirstCell; c > 0 && cells < e.TotalCells; c = e.cell[c].NextCell) cells++;
			int even = cells > 0 ? width / cells : width;
			for (int c = e.TableRow[row].FirstCell, n = 0; c > 0 && n < cells; c = e.cell[c].NextCell, n++)
				rowW += e.cell[c].width > 0 ? TwipsToScrX(e.cell[c].width) : even;
			int x = left + TwipsToScrX(e.TableRow[row].AddedIndent > 0 ? -e.TableRow[row].AddedIndent : e.TableRow[row].indent);
			if (True(e.TableRow[row].flags & 1)) x = left + (width - rowW) / 2;
			else if (True(e.TableRow[row].flags & 2)) x = left + width - rowW;
			if (lev == 0) AddFrame(pageX, y, pageWidth, height, page, sect, e.BorderShowing ? 0 : 1);
			if (row < e.TableAux.Length)
			{
				e.TableAux[row].FrmBegX = ScrToUnitX(x);
				e.TableAux[row].FrmEndX = ScrToUnitX(x + rowW);
			}
			for (int c = e.TableRow[row].FirstCell, n = 0; c > 0 && n < cells; c = e.cell[c].NextCell, n++)
			{
				int cw = e.cell[c].width > 0 ? TwipsToScrX(e.cell[c].width) : even;
				int f = AddFrame(x, y, cw, height, page, sect);
				e.frame[f].CellId = c;
				e.frame[f].RowId = row;
				e.frame[f].level = lev + 1;
				e.frame[f].SpaceLeft = TwipsToScrX(CellPadX(c, true));
				e.frame[f].SpaceRight = TwipsToScrX(CellPadX(c, false));
				e.frame[f].SpaceTop = TwipsToScrY(CellPadY(c, true));
				e.frame[f].SpaceBot = TwipsToScrY(CellPadY(c, false));
				e.frame[f].border = e.cell[c].border & (BOR_TOP | BOR_BOTTOM | BOR_LEFT | BOR_RIGHT);
				for (int k = 0; k < 4; k++)
				{
					if (e.cell[c].BorderWidth != null && k < e.cell[c].BorderWidth.Length) e.frame[f].BorderWidth[k] = e.cell[c].BorderWidth[k];
					e.frame[f].BorderColor[k] = e.cell[c].BorderColor != null && k < e.cell[c].BorderColor.Length && e.cell[c].BorderColor[k].A != 0 ? e.cell[c].BorderColor[k] : tc.CLR_BLACK;
				}
				e.frame[f].shading = e.cell[c].shading;
				if (True(e.cell[c].flags & CTbl.CELL_COLOR)) e.frame[f].BackColor = e.cell[c].BackColor;
				if (e.cell[c].NextCell <= 0) e.frame[f].flags |= 1048576;
				int cf, cl;
				if (RowCellLines(c, first, last, lev, out cf, out cl))
				{
					int space = height - e.frame[f].SpaceTop - e.frame[f].SpaceBot - FlowScrHeight(cf, cl, lev + 1);
					if (space > 0 && True(e.cell[c].flags & 4096)) e.frame[f].SpaceTop += space / 2;
					else if (space > 0 && True(e.cell[c].flags & 8192)) e.frame[f].SpaceTop += space;
					FlowFrames(f, cf, cl, lev + 1, x + e.frame[f].SpaceLeft, y + e.frame[f].SpaceTop, cw - e.frame[f].SpaceLeft - e.frame[f].SpaceRight, page, sect);
				}
				x += cw;
			}
			return height;
		}
		#endregion
	}
}
