using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CRtfw : COp
	{
		internal CRtfw(WordProcessorControl Tern) : base(Tern) { }
	}
}
