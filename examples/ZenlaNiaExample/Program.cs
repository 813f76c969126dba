using System;
using System.IO;
using System.Linq;

using Aspose.Words;
using Aspose.Words.Fields;

using ZenlaNia.WordProcessing;
using ZenlaNia.WordProcessing.WinWord;

using Word = Microsoft.Office.Interop.Word;

namespace ZenlaNiaExample
{
	/// <summary>
	/// Runs the jobs of part 001 on input it makes and prints what each gives.
	/// </summary>
	internal static class Program
	{
		private static int Main()
		{
			var folder = Path.Combine(Path.GetTempPath(), "ZenlaNiaExample");
			Directory.CreateDirectory(folder);

			TaggedText();
			Hyperlinks();
			FontChangersAndMargins();
			WordFormats();
			FileToPdfAndXps(folder);
			ConversionThroughWord(folder);
			return 0;
		}

		private static void Title(string title) => Console.WriteLine(System.Environment.NewLine + "== " + title);

		private static void TaggedText()
		{
			Title("Tagged text to and from documents");
			// The input mixes "\r\n" and "\n" line ends and repeated spaces, so the printed
			// results show how each is handled.
			var tagged = "Plain, <span style=\"font-weight:bold; font-style:italic\">bold italic</span> and <span style=\"vertical-align: super\">super</span>\r\nsecond   paragraph\nwith a line break";
			// "\r\n" is replaced first; otherwise its "\n" would be replaced on its own and leave
			// "\r\\n" in the output.
			Console.WriteLine("input:        " + tagged.Replace("\r\n", "\\r\\n").Replace("\n", "\\n"));
			Console.WriteLine("HasTags:      " + tagged.HasTags());
			var document = tagged.TaggedTextToDocument();
			foreach(Paragraph paragraph in document.GetChildNodes(NodeType.Paragraph, true))
				Console.WriteLine("paragraph:    " + string.Join(" | ", paragraph.Runs.OfType<Run>().Select(run => $"'{run.Text.Replace("\v", "\\v")}' {run.GetFontStyle()}")));
			Console.WriteLine("CSS tags:     " + document.ToTaggedText(new TaggedTextConversionSettings()).Replace("\r\n", "\\r\\n").Replace("\v", "\\v"));
			Console.WriteLine("HTML tags:    " + document.ToTaggedText(new TaggedTextConversionSettings { UseCssStyleTags = false }).Replace("\r\n", "\\r\\n").Replace("\v", "\\v"));
			Console.WriteLine("plain text:   " + tagged.TaggedTextToPlainText().Replace("\r\n", "\\r\\n").Replace("\n", "\\n"));
			// The RTF is produced twice, once to measure its length and once to read it back to
			// plain text.
			Console.WriteLine("as RTF:       " + RtfUtility.DocumentToRtf(document).Length + " characters, read back: " + RtfUtility.RtfToPlainText(RtfUtility.DocumentToRtf(document)).Replace("\r\n", "\\r\\n").Replace("\n", "\\n"));
		}

		/// <summary>
		/// A new document is built for each of the three uses, so listing, stripping and removal
		/// all start from the same two links.
		/// </summary>
		private static Document MakeDocumentWithLinks()
		{
			var document = new Document();
			var builder = new DocumentBuilder(document);
			builder.Write("See ");
			builder.InsertHyperlink("the site", "https://example.org/", false);
			builder.Write(" and ");
			builder.InsertHyperlink("the manual", "https://example.org/manual", false);
			builder.Write(".");
			return document;
		}

		private static void Hyperlinks()
		{
			Title("Hyperlinks: list, strip, remove");
			foreach(var hyperlink in MakeDocumentWithLinks().GetHyperlinks())
				Console.WriteLine($"link:         '{hyperlink.Text.Text}' -> {hyperlink.Link}");

			var stripped = MakeDocumentWithLinks();
			stripped.StripHyperlinks();
			Console.WriteLine("stripped:     " + RtfUtility.DocumentToPlainText(stripped));

			var removed = MakeDocumentWithLinks();
			removed.RemoveHyperlinks();
			Console.WriteLine("removed:      " + RtfUtility.DocumentToPlainText(removed));
		}

