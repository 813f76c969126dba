using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class COp
	{
		internal void CompressCfmt(int j) { throw new NotImplementedException(); }
		internal int CreateCommentFont(System.Drawing.Graphics gr, int id, bool p2) { throw new NotImplementedException(); }
		internal void ExpandCfmt(int j) { throw new NotImplementedException(); }
		internal int GetCurPage(int curLine) { throw new NotImplementedException(); }
		internal int GetFirstIndent(int j, out int firstIndent, out bool hasBullet, out int extCharSpaceW, bool p4) { throw new NotImplementedException(); }
		internal ushort[] GetLineCharWidth(int j) { throw new NotImplementedException(); }
		internal int GetLineHeight(int j, out int baseHeight, out int tmpHeight) { throw new NotImplementedException(); }
		internal void GetLineSpacing(int curLine, int lineHt, out int spaceBefore, out int spaceAfter, bool p4) { throw new NotImplementedException(); }
		internal void GetLineSpacing2(int j, int p1, out int spcBef, out int spcAft, out int paraSpcBef, out int paraSpcAft, bool p6) { throw new NotImplementedException(); }
		internal int GetLineWidth2(int j, bool p1, bool useSideBearingHilite, bool p3) { throw new NotImplementedException(); }
		internal int GetNewColor(ushort p0, int p1, int p2, string p3, int lineNo, int p5) { throw new NotImplementedException(); }
		internal int GetNewFont(System.Drawing.Graphics gr, int CurFont, string TypeFace, int TwipsSize, int style, System.Drawing.Color TextColor, System.Drawing.Color TextBkColor, System.Drawing.Color UlineColor, int FieldId, int AuxId, int Aux1Id, int CharStyId, int ParaStyId, int expand, int TempStyle, int lang, string FieldCode, int offset, int ScaleX, int CharFlags, int TextAngle) { throw new NotImplementedException(); }
		internal int GetObjSpcBef(int j, bool p1) { throw new NotImplementedException(); }
		internal int GetRowHeight(int curLine) { throw new NotImplementedException(); }
		internal void GetTabPos(int pfmt, tc.StrTab p1, int nX, out int rtl_id3, out int rtl_id4, out byte flags, bool p6) { throw new NotImplementedException(); }
		internal int[] GetTextCharWidth(int curFmtId, char[] vscancut, int count, ushort[] pWidth) { throw new NotImplementedException(); }
		internal int GetTextHeight(char[] text, ushort[] cfmt, int len, bool screen, out int BaseHeight, out int ExtLead) { throw new NotImplementedException(); }
		internal bool HiddenText(int p0) { throw new NotImplementedException(); }
		internal bool IsHiddenLine(int lineNo) { throw new NotImplementedException(); }
		internal bool IsLineVisible(int i) { throw new NotImplementedException(); }
		internal bool LineEndsInBreak(int p0) { throw new NotImplementedException(); }
		internal bool LineSelected(int i) { throw new NotImplementedException(); }
		internal int LineTextAngle(int p0) { throw new NotImplementedException(); }
		internal int LwrCharWidth(int p0, bool p1, char p2) { throw new NotImplementedException(); }
		internal int PageTextWidth() { throw new NotImplementedException(); }
		internal void RecreateFonts(System.Drawing.Graphics gr) { throw new NotImplementedException(); }
		internal int ScrLineHeight(int tline, bool p1) { throw new NotImplementedException(); }
		internal int SetCurLangFont2(int CurFont, System.Windows.Forms.InputLanguage lang) { throw new NotImplementedException(); }
		internal int TableLevel(int tline) { throw new NotImplementedException(); }
		internal int TerWrapWidth(int curLine, int p1) { throw new NotImplementedException(); }
		internal bool CreateOneFont(System.Drawing.Graphics gr, int FontId, bool screen) { throw new NotImplementedException(); }
	}
}
