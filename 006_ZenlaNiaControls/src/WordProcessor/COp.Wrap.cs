using System;
using System.Collections.Generic;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Word wrap: the lines of a paragraph (the runs the reader stored, or the rows of an earlier wrap)
	/// are joined and split again into rows that fit the wrap width. Rows break after a space or a
	/// hyphen, or inside a word longer than the row; a line break (char 15) ends a row; a paragraph,
	/// cell or break mark ends the paragraph. Positions held as row and column (cursor, selection,
	/// first line on the screen) keep pointing at the same character.
	/// </summary>
	internal partial class COp
	{
		/// <summary>Wraps the paragraphs from the one holding line first on, until count rows after first are done.</summary>
		internal void WordWrap(int first, int count)
		{
			if (e.TotalLines <= 0)
			{
				e.TotalLines = 1;
				InitLine(0);
			}
			EndDocumentWithParaMark();
			if (first < 0) first = 0;
			if (first >= e.TotalLines) first = e.TotalLines - 1;
			int p = first;
			p = ParaFirstLine(p);
			long stop = (long)first + Math.Max(count, 1);
			while (p < e.TotalLines && p <= stop)
			{
				int q = p;
				q = ParaLastLine(q);
				int rows = WrapParagraph(p, q);
				stop += rows - (q - p + 1);
				p += rows;
			}
			e.WrapFlag = 0;
		}

		/// <summary>The last line of the document ends with a paragraph mark, so the cursor can stand after the last character.</summary>
		private void EndDocumentWithParaMark()
		{
			int last = e.TotalLines - 1;
			int len = e.text[last].len;
			if (len > 0)
			{
				char ch = e.text[last].txt[len - 1];
				if (EndFlags(ch) != 0) return;
			}
			int font = GetCurCfmt(last, len - 1);
			LineAlloc(last, len, len + 1);
			e.text[last].txt[len] = e.ParaChar;
			if (e.text[last].fmt != null) e.text[last].fmt[len] = (ushort)font;
			else if (len == 0) e.text[last].UniFmt = (ushort)font;
			e.text[last].flags |= 1;
		}

		/// <summary>Wraps the paragraph held by lines p to q; returns the number of rows it now takes.</summary>
		private int WrapParagraph(int p, int q)
		{
			// Join the lines.
			int total = 0;
			for (int l = p; l <= q; l++) total += e.text[l].len;
			char[] chars = new char[total];
			ushort[] fmts = new ushort[total];
			int flagsAll = 0, flags2All = 0, at = 0;
			for (int l = p; l <= q; l++)
			{
				int len = e.text[l].len;
				Array.Copy(e.text[l].txt, 0, chars, at, len);
				for (int i = 0; i < len; i++) fmts[at + i] = e.text[l].fmt == null ? e.text[l].UniFmt : e.text[l].fmt[i];
				at += len;
				flagsAll |= e.text[l].flags;
				flags2All |= e.text[l].flags2;
			}
			tc.StrLine last = e.text[q];
			int keepFlags = flagsAll & ~(1 | 2 | 4 | 2048);
			int keepFlags2 = flags2All & ~1;
			ushort emptyFmt = e.text[p].fmt == null ? e.text[p].UniFmt : (e.text[p].len > 0 ? e.text[p].fmt[0] : e.text[p].UniFmt);

			// Positions inside the paragraph, as offsets into the joined text.
			List<int[]> marks = TrackedPositions(p, q);
			List<KeyValuePair<int, tc.StrTag>> tags = TakeTags(p, q);

			// Split into rows.
			List<int> rowEnds = SplitRows(p, chars, fmts, total, last.pfmt);
			int rows = rowEnds.Count;
			int delta = rows - (q - p + 1);
			if (delta > 0) MoveLineArrays(q, delta, 'A');
			else if (delta < 0) MoveLineArrays(p + rows, -delta, 'D');
			ShiftRowsAfter(q, delta, marks);

			int start = 0;
			bool startsPara = true;
			for (int r = 0; r < rows; r++)
			{
				int l = p + r;
				int end = rowEnds[r];
				int len = end - start;
				e.text[l].txt = new char[len];
				Array.Copy(chars, start, e.text[l].txt, 0, len);
				e.text[l].len = len;
				if (len == 0)
				{
					e.text[l].fmt = null;
					e.text[l].UniFmt = emptyFmt;
				}
				else
				{
					ushort[] f = new ushort[len];
					Array.Copy(fmts, start, f, 0, len);
					e.text[l].fmt = f;
					CloseCfmt(l);
				}
				e.text[l].pfmt = last.pfmt;
				e.text[l].cid = last.cid;
				e.text[l].fid = last.fid;
				e.text[l].flags = keepFlags | (r == 0 || startsPara ? 4 : 0) | EndFlags(len > 0 ? chars[end - 1] : '\0');
				startsPara = (e.text[l].flags & 3) != 0;
				// flags2 32: a row with right-to-left text, drawn in segments of one direction.
				e.text[l].flags2 = (keepFlags2 & ~32) | (RtlRow(chars, start, end, last.pfmt) ? 32 : 0);
				e.text[l].tabw = r == rows - 1 ? last.tabw : null;
				int b, x;
				e.text[l].height = GetLineHeight(l, out b, out x);
				start = end;
			}
			RestorePositions(p, marks, rowEnds);
			PutTags(p, tags, rowEnds);
			return rows;
		}

		/// <summary>The line flags a row's last character gives: 1 a paragraph or cell end, 2 a break, 2048 a section break.</summary>
		private int EndFlags(char ch)
		{
			if (ch == e.ParaChar || ch == e.CellChar) return 1;
			if (ch == 20) return 2 | 2048;
			if (ch == 12 || ch == 22 || ch == 18 || IsHdrFtrChar(ch)) return 2;
			return 0;
		}

		/// <summary>The ends (exclusive offsets) of the rows the joined text of a paragraph is split into.</summary>
		private List<int> SplitRows(int line, char[] chars, ushort[] fmts, int total, int pfmt)
		{
			List<int> ends = new List<int>();
			int right = TerWrapWidth(line, -1) - e.PfmtId[pfmt].RightIndent;
			int i = 0;
			bool firstRow = true;
			do
			{
				int start = i;
				int x = Math.Max(e.PfmtId[pfmt].LeftIndent + (firstRow ? FirstRowIndent(pfmt) : 0), 0);
				int lastBreak = -1;
				while (i < total)
				{
					char ch = chars[i];
					if (ch == 15 || EndFlags(ch) != 0)
					{
						i++;
						break;
					}
					int w = CharWidthAt(ch, fmts[i], pfmt, x);
					if (e.TerArg.WordWrap && x + w > right && i > start && ch != ' ')
					{
						if (lastBreak >= start) i = lastBreak + 1;
						break;
					}
					x += w;
					if (ch == ' ' || ch == '-' || ch == 6 || ch == 28) lastBreak = i;
					i++;
				}
				ends.Add(i);
				firstRow = false;
			}
			while (i < total);
			return ends;
		}

		private int CharWidthAt(char ch, int font, int pfmt, int x)
		{
			if (ch == '\t')
			{
				int pos, pos2;
				byte flags;
				GetTabPos(pfmt, TabsOf(pfmt), x, out pos, out pos2, out flags, true);
				return Math.Max(pos - x, 1);
			}
			if (ch < ' ') return LwrCharWidth(font, true, ' ');
			return LwrCharWidth(font, true, ch);
		}

		/// <summary>The positions held as row and column, each as {which, offset-or-row, isInside}.</summary>
		private List<int[]> TrackedPositions(int p, int q)
		{
			List<int[]> marks = new List<int[]>();
			AddMark(marks, 0, e.CurLine, e.CurCol, p, q);
			AddMark(marks, 1, e.HilightBegRow, e.HilightBegCol, p, q);
			AddMark(marks, 2, e.HilightEndRow, e.HilightEndCol, p, q);
			AddMark(marks, 3, e.BeginLine, 0, p, q);
			return marks;
		}

		private void AddMark(List<int[]> marks, int which, int row, int col, int p, int q)
		{
			if (row < p || row > q)
			{
				marks.Add(new[] { which, row, 0 });
				return;
			}
			int offset = col;
			for (int l = p; l < row; l++) offset += e.text[l].len;
			marks.Add(new[] { which, offset, 1 });
		}

		private void ShiftRowsAfter(int q, int delta, List<int[]> marks)
		{
			foreach (int[] m in marks)
				if (m[2] == 0 && m[1] > q) m[1] += delta;
		}

		private void RestorePositions(int p, List<int[]> marks, List<int> rowEnds)
		{
			foreach (int[] m in marks)
			{
				int row = m[1], col = 0;
				if (m[2] == 1)
				{
					int start;
					row = p + RowOfOffset(rowEnds, m[1], out start);
					col = m[1] - start;
				}
				switch (m[0])
				{
					case 0: e.CurLine = row; if (m[2] == 1) e.CurCol = col; break;
					case 1: e.HilightBegRow = row; if (m[2] == 1) e.HilightBegCol = col; break;
					case 2: e.HilightEndRow = row; if (m[2] == 1) e.HilightEndCol = col; break;
					case 3: e.BeginLine = row; break;
				}
			}
		}

		/// <summary>The row (from 0) that holds offset of a paragraph whose rows end at the offsets rowEnds; start is the offset the row starts at.</summary>
		private static int RowOfOffset(List<int> rowEnds, int offset, out int start)
		{
			int r;
			for (r = 0, start = 0; r < rowEnds.Count - 1 && offset >= rowEnds[r]; r++) start = rowEnds[r];
			return r;
		}
	}
}
