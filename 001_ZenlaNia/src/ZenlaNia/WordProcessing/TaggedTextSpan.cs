using System;

using ZenlaNia.Drawing;

namespace ZenlaNia.WordProcessing;

public class TaggedTextSpan
{
	#region Fields

	private float _fontSize;

	#endregion

	#region Properties

	public string FontName { get; set; }

	public float FontSize
	{
		get => _fontSize;
		set
		{
			if(value == 0)
			{
				// Zero means no explicit size and skips the clamping.
				_fontSize = 0; // Reset font size
				return;
			}
			// Set the in-between value as font size. Allowed range is 6-250 inclusive.
			_fontSize = SetFontSizeLimits(value);
		}
	}

	public FontStyle FontStyle { get; set; }

	public string Text { get; set; }

	#endregion

	#region Methods

	/// <summary>
	/// Clamps to the range 6 to 250 despite the name; nothing is stored.
	/// </summary>
	public static float SetFontSizeLimits(float value) => Math.Max(6, Math.Min(value, 250));

	#endregion
}
