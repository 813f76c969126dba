//File: CDrg.cs
#define lprintf
#define bapi


using System;
using System.Runtime.InteropServices;


namespace ZenlaNia.Controls.WordProcessor
{
  /// <summary>
  /// Summary description for CDrg.
  /// </summary>
  internal partial class CDrg : COp
  {
    // Interface and TernTdn

    internal bool debug = false;	// Debugging this source code ?
    /// <summary>
    /// Parameter block for the DeselectTerText call: a caller fills it in at the start of the
    /// shared mapping, and TerApi writes ReturnVal back into the same place.
    /// </summary>
    internal struct StrDeselectTerText
    {
      /// <summary>
      /// Set by the caller to the byte size of the block; in blocks that carry text, the text
      /// starts at this offset from the start of the mapping.
      /// </summary>
      internal Int32 size;
      internal bool repaint;

      internal bool ReturnVal;

    }



    /// <summary>
    /// Parameter block for GetFontInfo: the face name is written as single bytes plus a zero
    /// terminator starting at offset size, and TypeFaceLen comes back as the room it needs.
    /// </summary>
    internal struct StrGetFontInfo
    {
      internal Int32 size;
      internal Int32 FontId;
      /// <summary>
      /// On the way back this holds the face length plus one, whether or not the name fit.
      /// </summary>
      internal Int32 TypeFaceLen;	// IN

      internal Int32 PointSize;
      internal Int32 styles;

      internal bool ReturnVal;

    }



    /// <summary>
    /// Parameter block for the API_GetTerLine request: on success the line's characters follow the
    /// block, then one byte of attribute per character.
    /// </summary>
    internal struct StrGetTerLine
    {
      internal Int32 size;
      internal Int32 LineNo;

      internal Int32 ReturnVal;

    }



    /// <summary>
    /// Parameter block for the InsertTerText request: TextLen bytes of text follow it at offset
    /// size, one byte per character.
    /// </summary>
    internal struct StrInsertTerText
    {
      internal Int32 size;
      internal Int32 TextLen;

      internal bool repaint;

      internal bool ReturnVal;

    }



    /// <summary>
    /// Parameter block for SelectTerText, naming the first and last line/column of the block to
    /// highlight.
    /// </summary>
    internal struct StrSelectTerText
    {
      internal Int32 size;
      internal Int32 FirstLine;
      internal Int32 FirstCol;
      internal Int32 LastLine;
      internal Int32 LastCol;
      internal bool repaint;

      internal bool ReturnVal;

    }



    internal struct StrSetTerCursorPos
    {
      internal Int32 size;
      internal Int32 line;
      internal Int32 col;
      internal bool repaint;

      internal bool ReturnVal;

    }



    /// <summary>
    /// Parameter block that turns an absolute character offset into a line and column.
    /// </summary>
    internal struct StrTerAbsToRowCol
    {
      internal Int32 size;
      internal Int32 abs;
      internal Int32 row;	// OUT
      internal Int32 col;	// OUT

    }



    internal struct StrTerDeleteBlock
    {
      internal Int32 size;
      internal bool repaint;

      internal bool ReturnVal;

    }



    internal struct StrTerGetCaretPos
    {
      internal Int32 size;

      internal Int32 ReturnVal;

    }



    /// <summary>
    /// Parameter block asking for the font id at a given line and column.
    /// </summary>
    internal struct StrTerGetCurFont
    {
      internal Int32 size;
      internal Int32 FontId;	// OUT
      internal Int32 line;
      internal Int32 col;

    }



    internal struct StrTerGetEffectiveFont
    {
      internal Int32 size;
      internal Int32 FontId;	// OUT

    }



    /// <summary>
    /// Parameter block for the API_TerGetLine request: on success the characters follow it, then
    /// one two-byte attribute per character.
    /// </summary>
    internal struct StrTerGetLine
    {
      internal Int32 size;
      internal Int32 LineNo;

      internal Int32 ReturnVal;

    }



    internal struct StrTerGetLineParam
    {
      internal Int32 size;
      internal Int32 LineNo;
      internal Int32 ParamType;

      internal Int32 ReturnVal;

    }



    internal struct StrTerGetParam
    {
      internal Int32 size;
      internal Int32 ParamType;

      internal Int32 ReturnVal;

    }



    internal struct StrTerGetReadOnly
    {
      internal Int32 size;

      internal bool ReturnVal;

    }



    /// <summary>
    /// Parameter block for TerInsertText: TextLen bytes of text follow at offset size and are
    /// inserted with the given font and paragraph ids.
    /// </summary>
    internal struct StrTerInsertText
    {
      internal Int32 size;
      internal Int32 TextLen;
      internal Int32 FontId;
      internal Int32 ParaId;
      internal bool repaint;

      internal bool ReturnVal;

    }



    /// <summary>
    /// Parameter block for TerLocateStyleChar; line and col are passed by ref, so they carry the
    /// starting position in and the found position out.
    /// </summary>
    internal struct StrTerLocateStyleChar
    {
      internal Int32 size;
      internal Int32 style;
      internal bool present;
      internal Int32 line;
      internal Int32 col;
      internal bool forward;

      internal bool ReturnVal;

    }



    /// <summary>
    /// Parameter block for TerPixToTextPos; col is passed by ref, so whatever the caller leaves in
    /// it goes in as well as coming out.
    /// </summary>
    internal struct StrTerPixToTextPos
    {
      internal Int32 size;
      internal Int32 RelativeTo;
      internal Int32 x;
      internal Int32 y;
      internal Int32 line;
      internal Int32 col;

    }



