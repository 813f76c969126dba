using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CBlk : COp
	{
		internal CBlk(WordProcessorControl Tern) : base(Tern) { }
		internal int GetDocHeight() { throw new NotImplementedException(); }
		internal int TerCreateHtmlRule(int x, int width, int thickness, System.Drawing.Color color, int flags) { throw new NotImplementedException(); }
		internal int TerCreateHtmlRule2(int x, int width, int thickness, System.Drawing.Color color, int flags, bool insert, bool repaint) { throw new NotImplementedException(); }
		internal bool TerDeleteBlock(bool repaint) { throw new NotImplementedException(); }
		internal bool TerDeleteObject(int idx) { throw new NotImplementedException(); }
		internal int TerGetBkPictId() { throw new NotImplementedException(); }
		internal System.Drawing.Image TerGetImage(int pictId) { throw new NotImplementedException(); }
		internal bool TerGetOrigPictSize(int pict, out int width, out int height) { throw new NotImplementedException(); }
		internal int TerGetPictCropping(int pict, int type) { throw new NotImplementedException(); }
		internal int TerGetPictFrame(int pict) { throw new NotImplementedException(); }
		internal bool TerGetPictInfo(int pict, out int style, out System.Drawing.Rectangle outRect, out int align, out int auxId) { throw new NotImplementedException(); }
		internal int TerGetPictOffset(int pict) { throw new NotImplementedException(); }
		internal int TerGetWordCount(int flags) { throw new NotImplementedException(); }
		internal int TerInsertPictureFileXY(string fileName, bool embed, int align, bool insert, int x, int y) { throw new NotImplementedException(); }
		internal int TerInsertPictureFileXY2(string fileName, bool embed, int align, bool insert, bool pageRelative, int x, int y) { throw new NotImplementedException(); }
		internal bool TerMemToFileBytes(string file, byte[] data) { throw new NotImplementedException(); }
		internal bool TerNormalizeBlock() { throw new NotImplementedException(); }
		/// <summary>Gets or sets the text that describes picture pict (its alternative text); false when pict is no picture.</summary>
		internal bool TerPictAltInfo(int pict, bool get, ref string info)
		{
			if (pict <= 0 || pict >= e.TotalFonts || !e.TerFont[pict].InUse || False(e.TerFont[pict].style & FNT_PICT)) return false;
			if (get) info = e.TerFont[pict].AltText ?? "";
			else e.TerFont[pict].AltText = info;
			return true;
		}
		internal int TerPictFromImage(System.Drawing.Image image, int align, bool embed, string pictFile) { throw new NotImplementedException(); }
		internal bool TerSavePict(int pict, string fileName, System.Drawing.Imaging.ImageFormat fmt) { throw new NotImplementedException(); }
		internal bool TerSavePict2(int pict, string fileName, System.Drawing.Imaging.ImageFormat fmt, bool onlyFormatOnly) { throw new NotImplementedException(); }
		internal bool TerSetPictCropping(int pict, int cropLeft, int cropTop, int cropRight, int cropBot, bool repaint) { throw new NotImplementedException(); }
		internal int TerSetPictFrame(int pict, int frameType, bool repaint) { throw new NotImplementedException(); }
		internal int TerSetPictFrame2(int pict, int frameType, int x, int y, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetPictInfo(int pict, int style, int align, int auxId) { throw new NotImplementedException(); }
		internal bool TerSetPictOffset(int pict, int offset, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetWatermarkPict(int id, bool wash, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetXparentPict(string pictFile, int parentX, int parentY, int parentWidth, int parentHeight, System.Drawing.Color bkndColor, int flag, bool repaint) { throw new NotImplementedException(); }
		internal bool TerShrinkPictureToPage(int line, int pict) { throw new NotImplementedException(); }
		internal string TerStrToUnicode(string text, int charSet) { throw new NotImplementedException(); }
	}
}
