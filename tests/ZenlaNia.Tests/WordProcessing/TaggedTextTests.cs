/*
 * Converts between tagged text and documents with TaggedTextToDocument, ToTaggedText and
 * TaggedTextToPlainText. Tagged text is plain text with span style attributes or HTML style tags,
 * using CRLF between paragraphs. Most tests go through a round trip and compare strings, so both
 * the parsing and the writing must be exact. The last test checks the HasTags family of checks.
 */
using System.Linq;

using Aspose.Words;

using Xunit;

using ZenlaNia.Drawing;
using ZenlaNia.WordProcessing;

namespace ZenlaNia.Tests.WordProcessing
{
	public class TaggedTextTests
	{
		[Fact]
		public void TaggedTextRoundTripsThroughADocument()
		{
			// The CRLF splits the text into the two paragraphs asserted below.
			var tagged = "Plain <span style=\"font-weight:bold; font-style:italic\">both</span> end\r\n<span style=\"text-decoration:underline\">second</span>";

			var document = tagged.TaggedTextToDocument();

			var runs = document.GetChildNodes(NodeType.Run, true).Cast<Run>().ToList();
			Assert.Equal(FontStyle.Bold | FontStyle.Italic, runs.Single(run => run.Text == "both").GetFontStyle());
			Assert.Equal(2, document.GetChildNodes(NodeType.Paragraph, true).Count);
			// The round trip must return the identical string, so styles are written back in the
			// same order and form as in the input.
			Assert.Equal(tagged, document.ToTaggedText(new TaggedTextConversionSettings()));
			Assert.Equal("Plain both end\r\nsecond", tagged.TaggedTextToPlainText());
		}

		[Fact]
		public void AllCapsAndUnderlineWithStrikeThroughSurviveTheRoundTrip()
		{
			var document = new Document();
			var builder = new DocumentBuilder(document);
			// AllCaps is switched off before the next write, so "caps" and "both lines" end up in
			// separate runs.
			builder.Font.AllCaps = true;
			builder.Write("caps");
			builder.Font.AllCaps = false;
			builder.Font.Underline = Underline.Single;
			builder.Font.StrikeThrough = true;
			builder.Write("both lines");

			var back = document.ToTaggedText(new TaggedTextConversionSettings()).TaggedTextToDocument();

			var runs = back.GetChildNodes(NodeType.Run, true).Cast<Run>().ToList();
			Assert.Equal(FontStyle.AllCaps, runs.Single(run => run.Text == "caps").GetFontStyle());
			Assert.Equal(FontStyle.Underline | FontStyle.Strikeout, runs.Single(run => run.Text == "both lines").GetFontStyle());
		}

		[Fact]
		public void HtmlStyleTagsNestAndEscapeEveryRun()
		{
			var document = "<span style=\"font-weight:bold; vertical-align: sub\">a&lt;b</span> &amp; c".TaggedTextToDocument();

			// With CSS style tags off, styles become nested elements with bold outermost, and
			// entities stay escaped on the way out.
			var html = document.ToTaggedText(new TaggedTextConversionSettings { UseCssStyleTags = false });

			Assert.Equal("<strong><sub>a&lt;b</sub></strong> &amp; c", html);
		}

		[Fact]
		public void UnformattedParagraphIsWrittenUnescapedAndLeadingSpacesAreKept()
		{
			// A paragraph without formatting comes back with "<" unescaped and its leading spaces
			// kept.
			var document = "   x < y".TaggedTextToDocument();

			Assert.Equal("   x < y", document.ToTaggedText(new TaggedTextConversionSettings()));
		}

		[Fact]
		public void OnlyMatchingTagPairsCountAsTags()
		{
			// Angle brackets that do not form a matching open and close pair are not counted as
			// tags.
			Assert.False("a < b and c > d".HasTags());
			Assert.False("<b>open only".HasTags());
			Assert.True("<b>x</b>".HasTags());
			Assert.True("<span style=\"FONT-FAMILY:Arial\">x</span>".HasFontFamilyTags());
			// "font-size" outside a tag does not count.
			Assert.False("<b>x</b> font-size".HasFontSizeTags());
		}
	}
}