    internal struct StrTerRowColToAbs
    {
      internal Int32 size;
      internal Int32 abs;
      internal Int32 row;
      internal Int32 col;

    }



    /// <summary>
    /// Parameter block for TerSearchReplace: the search text follows at offset size, the
    /// replacement text after it, and a further buffer of BufLen bytes after that can receive the
    /// resulting search text.
    /// </summary>
    internal struct StrTerSearchReplace
    {
      internal Int32 size;
      internal Int32 SearchLen;
      internal Int32 ReplaceLen;
      internal Int32 flags;		// enum
      internal Int32 StartPos;
      internal Int32 EndPos;		// IO
      internal Int32 BufLen;		// IO

      internal Int32 ReturnVal;

    }



    /// <summary>
    /// Parameter block that turns a line and column into pixel coordinates.
    /// </summary>
    internal struct StrTerTextPosToPix
    {
      internal Int32 size;
      internal Int32 RelativeTo;
      internal Int32 line;
      internal Int32 col;
      internal Int32 x;			// OUT
      internal Int32 y;			// OUT

      internal bool ReturnVal;	// OUT

    }



    /// <summary>
    /// Only passes the control to the base class; all state used here is read through e.
    /// </summary>
    internal CDrg(WordProcessorControl Tern) : base(Tern)
    {
    }



    /// <summary>
    /// Clears the TerTdn snapshot fields so the next TerTdnGetChanges sees a difference in text,
    /// cursor line, top line and window origin (unless a live value also equals -1). It returns
    /// false and changes nothing when tern1 is not the control this object serves.
    /// </summary>
    public bool TerTdnActivate(WordProcessorControl tern1)
    {
      if (e != tern1)
        return false;

      e.TdnModified   = -1;
      // An empty snapshot text makes the next full-text report give NumChars 0, so the first
      // change reads as a plain insertion of the whole document.
      e.TdnText       = "";
      e.TdnHilightType  = 0;
      e.TdnCurLine      = -1;
      e.TdnBegLine      = -1;
      e.TdnWinOrgY    = -1;
      return true;
    }  // TerTdnActivate



    /*------------------------------------------------------------------*/
    /*------------------------------------------------------------------*/
    /*------------------------------------------------------------------*/

    public void TerTdnMakeChanges(ref int start, ref int NumChars, string text, ref int SelStart, ref int SelNumChars)
    {
        // Applies an edit given as absolute character offsets: delete NumChars characters from
        // start, insert text there, then set the selection or cursor from SelStart/SelNumChars. A
        // negative SelStart means no cursor position was given. SelStart is passed by ref and may
        // be shifted by the delete.
        int row;
        int col;
        int row_end;
        int col_end;
        int UndoRef;
        bool cursor_to_right;

        if (debug)
        {
            if (text == null)
                OurPrintf("MakeChanges: start", start, "NumChars: ", NumChars, "Sel start: ", SelStart, "sel num chars: ", SelNumChars);
            else
                OurPrintf("MakeChanges: start", start, "NumChars: ", NumChars, "text len: ", text.Length, "Sel start: ", SelStart, "sel num chars: ", SelNumChars);
        }

        // The undo reference from entry is put back before the delete and before the insert, so
        // both edits are made under that same value.
        UndoRef = e.UndoRef;

        //  1. delete text

        DrgAbsToRowCol(start, out row, out col);

        // The insert position is worked out before deleting; since the delete begins at start,
        // row/col still mark the same place afterwards.
        if (NumChars > 0)
        {
            // Kept so the code can tell afterwards whether the delete really changed the document.
            int modified = e.TerArg.modified;
            DrgAbsToRowCol(start + NumChars, out row_end, out col_end);
            e.SelectTerText(row, col, row_end, col_end, false);
            e.UndoRef = UndoRef;
            // FireDoDNS acts as a gate: the block is deleted only when it returns true (1 here,
            // with empty text); otherwise the selection made just above is left in place.
            if (e.FireDoDNS(e, 1, 0, ""))
                e.TerDeleteBlock(true);
            // If nothing was deleted the temporary selection is dropped. If something was, a
            // SelStart beyond the deleted range moves back by its length, e.g. start 5, NumChars
            // 3, SelStart 10 gives 7.
            if (e.TerArg.modified == modified)
                e.DeselectTerText(false);
            else if (start < SelStart)
                SelStart -= NumChars;
        }

        //  2. insert test

        if (text != null && text.Length > 0)
        {
            // The cursor is moved only when it isn't already at the insert point, with no repaint.
            if (row != e.CurLine || col != e.CurCol)
                e.SetTerCursorPos(row, col, false);
            // True only when the caller gave no cursor position and no selection; it becomes
            // InsertTerText's second argument.
            cursor_to_right = ((SelStart < 0) && (SelNumChars == 0));
            e.UndoRef = UndoRef;
            // The same gate as for the delete, this time with code 2 and the text to insert.
            if (e.FireDoDNS(e, 2, 0, text))
                e.InsertTerText(text, cursor_to_right);
        }

        //  3. finish job on inserting/deleting

        if ((SelNumChars == 0) && (e.HilightType != 0))
        {
            // When no cursor position was given, this is passed as true to DeselectTerText.
            bool KeepCursorAtEndOfText = (SelStart < 0);
            e.DeselectTerText(KeepCursorAtEndOfText);
        }

        //  4. set selection and cursor

        if (SelStart >= 0)
        {
            // The cursor move repaints only when no selection follows, because SelectTerText below
            // is called with repaint set.
            bool repaint = (SelNumChars == 0);
            DrgAbsToRowCol(SelStart, out row, out col);
            e.SetTerCursorPos(row, col, repaint);
            if (SelNumChars > 0)
            {
                // The end of the selection is SelStart + SelNumChars, e.g. 7 and 4 select the
                // characters from offset 7 up to offset 11.
                DrgAbsToRowCol(SelStart + SelNumChars, out row_end, out col_end);
                e.SelectTerText(row, col, row_end, col_end, true);
            }
        }
    }  // TerTdnMakeChanges



