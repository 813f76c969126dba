/*
 * Builds a tree of pages, flows, paragraphs, lines, words and characters from a PDFTron document,
 * then optionally labels parts of that tree by their role in the document. AnalyzeAsync walks the
 * pages in order and gives each page its own TextExtractor. ExtractLines, ExtractWords and
 * ExtractCharacters copy the extractor's output into the info objects, keeping only the
 * coordinates and styles the settings ask for. After every page is built, AnalyzeTextElements runs
 * passes over the whole tree: bibliography, body font, headers, footers, page numbers, footnotes,
 * alignment, title, paragraph continuation and hyphenated words. These passes split paragraphs and
 * move lines between them through the internal lists, so each pass sees the changes made by the
 * passes before it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using pdftron.PDF;
using static pdftron.PDF.TextExtractor;

namespace ZenlaNia.Pdf
{
	public static class PdfAnalyzer
	{
		/// <summary>
		/// Matches text whose last token is a whole number followed only by punctuation or
		/// whitespace; "- 12 -" matches, while "A12" does not because there is no word boundary
		/// before the digits.
		/// </summary>
		private static readonly Regex EndsWithNumberRegex = new Regex(@"\b\d+(\p{P}|\s)*$", RegexOptions.CultureInvariant);
		/// <summary>
		/// Matches a line that opens with digits, at least one punctuation or space character, then
		/// a word character, such as "3. See" or "12 Smith".
		/// </summary>
		private static readonly Regex FootnoteRegex = new Regex(@"^\s*\d+(\p{P}|\s)+\w+", RegexOptions.CultureInvariant);
		/// <summary>
		/// The whole line must be one of the listed heading words, ignoring case; surrounding
		/// whitespace is allowed and nothing else.
		/// </summary>
		private static readonly Regex BibliographyRegex = new Regex(@"^\s*(Bibliography|References|Works Cited|List of references|Sources|Bibliographie|Literatur|Literaturverzeichnis)\s*$", RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);

		/// <summary>
		/// Same as the settings overload, with default settings.
		/// </summary>
		public static Task<PdfDocumentInfo> AnalyzeAsync(PDFDoc document)
		{
			return AnalyzeAsync(document, null);
		}

		/// <summary>
		/// All work, including the argument check, runs inside Task.Run, so a null document
		/// produces a faulted task rather than a synchronous throw.
		/// </summary>
		public static Task<PdfDocumentInfo> AnalyzeAsync(PDFDoc document, PdfAnalyzerSettings settings)
		{
			return Task.Run(() =>
			{
				if (document is null)
					throw new ArgumentNullException(nameof(document));
				if (settings is null)
					settings = new PdfAnalyzerSettings();
				var documentInfo = new PdfDocumentInfo();
				List<PdfPageInfo> pages = null;
				// If extraction throws partway, the finally block still sets Pages to the pages
				// built so far, or to an empty list, before the exception leaves the task.
				try
				{
					pages = new List<PdfPageInfo>(document.GetPageCount());
					var pageIterator = document.GetPageIterator();
					while (pageIterator.HasNext())
					{
						var page = pageIterator.Current();
						var pageInfo = new PdfPageInfo() { Document = documentInfo, Number = pageIterator.GetPageNumber() };
						pageInfo.CropBox = page.GetCropBox();
						pages.Add(pageInfo);
						// Each page gets its own extractor, which is disposed once its lines have
						// been copied into pageInfo.
						using (var textExtractor = new TextExtractor())
						{
							textExtractor.Begin(page, null, settings.ProcessingFlags);
							ExtractLines(textExtractor, pageInfo, settings);
						}
						// Advancing happens only after the page is processed; without this call
						// the loop would never end.
						pageIterator.Next();
					}
				}
				finally
				{
					pages ??= new List<PdfPageInfo>();
					documentInfo.Pages = new ReadOnlyCollection<PdfPageInfo>(pages);
				}
				// Classification compares FontInfo values, so it runs only when font styles were
				// saved. It also reads BBox values, which ExtractLines fills only when
				// SaveCoordinates is set.
				if (settings.SaveFontStyle)
					AnalyzeTextElements(documentInfo);
				return documentInfo;
			});
		}

		/// <summary>
		/// Labels regions and text elements over the finished page tree. The passes are order
		/// dependent: later passes filter on the Region and TextElement values set by earlier ones.
		/// </summary>
		internal static void AnalyzeTextElements(PdfDocumentInfo documentInfo)
		{
			// paragraphs and lines are deferred queries, re-run on every enumeration, so they
			// reflect paragraphs split or inserted by earlier steps.
			var paragraphs =
				from page in documentInfo.Pages
				from flow in page.Flows
				from paragraph in flow.Paragraphs
				select paragraph;

			var lines =
				from p in paragraphs
				from line in p.Lines
				select line;

			// Searches only the second half of the pages; with 5 pages, Count/2 is 2, so pages 3
			// to 5 are searched. The first paragraph with a matching line wins.
			var bibliographyHeadingParagraph =
				(from body in documentInfo.Pages.Skip(documentInfo.Pages.Count() / 2)
				 from f in body.Flows
				 from p in f.Paragraphs
				 from l in p.Lines
				 where BibliographyRegex.IsMatch(l.GetText())
				 select p)
				.FirstOrDefault();

			var bibliographyEntryParagraphs = new List<PdfParagraphInfo>().AsEnumerable();
			var bibliographyLines = new List<PdfLineInfo>().AsEnumerable();
			if (bibliographyHeadingParagraph != null)
			{
				bibliographyHeadingParagraph.TextElement = PdfTextElement.BibliographyHeading;
				// Because && binds tighter than ||, entries are paragraphs on the heading's page
				// whose first line has a smaller y1 than the heading's first line, plus every
				// paragraph on a later page.
				bibliographyEntryParagraphs = paragraphs
					 .Where(p => p.Flow.Page.Number == bibliographyHeadingParagraph.Flow.Page.Number && p.Lines.First().BBox.y1 < bibliographyHeadingParagraph.Lines.First().BBox.y1 || p.Flow.Page.Number > bibliographyHeadingParagraph.Flow.Page.Number);
				if (bibliographyEntryParagraphs.Any())
				{
					foreach (var p in bibliographyEntryParagraphs)
						p.TextElement = PdfTextElement.BibliographyEntry;
					// Heading lines and entry lines together are later excluded from body text and
					// footnote font detection.
					bibliographyLines = bibliographyHeadingParagraph.Lines.Select(l => l)
						.Concat(bibliographyEntryParagraphs.SelectMany(p => p.Lines, (p, l) => l));
				}
			}

			// Candidate body lines lie outside the bibliography, are simple lines, and intersect
			// their page's BodyTextBox.
			var simpleLines = lines.Except(bibliographyLines).Where(lineInfo => lineInfo.IsSimpleLine && RectUtility.IntersectsWith(lineInfo.BBox, lineInfo.Paragraph.Flow.Page.BodyTextBox));

			// This can be null; the later font comparisons against it are then skipped.
			documentInfo.BodyTextFontInfo = LinesUtility.GetPrevalentFontInfo(simpleLines);

			var presumableBodyTextParagraphs = simpleLines.Select(lineInfo => lineInfo.Paragraph).Distinct();
			var presumableFlows = presumableBodyTextParagraphs.Select(paragraph => paragraph.Flow).Distinct();
			foreach (var p in presumableBodyTextParagraphs)
				p.Region = PdfRegion.Body;

			// Header candidates are paragraphs with a simple line touching the HeaderBox that were
			// not already marked as body.
			var unknownParagraphs = lines
				 .Where(lineInfo => lineInfo.IsSimpleLine && RectUtility.IntersectsWith(lineInfo.BBox, lineInfo.Paragraph.Flow.Page.HeaderBox) && !presumableBodyTextParagraphs.Contains(lineInfo.Paragraph))
				 .Select(lineInfo => lineInfo.Paragraph).Distinct();

			if (documentInfo.BodyTextFontInfo != null)
			{
				// A candidate is reclaimed as body only if it sits in a flow that holds body
				// paragraphs, has more than one line, and its prevalent font equals the body font.
				// Otherwise it becomes Header.
				foreach (var p in unknownParagraphs)
				{
					bool isBody = false;
					if (presumableFlows.Contains(p.Flow) && p.Lines.Count > 1)
					{
						var fontInfo = LinesUtility.GetPrevalentFontInfo(p.Lines);
						isBody = (fontInfo != null && fontInfo.Equals(documentInfo.BodyTextFontInfo));
					}
					p.Region = isBody ? PdfRegion.Body : PdfRegion.Header;
				}
			}
			// If BodyTextFontInfo was null, no regions were assigned above, so this keeps only
			// paragraphs that were already Header.
			unknownParagraphs =
				 unknownParagraphs.Where(p => p.Region == PdfRegion.Header);

			// Only repeated single-line header text counts as a running header: the same text on 3
			// pages is marked, while text seen on only 2 pages is not.
			foreach (var g in unknownParagraphs.Where(paragraph => paragraph.Lines.Count == 1).GroupBy(paragraph => paragraph.GetText()).Where(g => g.Count() > 2))
			{
				foreach (var p in g)
					p.TextElement = PdfTextElement.Header;
			}


			// Footer candidate lines are found the same way as header lines, but against
			// FooterBox.
			var fl = lines
				 .Where(lineInfo => lineInfo.IsSimpleLine && RectUtility.IntersectsWith(lineInfo.BBox, lineInfo.Paragraph.Flow.Page.FooterBox) && !presumableBodyTextParagraphs.Contains(lineInfo.Paragraph));

			var unknownFooterParagraphs = fl
				 .Select(lineInfo => lineInfo.Paragraph).Distinct();

			if (documentInfo.BodyTextFontInfo != null)
			{
				foreach (var p in unknownFooterParagraphs)
				{
					bool isBody = false;
					if (presumableFlows.Contains(p.Flow) && p.Lines.Count > 1)
					{
						var fontInfo = LinesUtility.GetPrevalentFontInfo(p.Lines);
						isBody = (fontInfo != null && fontInfo.Equals(documentInfo.BodyTextFontInfo));
					}
					p.Region = isBody ? PdfRegion.Body : PdfRegion.Footer;
				}
			}
			unknownFooterParagraphs =
				unknownFooterParagraphs.Where(p => p.Region == PdfRegion.Footer);

			// For each page, the footer line with the smallest y2 among those ending in a number
			// is taken as the page number.
			foreach (var g in fl
				.Where(l => EndsWithNumberRegex.IsMatch(l.GetText()))
				.GroupBy(l => l.Paragraph.Flow.Page)
				.Select(g => new { Page = g.Key, Lines = g }))
			{
				// Each group holds at least one line, so line is not null here.
				var line = g.Lines.OrderBy(l => l.BBox.y2).FirstOrDefault();
				// The number line is isolated into its own paragraph. Lines before it move to a
				// new paragraph inserted before p, and lines after it move to one inserted after
				// p, both with p's Id. For example, [a, b, N, c] becomes [a, b], [N], [c].
				if (line.Paragraph.Lines.Count > 1)
				{
					var p = line.Paragraph;
					var pi = p.Lines.IndexOf(line);
					if (pi > 0)
					{
						var splitP = new PdfParagraphInfo() { Flow = p.Flow, Id = p.Id };
						foreach (var tl in p._lines.Take(pi))
						{
							tl.Paragraph = splitP;
							splitP._lines.Add(tl);
						}
						p.Flow._paragraphs.Insert(p.Flow._paragraphs.IndexOf(p), splitP);
						p._lines.RemoveAll(item => splitP._lines.Contains(item));
					}
					if (p._lines.Count > 1)
					{
						var splitP = new PdfParagraphInfo() { Flow = p.Flow, Id = p.Id };
						foreach (var tl in p._lines.Skip(1))
						{
							tl.Paragraph = splitP;
							splitP._lines.Add(tl);
						}
						p.Flow._paragraphs.Insert(p.Flow._paragraphs.IndexOf(p) + 1, splitP);
						p._lines.RemoveAll(item => splitP._lines.Contains(item));
					}
				}
				line.Paragraph.TextElement = PdfTextElement.PageNumber;
			}


			// The footnote size is the prevalent font of the footer lines outside the
			// bibliography; footnotes are detected only when this size is smaller than the body
			// size.
			var footnoteFontInfo = LinesUtility.GetPrevalentFontInfo(fl.Except(bibliographyLines));

			if (footnoteFontInfo != null && documentInfo.BodyTextFontInfo != null && footnoteFontInfo.FontSize < documentInfo.BodyTextFontInfo.FontSize)
			{
				// Footer and body paragraphs are checked if their prevalent size equals the
				// footnote size and their first line looks like a numbered note. They move to
				// Footer, and only an Unknown element becomes Footnote, so paragraphs already
				// marked as page numbers keep that label.
				foreach (var p in unknownFooterParagraphs.Concat(presumableBodyTextParagraphs)
					.Select(p => new { p, fontInfo = LinesUtility.GetPrevalentFontInfo(p.Lines) })
					.Where(b => b.fontInfo != null && b.fontInfo.FontSize == footnoteFontInfo.FontSize && FootnoteRegex.IsMatch(b.p.Lines[0].GetText()))
					.Select(b => b.p))
				{
					p.Region = PdfRegion.Footer;
					if (p.TextElement == PdfTextElement.Unknown)
						p.TextElement = PdfTextElement.Footnote;
				}
			}

			// Drops paragraphs that were just moved to the footer.
			presumableBodyTextParagraphs = presumableBodyTextParagraphs.Where(p => p.Region == PdfRegion.Body);

			IEnumerable<PdfParagraphInfo> bodyParagraphsWithFootnoteFontInfo;
			if (documentInfo.BodyTextFontInfo != null)
			{
				// This deferred query re-runs at each use, recomputing fonts after lines have been
				// moved between paragraphs.
				bodyParagraphsWithFootnoteFontInfo = presumableBodyTextParagraphs
					 .Select(p => new { p, fontInfo = LinesUtility.GetPrevalentFontInfo(p.Lines) })
					 .Where(b => b.fontInfo != null && b.fontInfo.Equals(documentInfo.BodyTextFontInfo))
					 .Select(b => b.p);
			}
			else
			{
				bodyParagraphsWithFootnoteFontInfo = new List<PdfParagraphInfo>();
			}
			foreach (var p in bodyParagraphsWithFootnoteFontInfo)
			{
				p.TextElement = PdfTextElement.BodyText;
				p.AlignmentInfo = LinesUtility.GetAlignmentInfo(p.Lines);
			}
			// ToList fixes the set before the loop moves lines. An indented last line is moved to
			// the front of the next physical paragraph (next in the flow, else the first paragraph
			// of the next flow, else the first paragraph of the next page) when that paragraph is
			// BodyText.
			foreach (var p in bodyParagraphsWithFootnoteFontInfo.Where(p => p.AlignmentInfo.IsLastLineIndented).ToList())
			{
				var lastLine = p.Lines.Last();
				PdfParagraphInfo nextPhysicalParagraph = null;
				var np = p.Flow.Paragraphs.IndexOf(p);
				if (np < p.Flow.Paragraphs.Count - 1)
				{
					nextPhysicalParagraph = p.Flow.Paragraphs[np + 1];
				}
				else
				{
					var nf = p.Flow.Page.Flows.IndexOf(p.Flow);
					if (nf < p.Flow.Page.Flows.Count - 1)
					{
						nextPhysicalParagraph = p.Flow.Page.Flows[nf + 1].Paragraphs.First();
					}
					else
					{
						var pi = documentInfo.Pages.IndexOf(p.Flow.Page);
						if (pi < documentInfo.Pages.Count - 1 && documentInfo.Pages[pi + 1].Flows.Any())
							nextPhysicalParagraph = documentInfo.Pages[pi + 1].Flows.First().Paragraphs.First();
					}
				}
				if (nextPhysicalParagraph != null && nextPhysicalParagraph.TextElement == PdfTextElement.BodyText)
				{
					lastLine.Paragraph = nextPhysicalParagraph;
					nextPhysicalParagraph._lines.Insert(0, lastLine);
					p._lines.Remove(lastLine);
					// The alignment info is rebuilt so IsLastLineIndented is no longer set;
					// IsFirstLineIndented takes the old IsLastLineIndented value.
					p.AlignmentInfo = new PdfParagraphAlignmentInfo()
					{
						Alignment = p.AlignmentInfo.Alignment,
						IsFirstLineIndented = p.AlignmentInfo.IsLastLineIndented,
						LeftBorder = p.AlignmentInfo.LeftBorder,
						RightBorder = p.AlignmentInfo.RightBorder
					};
				}
			}

			// The most frequent non-default alignment among body paragraphs becomes the document
			// alignment; ties go to the group seen first.
			var alignments = bodyParagraphsWithFootnoteFontInfo
				 .Where(p => p.AlignmentInfo.Alignment != default)
				 .GroupBy(p => p.AlignmentInfo.Alignment)
				 .OrderByDescending(g => g.Count());
			if (alignments.Any())
				documentInfo.BodyTextAlignment = alignments.First().Key;

			// Title candidates are the lines on the first page with the largest font size.
			var titleLines = documentInfo.Pages.First()
				 .Flows.SelectMany(f => f.Paragraphs, (f, p) => new { f, p })
				 .SelectMany(b => b.p.Lines, (b, l) => new { b.f, b.p, l })
				 .GroupBy(l => l.l.FontInfo.FontSize, l => l.l)
				 .OrderByDescending(g => g.Key)
				 .FirstOrDefault();

			if (titleLines != null)
			{
				var titleParagraphs = titleLines
					.Select(l => l.Paragraph).Distinct();

				foreach (var p in titleParagraphs)
				{
					// A paragraph with mixed sizes is split into runs of consecutive lines. Each
					// finished run is inserted at pi, and pi advances, so order is kept; the
					// original paragraph is then removed. For example, [T1, T2, s, T3] becomes
					// [T1, T2], [s], [T3], and only the T runs are marked as title candidates.
					if (p.Lines.Any(l => l.FontInfo.FontSize != titleLines.Key))
					{
						PdfParagraphInfo titleParagraph = null, remainderParagraph = null;
						var pi = p.Flow.Paragraphs.IndexOf(p);
						foreach (var l in p.Lines)
						{
							if (l.FontInfo.FontSize == titleLines.Key)
							{
								if (titleParagraph == null)
								{
									titleParagraph = new PdfParagraphInfo() { Flow = l.Paragraph.Flow, Id = l.Paragraph.Id };
									titleParagraph.PresumableTextElements.Add(PdfTextElement.DocumentTitle);
									if (remainderParagraph != null)
									{
										p.Flow._paragraphs.Insert(pi, remainderParagraph);
										pi++;
										remainderParagraph = null;
									}
								}
								l.Paragraph = titleParagraph;
								titleParagraph._lines.Add(l);
							}
							else
							{
								if (remainderParagraph == null)
								{
									remainderParagraph = new PdfParagraphInfo() { Flow = l.Paragraph.Flow, Id = l.Paragraph.Id };
									if (titleParagraph != null)
									{
										p.Flow._paragraphs.Insert(pi, titleParagraph);
										pi++;
										titleParagraph = null;
									}
								}
								l.Paragraph = remainderParagraph;
								remainderParagraph._lines.Add(l);
							}
						}
						if (titleParagraph != null)
						{
							p.Flow._paragraphs.Insert(pi, titleParagraph);
						}
						else if (remainderParagraph != null)
						{
							p.Flow._paragraphs.Insert(pi, remainderParagraph);
						}
						p.Flow._paragraphs.Remove(p);
					}
					else
					{
						p.PresumableTextElements.Add(PdfTextElement.DocumentTitle);
					}

				}
				// Paragraphs on the first page are re-queried because splitting replaced paragraph
				// objects.
				titleParagraphs =
						documentInfo.Pages.First()
						.Flows.SelectMany(f => f.Paragraphs, (f, p) => new { f, p })
						.Where(b => b.p.PresumableTextElements.Contains(PdfTextElement.DocumentTitle))
						.Select(b => b.p);

				if (titleParagraphs.Any())
				{
					// More than three candidate paragraphs are treated as not a title, and their
					// marks are cleared.
					if (titleParagraphs.Count() > 3)
					{
						foreach (var p in titleParagraphs)
							p.PresumableTextElements.Remove(PdfTextElement.DocumentTitle);
					}
					else
					{
						// The title is the candidates' text, without superscripts, joined by
						// single spaces.
						var sb = new StringBuilder();
						var lastP = titleParagraphs.Last();
						var getTextSettings = new PdfGetTextSettings() { OmitSuperscripts = true };
						foreach (var p in titleParagraphs)
						{
							p.PresumableTextElements.Remove(PdfTextElement.DocumentTitle);
							p.TextElement = PdfTextElement.DocumentTitle;
							sb.Append(p.GetText(getTextSettings));
							if (p != lastP)
								sb.Append(" ");
						}
						documentInfo.Title = sb.ToString();
					}
				}
			}

			// Each body paragraph is linked to the next BodyText paragraph in its flow, else in
			// later flows on its page, else on later pages.
			foreach (var p in bodyParagraphsWithFootnoteFontInfo)
			{

				var pi = p.Flow.Paragraphs.IndexOf(p);
				var nextP = p.Flow.Paragraphs.Skip(pi + 1)
					.Where(candidate => candidate.TextElement == PdfTextElement.BodyText)
					.FirstOrDefault();
				if (nextP == null)
				{
					pi = p.Flow.Page.Flows.IndexOf(p.Flow);
					nextP = p.Flow.Page.Flows.Skip(pi + 1).SelectMany(f => f.Paragraphs, (f, candidate) => new { f, candidate })
						.Where(b => b.candidate.TextElement == PdfTextElement.BodyText)
						.Select(b => b.candidate)
						.FirstOrDefault();
					if (nextP == null)
					{
						pi = documentInfo.Pages.IndexOf(p.Flow.Page);
						nextP = documentInfo.Pages.Skip(pi + 1).SelectMany(page => page.Flows, (page, f) => new { page, f })
							.SelectMany(_fl => _fl.f.Paragraphs, (_fl, candidate) => new { _fl, candidate })
							.Where(b => b.candidate.TextElement == PdfTextElement.BodyText)
							.Select(b => b.candidate)
							.FirstOrDefault();
					}
					if (nextP == null)
						continue;
				}

				var lastLine = p.Lines.Last();
				var nextPExists = true;
				// A paragraph is linked when its last line reaches close to the right border:
				// within 50 units for Left and within 5 for Justified. With RightBorder 500 and
				// Justified, x2 = 497 links (497 < 495 is false) and x2 = 400 does not. Other
				// alignments leave nextPExists true, so no link is made.
				switch (p.AlignmentInfo.Alignment)
				{
					case PdfParagraphAlignment.Left:
						nextPExists = lastLine.BBox.x2 < p.AlignmentInfo.RightBorder - 50;
						break;
					case PdfParagraphAlignment.Justified:
						nextPExists = lastLine.BBox.x2 < p.AlignmentInfo.RightBorder - 5;
						break;
				}
				if (!nextPExists)
				{
					p.NextPart = nextP;
					nextP.PreviousPart = p;
				}
			}

			// In body, footnote and unknown paragraphs, the last word of a line ending with a
			// hyphen is joined to the first word of the following line. At a paragraph end, the
			// following line is the first line of NextPart.
			foreach (var line in
				 documentInfo.Pages
				 .SelectMany(page => page.Flows, (page, f) => new { page, f })
				 .SelectMany(_fl => _fl.f.Paragraphs, (_fl, p) => new { _fl, p })
				 .Where(b => b.p.TextElement == PdfTextElement.BodyText || b.p.TextElement == PdfTextElement.Footnote || b.p.TextElement == PdfTextElement.Unknown)
				 .SelectMany(_p => _p.p.Lines, (_p, l) => new { _p, l })
				 .Where(c => c.l.EndsWithHyphen)
				 .Select(c => c.l))
			{
				PdfLineInfo nextLine;
				if (line == line.Paragraph.Lines.Last())
				{
					if (line.Paragraph.NextPart == null)
						continue;
					nextLine = line.Paragraph.NextPart.Lines.First();
				}
				else
				{
					nextLine = line.Paragraph.Lines[line.Paragraph.Lines.IndexOf(line) + 1];
				}
				var word = line.Words.Last();
				var nextPart = nextLine.Words.First();
				word.NextPart = nextPart;
				nextPart.PreviousPart = word;
			}
		}

		/// <summary>
		/// Creates one character per UTF-16 unit of the word text, using the same index to fetch
		/// that glyph's quad and style.
		/// </summary>
		private static void ExtractCharacters(Word word, PdfWordInfo wordInfo, PdfAnalyzerSettings settings)
		{
			for (var characterIndex = 0; characterIndex < wordInfo.Text.Length; characterIndex++)
			{
				var characterInfo = new PdfCharacterInfo(wordInfo, wordInfo.Text[characterIndex]);
				if (settings.SaveCoordinates)
					characterInfo.Quad = word.GetGlyphQuad(characterIndex);
				if (settings.SaveFontStyle)
					characterInfo.FontInfo = new PdfFontInfo(word.GetCharStyle(characterIndex));
				wordInfo._characters.Add(characterInfo);
			}
		}

		/// <summary>
		/// Starts a new flow whenever the flow ID differs from the previous line's. It resets
		/// paragraphInfo so the first line of a new flow always starts a new paragraph, even if the
		/// paragraph ID repeats. A flow ID that reappears after a different one gets a second flow
		/// object.
		/// </summary>
		private static void ExtractLines(TextExtractor textExtractor, PdfPageInfo pageInfo, PdfAnalyzerSettings settings)
		{
			PdfFlowInfo flowInfo = null;
			PdfParagraphInfo paragraphInfo = null;
			for (var line = textExtractor.GetFirstLine(); line.IsValid(); line = line.GetNextLine())
			{
				var flowID = line.GetFlowID();
				var paragraphID = line.GetParagraphID();
				if (flowInfo is null || flowInfo.Id != flowID)
				{
					flowInfo = new PdfFlowInfo() { Page = pageInfo, Id = flowID };
					pageInfo._flows.Add(flowInfo);
					paragraphInfo = null;
				}
				if (paragraphInfo is null || paragraphInfo.Id != paragraphID)
				{
					paragraphInfo = new PdfParagraphInfo() { Flow = flowInfo, Id = paragraphID };
					flowInfo._paragraphs.Add(paragraphInfo);
				}
				var lineInfo = new PdfLineInfo() { Paragraph = paragraphInfo };
				lineInfo.EndsWithHyphen = line.EndsWithHyphen();
				lineInfo.Index = line.GetCurrentNum();
				lineInfo.IsSimpleLine = line.IsSimpleLine();
				if (settings.SaveCoordinates)
				{
					lineInfo.BBox = line.GetBBox();
					lineInfo.Quad = line.GetQuad();
				}
				if (settings.SaveFontStyle)
					lineInfo.FontInfo = new PdfFontInfo(line.GetStyle());
				paragraphInfo._lines.Add(lineInfo);
				ExtractWords(line, lineInfo, settings);
			}
		}

		/// <summary>
		/// Zero-length words are skipped, so Index, taken from the extractor's numbering, can have
		/// gaps within a line.
		/// </summary>
		private static void ExtractWords(Line line, PdfLineInfo lineInfo, PdfAnalyzerSettings settings)
		{
			for (var word = line.GetFirstWord(); word.IsValid(); word = word.GetNextWord())
			{
				if (word.GetStringLen() == 0)
					continue;
				var wordInfo = new PdfWordInfo() { Line = lineInfo };
				lineInfo._words.Add(wordInfo);
				wordInfo.Index = word.GetCurrentNum();
				wordInfo.Text = word.GetString();
				if (settings.SaveCoordinates)
				{
					wordInfo.BBox = word.GetBBox();
					wordInfo.Quad = word.GetQuad();
				}
				if (settings.SaveFontStyle)
					wordInfo.FontInfo = new PdfFontInfo(word.GetStyle());
				ExtractCharacters(word, wordInfo, settings);
			}
		}
	}
}
