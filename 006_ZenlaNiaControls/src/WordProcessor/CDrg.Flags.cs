using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CDrg : COp
	{
		/// <summary>Clears bits of TerFlags4.</summary>
		internal void ResetTerFlag4(int bits) { e.TerFlags4 &= ~bits; }
	}
}
