/*
 * Renders the horizontal and vertical rulers. Each is painted into an off-screen bitmap whose
 * transform maps window-logical coordinates onto it, and the bitmap is then copied onto the editor
 * surface e.TerGr. DrawHRuler may defer itself through e.RulerPending. It reads the current line's
 * section, frame and paragraph or style format and draws bands, scale labels, ticks, tab stops,
 * default-tab marks and indent markers. It also registers drag objects whose hot rectangles are in
 * window-logical coordinates. DrawVRuler paints page, margin and text bands from section geometry
 * and leaves the scale to DrawVRulerMarkers. Both methods reset the clip region before and after
 * drawing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CDraw : COp
	{
		internal void DrawHRuler(bool CanPostpone)
		{
			int line;
			int frame;
			int k;
			int baseY;
			int y;
			int count;
			int resX;
			int maxX;
			int rulerWidth;
			int frameX;
			int rulerOrgY;
			int sect;
			float pos;
			float step;
			int halfHeight;
			int tabY;
			int tabId;
			string label;
			int x;
			RECT area;
			RECT fill;
			Pen blackPen;
			Pen whitePen;
			Brush brush;
			MSG msg;
			bool dragEnabled;
			tc.StrTab tabs;
			int dragSlotId = -1;
			int vRulerSlotId = -1;
			Bitmap bitmap;
			Graphics gr;

			// dragEnabled is true only when bit 32768 of TerFlags7 is clear, and it gates every
			// drag-object registration below.
			dragEnabled = False(e.TerFlags7 & 32768);

			// With bit 67108864 of TerFlags5 set, all drawing goes to OldDrawRuler and nothing
			// below runs.
			if (True(e.TerFlags5 & 67108864))
			{
				OldDrawRuler(CanPostpone);
				return;
			}

			if (!e.TerArg.ruler) return;
			// When the caret is not engaged, no repaint was requested, the message is not a
			// horizontal scroll and nothing is highlighted, the ruler is only marked pending and
			// nothing is drawn.
			if      (!e.CaretEngaged 
				    && !e.RepaintRuler 
					&& e.MessageId != WM_HSCROLL 
					&& e.HilightType == 0)
			{
				e.RulerPending = true;
				return;
			}

			line = GetRulerLine();
			// Postponing is considered only when the caller allows it and the ruler line's x
			// equals the value cached by the last draw. A queued WM_CHAR, or a message whose id is
			// WM_KEYFIRST (the range covers that one id), keeps the ruler pending. Flag 2 passed
			// to PeekMessage does not remove the message.
			if (CanPostpone 
				&& e.RulerLineX == e.text[line].x)
			{
				if (PeekMessage(out msg, e.hTerWnd, WM_CHAR, WM_CHAR, 2)) { e.RulerPending = true; return; }
				if (PeekMessage(out msg, e.hTerWnd, WM_KEYFIRST, WM_KEYFIRST, 2)) { e.RulerPending = true; return; }
			}
			// Both flags are cleared before drawing, so a pending or repaint request is consumed
			// by this call.
			e.RulerPending = e.RepaintRuler = false;
			
			e.RulerSection = GetSection(line);
			// RulerLineX is the value the postponement check above compares against on the next
			// call.
			e.RulerLineX = e.text[line].x; 
			e.CurPfmt = e.text[line].pfmt;

			// Called with 5 and 9, the same range as the drag-object types this method assigns
			// below (5, 6, 7, 8, 9), before the slots are registered again.
			DeleteDragObjects(5, 9);
			
			resX = e.ScrResX;
			sect = GetSection(line);
			// With borders showing, maxX is the full page width in pixels plus two left-border
			// widths; otherwise it is the width between the margins. For example, resX 96, PgWidth
			// 8.5 and 1-unit margins give 96 * 6.5 = 624.
			if (e.BorderShowing)
				maxX = (int)(resX * e.TerSect1[sect].PgWidth) + 2 * UnitToScrX(e.LeftBorderWidth);
			else
				maxX = (int)(resX * (e.TerSect1[sect].PgWidth - e.TerSect[sect].LeftMargin - e.TerSect[sect].RightMargin));
			// maxX is then widened to at least the visible window's right edge, so the scale
			// always runs across the whole visible ruler.
			if (maxX < e.TerWinOrgX + e.TerWinWidth) maxX = e.TerWinOrgX + e.TerWinWidth;
			frame = GetFrame(line);
			// A negative frame index is treated as frame 0.
			if (frame < 0) frame = 0;
			e.CurFrame = frame;
			// frameX is the ruler's zero point; every tab, indent and tick x below is an offset
			// from it.
			frameX = e.frame[frame].x + e.frame[frame].SpaceLeft;

			TerResetClipRgn();
			area = default(RECT);
			// area is horizontal in window-logical x (scrolled by TerWinOrgX) and extends by the
			// ruler rect's overhang beyond the window rect. Vertically it runs from 0 to the
			// ruler's pixel height.
			area.left = e.TerWinOrgX + (e.RulerRect.left - e.TerWinRect.left);
			area.right = e.TerWinOrgX + e.TerWinWidth + (e.RulerRect.right - e.TerWinRect.right);
			rulerWidth = area.right - area.left;
			area.top = 0;
			area.bottom = e.RulerRect.bottom - e.RulerRect.top;
			// rulerOrgY converts a bitmap y into window-logical y; every drag hot rectangle adds
			// it.
			rulerOrgY = e.TerWinOrgY + e.RulerRect.top - e.TerWinRect.top;

			// The bitmap is one pixel larger than area in each direction. Translating by
			// -area.left lets the code below draw with logical x values directly.
			bitmap = new Bitmap(area.right-area.left+1,area.bottom-area.top+1,e.TerGr);
			gr = Graphics.FromImage(bitmap);
			gr.ResetTransform();
			gr.TranslateTransform(-area.left, 0);
			SetTextColor(gr, Color.Black);
			SetBkMode(gr, 1);

			blackPen = Pens.Black;
			whitePen = Pens.White;

			OurSetFont(gr, e.hRulerFont);
		  /* draw background */
			if (IsSameColor(e.TextDefBkColor, tc.CLR_WHITE)) 
				brush = Brushes.White; 
			else 
				brush = new SolidBrush(e.TextDefBkColor);

			gr.FillRectangle(brush, new Rectangle(area.left, 0, area.right + 2 - area.left, area.bottom + 1 - area.top));
			if (!IsSameColor(e.TextDefBkColor, tc.CLR_WHITE)) brush.Dispose();

			// The top and bottom halfHeight bands get the toolbar brush. The middle band is then
			// grayed left of frameX and right of frameX plus the wrap width, which leaves the text
			// width in the background color. For example, RulerFontHeight 16 gives 8-pixel bands.
			brush = e.ToolbarBrush != null ? e.ToolbarBrush : Brushes.LightGray;
			halfHeight = e.RulerFontHeight / 2;
			fill = area;
			fill.bottom = fill.top + halfHeight;
			gr.FillRectangle(brush, new Rectangle(fill.left, fill.top, fill.right - fill.left + 2, fill.bottom + 1 - fill.top));
			fill = area;
			fill.top = fill.bottom - halfHeight;
			gr.FillRectangle(brush, new Rectangle(fill.left, fill.top, fill.right - fill.left + 2, fill.bottom + 1 - fill.top));
			brush = Brushes.Gray;
			fill = area;
			fill.top  += halfHeight;
			fill.bottom -= halfHeight;
			fill.right =  frameX;
			gr.FillRectangle(brush, new Rectangle(fill.left, fill.top, fill.right - fill.left + 2, fill.bottom + 1 - fill.top ));
			fill.right = fill.left + rulerWidth;
			fill.left  = frameX + TerWrapWidth(line,-1);
			gr.FillRectangle(brush, new Rectangle(fill.left, fill.top, fill.right - fill.left + 2, fill.bottom + 1 - fill.top));
			DrawShadowLine(gr, area.left,area.top,area.right,area.top,blackPen,null);

		  /* setup local globals */
			e.ScrRtl = True(e.text[line].flags2 & 256);
			e.pScrSeg = null;

		  /* draw measurments */
			baseY = area.top + e.RulerFontHeight;
			
			// The vertical-ruler control's slot is taken before any tab or indent slot and is only
			// filled in near the end of the method.
			if (dragEnabled && e.ShowVRuler
			   && (dragSlotId = GetDragObjectSlot()) >= 0)
			{
				vRulerSlotId = dragSlotId;
				e.DragObj[dragSlotId].InUse = true;
			}

			// Scale labels start at frameX - 5, one unit of resX apart, and the step is scaled by
			// 10 / InchesToMm(1) when bit 2 of TerFlags is set. A label is drawn only when pos >
			// frameX, so "0" at frameX - 5 is skipped and the first visible label is "1", one step
			// further.
			pos = frameX - 5;
			step = resX;
			if (True(e.TerFlags & 2))
				step = step * 10 / InchesToMm(1);

			y = area.top + halfHeight;
			count = 0;
			while (pos <= maxX)
			{
				// pos is scaled to tenths before RoundInt and divided back, giving an integer
				// pixel x.
				x = RoundInt((int)(pos * 10), 10) / 10;
				label = count.ToString();
				if (e.ScrRtl)
					x = RtlX(x - 5,0,frame,default(tc.StrLineSeg));
				if (pos > frameX)
					gr.DrawString(label, e.RulerFont, Brushes.Black, new Point(x, y));
				pos += step;
				count++;
			}

			// Half-step ticks start one half step past frameX, and only odd counts are drawn.
			// Count 1 (half a unit) is drawn; count 2 lands on a whole unit, which has a label,
			// and is skipped.
			step = resX / 2f;
			if (True(e.TerFlags & 2))
				step = step * 10 / InchesToMm(1);
			pos = frameX + step;
			y = baseY - e.RulerFontHeight / 3;
			count = 0;
			while (pos < maxX)
			{
				count++;
				if (count % 2 != 0)
				{
					x = RoundInt((int)(pos * 10), 10) / 10;
					DrawShadowLine(gr, x, y + 2, x, y + 6, blackPen, whitePen);
				}
				pos += step;
			}

			// Eighth-step ticks skip every fourth count, the positions already marked by half-step
			// ticks or labels. Counts 1, 2, 3, 5 and so on are drawn.
			step = resX / 8f;
			if (True(e.TerFlags & 2))
				step = step * 20 / InchesToMm(1);
			pos = frameX + step;
			y = baseY - e.RulerFontHeight / 3;
			count = 0;
			while (pos < maxX)
			{
				count++;
				if (count % 4 != 0)
				{
					x = RoundInt((int)(pos * 10), 10) / 10;
					DrawShadowLine(gr, x, y + 3, x, y + 5, blackPen, whitePen);
				}
				pos += step;
			}

			// Tabs come from the style being edited or, otherwise, from the current paragraph
			// format's tab table.
			if (e.EditingParaStyle)
				tabId = e.StyleId[e.CurSID].TabId;
			else
				tabId = e.PfmtId[e.CurPfmt].TabId;
			tabs = e.TerTab[tabId];

			for (k = 0; k < tabs.count; k++)
			{
				int tabSize = halfHeight - 2;
				x = tabs.pos[k];
				// Tab positions are stored in twips and converted to screen pixels relative to
				// frameX.
				x = TwipsToScrX(x);
				x += frameX;
				y = area.bottom - halfHeight;
				// Each tab is a vertical stroke from just below the labels down to the lower band,
				// followed by a foot whose direction depends on tabs.type.
				DrawShadowLine(gr, x, baseY + 1, x, y, blackPen, blackPen);
				// Tabs become draggable only when dragging is enabled and there is no current
				// style (CurSID < 0) or a paragraph style is being edited. The hot rect is 60
				// twips either side of the mirrored x and one font height tall below baseY, in
				// window-logical y.
				if (dragEnabled && (e.CurSID < 0 || e.EditingParaStyle)
				       && (dragSlotId = GetDragObjectSlot()) >= 0)
				{
					int hotX = e.ScrRtl ? RtlX(x,0,frame,default(tc.StrLineSeg)) : x;
					e.DragObj[dragSlotId].InUse = true;
					e.DragObj[dragSlotId].type = 8; // DOB_TAB
					e.DragObj[dragSlotId].id1 = k; // tab index.
					e.DragObj[dragSlotId].HotRectCount = 1;
					e.DragObj[dragSlotId].HotRect[0].left = hotX - TwipsToScrX(60);
					e.DragObj[dragSlotId].HotRect[0].top = rulerOrgY + baseY;
					e.DragObj[dragSlotId].HotRect[0].right = hotX + TwipsToScrX(60);
					e.DragObj[dragSlotId].HotRect[0].bottom = rulerOrgY + baseY + e.RulerFontHeight + 1;
					e.DragObj[dragSlotId].ObjPointCount = 2;
					e.DragObj[dragSlotId].ObjPoint[0].X = hotX;
					e.DragObj[dragSlotId].ObjPoint[0].Y = rulerOrgY + baseY;
					e.DragObj[dragSlotId].ObjPoint[1].X = hotX;
					e.DragObj[dragSlotId].ObjPoint[1].Y = rulerOrgY + baseY + e.RulerFontHeight;
				}
				// The foot is drawn one pixel right of the stem. Type 0 extends rightward, type 1
				// leftward, and any other type is centered.
				x ++;
				if (tabs.type[k] == 0)
					DrawShadowLine(gr, x - 1, y, x + tabSize + 1, y, blackPen, blackPen);
				else if (tabs.type[k] == 1)
					DrawShadowLine(gr, x, y, x - tabSize - 1, y, blackPen, blackPen);
				else
					DrawShadowLine(gr, x - tabSize, y, x + tabSize, y, blackPen, blackPen);
				if (tabs.type[k] == 3)
				{
					// Type 3 adds a short dash halfway between baseY and the foot line. y is
					// recomputed at the top of each iteration, so this change does not carry over.
					y = (baseY + y) / 2 + 1;
					DrawShadowLine(gr, x + tabSize / 2, y, x + tabSize / 2 + 2, y, blackPen, blackPen);
				}
			}

			// Default-tab marks start at the first multiple of DefTabWidth past the last explicit
			// tab plus 60 twips. For example, last tab 1500 and width 720 give 1560/720 = 2, plus
			// 1 is 3, so the first mark is at 2160. With no tabs the first mark is at 720.
			if (tabs.count == 0)
				x = 0;
			else
				x = tabs.pos[tabs.count - 1];
			if (e.DefTabWidth > 0)
			{
				x = (x + 60) / e.DefTabWidth + 1;
				x *= e.DefTabWidth;
				while (true)
				{
					k = TwipsToScrX(x);
					k += frameX;
					if (k >= maxX) break;
					y = area.bottom - halfHeight;
					DrawShadowLine(gr, k, y + 2, k, y + 5, whitePen, null);
					x += e.DefTabWidth;
					// The x < 0 check ends the loop if the twips value overflows before maxX is
					// reached.
					if (x < 0) break;
				}
			}

		 /* indents */
			if (!e.TerArg.BorderMargin && (!e.ShowPageBorder || e.TerArg.FittedView))
			{
				// The left-indent triangle hangs below baseY, one font height tall, with its apex
				// half a font height to the right.
				Point[] tri = new Point[3];
				if (e.EditingParaStyle)
					tri[0].X = TwipsToScrX(e.StyleId[e.CurSID].LeftIndentTwips);
				else
					tri[0].X = e.PfmtId[e.CurPfmt].LeftIndent;
				tri[0].X += frameX;
				tri[0].Y = baseY;
				tri[1].X = tri[0].X;
				tri[1].Y = baseY + e.RulerFontHeight;
				tri[2].X = tri[0].X + e.RulerFontHeight / 2;
				tri[2].Y = baseY + e.RulerFontHeight / 2;
				
				if (e.ScrRtl)
					for (k = 0; k < 3; k++) tri[k].X = RtlX(tri[k].X,0,frame,default(tc.StrLineSeg));
				gr.FillPolygon(Brushes.LightGray, tri);
				gr.DrawPolygon(Pens.Black, tri);
				if (dragEnabled && (e.CurSID < 0 || e.EditingParaStyle)
				       && (dragSlotId = GetDragObjectSlot()) >= 0)
				{
				    e.DragObj[dragSlotId].InUse = true;
					e.DragObj[dragSlotId].type = 5; // DOB_LEFT_INDENT
					e.DragObj[dragSlotId].id1 = e.CurPfmt; 
					e.DragObj[dragSlotId].HotRectCount = 1;
					e.DragObj[dragSlotId].HotRect[0].left = tri[0].X;
					e.DragObj[dragSlotId].HotRect[0].top = rulerOrgY + tri[0].Y;
					e.DragObj[dragSlotId].HotRect[0].right = tri[2].X;
					// The triangle's x values have already been passed through RtlX, so the hot
					// rect's edges are swapped in RTL mode.
					if (e.ScrRtl) SwapInts(ref e.DragObj[dragSlotId].HotRect[0].left, ref e.DragObj[dragSlotId].HotRect[0].right);
					e.DragObj[dragSlotId].HotRect[0].bottom = rulerOrgY + tri[1].Y;
					e.DragObj[dragSlotId].ObjPointCount = 3;
					for (k = 0; k < 3; k++) e.DragObj[dragSlotId].ObjPoint[k] = tri[k]; 
				}

				// The first-line indent marker is the left indent plus the first indent, drawn as
				// a triangle above baseY.
				if (e.EditingParaStyle)
					tri[0].X = TwipsToScrX(e.StyleId[e.CurSID].LeftIndentTwips + e.StyleId[e.CurSID].FirstIndentTwips);
				else
					tri[0].X = e.PfmtId[e.CurPfmt].LeftIndent + e.PfmtId[e.CurPfmt].FirstIndent;
				tri[0].X += frameX;
				tri[0].Y = baseY - e.RulerFontHeight;
				tri[1].X = tri[0].X;
				tri[1].Y = baseY;
				tri[2].X = tri[0].X + e.RulerFontHeight / 2;
				tri[2].Y = baseY - e.RulerFontHeight / 2;
				if (e.ScrRtl)
					for (k = 0; k < 3; k++) tri[k].X = RtlX(tri[k].X,0,frame,default(tc.StrLineSeg));
				gr.FillPolygon(Brushes.LightGray, tri);
				gr.DrawPolygon(Pens.Black, tri);
				if (dragEnabled && (e.CurSID < 0 || e.EditingParaStyle)
				       && (dragSlotId = GetDragObjectSlot()) >= 0)
				{
					e.DragObj[dragSlotId].InUse = true;
					e.DragObj[dragSlotId].type = 7; // DOB_FIRST_INDENT
					e.DragObj[dragSlotId].id1 = e.CurPfmt; 
					e.DragObj[dragSlotId].HotRectCount = 1;
					e.DragObj[dragSlotId].HotRect[0].left = tri[0].X;
					e.DragObj[dragSlotId].HotRect[0].top = rulerOrgY + tri[0].Y;
					e.DragObj[dragSlotId].HotRect[0].right = tri[2].X;
					if (e.ScrRtl) SwapInts(ref e.DragObj[dragSlotId].HotRect[0].left, ref e.DragObj[dragSlotId].HotRect[0].right);
					e.DragObj[dragSlotId].HotRect[0].bottom = rulerOrgY + tri[1].Y;
					e.DragObj[dragSlotId].ObjPointCount = 3;
					for (k = 0; k < 3; k++) e.DragObj[dragSlotId].ObjPoint[k] = tri[k]; 
				}

				// The right indent is measured back from the wrap width. Its apex points left, so
				// the hot rect runs from tri[2] to tri[0].
				if (e.EditingParaStyle)
					tri[0].X = TerWrapWidth(line,-1) - TwipsToScrX(e.StyleId[e.CurSID].RightIndentTwips);
				else
					tri[0].X = TerWrapWidth(line,-1) - e.PfmtId[e.CurPfmt].RightIndent;
				tri[0].X += frameX;
				tri[0].Y = baseY;
				tri[1].X = tri[0].X;
				tri[1].Y = baseY + e.RulerFontHeight;
				tri[2].X = tri[0].X - e.RulerFontHeight / 2;
				tri[2].Y = baseY + e.RulerFontHeight / 2;
				if (e.ScrRtl)
					for (k = 0; k < 3; k++) tri[k].X = RtlX(tri[k].X,0,frame,default(tc.StrLineSeg));
				gr.FillPolygon(Brushes.LightGray, tri);
				gr.DrawPolygon(Pens.Black, tri);
				if (dragEnabled && (e.CurSID < 0 || e.EditingParaStyle)
				       && (dragSlotId = GetDragObjectSlot()) >= 0)
				{
					e.DragObj[dragSlotId].InUse = true;
					e.DragObj[dragSlotId].type = 6; // DOB_RIGHT_INDENT
					e.DragObj[dragSlotId].id1 = e.CurPfmt; 
					e.DragObj[dragSlotId].HotRectCount = 1;
					e.DragObj[dragSlotId].HotRect[0].left = tri[2].X;
					e.DragObj[dragSlotId].HotRect[0].top = rulerOrgY + tri[0].Y;
					e.DragObj[dragSlotId].HotRect[0].right = tri[0].X;
					if (e.ScrRtl) SwapInts(ref e.DragObj[dragSlotId].HotRect[0].left, ref e.DragObj[dragSlotId].HotRect[0].right);
					e.DragObj[dragSlotId].HotRect[0].bottom = rulerOrgY + tri[1].Y;
					e.DragObj[dragSlotId].ObjPointCount = 3;
					for (k = 0; k < 3; k++) e.DragObj[dragSlotId].ObjPoint[k] = tri[k]; 
				}
			}
			else
			{
				// Each five-point marker has its tip at baseY, shoulders sizePoint4th away and a
				// body reaching a band edge. For example, halfHeight 8 gives sizePoint4th 5.
				Point[] rect = new Point[5];
				int sizePoint4th = halfHeight / 2 + 1;
			  /* left indent */
				if (e.EditingParaStyle)
					rect[0].X = TwipsToScrX(e.StyleId[e.CurSID].LeftIndentTwips);
				else
					rect[0].X = e.PfmtId[e.CurPfmt].LeftIndent;
				rect[0].X += frameX;
				rect[0].Y = baseY;
				rect[1].X = rect[0].X - sizePoint4th;
				rect[1].Y = rect[0].Y + sizePoint4th;
				rect[2].X = rect[1].X;
				rect[2].Y = area.bottom - halfHeight;
				rect[3].X = rect[0].X + sizePoint4th;
				rect[3].Y = rect[2].Y;
				rect[4].X = rect[3].X;
				rect[4].Y = rect[1].Y;
				if (e.ScrRtl)
					for (k = 0; k < 5; k++) rect[k].X = RtlX(rect[k].X,0,frame,default(tc.StrLineSeg));
				gr.FillPolygon(Brushes.LightGray, rect);
				gr.DrawPolygon(Pens.Black, rect);
				if (dragEnabled && (e.CurSID < 0 || e.EditingParaStyle)
				       && (dragSlotId = GetDragObjectSlot()) >= 0)
				{
					e.DragObj[dragSlotId].InUse = true;
					e.DragObj[dragSlotId].type = 5; // DOB_LEFT_INDENT
					e.DragObj[dragSlotId].id1 = e.CurPfmt; 
					e.DragObj[dragSlotId].HotRectCount = 1;
					// These hot rects are centered on the marker's x, so unlike the triangles they
					// need no RTL swap.
					e.DragObj[dragSlotId].HotRect[0].left = rect[0].X - sizePoint4th;
					e.DragObj[dragSlotId].HotRect[0].top = rulerOrgY + rect[0].Y;
					e.DragObj[dragSlotId].HotRect[0].right = rect[0].X + sizePoint4th;
					e.DragObj[dragSlotId].HotRect[0].bottom = rulerOrgY + rect[2].Y;
					e.DragObj[dragSlotId].ObjPointCount = 5;
					for (k = 0; k < 5; k++) e.DragObj[dragSlotId].ObjPoint[k] = rect[k]; 
				}

			  /* first indent */
				if (e.EditingParaStyle)
					rect[0].X = TwipsToScrX(e.StyleId[e.CurSID].LeftIndentTwips + e.StyleId[e.CurSID].FirstIndentTwips);
				else
					rect[0].X = e.PfmtId[e.CurPfmt].LeftIndent + e.PfmtId[e.CurPfmt].FirstIndent;
				rect[0].X += frameX;
				rect[0].Y = baseY;
				rect[1].X = rect[0].X - sizePoint4th;
				// The first-indent marker points down from the upper band, so its shoulders lie
				// above baseY and its hot rect runs from the band edge down to baseY.
				rect[1].Y = rect[0].Y - sizePoint4th;
				rect[2].X = rect[1].X;
				rect[2].Y = area.top + halfHeight;
				rect[3].X = rect[0].X + sizePoint4th;
				rect[3].Y = rect[2].Y;
				rect[4].X = rect[3].X;
				rect[4].Y = rect[1].Y;
				if (e.ScrRtl)
					for (k = 0; k < 5; k++) rect[k].X = RtlX(rect[k].X,0,frame,default(tc.StrLineSeg));
				gr.FillPolygon(Brushes.LightGray, rect);
				gr.DrawPolygon(Pens.Black, rect);
				if (dragEnabled && (e.CurSID < 0 || e.EditingParaStyle)
				       && (dragSlotId = GetDragObjectSlot()) >= 0)
				{
					e.DragObj[dragSlotId].InUse = true;
					e.DragObj[dragSlotId].type = 7; // DOB_FIRST_INDENT
					e.DragObj[dragSlotId].id1 = e.CurPfmt; 
					e.DragObj[dragSlotId].HotRectCount = 1;
					e.DragObj[dragSlotId].HotRect[0].left = rect[0].X - sizePoint4th;
					e.DragObj[dragSlotId].HotRect[0].top = rulerOrgY + rect[2].Y;
					e.DragObj[dragSlotId].HotRect[0].right = rect[0].X + sizePoint4th;
					e.DragObj[dragSlotId].HotRect[0].bottom = rulerOrgY + rect[0].Y;
					e.DragObj[dragSlotId].ObjPointCount = 5;
					for (k = 0; k < 5; k++) e.DragObj[dragSlotId].ObjPoint[k] = rect[k]; 
				}

			  /* right indent */
				if (e.EditingParaStyle)
					rect[0].X = TerWrapWidth(line,-1) - TwipsToScrX(e.StyleId[e.CurSID].RightIndentTwips);
				else
					rect[0].X = TerWrapWidth(line,-1) - e.PfmtId[e.CurPfmt].RightIndent;
				rect[0].X += frameX;
				rect[0].Y = baseY;
				rect[1].X = rect[0].X - sizePoint4th;
				rect[1].Y = rect[0].Y + sizePoint4th;
				rect[2].X = rect[1].X;
				rect[2].Y = area.bottom - halfHeight;
				rect[3].X = rect[0].X + sizePoint4th;
				rect[3].Y = rect[2].Y;
				rect[4].X = rect[3].X;
				rect[4].Y = rect[1].Y;
				if (e.ScrRtl)
					for (k = 0; k < 5; k++) rect[k].X = RtlX(rect[k].X,0,frame,default(tc.StrLineSeg));
				gr.FillPolygon(Brushes.LightGray, rect);
				gr.DrawPolygon(Pens.Black, rect);
				if (dragEnabled && (e.CurSID < 0 || e.EditingParaStyle)
				       && (dragSlotId = GetDragObjectSlot()) >= 0)
				{
					e.DragObj[dragSlotId].InUse = true;
					e.DragObj[dragSlotId].type = 6; // DOB_RIGHT_INDENT
					e.DragObj[dragSlotId].id1 = e.CurPfmt; 
					e.DragObj[dragSlotId].HotRectCount = 1;
					e.DragObj[dragSlotId].HotRect[0].left = rect[0].X - sizePoint4th;
					e.DragObj[dragSlotId].HotRect[0].top = rulerOrgY + rect[0].Y;
					e.DragObj[dragSlotId].HotRect[0].right = rect[0].X + sizePoint4th;
					e.DragObj[dragSlotId].HotRect[0].bottom = rulerOrgY + rect[2].Y;
					e.DragObj[dragSlotId].ObjPointCount = 5;
					for (k = 0; k < 5; k++) e.DragObj[dragSlotId].ObjPoint[k] = rect[k]; 
				}
			}
			
			
		 /* draw vertical ruler control */
			if(e.ShowVRuler)
			{ 				
				Pen pen = null;
				brush = e.ToolbarBrush != null ? e.ToolbarBrush: Brushes.LightGray;
				fill = area;
				fill.top = fill.top + 1;
				fill.left = e.TerWinOrgX - (e.TerWinRect.left - e.VRulerRect.left);
				fill.right = fill.left + (e.VRulerRect.right - e.VRulerRect.left);
			 /* clear background */
				gr.FillRectangle(brush, new Rectangle(fill.left, fill.top, fill.right - fill.left, fill.bottom + 1 - fill.top));
				
				fill.left += halfHeight;
				fill.right -= halfHeight;
				fill.top += halfHeight;
				fill.bottom -= halfHeight;
			 /* border */
				DrawShadowLine (gr, fill.left, fill.top, fill.right, fill.top, blackPen, whitePen);
				DrawShadowLine (gr, fill.left, fill.bottom, fill.right, fill.bottom, blackPen, whitePen);
				DrawShadowLine (gr, fill.left, fill.top, fill.left, fill.bottom, blackPen, whitePen);
				DrawShadowLine (gr, fill.right, fill.top, fill.right, fill.bottom, blackPen, whitePen);

				// This 2-pixel pen is created here and disposed after the glyph is drawn. The
				// stock pens above are never disposed.
				pen = new Pen(Color.Black, 2);
				
			 /* tabs */
				if (e.DefTabType == 0)
				{
		  		  	pos = fill.left + 5;
					tabY = fill.top + 10;
					DrawShadowLine(gr, (int)pos,  tabY, (int)pos + 5, tabY, pen, null);
					DrawShadowLine(gr, (int)pos,  tabY, (int)pos, tabY - 5, pen, null);
				}
				else if (e.DefTabType == 1)
				{
			 	    pos = fill.left + 10;
					tabY = fill.top + 10;
					DrawShadowLine(gr, (int)pos, tabY, (int)pos - 5, tabY, pen, null);
					DrawShadowLine(gr, (int)pos, tabY, (int)pos, tabY - 5, pen, null);
				}
				else if (e.DefTabType == 2)
				{
		  	 	    pos = fill.left + 7;
					tabY = fill.top + 10;
					DrawShadowLine(gr, (int)pos - 3, tabY, (int)pos + 4, tabY, pen, null);
					DrawShadowLine(gr, (int)pos, tabY, (int)pos, tabY - 5, pen, null);
				}
				else if (e.DefTabType == 3)
				{
		  	 		pos = fill.left + 7;
					tabY = fill.top + 10;
					DrawShadowLine(gr, (int)pos - 3, tabY, (int)pos + 4, tabY, pen, null);
					DrawShadowLine(gr, (int)pos, tabY, (int)pos, tabY - 5, pen, null);
					DrawShadowLine(gr, (int)pos + 2, tabY - 3, (int)pos + 4, tabY - 4, pen, null);
				}
				if (pen != null)
					pen.Dispose();
				
				// The slot reserved earlier gets type 9 and the box's hot rect; the box is
				// registered only if that reservation succeeded.
				if ((dragSlotId = vRulerSlotId) >= 0)
				{
					e.DragObj[dragSlotId].InUse = true;
					e.DragObj[dragSlotId].type = 9; // DOB_VRULER
					e.DragObj[dragSlotId].HotRectCount = 1;
					e.DragObj[dragSlotId].HotRect[0].left   = fill.left;
					e.DragObj[dragSlotId].HotRect[0].top    = rulerOrgY + fill.top;
					e.DragObj[dragSlotId].HotRect[0].right  = fill.right;
					e.DragObj[dragSlotId].HotRect[0].bottom = rulerOrgY + fill.bottom;
				}
			}

		  /* done with ruler */
			SetBkMode(gr, 2);
			
			// The destination top equals rulerOrgY because area.top is 0. The source starts at
			// bitmap x 0 because of the translation, and only rulerWidth by the ruler height is
			// copied, so the extra pixel row and column are left out.
			e.TerGr.DrawImage(bitmap, 
				new Rectangle(area.left, e.TerWinOrgY + area.top - (e.TerWinRect.top - e.RulerRect.top), rulerWidth, area.bottom - area.top),
				new Rectangle(0, area.top, rulerWidth, area.bottom - area.top),
				GraphicsUnit.Pixel);
			
			gr.Dispose();
			bitmap.Dispose();

			TerResetClipRgn();
			// Clearing ScrRtl keeps later drawing code from mirroring.
			e.ScrRtl = false;

		}

		internal void DrawVRuler(bool CanPostpone)
		{
			int resY, height, sect, pageY, textY, textHeight, pageHeight, margin;
			RECT area, fill;
			Pen eraserpen, drawpen;
			Brush brush;

			// The method returns early when the vertical ruler is hidden, when OpDCIsOpen reports
			// the surface open, or when the ruler has no height. In these cases VRulerPending is
			// left unchanged.
			if (!e.ShowVRuler) return;
			if (OpDCIsOpen(e.TerGr)) return;

		  /* setup */
			resY = e.ScrResY;
			
			height = e.VRulerRect.bottom - e.VRulerRect.top;
			if (height <= 0) return;

			TerResetClipRgn();
	
		  /* calc rect */
			area = new RECT();
			area.left  = 0;
			area.right = area.left + (e.VRulerRect.right-e.VRulerRect.left);
			area.top   = e.TerWinOrgY - (e.TerWinRect.top - e.VRulerRect.top);
			area.bottom = area.top + height;

		  /* drawing startup */
			Bitmap bg = new Bitmap(area.right-area.left+1,area.bottom-area.top+1,e.TerGr);
			Graphics bh = Graphics.FromImage(bg);
			bh.ResetTransform();
			// Translating by -area.top lets all fills use logical y values.
			bh.TranslateTransform(-area.left,-area.top);
			SetTextColor(bh, Color.Black);
			SetBkMode(bh, 1);

			drawpen = Pens.Black;
			eraserpen  = Pens.White;

			if (IsSameColor(e.TextDefBkColor, tc.CLR_WHITE))
				brush = Brushes.White;
			else
				brush = new SolidBrush(e.TextDefBkColor);
			bh.FillRectangle(brush, new Rectangle(area.left, area.top, area.right + 2 - area.left, area.bottom + 1 - area.top));
			if (!IsSameColor(e.TextDefBkColor, tc.CLR_WHITE)) brush.Dispose();

		  /* calc paper area */
			if (e.TerArg.WordWrap && e.TerArg.PageMode && !e.TerArg.FittedView)
			{
				pageY = (e.CurPage == e.FirstFramePage)? 0 : e.frame[e.FirstPage2Frame].y;
				if (e.BorderShowing)
					pageY += UnitToScrY(e.TopBorderHeight);
				sect = e.PageInfo[e.CurPage].TopSect;
				pageHeight = (int)(e.TerSect1[sect].PgHeight*resY);
				if (e.ViewPageHdrFtr || e.BorderShowing)
				{
					textY = pageY + (int)(e.TerSect[sect].TopMargin*resY);
					textHeight = pageHeight - (int)(resY*(e.TerSect[sect].TopMargin+e.TerSect[sect].BotMargin));
				}
				else
				{
					pageHeight -=  (int)(resY*(e.TerSect[sect].TopMargin+e.TerSect[sect].BotMargin));
					textY = pageY;
					textHeight = pageHeight;
				}
			}
			else
			{
				// Outside page mode, page and text both span the visible window.
				textY = pageY = e.TerWinOrgY;
				textHeight = pageHeight = e.TerWinHeight;
			}

			margin = e.RulerFontHeight / 2;
			
			brush = e.ToolbarBrush != null ? e.ToolbarBrush: Brushes.LightGray;

		  /* above and below */
			if (pageY > area.top)
			{
				fill = area;
				if (pageY < fill.bottom) fill.bottom = pageY;
				bh.FillRectangle(brush, new Rectangle(fill.left, fill.top, fill.right - fill.left + 2, fill.bottom - fill.top + 1));
			}
			if (pageY + pageHeight < area.bottom)
			{
				fill = area;
				if (pageY + pageHeight > fill.top) fill.top = pageY + pageHeight;
				bh.FillRectangle(brush, new Rectangle(fill.left, fill.top, fill.right - fill.left + 2, fill.bottom - fill.top + 1));
			}
			
		  /* gray outside & inside */
			if (textY > pageY)
			{
				fill = area;
				fill.top = pageY;
				fill.bottom = textY;
				bh.FillRectangle(Brushes.Gray, new Rectangle(fill.left, fill.top, fill.right - fill.left + 2, fill.bottom - fill.top + 1));
		  	}
			if (textY > pageY)
			{
				fill = area;
				fill.top = textY + textHeight;
				fill.bottom = pageY + pageHeight;
				bh.FillRectangle(Brushes.Gray, new Rectangle(fill.left, fill.top, fill.right - fill.left + 2, fill.bottom - fill.top + 1));
		  	}

		  /* left margin */
			fill = area;
			fill.top = pageY;
			fill.bottom = fill.top + pageHeight;
			fill.right = margin;
			bh.FillRectangle(brush, new Rectangle(fill.left, fill.top, fill.right - fill.left + 2, fill.bottom - fill.top + 1));
			
		  /* right margin */
			fill.right = area.right;
			fill.left = fill.right - margin - 1;
			bh.FillRectangle(brush, new Rectangle(fill.left, fill.top, fill.right - fill.left + 2, fill.bottom - fill.top + 1));
			
		  /* draw measurements! */
			DrawVRulerMarkers(bh, area.left + margin, textY, pageY + pageHeight, e.RulerFont, drawpen, eraserpen);
			DrawVRulerMarkers(bh, area.left + margin, textY, pageY, e.RulerFontBold, drawpen, eraserpen);
			SetBkMode(bh, 2);
			int sx = area.right - area.left + 1;
			int sy = area.bottom - area.top + 1;
			// Unlike the horizontal ruler, the whole bitmap, including its extra pixel, is copied
			// to the ruler rect's window-logical position.
			e.TerGr.DrawImage(bg, 
				new Rectangle(e.TerWinOrgX - (e.TerWinRect.left - e.VRulerRect.left), e.TerWinOrgY - (e.TerWinRect.top - e.VRulerRect.top), sx, sy),
				new Rectangle(0, 0, sx, sy),
				GraphicsUnit.Pixel);

			bh.Dispose();
			bg.Dispose();
			TerResetClipRgn();
			// Only a completed draw clears VRulerPending and records the page it was drawn for in
			// VRulerPage.
			e.VRulerPending = false;
			e.VRulerPage = e.CurPage;
		}
	}
}
