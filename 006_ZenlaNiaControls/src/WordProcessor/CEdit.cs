using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CEdit : COp
	{
		internal CEdit(WordProcessorControl Tern) : base(Tern) { }
		internal void PaintTer() { throw new NotImplementedException(); }
		internal bool TerLineSelected(int lineNo) { throw new NotImplementedException(); }
		internal bool TerSelectParaText(bool repaint) { throw new NotImplementedException(); }
	}
}
