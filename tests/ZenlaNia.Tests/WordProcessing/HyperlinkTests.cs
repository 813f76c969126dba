/*
 * Builds a document holding one web hyperlink and one link to a bookmark. It then checks
 * GetHyperlinks, StripHyperlinks and RemoveHyperlinks: listing the links, turning them into anchor
 * text, and deleting them. Each entry from GetHyperlinks pairs a Link string with the result run
 * in Text.
 */
using System.Linq;

using Aspose.Words;
using Aspose.Words.Fields;

using Xunit;

using ZenlaNia.WordProcessing;

namespace ZenlaNia.Tests.WordProcessing
{
	public class HyperlinkTests
	{
		private static Document MakeDocument()
		{
			var document = new Document();
			var builder = new DocumentBuilder(document);
			builder.Write("See ");
			builder.InsertHyperlink("site", "https://example.org/", false);
			builder.Write(" or ");
			// The true argument makes this a link to a bookmark named top, not to a web address.
			builder.InsertHyperlink("top", "top", true);
			builder.Write(".");
			return document;
		}

		[Fact]
		public void GetHyperlinksListsQuotedTargetsOnly()
		{
			var hyperlinks = MakeDocument().GetHyperlinks();

			// The bookmark link's code has a switch before the quoted target, so it is left out.
			var hyperlink = Assert.Single(hyperlinks);
			Assert.Equal("https://example.org/", hyperlink.Link);
			// Text is the result run, so Text.Text is its string.
			Assert.Equal("site", hyperlink.Text.Text);
		}

		[Fact]
		public void GetHyperlinksSkipsAFieldWhoseResultIsSplit()
		{
			var document = MakeDocument();
			var result = document.GetHyperlinks().Single().Text;
			// Adding a second run to the field result means the result is no longer a single run.
			result.ParentNode.InsertAfter(new Run(document, "more"), result);

			Assert.Empty(document.GetHyperlinks());
		}

		[Fact]
		public void StripHyperlinksKeepsTheTextAsAnAnchor()
		{
			var document = MakeDocument();

			// The web link becomes an HTML anchor with target _blank inside the document text, and
			// every field start is removed.
			document.StripHyperlinks();

			// Without a quoted target after HYPERLINK only the text stays.
			Assert.Equal("See <a href=\"https://example.org/\" target=\"_blank\">site</a> or top.", System.RtfUtility.DocumentToPlainText(document));
			Assert.Equal(0, document.GetChildNodes(NodeType.FieldStart, true).Count);
		}

		[Fact]
		public void RemoveHyperlinksDropsTheFieldsWithTheirText()
		{
			var document = MakeDocument();

			document.RemoveHyperlinks();

			// The link text goes with the field, leaving two spaces where "site" and "top" stood.
			Assert.Equal("See  or .", System.RtfUtility.DocumentToPlainText(document));
			Assert.Equal(0, document.GetChildNodes(NodeType.FieldEnd, true).Count);
		}
	}
}
