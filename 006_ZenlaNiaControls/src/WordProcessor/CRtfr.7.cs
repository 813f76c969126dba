using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CRtfr : COp
	{
		internal CRtfr(WordProcessorControl Tern) : base(Tern) { }
		internal bool AllocTabw(int line) { throw new NotImplementedException(); }
		internal void ApplyRtfTagId(tc.ClsRtf rtf, int l) { throw new NotImplementedException(); }
		internal bool BeginRtfTable(tc.ClsRtf rtf, tc.StrRtfGroup[] grp, int level, out int beginResult) { throw new NotImplementedException(); }
		internal bool BuildRtfAnimSeq(ref tc.StrRtfGroup group, tc.StrRtfPict pic, int obj) { throw new NotImplementedException(); }
		internal void BuildRtfPictFrame(ref tc.StrRtfGroup group, int obj) { throw new NotImplementedException(); }
		internal bool BuildRtfPicture(ref tc.StrRtfGroup group, tc.StrRtfPict pict, int obj) { throw new NotImplementedException(); }
		internal bool CopyRtfRow(tc.ClsRtf rtf, tc.StrRtfGroup[] grp, int level) { throw new NotImplementedException(); }
		internal void CopyToOutBuf(tc.ClsRtf rtf) { throw new NotImplementedException(); }
		internal void CreateFakeMetafile(ref tc.StrRtfPict pict) { throw new NotImplementedException(); }
		internal bool CreateRtfCell(tc.ClsRtf rtf, tc.StrRtfGroup[] group, int groupLevel) { throw new NotImplementedException(); }
		internal void DeleteTerObject(int f) { throw new NotImplementedException(); }
		internal void DelExistingCells(int rtfCurRowId) { throw new NotImplementedException(); }
		internal void DoRtfUnicodeChar(tc.ClsRtf rtf, int level) { throw new NotImplementedException(); }
		internal void ExpandSectArray(int p0) { throw new NotImplementedException(); }
		internal int FindOpenSlot() { throw new NotImplementedException(); }
		internal void FixNegativeIndents(tc.ClsRtf rtf) { throw new NotImplementedException(); }
		internal void FixStyleList(tc.ClsRtf rtf) { throw new NotImplementedException(); }
		internal void FmtRtfFootnoteNbr(tc.ClsRtf rtf, out string endnoteMarker, int endnoteNo, int endnoteNumFmt) { throw new NotImplementedException(); }
		internal int GetBitVal(uint packedDate, int p1, int p2) { throw new NotImplementedException(); }
		internal int GetCellColumn(int rtfCurCellId, bool p1) { throw new NotImplementedException(); }
		internal char GetCurChar(int curLine, int curCol) { throw new NotImplementedException(); }
		internal void GetDateString(string dateFmt0, out string dateFmt1, int p2) { throw new NotImplementedException(); }
		internal void GetRtfCommentInfo(tc.ClsRtf rtf, int p1) { throw new NotImplementedException(); }
		internal int HexCharToInt(char p0) { throw new NotImplementedException(); }
		internal void HideHiddenParaMarkers() { throw new NotImplementedException(); }
		internal bool IsAsianLang(int lang) { throw new NotImplementedException(); }
		internal bool IsHexChar(char p0) { throw new NotImplementedException(); }
		internal bool IsSameFieldCode(string code1, string code2) { throw new NotImplementedException(); }
		internal bool IsSameStoryIds(string ids1, string ids2) { throw new NotImplementedException(); }
		internal bool IsSectionBorder(int borderType) { throw new NotImplementedException(); }
		internal void LinePointsToRect(int rtfParaFID, int x, int paraY, int p3, int p4) { throw new NotImplementedException(); }
		internal void MergeRtfLinePieces(int p0, int p1) { throw new NotImplementedException(); }
		internal int ReadRtfBookmark(tc.ClsRtf rtf) { throw new NotImplementedException(); }
		internal int ReadRtfBullet(tc.ClsRtf rtf) { throw new NotImplementedException(); }
		internal int ReadRtfFontTable(tc.ClsRtf rtf) { throw new NotImplementedException(); }
		internal int ReadRtfFormField(tc.ClsRtf rtf) { throw new NotImplementedException(); }
		internal void ReadRtfGroupText(tc.ClsRtf rtf, out string GroupText) { throw new NotImplementedException(); }
		internal void ReadRtfInfo(tc.ClsRtf rtf) { throw new NotImplementedException(); }
		internal int ReadRtfList(tc.ClsRtf rtf) { throw new NotImplementedException(); }
		internal int ReadRtfListOr(tc.ClsRtf rtf) { throw new NotImplementedException(); }
		internal void ReadRtfReviewers(tc.ClsRtf rtf) { throw new NotImplementedException(); }
		internal int ReadRtfTag(tc.ClsRtf rtf) { throw new NotImplementedException(); }
		internal bool RealizeControl(int pict, System.Windows.Forms.Control ctl) { throw new NotImplementedException(); }
		internal void RecreateSections() { throw new NotImplementedException(); }
		internal void Repaginate(bool p0, bool p1, int p2, bool p3) { throw new NotImplementedException(); }
		internal void RepairTable(bool p0) { throw new NotImplementedException(); }
		internal bool RtfHdrFtrExists(int initSect) { throw new NotImplementedException(); }
		internal bool RtfTextToUnicode(tc.ClsRtf rtf, string text, out string w, ref tc.StrRtfGroup group) { throw new NotImplementedException(); }
		internal void SaveRtfLevelInfo(tc.ClsRtf rtf, int curTblLevel) { throw new NotImplementedException(); }
		internal void SendRtfSpecChar(tc.ClsRtf rtf, char p1, int p2) { throw new NotImplementedException(); }
		internal int SetFontFieldId(int FontId, int FieldId, string FieldCode) { throw new NotImplementedException(); }
		internal void SetHdrFtrLineFlags(int l, char p1) { throw new NotImplementedException(); }
		internal void SetRowPrefWidth(tc.ClsRtf rtf, int rtfCurRowId) { throw new NotImplementedException(); }
		internal void SetRtfDocPaperSize(tc.ClsRtf rtf) { throw new NotImplementedException(); }
		internal void SetRtfFootnote(ref tc.StrRtfGroup group, int p1) { throw new NotImplementedException(); }
		internal void SetRtfParaFID(int l, ref tc.StrRtfGroup group) { throw new NotImplementedException(); }
		internal int SetRtfParaId(int p0, ref tc.StrRtfGroup p1) { throw new NotImplementedException(); }
		internal void SetRtfRowDefault(tc.ClsRtf rtf, tc.StrRtfGroup[] group, int level) { throw new NotImplementedException(); }
		internal void SetRtfTblLevel(tc.ClsRtf rtf, int p1, int level2, int level3) { throw new NotImplementedException(); }
		internal void SetSectPageSize() { throw new NotImplementedException(); }
		internal int SetTag(int line, int col, int flags, string name, string AuxText, int AuxInt) { throw new NotImplementedException(); }
		internal int SkipRtfGroup(tc.ClsRtf rtf) { throw new NotImplementedException(); }
		internal void ToggleViewHdrFtr() { throw new NotImplementedException(); }
		internal void UpdateRtfStylesheet(tc.ClsRtf rtf) { throw new NotImplementedException(); }
		internal void UpdateToolBar(bool p0) { throw new NotImplementedException(); }
		internal void XlateSizeForPrt(int pict) { throw new NotImplementedException(); }
	}
}
