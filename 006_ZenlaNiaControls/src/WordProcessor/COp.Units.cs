using System;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Unit conversions. Twips are 1/1440 inch. Screen values are pixels at the current zoom
	/// (ScrResX/Y pixels per inch); "orig" screen values ignore the zoom (OrigScrResX/Y). Units are
	/// the layout's own resolution (UnitResX/Y): the screen's outside print view, the printer's in it.
	/// </summary>
	internal partial class COp
	{
		internal double InchesToTwips(float inches) { return inches * 1440.0; }
		internal float TwipsToInches(int twips) { return twips / 1440f; }
		internal static int Twips(float inches) { return (int)Math.Round(inches * 1440); }
		internal float InchesToMm(int inches) { return inches * 25.4f; }
		internal int PointsToTwips(int points) { return points * 20; }

		internal int TwipsToScrX(int twips) { return MulDiv(twips, e.ScrResX, 1440); }
		internal int TwipsToScrY(int twips) { return MulDiv(twips, e.ScrResY, 1440); }
		internal int ScrToTwipsX(int x) { return e.ScrResX == 0 ? 0 : MulDiv(x, 1440, e.ScrResX); }
		internal int ScrToTwipsY(int y) { return e.ScrResY == 0 ? 0 : MulDiv(y, 1440, e.ScrResY); }
		internal int TwipsToOrigScrX(int twips) { return MulDiv(twips, e.OrigScrResX, 1440); }
		internal int TwipsToOrigScrY(int twips) { return MulDiv(twips, e.OrigScrResY, 1440); }
		internal int PointsToScrX(int points) { return MulDiv(points, e.ScrResX, 72); }
		internal int PointsToUnitX(int points) { return MulDiv(points, e.UnitResX, 72); }

		internal int TwipsToUnitX(int twips) { return MulDiv(twips, e.UnitResX, 1440); }
		internal int TwipsToUnitY(int twips) { return MulDiv(twips, e.UnitResY, 1440); }
		internal int UnitToScrX(int x) { return e.UnitResX == e.ScrResX || e.UnitResX == 0 ? x : MulDiv(x, e.ScrResX, e.UnitResX); }
		internal int UnitToScrY(int y) { return e.UnitResY == e.ScrResY || e.UnitResY == 0 ? y : MulDiv(y, e.ScrResY, e.UnitResY); }
		internal int ScrToUnitX(int x) { return e.UnitResX == e.ScrResX || e.ScrResX == 0 ? x : MulDiv(x, e.UnitResX, e.ScrResX); }
		internal int ScrToUnitY(int y) { return e.UnitResY == e.ScrResY || e.ScrResY == 0 ? y : MulDiv(y, e.UnitResY, e.ScrResY); }
	}
}