    /*------------------------------------------------------------------*/
    /*------------------------------------------------------------------*/
    /*------------------------------------------------------------------*/

    public void TerTdnGetChanges(
            out bool HaveChanges,
            out Int32 start,
            out Int32 NumChars,
            out String text,
            out Int32 SelStart,
            out Int32 SelNumChars,
            out Int32 VisibleStart,
            out Int32 VisibleNumChars)
    {
        // Saved so the temporary plain-text setting below can be undone.
        Int32 SaveFormat = e.TerArg.SaveFormat;

        if (debug) OurPrintf("GetChanges: start");

        HaveChanges = false;
        // All outputs start at zero or empty; the early return below leaves them that way.
        VisibleNumChars = VisibleStart = SelNumChars = SelStart = NumChars = start = 0;
        text = "";
        // The live text counter, cursor, first line, vertical window origin and highlight type are
        // compared with the snapshot from the last call or from TerTdnActivate.
        HaveChanges = (e.TdnModified != e.TerArg.modified || e.TdnCurLine != e.CurLine || e.TdnCurCol != e.CurCol || e.TdnBegLine != e.BeginLine || e.TdnWinOrgY != e.TerWinOrgY || e.TdnHilightType != e.HilightType);

        // These comparisons set HaveChanges when highlight bounds differ from the saved ones.
        if (HaveChanges == false && e.HilightType != 0)
        {
            if (e.HilightBegRow != e.TdnHilightBegRow)
                HaveChanges = true;

            if (e.HilightBegCol != e.TdnHilightBegCol)
                HaveChanges = true;

            if (e.HilightEndRow != e.TdnHilightEndRow)
                HaveChanges = true;

            if (e.HilightEndCol != e.TdnHilightEndCol)
                HaveChanges = true;
        }
        // Nothing differs, so the caller receives HaveChanges false and zeroed outputs.
        if (HaveChanges == false)
            return;


        if (debug)
            OurPrintf("GetChanges: new changes");

        //  1. Text Changes since last check


        {       // Locals
            // An unchanged counter means only the cursor, selection or view moved.
            if (e.TdnModified == e.TerArg.modified)
            {
                //	  Text didn't change
                start = 0;
                NumChars = 0;
                text = "";
            }
            else
            {
                // Text changes are reported as one replacement of the whole document: start 0,
                // NumChars is the length of the text sent last time, and text is the full new
                // text. For example, 40 old characters and 45 new ones give NumChars 40 and a text
                // of 45 characters.
                e.TdnModified = e.TerArg.modified;
                //	  Text did change - get full text

                e.TerArg.SaveFormat = 0;	// just plain text and no format!!!!!
                start = 0;
                NumChars = e.TdnText.Length;
                // The new full text also becomes the snapshot that the next call takes its
                // NumChars from.
                e.TdnText = text = e.GetTerBuffer();
                e.TerArg.SaveFormat = SaveFormat;

                // Puts back the counter value captured above, so that if GetTerBuffer changes it,
                // that change doesn't count as a new modification next time.
                e.TerArg.modified = e.TdnModified;
                HaveChanges = true;
            }


            //  2. Cursor/Selection Changes

            if (e.HilightType != 0)
            {
                // With a highlight, the selection runs from its begin to its end offset; for
                // example, begin offset 12 and end offset 20 give SelStart 12 and SelNumChars 8.
                SelStart = DrgRowColToAbs(e.HilightBegRow, e.HilightBegCol);
                SelNumChars = DrgRowColToAbs(e.HilightEndRow, e.HilightEndCol) - SelStart;
            }
            else
            {
                // Without a highlight, the cursor offset is reported as an empty selection.
                SelStart = DrgRowColToAbs(e.CurLine, e.CurCol);
                SelNumChars = 0;
            }
            // The highlight and cursor snapshot is updated here so the next call only reports
            // later changes.
            e.TdnHilightType = e.HilightType;
            e.TdnHilightBegRow = e.HilightBegRow;
            e.TdnHilightBegCol = e.HilightBegCol;
            e.TdnHilightEndRow = e.HilightEndRow;
            e.TdnHilightEndCol = e.HilightEndCol;

            e.TdnCurLine = e.CurLine;
            e.TdnCurCol = e.CurCol;


            //  3. Visible Changes 

            int line, col;
            // col is passed by ref to TerPixToTextPos, so it is filled first; line is an out value
            // and gets overwritten.
            line = e.CurLine;
            col = e.CurCol;
            e.TerPixToTextPos(2, 0, 0, out line, ref col);		// gets pos of topleft (==textorg)
            VisibleStart = DrgRowColToAbs(line, col);
            // The visible range is measured from the top-left text position to the end of the last
            // line of the document, not to the bottom of the window.
            VisibleNumChars = DrgRowColToAbs(e.TotalLines - 1, e.text[e.TotalLines - 1].len) - VisibleStart;

            // The view snapshot is updated last; together with the other snapshot fields, the next
            // call compares against everything reported here.
            e.TdnWinOrgY = e.TerWinOrgY;
            e.TdnBegLine = e.BeginLine;

        }   // Locals
    }  // TerTdnGetChanges



