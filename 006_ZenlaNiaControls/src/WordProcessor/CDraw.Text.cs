/*
 * Draws one stretch of a text line on screen, starting at a column. DisplayText splits the
 * characters into runs, advances the shared horizontal position e.NextX by per-character widths,
 * and hands each run to TerTextOut or TerPictOut. A run ends where the format id changes or where
 * a tab, marker, frame position, screen-segment edge or character-box flag forces a break.
 * TerTextOut then picks opaque and clipping options and draws either a break or header/footer
 * marker line, or the text followed by spacing fills, underline-style lines, boxes and comment
 * brackets. The two methods pass state through e (NextX, OverhangFont, CharBoxLeft/Right,
 * CommentBegin/End, ShowPageBreak). TerTextOut takes the format from e.CurFmtId rather than a
 * parameter, which is why DisplayText calls SetFont for each run before drawing it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZenlaNia.Controls.WordProcessor
  {
  internal partial class CDraw : COp
    {
    #region Internal Methods

    /// <summary> Display text with formatting specified by cfmt array. </summary>
    internal bool DisplayText(Graphics gr, int col, int RowUnits, int height, int BaseHeight, char[] ptr, int count, int line, bool ToEOL, char area)
      {
      RECT rect = default(RECT);
      int i, l, n, lenstart, BaseHeightAdj, FrameCharPos, linedot;
      int xtext = 0, rcycmax;
      ushort[] cfmt, cf;
      ushort cfmtprev_id = 0, pict_id, ch;
      int style, col1, len1;
      bool precbox, UnderTxbCnt, ScrStepRtl, InRectScanner;
      // When bit 1024 of TerOpFlags is set, the per-line tabw data and the single-format fast path
      // are skipped everywhere below.
      bool comment = True(e.TerOpFlags & 1024);

      // -1 means no run has left an overhang yet. TerTextOut records a format with flags bit 1
      // here, and the end-of-line fill adds that format's 'W' width.
      e.OverhangFont = - 1;

      // rcycmax is the right drawing limit. A rotated frame uses ScrX plus height, RTL uses the
      // frame's x plus width, and otherwise the frame's screen right edge is cut to the window's
      // right edge; e.g. ScrX 100 plus ScrWidth 600 gives 700, which TerWinOrgX 0 plus TerWinWidth
      // 500 cuts to 500.
      if (e.ScrFrameAngle > 0)
        rcycmax = e.frame[e.CurFrame].ScrX + e.frame[e.CurFrame].height;
      else if (e.ScrRtl)
        rcycmax = e.frame[e.CurFrame].x + e.frame[e.CurFrame].width;
      else
      {
        rcycmax = e.frame[e.CurFrame].ScrX + e.frame[e.CurFrame].ScrWidth;
        if (rcycmax > e.TerWinOrgX + e.TerWinWidth)
          rcycmax = e.TerWinOrgX + e.TerWinWidth;
      }

      // For a rotated frame the rcycmax checks below are bypassed, so every run is drawn.
      bool frame = e.ScrFrameAngle > 0;

      // col1 is the column where the current RTL screen segment ends, and a run must break there.
      // Without segments, 9999 serves as a boundary that is not reached.
      if (e.ScrRtl && e.pScrSeg != null)
        {
        e.CurScrSeg = GetCharSeg(line, col, e.TotalScrSeg, e.pScrSeg);
        col1 = e.pScrSeg[e.CurScrSeg].col + e.pScrSeg[e.CurScrSeg].count;
        ScrStepRtl = e.pScrSeg[e.CurScrSeg].rtl;
        }
      else
        {
        e.CurScrSeg = 0;
        ScrStepRtl = false;
        col1 = 9999;
        }

      // rect spans the whole line including space before and after; linedot is that height, passed
      // to the frame-space, tab and space writers.
      rect.top = RowUnits;
      rect.bottom = rect.top + height + e.SpaceBef + e.SpaceAft;
      linedot = rect.bottom - rect.top;

      // From here RowUnits is the text top below the space before.
      RowUnits += e.SpaceBef;

      // An empty stretch draws nothing except the frame space, and only when the frame position is
      // column 0.
      if (count <= 0)
        {
        if (!comment && True(e.text[line].tabw))
          if (True(e.text[line].tabw.type & 1024))
            if (e.text[line].tabw.FrameCharPos == col)
              if (col == 0) WriteFrameSpace(gr, line, rect.top, linedot);
        }
      else
        {
        // Already past the right limit: return at once, leaving NextX as is and skipping the
        // end-of-line fill.
        if (e.NextX > rcycmax && !frame) return(true);

        // Fast path: the line has no per-character format array, so the whole stretch uses UniFmt
        // and is drawn in one call.
        if (!comment && (e.text[line].fmt == null) && !e.ExpandLineFmt)
          {
          pict_id = e.text[line].UniFmt;
          style = e.TerFont[(int) pict_id].style;

          SetFont(gr, pict_id, area);
          BaseHeightAdj = e.TerFont[(int) pict_id].BaseHeightAdj;

            // Next time drawing starts from x.

          if ((e.NextX < rcycmax) || frame)
            {
            // lenstart keeps the run's start x while NextX is advanced by the widths of the count
            // characters from col.
            rect.left = lenstart = e.NextX;

            for (l = 0; l < count; l++)
              e.NextX += e.pLineCharWidth[col + l];

            // On the last run of the line, style bit 4 without flags bit 1 extends the run by one
            // 'W' width.
            if (ToEOL && True(style & 4) &&
                False(e.TerFont[(int) pict_id].flags & 1))
              e.NextX += LwrCharWidth((int) pict_id, true, 'W');

            // Only the clip rectangle is cut to rcycmax; the text still starts at lenstart.
            rect.right = (e.NextX <= rcycmax) ? e.NextX : rcycmax;

            if (True(style & 128)) TerPictOut(gr, lenstart, RowUnits, rect, (int)pict_id, count, line);
            else TerTextOut(gr, lenstart, RowUnits + BaseHeightAdj, rect, ptr, count, CopyArray(e.pLineCharWidth, col), BaseHeight);
            }
          cfmtprev_id = pict_id;
          }
        else
          {
          // The format of the character just before col decides precbox, i.e. whether the previous
          // run had flags bit 1.
          if (col > 0) cfmtprev_id = e.TempCfmt[col - 1];

          // cfmt and cf are taken from offset col, so index k here is column col + k; ptr is
          // indexed the same way.
          cfmt = CopyArray(e.TempCfmt, col);
          cf = CopyArray(e.pLineCharWidth, col);

          // ch is the format id of the current run, len1 its first index and i the index just past
          // its end.
          ch = cfmt[0];

          style = e.TerFont[(int)ch].style;

          UnderTxbCnt = True(e.TerFont[(int)ch].flags & 1);
          precbox = True(e.TerFont[(int)cfmtprev_id].flags & 1);

          len1 = 0;

          if (!comment && True(e.text[line].tabw))
            if (True(e.text[line].tabw.type & 1024))
              if (e.text[line].tabw.FrameCharPos == col)
                if (col == 0) WriteFrameSpace(gr, line, rect.top, linedot);

          i = 1;

          // After a run whose format has flags bit 1, a leading space in a format without it is
          // not drawn; its width is added to NextX and the run starts one character later.
          if (precbox && (!UnderTxbCnt) && (i < count) && (ptr[0] == ' '))
            {
            e.NextX += LwrCharWidth(ch, true, ' ');
            i++;
            len1++;
            ch = cfmt[len1];
            style = e.TerFont[(int)ch].style;
            }

          // The loop runs up to i == count inclusive so that the final run is flushed.
          while (i <= count)
            {
            bool DoDraw;
            char chr;

            if (!comment && True(e.text[line].tabw) && True(e.text[line].tabw.type & 1024))
              FrameCharPos = e.text[line].tabw.FrameCharPos;
            else
              FrameCharPos = -1;

            // InRectScanner is true when the line's tabw carries per-character flags, whose bit 2
            // marks a run's right end.
            InRectScanner = (!comment && True(e.text[line].tabw) && (e.text[line].tabw.CharFlagsLen > 0));

            // chr is '\0' past the end. Because (i == count) is tested first in DoDraw, ptr[i] in
            // the later test is never read when i equals count.
            chr = (i < count) ? ptr[i] : '\0';
            // Characters len1..i-1 are drawn when i ends the run; e.g. formats 5,5,7 from col 0
            // break at i = 2 and draw two characters in format 5. In an RTL segment every space
            // ends a run and also starts a new one after it.
            DoDraw =
              (i == count) ||
              (cfmt[i] != ch) ||
              (chr == '\t') ||
              (chr == '\u0006') ||
              (chr == '\u001C') ||
              (ptr[i] == '\u0004') ||
              ((chr == ' ') && e.ShowParaMark && False(e.TerFlags5 & 32768)) ||
              (!e.TerArg.PageMode && (chr == '\u0014')) ||
              (FrameCharPos == col + i) ||
              (i + col >= col1) ||
              (e.ScrRtl && ScrStepRtl && ((ptr[i - 1] == ' ') || (chr == ' '))) ||
              (InRectScanner && (col + i - 1 > 0) && True(e.text[line].tabw.CharFlags[col + i - 1] & 2));

            if (DoDraw)
              {
              SetFont(gr, ch, area);

              // Vertical alignment on the line's baseline: RowUnits 100, line BaseHeight 14, font
              // BaseHeight 10 and adjustment 0 give a top of 104.
              n = RowUnits + BaseHeight - e.TerFont[(int)ch].BaseHeight + e.TerFont[(int)ch].BaseHeightAdj;

              // A tab, a shown space or a marker char at the run start is drawn by its own writer,
              // or skipped, and len1 steps past it so the text call covers only the rest. A hidden
              // tab is left in the text run.
              if ((ptr[len1] == '\t') && (!HiddenText(cfmt[len1])))
                {
                WriteTab(gr, line, n, rect.top, linedot, BaseHeight + e.SpaceBef, cf[len1]);
                len1++;
                }
              else if (e.ShowParaMark && (ptr[len1] == ' ') && (!HiddenText(cfmt[len1])) && False(e.TerFlags5 & 32768))
                {
                WriteSpace(gr, line, n, rect.top, linedot, BaseHeight + e.SpaceBef, cf[len1]);
                len1++;
                }
              else if (((ptr[len1] == '\u0006') || (ptr[len1] == '\u001C')) && (!e.ShowParaMark))
                {
                len1++;
                }
              else if (ptr[len1] == '\u0004')
                {
                len1++;
                }

              // ShowPageBreak is set only when the next character is a form feed on the current
              // line; TerTextOut reads it when drawing the break marker.
              e.ShowPageBreak = ((len1 < count) && (ptr[len1] == '\u000C') && (e.CurLine == line));

              // i > len1 keeps an empty remainder, such as a lone tab, from being drawn.
              if ((e.NextX < rcycmax || frame) && (i > len1))
                {
                // TerOpFlags2 is saved so that bit 8388608, set below for this run only, is
                // restored afterwards.
                int flags = e.TerOpFlags2;

                rect.left = lenstart = e.NextX;

                for (l = 0; l < i - len1; l++)
                  e.NextX += cf[len1 + l];

                // CharFlags bit 1 at the run's first column shifts the text right by
                // ExtraSpaceScrX and marks a left box side. TerTextOut takes the same amount off
                // the first character width.
                if (!comment && True(e.text[line].tabw) &&
                    (col + len1 < e.text[line].tabw.CharFlagsLen) &&
                     True(e.text[line].tabw.CharFlags[col + len1] & 1))
                  {
                  lenstart += e.ExtraSpaceScrX;
                  e.CharBoxLeft = true;
                  }

                // CharFlags bit 2 at the run's last column marks a right box side for TerTextOut.
                if (!comment && True(e.text[line].tabw) &&
                     (col + i - 1 < e.text[line].tabw.CharFlagsLen) &&
                     True(e.text[line].tabw.CharFlags[col + i - 1] & 2))
                  {
                  e.CharBoxRight = true;
                  }

                // Comment begin and end marks are worked out for this run; TerTextOut draws the
                // brackets and clears the begin and end flags.
                e.CommentBegin = CheckForCommentChange(true, line, len1, false, 0, 0, false);
                // xtext is the bottom of this font's glyphs less 20 twips, passed with NextX as
                // the comment-end position.
                xtext = RowUnits + BaseHeight - e.TerFont[(int) ch].BaseHeight + e.TerFont[(int) ch].height +
                        e.TerFont[(int) ch].BaseHeightAdj - TwipsToScrY(20);
                e.CommentEnd = CheckForCommentChange(false, line, i - 1, true, e.NextX, xtext, false);

                if (ToEOL && (i == count) && True(style & 4) && !UnderTxbCnt)
                  e.NextX += LwrCharWidth(ch, true, 'W');

                // In a rotated frame the clip is not cut to rcycmax.
                rect.right = (e.NextX <= rcycmax) || frame ? e.NextX : rcycmax;

                // Style bit 4 with a non-white text background sets bit 8388608, which makes
                // TerTextOut drop clipping for this run.
                if (True(e.TerFont[(int)ch].style & 4) && (!IsSameColor(e.TerFont[(int)ch].TextBkColor, tc.CLR_WHITE)))
                  e.TerOpFlags2 |= 8388608;

                n = RowUnits + BaseHeight - e.TerFont[(int)ch].BaseHeight + e.TerFont[(int)ch].BaseHeightAdj;

                // A picture run gets ScrYOffset added here, while TerTextOut adds ScrYOffset
                // itself; both get arrays taken from offset len1.
                if (True(style & 128)) TerPictOut(gr, lenstart, n + e.ScrYOffset, rect, (int) ch, i - len1, line);
                else TerTextOut(gr, lenstart, n, rect, CopyArray(ptr, len1), i - len1, CopyArray(cf, len1), BaseHeight);

                e.TerOpFlags2 = flags;

                // Cleared so the next run does not inherit box sides.
                e.CharBoxLeft = e.CharBoxRight = false;

                // After a flags-bit-1 run, a following space in a format without that bit is
                // skipped by width, as at the start.
                if (UnderTxbCnt)
                  {
                  if (i < count && ptr[i] == ' ' && False(e.TerFont[cfmt[i]].flags & 1))
                    {
                    e.NextX += LwrCharWidth(cfmt[i], true, ' ');
                    i++;
                    }
                  }
                }

              // The frame space goes after the run when the frame position falls at the run's end.
              if (FrameCharPos == col + i) WriteFrameSpace(gr, line, rect.top, linedot);

              if (i == count) break;

              // The next run starts at i, and its format becomes the current one.
              len1 = i;

              cfmtprev_id = ch;
              if (len1 < count) ch = cfmt[i];
              style = e.TerFont[(int)ch].style;

              UnderTxbCnt = True(e.TerFont[(int)ch].flags & 1);
              precbox = True(e.TerFont[(int)cfmtprev_id].flags & 1);

              // Reaching col1 moves to the next screen segment and its direction.
              if (e.ScrRtl && (e.pScrSeg != null) && !((i + col) < col1))
                {
                e.CurScrSeg++;
                col1 = e.pScrSeg[e.CurScrSeg].col + e.pScrSeg[e.CurScrSeg].count;
                ScrStepRtl = e.pScrSeg[e.CurScrSeg].rtl;
                }
              }

            i++;
            }
          }
        }

      // Finally, fill the remaining part of the line.
      if (ToEOL && (e.NextX <= rcycmax) && (e.ScrFrameAngle == 0) && ((e.text[line].fid == 0) || (e.text[line].cid > 0)))
        {
        // The rest of the line, from NextX to rcycmax, is filled when ToEOL is set, the limit is
        // not passed, the frame is not rotated and the line has fid 0 or cid above 0. vdoublespace
        // needs RTL segments with one left.
        bool vdoublespace = e.ScrRtl && (e.pScrSeg != null) && (e.CurScrSeg < (e.TotalScrSeg)) && (line >= 0);
        bool vtemprtl = false;
        // For such a line with flags2 bit 256, the segment is marked RTL and ScrSegNonText is set
        // just for the fill, then restored.
        vdoublespace = vdoublespace && True(e.text[line].flags2 & 256);

        // An overhang left by the last run is kept clear by starting the fill one 'W' width later.
        if (e.OverhangFont >= 0)
          e.NextX += LwrCharWidth(e.OverhangFont, true, 'W');

        SetFont(gr, 0, area);
        rect.left = e.NextX;
        rect.right = rcycmax;

        // When the fill reaches the window's edge, its right side is widened by one so the edge
        // column is covered.
        if (rect.right == e.TerWinOrgX + e.TerWinWidth)
          rect.right++;

        if (vdoublespace)
          {
          vtemprtl = e.pScrSeg[e.CurScrSeg].rtl;
          e.pScrSeg[e.CurScrSeg].rtl = true;
          e.ScrSegNonText = true;
          }

        // The fill is written only without screen segments, on a non-empty rect, and when the
        // background differs from the page or a border, background picture or frame needs it.
        if (rect.right > rect.left && False(e.pScrSeg) &&
           (e.CurBackColor != PageColor() || True(e.TextBorder) || e.BkPictId > 0 || e.CurFrame > 0))
          {
          WriteSpaceRect(gr, rect);
          }

        if (vdoublespace)
          {
          e.pScrSeg[e.CurScrSeg].rtl = vtemprtl;
          e.ScrSegNonText = false;
          }

        // NextX jumps to the limit, so a later call on this line returns early at the limit check.
        e.NextX = rcycmax;
        }

      return(true);
      }

    /// <summary> Set device context font and determine text extents.
    /// Draw the text taking into account coloring, underlines, etc.
    /// </summary>
    internal bool TerTextOut(Graphics gr, int x, int y, RECT rect, char[] ptr, int count, ushort[] pWidth, int BaseHeight)
      {
      int style, TempStyle, i, xx, OldOverhangFont, SaveRight;
      int ExtOption = 0, ClipOption = ETO_CLIPPED;
      Pen pen;
      RECT rcalt, RectTemp;
      bool insformat = false;
      bool dobot;
      Color ColorB, ColorA;
      // actualCount keeps the length before trailing marks are cut; underline and box lengths use
      // it with CutCount.
      int actualCount = count;    // the real length of the string
      int CutCount = 0;
      int yCord;

      // rcalt keeps the rect before the overhang and break adjustments below, for lines, borders
      // and comment brackets.
      rcalt = rect;

      // A zero count gets an empty array; ptr[0] is read only when count is 1.
      if (count == 0)
        ptr = new char[0];

      // Background is painted unless transparent. Clipping is dropped with TerFlags2 bit 32 for
      // transparent, rotated or RTL drawing, or when DisplayText set TerOpFlags2 bit 8388608.
      if (!e.transparent)      // Write background?
        ExtOption = ETO_OPAQUE;
      if (True(e.TerFlags2 & 32) && (e.transparent || (e.ScrFrameAngle > 0) || e.ScrRtl)) ClipOption = 0;
      if (True(e.TerOpFlags2 & 8388608)) ClipOption = 0;

      // dobot selects a wiggly line in the first line pass, drawn red when the font's WlineColor
      // is automatic and red differs from the background.
      dobot =
        ((True(e.TerFlags4 & 256) || (True(e.TerOpFlags & 268435456))) &&
         (True(e.TerFont[e.CurFmtId].flags & 1024)));

      // yCord is the top used for boxes and comment brackets; the spacing branches reset it.
      yCord = y + e.ScrYOffset;

      // A single page, section, column or row break char, or a header/footer char, becomes a
      // marker line; the rect and NextX reach to 10 units short of the frame's right edge in page
      // mode, else one window width.
      if (count == 1 && ((ptr[0] == '\u000C') || (ptr[0] == '\u0014') || (ptr[0] == '\u0016') ||
                             (ptr[0] == '\u0012') || IsHdrFtrChar(ptr[0])))
        {
        if (e.TerArg.PageMode)
          rect.right = e.NextX = e.frame[e.CurFrame].x + e.frame[e.CurFrame].width - 10;
        else
          rect.right = e.NextX = rect.left + e.TerWinWidth;

        insformat = true;
        }

      // A run ending left of the window draws nothing, except for rotated or RTL drawing.
      if ((rect.right < e.TerWinOrgX) && e.ScrFrameAngle == 0 && !e.ScrRtl)
        return(true);

      style = e.TerFont[e.CurFmtId].style;
      TempStyle = e.TerFont[e.CurFmtId].TempStyle;

      // A flags-bit-1 format widens the clip by a 'W' width so the slanted tail is not cut.
      if (True(e.TerFont[e.CurFmtId].flags & 1) && (!e.ScrRtl))
        {
        rect.right = rect.right + LwrCharWidth(e.CurFmtId, true, 'W');
        }

      if ((!HiddenText(e.CurFmtId)) || (count == 0))
        {
        // A flags-bit-1 run records its format as the overhang. The next such run starts right of
        // the previous overhang, capped at its right edge; with no previous overhang, a space-wide
        // background strip is painted first.
        OldOverhangFont = e.OverhangFont;

        if (True(e.TerFont[e.CurFmtId].flags & 1) && (count > 0))
          e.OverhangFont = e.CurFmtId;
        else
          e.OverhangFont = - 1;

        TextSegmentExists(x, y, rect);

        // Background painting is turned off when TerOpFlags bit 32 is set and a background picture
        // exists.
        if (True(e.TerOpFlags & 32) && True(e.BkPictId))
          ExtOption = 0;

        if (True(e.TerFont[e.CurFmtId].flags & 1) && (!e.ScrRtl))
          {
          if (OldOverhangFont >= 0)
            {
            rect.left += LwrCharWidth(OldOverhangFont, true, 'W');
            if (rect.left > rect.right) rect.left = rect.right;
            }
          else
            {
            SaveRight = rect.right;
            rect.right = rect.left + LwrCharWidth(e.CurFmtId, true, ' ');
            OurExtTextOut(gr, x, y, ETO_OPAQUE, rect, null, 0, null);
            rect.right = SaveRight;
            }
          }
        }

      if (insformat)
        {
        // The marker's background is painted, then y becomes the rect's vertical middle for the
        // label line of width xx.
        OurExtTextOut(gr, x, y, ExtOption, rect, null, 0, null);
        y = rect.top + ((rect.bottom - rect.top) / 2);

        xx = rect.right - rect.left;

        if (!e.TerArg.ReadOnly || True(e.TerFlags & 33554432))
          {
          // Since && binds tighter than ||, this reads: not page mode, or marks shown, or (page
          // break shown or TerFlags5 bit 262144) together with a form feed.
          if ((!e.TerArg.PageMode || e.ShowParaMark) || (e.ShowPageBreak || True(e.TerFlags5 & 262144)) && (ptr[0] == '\u000C'))
            {
            if ((ptr[0] == '\u000C') && False(e.TerFlags2 & 8192))
              {
              WriteBreakLine(gr, ZenlaNia.Controls.Properties.WordProcessorResources.MSG_PAGE_BREAK, rect.left, y, xx, Pens.Black);
              e.PageBreakShowing = true;
              }

            // Column and row break lines are 360 twips shorter than the rect.
            if (ptr[0] == '\u0016')
              WriteBreakLine(gr, ZenlaNia.Controls.Properties.WordProcessorResources.MSG_COL_BREAK, rect.left, y, xx - TwipsToScrX(360), Pens.Black);

            if (ptr[0] == '\u0014')
              WriteBreakLine(gr, ZenlaNia.Controls.Properties.WordProcessorResources.MSG_SECT_BREAK, rect.left, y, xx, Pens.Black);
            }
          }

        // Header and footer markers are drawn even when read-only, with a null pen.
        if (ptr[0] == '\u0011')
          WriteBreakLine(gr, ZenlaNia.Controls.Properties.WordProcessorResources.MSG_PAGE_HDR, rect.left, y, xx, null);

        if (ptr[0] == '\u0010')
          WriteBreakLine(gr, ZenlaNia.Controls.Properties.WordProcessorResources.MSG_PAGE_FTR, rect.left, y, xx, null);

        if (ptr[0] == '\u0007')
          WriteBreakLine(gr, ZenlaNia.Controls.Properties.WordProcessorResources.MSG_PAGE_LHDR, rect.left, y, xx, null);

        if (ptr[0] == '\u0008')
          WriteBreakLine(gr, ZenlaNia.Controls.Properties.WordProcessorResources.MSG_PAGE_LFTR, rect.left, y, xx, null);

        if (ptr[0] == '\u0002')
          WriteBreakLine(gr, ZenlaNia.Controls.Properties.WordProcessorResources.MSG_PAGE_RHDR, rect.left, y, xx, null);

        if (ptr[0] == '\u0003')
          WriteBreakLine(gr, ZenlaNia.Controls.Properties.WordProcessorResources.MSG_PAGE_RFTR, rect.left, y, xx, null);

        if (ptr[0] == '\u0019')
          WriteBreakLine(gr, ZenlaNia.Controls.Properties.WordProcessorResources.MSG_FIRST_HDR, rect.left, y, xx, null);

        if (ptr[0] == '\u001A')
          WriteBreakLine(gr, ZenlaNia.Controls.Properties.WordProcessorResources.MSG_FIRST_FTR, rect.left, y, xx, null);

        if ((ptr[0] == '\u0012') && (!e.TerArg.PageMode))
          WriteBreakLine(gr, ZenlaNia.Controls.Properties.WordProcessorResources.MSG_ROW_BREAK, rect.left, y, xx - TwipsToScrX(360), Pens.Black);

        if (True(e.TextBorder & PARA_BOX))
          DrawParaBorder(gr, rect, true);
        }
      else
        {
        if ((count == 0) || (!HiddenText(e.CurFmtId)))
          {
          char[] vscancut;
          int[] ptraryret;
          char oldch = '\0';

          vscancut = CopyArray(ptr, 0);

          if (e.TerArg.WordWrap && (!e.ShowParaMark))
            while (count > 0 && ((vscancut[count - 1] == e.ParaChar) || (vscancut[count - 1] == e.CellChar) ||
                   (vscancut[count - 1] == '\u000F') || (vscancut[count - 1] == '\u0014')))
              {
              count--;
              CutCount++;
              }

          if (count == 0)
            e.CharBoxLeft = e.CharBoxRight = false;

          if (True(e.TerFont[e.CurFmtId].style & 196608))   // uppercase this segment
            for (i = 0; i < count; i++)
              if (char.IsLower(vscancut[i]))
                vscancut[i] = char.ToUpper(vscancut[i]);

          // The widths for the drawn chars come from GetTextCharWidth. The box-side adjustments
          // take back the ExtraSpaceScrX that DisplayText added to the start.
          ptraryret = GetTextCharWidth(e.CurFmtId, vscancut, count, pWidth);

          if (e.CharBoxLeft) ptraryret[0] -= e.ExtraSpaceScrX;
          if (e.CharBoxRight && count > 0) ptraryret[count - 1] -= e.ExtraSpaceScrX;

          // When marks are shown, the last char is swapped for a visible symbol just for drawing
          // and put back after the text is drawn.
          if (e.ShowParaMark && (count > 0))
            if ((vscancut[count - 1] == e.ParaChar) || (vscancut[count - 1] == e.CellChar) || (vscancut[count - 1] == '\u000F'))
              {
              oldch = vscancut[count - 1];
              if (vscancut[count - 1] == e.ParaChar) vscancut[count - 1] = (True(e.TerFlags2 & 4194304) ? '\u00BF' : '\u00B6');
              if (vscancut[count - 1] == '\u000F') vscancut[count - 1] = (True(e.TerFlags2 & 8388608) ? '\u00AF' : '\u00AB');
              if (vscancut[count - 1] == e.CellChar) vscancut[count - 1] = '\u00A4';   // show cell marks
              }

          // With paragraph spacing, text is clipped to the rect less space before and after.
          // Without a background picture, the strips above and below are then repainted in the
          // background using the paragraph box spacing or ParaSpcBef/ParaSpcAft.
          if ((e.SpaceBef > 0) || (e.SpaceAft > 0))
            {
            RectTemp = rect;
            RectTemp.top += e.SpaceBef;
            RectTemp.bottom -= e.SpaceAft;
            OurExtTextOut(gr, x, y + e.ScrYOffset, ExtOption | ClipOption, RectTemp, vscancut, count, ptraryret);

            // Since background has already been written we must just
            // paint over the line corresponding to the spacing using
            // appropriate background.

            if (e.BkPictId == 0)
              {
              int OldColorMode = GetBkMode(gr);
              ColorB = e.CurForeColor;
              ColorA = e.CurBackColor;

              RectTemp = rect;

              if (e.ParaBoxSpaceTop > 0)
                RectTemp.top = rect.top + e.SpaceBef - TwipsToScrY(e.ParaBoxSpaceTop);
              else
                RectTemp.top = rect.top + e.ParaSpcBef;

              RectTemp.bottom = rect.top + e.SpaceBef;
              // Boxes and brackets start at the text top below the space before.
              yCord = RectTemp.bottom;

              SetColor(gr, 'T', 0);
              SetBkMode(gr, 2);
              OurExtTextOut(gr, x, y + e.ScrYOffset, ExtOption | ClipOption, RectTemp, null, 0, null);
              RectTemp = rect;
              RectTemp.top = rect.bottom - e.SpaceAft;

              if (e.ParaBoxSpaceBot > 0)
                RectTemp.bottom = rect.bottom - e.SpaceAft + TwipsToScrY(e.ParaBoxSpaceBot);
              else
                RectTemp.bottom = rect.bottom - e.ParaSpcAft;

              SetColor(gr, 'T', 0);
              SetBkMode(gr, 2);
              OurExtTextOut(gr, x, y + e.ScrYOffset, ExtOption | ClipOption, RectTemp, null, 0, null);

              // Colors changed by SetColor are put back, and the background mode restored, so the
              // next run sees the same state.
              if (ColorB != e.CurForeColor)
                {
                SetTextColor(gr, ColorB);
                e.CurForeColor = ColorB;
                }

              if (ColorA != e.CurBackColor)
                {
                SetBkColor(gr, ColorA);
                e.CurBackColor = ColorA;
                }

              SetBkMode(gr, OldColorMode);
              }
            }
          else
            {
            RectTemp = rect;
            OurExtTextOut(gr, x, y + e.ScrYOffset, ExtOption | ClipOption, RectTemp, vscancut, count, ptraryret);
            yCord = RectTemp.top;
            }

          if (oldch != '\0') vscancut[count - 1] = oldch;

          // TextBorder bit 1 draws a line at the text top and bit 2 one at the bottom.
          if (True(e.TextBorder & 1))
            DrawShadowLine(gr, rect.left, y + 1 + e.SpaceBef, rect.right, y + 1 + e.SpaceBef, e.PagePen, null);

          if (True(e.TextBorder & 2))
            DrawShadowLine(gr, rect.left, rect.bottom - 1 - e.SpaceAft, rect.right, rect.bottom - 1 - e.SpaceAft, e.PagePen, null);

          // Style bit 64, or bit 2048 unless TerOpFlags bit 1024, adds a dotted line two units
          // under the baseline.
          if ((count > 0) && (True(style & 64) || (True(style & 2048) && False(e.TerOpFlags & 1024))))
            {
            if ((pen = new Pen(GetTextColor(gr))) != null)         // create pen to draw line with
              {
              int xtext;

              // The baseline is y plus the font's BaseHeight when no line BaseHeight is given,
              // else the line baseline; e.g. top 50, SpaceBef 4 and BaseHeight 12 give 66 plus
              // ScrYOffset.
              if (BaseHeight == 0)
                xtext = y + e.TerFont[e.CurFmtId].BaseHeight + e.ScrYOffset;
              else
                xtext = BaseHeight + rcalt.top + e.SpaceBef + e.ScrYOffset;

              pen.DashStyle = DashStyle.Dot;
              DrawShadowLine(gr, rcalt.left, xtext + 2, rcalt.right, xtext + 2, pen, null);

              pen.Dispose();
              }
            }

          // Revision styles of the reviewers are merged into style unless changes are hidden.
          if (!e.HideChanges)
            {
            if (True(e.TerFont[e.CurFmtId].InsRev))
              style |= e.reviewer[e.TerFont[e.CurFmtId].InsRev].InsStyle;

            if (True(e.TerFont[e.CurFmtId].DelRev))
              style |= e.reviewer[e.TerFont[e.CurFmtId].DelRev].DelStyle;

            if (True(e.TerFont[e.CurFmtId].FmtRev))
              style |= e.reviewer[e.TerFont[e.CurFmtId].FmtRev].FmtStyle;
            }

          if ((True(style & 1573121) && False(style & 48)) ||
              (True(TempStyle & 1)) || dobot)
            {
            if (count > 0)
              {
              DashStyle LocalDotStyle = DashStyle.Solid;

              // Pass 0 draws the style-257 lines or the wiggly line, pass 1 the style-524288 pair
              // above the baseline, and pass 2 the style-1048576 dotted line. Passes 1 and 2 get
              // width TwipsSize/240, e.g. 480 twips gives 2.
              for (int LineType = 0; LineType < 3; LineType++)
                {
                Color LineColor;
                int LineStyle;
                int LineWidth = 0;

                if (LineType == 0)
                  {
                  LineStyle = style & 257;

                  LocalDotStyle = (True(TempStyle & 1) && True(LineStyle & 257)) ? DashStyle.Dot : DashStyle.Solid;

                  LineColor = GetTextColor(gr);
                  if (e.TerFont[e.CurFmtId].UlineColor != tc.CLR_AUTO)
                    LineColor = e.TerFont[e.CurFmtId].UlineColor;

                  if (dobot)
                    {
                    Color cclr = (IsSameColor(e.TerFont[e.CurFmtId].WlineColor, tc.CLR_AUTO) ? Color.Red : e.TerFont[e.CurFmtId].WlineColor);

                    if (!IsSameColor(e.CurBackColor, cclr))
                      LineColor = cclr;
                    }

                  if (False(LineStyle) && False(TempStyle & 1) && !dobot)
                    continue;
                  }
                else
                  {
                  if (LineType == 1)
                    {
                    LineStyle = style & 524288;

                    if (False(LineStyle)) continue;

                    LocalDotStyle = DashStyle.Solid;
                    LineColor = GetTextColor(gr);
                    LineWidth = e.TerFont[e.CurFmtId].TwipsSize / 240;
                    }
                  else
                    {
                    LineStyle = style & 1048576;
                    if (False(LineStyle)) continue;
                    LocalDotStyle = DashStyle.Solid;

                    if (True(e.TerFont[e.CurFmtId].FmtRev))
                      {
                      int fmt = e.TerFont[e.CurFmtId].FmtRev;
                      LineColor = e.reviewer[fmt].FmtColor;
                      }
                    else
                      LineColor = GetTextColor(gr);

                    LineWidth = e.TerFont[e.CurFmtId].TwipsSize / 240;
                    }
                  }

                if ((pen = new Pen(LineColor, LineWidth)) != null)            // create pen to draw line with
                  {
                  int joinoffset = (True(LineStyle & 1) || dobot) ? 1 : 0;
                  int linelen = 0;
                  int xtext;

                  pen.DashStyle = LocalDotStyle;

                  // Line length sums widths over the drawn characters (actualCount - CutCount), or
                  // the whole rect for an empty run.
                  if (actualCount == 0)
                    linelen = rcalt.right - rcalt.left;
                  else
                    for (i = 0; i < actualCount - CutCount; i++)
                      linelen += (pWidth != null) ? pWidth[i] : LwrCharWidth(e.CurFmtId, true, vscancut[i]);

                  if (BaseHeight == 0)
                    xtext = y + e.TerFont[e.CurFmtId].BaseHeight + e.ScrYOffset;
                  else
                    xtext = BaseHeight + rcalt.top + e.SpaceBef + e.ScrYOffset;

                  if (dobot && (LineType == 0))
                    DrawWigglyLine(gr, rcalt.left, xtext + 1, rcalt.left + linelen, xtext + 1, LineColor);
                  else if (True(LineStyle & 256))
                    {
                    DrawShadowLine(gr, rcalt.left, xtext, rcalt.left + linelen, xtext, pen, null);
                    DrawShadowLine(gr, rcalt.left, xtext + 2, rcalt.left + linelen, xtext + 2, pen, null);
                    }
                  else if (True(LineStyle & 524288))
                    {
                    // With BaseHeight 12 the first line is 12/2*2/3 = 4 above the baseline, and
                    // the second is a further 2 + TwipsSize/240 above it.
                    int yOffset = e.TerFont[e.CurFmtId].BaseHeight / 2 * 2 / 3;
                    if (yOffset < 1) yOffset = 1;
                    xtext -= yOffset;
                    yOffset = 2 + e.TerFont[e.CurFmtId].TwipsSize / 240;
                    DrawShadowLine(gr, rcalt.left, xtext, rcalt.left + linelen, xtext, pen, null);
                    DrawShadowLine(gr, rcalt.left, xtext - yOffset, rcalt.left + linelen, xtext - yOffset, pen, null);
                    }
                  else if (True(LineStyle & 1048576))
                    {
                    if (True(e.TerFont[e.CurFmtId].FmtRev)) joinoffset = 2;
                    DrawDottedLine(gr, rcalt.left, xtext + joinoffset, rcalt.left + linelen, xtext + joinoffset, LineColor);
                    }
                  else if (True(LineStyle & 1))
                    DrawShadowLine(gr, rcalt.left, xtext + 1, rcalt.left + linelen, xtext + 1, pen, null);

                  pen.Dispose();
                  }
                }
              }
            }

          if (True(e.TextBorder & PARA_BOX))
            DrawParaBorder(gr, rcalt, true);

          // Style bit 8192 draws a box. Top and bottom are always drawn, with the bottom kept 2
          // above the rect bottom; a side is drawn only on a flagged end, inset by one.
          if (True(e.TerFont[e.CurFmtId].style & 8192) && (count > 0))
            if ((pen = new Pen(GetTextColor(gr))) != null)         // using text color vice CurForeColor
              {
              int boxLeft = rcalt.left;
              int boxRight;
              int boxWidth = 0;
              int boxTop = yCord;
              int boxBottom = boxTop + e.DispTextHt - 2;

              if (actualCount == 0)
                boxWidth = rcalt.right - rcalt.left;
              else
                for (i = 0; i < count; i++)
                  boxWidth += (pWidth != null) ? pWidth[i] : LwrCharWidth(e.CurFmtId, true, vscancut[i]);

              boxRight = boxLeft + boxWidth;

              if (e.CharBoxLeft) boxLeft++;
              if (e.CharBoxRight) boxRight--;

              if (boxBottom > rect.bottom - 2)
                boxBottom = rect.bottom - 2;

              DrawShadowLine(gr, boxLeft, boxTop, boxRight, boxTop, pen, null);
              DrawShadowLine(gr, boxLeft, boxBottom, boxRight + 1, boxBottom, pen, null);

              if (e.CharBoxLeft)
                DrawShadowLine(gr, boxLeft, boxTop, boxLeft, boxBottom, pen, null);
              if (e.CharBoxRight)
                DrawShadowLine(gr, boxRight, boxTop, boxRight, boxBottom, pen, null);

              pen.Dispose();
              }

          if (e.CommentBegin && False(e.TerFlags9 & 32))
            {
            // The begin bracket is a small three-segment shape on the run's left, 3 units deep;
            // the flag is cleared so it is drawn once.
            if ((pen = new Pen(e.CommentBorderColor)) != null)
              {
              int offset = 3;
              int beginLeft = rcalt.left;
              int beginTop = yCord;
              int beginBottom = beginTop + e.DispTextHt - 2;

              DrawShadowLine(gr, beginLeft + offset, beginTop, beginLeft, beginTop + offset, pen, null);

              DrawShadowLine(gr, beginLeft, beginTop + offset, beginLeft, beginBottom - offset, pen, null);

              DrawShadowLine(gr, beginLeft, beginBottom - offset, beginLeft + offset, beginBottom, pen, null);
              pen.Dispose();
              }

            e.CommentBegin = false;
            }

          if (e.CommentEnd && False(e.TerFlags9 & 32))       // TFLAG9_DISABLE_ANNOTATION_INDICATORS
            {
            // The end bracket mirrors it at the right edge less one; CommentsFound is then set.
            if ((pen = new Pen(e.CommentBorderColor)) != null)
              {
              int offset = 3;
              int endLeft = rcalt.right - 1;
              int endTop = yCord;
              int endBottom = endTop + e.DispTextHt - 2;

              DrawShadowLine(gr, endLeft - offset, endTop, endLeft, endTop + offset, pen, null);

              DrawShadowLine(gr, endLeft, endTop + offset, endLeft, endBottom - offset, pen, null);

              DrawShadowLine(gr, endLeft, endBottom - offset, endLeft - offset, endBottom, pen, null);
              pen.Dispose();
              }

            e.CommentEnd = false;
            e.CommentsFound = true;
            }
          }
        }

      return (true);
      }

    #endregion
    }
  }
