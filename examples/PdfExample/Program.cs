/*
 * Drives a console demonstration of ZenlaNia.Pdf against one file: the first argument, or a sample
 * written to the temp folder. It returns 1 when the file does not open or needs a password.
 * Otherwise, within one open Document, it prints checks, links, markups, metadata before and after
 * an edit, the table of contents and page facts. It then prints layout analysis of the whole
 * document and of page 1's lines, the structure classification, and annotation counts as
 * annotations are removed. Analyze is run again after SetMarkups so that Markups shows the new
 * markup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using ZenlaNia.Pdf;
using ZenlaNia.Pdf.Analysis;

namespace PdfExample
{
	/// <summary>
	/// Makes a PDF with PdfPig's builder (or takes the path given as argument), opens it through ZenlaNia.Pdf and
	/// prints what part 003's jobs find: checks and permissions, links, markups written back, metadata, the table of
	/// contents, page facts, layout analysis with identifiers, and the document-structure classification.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			// The sample is built and written only when no argument is given. A given path is used
			// as it stands.
			string path = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "zenlania-pdf-example.pdf");
			if (args.Length == 0)
				File.WriteAllBytes(path, SamplePdf.Build());
			Console.WriteLine("File: " + path);

			Console.WriteLine("== Open and check");
			var valid = Document.IsValid(path);
			Console.WriteLine("IsValid: " + valid);
			// The checks run on the path before the file is opened, so an unopenable file stops
			// the program with exit code 1.
			if (!valid)
			{
				Console.WriteLine("The file is no PDF that opens: nothing more to show.");
				return 1;
			}
			var secured = Document.IsSecuried(path);
			Console.WriteLine("IsSecuried: " + secured);
			Console.WriteLine("Permissions: " + Document.GetDocumentPermissions(path));
			// A file that needs a password also stops with 1, after its permissions are printed.
			if (secured)
			{
				Console.WriteLine("The file opens only with its password: nothing more to show.");
				return 1;
			}

			using (var document = new Document(path))
			{
				Console.WriteLine("Enable: " + document.Enable());
				Console.WriteLine("Security handler: " + document.GetDocumentSecurityHandlerType());
				Console.WriteLine("Any permission denied: " + document.IsAnyPermissionDenied + ", first permission: " + document.DocumentPermissions.FindDescription());
				Console.WriteLine("Pages: " + document.GetPageCount() + ", right to left: " + document.IsRightToLeft + ", logical start: " + (document.GetLogicalPageStart() ?? "(no page labels)"));

				Console.WriteLine("== Links and highlights");
				document.Analyze();
				foreach (var link in document.Hyperlinks)
					Console.WriteLine("  page " + link.PageNumber + ": " + link);

				// The first argument is the page number, as in the line quads built below.
				var quad = new Quad(1, 58, 686, 400, 702);
				document.SetMarkups(new[] { new Markup { Author = "Ada", Color = Color.Yellow, Id = "garvetro-1", Quads = new List<Quad> { quad } } });
				// Analyze runs again so that Markups is read from the document after SetMarkups.
				document.Analyze();
				foreach (var markup in document.Markups)
					Console.WriteLine("  markup " + markup.Id + " by " + markup.Author + " " + markup.Color.Name + " at " + string.Join("; ", markup.Quads));

				Console.WriteLine("== Metadata");
				var metadata = document.GetMetadata();
				Console.WriteLine("  title: " + metadata.Title + " | authors: " + string.Join(", ", metadata.Authors) + " | keywords: " + string.Join(", ", metadata.Keywords) + " | subject: " + metadata.Subject);
				metadata.Title = "Layout Analysis, Revised";
				metadata.Keywords = new[] { "layout", "scanning", "revised" };
				document.SetMetadata(metadata);
				// Reads the metadata back to show what SetMetadata actually stored.
				var written = document.GetMetadata();
				Console.WriteLine("  after SetMetadata: " + written.Title + " | keywords: " + string.Join(", ", written.Keywords));

				Console.WriteLine("== Table of contents");
				Console.WriteLine(Indent(document.GetTableOfContentAsPlainText()));
				Console.WriteLine("  RTF: " + Shorten(document.GetTableOfContentAsRtf()));

				Console.WriteLine("== Page facts");
				using (var image = document.GetImage(1))
					Console.WriteLine("  page image (plain stand-in, blank): " + image.Width + " x " + image.Height);
				document.Optimize();
				Console.WriteLine("  Optimize ran (plain stand-in, the document is left as it is)");

				Console.WriteLine("== Layout analysis and identifiers");
				var parser = new DocumentParser(document) { ExtractIdentifier = true };
				// A default token, so this run cannot be cancelled.
				var whole = parser.Run(default(System.Threading.CancellationToken));
				foreach (var identifier in whole.Identifiers)
					Console.WriteLine("  " + identifier);

				var lineQuads = new List<Quad>();
				// The extractor is disposed when done. Lines are walked until one reports IsValid
				// false.
				using (var extractor = new pdftron.PDF.TextExtractor())
				{
					extractor.Begin(document.GetPage(1), null);
					for (var line = extractor.GetFirstLine(); line.IsValid(); line = line.GetNextLine())
						lineQuads.Add(new Quad(1, line.GetQuad()));
				}
				// This overload analyses only the page-1 line quads gathered above, not the whole
				// document.
				var selection = parser.Run(lineQuads);
				Console.WriteLine("  selection of page 1: " + selection.Pages.Sum(p => p.Flows.Count) + " flows, " +
					selection.Pages.SelectMany(p => p.Flows).Sum(f => f.Paragraphs.Count) + " paragraphs, " + selection.Pages.Sum(p => p.Lines.Count) + " lines");
				foreach (var identifier in selection.Identifiers)
					Console.WriteLine("  " + identifier);
				// 12 is the number of words taken, as the label below says.
				var text = selection.GetDocumentText(12);
				Console.WriteLine("  first 12 words: " + text.ContentAsPlainText.Trim());
				Console.WriteLine("  as RTF: " + Shorten(text.ContentAsRtf));
				// Every line's quad is passed as a LayoutBox.
				var blocks = selection.FindBlockBoxes(selection.Pages.SelectMany(p => p.Lines).Select(l => new LayoutBox(l.Quad)).ToList());
				Console.WriteLine("  blocks: " + string.Join("; ", blocks));

				Console.WriteLine("== Document structure");
				// Result blocks until the asynchronous analysis finishes.
				var info = document.GetDocumentInfoAsync(new PdfAnalyzerSettings { SaveCoordinates = true, SaveFontStyle = true }).Result;
				Console.WriteLine("  title: " + info.Title);
				Console.WriteLine("  body font: " + info.BodyTextFontInfo?.FontName + " " + info.BodyTextFontInfo?.FontSize);
				foreach (var page in info.Pages)
					foreach (var paragraph in page.Flows.SelectMany(f => f.Paragraphs))
						Console.WriteLine("  page " + page.Number + " " + paragraph.TextElement + "/" + paragraph.Region + ": " + Shorten(paragraph.GetText()));

				Console.WriteLine("== Remove annotations");
				// Link annotations are removed first and the Garvetro ones after, with a count
				// printed after each step.
				document.RemoveAnnots(new[] { AnnotType.Link });
				Console.WriteLine("  after RemoveAnnots(Link): " + Count(document) + " annotations");
				document.RemoveGarvetroAnnots();
				Console.WriteLine("  after RemoveGarvetroAnnots: " + Count(document) + " annotations");
			}

			return 0;
		}

		private static int Count(Document document)
		{
			// Pages are numbered from 1. A document with no pages gives Range(1, 0) and a count of
			// 0.
			return Enumerable.Range(1, document.GetPageCount()).Sum(n => document.GetPage(n).GetNumAnnots());
		}

		private static string Indent(string text)
		{
			// Carriage returns are dropped and blank lines removed: "A\r\n\r\n B" gives "  |A" and
			// "  | B".
			return string.Join(Environment.NewLine, text.Replace("\r", "").Split('\n').Where(l => l.Trim().Length > 0).Select(l => "  |" + l));
		}

		private static string Shorten(string text)
		{
			text = (text ?? string.Empty).Replace("\r", " ").Replace("\n", " ");
			// Longer text is cut to 90 characters plus "...", so 100 characters become 93. Null
			// becomes an empty string.
			return text.Length > 90 ? text.Substring(0, 90) + "..." : text;
		}
	}
}
