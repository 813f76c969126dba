/*
 * Draws the editor's status bar and keeps its numbers current. DisplayStatus paints the whole bar:
 * the background, a shadow line, an insert/overtype box, and a second box with labelled page or
 * row, line and column numbers. It stores each number's x offset in e.StatusRowPos,
 * e.StatusLinePos and e.StatusColPos. DisplayStatusInfo later repaints only the numbers at those
 * stored offsets, so DisplayStatus must have laid the bar out first. When the status bar is
 * hidden, both methods send TER_UPDATE_STATUSBAR to the parent instead. GetStatusLineNo and
 * GetStatusLineNoAdj compute the line number both methods display.
 */
#region Using...
using System;
using System.Drawing;
using ZenlaNia.Controls;
using ZenlaNia.Controls.Properties;
#endregion

namespace ZenlaNia.Controls.WordProcessor
{
  internal partial class CDraw : COp
  {
    /// <summary>
    /// Returns true right away in print preview, returns the parent's answer when the bar is
    /// hidden, and otherwise returns true after drawing.
    /// </summary>
    internal bool DisplayStatus()
    {
      string Item;
      int X;
      int StatusTop;
      int PX,RPX;
      int StatusBottom;
      int ROwX;
      int LiX;
      int ColX;
      int CW;
      int CBeginX;
      Color FCol, BCol;
      Pen StatusPenLight , StatusPenDark;
      COp.RECT StatusRect=new COp.RECT();
      // The caller's printing flag chooses the "printing page" layout below, even though
      // e.InPrinting is cleared while drawing and put back at the end.
      bool Saved_InPrinting=e.InPrinting;
      
      if( e.InPrintPreview ) return true;
      
      if( !e.TerArg.ShowStatus )
        return True(e.SendMessageToParent(TER_UPDATE_STATUSBAR , (int)e.hTerWnd , 0 , false));
      
      e.InPrinting=false;
      TerResetClipRgn();

      if( e.FontsReleased )
        RecreateFonts(e.TerGr);

      // Both pens take their width from e.StatusLineWidth and are disposed before returning.
      StatusPenLight = new Pen(ToColor(0x7F7F7F),e.StatusLineWidth);
      StatusPenDark = new Pen(ToColor(0xEFEFEF),e.StatusLineWidth);

      e.TerCurFont=e.StatusFont;

      // The previous colours returned here are restored before the method returns.
      FCol=SetTextColor(e.TerGr,e.StatusColor);
      BCol=SetBkColor(e.TerGr,e.StatusBkColor);

      // ROwX later becomes the top of both boxes, and LiX becomes their left edge; both start at
      // the bar's top.
      ROwX=LiX=StatusTop=LineToUnits(-1);

      // PX and RPX span the whole control in window coordinates. Example: TerWinOrgX 0,
      // TerWinRect.left 20, TerRect.left 0 gives PX -20 and RPX -20 plus the control width.
      PX=e.TerWinOrgX - (e.TerWinRect.left - e.TerRect.left);
      RPX=PX+e.TerRect.right-e.TerRect.left;
      StatusRect.left=PX;
      StatusRect.right=RPX;
      StatusRect.top=StatusTop;
      // The bar is the font height plus three line widths of padding above and below; font 14 and
      // width 1 give 20 units.
      StatusRect.bottom=StatusRect.top+e.StatusFontHeight+6*e.StatusLineWidth;
      
      ExtTextOut(e.TerGr,0,0,2,StatusRect,null,0,null);
      
      // The shadow line runs along the bar's last row; text then starts three line widths below
      // the bar's top.
      StatusBottom=StatusTop+e.StatusFontHeight+6*e.StatusLineWidth-1;
      DrawShadowLine(e.TerGr,PX,StatusBottom,RPX,StatusBottom,StatusPenDark,null);
      StatusTop+=3*e.StatusLineWidth;

      if( e.InsertMode ) Item=WordProcessorResources.MSG_SB_INS;
      else Item=WordProcessorResources.MSG_SB_OT;
      X=e.TerWinOrgX+2;
      OurSetFont(e.TerGr , e.hStatusFont);
      TextOut(e.TerGr,X+e.StatusLineWidth,StatusTop , Item , 3);

      // The box is sized for the wider of the two mode strings, so it keeps its size when the mode
      // toggles.
      PX=TerTextExtentX(e.TerGr , WordProcessorResources.MSG_SB_INS , WordProcessorResources.MSG_SB_INS.Length);
      RPX=TerTextExtentX(e.TerGr , WordProcessorResources.MSG_SB_OT , WordProcessorResources.MSG_SB_OT.Length);
      if( RPX > PX ) PX=RPX;

      // Box top is two line widths below the bar top; box bottom is one line width below the font
      // height.
      ROwX=ROwX+2*e.StatusLineWidth;
      StatusBottom=ROwX+e.StatusFontHeight+e.StatusLineWidth;
      LiX=X;
      CBeginX=X+PX+2*e.StatusLineWidth;
      DrawShadowBox(e.TerGr,LiX,ROwX,CBeginX,StatusBottom,StatusPenLight,StatusPenDark);

      // The zeros reserve the widest possible digits (five for page and line, four for column), so
      // CW measures the largest text the field can hold.
      if( Saved_InPrinting ) Item=WordProcessorResources.MSG_SB_PRINTING_PAGE+"00000";
      else if( e.TerArg.FittedView ) Item=WordProcessorResources.MSG_SB_LINE+"00000 "+WordProcessorResources.MSG_SB_COL+"0000";
      else Item=WordProcessorResources.MSG_SB_ROW+"0000 "+WordProcessorResources.MSG_SB_LINE+"00000 "+WordProcessorResources.MSG_SB_COL+"0000";

      CW=TerTextExtentX(e.TerGr,Item,Item.Length);

      // The field is centred in the text window but kept at least 10 units right of the mode box.
      // Example: width 600 and CW 200 give 200, unless CBeginX+10 is 250, which wins.
      X=Math.Max((e.TerWinRect.right-e.TerWinRect.left - CW)/2,CBeginX+10);
      X+=e.TerWinOrgX;
      LiX=X-4;

      if( Saved_InPrinting )
      {
        Item=WordProcessorResources.MSG_SB_PRINTING_PAGE;
        TextOut(e.TerGr,X,StatusTop,Item,Item.Length);
        X+=TerTextExtentX(e.TerGr,Item,Item.Length);

        // The offset is stored relative to the origin for DisplayStatusInfo. A negative page shows
        // as blank, and values are padded to five characters so a redraw covers older digits.
        e.StatusRowPos=X-e.TerWinOrgX;
        e.TempString=(e.PrtCurPage + 1).ToString();
        if( e.PrtCurPage < 0 ) e.TempString="";
        CW=e.TempString.Length;
        for(;CW < 5;CW++ ) e.TempString+=" ";
        TextOut(e.TerGr , X , StatusTop , e.TempString , e.TempString.Length);
        // The cursor advances by a fixed "00000 " width, whatever the digit count, so later fields
        // keep their stored positions.
        X+=TerTextExtentX(e.TerGr,"00000 ",6);
      }
      else
      {
        if( !e.TerArg.FittedView )
        {
          if( e.TerArg.WordWrap && e.TerArg.PrintView )
            Item=WordProcessorResources.MSG_SB_PAGE;
          else
            Item=WordProcessorResources.MSG_SB_ROW;
          TextOut(e.TerGr , X , StatusTop , Item , Item.Length);
          X+=TerTextExtentX(e.TerGr , Item , Item.Length);

          e.StatusRowPos=X-e.TerWinOrgX;
          if( e.TerArg.WordWrap && e.TerArg.PrintView )
          {
            // With TerFlags2 bit 128 the field shows the page's DispNbr; otherwise it shows the
            // page index plus one.
            if(  True(e.TerFlags2 & 128) )
              e.TempString=e.PageInfo[e.CurPage].DispNbr.ToString(); /* display page number */
            else
              e.TempString=(e.CurPage+1).ToString();
          }
          else
            e.TempString=(e.CurRow +1).ToString();
          CW=e.TempString.Length;
          for(;CW < 5;CW++ ) e.TempString+=" ";
          TextOut(e.TerGr , X , StatusTop , e.TempString , e.TempString.Length);
          X+=TerTextExtentX(e.TerGr,"00000 ",6);
        }

        Item=WordProcessorResources.MSG_SB_LINE;
        TextOut(e.TerGr,X,StatusTop,Item,Item.Length);
        X+=TerTextExtentX(e.TerGr,Item,Item.Length);

        e.StatusLinePos=X-e.TerWinOrgX;
        e.TempString=GetStatusLineNo().ToString();
        CW=e.TempString.Length;
        for(;CW < 5;CW++ ) e.TempString+=" ";
        TextOut(e.TerGr , X , StatusTop , e.TempString , e.TempString.Length);
        X+=TerTextExtentX(e.TerGr , "00000 " , 6);

        Item=WordProcessorResources.MSG_SB_COL;
        TextOut(e.TerGr,X,StatusTop,Item,Item.Length);
        X+=TerTextExtentX(e.TerGr,Item,Item.Length);

        e.StatusColPos=X-e.TerWinOrgX;
        e.TempString=(e.CurCol+1).ToString();
        CW=e.TempString.Length;
        for(;CW < 4;CW++ ) e.TempString+=" ";
        TextOut(e.TerGr , X , StatusTop , e.TempString , e.TempString.Length);
      }

      // The second box ends five zero-widths plus one past X, leaving room for the last value.
      CBeginX=X+TerTextExtentX(e.TerGr,"00000" , 5) + 1;
      DrawShadowBox(e.TerGr,LiX,ROwX,CBeginX,StatusBottom,StatusPenLight,StatusPenDark);

      SetTextColor(e.TerGr,FCol);
      SetBkColor(e.TerGr,BCol);
      TerResetClipRgn();

      e.InPrinting=Saved_InPrinting;
      StatusPenLight.Dispose();
      StatusPenDark.Dispose();
      return true;
    }
  
