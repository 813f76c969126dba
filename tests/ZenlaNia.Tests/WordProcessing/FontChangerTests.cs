/*
 * Builds a small document with runs in two fonts, a hyperlink field and a footnote. It then runs
 * the visitors FontChanger, ParagraphEndFontChanger and FootnoteFontChanger through Accept and
 * checks which fonts and sizes change. The last test checks DocumentMargins defaults and its
 * rejection of negative values.
 */
using System;
using System.Linq;

using Aspose.Words;
using Aspose.Words.Fields;

using Xunit;

namespace ZenlaNia.Tests.WordProcessing
{
	public class FontChangerTests
	{
		/// <summary>
		/// The footnote is handed out so a test can run a visitor on it alone and check that text
		/// outside it is untouched.
		/// </summary>
		private static Document MakeDocument(out Footnote footnote)
		{
			var document = new Document();
			var builder = new DocumentBuilder(document);
			builder.Font.Name = "Times New Roman";
			builder.Font.Size = 12;
			builder.Write("times ");
			builder.InsertHyperlink("link", "https://example.org/", false);
			builder.Font.Name = "Courier New";
			builder.Write(" courier");
			footnote = (Footnote)builder.CurrentParagraph.AppendChild(new Footnote(document));
			((Paragraph)footnote.AppendChild(new Paragraph(document))).AppendChild(new Run(document, "note"));
			return document;
		}

		[Fact]
		public void FontChangerReplacesMatchingFontsOfRunsFieldsAndMarks()
		{
			var document = MakeDocument(out _);

			// The arguments are a new name, a pattern matching font names that start with Times,
			// and a size change of -2. So 12-point Times New Roman becomes 10-point Arial, while
			// Courier New keeps 12.
			document.Accept(new FontChanger("Arial", "^Times", -2f));

			// Runs are keyed by trimmed text; ToDictionary would throw on a repeated key, so run
			// texts must stay unique.
			var runs = document.GetChildNodes(NodeType.Run, true).Cast<Run>().ToDictionary(run => run.Text.Trim());
			Assert.Equal(("Arial", 10d), (runs["times"].Font.Name, runs["times"].Font.Size));
			Assert.Equal(("Courier New", 12d), (runs["courier"].Font.Name, runs["courier"].Font.Size));
			Assert.Equal("Arial", runs["note"].Font.Name);
			// The field start nodes and, below, the paragraph mark are changed as well, not only
			// text runs.
			Assert.All(document.GetChildNodes(NodeType.FieldStart, true).Cast<FieldStart>(), field => Assert.Equal("Arial", field.Font.Name));
			Assert.Equal("Arial", document.FirstSection.Body.FirstParagraph.ParagraphBreakFont.Name);
		}

		[Fact]
		public void ParagraphEndFontChangerLeavesRunsAlone()
		{
			var document = MakeDocument(out _);

			// With a null pattern the mark changes whatever its font, and the +1 size change turns
			// its 12 points into 13.
			document.Accept(new ParagraphEndFontChanger("Georgia", null, 1f));

			var paragraph = document.FirstSection.Body.FirstParagraph;
			Assert.Equal(("Georgia", 13d), (paragraph.ParagraphBreakFont.Name, paragraph.ParagraphBreakFont.Size));
			Assert.Equal("Times New Roman", paragraph.Runs[0].Font.Name);
		}

		[Fact]
		public void FootnoteFontChangerSetsAnAbsoluteSizeInsideTheFootnote()
		{
			var document = MakeDocument(out var footnote);

			// The size here is absolute, unlike the size changes the other two changers take.
			footnote.Accept(new FootnoteFontChanger("Verdana", 8f));

			var note = footnote.GetChildNodes(NodeType.Run, true).Cast<Run>().Single();
			Assert.Equal(("Verdana", 8d), (note.Font.Name, note.Font.Size));
			// Runs outside the footnote keep their font.
			Assert.Equal("Times New Roman", document.FirstSection.Body.FirstParagraph.Runs[0].Font.Name);
		}

		[Fact]
		public void MarginsAreInPointsAndNeverNegative()
		{
			// Margin values are compared to two decimal places.
			Assert.Equal(56.69f, DocumentMargins.Default.Left, 2);
			Assert.Equal(42.52f, DocumentMargins.Default.HeaderDistance, 2);
			Assert.Equal(0f, new DocumentMargins(0, 0, 0, 0, 0, 0).Top);
			// With two negative arguments, the test expects the exception to name top.
			var exception = Assert.Throws<ArgumentException>(() => new DocumentMargins(1, -1, -1, 1, 1, 1));
			Assert.Equal("top", exception.ParamName);
		}
	}
}
