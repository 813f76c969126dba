using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CTrk : COp
	{
		internal CTrk(WordProcessorControl Tern) : base(Tern) { }
		internal int GetReviewerSlot() { throw new NotImplementedException(); }
		internal int TerAcceptChanges(bool all, bool msg, bool repaint) { throw new NotImplementedException(); }
		internal bool TerDeleteReviewer(int revId) { throw new NotImplementedException(); }
		internal bool TerEnableTracking(bool enable, string uName, bool useDefaultClrStyle, int insStyle, System.Drawing.Color insColor, int delStyle, System.Drawing.Color delColor) { throw new NotImplementedException(); }
		internal bool TerFindNextChange(bool forward, bool repaint) { throw new NotImplementedException(); }
		internal bool TerGetReviewerInfo(int revId, out string name) { throw new NotImplementedException(); }
		internal bool TerIsDeletedLine(int line) { throw new NotImplementedException(); }
		internal bool TerLocateChangedChar(int insRev, int delRev, bool present, ref int startLine, ref int startCol, bool forward) { throw new NotImplementedException(); }
		internal bool TerLocateChangedChar2(int insRev, int delRev, int fmtRev, bool present, ref int startLine, ref int startCol, bool forward) { throw new NotImplementedException(); }
		internal int TerRejectChanges(bool all, bool msg, bool repaint) { throw new NotImplementedException(); }
	}
}
