/*
 * Implements text selection for the PDF viewer. Mouse handlers let the PDFTron viewer compute a
 * selection, copy its quads into the tool's AdornmentContainer through CreateUpdateSegments, and
 * then deselect the viewer, so the container holds the selection. Ctrl or Shift held at mouse-up
 * decides whether new quads are unioned with or subtracted from the existing ones; with neither
 * held they replace them. GetSelectedContentFromType turns the stored quads into TextContent using
 * a DocumentParser plus per-quad TextExtractor calls. While in pan mode, input goes to a separate
 * pan tool, and HasPageDragPoint marks a drag anchor from mouse-down until mouse-up.
 */
using pdftron.PDF;
using ZenlaNia.Drawing;
using ZenlaNia.Pdf;
using ZenlaNia.Pdf.Analysis;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
    public class TextSelectorTool : Tool
    {
        #region Private fields

        /// <summary>
        /// Keeps the constructor's mode so the double-click handler can restore it after it briefly
        /// switches the viewer to rectangular selection.
        /// </summary>
        private PDFViewWPF.TextSelectionMode _textSelectionMode;
        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new TextSelectorTool which facilitates mouse events to select a part of the pdf file.
        /// </summary>
        /// <param name="pdfViewControl">The Viewer that associates with this object.</param>
        public TextSelectorTool(PdfViewControl pdfViewControl, ToolSettings toolSettings, ToolType toolType, PDFViewWPF.TextSelectionMode textSelectionMode, short relevance) : base(pdfViewControl, toolType, toolSettings, relevance)
        {
            // The viewer's selection mode is set at construction, not each time the tool is
            // activated.
            this.Viewer.SetTextSelectionMode(textSelectionMode);
            _textSelectionMode = textSelectionMode;
        }

        #endregion

        #region Internal Properties

        /// <summary>
        /// Checks run in priority order: pan tool cursor while panning, then Space, then Ctrl, then
        /// Shift. If Ctrl and Shift are both held, the plus cursor wins, which matches mouse-up,
        /// where Ctrl is also tested first and gives ToolMode.Add.
        /// </summary>
        internal override System.Windows.Input.Cursor ToolCursor
        {
            get
            {
                if (this._isPanMode && _panTool != null)
                    return _panTool.ToolCursor;

                if (Keyboard.IsKeyDown(Key.Space))
                    return Binary.Pan;

                if (Keyboard.IsKeyDown(Key.LeftCtrl) ||
                    Keyboard.IsKeyDown(Key.RightCtrl))
                    return Binary.TextSelectionPlus;

                if (Keyboard.IsKeyDown(Key.LeftShift) ||
                    Keyboard.IsKeyDown(Key.RightShift))
                    return Binary.TextSelectionMinus;

                return Cursors.IBeam;
            }
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Returns a list of boxes and clears the current selection in the adornment container.
        /// </summary>
        internal IEnumerable<Quad> GetSections()
        {
            // ToList reads the quads now, before DeselectAll runs, so the result does not depend
            // on what the container holds afterwards.
            var boxesFromTool = AdornmentContainer.Items.Select(box => box.Quad).ToList();
            this.DeselectAll();
            return boxesFromTool;
        }
        public override ContentType GetSelectedContentType()
        {
            // A selection of annotation containers handled by the base class takes precedence;
            // only when it yields None is the text selection considered, and that is Text only if
            // the container holds at least one item.
            if (SelectedAdornmentContainers.Count > 0)
            {
                var containerType = base.GetSelectedContentType();
                if (containerType != ContentType.None)
                    return containerType;
            }

            if (AdornmentContainer.Items.Count == 0) return ContentType.None;
            return ContentType.Text;
        }
        internal override void ClearSelection()
        {
            // Resets the base selection, the stored quads and the drag anchor, then raises the
            // selection-changed notification last so listeners see the cleared state.
            base.ClearSelection();
            AdornmentContainer.Items.Clear();
            this.HasPageDragPoint = false;
            PdfViewControl.OnSelectionChanged();
        }
        protected override void CreateVisualTempSelection(Point p1, Point p2)
        {
            base.CreateVisualTempSelection(p1, p2);
            TempAdornmentContainer.Refresh();
        }

        private void CreateUpdateSegments(IEnumerable<Quad> boxes)
        {
            // The viewer's own selection is dropped first; from here on the selection lives only
            // in AdornmentContainer.
            this.DeselectAll();

            // The Select is lazy, so the shapes are built when the container enumerates them in
            // the branch below.
            IEnumerable<AdornmentShape> adornments = boxes.Select(x => new AdornmentShape(PdfViewControl, x));

            if (this.ToolMode == ToolMode.Add)
                AdornmentContainer.UnionAdornments(adornments);

            else if (this.ToolMode == ToolMode.Subtract)
                AdornmentContainer.SubtractAdornments(adornments);

            else
            {
                // With no modifier key the old selection is replaced: cleared, then unioned with
                // the new shapes.
                AdornmentContainer.Items.Clear();
                AdornmentContainer.UnionAdornments(adornments);
            }

            this.PdfViewControl.OnSelectionChanged();
        }

        internal override void SelectAll()
        {
            // Nothing is selected without an open document or while the password prompt is shown.
            if (!PdfViewControl.IsDocumentOpen || PdfViewControl.IsPasswordControlActive) return;

            // if we have text selection, we want to select all text
            Viewer.SelectAll();

            // The viewer's full-document selection is copied into the container;
            // CreateUpdateSegments then deselects the viewer again.
            var boxes = Viewer.GetSelectionAsQuads();
            CreateUpdateSegments(boxes);

        }

        public override Content GetSelectedContentFromType(ContentType type, int maxWordCount = -1, bool quadsOnly = false, bool detectParagraphAlignment = true)
        {
            // Returns null when the requested type is not the current one, so asking for Text
            // while annotation containers are selected gives nothing here.
            if (GetSelectedContentType() != type) return null;
            // The base class is tried first with quadsOnly forced to false; only if it returns
            // null is the text path below used.
            var content = base.GetSelectedContentFromType(type, maxWordCount, false, detectParagraphAlignment);
            if (content != null) return content;
            

            // GetSections also deselects, so reading content has the side effect of clearing the
            // viewer's selection. Two copies are kept: boxes gains block boxes below, while
            // boxesForSelectionText keeps only the selected quads for text extraction.
            var boxes = this.GetSections().ToList();
            var boxesForSelectionText = boxes.ToList();
            // With quadsOnly the parser runs in OnlyQuadSelection mode; otherwise it parses text,
            // and its result also supplies RTF and page range below.
            var documentParserResult = new DocumentParser(this.Viewer.GetDocument())
            {
                IsRightToLeft = this.PdfViewControl.IsRightToLeft,
                ParseType = quadsOnly ? ParseType.OnlyQuadSelection : ParseType.OnlyText,
                DetectParagraphAlignment = detectParagraphAlignment
            }.Run(boxes);

            // Question: Why do we add the single lines?
            // To be able to find LayoutBoxes, columns as well as lines and return the block surrounded.
            boxes.AddRange(documentParserResult.FindBlockBoxes(documentParserResult.Pages.SelectMany(p => p.Lines).Select(l => new LayoutBox(l.Quad)).ToList()).Select(layoutBox => layoutBox.Quad.Copy(true)));

            // The hidden annotation carries the selected quads plus the copied block boxes that
            // the parser found around the parsed lines.
            var annotation = new Annotation(this.PdfViewControl.Location)
            {
                Visible = false,
                Quads = boxes
            };

            var textContent = new TextContent(ContentType.Text, annotation);

            // When quadsOnly is set, the content has only the annotation; Text, Rtf and PageRange
            // stay unset.
            if (!quadsOnly)
            {
                var documentText = documentParserResult.GetDocumentText(maxWordCount);

                // Pdftron's GetSelectionAsQuads() sometimes clips the first/last character of a line,
                // so the text is extracted quad by quad with Pdftron's TextExtractor.
                string selectionText = null;
                var document = Viewer?.GetDocument();
                if (document != null && boxesForSelectionText.Count > 0)
                {
                    var selectionBuilder = new StringBuilder();
                    // Pages are visited in ascending page index, so text from an earlier page
                    // always comes first.
                    foreach (var pageGroup in boxesForSelectionText
                        .GroupBy(q => q.PageIndex)
                        .OrderBy(g => g.Key))
                    {
                        var page = ((PDFDoc)document).GetPage(pageGroup.Key);
                        if (page == null)
                            continue;

                        // Sort quads in visual reading order before extraction
                        var sortedQuads = pageGroup
                            .OrderByDescending(q => q.MaxY)
                            .ThenBy(q => q.MinX)
                            .ToList();

                        // Each quad gets its own TextExtractor limited to a rectangle derived from
                        // that quad.
                        for (int qi = 0; qi < sortedQuads.Count; qi++)
                        {
                            var quad = sortedQuads[qi];
                            var extractor = new TextExtractor();
                            var qw = quad.MaxX - quad.MinX;
                            var qh = quad.MaxY - quad.MinY;
                            // Padding is 2% of width capped at 0.5 and 5% of height capped at 0.2,
                            // and never negative. A 100 by 10 quad gives padX 0.5 and padY 0.2; a
                            // 10 by 2 quad gives padX 0.2 and padY 0.1.
                            var padX = Math.Min(0.5, Math.Max(0, qw * 0.02));
                            var padY = Math.Min(0.2, Math.Max(0, qh * 0.05));

                            // All quads are inset vertically by padY, but only the edge where
                            // reading starts (first quad) and where it ends (last quad) is inset
                            // horizontally. A single quad is both first and last, so it is inset
                            // on both sides.
                            var padLeft = quad.MinX;
                            var padRight = quad.MaxX;
                            var isFirst = qi == 0;
                            var isLast = qi == sortedQuads.Count - 1;

                            if (this.PdfViewControl.IsRightToLeft)
                            {
                                // In RTL reading order (from right to left):
                                // first quad starts at the right (MaxX), last quad ends at the left (MinX)
                                if (isFirst) padRight = quad.MaxX - padX;
                                if (isLast) padLeft = quad.MinX + padX;
                            }
                            else
                            {
                                if (isFirst) padLeft = quad.MinX + padX;
                                if (isLast) padRight = quad.MaxX - padX;
                            }

                            var pdfRect = new pdftron.PDF.Rect(padLeft, quad.MinY + padY, padRight, quad.MaxY - padY);
                            // If the inset would invert the rectangle, the axis falls back to the
                            // quad's unpadded extent.
                            if (pdfRect.x1 > pdfRect.x2)
                            {
                                pdfRect.x1 = quad.MinX;
                                pdfRect.x2 = quad.MaxX;
                            }
                            if (pdfRect.y1 > pdfRect.y2)
                            {
                                pdfRect.y1 = quad.MinY;
                                pdfRect.y2 = quad.MaxY;
                            }
                            extractor.Begin(page, pdfRect);
                            var quadText = extractor.GetAsText();
                            if (!string.IsNullOrEmpty(quadText))
                            {
                                // Trimmed pieces are joined with one space, so line breaks between
                                // quads do not appear in the result.
                                if (selectionBuilder.Length > 0)
                                    selectionBuilder.Append(' ');
                                selectionBuilder.Append(quadText.Trim());
                            }
                        }
                    }
                    selectionText = selectionBuilder.ToString();
                }

                // If extraction gives nothing or only whitespace, for example when no document is
                // available, the parser's plain text is used instead. RTF and page range always
                // come from the parser.
                var text = string.IsNullOrWhiteSpace(selectionText)
                    ? documentText.ContentAsPlainText
                    : selectionText;
                // Only trailing CR and LF are removed; other trailing whitespace in the parser
                // fallback is kept.
                textContent.Text = text?.TrimEnd('\r', '\n');
                textContent.Rtf = documentText.ContentAsRtf;
                textContent.PageRange = documentText.PageRange;
            }

            return textContent;
        }

        #endregion

        #region Internal Events

        internal override void MouseLeftButtonDownHandler(object sender, MouseButtonEventArgs e)
        {
            base.MouseLeftButtonDownHandler(sender, e);
            // In pan mode the base handler has run and no selection anchor is recorded.
            if (this._isPanMode) return;

            var screenPoint = e.GetPosition(Viewer);
            this.DownPage = this.ConvertScreenPointToPageNumber(screenPoint);
            // -1 means the press was outside every page, so no anchor is set.
            if (DownPage == -1) return;

            // The anchor is stored in page coordinates and only once; it is kept until mouse-up
            // clears HasPageDragPoint, so later presses before then do not move it.
            if (!this.HasPageDragPoint)
            {
                this.PageDownPoint = this.ConvertScreenPointToPagePoint(screenPoint, DownPage);
                this.HasPageDragPoint = true;
            }
        }

        internal override void MouseLeftButtonUpHandler(object sender, MouseButtonEventArgs e)
        {
            // Is the user double clicked
            if (this.IsDoubleClickDown)
            {
                this.IsDoubleClickDown = false;
                this.HasPageDragPoint = false;
                if (this._isPanMode)
                {
                    this._isPanMode = false;
                }
                return;
            }

            base.MouseLeftButtonUpHandler(sender, e);

            if (this._isPanMode)
            {
                if (this._panTool != null)
                {

                    // The pan tool gets the union of both tools' selected containers and handles
                    // the release itself. Its resulting selection then becomes this tool's
                    // selection, and the pan tool's list is emptied again.
                    this._panTool.SelectedAdornmentContainers.Where(co => !this.SelectedAdornmentContainers.Contains(co)).ToList().ForEach(co => this.SelectedAdornmentContainers.Add(co));
                    this._panTool.SelectedAdornmentContainers.Clear();
                    this._panTool.SelectedAdornmentContainers.AddRange(this.SelectedAdornmentContainers.ToList());

                    this._panTool.MouseLeftButtonUpHandler(sender, e);
                    this.SelectedAdornmentContainers.Clear();
                    this.SelectedAdornmentContainers.AddRange(this._panTool.SelectedAdornmentContainers.ToList());
                    this._panTool.SelectedAdornmentContainers.Clear();
                }

                this._isPanMode = false;
                return;
            }

            // The combine mode is decided at release time, not at press time.
            this.ToolMode = ToolMode.None;
            if (Keyboard.IsKeyDown(Key.LeftCtrl) ||
                   Keyboard.IsKeyDown(Key.RightCtrl))
                this.ToolMode = ToolMode.Add;

            else if (Keyboard.IsKeyDown(Key.LeftShift) ||
                Keyboard.IsKeyDown(Key.RightShift))
                this.ToolMode = ToolMode.Subtract;

            if (this.IsRaised)
            {
                // a raise occured and the user wants to select parts from the text.
                if (this.HasPageDragPoint)
                {
                    // we have text selected
                    ClearSelectedItems();

                    // we have some selection here
                    var boxes = Viewer.GetSelectionAsQuads();
                    // The viewer's selection quads are merged into the container according to
                    // ToolMode, and the temporary drag rectangle is removed.
                    CreateUpdateSegments(boxes);
                    this.TempAdornmentContainer.Items.Clear();
                }
            }
            else
            {

                Point mousePosition = e.GetPosition(Viewer);

                // Without IsRaised, the release is handled as a click: a hyperlink under the point
                // takes precedence over any selection change.
                if (!ExecuteHyperlink(mousePosition))
                {

                    // A click outside all adornment canvases clears the text selection only with
                    // no modifier, and clears selected items unless Ctrl is held. A click on a
                    // canvas toggles that item and clears the text selection.
                    if (!this.PdfViewControl.AdornmentCanvases.Any(item => item.Contains(mousePosition)))
                    {
                        //user clicks somevhere... 
                        if (this.ToolMode == ToolMode.None)  //not selected
                            ClearSelection();

                        if (!Keyboard.IsKeyDown(Key.LeftCtrl) && !Keyboard.IsKeyDown(Key.RightCtrl))
                            ClearSelectedItems();
                    }
                    else // -- user clicks on the parts which contain the point
                    {
                        SelectOrUnselectByScreenPoint(mousePosition);
                        ClearSelection();
                    }
                }
            }

            // reset anchor point
            this.HasPageDragPoint = false;

            // de-select everything for pdftron. We handle the selection of the text
            this.DeselectAll();

            // Listeners are notified on every release that reaches this point, even if nothing
            // changed.
            this.PdfViewControl.OnSelectionChanged();

        }

        internal override void MouseDoubleClickHandler(object sender, MouseButtonEventArgs e)
        {
            this.IsDoubleClickDown = true;

            var downPoint = e.GetPosition(Viewer);
            // When canvases overlap, FindLastCreated picks which annotation receives the double
            // click.
            var adornmentCanvases = this.PdfViewControl.AdornmentCanvases.Where(item => item.Contains(downPoint)).ToList();
            AdornmentCanvas lastCreated = FindLastCreated(adornmentCanvases);
            if (lastCreated != null)
                CheckAndNotifyDoubleClickedAnnotation(lastCreated.Annotation);
            else
            {
                if (this._isPanMode) return;
                ClearSelectedItems();

                // create a selection rectangle 1 unit wide and 1 unit high around the down point. We will 
                // search for any text 
                var point1 = new Point(downPoint.X - .5, downPoint.Y - .5);
                var point2 = new Point(downPoint.X + .5, downPoint.Y + .5);

                // Rectangular mode is set only for this tiny selection and the configured mode is
                // restored right after, before the quads are read.
                Viewer.SetTextSelectionMode(PDFViewWPF.TextSelectionMode.e_rectangular);
                Select(point1, point2);
                Viewer.SetTextSelectionMode(this._textSelectionMode);
                var boxes = Viewer.GetSelectionAsQuads();
                CreateUpdateSegments(boxes);
                this.TempAdornmentContainer.Items.Clear();
            }

            // The base handler runs on both branches, after this tool's own handling.
            base.MouseDoubleClickHandler(sender, e);
        }
        internal override void MouseMovedHandler(object sender, MouseEventArgs e)
        {
            if (this._isPanMode)
            {
                // All moves go to the pan tool while panning; no cursor update or temporary
                // selection happens here.
                this._panTool.MouseMovedHandler(sender, e);
                return;
            }


            var mousePoint = e.GetPosition(Viewer);
            
            var isOverHyperlink = this.IsMouseOverHyperlink(mousePoint);
            // The cursor is refreshed on every move, so pressing or releasing Ctrl, Shift or Space
            // shows up as soon as the mouse moves.
            this.HostCursor = isOverHyperlink ? this.HyperlinkCursor : this.ToolCursor;
            
            if (!IsDragging) return;
            
            // Moves are ignored while a double-click release count is pending.
            if (this.DoubleClickUpCount!=0)
                return;
            
            if (this.HasPageDragPoint)
            {
                this.PageDragPoint = mousePoint;
                if (!IsMouseAttached)
                {
                    // The anchor is stored in page coordinates and converted back to screen
                    // coordinates on each move, so the temporary rectangle is drawn from its
                    // current on-screen position to the pointer.
                    this.CreateVisualTempSelection(this.ConvertPagePointToScreenPoint(this.PageDownPoint, this.DownPage), this.PageDragPoint);
                }
            }
        }
        internal override void PreviewMouseWheelHandler(object sender, MouseWheelEventArgs e)
        {
            if (this.IsDragging)
            {
                // While dragging, the wheel event is marked handled and the base wheel handling is
                // skipped.
                e.Handled = true;
                return;
            }

            base.PreviewMouseWheelHandler(sender, e);

        }
        #endregion
    }
}
