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
			List<int[]> gaps = new List<int[]>();
			List<int> rowEnds = SplitRows(p, chars, fmts, total, last.pfmt, gaps);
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
				MarkFrameGap(l, gaps[r]);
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

		/// <summary>
		/// The ends (exclusive offsets) of the rows the joined text of a paragraph is split into. A row beside
		/// a frame that the text goes round (FramesBeside) takes the room on the frame's free side(s); gaps gets
		/// each row's gap for the frame, as MarkFrameGap takes it, or null.
		/// </summary>
		private List<int> SplitRows(int line, char[] chars, ushort[] fmts, int total, int pfmt, List<int[]> gaps)
		{
			List<int> ends = new List<int>();
			int width = TerWrapWidth(line, -1), right = width - e.PfmtId[pfmt].RightIndent;
			List<int[]> frames = FramesBeside(line, fmts, total, width);
			int b, d, y = 0, height = frames == null ? 0 : GetTextHeight(chars, fmts, total, true, out b, out d);
			int i = 0;
			bool firstRow = true;
			do
			{
				int start = i;
				int indent = Math.Max(e.PfmtId[pfmt].LeftIndent + (firstRow ? FirstRowIndent(pfmt) : 0), 0);
				// A row that stood in another column than the row before it takes the width of that column.
				int r = line + ends.Count;
				if (!firstRow && r < e.TotalLines && LineColumn(r) != LineColumn(r - 1)) right = TerWrapWidth(r, -1) - e.PfmtId[pfmt].RightIndent;
				int[] room = RowRoom(frames, y, height + RowSpacing(pfmt, firstRow, height), indent, right);
				int x = room[0], lastBreak = -1, breakX = x, framePos = -1, frameGap = 0;
				while (i < total)
				{
					char ch = chars[i];
					if (ch == 15 || EndFlags(ch) != 0)
					{
						i++;
						break;
					}
					int w = ch == '\t' ? TabWidth(pfmt, x, chars, i, total, k => fmts[k]) : CharWidthAt(ch, fmts[i]);
					// A word that reaches a frame in the row's middle goes on beyond the frame.
					if (room[2] >= 0 && framePos < 0 && x + w > room[2] && ch != ' ')
					{
						i = framePos = lastBreak >= start ? lastBreak + 1 : start;
						frameGap = room[3] - (framePos > start ? breakX : room[0]);
						lastBreak = framePos - 1;
						x = room[3];
						continue;
					}
					if (e.TerArg.WordWrap && x + w > room[1] && i > start && ch != ' ')
					{
						if (lastBreak >= start) i = lastBreak + 1;
						break;
					}
					x += w;
					if (ch == ' ' || ch == '-' || ch == 6 || ch == 28)
					{
						lastBreak = i;
						breakX = x;
					}
					i++;
				}
				// A picture that floats from this row stands at the row's top: the row is split again beside it.
				if (AnchorFrames(frames, start, i, y))
				{
					i = start;
					continue;
				}
				ends.Add(i);
				// The gap {column, x, width, width on the row} before the text, in the row, or after the text.
				int after = room[2] >= 0 ? room[2] : room[1];
				gaps.Add(room[4] >= 0 ? new[] { 0, room[4], room[0] - room[4], room[0] - indent }
					: framePos >= 0 && framePos < i ? new[] { framePos - start, room[2], room[3] - room[2], frameGap }
					: after < right ? new[] { i - start, after, (room[2] >= 0 ? room[3] : right) - after, 0 } : null);
				if (frames != null)
				{
					int n = i - start, h = GetTextHeight(CopyArray(chars, start, n), CopyArray(fmts, start, n), n, true, out b, out d);
					y += h + RowSpacing(pfmt, firstRow, h);
				}
				firstRow = false;
			}
			while (i < total);
			return ends;
		}

		/// <summary>The space above a row of paragraph format pfmt and between it and the next row, for a row height high (GetLineSpacing2).</summary>
		private int RowSpacing(int pfmt, bool firstRow, int high)
		{
			int before, after, paraBefore, paraAfter;
			LineSpacing(pfmt, firstRow ? 4 : 0, high, out before, out after, out paraBefore, out paraAfter);
			return before + after;
		}

		/// <summary>
		/// Page mode: the frames that the text of the paragraph at line p goes round (not those it goes above
		/// and below, nor those it runs under), each as {left, right, top, bottom, at, frame}: left and right
		/// from the text's left (width wide) and top and bottom from the paragraph's top, in pixels, with the
		/// frame's distance from the text. A frame stands from the body line after its lines, a picture that
		/// floats in a frame from its line's top: the frames of the lines above on the page, then the pictures
		/// of the paragraph (fmts), whose row is not known yet (at is the picture's offset until it is, then -1).
		/// Null when there are none.
		/// </summary>
		private List<int[]> FramesBeside(int p, ushort[] fmts, int total, int width)
		{
			if (!e.TerArg.PageMode || !e.TerArg.WordWrap || !e.ContainsParaFrames || e.text[p].fid != 0 || e.text[p].cid != 0 || IsHdrFtrLine(p)) return null;
			List<int[]> frames = new List<int[]>();
			int above = 0, text = 0, limit = (int)(PageHeightInches(GetSection(p)) * e.ScrResY);
			for (int l = p - 1; l >= 0 && above < limit && e.text[l].cid == 0 && !IsHdrFtrLine(l) && !LineEndsInBreak(l); l--)
			{
				int fid = e.text[l].fid;
				if (fid != 0)
				{
					text += ScrLineHeight(l, true);
					if (l == 0 || e.text[l - 1].fid != fid)
					{
						AddFrameBeside(frames, fid, -above, text, -1, width);
						text = 0;
					}
					continue;
				}
				above += ScrLineHeight(l, true);
				for (int i = 0; i < e.text[l].len; i++) AddPictBeside(frames, GetCurCfmt(l, i), -above, -1, width);
			}
			for (int i = 0; i < total; i++) AddPictBeside(frames, fmts[i], 0, i, width);
			return frames.Count > 0 ? frames : null;
		}

		/// <summary>Adds the frame of the picture of format font when it floats, unless its frame is there (a text box's comes with its lines).</summary>
		private void AddPictBeside(List<int[]> frames, int font, int top, int at, int width)
		{
			if (FloatsInPage(font) && !frames.Exists(f => f[5] == e.TerFont[font].ParaFID)) AddFrameBeside(frames, e.TerFont[font].ParaFID, top, 0, at, width);
		}

		/// <summary>Adds frame fid, which stands from top with text of height text in it, to the frames text goes round (FramesBeside).</summary>
		private void AddFrameBeside(List<int[]> frames, int fid, int top, int text, int at, int width)
		{
			if (!e.frm.IsParaFrame(fid)) return;
			tc.StrParaFrame pf = e.ParaFrame[fid];
			if (fid == e.WmParaFID || pf.WrapType == 1 || pf.WrapType == 3 || (pf.flags & (32 | 64 | 8192)) != 0) return;
			frames.RemoveAll(f => f[5] == fid);
			int x = TwipsToScrX(pf.x), dx = TwipsToScrX(pf.DistFromText), dy = TwipsToScrY(pf.DistFromText);
			int height = TwipsToScrY(pf.height);
			if (text > 0 && (pf.flags & 67108864) == 0) height = Math.Max(height, text + 2 * TwipsToScrX(pf.margin));
			top += TwipsToScrY(pf.ParaY);
			frames.Add(new[] { x - dx, (pf.width > 0 ? x + TwipsToScrX(pf.width) : width) + dx, top - dy, top + height + dy, at, fid });
		}

		/// <summary>The frames of pictures at offsets start to end-1 (the row from y down) stand from y; true when there were any.</summary>
		private static bool AnchorFrames(List<int[]> frames, int start, int end, int y)
		{
			bool any = false;
			if (frames != null)
				foreach (int[] f in frames)
					if (f[4] >= start && f[4] < end)
					{
						f[2] += y;
						f[3] += y;
						f[4] = -1;
						any = true;
					}
			return any;
		}

		/// <summary>
		/// The room of a row from y down, high high, whose text runs from x to right: {x, right, frame left,
		/// frame right, gap}. A frame with room for text (an inch) on one side only moves that side's edge to
		/// it: the left one's gap (from its left edge, else -1) comes before the text; one with room on both
		/// sides stands in the row (its sides, else -1). A frame with no room beside it is left out.
		/// </summary>
		private int[] RowRoom(List<int[]> frames, int y, int high, int x, int right)
		{
			int[] room = { x, right, -1, -1, -1 };
			int least = TwipsToScrX(1440);
			if (frames != null)
				foreach (int[] f in frames)
				{
					if (f[4] >= 0 || y >= f[3] || y + high <= f[2] || f[1] <= room[0] || f[0] >= room[1]) continue;
					bool left = f[0] - room[0] >= least, rightSide = room[1] - f[1] >= least;
					if (!left && rightSide)
					{
						if (room[4] < 0) room[4] = Math.Max(f[0], x);
						room[0] = f[1];
					}
					else if (left && (!rightSide || room[2] >= 0)) room[1] = f[0];
					else if (left)
					{
						room[2] = f[0];
						room[3] = f[1];
					}
				}
			// One gap a row: with a gap before the text, the text ends at a frame in the row.
			if (room[4] >= 0 && room[2] >= 0)
			{
				room[1] = room[2];
				room[2] = room[3] = -1;
			}
			return room;
		}

		/// <summary>
		/// Row l beside a frame has the gap gap {column, x, width, width on the row} (x from the text's left),
		/// that the paint leaves for the frame at the column (tabw type 1024); other rows have none.
		/// </summary>
		private void MarkFrameGap(int l, int[] gap)
		{
			if (gap == null)
			{
				if (e.text[l].tabw != null) ResetUintFlag(ref e.text[l].tabw.type, 1024);
				return;
			}
			if (e.text[l].tabw == null) e.text[l].tabw = new tc.ClsTabw();
			e.text[l].tabw.type |= 1024;
			OpenCfmt(l);
			e.text[l].tabw.FrameCharPos = gap[0];
			e.text[l].tabw.FrameX = ScrToUnitX(gap[1]);
			e.text[l].tabw.FrameWidth = ScrToUnitX(gap[2]);
			e.text[l].tabw.FrameScrWidth = gap[3];
		}

		private int CharWidthAt(char ch, int font)
		{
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
