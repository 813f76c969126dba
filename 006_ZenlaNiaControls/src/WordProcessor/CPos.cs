using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Positions: row and column against absolute offsets, the cursor (caret) position, and pixels
	/// against text positions through the rows the last paint laid out (e.RowX/RowY/RowHeight of the
	/// frames). Pixel positions are relative to the screen (rel 0), the control's client area
	/// (rel 1) or the text window's top-left corner (rel 2).
	/// </summary>
	internal partial class CPos : COp
	{
		internal CPos(WordProcessorControl Tern) : base(Tern) { }

		internal int TerAbsToRowCol(int abs, out int row, out int col)
		{
			AbsToRowCol(abs, out row, out col);
			return row;
		}

		internal int TerRowColToAbs(int row, int col) { return RowColToAbs(row, col); }

		/// <summary>The cursor as an absolute offset; -1 when the cursor is not on a line.</summary>
		internal int TerGetCaretPos()
		{
			if (e.CurLine < 0 || e.CurLine >= e.TotalLines) return -1;
			return RowColToAbs(e.CurLine, e.CurCol);
		}

		internal bool TerSetCaretPos(int newPos) { return e.SetTerCursorPos(newPos, -1, true); }

		/// <summary>
		/// Steps (line, col) to the next character position (or the previous one); false at the end
		/// (or the start) of the document. The document's last paragraph mark is never stepped over.
		/// </summary>
		internal bool TerGetLineCol(bool next, ref int line, ref int col)
		{
			if (line < 0 || line >= e.TotalLines) return false;
			int len = e.text[line].len;
			if (next)
			{
				if (col + 1 < len) col++;
				else if (line + 1 < e.TotalLines) { line++; col = 0; }
				else return false;
			}
			else
			{
				if (col > 0) col = Math.Min(col, len) - 1;
				else if (line > 0) { line--; col = Math.Max(e.text[line].len - 1, 0); }
				else return false;
			}
			return true;
		}

		/// <summary>
		/// The column nearest to col on the line that is not hidden text: the first visible one at or
		/// after col, else the last visible one before it.
		/// </summary>
		internal int TerGetVisibleCol(int line, int col)
		{
			if (line < 0 || line >= e.TotalLines) return col;
			int len = e.text[line].len;
			for (int i = Math.Max(col, 0); i < len; i++)
				if (!HiddenText(GetCurCfmt(line, i))) return i;
			for (int i = Math.Min(col, len) - 1; i >= 0; i--)
				if (!HiddenText(GetCurCfmt(line, i))) return i;
			return col;
		}

		/// <summary>The width of the text of a line (without its trailing spaces and marks), in twips; -1 for no such line.</summary>
		internal int TerGetLineWidth(int lineNo)
		{
			if (lineNo < 0 || lineNo >= e.TotalLines) return -1;
			return ScrToTwipsX(GetLineWidth2(lineNo, true, false, true));
		}

		/// <summary>The space below a line (its paragraph's space after and line spacing), in twips.</summary>
		internal int TerLineSpaceAfter(int lin)
		{
			if (lin < 0 || lin >= e.TotalLines) return -1;
			int b, x, before, after;
			GetLineSpacing(lin, GetLineHeight(lin, out b, out x), out before, out after, true);
			return ScrToTwipsY(after);
		}

		/// <summary>The height of a line on the screen with its spacing, in pixels.</summary>
		internal int TerScrLineHeight(int line)
		{
			if (line < 0 || line >= e.TotalLines) return 0;
			return ScrLineHeight(line, false);
		}

		internal bool TerScrToTwipsX(int scrX, out int twipsX)
		{
			twipsX = ScrToTwipsX(scrX);
			return e.ScrResX > 0;
		}

		internal bool TerScrToTwipsY(int scrY, out int twipsY)
		{
			twipsY = ScrToTwipsY(scrY);
			return e.ScrResY > 0;
		}

		#region Pixels and text positions
		/// <summary>A point given relative to rel as a point in the painted document (the coordinates the rows are laid out in).</summary>
		private Point ToDocPoint(int rel, int x, int y)
		{
			if (rel == 0)
			{
				Point p = e.PointToClient(new Point(x, y));
				x = p.X;
				y = p.Y;
				rel = 1;
			}
			if (rel == 1)
			{
				x -= e.TerWinRect.left;
				y -= e.TerWinRect.top;
			}
			return new Point(x + e.TerWinOrgX, y + e.TerWinOrgY);
		}

		/// <summary>A point of the painted document as a point relative to rel.</summary>
		private Point FromDocPoint(int rel, int x, int y)
		{
			x -= e.TerWinOrgX;
			y -= e.TerWinOrgY;
			if (rel == 2) return new Point(x, y);
			Point p = new Point(x + e.TerWinRect.left, y + e.TerWinRect.top);
			return rel == 1 ? p : e.PointToScreen(p);
		}

		/// <summary>The painted frames that hold text rows: frame 0 outside page mode.</summary>
		private int PaintedFrames()
		{
			if (e.PaintId == 0 || e.frame == null) return 0;
			return e.TerArg.PageMode ? Math.Min(e.TotalFrames, e.frame.Length) : 1;
		}

		/// <summary>The frame and the index into RowX/RowY/RowHeight that line was painted in; false when it is not on the screen.</summary>
		internal bool PaintedRow(int line, out int frame, out int row)
		{
			row = -1;
			for (frame = 0; frame < PaintedFrames(); frame++)
			{
				tc.StrFrame f = e.frame[frame];
				// In page mode a paragraph frame's lines are painted in its own frame, not in the body's around them.
				if (f.ScrFirstLine < 0 || line < f.ScrFirstLine || line > f.ScrLastLine || (e.TerArg.PageMode && f.ParaFrameId != e.text[line].fid)) continue;
				row = f.RowOffset + line - f.ScrFirstLine;
				if (row >= 0 && row + 1 < e.RowY.Length) return true;
			}
			return false;
		}

		/// <summary>
		/// The x of column col of a painted row, in document coordinates. On a row with right-to-left
		/// text it is where the paint shows it: the last pixel of a right-to-left character, the first
		/// of another; after the last character, the edge past it.
		/// </summary>
		internal int ColX(int frame, int row, int line, int col)
		{
			ushort[] widths = GetLineCharWidth(line);
			int x = e.frame[frame].ScrX + e.RowX[row];
			int len = e.text[line].len, count;
			tc.StrLineSeg[] segs = len > 0 ? RtlSegs(frame, row, line, widths, out count) : null;
			int c = segs == null ? col : Math.Min(col, len - 1);
			for (int i = 0; i < c && i < len; i++) x += widths[i];
			if (segs == null) return x + FrameGap(line, col);
			tc.StrLineSeg seg = segs[e.draw.GetCharSeg(line, c, segs.Length, segs)];
			int left = ShownX(frame, seg, x, widths[c]);
			if (col >= len) return (seg.rtl || seg.MirrorChar != '\0') ? left : left + widths[c];
			return seg.rtl || seg.MirrorChar != '\0' ? left + Math.Max(widths[c] - 1, 0) : left;
		}

		/// <summary>The gap that the paint leaves before column col of a row beside a frame (tabw type 1024), as wide as it was painted.</summary>
		internal int FrameGap(int line, int col)
		{
			tc.ClsTabw tabw = e.text[line].tabw;
			return tabw != null && (tabw.type & 1024) != 0 && col >= tabw.FrameCharPos && tabw.FrameCharPos < e.text[line].len ? tabw.FrameScrWidth : 0;
		}

		/// <summary>The display segments of a painted row with right-to-left text (flags2 32) as the paint makes them; null for other rows.</summary>
		private tc.StrLineSeg[] RtlSegs(int frame, int row, int line, ushort[] widths, out int count)
		{
			count = 0;
			if ((e.text[line].flags2 & 32) == 0) return null;
			int paintFrame = e.CurFrame;
			e.CurFrame = frame;
			try
			{
				tc.StrLineSeg[] segs = e.draw.GetLineSeg(line, widths, out count, e.RowX[row]);
				return count > 0 ? segs : null;
			}
			finally
			{
				e.CurFrame = paintFrame;
			}
		}

		/// <summary>Where the paint shows a character of a right-to-left row that is laid out at x, width wide, in segment seg.</summary>
		private int ShownX(int frame, tc.StrLineSeg seg, int x, int width)
		{
			bool paintRtl = e.ScrRtl;
			e.ScrRtl = true;
			try
			{
				return e.draw.RtlX(x, width, frame, seg);
			}
			finally
			{
				e.ScrRtl = paintRtl;
			}
		}

		/// <summary>
		/// The column under x (document coordinates) of a painted row with right-to-left text: the
		/// character shown there, else the one shown nearest to it; -1 for other rows.
		/// </summary>
		private int ShownColAt(int frame, int row, int line, int x)
		{
			ushort[] widths = GetLineCharWidth(line);
			int count, len = e.text[line].len;
			tc.StrLineSeg[] segs = len > 0 ? RtlSegs(frame, row, line, widths, out count) : null;
			if (segs == null) return -1;
			int best = 0, bestGap = int.MaxValue, at = e.frame[frame].ScrX + e.RowX[row];
			for (int i = 0; i < len; i++)
			{
				int left = ShownX(frame, segs[e.draw.GetCharSeg(line, i, segs.Length, segs)], at, widths[i]);
				int gap = x < left ? left - x : x >= left + widths[i] ? x - (left + widths[i]) + 1 : 0;
				if (gap < bestGap)
				{
					best = i;
					bestGap = gap;
				}
				at += widths[i];
			}
			return best;
		}

		/// <summary>
		/// The x of column col of a line in document coordinates, one scale for every frame: as the line
		/// was painted, or, off the screen, from its indents in its frame (the first one when it has none).
		/// </summary>
		internal int LineX(int line, int col)
		{
			int frame, row;
			if (PaintedRow(line, out frame, out row)) return ColX(frame, row, line, col);
			ushort[] widths = GetLineCharWidth(line);
			frame = Math.Max(e.draw.GetFrame(line), 0);
			int x = e.frame[frame].ScrX + e.frame[frame].SpaceLeft + RowTextStart(line);
			for (int i = 0; i < col && i < e.text[line].len; i++) x += widths[i];
			return x;
		}

		/// <summary>The column of a line under x (document coordinates, as LineX): the character x falls on, the last one past the end.</summary>
		internal int ColAtX(int line, int x)
		{
			int frame, row;
			if (PaintedRow(line, out frame, out row))
			{
				int shown = ShownColAt(frame, row, line, x);
				if (shown >= 0) return shown;
			}
			int len = e.text[line].len, col = 0;
			ushort[] widths = GetLineCharWidth(line);
			for (int at = LineX(line, 0); col < len - 1 && x >= at + widths[col]; col++) at += widths[col];
			return col;
		}

		/// <summary>
		/// The line below (down) or above line on the page: the next line of the text, past a row's end mark (the
		/// normal view shows a table's cells one below the other). In page mode, where a table's cells stand side
		/// by side each in a frame of its own, a step from or into a cell that leaves line's frame goes to the
		/// nearest of the frames wholly below (above) it, the one nearest to x (the next row's cell under x), a
		/// header's or footer's only while they are edited; the frames hold the page at the window's top and the
		/// next, so a step past them first scrolls the view to the page beyond.
		/// </summary>
		internal int LineBeside(int line, int x, bool down)
		{
			int step = down ? 1 : -1, next = line;
			do next += step;
			while (next > 0 && next < e.TotalLines - 1 && e.tbl.IsRowEnd(next));
			next = Math.Min(Math.Max(next, 0), e.TotalLines - 1);
			for (int pass = 0; pass < 2 && e.TerArg.PageMode && (e.text[line].cid > 0 || e.text[next].cid > 0); pass++)
			{
				int at = e.draw.GetFrame(line), best = -1, bestGap = 0;
				if (at < 0 || e.draw.GetFrame(next) == at) break;
				tc.StrFrame cur = e.frame[at];
				for (int f = 0; f < e.TotalFrames; f++)
				{
					tc.StrFrame fr = e.frame[f];
					if (fr.empty || fr.PageFirstLine < 0 || (down ? fr.y < cur.y + cur.height : fr.y + fr.height > cur.y)
						|| (!e.EditPageHdrFtr && IsHdrFtrLine(fr.PageFirstLine))) continue;
					int gap = Math.Max(Math.Max(fr.x - x, x - (fr.x + fr.width - 1)), 0);
					if (best < 0 || (fr.y - e.frame[best].y) * step < 0 || (fr.y == e.frame[best].y && gap < bestGap))
					{
						best = f;
						bestGap = gap;
					}
				}
				if (best >= 0)
				{
					tc.StrFrame to = e.frame[best];
					for (int l = down ? to.PageFirstLine : to.PageLastLine; l >= to.PageFirstLine && l <= to.PageLastLine; l += step)
						if (e.draw.GetFrame(l) == best) return l;
				}
				if (cur.PageNo + step < 0 || cur.PageNo + step >= e.TotalPages || cur.PageNo != (down ? e.LastFramePage : e.FirstFramePage)) break;
				e.TerWinOrgY = down ? PageSlotHeight(e.FirstFramePage) : -1;
				e.draw.RefreshFrames(false);
			}
			return next;
		}

		/// <summary>A character of a word: a letter, a digit or an underscore.</summary>
		internal bool IsWordChar(char ch) { return char.IsLetterOrDigit(ch) || ch == '_'; }

		/// <summary>The word around (line, col): from its first character to the position after its last; false when no word is there.</summary>
		internal bool WordBounds(int line, int col, out int line1, out int col1, out int line2, out int col2)
		{
			line1 = line2 = line;
			col1 = col2 = col;
			if (line < 0 || line >= e.TotalLines || col >= e.text[line].len || !IsWordChar(e.text[line].txt[col])) return false;
			for (int l = line, c = col; TerGetLineCol(false, ref l, ref c) && c < e.text[l].len && IsWordChar(e.text[l].txt[c]);)
			{
				line1 = l;
				col1 = c;
			}
			for (int l = line, c = col; TerGetLineCol(true, ref l, ref c);)
			{
				line2 = l;
				col2 = c;
				if (c >= e.text[l].len || !IsWordChar(e.text[l].txt[c])) break;
			}
			return true;
		}

		/// <summary>
		/// The pixel at the top left of the text at (line, col) (col -1: line is an absolute offset),
		/// relative to rel; false when that line is not on the screen.
		/// </summary>
		internal bool TerTextPosToPix(int rel, int line, int col, out int pX, out int pY)
		{
			pX = pY = 0;
			if (col == -1) AbsToRowCol(line, out line, out col);
			int frame, row;
			if (line < 0 || line >= e.TotalLines || !PaintedRow(line, out frame, out row)) return false;
			int before, after;
			GetLineSpacing(line, e.RowHeight[row], out before, out after, true);
			Point p = FromDocPoint(rel, ColX(frame, row, line, col), e.RowY[row] + before);
			pX = p.X;
			pY = p.Y;
			return true;
		}

		/// <summary>
		/// The text position under a pixel given relative to rel: the row whose band holds the pixel
		/// (the first or last row on the screen when it lies above or below them) and the character
		/// under it (the last one when it lies past the end of the row). When col comes in as -1, line
		/// is given as an absolute offset and col stays -1. False when nothing has been painted.
		/// </summary>
		internal bool TerPixToTextPos(int rel, int x, int y, out int line, ref int col)
		{
			char overShoot;
			Point p = ToDocPoint(rel, x, y);
			int c;
			if (!DocPointToText(p.X, p.Y, out line, out c, out overShoot)) return false;
			if (col == -1) line = RowColToAbs(line, c);
			else col = c;
			return true;
		}

		private bool DocPointToText(int x, int y, out int line, out int col, out char overShoot)
		{
			line = col = 0;
			overShoot = ' ';
			int frame = -1, row = -1;
			for (int f = 0; f < PaintedFrames(); f++)
			{
				tc.StrFrame fr = e.frame[f];
				int last = Math.Min(fr.ScrLastLine, e.TotalLines - 1) - fr.ScrFirstLine + fr.RowOffset;
				if (fr.ScrFirstLine < 0 || last < fr.RowOffset) continue;
				if (e.TerArg.PageMode && (x < fr.ScrX || x >= fr.ScrX + fr.ScrWidth || y < fr.ScrY || y >= fr.ScrY + fr.ScrHeight)) continue;
				// Of the frames holding the pixel the one drawn last, over the others (a paragraph frame over the body).
				if (frame >= 0 && fr.DispOrder < e.frame[frame].DispOrder) continue;
				if (last + 1 >= e.RowY.Length) last = e.RowY.Length - 2;
				// The first row whose bottom lies below the pixel, else the last row.
				for (row = fr.RowOffset; row < last && y >= e.RowY[row + 1]; row++) ;
				frame = f;
				line = fr.ScrFirstLine + row - fr.RowOffset;
			}
			if (row < 0) return false;
			int len = e.text[line].len;
			int at = e.frame[frame].ScrX + e.RowX[row];
			ushort[] widths = GetLineCharWidth(line);
			col = ShownColAt(frame, row, line, x);
			if (col < 0)
			{
				col = 0;
				while (col < len && x >= at + FrameGap(line, col) + widths[col])
				{
					at += widths[col];
					col++;
				}
			}
			if (col >= len) col = Math.Max(len - 1, 0);
			int top = e.TerWinOrgY, left = e.TerWinOrgX;
			if (y < top) overShoot = 'T';
			else if (y >= top + e.TerWinHeight) overShoot = 'B';
			else if (x < left) overShoot = 'L';
			else if (x >= left + e.TerWinWidth) overShoot = 'R';
			return true;
		}

		/// <summary>
		/// Takes the mouse's position (lParam: client x in the low word, y in the high word) into
		/// e.MouseX/MouseY and the text position under it into e.MouseLine/MouseCol.
		/// e.MouseOnTextLine tells whether the pointer lies over a row's text; with overShoot,
		/// e.MouseOverShoot gives the side of the text window the pointer lies beyond ('T', 'B', 'L',
		/// 'R'), a space when it is inside.
		/// </summary>
		internal void MousePos(int lParam, bool overShoot)
		{
			e.MouseX = (short)LOWORD(lParam);
			e.MouseY = (short)HIWORD(lParam);
			Point p = ToDocPoint(1, e.MouseX, e.MouseY);
			int line, col;
			char side;
			e.MouseOverShoot = ' ';
			e.MouseOnTextLine = false;
			if (!DocPointToText(p.X, p.Y, out line, out col, out side))
			{
				e.MouseLine = e.CurLine;
				e.MouseCol = e.CurCol;
				return;
			}
			e.MouseLine = line;
			e.MouseCol = col;
			int frame, row;
			if (PaintedRow(line, out frame, out row))
			{
				int count;
				tc.StrLineSeg[] segs = e.text[line].len > 0 ? RtlSegs(frame, row, line, GetLineCharWidth(line), out count) : null;
				int left = segs == null ? e.frame[frame].ScrX + e.RowX[row] : segs[0].LineLeft;
				int right = segs == null ? ColX(frame, row, line, e.text[line].len) : segs[0].LineRight;
				e.MouseOnTextLine = p.Y >= e.RowY[row] && p.Y < e.RowY[row + 1] && p.X >= left && p.X < right;
			}
			if (overShoot) e.MouseOverShoot = side;
		}
		#endregion

		#region The view and the caret
		/// <summary>The number of rows the window shows whole: as the last paint laid them out (in page mode the rows of all its frames), else as the window's height gives.</summary>
		internal int VisibleRows()
		{
			int rows = e.WinHeight;
			if (!e.TerArg.PageMode && PaintedFrames() > 0 && e.frame[0].ScrLastLine >= e.frame[0].ScrFirstLine)
				rows = e.frame[0].ScrLastLine - e.frame[0].ScrFirstLine + 1;
			return Math.Max(rows, 1);
		}

		/// <summary>Scrolls the view so that line is the first on the screen (or, with top false, the last), the cursor kept on the screen.</summary>
		internal bool TerPosLineAtTop(int line, bool top)
		{
			if (line < 0 || line >= e.TotalLines) return false;
			if (e.TerArg.PageMode)
			{
				// In page mode the window's origin moves to the line's place on its page.
				if (!e.draw.SetYOrigin(line)) return false;
				e.PaintFlag = 4;
				if (e.IsHandleCreated) e.draw.PaintTer();
				return true;
			}
			int rows = VisibleRows();
			e.BeginLine = top ? line : Math.Max(line - (rows - 1), 0);
			if (e.CurLine < e.BeginLine || e.CurLine >= e.BeginLine + rows)
			{
				e.CurLine = line;
				e.CurCol = 0;
			}
			e.CurRow = e.CurLine - e.BeginLine;
			e.PaintFlag = 4;
			if (e.IsHandleCreated) e.draw.PaintTer();
			return true;
		}

		/// <summary>
		/// Moves the cursor out of a header or footer into the body text of section sect (a negative
		/// sect: the cursor's section), at the body's first line. The cursor stays where it is when it
		/// already is in that section's body.
		/// </summary>
		internal bool TerPosBodyText(int sect, int posType, bool repaint)
		{
			e.EditPageHdrFtr = false;
			if (sect < 0) sect = GetSection(e.CurLine);
			if (sect >= e.TotalSects) return false;
			bool inHdrFtr = (e.PfmtId[e.text[e.CurLine].pfmt].flags & PAGE_HDR_FTR) != 0;
			if (!inHdrFtr && GetSection(e.CurLine) == sect) return true;
			for (int l = 0; l < e.TotalLines; l++)
				if (GetSection(l) == sect && (e.PfmtId[e.text[l].pfmt].flags & PAGE_HDR_FTR) == 0)
					return e.SetTerCursorPos(l, 0, repaint);
			return false;
		}

		/// <summary>The control shows a caret: its window exists and has the focus, outside print preview.</summary>
		internal bool UseCaret()
		{
			return e.UseWin && e.TerArg.open && e.IsHandleCreated && e.Focused && !e.InPrintPreview && !e.InPrinting;
		}

		/// <summary>
		/// Makes the view follow the caret again: at the cursor's place (the view scrolls back to it),
		/// or, with atCursorLoc false, by putting the cursor on the first line of the view.
		/// </summary>
		internal bool TerEngageCaret(bool atCursorLoc)
		{
			if (!atCursorLoc && e.BeginLine >= 0 && e.BeginLine < e.TotalLines)
			{
				e.CurLine = e.BeginLine;
				e.CurCol = 0;
				e.HilightType = HI_NONE;
			}
			EngageCaret();
			e.PaintFlag = 4;
			if (e.IsHandleCreated) e.draw.PaintTer();
			return true;
		}

		/// <summary>Sets the caret's width in pixels and shows the caret again with it.</summary>
		internal bool TerSetCaretWidth(int width)
		{
			if (width < 0) return false;
			e.CaretWidth = width;
			if (e.CaretEnabled)
			{
				TerDestroyCaret();
				InitCaret();
			}
			return true;
		}
		#endregion
	}
}