    /*------------------------------------------------------------------*/
    /*------------------------------------------------------------------*/
    /*------------------------------------------------------------------*/

    public void TerTdnDoCorrection()
    {
      // This handler, like the TerTdnLeave, TerTdnMove, TerTdnHotKeyHappened,
      // TerTdnLocationChanged and TerTdnEnter handlers below, only traces its name when debug is
      // set.
      if( debug ) OurPrintf( "DoCorrection" );
    }  // TerTdnDoCorrection


    /*------------------------------------------------------------------*/
    /*------------------------------------------------------------------*/
    /*------------------------------------------------------------------*/

    public void TerTdnLeave()
    {
      if( debug ) OurPrintf( "Leave" );
    }  // TerTdnLeave


    /*------------------------------------------------------------------*/
    /*------------------------------------------------------------------*/
    /*------------------------------------------------------------------*/

    public void TerTdnMove()
    {
      if( debug ) OurPrintf( "Move" );
    }  // TerTdnMove


    /*------------------------------------------------------------------*/
    /*------------------------------------------------------------------*/
    /*------------------------------------------------------------------*/

    public void TerTdnHotKeyHappened()
    {
      if( debug ) OurPrintf( "HotKeyHappened" );
    }  // TerTdnHotKeyHappened


    /*------------------------------------------------------------------*/
    /*------------------------------------------------------------------*/
    /*------------------------------------------------------------------*/

    public void TerTdnLocationChanged()
    {
      if( debug ) OurPrintf( "LocationChanged" );
    }  // TerTdnLocationChanged


    /*------------------------------------------------------------------*/
    /*------------------------------------------------------------------*/
    /*------------------------------------------------------------------*/

    public void TerTdnEnter()
    {
      if( debug ) OurPrintf( "Enter" );
    }  // TerTdnEnter


    /*------------------------------------------------------------------*/
    /*------------------------------------------------------------------*/
    /*------------------------------------------------------------------*/

    internal void DrgAbsToRowCol(
      int   abs,
      out Int32  row,		// OUT
      out Int32  col)		// OUT
    {
      // Bit 1 of TerFlags4 is set just for the AbsToRowCol call. It is cleared again only if it
      // was off on entry, so a caller that already had it set keeps it.
      bool org = (True( e.TerFlags4 & 1) );
      e.TerFlags4 |= 1;
      AbsToRowCol( abs, out row, out col);
      if (!org)
        ResetTerFlag4(1);

    } // DrgAbsToRowCol


    /*------------------------------------------------------------------*/
    /*------------------------------------------------------------------*/
    /*------------------------------------------------------------------*/

    internal int DrgRowColToAbs(
      int		row,
      int		col)
    {
      int abs;
      // Same save, set and restore of bit 1 of TerFlags4 as in DrgAbsToRowCol, this time around
      // RowColToAbs.
      bool org = (True( e.TerFlags4 & 1) );
      e.TerFlags4 |= 1;
      abs = RowColToAbs(row, col);
      if (!org)
        ResetTerFlag4(1);

      return abs;

    } // DrgRowColToAbs



    /*------------------------------------------------------------------*/
    /*------------------------------------------------------------------*/
    /*------------------------------------------------------------------*/

