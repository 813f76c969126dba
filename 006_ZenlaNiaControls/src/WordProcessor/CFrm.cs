using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CFrm : COp
	{
		internal CFrm(WordProcessorControl Tern) : base(Tern) { }
		internal bool TerConnectTextBoxes(int fromFID, int toFID) { throw new NotImplementedException(); }
		internal int TerCreateShape(int shapeId, int x, int y, int width, int height, int parentFID, int thickness, System.Drawing.Color color, int flags, int flags2, bool insert, out int paraFID, bool repaint) { throw new NotImplementedException(); }
		internal int TerGetFrameParam(int frameId, int type) { throw new NotImplementedException(); }
		internal System.Drawing.Color TerGetFrameParamClr(int frameId, int type) { throw new NotImplementedException(); }
		internal int TerInsertArrowLineObject(int x1, int y1, int x2, int y2, bool start) { throw new NotImplementedException(); }
		internal int TerInsertDrawObject2(int type, int x, int y, int width, int height, bool insert) { throw new NotImplementedException(); }
		internal int TerInsertDrawObject3(int type, int x, int y, int width, int height, int flags, int flags2, bool insert) { throw new NotImplementedException(); }
		internal bool TerMoveParaFrame(int paraFID, int frameX, int frameY, int frmWidth, int frmHeight) { throw new NotImplementedException(); }
		internal bool TerMoveParaFrame2(int paraFID, int frameX, int frameY, int frmWidth, int frmHeight, int page) { throw new NotImplementedException(); }
		internal bool TerMovePictFrame(int pict, int frameX, int frameY) { throw new NotImplementedException(); }
		internal bool TerPosFrame(int frameNo, int pos, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSelectFrameText(bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetFrameParam(int frameId, int type, int val) { throw new NotImplementedException(); }
		internal bool TerSetFrameParamClr(int frameId, int type, System.Drawing.Color clr) { throw new NotImplementedException(); }
		internal bool TerSetFrameTextDist(int paraFID, int dist) { throw new NotImplementedException(); }
		internal bool TerSetNewFrameDim(int x, int y, int width, int height, bool pageTop) { throw new NotImplementedException(); }
		internal bool TerSetObjectWrapStyle(int frameId, int wrapStyle) { throw new NotImplementedException(); }
	}
}
