using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CIo : COp
	{
		internal CIo(WordProcessorControl Tern) : base(Tern) { }
		internal bool SetTerBuffer(byte[] docxData, string name) { throw new NotImplementedException(); }
		internal bool TerAppendTextEx2(string text, int fontId, int paraId, int cellId, int paraFID, int insertBefCell, int insertBefFrame, bool repaint) { throw new NotImplementedException(); }
		internal int TerGetLineParam(int lineNo, int type) { throw new NotImplementedException(); }
		internal string TerGetLineText(int lineNo) { throw new NotImplementedException(); }
		internal string TerGetTextSel() { throw new NotImplementedException(); }
		internal bool TerInsertLine(string text, int fontId, int paraId, int cellId, int paraFID, bool repaint) { throw new NotImplementedException(); }
		internal bool TerInsertText(string text, int fontId, int paraId, bool repaint) { throw new NotImplementedException(); }
		internal bool TerInternetGet(string url, string outFile) { throw new NotImplementedException(); }
		internal bool TerSetDefDir(string defDir, int type) { throw new NotImplementedException(); }
		internal bool TerSetLine(int lineNo, string text, int[] font) { throw new NotImplementedException(); }
		internal bool TerSetLinkPictDir(string pictDir) { throw new NotImplementedException(); }
		internal bool TerSetPlaceHolderPict(string path) { throw new NotImplementedException(); }
		internal bool TerSetWebFolder(string folder) { throw new NotImplementedException(); }
	}
}