    /// <summary>
    /// Repaints only the numeric fields at the offsets saved by DisplayStatus. It draws nothing
    /// while OpDCIsOpen reports the graphics context busy.
    /// </summary>
    internal bool DisplayStatusInfo()
    {
      int OldBkM;
      int Top;
      int i;
      System.Drawing.Region Reg;
      Color FCol, BCol;
      int[] CharWidth=new Int32[5];
      COp.SIZE Size;
      COp.RECT StatusRect=new COp.RECT();
      bool Saved_InPrinting=e.InPrinting;
      
      if( !e.TerArg.ShowStatus )
        return True(e.SendMessageToParent(TER_UPDATE_STATUSBAR , (int)e.hTerWnd , 0 , false));
      
      if( OpDCIsOpen(e.TerGr) ) /* cannot draw now */
        return true;
      e.InPrinting=false;

      // Drawing is clipped to the text window's width less one, from its top down to the control's
      // bottom.
      Reg=new System.Drawing.Region(new System.Drawing.Rectangle(e.TerWinRect.left , e.TerWinRect.top , e.TerWinRect.right-1 - e.TerWinRect.left , e.TerRect.bottom - e.TerWinRect.top));
      e.TerGr.Clip=Reg;

      e.TerCurFont=e.StatusFont;
      OurSetFont(e.TerGr,e.hStatusFont);

      FCol=SetTextColor(e.TerGr,e.StatusColor);
      BCol=SetBkColor(e.TerGr,e.StatusBkColor);
      OldBkM=SetBkMode(e.TerGr,2);
      e.TempString="0123456789";
      // Every digit cell gets a tenth of the width of "0123456789"; a width of 70 gives 7-unit
      // cells and a 35-unit five-character field. The fixed cells keep old and new digits aligned.
      GetTextExtentPoint(e.TerGr,e.TerCurFont,e.TempString,e.TempString.Length,out Size);
      for(i=0;i < 5;i++ ) CharWidth[i]=Size.cx/10;

      // This matches the text top in DisplayStatus: the bar top plus three line widths.
      Top=LineToUnits(-1) + 3*e.StatusLineWidth;
      StatusRect.top=Top;
      StatusRect.bottom=Top+Size.cy;
      if( Saved_InPrinting )
      {
        /* printing page */
        e.TempString=(e.PrtCurPage + 1).ToString();
        i=e.TempString.Length;
        for( ; i<5 ; i++ ) e.TempString+=" ";
        // The stored offset is re-added to the current TerWinOrgX, so a scroll since layout is
        // accounted for.
        StatusRect.left=e.TerWinOrgX + e.StatusRowPos;
        StatusRect.right=StatusRect.left+5*CharWidth[0];
        ExtTextOut(e.TerGr , e.TerWinOrgX + e.StatusRowPos , Top , 2 , StatusRect , e.TempString.ToCharArray() , 5 , CharWidth);
      }
      else
      {
        if( !e.TerArg.FittedView )
        {
          /* Page/Row */
          if( e.TerArg.WordWrap && e.TerArg.PrintView )
          {
            if( True(e.TerFlags2 & 128) )
              e.TempString=e.PageInfo[e.CurPage].DispNbr.ToString(); /* display page number */
            else
              e.TempString=(e.CurPage + 1).ToString();
          }
          else
            e.TempString=(e.CurRow + 1).ToString();
          i=e.TempString.Length;
          for(;i < 5;i++ ) e.TempString+=" ";
          StatusRect.left=e.TerWinOrgX + e.StatusRowPos;
          StatusRect.right=StatusRect.left+5*CharWidth[0];
          ExtTextOut(e.TerGr , e.TerWinOrgX + e.StatusRowPos , Top ,2 ,StatusRect , e.TempString.ToCharArray() , 5 , CharWidth);
        }

        /* Line#/Column#	 */
        e.TempString=GetStatusLineNo().ToString();
        i=e.TempString.Length;
        for(;i < 5;i++ ) e.TempString+=" ";
        StatusRect.left=e.TerWinOrgX + e.StatusLinePos;
        StatusRect.right=StatusRect.left+5*CharWidth[0];
        ExtTextOut(e.TerGr,e.TerWinOrgX + e.StatusLinePos , Top , 2, StatusRect , e.TempString.ToCharArray() , 5 , CharWidth);

        e.TempString=(e.CurCol + 1).ToString();
        i=e.TempString.Length;
        // The column field uses four cells, so only four of the five CharWidth entries are read.
        for(;i < 4;i++ ) e.TempString+=" ";
        StatusRect.left=e.TerWinOrgX + e.StatusColPos;
        StatusRect.right=StatusRect.left+4*CharWidth[0];
        ExtTextOut(e.TerGr,e.TerWinOrgX + e.StatusColPos , Top , 2 , StatusRect , e.TempString.ToCharArray() , 4 , CharWidth);
      }
      SetTextColor(e.TerGr,FCol);
      SetBkColor(e.TerGr,BCol);
      SetBkMode(e.TerGr,OldBkM);

      TerResetClipRgn();
      e.InPrinting=Saved_InPrinting;
      return true;
    }

// Gibt die Statuszeilennummer zurück. In Pagemode wird zur ersten Zeile 0 addiert sowie etwaiges für die SBNPP Property
    internal int GetStatusLineNo()
    {
      int l;
      
      if( !(e.TerArg.WordWrap && e.TerArg.PrintView) || e.TerArg.FittedView	) /* normal continuous scroll mode */
      {
        l=e.CurLine;
        if( e.TerArg.FittedView && True(e.TerFlags3 & 4) )
          l=l-(int)GetStatusLineNoAdj(0,e.CurLine);
        
        return l+1;
      }
      else
      {
        /* page mode, statusline is page line number */
        l=e.CurLine+1-e.PageInfo[e.CurPage].FirstLine;
        int l2;
        int lastp;
        bool bl;
        if( e.TerArg.PageMode ) /* don't show /p */
        {
          // lastp is the page's line count, taken from the next page's first line, or from
          // TotalLines on the last page.
          if( e.CurPage < e.TotalPages - 1 )
            lastp=e.PageInfo[e.CurPage + 1].FirstLine - e.PageInfo[e.CurPage].FirstLine;
          else
            lastp=e.TotalLines - e.PageInfo[e.CurPage].FirstLine;
          
          int hdrlines;
          int hdra_fl;
          int hdrs=hdra_fl=e.PageInfo[e.CurPage].FirstLine;

          /* count page hdr/ftr height (necessary when in p mode */
          if( True(e.PfmtId[e.text[hdra_fl].pfmt].flags & PAGE_HDR_FTR) )
          {
            l2=hdra_fl;
            // Leading header/footer lines are skipped, and lastp is lowered once for each but kept
            // above zero; hdra_fl ends on the first body line.
            for(;l2 < e.TotalLines && True(e.PfmtId[e.text[l2].pfmt].flags & PAGE_HDR_FTR) && lastp > 1 ;l2++ ) lastp--;	/* page ftr */
            hdra_fl=l2;
          }
          if( e.ViewPageHdrFtr )
          {
            tc.StrHdrFtr h;
            int hdrl=PageHdrSect(e.CurPage , out h);
            if( hdrl < 0 )
            {
              h.FirstLine=h.LastLine=-1;
            }
            // Two lines of the section are left out of the count. A one-line header whose next
            // line has length 1 counts as zero unless headers are being edited.
            hdrlines=h.LastLine - h.FirstLine + 1 - 2;
            if( hdrlines == 1 && h.FirstLine >= 0 && h.FirstLine + 1 < e.TotalLines && e.text[h.FirstLine + 1].len == 1 && !e.EditPageHdrFtr )
              hdrlines=0;
            // For flag 4096, the number counts lines from CurLine back to the nearest
            // LFLAG_HDRS_FTRS line. Flag 8192 places that count after the header lines and the
            // page's lines.
            if( True(e.PfmtId[e.text[e.CurLine].pfmt].flags & 4096) )
            {
              l=0;
              for(l2=e.CurLine;l2 >= 0 && False(e.text[l2].flags & LFLAG_HDRS_FTRS);l2-- ) l++;
            }
            else if( True(e.PfmtId[e.text[e.CurLine].pfmt].flags & 8192) )
            {
              l=hdrlines+lastp;
              for(l2=e.CurLine;l2 >= 0 && False(e.text[l2].flags & LFLAG_HDRS_FTRS);l2-- ) l++;
            }
            else
              l=(e.CurLine - hdra_fl + 1) + hdrlines;
          }
          else
          {
            l=(e.CurLine - hdra_fl + 1);
            if( True(e.TerFlags3 & 4) )
              l=l-(int)GetStatusLineNoAdj(e.PageInfo[e.CurPage].FirstLine,e.PageInfo[e.CurPage].LastLine);
          }
        }
        // Zero-height lines before CurLine on the page are not counted, and the result never drops
        // below 1.
        l2=e.PageInfo[e.CurPage].FirstLine;
        for(;l2 < e.CurLine;l2++ ) if( e.text[l2].height==0 ) l--;
        if( l < 1 ) l=1;

        l2=e.PageInfo[e.CurPage].FirstLine;
        // Header/footer lines before CurLine are subtracted, except a run that starts the page; bl
        // stays true only until that run ends.
        bl=True(e.PfmtId[e.text[l2].pfmt].flags & PAGE_HDR_FTR);
        while (l2 < e.CurLine)
        {
          if( bl && True(e.PfmtId[e.text[l2].pfmt].flags & PAGE_HDR_FTR) )
          {
          }
          else 
          {
            bl=false;
            if (True(e.PfmtId[e.text[l2].pfmt].flags & PAGE_HDR_FTR))
              l--;
          }
          l2++;
        }
        if( l < 1 ) l=1;
      }
      return l;
    }

// Gibt die Anzahl der Zeilen zurück, die bis zur eigentlichen Position einer Zeile gesetzt sind.
    internal int GetStatusLineNoAdj(int FirstLine , int LastLine)
    {
      int i;
      int Sum=0;
      int LocSum=0;
      int LocEl=0;
      int Add=0;

      // Walks the lines up to CurLine and returns how many column lines fall beyond the tallest
      // column of each link, so those lines drop out of the count.
      if( e.CurLine < FirstLine ) return 0;	/* current line out of range */
      
      for ( i=FirstLine;i <= LastLine ;i++ )
      {
        if( i == e.CurLine )
        {
          if( e.text[e.CurLine].cid == 0 )
            break; // an empty line in a column, do not correct
          else
          {
            // Inside a column at CurLine, the column lines counted so far beyond the tallest
            // finished column are added.
            Sum+=(Add - LocEl);
            break;
          }
        }
        // Add counts every column line of the current link, and LocSum counts only the current
        // column.
        if( True(e.text[i].cid) )
        {     /* column */
          Add++; /* number to be added to local sum */
          LocSum++; /* localsum for number of link */
        }
        if( LineInfo(i,16) )
        {     /* end of column*/
          // LocEl keeps the tallest column's line count.
          if( LocSum > LocEl )
            LocEl=LocSum;
          LocSum=0;
        }
        else
        if( LineInfo(i,32) )
        {     /* end of link */
          // Example: columns of 3 and 2 lines give Add 5 and LocEl 3, so Sum grows by 2.
          Sum+=(Add - LocEl);
          Add=0;
          LocSum=LocEl=0;
        }
      }
      return Sum;
    }

    // Draws one or all rulers
    internal void DrawRuler(bool CanPostpone)
    {
      // Both rulers get the same CanPostpone flag; the horizontal ruler is drawn first.
      DrawHRuler(CanPostpone);
      DrawVRuler(CanPostpone);
    }

  }

}
