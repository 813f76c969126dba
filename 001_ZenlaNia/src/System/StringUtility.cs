using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace System
{
	/// <summary>
	/// Helpers for strings: cleaning, case, truncation, formatting and finding links in text.
	/// </summary>
	public static class StringUtility
	{
		#region Fields

		static readonly Regex _whitespaceRegex = new Regex(@"\s+", RegexOptions.Compiled);
		static readonly Regex _notLetterDigitDashRegex = new Regex(@"[^\p{L}\p{Nd}\-]", RegexOptions.Compiled);
		// A quoted text on one line, between straight or typographic quotation marks; group 1 is the text inside.
		static readonly Regex _quotationMarksRegex = new Regex("[\"\u201C\u201E]([^\"\u201C\u201D\u201E\r\n]+)[\"\u201D\u201C]", RegexOptions.Compiled);

		#endregion

		#region Methods

		/// <summary>
		/// Replaces control characters by spaces, collapses each run of white space to one space and trims.
		/// Null gives an empty string.
		/// </summary>
		public static string Clean(string text)
		{
			if (string.IsNullOrEmpty(text))
				return string.Empty;

			var builder = new StringBuilder(text.Length);
			foreach (var c in text)
				builder.Append(char.IsControl(c) ? ' ' : c);
			return _whitespaceRegex.Replace(builder.ToString(), " ").Trim();
		}

		/// <summary>
		/// Removes every character that is not a letter, a digit or a dash. Null gives an empty string.
		/// </summary>
		public static string CleanExceptLetterDigitsDashes(string text)
		{
			if (string.IsNullOrEmpty(text))
				return string.Empty;

			return _notLetterDigitDashRegex.Replace(text, string.Empty);
		}

		/// <summary>
		/// <see cref="string.Format(IFormatProvider, string, object[])"/> with the current culture.
		/// </summary>
		public static string FormatString(this string format, params object[] args)
			=> string.Format(CultureInfo.CurrentCulture, format, args);

		/// <summary>
		/// The quoted passages in the text; group 1 of each match is the text between the quotation marks.
		/// </summary>
		public static MatchCollection GetQuotationMarksMatches(string text)
			=> _quotationMarksRegex.Matches(text ?? string.Empty);

		/// <summary>
		/// The URLs in the text (see <see cref="UriUtility.UrlRegex"/>).
		/// </summary>
		public static MatchCollection GetUrlMatches(string text)
			=> UriUtility.UrlRegex.Matches(text ?? string.Empty);

		/// <summary>
		/// Capitalizes each word: a letter that follows no letter, digit or apostrophe becomes upper case, the other
		/// letters lower case. The length of the text does not change.
		/// </summary>
		public static string ToInitialUpper(string text)
		{
			if (string.IsNullOrEmpty(text))
				return text;

			var culture = CultureInfo.CurrentCulture;
			var chars = text.ToCharArray();
			var wordStart = true;
			for (var i = 0; i < chars.Length; i++)
			{
				var c = chars[i];
				if (char.IsLetter(c))
				{
					chars[i] = wordStart ? char.ToUpper(c, culture) : char.ToLower(c, culture);
					wordStart = false;
				}
				else
				{
					// Digits and apostrophes (o'clock, 2nd) do not end a word.
					wordStart = !(char.IsDigit(c) || c == '\'' || c == '\u2019');
				}
			}
			return new string(chars);
		}

		/// <summary>
		/// The value's text, or an empty string for null.
		/// </summary>
		public static string ToStringSafe(this object value) => value?.ToString() ?? string.Empty;

		/// <summary>
		/// Cuts the text to at most <paramref name="maxLength"/> characters; with <paramref name="addEllipsis"/>
		/// a cut text ends with "..." within that length.
		/// </summary>
		public static string Truncate(string text, int maxLength, bool addEllipsis)
		{
			if (text == null || text.Length <= maxLength)
				return text;

			const string ellipsis = "...";
			if (addEllipsis && maxLength > ellipsis.Length)
				return text.Substring(0, maxLength - ellipsis.Length) + ellipsis;
			return text.Substring(0, maxLength);
		}

		#endregion
	}
}
