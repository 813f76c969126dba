/*
 * Extension methods that read, delete or flatten HYPERLINK fields in an Aspose.Words tree, and
 * that copy formatting from Word automation objects onto Aspose objects. GetHyperlinks only reads:
 * it returns the fields whose nodes run start, code run, separator, display run, end, with the
 * quoted address parsed out. RemoveHyperlinks deletes each hyperlink field including its display
 * text, while StripHyperlinks swaps each field of that exact sibling layout for one plain run
 * built from its text and address. The MatchToWord overloads copy font, paragraph and page
 * settings; the font and paragraph versions accept a base format and then only overwrite
 * properties that still equal it. Failures inside MatchToWord are reported to Telemetry and not
 * rethrown.
 */
using Aspose.Words;
using Aspose.Words.Fields;
using ZenlaNia.ApplicationInsights;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using Font = Aspose.Words.Font;

namespace ZenlaNia.WordProcessing
{
    /// <summary>
    /// Utility class for Aspose.Words.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public static class AsposeWordsUtility
    {
        #region Variables

        private static readonly Regex hyperlinkMatch = new Regex(@"HYPERLINK \""(?<Link>.*?)\""");

        #endregion
        #region Methods
        /// <summary>
        /// Retrieves a list of hyperlinks from the specified composite node.
        /// </summary>
        /// <param name="compositeNode">The composite node to search for hyperlinks.</param>
        /// <returns>A list of hyperlinks found in the composite node.</returns>
        public static List<AsposeWordsHyperlink> GetHyperlinks(this CompositeNode compositeNode)
        {
            // Filled in the document order of the field starts; it stays empty when the node holds
            // no hyperlink fields or none of them has the expected shape.
            List<AsposeWordsHyperlink> hyperlinks = new List<AsposeWordsHyperlink>();

            // The deep search also finds hyperlink fields inside tables and other nested nodes
            // below compositeNode, and every other field type is filtered out here.
            foreach (FieldStart fieldStart in compositeNode.GetChildNodes(NodeType.FieldStart, true).Cast<FieldStart>().Where(item => item.FieldType == FieldType.FieldHyperlink))
            {
                AsposeWordsHyperlink hyperlink = new AsposeWordsHyperlink()
                {
                    FieldStart = fieldStart
                };

                // NextPreOrder walks in document order and stays within compositeNode, so each
                // step visits the next node whether it is a sibling or a child. A node of the
                // wrong type leaves its property null, but the walk still moves on to the node
                // after it.
                Node node = fieldStart.NextPreOrder(compositeNode);
                hyperlink.Href = node as Run;

                // Once a step returns null, the remaining properties stay null, which makes the
                // check below reject the field.
                if (node is not null)
                {
                    node = node.NextPreOrder(compositeNode);
                    hyperlink.FieldSeparator = node as FieldSeparator;
                }

                if (node is not null)
                {
                    node = node.NextPreOrder(compositeNode);
                    hyperlink.Text = node as Run;
                }

                if (node is not null)
                {
                    node = node.NextPreOrder(compositeNode);
                    hyperlink.FieldEnd = node as FieldEnd;
                }

                // Example: a field whose display text is split over two runs gives start, run,
                // separator, run, run, so FieldEnd receives a Run, the cast yields null and the
                // field is skipped. A code split over two runs fails the same way at
                // FieldSeparator.
                if (hyperlink.FieldEnd is not null
                    && hyperlink.FieldSeparator is not null
                    && hyperlink.FieldStart is not null
                    && hyperlink.Href is not null
                    && hyperlink.Text is not null)
                {
                    // Captures the first quoted string directly after HYPERLINK and one space. A
                    // code run reading HYPERLINK "u" gives Link u; a code with a switch before the
                    // address, such as HYPERLINK \l "b", does not match, and the field is left out
                    // of the result.
                    Match match = Regex.Match(hyperlink.Href.Text, "HYPERLINK \"(?<Link>[^\"]*?)\"");
                    if (match.Success)
                    {
                        // Link holds the address exactly as it is quoted in the code, with no
                        // unescaping.
                        hyperlink.Link = match.Groups["Link"].Value;
                        hyperlinks.Add(hyperlink);
                    }
                }
            }
            // The entries reference nodes of the live document, so a later RemoveHyperlinks or
            // StripHyperlinks leaves them pointing at detached nodes.
            return hyperlinks;
        }
        /// <summary>
        /// Removes hyperlinks from the specified Aspose.Words Document.
        /// </summary>
        /// <param name="document">The Aspose.Words Document from which to remove hyperlinks.</param>
        /// <remarks>
        /// This method iterates through the field characters in the document and identifies hyperlink fields.
        /// It uses a list to track and remove the nodes and their associated siblings until it reaches a FieldEnd node.
        /// </remarks>
        public static void RemoveHyperlinks(this Document document)
        {
            // Nodes are gathered first and removed after the scan, because removing them while
            // enumerating the live FieldStart collection would change that collection mid-loop.
            List<Node> nodes = new List<Node>();

            foreach (FieldStart fieldChar in document.GetChildNodes(NodeType.FieldStart, true))
            {
                if (fieldChar.FieldType == FieldType.FieldHyperlink)
                {
                    // Unlike StripHyperlinks, everything from the start to the end is deleted,
                    // including the display run, so the linked words disappear from the document.
                    Node node = fieldChar;
                    // Walks siblings only, so the start and end must share a parent, and the walk
                    // stops at the first FieldEnd it meets.
                    while (node is not null && node.NodeType != NodeType.FieldEnd)
                    {
                        nodes.Add(node);
                        node = node.NextSibling;
                    }

                    // Adds the FieldEnd itself so the field is removed whole; node is null here
                    // only when the walk ran past the last sibling.
                    if (node is not null)
                    {
                        nodes.Add(node);
                    }
                }
            }

            // Remove all nodes
            foreach (Node node in nodes)
            {
                node.Remove();
            }
        }
        /// <summary>
        /// Removes hyperlinks from the document, keeping the link text.
        /// </summary>
        /// <param name="document">The document to remove hyperlinks from.</param>
        public static void StripHyperlinks(this Document document)
        {
            NodeCollection nodeCollection = document.GetChildNodes(NodeType.FieldStart, true);
            if (nodeCollection is null)
            {
                return;
            }

            // Nodes are removed inside this loop, so the field starts are copied to a list first
            // and the live collection is not enumerated while it changes.
            foreach (FieldStart fieldChar in nodeCollection.Cast<FieldStart>().ToList())
            {
                // A field is rewritten only if its nodes are direct siblings in the order start,
                // code run, separator, display run, hyperlink end; any other layout, including a
                // code or text spread over several runs, is left untouched.
                if (fieldChar.FieldType == FieldType.FieldHyperlink)
                {
                    Run hrefNode = fieldChar.NextSibling as Run;
                    if (hrefNode is not null && hrefNode.NodeType == NodeType.Run)
                    {
                        // Same address pattern as GetHyperlinks; on no match the URL stays empty,
                        // so at most the display text survives.
                        Match match = Regex.Match(hrefNode.Text, "HYPERLINK \"(?<URL>[^\"]*?)\"");
                        string hyperlinkUrl = string.Empty;
                        if (match.Success)
                        {
                            hyperlinkUrl = match.Groups["URL"].Value;
                        }
                        FieldSeparator fieldSeparatorNode = hrefNode.NextSibling as FieldSeparator;
                        if (fieldSeparatorNode is not null && fieldSeparatorNode.NodeType == NodeType.FieldSeparator)
                        {
                            Run textNode = fieldSeparatorNode.NextSibling as Run;
                            if (textNode is not null && textNode.NodeType == NodeType.Run)
                            {
                                string textNodeText = textNode.Text;
                                FieldEnd fieldEndNode = textNode.NextSibling as FieldEnd;
                                // Without the FieldType check, the end of a different field that
                                // happened to follow the display run would be removed as this
                                // field's end.
                                if (fieldEndNode is not null && fieldEndNode.NodeType == NodeType.FieldEnd && fieldEndNode.FieldType == FieldType.FieldHyperlink)
                                {
                                    // The replacement depends on which values are non-empty: both
                                    // give an HTML anchor written as literal run text, only a URL
                                    // gives the URL, only text gives the text, and neither inserts
                                    // nothing while the field is still removed.
                                    if (!string.IsNullOrEmpty(textNodeText) &&
                                        !string.IsNullOrEmpty(hyperlinkUrl))
                                    {
                                        // Example: code HYPERLINK "u" with display text Go becomes
                                        // one run whose text is an anchor element with href u,
                                        // target _blank and content Go. The run is built from
                                        // plain text, and no formatting is copied onto it from the
                                        // display run.
                                        fieldChar.ParentNode.InsertBefore(new Run(document, "<a href=\"" + hyperlinkUrl + "\" target=\"_blank\">" + textNodeText + "</a>"), fieldChar);
                                    }
                                    else if (!string.IsNullOrEmpty(hyperlinkUrl))
                                    {
                                        // A field with an address but empty display text, such as
                                        // code HYPERLINK "u" and an empty run, becomes a run
                                        // reading just u.
                                        fieldChar.ParentNode.InsertBefore(new Run(document, hyperlinkUrl), fieldChar);
                                    }
                                    else if (!string.IsNullOrEmpty(textNodeText))
                                    {
                                        // Reached when the code did not match the address pattern,
                                        // for example a bookmark link with a \l switch, so only
                                        // the display text remains.
                                        fieldChar.ParentNode.InsertBefore(new Run(document, textNodeText), fieldChar);
                                    }
                                    // The replacement was inserted before fieldChar while
                                    // fieldChar still had a parent, which keeps it at the field's
                                    // position. Removing the five nodes does not disturb the loop
                                    // because it iterates the copied list.
                                    fieldChar.Remove();
                                    hrefNode.Remove();
                                    fieldSeparatorNode.Remove();
                                    textNode.Remove();
                                    fieldEndNode.Remove();
                                }
                            }
                        }
                    }
                }
            }
        }

        private static StyleIdentifier GetStyleIdentifierFromWordStyle(Microsoft.Office.Interop.Word.Document document, Microsoft.Office.Interop.Word.Style wordStyle)
        {
            if (!wordStyle.BuiltIn)
            {
                return StyleIdentifier.User;
            }

            Microsoft.Office.Interop.Word.WdBuiltinStyle wordStyleEnum = Enum.GetValues(typeof(Microsoft.Office.Interop.Word.WdBuiltinStyle)).Cast<Microsoft.Office.Interop.Word.WdBuiltinStyle>().Where(item => document.Styles[item] == wordStyle).FirstOrDefault();
            if (wordStyleEnum == 0)
            {
                return StyleIdentifier.User;
            }

            string styleName = wordStyleEnum.ToString().StartsWith("wdStyle") ? wordStyleEnum.ToString().Substring("wdStyle".Length) : null;
            if (styleName == null)
            {
                return StyleIdentifier.User;
            }

            if (!Enum.TryParse(styleName, true, out StyleIdentifier asposeWordsStyle))
            {
                return StyleIdentifier.User;
            }

            return asposeWordsStyle;

        }

        internal static void MatchToWord(this Font asposeFont, Microsoft.Office.Interop.Word.Font wordFont, Font baseFont = null)
        {
            // With no baseFont every property is copied from Word. With a baseFont a property is
            // copied only while the Aspose font still holds the base value, so values already set
            // apart from the base are kept. Example: base Bold false, Aspose Bold true and Word
            // Bold false leave Bold true.
            try
            {
                if (baseFont is null || asposeFont.AllCaps == baseFont.AllCaps)
                {
                    // Word reports true as -1 on these font flags, so -1 becomes true and any
                    // other value becomes false.
                    asposeFont.AllCaps = wordFont.AllCaps == -1;
                }
                if (baseFont is null || asposeFont.Bold == baseFont.Bold)
                {
                    asposeFont.Bold = wordFont.Bold == -1;
                }
                if (baseFont is null || asposeFont.DoubleStrikeThrough == baseFont.DoubleStrikeThrough)
                {
                    asposeFont.DoubleStrikeThrough = wordFont.DoubleStrikeThrough == -1;
                }
                // Color counts as one property: the whole switch runs only when no base is given
                // or the color still equals the base color.
                if (baseFont is null || asposeFont.Color == baseFont.Color)
                {
                    // The color comes from Word's ColorIndex, and only the entries listed map to a
                    // System.Drawing color; wdBrightGreen maps to LightGreen.
                    switch (wordFont.ColorIndex)
                    {
                        case Microsoft.Office.Interop.Word.WdColorIndex.wdBlue:
                            asposeFont.Color = Color.Blue;
                            break;
                        case Microsoft.Office.Interop.Word.WdColorIndex.wdBrightGreen:
                            asposeFont.Color = Color.LightGreen;
                            break;
                        case Microsoft.Office.Interop.Word.WdColorIndex.wdDarkBlue:
                            asposeFont.Color = Color.DarkBlue;
                            break;
                        case Microsoft.Office.Interop.Word.WdColorIndex.wdDarkRed:
                            asposeFont.Color = Color.DarkRed;
                            break;
                        case Microsoft.Office.Interop.Word.WdColorIndex.wdGreen:
                            asposeFont.Color = Color.Green;
                            break;
                        case Microsoft.Office.Interop.Word.WdColorIndex.wdPink:
                            asposeFont.Color = Color.Pink;
                            break;
                        case Microsoft.Office.Interop.Word.WdColorIndex.wdRed:
                            asposeFont.Color = Color.Red;
                            break;
                        case Microsoft.Office.Interop.Word.WdColorIndex.wdTeal:
                            asposeFont.Color = Color.Teal;
                            break;
                        case Microsoft.Office.Interop.Word.WdColorIndex.wdTurquoise:
                            asposeFont.Color = Color.Turquoise;
                            break;
                        case Microsoft.Office.Interop.Word.WdColorIndex.wdViolet:
                            asposeFont.Color = Color.Violet;
                            break;
                        case Microsoft.Office.Interop.Word.WdColorIndex.wdWhite:
                            asposeFont.Color = Color.White;
                            break;
                        case Microsoft.Office.Interop.Word.WdColorIndex.wdYellow:
                            asposeFont.Color = Color.Yellow;
                            break;
                        default:
                            // Every index not listed, such as wdAuto, wdBlack or wdGray25, sets an
                            // ARGB color of 0,0,0,0 instead of keeping the color the font already
                            // had.
                            asposeFont.Color = Color.FromArgb(0, 0, 0, 0);
                            break;
                    }
                }
                if (baseFont == null || asposeFont.Emboss == baseFont.Emboss)
                {
                    asposeFont.Emboss = wordFont.Emboss == -1;
                }
                if (baseFont is null || asposeFont.Engrave == baseFont.Engrave)
                {
                    asposeFont.Engrave = wordFont.Engrave == -1;
                }
                if (baseFont is null || baseFont.Italic == asposeFont.Italic)
                {
                    asposeFont.Italic = wordFont.Italic == -1;
                }
                if (baseFont is null || asposeFont.Kerning == baseFont.Kerning)
                {
                    // Kerning, Position, Scaling, Size and Spacing are copied as Word reports
                    // them, with no unit conversion.
                    asposeFont.Kerning = wordFont.Kerning;
                }
                // Names are compared without regard to case, and a match replaces all four name
                // slots together, so the Ascii, FarEast and Other names follow Name even though
                // only Name was compared with the base.
                if (baseFont is null || asposeFont.Name.Equals(baseFont.Name, StringComparison.OrdinalIgnoreCase))
                {
                    asposeFont.Name = wordFont.Name;
                    asposeFont.NameAscii = wordFont.NameAscii;
                    asposeFont.NameFarEast = wordFont.NameFarEast;
                    asposeFont.NameOther = wordFont.NameOther;
                }
                if (baseFont is null || asposeFont.Outline == baseFont.Outline)
                {
                    asposeFont.Outline = wordFont.Outline == -1;
                }
                if (baseFont is null || asposeFont.Position == baseFont.Position)
                {
                    asposeFont.Position = wordFont.Position;
                }
                if (baseFont is null || asposeFont.Scaling == baseFont.Scaling)
                {
                    asposeFont.Scaling = wordFont.Scaling;
                }
                if (baseFont is null || asposeFont.Shadow == baseFont.Shadow)
                {
                    asposeFont.Shadow = wordFont.Shadow == -1;
                }
                if (baseFont is null || asposeFont.Size == baseFont.Size)
                {
                    asposeFont.Size = wordFont.Size;
                }
                if (baseFont is null || asposeFont.SmallCaps == baseFont.SmallCaps)
                {
                    asposeFont.SmallCaps = wordFont.SmallCaps == -1;
                }
                if (baseFont is null || asposeFont.Spacing == baseFont.Spacing)
                {
                    asposeFont.Spacing = wordFont.Spacing;
                }
                if (baseFont is null || asposeFont.StrikeThrough == baseFont.StrikeThrough)
                {
                    asposeFont.StrikeThrough = wordFont.StrikeThrough == -1;
                }
                if (baseFont is null || asposeFont.Subscript == baseFont.Subscript)
                {
                    asposeFont.Subscript = wordFont.Subscript == -1;
                }
                if (baseFont is null || asposeFont.Superscript == baseFont.Superscript)
                {
                    asposeFont.Superscript = wordFont.Superscript == -1;
                }
                if (baseFont is null || asposeFont.Underline == baseFont.Underline)
                {
                    // Only the listed Word styles assign a value; wdUnderlineNone and any unlisted
                    // style leave the Aspose underline unchanged.
                    switch (wordFont.Underline)
                    {
                        case Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineNone:
                            break;
                        case Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineDash:
                            asposeFont.Underline = Underline.Dash;
                            break;
                        case Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineDotDash:
                            asposeFont.Underline = Underline.DotDash;
                            break;
                        case Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineDotDotDash:
                            asposeFont.Underline = Underline.DotDotDash;
                            break;
                        case Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineDotted:
                            asposeFont.Underline = Underline.Dotted;
                            break;
                        case Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineDouble:
                            asposeFont.Underline = Underline.Double;
                            break;
                        case Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineSingle:
                            asposeFont.Underline = Underline.Single;
                            break;
                        case Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineThick:
                            asposeFont.Underline = Underline.Thick;
                            break;
                        case Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineWavy:
                            asposeFont.Underline = Underline.Wavy;
                            break;
                        case Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineWords:
                            asposeFont.Underline = Underline.Words;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The catch does not rethrow, so a failure part way through keeps the properties
                // already assigned and skips the rest.
                Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Eat);
            }
        }

        /// <summary>
        /// Copies alignment, line spacing, indents and paragraph spacing from a Word paragraph
        /// format, under the same base rule as the font overload: with a base, only settings that
        /// still equal it are overwritten.
        /// </summary>
        internal static void MatchToWord(this ParagraphFormat asposeParagraphFormat, Microsoft.Office.Interop.Word.ParagraphFormat wordParagraphFormat, ParagraphFormat baseParagraphFormat = null)
        {
            try
            {
                if (baseParagraphFormat is null || baseParagraphFormat.Alignment == asposeParagraphFormat.Alignment)
                {
                    switch (wordParagraphFormat.Alignment)
                    {
                        case Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter:
                            asposeParagraphFormat.Alignment = ParagraphAlignment.Center;
                            break;
                        case Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphJustify:
                            asposeParagraphFormat.Alignment = ParagraphAlignment.Justify;
                            break;
                        case Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphLeft:
                            asposeParagraphFormat.Alignment = ParagraphAlignment.Left;
                            break;
                        case Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphRight:
                            asposeParagraphFormat.Alignment = ParagraphAlignment.Right;
                            break;
                        // Word alignments not listed, such as wdAlignParagraphDistribute, leave
                        // the Aspose alignment unchanged.
                        default:
                            break;
                    }
                }

                // Because && binds tighter than ||, with a base both LineSpacing and
                // LineSpacingRule must still equal the base before either is copied, so the two
                // are treated as one setting.
                if (baseParagraphFormat is null
                    || baseParagraphFormat.LineSpacing == asposeParagraphFormat.LineSpacing
                    && baseParagraphFormat.LineSpacingRule == asposeParagraphFormat.LineSpacingRule)
                {
                    // Example: Word double spacing on 12 point text arrives as LineSpacing 24 and
                    // is stored as Multiple 24. Any rule not listed leaves both values unchanged.
                    switch (wordParagraphFormat.LineSpacingRule)
                    {
                        // Single is stored as AtLeast using Word's LineSpacing value; 1.5 and
                        // double are stored as Multiple, where Word's value in points (12 a line)
                        // is what Aspose takes.
                        case Microsoft.Office.Interop.Word.WdLineSpacing.wdLineSpace1pt5:
                            asposeParagraphFormat.LineSpacingRule = LineSpacingRule.Multiple;
                            asposeParagraphFormat.LineSpacing = wordParagraphFormat.LineSpacing;
                            break;
                        case Microsoft.Office.Interop.Word.WdLineSpacing.wdLineSpaceDouble:
                            asposeParagraphFormat.LineSpacingRule = LineSpacingRule.Multiple;
                            asposeParagraphFormat.LineSpacing = wordParagraphFormat.LineSpacing;
                            break;
                        case Microsoft.Office.Interop.Word.WdLineSpacing.wdLineSpaceSingle:
                            asposeParagraphFormat.LineSpacingRule = LineSpacingRule.AtLeast;
                            asposeParagraphFormat.LineSpacing = wordParagraphFormat.LineSpacing;
                            break;
                        case Microsoft.Office.Interop.Word.WdLineSpacing.wdLineSpaceExactly:
                            asposeParagraphFormat.LineSpacingRule = LineSpacingRule.Exactly;
                            asposeParagraphFormat.LineSpacing = wordParagraphFormat.LineSpacing;
                            break;
                        case Microsoft.Office.Interop.Word.WdLineSpacing.wdLineSpaceMultiple:
                            asposeParagraphFormat.LineSpacingRule = LineSpacingRule.Multiple;
                            asposeParagraphFormat.LineSpacing = wordParagraphFormat.LineSpacing;
                            break;
                        case Microsoft.Office.Interop.Word.WdLineSpacing.wdLineSpaceAtLeast:
                            asposeParagraphFormat.LineSpacingRule = LineSpacingRule.AtLeast;
                            asposeParagraphFormat.LineSpacing = wordParagraphFormat.LineSpacing;
                            break;
                        default:
                            break;
                    }
                }

                // Indents and paragraph spacing are copied in points without conversion, each
                // checked separately against its own base value.
                if (baseParagraphFormat is null || baseParagraphFormat.FirstLineIndent == asposeParagraphFormat.FirstLineIndent)
                {
                    asposeParagraphFormat.FirstLineIndent = wordParagraphFormat.FirstLineIndent;
                }
                if (baseParagraphFormat is null || baseParagraphFormat.LeftIndent == asposeParagraphFormat.LeftIndent)
                {
                    asposeParagraphFormat.LeftIndent = wordParagraphFormat.LeftIndent;
                }
                if (baseParagraphFormat is null || baseParagraphFormat.RightIndent == asposeParagraphFormat.RightIndent)
                {
                    asposeParagraphFormat.RightIndent = wordParagraphFormat.RightIndent;
                }
                if (baseParagraphFormat is null || baseParagraphFormat.SpaceAfter == asposeParagraphFormat.SpaceAfter)
                {
                    asposeParagraphFormat.SpaceAfter = wordParagraphFormat.SpaceAfter;
                }
                if (baseParagraphFormat is null || baseParagraphFormat.SpaceBefore == asposeParagraphFormat.SpaceBefore)
                {
                    asposeParagraphFormat.SpaceBefore = wordParagraphFormat.SpaceBefore;
                }
            }
            catch (Exception ex)
            {
                // As in the font overload, the exception is reported as a warning and not
                // rethrown, so settings applied before the failure stay in place.
                Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Eat);
            }
        }

        /// <summary>
        /// Has no base parameter, so every setting it handles is overwritten whenever Word gives
        /// one of the listed values.
        /// </summary>
        internal static void MatchToWord(this PageSetup asposePageSetup, Microsoft.Office.Interop.Word.PageSetup wordPageSetup)
        {
            try
            {
                // Word paper sizes not listed match no case and leave the Aspose paper size
                // unchanged.
                switch (wordPageSetup.PaperSize)
                {
                    case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperA3:
                        asposePageSetup.PaperSize = PaperSize.A3;
                        break;
                    case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperA4:
                        asposePageSetup.PaperSize = PaperSize.A4;
                        break;
                    case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperA5:
                        asposePageSetup.PaperSize = PaperSize.A5;
                        break;
                    case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperB4:
                        asposePageSetup.PaperSize = PaperSize.B4;
                        break;
                    case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperB5:
                        asposePageSetup.PaperSize = PaperSize.B5;
                        break;
                    case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperEnvelopeDL:
                        asposePageSetup.PaperSize = PaperSize.EnvelopeDL;
                        break;
                    case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperExecutive:
                        asposePageSetup.PaperSize = PaperSize.Executive;
                        break;
                    case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperFolio:
                        asposePageSetup.PaperSize = PaperSize.Folio;
                        break;
                    case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperLedger:
                        asposePageSetup.PaperSize = PaperSize.Ledger;
                        break;
                    case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperLegal:
                        asposePageSetup.PaperSize = PaperSize.Legal;
                        break;
                    case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperLetter:
                        asposePageSetup.PaperSize = PaperSize.Letter;
                        break;
                    case Microsoft.Office.Interop.Word.WdPaperSize.wdPaper10x14:
                        asposePageSetup.PaperSize = PaperSize.Paper10x14;
                        break;
                    case Microsoft.Office.Interop.Word.WdPaperSize.wdPaper11x17:
                        asposePageSetup.PaperSize = PaperSize.Paper11x17;
                        break;
                    case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperQuarto:
                        asposePageSetup.PaperSize = PaperSize.Quarto;
                        break;
                    case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperStatement:
                        asposePageSetup.PaperSize = PaperSize.Statement;
                        break;
                    case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperTabloid:
                        asposePageSetup.PaperSize = PaperSize.Tabloid;
                        break;
                    // Only a custom size copies height and width from Word; the named sizes set
                    // PaperSize alone and copy no dimensions.
                    case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperCustom:
                        asposePageSetup.PaperSize = PaperSize.Custom;
                        asposePageSetup.PageHeight = wordPageSetup.PageHeight;
                        asposePageSetup.PageWidth = wordPageSetup.PageWidth;
                        break;
                }

                switch (wordPageSetup.Orientation)
                {
                    case Microsoft.Office.Interop.Word.WdOrientation.wdOrientLandscape:
                        asposePageSetup.Orientation = Orientation.Landscape;
                        break;
                    case Microsoft.Office.Interop.Word.WdOrientation.wdOrientPortrait:
                        asposePageSetup.Orientation = Orientation.Portrait;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Reported and not rethrown; a failure while reading Orientation still leaves the
                // paper size already set.
                Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Eat);
            }

        }
        #endregion
    }
}
