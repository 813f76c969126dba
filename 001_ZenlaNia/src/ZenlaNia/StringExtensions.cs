using System;

namespace ZenlaNia
{
	/// <summary>
	/// Extension methods for strings that .NET Framework lacks.
	/// </summary>
	public static class StringExtensions
	{
		/// <summary>
		/// Whether the text contains the value, compared by the given rules.
		/// </summary>
		public static bool Contains(this string text, string value, StringComparison comparisonType)
		{
			if (text == null)
				throw new ArgumentNullException(nameof(text));
			return text.IndexOf(value, comparisonType) >= 0;
		}
	}
}
