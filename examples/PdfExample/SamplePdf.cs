/*
 * Builds the sample PDF in memory with a single PdfDocumentBuilder. The two standard fonts are
 * registered first, because every AddText call needs one of them. Each page is then added and
 * filled in turn, and the outline and document information are set on the builder. Build turns all
 * of it into the file's bytes. The public constants hold the exact strings written onto page 1 and
 * into the document title.
 */
using System.Collections.Generic;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Outline;
using UglyToad.PdfPig.Outline.Destinations;
using UglyToad.PdfPig.Writer;

namespace PdfExample
{
	/// <summary>
	/// Builds a small two-page article with PdfPig's writer: a bold title, body text with a DOI, an ISBN, an arXiv
	/// ID, a PII, a PMC ID and a PubMed ID, a web link and a link to page 2, an outline, and document info.
	/// </summary>
	public static class SamplePdf
	{
		public const string Title = "Layout Analysis of Scanned Articles";
		public const string Doi = "10.1234/zenla.2021.042";
		public const string Isbn = "978-3-16-148410-0";
		public const string Arxiv = "2103.01234";
		public const string Pii = "S0140-6736(20)30183-5";
		public const string Pmc = "PMC1234567";
		public const string PubMedId = "31415926";
		public const string Url = "https://example.org/article";

		public static byte[] Build()
		{
			var builder = new PdfDocumentBuilder();
			var regular = builder.AddStandard14Font(Standard14Font.Helvetica);
			var bold = builder.AddStandard14Font(Standard14Font.HelveticaBold);

			// PageSize.A4 measures about 595 by 842 points, with the origin at the bottom left, so
			// a y of 760 lies near the top of the page.
			var page1 = builder.AddPage(PageSize.A4);
			page1.AddText(Title, 20, new PdfPoint(60, 760), bold);
			page1.AddText("Ada Example and Ben Sample, (c) 2021", 11, new PdfPoint(60, 730), regular);

			// Each body line sits 14 points below the one before it. The six lines land at 690,
			// 676, 662, 648, 634 and 620, and the loop leaves y at 606.
			double y = 690;
			foreach (var line in new[]
			{
				"Printed text on paper is read by the scanner and turned into pages",
				"of words and lines. This article shows how the lines are grouped",
				"into paragraphs and flows of text on each page of the document.",
				"doi: " + Doi,
				"ISBN " + Isbn + " arXiv:" + Arxiv,
				"PII: " + Pii + " " + Pmc,
			})
			{
				page1.AddText(line, 11, new PdfPoint(60, y), regular);
				y -= 14;
			}
			// Since y is already 606, the PubMed ID goes at 592, one extra line lower, which
			// leaves a blank line above it.
			page1.AddText(PubMedId, 11, new PdfPoint(60, y - 14), regular);

			page1.AddText("Read more online", 11, new PdfPoint(60, 560), regular);
			// The link area runs from (58, 556) at the lower left to (160, 572) at the upper
			// right. It surrounds the text above, whose baseline is 560, with a small margin on
			// every side.
			page1.AddLink(Url, new PdfRectangle(58, 556, 160, 572));
			page1.AddText("See the references", 11, new PdfPoint(60, 540), regular);
			// Page number 2 is the References page added below. FitPage takes no coordinates, so
			// Empty is passed.
			page1.AddLink(new ExplicitDestination(2, ExplicitDestinationType.FitPage, ExplicitDestinationCoordinates.Empty), new PdfRectangle(58, 536, 170, 552));

			var page2 = builder.AddPage(PageSize.A4);
			page2.AddText("References", 14, new PdfPoint(60, 760), bold);
			page2.AddText("Sample, B. (2019). Reading pages. Journal of Examples 12, 1-10.", 11, new PdfPoint(60, 730), regular);

			// The number after each title is the nesting level. Identifiers, at level 1, is the
			// only child of Introduction, and both open page 1.
			builder.Bookmarks = new Bookmarks(new List<BookmarkNode>
			{
				new DocumentBookmarkNode("Introduction", 0, new ExplicitDestination(1, ExplicitDestinationType.FitPage, ExplicitDestinationCoordinates.Empty), new List<BookmarkNode>
				{
					new DocumentBookmarkNode("Identifiers", 1, new ExplicitDestination(1, ExplicitDestinationType.FitPage, ExplicitDestinationCoordinates.Empty), new List<BookmarkNode>())
				}),
				new DocumentBookmarkNode("References", 0, new ExplicitDestination(2, ExplicitDestinationType.FitPage, ExplicitDestinationCoordinates.Empty), new List<BookmarkNode>())
			});

			builder.DocumentInformation.Title = Title;
			builder.DocumentInformation.Author = "Ada Example; Ben Sample";
			builder.DocumentInformation.Keywords = "layout, scanning";
			builder.DocumentInformation.Subject = "Document analysis";

			return builder.Build();
		}
	}
}