		private static void FontChangersAndMargins()
		{
			Title("Font changers and margins");
			var document = new Document();
			var builder = new DocumentBuilder(document);
			builder.Font.Name = "Times New Roman";
			builder.Font.Size = 12;
			builder.Write("Times text ");
			builder.Font.Name = "Courier New";
			builder.Write("Courier text");
			var footnote = new Footnote(document);
			builder.CurrentParagraph.AppendChild(footnote);
			var footnoteParagraph = (Paragraph)footnote.AppendChild(new Paragraph(document));
			footnoteParagraph.AppendChild(new Run(document, "A footnote."));

			// Accept runs the changer over every node, the footnote's run included. The next loop
			// prints all three runs to show what changed.
			document.Accept(new FontChanger("Arial", "^Times", -2f));
			foreach(Run run in document.GetChildNodes(NodeType.Run, true))
				Console.WriteLine($"FontChanger:  '{run.Text}' {run.Font.Name} {run.Font.Size}");

			document.Accept(new ParagraphEndFontChanger("Georgia", null, 1f));
			Console.WriteLine($"ParagraphEnd: mark {document.FirstSection.Body.FirstParagraph.ParagraphBreakFont.Name} {document.FirstSection.Body.FirstParagraph.ParagraphBreakFont.Size}");

			// This changer is run on the footnote node alone, not on the whole document.
			footnote.Accept(new FootnoteFontChanger("Verdana", 8f));
			Console.WriteLine($"Footnote:     '{footnoteParagraph.Runs[0].Text}' {footnoteParagraph.Runs[0].Font.Name} {footnoteParagraph.Runs[0].Font.Size}");

			var margins = DocumentMargins.Default;
			Console.WriteLine($"Default margins (pt): left {margins.Left:0.##}, top {margins.Top:0.##}, right {margins.Right:0.##}, bottom {margins.Bottom:0.##}, header {margins.HeaderDistance:0.##}, footer {margins.FooterDistance:0.##}");
			try
			{
				// The third argument is negative, and the catch below prints the name of the
				// argument that was rejected. If no exception is thrown, nothing is printed.
				new DocumentMargins(1, 1, -1, 1, 1, 1);
			}
			catch(ArgumentException exception)
			{
				Console.WriteLine("negative margin: " + exception.ParamName + " rejected");
			}
		}

		private static void WordFormats()
		{
			Title("Word formats onto a document");
			var word = new Word.Application();
			word.Documents.Add();
			var selection = word.Selection.Range;
			selection.Font.Name = "Georgia";
			// Word's object model uses -1 for true.
			selection.Font.Bold = -1;
			selection.Font.ColorIndex = Word.WdColorIndex.wdRed;
			selection.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
			word.ActiveDocument.PageSetup.PaperSize = Word.WdPaperSize.wdPaperA5;

			var document = new Document();
			var builder = new DocumentBuilder(document);
			builder.Write("Normal text, ");
			builder.Font.Name = "Courier New";
			builder.Write("own font");
			document.MatchToWord((object)word);

			foreach(Run run in document.GetChildNodes(NodeType.Run, true))
				Console.WriteLine($"run:          '{run.Text}' {run.Font.Name} bold={run.Font.Bold} color={run.Font.Color.Name}");
			var section = document.FirstSection;
			Console.WriteLine($"paragraph:    {section.Body.FirstParagraph.ParagraphFormat.Alignment}; page {section.PageSetup.PaperSize} {section.PageSetup.PageWidth}x{section.PageSetup.PageHeight} pt");
		}

		private static void FileToPdfAndXps(string folder)
		{
			Title("File to PDF and XPS");
			var source = Path.Combine(folder, "letter.rtf");
			var document = new Document();
			var builder = new DocumentBuilder(document);
			builder.Bold = true;
			builder.Writeln("A letter");
			builder.Bold = false;
			builder.Write("Written as RTF and converted to PDF by the word-processing converter.");
			File.WriteAllText(source, RtfUtility.DocumentToRtf(document));

			var pdf = Path.Combine(folder, "letter.pdf");
			ZenlaNia.WordProcessing.Convert.FileToPdf(source, pdf);
			// A PDF file begins with "%PDF-" and its version, so the first eight bytes show
			// whether a real PDF was written.
			var header = File.ReadAllBytes(pdf).Take(8).Select(item => (char)item).ToArray();
			Console.WriteLine($"PDF:          {pdf}, {new FileInfo(pdf).Length} bytes, starts with {new string(header)}");

			var xps = Path.Combine(folder, "letter.xps");
			try
			{
				ZenlaNia.WordProcessing.Convert.FileToXps(source, xps);
				Console.WriteLine("XPS:          " + xps);
			}
			catch(NotSupportedException exception)
			{
				// This also prints whether a target file was left behind after the failed
				// conversion.
				Console.WriteLine($"XPS:          not made ({exception.Message}); target left behind: {File.Exists(xps)}");
			}
		}

		private static void ConversionThroughWord(string folder)
		{
			Title("Conversion through Word");
			// This reuses the letter.rtf written by FileToPdfAndXps.
			var source = Path.Combine(folder, "letter.rtf");
			var target = Path.Combine(folder, "letter.doc");
			try
			{
				WordConverter.ToDoc(new FileInfo(source), target, false, false, null);
				Console.WriteLine($"RTF to DOC:   {target}, {new FileInfo(target).Length} bytes");
				var rtf = Path.Combine(folder, "letter-again.rtf");
				WordConverter.ToRtf(target, rtf, null);
				Console.WriteLine($"DOC to RTF:   {rtf}, {new FileInfo(rtf).Length} bytes");
			}
			catch(Exception exception)
			{
				Console.WriteLine("Word conversion failed: " + exception.Message);
			}
		}
	}
}