    internal bool TerApi(int msg, int wParam, int lParam)
    {
        // Dispatches a request whose parameter block sits in a shared mapping. lParam is the
        // number of bytes to map. Each branch maps the view, reads its block, calls the editor,
        // writes the block back with its results and unmaps.
        if (msg == API_TerInsertText)
        {
            nint mem;
            int size;
            nint pMem;
            StrTerInsertText S;
            nint pStr;
            string str;

            // The mapped size caps all variable data; FitsInMap checks that the text after the
            // header lies within it before any bytes are read.
            size = lParam;
            pMem = CreateMemMap(size, out mem);
            S = (StrTerInsertText)Marshal.PtrToStructure(pMem, typeof(StrTerInsertText));
            if (FitsInMap(size, S.size, S.TextLen))
            {
                // The text begins right after the caller's header, at the offset the caller put in
                // S.size.
                pStr = pMem + S.size;
                str = PtrToStrA(pStr, S.TextLen);
                S.ReturnVal = e.TerInsertText(str, S.FontId, S.ParaId, S.repaint);
            }
            else
                S.ReturnVal = false;
            // Writing the whole block back is how ReturnVal and any OUT fields reach the caller,
            // including false when the text didn't fit.
            Marshal.StructureToPtr(S, pMem, true);
            DelMemMap(mem, pMem);
            return true;
        }

        // Chosen by this literal message number. It reads the shorter insert block without font or
        // paragraph ids and calls InsertTerText instead of TerInsertText.
        bool api_TerInsertText = (msg == 3024);
        if (api_TerInsertText)
        {
            nint mem;
            int size;
            nint pMem;
            StrInsertTerText S;
            nint pStr;
            string str;

            size = lParam;
            pMem = CreateMemMap(size, out mem);
            S = (StrInsertTerText)Marshal.PtrToStructure(pMem, typeof(StrInsertTerText));
            if (FitsInMap(size, S.size, S.TextLen))
            {
                pStr = pMem + S.size;
                str = PtrToStrA(pStr, S.TextLen);
                S.ReturnVal = e.InsertTerText(str, S.repaint);
            }
            else
                S.ReturnVal = false;
            Marshal.StructureToPtr(S, pMem, true);
            DelMemMap(mem, pMem);
            return true;
        }

        bool api_TerCommand = (msg == API_TerCommand);
        if (api_TerCommand)
        {
            // No mapping is used here; lParam itself is handed to TerCommand.
            e.TerCommand(lParam);
            return true;
        }

        bool api_TerPixToTextPos = (msg == API_TerPixToTextPos);
        if (api_TerPixToTextPos)
        {
            nint mem;
            int size;
            nint pMem;
            StrTerPixToTextPos S;

            size = lParam;
            pMem = CreateMemMap(size, out mem);
            S = (StrTerPixToTextPos)Marshal.PtrToStructure(pMem, typeof(StrTerPixToTextPos));
            // The line and column are written straight into the block's fields, with col also
            // serving as input.
            e.TerPixToTextPos(S.RelativeTo, S.x, S.y, out S.line, ref S.col);
            Marshal.StructureToPtr(S, pMem, true);
            DelMemMap(mem, pMem);
            return true;
        }

        bool api_TerTextPosToPix = (msg == API_TerTextPosToPix);
        if (api_TerTextPosToPix)
        {
            nint mem;
            int size;
            nint pMem;
            StrTerTextPosToPix S;

            size = lParam;
            pMem = CreateMemMap(size, out mem);
            S = (StrTerTextPosToPix)Marshal.PtrToStructure(pMem, typeof(StrTerTextPosToPix));
            S.ReturnVal = e.TerTextPosToPix(S.RelativeTo, S.line, S.col, out S.x, out S.y);
            Marshal.StructureToPtr(S, pMem, true);
            DelMemMap(mem, pMem);
            return true;
        }

        bool api_TerAbsToRowCol = (msg == API_TerAbsToRowCol);
        if (api_TerAbsToRowCol)
        {
            nint mem;
            int size;
            nint pMem;
            StrTerAbsToRowCol S;

            size = lParam;
            pMem = CreateMemMap(size, out mem);
            S = (StrTerAbsToRowCol)Marshal.PtrToStructure(pMem, typeof(StrTerAbsToRowCol));
            // Uses the editor's TerAbsToRowCol directly, not the DrgAbsToRowCol wrapper above, so
            // the TerFlags4 bit isn't forced here.
            e.TerAbsToRowCol(S.abs, out S.row, out S.col);
            Marshal.StructureToPtr(S, pMem, true);
            DelMemMap(mem, pMem);
            return true;
        }

        bool api_TerRowColToAbs = (msg == API_TerRowColToAbs);
        if (api_TerRowColToAbs)
        {
            nint mem;
            int size;
            nint pMem;
            StrTerRowColToAbs S;

            size = lParam;
            pMem = CreateMemMap(size, out mem);
            S = (StrTerRowColToAbs)Marshal.PtrToStructure(pMem, typeof(StrTerRowColToAbs));
            S.abs = e.TerRowColToAbs(S.row, S.col);
            Marshal.StructureToPtr(S, pMem, true);
            DelMemMap(mem, pMem);
            return true;
        }

        bool api_TerGetCurFont = (msg == API_TerGetCurFont);
        if (api_TerGetCurFont)
        {
            nint mem;
            int size;
            nint pMem;
            StrTerGetCurFont S;

            size = lParam;
            pMem = CreateMemMap(size, out mem);
            S = (StrTerGetCurFont)Marshal.PtrToStructure(pMem, typeof(StrTerGetCurFont));
            S.FontId = e.TerGetCurFont(S.line, S.col);
            Marshal.StructureToPtr(S, pMem, true);
            DelMemMap(mem, pMem);
            return true;
        }

        bool api_TerGetEffectiveFont = (msg == API_TerGetEffectiveFont);
        if (api_TerGetEffectiveFont)
        {
            nint mem;
            int size;
            nint pMem;
            StrTerGetEffectiveFont S;

            size = lParam;
            pMem = CreateMemMap(size, out mem);
            S = (StrTerGetEffectiveFont)Marshal.PtrToStructure(pMem, typeof(StrTerGetEffectiveFont));
            S.FontId = e.TerGetEffectiveFont();
            Marshal.StructureToPtr(S, pMem, true);
            DelMemMap(mem, pMem);
            return true;
        }

        bool api_TerGetReadOnly = (msg == API_TerGetReadOnly);
        if (api_TerGetReadOnly)
        {
            nint mem;
            int size;
            nint pMem;
            StrTerGetReadOnly S;

            size = lParam;
            pMem = CreateMemMap(size, out mem);
            S = (StrTerGetReadOnly)Marshal.PtrToStructure(pMem, typeof(StrTerGetReadOnly));
            S.ReturnVal = e.TerGetReadOnly();
            Marshal.StructureToPtr(S, pMem, true);
            DelMemMap(mem, pMem);
            return true;
        }

        bool api_SetTerCursorPos = (msg == API_SetTerCursorPos);
        if (api_SetTerCursorPos)
        {
            nint mem;
            int size;
            nint pMem;
            StrSetTerCursorPos S;

            size = lParam;
            pMem = CreateMemMap(size, out mem);
            S = (StrSetTerCursorPos)Marshal.PtrToStructure(pMem, typeof(StrSetTerCursorPos));
            S.ReturnVal = e.SetTerCursorPos(S.line, S.col, S.repaint);
            Marshal.StructureToPtr(S, pMem, true);
            DelMemMap(mem, pMem);
            return true;
        }

        bool api_SelectTerText = (msg == API_SelectTerText);
        if (api_SelectTerText)
        {
            nint mem;
            int size;
            nint pMem;
            StrSelectTerText S;

            size = lParam;
            pMem = CreateMemMap(size, out mem);
            S = (StrSelectTerText)Marshal.PtrToStructure(pMem, typeof(StrSelectTerText));
            S.ReturnVal = e.SelectTerText(S.FirstLine, S.FirstCol, S.LastLine, S.LastCol, S.repaint);
            Marshal.StructureToPtr(S, pMem, true);
            DelMemMap(mem, pMem);
            return true;
        }

        bool api_DeselectTerText = (msg == API_DeselectTerText);
        if (api_DeselectTerText)
        {
            nint mem;
            int size;
            nint pMem;
            StrDeselectTerText S;

            size = lParam;
            pMem = CreateMemMap(size, out mem);
            S = (StrDeselectTerText)Marshal.PtrToStructure(pMem, typeof(StrDeselectTerText));
            S.ReturnVal = e.DeselectTerText(S.repaint);
            Marshal.StructureToPtr(S, pMem, true);
            DelMemMap(mem, pMem);
            return true;
        }

        bool api_TerDeleteBlock = (msg == API_TerDeleteBlock);
        if (api_TerDeleteBlock)
        {
            nint mem;
            int size;
            nint pMem;
            StrTerDeleteBlock S;

            size = lParam;
            pMem = CreateMemMap(size, out mem);
            S = (StrTerDeleteBlock)Marshal.PtrToStructure(pMem, typeof(StrTerDeleteBlock));
            S.ReturnVal = e.TerDeleteBlock(S.repaint);
            Marshal.StructureToPtr(S, pMem, true);
            DelMemMap(mem, pMem);
            return true;
        }

        bool api_TerGetCaretPos = (msg == API_TerGetCaretPos);
        if (api_TerGetCaretPos)
        {
            nint mem;
            int size;
            nint pMem;
            StrTerGetCaretPos S;

            size = lParam;
            pMem = CreateMemMap(size, out mem);
            S = (StrTerGetCaretPos)Marshal.PtrToStructure(pMem, typeof(StrTerGetCaretPos));
            S.ReturnVal = e.TerGetCaretPos();
            Marshal.StructureToPtr(S, pMem, true);
            DelMemMap(mem, pMem);
            return true;
        }

        bool api_TerSearchReplace = (msg == API_TerSearchReplace);
        if (api_TerSearchReplace)
        {
            nint mem;
            int size;
            nint pMem;
            StrTerSearchReplace S;
            nint pSearch;
            nint pReplace;
            bool ret;
            string search = "";
            string replace = "";

            size = lParam;
            pMem = CreateMemMap(size, out mem);
            S = (StrTerSearchReplace)System.Runtime.InteropServices.Marshal.PtrToStructure(pMem, typeof(StrTerSearchReplace));
            // Both strings must lie inside the mapping: the search text right after the header,
            // and the replacement text right after the search text.
            if (!FitsInMap(size, S.size, S.SearchLen) || !FitsInMap(size, S.size + S.SearchLen, S.ReplaceLen))
            {
                S.ReturnVal = 0;
                Marshal.StructureToPtr(S, pMem, true);
                DelMemMap(mem, pMem);
                return true;
            }
            // A length of zero leaves the string empty and reads nothing from the mapping.
            if (S.SearchLen > 0)
            {
                pSearch = pMem + S.size;
                search = PtrToStrA(pSearch, S.SearchLen);
            }
            if (S.ReplaceLen > 0)
            {
                // The replacement text follows the search text directly, with no terminator
                // between them.
                pReplace = pMem + S.size + S.SearchLen;
                replace = PtrToStrA(pReplace, S.ReplaceLen);
            }
            int replaceCount = 0;
            // search is passed by ref and may come back changed. EndPos is written straight into
            // the block, and replaceCount receives the number of replacements.
            ret = e.TerSearchReplace(ref search, replace, S.flags, S.StartPos, ref S.EndPos, out replaceCount);
            S.ReturnVal = (ret) ? 1 : 0;

            // With bit 8 of flags set, the caller also wants the resulting search text copied
            // back. From here replaceCount holds the bytes needed: the search length if any
            // replacement happened, otherwise 0, plus one for the terminating zero byte.
            if (True((S.flags & 8)))
            {
                if (replaceCount > 0)
                { // Es wurde mind. 1x ersetzt, den neuen Search-Text in den InputPuffer des Aufrufers kopieren
                    replaceCount = search.Length;
                }
                OurPrintf(search);
                replaceCount = replaceCount + 1;                    // EOF eintragen!

                // The needed size must fit the caller's BufLen and also the mapping after header,
                // search and replacement. BufLen is then set to the needed size whether or not it
                // fit.
                bool BufLenOk = (replaceCount <= S.BufLen)          // Update real buffer size
                    && FitsInMap(size, S.size + S.SearchLen + S.ReplaceLen, replaceCount);
                S.BufLen = replaceCount;

                if (ret && BufLenOk)
                {                                                   // Structure and real buffer are big enough

                    if (S.ReturnVal > 0)
                    {                                               // Schreibe search in den Text-Puffer
                        int i = 0;
                        // The output buffer follows header, search text and replacement text in
                        // the mapping.
                        nint pSyncText = pMem + S.size + S.SearchLen + S.ReplaceLen;  // Zeiger auf Textbuffer

                        // Writes BufLen-1 characters, each cast to a byte, then a final zero. For
                        // example, "abc" after a replacement needs 4 bytes and gives
                        // 'a','b','c',0; with no replacement only the zero byte is written.
                        for (int a = 0; a < S.BufLen; a++)
                        {
                            byte b = 0;
                            if (a + 1 < S.BufLen)                  // !!!!...Die Letzte Zeile im Buffer soll eine Leerzeile sein...!!
                                b = (byte)search[a];
                            Marshal.WriteByte(pSyncText + i, b);   // ASCII
                            i++;
                        }
                        // The reported length leaves out the terminator, so "abc" reports 3.
                        S.BufLen--;
                    }
                }
                else
                    S.ReturnVal = 0;
            } // Ende: Is holen

            Marshal.StructureToPtr(S, pMem, true);
            DelMemMap(mem, pMem);
            return true;
        }

        bool api_GetFontInfo = (msg == API_GetFontInfo);
        if (api_GetFontInfo)
        {
            nint mem;
            int size;
            nint pMem;
            StrGetFontInfo S;

            size = lParam;
            pMem = CreateMemMap(size, out mem);

            string face = "";
            bool ret;
            bool BufLenOk = false;

            S = (StrGetFontInfo)System.Runtime.InteropServices.Marshal.PtrToStructure(pMem, typeof(StrGetFontInfo));
            // The face name comes back as a string here and is copied into the mapping below only
            // if there is room.
            ret = e.GetFontInfo(S.FontId, out face, out S.PointSize, out S.styles);
            S.ReturnVal = ret;
            // The face name plus its terminator must fit within TypeFaceLen and fit
            // after the structure; TypeFaceLen is then set to the needed size, so a caller can
            // retry with a larger buffer.
            BufLenOk = ((face.Length + 1) <= S.TypeFaceLen) && FitsInMap(size, S.size, face.Length + 1);
            S.TypeFaceLen = (face.Length + 1);

            if (ret == true && BufLenOk == true)
            {
                int a = 0;
                nint pText = pMem + S.size;

                // Each character is cast to a byte, keeping only its low 8 bits. For example,
                // "Arial" writes 5 bytes plus the zero, which is the 6 reported in TypeFaceLen.
                for (int i = 0; i < face.Length; i++)
                {
                    byte b = (byte)face[i];
                    Marshal.WriteByte(pText + a, b);   // ASCII
                    a++;
                }
                Marshal.WriteByte(pText + a, 0);//Null-Terminate
            }
            else
                S.ReturnVal = false;

            Marshal.StructureToPtr(S, pMem, true);
            DelMemMap(mem, pMem);
            return true;
        }

        bool api_GetTerLine = (msg == API_GetTerLine);
        if (api_GetTerLine)
        {
            nint mem;
            int size;
            nint pMem;
            StrGetTerLine S;
            bool BufLenOk = false;

            size = lParam;
            pMem = CreateMemMap(size, out mem);
            S = (StrGetTerLine)System.Runtime.InteropServices.Marshal.PtrToStructure(pMem, typeof(StrGetTerLine));

            // A line number outside 0 to TotalLines-1 leaves BufLenOk false, so ReturnVal becomes
            // -1 and nothing is read from e.text.
            if ((S.LineNo >= 0) && S.LineNo < e.TotalLines)
            {
                int need = 0;
                // One byte of text and one byte of attribute per character. For example, a 12-byte
                // header and a 10-character line need 32 bytes of mapping.
                need = S.size + 2 * e.text[S.LineNo].len;
                BufLenOk = (S.size >= 0) && (need <= size);
            }

            if (BufLenOk == true)
            {
                string buf;
                int[] attr;
                int chars = e.text[S.LineNo].len;
                int pos = 0;

                S.ReturnVal = e.TerGetLine(S.LineNo, out buf, out attr);
                // Any count from TerGetLine that differs from the stored line length is reported
                // as -1.
                if (S.ReturnVal != e.text[S.LineNo].len)
                    S.ReturnVal = -1;

                // An empty line returns 0 and writes nothing after the header.
                if (S.ReturnVal > 0)
                {
                    int i = 0;
                    nint pText = pMem + S.size;
                    while (i < chars)           // first line content
                    {
                        byte b = (byte)buf[i];
                        Marshal.WriteByte(pText + pos, b);   // ASCII
                        i++;
                        pos++;
                    }
                    i = 0;
                    while (i < chars)           // then line attributes !!!!!
					{
                        // Each attribute is cast to a byte, keeping only its low 8 bits.
                        byte attribut = (byte)attr[i];
                        Marshal.WriteByte(pText + pos, attribut);
                        i++;
                        pos++;
                    }
                }
            }
            else
                S.ReturnVal = -1;

            Marshal.StructureToPtr(S, pMem, true);
            DelMemMap(mem, pMem);
            return true;
        }

        bool api_TerGetLine = (msg == API_TerGetLine);
        if (api_TerGetLine)
        {
            nint mem;
            int size;
            nint pMem;
            StrTerGetLine S;
            bool BufLenOk = false;

            size = lParam;
            pMem = CreateMemMap(size, out mem);
            S = (StrTerGetLine)System.Runtime.InteropServices.Marshal.PtrToStructure(pMem, typeof(StrTerGetLine));

            if ((S.LineNo >= 0) && S.LineNo < e.TotalLines)
            {
                int need = 0;
                // One byte of text plus a two-byte attribute per character. For example, a 12-byte
                // header and a 10-character line need 42 bytes.
                need = S.size + 3 * e.text[S.LineNo].len;
                BufLenOk = (S.size >= 0) && (need <= size);
            }

            if (BufLenOk == true)
            {
                string buf;
                int[] attr;
                int chars = e.text[S.LineNo].len;
                int pos = 0;

                S.ReturnVal = e.TerGetLine(S.LineNo, out buf, out attr);
                if (S.ReturnVal != e.text[S.LineNo].len)
                    S.ReturnVal = -1;

                if (S.ReturnVal > 0)
                {
                    int i = 0;
                    nint pText = pMem + S.size;
                    while (i < chars)           // first line content
                    {
                        byte b = (byte)buf[i];
                        Marshal.WriteByte(pText + pos, b);   // ASCII
                        i++;
                        pos++;
                    }
                    i = 0;
                    while (i < chars)           // then line attributes !!!!!
					{
                        // Each attribute is cast to a 16-bit value and written with WriteInt16, so
                        // pos moves by 2 for each one.
                        short attribut = (short)attr[i];
                        Marshal.WriteInt16(pText + pos, attribut);
                        i++;
                        pos += 2;
                    }
                }
            }
            else
                S.ReturnVal = -1;

            Marshal.StructureToPtr(S, pMem, true);
            DelMemMap(mem, pMem);
            return true;
        }

        bool api_TerGetParam = (msg == API_TerGetParam);
        if (api_TerGetParam)
        {
            nint mem;
            int size;
            nint pMem;
            StrTerGetParam S;

            size = lParam;
            pMem = CreateMemMap(size, out mem);
            S = (StrTerGetParam)Marshal.PtrToStructure(pMem, typeof(StrTerGetParam));
            S.ReturnVal = e.TerGetParam(S.ParamType);
            Marshal.StructureToPtr(S, pMem, true);
            DelMemMap(mem, pMem);
            return true;
        }

        bool api_TerLocateStyleChar = (msg == API_TerLocateStyleChar);
        if (api_TerLocateStyleChar)
        {
            nint mem;
            int size;
            nint pMem;
            StrTerLocateStyleChar S;

            size = lParam;
            pMem = CreateMemMap(size, out mem);
            S = (StrTerLocateStyleChar)Marshal.PtrToStructure(pMem, typeof(StrTerLocateStyleChar));
            // The search starts from line/col as given in the block; the position the call leaves
            // in them is written back to the caller.
            S.ReturnVal =
                    e.TerLocateStyleChar(S.style,
                                       S.present,
                                       ref S.line,
                                       ref S.col,
                                       S.forward);
            Marshal.StructureToPtr(S, pMem, true);
            DelMemMap(mem, pMem);
            return true;
        }

        // Block: TerGetLineParameter
        bool api_TerGetLineParam = (msg == 3046);
        // Chosen by this literal message number. It forwards the line number and parameter type to
        // TerGetLineParam and returns the result in ReturnVal.
        if (api_TerGetLineParam)
        {
            nint mem;
            int size;
            nint pMem;
            StrTerGetLineParam S;

            size = lParam;
            pMem = CreateMemMap(size, out mem);
            S = (StrTerGetLineParam)Marshal.PtrToStructure(pMem, typeof(StrTerGetLineParam));
            S.ReturnVal = e.TerGetLineParam(S.LineNo, S.ParamType);
            Marshal.StructureToPtr(S, pMem, true);
            DelMemMap(mem, pMem);
            return true;
        }

        // A message that matches no branch is still answered with true, and no mapping is opened.
        return true;
    }

