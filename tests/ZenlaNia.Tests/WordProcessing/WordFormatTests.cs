/*
 * Sets fonts, paragraph formats and page setup on a new Word document through Word automation,
 * then calls MatchToWord to carry them onto a document built with DocumentBuilder. The asserts
 * show which formats are copied and which ones the document keeps because they were set on it.
 * Each test starts its own Word application.
 */
using System.Drawing;
using System.Linq;

using Aspose.Words;

using Xunit;

using ZenlaNia.WordProcessing.WinWord;

using Word = Microsoft.Office.Interop.Word;

namespace ZenlaNia.Tests.WordProcessing
{
	public class WordFormatTests
	{
		[Fact]
		public void WordSelectionFormatsGoOntoTheDocumentExceptWhereSetApart()
		{
			var word = new Word.Application();
			word.Documents.Add();
			var range = word.Selection.Range;
			range.Font.Name = "Georgia";
			// -1 is the COM value for true.
			range.Font.Italic = -1;
			range.Font.Underline = Word.WdUnderline.wdUnderlineDouble;
			// The wdAuto color is expected to arrive as fully transparent black (ARGB 0), while
			// the run set to blue keeps blue.
			range.Font.ColorIndex = Word.WdColorIndex.wdAuto;
			range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphRight;
			range.ParagraphFormat.LineSpacingRule = Word.WdLineSpacing.wdLineSpaceExactly;
			range.ParagraphFormat.LineSpacing = 18;
			word.ActiveDocument.PageSetup.PaperSize = Word.WdPaperSize.wdPaperCustom;
			word.ActiveDocument.PageSetup.PageWidth = 500;
			word.ActiveDocument.PageSetup.PageHeight = 700;
			word.ActiveDocument.PageSetup.Orientation = Word.WdOrientation.wdOrientPortrait;

			var document = new Document();
			var builder = new DocumentBuilder(document);
			builder.Write("plain ");
			builder.Font.Name = "Courier New";
			builder.Font.Color = Color.Blue;
			builder.Write("own");

			document.MatchToWord((object)word);

			var runs = document.GetChildNodes(NodeType.Run, true).Cast<Run>().ToList();
			// The first run had no font name set, so it takes Georgia; the second was set to
			// Courier New and keeps it.
			Assert.Equal(new[] { "Georgia", "Courier New" }, runs.Select(run => run.Font.Name));
			// Italic and double underline were never set by the builder, so both runs take them
			// from Word.
			Assert.All(runs, run => Assert.True(run.Font.Italic));
			Assert.All(runs, run => Assert.Equal(Underline.Double, run.Font.Underline));
			Assert.Equal(Color.FromArgb(0, 0, 0, 0), runs[0].Font.Color);
			Assert.Equal(Color.Blue, runs[1].Font.Color);
			var paragraph = document.FirstSection.Body.FirstParagraph.ParagraphFormat;
			Assert.Equal(ParagraphAlignment.Right, paragraph.Alignment);
			Assert.Equal(LineSpacingRule.Exactly, paragraph.LineSpacingRule);
			Assert.Equal(18, paragraph.LineSpacing);
			var pageSetup = document.FirstSection.PageSetup;
			Assert.Equal(PaperSize.Custom, pageSetup.PaperSize);
			// Width is compared to one decimal place.
			Assert.Equal(500, pageSetup.PageWidth, 1);
		}

		[Fact]
		public void OneAndAHalfLinesStayAMultipleOfTheLine()
		{
			var word = new Word.Application();
			word.Documents.Add();
			var range = word.Selection.Range;
			range.Font.Size = 24;
			// Word's 1.5-line rule arrives as a Multiple rule with 18. Multiple counts 12 as one
			// line, so 18 stays one and a half lines even with a 24-point font.
			range.ParagraphFormat.LineSpacingRule = Word.WdLineSpacing.wdLineSpace1pt5;
			range.ParagraphFormat.LineSpacing = 18;
			var document = new Document();
			new DocumentBuilder(document).Write("text");

			document.MatchToWord((object)word);

			var paragraph = document.FirstSection.Body.FirstParagraph.ParagraphFormat;
			Assert.Equal(LineSpacingRule.Multiple, paragraph.LineSpacingRule);
			Assert.Equal(18, paragraph.LineSpacing);
		}
	}
}
