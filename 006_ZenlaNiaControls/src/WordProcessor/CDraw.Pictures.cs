/*
 * Draws embedded pictures and hosted controls during screen painting, and keeps the vertical
 * scroll origin and the cached background picture in step with them. TerPictOut decides for each
 * picture whether to skip it, clear the background around it, mark it, or hand it to PictOut.
 * PictOut blits a bitmap or plays a metafile into the buffer, or places and shows a hosted Control
 * and records it in the ScrCtl table. HideCtls hides ScrCtl entries stamped with an older PaintId
 * whose picture is off screen or gone, and CopyControls copies visible control images into the
 * buffer. SetYOrigin computes an origin that SetTerWindowOrg applies to both Graphics transforms,
 * and DeleteTextMap and PaintBkPict repaint and cache the background picture.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace ZenlaNia.Controls.WordProcessor;

internal partial class CDraw : COp
{

    /// <summary>
    /// Paints the picture item pict at CurX,CurY inside rect and always returns true, even when it
    /// exits early without drawing.
    /// </summary>
    internal bool TerPictOut(Graphics gr, int CurX, int CurY, RECT rect, int pict, int count, int LineNo)
    {
        bool ok = true;
        bool DefaultRender = false;
        bool BlackPict = false;

        if(HiddenText(pict))
            return true;

        // PictX/PictY are stored relative to the window origin, and only for inline pictures
        // (FrameType 0), when TerOpFlags bit 512 is set, or when the frame's flags2 has bit 128.
        // Example: CurX 500 with TerWinOrgX 200 stores PictX 300.
        bool _setXY;
        int frame = e.TerFont[pict].ParaFID;
        _setXY = (e.TerFont[pict].FrameType == 0 || True(e.TerOpFlags & 512));
        if(!_setXY && frame > 0)
        {
            if(True(e.ParaFrame[frame].flags2 & 128))
                _setXY = true;
        }
        if(_setXY)
        {
            e.TerFont[pict].PictX = CurX;
            if(e.ScrRtl)
                e.TerFont[pict].PictX = RtlX(e.TerFont[pict].PictX, e.TerFont[pict].CharWidth[24], e.CurFrame, e.pScrSeg[e.CurScrSeg]);
            e.TerFont[pict].PictX -= e.TerWinOrgX;
            e.TerFont[pict].PictY = CurY - e.TerWinOrgY;
        }
        // A rect lying wholly left of the horizontal origin in left-to-right layout shows nothing;
        // PictX/PictY have already been updated before this exit.
        if(rect.right < e.TerWinOrgX && !e.ScrRtl)
            return true;

        // PgMode covers framed pictures in page mode that are not placed inline; this method only
        // clears background for them and returns at the PgMode check below, without drawing.
        bool PgMode = (e.TerArg.PageMode && e.TerFont[pict].FrameType != 0 && False(e.ParaFrame[frame].flags2 & 128) && False(e.TerOpFlags & 512) && !e.ShowParaMark);

        // PaintFlag 4 is set by SetTerWindowOrg and DeleteTextMap; in that state framed page-mode
        // pictures are skipped before any background work.
        if(PgMode && e.PaintFlag == 4)
            return true;

        // Called only for its side effects (background fill and growing DirtyRect); its result is
        // always false.
        _ = TextSegmentExists(CurX, CurY, rect);

        // Background clearing runs only when there is no background picture, no positive
        // WmParaFID, and the current frame lacks flag 16.
        DefaultRender = (e.BkPictId == 0 && e.WmParaFID <= 0);
        if(DefaultRender && True(e.frame[e.CurFrame].flags & 16))
            DefaultRender = false; // Make sure we do NOT filling in the background

        if(DefaultRender)
        {
            // ok turns false for PictType 0, 2 or 6 outside page mode, and for ObjectType 5
            // lacking flags bit 2 while ScrollBM is off.
            if((e.TerFont[pict].PictType == 0
                || e.TerFont[pict].PictType == 2
                || e.TerFont[pict].PictType == 6)
                && !PgMode)
                ok = false;
            if(e.TerFont[pict].ObjectType == 5 && False(e.TerFont[pict].flags & 2) && False(e.ScrollBM))
                ok = false;

            // Only the bands of rect above and below the picture are cleared, leaving the
            // picture's own area to be drawn over. Example: rect.top 100, CurY 120, height 40,
            // rect.bottom 200 clears rows 100–120 and 160–200.
            if(!ok)
            {
                COp.RECT cb = rect;
                if(CurY > rect.top)
                {
                    cb.bottom = CurY;
                    OurExtTextOut(gr, CurX, CurY, COp.ETO_CLIPPED | COp.ETO_OPAQUE, cb, null, 0, null);
                }
                if(CurY + e.TerFont[pict].height < rect.bottom)
                {
                    cb = rect;
                    cb.top = CurY + e.TerFont[pict].height;
                    OurExtTextOut(gr, CurX, CurY, COp.ETO_CLIPPED | COp.ETO_OPAQUE, cb, null, 0, null);
                }
            }
            else if((PgMode || e.TerFont[pict].ImageType == ImageFormat.Emf.Guid) || e.TerFont[pict].ImageType == ImageFormat.Wmf.Guid)
            {
                OurExtTextOut(gr, CurX, CurY, COp.ETO_CLIPPED | COp.ETO_OPAQUE, rect, null, 0, null);
            }
        }
        if(PgMode)
            return true;

        // BlackPict only arises when drawing to a Graphics other than TerGr while a buffer
        // Graphics exists and ScrollBM is off, for ObjectType 5 lacking flags bit 2.
        if(True(e.BufGr) && !ReferenceEquals(gr, e.TerGr) && False(e.ScrollBM) && !PgMode)
        {
            if(e.TerFont[pict].ObjectType == 5 && False(e.TerFont[pict].flags & 2))
                BlackPict = true;
        }
        if(BlackPict) // Do nothing, but later set MustDrawFirst
            e.TerFont[pict].flags |= 16;
        else
        {
            // For an animated picture the current animation frame's entry is drawn, given the base
            // picture's width and height so it fills the same box; an entry not in use or lacking
            // style bit 128 falls back to pict.
            int draw_pict = pict;
            if(True(e.TerFont[pict].anim) && True(e.TerFont[pict].anim.CurAnim))
            {
                draw_pict = e.TerFont[pict].anim.CurAnim;
                if(e.TerFont[draw_pict].InUse && True(e.TerFont[draw_pict].style & 128))
                {
                    e.TerFont[draw_pict].CharWidth[24] = e.TerFont[pict].CharWidth[24];
                    e.TerFont[draw_pict].height = e.TerFont[pict].height;
                }
                else
                    draw_pict = pict;
            }
            int width = e.TerFont[draw_pict].CharWidth[24];
            int height = e.TerFont[draw_pict].height;

            // A rotated frame can swap edge order, so the smaller of each coordinate pair becomes
            // the new top-left. Example: rotated left 300 and right 200 gives CurX 200.
            if(e.ScrFrameAngle != 0)
            {
                RECT rect2;
                SetRect(out rect2, CurX, CurY, CurX + width, CurY + height);
                FrameRotateRect(ref rect2, e.CurFrame);
                CurX = (rect2.left < rect2.right) ? rect2.left : rect2.right;
                CurY = (rect2.top < rect2.bottom) ? rect2.top : rect2.bottom;
            }
            PictOut(gr, CurX, CurY, width, height, draw_pict, count, LineNo, true);
        }

        // Flag 64 is set on every path that reaches here, including the BlackPict path that drew
        // nothing.
        e.TerFont[pict].flags |= 64;
        if(True(e.TextBorder & PARA_BOX))
            DrawParaBorder(gr, rect, true);
        if(True(e.TerFont[pict].anim))
            SetAnimTimer(pict);

        return true;
    }   // end of TerPictOut

    /// <summary>
    /// Queues a picture in PendPict at index TotalPendPicts, growing the array in steps of 10; the
    /// stored x,y already carry the same rotation adjustment as TerPictOut. Always returns true.
    /// </summary>
    internal bool AddPendPict(int CurX, int CurY, int pict, int count, int LineNo)
    {
        if(e.TotalPendPicts >= e.MaxPendPicts)
        {
            e.MaxPendPicts += 10;
            e.PendPict = ReAlloc(e.PendPict, e.MaxPendPicts);
        }
        int p = e.TotalPendPicts;
        int width = e.TerFont[pict].CharWidth[24];
        int height = e.TerFont[pict].height;

        if(e.ScrFrameAngle != 0)
        {
            RECT rect;
            SetRect(out rect, CurX, CurY, CurX + width, CurY + height);
            FrameRotateRect(ref rect, e.CurFrame);
            CurX = (rect.left < rect.right) ? rect.left : rect.right;
            CurY = (rect.top < rect.bottom) ? rect.top : rect.bottom;
        }

        e.PendPict[p].x = CurX;
        e.PendPict[p].y = CurY;
        e.PendPict[p].width = width;
        e.PendPict[p].height = height;
        e.PendPict[p].pict = pict;
        e.PendPict[p].count = count;
        e.PendPict[p].LineNo = LineNo;
        e.TotalPendPicts++;

        return true;
    }   // end of AddPendPict

    /// <summary>
    /// Draws the picture or control of item pict. ox,oy track the destination and i,j the drawn
    /// size, which exceeds BltWidth/BltHeight when cropping expands the picture to its uncropped
    /// size. Returns true on every path, doing nothing when UseWin is false.
    /// </summary>
    internal bool PictOut(Graphics gr, int CurX, int CurY, int width, int height, int pict, int count, int LineNo, bool ToBufDC)
    {
        int i, j, BltWidth, BltHeight;
        int cx = 0, cy = 0;
        int ox = CurX, oy = CurY;
        int fid = e.TerFont[pict].ParaFID;

        if(!e.UseWin)
            return true;

        count = 1;

        // Negative width or height means "use the stored size"; zero or negative results are then
        // clamped to 1.
        if(width < 0) width = e.TerFont[pict].CharWidth[24];
        if(height < 0) height = e.TerFont[pict].height;

        // PctHeight sizes the picture as a percentage of the current frame's height and snaps it
        // to the frame top. Example: frame height 800 and PctHeight 25 give height 200.
        if(e.TerFont[pict].PctHeight > 0)
        {
            oy = CurY = e.frame[e.CurFrame].y;
            j = height = MulDiv(e.frame[e.CurFrame].height, e.TerFont[pict].PctHeight, 100);
        }

        if(!(width > 0)) width = 1;
        if(!(height > 0)) height = 1;

        BltWidth = i = width;
        BltHeight = j = height;
        // For ObjectType 5 lacking flags bit 2 while ScrollBM is off, flags bit 4 causes
        // re-validation, a clip reset, marking with bit 8 and a return without drawing.
        if(e.TerFont[pict].ObjectType == 5 && False(e.TerFont[pict].flags & 2) && False(e.ScrollBM))
        {
            if(True(e.TerFont[pict].flags & 4))
            {
                e.MovingControl = true;
                e.MovingControl = false;
                e.Validate();
                TerSetClipRgn();
            }
            if(True(e.TerFont[pict].flags & 4))
            {
                e.TerFont[pict].flags |= 8;
                return true;
            }
        }

        // Check for frame based rules, borders, and rays
        if(True(e.ParaFrame[fid].flags2 & 128) && True(e.ParaFrame[fid].flags & ID_INSERT_CHECKBOX))
        {
            // Inputfield checkbox defined
            if(True(e.ParaFrame[fid].flags & 512))
                DrawRectObject(gr, -1, fid, ox, oy, i, j);

            if(True(e.ParaFrame[fid].flags & 256))
                DrawLineObject(gr, -1, fid, ox, oy, i, j);
        }

        // Cropping draws the whole uncropped picture shifted by the cropped offset. bm scales
        // original twips to displayed twips: PictWidth 2000 over 2000 − 500 − 500 gives bm 2.0, so
        // cx is TwipsToScrX(1000) and i is TwipsToScrX(4000).
        bool bkClip = (True(e.TerFont[pict].CropLeft) || True(e.TerFont[pict].CropRight) || True(e.TerFont[pict].CropTop) || True(e.TerFont[pict].CropBot));
        if(bkClip && e.TerFont[pict].PictWidth != 0)
        {
            float bm = (float)e.TerFont[pict].PictWidth / (float)(e.TerFont[pict].OrigPictWidth - e.TerFont[pict].CropLeft - e.TerFont[pict].CropRight);

            cx = TwipsToScrX((int)(e.TerFont[pict].CropLeft * bm));
            ox -= cx;
            i = (int)(e.TerFont[pict].OrigPictWidth * bm);
            i = TwipsToScrX(i);
        }
        if(bkClip && e.TerFont[pict].PictHeight != 0)
        {
            float bm = (float)e.TerFont[pict].PictHeight / (float)(e.TerFont[pict].OrigPictHeight - e.TerFont[pict].CropTop - e.TerFont[pict].CropBot);
            cy = TwipsToScrY((int)(e.TerFont[pict].CropTop * bm));
            oy -= cy;
            j = (int)(e.TerFont[pict].OrigPictHeight * bm);
            j = TwipsToScrY(j);
        }
        // With OS rotation the DC is unrotated while drawing and rotated back by FrameRotateDC
        // near the end.
        if(e.ScrFrameAngle > 0 && tc.OSCanRotate)
            FrameNoRotateDC(gr);

        // For PictType 0 with ToBufDC the image goes into a temporary bitmap of the full i×j size
        // at 0,0, from which only the visible part is blitted; otherwise it is drawn directly on
        // gr at CurX,CurY.
        if(e.TerFont[pict].PictType == 0)
        {
            int x, y;
            Bitmap bmp = null;
            Graphics gr2 = null;

            if(ToBufDC)
            {
                bmp = new Bitmap(i, j);
                gr2 = Graphics.FromImage(bmp);
                x = y = 0;
            }
            else
            {
                gr2 = gr;
                x = CurX;
                y = CurY;
            }

            // Metafiles get a background fill first: the page color, or the frame's BackColor when
            // the frame has a fill pattern and that color is not white. With ToBufDC the
            // destination on gr is filled as well.
            if(e.TerFont[pict].ImageType == ImageFormat.Wmf.Guid ||
                e.TerFont[pict].ImageType == ImageFormat.Emf.Guid)
            {
                Color clr = PageColor();

                fid = e.TerFont[pict].ParaFID;
                bool has_clr = (fid > 0);
                if(has_clr)
                    has_clr = e.ParaFrame[fid].FillPattern != 0;
                if(has_clr)
                    has_clr = !IsSameColor(e.ParaFrame[fid].BackColor, tc.CLR_WHITE);
                if(has_clr)
                    clr = e.ParaFrame[fid].BackColor;

                gr2.FillRectangle(new SolidBrush(clr), new Rectangle(x, y, i, j));

                if(ToBufDC)
                    OurFillRectangle(gr, clr, ToRect(new Rectangle(ox, oy, i, j)));
            }

            // The item whose ParaFID equals WmParaFID is drawn with WmImageAttr over its full
            // source size.
            if(e.WmParaFID > 0 && e.TerFont[pict].ParaFID == e.WmParaFID && e.WmImageAttr != null)
            {
                Image image = e.TerFont[pict].image;
                gr2.DrawImage(image, new Rectangle(x, y, i, j), 0, 0, image.Size.Width, image.Size.Height, GraphicsUnit.Pixel, e.WmImageAttr);
            }
            else
            {
                // GIF and PNG get the line's paragraph background color under them unless it is
                // white; pf stays 0 when LineNo is out of range.
                if(e.TerFont[pict].ImageType == ImageFormat.Gif.Guid ||
                    e.TerFont[pict].ImageType == ImageFormat.Png.Guid)
                {
                    Color clr = PageColor();
                    int pf = 0;
                    if(LineNo >= 0 && LineNo < e.TotalLines)
                        pf = e.text[LineNo].pfmt;
                    if(!IsSameColor(e.PfmtId[pf].BkColor, tc.CLR_WHITE))
                        clr = e.PfmtId[pf].BkColor;
                    gr2.FillRectangle(new SolidBrush(clr), new Rectangle(x, y, i, j));
                }
                if(e.TerFont[pict].ImageAttr == null)
                    gr2.DrawImage(e.TerFont[pict].image, new Rectangle(x, y, i, j));
                else
                {
                    Image image = e.TerFont[pict].image;
                    gr2.DrawImage(image, new Rectangle(x, y, i, j), 0, 0, image.Size.Width, image.Size.Height, GraphicsUnit.Pixel, e.TerFont[pict].ImageAttr);
                }
            }

            // FixImageDest moves ox,oy for right-to-left layout and rotation before anything
            // reaches the buffer.
            if(ToBufDC)
            {
                _ = FixImageDest(ref ox, ref oy, i, j);
                // A WMF with a handle is replayed with GDI on hBufDC under anisotropic mapping:
                // the window extent is the metafile size and the viewport is i×j, so it scales to
                // the drawn size. For MetaType 6 the size is converted from twips, e.g. 1440 at
                // OrigScrResX 96 gives 96.
                if(e.TerFont[pict].ImageType == ImageFormat.Wmf.Guid && e.TerFont[pict].hMeta != 0)
                {
                    int iSavedContext;
                    iSavedContext = Win32.SaveDC(e.hBufDC);
                    Win32.SetMapMode(e.hBufDC, Win32.MM_ANISOTROPIC);
                    if(e.TerFont[pict].MetaType == 6)
                        Win32.SetWindowExtEx(e.hBufDC, MulDiv(e.TerFont[pict].bmWidth, e.OrigScrResX, 1440), MulDiv(e.TerFont[pict].bmHeight, e.OrigScrResY, 1440), 0);
                    else
                        Win32.SetWindowExtEx(e.hBufDC, e.TerFont[pict].bmWidth, e.TerFont[pict].bmHeight, 0);
                    Win32.SetViewportExtEx(e.hBufDC, i, j, 0);
                    int tx, ty;
                    tx = -e.TerWinOrgX;
                    ty = -e.TerWinOrgY;
                    // The viewport origin subtracts the window origin; SaveDC and RestoreDC
                    // bracket these settings so the buffer's mapping is restored.
                    Win32.SetViewportOrgEx(e.hBufDC, ox + tx, oy + ty, 0);
                    Win32.SetWindowOrgEx(e.hBufDC, 0, 0, 0);

                    Win32.PlayMetaFile(e.hBufDC, e.TerFont[pict].hMeta);
                    Win32.RestoreDC(e.hBufDC, iSavedContext);
                }
                else
                    // The visible part of the picture's bitmap goes to the buffer through its Graphics.
                    BitBlt(gr, ox + cx, oy + cy, BltWidth, BltHeight, null, bmp, cx, cy, SRCCOPY);
                // Disposal happens only here because in the other branch gr2 is the caller's gr.
                gr2.Dispose();
                bmp.Dispose();
            }
        }
        // The host's DrawControl handler may draw the control itself: then its window is not placed or shown.
        else if(e.TerFont[pict].ctl != null && !e.FireDrawControl(e, e.TerFont[pict].ctl, gr, ox, oy, i, j))
        {
            int n;

            // The control's screen position is converted to client coordinates before comparing it
            // with the control's Location.
            Control _ctl = e.TerFont[pict].ctl;
            Point size_loc = new(ox, oy);
            size_loc = OurPointToClient(size_loc);

            // Records in BorderSpill which window borders the control overlaps.
            _ = CalcBorderSpill(ox, oy, ox + i, oy + j);

            bool is_visible = false;
            bool bIsMoving = false;

            // bIsMoving is true whenever BorderMargin is set; otherwise it needs the control above
            // TerWinRect.top with a ruler or toolbar, or below TerWinRect.bottom with the status
            // bar shown.
            bIsMoving = ((_ctl.Location.Y < e.TerWinRect.top && ((e.TerArg.ruler || e.TerArg.ToolBar) || e.TerArg.BorderMargin))
                || ((_ctl.Location.Y + _ctl.Height > e.TerWinRect.bottom && e.TerArg.ShowStatus) || e.TerArg.BorderMargin));

            // is_visible records whether location, size or visibility changed; only then is the
            // control redrawn.
            if(_ctl.Location.X != size_loc.X || _ctl.Location.Y != size_loc.Y)
            {
                _ctl.Location = size_loc;
                is_visible = true;
            }
            if(i != _ctl.Width)
            {
                _ctl.Width = i;
                is_visible = true;
            }
            if(j != _ctl.Height)
            {
                _ctl.Height = j;
                is_visible = true;
            }
            if(!_ctl.Visible)
            {
                _ctl.Visible = true;
                is_visible = true;
            }
            // A changed control in the moving case is hidden, shown and updated; otherwise it is
            // refreshed. The inner is_visible checks are always true here.
            if(is_visible)
            {   // If is_visible, then refresh the control to redo whatever it wants to draw.
                if(bIsMoving)
                {
                    if(is_visible)
                        _ctl.Visible = false;
                    if(is_visible)
                        _ctl.Visible = true;
                    if(is_visible)
                        _ctl.Update();
                }
                else
                    _ctl.Refresh();
            }

            // Slot search order: an entry already holding this pict and control, else the first
            // free entry, else a new one at the end, growing the table by 10.
            for(n = 0; n < e.TotalScrCtls; n++)
                if(e.ScrCtl[n].InUse && e.ScrCtl[n].pict == pict && ReferenceEquals(e.ScrCtl[n].ctl, e.TerFont[pict].ctl))
                    break;

            if(n == e.TotalScrCtls)
            {
                for(n = 0; n < e.TotalScrCtls; n++)
                    if(!e.ScrCtl[n].InUse)
                        break;
            }

            if(n == e.TotalScrCtls)
            {
                if(e.TotalScrCtls >= e.MaxScrCtls)
                {
                    e.MaxScrCtls += 10;
                    e.ScrCtl = ReAlloc(e.ScrCtl, e.MaxScrCtls);
                }

                n = e.TotalScrCtls;
                e.TotalScrCtls++;
            }

            // The slot is cleared and stamped with the current PaintId, so HideCtls skips it
            // during this paint.
            e.ScrCtl[n] = default;
            e.ScrCtl[n].InUse = true;
            e.ScrCtl[n].x = size_loc.X;
            e.ScrCtl[n].y = size_loc.Y;
            e.ScrCtl[n].width = i;
            e.ScrCtl[n].height = j;
            e.ScrCtl[n].pict = pict;
            e.ScrCtl[n].ctl = _ctl;
            e.ScrCtl[n].LineNo = LineNo;
            e.ScrCtl[n].PaintId = e.PaintId;

            // ValidateRect removes the area below the toolbar from the window's update region, so
            // the control changes do not queue another paint.
            RECT invalid_rect;
            invalid_rect = e.TerRect;
            if(e.TerTlb != null)
                invalid_rect.top = e.ToolBarHeight;
            Win32.ValidateRect(e.hTerWnd, ref invalid_rect);

            TerSetClipRgn();
            // Drag handles are shown except for FieldId 3 and 4.
            if(e.TerFont[pict].FieldId != 3 && e.TerFont[pict].FieldId != 4)
                ShowControlDragObjects(pict);
        }

        // Clears flags bit 16, the bit TerPictOut sets on its BlackPict path.
        e.TerFont[pict].flags = tc.ResetUintFlag(ref e.TerFont[pict].flags, 16);

        if(e.ScrFrameAngle > 0 && tc.OSCanRotate)
            FrameRotateDC(gr, e.CurFrame);

        return true;
    }   // end of PictOut

    /// <summary>
    /// Adjusts a blit destination for right-to-left layout and rotation; always returns true.
    /// Right-to-left mirrors both edges and takes the smaller as left, e.g. mirrored 700 and 500
    /// swap to give DestX 500, and requires pScrSeg and a CurScrSeg within TotalScrSeg.
    /// </summary>
    internal bool FixImageDest(ref int DestX, ref int DestY, int DestWidth, int DestHeight)
    {
        RECT _rect;
        if(True(e.ScrRtl) && True(e.pScrSeg) && e.CurScrSeg < e.TotalScrSeg)
        {
            int a = RtlX(DestX, 0, e.CurFrame, e.pScrSeg[e.CurScrSeg]);
            int b = RtlX(DestX + DestWidth, 0, e.CurFrame, e.pScrSeg[e.CurScrSeg]);
            if(b < a)
                SwapInts(ref a, ref b);
            DestX = a;
        }
        if(e.ScrFrameAngle != 0)
        {
            _rect.left = DestX;
            _rect.right = DestX + DestWidth;
            _rect.top = DestY;
            _rect.bottom = DestY + DestHeight;
            FrameRotateRect(ref _rect, e.CurFrame);
            DestX = (_rect.left < _rect.right) ? _rect.left : _rect.right;
            DestY = (_rect.top < _rect.bottom) ? _rect.top : _rect.bottom;
        }

        return true;
    }   // end of FixImageDest

    /// <summary>
    /// Bits 0x01, 0x02, 0x04 and 0x08 flag the left, right, top and bottom border; any spill also
    /// sets 0x01 and 0x02, e.g. only bottom gives 0x0B. Bits are only ORed in, never cleared here;
    /// always returns true.
    /// </summary>
    internal bool CalcBorderSpill(int x1, int y1, int x2, int y2)
    {
        // Check if we must redraw the border
        if(x1 <= e.TerWinRect.left && x2 >= 0)
            e.BorderSpill |= 0x01;
        if(x1 <= e.TerRect.right && x2 >= e.TerWinRect.right)
            e.BorderSpill |= 0x02;
        if(y1 <= e.TerWinOrgY && y2 >= e.TerWinOrgY - e.TerWinRect.top)
            e.BorderSpill |= 0x04;
        if(y2 >= e.TerWinOrgY + e.TerWinHeight && y1 < e.TerWinOrgY + e.TerRect.bottom - e.TerWinRect.top)
            e.BorderSpill |= 0x08;
        if(e.BorderSpill != 0)
            e.BorderSpill |= 0x03;

        return true;
    }   // end of CalcBorderSpill

    /// <summary>
    /// For each in-use ScrCtl entry whose control is visible, validates the window area, resets the
    /// clip and copies that control's screen image into the buffer through CopyCtlImage. Always
    /// returns true.
    /// </summary>
    internal bool CopyControls()
    {
        for (int n = 0; n < e.TotalScrCtls; n++)
        {
            if (!e.ScrCtl[n].InUse)
                continue;
            if (!e.ScrCtl[n].ctl.Visible)
                continue;

            RECT invalid_rect;
            invalid_rect = e.TerRect;
            if (e.TerTlb != null)
                invalid_rect.top = e.ToolBarHeight;
            Win32.ValidateRect(e.hTerWnd, ref invalid_rect);
            TerSetClipRgn();

            _ = CopyCtlImage(e.ScrCtl[n].pict);
        }

        return true;
    }   // end of CopyControls

    /// <summary>
    /// Hides and frees controls from an earlier paint whose line is out of range, not visible, or
    /// no longer holds the picture in its character formats. The border is redrawn only if one of
    /// them was visible; always returns true.
    /// </summary>
    internal bool HideCtls()
    {
        int i, tmp, pict;
        bool moving = false;
        bool ctls = false;

        for(int n = 0; n < e.TotalScrCtls; n++)
        {
            if(!e.ScrCtl[n].InUse)
                continue;

            if(e.ScrCtl[n].PaintId == e.PaintId)
                continue;   // Only clean up ctls left over from the previous PaintId

            i = e.ScrCtl[n].LineNo;
            pict = e.ScrCtl[n].pict;
            if(i < 0 || i >= e.TotalLines)
                moving = true;
            else
                moving = !IsLineVisible(i);
            if(!moving)
            {
                // OpenCfmt and CloseCfmt are paired around the scan of the line's format ids.
                ushort[] line_cfmt = OpenCfmt(i);
                for(tmp = 0; tmp < e.text[i].len; tmp++)
                    if(line_cfmt[tmp] == pict)
                        break;
                if(tmp == e.text[i].len)
                    moving = true;  // Control no longer exists
                CloseCfmt(i);
            }
            if(moving)
            {   // hide the control
                if(e.ScrCtl[n].ctl.Visible)
                    ctls = true;
                e.ScrCtl[n].ctl.Visible = false;
                e.ScrCtl[n].InUse = false;
                RECT invalid_rect;
                invalid_rect = e.TerRect;
                if(e.TerTlb != null)
                    invalid_rect.top = e.ToolBarHeight;
                Win32.ValidateRect(e.hTerWnd, ref invalid_rect);
                TerSetClipRgn();
            }
        }

        if(ctls)
            TerDrawBorder();

        return true;
    }   // end of HideCtls

    /// <summary>
    /// Copies controls' current screen pixels into hBufDC at the same document position; a negative
    /// pict scans every font entry, otherwise only that one. Nothing happens without BufGr.
    /// </summary>
    internal bool CopyCtlImage(int pict)
    {
        int n, i, j, tx, ty;
        int n1 = 0, n2 = e.TotalFonts - 1;

        if(False(e.BufGr))
            return true;

        if(pict >= 0)
            n1 = n2 = pict;
        for(n = n1; n <= n2; n++)
        {
            if(!e.TerFont[n].InUse || False(e.TerFont[n].style & 128))
                continue;
            // Only in-use entries with style bit 128, PictType 2 or 6 and a visible control are
            // copied.
            if(e.TerFont[n].PictType != 2 && e.TerFont[n].PictType != 6)
                continue;
            if(e.TerFont[n].ctl == null)
                continue;
            if(!e.TerFont[n].ctl.Visible)
                continue;

            // PictX/PictY are window-relative, so the origin is added back: PictX 300 with
            // TerWinOrgX 200 gives tx 500.
            tx = e.TerFont[n].PictX + e.TerWinOrgX;
            ty = e.TerFont[n].PictY + e.TerWinOrgY;
            i = e.TerFont[n].CharWidth[24];
            j = e.TerFont[n].height;
            if(e.UseWin)
            {
                nint dc = GetOpDC(e.TerGr);
                Win32.BitBlt(e.hBufDC, tx, ty, i, j, dc, tx, ty, SRCCOPY);
                ReleaseOpDC(e.TerGr);
            }
        }

        return true;
    }   // end of CopyCtlImage

    /// <summary>
    /// Scrolls vertically so line is visible; returns false when GetFrame finds no frame. NewY is
    /// the frame's y plus SpaceTop plus the heights of earlier lines from PageFirstLine at the
    /// frame's table level.
    /// </summary>
    internal bool SetYOrigin(int line)
    {
        int frame;
        bool test;
        int NewY, cy;
        int tline;

        test = false;
        frame = GetFrame(line);
        if(frame < 0)
            return false;

        NewY = e.frame[frame].y + e.frame[frame].SpaceTop;

        tline = e.frame[frame].PageFirstLine;
        while(tline < line)
        {
            if(TableLevel(tline) != e.frame[frame].level)
            {
                tline++;
                continue;
            }
            NewY += ScrLineHeight(tline, true);

            tline++;
        }

        // CurLineY, the line's offset within the window, moves to the bottom slot when the line
        // would fall below the window, is kept non-negative, and never exceeds NewY.
        if(e.CurLineY > e.TerWinHeight - ScrLineHeight(line, true))
            test = true;
        if(NewY > e.TerWinOrgY + e.TerWinHeight - ScrLineHeight(line, true))
            test = true;
        if(test)
            e.CurLineY = e.TerWinHeight - ScrLineHeight(line, true);
        if(e.CurLineY < 0)
            e.CurLineY = 0;
        if(NewY < e.CurLineY)
            e.CurLineY = NewY;

        // The origin is the line's document y minus its window offset: NewY 2000 with CurLineY 100
        // gives origin 1900. SetTerWindowOrg runs only when that changes.
        cy = NewY - e.CurLineY;

        if(e.TerWinOrgY != cy)
        {
            e.TerWinOrgY = cy;
            SetTerWindowOrg();
        }

        return true;
    }   // end of SetYOrigin

    /// <summary>
    /// Applies TerWinOrgX/Y to TerGr and BufGr. Drag highlights are drawn with PaintFlag 4 and drag
    /// objects and the caret removed first, so none remains at a stale origin.
    /// </summary>
    internal void SetTerWindowOrg()
    {
        // If there is a picture or frame being dragged, remove its highlight
        if(e.PictureHilighted)
        {
            e.PaintFlag = 4;
            DrawDragPictRect();
        }
        if(e.FrameTabsHilighted)
        {
            e.PaintFlag = 4;
            DrawDragFrameTabs();
        }
        DeleteDragObjects(1, 3);
        TerDestroyCaret();

        if(e.UseWin)
        {
            // The screen Graphics also offsets by TerWinRect's top-left, while the buffer Graphics
            // offsets only by the origin.
            e.TerGr.ResetTransform();
            e.TerGr.TranslateTransform(-e.TerWinOrgX + e.TerWinRect.left, -e.TerWinOrgY + e.TerWinRect.top);
        }

        if(True(e.BufGr))
        {
            e.BufGr.ResetTransform();
            e.BufGr.TranslateTransform(-e.TerWinOrgX, -e.TerWinOrgY);
        }

        // The caret is recreated after the new transforms; DeleteTextMap(false) repaints no
        // background but leaves PaintFlag at 4.
        InitCaret();
        _ = DeleteTextMap(false);

        // Scrolling/Zooming should force the ruler to refresh
        e.RulerPending = true;
    }   // end of SetTerWindowOrg

    /// <summary>
    /// Fills rect's background and adds rect to DirtyRect; always returns false, and with ScrollBM
    /// set it does neither.
    /// </summary>
    internal bool TextSegmentExists(int x, int y, RECT rect)
    {
        if(True(e.ScrollBM))
            return false;

        // In transparent mode with both flag bits 32 set, rect gets the background picture if
        // cached, else the page color; otherwise only a cached background picture is drawn.
        if(True(e.TerFlags2 & 32) && True(e.TerOpFlags & 32) && e.transparent)
        {
            if(True(e.BkPictBM))
                _ = DrawBkPictRect(rect, e.BufGr);
            else
            {
                Color oclr = SetBkColor(e.BufGr, PageColor());
                ExtTextOut(e.BufGr, 0, 0, COp.ETO_OPAQUE, rect, null, 0, null);
                SetBkColor(e.BufGr, oclr);

            }
        }
        else if(True(e.BkPictBM))
            _ = DrawBkPictRect(rect, e.BufGr);

        // A DirtyRect left of -1 marks it empty; otherwise it grows to the union. Example:
        // DirtyRect 10,10,50,50 plus rect 40,0,80,30 gives 10,0,80,50.
        if(e.DirtyRect.left == -1)
            e.DirtyRect = rect;
        else
        {
            if(rect.left < e.DirtyRect.left)
                e.DirtyRect.left = rect.left;
            if(rect.top < e.DirtyRect.top)
                e.DirtyRect.top = rect.top;
            if(rect.right > e.DirtyRect.right)
                e.DirtyRect.right = rect.right;
            if(rect.bottom > e.DirtyRect.bottom)
                e.DirtyRect.bottom = rect.bottom;
        }

        return false;
    }   // end of TextSegmentExists

    /// <summary>
    /// Copies rect from the cached window-sized background into gr, hiding the caret around the
    /// blit; the source is offset by the origin because the cache starts at the window's top-left.
    /// Always returns true.
    /// </summary>
    internal bool DrawBkPictRect(RECT rect, Graphics gr)
    {
        if(e.CaretEnabled && !e.CaretHidden)
            HideCaret(e.hTerWnd);
        if(True(e.BkPictBM))
        {
            bool is_rtl = e.ScrRtl && e.pScrSeg != null && e.CurScrSeg < e.TotalScrSeg;
            if(is_rtl)
                RtlRect(ref rect, e.CurFrame, e.pScrSeg[e.CurScrSeg]);
            BitBlt(gr, rect.left, rect.top, rect.right - rect.left, rect.bottom - rect.top, e.hBkPictDC, rect.left - e.TerWinOrgX, rect.top - e.TerWinOrgY, SRCCOPY);
        }
        if(e.CaretEnabled && !e.CaretHidden)
            ShowCaret(e.hTerWnd);

        return true;
    }   // end of DrawBkPictRect

    /// <summary>
    /// Always sets PaintFlag 4. With RedrawBackground and a background picture, a cached copy is
    /// drawn directly onto TerGr when there is no BufGr; without a cache, the picture is painted
    /// and a window-sized copy of BufBM is kept in BkPictBM with a GDI DC and bitmap selected into
    /// it.
    /// </summary>
    internal bool DeleteTextMap(bool RedrawBackground)
    {
        dm("DeleteTextMap");

        // Restore the original window background
        if(RedrawBackground && e.BkPictId > 0)
        {
            if(True(e.BkPictBM))
            {
                if(e.BufGr == null)
                {
                    e.TerGr.DrawImage(e.BkPictBM, new Rectangle(e.TerWinOrgX, e.TerWinOrgY, e.TerWinWidth, e.TerWinHeight),
                                                        new Rectangle(0, 0, e.TerWinWidth, e.TerWinHeight),
                                                        GraphicsUnit.Pixel);
                    if(e.CaretEnabled && !e.CaretHidden)
                        ShowCaret(e.hTerWnd);
                }
            }
            else
            {   // Paint the background picture and keep a copy of it in BkPictBM
                if(e.TerWinWidth > 0 && e.TerWinHeight > 0)
                {

                    Graphics gr = True(e.BufGr) ? e.BufGr : e.TerGr;
                    PaintBkPict(gr);
                    if((e.BkPictBM = new Bitmap(e.TerWinWidth, e.TerWinHeight, e.TerGr)) != null)
                    {
                        Graphics bmGraphics = Graphics.FromImage(e.BkPictBM);
                        bmGraphics.DrawImage(e.BufBM, new Rectangle(0, 0, e.TerWinWidth, e.TerWinHeight), new Rectangle(0, 0, e.TerWinWidth, e.TerWinHeight),
                                                                    GraphicsUnit.Pixel);
                        e.BkPictGr = bmGraphics;
                        e.hBkPictDC = e.BkPictGr.GetHdc();
                        e.hBkPictBM = e.BkPictBM.GetHbitmap();
                        // select  Bkpict bitmap into the DC
                        e.hPrevBkPictBM = SelectObject(e.hBkPictDC, e.hBkPictBM);
                        if(e.CaretEnabled && !e.CaretHidden)
                            ShowCaret(e.hTerWnd);
                    }
                }
            }
        }
        e.PaintFlag = 4;
        return true;
    }   // end of DeleteTextMap

    /// <summary>
    /// Paints the background picture onto gr at the window origin; BkPictId 0 does nothing and
    /// returns true.
    /// </summary>
    internal bool PaintBkPict(Graphics gr)
    {
        RECT NewRc;
        NewRc = default;
        Graphics bmGraphics = null;
        Graphics bufGr = gr;
        Bitmap bmp = null;

        dm("PaintBkPict");

        if(e.BkPictId == 0)
            return true;

        int i;
        // For a WMF drawn to the screen or buffer, a temporary window-sized bitmap filled with the
        // page color is used; false is returned if it cannot be created.
        if(e.TerFont[e.BkPictId].ImageType == ImageFormat.Wmf.Guid)
        {
            if(ReferenceEquals(gr, e.TerGr) || ReferenceEquals(gr, e.BufGr))
            {
                bmp = new Bitmap(e.TerWinWidth, e.TerWinHeight, e.TerGr);
                if(bmp == null)
                    return false;
                bmGraphics = Graphics.FromImage(bmp);
                if(bmGraphics == null)
                    return false;
                bufGr = bmGraphics;
            }
            NewRc.top = i = 0;
            NewRc.left = i;
            NewRc.right = NewRc.left + e.TerWinWidth;
            NewRc.bottom = NewRc.top + e.TerWinHeight;

            SetBkColor(bufGr, PageColor());
            ExtTextOut(bufGr, 0, 0, COp.ETO_OPAQUE, NewRc, null, 0, null);
        }

        if(ReferenceEquals(bufGr, e.TerGr) || ReferenceEquals(bufGr, e.BufGr))
        {
            if(e.CaretEnabled && !e.CaretHidden)
                HideCaret(e.hTerWnd);
            BkPictOut(bufGr, e.TerWinOrgX, e.TerWinOrgY);
            if(e.CaretEnabled && !e.CaretHidden)
                ShowCaret(e.hTerWnd);
        }
        else
        {
            // The window rect and origin are swapped to NewRc and 0,0 so BkPictOut draws at the
            // temporary target's corner; they are restored right after, before the temporary
            // bitmap is copied to gr at the origin.
            RECT TerWinRect = e.TerWinRect;
            int TerWinOrgX = e.TerWinOrgX, TerWinOrgY = e.TerWinOrgY;

            e.TerWinRect = NewRc; e.TerWinOrgY = e.TerWinOrgX = 0;
            BkPictOut(bufGr, 0, 0);

            e.TerWinRect = TerWinRect;
            e.TerWinOrgX = TerWinOrgX;
            e.TerWinOrgY = TerWinOrgY;

            if(ReferenceEquals(bmGraphics, null) == false && ReferenceEquals(bmp, null) == false && (ReferenceEquals(gr, e.TerGr) || ReferenceEquals(gr, e.BufGr)))
            {
                if(e.CaretEnabled && !e.CaretHidden)
                    HideCaret(e.hTerWnd);
                gr.DrawImage(bmp, new Rectangle(e.TerWinOrgX, e.TerWinOrgY, e.TerWinWidth, e.TerWinHeight), new Rectangle(0, 0, e.TerWinWidth, e.TerWinHeight),
                                                GraphicsUnit.Pixel);
                if(e.CaretEnabled && !e.CaretHidden)
                    ShowCaret(e.hTerWnd);
            }
        }
        if(ReferenceEquals(bmGraphics, null) == false)
        {
            bmGraphics.Dispose();
        }

        return true;
    }   // end of PaintBkPict
}
