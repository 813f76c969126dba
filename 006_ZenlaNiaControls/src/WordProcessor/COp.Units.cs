using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class COp
	{
		internal double InchesToTwips(float inches) { throw new NotImplementedException(); }
		internal int ScrToTwipsX(int p0) { throw new NotImplementedException(); }
		internal int ScrToTwipsY(int p0) { throw new NotImplementedException(); }
		internal float TwipsToInches(int twips) { throw new NotImplementedException(); }
		internal int TwipsToScrX(int p0) { throw new NotImplementedException(); }
		internal int TwipsToScrY(int p0) { throw new NotImplementedException(); }
	}
}
