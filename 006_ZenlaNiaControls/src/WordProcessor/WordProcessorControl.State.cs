using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	public partial class WordProcessorControl
	{
		internal bool _initializing;
		internal int _lastCurCol;
		internal int _lastCurLine;
		internal bool BatchMode;
		internal int BeginLine;
		internal System.Drawing.Bitmap BkPictBM;
		internal int BkPictFlag;
		internal System.Drawing.Graphics BkPictGr;
		internal int BkPictId;
		internal int BorderMarg;
		internal bool BorderShowing;
		internal int BorderSpill;
		internal ZenlaNia.Controls.BorderStyle BorderStyle;
		internal int BotBorderHeight;
		internal int BoxLeft;
		internal int BoxPage;
		internal int BoxRight;
		internal System.Drawing.Bitmap BufBM;
		internal System.Drawing.Graphics BufGr;
		internal bool bullet;
		internal bool CaretEnabled;
		internal bool CaretEngaged;
		internal bool CaretHidden;
		internal bool CaretPositioned;
		internal tc.StrCell[] cell;
		internal tc.StrCellAux[] CellAux;
		internal char CellChar;
		internal bool CharBoxLeft;
		internal bool CharBoxRight;
		internal bool ClipEmbTable;
		internal COp.RECT ClipRect;
		internal int ClipTblLevel;
		internal bool CloseDC;
		/// <summary>Ends the instance: the host hears that it closes, the timers stop and the window's graphics are let go.</summary>
		internal void CloseTer(bool destroy)
		{
			if (!TerArg.open) return;
			SendMessageToParent(2724, (int)hTerWnd, 0, false);
			TerArg.open = false;
			draw.TerDestroyCaret();
			if (TerGr != null) TerGr.Dispose();
			TerGr = null;
			hTerWnd = IntPtr.Zero;
		}
		internal int CommandId;
		internal bool CommentBegin;
		internal System.Drawing.Color CommentBkColor;
		internal System.Drawing.Color CommentBorderColor;
		internal bool CommentEnd;
		internal bool CommentsFound;
		internal bool ContainsParaFrames;
		internal System.Drawing.Color CurBackColor;
		internal System.Drawing.Region CurClipRgn;
		internal int CurCol;
		internal int CurFmtId;
		internal System.Drawing.Color CurForeColor;
		internal int CurFrame;
		internal int CurLine;
		internal int CurLineY;
		internal int CurObject;
		internal int CurPage;
		internal int CurPfmt;
		internal int CurRow;
		internal int CurScrSeg;
		internal int CursDirection;
		internal int CurSID;
		internal int CurTextHeight;
		internal char CurUndoType;
		internal int DblClickEndCol;
		internal int DblClickEndRow;
		internal bool DblClickHilight;
		internal System.Windows.Forms.InputLanguage DefInpLang;
		internal int DefLang;
		internal int DefTabType;
		internal int DefTabWidth;
		internal COp.RECT DirtyRect;
		internal int DispTextHt;
		internal int DlgInt1;
		internal string DlgText1;
		internal int DocHeight;
		internal string DocName;
		internal int DocTextFlow;
		internal bool DoDefWndProc;
		internal bool DoPostProcessing;
		internal bool DragCursorMoved;
		internal tc.StrDragObj[] DragObj;
		internal bool DrawBknd;
		internal int EditCol;
		internal bool EditingParaStyle;
		internal int EditLine;
		internal bool EditPageHdrFtr;
		internal int EditWordIndex;
		internal int EditWordLen;
		internal bool EnableTransparent;
		internal bool EndnoteAtSect;
		internal int EndnoteNumFmt;
		internal int EvalTimerCount;
		internal bool ExpandJustification;
		internal bool ExpandLineFmt;
		internal int ExtraSpaceScrX;
		internal int FileFormat;
		internal int FirstComment;
		internal int FirstFramePage;
		internal int FirstFreeCellId;
		internal int FirstPage2Frame;
		internal int FirstPageHeight;
		internal bool FirstPalette;
		internal bool FontsReleased;
		internal int FootnoteNumFmt;
		internal string FootnoteRest;
		internal int FootnoteRestFont;
		internal tc.StrFrame[] frame;
		internal System.Drawing.Color FrameBkColor;
		internal int FrameCellId;
		internal bool FrameClicked;
		internal int FrameHeight;
		internal bool FrameRefreshEnabled;
		internal int FrameRowId;
		internal int FrameShading;
		internal bool FramesSorted;
		internal bool FrameTabsHilighted;
		internal bool FullCellHilight;
		/// <summary>The cursor's line and column; when col comes in as -1, line is the absolute offset and col stays -1.</summary>
		internal void GetTerCursorPos(out int line, ref int col)
		{
			if (col == -1) line = pos.RowColToAbs(CurLine, CurCol);
			else
			{
				line = CurLine;
				col = CurCol;
			}
		}
		internal bool HasOverlayingFrames;
		internal System.IntPtr hBkPictBM;
		internal System.IntPtr hBkPictDC;
		internal System.IntPtr hBufBM;
		internal System.IntPtr hBufDC;
		internal bool HideChanges;
		internal bool HilightAtCurPos;
		internal int HilightBegCol;
		internal int HilightBegRow;
		internal int HilightEndCol;
		internal int HilightEndRow;
		internal bool HilightTimerOn;
		internal int HilightType;
		internal bool HilightWithColCursor;
		internal tc.StrHlSeg[] HlSeg;
		internal System.IntPtr hMemDC;
		internal System.IntPtr hOldBufBM;
		internal bool HoldMessages;
		internal System.IntPtr hPrevBkPictBM;
		internal System.IntPtr hRulerFont;
		internal System.IntPtr hStatusFont;
		internal System.IntPtr hTerCurFont;
		internal System.IntPtr hTerWnd;
		internal bool HtmlMode;
		internal int ImgDenX;
		internal int ImgDenY;
		internal bool InDialogBox;
		internal bool InDragDrop;
		internal bool InDrawEval;
		internal tc.StrArg InitArg;
		internal System.Drawing.Bitmap InitBkBM;
		internal bool InOleDrag;
		internal bool InPainting;
		internal bool InPrinting;
		internal bool InPrintPreview;
		internal int InputFontId;
		internal bool InRtfRead;
		internal bool InsertMode;
		internal bool InsertTerText(string text, bool repaint) { return io.TerInsertText(text, -1, -1, repaint); }
		internal bool InUndo;
		internal bool IsPortrait;
		internal int LastComment;
		internal int LastFramePage;
		internal int LeftBorderWidth;
		internal ushort[] LineCfmt;
		internal char[] LineText;
		internal int LineWidth;
		internal int LinkStyle;
		internal tc.StrList[] list;
		internal tc.StrListOr[] ListOr;
		internal int MaxFonts;
		internal int MaxLinesPerWin;
		internal int MaxRtfColors;
		internal int MaxRtfGroups;
		internal int MaxSects;
		internal int MaxTblStyles;
		internal int MaxTwipsSize;
		internal bool mbcs;
		internal int MessageId;
		internal int MinThumbHt;
		internal int MinTwipsSize;
		internal bool ModifyProtectColor;
		internal int MouseCol;
		internal int MouseLine;
		internal bool MouseOnTextLine;
		internal char MouseOverShoot;
		internal int MouseStopCol;
		internal bool MouseStopDone;
		internal int MouseStopLine;
		internal bool MouseStopMsgOn;
		internal bool MouseStopTimerOn;
		internal int MouseStopX;
		internal int MouseStopY;
		internal int MouseX;
		internal int MouseY;
		internal bool MovingControl;
		internal bool NetControl;
		internal int NextSpace;
		internal int NextTab;
		internal int NextX;
		internal int NoProofingLanguageId;
		internal bool NoTabIndent;
		internal bool OnWmPaint;
		internal tc.StrOpGr[] OpGr;
		internal System.Drawing.Bitmap OrigBufBM;
		internal int OrigScrResX;
		internal int OrigScrResY;
		internal int OverhangFont;
		internal System.Drawing.Color PageBkColor;
		internal System.Drawing.Color PageBorderColor;
		internal System.Drawing.Color PageBorderLineColor;
		internal COp.RECT PageBoxRect;
		internal bool PageBoxShowing;
		internal bool PageBreakShowing;
		internal tc.StrPageInfo[] PageInfo;
		internal System.Drawing.Pen PagePen;
		internal bool PagesShowing;
		internal int PageX;
		internal int PaintBegLine;
		internal bool PaintEnabled;
		internal int PaintEndLine;
		internal int PaintFlag;
		internal int PaintFrameFlags;
		internal int PaintId;
		internal System.Drawing.Color ParaBackColor;
		internal System.Drawing.Color ParaBoxColor;
		internal int ParaBoxSpace;
		internal int ParaBoxSpaceBot;
		internal int ParaBoxSpaceTop;
		internal char ParaChar;
		internal tc.StrParaFrame[] ParaFrame;
		internal bool ParaFrameSpace;
		internal int ParaShading;
		internal int ParaSpcAft;
		internal int ParaSpcBef;
		internal void PasteRtf() { throw new NotImplementedException(); }
		internal tc.StrPendPict[] PendPict;
		internal tc.StrPfmt[] PfmtId;
		internal bool PictureClicked;
		internal bool PictureHilighted;
		internal ushort[] pLineCharWidth;
		internal bool PosPageHdrFtr;
		internal int PprKind;
		internal int PrevComment;
		internal int PrevCursCol;
		internal int PrevCursLine;
		internal int PrevCursLineY;
		internal int PrevCursPage;
		internal tc.StrRtfParaFrameInfo PrevRtfParaFrameInfo;
		internal int PrtCurPage;
		internal tc.StrFont[] PrtFont;
		internal int PrtLeftMarg;
		internal int PrtLeftMargin;
		internal System.IntPtr PrtRgn;
		internal System.Drawing.Drawing2D.GraphicsState PrtState;
		internal int PrtStateLevel;
		internal int PrtTopMargin;
		internal tc.StrLineSeg[] pScrSeg;
		internal PvTlbControl PvTlb;
		internal bool RedrawBorder;
		internal int RepageBeginLine;
		internal bool repaginating;
		internal int RepaintNo;
		internal bool RepaintRuler;
		internal int RestrictStyles;
		internal tc.StrReviewer[] reviewer;
		internal int[] RowHeight;
		internal int[] RowX;
		internal int[] RowY;
		internal int RtfCurCellId;
		internal int RtfCurRowId;
		internal bool RtfInEquation;
		internal int RtfInHdrFtr;
		internal int RtfInitCellId;
		internal int RtfInitLevel;
		internal int RtfInput;
		internal int RtfLastCellX;
		internal int RtfParaFID;
		internal tc.StrRtfParaFrameInfo RtfParaFrameInfo;
		internal bool RtfUsesCharFlow;
		internal System.Drawing.Font RulerFont;
		internal System.Drawing.Font RulerFontBold;
		internal int RulerFontHeight;
		internal int RulerLineX;
		internal bool RulerPending;
		internal COp.RECT RulerRect;
		internal int RulerSection;
		internal tc.StrScrCtl[] ScrCtl;
		internal int ScrFrameAngle;
		internal System.Drawing.Bitmap ScrollBM;
		internal int ScrResX;
		internal int ScrResY;
		internal bool ScrRtl;
		internal bool ScrSegNonText;
		internal int ScrYOffset;
		internal int SectLine;
		internal bool SendActionMsg;
		/// <summary>Puts the cursor at (line, col), or at the absolute offset line when col is -1, and drops the selection.</summary>
		internal bool SetTerCursorPos(int line, int col, bool repaint)
		{
			if (col == -1) pos.AbsToRowCol(line, out line, out col);
			if (line < 0 || line >= TotalLines) return false;
			if (col < 0) col = 0;
			if (col > text[line].len) col = text[line].len;
			CurLine = line;
			CurCol = col;
			HilightType = COp.HI_NONE;
			PaintFlag = 4;
			if (repaint && IsHandleCreated) draw.PaintTer();
			return true;
		}
		internal bool ShadeBegin;
		internal bool ShadeEnd;
		internal bool ShowPageBorder;
		internal bool ShowPageBreak;
		internal bool ShowParaMark;
		internal bool ShowVRuler;
		internal int SpaceAft;
		internal int SpaceBef;
		internal bool SpellPending;
		internal int StatusBarHeight;
		internal System.Drawing.Color StatusBkColor;
		internal System.Drawing.Color StatusColor;
		internal int StatusColPos;
		internal System.Drawing.Font StatusFont;
		internal int StatusFontHeight;
		internal int StatusLinePos;
		internal int StatusLineWidth;
		internal int StatusRowPos;
		internal tc.ClsStory[] story;
		internal bool StretchHilight;
		internal tc.StrStyle[] StyleId;
		internal int TabFlags;
		internal tc.StrTableAux[] TableAux;
		internal tc.StrTableRow[] TableRow;
		internal bool TblSelCursShowing;
		internal tc.StrTableStyle[] TblStyle;
		internal int TdnBegLine;
		internal int TdnCurCol;
		internal int TdnCurLine;
		internal int TdnHilightBegCol;
		internal int TdnHilightBegRow;
		internal int TdnHilightEndCol;
		internal int TdnHilightEndRow;
		internal int TdnHilightType;
		internal int TdnModified;
		internal string TdnText;
		internal int TdnWinOrgY;
		internal ushort[] TempCfmt;
		internal string TempString;
		internal string TempString1;
		internal tc.StrArg TerArg;
		internal tc.StrBlt[] TerBlt;
		internal int TerClassName;
		/// <summary>Carries out a command (a MenuCommand or navigation id) as the menu would.</summary>
		internal void TerCommand(int id)
		{
			if (!TerArg.open) return;
			int save = CommandId;
			CommandId = id;
			try { mnu.ProcessCommand(id); }
			finally { CommandId = save; }
		}
		internal System.Drawing.Font TerCurFont;
		internal int TerFlags;
		internal int TerFlags2;
		internal int TerFlags3;
		internal int TerFlags4;
		internal int TerFlags5;
		internal int TerFlags6;
		internal int TerFlags7;
		internal int TerFlags8;
		internal int TerFlags9;
		internal tc.StrFont[] TerFont;
		internal int TerGetLine(int lineNo, out string buf, out int[] attr) { throw new NotImplementedException(); }
		internal bool TerGetReadOnly() { return TerArg.ReadOnly; }
		internal System.Drawing.Graphics TerGr;
		internal int TerInsertPictureFile(string linkPictPlaceHolder, bool p1, int p2, bool p3) { throw new NotImplementedException(); }
		internal int TerOpFlags;
		internal int TerOpFlags2;
		internal int TerPastePicture(string file, System.Drawing.Image image, int width, int height, bool undo) { throw new NotImplementedException(); }
		internal void TerPictLinkName(int curObject, bool p1, ref string tstr) { throw new NotImplementedException(); }
		internal COp.RECT TerRect;
		internal void TerRepaint(bool ClearBackground) { draw.TerRepaint(ClearBackground); }
		internal tc.StrSect[] TerSect;
		internal tc.StrSect1[] TerSect1;
		internal void TerSetBkPictId(int pictId, int p1, bool p2) { throw new NotImplementedException(); }
		/// <summary>Keeps the key it is given. The rule that makes a key valid is in no file, so no key is accepted and the control stays an evaluation copy.</summary>
		internal void TerSetLicenseKey(string key) { tc.UserKey = key; }
		internal void TerSetModify(bool modified) { TerArg.modified = modified ? Math.Max(TerArg.modified, 1) : 0; }
		internal void TerSetPictSize(int pict, int p1, int p2) { throw new NotImplementedException(); }
		internal void TerSetReadOnly(bool value)
		{
			TerArg.ReadOnly = InitArg.ReadOnly = value;
			PaintFlag = 4;
			if (IsHandleCreated) Invalidate();
		}
		/// <summary>Shows the document at percent of its size (10 to 500): the screen resolution, fonts, indents and rows follow.</summary>
		internal void TerSetZoom(int percent)
		{
			if (percent < 10) percent = 10;
			if (percent > 500) percent = 500;
			ZoomPercent = percent;
			ScrResX = COp.MulDiv(OrigScrResX, percent, 100);
			ScrResY = COp.MulDiv(OrigScrResY, percent, 100);
			if (!TerArg.PrintView)
			{
				UnitResX = ScrResX;
				UnitResY = ScrResY;
			}
			fnt.RecreateFonts(TerGr);
			wrp.WordWrap(0, TotalLines);
			PaintFlag = 4;
			if (IsHandleCreated) Invalidate();
		}
		internal tc.StrTab[] TerTab;
		internal COp.TEXTMETRIC TerTextMet;
		internal System.Windows.Forms.Control TerTlb;
		internal int TerWinHeight;
		internal int TerWinOrgX;
		internal int TerWinOrgY;
		internal COp.RECT TerWinRect;
		internal int TerWinWidth;
		internal tc.StrLine[] text;
		internal int TextBorder;
		internal System.Drawing.Color TextBorderColor;
		internal System.Drawing.Color TextDefBkColor;
		internal System.Drawing.Color TextDefColor;
		internal System.Drawing.Brush ToolbarBrush;
		internal bool ToolBarFillStyles;
		internal int ToolBarHeight;
		internal int TopBorderHeight;
		internal int TotalCells;
		internal int TotalFonts;
		internal int TotalFrames;
		internal int TotalLines;
		internal int TotalListOr;
		internal int TotalLists;
		internal int TotalOpGrs;
		internal int TotalPages;
		internal int TotalParaFrames;
		internal int TotalPfmts;
		internal int TotalPreviewPages;
		internal int TotalReviewers;
		internal int TotalScrSeg;
		internal int TotalSects;
		internal int TotalSID;
		internal int TotalSpeedKeys;
		internal int TotalStories;
		internal int TotalTableRows;
		internal int TotalTblStyles;
		internal bool TrackChanges;
		internal int TrackRev;
		internal tc.ClsDateTime TrackTime;
		internal bool transparent;
		internal int TsFrameY;
		internal int UndoRef;
		internal int UnitResX;
		internal int UnitResY;
		internal bool UseHtmlAutoSpacing;
		internal string UserDir;
		internal bool UseTextMap;
		internal bool UseW2007Features;
		internal int VerScrollPos;
		internal int VerThumbSize;
		internal bool VerySmallMovement;
		internal int ViewKind;
		internal bool ViewPageHdrFtr;
		internal int VRulerPage;
		internal bool VRulerPending;
		internal COp.RECT VRulerRect;
		internal bool WaitForOle;
		internal System.Windows.Forms.Cursor WheelCur;
		internal System.Windows.Forms.Cursor WheelDownCur;
		internal System.Windows.Forms.Cursor WheelFullCur;
		internal bool WheelShowing;
		internal bool WheelTimerDownOn;
		internal bool WheelTimerUpOn;
		internal System.Windows.Forms.Cursor WheelUpCur;
		internal int WheelX;
		internal int WheelY;
		internal bool WindowBeingCreated;
		internal int WinHeight;
		internal int WinWidth;
		internal int WinYOffset;
		internal int WinYOffsetLine;
		internal System.Drawing.Imaging.ImageAttributes WmImageAttr;
		internal int WmParaFID;
		internal bool WmWashed;
		internal char[] wrap;
		internal int WrapAddLines;
		internal ushort[] WrapCfmt;
		internal int[] WrapCharWidth;
		internal int WrapFlag;
		internal bool WrapPending;
		internal int WrapSect;
		internal int ZoomPercent;
		// Hidden text is shown (its characters take room); a wrap width set in twips outside page mode (0 = the window).
		internal bool ShowHiddenText;
		internal int WrapWidthTwips;
	}
}
