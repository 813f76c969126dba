using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CMisc : COp
	{
		internal CMisc(WordProcessorControl Tern) : base(Tern) { }
		internal int GetClassName(System.IntPtr hTerWnd) { throw new NotImplementedException(); }
		internal bool IsLong(System.IntPtr wParam) { throw new NotImplementedException(); }
		internal void SendActionMessage(int messageId, int wParam, int lParam) { throw new NotImplementedException(); }
		internal bool SendPreprocessMessage(int messageId, int wParam, int lParam) { throw new NotImplementedException(); }
		internal bool TerAddAutoCompWord(string aCWord, string aCPhrase) { throw new NotImplementedException(); }
		internal int TerAnd(int val1, int val2) { throw new NotImplementedException(); }
		internal void TerClassCleanup() { throw new NotImplementedException(); }
		internal bool TerClearAutoCompList() { throw new NotImplementedException(); }
		internal bool TerEnableSpeedKey(int cmd, bool enable) { throw new NotImplementedException(); }
		internal string TerGetDir(string file, out string dir) { throw new NotImplementedException(); }
		internal string TerGetExt(string file, out string ext) { throw new NotImplementedException(); }
		internal int TerGetLastMessage(out string message, out string debugMsg) { throw new NotImplementedException(); }
		internal int TerGetParam(int type) { throw new NotImplementedException(); }
		internal bool TerGetParam(int type, out System.Drawing.Color color) { throw new NotImplementedException(); }
		internal int TerGetRefParam(int paramNum) { throw new NotImplementedException(); }
		internal int TerGetRtfDocInfo(int infoType, out string str) { throw new NotImplementedException(); }
		internal int TerHtmlNegativeIndent() { throw new NotImplementedException(); }
		internal bool TerLineInfoFlags(int lineNo, int flags) { throw new NotImplementedException(); }
		internal int TerOr(int val1, int val2) { throw new NotImplementedException(); }
		internal void TerPostProcessing(int messageId, int wParam, int lParam) { throw new NotImplementedException(); }
		internal bool TerResetLastMessage() { throw new NotImplementedException(); }
		internal bool TerSetAutoWidth() { throw new NotImplementedException(); }
		internal bool TerSetCustomMessage(int id, string message) { throw new NotImplementedException(); }
		internal bool TerSetDefTabType(int defTab) { throw new NotImplementedException(); }
		internal int TerSetFlags(bool set, int flags) { throw new NotImplementedException(); }
		internal int TerSetFlags2(bool set, int flags) { throw new NotImplementedException(); }
		internal int TerSetFlags3(bool set, int flags) { throw new NotImplementedException(); }
		internal int TerSetFlags4(bool set, int flags) { throw new NotImplementedException(); }
		internal int TerSetFlags6(bool set, int flags) { throw new NotImplementedException(); }
		internal int TerSetFlags7(bool set, int flags) { throw new NotImplementedException(); }
		internal int TerSetFlags8(bool set, int flags) { throw new NotImplementedException(); }
		internal int TerSetFlags9(bool set, int flags) { throw new NotImplementedException(); }
		internal bool TerSetFocus() { throw new NotImplementedException(); }
		internal bool TerSetHtmlAutoSpacing(bool set) { throw new NotImplementedException(); }
		internal bool TerSetHtnAssembly(System.Reflection.Assembly assembly) { throw new NotImplementedException(); }
		internal void TerSetHtnLicenseKey(string key) { throw new NotImplementedException(); }
		internal bool TerSetHtnObject(object htn) { throw new NotImplementedException(); }
		internal bool TerSetRtfDocInfo(int infoType, string str) { throw new NotImplementedException(); }
		internal bool TerSetSearchString(string searchFor, bool caseSensitive) { throw new NotImplementedException(); }
		internal bool TerSetWinBorder(int border, bool caption) { throw new NotImplementedException(); }
		internal int TerTab2Spaces(int line, int col) { throw new NotImplementedException(); }
		internal int XlateCommandId(int commandId) { throw new NotImplementedException(); }
		internal static bool TerWrsSetLicenseKey(string key) { throw new NotImplementedException(); }
	}
}
