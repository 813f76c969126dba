using System;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// The line table (e.text[]): allocation, insertion and deletion of lines and of characters in a
	/// line, the per-character format arrays, positions as row/column or as an absolute offset, and
	/// what a line holds. A line ends a paragraph with e.ParaChar and a cell with e.CellChar; both
	/// count as one character of the text.
	/// </summary>
	internal partial class COp
	{
		/// <summary>Makes room for count lines in the line table; false past the largest table the engine keeps.</summary>
		internal bool CheckLineLimit(int count)
		{
			if (count < 0 || count > 10000000) return false;
			if (e.text == null || e.text.Length < count + 1)
				e.text = ReAlloc(e.text, Math.Max(count + 1, (e.text == null ? 0 : e.text.Length) * 3 / 2 + 16));
			return true;
		}

		internal void FarMove(char[] source, char[] dest, int len)
		{
			Array.Copy(source, dest, len);
		}

		/// <summary>Makes line l an empty line with the default formats.</summary>
		internal void InitLine(int l)
		{
			CheckLineLimit(l + 1);
			e.text[l] = default(tc.StrLine);
			e.text[l].txt = new char[0];
		}

		/// <summary>
		/// Gives line l room for NewLen characters and sets its length; the first min(OldLen, NewLen)
		/// characters (and their formats) are kept.
		/// </summary>
		internal void LineAlloc(int l, int OldLen, int NewLen)
		{
			CheckLineLimit(l + 1);
			if (NewLen < 0) NewLen = 0;
			char[] txt = e.text[l].txt;
			if (txt == null || txt.Length < NewLen) txt = ReAlloc(txt, NewLen);
			e.text[l].txt = txt;
			if (e.text[l].fmt != null)
			{
				ushort[] fmt = e.text[l].fmt;
				if (fmt.Length < NewLen)
				{
					fmt = ReAlloc(fmt, NewLen);
					ushort last = OldLen > 0 && OldLen <= e.text[l].fmt.Length ? e.text[l].fmt[OldLen - 1] : e.text[l].UniFmt;
					for (int i = Math.Max(OldLen, 0); i < NewLen; i++) fmt[i] = last;
				}
				e.text[l].fmt = fmt;
			}
			e.text[l].len = NewLen;
		}

		/// <summary>
		/// Inserts count empty lines before line l ('B') or after it ('A'), or deletes count lines from
		/// line l on ('D'). New lines take the paragraph, cell and frame of the line they are put beside.
		/// </summary>
		internal void MoveLineArrays(int l, int count, char mode)
		{
			if (count <= 0) return;
			if (mode == 'D')
			{
				if (l < 0 || l >= e.TotalLines) return;
				if (l + count > e.TotalLines) count = e.TotalLines - l;
				Array.Copy(e.text, l + count, e.text, l, e.TotalLines - l - count);
				e.TotalLines -= count;
				for (int i = e.TotalLines; i < e.TotalLines + count; i++) e.text[i] = default(tc.StrLine);
				if (e.CurLine >= e.TotalLines) e.CurLine = Math.Max(e.TotalLines - 1, 0);
				return;
			}
			int at = mode == 'A' ? l + 1 : l;
			if (at < 0) at = 0;
			if (at > e.TotalLines) at = e.TotalLines;
			CheckLineLimit(e.TotalLines + count);
			Array.Copy(e.text, at, e.text, at + count, e.TotalLines - at);
			int model = at < e.TotalLines ? at + count : at - 1;
			e.TotalLines += count;
			for (int i = at; i < at + count; i++)
			{
				InitLine(i);
				if (model >= 0 && model < e.TotalLines)
				{
					e.text[i].pfmt = e.text[model].pfmt;
					e.text[i].cid = e.text[model].cid;
					e.text[i].fid = e.text[model].fid;
					e.text[i].UniFmt = e.text[model].UniFmt;
				}
			}
		}

		/// <summary>
		/// Opens count characters before column col of a line ('B') or after it ('A'), or deletes count
		/// characters from col on ('D'). Opened characters are spaces in the format of the character
		/// beside them.
		/// </summary>
		internal void MoveLineData(int line, int col, int count, char mode)
		{
			if (line < 0 || line >= e.TotalLines || count <= 0) return;
			int len = e.text[line].len;
			if (mode == 'D')
			{
				if (col < 0 || col >= len) return;
				if (col + count > len) count = len - col;
				Array.Copy(e.text[line].txt, col + count, e.text[line].txt, col, len - col - count);
				if (e.text[line].fmt != null) Array.Copy(e.text[line].fmt, col + count, e.text[line].fmt, col, len - col - count);
				e.text[line].len = len - count;
				ShiftTags(line, col + count, -count);
				return;
			}
			if (mode == 'A') col++;
			if (col < 0) col = 0;
			if (col > len) col = len;
			LineAlloc(line, len, len + count);
			char[] txt = e.text[line].txt;
			Array.Copy(txt, col, txt, col + count, len - col);
			for (int i = col; i < col + count; i++) txt[i] = ' ';
			ShiftTags(line, col, count);
			ushort[] fmt = e.text[line].fmt;
			if (fmt != null)
			{
				Array.Copy(fmt, col, fmt, col + count, len - col);
				ushort near = col > 0 ? fmt[col - 1] : (len > 0 ? fmt[col + count] : e.text[line].UniFmt);
				for (int i = col; i < col + count; i++) fmt[i] = near;
			}
		}

		/// <summary>The tags of a line at or after column from move by delta columns (back no further than from plus delta).</summary>
		private void ShiftTags(int line, int from, int delta)
		{
			tc.ClsTabw tabw = e.text[line].tabw;
			if (tabw == null || tabw.tags == null) return;
			for (int i = 0; i < tabw.tags.Count; i++)
			{
				tc.StrTag tag = tabw.tags[i];
				if (tag.col < from) continue;
				tag.col = Math.Max(tag.col + delta, from + Math.Min(delta, 0));
				tabw.tags[i] = tag;
			}
		}

		/// <summary>The per-character format ids of line l, made from its single format if it has none.</summary>
		internal ushort[] OpenCfmt(int l)
		{
			if (e.text[l].fmt == null)
			{
				int len = e.text[l].len;
				ushort[] fmt = new ushort[Math.Max(len, e.text[l].txt == null ? 0 : e.text[l].txt.Length)];
				for (int i = 0; i < fmt.Length; i++) fmt[i] = e.text[l].UniFmt;
				e.text[l].fmt = fmt;
			}
			return e.text[l].fmt;
		}

		/// <summary>Drops the per-character formats of line l when all its characters share one.</summary>
		internal void CloseCfmt(int l)
		{
			ushort[] fmt = e.text[l].fmt;
			if (fmt == null) return;
			int len = e.text[l].len;
			if (len == 0)
			{
				e.text[l].fmt = null;
				return;
			}
			for (int i = 1; i < len; i++) if (fmt[i] != fmt[0]) return;
			// A row beside a frame keeps its formats: the paint leaves the frame's gap (tabw 1024) only run by run.
			if (e.text[l].tabw != null && (e.text[l].tabw.type & 1024) != 0) return;
			e.text[l].UniFmt = fmt[0];
			e.text[l].fmt = null;
		}

		/// <summary>The format id of the character at col of line l (the last one past the end).</summary>
		internal int GetCurCfmt(int l, int col)
		{
			if (l < 0 || l >= e.TotalLines) return 0;
			if (e.text[l].fmt == null) return e.text[l].UniFmt;
			int len = e.text[l].len;
			if (len == 0) return e.text[l].UniFmt;
			if (col >= len) col = len - 1;
			if (col < 0) col = 0;
			return e.text[l].fmt[col];
		}

		/// <summary>
		/// What line l holds, by the InfoFlags bits: 1 a tab, 2 a section break, 4 a page break, 8 a
		/// column break, 16 a cell end, 32 a row end, 64 a table cell, 128 a justified paragraph,
		/// 1024 a line placed beside a frame, 2048 a frame space, 4096 a page number, 8192 space before
		/// a frame, 16384 a dynamic field. True when any of the asked bits holds.
		/// </summary>
		internal bool LineInfo(int l, int type)
		{
			if (l < 0 || l >= e.TotalLines) return false;
			int len = e.text[l].len;
			char[] txt = e.text[l].txt;
			char last = len > 0 ? txt[len - 1] : '\0';
			int info = 0;
			if (len > 0)
			{
				if (last == 20) info |= 2;
				if (last == 12) info |= 4;
				if (last == 22) info |= 8;
				if (last == e.CellChar) info |= 16;
				if (last == 18) info |= 32;
			}
			if ((type & 1) != 0 && Array.IndexOf(txt, '\t', 0, len) >= 0) info |= 1;
			if (e.text[l].cid > 0) info |= 64;
			if ((e.PfmtId[e.text[l].pfmt].flags & 2048) != 0) info |= 128;
			tc.ClsTabw tabw = e.text[l].tabw;
			if (tabw != null)
			{
				if ((tabw.type & 1024) != 0) info |= 1024 | 2048;
				if ((tabw.type & 0x4000) != 0) info |= 4096;
			}
			if ((type & 16384) != 0)
				for (int i = 0; i < len; i++)
				{
					int font = GetCurCfmt(l, i);
					if (IsDynField(e.TerFont[font].FieldId)) { info |= 16384; break; }
				}
			return (info & type) != 0;
		}

		/// <summary>Fields whose text the engine works out while painting (page numbers, page references, dates, user fields).</summary>
		internal bool IsDynField(int FieldId)
		{
			return FieldId == 1 || FieldId == 5 || FieldId == 8 || FieldId == 10 || FieldId == 16 || FieldId == 17 || FieldId == 18;
		}

		/// <summary>The absolute character offset of (row, col); a col of -1 means row is already absolute.</summary>
		internal int RowColToAbs(int row, int col)
		{
			if (col == -1) return row;
			int abs = 0;
			if (row > e.TotalLines) row = e.TotalLines;
			for (int i = 0; i < row; i++) abs += e.text[i].len;
			return abs + col;
		}

		/// <summary>The first line of the paragraph that line l is in.</summary>
		internal int ParaFirstLine(int l)
		{
			while (l > 0 && (e.text[l - 1].flags & 3) == 0) l--;
			return l;
		}

		/// <summary>The last line of the paragraph that line l is in.</summary>
		internal int ParaLastLine(int l)
		{
			while (l < e.TotalLines - 1 && (e.text[l].flags & 3) == 0) l++;
			return l;
		}

		/// <summary>
		/// The selection from its first character to the one after its last (whole lines for a line selection; of a
		/// selection of table cells in page mode, the cells shown selected whole, as a copy takes them; the normal view
		/// shows only the selected lines of those cells, and of a selection that crosses cells, its lines in cells whole);
		/// false when nothing is selected.
		/// </summary>
		internal bool SelectionRange(out int begRow, out int begCol, out int endRow, out int endCol)
		{
			begRow = e.HilightBegRow;
			begCol = e.HilightBegCol;
			endRow = e.HilightEndRow;
			endCol = e.HilightEndCol;
			if (e.HilightType == HI_NONE) return false;
			if (begRow > endRow || (begRow == endRow && begCol > endCol))
			{
				SwapInts(ref begRow, ref endRow);
				SwapInts(ref begCol, ref endCol);
			}
			if (e.HilightType == 1)
			{
				begCol = 0;
				endCol = e.text[endRow].len;
			}
			if (e.TerArg.PageMode && e.tbl.TerIsTableSelected()) e.tbl.CopiedRange(ref begRow, ref begCol, ref endRow, ref endCol);
			else if (!e.TerArg.PageMode && e.draw.TableHilighted())
			{
				// The normal view draws the lines in cells of a selection that crosses cells whole.
				if (EndLineLeftOut(begRow, endRow, endCol)) endCol = e.text[--endRow].len;
				if (e.text[begRow].cid > 0) begCol = 0;
				if (e.text[endRow].cid > 0) endCol = e.text[endRow].len;
			}
			return true;
		}

		/// <summary>The row and column of an absolute offset; past the end gives the end of the last line.</summary>
		internal void AbsToRowCol(int abs, out int row, out int col)
		{
			if (abs < 0) abs = 0;
			for (row = 0; row < e.TotalLines; row++)
			{
				int len = e.text[row].len;
				if (abs < len) { col = abs; return; }
				abs -= len;
			}
			row = Math.Max(e.TotalLines - 1, 0);
			col = e.TotalLines > 0 ? e.text[row].len : 0;
		}

		/// <summary>The section of line l: the number of section breaks before it.</summary>
		internal int GetSection(int l)
		{
			int sect = 0;
			if (l >= e.TotalLines) l = e.TotalLines - 1;
			for (int i = 0; i < l; i++)
			{
				int len = e.text[i].len;
				if (len > 0 && e.text[i].txt[len - 1] == 20) sect++;
			}
			if (sect >= e.TotalSects) sect = e.TotalSects - 1;
			return sect < 0 ? 0 : sect;
		}

		/// <summary>The characters that mark the start of a header or footer.</summary>
		internal bool IsHdrFtrChar(char ch)
		{
			return ch == 17 || ch == 16 || ch == 7 || ch == 8 || ch == 2 || ch == 3 || ch == 25 || ch == 26;
		}
	}
}
