using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class COp
	{
		internal void AbsToRowCol(int idx, out int firstLine, out int firstCol) { throw new NotImplementedException(); }
		internal void CloseCfmt(int i) { throw new NotImplementedException(); }
		internal int GetCurCfmt(int l, int p1) { throw new NotImplementedException(); }
		internal int GetSection(int curLine) { throw new NotImplementedException(); }
		internal bool IsHdrFtrChar(char p0) { throw new NotImplementedException(); }
		internal bool LineInfo(int lineNo, int p1) { throw new NotImplementedException(); }
		internal ushort[] OpenCfmt(int i) { throw new NotImplementedException(); }
		internal bool PrintError(string p0, string p1) { throw new NotImplementedException(); }
		internal void RequestPagination(bool p0) { throw new NotImplementedException(); }
		internal int RowColToAbs(int hilightBegRow, int hilightBegCol) { throw new NotImplementedException(); }
		internal void ShowMessage(string str, string title, System.Windows.Forms.MessageBoxButtons oK) { throw new NotImplementedException(); }
		internal void WordWrap(int p0, int totalLines) { throw new NotImplementedException(); }
		internal partial struct BITMAPFILEHEADER
		{
			internal uint bfOffBits;
			internal int bfReserved1;
			internal int bfReserved2;
			internal uint bfSize;
			internal int bfType;
			internal byte[] GetBytes() { throw new NotImplementedException(); }
		}
		internal partial struct BITMAPINFOHEADER
		{
			internal int biBitCount;
			internal int biClrUsed;
			internal int biSize;
		}
	}
}
