using System;

namespace ZenlaNia.Drawing
{
	/// <summary>
	/// The character formats of a piece of text, combinable.
	/// </summary>
	[Flags]
	public enum FontStyle
	{
		Regular = 0,
		Bold = 1,
		Italic = 2,
		Underline = 4,
		Strikeout = 8,
		Superscript = 16,
		Subscript = 32,
		AllCaps = 64,
		SmallCaps = 128
	}
}
