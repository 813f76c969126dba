/*
 * Tracks the mouse and keyboard as they grow a text selection in the word processor. It also draws
 * the autoscroll wheel, drives its timers and shows hover tooltips. TerSetHilight runs on each
 * move or timer tick of a drag and extends the hilight held in the shared state `e`;
 * AdjustHilight, TerSetCharHilight and SyncHilight then clip it, start it or line it up with the
 * caret. ActivateWheel, SetWheelTimer, DrawWheel and ResetWheel handle wheel autoscroll through
 * window timers. SetMouseStopTimer arms a 500 ms hover timer whose expiry calls MouseStopAction,
 * which paints a tip box with DrawMouseStopMsg.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenlaNia.Controls.WordProcessor
{
    internal partial class CDraw : COp
    {
        #region Private Methods

        ////////////////////////////////////////////////////////////////////
        // TerSetHilight
        //
        // Extends the hilight to the mouse position while the mouse is dragged
        ////////////////////////////////////////////////////////////////////

        // The start that a column drag to the left had when it left the table below (row -1: none); it
        // gets it back when the pointer comes back into the table. A press clears it.
        internal int ColDragBegRow = -1, ColDragBegCol;

        /// <summary>
        /// Called for mouse moves and, with scrolling set, for autoscroll timer ticks. It moves the
        /// selection end to the pointer, repaints the lines that changed and places the caret. When
        /// the TerFlags3 bit tested for cacheMsWord is set, it returns true without doing any of
        /// this. The result is true on every path except the early return to HilightTableCol.
        /// </summary>
        internal unsafe bool TerSetHilight(MouseButtons button, int lParam, bool scrolling)
        {
            int deltaX, deltaY, bLine, bCol, bX, bY, eY;
            int hEndLine = 0;
            int oldRow, mCol, highlB, highlE;
            MSG msg;
            bool forceScroll = false;
            bool singleClickSel, oldStretch, oldHilightRefresh;
            bool mouseDrag = false;
            // cacheMsWord is true when the TerFlags3 bit is clear. That makes oldHilight true only
            // when the bit is set, which picks the do-nothing branch below.
            bool cacheMsWord = False(e.TerFlags3 & 0x40000000);
            bool noHilight = (e.HilightType == HI_NONE);
            bool oldHilight = !cacheMsWord;
            bool stuffSet;

            if (oldHilight)
            {
                stuffSet = true;
            }
            else
            {
                // The position of the previous event is kept before TerMousePos overwrites
                // MouseLine, MouseCol, MouseX and MouseY. A new hilight is anchored there, and the
                // direction tests below compare against bX and bY.
                bLine = e.MouseLine;
                bCol = e.MouseCol;
                bX = e.MouseX;
                bY = e.MouseY;
                bool HilightEot = (e.TerOpFlags & 0x80000) != 0;
                // The end row from before this update is remembered so that page mode can use the
                // cheaper single-line paint when the end stays on its row.
                eY = e.HilightEndRow;
                // Any running autoscroll timer is stopped first. It is started again at the end
                // only if the pointer is still outside the window.
                KillHilightTimer();
                if (scrolling)
                    forceScroll = true;
                else
                {
                    // A move only counts as a drag when it exceeds a quarter of the average
                    // character width or an eighth of the line height. For example, with
                    // tmAveCharWidth 8 and a height of 16 plus leading 0, more than 2 px either
                    // way is needed.
                    deltaX = Math.Abs((short)LOWORD(lParam) -  e.MouseX);
                    deltaY = Math.Abs((short)HIWORD(lParam) - e.MouseY);
                    if ((deltaX > e.TerTextMet.tmAveCharWidth / 4) || (deltaY > (e.TerTextMet.tmHeight + e.TerTextMet.tmExternalLeading) / 8))
                        mouseDrag = true;
                    if (e.VerySmallMovement && mouseDrag)
                        e.VerySmallMovement = false;
                    // This updates MouseLine, MouseCol, MouseX, MouseY and MouseOverShoot from the
                    // new pointer position. Everything after this point reads those values.
                    TerMousePos(lParam, true);
                    // A column selection inside one table is handed to HilightTableCol and returns
                    // early, before any of the text-range logic below. One dragged to the left
                    // (its start the bottom cell) that leaves the table below goes on from its top
                    // cell, as one dragged right or down does, until it comes back into the table.
                    if (e.TblSelCursShowing && e.MouseOverShoot == ' ' && e.HilightType == 2)
                    {
                        if (InSameTable(e.text[e.HilightBegRow].cid, e.text[e.MouseLine].cid))
                        {
                            if (ColDragBegRow >= 0)
                            {
                                e.HilightBegRow = ColDragBegRow;
                                e.HilightBegCol = ColDragBegCol;
                                ColDragBegRow = -1;
                            }
                            return HilightTableCol(e.MouseLine, false, true);
                        }
                        // The column drag runs to the left (end above begin) and the pointer has
                        // left the table below the begin row. The ends are swapped so the drag
                        // continues from the top cell, and the old start is parked in
                        // ColDragBegRow so the in-table branch above can restore it.
                        if (e.HilightEndRow < e.HilightBegRow && e.MouseLine > e.HilightBegRow)
                        {
                            int row = ColDragBegRow = e.HilightBegRow, col = ColDragBegCol = e.HilightBegCol;
                            e.HilightBegRow = e.HilightEndRow;
                            e.HilightBegCol = e.HilightEndCol;
                            e.HilightEndRow = row;
                            e.HilightEndCol = col;
                        }
                    }
                }
                if (mouseDrag)
                    e.FrameClicked = false;
                // MouseOverShoot is not a space when the pointer is outside the text area. The
                // text is then scrolled with painting off, so no half-scrolled frame is drawn. The
                // mouse position snaps to the new current line.
                if ((button == MouseButtons.Left || button == MouseButtons.Middle || button == MouseButtons.Right || scrolling) && e.MouseOverShoot != ' ')
                {
                    e.PaintEnabled = false;
                    ScrollText();
                    e.PaintEnabled = true;
                    e.MouseLine = e.CurLine;
                    // When bit 0x20 of this line's flags2 is set, MouseCol keeps its own value
                    // rather than taking CurCol.
                    if (False(e.text[e.CurLine].flags2 & 0x20))
                        e.MouseCol = e.CurCol;
                    forceScroll = true;
                }
                // A press with an existing hilight that is not being stretched drops the old
                // hilight and repaints before a new one can start.
                if (e.HilightType != 0 && !e.StretchHilight && (button == MouseButtons.Left || button == MouseButtons.Middle || button == MouseButtons.Right))
                {
                    e.HilightType = HI_NONE;
                    e.WrapFlag = 0;
                    PaintTer();
                }
                // Only the left button starts a new hilight, of type 2. It is anchored at the
                // pre-move position bLine/bCol with no end yet (-1), and the mouse is captured so
                // the drag keeps receiving moves outside the window.
                if (e.HilightType == HI_NONE)
                {
                    if (button == MouseButtons.Left)
                        e.HilightType = 2;
                    if (e.HilightType != HI_NONE)
                    {
                        e.HilightBegRow = bLine;
                        e.HilightBegCol = bCol;
                        e.HilightEndCol = e.HilightEndRow = -1;
                        e.StretchHilight = true;
                        e.HilightWithColCursor = false;
                        e.Capture = true;
                    }
                    e.VerySmallMovement = true;
                }
                mCol = e.MouseCol;
                // In a forward selection, the end takes one more column so the character under the
                // pointer is included. With word wrap it never goes past the last character of the
                // line. Example: begin col 3 on the same line and pointer on col 7 of a
                // 20-character line gives mCol 8.
                if (!forceScroll && e.MouseLine < e.TotalLines - 1 && e.MouseCol < e.text[e.MouseLine].len
                    && (e.HilightEndRow > e.HilightBegRow || e.HilightEndRow == e.HilightBegRow && (e.HilightEndCol > e.HilightBegCol || e.HilightEndCol == e.HilightBegCol && e.MouseX > bX && False(e.text[e.MouseLine].flags2 & 0x20))))
                {
                    ++mCol;
                    if (e.TerArg.WordWrap && mCol >= e.text[e.MouseLine].len)
                        --mCol;
                }
                // The second test lets the end reach past the final character of a line when
                // TerOpFlags bit 0x80000 is set. It is skipped if the drag started with no hilight
                // while HilightEot was set.
                if (!forceScroll && mCol == e.text[e.MouseLine].len - 1 && (e.TerOpFlags & 0x80000) != 0
                    && (!noHilight || !HilightEot))
                    ++ mCol;
                // A word picked by double-click keeps its full width. While the pointer stays
                // inside that word, the end is pushed to DblClickEndCol. Moving to another row
                // cancels this behaviour.
                if (e.DblClickHilight && e.MouseLine != e.DblClickEndRow)
                    e.DblClickHilight = false;
                if (e.DblClickHilight && mCol >= e.HilightBegCol && mCol < e.DblClickEndCol)
                    mCol = e.DblClickEndCol;
                // The hilight is updated only when its end actually moves. Begin and pointer rows
                // must also agree on the PAGE_HDR_FTR flag, so a drag cannot cross between
                // header/footer text and body text. The exception is when no valid end row exists
                // yet.
                if (e.StretchHilight && (e.HilightEndRow != e.MouseLine || e.HilightEndCol != mCol)
                        && (e.HilightEndRow < 0 || e.HilightEndRow >= e.TotalLines ||
                        (e.PfmtId[e.text[e.HilightBegRow].pfmt].flags & PAGE_HDR_FTR) == (e.PfmtId[e.text[e.MouseLine].pfmt].flags & PAGE_HDR_FTR)))
                {
                    singleClickSel = true;
                    if (e.HilightEndRow >= 0 && e.HilightEndRow < e.TotalLines)
                        hEndLine = e.text[e.HilightEndRow].cid;
                    if ((e.TerOpFlags & 0x80000) != 0 &&
                        e.HilightEndRow >= 0 && e.HilightEndRow < e.TotalLines &&
                        e.HilightBegRow >= 0 && e.HilightBegRow < e.TotalLines)
                    {
                        // The nested tests decide whether the selection runs forward from its
                        // begin. They compare end row, then end col, then pointer row, col and
                        // finally pixel Y and X. A tie at the same pixel counts as forward.
                        bool professorHasDecidedThatWeWillHighlightStuff = false;
                        if (e.HilightEndRow > e.HilightBegRow)
                            professorHasDecidedThatWeWillHighlightStuff = true;
                        else if (e.HilightEndRow == e.HilightBegRow)
                        {
                            if (e.HilightEndCol > e.HilightBegCol)
                                professorHasDecidedThatWeWillHighlightStuff = true;
                            else if (e.HilightEndCol == e.HilightBegCol)
                            {
                                if (e.MouseLine > e.HilightBegRow)
                                    professorHasDecidedThatWeWillHighlightStuff = true;
                                else if (e.MouseLine == e.HilightBegRow)
                                {
                                    if (e.MouseCol > e.HilightBegCol)
                                        professorHasDecidedThatWeWillHighlightStuff = true;
                                    else if (e.MouseCol == e.HilightBegCol)
                                    {
                                        if (e.MouseY > bY)
                                            professorHasDecidedThatWeWillHighlightStuff = true;
                                        else if (e.MouseY == bY && e.MouseX >= bX)
                                            professorHasDecidedThatWeWillHighlightStuff = true;
                                    }
                                }
                            }
                        }
                        // A selection that starts in a table cell (cid > 0) and has the pointer
                        // above its begin row is treated as backward.
                        if (professorHasDecidedThatWeWillHighlightStuff && e.MouseLine < e.HilightBegRow && e.text[e.HilightBegRow].cid > 0)
                            professorHasDecidedThatWeWillHighlightStuff = false;
                        // Forward but with the pointer above the begin: the end is held at the
                        // last character of the current end row and the row is not moved. That
                        // happens when singleClickSel stays false.
                        if (professorHasDecidedThatWeWillHighlightStuff && e.MouseLine < e.HilightBegRow)
                        {
                            e.HilightEndCol = e.text[e.HilightEndRow].len - 1;
                            if (e.HilightEndCol < 0)
                                e.HilightEndCol = 0;
                            singleClickSel = false;
                        }
                        // Backward with the pointer below the begin: the end is held at column 0
                        // of its row.
                        if (!professorHasDecidedThatWeWillHighlightStuff && e.MouseLine > e.HilightBegRow)
                        {
                            e.HilightEndCol = 0;
                            singleClickSel = false;
                        }
                        // Within a cell, a held end in another cell is released, so the end
                        // follows the pointer anyway.
                        if (!singleClickSel && e.text[e.HilightBegRow].cid > 0 && e.text[e.HilightEndRow].cid != e.text[e.HilightBegRow].cid)
                            singleClickSel = true;
                    }
                    if (singleClickSel)
                    {
                        e.HilightEndRow = e.MouseLine;
                        e.HilightEndCol = mCol;
                    }
                    // The begin and end are clamped to the last line. An overflowing end takes the
                    // full length of that line.
                    if (e.HilightBegRow >= e.TotalLines)
                    {
                        e.HilightBegRow = e.TotalLines - 1;
                        e.HilightBegCol = 0;
                    }
                    if (e.HilightEndRow >= e.TotalLines)
                    {
                        e.HilightEndRow = e.TotalLines - 1;
                        e.HilightEndCol = e.text[e.HilightEndRow].len;
                    }
                    // While autoscrolling, the caret follows the selection end and the whole
                    // window is repainted.
                    if (forceScroll)
                    {
                        e.CurLine = e.MouseLine;
                        e.CurCol = mCol;
                        e.CurRow = e.CurLine - e.BeginLine;
                        PaintTer();
                    }
                    else
                    {
                        // highlB..highlE is the span of lines between the old caret line and the
                        // pointer, in ascending order. Page mode repaints that span with one line
                        // of margin on each side.
                        highlB = e.CurLine; highlE = e.MouseLine;
                        if (e.CurLine > e.MouseLine)
                        {
                            highlB = e.MouseLine;
                            highlE = e.CurLine;
                        }
                        // Stretching and frame refresh are switched off during the paint and
                        // restored afterwards. The hilight type is saved in oldRow and restored as
                        // well.
                        oldStretch = e.StretchHilight;
                        e.StretchHilight = false;
                        oldHilightRefresh = e.FrameRefreshEnabled;
                        e.FrameRefreshEnabled = false;
                        oldRow = e.HilightType;
                        if (e.TerArg.PageMode)
                        {
                            e.CurLine = e.MouseLine;
                            if (e.CurCol >= e.text[e.MouseLine].len && e.text[e.MouseLine].len > 0)
                                e.CurCol = e.text[e.MouseLine].len - 1;
                            e.PaintBegLine = highlB - 1;
                            e.PaintEndLine = highlE + 1;
                            // PaintFlag chooses how much is redrawn. 3 redraws the line range, 2
                            // redraws a single line when the end stayed on its row, and 4 redraws
                            // everything. 4 is also forced when the begin and end are in different
                            // cells, the end moved to another cell, or the begin line has flag
                            // 0x4000, line info 0x400 or angled text, or frames overlay the text.
                            e.PaintFlag = 3;
                            if (True(e.TerFlags2 & 0x20))
                                e.PaintFlag = 4;
                            if (highlB == highlE && eY == e.HilightEndRow)
                                e.PaintFlag = 2;
                            if (e.text[e.HilightBegRow].cid != e.text[e.HilightEndRow].cid ||
                                e.text[e.HilightEndRow].cid != hEndLine || True(e.text[e.HilightBegRow].flags & 0x4000)
                                || e.HasOverlayingFrames || LineInfo(e.HilightBegRow, 0x400)
                                || LineTextAngle(e.HilightBegRow) > 0)
                                e.PaintFlag = 4;
                            e.WrapFlag = 0;
                            PaintTer();
                        }
                        else
                        {
                            e.CurLine = e.MouseLine;
                            e.CurRow = e.CurLine - e.BeginLine;
                            e.PaintFlag = 4;
                            e.WrapFlag = 0;
                            PaintTer();
                        }
                        e.HilightType = oldRow;
                        e.StretchHilight = oldStretch;
                        e.FrameRefreshEnabled = oldHilightRefresh;
                        e.CurLine = e.MouseLine;
                        e.CurCol = mCol;
                        // On the final line the caret is kept on the last character rather than
                        // past it. A column of 0 is left as is.
                        if (e.CurLine + 1 == e.TotalLines && e.CurCol >= e.text[e.CurLine].len && e.CurCol > 0)
                            --e.CurCol;
                        e.CurRow = e.CurLine - e.BeginLine;
                        OurSetCaretPos();
                    }
                }
                // For any active hilight, both ends are clamped into 0..TotalLines-1.
                if (e.HilightType != 0)
                {
                    if (e.HilightBegRow >= e.TotalLines)
                        e.HilightBegRow = e.TotalLines - 1;
                    if (e.HilightEndRow >= e.TotalLines)
                        e.HilightEndRow = e.TotalLines - 1;
                    if (e.HilightBegRow < 0)
                        e.HilightBegRow = 0;
                    if (e.HilightEndRow < 0)
                        e.HilightEndRow = 0;
                }
                // PeekMessage checks for any queued mouse message from 0x0200 to 0x020A without
                // removing it. Only when none is waiting does a 40 ms timer start, which keeps
                // calling back here to scroll while the pointer rests outside the window.
                if (forceScroll && !PeekMessage(out msg, IntPtr.Zero, 0x0200, 0x020A, 2))
                {
                    if (!e.HilightTimerOn)
                        e.HilightTimerOn = True(SetTimer(e.hTerWnd, TIMER_HILIGHT, 40));
                }
                stuffSet = true;
            }
            return stuffSet;
        }

        ////////////////////////////////////////////////////////////////////
        // AdjustHilight
        //
        // Keeps a hilight that begins in a header or footer from extending
        // past it.
        //
        ////////////////////////////////////////////////////////////////////

        internal bool AdjustHilight()
        {
            // Only character hilights of type 2 are adjusted. Picture selections are left as they
            // are.
            if (e.HilightType != 2 || e.PictureClicked)
                return true;
            // A column selection (made with the column cursor) keeps its cells; others take whole rows.
            if (!e.TblSelCursShowing && AdjustBlockForTable(true))
                PaintTer();
            // A hilight that is not a column selection is widened to whole table rows first, with
            // a repaint if it changed. The header check then runs only if the begin row still
            // exists.
            if (e.HilightBegRow >= e.TotalLines)
                return true;
            int pfmt = e.text[e.HilightBegRow].pfmt;
            // A hilight starting in header/footer text is cut off at the first later row flagged
            // LFLAG_HDRS_FTRS. For example, begin 5, end 12 and a flagged row 8 give an end of row
            // 7 at its full length. When the whole document is selected, nothing is cut.
            if (True(e.PfmtId[pfmt].flags & PAGE_HDR_FTR) && !AllSelected())
            {
                int r = e.HilightBegRow + 1;
                for (; r < e.TotalLines && r <= e.HilightEndRow; r++)
                    if (True(e.text[r].flags & LFLAG_HDRS_FTRS))
                        break;
                // The end is trimmed and repainted only if the loop stopped before reaching
                // HilightEndRow.
                if (r - 1 < e.HilightEndRow)
                {
                    e.HilightEndRow = r - 1;
                    e.HilightEndCol = e.text[e.HilightEndRow].len;
                    PaintTer();
                }
            }
            return true;
        }

        ////////////////////////////////////////////////////////////////////
        // TerSetCharHilight
        //
        // Starts or keeps a character hilight when shift is held down,
        // otherwise removes the character hilight
        ////////////////////////////////////////////////////////////////////
        internal bool TerSetCharHilight()
        {
            // This is called on a click or caret move. The autoscroll timer is stopped, and a
            // selected picture loses its hilight.
            KillHilightTimer();
            if (e.PictureClicked)
                e.HilightType = HI_NONE;
            // With TerFlags5 bit 0x10 set, the function returns before the shift test. The picture
            // and frame click flags, InputFontId and HilightWithColCursor are then left unchanged.
            if (True(e.TerFlags5 & 0x10))
                return true;
            // GetKeyState sets bit 0x8000 while Shift is down. Shift anchors a new type 2 hilight
            // at the caret, or keeps the existing one, and marks it for stretching.
            bool shift = True(GetKeyState(VK_SHIFT) & 0x8000);
            if (shift)
            {
                if (e.HilightType != 2)
                {
                    e.HilightType = 2;
                    e.HilightEndRow = e.HilightBegRow = e.CurLine;
                    e.HilightEndCol = e.HilightBegCol = e.CurCol;
                }
                e.StretchHilight = true;
            }
            else if (e.HilightType == 2)
            {
                e.HilightType = HI_NONE;
                PaintTer();
            }
            // InputFontId is set to -1 so typing takes its font from the text again.
            e.InputFontId = -1;
            e.PictureClicked = e.FrameClicked = false;
            e.HilightWithColCursor = false;
            return true;
        }

        ////////////////////////////////////////////////////////////////////
        // KillHilightTimer
        ////////////////////////////////////////////////////////////////////

        internal bool KillHilightTimer()
        {
            // The flag is checked so KillTimer is only called for a timer this class started. The
            // flag is cleared for the next SetTimer.
            if (e.HilightTimerOn)
            {
                KillTimer(e.hTerWnd, TIMER_HILIGHT);
                e.HilightTimerOn = false;
            }
            return true;
        }

        ////////////////////////////////////////////////////////////////////
        //  SyncHilight
        //
        //  Called to set Hilight ends to cursor ends
        ////////////////////////////////////////////////////////////////////
        internal bool SyncHilight()
        {
            // The hilight end moves to the caret. After a line-end command, an end on the last
            // character moves past it so that character is included.
            e.HilightEndRow = e.CurLine;
            e.HilightEndCol = e.CurCol;
            if (e.CommandId == ID_LINE_END && e.HilightEndCol == e.text[e.HilightEndRow].len - 1)
                ++e.HilightEndCol;
            // Text wrap problems. In page mode, an end at the start of a cell after a row's end mark (Down into the
            // row below) of a selection that starts in a cell stays in that cell, as one inside it does, not at the
            // end of the row above.
            if (((e.HilightEndRow > e.HilightBegRow || e.HilightEndRow == e.HilightBegRow && e.HilightEndCol > e.HilightBegCol)
                 && e.TerArg.WordWrap) && (!e.HilightAtCurPos && e.HilightEndCol == 0 && e.HilightEndRow > 0 && LineEndsInBreak(e.HilightEndRow - 1))
                 && !(e.TerArg.PageMode && e.text[e.HilightBegRow].cid > 0 && e.text[e.HilightEndRow].cid > 0 && LineInfo(e.HilightEndRow - 1, 0x20)))
            {
                --e.HilightEndRow;
                e.HilightEndCol = e.text[e.HilightEndRow].len;
                if (LineInfo(e.HilightEndRow, 0x20))
                    if (e.HilightEndRow > 0)
                    {
                        --e.HilightEndRow;
                        e.HilightEndCol = e.text[e.HilightEndRow].len;
                    }
            }
            return true;
        }

        ////////////////////////////////////////////////////////////////////
        // ActivateWheel
        ////////////////////////////////////////////////////////////////////
        internal bool ActivateWheel(int lParam)
        {
            // Starting wheel autoscroll releases the caret and ends a picture selection. The
            // anchor point comes from the low and high words of lParam.
            if (e.CaretEngaged)
                DisengageCaret();
            if (e.PictureClicked)
            {
                e.HilightType = 0;
                e.PictureClicked = false;
            }
            e.WheelShowing = true;
            e.WheelX = (short)LOWORD(lParam);
            e.WheelY = (short)HIWORD(lParam);
            // The cursor shows the neutral two-way shape until SetWheelTimer picks a direction.
            // PaintTer redraws so DrawWheel can draw the wheel.
            e.WheelCur = e.WheelFullCur;
            TerSetCursorShape(lParam, false);
            PaintTer();
            return true;
        }

        ////////////////////////////////////////////////////////////////////
        // DrawWheel
        ////////////////////////////////////////////////////////////////////
        internal bool DrawWheel(Graphics gr)
        {
            int x, y;
            int d = 14;
            Color color, clBackColor;
            Pen pen;
            Point[] ptArray = new Point[3];

            // This converts the wheel anchor from window coordinates to the drawing coordinates of
            // the text area.
            x = e.WheelX - e.TerWinRect.left + e.TerWinOrgX;
            y = e.WheelY - e.TerWinRect.top + e.TerWinOrgY;

            // The wheel is drawn in mid grey. If the page itself is that grey, white is used so it
            // stays visible.
            color = ToColor(0x7F7F7F);
            if (color == PageColor())
                color = Color.White;
            clBackColor = PageColor();

            pen = new Pen(color);
            // The wheel is a circle of radius 14 filled with the page colour, a 5 px centre dot,
            // and two triangles. The up triangle has its tip at y-12 and its base at y-4, 8 px
            // either side. The down triangle has its tip at y+11 and its base at y+4, 7 px either
            // side.
            gr.FillEllipse(new SolidBrush(clBackColor), (x - d), (y - d), (2 * d), (2 * d));
            gr.DrawEllipse(pen, (x - d), (y - d), (2 * d), (2 * d));
            pen.Dispose();
            gr.FillEllipse(new SolidBrush(color), x - 2, y - 2, 5, 5);

            ptArray[0].X = x; ptArray[0].Y = y - (d - 2);
            ptArray[1].X = x - (d - 6); ptArray[1].Y = y - 4;
            ptArray[2].X = x + (d - 6); ptArray[2].Y = y - 4;
            gr.FillPolygon(new SolidBrush(color), ptArray);

            ptArray[0].X = x; ptArray[0].Y = y + (d - 3);
            ptArray[1].X = x - (d - 7); ptArray[1].Y = y + 4;
            ptArray[2].X = x + (d - 7); ptArray[2].Y = y + 4;
            gr.FillPolygon(new SolidBrush(color), ptArray);

            return true;
        }

        ////////////////////////////////////////////////////////////////////
        // SetWheelTimer
        ////////////////////////////////////////////////////////////////////
        internal bool SetWheelTimer(int lParam, bool reset)
        {
            int period, duration, y;

            // Both direction timers are always killed first, so at most one runs afterwards. With
            // reset, the function stops there.
            duration = 100;
            if (e.WheelTimerUpOn)
            {
                KillTimer(e.hTerWnd, TIMER_WHEEL_UP);
                e.WheelTimerUpOn = false;
            }
            if (e.WheelTimerDownOn)
            {
                KillTimer(e.hTerWnd, TIMER_WHEEL_DOWN);
                e.WheelTimerDownOn = false;
            }
            if (reset)
                return true;

            e.WheelCur = e.WheelFullCur;
            y = (short)HIWORD(lParam);
            int DefTextExtentY = 14;
            // The pointer must be at least 14 px from the anchor to scroll, so the divisor is at
            // least 1. The period shrinks with distance: 42 px above gives 42/14 = 3 and 100/3 =
            // 33 ms, so it scrolls faster. Within 14 px no timer runs and the neutral cursor
            // shows.
            if (y <= e.WheelY - DefTextExtentY)
            {
                e.WheelCur = e.WheelUpCur;
                period = duration / ((e.WheelY - y) / DefTextExtentY);
                e.WheelTimerUpOn = True(SetTimer(e.hTerWnd, TIMER_WHEEL_UP, period));
            }
            else if (y >= e.WheelY + DefTextExtentY)
            {
                e.WheelCur = e.WheelDownCur;
                period = duration / ((y - e.WheelY) / DefTextExtentY);
                e.WheelTimerDownOn = True(SetTimer(e.hTerWnd, TIMER_WHEEL_DOWN, period));
            }
            return true;
        }

        ////////////////////////////////////////////////////////////////////
        // ResetWheel
        ////////////////////////////////////////////////////////////////////
        internal bool ResetWheel()
        {
            // This does nothing if the wheel is not showing. Otherwise it stops both timers,
            // restores the normal cursor and repaints to erase the wheel.
            if (!e.WheelShowing)
                return true;
            SetWheelTimer(0, true);
            e.WheelShowing = false;
            if (True(e.WheelCur))
            {
                e.WheelCur = null;
                TerSetCursorShape(0, false);
            }
            PaintTer();
            return true;
        }

        ////////////////////////////////////////////////////////////////////
        // SetMouseStopTimer
        ////////////////////////////////////////////////////////////////////
        internal bool SetMouseStopTimer(int lParam)
        {
            int x, y;

            // The pointer is stored as the current mouse position. An unmoved pointer with the
            // timer already running returns early.
            x = e.MouseX = (short)LOWORD(lParam);
            y = e.MouseY = (short)HIWORD(lParam);
            if (e.MouseStopTimerOn && x == e.MouseStopX && y == e.MouseStopY)
                return true;
            e.MouseStopX = x;
            e.MouseStopY = y;
            TerMousePos(lParam, true);
            // A move that stays on the same character does not restart the wait. Once the tip has
            // been shown for a character, MouseStopDone keeps it from showing again until the
            // pointer leaves that character.
            if (e.MouseStopTimerOn && e.MouseLine == e.MouseStopLine && e.MouseCol == e.MouseStopCol)
                return true;
            if (e.MouseStopDone && e.MouseLine == e.MouseStopLine && e.MouseCol == e.MouseStopCol)
                return true;
            e.MouseStopLine = e.MouseLine;
            // A line of -1 marks a stop where no tip applies: off a text line, past the last line,
            // or with a tested TerOpFlags bit set. MouseStopAction skips it.
            if (!e.MouseOnTextLine || True(e.TerOpFlags & 0x08080000))
                e.MouseStopLine = -1;
            if (e.MouseStopLine >= e.TotalLines)
                e.MouseStopLine = -1;
            e.MouseStopCol = e.MouseCol;
            // A running timer is not restarted. The new target just replaces the old one, so the
            // 500 ms count starts at the first move.
            if (e.MouseStopTimerOn)//already set
                return true;
            SetTimer(e.hTerWnd, TIMER_MOUSE_STOP, 500);
            e.MouseStopTimerOn = true;
            e.MouseStopDone = false;
            return true;
        }

        ////////////////////////////////////////////////////////////////////
        // MouseStopAction
        ////////////////////////////////////////////////////////////////////
        internal bool MouseStopAction()
        {
            string msg = "";

            // The hover timer is one-shot. Repainting first removes any tip drawn by an earlier
            // stop.
            KillTimer(e.hTerWnd, TIMER_MOUSE_STOP);
            e.MouseStopTimerOn = false;
            if (e.MouseStopMsgOn)
                PaintTer();
            if (e.MouseStopLine >= 0 && e.MouseStopLine < e.TotalLines)
            {
                // A tracked comment at the stopped character takes precedence. Otherwise, if the
                // character is a text link, InvokeTextLink is called with false and a fixed hint
                // is shown.
                if (TrackingComment(e.MouseStopLine, e.MouseStopCol, out msg))
                {
                    DrawMouseStopMsg(e.TerGr, msg);
                }
                else if (InvokeTextLink(false, e.MouseStopLine, e.MouseStopCol))
                {
                    DrawMouseStopMsg(e.TerGr, Properties.WordProcessorResources.MSG_INVOKE_TEXT_LINK);
                }
            }
            // MouseStopDone blocks a new tip for the same character until the pointer moves to
            // another one.
            e.MouseStopDone = true;
            return true;
        }

        internal bool DrawMouseStopMsg(Graphics gr, string text)
        {
            RECT r = default(RECT);
            int msgHeight, msgWidth;
            Pen penShadow = Pens.White, penFrame = Pens.Black;
            bool emulateAlpha = false, atFrame = false;
            Brush brush;
            int hMargin = 5;
            SIZE sz;
            int length, i, iString;
            int j = 0;
            // The text is split at newlines into at most 10 lines; anything after the tenth is
            // dropped. A text without newlines gives one line.
            string[] lineArray = new string[10];

            if (e.InPrintPreview)
                return true;

            /* Split text into lines */
            length = text.Length;
            iString = 0;
            for (i = 0; i <= length; ++i)
            {
                if (i == length || text[i] == '\n')
                {
                    lineArray[j] = text.Substring(iString, i - iString);
                    ++j;
                    iString = i + 1;
                    if (j >= 10)
                    {
                        break;
                    }
                }
            }

            // The box is half a line taller than its text. Example: a ruler font height of 16 and
            // 2 lines give 32 + 8 = 40. A box that would not fit the window is not drawn, but
            // MouseStopMsgOn is still set.
            msgHeight = e.RulerFontHeight * j + e.RulerFontHeight / 2;
            if (msgHeight >= e.TerWinHeight)
            {
                e.MouseStopMsgOn = true;
                return true;
            }

            /* Compute Frame Width and Height */
            msgWidth = 0;
            for (i = 0; i < j; ++i)
            {
                GetTextExtentPoint(gr, e.RulerFontBold, lineArray[i], lineArray[i].Length, out sz);
                if (sz.cx > msgWidth) msgWidth = sz.cx;
            }
            // The width is the widest line measured in the bold ruler font plus a 5 px margin on
            // each side.
            msgWidth += hMargin * 2;
            if (msgWidth >= e.TerWinWidth)
            {
                e.MouseStopMsgOn = true;
                return true;
            }

            /* Compute X Position and vertical Y position of frame */
            r.top = e.TerWinOrgY + (e.MouseStopY - e.TerWinRect.top - msgHeight - 10);
            if (r.top <= e.TerWinOrgY)
            {
                r.top = e.TerWinOrgY + 1;
                atFrame = true;
            }
            r.bottom = r.top + msgHeight;
            if (r.bottom >= (e.TerWinOrgY + e.TerWinHeight))
            {
                r.bottom = e.TerWinOrgY + e.TerWinHeight - 1;
                r.top = r.bottom - msgHeight;
                atFrame = true;
            }

            r.left = e.TerWinOrgX + (e.MouseStopX - e.TerWinRect.left - msgWidth / 2);
            // After a clamp, the box may cover the pointer, so it is shifted sideways away from
            // the nearer window edge. Then it is clamped horizontally.
            if (atFrame)
            {
                if (e.MouseStopX - e.TerWinRect.left < e.TerWinWidth / 2)
                    r.left += msgWidth / 2 + hMargin * 2;
                else
                    r.left -= msgWidth / 2 + hMargin * 2;
            }
            if (r.left < e.TerWinOrgX)
                r.left = e.TerWinOrgX;
            r.right = r.left + msgWidth;
            if (r.right >= (e.TerWinOrgX + e.TerWinWidth))
            {
                r.right = e.TerWinOrgX + e.TerWinWidth - 1;
                r.left = r.right - msgWidth;
            }

            // On a white page, a grey pen is created for the shadow and disposed at the end. On
            // other pages the stock white pen is used and not disposed.
            if (PageColor() == Color.White)
            {
                penShadow = new Pen(ToColor(175, 175, 175));
                emulateAlpha = true;
            }
            brush = new SolidBrush(ToColor(255, 255, 225));
            gr.FillRectangle(brush, ToRectangle(r));
            brush.Dispose();
            DrawShadowBox(gr, r.left, r.top, r.right, r.bottom, penShadow, penFrame);

            int offset = (r.top + e.RulerFontHeight / 4);
            for (i = 0; i < j; ++i)
            {
                // Lines alternate fonts: even-indexed lines use the bold ruler font and
                // odd-indexed lines the regular one.
                Font font = (True(i % 2) ? e.RulerFont : e.RulerFontBold);
                gr.DrawString(lineArray[i], font, Brushes.Black, new PointF(r.left + hMargin, offset));
                offset += e.RulerFontHeight;
            }

            if (emulateAlpha)
                penShadow.Dispose();
            e.MouseStopMsgOn = true;
            return true;
        }

        /// <summary>
        /// Draws the border lines of page frame FrameNo. Each bit of the frame's border flags
        /// selects one side: 128 bottom, 256 top, 32 right, 64 left.
        /// </summary>
        internal bool DrawPageBorder(Graphics gr, int FrameNo)
        {
            Pen penShadow = Pens.Black, penThick = null;
            int Flags = e.frame[FrameNo].flags & FRAME_BORDER;
            // A 3 px thick pen is made only when the flags share a bit with MAX_FONTS. It is
            // passed only for the top and left sides.
            if (True(Flags & MAX_FONTS))
                penThick = new Pen(e.PageBorderLineColor, 3);
            // For a non-black border colour, a 3 px pen of that colour replaces the stock black
            // pen. The same colour test decides whether it is disposed at the end.
            if (!IsSameColor(e.PageBorderLineColor, tc.CLR_BLACK))
                penShadow = new Pen(e.PageBorderLineColor, 3);
            int xProd = e.frame[FrameNo].x;
            int yProd = e.frame[FrameNo].y;
            int widthProd = e.frame[FrameNo].width;
            int heightProd = e.frame[FrameNo].height;
            // The top and bottom lines are inset on both sides by the left border width, converted
            // from units to screen pixels.
            int pgBorder = UnitToScrX(e.frame[FrameNo].LeftBorderWdth);

            if (True(Flags & 128))
            {
                DrawShadowLine(gr, xProd + pgBorder, yProd + heightProd - 1, xProd + widthProd - pgBorder, yProd + heightProd - 1, penShadow, null);
            }
            if (True(Flags & 256))
            {
                DrawShadowLine(gr, xProd + pgBorder, yProd, xProd + widthProd - pgBorder, yProd, penShadow, penThick);
            }
            if (True(Flags & 32))
            {
                DrawShadowLine(gr, xProd + widthProd - 1, yProd, xProd + widthProd - 1, yProd + heightProd, penShadow, null);
            }
            if (True(Flags & 64))
            {
                DrawShadowLine(gr, xProd, yProd, xProd, yProd + heightProd, penShadow, penThick);
            }
            if (True(penThick))
                penThick.Dispose();
            if (!IsSameColor(e.PageBorderLineColor, tc.CLR_BLACK))
                penShadow.Dispose();
            return true;
        }
        #endregion
    }
}
