using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class COp
	{
		internal void DeleteObject(System.IntPtr hRgn) { throw new NotImplementedException(); }
		internal System.IntPtr GetOpDC(System.Drawing.Graphics terGr) { throw new NotImplementedException(); }
		internal void ReleaseOpDC(System.Drawing.Graphics terGr) { throw new NotImplementedException(); }
		internal void Arc(System.Drawing.Graphics gr, System.Drawing.Pen pen, COp.RECT rect, int begX, int begY, int endX, int endY) { throw new NotImplementedException(); }
		internal bool BitBlt(System.Drawing.Graphics gr, int x, int y, int width, int height, System.IntPtr hSrcDC, int srcX, int srcY, int rop) { throw new NotImplementedException(); }
		internal bool BitBlt(System.Drawing.Graphics gr, int destX, int destY, int destWidth, int destHeight, System.Drawing.Graphics srcGr, System.Drawing.Bitmap srcBM, int srcX, int srcY, int rop) { throw new NotImplementedException(); }
		internal System.IntPtr CreatePen(System.Drawing.Pen shadowPen) { throw new NotImplementedException(); }
		internal void DisengageCaret() { throw new NotImplementedException(); }
		internal int DrawText(System.Drawing.Graphics gr, string str, System.Drawing.Font font, System.Drawing.Color color, COp.RECT p4, int p5) { throw new NotImplementedException(); }
		internal void Ellipse(System.Drawing.Graphics gr, bool fill, System.Drawing.Color brushColor, System.Drawing.Pen pen, COp.RECT rect) { throw new NotImplementedException(); }
		internal System.IntPtr ExtCreatePen(System.Drawing.Pen solidPen) { throw new NotImplementedException(); }
		internal int ExtTextOut(System.Drawing.Graphics gr, int x, int y, int options, COp.RECT rect, char[] text, int count, int[] dx) { throw new NotImplementedException(); }
		internal int ExtTextOut(System.Drawing.Graphics gr, int x, int y, int options, char[] text, int count, int[] dx) { throw new NotImplementedException(); }
		internal void FillRect(System.Drawing.Graphics gr, System.Drawing.Color brushColor, ref COp.RECT rect) { throw new NotImplementedException(); }
		internal int GetBkMode(System.Drawing.Graphics gr) { throw new NotImplementedException(); }
		internal int GetKeyState(int vK_SHIFT) { throw new NotImplementedException(); }
		internal System.Drawing.Color GetTextColor(System.Drawing.Graphics gr) { throw new NotImplementedException(); }
		internal void GetTextExtentPoint(System.Drawing.Graphics gr, System.Drawing.Font font, string str, int count, out COp.SIZE size) { throw new NotImplementedException(); }
		internal void GetTextExtentPoint(System.Drawing.Graphics gr, System.IntPtr hFont, string str, int count, out COp.SIZE size) { throw new NotImplementedException(); }
		internal void HideCaret(System.IntPtr hWnd) { throw new NotImplementedException(); }
		internal void InitCaret() { throw new NotImplementedException(); }
		internal void KillTimer(System.IntPtr hWnd, int TimerId) { throw new NotImplementedException(); }
		internal bool LineTo(System.IntPtr hDC, int x, int y) { throw new NotImplementedException(); }
		internal void LPtoDP(System.Drawing.Graphics gr, System.Drawing.Point[] box) { throw new NotImplementedException(); }
		internal bool MoveToEx(System.IntPtr hDC, int x, int y, System.IntPtr pPt) { throw new NotImplementedException(); }
		internal bool OpDCIsOpen(System.Drawing.Graphics gr) { throw new NotImplementedException(); }
		internal System.Drawing.Point OurPointToClient(System.Drawing.Point size_loc) { throw new NotImplementedException(); }
		internal void OurSetCaretPos() { throw new NotImplementedException(); }
		internal System.Drawing.Font OurSetFont(System.Drawing.Graphics gr, System.Drawing.Font font) { throw new NotImplementedException(); }
		internal System.IntPtr OurSetFont(System.Drawing.Graphics gr, System.IntPtr hFont) { throw new NotImplementedException(); }
		internal bool PeekMessage(out COp.MSG msg, System.IntPtr hTerWnd, int p2, int p3, int p4) { throw new NotImplementedException(); }
		internal void Polygon(System.Drawing.Graphics gr, System.Drawing.Color brushColor, System.Drawing.Point[] pt) { throw new NotImplementedException(); }
		internal void Polygon(System.Drawing.Graphics gr, bool fill, System.Drawing.Color brushColor, System.Drawing.Pen pen, System.Drawing.Point[] pt) { throw new NotImplementedException(); }
		internal void ReleaseOpDC(System.Drawing.Graphics gr, bool p1) { throw new NotImplementedException(); }
		internal void RestoreDC(System.Drawing.Graphics gr, int restoreId) { throw new NotImplementedException(); }
		internal void RoundRect(System.Drawing.Graphics gr, bool fill, System.Drawing.Color brushColor, System.Drawing.Pen pen, COp.RECT rect, int arcWidth, int arcHeight) { throw new NotImplementedException(); }
		internal int SaveDC(System.Drawing.Graphics gr) { throw new NotImplementedException(); }
		internal void SelectClipRgn(System.Drawing.Graphics gr, System.IntPtr hRgn) { throw new NotImplementedException(); }
		internal System.IntPtr SelectObject(System.IntPtr hOpDC, System.IntPtr hPen) { throw new NotImplementedException(); }
		internal System.Drawing.Color SetBkColor(System.Drawing.Graphics gr, System.Drawing.Color colorA) { throw new NotImplementedException(); }
		internal int SetBkMode(System.Drawing.Graphics gr, int p1) { throw new NotImplementedException(); }
		internal void SetPixel(System.Drawing.Graphics gr, int ii, int y1, System.Drawing.Color color) { throw new NotImplementedException(); }
		internal System.Drawing.Color SetTextColor(System.Drawing.Graphics gr, System.Drawing.Color colorB) { throw new NotImplementedException(); }
		internal int SetTimer(System.IntPtr hWnd, int TimerId, int period) { throw new NotImplementedException(); }
		internal void ShowCaret(System.IntPtr hWnd) { throw new NotImplementedException(); }
		internal void TerDestroyCaret() { throw new NotImplementedException(); }
		internal void TextOut(System.Drawing.Graphics gr, int p1, int p2, string breakString, int length) { throw new NotImplementedException(); }
		internal void Rectangle(System.Drawing.Graphics gr, System.Drawing.Pen pen, int x, int y, int width, int height) { throw new NotImplementedException(); }
	}
}
