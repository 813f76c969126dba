using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CUndo : COp
	{
		internal CUndo(WordProcessorControl Tern) : base(Tern) { }
		internal bool TerSaveUndo(int begLine, int begCol, int endLine, int endCol, char type) { throw new NotImplementedException(); }
		internal bool TerSetMaxUndo(int newMaxUndoLimit) { throw new NotImplementedException(); }
	}
}
