using System;
using System.Collections.Generic;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Table editing: the cells a selection covers, creating a table, inserting rows and columns,
	/// deleting, merging and splitting cells, selecting rows, columns and tables, and moving between
	/// cells. The select arguments name cells as TerDeleteCells does: 1 the cells, 2 their columns,
	/// 3 their rows.
	/// </summary>
	internal partial class CTbl : COp
	{
		internal const int SEL_CELLS = 1, SEL_COLS = 2, SEL_ROWS = 3;

		#region Cells of the selection
		/// <summary>
		/// The rectangle of one table that the selection covers: the rows from the row of its first
		/// cell to the row of its last and the span from the left to the right edge of those two
		/// cells (twips from the row start). Without a selection, or one not inside a table, the cell
		/// at the cursor. False outside tables.
		/// </summary>
		internal bool SelRect(out List<int> rows, out int x1, out int x2)
		{
			rows = null;
			x1 = x2 = 0;
			int c1 = CurCell(), c2 = c1;
			if (e.HilightType != HI_NONE)
			{
				int br, er;
				SelectionLines(out br, out er);
				int s1 = br >= 0 && br < e.TotalLines ? e.text[br].cid : 0, s2 = er >= 0 && er < e.TotalLines ? e.text[er].cid : 0;
				int a, b;
				if (CommonTableCells(s1, s2, out a, out b))
				{
					c1 = a;
					c2 = b;
				}
			}
			if (c1 <= 0) return false;
			List<int> table = TableRows(e.cell[c1].row);
			int i1 = table.IndexOf(e.cell[c1].row), i2 = table.IndexOf(e.cell[c2].row);
			if (i1 < 0 || i2 < 0) return false;
			rows = table.GetRange(Math.Min(i1, i2), Math.Abs(i2 - i1) + 1);
			int l1 = CellX(c1), l2 = CellX(c2);
			x1 = Math.Min(l1, l2);
			x2 = Math.Max(l1 + e.cell[c1].width, l2 + e.cell[c2].width);
			return true;
		}

		/// <summary>Marks the cells that select names (SEL_CELLS, SEL_COLS, SEL_ROWS) and no others; false when none is.</summary>
		internal bool MarkCells(int select)
		{
			for (int i = 1; i < e.TotalCells; i++) ResetUintFlag(ref e.CellAux[i].flags, CELL_MARKED);
			List<int> rows;
			int x1, x2, count = 0;
			if (select < SEL_CELLS || select > SEL_ROWS || !SelRect(out rows, out x1, out x2)) return false;
			if (select == SEL_COLS) rows = TableRows(rows[0]);
			foreach (int row in rows)
			{
				int x = 0;
				foreach (int cell in RowCells(row))
				{
					int mid = x + e.cell[cell].width / 2, left = x;
					x += e.cell[cell].width;
					// A column takes in each row also the cell that holds its middle: one wider than the column, as a merged cell or one above a split cell.
					bool holds = select == SEL_COLS && left <= (x1 + x2) / 2 && (x1 + x2) / 2 < x;
					if (select != SEL_ROWS && (mid < x1 || mid >= x2) && !holds) continue;
					e.CellAux[cell].flags |= CELL_MARKED;
					count++;
				}
			}
			return count > 0;
		}

		/// <summary>The marked cells in the order of the text.</summary>
		internal List<int> MarkedCells()
		{
			List<int> cells = new List<int>();
			for (int l = 0; l < e.TotalLines; l++)
			{
				int cell = e.text[l].cid;
				if (cell > 0 && cell < e.TotalCells && True(e.CellAux[cell].flags & CELL_MARKED) && !cells.Contains(cell)) cells.Add(cell);
			}
			return cells;
		}
		#endregion

		#region Creating and inserting
		/// <summary>The width the text of line l has, in twips: its cell's less its padding, else the page's less its margins.</summary>
		internal int TextWidthTwips(int l)
		{
			return TextWidthTwips(l, l >= 0 && l < e.TotalLines ? OwnerCell(l) : 0);
		}

		/// <summary>The width of the text in cell parent (0 for none), on line l, in twips.</summary>
		internal int TextWidthTwips(int l, int parent)
		{
			if (parent > 0)
				return Math.Max(e.cell[parent].width - 2 * e.TableRow[e.cell[parent].row].CellMargin, 0);
			int sect = GetSection(l);
			float inches = PageWidthInches(sect) - e.TerSect[sect].LeftMargin - e.TerSect[sect].RightMargin;
			int twips = (int)InchesToTwips(inches);
			return twips > 0 ? twips : ScrToTwipsX(TerWrapWidth(l, -1));
		}

		/// <summary>
		/// Puts a table of rows by cols empty cells before the paragraph at the cursor (splitting it
		/// at the cursor), inside the cell at the cursor when there is one. The cells share the
		/// width of the text; autoWidth marks the rows to fit their contents (\trautofit1). The
		/// cursor goes to the first cell.
		/// </summary>
		internal bool CreateTable(int rows, int cols, bool autoWidth, bool repaint)
		{
			if (rows <= 0 || cols <= 0 || e.TerArg.ReadOnly || e.TotalLines <= 0) return false;
			e.HilightType = HI_NONE;
			if (e.CurLine >= e.TotalLines) e.CurLine = e.TotalLines - 1;
			if (IsRowEnd(e.CurLine)) return false;
			e.ud.TerSaveUndo(e.CurLine, e.CurCol, e.CurLine, e.CurCol, 'I');
			if (e.CurCol > 0 || (e.CurLine > 0 && False(e.text[e.CurLine - 1].flags & 3)))
			{
				int abs = RowColToAbs(e.CurLine, e.CurCol);
				e.io.InsertChars(e.CurLine, e.CurCol, "\n", GetCurCfmt(e.CurLine, e.CurCol - 1));
				WordWrap(e.CurLine, 1);
				AbsToRowCol(abs + 1, out e.CurLine, out e.CurCol);
			}
			int at = e.CurLine;
			int parent = OwnerCell(at);
			int width = Math.Max(TextWidthTwips(at) / cols, 1);
			int font = GetCurCfmt(at, 0), pfmt = CellPfmt(at);
			InsertMarkLines(at, rows * (cols + 1), e.CellChar, 0, font, pfmt);
			int l = at, prevRow = -1, first = 0;
			for (int r = 0; r < rows; r++)
			{
				int row = NewRow(0);
				if (autoWidth) e.TableRow[row].flags |= ROW_AUTOFIT;
				LinkRow(row, prevRow, -1);
				prevRow = row;
				int prev = -1;
				for (int c = 0; c < cols; c++)
				{
					int cell = NewCell(row, 0, width);
					e.cell[cell].ParentCell = parent;
					e.cell[cell].level = parent > 0 ? e.cell[parent].level + 1 : 0;
					if (e.DefCellBorderWidth > 0) SetBorders(cell, e.DefCellBorderWidth, e.DefCellBorderWidth, e.DefCellBorderWidth, e.DefCellBorderWidth, e.DefCellBorderColor);
					LinkCell(cell, row, prev, -1);
					prev = cell;
					if (first == 0) first = cell;
					e.text[l++].cid = cell;
				}
				SetMarkLine(l++, (char)18, prev, font, pfmt);
			}
			PosCell(first, false);
			e.TerArg.modified++;
			Reformat(at, l - 1, repaint);
			return true;
		}

		/// <summary>A row like the cursor's, with empty cells, above or below it; the cursor goes to its cell in the new row.</summary>
		internal bool InsertRow(bool above, bool repaint)
		{
			int cur = CurCell(), first, last, a, b;
			if (cur <= 0 || e.TerArg.ReadOnly) return false;
			int row = e.cell[cur].row;
			if (!RowLines(row, out first, out last)) return false;
			e.ud.TerSaveUndo(first, 0, last, 0, 'I');
			List<int> cells = RowCells(row);
			int[] fonts = new int[cells.Count], pfmts = new int[cells.Count];
			for (int i = 0; i < cells.Count; i++)
			{
				CellLines(cells[i], out a, out b);
				fonts[i] = GetCurCfmt(a, 0);
				pfmts[i] = e.text[b].pfmt;
			}
			int endFont = GetCurCfmt(last, 0), endPfmt = e.text[last].pfmt;
			int at = above ? first : last + 1;
			int newRow = NewRow(row);
			if (above) LinkRow(newRow, e.TableRow[row].PrevRow, row);
			else LinkRow(newRow, row, e.TableRow[row].NextRow);
			MoveLineArrays(at, cells.Count + 1, 'B');
			int prev = -1, target = 0;
			for (int i = 0; i < cells.Count; i++)
			{
				int cell = NewCell(newRow, cells[i], e.cell[cells[i]].width);
				e.cell[cell].RowSpan = 1;
				LinkCell(cell, newRow, prev, -1);
				prev = cell;
				SetMarkLine(at + i, e.CellChar, cell, fonts[i], pfmts[i]);
				if (cells[i] == cur) target = cell;
			}
			SetMarkLine(at + cells.Count, (char)18, prev, endFont, endPfmt);
			PosCell(target, false);
			e.TerArg.modified++;
			Reformat(at, at + cells.Count, repaint);
			return true;
		}

		/// <summary>
		/// An empty column as wide as the cursor's cell, left or right of it: a cell in each row of
		/// the table (allRows) or in the cursor's row only. The cursor goes to the new cell of its row.
		/// </summary>
		internal bool InsertCol(bool left, bool allRows, bool repaint)
		{
			int cur = CurCell(), a, b;
			if (cur <= 0 || e.TerArg.ReadOnly) return false;
			e.ud.TerSaveUndo(e.CurLine, e.CurCol, e.CurLine, e.CurCol, 'I');
			int x = CellX(cur) + (left ? 0 : e.cell[cur].width), width = e.cell[cur].width;
			List<int> rows = allRows ? TableRows(e.cell[cur].row) : new List<int> { e.cell[cur].row };
			int target = 0;
			foreach (int row in rows)
			{
				List<int> cells = RowCells(row);
				if (cells.Count == 0) continue;
				// The neighbour is the cell that holds the edge x; past the row's ends, its first or last cell.
				int nb = left ? cells[cells.Count - 1] : cells[0], edge = 0;
				bool after = left;
				foreach (int cell in cells)
				{
					int w = e.cell[cell].width;
					if (left && edge + w > x) { nb = cell; after = false; break; }
					if (!left && edge < x) { nb = cell; after = true; }
					edge += w;
				}
				if (!CellLines(nb, out a, out b)) continue;
				int cellId = NewCell(row, nb, width);
				e.cell[cellId].RowSpan = e.cell[cellId].ColSpan = 1;
				if (after) LinkCell(cellId, row, nb, e.cell[nb].NextCell);
				else LinkCell(cellId, row, e.cell[nb].PrevCell, nb);
				InsertMarkLines(after ? b + 1 : a, 1, e.CellChar, cellId, GetCurCfmt(a, 0), e.text[b].pfmt);
				FixRowEnd(row);
				if (row == e.cell[cur].row) target = cellId;
			}
			PosCell(target, false);
			e.TerArg.modified++;
			int first, last;
			if (TableLines(e.cell[cur].row, out first, out last)) Reformat(first, last, repaint);
			return true;
		}
		#endregion

		#region Deleting, merging, splitting
		/// <summary>Deletes the cells select names, whole rows for SEL_ROWS; a row left with no cell goes too.</summary>
		internal bool DeleteCells(int select, bool repaint)
		{
			if (e.TerArg.ReadOnly || !MarkCells(select)) return false;
			e.ud.TerSaveUndo(e.CurLine, e.CurCol, e.CurLine, e.CurCol, 'D');
			int at = int.MaxValue, a, b;
			foreach (int cell in MarkedCells())
			{
				if (!e.cell[cell].InUse) continue;
				int row = e.cell[cell].row;
				bool wholeRow = select == SEL_ROWS || RowCells(row).Count == 1;
				if (!(wholeRow ? RowLines(row, out a, out b) : CellLines(cell, out a, out b))) continue;
				at = Math.Min(at, a);
				DeleteLines(a, b - a + 1);
				if (e.TableRow[row].InUse) FixRowEnd(row);
			}
			if (at == int.MaxValue) return false;
			at = Math.Min(at, e.TotalLines - 1);
			if (IsRowEnd(at) && at > 0) at--;
			e.CurLine = at;
			e.CurCol = 0;
			e.HilightType = HI_NONE;
			if (e.BeginLine >= e.TotalLines) e.BeginLine = e.TotalLines - 1;
			e.TerArg.modified++;
			Repaint(repaint);
			return true;
		}

		/// <summary>Empties the cells select names; the cells stay.</summary>
		internal bool DeleteCellText(int select, bool repaint)
		{
			if (e.TerArg.ReadOnly || !MarkCells(select)) return false;
			int a, b, firstCell = 0;
			foreach (int cell in MarkedCells())
			{
				if (!CellLines(cell, out a, out b)) continue;
				if (firstCell == 0) firstCell = cell;
				if (b > a) DeleteLines(a, b - a);
				int len = e.text[a].len;
				if (len > 1) MoveLineData(a, 0, len - 1, 'D');
				CloseCfmt(a);
				e.text[a].cid = cell;
			}
			PosCell(firstCell, false);
			e.TerArg.modified++;
			Repaint(repaint);
			return true;
		}

		private void RemoveLine(int l)
		{
			init.FreeLine(l);
			MoveLineArrays(l, 1, 'D');
		}

		/// <summary>Joins the selected cells of each row into the first of them: their widths add up, their texts follow each other.</summary>
		internal bool MergeCells(bool repaint)
		{
			if (e.TerArg.ReadOnly || !MarkCells(SEL_CELLS)) return false;
			List<int> marked = MarkedCells();
			int firstKeep = 0, ka, kb, ma, mb;
			List<int> rows = new List<int>();
			foreach (int cell in marked) if (!rows.Contains(e.cell[cell].row)) rows.Add(e.cell[cell].row);
			foreach (int row in rows)
			{
				List<int> cells = RowCells(row).FindAll(c => marked.Contains(c));
				if (cells.Count < 2) continue;
				if (firstKeep == 0) e.ud.TerSaveUndo(e.CurLine, e.CurCol, e.CurLine, e.CurCol, 'D');
				int keep = cells[0];
				if (firstKeep == 0) firstKeep = keep;
				for (int i = 1; i < cells.Count; i++)
				{
					int m = cells[i];
					if (!CellLines(keep, out ka, out kb) || !CellLines(m, out ma, out mb)) continue;
					e.cell[keep].width += e.cell[m].width;
					e.cell[keep].ColSpan = Math.Max(e.cell[keep].ColSpan, 1) + Math.Max(e.cell[m].ColSpan, 1);
					if (ma == mb && e.text[ma].len == 1) RemoveLine(ma);
					else
					{
						// An empty cell gives way; else its cell mark becomes a paragraph mark.
						if (ka == kb && e.text[ka].len == 1)
						{
							RemoveLine(ka);
							ma--;
							mb--;
						}
						else
						{
							e.text[kb].txt[e.text[kb].len - 1] = e.ParaChar;
							if (e.text[kb].tabw != null) ResetUintFlag(ref e.text[kb].tabw.type, 16);
						}
						for (int l = ma; l <= mb; l++) if (e.text[l].cid == m) e.text[l].cid = keep;
						for (int c = 1; c < e.TotalCells; c++) if (e.cell[c].ParentCell == m) e.cell[c].ParentCell = keep;
					}
					UnlinkCell(m);
				}
				FixRowEnd(row);
			}
			if (firstKeep == 0) return false;
			PosCell(firstKeep, false);
			e.TerArg.modified++;
			int first, last;
			if (TableLines(e.cell[firstKeep].row, out first, out last)) Reformat(first, last, repaint);
			return true;
		}

		/// <summary>Splits each selected cell (or the cursor's) into two of half its width; the new one, right of it, is empty.</summary>
		internal bool SplitCells(bool repaint)
		{
			if (e.TerArg.ReadOnly || !MarkCells(SEL_CELLS)) return false;
			e.ud.TerSaveUndo(e.CurLine, e.CurCol, e.CurLine, e.CurCol, 'I');
			int a, b, row = 0;
			foreach (int cell in MarkedCells())
			{
				if (!CellLines(cell, out a, out b)) continue;
				row = e.cell[cell].row;
				int half = e.cell[cell].width / 2;
				e.cell[cell].width -= half;
				int span = Math.Max(e.cell[cell].ColSpan, 1);
				int cellId = NewCell(row, cell, half);
				e.cell[cellId].ColSpan = Math.Max(span / 2, 1);
				e.cell[cell].ColSpan = Math.Max(span - span / 2, 1);
				LinkCell(cellId, row, cell, e.cell[cell].NextCell);
				InsertMarkLines(b + 1, 1, e.CellChar, cellId, GetCurCfmt(b, e.text[b].len - 1), e.text[b].pfmt);
				FixRowEnd(row);
			}
			if (row == 0) return false;
			e.TerArg.modified++;
			int first, last;
			if (TableLines(row, out first, out last)) Reformat(first, last, repaint);
			return true;
		}
		#endregion

		#region Selecting and moving
		/// <summary>Selects from the start of line a to the end of line b; the cursor goes to the start.</summary>
		internal bool SelectLines(int a, int b, bool repaint)
		{
			if (a < 0 || b < a) return false;
			e.HilightType = 2;
			e.HilightBegRow = a;
			e.HilightBegCol = 0;
			e.HilightEndRow = b;
			e.HilightEndCol = e.text[b].len;
			e.CurLine = a;
			e.CurCol = 0;
			Repaint(repaint);
			return true;
		}

		/// <summary>Selects the column of the cursor's cell: from its top cell to its bottom one, which holds the column's cells alone (LineSelected).</summary>
		internal bool SelectCol(bool repaint)
		{
			int cur = CurCell(), a, b, end, top = 0, bottom = 0;
			if (cur <= 0) return false;
			int mid = CellX(cur) + e.cell[cur].width / 2;
			foreach (int row in TableRows(e.cell[cur].row))
			{
				int cell = CellAtX(row, mid);
				if (cell <= 0) continue;
				if (top == 0) top = cell;
				bottom = cell;
			}
			if (!CellLines(top, out a, out end) || !CellLines(bottom, out end, out b)) return false;
			return SelectLines(a, b, repaint);
		}

		/// <summary>
		/// Drags a column selection to the column of line mouseLine: the selection runs from the top
		/// cell of the leftmost to the bottom cell of the rightmost of the column it started in and the
		/// mouse's column, in the table of the selection's start; backward when the mouse's column is
		/// to the left, so its start stays in the column it started in.
		/// </summary>
		internal bool HilightTableCol(int mouseLine, bool repaint)
		{
			if (e.HilightType == HI_NONE || mouseLine < 0 || mouseLine >= e.TotalLines || e.HilightBegRow >= e.TotalLines) return false;
			int c1, c2, a, b;
			if (!CommonTableCells(e.text[e.HilightBegRow].cid, e.text[mouseLine].cid, out c1, out c2)) return false;
			List<int> rows = TableRows(e.cell[c1].row);
			int x1 = CellX(c1) + e.cell[c1].width / 2, x2 = CellX(c2) + e.cell[c2].width / 2;
			int top = CellAtX(rows[0], Math.Min(x1, x2)), bottom = CellAtX(rows[rows.Count - 1], Math.Max(x1, x2));
			if (!CellLines(top, out a, out b) || !CellLines(bottom, out int end2, out b)) return false;
			bool left = x2 < x1;
			e.HilightType = 2;
			e.HilightBegRow = left ? b : a;
			e.HilightBegCol = left ? e.text[b].len : 0;
			e.HilightEndRow = e.CurLine = left ? a : b;
			e.HilightEndCol = left ? 0 : e.text[b].len;
			e.CurCol = left ? 0 : Math.Max(e.text[b].len - 1, 0);
			Repaint(repaint);
			return true;
		}

		/// <summary>The cells that hold cells s1 and s2 at the deepest table level whose table holds both; false when there is none.</summary>
		private bool CommonTableCells(int s1, int s2, out int a, out int b)
		{
			for (int level = s1 > 0 ? e.cell[s1].level + 1 : 0; level > 0; level--)
			{
				a = LevelCellOf(s1, level);
				b = LevelCellOf(s2, level);
				if (a > 0 && b > 0 && TableRows(e.cell[a].row).Contains(e.cell[b].row)) return true;
			}
			a = b = 0;
			return false;
		}

		/// <summary>Moves the cursor to the start of the next cell (the first of the next row after a row's last), or of the previous one.</summary>
		internal bool MoveToCell(bool next)
		{
			int cur = CurCell();
			if (cur <= 0) return false;
			int row = e.cell[cur].row, target;
			if (next)
			{
				target = e.cell[cur].NextCell;
				if (target <= 0 && e.TableRow[row].NextRow > 0) target = e.TableRow[e.TableRow[row].NextRow].FirstCell;
			}
			else
			{
				target = e.cell[cur].PrevCell;
				if (target <= 0 && e.TableRow[row].PrevRow > 0) target = LastCell(e.TableRow[row].PrevRow);
			}
			if (!PosCell(target, false)) return false;
			Repaint(true);
			return true;
		}
		#endregion
	}
}
