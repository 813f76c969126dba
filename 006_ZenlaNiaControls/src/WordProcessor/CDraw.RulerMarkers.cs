/*
 * Draws the editor's rulers and funnels highlight, bitmap and text output through shared screen
 * state on the `e` object. The ruler painters build marks in nested passes: labelled whole-unit
 * ticks, then half ticks, then finer ticks, each loop stepping a float position and rounding it to
 * a pixel. OldDrawRuler paints into an off-screen bitmap, then adds tab and indent markers and,
 * when enabled, drag objects for them before copying the image to the window. SaveHlLine,
 * AddHlSeg, OurBitBlt and OurExtTextOut share one pattern: when ScrRtl is set and pScrSeg exists,
 * coordinates are mirrored through segment CurScrSeg, and a nonzero ScrFrameAngle sends them
 * through FrameRotateRect.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using Font = System.Drawing.Font;
using Point = System.Drawing.Point;
using SolidBrush = System.Drawing.SolidBrush;
using ZenlaNia.Garvetro;
using System.Security.Policy;

namespace ZenlaNia.Controls.WordProcessor
{
    partial class CDraw
    {
        /// <summary>
        /// Draws vertical ruler ticks and numbers at BegX between BegY and EndY. With the unscaled
        /// step m = ScrResY = 96, numbers fall at 96, 192 and so on. Half ticks fall at 48 and 144.
        /// Fine ticks fall at 12, 24 and 36, skipping 48, where a longer tick already sits.
        /// </summary>
        internal void DrawVRulerMarkers(System.Drawing.Graphics MemGr, int BegX, int BegY, int EndY, System.Drawing.Font font, System.Drawing.Pen SolidPen, System.Drawing.Pen ShadowPen)
        {
            int i, k;
            float y, step;
            int m = e.ScrResY;
            int n, j;
            string s;
            bool reverse = false;
            float rotateAngle = 0;
            float scaleHeight = -1;
            float scaleWidth = 1;
            float skewAngle = 0;
            float translateX, translateY;
            Matrix Mx = MemGr.Transform;
            System.Drawing.StringFormat sf = new System.Drawing.StringFormat();

            // An upside-down range is mirrored about BegY, so the loops always count upward. For
            // BegY 500 and EndY 300, EndY becomes 700. Each drawn position j is then reflected to
            // BegY - (j - BegY), so 596 maps to 404.
            if (EndY < BegY)
            {
                int Tmp1 = BegY - EndY;
                reverse = true;
                EndY = BegY + Tmp1;
            }

            y = BegY;
            step = m;
            // When TerFlags bit 2 is set, the step is rescaled by 10 / InchesToMm(1).
            if (True(e.TerFlags & 2))
                step = step * 10 / InchesToMm(1);

            i = 0;


            sf.Alignment = StringAlignment.Center;

            while (y <= EndY)
            {
                // The position is taken in tenths, passed through RoundInt with 10 and divided
                // back, giving an integer pixel row.
                j = RoundInt((int)(y * 10), 10) / 10;
                s = i.ToString();

                if (reverse)
                {
                    int tmp2 = j - BegY;
                    n = BegY - tmp2;
                }
                else n = j;

                // The label 0 at the ruler's start is never drawn; numbering shows from the first
                // full step on.
                if (y > BegY)
                {
                    System.Drawing.Drawing2D.GraphicsState gstate = MemGr.Save();

                    // Only the offsets of the current transform are carried over; its other
                    // elements are replaced by the new matrix.
                    translateX = Mx.OffsetX + BegX;
                    translateY = Mx.OffsetY + n;

                    // Elements (0, -1, 1, 0) map a point (x, y) to (y, -x), turning the label a
                    // quarter-turn so it reads bottom to top at the tick row. Save and Restore put
                    // the previous transform back afterwards.
                    MemGr.Transform = new Matrix(rotateAngle, scaleHeight, scaleWidth, skewAngle, translateX, translateY);
                    MemGr.DrawString(s, font, System.Drawing.Brushes.Black
                    , new System.Drawing.Point(0, 0), sf);

                    MemGr.Restore(gstate);
                }
                y += step;
                i++;
            }

            step = m / 2f;
            if (True(e.TerFlags & 2))
                step = step * 10 / InchesToMm(1);


            // Half ticks start one half step in, and only odd counts are drawn, because even
            // counts land on the labelled ticks.
            y = BegY + step;
            i = 0;
            while (y < EndY)
            {
                i++;
                if (i % 2 != 0)
                {
                    j = RoundInt((int)(y * 10), 10) / 10;
                    if (reverse)
                    {
                        int tmp3 = j - BegY;
                        n = BegY - tmp3;
                    }
                    else n = j;

                    DrawShadowLine(MemGr, BegX + 5, n, BegX + 9, n, SolidPen, ShadowPen);
                }
                y += step;
            }

            // When the flag is set, the fine step is scaled by 20 / InchesToMm(1) instead of 10.
            // The skip of every fourth count below then no longer lines up with the half ticks the
            // way it does unscaled.
            step = m / 8f;
            if (True(e.TerFlags & 2))
                step = step * 20 / InchesToMm(1);

            y = BegY + step;
            i = 0;
            while (y < EndY)
            {
                i++;
                if (i % 4 != 0)
                {
                    j = RoundInt((int)(y * 10), 10) / 10;
                    if (reverse)
                    {
                        int tmp4 = j - BegY;
                        n = BegY - tmp4;
                    }
                    else n = j;

                    DrawShadowLine(MemGr, BegX + 6, n, BegX + 7, n, SolidPen, ShadowPen);
                }
                y += step;
            }
        }

        /// <summary>
        /// Paints the horizontal ruler for the current line's section and frame: a numbered scale,
        /// tab stops, default tab marks and left, first-line and right indent markers. These are
        /// drawn into a bitmap and copied onto TerGr. When sendEvent is true, the style/paragraph
        /// test passes and GetDragObjectSlot returns a slot, each tab and indent marker is also
        /// registered as a drag object.
        /// </summary>
        internal void OldDrawRuler(bool CanPostpone)
        {
            int i, j, k, n, m, l, p, r, s, w, x, y, z, t, u;
            float x1, step;
            string s1;
            COp.RECT RulerRect;
            System.Drawing.Pen SolidPen, ShadowPen;
            System.Drawing.Brush BkBrush;
            COp.MSG Msg;
            tc.StrTab sttab;
            System.Drawing.Point[] v = new System.Drawing.Point[3];
            int ndx = default;
            System.Drawing.Bitmap MemBm;
            System.Drawing.Graphics MemGr;
            // Drag objects are recorded only while bit 32768 of TerFlags7 is clear.
            bool sendEvent = False(e.TerFlags7 & 32768);

            if (!e.TerArg.ruler)
                return;
            // Without an engaged caret, a forced repaint, a horizontal scroll or a highlight,
            // drawing is deferred by marking RulerPending and returning.
            if ((!e.CaretEngaged) && (!e.RepaintRuler) && (e.MessageId != COp.WM_HSCROLL) && (e.HilightType == 0))
            {
                e.RulerPending = true;
                return;
            }
            // When the caller allows it and the line's x is unchanged, queued input from either
            // PeekMessage filter postpones the repaint again.
            if (CanPostpone)
                if (e.RulerLineX == e.text[e.CurLine].x)
                {
                    if (PeekMessage(out Msg, e.hTerWnd, 258, 258, 2) ||
                        PeekMessage(out Msg, e.hTerWnd, COp.WM_KEYDOWN, COp.WM_KEYDOWN, 2))
                    {
                        e.RulerPending = true;
                        return;
                    }
                }
            // From here the ruler is drawn, so both pending flags are cleared, and the section,
            // line x and paragraph format the ruler shows are recorded. During a highlight, the
            // format comes from the highlight's first row.
            e.RulerPending = e.RepaintRuler = false;
            e.RulerSection = GetSection(e.CurLine);
            e.RulerLineX = e.text[e.CurLine].x;
            if (e.HilightType != 0)
                e.CurPfmt = e.text[e.HilightBegRow].pfmt;
            else
                e.CurPfmt = e.text[e.CurLine].pfmt;
            // Drag objects of the kinds this ruler creates are dropped first, so none stale remain
            // after re-registration.
            DeleteDragObjects(5, 9);
            s = e.ScrResX;
            k = GetSection(e.CurLine);
            int totalWidth = 0;
            // The scale spans the whole page plus both borders when borders show, or only the text
            // width between margins otherwise. It never ends short of the visible window's right
            // edge.
            if (e.BorderShowing)
                totalWidth = (int)(s * e.TerSect1[k].PgWidth) + 2 * UnitToScrX(e.LeftBorderWidth);
            else
                totalWidth = (int)(s * (e.TerSect1[k].PgWidth - e.TerSect[k].LeftMargin - e.TerSect[k].RightMargin));
            if (totalWidth < e.TerWinOrgX + e.TerWinWidth)
                totalWidth = e.TerWinOrgX + e.TerWinWidth;
            r = GetFrame(e.CurLine);
            if (r < 0)
                r = 0;
            e.CurFrame = r;
            w = totalWidth;
            // z is the screen x of ruler zero: the frame's left edge plus its left spacing. All
            // ticks, tabs and indents are offset by it.
            z = e.frame[r].x + e.frame[r].SpaceLeft;
            TerResetClipRgn();
            RulerRect = new COp.RECT();
            // RulerRect is expressed in the window-origin coordinates used by the text area. The
            // bitmap transform shifts by -left, so drawing at RulerRect.left lands on bitmap
            // column 0.
            RulerRect.left = e.TerWinOrgX + (e.RulerRect.left - e.TerWinRect.left);
            RulerRect.right = e.TerWinOrgX + e.TerWinWidth + (e.RulerRect.right - e.TerWinRect.right);
            x = RulerRect.right - RulerRect.left;
            RulerRect.top = 0;
            RulerRect.bottom = e.RulerRect.bottom - e.RulerRect.top;
            // t is the ruler's y offset in window coordinates. It is added to drag-object
            // rectangles so they hit-test against the window rather than the bitmap.
            t = e.TerWinOrgY + e.RulerRect.top - e.TerWinRect.top;
            MemBm = new System.Drawing.Bitmap(RulerRect.right - RulerRect.left + 1, RulerRect.bottom - RulerRect.top + 1, e.TerGr);
            MemGr = System.Drawing.Graphics.FromImage(MemBm);
            MemGr.ResetTransform();
            MemGr.TranslateTransform(-RulerRect.left, 0);
            SetTextColor(MemGr, System.Drawing.Color.Black);
            SetBkMode(MemGr, COp.TRANSPARENT);
            SolidPen = System.Drawing.Pens.Black;
            ShadowPen = System.Drawing.Pens.White;
            OurSetFont(MemGr, e.hRulerFont);
            BkBrush = new SolidBrush(e.StatusBkColor);
            MemGr.FillRectangle(BkBrush, new Rectangle(RulerRect.left, 0, RulerRect.right + 2 - RulerRect.left, RulerRect.bottom + 1 - RulerRect.top));
            BkBrush.Dispose();
            DrawShadowLine(MemGr, RulerRect.left, RulerRect.top, RulerRect.right, RulerRect.top, SolidPen, ShadowPen);
            // y is the ruler baseline, one font height below the top edge. Scale ticks rise above
            // it, and tab and indent markers hang below it.
            y = RulerRect.top + e.RulerFontHeight;
            DrawShadowLine(MemGr, RulerRect.left, y, RulerRect.right, y, SolidPen, ShadowPen);
            // ScrRtl is taken from the current line's flags for the whole paint and reset to false
            // at the end.
            e.ScrRtl = True(e.text[e.CurLine].flags2 & 32);
            e.pScrSeg = null;
            x1 = z;
            w = totalWidth;
            step = s;
            if (True(e.TerFlags & 2))
                step = step * 10 / InchesToMm(1);

            p = RulerRect.top;
            r = 0;
            // Whole-unit ticks run from the ruler's top down to the baseline, with the number to
            // their right. The label at zero is skipped. In RTL the label position is mirrored
            // with RtlX after moving it 5 pixels left.
            while (x1 <= w)
            {
                u = RoundInt((int)(x1 * 10), 10) / 10;
                DrawShadowLine(MemGr, u, y, u, p, SolidPen, ShadowPen);
                s1 = r.ToString();
                ndx = u + 2;
                if (e.ScrRtl)
                    ndx = RtlX(ndx - 5, 0, e.CurFrame, default(tc.StrLineSeg));
                if (x1 > z)
                    MemGr.DrawString(s1, e.RulerFont, System.Drawing.Brushes.Black
                    , new System.Drawing.Point(ndx, p));
                x1 += step;
                r++;
            }

            step = s / 2f;
            if (True(e.TerFlags & 2))
                step = step * 10 / InchesToMm(1);

            x1 = z + step;
            // Half ticks reach half a font height above the baseline, and finer ticks reach a
            // third, so tick length shows the level.
            p = y - e.RulerFontHeight / 2;
            while (x1 < w)
            {
                u = RoundInt((int)(x1 * 10), 10) / 10;
                DrawShadowLine(MemGr, u, y, u, p, SolidPen, ShadowPen);
                x1 += step;
            }

            step = s / 8f;
            if (True(e.TerFlags & 2))
                step = step * 20 / InchesToMm(1);


            x1 = z + step;
            p = y - e.RulerFontHeight / 3;
            while (x1 < w)
            {
                u = RoundInt((int)(x1 * 10), 10) / 10;
                DrawShadowLine(MemGr, u, y, u, p, SolidPen, ShadowPen);
                x1 += step;
            }
            // While a paragraph style is being edited its tab table is shown; otherwise the tab
            // table of the current paragraph format is shown.
            if (e.EditingParaStyle)
                l = e.StyleId[e.CurSID].TabId;
            else
                l = e.PfmtId[e.CurPfmt].TabId;
            sttab = e.TerTab[l];
            i = 0;
            for (; i < sttab.count; i++)
            {
                // Tab positions are stored in twips, converted to screen x and shifted by the
                // ruler origin z.
                m = sttab.pos[i];
                m = TwipsToScrX(m);
                m += z;
                // The stem length depends on the tab type: type 2 reaches three quarters of a font
                // height below the baseline, and the others reach two thirds.
                if (sttab.type[i] == 2)
                    p = y + e.RulerFontHeight * 3 / 4;
                else if (sttab.type[i] == 3)
                    p = y + e.RulerFontHeight * 2 / 3 - 1;
                else
                    p = y + e.RulerFontHeight * 2 / 3;

                DrawShadowLine(MemGr, m, y, m, p, SolidPen, null);
                // Each tab's hot rectangle is 60 twips wide on either side of its stem and spans
                // from the baseline down one font height plus one pixel. id1 holds the tab's index
                // in the table.
                if (sendEvent && (e.CurSID < 0 || e.EditingParaStyle) && ((ndx = GetDragObjectSlot()) >= 0))
                {
                    int Ndx = e.ScrRtl ? RtlX(m, 0, e.CurFrame, default(tc.StrLineSeg)) : m;
                    e.DragObj[ndx].InUse = true;
                    e.DragObj[ndx].type = 8;
                    e.DragObj[ndx].id1 = i;
                    e.DragObj[ndx].HotRectCount = 1;
                    e.DragObj[ndx].HotRect[0].left = Ndx - TwipsToScrX(60);
                    e.DragObj[ndx].HotRect[0].top = t + y;
                    e.DragObj[ndx].HotRect[0].right = Ndx + TwipsToScrX(60);
                    e.DragObj[ndx].HotRect[0].bottom = t + y + e.RulerFontHeight + 1;
                    e.DragObj[ndx].ObjPointCount = 2;
                    e.DragObj[ndx].ObjPoint[0].X = Ndx;
                    e.DragObj[ndx].ObjPoint[0].Y = t + y;
                    e.DragObj[ndx].ObjPoint[1].X = Ndx;
                    e.DragObj[ndx].ObjPoint[1].Y = t + y + e.RulerFontHeight;
                }

                // Two short diagonals form a caret at the top of the stem. A foot then shows the
                // type: rightward for 0, leftward for 1, a dot-like stub for 3 and none otherwise.
                p = y + e.RulerFontHeight / 4;
                DrawShadowLine(MemGr, m, y, m - e.RulerFontHeight / 4, p, SolidPen, null);
                DrawShadowLine(MemGr, m, y, m + e.RulerFontHeight / 4, p, SolidPen, null);
                p = y + e.RulerFontHeight * 2 / 3;

                if (sttab.type[i] == 0)
                    DrawShadowLine(MemGr, m, p, m + e.RulerFontHeight / 3, p, SolidPen, null);
                else if (sttab.type[i] == 1)
                    DrawShadowLine(MemGr, m, p, m - e.RulerFontHeight / 3, p, SolidPen, null);
                else if (sttab.type[i] == 3)
                    DrawShadowLine(MemGr, m, p, m, p + 2, SolidPen, null);
            }

            // Default tab marks begin after the last explicit tab, or after 0 when there is none.
            if (sttab.count == 0)
                m = 0;
            else
                m = sttab.pos[sttab.count - 1];

            if (e.DefTabWidth > 0)
            {
                // The start is the next multiple of DefTabWidth beyond the last tab plus 60 twips.
                // For a last tab at 1440 with width 720: (1500 / 720 + 1) * 720 = 2160. With no
                // tabs: (60 / 720 + 1) * 720 = 720.
                m = ((m + 60) / e.DefTabWidth + 1) * e.DefTabWidth;
                while (true)
                {
                    n = TwipsToScrX(m);
                    n += z;
                    if (n >= w)
                        break;

                    if (True(e.TerFlags & 2))
                    {
                        p = y + e.RulerFontHeight;
                        DrawShadowLine(MemGr, n, y + e.RulerFontHeight / 2, n, p, SolidPen, ShadowPen);
                    }
                    else
                    {
                        p = y + e.RulerFontHeight / 2;
                        DrawShadowLine(MemGr, n, y, n, p, SolidPen, null);
                        DrawShadowLine(MemGr, n - e.RulerFontHeight / 4, p, n + e.RulerFontHeight / 4, p, SolidPen, null);
                    }
                    // The loop ends at the ruler's right end, or if m wraps negative from integer
                    // overflow.
                    m += e.DefTabWidth;
                    if (m < 0)
                        break;
                }
            }

            // A style's indents are in twips and are converted. A paragraph format's indents are
            // added to z as they are.
            if (e.EditingParaStyle)
                v[0].X = TwipsToScrX(e.StyleId[e.CurSID].LeftIndentTwips);
            else
                v[0].X = e.PfmtId[e.CurPfmt].LeftIndent;

            v[0].X += z;
            // The left-indent marker is a right-pointing triangle hanging below the baseline, one
            // font height tall and half a font height wide.
            v[0].Y = y;
            v[1].X = v[0].X;
            v[1].Y = y + e.RulerFontHeight;
            v[2].X = v[0].X + e.RulerFontHeight / 2;
            v[2].Y = y + e.RulerFontHeight / 2;
            if (e.ScrRtl)
            {
                i = 0;
                for (; i < 3; i++)
                    v[i].X = RtlX(v[i].X, 0, e.CurFrame, default(tc.StrLineSeg));
            }



            MemGr.FillPolygon(System.Drawing.Brushes.Black, v);
            // Left-indent drag object is type 5, keyed by the paragraph format. Its hot rectangle
            // is the triangle's bounding box. In RTL the mirrored left and right are swapped back
            // into order.
            if (sendEvent && (e.CurSID < 0 || e.EditingParaStyle) && ((ndx = GetDragObjectSlot()) >= 0))
            {
                e.DragObj[ndx].InUse = true;
                e.DragObj[ndx].type = 5;
                e.DragObj[ndx].id1 = e.CurPfmt;
                e.DragObj[ndx].HotRectCount = 1;
                e.DragObj[ndx].HotRect[0].left = v[0].X;
                e.DragObj[ndx].HotRect[0].top = t + v[0].Y;
                e.DragObj[ndx].HotRect[0].right = v[2].X;
                if (e.ScrRtl)
                    SwapInts(ref e.DragObj[ndx].HotRect[0].left, ref e.DragObj[ndx].HotRect[0].right);
                e.DragObj[ndx].HotRect[0].bottom = t + v[1].Y;
                e.DragObj[ndx].ObjPointCount = 3;
                i = 0;
                for (; i < 3; i++)
                    e.DragObj[ndx].ObjPoint[i] = v[i];
            }


            // The first-line marker sits at left plus first indent, as the same triangle placed
            // above the baseline. Its drag object is type 7.
            if (e.EditingParaStyle)
                v[0].X = TwipsToScrX(e.StyleId[e.CurSID].LeftIndentTwips + e.StyleId[e.CurSID].FirstIndentTwips);
            else
                v[0].X = e.PfmtId[e.CurPfmt].LeftIndent + e.PfmtId[e.CurPfmt].FirstIndent;

            v[0].X += z;
            v[0].Y = y - e.RulerFontHeight;
            v[1].X = v[0].X;
            v[1].Y = y;
            v[2].X = v[0].X + e.RulerFontHeight / 2;
            v[2].Y = y - e.RulerFontHeight / 2;
            if (e.ScrRtl)
            {
                i = 0;
                for (; i < 3; i++)
                    v[i].X = RtlX(v[i].X, 0, e.CurFrame, default(tc.StrLineSeg));
            }

            MemGr.FillPolygon(System.Drawing.Brushes.Black, v);
            if (sendEvent && (e.CurSID < 0 || e.EditingParaStyle) && ((ndx = GetDragObjectSlot()) >= 0))
            {
                e.DragObj[ndx].InUse = true;
                e.DragObj[ndx].type = 7;
                e.DragObj[ndx].id1 = e.CurPfmt;
                e.DragObj[ndx].HotRectCount = 1;
                e.DragObj[ndx].HotRect[0].left = v[0].X;
                e.DragObj[ndx].HotRect[0].top = t + v[0].Y;
                e.DragObj[ndx].HotRect[0].right = v[2].X;
                if (e.ScrRtl)
                    SwapInts(ref e.DragObj[ndx].HotRect[0].left, ref e.DragObj[ndx].HotRect[0].right);
                e.DragObj[ndx].HotRect[0].bottom = t + v[1].Y;
                e.DragObj[ndx].ObjPointCount = 3;
                i = 0;
                for (; i < 3; i++)
                    e.DragObj[ndx].ObjPoint[i] = v[i];
            }


            // The right-indent marker is measured back from the line's wrap width and points left.
            // Its hot rectangle therefore runs from the tip v[2] to v[0]. Its drag object is type
            // 6.
            if (e.EditingParaStyle)
                v[0].X = TerWrapWidth(e.CurLine, -1) - TwipsToScrX(e.StyleId[e.CurSID].RightIndentTwips);
            else
                v[0].X = TerWrapWidth(e.CurLine, -1) - e.PfmtId[e.CurPfmt].RightIndent;
            v[0].X += z;
            v[0].Y = y;
            v[1].X = v[0].X;
            v[1].Y = y + e.RulerFontHeight;
            v[2].X = v[0].X - e.RulerFontHeight / 2;
            v[2].Y = y + e.RulerFontHeight / 2;
            if (e.ScrRtl)
            {
                i = 0;
                for (; i < 3; i++)
                    v[i].X = RtlX(v[i].X, 0, e.CurFrame, default(tc.StrLineSeg));
            }

            MemGr.FillPolygon(System.Drawing.Brushes.Black, v);
            if (sendEvent && (e.CurSID < 0 || e.EditingParaStyle) && ((ndx = GetDragObjectSlot()) >= 0))
            {
                e.DragObj[ndx].InUse = true;
                e.DragObj[ndx].type = 6;
                e.DragObj[ndx].id1 = e.CurPfmt;
                e.DragObj[ndx].HotRectCount = 1;
                e.DragObj[ndx].HotRect[0].left = v[2].X;
                e.DragObj[ndx].HotRect[0].top = t + v[0].Y;
                e.DragObj[ndx].HotRect[0].right = v[0].X;
                if (e.ScrRtl)
                    SwapInts(ref e.DragObj[ndx].HotRect[0].left, ref e.DragObj[ndx].HotRect[0].right);
                e.DragObj[ndx].HotRect[0].bottom = t + v[1].Y;
                e.DragObj[ndx].ObjPointCount = 3;
                i = 0;
                for (; i < 3; i++)
                    e.DragObj[ndx].ObjPoint[i] = v[i];
            }

            SetBkMode(MemGr, COp.OPAQUE);

            // Copies the bitmap's ruler height to the window at t. Only columns 0 to x are taken,
            // so the extra column the bitmap was allocated with is left out.
            e.TerGr.DrawImage(MemBm,
                new Rectangle(RulerRect.left, e.TerWinOrgY + RulerRect.top - (e.TerWinRect.top - e.RulerRect.top), x, RulerRect.bottom - RulerRect.top),
                new Rectangle(0, RulerRect.top, x, RulerRect.bottom - RulerRect.top), System.Drawing.GraphicsUnit.Pixel);
            MemGr.Dispose();
            MemBm.Dispose();
            TerResetClipRgn();
            e.ScrRtl = false;

        }

        /// <summary>
        /// Records the highlight for columns HiBegCol up to, but not including, HiEndCol of a line
        /// as one or more rectangles through AddHlSeg. Always returns true.
        /// </summary>
        internal bool SaveHlLine(System.Drawing.Graphics gr, int LineNo, int HiBegCol, int HiEndCol, int y, int height)
        {
            int i, n;
            int SavedScrSeg = e.CurScrSeg;

            // On a row beside a frame the columns before the gap the paint left for the frame are
            // recorded apart, so the frame in the gap is not inverted.
            int GapCol = True(e.text[LineNo].tabw) ? e.text[LineNo].tabw.FrameCharPos : 0;
            if (!e.ScrRtl && HiBegCol < GapCol && e.pos.FrameGap(LineNo, HiEndCol - 1) > 0)
            {
                SaveHlLine(gr, LineNo, HiBegCol, GapCol, y, height);
                HiBegCol = GapCol;
            }

            // In RTL with screen segments, the range is split per segment; otherwise one rectangle
            // covers it.
            if (e.ScrRtl && True(e.pScrSeg))
                n = e.TotalScrSeg;
            else
                n = 1;

            for (i = 0; i < n; i++)
            {
                int BegCol, EndCol, DestX, DestToX;

                if (e.ScrRtl && True(e.pScrSeg) && n > 1)
                {
                    // Segments outside the highlight are skipped, and the range is clipped to each
                    // segment, with EndCol made inclusive. For segment col 10 with count 5 and a
                    // highlight of 12 to 20, the result is 12 to 14.
                    if (!(HiBegCol < e.pScrSeg[i].col + e.pScrSeg[i].count))
                        continue;
                    if (!(HiEndCol > e.pScrSeg[i].col))
                        continue;
                    if (!(HiBegCol > e.pScrSeg[i].col))
                        BegCol = e.pScrSeg[i].col;
                    else
                        BegCol = HiBegCol;

                    if (!(HiEndCol < e.pScrSeg[i].col + e.pScrSeg[i].count))
                        EndCol = e.pScrSeg[i].col + e.pScrSeg[i].count;
                    else
                        EndCol = HiEndCol;
                    EndCol--;

                }
                else
                {
                    BegCol = HiBegCol;
                    EndCol = HiEndCol - 1;
                }
                // The left edge comes from BegCol with ColToUnits mode 0 and the right edge from
                // EndCol with mode 2. Their difference is the width.
                DestX = ColToUnits(BegCol, LineNo, 0);
                DestToX = ColToUnits(EndCol, LineNo, 2);

                // CurScrSeg is pointed at the segment so AddHlSeg mirrors through it. The caller's
                // value is restored after the loop.
                if (e.ScrRtl && True(e.pScrSeg))
                    e.CurScrSeg = i;
                AddHlSeg(gr, DestX, y, DestToX - DestX, height);
            }


            e.CurScrSeg = SavedScrSeg;

            return true;
        }

        /// <summary>
        /// Appends a highlight rectangle to HlSeg, mirrored for RTL and rotated for an angled
        /// frame. n is the slot index before the count is raised.
        /// </summary>
        internal bool AddHlSeg(System.Drawing.Graphics gr, int DestX, int DestY, int DestWidth, int DestHeight)
        {
            int n = e.TotalHlSegs;
            e.TotalHlSegs++;
            COp.RECT r;
            int x, y, wi, to;

            // Capacity grows ten entries at a time through ReAlloc once the count passes it.
            if (e.TotalHlSegs > e.MaxHlSegs)
            {
                e.MaxHlSegs += 10;
                e.HlSeg = ReAlloc(e.HlSeg, e.MaxHlSegs);
            }
            // Both edges are mirrored through the current segment, then reordered so the width
            // stays non-negative.
            if (e.ScrRtl && True(e.pScrSeg) && e.CurScrSeg < e.TotalScrSeg)
            {
                int x1, x2;
                x1 = RtlX(DestX, 0, e.CurFrame, e.pScrSeg[e.CurScrSeg]);
                x2 = RtlX(DestX + DestWidth, 0, e.CurFrame, e.pScrSeg[e.CurScrSeg]);
                if (x2 < x1)
                    SwapInts(ref x1, ref x2);
                DestX = x1;
                DestWidth = x2 - x1;
            }

            if (e.ScrFrameAngle == 0)
            {
                e.HlSeg[n].x = DestX;
                e.HlSeg[n].y = DestY;
                e.HlSeg[n].width = DestWidth;
                e.HlSeg[n].height = DestHeight;
                return true;
            }

            // For an angled frame the rectangle is rotated; the smaller corner of each pair
            // becomes the origin, and width and height are stored exchanged.
            SetRect(out r, DestX, DestY, DestX + DestWidth, DestY + DestHeight);
            FrameRotateRect(ref r, e.CurFrame);
            x = r.left < r.right ? r.left : r.right;
            y = r.top < r.bottom ? r.top : r.bottom;

            e.HlSeg[n].x = x;
            e.HlSeg[n].y = y;
            e.HlSeg[n].width = DestHeight;
            e.HlSeg[n].height = DestWidth;

            return true;
        }

        /// <summary>
        /// Copies a bitmap region like AddHlSeg places a rectangle, with the same RTL mirroring and
        /// frame rotation. When neither UseWin nor InPrinting is set, nothing is drawn and the call
        /// reports success.
        /// </summary>
        internal bool OurBitBlt(Graphics gr, int DestX, int DestY, int DestWidth, int DestHeight, Graphics SrcGr, Bitmap SrcBM, int SrcX, int SrcY, int rop)
        {
            if (!e.UseWin && !e.InPrinting)
                return true;

            COp.RECT r;
            int x1, x2;
            int x, y;

            if (e.ScrRtl && True(e.pScrSeg) && e.CurScrSeg < e.TotalScrSeg)
            {
                x1 = RtlX(DestX, 0, e.CurFrame, e.pScrSeg[e.CurScrSeg]);
                x2 = RtlX(DestX + DestWidth, 0, e.CurFrame, e.pScrSeg[e.CurScrSeg]);
                if (x2 < x1)
                    SwapInts(ref x1, ref x2);
                DestX = x1;
                DestWidth = x2 - x1;
            }

            if (e.ScrFrameAngle == 0)
                return BitBlt(gr, DestX, DestY, DestWidth, DestHeight, SrcGr, SrcBM, SrcX, SrcY, rop);

            SetRect(out r, DestX, DestY, DestX + DestWidth, DestY + DestHeight);
            FrameRotateRect(ref r, e.CurFrame);
            x = r.left < r.right ? r.left : r.right;
            y = r.top < r.bottom ? r.top : r.bottom;

            return BitBlt(gr, x, y, DestHeight, DestWidth, SrcGr, SrcBM, SrcX, SrcY, rop);
        }

        /// <summary>
        /// Draws text through ExtTextOut after RTL mirroring and, where the OS cannot rotate, frame
        /// rotation. Returns 1 without drawing when neither UseWin nor InPrinting is set.
        /// </summary>
        internal int OurExtTextOut(System.Drawing.Graphics gr, int x, int y, int options, COp.RECT rect, char[] txt, int count, int[] pDX)
        {
            if (!e.UseWin && !e.InPrinting)
                return 1;

            // With an empty or inverted clip rectangle, output proceeds only if some character is
            // an accent; otherwise, or with no text, 0 is returned.
            if ((rect.right <= rect.left || !(rect.bottom > rect.top)))
            {
                if (count == 0)
                    return 0;
                int j;
                for (j = 0; j < count; j++)
                    if (IsAccentChar(txt[j]))
                        break;
                if (j == count)
                    return 0;
            }

            int sx, sy;
            COp.RECT r;
            r = rect;
            // rtl guards every pScrSeg access below, so rtl2 and the later checks read the segment
            // only when it exists and CurScrSeg is in range.
            bool rtl = e.ScrRtl && True(e.pScrSeg) && e.CurScrSeg < e.TotalScrSeg;
            char[] MirrChar = new char[2];
            MirrChar[0] = '\0';
            if (rtl)
            {
                x = RtlX(x, r.right - r.left, e.CurFrame, e.pScrSeg[e.CurScrSeg]);
                RtlRect(ref r, e.CurFrame, e.pScrSeg[e.CurScrSeg]);
                MirrChar[0] = e.pScrSeg[e.CurScrSeg].MirrorChar;
            }

            if (tc.OSCanRotate || e.ScrFrameAngle == 0)
            {
                bool rtl2 = rtl ? e.pScrSeg[e.CurScrSeg].rtl : false;
                // A single character in a segment that is not right-to-left but has a mirror
                // character is drawn as that mirror character.
                if (count == 1 && MirrChar[0] != '\0' && !rtl2)
                {
                    MirrChar[1] = '\0';
                    txt = MirrChar;
                }

                // Text in a right-to-left segment is drawn with ETO_RTLREADING added. With no
                // characters, no spacing array is passed.
                if (rtl2)
                {
                    int sw = 0;
                    int[] lpDX1 = new int[count + 1];
                    if (count > 0)
                    {
                        int i;
                        for (i = 0; i < count; i++)
                        {
                            lpDX1[i] = pDX[count - i - 1];
                            sw += lpDX1[i];
                        }
                        bool add_pad = false;
                        int extra_fix = 2;
                        int pad;
                        COp.SIZE size;
                        GetTextExtentPoint(gr, e.TerFont[e.CurFmtId].hFont, new string(txt), count, out size);

                        if (e.InPrinting)
                            extra_fix = ScrToUnitX(extra_fix);
                        pad = 0;
                        if (size.cx > sw + extra_fix)
                            pad = -((size.cx - sw) / count + 1);
                        else if (size.cx < sw - extra_fix)
                            pad = (sw - size.cx) / count;

                        add_pad = true;
                        return ExtTextOut(gr, x, y, options | COp.ETO_RTLREADING, r, txt, count, pDX);
                    }
                    else
                        return ExtTextOut(gr, x, y, options | COp.ETO_RTLREADING, r, txt, count, null);
                }
                else
                {
                    if (rtl && e.pScrSeg[e.CurScrSeg].rtl)
                        options |= COp.ETO_RTLREADING;
                    return ExtTextOut(gr, x, y, options, r, txt, count, pDX);
                }
            }
            else
            {
                // When the OS cannot rotate and the frame is angled, the origin and clip rectangle
                // are rotated before drawing.
                sx = FrameRotateX(x, y, e.CurFrame);
                sy = FrameRotateY(x, y, e.CurFrame);
                FrameRotateRect(ref r, e.CurFrame);
                if (rtl && e.pScrSeg[e.CurScrSeg].rtl)
                    options |= COp.ETO_RTLREADING;
                return ExtTextOut(gr, sx, sy, options, r, txt, count, pDX);
            }
        }

        /// <summary>
        /// Repaints the areas around the text selected by bits of spill: 4 the ruler, 1 the
        /// vertical ruler, 8 the status line. With BorderMargin, each set bit also fills the
        /// matching 50-twip strip: 1 left, 2 right, 4 top, 8 bottom.
        /// </summary>
        internal bool RedrawNonText(int spill)

        {
            int SaveFlags, NewFlags;
            COp.RECT ClearRect = default;
            if (!e.UseWin)
                return true;
            // WS_CLIPCHILDREN is cleared while painting so areas under child windows are not
            // excluded, and the saved style is written back only if it changed.
            SaveFlags = NewFlags = Win32.GetWindowLong(e.hTerWnd, -16);

            tc.ResetUintFlag(ref NewFlags, Win32.WS_CLIPCHILDREN);
            Win32.SetWindowLong(e.hTerWnd, -16, NewFlags);
            if (True(spill & 4) && e.TerArg.ruler)
            {
                e.RepaintRuler = true;
                DrawRuler(false);
            }
            if (True(spill & 1) && e.ShowVRuler)
            {
                DrawVRuler(false);
            }
            if (True(spill & 8) && e.TerArg.ShowStatus)
                DisplayStatus();
            if (e.TerArg.BorderMargin)
            {
                // ExtTextOut with ETO_OPAQUE and no text fills each strip with the background
                // colour set here. The caller's colour is restored afterwards.
                System.Drawing.Color SaveColor = SetBkColor(e.TerGr, e.TextDefBkColor);
                if (True(spill & 1))
                {
                    ClearRect.left = e.TerWinOrgX - TwipsToScrX(50);
                    ClearRect.right = e.TerWinOrgX;
                    ClearRect.top = e.TerWinOrgY - TwipsToScrX(50);
                    ClearRect.bottom = ClearRect.top + e.TerWinHeight;
                    ExtTextOut(e.TerGr, ClearRect.left, ClearRect.top, COp.ETO_OPAQUE, ClearRect, null, 0, null);
                }
                if (True(spill & 2))
                {
                    ClearRect.left = e.TerWinOrgX + e.TerWinWidth;
                    ClearRect.right = ClearRect.left + TwipsToScrX(50) + 1;
                    ClearRect.top = e.TerWinOrgY - TwipsToScrX(50);
                    ClearRect.bottom = ClearRect.top + e.TerWinHeight;
                    ExtTextOut(e.TerGr, ClearRect.left, ClearRect.top, COp.ETO_OPAQUE, ClearRect, null, 0, null);
                }
                if (True(spill & 4))
                {
                    ClearRect.left = e.TerWinOrgX - TwipsToScrX(50);
                    ClearRect.right = ClearRect.left + e.TerRect.right;
                    ClearRect.top = e.TerWinOrgY - TwipsToScrY(50);
                    ClearRect.bottom = e.TerWinOrgY;
                    ExtTextOut(e.TerGr, ClearRect.left, ClearRect.top, COp.ETO_OPAQUE, ClearRect, null, 0, null);
                }
                if (True(spill & 8))
                {
                    ClearRect.left = e.TerWinOrgX - TwipsToScrX(50);
                    ClearRect.right = ClearRect.left + e.TerRect.right;
                    ClearRect.top = e.TerWinOrgY + e.TerWinHeight;
                    ClearRect.bottom = ClearRect.top + TwipsToScrY(50);
                    ExtTextOut(e.TerGr, ClearRect.left, ClearRect.top, COp.ETO_OPAQUE, ClearRect, null, 0, null);
                }
                SetBkColor(e.TerGr, SaveColor);
            }
            if (NewFlags != SaveFlags)
                Win32.SetWindowLong(e.hTerWnd, -16, SaveFlags);
            return true;
        }

        /// <summary>
        /// Draws a break line of the given width at y with BreakString centred in it, using the pen
        /// or, when there is none, black dotted lines.
        /// </summary>
        internal bool WriteBreakLine(Graphics gr, string BreakString, int x, int y, int width, System.Drawing.Pen pen)
        {
            int left;
            COp.SIZE Size;
            System.Drawing.Color SaveColor;
            bool SaveRtl = e.ScrRtl;
            if (!(e.ZoomPercent > 50))
                e.TerCurFont = e.TerFont[0].font;
            else
                e.TerCurFont = e.RulerFont;

            OurSetFont(gr, e.hRulerFont);
            GetTextExtentPoint(gr, e.RulerFont, BreakString, BreakString.Length, out Size);

            // Text at least three quarters as wide as the line is dropped, leaving an unbroken
            // line. For width 200, text 140 wide is kept with left = (200 - 140) / 2 = 30, and
            // lines run from x to x + 30 and from x + 170 to x + 200.
            if (!(Size.cx < width * 3 / 4))
                Size.cx = 0;

            if (e.ScrRtl)
                x = RtlX(x, width, e.CurFrame, default(tc.StrLineSeg));

            left = (width - Size.cx) / 2;
            if (left < 0)
                left = 0;

            SaveColor = SetTextColor(gr, System.Drawing.Color.Black);
            if (Size.cx > 0)
                TextOut(gr, x + left, y - Size.cy / 2, BreakString, BreakString.Length);
            SetTextColor(gr, SaveColor);
            // x is already mirrored, so ScrRtl is held false while the two line halves are drawn
            // and restored at the end.
            e.ScrRtl = false;

            if (True(pen))
            {
                DrawShadowLine(gr, x, y, x + left, y, pen, null);
                DrawShadowLine(gr, x + left + Size.cx, y, x + width, y, pen, null);
            }
            else
            {
                DrawDottedLine(gr, x, y, x + left, y, System.Drawing.Color.Black);
                DrawDottedLine(gr, x + left + Size.cx, y, x + width, y, System.Drawing.Color.Black);
            }
            e.ScrRtl = SaveRtl;
            return true;
        }
    }
}
