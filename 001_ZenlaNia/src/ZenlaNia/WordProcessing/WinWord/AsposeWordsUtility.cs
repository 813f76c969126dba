/*
 * Copies formatting from a Word interop selection onto an Aspose.Words document. The public entry
 * point takes the Word application as a dynamic object, reads the range of its current selection
 * and hands it to the range overload. That overload applies the range's font to every run, its
 * paragraph format to every paragraph, and the page setup of the range's document to every
 * section. Run and paragraph properties are copied only where the Aspose value still equals the
 * document's Normal style, so explicit formatting survives, while page setup has no such check.
 * Each copier catches its own exceptions and logs them as telemetry warnings instead of throwing.
 */
using System;
using System.Drawing;
using System.Linq;
using Aspose.Words;
using Microsoft.Office.Interop.Word;
using ZenlaNia.ApplicationInsights;
//V5.8.0.0

namespace ZenlaNia.WordProcessing.WinWord
{
    /// <summary>
    /// EditorBrowsableState.Never hides the class from IntelliSense in consuming projects; its
    /// public members can still be called.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public static class AsposeWordsUtility
    {
        /// <summary>
        /// Maps a Word style to an Aspose StyleIdentifier through enum names, falling back to
        /// StyleIdentifier.User whenever no mapping is found.
        /// </summary>
        private static StyleIdentifier GetStyleIdentifierFromWordStyle(Microsoft.Office.Interop.Word.Document document, Microsoft.Office.Interop.Word.Style wordStyle)
        {
            // A style that is not built in cannot match any WdBuiltinStyle member, so it goes
            // straight to User.
            if (!wordStyle.BuiltIn)
                return StyleIdentifier.User;

            // Searches for the WdBuiltinStyle member whose enum name is exactly equal to the
            // style's localized name, using a case-sensitive comparison.
            var globalValue = Enum.GetValues(typeof(WdBuiltinStyle))
                              .Cast<WdBuiltinStyle>()
                              .Where(v => v.ToString() == wordStyle.NameLocal)
                              .FirstOrDefault();

            // When no member matches, FirstOrDefault returns default(WdBuiltinStyle), and this
            // check treats that value as no match.
            if (globalValue == default(WdBuiltinStyle))
                return StyleIdentifier.User;

            // Removes the "wdStyle" prefix from the member name, so that for example
            // "wdStyleHeading1" becomes "Heading1". A name without the prefix yields null.
            string staticName = globalValue.ToString().StartsWith("wdStyle")
                ? globalValue.ToString().Substring("wdStyle".Length)
                : null;

            // Parses the remaining name case-insensitively, so "Heading1" resolves to
            // StyleIdentifier.Heading1. A null name or a failed parse returns User.
            return staticName != null && Enum.TryParse(staticName, true, out StyleIdentifier styleIdentifier)
                ? styleIdentifier
                : StyleIdentifier.User;
        }

        /// <summary>
        /// Entry point for callers that hold the Word application late-bound. It returns without
        /// changes when the application or its selection is null.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static void MatchToWord(this Aspose.Words.Document document, dynamic wordApplication)
        {
            // The null checks go through the dynamic object. Any exception raised while reading
            // Selection is logged as a warning, and the document is left untouched.
            try
            {
                if (wordApplication == null || wordApplication.Selection == null) return;
            }
            catch (Exception ex)
            {
                 Telemetry.Warning(ex, string.Empty, ex.Message, null);

                 return;
            }
            // Reads Selection a second time, outside the try block, and passes the selection's
            // Range on to the typed overload.
            Microsoft.Office.Interop.Word.Range range = wordApplication.Selection.Range;
            MatchToWord(document, range);
        }

        /// <summary>
        /// Gives the document the formats of the Word range: each run takes the range's font and each paragraph
        /// its paragraph format, except where they are set apart from the Normal style; each section takes the
        /// page setup of the range's document.
        /// </summary>
        internal static void MatchToWord(this Aspose.Words.Document document, Microsoft.Office.Interop.Word.Range range)
        {
            // The Normal style serves as the baseline. A run or paragraph property is only
            // overwritten while it still holds Normal's value, so direct formatting in the Aspose
            // document is kept.
            var normalStyle = document.Styles[StyleIdentifier.Normal];

            // Passing true makes the search deep, so runs nested in tables and other containers
            // receive the same Word font as top-level ones.
            foreach (Run run in document.GetChildNodes(NodeType.Run, true))
                run.Font.MatchToWord(range.Font, normalStyle.Font);

            // Every paragraph gets the paragraph format of the one Word range, whatever its own
            // style is, subject to the Normal-style comparison.
            foreach (Aspose.Words.Paragraph paragraph in document.GetChildNodes(NodeType.Paragraph, true))
                paragraph.ParagraphFormat.MatchToWord(range.ParagraphFormat, normalStyle.ParagraphFormat);

            // Each section takes the page setup of the range's whole Word document rather than
            // that of the section holding the range.
            foreach (Section section in document.Sections)
                section.PageSetup.MatchToWord(range.Document.PageSetup);
        }

        /// <summary>
        /// Copies Word font properties onto an Aspose font. With no baseFont every property is
        /// copied. Otherwise a property is copied only where asposeFont still equals baseFont.
        /// Word's boolean properties are integers: -1 becomes true, and any other value, including
        /// the one Word reports for a mixed range, becomes false.
        /// </summary>
        internal static void MatchToWord(this Aspose.Words.Font asposeFont, Microsoft.Office.Interop.Word.Font wordFont, Aspose.Words.Font baseFont = null)
        {
            try
            {
                // Example: if Normal is not all caps, asposeFont is not all caps, and
                // wordFont.AllCaps is -1, then asposeFont.AllCaps becomes true. An asposeFont that
                // differs from Normal keeps its own value.
                if (baseFont == null || asposeFont.AllCaps == baseFont.AllCaps)
                    asposeFont.AllCaps = wordFont.AllCaps == -1;
                if (baseFont == null || asposeFont.Bold == baseFont.Bold)
                    asposeFont.Bold = wordFont.Bold == -1;
                if (baseFont == null || asposeFont.DoubleStrikeThrough == baseFont.DoubleStrikeThrough)
                    asposeFont.DoubleStrikeThrough = wordFont.DoubleStrikeThrough == -1;
                // Color is taken from Word's ColorIndex, not from an RGB value. Only the twelve
                // listed indexes get a named System.Drawing color.
                if (baseFont == null || asposeFont.Color == baseFont.Color)
                    switch (wordFont.ColorIndex)
                    {
                        case WdColorIndex.wdBlue:
                            asposeFont.Color = Color.Blue;
                            break;
                        case WdColorIndex.wdBrightGreen:
                            asposeFont.Color = Color.LightGreen;
                            break;
                        case WdColorIndex.wdDarkBlue:
                            asposeFont.Color = Color.DarkBlue;
                            break;
                        case WdColorIndex.wdDarkRed:
                            asposeFont.Color = Color.DarkRed;
                            break;
                        case WdColorIndex.wdGreen:
                            asposeFont.Color = Color.Green;
                            break;
                        case WdColorIndex.wdPink:
                            asposeFont.Color = Color.Pink;
                            break;
                        case WdColorIndex.wdRed:
                            asposeFont.Color = Color.Red;
                            break;
                        case WdColorIndex.wdTeal:
                            asposeFont.Color = Color.Teal;
                            break;
                        case WdColorIndex.wdTurquoise:
                            asposeFont.Color = Color.Turquoise;
                            break;
                        case WdColorIndex.wdViolet:
                            asposeFont.Color = Color.Violet;
                            break;
                        case WdColorIndex.wdWhite:
                            asposeFont.Color = Color.White;
                            break;
                        case WdColorIndex.wdYellow:
                            asposeFont.Color = Color.Yellow;
                            break;
                        // Any index not listed above, such as black, gray or auto, falls through
                        // to this case.
                        default:
                            asposeFont.Color = Color.FromArgb(0, 0, 0, 0); // Auto
                            break;
                    }

                if (baseFont == null || asposeFont.Emboss == baseFont.Emboss)
                    asposeFont.Emboss = wordFont.Emboss == -1;
                if (baseFont == null || asposeFont.Engrave == baseFont.Engrave)
                    asposeFont.Engrave = wordFont.Engrave == -1;
                if (baseFont == null || baseFont.Italic == asposeFont.Italic)
                    asposeFont.Italic = wordFont.Italic == -1;
                // Kerning, Position, Size and Spacing arrive from Word as numbers and are
                // converted to the doubles the Aspose font uses.
                if (baseFont == null || asposeFont.Kerning == baseFont.Kerning)
                    asposeFont.Kerning = System.Convert.ToDouble(wordFont.Kerning);
                // The font name is compared case-insensitively. When it matches the baseline, all
                // four name slots (main, ASCII, Far East and other) are replaced together, so the
                // scripts stay consistent.
                if (baseFont == null || asposeFont.Name.Equals(baseFont.Name, StringComparison.OrdinalIgnoreCase))
                {
                    asposeFont.Name = wordFont.Name;
                    asposeFont.NameAscii = wordFont.NameAscii;
                    asposeFont.NameFarEast = wordFont.NameFarEast;
                    asposeFont.NameOther = wordFont.NameOther;
                }

                if (baseFont == null || asposeFont.Outline == baseFont.Outline)
                    asposeFont.Outline = wordFont.Outline == -1;
                if (baseFont == null || asposeFont.Position == baseFont.Position)
                    asposeFont.Position = System.Convert.ToDouble(wordFont.Position);
                // Scaling is assigned without conversion, unlike the other numeric properties.
                if (baseFont == null || asposeFont.Scaling == baseFont.Scaling)
                    asposeFont.Scaling = wordFont.Scaling;
                if (baseFont == null || asposeFont.Shadow == baseFont.Shadow)
                    asposeFont.Shadow = wordFont.Shadow == -1;
                if (baseFont == null || asposeFont.Size == baseFont.Size)
                    asposeFont.Size = System.Convert.ToDouble(wordFont.Size);
                if (baseFont == null || asposeFont.SmallCaps == baseFont.SmallCaps)
                    asposeFont.SmallCaps = wordFont.SmallCaps == -1;
                if (baseFont == null || asposeFont.Spacing == baseFont.Spacing)
                    asposeFont.Spacing = System.Convert.ToDouble(wordFont.Spacing);
                if (baseFont == null || asposeFont.StrikeThrough == baseFont.StrikeThrough)
                    asposeFont.StrikeThrough = wordFont.StrikeThrough == -1;
                if (baseFont == null || asposeFont.Subscript == baseFont.Subscript)
                    asposeFont.Subscript = wordFont.Subscript == -1;
                if (baseFont == null || asposeFont.Superscript == baseFont.Superscript)
                    asposeFont.Superscript = wordFont.Superscript == -1;
                // Each listed Word underline maps to the Aspose style of the same name. Word's
                // no-underline value and any unlisted style leave the current Aspose underline as
                // it is instead of clearing it.
                if (baseFont == null || asposeFont.Underline == baseFont.Underline)
                    switch (wordFont.Underline)
                    {
                        case WdUnderline.wdUnderlineNone:
                            break;
                        case WdUnderline.wdUnderlineDash:
                            asposeFont.Underline = Underline.Dash;
                            break;
                        case WdUnderline.wdUnderlineDotDash:
                            asposeFont.Underline = Underline.DotDash;
                            break;
                        case WdUnderline.wdUnderlineDotDotDash:
                            asposeFont.Underline = Underline.DotDotDash;
                            break;
                        case WdUnderline.wdUnderlineDotted:
                            asposeFont.Underline = Underline.Dotted;
                            break;
                        case WdUnderline.wdUnderlineDouble:
                            asposeFont.Underline = Underline.Double;
                            break;
                        case WdUnderline.wdUnderlineSingle:
                            asposeFont.Underline = Underline.Single;
                            break;
                        case WdUnderline.wdUnderlineThick:
                            asposeFont.Underline = Underline.Thick;
                            break;
                        case WdUnderline.wdUnderlineWavy:
                            asposeFont.Underline = Underline.Wavy;
                            break;
                        case WdUnderline.wdUnderlineWords:
                            asposeFont.Underline = Underline.Words;
                            break;
                    }
            }
            catch (Exception ex)
            {
                 Telemetry.Warning(ex, string.Empty, ex.Message, null);
            }
        }

        /// <summary>
        /// Copies Word paragraph formatting onto an Aspose paragraph format, using the same rule as
        /// the font copier: copy everything when there is no baseline, otherwise copy only the
        /// values that still equal the baseline.
        /// </summary>
        internal static void MatchToWord(this Aspose.Words.ParagraphFormat asposeParagraphFormat, Microsoft.Office.Interop.Word.ParagraphFormat wordParagraphFormat, Aspose.Words.ParagraphFormat baseParagraphFormat = null)
        {
            try
            {
                // Only center, justify, left and right are mapped. Other Word alignments leave the
                // Aspose alignment unchanged.
                if (baseParagraphFormat == null || baseParagraphFormat.Alignment == asposeParagraphFormat.Alignment)
                    switch (wordParagraphFormat.Alignment)
                    {
                        case WdParagraphAlignment.wdAlignParagraphCenter:
                            asposeParagraphFormat.Alignment = ParagraphAlignment.Center;
                            break;
                        case WdParagraphAlignment.wdAlignParagraphJustify:
                            asposeParagraphFormat.Alignment = ParagraphAlignment.Justify;
                            break;
                        case WdParagraphAlignment.wdAlignParagraphLeft:
                            asposeParagraphFormat.Alignment = ParagraphAlignment.Left;
                            break;
                        case WdParagraphAlignment.wdAlignParagraphRight:
                            asposeParagraphFormat.Alignment = ParagraphAlignment.Right;
                            break;
                    }
                // Spacing and rule are tested together because one is meaningless without the
                // other. If either differs from the baseline, both are kept.
                if (baseParagraphFormat == null ||
                    baseParagraphFormat.LineSpacing == asposeParagraphFormat.LineSpacing &&
                    baseParagraphFormat.LineSpacingRule == asposeParagraphFormat.LineSpacingRule)
                    switch (wordParagraphFormat.LineSpacingRule)
                    {
                        // Single becomes AtLeast, using Word's LineSpacing value in points.
                        // 1.5 lines, double and wdLineSpaceMultiple are carried over as
                        // Multiple.
                        case WdLineSpacing.wdLineSpace1pt5:
                            // In every case the rule is written before the value, so the number
                            // Word reports is read under the new rule.
                            asposeParagraphFormat.LineSpacingRule = LineSpacingRule.Multiple;
                            asposeParagraphFormat.LineSpacing = wordParagraphFormat.LineSpacing;
                            break;
                        case WdLineSpacing.wdLineSpaceAtLeast:
                            asposeParagraphFormat.LineSpacingRule = LineSpacingRule.AtLeast;
                            asposeParagraphFormat.LineSpacing = wordParagraphFormat.LineSpacing;
                            break;
                        case WdLineSpacing.wdLineSpaceDouble:
                            asposeParagraphFormat.LineSpacingRule = LineSpacingRule.Multiple;
                            asposeParagraphFormat.LineSpacing = wordParagraphFormat.LineSpacing;
                            break;
                        case WdLineSpacing.wdLineSpaceExactly:
                            asposeParagraphFormat.LineSpacingRule = LineSpacingRule.Exactly;
                            asposeParagraphFormat.LineSpacing = wordParagraphFormat.LineSpacing;
                            break;
                        case WdLineSpacing.wdLineSpaceMultiple:
                            asposeParagraphFormat.LineSpacingRule = LineSpacingRule.Multiple;
                            asposeParagraphFormat.LineSpacing = wordParagraphFormat.LineSpacing;
                            break;
                        case WdLineSpacing.wdLineSpaceSingle:
                            asposeParagraphFormat.LineSpacingRule = LineSpacingRule.AtLeast;
                            asposeParagraphFormat.LineSpacing = wordParagraphFormat.LineSpacing;
                            break;
                    }

                // Indents and paragraph spacing are copied one at a time, each against its own
                // baseline value. Word's numeric values are converted to doubles.
                if (baseParagraphFormat == null ||
                    baseParagraphFormat.FirstLineIndent == asposeParagraphFormat.FirstLineIndent)
                    asposeParagraphFormat.FirstLineIndent = System.Convert.ToDouble(wordParagraphFormat.FirstLineIndent);

                if (baseParagraphFormat == null || baseParagraphFormat.LeftIndent == asposeParagraphFormat.LeftIndent)
                    asposeParagraphFormat.LeftIndent = System.Convert.ToDouble(wordParagraphFormat.LeftIndent);

                if (baseParagraphFormat == null ||
                    baseParagraphFormat.RightIndent == asposeParagraphFormat.RightIndent)
                    asposeParagraphFormat.RightIndent = System.Convert.ToDouble(wordParagraphFormat.RightIndent);

                if (baseParagraphFormat == null || baseParagraphFormat.SpaceAfter == asposeParagraphFormat.SpaceAfter)
                    asposeParagraphFormat.SpaceAfter = System.Convert.ToDouble(wordParagraphFormat.SpaceAfter);

                if (baseParagraphFormat == null ||
                    baseParagraphFormat.SpaceBefore == asposeParagraphFormat.SpaceBefore)
                    asposeParagraphFormat.SpaceBefore = System.Convert.ToDouble(wordParagraphFormat.SpaceBefore);
            }
            catch (Exception ex)
            {
                 Telemetry.Warning(ex, string.Empty, ex.Message, null);
            }
        }

        /// <summary>
        /// Copies Word page setup onto an Aspose section without a baseline comparison, so the
        /// section's paper size and orientation follow Word wherever a mapping exists.
        /// </summary>
        internal static void MatchToWord(this Aspose.Words.PageSetup asposePageSetup, Microsoft.Office.Interop.Word.PageSetup wordPageSetup)
        {
            try
            {
                // Named sizes map one to one. For these, only the PaperSize value is set, and no
                // page height or width is copied from Word.
                switch (wordPageSetup.PaperSize)
                {
                    case WdPaperSize.wdPaperA3:
                        asposePageSetup.PaperSize = Aspose.Words.PaperSize.A3;
                        break;
                    case WdPaperSize.wdPaperA4:
                        asposePageSetup.PaperSize = Aspose.Words.PaperSize.A4;
                        break;
                    case WdPaperSize.wdPaperA5:
                        asposePageSetup.PaperSize = Aspose.Words.PaperSize.A5;
                        break;
                    case WdPaperSize.wdPaperB4:
                        asposePageSetup.PaperSize = Aspose.Words.PaperSize.B4;
                        break;
                    case WdPaperSize.wdPaperB5:
                        asposePageSetup.PaperSize = Aspose.Words.PaperSize.B5;
                        break;
                    case WdPaperSize.wdPaperEnvelopeDL:
                        asposePageSetup.PaperSize = Aspose.Words.PaperSize.EnvelopeDL;
                        break;
                    case WdPaperSize.wdPaperExecutive:
                        asposePageSetup.PaperSize = Aspose.Words.PaperSize.Executive;
                        break;
                    case WdPaperSize.wdPaperFolio:
                        asposePageSetup.PaperSize = Aspose.Words.PaperSize.Folio;
                        break;
                    case WdPaperSize.wdPaperLedger:
                        asposePageSetup.PaperSize = Aspose.Words.PaperSize.Ledger;
                        break;
                    case WdPaperSize.wdPaperLegal:
                        asposePageSetup.PaperSize = Aspose.Words.PaperSize.Legal;
                        break;
                    case WdPaperSize.wdPaperLetter:
                        asposePageSetup.PaperSize = Aspose.Words.PaperSize.Letter;
                        break;
                    case WdPaperSize.wdPaper10x14:
                        asposePageSetup.PaperSize = Aspose.Words.PaperSize.Paper10x14;
                        break;
                    case WdPaperSize.wdPaper11x17:
                        asposePageSetup.PaperSize = Aspose.Words.PaperSize.Paper11x17;
                        break;
                    case WdPaperSize.wdPaperQuarto:
                        asposePageSetup.PaperSize = Aspose.Words.PaperSize.Quarto;
                        break;
                    case WdPaperSize.wdPaperStatement:
                        asposePageSetup.PaperSize = Aspose.Words.PaperSize.Statement;
                        break;
                    case WdPaperSize.wdPaperTabloid:
                        asposePageSetup.PaperSize = Aspose.Words.PaperSize.Tabloid;
                        break;
                    // For a custom size there is no named value to rely on, so Word's page height
                    // and width are copied explicitly along with PaperSize.Custom.
                    case WdPaperSize.wdPaperCustom:
                        asposePageSetup.PaperSize = Aspose.Words.PaperSize.Custom;
                        asposePageSetup.PageHeight = wordPageSetup.PageHeight;
                        asposePageSetup.PageWidth = wordPageSetup.PageWidth;
                        break;
                    // This case and the ones below it have no counterpart chosen in Aspose, so the
                    // section keeps its current paper size. Values not listed at all behave the
                    // same way.
                    case WdPaperSize.wdPaperLetterSmall:
                        break;
                    case WdPaperSize.wdPaperA4Small:
                        break;
                    case WdPaperSize.wdPaperCSheet:
                        break;
                    case WdPaperSize.wdPaperDSheet:
                        break;
                    case WdPaperSize.wdPaperESheet:
                        break;
                    case WdPaperSize.wdPaperFanfoldLegalGerman:
                        break;
                    case WdPaperSize.wdPaperFanfoldStdGerman:
                        break;
                    case WdPaperSize.wdPaperFanfoldUS:
                        break;
                    case WdPaperSize.wdPaperNote:
                        break;
                }

                // Orientation is applied after the paper size. Any value other than landscape or
                // portrait leaves the orientation unchanged.
                switch (wordPageSetup.Orientation)
                {
                    case WdOrientation.wdOrientLandscape:
                        asposePageSetup.Orientation = Orientation.Landscape;
                        break;
                    case WdOrientation.wdOrientPortrait:
                        asposePageSetup.Orientation = Orientation.Portrait;
                        break;
                }
            }
            catch (Exception ex)
            {
                 Telemetry.Warning(ex, string.Empty, ex.Message, null);
            }
        }
    }
}
