using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// The drawing module's own helpers: positions of rows and columns on the screen, the scroll
	/// bars, colours, selections over tables, comments and tracked changes at a character, drag
	/// objects, list numbers.
	/// </summary>
	internal partial class CDraw : COp
	{
		#region Selection

		/// <summary>
		/// Widens a block whose ends lie in different cells: an end inside a table deeper than the
		/// block itself takes the whole table row it is in, so whole rows are selected.
		/// </summary>
		internal void AdjustBlockForTable(ref int tmpHilightBegRow, ref int tmpHilightBegCol, ref int tmpHilightEndRow, ref int tmpHilightEndCol, bool unused)
		{
			if (tmpHilightBegRow < 0 || tmpHilightEndRow < 0 || tmpHilightBegRow >= e.TotalLines || tmpHilightEndRow >= e.TotalLines) return;
			if (e.text[tmpHilightBegRow].cid == e.text[tmpHilightEndRow].cid) return;
			bool forward = tmpHilightBegRow < tmpHilightEndRow || (tmpHilightBegRow == tmpHilightEndRow && tmpHilightBegCol <= tmpHilightEndCol);
			int level = MinTableLevel(tmpHilightBegRow, tmpHilightEndRow);
			RowEnd(ref tmpHilightBegRow, ref tmpHilightBegCol, level, !forward);
			RowEnd(ref tmpHilightEndRow, ref tmpHilightEndCol, level, forward);
		}

		/// <summary>Moves a position inside a table below the given cell level to the start or the end of its table row (of the cell level below).</summary>
		private void RowEnd(ref int line, ref int col, int level, bool end)
		{
			if (e.text[line].cid == 0 || TableLevel(line) <= level + 1) return;
			int row = e.cell[LevelCell(level + 1, line)].row;
			int step = end ? 1 : -1;
			while (line + step >= 0 && line + step < e.TotalLines && e.text[line + step].cid > 0 && TableLevel(line + step) > level + 1
				&& e.cell[LevelCell(level + 1, line + step)].row == row)
				line += step;
			col = end ? e.text[line].len : 0;
		}

		/// <summary>Widens the selection itself for tables; true when it changed.</summary>
		internal bool AdjustBlockForTable(bool unused)
		{
			int begRow = e.HilightBegRow, begCol = e.HilightBegCol, endRow = e.HilightEndRow, endCol = e.HilightEndCol;
			AdjustBlockForTable(ref begRow, ref begCol, ref endRow, ref endCol, unused);
			if (begRow == e.HilightBegRow && begCol == e.HilightBegCol && endRow == e.HilightEndRow && endCol == e.HilightEndCol) return false;
			e.HilightBegRow = begRow;
			e.HilightBegCol = begCol;
			e.HilightEndRow = endRow;
			e.HilightEndCol = endCol;
			return true;
		}

		/// <summary>The lowest cell level of the lines from one row to the other (a cell's own level: 0 for a table in the body; -1 when a line is outside tables).</summary>
		internal int MinTableLevel(int tmpHilightBegRow, int tmpHilightEndRow)
		{
			int first = Math.Max(Math.Min(tmpHilightBegRow, tmpHilightEndRow), 0);
			int last = Math.Min(Math.Max(tmpHilightBegRow, tmpHilightEndRow), e.TotalLines - 1);
			int level = int.MaxValue;
			for (int l = first; l <= last && level > 0; l++)
				level = Math.Min(level, TableLevel(l));
			return level == int.MaxValue ? -1 : level - 1;
		}

		/// <summary>Whether a selection runs across cells: its ends lie in different cells, at least one in a table.</summary>
		internal bool TableHilighted()
		{
			if (e.HilightType == 0 || e.HilightBegRow < 0 || e.HilightEndRow < 0 || e.HilightBegRow >= e.TotalLines || e.HilightEndRow >= e.TotalLines) return false;
			int cid1 = e.text[e.HilightBegRow].cid, cid2 = e.text[e.HilightEndRow].cid;
			return cid1 != cid2 && (cid1 > 0 || cid2 > 0);
		}

		/// <summary>The first row of the table a cell is in (its outermost table).</summary>
		private int TableFirstRow(int cellId)
		{
			for (int n = 0; n <= e.TotalCells && e.cell[cellId].ParentCell > 0; n++) cellId = e.cell[cellId].ParentCell;
			int row = e.cell[cellId].row;
			for (int n = 0; n <= e.TotalTableRows && e.TableRow[row].PrevRow > 0; n++) row = e.TableRow[row].PrevRow;
			return row;
		}

		internal bool InSameTable(int cid0, int cid1)
		{
			return cid0 > 0 && cid1 > 0 && TableFirstRow(cid0) == TableFirstRow(cid1);
		}

		/// <summary>Whether a table row has no row before it (or after it) in its table.</summary>
		internal bool IsFirstTableRow(int r) { return r > 0 && e.TableRow[r].PrevRow <= 0; }
		internal bool IsLastTableRow(int r) { return r > 0 && e.TableRow[r].NextRow <= 0; }

		/// <summary>Whether the whole document is selected.</summary>
		internal bool AllSelected()
		{
			if (e.HilightType == 0 || e.TotalLines == 0) return false;
			int begRow = e.HilightBegRow, begCol = e.HilightBegCol, endRow = e.HilightEndRow, endCol = e.HilightEndCol;
			if (begRow > endRow || (begRow == endRow && begCol > endCol))
			{
				SwapInts(ref begRow, ref endRow);
				SwapInts(ref begCol, ref endCol);
			}
			return begRow <= 0 && begCol <= 0 && endRow >= e.TotalLines - 1 && endCol >= e.text[e.TotalLines - 1].len;
		}

		private bool HiddenAt(int line, int col)
		{
			return col < e.text[line].len && HiddenText(GetCurCfmt(line, col));
		}

		/// <summary>Drops a selection that holds hidden text only and moves the cursor off hidden characters.</summary>
		internal void AdjustHiddenPos()
		{
			if (e.CurLine < 0 || e.CurLine >= e.TotalLines) return;
			if (e.HilightType == 2 && e.HilightBegRow >= 0 && e.HilightEndRow >= 0 && e.HilightBegRow < e.TotalLines && e.HilightEndRow < e.TotalLines)
			{
				int line = e.HilightBegRow, col = e.HilightBegCol, endRow = e.HilightEndRow, endCol = e.HilightEndCol;
				if (line > endRow || (line == endRow && col > endCol))
				{
					SwapInts(ref line, ref endRow);
					SwapInts(ref col, ref endCol);
				}
				bool hidden = line != endRow || col != endCol;
				for (; hidden && (line < endRow || (line == endRow && col < endCol)); col++)
				{
					if (col >= e.text[line].len)
					{
						if (++line > endRow) break;
						col = -1;
						continue;
					}
					hidden = HiddenAt(line, col);
				}
				if (hidden) e.HilightType = 0;
			}
			if (!HiddenAt(e.CurLine, e.CurCol)) return;
			for (int l = e.CurLine, c = e.CurCol; l < e.TotalLines; l++, c = 0)
				for (; c < e.text[l].len; c++)
					if (!HiddenAt(l, c))
					{
						e.CurLine = l;
						e.CurCol = c;
						return;
					}
			for (int l = e.CurLine, c = e.CurCol; l >= 0; l--, c = l >= 0 ? e.text[l].len - 1 : 0)
				for (; c >= 0; c--)
					if (!HiddenAt(l, c))
					{
						e.CurLine = l;
						e.CurCol = c;
						return;
					}
		}

		/// <summary>Inverts the selected areas that painting recorded (HlSeg), on the Graphics or the screen.</summary>
		internal void DrawHlSegs(Graphics gr)
		{
			if (gr == null) gr = e.TerGr;
			for (int i = 0; i < e.TotalHlSegs; i++)
				InvertArea(gr, new System.Drawing.Rectangle(e.HlSeg[i].x, e.HlSeg[i].y, e.HlSeg[i].width, e.HlSeg[i].height));
		}

		/// <summary>Whether frame l is a cell the selection covers whole, when the selection runs across cells.</summary>
		internal bool HilightCellFrame(int l)
		{
			if (l < 0 || l >= e.TotalFrames || e.frame[l].CellId <= 0 || e.frame[l].empty || !TableHilighted()) return false;
			return LineSelected(e.frame[l].PageFirstLine) && LineSelected(e.frame[l].PageLastLine);
		}
		/// <summary>Drags a column selection to the column of mouseLine (the table module does it).</summary>
		internal bool HilightTableCol(int mouseLine, bool unused, bool repaint) { return e.tbl.HilightTableCol(mouseLine, repaint); }
		#endregion

		#region Rows, columns and scrolling

		/// <summary>The frame showing a line: 0 outside page mode; in page mode the one whose lines and level hold it, else -1.</summary>
		internal int GetFrame(int line)
		{
			if (!e.TerArg.PageMode) return 0;
			if (line < 0 || line >= e.TotalLines) return -1;
			int level = e.text[line].cid == 0 ? 0 : TableLevel(line);
			for (int i = 0; i < e.TotalFrames; i++)
				if (!e.frame[i].empty && line >= e.frame[i].PageFirstLine && line <= e.frame[i].PageLastLine
					&& e.frame[i].level == level && e.frame[i].ParaFrameId == e.text[line].fid)
					return i;
			return -1;
		}

		/// <summary>
		/// The x of a column of a line as the last paint laid the line out: its left edge (mode 0) or
		/// its right edge (mode 2); past the gap the paint left for a frame beside the line.
		/// </summary>
		internal int ColToUnits(int begCol, int lineNo, int mode)
		{
			int f = GetFrame(lineNo);
			if (f < 0) f = 0;
			int x = e.frame[f].ScrX;
			int row = e.frame[f].RowOffset + lineNo - e.frame[f].ScrFirstLine;
			if (e.RowX != null && row >= 0 && row < e.RowX.Length) x += e.RowX[row];
			ushort[] width = GetLineCharWidth(lineNo);
			int len = Math.Min(e.text[lineNo].len, width == null ? 0 : width.Length);
			int col = Math.Min(begCol, len);
			for (int i = 0; i < col; i++) x += width[i];
			if (mode == 2 && begCol >= 0 && begCol < len) x += width[begCol];
			return x + e.pos.FrameGap(lineNo, begCol);
		}

		/// <summary>The y of a screen row as the last paint placed it; row -1 is the top of the status bar.</summary>
		internal int LineToUnits(int row)
		{
			if (row < 0) return e.TerWinOrgY + e.TerRect.bottom - e.StatusBarHeight - e.TerWinRect.top;
			return e.RowY != null && row < e.RowY.Length ? e.RowY[row] : e.TerWinOrgY + e.TerWinHeight;
		}

		/// <summary>The line at the point x,y of the text window's coordinates.</summary>
		internal int UnitsToLine(int x, int terWinOrgY)
		{
			if (e.TotalLines == 0) return 0;
			int line, top;
			if (!e.TerArg.PageMode)
			{
				line = Math.Max(e.BeginLine, 0);
				top = e.frame[0].ScrY - e.WinYOffset;
			}
			else
			{
				int f = -1;
				for (int i = 0; i < e.TotalFrames; i++)
				{
					if (e.frame[i].empty || e.frame[i].y + e.frame[i].height <= terWinOrgY) continue;
					if (x >= e.frame[i].x && x < e.frame[i].x + e.frame[i].width && terWinOrgY >= e.frame[i].y) { f = i; break; }
					if (f < 0 || e.frame[i].y < e.frame[f].y) f = i;
				}
				if (f < 0) return e.TotalLines - 1;
				line = Math.Max(e.frame[f].PageFirstLine, 0);
				top = e.frame[f].y + e.frame[f].SpaceTop;
				for (; line < e.frame[f].PageLastLine; line++)
				{
					if (TableLevel(line) != e.frame[f].level) continue;
					int height = ScrLineHeight(line, false);
					if (terWinOrgY < top + height) break;
					top += height;
				}
				return Math.Min(line, e.TotalLines - 1);
			}
			for (; line < e.TotalLines - 1; line++)
			{
				int height = ScrLineHeight(line, false);
				if (terWinOrgY < top + height) break;
				top += height;
			}
			return line;
		}

		/// <summary>Whether the whole document fits in the text window from its first line.</summary>
		internal bool DocFitsInWindow()
		{
			int height = 0;
			for (int l = 0; l < e.TotalLines; l++)
			{
				height += ScrLineHeight(l, false);
				if (height > e.TerWinHeight) return false;
			}
			return true;
		}

		/// <summary>The last line that can begin the window: from it on the rest of the document fills the window.</summary>
		internal int LastScrollBeginLine()
		{
			int height = 0;
			for (int l = e.TotalLines - 1; l >= 0; l--)
			{
				height += ScrLineHeight(l, false);
				if (height > e.TerWinHeight) return Math.Min(l + 1, e.TotalLines - 1);
			}
			return 0;
		}

		/// <summary>Puts the cursor at the start of a line given from 1, and repaints on request.</summary>
		internal void TerPosLine2(int lineNo, bool repaint)
		{
			e.CurLine = Math.Max(0, Math.Min(lineNo - 1, e.TotalLines - 1));
			e.CurCol = 0;
			e.CurRow = e.CurLine - e.BeginLine;
			if (repaint) PaintTer();
		}

		/// <summary>Scrolls the window horizontally so that the cursor column, followed by the caret, is inside it.</summary>
		internal void HorScrollCheck()
		{
			if (!e.CaretEngaged || e.CurLine < 0 || e.CurLine >= e.TotalLines || e.TerWinWidth <= 0) return;
			int x = ColToUnits(e.CurCol, e.CurLine, 0);
			int orgX = e.TerWinOrgX;
			if (x < orgX) orgX = Math.Max(x - e.TerWinWidth / 4, 0);
			else if (x >= orgX + e.TerWinWidth - e.CaretWidth) orgX = x - e.TerWinWidth * 3 / 4;
			if (orgX == e.TerWinOrgX) return;
			e.TerWinOrgX = orgX;
			SetTerWindowOrg();
			e.PaintFlag = 4;
		}

		/// <summary>
		/// While dragging past the text window (e.MouseOverShoot 'T' above, 'B' below, 'L' left, 'R'
		/// right of it), scrolls the window one step that way and moves the cursor along.
		/// </summary>
		internal void ScrollText()
		{
			if (e.TotalLines == 0) return;
			int step = ScrLineHeight(Math.Max(0, Math.Min(e.CurLine, e.TotalLines - 1)), false);
			switch (e.MouseOverShoot)
			{
				case 'T':
					if (e.TerArg.PageMode)
					{
						e.TerWinOrgY = Math.Max(e.TerWinOrgY - step, 0);
						SetTerWindowOrg();
						e.CurLine = UnitsToLine(e.TerWinOrgX, e.TerWinOrgY);
					}
					else
					{
						if (e.BeginLine > 0) e.BeginLine--;
						e.CurLine = e.BeginLine;
					}
					break;
				case 'B':
					if (e.TerArg.PageMode)
					{
						e.TerWinOrgY += step;
						SetTerWindowOrg();
						e.CurLine = UnitsToLine(e.TerWinOrgX, e.TerWinOrgY + e.TerWinHeight - 1);
					}
					else
					{
						if (e.BeginLine < LastScrollBeginLine()) e.BeginLine++;
						e.CurLine = Math.Min(e.BeginLine + Math.Max(e.WinHeight - 1, 0), e.TotalLines - 1);
					}
					break;
				case 'L':
					if (e.TerWinOrgX > 0)
					{
						e.TerWinOrgX = Math.Max(e.TerWinOrgX - e.TerWinWidth / 8, 0);
						SetTerWindowOrg();
					}
					if (e.CurCol > 0) e.CurCol--;
					break;
				case 'R':
					e.TerWinOrgX += Math.Max(e.TerWinWidth / 8, 1);
					SetTerWindowOrg();
					if (e.CurCol < e.text[e.CurLine].len - 1) e.CurCol++;
					break;
				default:
					return;
			}
			if (e.CurCol >= e.text[e.CurLine].len) e.CurCol = Math.Max(e.text[e.CurLine].len - 1, 0);
			e.CurRow = e.CurLine - e.BeginLine;
		}

		/// <summary>
		/// Sets the control's scroll bars from the view: the vertical one in thousandths (thumb
		/// e.VerThumbSize, position e.VerScrollPos from 0 to 1000 less the thumb), the horizontal one in
		/// pixels of the text width (position e.TerWinOrgX).
		/// </summary>
		internal void SetScrollBars()
		{
			e.ShowScrollBar(true, e.TerArg.ShowVerBar);
			e.ShowScrollBar(false, e.TerArg.ShowHorBar);
			if (e.TerArg.ShowVerBar)
			{
				int thumb, pos;
				if (e.TerArg.PageMode)
				{
					int docHeight = SumPageScrHeight(0, e.TotalPages);
					thumb = docHeight > 0 ? MulDiv(e.TerWinHeight, 1000, docHeight) : 1000;
					int range = docHeight - e.TerWinHeight;
					int top = SumPageScrHeight(0, e.FirstFramePage) + e.TerWinOrgY;
					pos = range > 0 ? MulDiv(top, 1000 - Math.Min(thumb, 1000), range) : 0;
				}
				else
				{
					thumb = e.TotalLines > 0 ? MulDiv(Math.Max(e.WinHeight, 1), 1000, e.TotalLines) : 1000;
					int last = LastScrollBeginLine();
					pos = last > 0 ? MulDiv(e.BeginLine, 1000 - Math.Min(thumb, 1000), last) : 0;
				}
				thumb = Math.Max(Math.Min(thumb, 1000), Math.Max(e.MinThumbHt, 1));
				e.VerThumbSize = thumb;
				e.VerScrollPos = Math.Max(0, Math.Min(pos, 1000 - thumb));
				e.SetScrollBar(true, 999, e.VerThumbSize, e.VerScrollPos);
			}
			if (e.TerArg.ShowHorBar)
			{
				int width = Math.Max(PageTextWidth(), e.TerWinOrgX + e.TerWinWidth);
				e.SetScrollBar(false, width - 1, e.TerWinWidth, e.TerWinOrgX);
			}
		}

		/// <summary>Shows or hides the vertical scroll bar.</summary>
		internal void EnableVScrollBar(bool ischanged)
		{
			e.TerArg.ShowVerBar = ischanged;
			e.ShowScrollBar(true, ischanged);
		}

		/// <summary>Grows the per-row arrays (RowX, RowY, RowHeight) to hold row rowId and the one after it.</summary>
		internal void ExpandRowArrays(int rowId)
		{
			int size = Math.Max(rowId + 1, e.MaxLinesPerWin) + 50;
			e.RowX = ReAlloc(e.RowX, size);
			e.RowY = ReAlloc(e.RowY, size);
			e.RowHeight = ReAlloc(e.RowHeight, size);
			e.MaxLinesPerWin = size;
		}

		/// <summary>The line whose paragraph the ruler shows: the cursor's.</summary>
		internal int GetRulerLine()
		{
			return Math.Max(0, Math.Min(e.CurLine, e.TotalLines - 1));
		}

		/// <summary>Width of a string in the Graphics' current font.</summary>
		internal int TerTextExtentX(Graphics gr, string text, int len)
		{
			SIZE size;
			GetTextExtentPoint(gr, e.TerCurFont, text, len, out size);
			return size.cx;
		}

		/// <summary>
		/// The mouse cursor for the point lParam (client x in the low word, y in the high word). Over the top
		/// edge of a table's column it is the column cursor (e.TblSelCursShowing): a press there selects the
		/// column, and while the button stays down (the mouse captured) the drag goes on by columns. Over a
		/// drag object (DragObjAt) it shows the way the object is dragged.
		/// </summary>
		internal void TerSetCursorShape(int lParam, bool unused)
		{
			Cursor cursor;
			if (e.WheelShowing && e.WheelCur != null) cursor = e.WheelCur;
			else
			{
				int x = (short)LOWORD(lParam), y = (short)HIWORD(lParam), hot = 0;
				bool inText = x >= e.TerWinRect.left && x < e.TerWinRect.right && y >= e.TerWinRect.top && y < e.TerWinRect.bottom;
				int textX = x - e.TerWinRect.left + e.TerWinOrgX, textY = y - e.TerWinRect.top + e.TerWinOrgY;
				int slot = e.Capture ? -1 : DragObjAt(textX, textY, OnRuler(y), out hot);
				if (!e.Capture) e.TblSelCursShowing = slot < 0 && inText && OnTableColTop(textX, textY);
				if (slot >= 0) cursor = e.DragObj[slot].type == DOB_PICT ? HandleCursors[hot % 4] : e.DragObj[slot].type == 12 ? Cursors.HSplit : Cursors.VSplit;
				else cursor = e.TblSelCursShowing ? Cursors.PanSouth : inText ? Cursors.IBeam : Cursors.Default;
			}
			if (e.Cursor != cursor) e.Cursor = cursor;
		}

		/// <summary>The point x,y of the painted document lies on the top edge (its first 3 pixels) of a cell of a table's first row.</summary>
		private bool OnTableColTop(int x, int y)
		{
			for (int i = 0; i < e.TotalFrames; i++)
			{
				tc.StrFrame f = e.frame[i];
				if (f.CellId > 0 && IsFirstTableRow(e.cell[f.CellId].row) && x >= f.ScrX && x < f.ScrX + f.ScrWidth && y >= f.ScrY && y < f.ScrY + 3) return true;
			}
			return false;
		}

		/// <summary>The mouse position as a line and column (e.MouseLine, e.MouseCol ...): the font module does it.</summary>
		internal void TerMousePos(int lParam, bool overShoot)
		{
			e.fnt.TerMousePos(lParam, overShoot);
		}

		/// <summary>
		/// Page mode, the scroll bar's thumb at pos (0 to 1000 less the thumb): the window's top goes to that
		/// place of the pages, the frames to its page; the cursor stays (the bar disengaged the caret).
		/// </summary>
		internal void PgmPageVert(int pos)
		{
			int range = 1000 - e.VerThumbSize;
			PgmScrollTo(range > 0 ? MulDiv(Math.Max(SumPageScrHeight(0, e.TotalPages) - e.TerWinHeight, 0), pos, range) : 0);
		}

		/// <summary>Page mode, the window's top goes to offset abs of the pages, the frames to its page and, while the caret is engaged, the cursor to that page's first line.</summary>
		private void PgmScrollTo(int abs)
		{
			int top;
			int page = PageAtY(abs, out top);
			e.FirstFramePage = page;
			e.TerWinOrgY = abs - top;
			SetTerWindowOrg();
			if (e.CaretEngaged && GetCurPage(e.CurLine) != page)
			{
				e.CurLine = BodyFirstLine(page);
				e.CurCol = 0;
				e.HilightType = HI_NONE;
			}
			e.PaintFlag = 4;
			e.WrapFlag = 3;
			PaintTer();
		}

		/// <summary>
		/// Page mode, scrolls the window by count lines (up when negative) of the cursor's height; while the
		/// caret is engaged the cursor moves onto the window when the window leaves it.
		/// </summary>
		internal void PgmScrollLines(int count)
		{
			if (e.TotalLines == 0 || count == 0) return;
			int step = ScrLineHeight(Math.Max(0, Math.Min(e.CurLine, e.TotalLines - 1)), true);
			int abs = SumPageScrHeight(0, e.FirstFramePage) + e.TerWinOrgY + count * Math.Max(step, 1);
			PgmScrollTo(Math.Max(0, Math.Min(abs, SumPageScrHeight(0, e.TotalPages) - e.TerWinHeight)));
		}

		/// <summary>Print preview, the scroll bar's thumb at pos (0 to 1000 less the thumb) shows the page at that place.</summary>
		internal void PreviewPageVert(int pos)
		{
			int range = 1000 - e.VerThumbSize;
			int page = range > 0 ? MulDiv(Math.Max(e.TotalPages - 1, 0), pos, range) : 0;
			e.PrtCurPage = Math.Max(0, Math.Min(page, e.TotalPages - 1));
			PaintTer();
		}

		/// <summary>The height a page takes on the screen in page mode, with the border or the gap below it.</summary>
		internal int GetScrPageHt(int page) { return PageSlotHeight(page); }

		/// <summary>The height pages first to totalPages-1 take on the screen.</summary>
		internal int SumPageScrHeight(int first, int totalPages) { return PagesSlotHeight(first, totalPages); }
		#endregion

		#region Colours

		/// <summary>The page colour: the document's background when it has one, else the control's (white on paper).</summary>
		internal Color PageColor()
		{
			if (e.PageBkColor.A != 0 && !IsSameColor(e.PageBkColor, tc.CLR_WHITE)) return e.PageBkColor;
			if (e.InPrinting || e.TextDefBkColor.A == 0) return tc.CLR_WHITE;
			return e.TextDefBkColor;
		}

		internal Color ReverseColor(Color textBkColor)
		{
			return ToColor(255 - textBkColor.R, 255 - textBkColor.G, 255 - textBkColor.B);
		}

		internal Color XOrColor(Color color, Color pROTECT_COLOR)
		{
			return ToColor(color.R ^ pROTECT_COLOR.R, color.G ^ pROTECT_COLOR.G, color.B ^ pROTECT_COLOR.B);
		}

		/// <summary>Colours hard to tell apart: no red, green or blue part differs by more than 32.</summary>
		internal bool SameColorApprox(Color color, Color textBkColor)
		{
			return Math.Abs(color.R - textBkColor.R) <= 32 && Math.Abs(color.G - textBkColor.G) <= 32 && Math.Abs(color.B - textBkColor.B) <= 32;
		}
		#endregion

		#region Right to left and rotation

		/// <summary>The index of the display segment that holds a column.</summary>
		internal int GetCharSeg(int line, int col, int TotalSegs, tc.StrLineSeg[] seg)
		{
			for (int i = 0; i < TotalSegs && i < seg.Length; i++)
				if (col < seg[i].col + seg[i].count) return i;
			return Math.Max(Math.Min(TotalSegs, seg.Length) - 1, 0);
		}

		/// <summary>The display segments of line (see GetLineSeg2), its text starting at x in its frame.</summary>
		internal tc.StrLineSeg[] GetLineSeg(int line, ushort[] CharWidth, out int SegCount, int x)
		{
			ushort[] cfmt = new ushort[e.text[line].len];
			for (int i = 0; i < cfmt.Length; i++) cfmt[i] = (ushort)GetCurCfmt(line, i);
			return GetLineSeg2(line, CharWidth, out SegCount, e.text[line].len, x, e.text[line].txt, cfmt, 0);
		}

		/// <summary>The character a bracket becomes when it stands in right-to-left text; 0 for other characters.</summary>
		private static char MirrorOf(char ch)
		{
			int k = "()[]{}<>".IndexOf(ch);
			return k < 0 ? '\0' : ")(][}{><"[k];
		}

		/// <summary>
		/// The display segments of a line with right-to-left text: runs of characters of one
		/// direction (letters of right-to-left scripts or in right-to-left formats; other letters and
		/// digits left to right; spaces and signs take the direction around them, else the
		/// paragraph's), and each bracket in right-to-left text a segment of its own that shows its
		/// mirror. Each segment keeps where it starts on the screen (the frame's ScrX plus x plus the
		/// widths before it), its width, the ends of the line's text (marks left out) and the
		/// paragraph's direction (line -1: right to left).
		/// </summary>
		internal tc.StrLineSeg[] GetLineSeg2(int line, ushort[] CharWidth, out int SegCount, int len, int x, char[] text, ushort[] cfmt, int flags)
		{
			len = Math.Min(len, text.Length);
			bool baseRtl = line < 0 || line >= e.TotalLines || e.PfmtId[e.text[line].pfmt].flow == 2;
			sbyte[] dir = new sbyte[len];
			for (int i = 0; i < len; i++)
			{
				char ch = text[i];
				int font = cfmt != null && i < cfmt.Length ? cfmt[i] : 0;
				if (IsRtlChar(ch) || (char.IsLetter(ch) && (e.TerFont[font].rtl || e.TerFont[font].flow == 2))) dir[i] = 1;
				else if (char.IsLetterOrDigit(ch)) dir[i] = -1;
			}
			// Neutral characters between two runs of one direction take it; others the paragraph's.
			for (int i = 0; i < len; i++)
			{
				if (dir[i] != 0) continue;
				int j = i;
				while (j < len && dir[j] == 0) j++;
				sbyte paragraph = baseRtl ? (sbyte)1 : (sbyte)-1;
				sbyte before = i > 0 ? dir[i - 1] : paragraph, after = j < len ? dir[j] : paragraph;
				for (int k = i; k < j; k++) dir[k] = before == after ? before : paragraph;
				i = j - 1;
			}
			System.Collections.Generic.List<tc.StrLineSeg> segs = new System.Collections.Generic.List<tc.StrLineSeg>();
			int at = e.frame[e.CurFrame].ScrX + x, textEnd = at;
			for (int i = 0; i < len;)
			{
				char mirror = dir[i] == 1 ? MirrorOf(text[i]) : '\0';
				int j = i + 1;
				if (mirror == '\0')
					while (j < len && dir[j] == dir[i] && (dir[j] != 1 || MirrorOf(text[j]) == '\0')) j++;
				tc.StrLineSeg seg = new tc.StrLineSeg { col = i, count = j - i, rtl = dir[i] == 1 && mirror == '\0', MirrorChar = mirror, x = at, BaseRtl = baseRtl };
				for (int k = i; k < j; k++)
				{
					int w = CharWidth != null && k < CharWidth.Length ? CharWidth[k] : 0;
					seg.width += w;
					if (text[k] >= ' ' || text[k] == '\t') textEnd = at + seg.width;
				}
				at += seg.width;
				segs.Add(seg);
				i = j;
			}
			if (segs.Count == 0) segs.Add(new tc.StrLineSeg { rtl = baseRtl, x = at, BaseRtl = baseRtl });
			tc.StrLineSeg[] result = segs.ToArray();
			for (int k = 0; k < result.Length; k++)
			{
				result[k].LineLeft = result[0].x;
				result[k].LineRight = textEnd;
			}
			SegCount = result.Length;
			return result;
		}

		/// <summary>The left and right ends on the screen of the text of the current frame, which a right-to-left line is mirrored between.</summary>
		private void RtlAxis(int curFrame, out int left, out int right)
		{
			if (curFrame < 0 || curFrame >= e.TotalFrames) curFrame = 0;
			left = e.frame[curFrame].ScrX + e.frame[curFrame].SpaceLeft;
			int width = e.TerArg.PageMode ? e.frame[curFrame].ScrWidth - e.frame[curFrame].SpaceLeft - e.frame[curFrame].SpaceRight : TerWrapWidth(0, -1);
			right = left + Math.Max(width, 0);
		}

		/// <summary>
		/// Where something laid out left to right at x1, width wide, stands on a line with
		/// right-to-left text: in a right-to-left paragraph mirrored in the line's text (its place on
		/// the line set by the paragraph's alignment), a left-to-right segment as a whole, keeping its
		/// own order; in a left-to-right paragraph only inside its right-to-left segment; for no
		/// segment (the ruler's marks) in the frame. Unchanged on left-to-right lines.
		/// </summary>
		internal int RtlX(int x1, int width, int curFrame, tc.StrLineSeg seg)
		{
			if (!e.ScrRtl) return x1;
			int left, right;
			if (seg.count == 0)
			{
				RtlAxis(curFrame, out left, out right);
				return left + right - x1 - width;
			}
			// In a left-to-right paragraph only the right-to-left segments turn, each in its place.
			if (!seg.BaseRtl) return seg.rtl ? 2 * seg.x + seg.width - x1 - width : x1;
			left = seg.LineLeft;
			right = seg.LineRight;
			if (seg.rtl) return left + right - x1 - width;
			return left + right - seg.x - seg.width + (x1 - seg.x);
		}

		/// <summary>A rectangle of a right-to-left line, mirrored as RtlX mirrors its left edge.</summary>
		internal void RtlRect(ref RECT rect, int curFrame, tc.StrLineSeg seg)
		{
			if (!e.ScrRtl) return;
			int width = rect.right - rect.left;
			rect.left = RtlX(rect.left, width, curFrame, seg);
			rect.right = rect.left + width;
		}

		/// <summary>
		/// The turn that puts text laid out across a frame of rotated text (along its height, rows
		/// down its width, from its ScrX/ScrY corner) where the frame shows it: at 90 degrees it reads
		/// from the bottom up, at 270 from the top down. Null for a frame that is not rotated.
		/// </summary>
		private System.Drawing.Drawing2D.Matrix FrameTurn(int curFrame)
		{
			int angle = FrameAngle(curFrame);
			if (angle != 90 && angle != 270) return null;
			float x0 = e.frame[curFrame].ScrX, y0 = e.frame[curFrame].ScrY;
			if (angle == 90) return new System.Drawing.Drawing2D.Matrix(0, -1, 1, 0, x0 - y0, y0 + e.frame[curFrame].ScrHeight + x0);
			return new System.Drawing.Drawing2D.Matrix(0, 1, -1, 0, x0 + e.frame[curFrame].ScrWidth + y0, y0 - x0);
		}

		private Point FrameRotate(int x1, int y1, int curFrame)
		{
			System.Drawing.Drawing2D.Matrix turn = FrameTurn(curFrame);
			if (turn == null) return new Point(x1, y1);
			Point[] p = { new Point(x1, y1) };
			using (turn) turn.TransformPoints(p);
			return p[0];
		}

		internal int FrameRotateX(int x1, int y1, int curFrame) { return FrameRotate(x1, y1, curFrame).X; }

		internal int FrameRotateY(int x1, int y1, int curFrame) { return FrameRotate(x1, y1, curFrame).Y; }

		/// <summary>A rectangle of a rotated frame's text where the frame shows it, its corners in order.</summary>
		internal void FrameRotateRect(ref RECT rect, int curFrame)
		{
			Point a = FrameRotate(rect.left, rect.top, curFrame), b = FrameRotate(rect.right, rect.bottom, curFrame);
			rect.left = Math.Min(a.X, b.X);
			rect.right = Math.Max(a.X, b.X);
			rect.top = Math.Min(a.Y, b.Y);
			rect.bottom = Math.Max(a.Y, b.Y);
		}

		/// <summary>The state of the Graphics before FrameRotateDC turned it.</summary>
		private System.Drawing.Drawing2D.GraphicsState unturned;
		private Graphics turned;

		/// <summary>Turns the Graphics the frame's text is drawn on, so that text laid out across the frame is drawn rotated.</summary>
		internal void FrameRotateDC(Graphics gr, int curFrame)
		{
			System.Drawing.Drawing2D.Matrix turn = FrameTurn(curFrame);
			if (turn == null) return;
			turned = Surface(gr);
			unturned = turned.Save();
			using (turn) turned.MultiplyTransform(turn);
		}

		/// <summary>Turns the Graphics back from a frame's rotation; nothing is turned while no frame is rotated.</summary>
		internal void FrameNoRotateDC(Graphics gr)
		{
			if (turned == null) return;
			turned.Restore(unturned);
			turned = null;
			unturned = null;
		}

		/// <summary>Whether the default language is written right to left.</summary>
		internal bool IsDefLangRtl()
		{
			try
			{
				return e.DefLang > 0 && CultureInfo.GetCultureInfo(e.DefLang).TextInfo.IsRightToLeft;
			}
			catch (ArgumentException)
			{
				return false;
			}
		}

		/// <summary>Combining marks, which are drawn over the character before them and may reach past its box.</summary>
		internal bool IsAccentChar(char ch)
		{
			UnicodeCategory category = CharUnicodeInfo.GetUnicodeCategory(ch);
			return category == UnicodeCategory.NonSpacingMark || category == UnicodeCategory.EnclosingMark || category == UnicodeCategory.SpacingCombiningMark;
		}
		#endregion

		#region Paragraphs, lists, spelling

		/// <summary>
		/// The borders of a boxed paragraph line (e.TextBorder, in the bits of the paragraph's flags):
		/// the sides, double and thick on every line; the top on the first line of a box, the bottom on
		/// its last, the line between on the other paragraph ends. A box is a run of lines with the
		/// same borders in the same cell and frame.
		/// </summary>
		internal void SetParaBorder(int j)
		{
			int flags = e.PfmtId[e.text[j].pfmt].flags;
			e.TextBorder |= flags & (64 | 128 | 256 | 512);
			if (True(flags & 16) && (j == 0 || !SameBox(j - 1, j))) e.TextBorder |= 16;
			bool boxEnd = j + 1 >= e.TotalLines || !SameBox(j, j + 1);
			if (True(flags & 32) && boxEnd) e.TextBorder |= 32;
			if (True(flags & 65536) && !boxEnd && True(e.text[j].flags & 1)) e.TextBorder |= 65536;
		}

		private bool SameBox(int l1, int l2)
		{
			const int BoxFlags = PARA_BOX | 256 | 512 | 65536;
			return (e.PfmtId[e.text[l1].pfmt].flags & BoxFlags) == (e.PfmtId[e.text[l2].pfmt].flags & BoxFlags)
				&& e.text[l1].cid == e.text[l2].cid && e.text[l1].fid == e.text[l2].fid;
		}

		/// <summary>The level of a list override (or of its list, where the override does not change the level).</summary>
		internal bool GetListLevelPtr(int ls0, int lvl, out tc.StrListLevel ls2)
		{
			ls2 = default(tc.StrListLevel);
			if (ls0 < 0 || ls0 >= e.TotalListOr || lvl < 0 || !e.ListOr[ls0].InUse) return false;
			if (e.ListOr[ls0].level != null && lvl < e.ListOr[ls0].LevelCount && lvl < e.ListOr[ls0].level.Length)
			{
				ls2 = e.ListOr[ls0].level[lvl];
				return true;
			}
			int list = e.ListOr[ls0].ListIdx;
			if (list < 0 || list >= e.TotalLists || !e.list[list].InUse || e.list[list].level == null) return false;
			if (lvl >= e.list[list].LevelCount || lvl >= e.list[list].level.Length) return false;
			ls2 = e.list[list].level[lvl];
			return true;
		}

		/// <summary>
		/// The number of a paragraph of a list (bullet bltId names the list override and level): the
		/// level's text with each level's place filled by that level's count so far, kept in the first
		/// row's tabw (ListText, ListFontId) and marked by LineFlags.ListNumber, as DrawBullet shows it.
		/// </summary>
		internal void SetListText(int line, int bltId)
		{
			int or = e.TerBlt[bltId].ls, lvl = Math.Max(0, Math.Min(8, e.TerBlt[bltId].lvl));
			int[] count = new int[9];
			bool[] seen = new bool[9];
			for (int l = 0; l <= line; l++)
			{
				if (l > 0 && (e.text[l - 1].flags & 3) == 0) continue;
				int b = e.PfmtId[e.text[l].pfmt].BltId;
				if (b <= 0 || b >= e.TotalBlts || e.TerBlt[b].ls != or) continue;
				int k = Math.Max(0, Math.Min(8, e.TerBlt[b].lvl));
				tc.StrListLevel at;
				count[k] = seen[k] ? count[k] + 1 : GetListLevelPtr(or, k, out at) ? at.start : 1;
				seen[k] = true;
				for (int j = k + 1; j < 9; j++) seen[j] = false;
			}
			tc.StrListLevel ls;
			StringBuilder sb = new StringBuilder();
			if (GetListLevelPtr(or, lvl, out ls) && ls.text != null)
				for (int i = 1; i <= ls.text[0] && i < ls.text.Length; i++)
				{
					char ch = ls.text[i];
					tc.StrListLevel place;
					if (ch >= 9) sb.Append(ch);
					else sb.Append(ListNumber(count[ch], GetListLevelPtr(or, ch, out place) ? place.NumType : 0));
				}
			if (e.text[line].tabw == null) e.text[line].tabw = new tc.ClsTabw();
			e.text[line].tabw.ListText = sb.ToString();
			e.text[line].tabw.ListFontId = ls.FontId > 0 && ls.FontId < e.TotalFonts ? ls.FontId : GetCurCfmt(line, 0);
			e.text[line].flags |= (int)LineFlags.ListNumber;
		}

		/// <summary>A list number in the form of an RTF level number type (1 I, 2 i, 3 A, 4 a, 22 01, else 1).</summary>
		private string ListNumber(int number, int numType)
		{
			switch (numType)
			{
				case 1: return romanize(number, true);
				case 2: return romanize(number, false);
				case 3: return AlphaFormat(number, true);
				case 4: return AlphaFormat(number, false);
				case 22: return number.ToString("00");
				default: return number.ToString();
			}
		}

		/// <summary>A list number as letters: a to z, then aa, bb ... (upper case on request).</summary>
		internal string AlphaFormat(int numBul, bool upper)
		{
			if (numBul <= 0) return "";
			char letter = (char)((upper ? 'A' : 'a') + (numBul - 1) % 26);
			return new string(letter, (numBul - 1) / 26 + 1);
		}

		/// <summary>A list number in roman numerals (upper case on request).</summary>
		internal string romanize(int numBul, bool upper)
		{
			int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
			string[] digits = { "m", "cm", "d", "cd", "c", "xc", "l", "xl", "x", "ix", "v", "iv", "i" };
			StringBuilder roman = new StringBuilder();
			for (int i = 0; i < values.Length && numBul > 0; i++)
				while (numBul >= values[i])
				{
					roman.Append(digits[i]);
					numBul -= values[i];
				}
			return upper ? roman.ToString().ToUpperInvariant() : roman.ToString();
		}

		/// <summary>Whether lines are spell-checked as they are painted.</summary>
		internal bool DoAutoSpellCheck()
		{
			return e.IsAutoSpellCheckEnabled && e.SpellEngine != null;
		}

		internal void AutoSpellCheck(int j)
		{
			e.PerformAutoSpellCheck(j);
		}

		/// <summary>Whether the cursor is still in the word being typed, which is spell-checked once it is left.</summary>
		internal bool WordBeingEdited()
		{
			return e.IsWordBeingEdited();
		}

		/// <summary>Whether a paragraph format is a tracked change: a reviewer changed it (entry 0 is nobody).</summary>
		internal bool IsTrackChangePara(int pfmt)
		{
			return pfmt >= 0 && pfmt < e.TotalPfmts && e.PfmtId[pfmt].FmtRev > 0 && e.PfmtId[pfmt].FmtRev < e.TotalReviewers;
		}
		#endregion

		#region Comments, tracked changes and links at a character

		private int FontAt(int line, int col)
		{
			return e.text[line].fmt != null && col < e.text[line].fmt.Length ? e.text[line].fmt[col] : e.text[line].UniFmt;
		}

		/// <summary>The comment stories a font's StoryIds list (story numbers written in decimal).</summary>
		private System.Collections.Generic.List<int> CommentIds(int font)
		{
			System.Collections.Generic.List<int> ids = new System.Collections.Generic.List<int>();
			if (font < 0 || font >= e.TotalFonts) return ids;
			string list = e.TerFont[font].StoryIds;
			if (string.IsNullOrEmpty(list)) return ids;
			for (int i = 0; i < list.Length; i++)
			{
				if (!char.IsDigit(list[i])) continue;
				int id = 0;
				for (; i < list.Length && char.IsDigit(list[i]); i++) id = id * 10 + (list[i] - '0');
				if (id < e.TotalStories && e.story[id] != null && e.story[id].InUse && e.story[id].type == StoryType.Comment && !ids.Contains(id))
					ids.Add(id);
			}
			return ids;
		}

		internal bool HasComments(int font)
		{
			return CommentIds(font).Count > 0;
		}

		/// <summary>
		/// Whether a comment begins at a character (the one before is outside it) or, with begin false, ends
		/// there (the one after is outside it). With recordEnd an ending comment records where its end mark is
		/// drawn (line, column and x,y) for the comment boxes.
		/// </summary>
		internal bool CheckForCommentChange(bool begin, int line, int len1, bool recordEnd, int x, int y, bool unused)
		{
			if (e.TotalStories <= 1 || line < 0 || line >= e.TotalLines || len1 < 0 || len1 >= e.text[line].len) return false;
			System.Collections.Generic.List<int> ids = CommentIds(FontAt(line, len1));
			if (ids.Count == 0) return false;
			int l = line, c = len1;
			if (begin)
			{
				if (--c < 0 && --l >= 0) c = e.text[l].len - 1;
			}
			else if (++c >= e.text[l].len && ++l < e.TotalLines) c = 0;
			System.Collections.Generic.List<int> next = l >= 0 && l < e.TotalLines && c >= 0 && c < e.text[l].len ? CommentIds(FontAt(l, c)) : new System.Collections.Generic.List<int>();
			bool changed = false;
			foreach (int id in ids)
			{
				if (next.Contains(id)) continue;
				changed = true;
				if (!recordEnd) continue;
				e.story[id].line = line;
				e.story[id].col = len1;
				e.story[id].x1 = x;
				e.story[id].y1 = y;
				if (e.FirstComment < 0) e.FirstComment = id;
				e.LastComment = id;
			}
			return changed;
		}

		/// <summary>Gives each comment the line and column of its end, as the paint of its line does, for a document just read.</summary>
		internal void SetCommentLines()
		{
			for (int l = 0; l < e.TotalLines; l++)
				for (int c = 0; c < e.text[l].len; c++) CheckForCommentChange(false, l, c, true, 0, 0, false);
		}

		/// <summary>The tip for a character: the text of its comments, or who inserted, deleted or formatted it.</summary>
		internal bool TrackingComment(int mouseStopLine, int mouseStopCol, out string msg)
		{
			msg = "";
			if (mouseStopLine < 0 || mouseStopLine >= e.TotalLines || mouseStopCol < 0 || mouseStopCol >= e.text[mouseStopLine].len) return false;
			int font = FontAt(mouseStopLine, mouseStopCol);
			foreach (int id in CommentIds(font))
				if (!string.IsNullOrEmpty(e.story[id].text)) msg += (msg.Length > 0 ? "\n" : "") + e.story[id].text;
			if (msg.Length > 0) return true;
			if (e.HideChanges || font < 0 || font >= e.TotalFonts) return false;
			if (e.TerFont[font].InsRev > 0) msg = ChangeTip(Properties.WordProcessorResources.MSG_INSERTED_BY, e.TerFont[font].InsRev, e.TerFont[font].InsTime);
			else if (e.TerFont[font].DelRev > 0) msg = ChangeTip(Properties.WordProcessorResources.MSG_DELETED_BY, e.TerFont[font].DelRev, e.TerFont[font].DelTime);
			else if (e.TerFont[font].FmtRev > 0) msg = ChangeTip(Properties.WordProcessorResources.MSG_FMT_BY, e.TerFont[font].FmtRev, e.TerFont[font].FmtTime);
			return msg.Length > 0;
		}

		private string ChangeTip(string what, int reviewer, tc.ClsDateTime time)
		{
			string tip = what + " " + (reviewer < e.TotalReviewers ? e.reviewer[reviewer].name : "");
			if (time != null) tip += "\n" + time.dt.ToString(CultureInfo.CurrentCulture);
			return tip;
		}

		/// <summary>Whether a character is link text (a hyperlink field or the hyperlink style); with follow the link is followed (the Hypertext event) and the result is whether the host took it.</summary>
		internal bool InvokeTextLink(bool follow, int mouseStopLine, int mouseStopCol)
		{
			if (mouseStopLine < 0 || mouseStopLine >= e.TotalLines || mouseStopCol < 0 || mouseStopCol >= e.text[mouseStopLine].len) return false;
			if (!e.link.IsLink(FontAt(mouseStopLine, mouseStopCol))) return false;
			return !follow || e.link.FollowLink(mouseStopLine, mouseStopCol);
		}

		/// <summary>The fields of line j worked out when painted (page numbers, dates, user fields) get their text; page is the page's index, 0 the line's own.</summary>
		internal void UpdateDynField(int j, int page)
		{
			e.fld.UpdateDynLine(j, page);
		}
		#endregion

		#region Flags, licence, background picture

		/// <summary>Clears bits of e.TerOpFlags and returns the flags left.</summary>
		internal int ResetTerOpFlag(int bits)
		{
			e.TerOpFlags &= ~bits;
			return e.TerOpFlags;
		}

		internal void ResetTerOpFlag2(int bits)
		{
			e.TerOpFlags2 &= ~bits;
		}

		/// <summary>
		/// True while the control runs as an evaluation copy, that is while no licence key was accepted.
		/// No key setter accepts a key (the rule for keys is in no file) and tc records no accepted key:
		/// tc.eval, tc.expired, tc.ServerLicense and the evaluation days only choose what DrawEval says.
		/// </summary>
		internal bool IsEval()
		{
			return true;
		}

		/// <summary>Lets go of the copy of the painted background picture, which is made again when needed.</summary>
		internal void DisposeBkPictBM()
		{
			if (e.BkPictGr != null)
			{
				if (e.hBkPictDC != IntPtr.Zero)
				{
					Win32.SelectObject(e.hBkPictDC, e.hPrevBkPictBM);
					e.BkPictGr.ReleaseHdc(e.hBkPictDC);
				}
				e.BkPictGr.Dispose();
			}
			if (e.hBkPictBM != IntPtr.Zero) Win32.DeleteObject(e.hBkPictBM);
			if (e.BkPictBM != null) e.BkPictBM.Dispose();
			e.BkPictGr = null;
			e.BkPictBM = null;
			e.hBkPictDC = e.hBkPictBM = e.hPrevBkPictBM = IntPtr.Zero;
		}
		#endregion

		#region Drag objects

		/// <summary>Drops the drag objects (ruler markers, handles) whose type is from firstType to lastType.</summary>
		internal void DeleteDragObjects(int firstType, int lastType)
		{
			if (e.DragObj == null) return;
			for (int i = 0; i < e.DragObj.Length; i++)
				if (e.DragObj[i].InUse && e.DragObj[i].type >= firstType && e.DragObj[i].type <= lastType) e.DragObj[i].InUse = false;
		}

		/// <summary>A free drag object slot, emptied, with room for one hot rectangle and five points.</summary>
		internal int GetDragObjectSlot()
		{
			int slot = 0;
			while (e.DragObj != null && slot < e.DragObj.Length && e.DragObj[slot].InUse) slot++;
			if (e.DragObj == null || slot >= e.DragObj.Length) e.DragObj = ReAlloc(e.DragObj, slot + 10);
			e.DragObj[slot].type = e.DragObj[slot].id1 = e.DragObj[slot].HotRectCount = e.DragObj[slot].ObjPointCount = 0;
			if (e.DragObj[slot].HotRect == null) e.DragObj[slot].HotRect = new RECT[1];
			if (e.DragObj[slot].ObjPoint == null) e.DragObj[slot].ObjPoint = new Point[5];
			return slot;
		}

		/// <summary>
		/// The handle of a cell's edge (type 10: id a cell) or of a row's leading edge (type 11: id a row): a
		/// vertical line at x from top to bottom, with a hot area two pixels to each side.
		/// </summary>
		internal void CreateCellDragObj(int type, int id, int x, int top, int bottom)
		{
			DragLine(type, id, new Point(x, top), new Point(x, bottom), x - 2, top, x + 3, bottom);
		}

		/// <summary>The handle of a cell's bottom edge (type 12), a row's height: a line from x1 to x2 at y, hot two pixels above and below.</summary>
		internal void CreateRowDragObj(int type, int cellId, int x1, int x2, int y)
		{
			DragLine(type, cellId, new Point(x1, y), new Point(x2, y), Math.Min(x1, x2), y - 2, Math.Max(x1, x2), y + 3);
		}

		private void DragLine(int type, int id, Point beg, Point end, int left, int top, int right, int bottom)
		{
			int slot = GetDragObjectSlot();
			e.DragObj[slot].InUse = true;
			e.DragObj[slot].type = type;
			e.DragObj[slot].id1 = id;
			e.DragObj[slot].HotRectCount = 1;
			SetRect(out e.DragObj[slot].HotRect[0], left, top, right, bottom);
			e.DragObj[slot].ObjPointCount = 2;
			e.DragObj[slot].ObjPoint[0] = beg;
			e.DragObj[slot].ObjPoint[1] = end;
		}
		/// <summary>The drag objects of a selected picture (1), a paragraph frame (2) and a control (3): eight handles around the object.</summary>
		internal const int DOB_PICT = 1, DOB_FRAME = 2, DOB_CTL = 3;

		/// <summary>A drag object of the type for object id whose box is rect: its eight handles (corners and middles of the sides) and the box's corners.</summary>
		private void AddHandles(int type, int id, RECT rect)
		{
			int slot = GetDragObjectSlot(), size = Math.Max(TwipsToScrX(60), 3);
			int mx = (rect.left + rect.right) / 2, my = (rect.top + rect.bottom) / 2;
			Point[] at = { new Point(rect.left, rect.top), new Point(mx, rect.top), new Point(rect.right, rect.top), new Point(rect.right, my),
				new Point(rect.right, rect.bottom), new Point(mx, rect.bottom), new Point(rect.left, rect.bottom), new Point(rect.left, my) };
			e.DragObj[slot].InUse = true;
			e.DragObj[slot].type = type;
			e.DragObj[slot].id1 = id;
			e.DragObj[slot].HotRect = new RECT[at.Length];
			e.DragObj[slot].HotRectCount = at.Length;
			for (int i = 0; i < at.Length; i++)
				SetRect(out e.DragObj[slot].HotRect[i], at[i].X - size / 2, at[i].Y - size / 2, at[i].X - size / 2 + size, at[i].Y - size / 2 + size);
			e.DragObj[slot].ObjPoint = new[] { at[0], at[2], at[4], at[6], at[0] };
			e.DragObj[slot].ObjPointCount = 5;
		}

		/// <summary>Shows or takes away (they are drawn inverted) the handles of the drag objects of the types from first to last; a paint of the whole window (PaintFlag 4) takes them away itself.</summary>
		private bool ToggleHandles(int first, int last, bool shown)
		{
			if (shown && e.PaintFlag == 4) return false;
			if (e.DragObj == null || !e.IsHandleCreated || e.TerGr == null) return !shown;
			for (int i = 0; i < e.DragObj.Length; i++)
			{
				if (!e.DragObj[i].InUse || e.DragObj[i].type < first || e.DragObj[i].type > last) continue;
				for (int k = 0; k < e.DragObj[i].HotRectCount; k++)
				{
					RECT r = e.DragObj[i].HotRect[k];
					InvertArea(e.TerGr, new System.Drawing.Rectangle(r.left, r.top, r.right - r.left, r.bottom - r.top));
				}
			}
			return !shown;
		}

		/// <summary>Shows the handles of the paragraph frames' drag objects, or takes them away when shown.</summary>
		internal void DrawDragFrameTabs()
		{
			e.FrameTabsHilighted = ToggleHandles(DOB_FRAME, DOB_FRAME, e.FrameTabsHilighted);
		}

		/// <summary>Shows the handles of the selected picture or control, or takes them away when shown.</summary>
		internal void DrawDragPictRect()
		{
			e.PictureHilighted = ToggleHandles(DOB_PICT, DOB_CTL, e.PictureHilighted);
		}

		/// <summary>The handles of a control the text holds, while the control is the selected object.</summary>
		internal void ShowControlDragObjects(int pict)
		{
			Control ctl = pict > 0 && pict < e.TotalFonts ? e.TerFont[pict].ctl : null;
			if (ctl == null || !e.PictureClicked || GetCurCfmt(e.HilightBegRow, e.HilightBegCol) != pict) return;
			DeleteDragObjects(DOB_CTL, DOB_CTL);
			RECT rect;
			Point at = ctl.Location;
			SetRect(out rect, at.X - e.TerWinRect.left + e.TerWinOrgX - 1, at.Y - e.TerWinRect.top + e.TerWinOrgY - 1,
				at.X - e.TerWinRect.left + e.TerWinOrgX + ctl.Width, at.Y - e.TerWinRect.top + e.TerWinOrgY + ctl.Height);
			AddHandles(DOB_CTL, pict, rect);
		}

		/// <summary>Paints the window and shows the handles of picture fmtid, which is selected, where the paint drew it.</summary>
		internal void ShowPictureDragObjects(int fmtid)
		{
			e.PaintFlag = 4;
			PaintTer();
			if (!e.blk.IsPict(fmtid)) return;
			int x = e.TerFont[fmtid].PictX + e.TerWinOrgX, y = e.TerFont[fmtid].PictY + e.TerWinOrgY;
			RECT rect;
			SetRect(out rect, x, y, x + e.TerFont[fmtid].CharWidth[24], y + e.TerFont[fmtid].height);
			ShowPictHandles(fmtid, rect);
		}

		/// <summary>Shows the handles of picture fmtid round rect: where it stands, or the size a drag of a handle gives it.</summary>
		internal void ShowPictHandles(int fmtid, RECT rect)
		{
			DeleteDragObjects(DOB_PICT, DOB_PICT);
			AddHandles(DOB_PICT, fmtid, rect);
			e.PictureHilighted = false;
			DrawDragPictRect();
		}

		/// <summary>
		/// The drag object a drag of the mouse moves whose hot rectangle holds the point x, y of the text's
		/// window: with ruler the ruler's indent markers and tab stops (types 5 to 8), else a selected
		/// picture's handles and a table's cell and row borders (10 to 12). Its slot, -1 for none; hot is the
		/// rectangle's number (of a picture's handles, from the top left corner round the clock).
		/// </summary>
		internal int DragObjAt(int x, int y, bool ruler, out int hot)
		{
			for (int i = 0; e.DragObj != null && i < e.DragObj.Length; i++)
			{
				int type = e.DragObj[i].type;
				if (!e.DragObj[i].InUse || (ruler ? type < 5 || type > 8 : type != DOB_PICT && (type < 10 || type > 12))) continue;
				for (hot = 0; hot < e.DragObj[i].HotRectCount; hot++)
				{
					RECT r = e.DragObj[i].HotRect[hot];
					if (x >= r.left && x < r.right && y >= r.top && y < r.bottom) return i;
				}
			}
			hot = 0;
			return -1;
		}

		/// <summary>The cursors over a picture's handles: a corner's, a side's, a corner's, a side's (round the clock from the top left).</summary>
		private static readonly Cursor[] HandleCursors = { Cursors.SizeNWSE, Cursors.SizeNS, Cursors.SizeNESW, Cursors.SizeWE };

		/// <summary>The client y lies on the ruler shown.</summary>
		internal bool OnRuler(int y)
		{
			return e.TerArg.ruler && y >= e.RulerRect.top && y < e.RulerRect.bottom;
		}
		#endregion

		#region Frames, controls and animations
		/// <summary>
		/// Where a paragraph frame (frameNo, or any but the one painted when -1) stands in the blank
		/// rect of a line: the units of blank before it (bkOverflow) and the units it covers
		/// (frameOverflow); both 0 when none does. frame is the frame found, -1 when none.
		/// </summary>
		internal void GetFrameSpace(int frameNo, RECT rect, out int bkOverflow, out int frameOverflow, out int frame)
		{
			bkOverflow = frameOverflow = 0;
			frame = -1;
			for (int l = 0; l < e.TotalFrames; l++)
			{
				if ((frameNo >= 0 && l != frameNo) || l == e.CurFrame || e.frame[l].ParaFrameId <= 0) continue;
				int left = e.frame[l].x, right = left + e.frame[l].width, top = e.frame[l].y, bottom = top + e.frame[l].height;
				if (bottom <= rect.top || top >= rect.bottom || right <= rect.left || left >= rect.right) continue;
				bkOverflow = ScrToUnitX(Math.Max(left - rect.left, 0));
				frameOverflow = ScrToUnitX(Math.Min(right, rect.right) - Math.Max(left, rect.left));
				frame = l;
				return;
			}
		}

		/// <summary>
		/// The ends of a line object: the diagonal of frame frameNo's box, or with -ParaFID of the box
		/// given in x1, y1 to x2, y2; a flipped line (flags2 4 across, 8 up) runs along the other diagonal.
		/// </summary>
		internal void GetLinePoints(int frameNo, ref int x1, ref int y1, ref int x2, ref int y2)
		{
			int fid;
			if (frameNo >= 0)
			{
				if (frameNo >= e.TotalFrames) return;
				fid = e.frame[frameNo].ParaFrameId;
				x1 = e.frame[frameNo].x;
				y1 = e.frame[frameNo].y;
				x2 = x1 + e.frame[frameNo].width;
				y2 = y1 + e.frame[frameNo].height;
			}
			else fid = -frameNo;
			if (fid <= 0 || fid >= e.TotalParaFrames) return;
			if (True(e.ParaFrame[fid].flags2 & 4)) SwapInts(ref x1, ref x2);
			if (True(e.ParaFrame[fid].flags2 & 8)) SwapInts(ref y1, ref y2);
		}

		/// <summary>Whether picture pict is a control the text holds.</summary>
		internal bool IsControl(int pict)
		{
			return pict >= 0 && pict < e.TotalFonts && e.TerFont[pict].ctl != null;
		}

		/// <summary>
		/// Hides the control of picture i that a paint marked as moved (flags 4) and lets go of its
		/// place on the screen, or every control with -1; true when a shown control was hidden.
		/// </summary>
		internal bool HideControl(int i)
		{
			bool hidden = false;
			for (int pict = i < 0 ? 0 : i; pict < (i < 0 ? e.TotalFonts : i + 1) && pict < e.TotalFonts; pict++)
			{
				Control ctl = e.TerFont[pict].ctl;
				if (ctl == null) continue;
				e.TerFont[pict].flags = tc.ResetUintFlag(ref e.TerFont[pict].flags, 4);
				for (int n = 0; n < e.TotalScrCtls; n++)
					if (e.ScrCtl[n].InUse && e.ScrCtl[n].pict == pict) e.ScrCtl[n].InUse = false;
				if (!ctl.Visible) continue;
				ctl.Visible = false;
				hidden = true;
			}
			return hidden;
		}

		/// <summary>
		/// Starts the timer that shows the next picture of picture pict's animation, when none runs: the
		/// picture after the one shown, for the animation's delay. An animation shown its number of times
		/// stops at its last picture.
		/// </summary>
		internal void SetAnimTimer(int pict)
		{
			tc.ClsAnim anim = pict > 0 && pict < e.TotalFonts ? e.TerFont[pict].anim : null;
			if (anim == null || anim.TimerId != 0 || anim.FirstAnim <= 0 || !e.IsHandleCreated) return;
			int cur = anim.CurAnim > 0 ? anim.CurAnim : pict;
			int next = cur == pict ? anim.FirstAnim : (e.TerFont[cur].anim != null ? e.TerFont[cur].anim.NextAnim : pict);
			if (next == pict)
			{
				anim.LoopsDone++;
				if (anim.loops > 0 && anim.LoopsDone >= anim.loops) return;
			}
			anim.NextAnim = next;
			anim.TimerId = TIMER_ANIM + pict;
			SetTimer(e.hTerWnd, anim.TimerId, anim.delay > 0 ? anim.delay : 100);
		}

		/// <summary>
		/// HTML view, after the window's width changed: pictures and horizontal rules sized in percent of
		/// the text's width (PctWidth) take that part of it, pictures keeping their proportions; other
		/// pictures narrow to the text. The text is wrapped again once, when one changed.
		/// </summary>
		internal void AdjustHtmlPictWidth()
		{
			if (AdjustPctWidths() | NarrowPictures()) WordWrap(0, e.TotalLines);
		}

		/// <summary>HTML view, after the window's width changed: the pages are as wide as the window (the ruler shows it).</summary>
		internal void AdjustHtmlRulerWidth()
		{
			for (int s = 0; s < e.TotalSects; s++)
			{
				float width = TwipsToInches(ScrToTwipsX(e.TerWinWidth)) + e.TerSect[s].LeftMargin + e.TerSect[s].RightMargin;
				if (e.TerSect[s].IsPortrait) e.TerSect[s].PprWidth = width;
				else e.TerSect[s].PprHeight = width;
			}
		}

		private bool AdjustPctWidths()
		{
			int text = ScrToTwipsX(TerWrapWidth(e.CurLine, 0));
			bool changed = false;
			for (int i = 1; i < e.TotalFonts; i++)
			{
				if (!e.TerFont[i].InUse || False(e.TerFont[i].style & FNT_PICT) || e.TerFont[i].PctWidth <= 0) continue;
				int width = Math.Max(MulDiv(text, e.TerFont[i].PctWidth, 100), 1);
				if (!e.TerFont[i].HtmlRule) e.TerFont[i].PictHeight = Math.Max(MulDiv(e.TerFont[i].PictHeight, width, Math.Max(e.TerFont[i].PictWidth, 1)), 1);
				e.TerFont[i].PictWidth = width;
				CreateOneFont(e.TerGr, i, true);
				changed = true;
			}
			return changed;
		}
		#endregion

		#region Pictures narrowed to the text, footnotes, table rows over pages, headers, printing

		/// <summary>
		/// A picture wider than the text (and not sized in percent) narrows to it, its height in
		/// proportion, and grows back up to its own size as the window widens.
		/// </summary>
		private bool NarrowPictures()
		{
			int room = ScrToTwipsX(TerWrapWidth(0, -1));
			bool changed = false;
			for (int i = 1; i < e.TotalFonts; i++)
			{
				if (!e.TerFont[i].InUse || (e.TerFont[i].style & FNT_PICT) == 0 || e.TerFont[i].PictWidth <= 0 || e.TerFont[i].PctWidth > 0) continue;
				if (e.TerFont[i].OrigPictWidth <= 0)
				{
					e.TerFont[i].OrigPictWidth = e.TerFont[i].PictWidth;
					e.TerFont[i].OrigPictHeight = e.TerFont[i].PictHeight;
				}
				int width = Math.Min(e.TerFont[i].OrigPictWidth, Math.Max(room, 1));
				if (width == e.TerFont[i].PictWidth) continue;
				e.TerFont[i].PictWidth = width;
				e.TerFont[i].PictHeight = MulDiv(e.TerFont[i].OrigPictHeight, width, e.TerFont[i].OrigPictWidth);
				CreateOneFont(e.TerGr ?? MeasureGraphics(), i, true);
				changed = true;
			}
			return changed;
		}
		/// <summary>
		/// The footnotes whose text begins on line l (each a run of footnote text characters, style 2048,
		/// that the reader put after its reference) one below the other from x,y, wrapped to the text width
		/// of section sect's page: drawn when DrawIt, else measured only; with endnotes its endnotes
		/// (style 32768). Returns their height.
		/// </summary>
		internal int ExtractFootnote(Graphics gr, int x, int y, int l, int sect, bool screen, bool DrawIt, bool endnotes = false)
		{
			int width = ScrToUnitX((int)((PageWidthInches(sect) - e.TerSect[sect].LeftMargin - e.TerSect[sect].RightMargin) * e.ScrResX));
			int height = 0, spaceBef = e.SpaceBef, spaceAft = e.SpaceAft;
			e.SpaceBef = e.SpaceAft = 0;
			try
			{
				for (int col = 0; col < e.text[l].len; col++)
				{
					if (!IsFootnoteChar(l, col, endnotes)) continue;
					bool begun = col > 0 || l == 0 || e.text[l - 1].len == 0 || !IsFootnoteChar(l - 1, e.text[l - 1].len - 1, endnotes);
					int len = CollectFootnote(l, col, endnotes);
					if (begun) height += DrawOneFootnote(gr, x, y + height, l, len, width, screen, DrawIt);
					while (col + 1 < e.text[l].len && IsFootnoteChar(l, col + 1, endnotes)) col++;
				}
			}
			finally
			{
				e.SpaceBef = spaceBef;
				e.SpaceAft = spaceAft;
			}
			return height;
		}

		private bool IsFootnoteChar(int l, int col, bool endnotes)
		{
			int style = e.TerFont[GetCurCfmt(l, col)].style;
			return endnotes ? (style & 32768) != 0 : (style & (2048 | 32768)) == 2048;
		}

		/// <summary>
		/// The characters of the footnote text (with endnotes: the endnote text) from line l, column col on
		/// (over the lines after it while the text goes on) into e.wrap, with their formats and widths;
		/// returns their count.
		/// </summary>
		private int CollectFootnote(int l, int col, bool endnotes)
		{
			var chars = new System.Collections.Generic.List<char>();
			var fmts = new System.Collections.Generic.List<ushort>();
			var widths = new System.Collections.Generic.List<int>();
			e.TerOpFlags2 |= 8;		// footnote text is measured as shown
			for (; l < e.TotalLines; l++, col = 0)
			{
				for (; col < e.text[l].len && IsFootnoteChar(l, col, endnotes); col++)
				{
					char ch = e.text[l].txt[col];
					int font = GetCurCfmt(l, col);
					chars.Add(ch);
					fmts.Add((ushort)font);
					widths.Add(ch < ' ' ? 0 : LwrCharWidth(font, true, ch));
				}
				if (col < e.text[l].len) break;
			}
			ResetTerOpFlag2(8);
			e.wrap = chars.ToArray();
			e.WrapCfmt = fmts.ToArray();
			e.WrapCharWidth = widths.ToArray();
			return chars.Count;
		}
		/// <summary>
		/// The cell below cellId that shares its bottom edge on page firstPage: a cell of the next row on the
		/// same page whose span meets the cell's; 0 when the cell's bottom is the table's edge there.
		/// </summary>
		internal int GetBorderCell(int cellId, int firstPage, bool unused)
		{
			int row = e.cell[cellId].row, next = e.TableRow[row].NextRow;
			if (next <= 0 || next >= e.TableAux.Length || e.TableAux[next].FirstPage != firstPage) return 0;
			int x1 = e.tbl.CellX(cellId), x2 = x1 + e.cell[cellId].width;
			for (int c = e.TableRow[next].FirstCell, n = 0; c > 0 && n < e.TotalCells; c = e.cell[c].NextCell, n++)
			{
				int cx = e.tbl.CellX(c);
				if (cx < x2 && cx + e.cell[c].width > x1) return c;
			}
			return 0;
		}
		/// <summary>The space between the cells of cellId's row, in twips.</summary>
		internal int GetCellSpacing(int cellId) { return e.tbl.CellSpacing(cellId); }
		/// <summary>Whether a row runs over more than one page and page firstPage shows its first part (first) or its last part.</summary>
		internal bool IsPartRow(bool first, int row, int firstPage)
		{
			if (row <= 0 || row >= e.TableAux.Length || e.TableAux[row].FirstPage == e.TableAux[row].LastPage) return false;
			return firstPage == (first ? e.TableAux[row].FirstPage : e.TableAux[row].LastPage);
		}
		/// <summary>The section of page curPage when the page has a header (h: its lines, the marks included), else -1.</summary>
		internal int PageHdrSect(int curPage, out tc.StrHdrFtr h)
		{
			if (!PageHdrFtrLines(curPage, true, out h)) return -1;
			return e.PageInfo[curPage].TopSect;
		}
		/// <summary>The print preview's pages in the window (CPrt.PaintPreview), on the screen.</summary>
		internal void PaintPrintPreview()
		{
			e.prt.PaintPreview(e.TerGr);
		}
		/// <summary>
		/// Prints a line of text of line line (its characters text[0..len) in the formats cfmt, each as wide
		/// as CharWidth gives) with its left end at x and its top at y, in layout units, on a line
		/// LineHeight high whose text stands on BaseHeight; clip keeps it inside frame CurFrame. CellHeight
		/// gets the height the line took.
		/// </summary>
		internal void PrintOneLine(int line, Graphics gr, int x, int y, char[] text, ushort[] cfmt, int len, int LineHeight, int BaseHeight, int[] NegSpace, int pfmt, int HyphenPos, int CharCol, int YPosAdj, int CurFrame, int LeftMarg, int PageX, ushort[] CharWidth, bool clip, int FieldX, int FieldX2, int OrigY, ref int CellHeight)
		{
			ushort[] widths = e.pLineCharWidth, fmts = e.TempCfmt;
			int opFlags = e.TerOpFlags, frame = e.CurFrame;
			System.Drawing.Drawing2D.GraphicsState state = clip ? gr.Save() : null;
			try
			{
				e.CurFrame = CurFrame;
				if (clip) gr.IntersectClip(new Rectangle(e.frame[CurFrame].x, e.frame[CurFrame].y, e.frame[CurFrame].width, e.frame[CurFrame].height));
				e.TerOpFlags |= 1024;		// the characters' formats and widths are those given
				e.TempCfmt = cfmt;
				e.pLineCharWidth = new ushort[len + 1];
				Array.Copy(CharWidth, e.pLineCharWidth, Math.Min(len, CharWidth.Length));
				e.NextX = x;
				DisplayText(gr, 0, y, LineHeight, BaseHeight, text, len, line, false, 'T');
				CellHeight = LineHeight;
			}
			finally
			{
				e.pLineCharWidth = widths;
				e.TempCfmt = fmts;
				e.TerOpFlags = opFlags;
				e.CurFrame = frame;
				if (state != null) gr.Restore(state);
			}
		}
		/// <summary>
		/// After a header or footer was asked to be placed (e.PosPageHdrFtr): the pages and with them each
		/// page's header and footer and the height they leave the body are made again; repaint paints.
		/// </summary>
		internal void ReposPageHdrFtr(bool repaint)
		{
			e.PosPageHdrFtr = false;
			if (e.TerArg.PageMode || e.TerArg.PrintView) PaginateLines();
			if (repaint) PaintTer();
		}
		#endregion
	}
}
