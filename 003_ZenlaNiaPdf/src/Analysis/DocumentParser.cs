/*
 * Builds a layout model of a PDF (pages, flows, paragraphs, lines, words, characters) with the
 * pdftron TextExtractor, and can then scan it for document identifiers. A Run overload locks the
 * shared _document, fills a DocumentParserResult and unlocks in a finally block. Pages come either
 * as whole-page text (Extract) or as lines matched to caller-supplied quads or layout boxes
 * (Extract2). Analyze then groups each page's lines into flows and, for ParseType.Structure, adds
 * words and font styles, drops unmatched lines and splits flows into paragraphs by detected
 * alignment. When ExtractIdentifier is set, FindIdentifier runs last because FindTitle reads the
 * paragraphs and flows built before it.
 */
using pdftron.PDF;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace ZenlaNia.Pdf.Analysis
{
    /// <summary>
    /// Each instance is bound to one Document for its whole life; the Run overloads read the
    /// configuration properties at call time, so a property change affects later calls only.
    /// </summary>
    public class DocumentParser
    {
        #region - Constructor -
        /// <summary>
        /// Rejects a null document; the defaults give full structural analysis, at most one
        /// identifier of each type, paragraph alignment detection and every identifier type, while
        /// ExtractIdentifier and IsRightToLeft stay false until the caller sets them.
        /// </summary>
        public DocumentParser(Document document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document is null");
            }

            _document = document;
            ParseType = ParseType.Structure;
            // Every Find method stops once this many identifiers of its own type exist, so the
            // default of 1 keeps only the first DOI, ISBN, title and so on.
            MaxSearchIteration = 1;
            DetectParagraphAlignment = true;
            DocumentIdentifierTyp = DocumentIdentifierType.All;
        }
        #endregion
        #region - Properties -

        /// <summary>
        /// When false, AnalyzeFlow skips DetectAlignment and gives every line after the first its
        /// own paragraph.
        /// </summary>
        public bool DetectParagraphAlignment { get; set; }
        /// <summary>
        /// Treated as a flag set: FindIdentifier tests each identifier type with HasFlag and runs
        /// only the finders whose flag is present.
        /// </summary>
        public DocumentIdentifierType DocumentIdentifierTyp { get; set; }
        /// <summary>
        /// Only when true do the Run overloads call FindIdentifier after extraction and analysis.
        /// </summary>
        public bool ExtractIdentifier { get; set; }
        /// <summary>
        /// Copied into each new DocumentParserResult by the Run overloads; nothing else in this
        /// class reads it.
        /// </summary>
        public bool IsRightToLeft { get; set; }
        /// <summary>
        /// Per-type cap on identifiers. The Find methods other than FindYear count identifiers of
        /// their type already in the result, so a second pass over the same result adds nothing
        /// once the cap is reached; zero or a negative value makes them return at the first match,
        /// and FindYear's Take then yields no years.
        /// </summary>
        public int MaxSearchIteration { get; set; }
        /// <summary>
        /// With Structure, AnalyzePage goes past flow building into words, fonts, cleanup and
        /// paragraphs; any other value stops after the flows are built, and Run sets HasText only
        /// for ParseType.Text.
        /// </summary>
        public ParseType ParseType { get; set; }
        #endregion
        #region - Methods -

        /// <summary>
        /// Pages are analyzed one at a time in list order, with a cancellation check between pages;
        /// each page's analysis touches only that page.
        /// </summary>
        private void Analyze(DocumentParserResult documentParserResult, ParseType type, CancellationToken cancellationToken)
        {
            foreach (Page page in documentParserResult.Pages)
            {
                cancellationToken.ThrowIfCancellationRequested();
                AnalyzePage(page, type, cancellationToken);
            }
        }

        /// <summary>
        /// Expects a flow with at least one line whose Box and FontStyle were already filled by
        /// GetExtentedProperties, because First(), the union and the font detectors would fail on
        /// an empty flow. Body font and size come first since AnalyzeLine compares each line's size
        /// to BodyTextSize; the orientation box is then needed for the indentation values, and both
        /// feed the alignment detection and the paragraph split rules.
        /// </summary>
        private void AnalyzeFlow(Flow flow)
        {
            DetectBodyTextFont(flow);
            DetectBodyTextSize(flow);

            // Seeds the union with the first line's box as a float rectangle, so the loop below
            // can start at index 1.
            flow.OrientationBox = new RectangleF(flow.Lines.First().Box.Location, flow.Lines.First().Box.Size);

            #region Flow.OrientationBox

            // Example: boxes (10,100,200,12) and (30,114,150,12) give the union (10,100,200,26),
            // which spans x 10 to 210 for the indentation step.
            for (int i = 1; i < flow.Lines.Count; i++)
            {
                flow.OrientationBox = RectangleF.Union(flow.OrientationBox, flow.Lines[i].Box);
            }

            #endregion

            #region - Line.Indentation -

            foreach (Line line in flow.Lines)
            {
                // With the union above, the second line's left edge 30 gives IndentationLeft 20
                // and its right edge 180 gives IndentationRight 30. Gaps of one unit or less are
                // not assigned, so lines off by a rounding pixel count as flush, which matters
                // because DetectAlignment and the split rules compare these values with zero.
                float indentationLeft = line.Box.Left - flow.OrientationBox.Left;
                if (indentationLeft > 1)
                {
                    line.IndentationLeft = indentationLeft;
                }

                float indentationRight = flow.OrientationBox.Right - line.Box.Right;
                if (indentationRight > 1)
                {
                    line.IndentationRight = indentationRight;
                }

                // Runs after the indentation step and after DetectBodyTextSize, since IsTitle
                // depends on flow.BodyTextSize.
                AnalyzeLine(line, flow);
            }

            #endregion
            #region - Flow.Paragraph -

            // The first line always opens the first paragraph; every split method starts at index
            // 1 and appends to the last paragraph, so this seed must exist before any of them
            // runs.
            flow.Paragraphs.Add(new Paragraph(flow));
            flow.Paragraphs[flow.Paragraphs.Count - 1].Lines.Add(flow.Lines[0]);
            flow.Lines[0].Paragraph = flow.Paragraphs.Last();

            // A one-line flow ends here with exactly one paragraph.
            if (flow.Lines.Count == 1)
            {
                return;
            }

            if (!DetectParagraphAlignment)
            {
                MoveToSeparateParagraph(flow);
                return;
            }

            // Right and Center have no split rule and fall to the default branch, which keeps the
            // whole flow as one paragraph.
            FlowAlignment alignment = DetectAlignment(flow);
            switch (alignment)
            {
                case FlowAlignment.Justified:
                    AnalyzeJustified(flow);
                    break;
                case FlowAlignment.JustifiedWithNegativeFirstLineIndentation:
                    AnalyzeJustifiedWithNegativeFirstLineIndentation(flow);
                    break;
                case FlowAlignment.JustifiedWithPositiveFirstLineIndentation:
                    AnalyzeJustifiedWithPositiveFirstLineIndentation(flow);
                    break;
                case FlowAlignment.Left:
                    AnalyzeLeft(flow);
                    break;
                case FlowAlignment.LeftWithNegativeFirstLineIndentation:
                    AnalyzeLeftWithNegativeFirstLineIndentation(flow);
                    break;
                case FlowAlignment.LeftWithPositiveFirstLineIndentation:
                    AnalyzeLeftWithPositiveFirstLineIndentation(flow);
                    break;
                default:
                    for (int i = 1; i < flow.Lines.Count; i++)
                    {
                        flow.Paragraphs[flow.Paragraphs.Count - 1].Lines.Add(flow.Lines[i]);
                        flow.Lines[i].Paragraph = flow.Paragraphs[flow.Paragraphs.Count - 1];
                    }

                    break;
            }

            #endregion
        }

        /// <summary>
        /// All six split methods share one skeleton: consecutive lines with the same Index are
        /// pieces of one extracted text line and never split, a title line after a non-title line
        /// always opens a paragraph, and each method adds its own break test. For justified text a
        /// paragraph ends where the previous line stops short of the right edge, as the last line
        /// of a justified paragraph does.
        /// </summary>
        private static void AnalyzeJustified(Flow flow)
        {
            for (int i = 1; i < flow.Lines.Count; i++)
            {
                if (flow.Lines[i - 1].Index != flow.Lines[i].Index)
                {
                    if (flow.Lines[i].IsTitle && !flow.Lines[i - 1].IsTitle)
                    {
                        flow.Paragraphs.Add(new Paragraph(flow));
                    }
                    else if (flow.Lines[i - 1].IndentationRight > 0)
                    {
                        flow.Paragraphs.Add(new Paragraph(flow));
                    }
                }

                flow.Paragraphs[flow.Paragraphs.Count - 1].Lines.Add(flow.Lines[i]);
                flow.Lines[i].Paragraph = flow.Paragraphs[flow.Paragraphs.Count - 1];
            }
        }

        /// <summary>
        /// Hanging-indent layout: the paragraph's first line is flush left and the rest are
        /// indented, so a new paragraph starts at any line with zero left indentation.
        /// </summary>
        private static void AnalyzeJustifiedWithNegativeFirstLineIndentation(Flow flow)
        {
            for (int i = 1; i < flow.Lines.Count; i++)
            {
                if (flow.Lines[i - 1].Index != flow.Lines[i].Index)
                {
                    if (flow.Lines[i].IsTitle && !flow.Lines[i - 1].IsTitle)
                    {
                        flow.Paragraphs.Add(new Paragraph(flow));
                    }
                    else if (flow.Lines[i].IndentationLeft == 0)
                    {
                        flow.Paragraphs.Add(new Paragraph(flow));
                    }
                }

                flow.Paragraphs[flow.Paragraphs.Count - 1].Lines.Add(flow.Lines[i]);
                flow.Lines[i].Paragraph = flow.Paragraphs[flow.Paragraphs.Count - 1];
            }
        }

        /// <summary>
        /// Indented-first-line layout: continuation lines are flush left, so any indented line
        /// starts a new paragraph.
        /// </summary>
        private static void AnalyzeJustifiedWithPositiveFirstLineIndentation(Flow flow)
        {
            for (int i = 1; i < flow.Lines.Count; i++)
            {
                if (flow.Lines[i - 1].Index != flow.Lines[i].Index)
                {
                    if (flow.Lines[i].IsTitle && !flow.Lines[i - 1].IsTitle)
                    {
                        flow.Paragraphs.Add(new Paragraph(flow));
                    }
                    else if (flow.Lines[i].IndentationLeft > 0)
                    {
                        flow.Paragraphs.Add(new Paragraph(flow));
                    }
                }

                flow.Paragraphs[flow.Paragraphs.Count - 1].Lines.Add(flow.Lines[i]);
                flow.Lines[i].Paragraph = flow.Paragraphs[flow.Paragraphs.Count - 1];
            }
        }

        /// <summary>
        /// Ragged-right text has no right-edge signal, so the previous line's width decides. With a
        /// flow width of 300, a previous line narrower than 200 always ends the paragraph, and one
        /// narrower than 240 ends it only when it closes a sentence; a 230-wide line without final
        /// punctuation keeps the paragraph going.
        /// </summary>
        private static void AnalyzeLeft(Flow flow)
        {
            for (int i = 1; i < flow.Lines.Count; i++)
            {
                if (flow.Lines[i - 1].Index != flow.Lines[i].Index)
                {
                    if (flow.Lines[i].IsTitle && !flow.Lines[i - 1].IsTitle)
                    {
                        flow.Paragraphs.Add(new Paragraph(flow));
                    }
                    else if (flow.Lines[i - 1].Box.Width < (flow.OrientationBox.Width * 2 / 3) || (flow.Lines[i - 1].IsEndOfSentence && flow.Lines[i - 1].Box.Width < (flow.OrientationBox.Width * 4 / 5)))
                    {
                        flow.Paragraphs.Add(new Paragraph(flow));
                    }
                }

                flow.Paragraphs[flow.Paragraphs.Count - 1].Lines.Add(flow.Lines[i]);
                flow.Lines[i].Paragraph = flow.Paragraphs[flow.Paragraphs.Count - 1];
            }
        }

        /// <summary>
        /// Left-aligned hanging indent: a flush-left line opens a paragraph, and so does any line
        /// following one narrower than half the flow width, for example under 150 of 300.
        /// </summary>
        private static void AnalyzeLeftWithNegativeFirstLineIndentation(Flow flow)
        {
            for (int i = 1; i < flow.Lines.Count; i++)
            {
                if (flow.Lines[i - 1].Index != flow.Lines[i].Index)
                {
                    if (flow.Lines[i].IsTitle && !flow.Lines[i - 1].IsTitle)
                    {
                        flow.Paragraphs.Add(new Paragraph(flow));
                    }
                    else if (flow.Lines[i].IndentationLeft == 0 || (flow.Lines[i - 1].Box.Width < (flow.OrientationBox.Width / 2)))
                    {
                        flow.Paragraphs.Add(new Paragraph(flow));
                    }
                }

                flow.Paragraphs[flow.Paragraphs.Count - 1].Lines.Add(flow.Lines[i]);
                flow.Lines[i].Paragraph = flow.Paragraphs[flow.Paragraphs.Count - 1];
            }
        }

        /// <summary>
        /// Left-aligned with indented first lines: an indented line opens a paragraph, and so does
        /// any line following one narrower than half the flow width.
        /// </summary>
        private static void AnalyzeLeftWithPositiveFirstLineIndentation(Flow flow)
        {
            for (int i = 1; i < flow.Lines.Count; i++)
            {
                if (flow.Lines[i - 1].Index != flow.Lines[i].Index)
                {
                    if (flow.Lines[i].IsTitle && !flow.Lines[i - 1].IsTitle)
                    {
                        flow.Paragraphs.Add(new Paragraph(flow));
                    }
                    else if (flow.Lines[i].IndentationLeft > 0 || (flow.Lines[i - 1].Box.Width < (flow.OrientationBox.Width / 2)))
                    {
                        flow.Paragraphs.Add(new Paragraph(flow));
                    }
                }

                flow.Paragraphs[flow.Paragraphs.Count - 1].Lines.Add(flow.Lines[i]);
                flow.Lines[i].Paragraph = flow.Paragraphs[flow.Paragraphs.Count - 1];
            }
        }

        /// <summary>
        /// Sets the per-line flags the split rules read. A line counts as all caps when it equals
        /// its invariant upper-case form, so a line with no letters at all, such as digits only,
        /// also counts. IsTitle holds when the line's font size exceeds the flow's body size or its
        /// style already marks it as a title.
        /// </summary>
        private void AnalyzeLine(Line line, Flow flow)
        {
            string text = line.ToString();
            // See _sentenceEndRegex: a line ending in ".", "?" or "!", optionally followed by up
            // to three digits and closing punctuation or quotes, counts as a sentence end.
            line.IsEndOfSentence = _sentenceEndRegex.Match(text).Success;
            line.FontStyle.AllCaps = StringComparer.InvariantCulture.Compare(text, text.ToUpperInvariant()) == 0;
            line.IsTitle = (line.FontStyle.FontSize > flow.BodyTextSize || line.FontStyle.IsTitle);
        }

        /// <summary>
        /// Reads page.Lines[0], so the page needs at least one line; Extract2 removes empty pages
        /// before Analyze runs. The lines are taken to be sorted by Index and then X1, which
        /// Extract2 ensures, because every break test compares a line only with the one before it.
        /// </summary>
        private void AnalyzePage(Page page, ParseType type, CancellationToken cancellationToken)
        {
            #region - Create.Page.Flows -

            Flow flow = new Flow(page);
            flow.Lines.Add(page.Lines[0]);
            for (int i = 1; i < page.Lines.Count; i++)
            {
                cancellationToken.ThrowIfCancellationRequested();
                Line lFirst = page.Lines[i - 1];
                Line lSecond = page.Lines[i];

                // A new flow starts in three cases. First, two pieces of the same text line that
                // do not intersect (with 0.3 passed to IntersectWith) and have a horizontal gap:
                // with a first MaxX of 200, the second MinX must exceed 230. Second, an Index jump
                // of more than three: 5 to 9 splits, 5 to 8 does not. Third, any change of text
                // line unless the first quad is marked end of line and the second begin of line;
                // those flags are assigned in the Quad overload of Extract2, and the LayoutBox
                // overload does not set them here.
                if ((lFirst.Index == lSecond.Index && !lFirst.Quad.IntersectWith(lSecond.Quad, 0.3) && lFirst.Quad.MaxX * 1.15 < lSecond.Quad.MinX) || (lFirst.Index < lSecond.Index - 3) || (lFirst.Index != lSecond.Index && !(lFirst.Quad.IsEndOfLine && lSecond.Quad.IsBeginOfLine)))
                {
                    page.Flows.Add(flow);
                    flow = new Flow(page);
                }

                flow.Lines.Add(lSecond);
            }

            // Adds the last open flow, which the loop never adds itself, so trailing lines are
            // kept.
            page.Flows.Add(flow);
            // For non-structural parsing the page ends with flows only; its lines get no words,
            // font style, box or paragraphs.
            if (type != ParseType.Structure)
            {
                return;
            }

            #endregion
            // The order matters: GetExtentedProperties fills words, FontStyle, Box and IsValid;
            // CleanNotValidLines then drops lines that matched no text; only after that may
            // AnalyzeFlow read FontStyle and Box and rely on non-empty flows.
            GetPageLabel(page);
            GetExtentedProperties(page, cancellationToken);
            CleanNotValidLines(page);

            foreach (Flow item in page.Flows)
            {
                AnalyzeFlow(item);
            }
        }


        /// <summary>
        /// Removes invalid lines from the page and from every flow, then drops flows left empty, so
        /// AnalyzeFlow's First() and Lines[0] always find a line.
        /// </summary>
        private void CleanNotValidLines(Page page)
        {
            page.Lines.RemoveAll(line => !line.IsValid);
            page.Flows.ForEach(flow => flow.Lines.RemoveAll(line => !line.IsValid));
            page.Flows.RemoveAll(flow => flow.Lines.Count == 0);
        }

        /// <summary>
        /// Joins title words with single spaces and no trailing space after the final word. At the
        /// last word of a line that ends with a hyphen, the next word decides: when it starts in
        /// lower case, the word's last character is dropped and no space is added, so "infor-" and
        /// "mation" give "information"; when it starts in upper case the hyphen stays with a space,
        /// so "Anglo-" and "Saxon" give "Anglo- Saxon".
        /// </summary>
        private string ConvertToTitle(IEnumerable<Word> words)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            foreach (Word word in words)
            {
                // The final word is the last word of its own line and also lies on the line of the
                // sequence's last word; only that word gets no trailing space.
                if (word == word.Line.Words.Last() && word.Line == words.Select(w => w.Line).Last())
                {
                    stringBuilder.Append(word.Text);
                }
                else
                {
                    if (word.Line.EndsWithHyphen && word == word.Line.Words[word.Line.Words.Count - 1])
                    {
                        Word next = words.ToList()[words.IndexOf(word) + 1];
                        stringBuilder.Append(char.IsLower(next.Text[0]) ?
                            word.Text.Substring(0, word.Text.Length - 1) :
                            word.Text + " ");
                    }
                    else
                    {
                        stringBuilder.Append(word.Text + " ");
                    }
                }
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Takes the year of the first date DateTimeInformation finds in the word, or
        /// DateTime.MinValue.Year, which is 1, when none is found.
        /// </summary>
        private int CreateYearFromSignature(Word word)
        {
            DateTimeMatch match = DateTimeInformation.Matches(word.Text).FirstOrDefault();
            return match != null ? match.DateTime.Year : DateTime.MinValue.Year;
        }

        /// <summary>
        /// Simple lines use their bounding box as is; other lines are mapped through the page's
        /// default matrix first. Each value is floored on its own, so x1 10.7 and width 99.9 become
        /// 10 and 99.
        /// </summary>
        private Rectangle CreateRectangle(TextExtractor.Line line, pdftron.PDF.Page page)
        {
            Rect rt = line.IsSimpleLine() ? line.GetBBox() : GetBBoxTransfRect(line.GetBBox(), page.GetDefaultMatrix());
            return new Rectangle(Convert.ToInt32(Math.Floor(rt.x1)), Convert.ToInt32(Math.Floor(rt.y1)), Convert.ToInt32(Math.Floor(rt.Width())), Convert.ToInt32(Math.Floor(rt.Height())));
        }

        /// <summary>
        /// Votes are counted over non-title lines only. A two-line flow is always Justified. When
        /// at least two thirds of them, by integer division, are flush right, the flow is
        /// justified: all flush left gives Justified, one distinct indentation gives the positive
        /// variant if flush-left lines are at least as many as indented ones and the negative
        /// variant otherwise, and several indentations give Right. Otherwise no indentation gives
        /// Left, one distinct indentation gives the positive variant if the first non-title line is
        /// indented and the negative one if not, and several give Center.
        /// </summary>
        private static FlowAlignment DetectAlignment(Flow flow)
        {
            if (flow.Lines.Count == 1)
            {
                return FlowAlignment.Left;
            }

            if (flow.Lines.Count == 2)
            {
                return FlowAlignment.Justified;
            }

            int countLeftZero = 0;
            int countLeftNotZero = 0;
            int countRightZero = 0;
            int countRightNotZero = 0;

            // If every line is a title this list is empty; then 0 >= 0 and 0 == 0 both hold, so
            // the result is Justified.
            List<Line> flLines = flow.Lines.Where(line => line.IsTitle == false).ToList();

            foreach (Line line in flLines)
            {
                if (line.IndentationLeft == 0)
                {
                    countLeftZero++;
                }
                else
                {
                    countLeftNotZero++;
                }

                if (line.IndentationRight == 0)
                {
                    countRightZero++;
                }
                else
                {
                    countRightNotZero++;
                }
            }

            // Distinct non-zero left indentations; exactly one value means a single indent step,
            // which the first-line variants depend on.
            List<float> valuesLeftNotZero = flLines
                .Where(line => line.IndentationLeft != 0)
                .Select(line => line.IndentationLeft)
                .Distinct()
                .ToList();

            // Example: six non-title lines, four flush right, and left indentations 20,0,0,0,0,0.
            // 6*2/3 = 4 and 4 >= 4, so the justified branch runs; one distinct value 20, and five
            // flush-left lines against one indented give
            // JustifiedWithPositiveFirstLineIndentation. With five lines, 10/3 = 3 flush-right
            // lines are already enough.
            if (countRightZero >= (flLines.Count() * 2) / 3)
            {
                if (countLeftZero == (flLines.Count()))
                {
                    return FlowAlignment.Justified;
                }

                if (valuesLeftNotZero.Count() == 1)
                {
                    if (countLeftZero >= countLeftNotZero)
                    {
                        return FlowAlignment.JustifiedWithPositiveFirstLineIndentation;
                    }

                    return FlowAlignment.JustifiedWithNegativeFirstLineIndentation;
                }

                return FlowAlignment.Right;
            }

            if (!valuesLeftNotZero.Any())
            {
                return FlowAlignment.Left;
            }

            if (valuesLeftNotZero.Count() == 1)
            {
                if (flLines.First().IndentationLeft != 0)
                {
                    return FlowAlignment.LeftWithPositiveFirstLineIndentation;
                }

                return FlowAlignment.LeftWithNegativeFirstLineIndentation;
            }

            return FlowAlignment.Center;
        }

        /// <summary>
        /// Picks the most frequent font name, ignoring case, for the flow. The names are sorted
        /// before grouping and only a strictly larger count replaces the current pick, so a tie
        /// goes to the name that sorts first. Example: Arial, arial, Times, Times, Times gives
        /// Times (3 against 2). Needs at least one line, since First() throws on an empty list.
        /// </summary>
        private static void DetectBodyTextFont(Flow flow)
        {
            List<IGrouping<string, string>> fonts = flow
                    .Lines
                    .Select(line => line.FontStyle.FontName)
                    .OrderBy(item => item, StringComparer.OrdinalIgnoreCase)
                    .ToList()
                    .GroupBy(fontName => fontName, StringComparer.OrdinalIgnoreCase)
                    .ToList();

            IGrouping<string, string> result = fonts.First();
            int count = result.Count();
            foreach (IGrouping<string, string> item in fonts.Skip(1))
            {
                int itemCount = item.Count();
                if (itemCount > count)
                {
                    result = item;
                    count = itemCount;
                }
            }

            flow.BodyTextFont = result.First();
        }

        /// <summary>
        /// Picks the most frequent font size; ties go to the smallest size because the sizes are
        /// sorted ascending and only a strictly larger count replaces the pick. Example: 10, 10,
        /// 12, 12, 14 gives 10, after which AnalyzeLine marks the 12 and 14 lines as titles.
        /// </summary>
        private static void DetectBodyTextSize(Flow flow)
        {
            List<IGrouping<int, int>> sizes = flow
                    .Lines
                    .Select(line => line.FontStyle.FontSize)
                    .OrderBy(item => item)
                    .ToList()
                    .GroupBy(fontSize => fontSize)
                    .ToList();

            IGrouping<int, int> result = sizes.First();
            int count = result.Count();
            foreach (IGrouping<int, int> item in sizes.Skip(1))
            {
                int itemCount = item.Count();
                if (itemCount > count)
                {
                    result = item;
                    count = itemCount;
                }
            }

            flow.BodyTextSize = result.First();
        }

        /// <summary>
        /// Fills each page with the extractor's plain text only; it builds no lines or flows. A
        /// null list means every page from 1 to the page count. Pages are added in the order of the
        /// list, and a number listed twice yields two Page entries. The method always returns true.
        /// </summary>
        private bool Extract(DocumentParserResult document, CancellationToken cancellationToken, List<int> pageNumbers = null)
        {
            pageNumbers = pageNumbers ?? Enumerable.Range(1, _document.GetPageCount()).ToList();
            using (TextExtractor extr = new TextExtractor())
            {
                foreach (int pageNumber in pageNumbers)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    pdftron.PDF.Page page = _document.GetPage(pageNumber);
                    if (page != null && page.IsValid() && pageNumbers.Contains(page.GetIndex()))
                    {
                        Page p = new Page(document, page.GetIndex());
                        // e_no_dup_remove keeps text that is drawn more than once and
                        // e_no_invisible_text leaves out text that is not rendered.
                        extr.Begin(page, null, TextExtractor.ProcessingFlags.e_no_dup_remove | TextExtractor.ProcessingFlags.e_no_invisible_text);
                        p.Text = extr.GetAsText();
                        document.Pages.Add(p);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Matches caller layout boxes to extracted text lines page by page, in ascending page
        /// order, passing the boxes' PageIndex to GetPage as the page number. Each box is used at
        /// most once: it becomes a Line carrying the number of the first text line it intersects
        /// and is removed from the pending list. Boxes that meet no text line in either pass are
        /// dropped. Pages are added before matching and removed at the end if they got no lines;
        /// the return value says whether any page is left.
        /// </summary>
        private bool Extract2(DocumentParserResult document, IEnumerable<LayoutBox> boxes, CancellationToken cancellationToken)
        {
            using (TextExtractor extr = new TextExtractor())
            {
                foreach (int pageIndex in boxes.Select(q => q.Quad.PageIndex).Distinct().OrderBy(p => p).ToList())
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    List<LayoutBox> lib = new List<LayoutBox>(boxes.Where(q => q.Quad.PageIndex == pageIndex).ToList());

                    Page p = new Page(document, pageIndex);
                    pdftron.PDF.Page page = _document.GetPage(pageIndex);
                    if (page != null && page.IsValid())
                    {
                        document.Pages.Add(p);

                        if (lib.Any())
                        {
                            extr.Begin(page, null, TextExtractor.ProcessingFlags.e_no_dup_remove | TextExtractor.ProcessingFlags.e_no_invisible_text);

                            #region - Letter Accuate -

                            // First pass with the strict flags; it stops early once every pending
                            // box on this page has been used.
                            for (TextExtractor.Line textLine = extr.GetFirstLine(); textLine.IsValid(); textLine = textLine.GetNextLine())
                            {
                                cancellationToken.ThrowIfCancellationRequested();
                                Quad quad = new Quad(pageIndex, textLine.GetQuad());

                                List<LayoutBox> libTemp = new List<LayoutBox>();

                                foreach (LayoutBox item in lib)
                                {
                                    if (item.Quad.IntersectWith(quad))
                                    {
                                        libTemp.Add(item);
                                    }
                                }

                                if (libTemp.Any())
                                {
                                    foreach (LayoutBox item in libTemp)
                                    {
                                        cancellationToken.ThrowIfCancellationRequested();
                                        int index = lib.IndexOf(item);

                                        // The Line's Index is the extractor's line number, so
                                        // every box on the same text line shares an Index, which
                                        // AnalyzePage and the split rules use to tell pieces of
                                        // one line from a new line.
                                        Line line = new Line(textLine.GetCurrentNum());
                                        line.Quad = item.Quad;
                                        p.Lines.Add(line);
                                        lib.RemoveAt(index);
                                    }

                                    if (!lib.Any())
                                    {
                                        break;
                                    }
                                }
                            }

                            #endregion

                            // The second pass drops the flags, so invisible and duplicated text
                            // can match too; lines found this way are marked Visible = false.
                            if (lib.Any()) // not accuarte for all letters -> More Error Tolerance
                            {
                                extr.Begin(page, null);
                                for (TextExtractor.Line textline = extr.GetFirstLine(); textline.IsValid(); textline = textline.GetNextLine())
                                {
                                    cancellationToken.ThrowIfCancellationRequested();
                                    List<LayoutBox> vs = lib.Where(box => box.Quad.IntersectWith(new Quad(pageIndex, textline.GetQuad()))).ToList();
                                    if (vs.Any())
                                    {
                                        foreach (LayoutBox item in vs)
                                        {
                                            cancellationToken.ThrowIfCancellationRequested();
                                            int index = lib.IndexOf(item);

                                            Line line = new Line(textline.GetCurrentNum());
                                            line.Quad = item.Quad;
                                            line.Visible = false;
                                            p.Lines.Add(line);
                                            lib.RemoveAt(index);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Sorting by Index and then X1 puts pieces of one text line left to right and lines in
            // extractor order, the order AnalyzePage's neighbour comparisons require.
            document.Pages.ForEach(p => p.Lines = p.Lines.OrderBy(line => line.Index).ThenBy(line => line.Quad.X1).ToList());
            document.Pages.RemoveAll(page => page.Lines.Count == 0);
            return document.Pages.Any();
        }
        /// <summary>
        /// Same matching as the LayoutBox overload, but quads are taken top-down (largest MaxY
        /// first) and then left to right, and the first pass also marks each quad as beginning or
        /// ending its text line for AnalyzePage's flow breaks.
        /// </summary>
        private bool Extract2(DocumentParserResult document, IEnumerable<Quad> quads, CancellationToken cancellationToken)
        {
            using (var extr = new TextExtractor())
            {
                foreach (int pageIndex in quads.Select(q => q.PageIndex).Distinct().OrderBy(p => p).ToList())
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    // Removing matched quads from this list is what keeps a quad from being
                    // claimed by a later text line.
                    List<Quad> quads2 = quads.Where(q => q.PageIndex == pageIndex).OrderByDescending(q => q.MaxY).ThenBy(q => q.MaxX).ToList();

                    Page p = new Page(document, pageIndex);
                    pdftron.PDF.Page page = _document.GetPage(pageIndex);
                    if (page != null && page.IsValid())
                    {
                        document.Pages.Add(p);
                        extr.Begin(page, null, TextExtractor.ProcessingFlags.e_no_dup_remove | TextExtractor.ProcessingFlags.e_no_invisible_text);

                        #region - Letter Accuate -

                        for (TextExtractor.Line textline = extr.GetFirstLine(); textline.IsValid(); textline = textline.GetNextLine())
                        {
                            cancellationToken.ThrowIfCancellationRequested();
                            if (!quads2.Any())
                            {
                                break;
                            }

                            Quad lineQuad = new Quad(pageIndex, textline.GetQuad());

                            var q = quads2.Where(quad => quad.IntersectWith(lineQuad)).ToArray();
                            if (q.Any())
                            {
                                for (int i = 0; i < q.Length; i++)
                                {
                                    // When the number of matching quads equals the text line's
                                    // word count, every quad is marked both begin and end of line.
                                    // Otherwise a quad begins the line when its MinX equals the
                                    // line's MinX to six decimals, and ends it when its MaxX
                                    // reaches the line's MaxX or an earlier quad in this batch was
                                    // already marked end. Example: a five-word line with two
                                    // matching quads, the second reaching the line's right edge,
                                    // marks only q[1] as end.
                                    q[i].IsBeginOfLine = textline.GetNumWords() == q.Length || Math.Round(q[i].MinX, 6) == Math.Round(lineQuad.MinX, 6);
                                    q[i].IsEndOfLine = textline.GetNumWords() == q.Length || Math.Round(q[i].MaxX, 6) >= Math.Round(lineQuad.MaxX, 6) || (i > 0 && q[i - 1].IsEndOfLine);

                                    int index = quads2.IndexOf(q[i]);
                                    Line line = new Line(textline.GetCurrentNum()) { Quad = q[i] };
                                    p.Lines.Add(line);
                                    quads2.RemoveAt(index);
                                }
                            }
                        }

                        #endregion

                        // Quads the strict pass missed get a second chance without the flags; they
                        // become invisible lines, and their begin and end flags are not set here.
                        if (quads2.Any()) // not accuarte for all letters -> More Error Tolerance
                        {
                            extr.Begin(page, null);
                            for (TextExtractor.Line line = extr.GetFirstLine(); line.IsValid(); line = line.GetNextLine())
                            {
                                cancellationToken.ThrowIfCancellationRequested();
                                var q = quads2.Where(quad => quad.IntersectWith(new Quad(pageIndex, line.GetQuad()))).ToList();
                                if (q.Any())
                                {
                                    foreach (Quad t in q)
                                    {
                                        cancellationToken.ThrowIfCancellationRequested();
                                        int index = quads2.IndexOf(t);
                                        Line l = new Line(line.GetCurrentNum()) { Quad = t, Visible = false };
                                        p.Lines.Add(l);
                                        quads2.RemoveAt(index);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            document.Pages.ForEach(p => p.Lines = p.Lines.OrderBy(line => line.Index).ThenBy(line => line.Quad.X1).ToList());
            document.Pages.RemoveAll(page => page.Lines.Count == 0);
            return document.Pages.Any();
        }

        /// <summary>
        /// The document metadata Title and Subject are appended to the text, so a DOI found only
        /// there counts too; string.Join treats null parts as empty. The duplicate test compares
        /// with identifiers of every type, ignoring case.
        /// </summary>
        private void FindDoi(DocumentParserResult result, string input)
        {
            Metadata meta = _document.GetMetadata();
            input = string.Join("\n", input, meta.Title, meta.Subject);
            int maxSearchIteration = result.Identifiers.Count(id => id.Type == DocumentIdentifierType.DOI);
            foreach (Match doiMatch in _doiImportRegex.Matches(input))
            {
                if (maxSearchIteration >= MaxSearchIteration)
                {
                    return;
                }

                // A sentence dot after the DOI is not part of it; it is dropped before the duplicate
                // test, so "x." and "x" count as the same DOI.
                string doi = doiMatch.Groups["DOI"].Value.Trim();
                if (doi.EndsWith("."))
                {
                    doi = doi.Remove(doi.Length - 1);
                }

                if (!result.Identifiers.Any(id => string.Compare(id.Key, doi, StringComparison.OrdinalIgnoreCase) == 0))
                {
                    result.Identifiers.Add(new DocumentIdentifierResult { Key = doi, Type = DocumentIdentifierType.DOI });
                    maxSearchIteration++;
                }
            }
        }

        /// <summary>
        /// The plain text is built once and shared by the text-based finders. They run in a fixed
        /// order (title, year, DOI, ISBN, PubMed, PII, arXiv, PMC), which matters because most
        /// finders skip a key that any earlier finder already stored, whatever its type.
        /// Cancellation is checked before each finder; the default token never cancels.
        /// </summary>
        private void FindIdentifier(DocumentParserResult result, CancellationToken cancellationToken = new CancellationToken())
        {
            string input = result.GetDocumentAsPlainText();
            if (DocumentIdentifierTyp.HasFlag(DocumentIdentifierType.Title))
            {
                cancellationToken.ThrowIfCancellationRequested();
                FindTitle(result);
            }

            if (DocumentIdentifierTyp.HasFlag(DocumentIdentifierType.Year))
            {
                cancellationToken.ThrowIfCancellationRequested();
                FindYear(result);
            }

            if (DocumentIdentifierTyp.HasFlag(DocumentIdentifierType.DOI))
            {
                cancellationToken.ThrowIfCancellationRequested();
                FindDoi(result, input);
            }

            if (DocumentIdentifierTyp.HasFlag(DocumentIdentifierType.ISBN))
            {
                cancellationToken.ThrowIfCancellationRequested();
                FindIsbn(result, input);
            }

            if (DocumentIdentifierTyp.HasFlag(DocumentIdentifierType.PubMedID))
            {
                cancellationToken.ThrowIfCancellationRequested();
                FindPubMedId(result, input);
            }

            if (DocumentIdentifierTyp.HasFlag(DocumentIdentifierType.PII))
            {
                cancellationToken.ThrowIfCancellationRequested();
                FindPii(result, input);
            }

            if (DocumentIdentifierTyp.HasFlag(DocumentIdentifierType.Arxiv))
            {
                cancellationToken.ThrowIfCancellationRequested();
                FindArxiv(result, input);
            }

            if (DocumentIdentifierTyp.HasFlag(DocumentIdentifierType.Pmc))
            {
                cancellationToken.ThrowIfCancellationRequested();
                FindPmc(result, input);
            }
        }

        /// <summary>
        /// Unicode dash variants become "-" and line breaks become "$", which the ID pattern does
        /// not accept, so an ID cannot run across a line break. Example: "arXiv:2105.01234v2"
        /// yields the key "2105.01234v2"; since the prefix is optional, any number of that shape
        /// also matches.
        /// </summary>
        private void FindArxiv(DocumentParserResult result, string input)
        {
            input = Regex.Replace(input, "‐|–|—|―|‒", "-");
            int maxSearchIteration = result.Identifiers.Count(id => id.Type == DocumentIdentifierType.Arxiv);
            foreach (Match match in _arxivRegex.Matches(input.Replace("\r", "$").Replace("\n", "$")))
            {
                if (maxSearchIteration >= MaxSearchIteration)
                {
                    return;
                }

                if (!result.Identifiers.Any(id => string.Compare(id.Key, match.Groups["ID"].Value.Trim(), StringComparison.OrdinalIgnoreCase) == 0))
                {
                    result.Identifiers.Add(new DocumentIdentifierResult { Type = DocumentIdentifierType.Arxiv, Key = match.Groups["ID"].Value.Trim() });
                    maxSearchIteration++;
                }
            }
        }

        /// <summary>
        /// A regex candidate is kept only if SignatureInspector.IsISBN accepts it; that check sees
        /// the raw group value, while the duplicate test and the stored key use the trimmed one.
        /// Turning line breaks into "$" stops the whitespace alternatives from joining digits from
        /// two lines.
        /// </summary>
        private void FindIsbn(DocumentParserResult result, string input)
        {
            input = Regex.Replace(input, "‐|–|—|―|‒", "-");
            int maxSearchIteration = result.Identifiers.Count(id => id.Type == DocumentIdentifierType.ISBN);
            foreach (Match isbnMatch in _isbnRegex.Matches(input.Replace("\r", "$").Replace("\n", "$")))
            {
                if (maxSearchIteration >= MaxSearchIteration)
                {
                    return;
                }

                if (SignatureInspector.IsISBN(isbnMatch.Groups["ISBN"].Value) && !result.Identifiers.Any(id => string.Compare(id.Key, isbnMatch.Groups["ISBN"].Value.Trim(), StringComparison.OrdinalIgnoreCase) == 0))
                {
                    result.Identifiers.Add(new DocumentIdentifierResult { Type = DocumentIdentifierType.ISBN, Key = isbnMatch.Groups["ISBN"].Value.Trim() });
                    maxSearchIteration++;
                }
            }
        }

        /// <summary>
        /// The key is whatever follows "PII:" up to the next whitespace or line end, trimmed.
        /// Example: "PII: S123 x" gives " S123" because the lazy group must take at least one
        /// character, and trimming leaves "S123".
        /// </summary>
        private void FindPii(DocumentParserResult result, string input)
        {
            int maxSearchIteration = result.Identifiers.Count(id => id.Type == DocumentIdentifierType.PII);
            foreach (Match piiMatch in _piiRegex.Matches(input))
            {
                if (maxSearchIteration >= MaxSearchIteration)
                {
                    return;
                }

                if (!result.Identifiers.Any(id => string.Compare(id.Key, piiMatch.Groups["PII"].Value.Trim(), System.StringComparison.OrdinalIgnoreCase) == 0))
                {
                    result.Identifiers.Add(new DocumentIdentifierResult { Key = piiMatch.Groups["PII"].Value.Trim(), Type = DocumentIdentifierType.PII });
                    maxSearchIteration++;
                }
            }
        }

        /// <summary>
        /// The key keeps the "pmc" prefix as written, for example "PMC12345"; duplicates are
        /// compared ignoring case, so "pmc12345" is not added again.
        /// </summary>
        private void FindPmc(DocumentParserResult result, string input)
        {
            int maxSearchIteration = result.Identifiers.Count(id => id.Type == DocumentIdentifierType.Pmc);
            foreach (Match pmcMatch in _pmcIdRegex.Matches(input))
            {
                if (maxSearchIteration >= MaxSearchIteration)
                {
                    return;
                }

                if (!result.Identifiers.Any(id => string.Compare(id.Key, pmcMatch.Groups["PMC"].Value.Trim(), StringComparison.OrdinalIgnoreCase) == 0))
                {
                    result.Identifiers.Add(new DocumentIdentifierResult { Key = pmcMatch.Groups["PMC"].Value.Trim(), Type = DocumentIdentifierType.Pmc });
                    maxSearchIteration++;
                }
            }
        }

        /// <summary>
        /// A PubMed ID here is a line holding nothing but digits, so a bare number on its own line,
        /// such as a page number, also matches.
        /// </summary>
        private void FindPubMedId(DocumentParserResult result, string input)
        {
            input = input.Replace("pmid;", "pmid:");
            var match = _pubmedIdRegex.Matches(input);
            if (match.Count == 0 && !Regex.IsMatch(input, "[a-z]", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                match = _pubmedIdRegex.Matches(input);
            }

            int maxSearchIteration = result.Identifiers.Count(id => id.Type == DocumentIdentifierType.PubMedID);
            foreach (Match pubmedIdMatch in match)
            {
                if (maxSearchIteration >= MaxSearchIteration)
                {
                    return;
                }

                if (!result.Identifiers.Any(id => string.Compare(id.Key, pubmedIdMatch.Groups["PMID"].Value.Trim(), System.StringComparison.OrdinalIgnoreCase) == 0))
                {
                    result.Identifiers.Add(new DocumentIdentifierResult { Key = pubmedIdMatch.Groups["PMID"].Value.Trim(), Type = DocumentIdentifierType.PubMedID });
                    maxSearchIteration++;
                }
            }
        }

        /// <summary>
        /// Looks for a title on the page with the smallest number by trying font sizes from largest
        /// to smallest. For each size it gathers the lines using that size, groups them by their
        /// flow and ranks the groups, then builds a title from the best connected cluster of lines
        /// in each group until the title cap is reached. It reads line.Paragraph.Flow, so the lines
        /// need paragraphs from a full ParseType.Structure analysis.
        /// </summary>
        private void FindTitle(DocumentParserResult result)
        {
            if (result.Pages.Count == 0 || result.Pages.First().Lines.Count == 0)
            {
                return;
            }

            Page page = result.Pages.Single(p => p.Number == result.Pages.Min(p2 => p2.Number));
            // Lines whose words are all single characters are left out of the title search.
            List<Line> pLines = page.Lines.Where(line => line.Words.Any(word => word.Text.Length > 1)).ToList();
            if (pLines.Count == 0)
            {
                return;
            }

            // Distinct sizes, largest first; a line qualifies for a size when the line's own size
            // or any of its words' sizes matches it.
            List<int> fontSizes = pLines.OrderByDescending(line => line.FontStyle.FontSize).Select(line => line.FontStyle.FontSize).Distinct().ToList();
            foreach (int size in fontSizes)
            {
                var lines = pLines
                    .Where(line => line.Words.Any(word => word.FontStyle.FontSize != 0))
                    .SelectMany(line => line.Words, (line, word) => new { line, word })
                    .Where(b => b.line.FontStyle.FontSize == size
                            || b.word.FontStyle.FontSize == size)
                    .Select(b => b.line)
                    .Distinct()
                    .ToList();

                if (lines.Count == 0)
                {
                    continue;
                }

                // Groups the candidate lines by the flow they belong to, and marks each group as
                // bold and/or upper case through SignatureInspector.
                var footerColumnGroups = lines
                    .GroupBy(line => line.Paragraph.Flow)
                    .ToList()
                    .Select(flowGroup => new
                    {
                        Flow = flowGroup.Key,
                        Lines = flowGroup.ToList(),
                        IsBold = SignatureInspector.AreBold(flowGroup.ToList()),
                        IsUpper = SignatureInspector.AreUpperCase(flowGroup.ToList())
                    })
                    .ToList();

                // Recounted for each size from the result, so titles added while trying a larger
                // size count toward the cap here as well.
                int maxSearchIteration = result.Identifiers.Count(id => id.Type == DocumentIdentifierType.Title);
                // The four flag tests are mutually exclusive, so this ranks bold upper-case groups
                // first, then bold, then upper case, then the rest, with more lines first inside
                // each class.
                foreach (var group in footerColumnGroups
                    .OrderByDescending(gr => gr.IsBold && gr.IsUpper)
                    .ThenByDescending(gr => gr.IsBold && !gr.IsUpper)
                    .ThenByDescending(gr => !gr.IsBold && gr.IsUpper)
                    .ThenByDescending(gr => !gr.IsBold && !gr.IsUpper)
                    .ThenByDescending(gr => gr.Lines.Count())
                    .ToList())
                {
                    if (maxSearchIteration >= MaxSearchIteration)
                    {
                        return;
                    }

                    List<Line> titleLines = group.Lines;

                    // Clusters the lines that pass ValidateTitleLine: a line joins the first
                    // cluster holding a line it intersects (with 1.5 passed to IntersectWith),
                    // otherwise it opens a new cluster. The list starts with one empty cluster,
                    // and only the first valid line lands there.
                    List<List<Line>> linesGroupByIntersection =
                        new List<List<Line>>();
                    List<Line> last = new List<Line>();
                    linesGroupByIntersection.Add(last);
                    foreach (Line line in titleLines)
                    {
                        if (ValidateTitleLine(line))
                        {
                            if (last.Count == 0)
                            {
                                last.Add(line);
                            }
                            else
                            {
                                var list = linesGroupByIntersection
                                    .FirstOrDefault(x => x.FirstOrDefault(y => y.Quad.IntersectWith(line.Quad, 1.5d)) != null);
                                if (list != null)
                                {
                                    list.Add(line);
                                }
                                else
                                {
                                    last = new List<Line>();
                                    last.Add(line);
                                    linesGroupByIntersection.Add(last);
                                }
                            }
                        }
                    }

                    // The first of the largest clusters wins. If no line passed validation, the
                    // only cluster is empty, firstLine below is null and the group is skipped.
                    titleLines = linesGroupByIntersection
                        .Where(s => s.Count == linesGroupByIntersection.Max(c => c.Count))
                        .First();
                    // The title is grown from the line with the smallest Index in the chosen
                    // cluster.
                    var firstLine = titleLines.FirstOrDefault(flowLine => flowLine.Index == titleLines.Min(flowL => flowL.Index));

                    if (firstLine == null)
                    {
                        continue;
                    }

                    var ok = new List<Line>
                    {
                        firstLine
                    };

                    // In Index order, a line joins when it intersects any kept line or directly
                    // follows the last kept line. Example: indexes 3, 4 and 6, with 6 touching
                    // neither 3 nor 4, keep 3 and 4 and drop 6.
                    foreach (var currentLine in titleLines.OrderBy(f => f.Index).ToList())
                    {
                        if (ok.Contains(currentLine))
                        {
                            continue;
                        }

                        if (ok.FirstOrDefault(i => i.Quad.IntersectWith(currentLine.Quad, 1.5d)) != null ||
                            currentLine.Index - 1 == ok.Last().Index)
                        {
                            ok.Add(currentLine);
                        }
                    }


                    // Drops words with any character of font size 0; extraction runs with
                    // e_no_dup_remove, so the next loop also drops a word whose quad, rounded,
                    // equals one already kept.
                    List<Word> temp = ok.SelectMany(line => line.Words).Where(b => b.Characters.All(c => c.FontStyle.FontSize != 0)).Select(b => b).ToList();

                    List<Word> words2 = new List<Word>();
                    foreach (Word word in temp)
                    {
                        if (words2.FirstOrDefault(w => w.Quad.RoundEquals(word.Quad)) == null)
                        {
                            words2.Add(word);
                        }
                    }

                    // A title needs at least two words. Unlike the other finders, the duplicate
                    // test here is an exact, case-sensitive comparison. The title is stored with
                    // the number of the page it came from.
                    if (words2.Count > 1 && result.Identifiers.FirstOrDefault(r => string.Compare(r.Key, ConvertToTitle(words2).Trim()) == 0) == null)
                    {
                        result.Identifiers.Add(new DocumentIdentifierResult { Type = DocumentIdentifierType.Title, Key = ConvertToTitle(words2).Trim(), PageNumber = page.Number });
                        maxSearchIteration++;
                    }
                }
            }
        }

        private void FindYear(DocumentParserResult result)
        {
            if (result.Pages.Count == 0 || result.Pages.First().Lines.Count == 0)
            {
                return;
            }

            var files = result
                .Pages
                .Single(page => page.Number == result.Pages.Min(p => p.Number))
                .Lines
                .SelectMany(line => line.Words, (line, word) => new { line, word })
                .Where(b => SignatureInspector.VerifyByYear(b.word))
                .Select(b => new { Word = b.word, Year = CreateYearFromSignature(b.word), FromCopyright = SignatureInspector.VerifyByCopyright(b.word) })
                .ToList();
            if (files.Count != 0)
            {
                result.Identifiers.AddRange(files
                    .OrderByDescending(obj => obj.FromCopyright)
                    .ThenBy(obj => SignatureInspector.VerifyByYearDistance(obj.Word, obj.Year.ToString()))
                    .ThenByDescending(obj => obj.Year <= DateTime.Now.Year)
                    .ThenByDescending(obj => obj.Year)
                    .ThenBy(obj => obj.Word.Line.Index)
                    .Select(obj => obj.Year.ToString().Trim())
                    .Distinct()
                    .Take(MaxSearchIteration)
                    .Select(obj => new DocumentIdentifierResult { Key = obj, Type = DocumentIdentifierType.Year })
                    .ToList());
            }
        }

        /// <summary>
        /// The label is read through a disposable PageLabel; any exception is swallowed and Label
        /// stays as it was, so a page without labels never stops the analysis.
        /// </summary>
        private void GetPageLabel(Page page)
        {
            try
            {
                using (PageLabel pageLabel = _document.GetPageLabel(page.Number))
                {
                    if (pageLabel.IsValid())
                    {
                        page.Label = pageLabel.GetLabelTitle(page.Number);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// For each line, the extractor is limited to the line's quad rectangle, and every
        /// extracted text line intersecting that quad supplies FontStyle, box, hyphen flag, words
        /// and characters. When several text lines intersect, all their words are appended and the
        /// last one's style and box remain. A second pass without the strict flags runs when
        /// nothing matched. IsValid records whether either pass matched, and CleanNotValidLines
        /// later removes lines left invalid.
        /// </summary>
        private void GetExtentedProperties(Page page, CancellationToken cancellationToken)
        {
            using (TextExtractor extr = new TextExtractor())
            {
                foreach (Line line in page.Lines)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    pdftron.PDF.Page p = _document.GetPage(page.Number);
                    if (p != null)
                    {
                        #region - Letter Accuate -

                        bool flag = false;
                        using (Rect rect = line.Quad.ToRect())
                        {
                            extr.Begin(p, rect, TextExtractor.ProcessingFlags.e_no_dup_remove | TextExtractor.ProcessingFlags.e_no_invisible_text);
                            for (TextExtractor.Line textline = extr.GetFirstLine(); textline.IsValid(); textline = textline.GetNextLine())
                            {
                                cancellationToken.ThrowIfCancellationRequested();
                                if (line.Quad.IntersectWith(new Quad(page.Number, textline.GetQuad())))
                                {
                                    flag = true;
                                    line.FontStyle = new FontStyle(textline.GetStyle());
                                    line.EndsWithHyphen = textline.EndsWithHyphen();
                                    line.Box = CreateRectangle(textline, _document.GetPage(page.Number));
                                    for (TextExtractor.Word word = textline.GetFirstWord(); word.IsValid(); word = word.GetNextWord())
                                    {
                                        cancellationToken.ThrowIfCancellationRequested();
                                        Word w = new Word(line);
                                        w.FontStyle = new FontStyle(word.GetStyle());
                                        w.Text = word.GetString();
                                        w.Quad = new Quad(page.Number, word.GetQuad());
                                        // Character index j is used as a glyph index only when the
                                        // string length equals the glyph count; otherwise each
                                        // character gets an empty Quad.
                                        bool glyph = word.GetStringLen() == word.GetNumGlyphs();
                                        for (int j = 0; j < word.GetStringLen(); j++)
                                        {
                                            cancellationToken.ThrowIfCancellationRequested();
                                            w.Characters.Add(new Character(w)
                                            {
                                                FontStyle = new FontStyle(word.GetCharStyle(j)),
                                                Text = word.GetString()[j],
                                                Quad = !glyph ? new Quad() : new Quad(p.GetIndex(), word.GetGlyphQuad(j))
                                            });
                                        }

                                        line.Words.Add(w);
                                    }
                                }
                            }
                        }

                        #endregion

                        #region - Box not accurate for all words -

                        if (!flag)
                        {
                            using (Rect rect = line.Quad.ToRect())
                            {
                                extr.Begin(_document.GetPage(page.Number), rect);
                                for (TextExtractor.Line textline = extr.GetFirstLine(); textline.IsValid(); textline = textline.GetNextLine())
                                {
                                    if (line.Quad.IntersectWith(new Quad(page.Number, textline.GetQuad())))
                                    {
                                        flag = true;
                                        line.FontStyle = new FontStyle(textline.GetStyle());
                                        line.Box = CreateRectangle(textline, _document.GetPage(page.Number));
                                        for (TextExtractor.Word word = textline.GetFirstWord(); word.IsValid(); word = word.GetNextWord())
                                        {
                                            Word w = new Word(line);
                                            w.FontStyle = new FontStyle(word.GetStyle());
                                            w.Text = word.GetString();
                                            w.Quad = new Quad(page.Number, word.GetQuad());
                                            bool glyph = word.GetStringLen() == word.GetNumGlyphs();
                                            for (int j = 0; j < word.GetStringLen(); j++)
                                            {
                                                w.Characters.Add(new Character(w)
                                                {
                                                    FontStyle = new FontStyle(word.GetCharStyle(j)),
                                                    Text = word.GetString()[j],
                                                    Quad = !glyph ? new Quad() : new Quad(p.GetIndex(), word.GetGlyphQuad(j))
                                                });
                                            }

                                            line.Words.Add(w);
                                        }
                                    }
                                }
                            }
                        }

                        #endregion

                        line.IsValid = flag;
                    }
                }
            }
        }

        /// <summary>
        /// Maps all four corners through the matrix and returns their axis-aligned bounding box,
        /// since rotation can reorder or flip corners. Example: rect (0,0)-(10,20) with (x,y)
        /// mapped to (y,-x) gives corners (0,0), (0,-10), (20,-10) and (20,0), so the result is
        /// (0,-10)-(20,0).
        /// </summary>
        private Rect GetBBoxTransfRect(Rect inn, pdftron.Common.Matrix2D mtx)
        {
            double x = inn.x1;
            double y = inn.y1;
            mtx.Mult(ref x, ref y);
            double x2 = inn.x2;
            double y2 = inn.y1;
            mtx.Mult(ref x2, ref y2);
            double x3 = inn.x2;
            double y3 = inn.y2;
            mtx.Mult(ref x3, ref y3);
            double x4 = inn.x1;
            double y4 = inn.y2;
            mtx.Mult(ref x4, ref y4);
            return new Rect(Math.Min(Math.Min(Math.Min(x, x2), x3), x4), Math.Min(Math.Min(Math.Min(y, y2), y3), y4), Math.Max(Math.Max(Math.Max(x, x2), x3), x4), Math.Max(Math.Max(Math.Max(y, y2), y3), y4));
        }

        /// <summary>
        /// Used when alignment detection is off: the first line already holds paragraph one, and
        /// each further line gets a paragraph of its own.
        /// </summary>
        private static void MoveToSeparateParagraph(Flow flow)
        {
            for (int i = 1; i < flow.Lines.Count; i++)
            {
                Paragraph paragraph = new Paragraph(flow);
                flow.Paragraphs.Add(paragraph);
                paragraph.Lines.Add(flow.Lines[i]);
                flow.Lines[i].Paragraph = paragraph;
            }
        }

        /// <summary>
        /// Whole-page text extraction. Page numbers outside 1 to the page count are dropped; if
        /// some were given and none survive, an empty result comes back without locking the
        /// document, while no numbers at all means every page. Neither Analyze nor Extract2 runs
        /// here, so pages carry text only.
        /// </summary>
        public DocumentParserResult Run(CancellationToken cancellationToken = new CancellationToken(), params int[] pageNumbers)
        {
            DocumentParserResult documentParserResult = new DocumentParserResult
            {
                HasStructure = true,
                IsRightToLeft = IsRightToLeft
            };

            int documentPageCount = _document.GetPageCount();
            if (pageNumbers.Any())
            {
                pageNumbers = pageNumbers.Where(p => p > 0 && p <= documentPageCount).ToArray();
                if (!pageNumbers.Any())
                {
                    return documentParserResult;
                }
            }

            try
            {
                // The lock is held for the whole extraction and released in the finally block, so
                // cancellation or any extractor exception still unlocks the document.
                _document.Lock();
                if (Extract(documentParserResult, cancellationToken, pageNumbers.Any() ? pageNumbers.ToList() : null) && documentParserResult.Pages.Count != 0)
                {
                    documentParserResult.HasText = ParseType == ParseType.Text;
                    if (ExtractIdentifier)
                    {
                        FindIdentifier(documentParserResult);
                    }
                }

                return documentParserResult;
            }
            finally
            {
                _document.Unlock();
            }
        }

        /// <summary>
        /// Continues from an earlier result. A result without structure is replaced by a fresh
        /// whole-document Run; for ParseType.Structure the result is returned unchanged; otherwise
        /// it is marked as having text and Analyze runs with ParseType.Text, which only builds
        /// flows.
        /// </summary>
        public DocumentParserResult Run(DocumentParserResult parserResult, CancellationToken cancellationToken = new CancellationToken())
        {
            if (parserResult == null)
            {
                throw new ArgumentNullException("parserResult is null");
            }

            if (!parserResult.HasStructure)
            {
                return Run();
            }

            if (ParseType == ParseType.Structure)
            {
                return parserResult;
            }

            parserResult.HasText = true;
            try
            {
                _document.Lock();
                Analyze(parserResult, ParseType.Text, cancellationToken);
                if (ExtractIdentifier)
                {
                    FindIdentifier(parserResult, cancellationToken);
                }

                return parserResult;
            }
            finally
            {
                _document.Unlock();
            }
        }

        /// <summary>
        /// Box-based entry point: a null sequence throws, an empty one returns an empty result
        /// marked HasStructure. Otherwise Extract2 matches the boxes, Analyze runs with the
        /// configured ParseType, and identifiers follow if requested; if no box matched any text,
        /// the result has no pages and analysis is skipped.
        /// </summary>
        public DocumentParserResult Run(IEnumerable<LayoutBox> boxes, CancellationToken cancellationToken = new CancellationToken())
        {
            if (boxes == null)
            {
                throw new ArgumentNullException("boxes is null");
            }

            DocumentParserResult documentParserResult = new DocumentParserResult
            {
                HasStructure = true,
                IsRightToLeft = IsRightToLeft
            };

            if (!boxes.Any())
            {
                return documentParserResult;
            }

            try
            {
                _document.Lock();
                if (Extract2(documentParserResult, boxes, cancellationToken))
                {
                    documentParserResult.HasText = ParseType == ParseType.Text;
                    Analyze(documentParserResult, ParseType, cancellationToken);
                    if (ExtractIdentifier)
                    {
                        FindIdentifier(documentParserResult, cancellationToken);
                    }
                }

                return documentParserResult;
            }
            finally
            {
                _document.Unlock();
            }
        }

        /// <summary>
        /// Quad-based entry point with the same contract as the LayoutBox overload; quads also get
        /// begin and end of line marks that shape the flow breaks.
        /// </summary>
        public DocumentParserResult Run(IEnumerable<Quad> quads, CancellationToken cancellationToken = new CancellationToken())
        {
            if (quads == null)
            {
                throw new ArgumentNullException("quads is null");
            }

            DocumentParserResult documentParserResult = new DocumentParserResult
            {
                HasStructure = true,
                IsRightToLeft = IsRightToLeft
            };

            if (!quads.Any())
            {
                return documentParserResult;
            }

            try
            {
                _document.Lock();
                if (Extract2(documentParserResult, quads, cancellationToken))
                {
                    documentParserResult.HasText = ParseType == ParseType.Text;
                    Analyze(documentParserResult, ParseType, cancellationToken);
                    if (ExtractIdentifier)
                    {
                        FindIdentifier(documentParserResult, cancellationToken);
                    }
                }

                return documentParserResult;
            }
            finally
            {
                _document.Unlock();
            }
        }

        /// <summary>
        /// Rejects lines that are only an "Introduction" or "Abstract" heading, with an optional
        /// leading number and trailing dots, so such headings never become title candidates.
        /// </summary>
        private bool ValidateTitleLine(Line line)
        {
            string line1 = line.ToString().Trim();
            return !IgnoreTitleRgx.IsMatch(line1);
        }

        #endregion

        /// <summary>
        /// The single PDF every method reads from; the public Run overloads lock it around
        /// extraction and analysis.
        /// </summary>
        private Document _document = null;

        /// <summary>
        /// Matches "10." and digits, a slash, then the shortest run up to whitespace, a comma or
        /// the end, with an optional "doi" or "doi:" prefix ignoring case; only the DOI group is
        /// stored.
        /// </summary>
        private static Regex _doiImportRegex = new Regex("(doi:?\\s*)?(?<DOI>10\\.\\d+\\/.+?)(\\s|,|$)", RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);
        /// <summary>
        /// Alternatives are tried in order at each position: 978 or 979 with hyphens, then with
        /// spaces, then followed by ten digits or spaces, then bare ten or thirteen character runs.
        /// Every candidate is still checked by SignatureInspector.IsISBN.
        /// </summary>
        private static Regex _isbnRegex = new Regex("(?<ISBN>(978\\-|979\\-)(\\d|\\-){11,13})|" +
                                                    "(?<ISBN>(978\\s|979\\s)(\\d|\\s){11,13})|" +
                                                    "(?<ISBN>(978|979)(\\-){0,1}(\\d|\\s){10})|" +
                                                    "(?<ISBN>(\\d|x|X){10})|" +
                                                    "(?<ISBN>(\\d|\\-|x|X){13})|" +
                                                    "(?<ISBN>(\\(\\d|\\s|x|X){13})", RegexOptions.Singleline | RegexOptions.CultureInvariant | RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);
        private static Regex _piiRegex = new Regex("PII:(?<PII>.+?)(\\s|$)", RegexOptions.Multiline | RegexOptions.IgnoreCase);
        /// <summary>
        /// Multiline makes "^" match at each line start, so each all-digit line is a candidate.
        /// </summary>
        private static Regex _pubmedIdRegex = new Regex("^(?<PMID>\\d+)(\\r|\\n|$)", RegexOptions.Multiline);
        /// <summary>
        /// Two digits, a month 01 to 12, a dot, four or five digits and an optional version of up
        /// to three digits; ExplicitCapture leaves only the ID group captured.
        /// </summary>
        private static Regex _arxivRegex = new Regex("(arxiv\\s*\\:?\\s*)?(?<ID>\\d\\d(01|02|03|04|05|06|07|08|09|10|11|12)\\.\\d{4,5}(v\\d{1,3})?)", RegexOptions.Singleline | RegexOptions.ExplicitCapture | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        /// <summary>
        /// Examples that match: "done.", "said?\"" and "end. 12", where the digits may be a
        /// footnote mark.
        /// </summary>
        private static Regex _sentenceEndRegex = new Regex("[\\.\\?!]\\s*\\d{0,3}\\s*[\\p{Pe}\\p{Pf}\"]*$", RegexOptions.CultureInvariant);
        private static Regex _pmcIdRegex = new Regex("(?<PMC>pmc\\d+)", RegexOptions.Singleline | RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);
        /// <summary>
        /// Matches "Introduction", "1. Introduction" or "Abstract." ignoring case;
        /// ValidateTitleLine trims the line before testing it.
        /// </summary>
        public static Regex IgnoreTitleRgx = new Regex(@"^(\d*\.*\s*)(Introduction|Abstract)(\.)*$", RegexOptions.IgnoreCase | RegexOptions.Multiline);
    }
}
