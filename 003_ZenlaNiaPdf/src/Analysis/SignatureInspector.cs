using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ZenlaNia.Pdf.Analysis
{
	/// <summary>
	/// Checks that DocumentParser uses to accept identifier candidates: ISBN check digits, the look of title lines
	/// and how a year stands in the text.
	/// </summary>
	internal static class SignatureInspector
	{
		private static readonly Regex CopyrightRegex = new Regex(@"^(©|\(c\)|copyright)", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

		/// <summary>An ISBN-10 or ISBN-13 (hyphens and spaces ignored) whose check digit is right.</summary>
		public static bool IsISBN(string value)
		{
			if (string.IsNullOrEmpty(value))
				return false;

			var isbn = new string(value.Where(c => !char.IsWhiteSpace(c) && c != '-').ToArray()).ToUpperInvariant();

			if (isbn.Length == 10 && isbn.Take(9).All(char.IsDigit) && (char.IsDigit(isbn[9]) || isbn[9] == 'X'))
			{
				int sum = 0;
				for (int i = 0; i < 10; i++)
					sum += (10 - i) * (isbn[i] == 'X' ? 10 : isbn[i] - '0');
				return sum % 11 == 0;
			}

			if (isbn.Length == 13 && isbn.All(char.IsDigit) && (isbn.StartsWith("978") || isbn.StartsWith("979")))
			{
				int sum = 0;
				for (int i = 0; i < 13; i++)
					sum += (isbn[i] - '0') * (i % 2 == 0 ? 1 : 3);
				return sum % 10 == 0;
			}

			return false;
		}

		/// <summary>True when every line is set in bold.</summary>
		public static bool AreBold(List<Line> lines)
		{
			return lines.Count > 0 && lines.All(line => line.FontStyle != null && line.FontStyle.Bold);
		}

		/// <summary>True when every line has letters and none of them is lower case.</summary>
		public static bool AreUpperCase(List<Line> lines)
		{
			return lines.Count > 0 && lines.All(line =>
			{
				var text = line.ToString();
				return text.Any(char.IsLetter) && !text.Any(char.IsLower);
			});
		}

		/// <summary>True when the word holds a date or a year.</summary>
		public static bool VerifyByYear(Word word)
		{
			return DateTimeInformation.Matches(word.Text).Any();
		}

		/// <summary>True when the word or the word before it on its line is a copyright sign or word.</summary>
		public static bool VerifyByCopyright(Word word)
		{
			if (CopyrightRegex.IsMatch(word.Text))
				return true;

			int index = word.Line?.Words.IndexOf(word) ?? -1;
			return index > 0 && CopyrightRegex.IsMatch(word.Line.Words[index - 1].Text);
		}

		/// <summary>How many characters of the word are not the year: 0 for a word that is just the year.</summary>
		public static int VerifyByYearDistance(Word word, string year)
		{
			return Math.Max(0, word.Text.Length - (year ?? string.Empty).Length);
		}
	}
}
