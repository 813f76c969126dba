using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CPar : COp
	{
		internal CPar(WordProcessorControl Tern) : base(Tern) { }
		internal bool ClearTab(int pos, bool repaint) { throw new NotImplementedException(); }
		internal bool ParaIndentTwips(int deltaLeft, int deltaRight, int deltaFirst, bool repaint) { throw new NotImplementedException(); }
		internal bool TerBulletToText(bool all, bool repaint) { throw new NotImplementedException(); }
		internal bool TerCancelEditStyle() { throw new NotImplementedException(); }
		internal int TerCreateListBulletId2(int curListOr, int level, int bltType) { throw new NotImplementedException(); }
		internal int TerCreateTabId(tc.StrTab pTabRec) { throw new NotImplementedException(); }
		internal int TerGetBulletInfo(int idType, int id, out bool isBullet, out int start, out int level, out int symbol, out int flags) { throw new NotImplementedException(); }
		internal int TerGetBulletInfo2(int idType, int id, out bool isBullet, out int start, out int level, out int symbol, out int listOr, out int flags) { throw new NotImplementedException(); }
		internal int TerGetBulletInfo3(int idType, int id, out bool isBullet, out int start, out int level, out int symbol, out int listOr, out int flags, out string listText) { throw new NotImplementedException(); }
		internal int TerGetListId(string name) { throw new NotImplementedException(); }
		internal int TerGetListLine(int line) { throw new NotImplementedException(); }
		internal int TerGetParaAux1Id(int curPara) { throw new NotImplementedException(); }
		internal bool TerGetParaInfo(int lineNo, out int leftIndent, out int rightIndent, out int firstIndent, out int tabId, out int styId, out int auxId, out int shading, out int pflags, out int spaceBefore, out int spaceAfter, out int spaceBetween, out int flags) { throw new NotImplementedException(); }
		internal bool TerGetParaInfo2(int lineNo, out int leftIndent, out int rightIndent, out int firstIndent, out int tabId, out int styId, out int auxId, out int shading, out int pflags, out int spaceBefore, out int spaceAfter, out int spaceBetween, out int flags, out int aux1Id, out System.Drawing.Color bkColor) { throw new NotImplementedException(); }
		internal bool TerGetParaInfo3(int lineNo, bool isStyleItem, out int leftIndent, out int rightIndent, out int firstIndent, out int tabId, out int styId, out int auxId, out int shading, out int pflags, out int spaceBefore, out int spaceAfter, out int spaceBetween, out int flags, out int aux1Id, out System.Drawing.Color bkColor) { throw new NotImplementedException(); }
		internal bool TerGetParaInfo4(int lineNo, bool isStyleItem, out int leftIndent, out int rightIndent, out int firstIndent, out int tabId, out int styId, out int auxId, out int shading, out int pflags, out int spaceBefore, out int spaceAfter, out int spaceBetween, out int flags, out int aux1Id, out System.Drawing.Color bkColor, out int lineSpacing) { throw new NotImplementedException(); }
		internal int TerGetParaParam(int lineNo, bool isStyleItem, int type) { throw new NotImplementedException(); }
		internal bool TerGetParaParam(int lineNo, bool isStyleItem, int type, out System.Drawing.Color color) { throw new NotImplementedException(); }
		internal int TerGetStyleParam(int id, int type) { throw new NotImplementedException(); }
		internal int TerGetTabStop(int line, int tabNo, out int pPos, out int pType, out int pFlag) { throw new NotImplementedException(); }
		internal int TerGetTabStop2(int type, int line, int tabNo, out int pPos, out int pType, out int pFlag) { throw new NotImplementedException(); }
		internal int TerNewDivId(int parent, int height, int leftMarg, int rightMarg, System.Drawing.Color bkColor) { throw new NotImplementedException(); }
		internal int TerNewDivId2(int parent, int height, int leftMarg, int rightMarg, System.Drawing.Color bkColor, int paraFlags) { throw new NotImplementedException(); }
		internal bool TerRefreshStyles(bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetDefListFormat(int level, int numType, string listText) { throw new NotImplementedException(); }
		internal int TerSetDefTabWidth(int width, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetListBullet(bool set, int numType, int level, int start, string textBef, string textAft, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetListBullet2(bool set, int numType, int level, int start, string textBef, string textAft, string listText, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetListLevel(int level, int increment, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetNextParaAux1Id(int aux1Id) { throw new NotImplementedException(); }
		internal bool TerSetParaAuxId(int firstLine, int lastLine, int auxId) { throw new NotImplementedException(); }
		internal bool TerSetParaBorderColor(System.Drawing.Color color, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetParaId(int firstLine, int lastLine, int paraId) { throw new NotImplementedException(); }
		internal int TerSetParaIdBorderColor(int paraId, System.Drawing.Color color, int borderSpace) { throw new NotImplementedException(); }
		internal int TerSetParaIdDiv(int paraId, int divId) { throw new NotImplementedException(); }
		internal int TerSetParaIdTextFlow(int paraId, int flow) { throw new NotImplementedException(); }
		internal int TerSetParaIdWidthHeight(int paraId, int width, int height) { throw new NotImplementedException(); }
		internal bool TerSetParaIndent(int left, int right, int first, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetStyleParam(int id, int type, int intParam, string textParam, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetTab(int type, int pos, byte flags, bool repaint) { throw new NotImplementedException(); }
		internal bool TerUpdateStyle(bool repaint) { throw new NotImplementedException(); }
	}
}