    /// <summary>
    /// Opens an existing named mapping whose name is "Tern" followed by the control's window handle
    /// as text, so the sender must have created it under that name first. Then it maps MemSize
    /// bytes from offset zero. hMem receives the mapping handle that DelMemMap closes.
    /// </summary>
    internal nint CreateMemMap(int MemSize, out nint hMem)
    {
        hMem = Win32.OpenFileMappingW(0x000F001F, true, "Tern" + e.hTerWnd.ToString());
        return Win32.MapViewOfFile(hMem, 0x000F001F, 0, 0, MemSize);
    }

    private static bool FitsInMap(int MemSize, int offset, int len)
    {
        // Adding in long keeps a large offset plus length from wrapping around. For example,
        // offset 24 and length 100 against a 120-byte map give false.
        return offset >= 0 && len >= 0 && (long)offset + len <= MemSize;
    }

    internal bool DelMemMap(nint hMem, nint pMem)
    {
        // The view is unmapped before the mapping handle is closed; the result is true in every
        // case.
        Win32.UnmapViewOfFile(pMem);
        Win32.CloseHandle(hMem);
        return true;
    }

    internal string PtrToStrA(nint pText, Int32 TextLen)
    {
        // Each byte becomes the char with the same code from 0 to 255, and no terminator is looked
        // for. Callers only pass lengths that passed FitsInMap or are positive.
        byte[] buffer = new byte[TextLen];
        Marshal.Copy(pText, buffer, 0, TextLen);
        char[] buffer2 = new char[TextLen];
        for (int i = 0; i < TextLen; i++)
            buffer2[i] = (char)buffer[i];
        return new string(buffer2, 0, TextLen);
    }
  } // CDrg
}
