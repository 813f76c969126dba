using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CDraw : COp
	{
	public	CDraw (WordProcessorControl Tern)
	  : base (Tern)
		{
		}

	/// <summary>
	/// Paint entry point. It returns at once when a paint is already under way, because painting
	/// can cause further paint messages. The control may have been recreated, so a fresh Graphics
	/// is taken from the window handle.
	/// </summary>
	internal bool RepaintTer (PaintEventArgs ev)

/*
	This member function is called by an overriden control.OnPaint().

	Parameters:
	ev = pass down the PaintEventArgs from the OnPaint().
	
	Although we don't use the PaintEventArgs, we can conveniently get the ClipRect.
*/

		{
		dm ("RepaintTer");
		if (e.InPainting)
			return true;

		if (ev != null)
			e.ClipRect = ToRect (ev.ClipRectangle);

		e.OnWmPaint = true;

		//create new graphic object everytime we call PaintForm because we will then set the HDC to the current hDC.
		//This member function is only called from OnPaint().
		//We must set the HDC to the control because the control may have been recreated.
		Graphics gr = Graphics.FromHwnd (e.hTerWnd);

		if (e.TerGr != null)
			{
			// Fonts and operation graphics still point at the old Graphics, so they must be moved
			// to the new one before it is disposed. Doing this after Dispose would leave them
			// holding a dead object.
			ApplyNewGr (gr);
			e.TerGr.Dispose ();
			}

		e.TerGr = gr;			//new graphics object

		e.RepaintRuler = true;

		// Passing false means a background clear does not by itself force a border redraw or a
		// ruler invalidation. The ruler is still repainted because RepaintRuler was set above.
		return TerRepaint (false);	//don't clear the background
		}

	/// <summary>
	/// Moves every font that is in use from the outgoing TerGr to gr, and mirrors the change in the
	/// print fonts when PrintView is on. Any operation graphics slot bound to the old TerGr
	/// releases its HDC first and is then cleared, so that no later call uses an HDC from a
	/// disposed Graphics.
	/// </summary>
	internal unsafe bool ApplyNewGr (Graphics gr)
		{
		for (Int32 i = 0; i < e.TotalFonts; i++)
			{
			if (e.TerFont[i].InUse && e.TerFont[i].gr == e.TerGr)
				{
				e.TerFont[i].gr = gr;
				if (e.TerArg.PrintView)
					e.PrtFont[i].gr = gr;
				}
			}
		for (Int32 i = 0; i < e.TotalOpGrs; i++)
			{
			if (e.OpGr[i].gr == e.TerGr)
				{
				if (True (e.OpGr[i].hDC))
					{
					e.OpGr[i].gr.ReleaseHdc (e.OpGr[i].hDC);
					e.OpGr[i].hDC = (IntPtr)0;
					}
				e.OpGr[i].gr = null;
				}
			}
		return true;
		}

	/// <summary>
	/// Rebuilds every screen rectangle from the client area. The order is ruler, vertical ruler,
	/// text window, status bar, then the buffer bitmap. The buffer is resized last because its size
	/// comes from TerRect.
	/// </summary>
	internal bool GetWinDimension ()

/*
	Get the dimensions of the WindForm's Window in lines and characters.
	This will also recalculate the size of the Control frames.
*/

		{
		Int32 rulerOffset = 0;		//offset for the ruler
		Int32 horOffset;				//horizontal offset for the HRuler
		Int32 lineHt;				//display height of a row (line).
		Int32 charWd;				//width of the character column

		Int32 oldWinWidth = e.TerWinWidth;
		dm ("GetWinDimension");

		e.TerRect = ToRect (e.ClientAreaWithoutBars ());
		lineHt = e.TerTextMet.tmHeight + e.TerTextMet.tmExternalLeading;
		// A zero or negative metric would divide by zero below, so both metrics are clamped to at
		// least 1.
		if (lineHt <= 0)
			lineHt = 1;
		charWd = e.TerTextMet.tmAveCharWidth;
		if (charWd <= 0)
			charWd = 1;

		//window offset for the ruler.
		if (e.TerArg.ruler)
			{
			e.RulerRect.top = e.TerRect.top + e.ToolBarHeight;
			e.RulerRect.bottom = e.RulerRect.top + 2 * e.RulerFontHeight;
			rulerOffset = e.RulerRect.bottom - e.RulerRect.top;
			}
		else
			rulerOffset = 0;

		//window offset for the H ruler.
		if (e.ShowVRuler)
			{
			e.VRulerRect.left = e.TerRect.left;
			e.VRulerRect.right = e.VRulerRect.left + 2 * e.RulerFontHeight;
			horOffset = e.VRulerRect.right - e.VRulerRect.left;
			}
		else
			horOffset = 0;

		// WinWidth is the count of whole average-width characters less one. For example, a
		// 400-pixel client area with an 8-pixel average width gives 400/8-1 = 49.
		if (e.TerTextMet.tmAveCharWidth > 0)
			e.WinWidth = (e.TerRect.right - e.TerRect.left) / charWd - 1;
		e.WinHeight = (e.TerRect.bottom - e.TerRect.top - rulerOffset) / lineHt;

		//Must make win height 1 minimum despite odd sizes of wind.
		//This prevents errors in other places.
		if (e.WinHeight == 0)
			e.WinHeight = 1;
		if (e.WinWidth <= 0)
			e.WinWidth = 1;

		// A border margin of 50 twips is applied only when the screen resolution is known, which
		// keeps it out of printing.
		if (e.TerArg.BorderMargin && e.ScrResX > 0)		//never do this for printing
			{
			//put a border margin around window.
			e.BorderMarg = 50;
			e.TerWinRect.left = e.TerRect.left + horOffset + TwipsToOrigScrX (50);
			e.TerWinRect.right = e.TerRect.right - TwipsToOrigScrX (50);
			e.TerWinRect.top = e.TerRect.top + rulerOffset + e.ToolBarHeight + TwipsToOrigScrY (50);
			e.TerWinRect.bottom = e.TerRect.bottom - TwipsToOrigScrY (50);
			}
		else
			{
			//flush with window
			e.TerWinRect = e.TerRect;
			e.TerWinRect.left += horOffset;
			e.TerWinRect.top += rulerOffset + e.ToolBarHeight;
			e.BorderMarg = 0;
			}

		//compute the heights of various labels.
		e.StatusBarHeight = e.TerArg.ShowStatus ? e.StatusFontHeight + 6 * e.StatusLineWidth : 0;
		// The status bar is taken off the bottom of the text window. For example, a font height of
		// 16 with a line width of 1 gives a bar of 16+6 = 22 pixels.
		e.TerWinRect.bottom -= e.StatusBarHeight;

		e.RulerRect.left = e.TerRect.left;
		e.RulerRect.right = e.TerRect.right;

		e.VRulerRect.top = e.TerRect.top + e.ToolBarHeight + rulerOffset;
		e.VRulerRect.bottom = e.TerRect.bottom - e.StatusBarHeight;

		e.TerWinWidth = e.TerWinRect.right - e.TerWinRect.left;
		e.TerWinHeight = e.TerWinRect.bottom - e.TerWinRect.top;

		//reset the vertical thumb height marker.
		//use this system metric set by user thru control panel.
		//don't allow thumb > half height
		Int32 minThumbHt = SystemInformation.VerticalScrollBarThumbHeight;
		// The thumb is limited to half of the track between the two arrows, and MinThumbHt is then
		// stored in thousandths of the track. For example, a 20-pixel thumb on a 400-pixel track
		// gives 50. A track of zero pixels would make this a division by zero.
		Int32 maxThumbHt = e.TerRect.bottom - e.TerRect.top - 2 * SystemInformation.VerticalScrollBarArrowHeight;
		if (minThumbHt > maxThumbHt / 2)
			minThumbHt = maxThumbHt / 2;
		e.MinThumbHt = MulDiv (minThumbHt, 1000, maxThumbHt);

		//must resize the internal toolbars to cover the new window dimensions.
		if (True (e.TerTlb))
			{
			e.TerTlb.Location = new Point (e.TerRect.left, 0);
			e.TerTlb.Size = new Size (e.TerRect.right - e.TerRect.left, e.ToolBarHeight);
			}
		if (True (e.PvTlb))
			{
			e.PvTlb.Location = new Point (e.TerRect.left, 0);
			e.PvTlb.Size = new Size (e.TerRect.right - e.TerRect.left, e.ToolBarHeight);
			}

		// Frame 0 gets a nominal width of 9999 so that no line is clipped horizontally. Its height
		// follows the text window.
		e.frame[0].ScrWidth = e.frame[0].width = 9999;
		e.frame[0].ScrHeight = e.frame[0].height = e.TerWinHeight;
		ResetBufBM ();

		// Screen drawing is offset by the window origin and the text-window corner. The buffer is
		// offset by the origin only, because the buffer starts at the client origin.
		if (e.UseWin)
			{
			e.TerGr.ResetTransform ();
			e.TerGr.TranslateTransform (-e.TerWinOrgX + e.TerWinRect.left, -e.TerWinOrgY + e.TerWinRect.top);
			}
		if (True (e.BufGr))
			{
			e.BufGr.ResetTransform ();
			e.BufGr.TranslateTransform (-e.TerWinOrgX, -e.TerWinOrgY);
			}

		if (True (e.BkPictId) && e.BkPictFlag == 1)
			SetPictSize (e.BkPictId, e.TerWinHeight, e.TerWinWidth, true);

		//reset the first page window size.  Only for fitted view
		if (e.TerArg.FittedView && e.TerWinWidth != oldWinWidth && oldWinWidth > 0)
			RequestPagination (true);

		return true;
		}
	public bool TerQuickRepaint ()

/*
	Just repaint the Terminal Control's display.
*/

		{
		dm ("TerQuickRepaint");
		if (!e.IsHandleCreated)
			e.TerCreateControl ();

		PaintTer ();
		return true;
		}
	public bool TerRepaint (Boolean ClearBackground)

/*
	Allows external calls to the TerminalControl to repaint the terminal because
	something outside the control has changed.
	Do not use this for Scrolling functions!!
		
	ClearBackground tells whether a bkgd clear anywhere should cause a full repaint.
	This is needed because OnControlSize resets everything and blanks the window,
	so we need a full repaint.
*/

		{

		dm ("TerRepaint");

		if (!e.IsHandleCreated)
			e.TerCreateControl ();

		// Flag 128 is cleared again by ResetTerOpFlag(2176) at the end of this method.
		e.TerOpFlags |= 128;

		Int32 save_WinWidth;
		Int32 save_WinHeight;

		Boolean save_OnWmPaint = e.OnWmPaint;

		if (True (e.BkPictBM))
			DisposeBkPictBM ();

		if (e.FontsReleased)
			RecreateFonts (e.TerGr);

		// The clip rectangle from OnPaint is in client coordinates. It is shifted by the same
		// offset as the buffer transform, and after GetWinDimension it is clamped to the text
		// window.
		if (e.OnWmPaint)
			{
			//adjust paint rect
			int dx = -e.TerWinOrgX + e.TerWinRect.left;
			int dy = -e.TerWinOrgY + e.TerWinRect.top;

			e.ClipRect.left += dx;
			e.ClipRect.right += dx;
			e.ClipRect.top += dy;
			e.ClipRect.bottom += dy;
			}

		save_WinWidth = e.TerWinWidth;
		save_WinHeight = e.TerWinHeight;

		//recalc the window dimensions and draw all frame objects.
		//if this changes the window size, then GetWinDimension can call RequestPaginate.
		GetWinDimension ();

		//Must redraw the control frames
		if (ClearBackground || e.RedrawBorder)
			TerDrawBorder ();

		//critical part for HTML for changing window size.
		if ((e.HtmlMode || True (e.TerFlags8 & 1)) && e.TerWinWidth != save_WinWidth)
			{
			if (e.TotalCells > 1)
				e.TerAdjustHtmlTable ();
			AdjustHtmlRulerWidth ();
			if (e.TotalFonts > 1)
				AdjustHtmlPictWidth ();
			if (e.TotalCells > 1)
				RequestPagination (true);
			}

		//check for paint with corrupt current line
		if (!(e.CurRow < e.WinHeight))
			{
			e.CurRow = e.WinHeight - 1;
			e.BeginLine = e.CurLine - e.CurRow;
			}

		if (e.OnWmPaint)
			{
			//correct clip rect with corrected window dims.
			if (e.ClipRect.left < e.TerWinRect.left)
				e.ClipRect.left = e.TerWinRect.left;
			if (e.ClipRect.right > e.TerWinRect.right)
				e.ClipRect.right = e.TerWinRect.right;
			// If the clip rectangle misses the window altogether, it collapses to zero width or
			// height instead of inverting.
			if (e.ClipRect.left > e.ClipRect.right)
				e.ClipRect.left = e.ClipRect.right;

			if (e.ClipRect.top < e.TerWinRect.top)
				e.ClipRect.top = e.TerWinRect.top;
			if (e.ClipRect.bottom > e.TerWinRect.bottom)
				e.ClipRect.bottom = e.TerWinRect.bottom;
			if (e.ClipRect.top > e.ClipRect.bottom)
				e.ClipRect.top = e.ClipRect.bottom;

			//don't save the clip rect if its the page mode.  We need to paint the whole window.
			if (False (e.InPrintPreview))
				e.CurClipRgn = new Region (FromRect (e.ClipRect));
			}

		DeleteTextMap (true);

		Int32 save_RepageBeginLine;

		save_RepageBeginLine = e.RepageBeginLine;

		//need to invalidate the ruler with ClearBackground
		if (ClearBackground)
			{
			e.RepaintRuler = true;
			e.RulerPending = true;
			}
		PaintTer ();

		//fix RepageBeginLine for html ParseTables.  No need for it after PaintTer.
		if (e.HtmlMode && e.TotalCells > 1)
			e.RepageBeginLine = save_RepageBeginLine;

		//update the status display
		if (e.TerArg.ShowStatus)
			DisplayStatus ();

		if ((ClearBackground || e.TerWinWidth != save_WinWidth) || save_OnWmPaint)
			{
			//update toolbar.  We need this since we dont get WM_PAINT for it.
			if (True (e.TerTlb))
				e.TerTlb.Invalidate ();
			if (True (e.PvTlb))
				e.PvTlb.Invalidate ();
			}

		if (e.HtmlMode && (e.TerWinWidth != save_WinWidth || e.TerWinHeight != save_WinHeight))
			e.SendMessageToParent (TER_HTML_SIZE, (Int32)e.hTerWnd, 0, false);

		//reset the first page window size.  Only for fitted view
		if (e.TerArg.FittedView && e.TerWinWidth != save_WinWidth && save_WinWidth > 0)
			RequestPagination (true);

		ResetTerOpFlag (2176);

		return true;
		}
	/// <summary>
	/// Drops the old buffer bitmap and its Graphics, then creates new ones at client size plus one
	/// pixel in each direction. The buffer is used only when TerFlags bit 134217728 is set; when it
	/// is clear, the memory DC is also deleted. The new HBITMAP is selected into hBufDC so that
	/// native BitBlt can copy from it, and the buffer is pre-filled with the page color.
	/// </summary>
	internal unsafe bool ResetBufBM ()
		{
		if (!COp.Win32.IsWindows)
			return OldResetBufBM ();
		dm ("ResetBufBM");

		if (True (e.BufGr))
			{
			for (Int32 i = 0; i < e.TotalOpGrs; i++)
				{
				if (e.OpGr[i].gr == e.BufGr)
					{
					if (True (e.OpGr[i].hDC))
						{
						e.OpGr[i].hDC = (IntPtr)0;
						}
					e.OpGr[i].gr = null;
					}
				}

			e.BufGr.Dispose ();
			e.BufBM.Dispose ();
			e.BufGr = null;
			e.BufBM = e.OrigBufBM = null;
			}

		// delete the old buffer bitmap and memory hDc used with native DC
		COp.Win32.SelectObject (e.hBufDC, e.hOldBufBM);
		COp.Win32.DeleteObject (e.hBufBM);
		e.hBufBM = (IntPtr)0;
		if (e.hBufDC != (IntPtr)0 && False (e.TerFlags & 134217728))
			{
			COp.Win32.DeleteDC (e.hBufDC);
			e.hBufDC = (IntPtr)0;
			}

		if (False (e.TerFlags & 134217728))
			return true;

		//Must set the buffer graphic as well because we rely on it below.
		e.BufBM = new Bitmap (e.TerRect.right - e.TerRect.left + 1, e.TerRect.bottom - e.TerRect.top + 1, e.TerGr);
		e.BufGr = Graphics.FromImage (e.BufBM);
		if (e.BufGr == null)
			return false;

		e.hBufBM = e.BufBM.GetHbitmap ();
		e.hOldBufBM = COp.Win32.SelectObject (e.hBufDC, e.hBufBM);
		Color gold = SetBkColor (e.BufGr, PageColor ());
		OurExtTextOut (e.BufGr, 0, 0, ETO_OPAQUE, e.TerRect, null, 0, null);
		SetBkColor (e.BufGr, gold);

		return true;
		}
	internal unsafe bool OldResetBufBM ()
		{
		dm ("ResetBufBM");

		if (True (e.BufGr))
			{
			for (Int32 i = 0; i < e.TotalOpGrs; i++)
				{
				if (e.OpGr[i].gr == e.BufGr)
					{
					if (True (e.OpGr[i].hDC))
						{
						e.OpGr[i].gr.ReleaseHdc (e.OpGr[i].hDC);
						e.OpGr[i].hDC = (IntPtr)0;
						}
					e.OpGr[i].gr = null;
					}
				}

			e.BufGr.Dispose ();
			e.BufBM.Dispose ();
			e.BufGr = null;
			e.BufBM = e.OrigBufBM = null;
			}

		if (False (e.TerFlags & 134217728))
			return true;

		//Must set the buffer graphic as well because we rely on it below.
		e.BufBM = new Bitmap (e.TerRect.right - e.TerRect.left + 1, e.TerRect.bottom - e.TerRect.top + 1, e.TerGr);
		e.BufGr = Graphics.FromImage (e.BufBM);
		if (e.BufGr == null)
			return false;

		Color gold = SetBkColor (e.BufGr, PageColor ());
		OurExtTextOut (e.BufGr, 0, 0, ETO_OPAQUE, e.TerRect, null, 0, null);
		SetBkColor (e.BufGr, gold);

		return true;
		}

	/// <summary>
	/// Repaints the visible document. The loop runs again, moving BeginLine down one line each
	/// time, while CurLine lies past the last screen line outside page mode. This repeats until the
	/// cursor row is visible.
	/// </summary>
	internal bool PaintTer ()

/*
	The process to paint the rows and frames is ordered:  first all text, then non-text
	(pictures and lines).  This is necessary because the pictures can be transparent
	and we sucessively draw the erase rect then draw the pict.  the pict must be drawn last.
*/

		{
		Int32 minHt, maxHt, pgIx;
		Int32 spaceBefore, spaceAfter;
		Int32 ix;

		COp.MSG msg;

		Int32 pg;
		Graphics gr;

		dm ("PaintTer");

		if (!e.UseWin)			//true only prior to main constructor completion.
			return true;

		Int64[] my_time = new Int64[100];
		Int32 ix_time = 0;

		// PaintEnabled is turned off around ReposPageHdrFtr to stop recursion back into this
		// method.
		if (!e.PaintEnabled || True (e.TerFlags4 & 16))
			return true;

		//determine which Graphic to draw to.
		gr = True (e.BufGr) ? e.BufGr : e.TerGr;
		if (True (e.BufGr))
			GetOpDC (e.BufGr);

		e.InPainting = true;
		if (e.InPrintPreview)
			{
			PaintPrintPreview ();
			e.InPainting = false;
			return true;
			}

		//tell whether the cursor is still in a highlighted zone
		if (e.HilightBegRow >= e.TotalLines || e.HilightEndRow >= e.TotalLines)
			e.HilightType = 0;

		if (e.FontsReleased)
			RecreateFonts (e.TerGr);

		//paint the background Picture.
		if (True (e.InitBkBM))
			{
			Int32 pictId;
			pictId = e.TerPastePicture ("", e.InitBkBM, 0, 0, false);		//no need to undo
			e.InitBkBM = null;
			if (True (pictId))
				e.TerSetBkPictId (pictId, 1, false);
			DeleteTextMap (true);
			}

		//First, recalc any paint change due to page layout.
		if (True (e.PaintFlag & 1))
			{
			if (e.PageBreakShowing && !LineInfo (e.CurLine, 4))
				e.PaintFlag = 4;

			if (!e.PageBreakShowing && LineInfo (e.CurLine, 4))
				e.PaintFlag = 4;
			}

		if (e.PaintFlag == 6)
			DeleteTextMap (true);	//clear the whole thing.  Includes pict ptrs.
		else if (True (e.BkPictId) && e.PaintFlag == 4 && False (e.UseTextMap))
			DeleteTextMap (false);	//clear just the text.  Keep pict ptrs.

		if (e.PaintFlag == 6)
			e.PaintFlag = 4;

		//need sep headers/footers set in order to recalc begin line
		if (e.PosPageHdrFtr)
			{
			//This call may cause infinite recursion loop with paint.  so set PaintEnabled false to get around it.
			e.PaintEnabled = false;
			ReposPageHdrFtr (false);
			e.PaintEnabled = true;
			}

		AdjustHiddenPos ();		//undoes selection if it was in hidden text.

		while (true)
			{
			pg = e.PaintFlag;
			ix_time = 0;

			//We use WinHeight + 10 for some safety.
			minHt = e.WinHeight + 10;

			//We use WinHeight + 20 for some safety, but also because we need to paint all of the last
			//visible page.
			if (e.TerArg.PageMode && (e.CurFrame = GetFrame (e.CurLine))  >= 0)
				{
				minHt = e.WinHeight + 20;

				//Figure out correct first line.
				//First, set to the BeginLine that the FrameInfo determines.
				e.BeginLine = UnitsToLine (e.frame[e.CurFrame].x, e.TerWinOrgY);

				//Just set BeginLine = FirstLine of page to paint it.
				if (e.CurLine < e.BeginLine)
					{
					e.BeginLine = e.PageInfo[e.CurPage].FirstLine;

					//replace any negative with curline
					if (e.CurLine < e.BeginLine)
						e.BeginLine = e.CurLine;
					}

				//back up to include the complete earlier frame, unless its too big, <0.
				if (True (e.frame[e.CurFrame].flags & 4)
						 && e.frame[e.CurFrame].ScrFirstLine < e.BeginLine
						 && e.frame[e.CurFrame].ScrFirstLine >= 0)
					e.BeginLine = e.frame[e.CurFrame].ScrFirstLine;

				//This accounts for the situation where we are jumping from a nonheader to a header
				//area.
				if
				(!
					(True (e.PfmtId[e.text[e.BeginLine].pfmt].flags & PAGE_HDR_FTR)
						 == True (e.PfmtId[e.text[e.CurLine].pfmt].flags & PAGE_HDR_FTR))
				)
					{
					e.BeginLine = e.CurLine;

					if (False (e.PfmtId[e.text[e.CurLine].pfmt].flags & PAGE_HDR_FTR))
						{
						if (e.BeginLine >= e.PageInfo[e.CurPage].FirstLine && !(e.BeginLine > e.PageInfo[e.CurPage].FirstLine))
							e.BeginLine = e.PageInfo[e.CurPage].FirstLine;
						}
					}

				if (e.WrapFlag == 4)
					{
					//set us back to the first line of the page.
					e.BeginLine = e.PageInfo[e.CurPage].FirstLine;

					//set us to the end of the page, i.e. beginning of the nexnt page if there is one.
					if (e.CurPage == e.TotalPages - 1)
						minHt = e.TotalLines - e.BeginLine;
					else
						minHt = e.PageInfo[e.CurPage + 1].FirstLine - e.BeginLine;
					}
				}

			my_time[ix_time] = DateTime.Now.Ticks;
			ix_time++;

			if (e.TerArg.WordWrap && e.WrapFlag != 0
					 && False (e.TerOpFlags2 & 1)
			)
				{
				// Word wrapping is deferred while a WM_CHAR message (258) is waiting, and
				// WrapPending is set instead. This lets typing get ahead of the reflow.
				if (e.CommandId > 0 || !PeekMessage (out msg, e.hTerWnd, 258, 258, 2))
					WordWrap (e.BeginLine, minHt);
				else
					e.WrapPending = true;
				}
			my_time[ix_time] = DateTime.Now.Ticks;
			ix_time++;

			//reinstate Full paint if necessary.
			if (True (e.ScrollBM))
				e.PaintFlag = 4;
			if (True (e.ScrollBM))
				e.ScrollBM.Dispose ();
			e.ScrollBM = null;

			//Reset the cursor if off the end.
			if (!(e.CurLine < e.TotalLines))
				e.CurLine = e.TotalLines - 1;
			if (e.TerArg.WordWrap && !(e.CurCol < e.text[e.CurLine].len))
				e.CurCol = e.text[e.CurLine].len - 1;
			if (e.CurCol < 0)
				e.CurCol = 0;

			HorScrollCheck ();

			//set current page to reflect any paint changes.
			pgIx = e.CurPage;
			e.CurPage = GetCurPage (e.CurLine);
			if (e.CurPage != pgIx)
				{
				e.WrapFlag = 3;
				e.PaintFlag = 4;
				}
			if (e.CurCol < 0)
				e.CurCol = 0;

			//This section places cursor within window.
			if (!e.TerArg.PageMode)
				{
				//If the curLine is beyond the scrolling window.
				if (e.CurRow >= e.WinHeight && !DocFitsInWindow ())
					{
					e.BeginLine = e.CurLine - (e.WinHeight - 1);
					if (e.BeginLine < 0)
						e.BeginLine = 0;

					e.PaintFlag = 4;
					}

				if (e.BeginLine < 0)
					e.BeginLine = 0;
				e.CurRow = e.CurLine - e.BeginLine;
				if (e.CurRow < 0)
					{
					e.BeginLine = e.CurLine;
					e.CurRow = 0;
					e.PaintFlag = 4;
					}
				}

			//this indicates the scroll cached rows do not correspond.
			if (e.BeginLine != e.WinYOffsetLine)
				e.WinYOffsetLine = -1;
			if (e.WinYOffsetLine == -1)
				e.WinYOffset = 0;

			//Must also update the end point of highlight if mouse scrolls current line.
			if (e.HilightType != 0 && e.StretchHilight)
				{
				if (!e.TblSelCursShowing || !InSameTable (e.text[e.HilightBegRow].cid, e.text[e.HilightEndRow].cid))
					SyncHilight ();

				if (e.PaintFlag != 4)
					e.PaintFlag = 4;
				}

			if (e.HilightType != 0 && !e.StretchHilight
					 && e.HilightBegRow == e.HilightEndRow && e.HilightBegCol == e.HilightEndCol)
				e.HilightType = 0;

			//reinitialize frame array to insure coherency in case of error in PaintFrames.
			if (!e.TerArg.PageMode)
				{
				e.CurFrame = 0;
				e.frame[e.CurFrame].ScrFirstLine = e.BeginLine;
				e.frame[e.CurFrame].PageFirstLine = 0;
				e.frame[e.CurFrame].PageLastLine = e.TotalLines - 1;
				e.frame[e.CurFrame].level = 0;
				}

			if (e.PictureHilighted)
				{
				e.PaintFlag = 4;
				DrawDragPictRect ();
				}
			if (e.FrameTabsHilighted)
				{
				e.PaintFlag = 4;
				DrawDragFrameTabs ();
				}

			//remove any highlighted icons in frame tabs
			DeleteDragObjects (1, 3);

			if (e.PaintFlag < 4 && e.SpellPending && !WordBeingEdited ())
				e.PaintFlag = 4;
			if (e.PaintFlag >= 4)
				e.SpellPending = false;

			if (e.PaintFlag >= 4)
				{
				for (ix = 0; ix < e.TotalFonts; ix++)
					if (e.TerFont[ix].InUse && True (e.TerFont[ix].style & 128))
						tc.ResetUintFlag (ref e.TerFont[ix].flags, 88);
				}

			e.RepaintNo++;

			e.DirtyRect.left = -1;

			if (e.PaintFlag >= 4)
				e.PageBreakShowing = false;

			e.DrawBknd = true;

			//clear the window here with the page color when there is no background picture.
			if (e.PaintFlag == 4 && e.BkPictId == 0 && gr == e.BufGr)
				{
				COp.RECT rect;
				Color gold;

				SetRect (out rect, e.TerWinOrgX, e.TerWinOrgY, e.TerWinOrgX + e.TerWinWidth,
					e.TerWinOrgY + e.TerWinHeight);
				gold = SetBkColor (gr, PageColor ());
				OurExtTextOut (gr, 0, 0, ETO_OPAQUE, rect, null, 0, null);
				SetBkColor (gr, gold);
				e.DrawBknd = false;
				}
			else
				ClearScrForXparentWrite (gr);

			e.TotalHlSegs = 0;
			e.TotalPendPicts = 0;
			e.CloseDC = false;

			my_time[ix_time] = DateTime.Now.Ticks;
			ix_time++;
			if (e.TerArg.PageMode)
				{
				if (e.PaintFlag == 2 || e.PaintFlag == 3)
					{
					//If the row has changed height we must just paint all the frames.
					Boolean all_frames_paint = True (e.TerFlags2 & 1048576);

					//We also have to call PaintFrames if the size of the current line is now
					//different.
					if (!all_frames_paint)
						{
						Int32 lineHt;
						lineHt = GetRowHeight (e.CurLine);
						GetLineSpacing (e.CurLine, lineHt, out spaceBefore, out spaceAfter, true);
						lineHt += spaceBefore + spaceAfter;

						if (!(ScrLineHeight (e.CurLine, false) == lineHt))
							all_frames_paint = true;
						}

					if (all_frames_paint)
						{
						e.PaintFlag = 4;
						e.WrapFlag = 3;
						ClearScrForXparentWrite (gr);
						PaintFrames (gr, -1);	//full frames draw, don't know the size of the header rows.
						}
					else
						PaintFrames (gr, e.CurLine);		//paint only the header or footer that is changed, pass curline as pscreenline
					}
				else if (e.PaintFlag == 5 || e.PaintFlag == 4)
					PaintFrames (gr, -1);	//it will recalculate all the frames
				}
			else
				{
				if (e.CaretEnabled && !e.CaretHidden)
					HideCaret (e.hTerWnd);
				TerSetClipRgn ();
				if (e.PaintFlag == 2)
					{
					//Check whether the row height is the same as prior to the modification.  If yes, then we don't have to screw around
					//with repainting the previous screen line.
					if (GetLineHeight (e.CurLine, out minHt, out maxHt) == GetRowHeight (e.CurLine))
						PaintRows (gr, e.CurRow, e.CurRow);
					else
						e.PaintFlag = 5;	//repaint whole screen
					}
				if (e.PaintFlag == 5)
					PaintRows (gr, e.CurRow - 1, 9999);
				else if (e.PaintFlag == 4)
					PaintRows (gr, 0, 9999);
				}

			my_time[ix_time] = DateTime.Now.Ticks;
			ix_time++;
			e.CloseDC = true;

			ReleaseOpDC (e.TerGr);
			ReleaseOpDC (e.BufGr);

			my_time[ix_time] = DateTime.Now.Ticks;
			ix_time++;
			// Controls outside the window are hidden only after the area has been cleared, so that
			// the clear does not paint over controls that are still showing.
			HideCtls ();	//hide any pictures not in window.  This must happen after clearing of area

			e.DrawBknd = true;
			if (e.TotalHlSegs > 0)
				DrawHlSegs (e.BufGr);

			//if a paint frames, we reset all controls as to hidden due to obsolete or could be newly shown ctrls.
			if (e.PaintFlag >= 4)
				{
				Boolean update_needed = false;

				for (Int32 i = 0; i < e.TotalFonts; i++)
					{
					if (!e.TerFont[i].InUse || False (e.TerFont[i].style & 128) || True (e.TerFont[i].flags & 24))
						continue;

					if (False (e.TerFont[i].flags & 4))
						continue;

					if (HideControl (i))
						update_needed = true;
					}

				//force repaint
				if (update_needed)
					{
					e.Validate ();
					TerSetClipRgn ();
					}
				}

			if (e.WheelShowing)
				DrawWheel (gr);
			my_time[ix_time] = DateTime.Now.Ticks;
			ix_time++;

			if (True (e.BufGr) && e.UseWin)
				{
				if (!tc.disable || e.InDesignMode ())
					{
					BlastToScreen ();
					CopyControls ();
					}
				else if (tc.disable)
					{
					// Once the evaluation has lapsed and the control is not in design mode, the
					// buffer is never copied to the screen; the window is filled white and this
					// notice is drawn at mid-height.
					String temp = "EVALUATION EXPIRED!  TO PURCHASE, PLEASE VISIT:  WWW.VENDOR.EXAMPLE";

					e.TerGr.FillRectangle (
						Brushes.White,
						new Rectangle (e.TerWinOrgX, e.TerWinOrgY, e.TerWinWidth, e.TerWinHeight)
					);
					e.TerGr.DrawString
						(
							temp,
							e.TerFont[0].font,
							Brushes.Black,
							new PointF (e.TerWinOrgX, e.TerWinOrgY + e.TerWinHeight / 2)
						);
					}
				}

			my_time[ix_time] = DateTime.Now.Ticks;
			ix_time++;
			DisplayStatusInfo ();
			TerResetClipRgn ();
			if (e.CaretEnabled && !e.CaretHidden && e.UseWin)
				ShowCaret (e.hTerWnd);

			//the updating of rulers has to happen after the PaintFrames because we use the frame
			//return codes.
			if (!(!e.RulerPending && !e.VRulerPending && e.CurPage == e.VRulerPage && e.RulerSection == GetSection (e.CurLine) && e.RulerLineX == e.text[e.CurLine].x) || pg == 4)
				DrawRuler (true);

			//must place scroll bars after CurPage is fixed pagemode
			if (e.TerArg.ShowHorBar || e.TerArg.ShowVerBar)
				SetScrollBars ();

			OurSetCaretPos ();

			//redraw the border, this makes borders on pict borders more compact
			//and without gaps due to truncation of the pict borders.
			if (True (e.BorderSpill))
				RedrawNonText (e.BorderSpill);

			// After each pass the flags go back to full paint and wrap, so the next call starts
			// from a known state.
			e.PaintFlag = 4;
			e.WrapFlag = 3;

			e.UseTextMap = true;

			e.PrevCursLine = e.CurLine;
			e.PrevCursCol = e.CurCol;
			e.PrevCursLineY = e.CurLineY + e.TerWinOrgY;
			e.PrevCursPage = e.CurPage;
			e.CursDirection = 0;

			//delete the clip rgn
			if (True (e.CurClipRgn))
				e.CurClipRgn.Dispose ();
			e.CurClipRgn = null;

			e.BorderSpill = 0;
			if (False (e.TerFlags5 & 4096))
				e.UndoRef++;

			e.FirstPalette = true;

			// While the thumb is dragged its page box stays, drawn again over the window just painted.
			if (e.PageBoxShowing && e.DraggedThumb >= 0)
				{
				e.BoxPage = -1;
				DrawPageBox (e.TerGr, e.DraggedThumb);
				}
			else
				e.PageBoxShowing = false;

			e.OnWmPaint = false;

			e.PaintId++;

			//in case it was set.
			if (e.HilightType != 2 || !e.StretchHilight)
				e.HilightAtCurPos = false;

			//if the cursor is below the last screen line outside page mode, we need to loop again.
			if
			(!(!(!e.TerArg.PageMode && e.CurLine > e.frame[0].ScrLastLine) ? false : e.BeginLine < e.CurLine))
				break;

			e.BeginLine++;
			}

		//enable the scroll bars after entered text or read file etc.
		if (True (e.TerFlags & 32768))
			{
			Boolean ischanged = false;
			Boolean savThumbType = e.TerArg.ShowVerBar;

			if (!e.TerArg.WordWrap || !e.TerArg.PageMode)
				{
				ischanged = (e.BeginLine != 0 || e.frame[0].ScrLastLine + 1 != e.TotalLines);
				EnableVScrollBar (ischanged);
				}
			if (e.TerArg.PageMode)
				{
				ischanged = !(e.TerWinOrgY <= 0 && e.TotalPages <= 1) || SumPageScrHeight (0, e.TotalPages) > e.TerWinHeight;
				EnableVScrollBar (ischanged);
				}
			else if (e.TerArg.FittedView)
				{
				ischanged = !(e.TerWinOrgY <= 0 && e.TotalPages <= 1) || e.CurTextHeight > e.TerWinHeight;
				EnableVScrollBar (ischanged);
				}

			//must draw a new thumb with erase if we change its type.
			if (ischanged && !savThumbType && e.TerArg.ShowVerBar)
				SetScrollBars ();
			}
		e.InPainting = false;
		e.misc.TellCursor ();
		e.FirePostPaint (e, e.TerGr);
		return true;
		}

	/// <summary>
	/// Each pending picture is rendered into its own temporary bitmap that is count times as wide,
	/// and then blitted into the buffer DC. Metafiles get a page-color background first, because
	/// they may not fill every pixel. Controls are drawn at their own coordinates and are not
	/// blitted.
	/// </summary>
	internal void DrawScrPicts (Graphics gr)
		{
		Int32 scrX, scrY;
		Bitmap tBM;
		Graphics tgr;

		for (Int32 i = 0; i < e.TotalPendPicts; i++)
			{
			Int32 pict = e.PendPict[i].pict;
			Int32 width = e.PendPict[i].width * e.PendPict[i].count;

			tBM = new Bitmap (width, e.PendPict[i].height, e.TerGr);
			tgr = Graphics.FromImage (tBM);
			scrX = scrY = 0;

			//Control Pict coords are in ScrWinOrg
			if (IsControl (pict))
				{
				scrX = e.PendPict[i].x;
				scrY = e.PendPict[i].y;
				}

			if (e.TerFont[pict].ImageType == ImageFormat.Wmf.Guid || e.TerFont[pict].ImageType == ImageFormat.Emf.Guid)
				{
				tgr.FillRectangle (new SolidBrush (PageColor ()), new Rectangle (0, 0, width, e.PendPict[i].height));
				}

			PictOut (tgr, scrX, scrY, e.PendPict[i].width, e.PendPict[i].height, pict, e.PendPict[i].count, e.PendPict[i].LineNo, true);

			if (IsControl (pict))
				{
				}
			else
				{
				IntPtr hBM = tBM.GetHbitmap ();
				IntPtr hold = COp.Win32.SelectObject (e.hMemDC, hBM);		//source
				COp.Win32.BitBlt (e.hBufDC, e.PendPict[i].x, e.PendPict[i].y, width, e.PendPict[i].height, e.hMemDC,
					0, 0, SRCCOPY);
				// restore the memory DC and delete the temporary bitmap
				COp.Win32.SelectObject (e.hMemDC, hold);
				COp.Win32.DeleteObject (hBM);
				}

			tgr.Dispose ();
			tBM.Dispose ();
			} //for loop

		}	//end function
	/// <summary>
	/// Copies the buffer to the window. PaintFlag 2 and 3 copy only the dirty rectangle, and
	/// PaintFlag 1 copies nothing. Any other value copies the whole text window.
	/// </summary>
	internal void BlastToScreen ()
		{
		if (!COp.Win32.IsWindows)
			{
			OldBlastToScreen ();
			return;
			}
		IntPtr hScreenDC = GetOpDC (e.TerGr);

		if (e.PaintFlag == 2 || e.PaintFlag == 3)
			{
			Rectangle dirtyReal = ToRectangle (e.DirtyRect);

			COp.Win32.BitBlt (hScreenDC, dirtyReal.X, dirtyReal.Y, dirtyReal.Width, dirtyReal.Height, e.hBufDC, dirtyReal.X, dirtyReal.Y, SRCCOPY);
			}
		else if (e.PaintFlag != 1)
			{
			COp.Win32.BitBlt (hScreenDC, e.TerWinOrgX, e.TerWinOrgY, e.TerWinWidth, e.TerWinHeight, e.hBufDC, e.TerWinOrgX,
				e.TerWinOrgY, SRCCOPY);
			}

		ReleaseOpDC (e.TerGr);
		}
		}
}
