using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CDrg : COp
	{
		internal void ResetTerFlag4(int p0) { throw new NotImplementedException(); }
	}
}
