using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CDraw : COp
	{
		internal void AdjustBlockForTable(ref int tmpHilightBegRow, ref int tmpHilightBegCol, ref int tmpHilightEndRow, ref int tmpHilightEndCol, bool p4) { throw new NotImplementedException(); }
		internal bool AdjustBlockForTable(bool p0) { throw new NotImplementedException(); }
		internal void AdjustHiddenPos() { throw new NotImplementedException(); }
		internal void AdjustHtmlPictWidth() { throw new NotImplementedException(); }
		internal void AdjustHtmlRulerWidth() { throw new NotImplementedException(); }
		internal bool AllSelected() { throw new NotImplementedException(); }
		internal string AlphaFormat(int numBul, bool p1) { throw new NotImplementedException(); }
		internal void AutoSpellCheck(int j) { throw new NotImplementedException(); }
		internal bool CheckForCommentChange(bool p0, int line, int len1, bool p3, int p4, int p5, bool p6) { throw new NotImplementedException(); }
		internal int ColToUnits(int begCol, int lineNo, int p2) { throw new NotImplementedException(); }
		internal void CreateCellDragObj(int p0, int rowId, int p2, int frame_top, int frame_bottom) { throw new NotImplementedException(); }
		internal void CreateRowDragObj(int p0, int cellId, int p2, int p3, int frame_bottom) { throw new NotImplementedException(); }
		internal void DeleteDragObjects(int p0, int p1) { throw new NotImplementedException(); }
		internal void DisposeBkPictBM() { throw new NotImplementedException(); }
		internal bool DoAutoSpellCheck() { throw new NotImplementedException(); }
		internal bool DocFitsInWindow() { throw new NotImplementedException(); }
		internal void DrawDragFrameTabs() { throw new NotImplementedException(); }
		internal void DrawDragPictRect() { throw new NotImplementedException(); }
		internal void DrawHlSegs(System.Drawing.Graphics gr) { throw new NotImplementedException(); }
		internal void EnableVScrollBar(bool ischanged) { throw new NotImplementedException(); }
		internal void ExpandRowArrays(int p0) { throw new NotImplementedException(); }
		internal int ExtractFootnote(System.Drawing.Graphics gr, int lenSepnLine, int y, int l, int p4, bool screen, bool p6) { throw new NotImplementedException(); }
		internal void FrameNoRotateDC(System.Drawing.Graphics gr) { throw new NotImplementedException(); }
		internal void FrameRotateDC(System.Drawing.Graphics gr, int curFrame) { throw new NotImplementedException(); }
		internal void FrameRotateRect(ref COp.RECT rect, int curFrame) { throw new NotImplementedException(); }
		internal int FrameRotateX(int x1, int y1, int curFrame) { throw new NotImplementedException(); }
		internal int FrameRotateY(int x1, int y1, int curFrame) { throw new NotImplementedException(); }
		internal int GetBorderCell(int cellId, int firstPage, bool p2) { throw new NotImplementedException(); }
		internal int GetCellSpacing(int cellId) { throw new NotImplementedException(); }
		internal int GetCharSeg(int line, int col, int TotalSegs, tc.StrLineSeg[] seg) { throw new NotImplementedException(); }
		internal int GetDragObjectSlot() { throw new NotImplementedException(); }
		internal int GetFrame(int line) { throw new NotImplementedException(); }
		internal void GetFrameSpace(int p0, COp.RECT rect, out int bk_ovrflx, out int frme_ovrflx_, out int _) { throw new NotImplementedException(); }
		internal void GetLinePoints(int frameNo, ref int x1, ref int y1, ref int x2, ref int y2) { throw new NotImplementedException(); }
		internal tc.StrLineSeg[] GetLineSeg(int line, ushort[] CharWidth, out int SegCount, int x) { throw new NotImplementedException(); }
		internal tc.StrLineSeg[] GetLineSeg2(int line, ushort[] CharWidth, out int SegCount, int len, int x, char[] text, ushort[] cfmt, int flags) { throw new NotImplementedException(); }
		internal bool GetListLevelPtr(int ls0, int lvl, out tc.StrListLevel ls2) { throw new NotImplementedException(); }
		internal int GetRulerLine() { throw new NotImplementedException(); }
		internal int GetScrPageHt(int page) { throw new NotImplementedException(); }
		internal bool HasComments(int font) { throw new NotImplementedException(); }
		internal bool HideControl(int i) { throw new NotImplementedException(); }
		internal bool HilightCellFrame(int l) { throw new NotImplementedException(); }
		internal bool HilightTableCol(int mouseLine, bool p1, bool p2) { throw new NotImplementedException(); }
		internal void HorScrollCheck() { throw new NotImplementedException(); }
		internal bool InSameTable(int cid0, int cid1) { throw new NotImplementedException(); }
		internal bool InvokeTextLink(bool p0, int mouseStopLine, int mouseStopCol) { throw new NotImplementedException(); }
		internal bool IsAccentChar(char p0) { throw new NotImplementedException(); }
		internal bool IsControl(int pict) { throw new NotImplementedException(); }
		internal bool IsDefLangRtl() { throw new NotImplementedException(); }
		internal bool IsDynField(int fieldId) { throw new NotImplementedException(); }
		internal bool IsEval() { throw new NotImplementedException(); }
		internal bool IsFirstTableRow(int r) { throw new NotImplementedException(); }
		internal bool IsLastTableRow(int r) { throw new NotImplementedException(); }
		internal bool IsPartRow(bool p0, int row, int firstPage) { throw new NotImplementedException(); }
		internal bool IsTrackChangePara(int pfmt) { throw new NotImplementedException(); }
		internal int LastScrollBeginLine() { throw new NotImplementedException(); }
		internal int LineToUnits(int p0) { throw new NotImplementedException(); }
		internal int MinTableLevel(int tmpHilightBegRow, int tmpHilightEndRow) { throw new NotImplementedException(); }
		internal System.Drawing.Color PageColor() { throw new NotImplementedException(); }
		internal int PageHdrSect(int curPage, out tc.StrHdrFtr h) { throw new NotImplementedException(); }
		internal void PaintPrintPreview() { throw new NotImplementedException(); }
		internal void PgmPageVert(int p0) { throw new NotImplementedException(); }
		internal void PreviewPageVert(int p0) { throw new NotImplementedException(); }
		internal void PrintOneLine(int line, System.Drawing.Graphics gr, int x, int y, char[] text, ushort[] cfmt, int len, int LineHeight, int BaseHeight, int[] NegSpace, int pfmt, int HyphenPos, int CharCol, int YPosAdj, int CurFrame, int LeftMarg, int PageX, ushort[] CharWidth, bool clip, int FieldX, int FieldX2, int OrigY, ref int CellHeight) { throw new NotImplementedException(); }
		internal void RefreshFrames(bool doPolish) { throw new NotImplementedException(); }
		internal void ReposPageHdrFtr(bool p0) { throw new NotImplementedException(); }
		internal int ResetTerOpFlag(int p0) { throw new NotImplementedException(); }
		internal void ResetTerOpFlag2(int p0) { throw new NotImplementedException(); }
		internal System.Drawing.Color ReverseColor(System.Drawing.Color textBkColor) { throw new NotImplementedException(); }
		internal string romanize(int numBul, bool p1) { throw new NotImplementedException(); }
		internal void RtlRect(ref COp.RECT rect, int curFrame, tc.StrLineSeg p2) { throw new NotImplementedException(); }
		internal int RtlX(int x1, int p1, int curFrame, tc.StrLineSeg p3) { throw new NotImplementedException(); }
		internal bool SameColorApprox(System.Drawing.Color color, System.Drawing.Color textBkColor) { throw new NotImplementedException(); }
		internal void ScrollText() { throw new NotImplementedException(); }
		internal void SetAnimTimer(int pict) { throw new NotImplementedException(); }
		internal void SetParaBorder(int j) { throw new NotImplementedException(); }
		internal void SetScrollBars() { throw new NotImplementedException(); }
		internal void ShowControlDragObjects(int pict) { throw new NotImplementedException(); }
		internal void ShowPictureDragObjects(int fmtid) { throw new NotImplementedException(); }
		internal int SumPageScrHeight(int p0, int totalPages) { throw new NotImplementedException(); }
		internal bool TableHilighted() { throw new NotImplementedException(); }
		internal void TerMousePos(int lParam, bool p1) { throw new NotImplementedException(); }
		internal void TerPosLine2(int p0, bool p1) { throw new NotImplementedException(); }
		internal void TerSetCursorShape(int lParam, bool p1) { throw new NotImplementedException(); }
		internal int TerTextExtentX(System.Drawing.Graphics gr, string text, int len) { throw new NotImplementedException(); }
		internal bool TrackingComment(int mouseStopLine, int mouseStopCol, out string msg) { throw new NotImplementedException(); }
		internal int UnitsToLine(int x, int terWinOrgY) { throw new NotImplementedException(); }
		internal void UpdateDynField(int j, int p1) { throw new NotImplementedException(); }
		internal bool WordBeingEdited() { throw new NotImplementedException(); }
		internal System.Drawing.Color XOrColor(System.Drawing.Color color, System.Drawing.Color pROTECT_COLOR) { throw new NotImplementedException(); }
	}
}
