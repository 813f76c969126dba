namespace ZenlaNia.Drawing
{
	/// <summary>
	/// Names the colours of <see cref="KnownColors"/> that colour schemes hand out
	/// (see <see cref="ColorScheme.GetKnownColorIdentifier"/>, <see cref="KnownBrushes.GetBrush"/>).
	/// </summary>
	public enum KnownColorIdentifier
	{
		LightBrown,
		MiddleBrown,
		DarkBrown,
		DarkDarkBrown,
		LightBlue,
		MiddleBlue,
		DarkBlue,
		DarkDarkBlue,
		LineGray,
		LightLineGray,
		DarkLineGray
	}
}
