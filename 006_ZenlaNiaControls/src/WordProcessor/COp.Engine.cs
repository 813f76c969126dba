using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class COp
	{
		internal void AbsToRowCol(int idx, out int firstLine, out int firstCol) { throw new NotImplementedException(); }
		internal string AddStoryId(int StoryId, string StoryIds) { throw new NotImplementedException(); }
		internal void CloseCfmt(int i) { throw new NotImplementedException(); }
		internal int EmuToTwips(int top) { throw new NotImplementedException(); }
		internal string ExtractQuotedText(string text) { throw new NotImplementedException(); }
		internal int GetCurCfmt(int l, int p1) { throw new NotImplementedException(); }
		internal int GetSection(int curLine) { throw new NotImplementedException(); }
		internal int GetStorySlot() { throw new NotImplementedException(); }
		internal double InchesToTwips(float inches) { throw new NotImplementedException(); }
		internal void InitGroupFromStyle(tc.ClsRtf rtf, int intParam, int p2, bool p3) { throw new NotImplementedException(); }
		internal bool IsHdrFtrChar(char p0) { throw new NotImplementedException(); }
		internal int LevelCell(int x, int p1) { throw new NotImplementedException(); }
		internal bool LineInfo(int lineNo, int p1) { throw new NotImplementedException(); }
		internal ushort[] OpenCfmt(int i) { throw new NotImplementedException(); }
		internal bool PrintError(string p0, string p1) { throw new NotImplementedException(); }
		internal string RemoveStoryId(int StoryId, string StoryIds) { throw new NotImplementedException(); }
		internal void RequestPagination(bool p0) { throw new NotImplementedException(); }
		internal int RowColToAbs(int hilightBegRow, int hilightBegCol) { throw new NotImplementedException(); }
		internal int ScrToTwipsX(int p0) { throw new NotImplementedException(); }
		internal int ScrToTwipsY(int p0) { throw new NotImplementedException(); }
		internal bool SendRtfText(tc.ClsRtf rtf) { throw new NotImplementedException(); }
		internal void SetPictSize(int thisPict, int p1, int p2, bool p3) { throw new NotImplementedException(); }
		internal void SetRtfFontDefault(tc.ClsRtf rtf, tc.StrRtfGroup[] group) { throw new NotImplementedException(); }
		internal void SetRtfParaDefault(tc.ClsRtf rtf, tc.StrRtfGroup[] group) { throw new NotImplementedException(); }
		internal void SetRtfSectPaperSize(tc.ClsRtf rtf) { throw new NotImplementedException(); }
		internal void ShowMessage(string str, string title, System.Windows.Forms.MessageBoxButtons oK) { throw new NotImplementedException(); }
		internal void StripSlashes(string istr, out string tstr) { throw new NotImplementedException(); }
		internal float TwipsToInches(int twips) { throw new NotImplementedException(); }
		internal int TwipsToScrX(int p0) { throw new NotImplementedException(); }
		internal int TwipsToScrY(int p0) { throw new NotImplementedException(); }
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
