using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Paragraph frames (e.ParaFrame): text placed on the page (\pos), text boxes, drawing objects (lines
	/// and rectangles) and the frames pictures float in. A frame's text is the lines whose fid is its id,
	/// a paragraph of their own standing before the paragraph the frame is anchored at; a drawing object
	/// has one paragraph mark there. Positions and sizes are twips: x from the column's left edge, ParaY
	/// from the top of the anchor paragraph (flags 32: from the page, 64: from the margin).
	/// flags: 2 a frame, 128 a text box, 256 a line, 512 a rectangle, 1024 a drawn outline (2048 dotted),
	/// 8192 no text beside it, PARA_FRAME_OBJECT a picture's frame (pict), 16384 placed by the pagination.
	/// flags2: 1 and 2 arrow heads at a line's end and start, 4 and 8 a line flipped across and up.
	/// </summary>
	internal partial class CFrm : COp
	{
		internal CFrm(WordProcessorControl Tern) : base(Tern) { }

		/// <summary>The values TerGetFrameParam and TerSetFrameParam read and write.</summary>
		internal const int FP_X = 1, FP_Y = 2, FP_WIDTH = 3, FP_HEIGHT = 4, FP_MIN_HEIGHT = 5, FP_FLAGS = 6, FP_FLAGS2 = 7,
			FP_LINE_WIDTH = 8, FP_FILL_PATTERN = 9, FP_MARGIN = 10, FP_DIST_FROM_TEXT = 11, FP_TEXT_ANGLE = 12, FP_ZORDER = 13,
			FP_SHAPE_TYPE = 14, FP_PICT = 15, FP_NEXT = 16, FP_PREV = 17, FP_ROTATION = 18, FP_WRAP = 19;
		/// <summary>The colours TerGetFrameParamClr and TerSetFrameParamClr read and write.</summary>
		internal const int FP_LINE_COLOR = 1, FP_BACK_COLOR = 2;
		/// <summary>The kinds of drawing object: the frame flag each has.</summary>
		internal const int DOB_TEXT_BOX = 128, DOB_LINE = 256, DOB_RECT = 512;

		// The place and size a new frame made without one takes (TerSetNewFrameDim).
		private int newX, newY = -1, newWidth = 2880, newHeight = 1440;
		private bool newPageTop;

		#region The frame table
		/// <summary>A new frame in use with a black outline of the thinnest line on white: its id, 0 when the table cannot grow.</summary>
		internal int NewParaFrame()
		{
			int fid;
			for (fid = 1; fid < e.TotalParaFrames; fid++)
				if (!e.ParaFrame[fid].InUse) break;
			if (fid == e.TotalParaFrames)
			{
				if (fid >= e.ParaFrame.Length) e.ParaFrame = ReAlloc(e.ParaFrame, fid + 10);
				e.TotalParaFrames++;
			}
			e.ParaFrame[fid] = default(tc.StrParaFrame);
			e.ParaFrame[fid].InUse = true;
			e.ParaFrame[fid].LineColor = tc.CLR_BLACK;
			e.ParaFrame[fid].BackColor = tc.CLR_WHITE;
			e.ParaFrame[fid].LineWdth = 15;
			e.ParaFrame[fid].DistFromText = 180;
			e.ContainsParaFrames = true;
			return fid;
		}

		internal bool IsParaFrame(int fid)
		{
			return fid > 0 && fid < e.TotalParaFrames && e.ParaFrame[fid].InUse;
		}

		/// <summary>A drawing object (line, rectangle or text box) of the kind given, at x, y of size width by height (twips; a size of 0 or less takes the new frame size).</summary>
		private int NewDrawObject(int kind, int x, int y, int width, int height, int flags, int flags2)
		{
			if (width <= 0 && kind != DOB_LINE) width = newWidth;
			if (height <= 0 && kind != DOB_LINE) height = newHeight;
			int fid = NewParaFrame();
			tc.StrParaFrame f = e.ParaFrame[fid];
			f.flags = 2 | kind | flags | (kind == DOB_TEXT_BOX ? 0 : 1024);
			if (y < 0 && newY >= 0)
			{
				y = newY;
				if (newPageTop) f.flags |= 32;
			}
			f.flags2 = flags2;
			f.x = f.OrgX = x >= 0 ? x : newX;
			f.y = f.ParaY = f.OrgY = Math.Max(y, 0);
			f.width = width;
			f.height = f.MinHeight = height;
			f.ShapeType = kind == DOB_LINE ? 20 : kind == DOB_TEXT_BOX ? 202 : 1;
			if (kind == DOB_TEXT_BOX) f.margin = 144;
			e.ParaFrame[fid] = f;
			return fid;
		}

		/// <summary>
		/// Puts a paragraph mark of frame fid before the paragraph holding line, which anchors the frame
		/// there; the cursor stays on its character. Returns the frame's line.
		/// </summary>
		internal int PlaceFrame(int fid, int line)
		{
			if (line < 0) line = 0;
			if (line >= e.TotalLines) line = e.TotalLines - 1;
			int p = line;
			while (p > 0 && (e.text[p - 1].flags & 3) == 0 && e.text[p - 1].fid == e.text[p].fid) p--;
			e.ud.TerSaveUndo(p, 0, p, 0, 'I');
			int font = GetCurCfmt(p, 0);
			MoveLineArrays(p, 1, 'B');
			LineAlloc(p, 0, 1);
			e.text[p].txt[0] = e.ParaChar;
			e.text[p].fmt = null;
			e.text[p].UniFmt = (e.TerFont[font].style & FNT_PICT) == 0 ? (ushort)font : (ushort)0;
			e.text[p].fid = fid;
			e.text[p].flags = 1 | 4;
			if (e.CurLine >= p) e.CurLine++;
			if (e.BeginLine > p) e.BeginLine++;
			e.HilightType = HI_NONE;
			e.TerArg.modified++;
			return p;
		}

		/// <summary>The first and last line of frame fid's text; false when no line holds it.</summary>
		internal bool FrameLines(int fid, out int first, out int last)
		{
			first = last = -1;
			for (int l = 0; l < e.TotalLines; l++)
			{
				if (e.text[l].fid != fid) continue;
				if (first < 0) first = l;
				last = l;
			}
			return first >= 0;
		}

		/// <summary>Whether frame fid's lines hold more than paragraph marks (a drawing object's hold one mark).</summary>
		internal bool FrameHasText(int fid)
		{
			int first, last;
			if (!FrameLines(fid, out first, out last)) return false;
			for (int l = first; l <= last; l++)
				for (int i = 0; i < e.text[l].len; i++)
					if (e.text[l].fid == fid && e.text[l].txt[i] != e.ParaChar) return true;
			return false;
		}

		/// <summary>After a change of frame fid: the pagination places it again and the window is painted again when asked.</summary>
		private bool FrameChanged(int fid, bool repaint)
		{
			tc.ResetUintFlag(ref e.ParaFrame[fid].flags, 16384);
			e.TerArg.modified++;
			RequestPagination(true);
			e.PaintFlag = 4;
			if (repaint && e.IsHandleCreated) e.draw.PaintTer();
			return true;
		}
		#endregion

		#region Drawing objects and shapes
		/// <summary>
		/// Makes a shape (shapeId: 20 a line, 202 a text box, other values a rectangle of that shape
		/// type) at x, y of size width by height (twips) with an outline thickness twips wide in color.
		/// A shape with a parent frame is placed from that frame's corner and stands where the parent
		/// does; otherwise insert puts it at the cursor. Returns the line the shape stands at (-1 when it
		/// is not placed) and its frame in paraFID.
		/// </summary>
		internal int TerCreateShape(int shapeId, int x, int y, int width, int height, int parentFID, int thickness, System.Drawing.Color color, int flags, int flags2, bool insert, out int paraFID, bool repaint)
		{
			paraFID = 0;
			if (e.TerArg.ReadOnly) return -1;
			int kind = shapeId == 20 ? DOB_LINE : shapeId == 202 ? DOB_TEXT_BOX : DOB_RECT;
			e.ud.TerSaveUndo(e.CurLine, e.CurCol, e.CurLine, e.CurCol, 'I');
			int fid = NewDrawObject(kind, x, y, width, height, flags, flags2);
			e.ParaFrame[fid].ShapeType = shapeId;
			e.ParaFrame[fid].LineWdth = Math.Max(thickness, 0);
			if (thickness <= 0) tc.ResetUintFlag(ref e.ParaFrame[fid].flags, 1024);
			else e.ParaFrame[fid].flags |= 1024;
			if (color.A != 0) e.ParaFrame[fid].LineColor = color;
			paraFID = fid;
			int line = -1, first, last;
			if (IsParaFrame(parentFID))
			{
				e.ParaFrame[fid].x = e.ParaFrame[fid].OrgX += e.ParaFrame[parentFID].x;
				e.ParaFrame[fid].ParaY = e.ParaFrame[fid].y += e.ParaFrame[parentFID].ParaY;
				e.ParaFrame[fid].flags |= e.ParaFrame[parentFID].flags & (32 | 64);
				e.ParaFrame[fid].ZOrder = e.ParaFrame[parentFID].ZOrder + 1;
				if (FrameLines(parentFID, out first, out last)) line = PlaceFrame(fid, first);
			}
			else if (insert) line = PlaceFrame(fid, e.CurLine);
			if (line >= 0) WordWrap(line, 1);
			FrameChanged(fid, repaint);
			return line;
		}

		internal int TerInsertDrawObject2(int type, int x, int y, int width, int height, bool insert)
		{
			return TerInsertDrawObject3(type, x, y, width, height, 0, 0, insert);
		}

		/// <summary>
		/// Makes a drawing object of type DOB_TEXT_BOX, DOB_LINE or DOB_RECT at x, y of size width by
		/// height (twips) with the frame flags given; insert puts it before the paragraph of the cursor.
		/// Returns its frame, 0 when none is made.
		/// </summary>
		internal int TerInsertDrawObject3(int type, int x, int y, int width, int height, int flags, int flags2, bool insert)
		{
			if (type != DOB_TEXT_BOX && type != DOB_LINE && type != DOB_RECT) return 0;
			if (e.TerArg.ReadOnly) return 0;
			e.ud.TerSaveUndo(e.CurLine, e.CurCol, e.CurLine, e.CurCol, 'I');
			int fid = NewDrawObject(type, x, y, width, height, flags, flags2);
			if (insert) WordWrap(PlaceFrame(fid, e.CurLine), 1);
			FrameChanged(fid, true);
			return fid;
		}

		/// <summary>A line from x1, y1 to x2, y2 (twips) with an arrow head at its start or its end, put before the cursor's paragraph; returns its frame.</summary>
		internal int TerInsertArrowLineObject(int x1, int y1, int x2, int y2, bool start)
		{
			if (e.TerArg.ReadOnly) return 0;
			e.ud.TerSaveUndo(e.CurLine, e.CurCol, e.CurLine, e.CurCol, 'I');
			int fid = NewDrawObject(DOB_LINE, 0, 0, 0, 0, 0, start ? 2 : 1);
			SetLineRect(fid, x1, y1, x2, y2);
			WordWrap(PlaceFrame(fid, e.CurLine), 1);
			FrameChanged(fid, true);
			return fid;
		}

		/// <summary>Frame fid holds the line from x1, y1 to x2, y2: its box, and the flip that turns the box's diagonal into the line.</summary>
		internal void SetLineRect(int fid, int x1, int y1, int x2, int y2)
		{
			e.ParaFrame[fid].x = e.ParaFrame[fid].OrgX = Math.Min(x1, x2);
			e.ParaFrame[fid].ParaY = e.ParaFrame[fid].y = e.ParaFrame[fid].OrgY = Math.Min(y1, y2);
			e.ParaFrame[fid].width = Math.Abs(x2 - x1);
			e.ParaFrame[fid].height = e.ParaFrame[fid].MinHeight = Math.Abs(y2 - y1);
			tc.ResetUintFlag(ref e.ParaFrame[fid].flags2, 4 | 8);
			if ((long)(x2 - x1) * (y2 - y1) < 0) e.ParaFrame[fid].flags2 |= 4;
		}

		/// <summary>The text of text box fromFID that it has no room for goes on in toFID (0: nowhere).</summary>
		internal bool TerConnectTextBoxes(int fromFID, int toFID)
		{
			if (!IsParaFrame(fromFID) || fromFID == toFID || (toFID != 0 && !IsParaFrame(toFID))) return false;
			e.ud.TerSaveUndo(e.CurLine, e.CurCol, e.CurLine, e.CurCol, 'F');
			int old = e.ParaFrame[fromFID].NextId;
			if (IsParaFrame(old)) e.ParaFrame[old].PrevId = 0;
			e.ParaFrame[fromFID].NextId = toFID;
			if (toFID > 0)
			{
				int prev = e.ParaFrame[toFID].PrevId;
				if (IsParaFrame(prev)) e.ParaFrame[prev].NextId = 0;
				e.ParaFrame[toFID].PrevId = fromFID;
			}
			return FrameChanged(fromFID, true);
		}
		#endregion

		#region Frame parameters
		internal int TerGetFrameParam(int frameId, int type)
		{
			if (!IsParaFrame(frameId)) return -1;
			tc.StrParaFrame f = e.ParaFrame[frameId];
			switch (type)
			{
				case FP_X: return f.x;
				case FP_Y: return f.ParaY;
				case FP_WIDTH: return f.width;
				case FP_HEIGHT: return f.height;
				case FP_MIN_HEIGHT: return f.MinHeight;
				case FP_FLAGS: return f.flags;
				case FP_FLAGS2: return f.flags2;
				case FP_LINE_WIDTH: return f.LineWdth;
				case FP_FILL_PATTERN: return f.FillPattern;
				case FP_MARGIN: return f.margin;
				case FP_DIST_FROM_TEXT: return f.DistFromText;
				case FP_TEXT_ANGLE: return f.TextAngle;
				case FP_ZORDER: return f.ZOrder;
				case FP_SHAPE_TYPE: return f.ShapeType;
				case FP_PICT: return f.pict;
				case FP_NEXT: return f.NextId;
				case FP_PREV: return f.PrevId;
				case FP_ROTATION: return f.rotation;
				case FP_WRAP: return f.WrapType;
			}
			return -1;
		}

		internal bool TerSetFrameParam(int frameId, int type, int val)
		{
			if (!IsParaFrame(frameId)) return false;
			e.ud.TerSaveUndo(e.CurLine, e.CurCol, e.CurLine, e.CurCol, 'F');
			switch (type)
			{
				case FP_X: e.ParaFrame[frameId].x = e.ParaFrame[frameId].OrgX = val; break;
				case FP_Y: e.ParaFrame[frameId].ParaY = e.ParaFrame[frameId].y = e.ParaFrame[frameId].OrgY = val; break;
				case FP_WIDTH: e.ParaFrame[frameId].width = val; break;
				case FP_HEIGHT: e.ParaFrame[frameId].height = e.ParaFrame[frameId].MinHeight = val; break;
				case FP_MIN_HEIGHT: e.ParaFrame[frameId].MinHeight = val; break;
				case FP_FLAGS: e.ParaFrame[frameId].flags = val; break;
				case FP_FLAGS2: e.ParaFrame[frameId].flags2 = val; break;
				case FP_LINE_WIDTH: e.ParaFrame[frameId].LineWdth = val; break;
				case FP_FILL_PATTERN: e.ParaFrame[frameId].FillPattern = val; break;
				case FP_MARGIN: e.ParaFrame[frameId].margin = val; break;
				case FP_DIST_FROM_TEXT: e.ParaFrame[frameId].DistFromText = val; break;
				case FP_TEXT_ANGLE: e.ParaFrame[frameId].TextAngle = val; break;
				case FP_ZORDER: e.ParaFrame[frameId].ZOrder = val; break;
				case FP_SHAPE_TYPE: e.ParaFrame[frameId].ShapeType = val; break;
				case FP_NEXT: return TerConnectTextBoxes(frameId, val);
				case FP_ROTATION: e.ParaFrame[frameId].rotation = val; break;
				case FP_WRAP: return TerSetObjectWrapStyle(frameId, val);
				default: return false;
			}
			return FrameChanged(frameId, true);
		}

		internal System.Drawing.Color TerGetFrameParamClr(int frameId, int type)
		{
			if (!IsParaFrame(frameId)) return tc.CLR_AUTO;
			if (type == FP_LINE_COLOR) return e.ParaFrame[frameId].LineColor;
			if (type == FP_BACK_COLOR) return e.ParaFrame[frameId].BackColor;
			return tc.CLR_AUTO;
		}

		/// <summary>The outline (FP_LINE_COLOR) or the fill (FP_BACK_COLOR) colour of a frame; a fill makes the frame filled (pattern 1).</summary>
		internal bool TerSetFrameParamClr(int frameId, int type, System.Drawing.Color clr)
		{
			if (!IsParaFrame(frameId)) return false;
			e.ud.TerSaveUndo(e.CurLine, e.CurCol, e.CurLine, e.CurCol, 'F');
			if (type == FP_LINE_COLOR) e.ParaFrame[frameId].LineColor = clr;
			else if (type == FP_BACK_COLOR)
			{
				e.ParaFrame[frameId].BackColor = clr;
				e.ParaFrame[frameId].FillPattern = clr.A == 0 ? 0 : 1;
			}
			else return false;
			return FrameChanged(frameId, true);
		}

		/// <summary>The space between a frame and the text around it, in twips.</summary>
		internal bool TerSetFrameTextDist(int paraFID, int dist)
		{
			if (!IsParaFrame(paraFID) || dist < 0) return false;
			e.ud.TerSaveUndo(e.CurLine, e.CurCol, e.CurLine, e.CurCol, 'F');
			e.ParaFrame[paraFID].DistFromText = dist;
			return FrameChanged(paraFID, true);
		}

		/// <summary>How the text goes round a frame (wrapStyle as \shpwr: 0 or 2 round it, 1 above and below, 3 not at all: the frame stands over the text).</summary>
		internal bool TerSetObjectWrapStyle(int frameId, int wrapStyle)
		{
			if (!IsParaFrame(frameId) || wrapStyle < 0 || wrapStyle > 3) return false;
			e.ud.TerSaveUndo(e.CurLine, e.CurCol, e.CurLine, e.CurCol, 'F');
			e.ParaFrame[frameId].WrapType = wrapStyle;
			if (wrapStyle == 3) e.ParaFrame[frameId].flags |= 8192;
			else tc.ResetUintFlag(ref e.ParaFrame[frameId].flags, 8192);
			return FrameChanged(frameId, true);
		}

		/// <summary>The place (twips; y from the page's top when pageTop) and size new frames take when they are made without them; values below 0 keep the present ones.</summary>
		internal bool TerSetNewFrameDim(int x, int y, int width, int height, bool pageTop)
		{
			if (x >= 0) newX = x;
			if (y >= 0) newY = y;
			if (width > 0) newWidth = width;
			if (height > 0) newHeight = height;
			newPageTop = pageTop;
			return true;
		}
		#endregion

		#region Moving frames
		internal bool TerMoveParaFrame(int paraFID, int frameX, int frameY, int frmWidth, int frmHeight)
		{
			return TerMoveParaFrame2(paraFID, frameX, frameY, frmWidth, frmHeight, -1);
		}

		/// <summary>
		/// Moves frame paraFID to frameX, frameY and sizes it frmWidth by frmHeight (twips; -1 keeps a
		/// value). With a page (0 on), frameY is from that page's top and the frame stands on the page.
		/// </summary>
		internal bool TerMoveParaFrame2(int paraFID, int frameX, int frameY, int frmWidth, int frmHeight, int page)
		{
			if (!IsParaFrame(paraFID)) return false;
			if (page >= e.TotalPages) return false;
			e.ud.TerSaveUndo(e.CurLine, e.CurCol, e.CurLine, e.CurCol, 'F');
			if (frameX != -1) e.ParaFrame[paraFID].x = e.ParaFrame[paraFID].OrgX = frameX;
			if (frameY != -1) e.ParaFrame[paraFID].ParaY = e.ParaFrame[paraFID].y = e.ParaFrame[paraFID].OrgY = frameY;
			if (frmWidth > 0) e.ParaFrame[paraFID].width = frmWidth;
			if (frmHeight > 0) e.ParaFrame[paraFID].height = e.ParaFrame[paraFID].MinHeight = frmHeight;
			int first, last;
			if (page >= 0)
			{
				tc.ResetUintFlag(ref e.ParaFrame[paraFID].flags, 64);
				e.ParaFrame[paraFID].flags |= 32;
				int to = e.PageInfo[page].FirstLine;
				if (FrameLines(paraFID, out first, out last) && (to < first || to > last + 1)) MoveFrameLines(first, last, to);
			}
			return FrameChanged(paraFID, true);
		}

		/// <summary>Moves the frame lines first to last before the paragraph holding line to.</summary>
		private void MoveFrameLines(int first, int last, int to)
		{
			while (to > 0 && to < e.TotalLines && (e.text[to - 1].flags & 3) == 0 && e.text[to - 1].fid == e.text[to].fid) to--;
			if (to >= first && to <= last + 1) return;
			e.ud.TerSaveUndo(first, 0, last, 0, 'D');
			int count = last - first + 1;
			tc.StrLine[] lines = new tc.StrLine[count];
			Array.Copy(e.text, first, lines, 0, count);
			if (to < first) Array.Copy(e.text, to, e.text, to + count, first - to);
			else
			{
				Array.Copy(e.text, last + 1, e.text, first, to - last - 1);
				to -= count;
			}
			Array.Copy(lines, 0, e.text, to, count);
			e.HilightType = HI_NONE;
			if (e.CurLine >= Math.Min(first, to) && e.CurLine <= Math.Max(last, to + count - 1))
			{
				e.CurLine = to;
				e.CurCol = 0;
			}
		}

		/// <summary>Moves the frame picture pict floats in to frameX, frameY (twips).</summary>
		internal bool TerMovePictFrame(int pict, int frameX, int frameY)
		{
			if (!e.blk.IsPict(pict)) return false;
			int fid = e.TerFont[pict].ParaFID;
			if (!IsParaFrame(fid)) return false;
			return TerMoveParaFrame(fid, frameX, frameY, -1, -1);
		}
		#endregion

		#region The cursor in frames
		/// <summary>Puts the cursor in the text of frame frameNo at character pos of it (-1: its end); false when the frame has no text.</summary>
		internal bool TerPosFrame(int frameNo, int pos, bool repaint)
		{
			int first, last;
			if (!IsParaFrame(frameNo) || !FrameLines(frameNo, out first, out last)) return false;
			int begin = RowColToAbs(first, 0), end = RowColToAbs(last, Math.Max(e.text[last].len - 1, 0));
			int abs = pos < 0 || begin + pos > end ? end : begin + pos;
			AbsToRowCol(abs, out e.CurLine, out e.CurCol);
			e.HilightType = HI_NONE;
			e.PaintFlag = 4;
			if (repaint && e.IsHandleCreated) e.draw.PaintTer();
			return true;
		}

		/// <summary>Selects the text of the frame the cursor is in, without its last paragraph mark; false outside frames.</summary>
		internal bool TerSelectFrameText(bool repaint)
		{
			int first, last, fid = e.CurLine < e.TotalLines ? e.text[e.CurLine].fid : 0;
			if (!IsParaFrame(fid) || !FrameLines(fid, out first, out last)) return false;
			e.HilightType = 2;
			e.HilightBegRow = first;
			e.HilightBegCol = 0;
			e.HilightEndRow = last;
			e.HilightEndCol = Math.Max(e.text[last].len - 1, 0);
			e.CurLine = last;
			e.CurCol = e.HilightEndCol;
			e.StretchHilight = false;
			e.PaintFlag = 4;
			if (repaint && e.IsHandleCreated) e.draw.PaintTer();
			return true;
		}
		#endregion

		#region Page mode
		/// <summary>
		/// Page mode: the screen frames (added to e.frame) of what stands at body line line, which the
		/// page's layout puts at screen y in body frame bodyFrame (its column from x + SpaceLeft, its text
		/// from y + SpaceTop; pageTop is the screen y of the page's top edge): a paragraph frame whose
		/// lines start there (those lines take no room in the body), or the pictures of the line that
		/// float in frames. Returns the number of frames added.
		/// </summary>
		internal int AddLineFrames(int line, int bodyFrame, int pageTop, int y)
		{
			int fid = e.text[line].fid, added = 0;
			if (fid != e.frame[bodyFrame].ParaFrameId)
			{
				if (IsParaFrame(fid) && (line == 0 || e.text[line - 1].fid != fid)) added += AddParaFrame(fid, bodyFrame, pageTop, y, line);
				return added;
			}
			for (int i = 0; i < e.text[line].len; i++)
			{
				int pict = GetCurCfmt(line, i);
				if ((e.TerFont[pict].style & FNT_PICT) == 0 || e.TerFont[pict].FrameType == 0) continue;
				int pf = e.TerFont[pict].ParaFID, first, last;
				if (IsParaFrame(pf) && pf != e.WmParaFID && !FrameLines(pf, out first, out last)) added += AddParaFrame(pf, bodyFrame, pageTop, y, line);
			}
			return added;
		}

		/// <summary>
		/// Page mode: the watermark's screen frame (frame flags 2097152, painted before the others) in the
		/// middle of a page's text area left, top, width by height, after the page's other frames, which
		/// it makes transparent (flags 16) to show through them; -1 without a watermark.
		/// </summary>
		internal int AddWatermarkFrame(int bodyFrame, int left, int top, int width, int height)
		{
			int fid = e.WmParaFID;
			if (!IsParaFrame(fid)) return -1;
			for (int f = 0; f < e.TotalFrames; f++)
				if (e.frame[f].PageNo == e.frame[bodyFrame].PageNo) e.frame[f].flags |= 16;
			int w = TwipsToScrX(e.ParaFrame[fid].width), h = TwipsToScrY(e.ParaFrame[fid].height);
			int n = NewScreenFrame(fid, bodyFrame, left + (width - w) / 2, top + (height - h) / 2, w, h);
			e.frame[n].flags = 2097152;
			e.frame[n].PageFirstLine = e.frame[n].PageLastLine = e.frame[bodyFrame].PageFirstLine;
			return n;
		}

		/// <summary>
		/// The screen frames of frame fid anchored at line, whose paragraph starts at screen y anchorY: a
		/// line or rectangle (frame flags 8), a picture (2048), or the text (with a rectangle, after the
		/// rectangle's frame).
		/// </summary>
		private int AddParaFrame(int fid, int bodyFrame, int pageTop, int anchorY, int line)
		{
			tc.StrParaFrame f = e.ParaFrame[fid];
			tc.StrFrame body = e.frame[bodyFrame];
			int textLeft = body.x + body.SpaceLeft, textWidth = body.width - body.SpaceLeft - body.SpaceRight;
			int x = textLeft + TwipsToScrX(f.x), width = f.width > 0 ? TwipsToScrX(f.width) : textWidth - TwipsToScrX(f.x);
			int y = (f.flags & 32) != 0 ? pageTop + TwipsToScrY(f.ParaY) : (f.flags & 64) != 0 ? body.y + body.SpaceTop + TwipsToScrY(f.ParaY) : anchorY + TwipsToScrY(f.ParaY);
			int height = TwipsToScrY(f.height), margin = TwipsToScrX(f.margin), first, last;
			bool lines = FrameLines(fid, out first, out last), text = FrameHasText(fid);
			e.ParaFrame[fid].y = ScrToTwipsY(y - pageTop);
			e.ParaFrame[fid].flags |= 16384;
			int count = 0;
			if ((f.flags & (256 | 512)) != 0 || ((f.flags & PARA_FRAME_OBJECT) != 0 && !text))
			{
				int n = NewScreenFrame(fid, bodyFrame, x, y, width, height);
				e.frame[n].flags = (f.flags & (256 | 512)) != 0 ? 8 : 2048;
				e.frame[n].PageFirstLine = e.frame[n].PageLastLine = lines ? first : line;
				count++;
				if (!text || (f.flags & (256 | 512)) == 0) return count;
				x += margin;
				width -= 2 * margin;
			}
			int textHeight = 0;
			if (lines && (f.flags & 67108864) == 0)
				for (int l = first; l <= last; l++) textHeight += ScrLineHeight(l, true);
			int t = NewScreenFrame(fid, bodyFrame, x, y, width, Math.Max(height, textHeight + (lines ? 2 * margin : 0)));
			e.frame[t].PageFirstLine = first;
			e.frame[t].PageLastLine = last;
			e.frame[t].empty = !lines;
			e.frame[t].SpaceLeft = e.frame[t].SpaceRight = (f.flags & 128) != 0 ? margin : 0;
			e.frame[t].SpaceTop = e.frame[t].SpaceBot = (f.flags & 128) != 0 ? TwipsToScrY(f.margin / 2) : 0;
			if ((f.flags & 1024) != 0 && (f.flags & (256 | 512)) == 0)
			{
				e.frame[t].border = BOR_TOP | BOR_BOTTOM | BOR_LEFT | BOR_RIGHT;
				for (int k = 0; k < 4; k++)
				{
					e.frame[t].BorderWidth[k] = f.LineWdth;
					e.frame[t].BorderColor[k] = f.LineColor;
				}
			}
			return count + 1;
		}

		/// <summary>A new screen frame for paragraph frame fid on the page of body frame bodyFrame, at x, y of size width by height pixels.</summary>
		private int NewScreenFrame(int fid, int bodyFrame, int x, int y, int width, int height)
		{
			if (e.TotalFrames >= e.frame.Length) e.frame = ReAlloc(e.frame, e.TotalFrames + 10);
			int n = e.TotalFrames++;
			e.frame[n] = default(tc.StrFrame);
			e.frame[n].x = e.frame[n].ScrX = x;
			e.frame[n].y = e.frame[n].ScrY = y;
			e.frame[n].width = e.frame[n].ScrWidth = width;
			e.frame[n].height = e.frame[n].ScrHeight = height;
			e.frame[n].ParaFrameId = fid;
			e.frame[n].PageNo = e.frame[bodyFrame].PageNo;
			e.frame[n].sect = e.frame[bodyFrame].sect;
			e.frame[n].BackColor = e.ParaFrame[fid].FillPattern > 0 ? e.ParaFrame[fid].BackColor : e.frame[bodyFrame].BackColor;
			e.frame[n].BorderWidth = new int[4];
			e.frame[n].BorderColor = new Color[4];
			e.frame[n].LimitY = -1;
			e.frame[n].DispFrame = e.frame[n].BoxFrame = n;
			return n;
		}
		#endregion
	}
}
