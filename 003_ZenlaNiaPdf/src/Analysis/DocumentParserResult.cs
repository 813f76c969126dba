using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenlaNia.Pdf.Analysis
{
	/// <summary>
	/// Result of layout analysis; every page, flow and identifier list starts empty, never null, so
	/// callers can enumerate at once.
	/// </summary>
	public class DocumentParserResult
	{
		public DocumentParserResult()
		{
			IsRightToLeft = false;
			HasStructure = false;
			HasText = false;
			Pages = new List<Page>();
			Identifiers = new List<DocumentIdentifierResult>();
		}

		public List<DocumentIdentifierResult> Identifiers { get; private set; }

		public bool HasText { get; internal set; }

		public bool HasStructure { get; internal set; }

		public bool IsRightToLeft { get; internal set; }

		public List<Page> Pages { get; private set; }

		#region Methods

		/// <summary>
		/// The label spans from the lowest to the highest of the requested page numbers.
		/// </summary>
		private string BuildPageLabel(params Int32[] pages)
		{
			// get the pages from the supplied pages
			List<Page> pageFromRange = Pages.Where(page => pages.Contains(page.Number)).OrderBy(p => p.Number).ToList();

			string label = String.Empty;

			// return an empty string if no page was found
			if (pageFromRange.Count() == 0)
			{
				return label;
			}

			// return an empty string if the page does not have a label
			if (String.IsNullOrEmpty(pageFromRange.First().Label))
			{
				return label;
			}

			// build the page numbering from the label
			// With several pages and a last label, e.g. "i" and "12", the label becomes "i-12";
			// otherwise the first page's label alone.
			if (pageFromRange.Count != 1 && !String.IsNullOrEmpty(pageFromRange.Last().Label))
			{
				label = pageFromRange[0].Label + "-" + pageFromRange.Last().Label;
			}
			else
			{
				label = pageFromRange.First().Label;
			}

			return label;
		}

		#endregion Methods

		#region Document Text Methods

		/// <summary>
		/// A maxWordCount of -1 means no limit; any other value stops output once the Aspose word
		/// count reaches or passes it.
		/// </summary>
		private Aspose.Words.Document CompileRtfDocument(Int32 maxWordCount, params int[] pages)
		{
			List<Page> pagesToExport = this.Pages.Where(page => pages.Contains(page.Number)).OrderBy(page => page.Number).ToList();

			Aspose.Words.Document document = RtfUtility.CreateDocument();
			Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(document);

			List<Paragraph> paragraphs = new List<Paragraph>();

			foreach (var flow in pagesToExport.Where(p => pages.Contains(p.Number)).SelectMany(page => page.Flows))
			{
				paragraphs.AddRange(flow.Paragraphs);
			}

			foreach (Paragraph paragraph in paragraphs)
			{
				foreach (Line line in paragraph.Lines)
				{
					foreach (Word word in line.Words)
					{
						if (word.FontStyle == null)
						{
							builder.Bold = line.FontStyle.Bold;
							builder.Italic = line.FontStyle.Italic;
						}
						else
						{
							builder.Bold = word.FontStyle.Bold;
							builder.Italic = word.FontStyle.Italic;
						}

						builder.Write(this.GetTextResolved(word));

						if (maxWordCount != -1)
						{
							// The count is refreshed after every word, so limited exports cost one
							// recount per word.
							document.UpdateWordCount();

							// The count is tested greater-or-equal, so a write that adds several
							// counted words and steps past the limit still stops the output.
							if (maxWordCount <= document.BuiltInDocumentProperties.Words)
							{
								break;
							}
						}
					}

					if (maxWordCount != -1 && maxWordCount <= document.BuiltInDocumentProperties.Words)
					{
						break;
					}
				}

				// Compared by reference, so a line break separates paragraphs but none follows the
				// last one.
				if (paragraph != paragraphs[paragraphs.Count - 1])
				{
					builder.Writeln();
				}

				if (maxWordCount != -1 && maxWordCount <= document.BuiltInDocumentProperties.Words)
				{
					break;
				}
			}

			RtfUtility.TrimBlankParagraphs(builder);

			return document;
		}

		/// <summary>
		/// Writes the given words in sequence with no paragraph breaks, using each word's own style
		/// or, if it has none, its line's style.
		/// </summary>
		private Aspose.Words.Document CompileRtfDocument(IEnumerable<Word> words)
		{
			Aspose.Words.Document document = RtfUtility.CreateDocument(withTemplate: false);
			Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(document);

			foreach (var word in words)
			{
				if (word.FontStyle == null)
				{
					builder.Bold = word.Line.FontStyle.Bold;
					builder.Italic = word.Line.FontStyle.Italic;
				}
				else
				{
					builder.Bold = word.FontStyle.Bold;
					builder.Italic = word.FontStyle.Italic;

				}

				builder.Write(this.GetTextResolved(word));
			}

			RtfUtility.TrimBlankParagraphs(builder);

			return document;
		}



		/// <summary>
		/// Exports every page; the page-range label is built from all page numbers.
		/// </summary>
		public DocumentText GetDocumentText(Int32 maxWordCount = -1)
		{
			var rtfDocument = this.CompileRtfDocument(maxWordCount, this.Pages.Select(p => p.Number).ToArray());
			RtfUtility.AutoSetSpellCheckCulture(rtfDocument);

			return new DocumentText(rtfDocument) { PageRange = this.BuildPageLabel(this.Pages.Select(p => p.Number).ToArray()) };
		}

		/// <summary>
		/// Returns the corresponding document from the PDF DocumentParserResult object for the selected page(s).
		/// </summary>
		/// <param name="pages">The page index in the document.</param>
		/// <returns></returns>
		public DocumentText GetDocumentTextFromPage(params Int32[] pages)
		{
			// Page numbers that are not in the result are dropped before the export and the label.
			pages = pages.Where(pg => this.Pages.FirstOrDefault(page => page.Number == pg) != null).ToArray();
			return new DocumentText(this.CompileRtfDocument(-1, pages)) { PageRange = this.BuildPageLabel(pages) };
		}

		public string GetDocumentAsPlainText(List<Int32> pageNumbers = null)
		{
			// A null list selects every page; output is in page-number order and joined with the
			// platform newline.
			var pages = this.Pages.Where(page => (pageNumbers?.Contains(page.Number) ?? true)).OrderBy(page => page.Number);
			return String.Join(Environment.NewLine, pages.Select(p => p.Text));
		}

		/// <summary>
		/// Returns empty for a null word or a word without a line; falls back to the word's full
		/// text when it has no characters or any character lacks a quad.
		/// </summary>
		private string GetInlinedWordTex(Word word)
		{
			if (word == null)
				return string.Empty;

			if (word.Line == null)
				return string.Empty;

			if (word.Characters.Count == 0)
			{
				return StringUtility.Clean(word.Text);
			}

			if (word.Characters.Where(c => c.Quad == default(Quad)).Count() != 0)
			{
				return StringUtility.Clean(word.Text);
			}

			/* note: this code is designed to deal with malformed or erroneous
			 * PDF.  It's generally not necessary for the average document.
			 */
			var chars = word.Characters.Where(c => c.Quad.IntersectWith(word.Line.Quad)).ToList();

			return StringUtility.Clean(String.Join(string.Empty, chars.Select(c => c.Text).ToList()));
		}

		/// <summary>
		/// Adds a trailing space to every word except the last of its paragraph and the last word
		/// of a hyphen-ended line.
		/// </summary>
		private string GetTextResolved(Word word)
		{
			// The paragraph's final word gets no space, so paragraphs end without trailing blanks.
			if (object.ReferenceEquals(word, word.Line.Paragraph.Lines.Last().Words.Last()))
			{
				return GetInlinedWordTex(word);
			}
			else if (word.Line.EndsWithHyphen && object.ReferenceEquals(word, word.Line.Words.Last()))
			{
				int wordIndex = word.Line.Paragraph.Lines.IndexOf(word.Line);
				// Drops the trailing character only when the next line starts lowercase, joining a
				// split word such as "docu-" + "ment"; before an uppercase start it is kept.
				if (char.IsLower(word.Line.Paragraph.Lines[wordIndex + 1].Words[0].Text[0]))
				{
					return GetInlinedWordTex(word).Substring(0, GetInlinedWordTex(word).Length - 1);
				}

				return GetInlinedWordTex(word);
			}
			else
			{
				return GetInlinedWordTex(word) + " ";
			}
		}

		#endregion Document Text Methods
	}

	public static class DocumentParserResultExtensions
	{
		/// <summary>
		/// Assigns each box the flow and line it overlaps, then merges neighbouring boxes into
		/// blocks, one bounding box per block.
		/// </summary>
		public static IEnumerable<LayoutBox> FindBlockBoxes(this DocumentParserResult documentParserResult, List<LayoutBox> boxes)
		{
			if (!documentParserResult.Pages.Any() || !boxes.Any())
			{
				return Enumerable.Empty<LayoutBox>();
			}

			foreach (var box in boxes)
			{
				var page = documentParserResult.Pages.FirstOrDefault(p => p.Number == box.Quad.PageIndex);

				if (page is { })
				{
					foreach (var flow in page.Flows)
					{
						var one = flow.Lines.FirstOrDefault(flowLine => flowLine.Quad.IntersectWith(box.Quad));

						if (one is { })
						{
							box.FlowIndex = flow.Index;
							box.LineIndex = one.Index;

							break;
						}
					}
				}
			}

			// Sorting by page, flow, line, then left edge puts the boxes in reading order, which
			// the neighbour comparisons below depend on.
			boxes = boxes.OrderBy(box => box.Quad.PageIndex).ThenBy(box => box.FlowIndex).ThenBy(box => box.LineIndex).ThenBy(box => box.Quad.X1).ToList();
			var layer = new List<List<LayoutBox>>();
			// Copies only the quads, so the flow and line indexes are not carried into the
			// returned boxes.
			var subLayer = new List<LayoutBox>() { new LayoutBox(boxes.First().Quad) };
			for (int i = 1; i < boxes.Count; i++)
			{
				var former = boxes[i - 1];
				var latter = boxes[i];

				if (former.Quad.PageIndex != latter.Quad.PageIndex)
				{
					layer.Add(subLayer);
					subLayer = new List<LayoutBox>();
				}
				else if (former.FlowIndex != latter.FlowIndex)
				{
					layer.Add(subLayer);
					subLayer = new List<LayoutBox>();
				}
				else if (former.LineIndex == latter.LineIndex && former.Quad.IntersectWith(latter.Quad, 0.3) == false && former.Quad.MaxX * 1.15 < latter.Quad.MinX ||
					former.LineIndex < latter.LineIndex - 3 || (former.LineIndex != latter.LineIndex && (former.Quad.IsEndOfLine == false || latter.Quad.IsBeginOfLine == false)))
				{
					layer.Add(subLayer);
					subLayer = new List<LayoutBox>();
				}

				subLayer.Add(new LayoutBox(latter.Quad));

			}
			layer.Add(subLayer);

			// Each block becomes the min/max rectangle of its boxes, on the page of its first box.
			return layer.Select(subLayer => new LayoutBox(new Quad(subLayer.First().Quad.PageIndex, subLayer.Min(x => x.Quad.MinX), subLayer.Min(x => x.Quad.MinY), subLayer.Max(x => x.Quad.MaxX), subLayer.Max(x => x.Quad.MaxY)))).ToList();
		}
	}
}
