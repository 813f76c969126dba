using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CWrap : COp
	{
		internal CWrap(WordProcessorControl Tern) : base(Tern) { }
		internal bool TerRewrap() { throw new NotImplementedException(); }
		internal bool TerSetWrapWidth(int widthChars, int widthTwips, bool repaint) { throw new NotImplementedException(); }
	}
}
