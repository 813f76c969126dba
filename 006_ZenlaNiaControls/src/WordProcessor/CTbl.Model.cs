using System;
using System.Collections.Generic;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// The table model, as the RTF reader builds it. A row (e.TableRow, e.TableAux) links to the rows
	/// before and after it (PrevRow/NextRow, -1 at the ends) and to its first cell; a cell (e.cell,
	/// e.CellAux) links to the cells beside it (PrevCell/NextCell, -1 at the ends) and names its row,
	/// its nesting level (0 for a table outside tables) and the cell holding its table (ParentCell).
	/// Slot 0 of both is unused. In the text each cell is a run of lines whose cid is the cell, the
	/// last one ending with e.CellChar (tabw.type 16); after the cells of a row comes one line holding
	/// char 18 (tabw.type 32) whose cid is the row's last cell.
	/// </summary>
	internal partial class CTbl : COp
	{
		/// <summary>The row flag the reader sets for \trautofit1.</summary>
		internal const int ROW_AUTOFIT = LFLAG_HDR_FTR;
		/// <summary>Row flags of the preferred width's unit (\trftsWidth 3 twips, 2 fiftieths of a percent).</summary>
		internal const int ROW_WIDTH_TWIPS = 2097152, ROW_WIDTH_PCT = 33554432, ROW_WIDTH_AUTO = 134217728;
		/// <summary>Cell flag: a background colour is set.</summary>
		internal const int CELL_COLOR = 16384;
		/// <summary>CellAux flag of the cells TerMarkCells marked.</summary>
		internal const int CELL_MARKED = 1;

		#region Slots and links
		/// <summary>A new row, a copy of model's properties (or the defaults when model is 0), linked to nothing.</summary>
		internal int NewRow(int model)
		{
			int id = e.TotalTableRows;
			if (e.TableRow == null || e.TableRow.Length <= id) e.TableRow = ReAlloc(e.TableRow, id * 2 + 10);
			if (e.TableAux == null || e.TableAux.Length <= id) e.TableAux = ReAlloc(e.TableAux, e.TableRow.Length);
			e.TotalTableRows++;
			tc.StrTableRow row = model > 0 ? e.TableRow[model] : default(tc.StrTableRow);
			row.BorderWidth = model > 0 && row.BorderWidth != null ? (int[])row.BorderWidth.Clone() : new int[4];
			row.BorderColor = model > 0 && row.BorderColor != null ? (Color[])row.BorderColor.Clone() : AutoColors();
			if (model <= 0)
			{
				row.CellMargin = 108;
				row.LeftPad = row.RightPad = row.TopPad = row.BotPad = -1;
			}
			ResetUintFlag(ref row.flags, 16384 | 4194304);
			row.InUse = true;
			row.FirstCell = row.PrevRow = row.NextRow = -1;
			e.TableRow[id] = row;
			e.TableAux[id] = default(tc.StrTableAux);
			e.TableAux[id].RowBand = -2;
			return id;
		}

		/// <summary>A new cell of row, a copy of model's properties (or the defaults when model is 0), linked to nothing.</summary>
		internal int NewCell(int row, int model, int width)
		{
			int id = e.TotalCells;
			if (e.cell == null || e.cell.Length <= id) e.cell = ReAlloc(e.cell, id * 2 + 10);
			if (e.CellAux == null || e.CellAux.Length <= id) e.CellAux = ReAlloc(e.CellAux, e.cell.Length);
			e.TotalCells++;
			tc.StrCell cell = model > 0 ? e.cell[model] : default(tc.StrCell);
			cell.BorderWidth = model > 0 && cell.BorderWidth != null ? (int[])cell.BorderWidth.Clone() : new int[4];
			cell.BorderColor = model > 0 && cell.BorderColor != null ? (Color[])cell.BorderColor.Clone() : AutoColors();
			if (model <= 0)
			{
				cell.BackColor = tc.CLR_WHITE;
				cell.ColSpan = cell.RowSpan = 1;
				cell.LeftPad = cell.RightPad = cell.TopPad = cell.BotPad = cell.FirstLine = -1;
			}
			ResetUintFlag(ref cell.flags, 1024);
			cell.InUse = true;
			cell.row = row;
			cell.width = width;
			cell.PrevCell = cell.NextCell = -1;
			e.cell[id] = cell;
			e.CellAux[id] = default(tc.StrCellAux);
			return id;
		}

		private Color[] AutoColors()
		{
			return new[] { tc.CLR_AUTO, tc.CLR_AUTO, tc.CLR_AUTO, tc.CLR_AUTO };
		}

		/// <summary>Puts row between the rows prev and next (-1 for none).</summary>
		internal void LinkRow(int row, int prev, int next)
		{
			e.TableRow[row].PrevRow = prev > 0 ? prev : -1;
			e.TableRow[row].NextRow = next > 0 ? next : -1;
			if (prev > 0) e.TableRow[prev].NextRow = row;
			if (next > 0) e.TableRow[next].PrevRow = row;
		}

		/// <summary>Puts cell into row between the cells prev and next (-1 for none).</summary>
		internal void LinkCell(int cell, int row, int prev, int next)
		{
			e.cell[cell].row = row;
			e.cell[cell].PrevCell = prev > 0 ? prev : -1;
			e.cell[cell].NextCell = next > 0 ? next : -1;
			if (prev > 0) e.cell[prev].NextCell = cell;
			else e.TableRow[row].FirstCell = cell;
			if (next > 0) e.cell[next].PrevCell = cell;
		}

		/// <summary>Takes a cell out of its row and frees it.</summary>
		internal void UnlinkCell(int cell)
		{
			int prev = e.cell[cell].PrevCell, next = e.cell[cell].NextCell, row = e.cell[cell].row;
			if (prev > 0) e.cell[prev].NextCell = next;
			else if (row > 0 && e.TableRow[row].FirstCell == cell) e.TableRow[row].FirstCell = next;
			if (next > 0) e.cell[next].PrevCell = prev;
			e.cell[cell].InUse = false;
		}

		/// <summary>Takes a row out of its table and frees it with its cells.</summary>
		internal void UnlinkRow(int row)
		{
			int prev = e.TableRow[row].PrevRow, next = e.TableRow[row].NextRow;
			if (prev > 0) e.TableRow[prev].NextRow = next;
			if (next > 0) e.TableRow[next].PrevRow = prev;
			foreach (int cell in RowCells(row)) e.cell[cell].InUse = false;
			e.TableRow[row].InUse = false;
		}
		#endregion

		#region Walking the model
		/// <summary>The cells of a row, first to last.</summary>
		internal List<int> RowCells(int row)
		{
			List<int> cells = new List<int>();
			for (int c = e.TableRow[row].FirstCell; c > 0 && cells.Count < e.TotalCells; c = e.cell[c].NextCell) cells.Add(c);
			return cells;
		}

		internal int LastCell(int row)
		{
			List<int> cells = RowCells(row);
			return cells.Count > 0 ? cells[cells.Count - 1] : -1;
		}

		/// <summary>The rows of the table holding row, first to last.</summary>
		internal List<int> TableRows(int row)
		{
			int first = row;
			for (int n = 0; e.TableRow[first].PrevRow > 0 && n < e.TotalTableRows; n++) first = e.TableRow[first].PrevRow;
			List<int> rows = new List<int>();
			for (int r = first; r > 0 && rows.Count < e.TotalTableRows; r = e.TableRow[r].NextRow) rows.Add(r);
			return rows;
		}

		/// <summary>The left edge of a cell from the start of its row, in twips.</summary>
		internal int CellX(int cell)
		{
			int x = 0;
			for (int c = e.TableRow[e.cell[cell].row].FirstCell; c > 0 && c != cell; c = e.cell[c].NextCell) x += e.cell[c].width;
			return x;
		}

		/// <summary>The cell at table level (1 the outermost table) that holds cell, 0 when it is not that deep.</summary>
		internal int LevelCellOf(int cell, int level)
		{
			return cell > 0 ? LevelCell(level - 1, -cell) : 0;
		}

		/// <summary>The cell the cursor is in (the innermost), 0 outside tables.</summary>
		internal int CurCell()
		{
			if (e.CurLine < 0 || e.CurLine >= e.TotalLines) return 0;
			int cell = e.text[e.CurLine].cid;
			return cell > 0 && cell < e.TotalCells && e.cell[cell].InUse ? cell : 0;
		}

		/// <summary>A line holding a row's end mark.</summary>
		internal bool IsRowEnd(int line)
		{
			return LineInfo(line, 32);
		}

		/// <summary>The cell a line belongs to: its cell, or for a row end the cell holding that row (0 for a table outside tables).</summary>
		internal int OwnerCell(int line)
		{
			int cell = e.text[line].cid;
			if (cell > 0 && IsRowEnd(line)) cell = e.cell[cell].ParentCell;
			return cell;
		}

		/// <summary>Line belongs to cell, directly or through a table inside it.</summary>
		internal bool InCell(int line, int cell)
		{
			for (int c = OwnerCell(line), n = 0; c > 0 && n < 100; c = e.cell[c].ParentCell, n++)
				if (c == cell) return true;
			return false;
		}

		/// <summary>Line lies in a cell that MarkCells marked, or in a table inside one.</summary>
		internal bool InMarkedCell(int line)
		{
			return MarkedCell(OwnerCell(line));
		}

		/// <summary>Cell is one MarkCells marked, or lies in a table inside one.</summary>
		internal bool MarkedCell(int cell)
		{
			for (int c = cell, n = 0; c > 0 && n < 100; c = e.cell[c].ParentCell, n++)
				if (True(e.CellAux[c].flags & CELL_MARKED)) return true;
			return false;
		}

		/// <summary>Line lies in a marked cell or ends a row that holds one: the lines a copy of a selection of cells takes.</summary>
		internal bool CopiedLine(int line)
		{
			return InMarkedCell(line) || (IsRowEnd(line) && RowCells(e.cell[e.text[line].cid].row).Exists(MarkedCell));
		}

		/// <summary>Widens the range a copy of a selection of cells takes to its marked cells whole: from the first one's start, up to the last one's cell mark at least.</summary>
		internal void CopiedRange(ref int begRow, ref int begCol, ref int endRow, ref int endCol)
		{
			List<int> cells = MarkedCells();
			int first, last;
			CellLines(cells[0], out begRow, out last);
			begCol = 0;
			CellLines(cells[cells.Count - 1], out first, out last);
			if (last < endRow) return;
			endRow = last;
			endCol = e.text[last].len;
		}

		/// <summary>The first and last line of a cell; false when no line holds it.</summary>
		internal bool CellLines(int cell, out int first, out int last)
		{
			first = last = -1;
			for (int l = 0; l < e.TotalLines; l++)
			{
				if (InCell(l, cell))
				{
					if (first < 0) first = l;
					last = l;
				}
				else if (first >= 0) break;
			}
			return first >= 0;
		}

		/// <summary>The first line of a row and the line of its end mark.</summary>
		internal bool RowLines(int row, out int first, out int last)
		{
			int end;
			first = last = -1;
			List<int> cells = RowCells(row);
			if (cells.Count == 0 || !CellLines(cells[0], out first, out end) || !CellLines(cells[cells.Count - 1], out end, out last)) return false;
			if (last + 1 < e.TotalLines && IsRowEnd(last + 1) && e.cell[e.text[last + 1].cid].row == row) last++;
			return true;
		}

		/// <summary>The first and last line of the table holding row.</summary>
		internal bool TableLines(int row, out int first, out int last)
		{
			int a, b;
			first = last = -1;
			List<int> rows = TableRows(row);
			if (!RowLines(rows[0], out first, out a) || !RowLines(rows[rows.Count - 1], out b, out last)) return false;
			return true;
		}

		/// <summary>The row end mark names the row's last cell.</summary>
		internal void FixRowEnd(int row)
		{
			int first, last;
			if (RowLines(row, out first, out last) && IsRowEnd(last)) e.text[last].cid = LastCell(row);
		}
		#endregion

		#region Lines
		/// <summary>Puts count lines before line at, each one holding ch only, in cell cid with the formats given.</summary>
		internal void InsertMarkLines(int at, int count, char ch, int cid, int font, int pfmt)
		{
			MoveLineArrays(at, count, 'B');
			for (int l = at; l < at + count; l++) SetMarkLine(l, ch, cid, font, pfmt);
		}

		/// <summary>Makes line l hold ch only: a cell end or a row end.</summary>
		internal void SetMarkLine(int l, char ch, int cid, int font, int pfmt)
		{
			e.text[l].fmt = null;
			LineAlloc(l, 0, 1);
			e.text[l].txt[0] = ch;
			e.text[l].UniFmt = (ushort)font;
			e.text[l].cid = cid;
			e.text[l].pfmt = pfmt;
			e.text[l].flags = 4 | (ch == 18 ? 2 : 1);
			e.text[l].flags2 = 0;
			e.text[l].tabw = new tc.ClsTabw();
			e.text[l].tabw.type = ch == 18 ? 32 : 16;
		}

		/// <summary>The format of a cell paragraph made like the one of line l: marked as in a table.</summary>
		internal int CellPfmt(int l)
		{
			int pfmt = l >= 0 && l < e.TotalLines ? e.text[l].pfmt : 0;
			return True(e.PfmtId[pfmt].pflags & 2) ? pfmt : SetParaParam(pfmt, PP_PFLAGS, e.PfmtId[pfmt].pflags | 2);
		}

		/// <summary>
		/// Deletes count lines from line at and frees the cells and rows no line holds any more (the
		/// tables that were inside deleted cells); a row end naming a freed cell is left to FixRowEnd.
		/// </summary>
		internal void DeleteLines(int at, int count)
		{
			HashSet<int> gone = new HashSet<int>();
			for (int l = at; l < at + count && l < e.TotalLines; l++)
				for (int c = e.text[l].cid, n = 0; c > 0 && n < 100; c = e.cell[c].ParentCell, n++) gone.Add(c);
			for (int l = at; l < at + count && l < e.TotalLines; l++) init.FreeLine(l);
			MoveLineArrays(at, count, 'D');
			for (int l = 0; l < e.TotalLines && gone.Count > 0; l++)
				for (int c = OwnerCell(l), n = 0; c > 0 && n < 100; c = e.cell[c].ParentCell, n++) gone.Remove(c);
			foreach (int c in gone)
			{
				if (!e.cell[c].InUse) continue;
				int row = e.cell[c].row;
				UnlinkCell(c);
				if (row > 0 && e.TableRow[row].InUse && e.TableRow[row].FirstCell <= 0) UnlinkRow(row);
			}
			if (e.TotalLines == 0)
			{
				e.TotalLines = 1;
				InitLine(0);
			}
		}

		/// <summary>Puts the cursor at the start (or before the cell mark at the end) of a cell; nothing stays selected.</summary>
		internal bool PosCell(int cell, bool atEnd)
		{
			int first, last;
			if (cell <= 0 || !CellLines(cell, out first, out last)) return false;
			e.CurLine = atEnd ? last : first;
			e.CurCol = atEnd ? Math.Max(e.text[last].len - 1, 0) : 0;
			e.HilightType = HI_NONE;
			return true;
		}

		/// <summary>Rewraps the lines first to last and has the window painted again.</summary>
		internal void Reformat(int first, int last, bool repaint)
		{
			if (e.TotalLines <= 0) return;
			first = Math.Max(Math.Min(first, e.TotalLines - 1), 0);
			WordWrap(first, Math.Max(last - first + 1, 1));
			if (e.CurLine >= e.TotalLines) e.CurLine = e.TotalLines - 1;
			if (e.CurCol > e.text[e.CurLine].len) e.CurCol = e.text[e.CurLine].len;
			Repaint(repaint);
		}

		internal void Repaint(bool repaint)
		{
			e.PaintFlag = 4;
			if (repaint && e.IsHandleCreated && e.TerArg.open) e.Invalidate();
		}
		#endregion
	}
}
