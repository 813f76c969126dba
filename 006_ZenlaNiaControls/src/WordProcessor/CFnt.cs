using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CFnt : COp
	{
		internal CFnt(WordProcessorControl Tern) : base(Tern) { }
		internal bool GetFontInfo(int fontId, out string typeFace, out int pointSize, out int style) { throw new NotImplementedException(); }
		internal bool GetFontInfo2(int fontId, out string typeFace, out int twipsSize, out int style) { throw new NotImplementedException(); }
		internal int SetFontFlags(ushort p0, int noProofingLanguageId, bool p2) { throw new NotImplementedException(); }
		internal bool SetTerBkColorHtml(string color, bool repaint) { throw new NotImplementedException(); }
		internal bool SetTerColorHtml(string color, bool repaint) { throw new NotImplementedException(); }
		internal bool SetTerDefaultFont(string value0, int p1, int p2, System.Drawing.Color value3, System.Globalization.CultureInfo p4, bool p5) { throw new NotImplementedException(); }
		internal bool SetTerDefaultFontHtml(string typeFace, int pointSize, int style, string textColor, bool repaint) { throw new NotImplementedException(); }
		internal int TerApplyComment(bool showDialog, string pAuthorName, string pAuthorInitials, string pCommentText, bool repaint) { throw new NotImplementedException(); }
		internal int TerCreateFont(int reuseId, bool shared, string newTypeFace, int newPointSize, int newStyle, System.Drawing.Color newTextColor, System.Drawing.Color newTextBkColor, int newFieldId, int newAuxId) { throw new NotImplementedException(); }
		internal int TerCreateFont2(int reuseId, bool shared, string newTypeFace, int newPointSize, int newStyle, System.Drawing.Color newTextColor, System.Drawing.Color newTextBkColor, int newFieldId, int newAuxId, int newCharStyId, int newParaStyId, int newExpand) { throw new NotImplementedException(); }
		internal int TerCreateFont3(int reuseId, bool shared, string newTypeFace, int newPointSize, int newStyle, System.Drawing.Color newTextColor, System.Drawing.Color newTextBkColor, int newFieldId, int newAuxId, int newCharStyId, int newParaStyId, int newExpand, int newCharSet) { throw new NotImplementedException(); }
		internal int TerDeleteTag(int line, int col, int type, string name) { throw new NotImplementedException(); }
		internal bool TerEditComment(bool showDialog, int id, string pAuthorName, string pAuthorInitials, string pCommentText, bool repaint) { throw new NotImplementedException(); }
		internal int TerGetCurFont(int line, int col) { throw new NotImplementedException(); }
		internal int TerGetEffectiveFont() { throw new NotImplementedException(); }
		internal int TerGetFieldFont(int font, int fieldId, string fieldCode) { throw new NotImplementedException(); }
		internal int TerGetFlowFont(int curFont, int flow) { throw new NotImplementedException(); }
		internal int TerGetFontAux1Id(int curFont) { throw new NotImplementedException(); }
		internal bool TerGetFontFieldCode(int font, out string fieldCode) { throw new NotImplementedException(); }
		internal int TerGetFontFieldId(int font) { throw new NotImplementedException(); }
		internal int TerGetFontLang(int font) { throw new NotImplementedException(); }
		internal int TerGetFontParam(int fontId, int type) { throw new NotImplementedException(); }
		internal bool TerGetFontParam(int fontId, int type, out System.Drawing.Color color) { throw new NotImplementedException(); }
		internal int TerGetFontStyleId(int fontId) { throw new NotImplementedException(); }
		internal int TerGetTag(int line, int col, out string name, out string auxText, out int auxInt, out int flags) { throw new NotImplementedException(); }
		internal int TerGetTagEx(int line, int col, int tagType, out string name, out string auxText, out int auxInt, out int flags) { throw new NotImplementedException(); }
		internal int TerGetTagEx(int line, int col, int tagType, out string name, out string auxText, out int auxInt, out object obj, out int flags) { throw new NotImplementedException(); }
		internal int TerGetTagName(int tagId, out string name, out int tagType) { throw new NotImplementedException(); }
		internal int TerGetTagPos(int tagId, string name, int type) { throw new NotImplementedException(); }
		internal bool TerGetTagPos2(int tagId, string name, int type, out int line, out int col) { throw new NotImplementedException(); }
		internal bool TerGetTextColor(int fontId, out System.Drawing.Color textColor, out System.Drawing.Color textBackColor) { throw new NotImplementedException(); }
		internal bool TerIsAvailableFont(string typeFace) { throw new NotImplementedException(); }
		internal bool TerIsMixPara(int line) { throw new NotImplementedException(); }
		internal bool TerLoadExtFont(string typeface, string fontFile, bool updateToolbar) { throw new NotImplementedException(); }
		internal bool TerLocateAuxIdChar(int auxId, bool present, ref int startLine, ref int startCol, bool forward) { throw new NotImplementedException(); }
		internal bool TerLocateFontFlags(int flags, bool present, ref int startLine, ref int startCol, bool forward) { throw new NotImplementedException(); }
		internal bool TerLocateStyle(int style, ref int startLine, ref int startCol, out int stringLen) { throw new NotImplementedException(); }
		internal bool TerLocateStyleChar(int style, bool present, ref int startLine, ref int startCol, bool forward) { throw new NotImplementedException(); }
		internal void TerMousePos(int xy, bool p1) { e.pos.MousePos(xy, p1); }
		internal bool TerRestrictFont(int inMinSize, int inMaxSize, int inRestrictStyles, bool updateToolbar) { throw new NotImplementedException(); }
		internal bool TerSetCharAuxId(int auxId, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetCharFlow(int flow, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetCharLang(int lCID, bool p1) { throw new NotImplementedException(); }
		internal bool TerSetCharOffset(int offset, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetCharScaleX(bool dialog, int scaleX, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetCharSet(byte charSet) { throw new NotImplementedException(); }
		internal bool TerSetCustomFontList(string fonts, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetDefTextColor(System.Drawing.Color foreColor, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetEffectiveFont(int newFont) { throw new NotImplementedException(); }
		internal bool TerSetFontEtc(string typeFace, int twipsSize, int onStyles, int offStyles, bool setColor, System.Drawing.Color textColor, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetFontField(int font, int fieldId, string fieldCode) { throw new NotImplementedException(); }
		internal bool TerSetFontId(int fontId) { throw new NotImplementedException(); }
		internal int TerSetFontStyle(int curFont, int style, bool set) { throw new NotImplementedException(); }
		internal bool TerSetFontStyleId(int fontId, int charStyId, int paraStyId) { throw new NotImplementedException(); }
		internal bool TerSetInitTypeface(string typeface) { throw new NotImplementedException(); }
		internal bool TerSetNextFontAux1Id(int aux1Id) { throw new NotImplementedException(); }
		internal int TerSetTag(int line, int col, string name, string auxText, int auxInt, int flags) { throw new NotImplementedException(); }
		internal int TerSetTag(int line, int col, string name, string auxText, int auxInt, object obj, int flags) { throw new NotImplementedException(); }
		internal bool TerSetTextCase(bool caseType, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetUlineColor(bool dialog, System.Drawing.Color color, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetUlineColorHtml(bool dialog, string color, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetWaveUnderline(int lineNo, int startCol, int endCol, bool set, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetWaveUnderline2(System.Drawing.Color ulineColor, int lineNo, int startCol, int endCol, bool set, bool repaint) { throw new NotImplementedException(); }
		internal bool TerShrinkFontTable() { throw new NotImplementedException(); }
	}
}
