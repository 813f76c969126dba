using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CXml : COp
	{
		internal void BeginXmlTable(tc.ClsRtf rtf) { throw new NotImplementedException(); }
		internal void DeleteRtfRow(tc.ClsRtf rtf, int openRowId) { throw new NotImplementedException(); }
		internal bool DoXmlActiveX(tc.ClsRtf rtf, bool begin, string ele, int eleLen) { throw new NotImplementedException(); }
		internal bool DoXmlCell(tc.ClsRtf rtf, bool begin, string ele, int eleLen) { throw new NotImplementedException(); }
		internal bool DoXmlCharFmt(tc.ClsRtf rtf, bool begin, string ele, int eleLen) { throw new NotImplementedException(); }
		internal bool DoXmlComment(tc.ClsRtf rtf, bool begin, string ele, int eleLen) { throw new NotImplementedException(); }
		internal bool DoXmlDrawing(tc.ClsRtf rtf, bool begin, string ele, int eleLen) { throw new NotImplementedException(); }
		internal bool DoXmlParaFmt(tc.ClsRtf rtf, bool begin, string ele, int eleLen) { throw new NotImplementedException(); }
		internal bool DoXmlPict(tc.ClsRtf rtf, bool begin, string ele, int eleLen) { throw new NotImplementedException(); }
		internal bool DoXmlRow(tc.ClsRtf rtf, bool begin, string ele, int eleLen) { throw new NotImplementedException(); }
		internal bool DoXmlStyleSheet(tc.ClsRtf rtf, bool begin, string ele, int eleLen) { throw new NotImplementedException(); }
		internal bool DoXmlTable(tc.ClsRtf rtf, bool begin, string ele, int eleLen) { throw new NotImplementedException(); }
		internal void FreeListOr(int t) { throw new NotImplementedException(); }
		internal int GetListOrSlot() { throw new NotImplementedException(); }
		internal int GetListSlot() { throw new NotImplementedException(); }
		internal int GetNewStoryFont(ushort CurFont, int StoryId, int flags, string StoryIds, int p4, int p5) { throw new NotImplementedException(); }
		internal int GetStoryFont(int FontId, string StoryIds) { throw new NotImplementedException(); }
		internal bool ImportRtfData(int p0, ref tc.StrRtfGroup p1, tc.ClsRtf p2, tc.StrRtfPict rtfPict, tc.StrRtfObject rtfObject) { throw new NotImplementedException(); }
		internal void InitRtfGroup(tc.ClsRtf rtf, int groupLevel) { throw new NotImplementedException(); }
		internal void InitXmlRunProps(tc.ClsRtf rtf) { throw new NotImplementedException(); }
		internal bool IsSameListOr(tc.StrListOr p0, tc.StrListOr list) { throw new NotImplementedException(); }
		internal void MakeRtfBookmark(tc.ClsRtf rtf, string val) { throw new NotImplementedException(); }
		internal void ProcessRtfControl(tc.ClsRtf rtf) { throw new NotImplementedException(); }
		internal bool ReadRtfFormField2(tc.ClsRtf rtf, ref tc.StrRtfPict pict) { throw new NotImplementedException(); }
		internal void ReadRtfLinkedPicture(tc.ClsRtf rtf, string s) { throw new NotImplementedException(); }
		internal void SetXlateLs(tc.ClsRtf rtf, int rtfLs, int t) { throw new NotImplementedException(); }
		internal void SetXmlGroupFontProps(tc.ClsRtf rtf) { throw new NotImplementedException(); }
		internal double UsaStrToDouble(string str) { throw new NotImplementedException(); }
	}
}
