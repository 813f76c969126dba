/*
 * Tests the layout analyzer. On the sample document it must find the title, an 11-point body font
 * and a body-text paragraph. The alignment classifier must depend on how many middle lines share
 * one left edge.
 */
using System.Linq;
using Xunit;

namespace ZenlaNia.Pdf.Tests
{
	public class AnalyzerTests
	{
		// Document-structure classification.

		[Fact]
		public void AnalyzeAsync_FindsTitleAndBodyText()
		{
			using (var document = TestPdf.OpenSample())
			{
				var info = document.GetDocumentInfoAsync(new PdfAnalyzerSettings { SaveCoordinates = true, SaveFontStyle = true }).Result;

				Assert.Equal(PdfExample.SamplePdf.Title, info.Title);
				Assert.Equal(11, info.BodyTextFontInfo.FontSize);
				Assert.Contains(info.GetParagraphsBySection(PdfRegion.Body), p => p.TextElement == PdfTextElement.BodyText && p.GetText().StartsWith("Printed text on paper"));
			}
		}

		[Fact]
		public void GetAlignmentInfo_NeedsEightyPercentOfTheMiddleLinesAligned()
		{
			// Six lines: the middle three (lines 3-5) must line up on the left; two of three is below 80 %.
			var lines = new[] { 60, 50, 50, 50, 80, 50 }.Select(x => new PdfLineInfo { BBox = new pdftron.PDF.Rect(x, 0, 300, 10) }).ToList();
			// With left edges 50, 50 and 80, only two of the three middle lines agree, about 67 %.
			Assert.Equal(PdfParagraphAlignment.Right, lines.GetAlignmentInfo().Alignment);

			// Moving that line to x 50 makes all three middle lines agree (100 %), so the result
			// switches to Justified.
			lines[4].BBox = new pdftron.PDF.Rect(50, 0, 300, 10);
			Assert.Equal(PdfParagraphAlignment.Justified, lines.GetAlignmentInfo().Alignment);
		}
	}
}
