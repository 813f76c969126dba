namespace ZenlaNia
{
	/// <summary>
	/// Units that values of lengths, font sizes and spacings are given in. Several names stand for the
	/// same unit (Point and Points; Twip, Twips and TwentiethOfPoint).
	/// </summary>
	public enum MeasurementUnitType
	{
		/// <summary>A plain number, no length.</summary>
		Number,
		Points,
		Point = Points,
		/// <summary>A twentieth of a point.</summary>
		Twips,
		Twip = Twips,
		TwentiethOfPoint = Twips,
		Inches,
		Centimeters,
		/// <summary>Lines of text, as in line spacing: one line is 12 points.</summary>
		Lines
	}
}
