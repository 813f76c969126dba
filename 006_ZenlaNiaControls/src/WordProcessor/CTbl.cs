using System;
using System.Collections.Generic;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// The control's table calls. A cell or row id of 0 or less names the cell (or its row) at the
	/// cursor; the select arguments are SEL_CELLS, SEL_COLS and SEL_ROWS; widths are in twips.
	/// Table, row and column numbers count from 1.
	/// </summary>
	internal partial class CTbl : COp
	{
		internal CTbl(WordProcessorControl Tern) : base(Tern) { }

		/// <summary>The types of TerGetCellParam/TerSetCellParam, in the order of TerGetCellInfo's values first.</summary>
		internal const int CP_ROW = 1, CP_PREV_CELL = 2, CP_NEXT_CELL = 3, CP_WIDTH = 4, CP_BORDER = 5, CP_SHADING = 6, CP_ROW_SPAN = 7,
			CP_COL_SPAN = 8, CP_FLAGS = 9, CP_BACK_COLOR = 10, CP_MARGIN = 11, CP_TEXT_ANGLE = 12, CP_LEVEL = 13, CP_PARENT_CELL = 14,
			CP_BORDER_TOP = 15, CP_BORDER_BOT = 16, CP_BORDER_LEFT = 17, CP_BORDER_RIGHT = 18, CP_PAD_TOP = 19, CP_PAD_BOT = 20;
		/// <summary>The types of TerGetRowParam/TerSetRowParam, in the order of TerGetRowInfo's values first.</summary>
		internal const int RP_HEIGHT = 1, RP_MIN_HEIGHT = 2, RP_FIX_WIDTH = 3, RP_PREV_ROW = 4, RP_NEXT_ROW = 5, RP_INDENT = 6, RP_FLAGS = 7,
			RP_BORDER = 8, RP_CUR_WIDTH = 9, RP_CELL_MARGIN = 10, RP_CELL_SPACING = 11, RP_ID = 12, RP_FIRST_CELL = 13;
		/// <summary>Cell flag: the cell continues the one above it (\clvmrg).</summary>
		internal const int CELL_VMERGE = 32;

		#region Ids
		private int Cell(int id)
		{
			if (id <= 0) return CurCell();
			return id < e.TotalCells && e.cell[id].InUse ? id : 0;
		}

		private int Row(int id)
		{
			if (id <= 0) return CurCell() > 0 ? e.cell[CurCell()].row : 0;
			return id < e.TotalTableRows && e.TableRow[id].InUse ? id : 0;
		}

		/// <summary>The cell of row whose span holds x (twips from the row start), 0 past its ends.</summary>
		internal int CellAtX(int row, int x)
		{
			int edge = 0;
			foreach (int cell in RowCells(row))
			{
				edge += e.cell[cell].width;
				if (x < edge) return cell;
			}
			return 0;
		}
		#endregion

		#region Creating, deleting, marking
		internal bool TerCreateTable2(int row, int col, bool autoWidth, bool refresh) { return CreateTable(row, col, autoWidth, refresh); }
		internal bool TerDeleteCells(int select, bool repaint) { return DeleteCells(select, repaint); }
		internal bool TerDeleteCellText(int select, bool repaint) { return DeleteCellText(select, repaint); }
		internal bool TerMarkCells(int select) { return MarkCells(select); }

		/// <summary>
		/// A new cell, with no text yet, after PrevCell in its row, or the first cell of a new row
		/// (NewRow, or no PrevCell) that follows PrevCell's row. RowAlign 1 centres the row and 2
		/// puts it right; RowPos is its indent. Border widths of 0 leave a side without a border.
		/// </summary>
		internal int TerCreateCellId(bool newRow, int prevCell, int rowAlign, int rowPos, int rowMinHeight, int cellWidth, int shading, int leftWidth, int rightWidth, int topWidth, int botWidth, int rowSpan, int colSpan, int cellFlags)
		{
			prevCell = prevCell > 0 ? Cell(prevCell) : 0;
			int row;
			if (newRow || prevCell == 0)
			{
				row = NewRow(prevCell > 0 ? e.cell[prevCell].row : 0);
				if (prevCell > 0) LinkRow(row, e.cell[prevCell].row, e.TableRow[e.cell[prevCell].row].NextRow);
				ResetUintFlag(ref e.TableRow[row].flags, 3);
				e.TableRow[row].flags |= rowAlign & 3;
				e.TableRow[row].indent = rowPos;
				e.TableRow[row].MinHeight = rowMinHeight;
			}
			else row = e.cell[prevCell].row;
			int cell = NewCell(row, 0, cellWidth);
			if (prevCell > 0)
			{
				e.cell[cell].level = e.cell[prevCell].level;
				e.cell[cell].ParentCell = e.cell[prevCell].ParentCell;
			}
			e.cell[cell].shading = shading;
			SetBorders(cell, topWidth, botWidth, leftWidth, rightWidth, null);
			e.cell[cell].RowSpan = Math.Max(rowSpan, 1);
			e.cell[cell].ColSpan = Math.Max(colSpan, 1);
			e.cell[cell].flags = cellFlags;
			if (row == (prevCell > 0 ? e.cell[prevCell].row : -1)) LinkCell(cell, row, prevCell, e.cell[prevCell].NextCell);
			else LinkCell(cell, row, -1, -1);
			return cell;
		}

		/// <summary>Fixes the row ends of the cursor's table and wraps and paints it again.</summary>
		internal bool TerReformatTable(bool repaint)
		{
			int cell = CurCell(), first, last;
			if (cell <= 0) return false;
			foreach (int row in TableRows(e.cell[cell].row)) FixRowEnd(row);
			if (!TableLines(e.cell[cell].row, out first, out last)) return false;
			Reformat(first, last, repaint);
			return true;
		}
		#endregion

		#region Position and selection
		internal int TerGetTableLevel(int lineNo) { return TableLevel(lineNo); }

		/// <summary>The cell at table level (1 the outermost table) that holds line lineNo; 0 when there is none.</summary>
		internal int TerGetLevelCell(int level, int lineNo)
		{
			if (lineNo < 0 || lineNo >= e.TotalLines) return 0;
			return LevelCellOf(e.text[lineNo].cid, level);
		}

		/// <summary>The first rows of the tables inside cell parentCell (0: outside tables), in the order of the text.</summary>
		internal List<int> Tables(int parentCell)
		{
			List<int> firsts = new List<int>();
			int level = parentCell > 0 ? e.cell[parentCell].level + 2 : 1, lastRow = 0;
			for (int l = 0; l < e.TotalLines; l++)
			{
				int cell = LevelCellOf(e.text[l].cid, level);
				if (cell <= 0 || e.cell[cell].ParentCell != parentCell || e.cell[cell].row == lastRow) continue;
				lastRow = e.cell[cell].row;
				int first = TableRows(lastRow)[0];
				if (!firsts.Contains(first)) firsts.Add(first);
			}
			return firsts;
		}

		internal bool TerGetTablePos(out int pTableNo, out int pRowNo, out int pColNo) { return TerGetTablePos2(out pTableNo, out pRowNo, out pColNo, 0); }

		/// <summary>Where the cursor is in the tables inside parentCell (0: outside tables): table, row and column numbers.</summary>
		internal bool TerGetTablePos2(out int pTableNo, out int pRowNo, out int pColNo, int parentCell)
		{
			pTableNo = pRowNo = pColNo = 0;
			int cell = LevelCellOf(CurCell(), parentCell > 0 ? e.cell[parentCell].level + 2 : 1);
			if (cell <= 0 || e.cell[cell].ParentCell != parentCell) return false;
			List<int> rows = TableRows(e.cell[cell].row);
			pTableNo = Tables(parentCell).IndexOf(rows[0]) + 1;
			pRowNo = rows.IndexOf(e.cell[cell].row) + 1;
			pColNo = RowCells(e.cell[cell].row).IndexOf(cell) + 1;
			return true;
		}

		internal bool TerPosTable(int tableNo, int rowNo, int colNo, int pos, bool repaint) { return TerPosTable4(0, tableNo, rowNo, colNo, pos, 0, repaint); }
		internal bool TerPosTable2(int tableNo, int rowNo, int colNo, int pos, int parentCell, bool repaint) { return TerPosTable4(0, tableNo, rowNo, colNo, pos, parentCell, repaint); }
		internal bool TerPosTable3(int tableId, int rowNo, int colNo, int pos, bool repaint) { return TerPosTable4(tableId, 0, rowNo, colNo, pos, 0, repaint); }

		/// <summary>
		/// Puts the cursor in a cell: of the table whose id is tableId, or else of table number
		/// tableNo inside parentCell. pos 0 puts it at the start of the cell's text, else at its end.
		/// </summary>
		internal bool TerPosTable4(int tableId, int tableNo, int rowNo, int colNo, int pos, int parentCell, bool repaint)
		{
			int first = 0;
			if (tableId > 0)
			{
				for (int r = 1; r < e.TotalTableRows && first == 0; r++)
					if (e.TableRow[r].InUse && e.TableRow[r].id == tableId) first = TableRows(r)[0];
			}
			else
			{
				List<int> tables = Tables(parentCell);
				if (tableNo >= 1 && tableNo <= tables.Count) first = tables[tableNo - 1];
			}
			if (first <= 0) return false;
			List<int> rows = TableRows(first);
			if (rowNo < 1 || rowNo > rows.Count) return false;
			List<int> cells = RowCells(rows[rowNo - 1]);
			if (colNo < 1 || colNo > cells.Count || !PosCell(cells[colNo - 1], pos != 0)) return false;
			Repaint(repaint);
			return true;
		}

		/// <summary>Gives every row of the table holding row the id (a table id, \sstrid).</summary>
		internal bool TerSetTableId(int row, int id)
		{
			row = Row(row);
			if (row <= 0) return false;
			foreach (int r in TableRows(row)) e.TableRow[r].id = id;
			return true;
		}

		internal int TerGetTableId(int row)
		{
			row = Row(row);
			return row > 0 ? e.TableRow[row].id : 0;
		}

		/// <summary>Puts the cursor on the line after the cursor's table (the outermost one with outerMost), adding a paragraph when the table ends the text.</summary>
		internal bool TerPosAfterTable(bool outerMost, bool repaint)
		{
			int cell = outerMost ? LevelCellOf(CurCell(), 1) : CurCell(), first, last;
			if (cell <= 0 || !TableLines(e.cell[cell].row, out first, out last)) return false;
			if (last + 1 >= e.TotalLines)
			{
				MoveLineArrays(last, 1, 'A');
				int pfmt = e.text[last].pfmt;
				e.text[last + 1].pfmt = SetParaParam(pfmt, PP_PFLAGS, e.PfmtId[pfmt].pflags & ~2);
				e.text[last + 1].cid = e.cell[cell].ParentCell;
				e.io.InsertChars(last + 1, 0, "\n", GetCurCfmt(last, 0));
				WordWrap(last + 1, 1);
			}
			e.CurLine = last + 1;
			e.CurCol = 0;
			e.HilightType = HI_NONE;
			Repaint(repaint);
			return true;
		}

		/// <summary>The selection covers more than one cell of a table.</summary>
		internal bool TerIsTableSelected()
		{
			return e.HilightType != HI_NONE && MarkCells(SEL_CELLS) && MarkedCells().Count > 1;
		}

		internal bool TerSelectRow(bool repaint)
		{
			int cell = CurCell(), first, last;
			return cell > 0 && RowLines(e.cell[cell].row, out first, out last) && SelectLines(first, last, repaint);
		}

		/// <summary>Selects the table at level (1 the outermost) holding the cursor; level 0 the innermost.</summary>
		internal bool TerSelectTable(int level, bool repaint)
		{
			int cell = level > 0 ? LevelCellOf(CurCell(), level) : CurCell(), first, last;
			return cell > 0 && TableLines(e.cell[cell].row, out first, out last) && SelectLines(first, last, repaint);
		}
		#endregion

		#region Cells
		internal bool TerGetCellInfo(int cellId, out int row, out int prevCell, out int nextCell, out int width, out int border, out int shading, out int rowSpan, out int colSpan, out int cellFlags)
		{
			int cell = Cell(cellId);
			row = prevCell = nextCell = width = border = shading = rowSpan = colSpan = cellFlags = 0;
			if (cell <= 0) return false;
			row = e.cell[cell].row;
			prevCell = e.cell[cell].PrevCell;
			nextCell = e.cell[cell].NextCell;
			width = e.cell[cell].width;
			border = e.cell[cell].border;
			shading = e.cell[cell].shading;
			rowSpan = e.cell[cell].RowSpan;
			colSpan = e.cell[cell].ColSpan;
			cellFlags = e.cell[cell].flags;
			return true;
		}

		/// <summary>The cell's background colour (white when it has none) and its margin (left padding).</summary>
		internal bool TerGetCellInfo2(int cellId, out Color backColor, out int margin)
		{
			int cell = Cell(cellId);
			backColor = tc.CLR_WHITE;
			margin = 0;
			if (cell <= 0) return false;
			if (True(e.cell[cell].flags & CELL_COLOR)) backColor = e.cell[cell].BackColor;
			margin = CellPadX(cell, true);
			return true;
		}

		internal bool TerSetCellInfo(int cellId, Color backColor, int margin) { return TerSetCellInfo2(cellId, backColor, margin, -1); }

		/// <summary>Sets a cell's background colour and its left and right margin; a parentCell of 0 or more makes it a cell of a table inside that cell (0: outside tables).</summary>
		internal bool TerSetCellInfo2(int cellId, Color backColor, int margin, int parentCell)
		{
			int cell = Cell(cellId);
			if (cell <= 0 || (parentCell > 0 && Cell(parentCell) <= 0) || parentCell == cell) return false;
			SetBackColor(cell, backColor);
			e.cell[cell].LeftPad = e.cell[cell].RightPad = margin;
			if (parentCell >= 0)
			{
				e.cell[cell].ParentCell = parentCell;
				e.cell[cell].level = parentCell > 0 ? e.cell[parentCell].level + 1 : 0;
			}
			return true;
		}

		private void SetBackColor(int cell, Color color)
		{
			e.cell[cell].BackColor = color;
			if (color == tc.CLR_AUTO) ResetUintFlag(ref e.cell[cell].flags, CELL_COLOR);
			else e.cell[cell].flags |= CELL_COLOR;
		}

		internal bool TerGetCellParam(int type, int cellId, out int val)
		{
			int cell = Cell(cellId);
			val = 0;
			if (cell <= 0) return false;
			tc.StrCell c = e.cell[cell];
			switch (type)
			{
				case CP_ROW: val = c.row; break;
				case CP_PREV_CELL: val = c.PrevCell; break;
				case CP_NEXT_CELL: val = c.NextCell; break;
				case CP_WIDTH: val = c.width; break;
				case CP_BORDER: val = c.border; break;
				case CP_SHADING: val = c.shading; break;
				case CP_ROW_SPAN: val = c.RowSpan; break;
				case CP_COL_SPAN: val = c.ColSpan; break;
				case CP_FLAGS: val = c.flags; break;
				case CP_BACK_COLOR: val = ToColorRef(c.BackColor); break;
				case CP_MARGIN: val = CellPadX(cell, true); break;
				case CP_TEXT_ANGLE: val = c.TextAngle; break;
				case CP_LEVEL: val = c.level; break;
				case CP_PARENT_CELL: val = c.ParentCell; break;
				case CP_BORDER_TOP: case CP_BORDER_BOT: case CP_BORDER_LEFT: case CP_BORDER_RIGHT:
					val = c.BorderWidth == null ? 0 : c.BorderWidth[type - CP_BORDER_TOP]; break;
				case CP_PAD_TOP: val = c.TopPad; break;
				case CP_PAD_BOT: val = c.BotPad; break;
				default: return false;
			}
			return true;
		}

		/// <summary>The value TerGetCellParam gives, -1 when it fails.</summary>
		internal int TerGetCellParam2(int type, int cellId)
		{
			int val;
			return TerGetCellParam(type, cellId, out val) ? val : -1;
		}

		/// <summary>Sets a value of the cells select names; the links, level and parent can't be set this way.</summary>
		internal bool TerSetCellParam(int select, int type, int val, bool repaint)
		{
			if (type < CP_WIDTH || type == CP_LEVEL || type == CP_PARENT_CELL || type > CP_PAD_BOT || !MarkCells(select)) return false;
			foreach (int cell in MarkedCells())
			{
				switch (type)
				{
					case CP_WIDTH: e.cell[cell].width = Math.Max(val, 0); break;
					case CP_BORDER: e.cell[cell].border = val & 15; break;
					case CP_SHADING: e.cell[cell].shading = val; break;
					case CP_ROW_SPAN: e.cell[cell].RowSpan = Math.Max(val, 1); break;
					case CP_COL_SPAN: e.cell[cell].ColSpan = Math.Max(val, 1); break;
					case CP_FLAGS: e.cell[cell].flags = val; break;
					case CP_BACK_COLOR: SetBackColor(cell, ToColor(val)); break;
					case CP_MARGIN: e.cell[cell].LeftPad = e.cell[cell].RightPad = val; break;
					case CP_TEXT_ANGLE: if (!RotateCell(cell, val)) return false; break;
					case CP_PAD_TOP: e.cell[cell].TopPad = val; break;
					case CP_PAD_BOT: e.cell[cell].BotPad = val; break;
					default: SetBorder(cell, type - CP_BORDER_TOP, val, null); break;
				}
			}
			ReformatMarked(repaint);
			return true;
		}

		private void ReformatMarked(bool repaint)
		{
			List<int> cells = MarkedCells();
			int first, last;
			if (cells.Count > 0 && TableLines(e.cell[cells[0]].row, out first, out last)) Reformat(first, last, repaint);
			else Repaint(repaint);
		}

		/// <summary>Turns the text of a cell by angle (0, 90 bottom to top, 270 top to bottom): the cell and the formats of its characters.</summary>
		private bool RotateCell(int cell, int angle)
		{
			if (angle != 0 && angle != 90 && angle != 270) return false;
			e.cell[cell].TextAngle = angle;
			for (int l = 0; l < e.TotalLines; l++)
			{
				if (e.text[l].cid != cell) continue;
				ushort[] fmt = OpenCfmt(l);
				for (int i = 0; i < e.text[l].len; i++)
				{
					if (True(e.TerFont[fmt[i]].style & FNT_PICT) || e.TerFont[fmt[i]].TextAngle == angle) continue;
					tc.StrFont want = e.TerFont[fmt[i]];
					want.TextAngle = angle;
					fmt[i] = (ushort)FindOrAddFont(MeasureGraphics(), ref want);
				}
				CloseCfmt(l);
			}
			return true;
		}

		internal bool TerCellRotateText(int select, int direction, bool repaint) { return TerSetCellParam(select, CP_TEXT_ANGLE, direction, repaint); }

		/// <summary>Sets the width of the cursor's column: of the cell of each row of its table that lies under the cursor's cell.</summary>
		internal bool TerSetTableColWidth(int width, bool repaint)
		{
			int cur = CurCell(), first, last;
			if (cur <= 0 || width <= 0) return false;
			int mid = CellX(cur) + e.cell[cur].width / 2;
			foreach (int row in TableRows(e.cell[cur].row))
			{
				int cell = CellAtX(row, mid);
				if (cell > 0) e.cell[cell].width = width;
			}
			if (TableLines(e.cell[cur].row, out first, out last)) Reformat(first, last, repaint);
			return true;
		}
		#endregion

		#region Borders
		/// <summary>Sets side (0 top, 1 bottom, 2 left, 3 right) of a cell: a width below 0 leaves the width, a null colour the colour.</summary>
		private void SetBorder(int cell, int side, int width, Color? color)
		{
			if (e.cell[cell].BorderWidth == null) e.cell[cell].BorderWidth = new int[4];
			if (e.cell[cell].BorderColor == null) e.cell[cell].BorderColor = AutoColors();
			if (width >= 0)
			{
				e.cell[cell].BorderWidth[side] = width;
				if (width > 0) e.cell[cell].border |= 1 << side;
				else ResetUintFlag(ref e.cell[cell].border, 1 << side);
			}
			if (color.HasValue) e.cell[cell].BorderColor[side] = color.Value;
		}

		private void SetBorders(int cell, int top, int bot, int left, int right, Color? color)
		{
			SetBorder(cell, 0, top, color);
			SetBorder(cell, 1, bot, color);
			SetBorder(cell, 2, left, color);
			SetBorder(cell, 3, right, color);
		}

		/// <summary>Sets the border widths of the cells select names; with outline only the outer sides of their block.</summary>
		internal bool TerCellBorder2(int select, int topWidth, int botWidth, int leftWidth, int rightWidth, bool outline, bool repaint)
		{
			if (!MarkCells(select)) return false;
			List<int> cells = MarkedCells();
			int topRow = e.cell[cells[0]].row, botRow = e.cell[cells[cells.Count - 1]].row;
			foreach (int cell in cells)
			{
				int prev = e.cell[cell].PrevCell, next = e.cell[cell].NextCell;
				bool left = prev <= 0 || False(e.CellAux[prev].flags & CELL_MARKED);
				bool right = next <= 0 || False(e.CellAux[next].flags & CELL_MARKED);
				SetBorder(cell, 0, !outline || e.cell[cell].row == topRow ? topWidth : -1, null);
				SetBorder(cell, 1, !outline || e.cell[cell].row == botRow ? botWidth : -1, null);
				SetBorder(cell, 2, !outline || left ? leftWidth : -1, null);
				SetBorder(cell, 3, !outline || right ? rightWidth : -1, null);
			}
			ReformatMarked(repaint);
			return true;
		}

		internal bool TerGetCellBorderWidth(int cellId, out int pLeft, out int pRight, out int pTop, out int pBot)
		{
			int cell = Cell(cellId);
			pLeft = pRight = pTop = pBot = 0;
			if (cell <= 0 || e.cell[cell].BorderWidth == null) return cell > 0;
			pTop = e.cell[cell].BorderWidth[0];
			pBot = e.cell[cell].BorderWidth[1];
			pLeft = e.cell[cell].BorderWidth[2];
			pRight = e.cell[cell].BorderWidth[3];
			return true;
		}

		internal bool TerGetCellBorderColor(int cellId, out Color pLeft, out Color pRight, out Color pTop, out Color pBot)
		{
			int cell = Cell(cellId);
			pLeft = pRight = pTop = pBot = tc.CLR_AUTO;
			if (cell <= 0 || e.cell[cell].BorderColor == null) return cell > 0;
			pTop = e.cell[cell].BorderColor[0];
			pBot = e.cell[cell].BorderColor[1];
			pLeft = e.cell[cell].BorderColor[2];
			pRight = e.cell[cell].BorderColor[3];
			return true;
		}

		internal bool TerSetCellBorderColor(int cellId, Color top, Color bot, Color left, Color right)
		{
			int cell = Cell(cellId);
			if (cell <= 0) return false;
			SetBorder(cell, 0, -1, top);
			SetBorder(cell, 1, -1, bot);
			SetBorder(cell, 2, -1, left);
			SetBorder(cell, 3, -1, right);
			Repaint(true);
			return true;
		}

		/// <summary>A colour given as HTML (#rrggbb or a name); null for none given.</summary>
		private Color? HtmlColor(string color)
		{
			if (color == null || color.Trim().Length == 0) return null;
			bool isColor;
			return e.xml.ExtractHtmlColor2(color, out isColor);
		}

		/// <summary>Sets the border colours (as HTML) of the cells select names; an empty colour leaves that side's.</summary>
		internal bool TerCellBorderColorHtml(int select, string topColor, string botColor, string leftColor, string rightColor, bool repaint)
		{
			if (!MarkCells(select)) return false;
			foreach (int cell in MarkedCells())
			{
				SetBorder(cell, 0, -1, HtmlColor(topColor));
				SetBorder(cell, 1, -1, HtmlColor(botColor));
				SetBorder(cell, 2, -1, HtmlColor(leftColor));
				SetBorder(cell, 3, -1, HtmlColor(rightColor));
			}
			Repaint(repaint);
			return true;
		}

		/// <summary>Sets the background colour (as HTML) of the cells select names; an empty colour takes it away.</summary>
		internal bool TerCellColorHtml(int select, string color, bool repaint)
		{
			if (!MarkCells(select)) return false;
			Color? back = HtmlColor(color);
			foreach (int cell in MarkedCells()) SetBackColor(cell, back ?? tc.CLR_AUTO);
			Repaint(repaint);
			return true;
		}

		internal bool TerTableOutlineBorder(int curCell, int width, Color color, bool repaint)
		{
			return TerTableOutlineBorder2(curCell, width, color, width, color, width, color, width, color, repaint);
		}

		internal bool TerTableOutlineBorderHtml(int curCell, int topWidth, string topColor, int botWidth, string botColor, int leftWidth, string leftColor, int rightWidth, string rightColor, bool repaint)
		{
			return TerTableOutlineBorder2(curCell, topWidth, HtmlColor(topColor) ?? tc.CLR_AUTO, botWidth, HtmlColor(botColor) ?? tc.CLR_AUTO,
				leftWidth, HtmlColor(leftColor) ?? tc.CLR_AUTO, rightWidth, HtmlColor(rightColor) ?? tc.CLR_AUTO, repaint);
		}

		/// <summary>A border around the table holding curCell: the rows' outer borders and the outer sides of its outer cells.</summary>
		internal bool TerTableOutlineBorder2(int curCell, int topWidth, Color topColor, int botWidth, Color botColor, int leftWidth, Color leftColor, int rightWidth, Color rightColor, bool repaint)
		{
			int cell = Cell(curCell);
			if (cell <= 0) return false;
			List<int> rows = TableRows(e.cell[cell].row);
			int[] widths = { topWidth, botWidth, leftWidth, rightWidth };
			Color[] colors = { topColor, botColor, leftColor, rightColor };
			for (int i = 0; i < rows.Count; i++)
			{
				int row = rows[i];
				List<int> cells = RowCells(row);
				if (e.TableRow[row].BorderWidth == null) e.TableRow[row].BorderWidth = new int[4];
				if (e.TableRow[row].BorderColor == null) e.TableRow[row].BorderColor = AutoColors();
				for (int side = 0; side < 4; side++)
				{
					if ((side == 0 && i > 0) || (side == 1 && i < rows.Count - 1)) continue;
					e.TableRow[row].BorderWidth[side] = widths[side];
					e.TableRow[row].BorderColor[side] = colors[side];
					if (widths[side] > 0) e.TableRow[row].border |= 1 << side;
					else ResetUintFlag(ref e.TableRow[row].border, 1 << side);
					if (side == 2 && cells.Count > 0) SetBorder(cells[0], side, widths[side], colors[side]);
					else if (side == 3 && cells.Count > 0) SetBorder(cells[cells.Count - 1], side, widths[side], colors[side]);
					else if (side < 2) foreach (int c in cells) SetBorder(c, side, widths[side], colors[side]);
				}
			}
			Repaint(repaint);
			return true;
		}

		/// <summary>The border width (twips, 0 for none) and colour the cells of new tables get.</summary>
		internal bool TerSetDefaultCellBorderWidth(int borderWidth, Color borderColor)
		{
			e.DefCellBorderWidth = Math.Max(borderWidth, 0);
			e.DefCellBorderColor = borderColor;
			return true;
		}
		#endregion

		#region Rows
		/// <summary>The height of a row in twips: its tallest cell, at least its minimum height.</summary>
		internal int RowHeight(int row)
		{
			int height = 0, first, last;
			foreach (int cell in RowCells(row))
			{
				if (!CellLines(cell, out first, out last)) continue;
				int h = 0;
				for (int l = first; l <= last; l++) h += e.text[l].height;
				height = Math.Max(height, ScrToTwipsY(h));
			}
			return Math.Max(height, e.TableRow[row].MinHeight);
		}

		internal int RowWidth(int row)
		{
			int width = 0;
			foreach (int cell in RowCells(row)) width += e.cell[cell].width;
			return width;
		}

		internal bool TerGetRowInfo(int rowId, out int height, out int minHeight, out int fixWidth, out int prevRow, out int nextRow, out int indent, out int flags, out int border, out int curWidth)
		{
			int row = Row(rowId);
			height = minHeight = fixWidth = prevRow = nextRow = indent = flags = border = curWidth = 0;
			if (row <= 0) return false;
			height = RowHeight(row);
			minHeight = e.TableRow[row].MinHeight;
			fixWidth = e.TableRow[row].FixWidth;
			prevRow = e.TableRow[row].PrevRow;
			nextRow = e.TableRow[row].NextRow;
			indent = e.TableRow[row].indent;
			flags = e.TableRow[row].flags;
			border = e.TableRow[row].border;
			curWidth = RowWidth(row);
			return true;
		}

		internal bool TerGetRowParam(int type, int rowId, out int val)
		{
			int row = Row(rowId);
			val = 0;
			if (row <= 0) return false;
			tc.StrTableRow r = e.TableRow[row];
			switch (type)
			{
				case RP_HEIGHT: val = RowHeight(row); break;
				case RP_MIN_HEIGHT: val = r.MinHeight; break;
				case RP_FIX_WIDTH: val = r.FixWidth; break;
				case RP_PREV_ROW: val = r.PrevRow; break;
				case RP_NEXT_ROW: val = r.NextRow; break;
				case RP_INDENT: val = r.indent; break;
				case RP_FLAGS: val = r.flags; break;
				case RP_BORDER: val = r.border; break;
				case RP_CUR_WIDTH: val = RowWidth(row); break;
				case RP_CELL_MARGIN: val = r.CellMargin; break;
				case RP_CELL_SPACING: val = r.CellSpacing; break;
				case RP_ID: val = r.id; break;
				case RP_FIRST_CELL: val = r.FirstCell; break;
				default: return false;
			}
			return true;
		}

		/// <summary>Sets a value of a row; the height, links and width it has can't be set this way.</summary>
		internal bool TerSetRowParam(int type, int rowId, int val)
		{
			int row = Row(rowId);
			if (row <= 0) return false;
			switch (type)
			{
				case RP_MIN_HEIGHT: e.TableRow[row].MinHeight = val; break;
				case RP_FIX_WIDTH: e.TableRow[row].FixWidth = val; break;
				case RP_INDENT: e.TableRow[row].indent = val; break;
				case RP_FLAGS: e.TableRow[row].flags = val; break;
				case RP_BORDER: e.TableRow[row].border = val & 15; break;
				case RP_CELL_MARGIN: e.TableRow[row].CellMargin = val; break;
				case RP_CELL_SPACING: e.TableRow[row].CellSpacing = val; break;
				case RP_ID: e.TableRow[row].id = val; break;
				default: return false;
			}
			Repaint(true);
			return true;
		}

		/// <summary>Sets and then clears flags of the row of curCell.</summary>
		internal bool TerSetRowFlags(int curCell, int setFlags, int resetFlags, bool refresh)
		{
			int cell = Cell(curCell);
			if (cell <= 0) return false;
			int row = e.cell[cell].row;
			e.TableRow[row].flags |= setFlags;
			ResetUintFlag(ref e.TableRow[row].flags, resetFlags);
			Repaint(refresh);
			return true;
		}

		/// <summary>Two rows differ in their cells (count, widths, borders) or in their indent and alignment.</summary>
		internal bool TerDifTableRows(int row1, int row2)
		{
			row1 = Row(row1);
			row2 = Row(row2);
			if (row1 <= 0 || row2 <= 0) return true;
			if (e.TableRow[row1].indent != e.TableRow[row2].indent || (e.TableRow[row1].flags & 3) != (e.TableRow[row2].flags & 3)) return true;
			List<int> cells1 = RowCells(row1), cells2 = RowCells(row2);
			if (cells1.Count != cells2.Count) return true;
			for (int i = 0; i < cells1.Count; i++)
			{
				tc.StrCell a = e.cell[cells1[i]], b = e.cell[cells2[i]];
				if (a.width != b.width || a.border != b.border) return true;
				for (int side = 0; side < 4; side++)
					if ((a.BorderWidth == null ? 0 : a.BorderWidth[side]) != (b.BorderWidth == null ? 0 : b.BorderWidth[side])) return true;
			}
			return false;
		}
		#endregion

		#region HTML tables
		/// <summary>The width a percentage of a table refers to: the window's text width in HTML mode, else the page's (or cell's).</summary>
		private int PctBaseTwips(int row)
		{
			int first, last, parent = e.TableRow[row].FirstCell > 0 ? e.cell[e.TableRow[row].FirstCell].ParentCell : 0;
			if (!RowLines(row, out first, out last)) first = 0;
			return e.HtmlMode && parent == 0 ? ScrToTwipsX(TerWrapWidth(first, -1)) : TextWidthTwips(first, parent);
		}

		/// <summary>Scales the cells of a row whose width is not fixed so that the row is target twips wide.</summary>
		internal void FitRow(int row, int target)
		{
			int fixedSum = 0, varSum = 0, varLast = 0;
			List<int> cells = RowCells(row);
			foreach (int cell in cells)
			{
				if (True(e.cell[cell].WidthFlag & 1)) fixedSum += e.cell[cell].width;
				else
				{
					varSum += e.cell[cell].width;
					varLast = cell;
				}
			}
			if (varSum <= 0 || target <= fixedSum) return;
			int left = target - fixedSum;
			foreach (int cell in cells)
			{
				if (True(e.cell[cell].WidthFlag & 1)) continue;
				int w = cell == varLast ? left : MulDiv(e.cell[cell].width, target - fixedSum, varSum);
				e.cell[cell].width = w;
				left -= w;
			}
		}

		/// <summary>Fits the rows whose width is a percentage to the width it refers to now (the window's in HTML mode).</summary>
		internal void AdjustHtmlTables()
		{
			for (int row = 1; row < e.TotalTableRows; row++)
				if (e.TableRow[row].InUse && True(e.TableRow[row].flags & ROW_WIDTH_PCT) && e.TableRow[row].PrefWidth > 0)
					FitRow(row, MulDiv(PctBaseTwips(row), e.TableRow[row].PrefWidth, 5000));
		}

		/// <summary>The width of the table holding cellId: twips, or a percentage when negative.</summary>
		internal bool TerSetHtmlTblWidth(int cellId, int width)
		{
			int cell = Cell(cellId);
			if (cell <= 0) return false;
			foreach (int row in TableRows(e.cell[cell].row))
			{
				ResetUintFlag(ref e.TableRow[row].flags, ROW_WIDTH_TWIPS | ROW_WIDTH_PCT | ROW_WIDTH_AUTO);
				if (width >= 0)
				{
					e.TableRow[row].PrefWidth = e.TableRow[row].FixWidth = width;
					e.TableRow[row].flags |= ROW_WIDTH_TWIPS;
					FitRow(row, width);
				}
				else
				{
					e.TableRow[row].PrefWidth = -width * 50;
					e.TableRow[row].flags |= ROW_WIDTH_PCT;
					FitRow(row, MulDiv(PctBaseTwips(row), -width, 100));
				}
			}
			Repaint(true);
			return true;
		}

		/// <summary>How the width of the cells select names was given: bit 1 fixed (it stays when the table is fitted).</summary>
		internal bool TerHtmlCellWidthFlag(int select, int flag, bool repaint)
		{
			if (!MarkCells(select)) return false;
			foreach (int cell in MarkedCells()) e.cell[cell].WidthFlag = flag;
			Repaint(repaint);
			return true;
		}

		/// <summary>Adds empty cells at the end of the rows of cellId's table that cover fewer than totalTableCols columns.</summary>
		internal bool TerEquateHtmlTable(int cellId, int totalTableCols)
		{
			int cell = Cell(cellId), first, last;
			if (cell <= 0) return false;
			foreach (int row in TableRows(e.cell[cell].row))
			{
				int cols = 0, lastCell = LastCell(row);
				foreach (int c in RowCells(row)) cols += Math.Max(e.cell[c].ColSpan, 1);
				for (; cols < totalTableCols && lastCell > 0 && CellLines(lastCell, out first, out last); cols++)
				{
					int added = NewCell(row, lastCell, e.cell[lastCell].width);
					e.cell[added].ColSpan = e.cell[added].RowSpan = 1;
					LinkCell(added, row, lastCell, -1);
					InsertMarkLines(last + 1, 1, e.CellChar, added, GetCurCfmt(last, e.text[last].len - 1), e.text[last].pfmt);
					FixRowEnd(row);
					lastCell = added;
				}
			}
			if (TableLines(e.cell[cell].row, out first, out last)) Reformat(first, last, true);
			return true;
		}

		internal bool TerSetHtmlColSpan(int firstRow)
		{
			int count;
			int[] widths;
			return TerSetHtmlColSpan2(firstRow, out count, out widths);
		}

		/// <summary>
		/// The columns of the grid the cell edges of the rows from firstRow to the table's end make
		/// (edges within 20 twips are one): their count and widths; each cell's ColSpan becomes the
		/// number of columns it covers.
		/// </summary>
		internal bool TerSetHtmlColSpan2(int firstRow, out int pColCount, out int[] pColWidths)
		{
			const int near = 20;
			pColCount = 0;
			pColWidths = new int[0];
			firstRow = Row(firstRow);
			if (firstRow <= 0) return false;
			List<int> rows = new List<int>();
			for (int r = firstRow; r > 0 && rows.Count < e.TotalTableRows; r = e.TableRow[r].NextRow) rows.Add(r);
			List<int> edges = new List<int>();
			int left = int.MaxValue;
			foreach (int row in rows)
			{
				int x = e.TableRow[row].indent;
				left = Math.Min(left, x);
				foreach (int cell in RowCells(row))
				{
					x += e.cell[cell].width;
					if (!edges.Exists(edge => Math.Abs(edge - x) <= near)) edges.Add(x);
				}
			}
			edges.Sort();
			foreach (int row in rows)
			{
				int x = e.TableRow[row].indent;
				foreach (int cell in RowCells(row))
				{
					int x0 = x;
					x += e.cell[cell].width;
					e.cell[cell].ColSpan = Math.Max(edges.FindAll(edge => edge > x0 + near && edge <= x + near).Count, 1);
				}
			}
			pColCount = edges.Count;
			pColWidths = new int[edges.Count];
			for (int i = 0; i < edges.Count; i++) pColWidths[i] = edges[i] - (i == 0 ? left : edges[i - 1]);
			return true;
		}

		internal bool TerRecreateColSpan(int cellId)
		{
			int cell = Cell(cellId);
			return cell > 0 && TerSetHtmlColSpan(TableRows(e.cell[cell].row)[0]);
		}

		/// <summary>
		/// Makes cellId continue the cell above it (an HTML row span): it takes that cell's colours and
		/// side borders, no top border, and its bottom border only as the span's last cell; the
		/// span's first cell counts the row.
		/// </summary>
		internal bool TerSetSpannedCellProp(int cellId, bool isLastCell)
		{
			int cell = Cell(cellId);
			if (cell <= 0) return false;
			int x = CellX(cell) + e.cell[cell].width / 2, rows = 1, origin = cell;
			do
			{
				int prevRow = e.TableRow[e.cell[origin].row].PrevRow;
				origin = prevRow > 0 ? CellAtX(prevRow, x) : 0;
				rows++;
			}
			while (origin > 0 && True(e.cell[origin].flags & CELL_VMERGE));
			if (origin <= 0) return false;
			e.cell[origin].RowSpan = Math.Max(e.cell[origin].RowSpan, rows);
			tc.StrCell o = e.cell[origin];
			e.cell[cell].flags = (e.cell[cell].flags & ~CELL_COLOR) | (o.flags & CELL_COLOR) | CELL_VMERGE;
			e.cell[cell].BackColor = o.BackColor;
			e.cell[cell].shading = o.shading;
			e.cell[cell].TextAngle = o.TextAngle;
			for (int side = 0; side < 4; side++)
			{
				bool keep = side >= 2 || (side == 1 && isLastCell);
				SetBorder(cell, side, keep && o.BorderWidth != null ? o.BorderWidth[side] : 0, o.BorderColor != null ? o.BorderColor[side] : tc.CLR_AUTO);
			}
			return true;
		}

		/// <summary>The height of cellId's row is at least height twips.</summary>
		internal bool TerSetHtmlCellHeight(int cellId, int height)
		{
			int cell = Cell(cellId);
			if (cell <= 0) return false;
			int row = e.cell[cell].row;
			e.TableRow[row].MinHeight = Math.Max(e.TableRow[row].MinHeight, height);
			return true;
		}

		internal bool TerSetHtmlCellPadding(int cellId, int spaceTop, int spaceBot)
		{
			int cell = Cell(cellId);
			if (cell <= 0) return false;
			e.cell[cell].TopPad = spaceTop;
			e.cell[cell].BotPad = spaceBot;
			return true;
		}

		internal bool TerSetHtmlCellPaddingH(int cellId, int spaceLeft, int spaceRight)
		{
			int cell = Cell(cellId);
			if (cell <= 0) return false;
			e.cell[cell].LeftPad = spaceLeft;
			e.cell[cell].RightPad = spaceRight;
			return true;
		}

		/// <summary>The space between the cells of cellId's row, in twips.</summary>
		internal int CellSpacing(int cellId)
		{
			int cell = Cell(cellId);
			return cell > 0 ? e.TableRow[e.cell[cell].row].CellSpacing : 0;
		}

		/// <summary>The space between the cells of cellId's table, in twips.</summary>
		internal bool TerSetHtmlTblCellSpacing(int cellId, int spacing)
		{
			int cell = Cell(cellId);
			if (cell <= 0) return false;
			foreach (int row in TableRows(e.cell[cell].row)) e.TableRow[row].CellSpacing = spacing;
			return true;
		}
		#endregion
	}
}
