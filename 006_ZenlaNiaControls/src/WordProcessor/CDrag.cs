using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CDrag : COp
	{
		internal CDrag(WordProcessorControl Tern) : base(Tern) { }
	}
}
