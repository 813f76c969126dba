using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CDrg : COp
	{
		/// <summary>Clears bits of TerFlags4.</summary>
		internal void ResetTerFlag4(int p0) { e.TerFlags4 &= ~p0; }
	}
}
