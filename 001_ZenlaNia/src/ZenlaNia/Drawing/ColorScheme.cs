using System;
using System.Drawing;

namespace ZenlaNia.Drawing
{
	/// <summary>
	/// A set of four shades of one hue, from light to dark, that forms and controls are coloured with.
	/// The predefined schemes are in <see cref="ColorSchemes"/>.
	/// </summary>
	public sealed class ColorScheme
	{
		#region Fields

		readonly KnownColorIdentifier _light;
		readonly KnownColorIdentifier _middle;
		readonly KnownColorIdentifier _dark;
		readonly KnownColorIdentifier _darkDark;

		#endregion

		#region Constructors

		internal ColorScheme(KnownColorIdentifier light, KnownColorIdentifier middle, KnownColorIdentifier dark, KnownColorIdentifier darkDark)
		{
			_light = light;
			_middle = middle;
			_dark = dark;
			_darkDark = darkDark;
		}

		#endregion

		#region Properties

		public Color Light => KnownColors.GetColor(_light);

		public Color Middle => KnownColors.GetColor(_middle);

		public Color Dark => KnownColors.GetColor(_dark);

		public Color DarkDark => KnownColors.GetColor(_darkDark);

		#endregion

		#region Methods

		/// <summary>
		/// The known colour that has the given role in this scheme. Lines are gray in every scheme; a
		/// selected item's background is the scheme's light shade.
		/// </summary>
		public KnownColorIdentifier GetKnownColorIdentifier(ColorSchemeMember member)
		{
			switch (member)
			{
				case ColorSchemeMember.Light:
				case ColorSchemeMember.SelectedItemBackground:
					return _light;
				case ColorSchemeMember.Middle:
					return _middle;
				case ColorSchemeMember.Dark:
					return _dark;
				case ColorSchemeMember.DarkDark:
					return _darkDark;
				case ColorSchemeMember.LineGray:
					return KnownColorIdentifier.LineGray;
				default:
					throw new ArgumentOutOfRangeException(nameof(member), member, null);
			}
		}

		#endregion
	}
}
