using System;
using System.Linq;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Pages: the document cut into pages of its sections' size (e.PageInfo, text[].page,
	/// TableAux FirstPage/LastPage), the heights of lines, table rows and headers on the screen, and
	/// each section's page as the screen shows it. Header and footer lines (paragraphs with
	/// PAGE_HDR_FTR) stand before the body of their section and belong to its first page; a table row
	/// stays whole on one page; a page break (12) or a section break (20) starts a new page, but for a section
	/// whose flag 1 is cleared (a continuous break), which goes on on the same page below the text before it.
	/// The body of a section of two or more columns fills its columns one after the other on each page; a
	/// column break (22) goes on in the next column, from the last one on the next page. A paragraph's page
	/// options move its break: page break before, keep together, keep with next, widow/orphan control (KeptLine). A table
	/// that goes on onto a page has its header rows repeated at the page's top (RepeatHdrRows).
	/// </summary>
	internal partial class COp
	{
		#region Page size
		/// <summary>The width of section sect's page in inches: the paper as the section turns it.</summary>
		internal float PageWidthInches(int sect)
		{
			return e.TerSect[sect].IsPortrait ? e.TerSect[sect].PprWidth : e.TerSect[sect].PprHeight;
		}

		internal float PageHeightInches(int sect)
		{
			return e.TerSect[sect].IsPortrait ? e.TerSect[sect].PprHeight : e.TerSect[sect].PprWidth;
		}

		/// <summary>
		/// Page mode shows whole pages, margins included, on a grey ground in print view (e.BorderShowing):
		/// e.PageBorderTwips at the sides, half of it above and below (the sizes are in layout units).
		/// </summary>
		internal void SetPageView()
		{
			e.BorderShowing = e.TerArg.PageMode && e.TerArg.PrintView && !e.TerArg.FittedView;
			e.LeftBorderWidth = e.BorderShowing ? TwipsToUnitX(e.PageBorderTwips) : 0;
			e.TopBorderHeight = e.BotBorderHeight = e.BorderShowing ? TwipsToUnitY(e.PageBorderTwips / 2) : 0;
		}

		/// <summary>Whether the page shows its margins (with the headers and footers in them) or its text area only.</summary>
		internal bool PageShowsMargins()
		{
			return e.BorderShowing || e.ViewPageHdrFtr;
		}

		/// <summary>The space above (top) or below the text of section sect's pages: the larger of the margin and the header's (footer's) own place.</summary>
		internal int PageTopSpace(int sect, int page) { return MarginSpace(sect, page, true); }

		internal int PageBotSpace(int sect, int page) { return MarginSpace(sect, page, false); }

		private int MarginSpace(int sect, int page, bool top)
		{
			int space = (int)((top ? e.TerSect[sect].TopMargin : e.TerSect[sect].BotMargin) * e.ScrResY);
			tc.StrHdrFtr h;
			if (PageHdrFtrLines(page, top, out h))
				space = Math.Max(space, (int)((top ? e.TerSect[sect].HdrMargin : e.TerSect[sect].FtrMargin) * e.ScrResY) + HdrFtrScrHeight(h));
			return space;
		}

		/// <summary>The height the body text of a page of section sect has on the screen.</summary>
		internal int PageBodyScrHeight(int sect, int page)
		{
			int height = (int)(PageHeightInches(sect) * e.ScrResY) - PageTopSpace(sect, page) - PageBotSpace(sect, page);
			return Math.Max(height, TwipsToScrY(720));
		}

		/// <summary>The page's first line after its headers and footers.</summary>
		internal int BodyFirstLine(int pg)
		{
			int line = e.PageInfo[pg].FirstLine;
			while (line < e.PageInfo[pg].LastLine && IsHdrFtrLine(line)) line++;
			return line;
		}

		/// <summary>The page at offset abs of the pages shown one below the other; top is where it starts.</summary>
		internal int PageAtY(int abs, out int top)
		{
			int page = 0;
			for (top = 0; page < e.TotalPages - 1 && top + PageSlotHeight(page) <= abs; page++) top += PageSlotHeight(page);
			return page;
		}

		/// <summary>
		/// The height a page takes on the screen in page mode: the paper and the grey border around it,
		/// or, without margins, the body text and a small gap for the page break line.
		/// </summary>
		internal int PageSlotHeight(int page)
		{
			if (page < 0 || page >= e.TotalPages) return 0;
			int sect = e.PageInfo[page].TopSect;
			if (PageShowsMargins())
				return (int)(PageHeightInches(sect) * e.ScrResY) + UnitToScrY(e.TopBorderHeight) + UnitToScrY(e.BotBorderHeight);
			return PageBodyScrHeight(sect, page) + TwipsToScrY(120);
		}

		/// <summary>The height of pages first to last-1 on the screen.</summary>
		internal int PagesSlotHeight(int first, int last)
		{
			int height = 0;
			for (int p = Math.Max(first, 0); p < last && p < e.TotalPages; p++) height += PageSlotHeight(p);
			return height;
		}
		#endregion

		#region Headers and footers
		/// <summary>A line of a header or footer (its paragraph is one).</summary>
		internal bool IsHdrFtrLine(int l)
		{
			return l >= 0 && l < e.TotalLines && True(e.PfmtId[e.text[l].pfmt].flags & PAGE_HDR_FTR);
		}

		/// <summary>A line that opens or closes a header or footer: the mark the reader sets, alone on its line.</summary>
		internal bool IsHdrFtrMarkLine(int l)
		{
			return l >= 0 && l < e.TotalLines && e.text[l].len == 1 && IsHdrFtrChar(e.text[l].txt[0]) && True(e.text[l].flags & LFLAG_HDRS_FTRS);
		}

		/// <summary>
		/// The headers and footers of section sect that stand before its body from line first on: each
		/// one's lines from its opening to its closing mark, by its mark (17 or 2 header, 7 left header,
		/// 25 first page header, 16 or 3 footer, 8 left footer, 26 first page footer).
		/// </summary>
		internal void SectHdrFtrBlocks(int first, System.Collections.Generic.Dictionary<char, tc.StrHdrFtr> blocks)
		{
			int l = first;
			while (l < e.TotalLines && IsHdrFtrLine(l))
			{
				if (!IsHdrFtrMarkLine(l)) { l++; continue; }
				char mark = e.text[l].txt[0];
				int end = l + 1;
				while (end < e.TotalLines && IsHdrFtrLine(end) && !(IsHdrFtrMarkLine(end) && e.text[end].txt[0] == mark)) end++;
				if (end >= e.TotalLines || !IsHdrFtrLine(end)) end--;
				tc.StrHdrFtr block;
				block.FirstLine = l;
				block.LastLine = end;
				blocks[mark] = block;
				l = end + 1;
			}
		}

		/// <summary>The header (or footer) lines of a page, its marks included (e.PageInfo[page].hdr, ftr); false when it has none.</summary>
		internal bool PageHdrFtrLines(int page, bool header, out tc.StrHdrFtr h)
		{
			h.FirstLine = h.LastLine = -1;
			if (page < 0 || page >= e.TotalPages) return false;
			h = header ? e.PageInfo[page].hdr : e.PageInfo[page].ftr;
			return h.FirstLine >= 0;
		}

		/// <summary>The height of the lines between a header's (or footer's) marks on the screen.</summary>
		internal int HdrFtrScrHeight(tc.StrHdrFtr h)
		{
			int height = 0;
			for (int l = h.FirstLine + 1; l < h.LastLine; l++) height += ScrLineHeight(l, true);
			return height;
		}

		/// <summary>
		/// The headers and footers of each section (by mark: 0 header, 1 footer, 2 left header, 3 left
		/// footer, 4 first page header, 5 first page footer). A section without headers and footers of its
		/// own has those of the section before; its own regular ones go to TerSect1 lhdr and lftr.
		/// </summary>
		private tc.StrHdrFtr[,] SectHdrFtr(int[] sectFirstLine, int sects)
		{
			tc.StrHdrFtr[,] kinds = new tc.StrHdrFtr[sects, 6];
			char[][] marks = { new[] { (char)17, (char)2 }, new[] { (char)16, (char)3 }, new[] { (char)7 }, new[] { (char)8 }, new[] { (char)25 }, new[] { (char)26 } };
			var blocks = new System.Collections.Generic.Dictionary<char, tc.StrHdrFtr>();
			for (int s = 0; s < sects; s++)
			{
				blocks.Clear();
				SectHdrFtrBlocks(sectFirstLine[s], blocks);
				for (int k = 0; k < 6; k++)
				{
					tc.StrHdrFtr b, found;
					b.FirstLine = b.LastLine = -1;
					if (blocks.Count == 0 && s > 0) b = kinds[s - 1, k];
					else foreach (char mark in marks[k])
							if (blocks.TryGetValue(mark, out found))
							{
								b = found;
								break;
							}
					kinds[s, k] = b;
				}
				if (s < e.MaxSects)
				{
					e.TerSect1[s].lhdr = kinds[s, 0];
					e.TerSect1[s].lftr = kinds[s, 1];
				}
			}
			return kinds;
		}
		#endregion

		#region Heights of lines and rows
		/// <summary>The space above (top) or below a cell's text in twips: its own padding, else its row's.</summary>
		internal int CellPadY(int cell, bool top)
		{
			int pad = top ? e.cell[cell].TopPad : e.cell[cell].BotPad;
			if (pad >= 0) return pad;
			int row = e.cell[cell].row;
			pad = top ? e.TableRow[row].TopPad : e.TableRow[row].BotPad;
			return Math.Max(pad, 0);
		}

		/// <summary>The space left (or right) of a cell's text in twips: its own padding, else its row's, else the row's cell margin.</summary>
		internal int CellPadX(int cell, bool left)
		{
			int pad = left ? e.cell[cell].LeftPad : e.cell[cell].RightPad;
			if (pad >= 0) return pad;
			int row = e.cell[cell].row;
			pad = left ? e.TableRow[row].LeftPad : e.TableRow[row].RightPad;
			return pad >= 0 ? pad : e.TableRow[row].CellMargin;
		}

		/// <summary>The width a cell's text takes on the screen: the cell's less its padding (a cell of no width shares its row's room evenly).</summary>
		internal int CellTextWidth(int cell)
		{
			int width = e.cell[cell].width;
			if (width <= 0)
			{
				int cells = 0, room = ScrToTwipsX(PageTextWidth());
				for (int c = e.TableRow[e.cell[cell].row].FirstCell; c > 0 && cells < e.TotalCells; c = e.cell[c].NextCell) cells++;
				width = room / Math.Max(cells, 1);
			}
			return Math.Max(TwipsToScrX(width - CellPadX(cell, true) - CellPadX(cell, false)), 20);
		}

		/// <summary>
		/// The width a paragraph frame's text takes on the screen, as CFrm.AddParaFrame lays it: the frame's
		/// (one of no width reaches from its x to the text's right) less the margins of a rectangle's or a text box's text.
		/// </summary>
		internal int FrameTextWidth(int fid)
		{
			tc.StrParaFrame f = e.ParaFrame[fid];
			int margin = TwipsToScrX(f.margin), width = f.width > 0 ? TwipsToScrX(f.width) : PageTextWidth() - TwipsToScrX(f.x);
			if ((f.flags & (256 | 512)) != 0) width -= 2 * margin;
			if ((f.flags & 128) != 0) width -= 2 * margin;
			return Math.Max(width, 20);
		}

		/// <summary>The table row that line l stands in at flow level lev (whose cells have cell level lev), 0 when none.</summary>
		internal int FlowRow(int l, int lev)
		{
			int cell = LevelCell(lev, l);
			return cell > 0 ? e.cell[cell].row : 0;
		}

		/// <summary>The last line of the table row that line l stands in at flow level lev, no further than last.</summary>
		internal int FlowRowEnd(int l, int lev, int last)
		{
			int row = FlowRow(l, lev);
			int end = l;
			while (end + 1 <= last && FlowRow(end + 1, lev) == row) end++;
			return end;
		}

		/// <summary>A row's end mark at flow level lev: the line holding char 18 whose cell is one of the row's.</summary>
		internal bool IsFlowRowEnd(int l, int lev)
		{
			return LineInfo(l, 32) && TableLevel(l) == lev + 1;
		}

		/// <summary>The lines first..last of cell among the lines of its row (first to last), without the row's end mark; false when it has none.</summary>
		internal bool RowCellLines(int cell, int rowFirst, int rowLast, int lev, out int first, out int last)
		{
			first = last = -1;
			for (int l = rowFirst; l <= rowLast; l++)
			{
				if (LevelCell(lev, l) != cell || IsFlowRowEnd(l, lev)) continue;
				if (first < 0) first = l;
				last = l;
			}
			return first >= 0;
		}

		/// <summary>
		/// The height of a table row on the screen (its lines first to last, at flow level lev): its tallest
		/// cell with the cell's space above and below, at least the row's minimum height, or exactly the
		/// height a negative minimum gives.
		/// </summary>
		internal int RowScrHeight(int row, int first, int last, int lev)
		{
			int height = 0, n = 0;
			for (int c = e.TableRow[row].FirstCell; c > 0 && n < e.TotalCells; c = e.cell[c].NextCell, n++)
			{
				int cf, cl;
				if (!RowCellLines(c, first, last, lev, out cf, out cl)) continue;
				int h = TwipsToScrY(CellPadY(c, true) + CellPadY(c, false)) + FlowScrHeight(cf, cl, lev + 1);
				height = Math.Max(height, h);
			}
			int min = e.TableRow[row].MinHeight;
			if (min > 0) height = Math.Max(height, TwipsToScrY(min));
			else if (min < 0) height = TwipsToScrY(-min);
			return height;
		}

		/// <summary>The height of lines first to last standing at flow level lev (their own lines and the rows of the tables in them).</summary>
		internal int FlowScrHeight(int first, int last, int lev)
		{
			int height = 0;
			for (int l = first; l <= last;)
			{
				if (TableLevel(l) <= lev)
				{
					height += ScrLineHeight(l, true);
					l++;
					continue;
				}
				int end = FlowRowEnd(l, lev, last);
				height += RowScrHeight(FlowRow(l, lev), l, end, lev);
				l = end + 1;
			}
			return height;
		}
		#endregion

		#region Footnotes
		/// <summary>
		/// The height on the screen of the footnotes whose text the body lines first to last of section
		/// sect hold (0 outside page mode, where footnote text stays in the text).
		/// </summary>
		internal int FootnotesScrHeight(int first, int last, int sect)
		{
			int height = 0;
			if (!e.TerArg.PageMode) return 0;
			for (int l = first; l <= last && l < e.TotalLines; l++)
				if ((e.text[l].flags & (int)LineFlags.ContainsFootnoteText) != 0 && !IsHdrFtrLine(l))
					height += e.draw.ExtractFootnote(e.TerGr, 0, 0, l, sect, true, false);
			return height;
		}

		/// <summary>The room that footnotes of height notes take at the foot of a page: with the space above them (the separator line's) and below.</summary>
		internal int FootnoteRoom(int notes)
		{
			return notes > 0 ? notes + 2 * TwipsToScrY(50) : 0;
		}

		/// <summary>
		/// The first line of the text whose endnotes stand after line l, in page mode: of l's section where the reader
		/// put the endnotes at the end of each section (EndnoteAtSect), else of the document; -1 when l ends no such text.
		/// </summary>
		internal int EndnotesFrom(int l)
		{
			bool EndsSect(int k) => e.text[k].len > 0 && e.text[k].txt[e.text[k].len - 1] == 20;
			if (!e.TerArg.PageMode || (l < e.TotalLines - 1 && !(e.EndnoteAtSect && EndsSect(l)))) return -1;
			int first = e.EndnoteAtSect ? l : 0;
			while (first > 0 && !EndsSect(first - 1)) first--;
			return first;
		}

		/// <summary>The room the endnotes after line l (EndnotesFrom) take below it, as footnotes take at a page's foot; 0 for none.</summary>
		internal int EndnotesScrHeight(int l)
		{
			int height = 0;
			for (int k = EndnotesFrom(l); k >= 0 && k <= l; k++)
				if ((e.text[k].flags2 & 2) != 0 && !IsHdrFtrLine(k))
					height += e.draw.ExtractFootnote(e.TerGr, 0, 0, k, GetSection(k), true, false, true);
			return FootnoteRoom(height);
		}
		#endregion

		#region Pagination
		/// <summary>
		/// Makes the pages again; the text is wrapped first when wrap is set. partial and passLines (the reader's count of
		/// lines for a pass in parts) ask for part of the document only: the pages are always made whole.
		/// </summary>
		internal void Repaginate(bool repaint, bool partial, int passLines, bool wrap)
		{
			if (wrap && e.TerArg.WordWrap) WordWrap(0, e.TotalLines);
			PaginateLines();
			if (repaint && e.IsHandleCreated && e.TerArg.open)
			{
				e.PaintFlag = 4;
				e.WrapFlag = 3;
				e.Invalidate();
			}
		}

		/// <summary>Asks for the pages to be made again after a change: page mode and print view make them when they paint next.</summary>
		internal void RequestPagination(bool repaint)
		{
			if (!e.TerArg.PageMode && !e.TerArg.PrintView) return;
			e.RepagePending = true;
			if (repaint && e.IsHandleCreated && e.TerArg.open) e.Invalidate();
		}

		/// <summary>
		/// Cuts the wrapped lines into pages (e.PageInfo, e.TotalPages, text[].page), each with its header and footer; a new count of
		/// pages is told to the host (the PageCount event). In columns of their own widths, the text is wrapped again and cut again
		/// when a line now stands in another column than before, up to four times (pass: the times it was).
		/// </summary>
		internal void PaginateLines(int pass = 0)
		{
			e.repaginating = true;
			e.RepagePending = false;
			int pagesBefore = e.TotalPages;
			if (e.TableAux == null || e.TableAux.Length < e.TotalTableRows) e.TableAux = ReAlloc(e.TableAux, Math.Max(e.TotalTableRows, 1));
			int sects = Math.Max(e.TotalSects, 1);
			int[] sectFirstLine = new int[sects];
			for (int l = 0, s = 0; l < e.TotalLines - 1 && s + 1 < sects; l++)
				if (e.text[l].len > 0 && e.text[l].txt[e.text[l].len - 1] == 20) sectFirstLine[++s] = l + 1;
			int[] wasColumn = null;
			if (pass < 4 && e.TerArg.WordWrap && Enumerable.Range(0, sects).Any(s => SectColumns(s) > 1 && (e.TerSect[s].flags & 0x2000) != 0))
				wasColumn = Enumerable.Range(0, e.TotalLines).Select(LineColumn).ToArray();
			tc.StrHdrFtr[,] kinds = SectHdrFtr(sectFirstLine, sects);
			// top: where the columns of the page's last section start; low: the foot of the lowest of them; start: the column's first line.
			int sect = 0, page = 0, used = 0, notes = 0, number = 1, sectPage = 0, column = 0, top = 0, low = 0, start = 0;
			bool hasBody = false;
			if (True(e.TerSect[0].flags & 2)) number = Math.Max((int)e.TerSect[0].FirstPageNo, 0);
			NewPage(0, 0, 0, false, ref number, true, kinds);
			int body = PageBodyScrHeight(0, 0);
			for (int l = 0; l < e.TotalLines;)
			{
				if (IsHdrFtrLine(l))
				{
					e.text[l].page = page;
					l++;
					continue;
				}
				int next = l + 1, height, row = 0;
				if (TableLevel(l) > 0)
				{
					next = FlowRowEnd(l, 0, e.TotalLines - 1) + 1;
					row = FlowRow(l, 0);
					height = RowScrHeight(row, l, next - 1, 0);
				}
				else if (e.text[l].fid != 0) height = 0;	// a paragraph frame's lines stand in the frame, not in the body
				else height = LineEndsInBreak(l) && e.text[l].len == 1 && !(e.text[l].txt[0] == 20 && SectGoesOn(sect, sects)) ? 0 : ScrLineHeight(l, true);
				height += EndnotesScrHeight(next - 1);
				int lineNotes = FootnotesScrHeight(l, next - 1, sect);
				// A paragraph with page break before (pflags 64) starts a new page.
				bool pageBefore = row == 0 && e.text[l].fid == 0 && (e.PfmtId[e.text[l].pfmt].pflags & 64) != 0 && ParaFirstLine(l) == l;
				if (hasBody && (pageBefore || used + height + FootnoteRoom(notes + lineNotes) > body))
				{
					int brk = pageBefore ? l : KeptLine(l, start, body);
					if (pageBefore || !NextColumn(page, ref column, brk))
					{
						e.PageInfo[page].LastLine = brk - 1;
						page++;
						NewPage(page, brk, sect, false, ref number, page == sectPage, kinds);
						body = PageBodyScrHeight(sect, page);
						notes = top = low = column = 0;
					}
					used = column > 0 ? top : RepeatHdrRows(page, brk);
					start = brk;
					if (brk < l)
					{
						// The lines kept with line l go with it: they are laid out again from the break on.
						l = brk;
						hasBody = false;
						continue;
					}
				}
				if (!hasBody) start = l;
				for (int k = l; k < next; k++) e.text[k].page = page;
				if (row > 0 && row < e.TableAux.Length) e.TableAux[row].FirstPage = e.TableAux[row].LastPage = page;
				used += height;
				low = Math.Max(low, used);
				notes += lineNotes;
				hasBody = true;
				char last = e.text[next - 1].len > 0 ? e.text[next - 1].txt[e.text[next - 1].len - 1] : '\0';
				l = next;
				if (last == 22 && l < e.TotalLines && NextColumn(page, ref column, l))
				{
					used = top;
					hasBody = false;
				}
				else if (last == 20 && l < e.TotalLines && SectGoesOn(sect, sects))
				{
					sect++;
					used = top = low;
					column = 0;
					start = l;
					AddPageSect(page, l, sect);
				}
				else if ((last == 12 || last == 20 || last == 22) && l < e.TotalLines)
				{
					e.PageInfo[page].LastLine = l - 1;
					page++;
					if (last == 20 && sect + 1 < sects)
					{
						sect++;
						sectPage = page;
						if (True(e.TerSect[sect].flags & 2)) number = Math.Max((int)e.TerSect[sect].FirstPageNo, 0);
					}
					NewPage(page, l, sect, true, ref number, page == sectPage, kinds);
					body = PageBodyScrHeight(sect, page);
					used = notes = column = top = low = 0;
					hasBody = false;
				}
			}
			e.PageInfo[page].LastLine = e.TotalLines - 1;
			e.TotalPages = page + 1;
			if (e.CurLine >= 0 && e.CurLine < e.TotalLines) e.CurPage = GetCurPage(e.CurLine);
			e.repaginating = false;
			if (e.TotalPages != pagesBefore) e.FirePageCount(e);
			if (wasColumn != null && Enumerable.Range(0, e.TotalLines).Any(l => wasColumn[l] != LineColumn(l)))
			{
				WordWrap(0, e.TotalLines);
				PaginateLines(pass + 1);
			}
		}

		/// <summary>
		/// Page page begins at line first, in section sect (after a page or section break when hard; the
		/// section's first page when sectFirst); its header and footer: the first page ones on a title page
		/// (section flag 4), the left ones on even pages where the section has them, else the regular ones.
		/// </summary>
		private void NewPage(int page, int first, int sect, bool hard, ref int number, bool sectFirst, tc.StrHdrFtr[,] kinds)
		{
			if (e.PageInfo == null || e.PageInfo.Length <= page) e.PageInfo = ReAlloc(e.PageInfo, page * 2 + 5);
			e.TotalPages = Math.Max(e.TotalPages, page + 1);
			e.PageInfo[page] = default(tc.StrPageInfo);
			e.PageInfo[page].FirstLine = first;
			e.PageInfo[page].LastLine = e.TotalLines - 1;
			e.PageInfo[page].TopSect = sect;
			e.PageInfo[page].flags = hard ? 1 : 0;
			e.PageInfo[page].DispNbr = number++;
			bool title = sectFirst && True(e.TerSect[sect].flags & 4);
			bool left = e.PageInfo[page].DispNbr % 2 == 0;
			e.PageInfo[page].hdr = title ? kinds[sect, 4] : (left && kinds[sect, 2].FirstLine >= 0 ? kinds[sect, 2] : kinds[sect, 0]);
			e.PageInfo[page].ftr = title ? kinds[sect, 5] : (left && kinds[sect, 3].FirstLine >= 0 ? kinds[sect, 3] : kinds[sect, 1]);
			e.PageInfo[page].ColumnLine = NoColumnStarts(sect);
		}

		/// <summary>
		/// Where the page (or column) whose text begins at line start breaks when line l does not fit on it (body is its height): before
		/// line l, or before the lines that go with it: a paragraph kept together (flags 0x4000) and no longer than a page goes
		/// whole; one with widow/orphan control (pflags 32) leaves neither its first nor its last line alone; a paragraph kept with
		/// the next (flags 0x8000) goes where the next one's first line goes, unless such paragraphs fill the page from its top.
		/// Never before start: then before l.
		/// </summary>
		private int KeptLine(int l, int start, int body)
		{
			int brk = l, first = ParaFirstLine(l), last = ParaLastLine(l), height = 0;
			if (TableLevel(l) == 0 && e.text[l].fid == 0)
			{
				for (int k = first; k <= last; k++) height += ScrLineHeight(k, true);
				if ((e.PfmtId[e.text[l].pfmt].flags & 0x4000) != 0 && height <= body) brk = first;
				else if ((e.PfmtId[e.text[l].pfmt].pflags & 32) != 0)
				{
					if (brk == last && brk > first) brk--;
					if (brk == first + 1) brk = first;
				}
			}
			int kept = brk;
			for (int q; kept == ParaFirstLine(kept) && (q = ParaFirstLine(kept - 1)) >= start && TableLevel(q) == 0 && e.text[q].fid == 0 && (e.PfmtId[e.text[q].pfmt].flags & 0x8000) != 0;) kept = q;
			if (kept > start) brk = kept;	// paragraphs kept with the next from the page's top on break where they would
			return brk > start ? brk : l;
		}

		/// <summary>
		/// A table whose row at line l goes on onto page page has its header rows (its first rows, with row flag 4) laid out again at
		/// the page's top (PageInfo HdrRows), in its first column, when that row is none of them. Returns their height, 0 when none.
		/// </summary>
		private int RepeatHdrRows(int page, int l)
		{
			if (TableLevel(l) == 0 || True(e.TableRow[FlowRow(l, 0)].flags & 4)) return 0;
			int first = l, last = -1;
			while (first > 0 && TableLevel(first - 1) > 0) first--;
			for (int k = first; k < l && True(e.TableRow[FlowRow(k, 0)].flags & 4); k = last + 1) last = FlowRowEnd(k, 0, l - 1);
			if (last < 0) return 0;
			e.PageInfo[page].HdrRows = new[] { first, last };
			return FlowScrHeight(first, last, 0);
		}

		/// <summary>Whether the section after section sect goes on on the page (its flag 1 cleared: a continuous break), where its break's line takes its row.</summary>
		private bool SectGoesOn(int sect, int sects)
		{
			return sect + 1 < sects && (e.TerSect[sect + 1].flags & 1) == 0;
		}

		/// <summary>Section sect goes on on page page from line first, after a continuous section break.</summary>
		private void AddPageSect(int page, int first, int sect)
		{
			int n = e.PageInfo[page].SectLine == null ? 0 : e.PageInfo[page].SectLine.Length;
			Array.Resize(ref e.PageInfo[page].SectLine, n + 1);
			Array.Resize(ref e.PageInfo[page].SectColumnLine, n + 1);
			e.PageInfo[page].SectLine[n] = first;
			e.PageInfo[page].SectColumnLine[n] = NoColumnStarts(sect);
		}

		/// <summary>The first lines of section sect's columns after the first on a new page, none placed yet (int.MaxValue); null for one column.</summary>
		private int[] NoColumnStarts(int sect)
		{
			return SectColumns(sect) > 1 ? Enumerable.Repeat(int.MaxValue, SectColumns(sect) - 1).ToArray() : null;
		}

		/// <summary>The text of page page goes on in its next column from line l (column is the one it was in); false, with column 0, from its last column (the next page's first).</summary>
		private bool NextColumn(int page, ref int column, int l)
		{
			int[] starts = ColumnStarts(page, l);
			if (starts == null || column >= starts.Length)
			{
				column = 0;
				return false;
			}
			starts[column++] = l;
			return true;
		}
		#endregion

		#region Columns
		/// <summary>The columns of section sect's pages: its own in page mode and print view, where the pages are laid out; else one.</summary>
		internal int SectColumns(int sect)
		{
			return e.TerArg.PageMode || e.TerArg.PrintView ? Math.Min(Math.Max(e.TerSect[sect].columns, 1), tc.StrSect.MaxColumns) : 1;
		}

		/// <summary>
		/// The width of column col of section sect, its left from the text's left and the space after it, in pixels: those the
		/// section gives the column (colw and colsr, section flag 0x2000), else the text's width shared evenly, ColumnSpace apart.
		/// </summary>
		internal int ColumnWidth(int sect, int col, out int left, out int space)
		{
			tc.StrSect s = e.TerSect[sect];
			int n = SectColumns(sect), gap = (int)(s.ColumnSpace * e.ScrResX), width;
			int text = Math.Max((int)(PageWidthInches(sect) * e.ScrResX) - (int)(s.LeftMargin * e.ScrResX) - (int)(s.RightMargin * e.ScrResX), 20);
			for (int c = left = 0; ; c++)
			{
				bool own = (s.flags & 0x2000) != 0 && s.ColWidth != null && s.ColWidth[c] > 0;
				width = own ? TwipsToScrX(s.ColWidth[c]) : Math.Max((text - (n - 1) * gap) / n, 20);
				space = own ? TwipsToScrX(s.ColSpace[c]) : gap;
				if (c >= col) return width;
				left += width + space;
			}
		}

		/// <summary>The column of its page that line l stood in when the pages were made last (0 on a page of one column).</summary>
		internal int LineColumn(int l)
		{
			int page = e.text[l].page, col = 0;
			int[] starts = page >= 0 && page < e.TotalPages ? ColumnStarts(page, l) : null;
			if (starts != null)
				while (col < starts.Length && starts[col] <= l) col++;
			return col;
		}

		/// <summary>The first lines of the columns after the first of the section that line l of page page stands in (ColumnLine, or SectColumnLine after a continuous break); null for one column.</summary>
		internal int[] ColumnStarts(int page, int l)
		{
			int[] sects = e.PageInfo[page].SectLine;
			int k = sects == null ? -1 : Array.FindLastIndex(sects, first => first <= l);
			return k < 0 ? e.PageInfo[page].ColumnLine : e.PageInfo[page].SectColumnLine[k];
		}
		#endregion
	}
}
