using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	public partial class WordProcessorControl
	{
		/// <summary>A picture of a file, embedded or linked to it; insert puts it at the cursor. Returns the picture, -1 when the file cannot be read.</summary>
		internal int TerInsertPictureFile(string fileName, bool embed, int align, bool insert) { return blk.InsertPictureFile(fileName, embed, align, insert); }
		/// <summary>A picture of a file or an image, not put in the text; returns the picture, 0 when none is made.</summary>
		internal int TerPastePicture(string file, Image image, int width, int height, bool undo) { return blk.TerPastePicture(file, image, width, height, undo); }
		internal void TerPictLinkName(int pict, bool get, ref string name) { blk.TerPictLinkName(pict, get, ref name); }
		internal void TerSetBkPictId(int pictId, int flag, bool repaint) { blk.TerSetBkPictId(pictId, flag, repaint); }
		/// <summary>The shown size of a picture in screen pixels.</summary>
		internal void TerSetPictSize(int pict, int width, int height) { blk.TerSetPictSize(pict, width, height); }
	}
}
