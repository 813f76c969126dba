/*
 * Tests the layout parser and identifier search. Run takes either a list of line quads, which the
 * helper builds from every text line of one page to stand for a selection, or a cancellation token
 * for the whole document. The result holds pages, flows, paragraphs and lines, and it also
 * produces text, block boxes and identifiers. A hand-built result shows how page ranges are
 * labelled.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;
using ZenlaNia.Pdf.Analysis;

namespace ZenlaNia.Pdf.Tests
{
	public class ParserTests
	{
		/// <summary>
		/// Builds one Quad per text line that the library's extractor finds on the page, in reading
		/// order, tagged with the page number.
		/// </summary>
		private static List<Quad> LineQuads(Document document, int pageNumber)
		{
			var quads = new List<Quad>();
			using (var extractor = new pdftron.PDF.TextExtractor())
			{
				extractor.Begin(document.GetPage(pageNumber), null);
				for (var line = extractor.GetFirstLine(); line.IsValid(); line = line.GetNextLine())
					quads.Add(new Quad(pageNumber, line.GetQuad()));
			}
			return quads;
		}

		// Layout analysis of a selection, with its text as RTF and plain text.

		[Fact]
		public void RunOnQuads_BuildsParagraphsWithStylesAndText()
		{
			using (var document = TestPdf.OpenSample())
			{
				// Run is given only page 1's lines, so the result holds a single page.
				var result = new DocumentParser(document).Run(LineQuads(document, 1));

				var page = Assert.Single(result.Pages);
				var firstLine = page.Flows[0].Paragraphs[0].Lines[0];
				Assert.Equal(PdfExample.SamplePdf.Title, firstLine.ToString());
				Assert.True(firstLine.FontStyle.Bold);
				Assert.Equal(20, firstLine.FontStyle.FontSize);
				var body = page.Flows.SelectMany(f => f.Paragraphs).Single(p => p.Lines[0].ToString().StartsWith("Printed text"));
				// The body paragraph's second line continues the first, so wrapped lines are
				// joined into one paragraph.
				Assert.StartsWith("of words and lines.", body.Lines[1].ToString());

				// The plain text is expected to be just the title, and the RTF keeps its bold as
				// \b.
				var text = result.GetDocumentText(5);
				Assert.Equal(PdfExample.SamplePdf.Title, text.ContentAsPlainText.Trim());
				Assert.Contains("\\b", text.ContentAsRtf);
			}
		}

		[Fact]
		public void FindBlockBoxes_MergesTheLinesOfAFlowIntoOneBlock()
		{
			using (var document = TestPdf.OpenSample())
			{
				var result = new DocumentParser(document).Run(LineQuads(document, 2));
				var boxes = result.Pages.SelectMany(p => p.Lines).Select(l => new LayoutBox(l.Quad)).ToList();

				// All line boxes of page 2 merge into one block whose bounds are the outermost
				// edges of those lines.
				var block = Assert.Single(result.FindBlockBoxes(boxes));

				Assert.Equal(boxes.Min(b => b.Quad.MinX), block.Quad.MinX);
				Assert.Equal(boxes.Max(b => b.Quad.MaxY), block.Quad.MaxY);
				Assert.Equal(boxes.Min(b => b.Quad.MinY), block.Quad.MinY);
			}
		}

		[Fact]
		public void GetDocumentTextFromPage_LabelsTheRequestedPagesAndSkipsUnknownOnes()
		{
			var result = new DocumentParserResult();
			// These pages are built by hand, with no document behind them.
			foreach (var (number, label) in new[] { (1, "i"), (2, "ii"), (3, "iii") })
				result.Pages.Add(new Page(result, number) { Label = label });

			// Page 9 does not exist and is skipped, so the range runs from the label of page 1 to
			// that of page 2. A single page gives just its own label.
			Assert.Equal("i-ii", result.GetDocumentTextFromPage(1, 2, 9).PageRange);
			Assert.Equal("ii", result.GetDocumentTextFromPage(2).PageRange);
			// Building the text must not add, drop or reorder pages.
			Assert.Equal(new[] { 1, 2, 3 }, result.Pages.Select(p => p.Number));
		}

		// Identifier detection.

		[Fact]
		public void ExtractIdentifier_FindsEachKindInTheText()
		{
			using (var document = TestPdf.OpenSample())
			{
				// With a token instead of quads, Run searches the whole document for every
				// identifier kind.
				var result = new DocumentParser(document) { ExtractIdentifier = true }.Run(CancellationToken.None);

				var found = result.Identifiers.ToDictionary(i => i.Type, i => i.Key);
				Assert.Equal(PdfExample.SamplePdf.Doi, found[DocumentIdentifierType.DOI]);
				Assert.Equal(PdfExample.SamplePdf.Isbn, found[DocumentIdentifierType.ISBN]);
				Assert.Equal(PdfExample.SamplePdf.Arxiv, found[DocumentIdentifierType.Arxiv]);
				Assert.Equal(PdfExample.SamplePdf.Pii, found[DocumentIdentifierType.PII]);
				Assert.Equal(PdfExample.SamplePdf.Pmc, found[DocumentIdentifierType.Pmc]);
				Assert.Equal(PdfExample.SamplePdf.PubMedId, found[DocumentIdentifierType.PubMedID]);
			}
		}

		[Fact]
		public void ExtractIdentifier_DropsTheSentenceDotOfADoiBeforeTheDuplicateTest()
		{
			// The same DOI appears twice; the second copy is followed by a sentence dot.
			using (var document = TestPdf.OpenText("doi: 10.5555/abc.def", "It is doi:10.5555/abc.def."))
			{
				var parser = new DocumentParser(document) { ExtractIdentifier = true, DocumentIdentifierTyp = DocumentIdentifierType.DOI, MaxSearchIteration = 5 };

				var result = parser.Run(CancellationToken.None);

				// Once the trailing dot is dropped, both copies match, so only one key remains.
				Assert.Equal(new[] { "10.5555/abc.def" }, result.Identifiers.Select(i => i.Key));
			}
		}

		[Fact]
		public void ExtractIdentifier_FindsTitleAndYearInASelectionOnly()
		{
			using (var document = TestPdf.OpenSample())
			{
				var parser = new DocumentParser(document) { ExtractIdentifier = true, DocumentIdentifierTyp = DocumentIdentifierType.Title | DocumentIdentifierType.Year };

				// Title and year are searched in this selected page only.
				var result = parser.Run(LineQuads(document, 1));

				Assert.Equal(PdfExample.SamplePdf.Title, result.Identifiers.Single(i => i.Type == DocumentIdentifierType.Title).Key);
				Assert.Equal("2021", result.Identifiers.Single(i => i.Type == DocumentIdentifierType.Year).Key);
			}
		}

		[Fact]
		public void IsISBN_ChecksTheCheckDigit()
		{
			// By the ISBN-13 rule, the digits weighted alternately by 1 and 3 sum to 100, so the
			// check digit is (10 − 100 mod 10) mod 10 = 0, and a final 1 fails.
			Assert.True(SignatureInspector.IsISBN("978-3-16-148410-0"));
			Assert.False(SignatureInspector.IsISBN("978-3-16-148410-1"));
			// By the ISBN-10 rule, weights 10 down to 1 give 0+27+0+42+24+0+24+3+10+2 = 132 = 12 ×
			// 11, so the number is valid.
			Assert.True(SignatureInspector.IsISBN("0-306-40615-2"));
		}
	}
}
