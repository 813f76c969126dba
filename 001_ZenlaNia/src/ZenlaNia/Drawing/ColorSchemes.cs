namespace ZenlaNia.Drawing
{
	/// <summary>
	/// The predefined colour schemes: the default one in brown shades, and blue.
	/// </summary>
	public static class ColorSchemes
	{
		public static ColorScheme Default { get; } = new ColorScheme(KnownColorIdentifier.LightBrown, KnownColorIdentifier.MiddleBrown, KnownColorIdentifier.DarkBrown, KnownColorIdentifier.DarkDarkBrown);

		public static ColorScheme Blue { get; } = new ColorScheme(KnownColorIdentifier.LightBlue, KnownColorIdentifier.MiddleBlue, KnownColorIdentifier.DarkBlue, KnownColorIdentifier.DarkDarkBlue);
	}
}
