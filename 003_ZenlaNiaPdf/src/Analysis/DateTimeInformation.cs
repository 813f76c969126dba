/*
 * Scans text with one combined regular expression and yields a DateTimeMatch with date, position
 * and length for each match, lazily and in text order. Missing parts default to 1, so "March 2019"
 * becomes 1 March 2019; matches that are no real calendar date are skipped.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ZenlaNia.Pdf.Analysis
{
	/// <summary>
	/// Finds dates in text: ISO dates (2019-03-12), day.month.year (12.03.2019), month/day/year (03/12/2019),
	/// month names with a year (March 2019, 12 March 2019) and bare years from 1500 to 2099, in text order.
	/// </summary>
	internal static class DateTimeInformation
	{
		/// <summary>
		/// All alternatives reuse the group names y, m and d, so one code path reads every form; at
		/// each position the first alternative that matches wins, so "2019-03-12" is not also read
		/// as a bare year.
		/// </summary>
		private static readonly Regex DateRegex = new Regex(
			@"(?<iso>\b(?<y>\d{4})-(?<m>\d{1,2})-(?<d>\d{1,2})\b)" +
			@"|(?<dmy>\b(?<d>\d{1,2})\.(?<m>\d{1,2})\.(?<y>\d{4})\b)" +
			@"|(?<mdy>\b(?<m>\d{1,2})/(?<d>\d{1,2})/(?<y>\d{4})\b)" +
			@"|(?<named>\b((?<d>\d{1,2})\.?\s+)?(?<month>Jan(uary)?|Feb(ruary)?|Mar(ch)?|Apr(il)?|May|Jun(e)?|Jul(y)?|Aug(ust)?|Sep(tember)?|Oct(ober)?|Nov(ember)?|Dec(ember)?)\.?\s+(?<y>\d{4})\b)" +
			@"|(?<year>(?<![\d.])(?<y>1[5-9]\d\d|20\d\d)(?![\d]))",
			RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.ExplicitCapture);

		public static IEnumerable<DateTimeMatch> Matches(string text)
		{
			if (string.IsNullOrEmpty(text))
				yield break;

			foreach (Match match in DateRegex.Matches(text))
			{
				int year = int.Parse(match.Groups["y"].Value, CultureInfo.InvariantCulture);
				int month = 1;
				int day = 1;
				if (match.Groups["month"].Success)
					month = DateTime.ParseExact(match.Groups["month"].Value.Substring(0, 3), "MMM", CultureInfo.InvariantCulture).Month;
				else if (match.Groups["m"].Success)
					month = int.Parse(match.Groups["m"].Value, CultureInfo.InvariantCulture);
				if (match.Groups["d"].Success)
					day = int.Parse(match.Groups["d"].Value, CultureInfo.InvariantCulture);

				// The month is range-checked before DaysInMonth, which throws outside 1 to 12;
				// 2019-02-30 fails with day 30 > 28 and is skipped.
				if (year < 1 || month < 1 || month > 12 || day < 1 || day > DateTime.DaysInMonth(year, month))
					continue;

				yield return new DateTimeMatch(new DateTime(year, month, day), match.Index, match.Length);
			}
		}
	}

	/// <summary>A date found in text, with where it stands.</summary>
	internal class DateTimeMatch
	{
		public DateTimeMatch(DateTime dateTime, int index, int length)
		{
			DateTime = dateTime;
			Index = index;
			Length = length;
		}

		public DateTime DateTime { get; private set; }
		public int Index { get; private set; }
		public int Length { get; private set; }
	}
}
