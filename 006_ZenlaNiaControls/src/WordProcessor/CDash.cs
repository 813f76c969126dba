using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CDash : COp
	{
		internal CDash(WordProcessorControl Tern) : base(Tern) { }
		internal bool TerEnableDashes(int lang, int level, bool enable) { throw new NotImplementedException(); }
	}
}
