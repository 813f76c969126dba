/*
 * Tests the text helpers in StringUtility (cleaning, capitalizing, truncating, finding URLs and
 * quoted text) and the URI helpers in UriUtility. Each assertion pins one input to its exact
 * expected output.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace ZenlaNia.Tests
{
	public class StringUtilityTests
	{
		[Fact]
		public void CleanCollapsesWhiteSpaceAndControlCharacters()
		{
			Assert.Equal("a b c", StringUtility.Clean(" a\t\r\n b\u0001c  "));
			Assert.Equal(string.Empty, StringUtility.Clean(null));
			// The space and punctuation go, while letters with diacritics, digits and dashes stay.
			Assert.Equal("Über-4", StringUtility.CleanExceptLetterDigitsDashes("Über -4?!"));
		}

		/// <summary>
		/// Letters after a hyphen or parenthesis start a new word, but letters after a digit or an
		/// apostrophe stay lower case ("2nd", "O'clock").
		/// </summary>
		[Theory]
		[InlineData("hello wORLD", "Hello World")]
		[InlineData(" the 2nd o'clock", " The 2nd O'clock")]
		[InlineData("a-b (c)", "A-B (C)")]
		public void ToInitialUpperCapitalizesEachWordAndKeepsTheLength(string text, string expected)
			=> Assert.Equal(expected, StringUtility.ToInitialUpper(text));

		/// <summary>
		/// The ellipsis counts toward maxLength, so 6 keeps "abc" plus "...". At 3 there is no room
		/// for it, so the text is only cut.
		/// </summary>
		[Theory]
		[InlineData("abcdef", 10, true, "abcdef")]
		[InlineData("abcdef", 4, false, "abcd")]
		[InlineData("abcdefgh", 6, true, "abc...")]
		[InlineData("abcdef", 3, true, "abc")]
		public void Truncate(string text, int maxLength, bool addEllipsis, string expected)
			=> Assert.Equal(expected, StringUtility.Truncate(text, maxLength, addEllipsis));

		[Fact]
		public void FindsUrlsWithoutTrailingPunctuationAndQuotedText()
		{
			// The trailing period and closing parenthesis are not part of the matches. "x.org."
			// has neither www nor a scheme, so it is not matched.
			var urls = StringUtility.GetUrlMatches("See www.example.com/a?b=1. Or (https://x.org/p), not x.org.").Cast<Match>().Select(m => m.Value);
			Assert.Equal(new[] { "www.example.com/a?b=1", "https://x.org/p" }, urls);

			// Group 1 holds the text inside either straight quotes or typographic low-high quotes.
			var quoted = StringUtility.GetQuotationMarksMatches("open \"C:\\a b.txt\" or \u201Ed.txt\u201C").Cast<Match>().Select(m => m.Groups[1].Value);
			Assert.Equal(new[] { "C:\\a b.txt", "d.txt" }, quoted);
		}
	}

	public class UriUtilityTests
	{
		[Fact]
		public void CreateUriTakesWwwAsHttpOnlyWhenAsked()
		{
			// Surrounding spaces are trimmed, and a bare www address becomes http only when the
			// flag is true.
			Assert.Equal("http://www.example.com/", UriUtility.CreateUri(" www.example.com ", true).AbsoluteUri);
			Assert.Null(UriUtility.CreateUri("www.example.com", false));
			Assert.Null(UriUtility.CreateUri("  ", true));
			Assert.Equal("https://x.org/", UriUtility.CreateUri("https://x.org", false).AbsoluteUri);
		}

		[Fact]
		public void AddReferrersOnlyToWebUrisWithoutOne()
		{
			Assert.Equal("http://x.org/a?q=1&referrer=ZenlaNia", UriUtility.AddReferrers(new Uri("http://x.org/a?q=1")).AbsoluteUri);
			// An existing referrer parameter, in any letter case, is left as it is.
			Assert.Equal("https://x.org/?Referrer=me", UriUtility.AddReferrers(new Uri("https://x.org/?Referrer=me")).AbsoluteUri);
			var file = new Uri("file:///tmp/a.txt");
			// A non-web URI comes back as the same instance.
			Assert.Same(file, UriUtility.AddReferrers(file));
		}

		[Fact]
		public void LocalPathKeepsAHashInTheFileName()
		{
			Assert.EndsWith("a#b.txt", new Uri("file:///tmp/a%23b.txt").GetLocalPathSafe());
			// Resolving "a#b.txt" against a base would normally read "#b.txt" as a fragment; the
			// expected path keeps the hash in the file name.
			Assert.EndsWith("a#b.txt", new Uri(new Uri("file:///tmp/"), "a#b.txt").GetLocalPathSafe());
			// A relative URI gives back its original string.
			Assert.Equal("docs/a.txt", new Uri("docs/a.txt", UriKind.Relative).GetLocalPathSafe());
		}

		[Fact]
		public void TextForms()
		{
			var uri = new Uri("http://x.org/a%20b?c=%26");
			// SafeUnescaped decodes %20 but keeps %26, which stands for &.
			Assert.Equal("http://x.org/a b?c=%26", uri.ToString(UriFormatStyle.SafeUnescaped));
			Assert.Equal("http://x.org/a%20b?c=%26", UriUtility.ToString(uri, UriFormatStyle.GeckoCompatible));
			Assert.Equal("c=&", UriUtility.UnescapeDataString("c=%26"));
		}
	}
}
