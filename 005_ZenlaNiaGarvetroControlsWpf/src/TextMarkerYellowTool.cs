/*
 * Highlights text on a PDF page and turns the selection into text content for a new item. The
 * viewer does the line-based text selection during a drag; on release with IsRaised and an active
 * drag, the selection is handed to OnAnnotationCreating and then cleared.
 * GetSelectedContentFromType runs a DocumentParser over the selection quads, adds block boxes to
 * the annotation, and unless quadsOnly is set fills plain text, RTF and page range. Clicks without
 * a drag toggle adornments or clear the selected items, and pan mode hands mouse events to the pan
 * tool.
 */
using pdftron.PDF;
using static pdftron.PDF.PDFViewWPF;
using ZenlaNia.Pdf;
using ZenlaNia.Pdf.Analysis;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Point = System.Windows.Point;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
	public class TextMarkerYellowTool : Tool
    {
        #region Constructors
        public TextMarkerYellowTool(PdfViewControl pdfViewControl, ToolSettings toolSettings, ToolType toolType, short relevance) : base(pdfViewControl, toolType, toolSettings, relevance)
        {
            // The viewer selects whole lines while this tool drives a drag.
            Viewer.SetTextSelectionMode(TextSelectionMode.e_line);
        }
        #endregion

        #region Properties
        internal override Cursor ToolCursor
        {
            get
            {
                if (this._isPanMode && this._panTool is not null) { return this._panTool.ToolCursor; }
                if (Keyboard.IsKeyDown(Key.Space)) { return Binary.Pan; }
                // The pan tool's cursor is used while panning, the pan cursor while Space is held,
                // and otherwise the yellow highlight cursor.
                return Binary.HighlightYellow;
            }
        }
        #endregion

        #region Methods
        public override Content GetSelectedContentFromType(ContentType type, int maxWordCount = -1, bool quadsOnly = false, bool detectParagraphAlignment = true)
        {
            if (GetSelectedContentType() != type) { return null; }
            // Content from selected adornments, returned by the base class, comes first; the base
            // call always gets quadsOnly false.
            var content = base.GetSelectedContentFromType(type, maxWordCount, false, detectParagraphAlignment);
            if (content is not null) { return content; }
            var quads = Viewer.GetSelectionAsQuads().ToList();
            // The annotation stays invisible; it only carries the quads for the content.
            var annotation = new Annotation(this.PdfViewControl.Location) { Visible = false };
            var info = new TextContent(ContentType.Text, annotation);
            
            var result = new DocumentParser(Viewer.GetDocument())
            {
                IsRightToLeft = this.PdfViewControl.IsRightToLeft,
                ParseType = quadsOnly ? ParseType.FindBlocksOnly : ParseType.TextAndBlocks,
                DetectParagraphAlignment = detectParagraphAlignment
            }.Run(quads, CancellationToken.None);
            var blockBoxes = result.FindBlockBoxes(quads.Select(quad => new LayoutBox(quad)).ToList());
            // Block boxes are appended as copies after the selection quads, so the annotation's
            // list holds the line quads first and the blocks after them.
            quads.AddRange(blockBoxes.Select(layoutBox => layoutBox.Quad.Copy(true)));
            annotation.Quads = quads;
            
            if (!quadsOnly)
            {
                // maxWordCount is passed on unchanged; its default is -1.
                var plainAndRtfText = result.GetDocumentText(maxWordCount);
                info.Text = plainAndRtfText.ContentAsPlainText;
                info.Rtf = plainAndRtfText.ContentAsRtf;
                info.PageRange = plainAndRtfText.PageRange;
            }

            return info;
        }

        public override ContentType GetSelectedContentType()
        {
            if (SelectedAdornmentContainers.Count > 0)
            {
                var type = base.GetSelectedContentType();
                if (type != ContentType.None) { return type; }
            }
            // A selection counts as Text only when the left button is up, so a selection still
            // being dragged reports None.
            if (Viewer.GetSelectionAsQuads().Any() && Mouse.LeftButton != MouseButtonState.Pressed) { return ContentType.Text; }
            return ContentType.None;
        }

        protected virtual void CreateKnowledgeItemWithEntityLink()
        {
            // Always builds full content with paragraph alignment detection and then clears the
            // selection, so the same text is not used twice.
            PdfViewControl.OnAnnotationCreating(GetSelectedContentFromType(GetSelectedContentType(), quadsOnly: false, detectParagraphAlignment: true), (short)ToolAction.CreateKnowledgeItemWithEntityLink, true);
            this.ClearSelection();
        }

        protected override void CreateVisualTempSelection(Point p1, Point p2)
        {
            base.CreateVisualTempSelection(p1, p2);
        }

        internal override void MouseLeftButtonDownHandler(object sender, MouseButtonEventArgs e)
        {
            base.MouseLeftButtonDownHandler(sender, e);
            if (this._isPanMode) { return; }
            var downPoint = e.GetPosition(this.Viewer);
            DownPage = ConvertScreenPointToPageNumber(downPoint);
            // A press outside every page leaves the earlier selection and the drag state
            // untouched.
            if (DownPage == -1) { return; }
            // Any earlier text selection is removed before a new drag begins.
            DeselectAll();
            HasPageDragPoint = true;
            // The press point is kept in page coordinates; MouseMovedHandler maps it back to
            // screen before drawing.
            PageDownPoint = ConvertScreenPointToPagePoint(downPoint, DownPage);
        }

        internal override void MouseLeftButtonUpHandler(object sender, MouseButtonEventArgs e)
        {
            base.MouseLeftButtonUpHandler(sender, e);

            // In pan mode, selected adornments are merged into the pan tool, the pan tool handles
            // the release, the result is copied back, and the pan tool's list is emptied before
            // pan mode ends.
            if (this._isPanMode)
            {
                if (this._panTool is not null)
                {
                    this._panTool.SelectedAdornmentContainers
                        .Where(co => !this.SelectedAdornmentContainers.Contains(co))
                        .ToList()
                        .ForEach(co => this.SelectedAdornmentContainers.Add(co));
                    this._panTool.SelectedAdornmentContainers.Clear();
                    this._panTool.SelectedAdornmentContainers.AddRange(this.SelectedAdornmentContainers.ToList());
                    this._panTool.MouseLeftButtonUpHandler(sender, e);
                    this.SelectedAdornmentContainers.Clear();
                    this.SelectedAdornmentContainers.AddRange(this._panTool.SelectedAdornmentContainers.ToList());
                    this._panTool.SelectedAdornmentContainers.Clear();
                }
                this._isPanMode = false;
            } 
            else 
            {
                var mousePosition = e.GetPosition(Viewer);
                if (this.IsRaised)
                {
                    // A finished drag creates an item only if the viewer actually selected text.
                    if (HasPageDragPoint)
                    {
                        ClearSelectedItems();
                        if (this.GetSelectedContentType() != ContentType.None)
                        {
                            CreateKnowledgeItemWithEntityLink();
                        }
                    }
                }

                else if (!ExecuteHyperlink(mousePosition))
                {
                    // A click toggles the adornment under the pointer, or clears selected items
                    // unless Ctrl is held; the text selection is cleared in either case.
                    if (this.PdfViewControl.AdornmentCanvases.Any(item => item.Contains(mousePosition)))
                    {
                        SelectOrUnselectByScreenPoint(mousePosition);
                    } 
                    else if(!Keyboard.IsKeyDown(Key.LeftCtrl) && !Keyboard.IsKeyDown(Key.RightCtrl))
                    {
                        this.ClearSelectedItems();
                    }
                    this.ClearSelection();
                }
            }
            HasPageDragPoint = false;
        }

        internal override void MouseMovedHandler(object sender, MouseEventArgs e)
        {
            if (this._isPanMode) { this._panTool.MouseMovedHandler(sender, e); return; }
            var mousePosition = e.GetPosition(Viewer);
            HostCursor = IsMouseOverHyperlink(mousePosition) ? HyperlinkCursor : ToolCursor;
            // Without a drag, moves only update the cursor.
            if (!IsDragging) { return; }
            if (HasPageDragPoint)
            {
                // The drag point is kept as a screen position here, while the press point is
                // converted back to screen so both ends of the temporary selection use screen
                // coordinates.
                PageDragPoint = mousePosition;
                if (!IsMouseAttached)
                {
                    CreateVisualTempSelection(ConvertPagePointToScreenPoint(PageDownPoint, DownPage), PageDragPoint);
                }
            }
        }

        internal override void MouseDoubleClickHandler(object sender, MouseButtonEventArgs e)
        {
            var mousePosition = e.GetPosition(this.Viewer);
            var selected = this.PdfViewControl.AdornmentCanvases.Where(item => item.Contains(mousePosition)).ToList();
            var lastCreated = this.FindLastCreated(selected);
            if (lastCreated is not null)
            {
                this.CheckAndNotifyDoubleClickedAnnotation(lastCreated.Annotation);
            }
            base.MouseDoubleClickHandler(sender, e);
        }

        internal override void PreviewMouseWheelHandler(object sender, MouseWheelEventArgs e)
        {
            // The wheel is swallowed during a drag, so the view does not scroll while text is
            // being selected.
            if (this.IsDragging)
            {
                e.Handled = true;
                return;
            }
            base.PreviewMouseWheelHandler(sender, e);
        }
        #endregion
    }
}
