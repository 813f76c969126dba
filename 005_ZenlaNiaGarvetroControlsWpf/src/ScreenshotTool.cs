/*
 * Turns a user's selection on a PDF page into image content, either from a dragged rectangle or
 * from a clicked embedded image. A left press stores the page point and page number, mouse moves
 * store the drag point, and Update maps both page points to canvas coordinates to place a
 * semi-transparent rectangle. On release, a click without a drag checks hyperlinks, then
 * annotation adornments, then images under the pointer. GetSelectedContentFromType then renders
 * either the rectangle area or the image bounds to a bitmap while the document lock is held, and
 * clears the selection. PageDownPoint, PageDragPoint, DownPage, the rectangle's visibility and the
 * image highlight are the state these steps share.
 */
using pdftron.Common;
using pdftron.PDF;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Pdf;
using ZenlaNia.Pdf.Analysis;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using Point = System.Windows.Point;
using Rect = pdftron.PDF.Rect;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
	public class ScreenshotTool : Tool
	{
		#region Fields
		/// <summary>
		/// The drag rectangle. Its Visibility also marks whether a rectangle selection exists:
		/// GetSelectedContentType reads it and Update skips layout while it is collapsed.
		/// </summary>
		private readonly Rectangle _visual;
		/// <summary>
		/// Highlight for a clicked embedded image. When it is non-null, content is built from the
		/// image's bounds instead of the drag rectangle.
		/// </summary>
		private AdornmentCanvas _selectetAdornmentContainer;
		#endregion

		#region Constructors
		public ScreenshotTool(PdfViewControl pdfViewControl, ToolSettings toolSettings, ToolType toolType, short relevance) : base(pdfViewControl, toolType, toolSettings, relevance)
		{
			this._visual = new Rectangle
			{
				Fill = this.ToolSettings.Color,
				Stroke = toolSettings.Color,
				StrokeThickness = 1,
				Opacity = 0.5,
				IsHitTestVisible = false
			};
			this.AddControlWithBinding(_visual);
			// The rectangle stays in the children for the tool's lifetime but hidden until a drag
			// or SelectAll shows it; Close removes it.
			this._visual.Visibility = Visibility.Collapsed;
		}
		#endregion

		#region Properties
		internal override Cursor ToolCursor
		{
			get
			{
				// The pan tool's cursor is used while panning, the pan cursor while Space is held,
				// and otherwise a crosshair.
				if (this._isPanMode && this._panTool is not null) { return this._panTool.ToolCursor; }
				if (Keyboard.IsKeyDown(Key.Space)) { return Binary.Pan; }
				return Cursors.Cross;
			}
		}
		#endregion

		#region Methods
		internal override void ClearSelection()
		{
			this._visual.Visibility = Visibility.Collapsed;
			// The cursor is recomputed for the current pointer position, since the pointer may be
			// over a hyperlink when the selection is dropped.
			this.HostCursor = this.IsMouseOverHyperlink(Mouse.GetPosition(this.Viewer)) ? this.HyperlinkCursor : this.ToolCursor;
			// Removing and nulling the image highlight makes later content requests fall back to
			// the drag rectangle or to no content at all.
			if (this.Children.Contains(_selectetAdornmentContainer))
			{
				this.Children.Remove(_selectetAdornmentContainer);
				this._selectetAdornmentContainer = null;
			}
		}

		internal override void Close()
		{
			base.Close();
			this.Children.Remove(this._visual);
		}

		/// <summary>
		/// Renders only the first quad's area of its page with PDFDraw's default settings; any
		/// further quads are not used.
		/// </summary>
		private System.Drawing.Bitmap CreateImageFromPageWithPosition(IEnumerable<Quad> quads)
		{
			this.Viewer.DocLock(true);
			try
			{
				var quad = quads.First();
				var page = this.Viewer.GetDoc().GetPage(quad.PageIndex);
				using var pdfDraw = new PDFDraw();
				var oldRect = page.GetCropBox();
				using var rect = quad.ToRect();
				// Same temporary crop-and-restore as for the screenshot, but without the
				// render settings, and any failure gives a null image.
				page.SetCropBox(rect);
				try
				{
					return pdfDraw.GetBitmap(page);
				}
				finally
				{
					page.SetCropBox(oldRect);
				}
			}
			catch (Exception)
			{
				return null;
			}
			finally
			{
				this.Viewer.DocUnlock();
			}
		}

		internal void DrawTempSelectionRect()
		{
			this._visual.Visibility = Visibility.Visible;
			this.Update();
		}

		internal void DrawTempSelectionRectFromWholePage()
		{
			// A page number of -1 means there is no current page, so nothing is selected.
			if (this.Viewer.CurrentPageNumber == -1) { return; }
			var cropBox = this.Viewer.GetDoc()
				.GetPage(Viewer.CurrentPageNumber)
				.GetCropBox();
			// The crop box corners become the down and drag points in page coordinates, so Update
			// draws the rectangle over the whole page and a screenshot covers it.
			this.PageDownPoint = new Point(cropBox.x1, cropBox.y1);
			this.PageDragPoint = new Point(cropBox.x2, cropBox.y2);
			this.DownPage = this.Viewer.CurrentPageNumber;
			this.DrawTempSelectionRect();
		}

		/// <summary>
		/// Walks every element on the page under the point and hit-tests a box built from the
		/// element's transformation matrix, with its translation as origin. Only image and inline
		/// image elements create a highlight, and a later match replaces an earlier one, so the
		/// last matching image wins. Returns null when the point is off every page or no image
		/// matches.
		/// </summary>
		private AdornmentCanvas FindImage(Point position)
		{
			var pageNumber = this.ConvertScreenPointToPageNumber(position);
			if (pageNumber == -1) { return null; }
			using var reader = new ElementReader();
			position = ConvertScreenPointToPagePoint(position, pageNumber);
			AdornmentCanvas container = null;
			var page = this.Viewer.GetDoc().GetPage(pageNumber);
			reader.Begin(page);
			for (var element = reader.Next(); element is not null; element = reader.Next())
			{
				var matrix = element.GetCTM();
				var width = 1d;
				var height = 1d;
				matrix.Mult(ref width, ref height);
				var x = matrix.m_h;
				var y = matrix.m_v;
				var rect = new Rect(matrix.m_h, matrix.m_v, width, height);
				if (rect.Contains(position.X, position.Y))
				{
					if (element.GetType() == Element.Type.e_image || element.GetType() == Element.Type.e_inline_image)
					{
						var layoutBox = new LayoutBox(pageNumber, new[] { x, y, width, y, x, height, width, height });
						container = new AdornmentCanvas(
							this.PdfViewControl,
							new Annotation(this.PdfViewControl.Location) { Quads = new List<Quad>() { layoutBox.Quad } },
							null,
							AdornmentCanvasStyleType.None,
							short.MaxValue,
							this.ToolSettings.Color);
					}
				}
			}
			// End closes the reader pass opened by Begin on this page.
			reader.End();
			return container;
		}

		/// <summary>
		/// Keeps the highlight only when no existing image adornment overlaps it, so an image that
		/// already has an annotation is not selected a second time. Otherwise the field is reset to
		/// null and false is returned, which lets the caller clear the selection.
		/// </summary>
		private bool FindInlineImage(Point mousePostion)
		{
			this._selectetAdornmentContainer = FindImage(mousePostion);
			if (this._selectetAdornmentContainer is not null && !this.PdfViewControl.AdornmentCanvases.Any(x => x.PdfElementType == AdornmentCanvasStyleType.Image && x.Overlap(_selectetAdornmentContainer)))
			{
				this.AddControlWithBinding(_selectetAdornmentContainer);
				this._selectetAdornmentContainer.Refresh();
				return true;
			}
			this._selectetAdornmentContainer = null;
			return false;
		}

		/// <summary>
		/// Content from selected adornments, returned by the base class, comes first. Otherwise an
		/// image is built from the clicked image or the drag rectangle, and the selection is
		/// cleared afterwards, so each selection yields content only once.
		/// </summary>
		public override Content GetSelectedContentFromType(ContentType type, int maxWordCount = -1, bool quadsOnly = false, bool moveToSeparateParagraphs = false)
		{
			if (this.GetSelectedContentType() != type) { return null; }
			// The base call always gets quadsOnly false; the caller's flag only affects the image
			// paths below.
			var content = base.GetSelectedContentFromType(type, maxWordCount, false, moveToSeparateParagraphs);
			if (content is not null) { return content; }
			content = this._selectetAdornmentContainer is null ? this.CreateContentInfoByScreenShot(quadsOnly) : CreateContentInfoByInlineImage(quadsOnly);
			this.ClearSelection();
			return content;
		}

		/// <summary>
		/// Builds an invisible annotation holding the rectangle quad and a copy, sets the logical
		/// page number as page range, and unless quadsOnly is set renders the area at 300 DPI in
		/// the viewer's rotation. Only PDFNetException is caught, tracked and turned into a null
		/// result; the document lock is always released.
		/// </summary>
		private Content CreateContentInfoByScreenShot(bool quadsOnly)
		{
			try
			{
				Viewer.DocLock(true);
				double x1 = PageDownPoint.X;
				double y1 = PageDownPoint.Y;
				double x2 = PageDragPoint.X;
				double y2 = PageDragPoint.Y;
				using var selectionRect = new Rect(x1, y1, x2, y2);
				// With the stroke thickness of 1 set in the constructor, the rectangle grows by
				// 0.5 on each side, so the drawn border is inside the image.
				selectionRect.Inflate(_visual.StrokeThickness / 2d);

				var page = Viewer.GetDoc().GetPage(DownPage);
				var layoutBox = new LayoutBox(DownPage, x1, y1, x2, y2);
				var annotation = new Annotation(this.PdfViewControl.Location)
				{
					Visible = false,
					Quads = new List<Quad>() { layoutBox.Quad, layoutBox.Quad.Copy(true) }
				};
				var logicalPageNumber = this.PdfViewControl.Document.GetLogicalPageNumber(DownPage);
				// A null or empty logical page number becomes an empty page range.
				var pageRange = !string.IsNullOrEmpty(logicalPageNumber) ? logicalPageNumber : string.Empty;
				var imageContent = new ImageContent(ContentType.Image, annotation) { PageRange = pageRange };
				if (!quadsOnly)
				{
					using var pdfDraw = new PDFDraw();
					using var oldRect = page.GetCropBox();
					// The crop box is changed temporarily so PDFDraw renders only the selected
					// area, and it is put back afterwards, also when rendering fails.
					page.SetCropBox(selectionRect);
					// Using the viewer's rotation makes the bitmap face the same way as the page
					// on screen.
					var rotate = Viewer.GetRotation();
					pdfDraw.SetRotate(rotate);
					pdfDraw.SetDPI(300);
					pdfDraw.SetAntiAliasing(true);
					pdfDraw.SetImageSmoothing(true, true);
					pdfDraw.SetRasterizerType(PDFRasterizer.Type.e_BuiltIn);
					try
					{
						imageContent.Image = pdfDraw.GetBitmap(page);
					}
					finally
					{
						page.SetCropBox(oldRect);
					}
				}
				return imageContent;
			}
			catch (PDFNetException ex)
			{
				Telemetry.TrackException(ex);
				return null;
			}
			finally
			{
				Viewer.DocUnlock();
			}
		}

		/// <summary>
		/// The bounds come from the min and max corners of the first adorner's quad, so the
		/// annotation is an axis-aligned box even if the quad is not. The bitmap comes from
		/// CreateImageFromPageWithPosition, which gives null on any failure.
		/// </summary>
		private Content CreateContentInfoByInlineImage(bool quadsOnly)
		{
			var adorner = _selectetAdornmentContainer.Items.First();
			var layoutBox = new LayoutBox(adorner.Quad.PageIndex, adorner.Quad.MinX, adorner.Quad.MinY, adorner.Quad.MaxX, adorner.Quad.MaxY);
			var annotation = new Annotation(this.PdfViewControl.Location)
			{
				Visible = false,
				Quads = new List<Quad>() { layoutBox.Quad, layoutBox.Quad.Copy(true) }
			};
			var logicalPageNumber = this.PdfViewControl.Document.GetLogicalPageNumber(adorner.Quad.PageIndex);
			var pageRange = !string.IsNullOrEmpty(logicalPageNumber) ? logicalPageNumber : string.Empty;
			var imageContent = new ImageContent(ContentType.Image, annotation) { PageRange = pageRange };
			if (!quadsOnly)
			{
				imageContent.Image = CreateImageFromPageWithPosition(_selectetAdornmentContainer.Annotation.Quads);
			}
			return imageContent;
		}

		public override ContentType GetSelectedContentType()
		{
			// A type from selected adornments wins; only when the base reports None is the
			// screenshot state checked.
			if (SelectedAdornmentContainers.Count > 0)
			{
				var type = base.GetSelectedContentType();
				if (type != ContentType.None) { return type; }
			}

			// A visible rectangle or an image highlight means Image content is available.
			if(this._visual.Visibility != Visibility.Visible && this._selectetAdornmentContainer is null) { return ContentType.None; }
			return ContentType.Image;
		}

		/// <summary>
		/// Does nothing without an open document or while the password prompt is shown; otherwise
		/// drops both selections and selects the current page.
		/// </summary>
		internal override void SelectAll()
		{
			if (!this.PdfViewControl.IsDocumentOpen || this.PdfViewControl.IsPasswordControlActive) { return; }
			this.ClearSelection();
			this.ClearSelectedItems();
			this.DrawTempSelectionRectFromWholePage();
		}

		/// <summary>
		/// Runs on every view change, so the rectangle follows scrolling and zooming: the stored
		/// page points are mapped back to screen and then to canvas coordinates each time.
		/// </summary>
		internal override void Update()
		{
 			base.Update();
			
			// Refreshing the inline image container.
			_selectetAdornmentContainer?.Refresh();

			if (_visual.Visibility == Visibility.Collapsed) { return; }
			var point1 = ConvertPagePointToScreenPoint(this.PageDownPoint, this.DownPage);
			var point2 = ConvertPagePointToScreenPoint(this.PageDragPoint, this.DownPage);
			OrderPoints(ref point1, ref point2);
            var wpfRect = new System.Windows.Rect(point1, point2);
            var screenBox = this.MoveScreenBoxToCanvasCoordinates(wpfRect);
			var topLeft = screenBox.TopLeft;
			var bottomLeft = screenBox.BottomLeft;
			var bottomRight = screenBox.BottomRight;
			// Width and height are taken as distances between corners of the canvas box, and the
			// rectangle is positioned at its top-left corner.
			var height = topLeft.GetDistanceTo(bottomLeft);
			var width = bottomLeft.GetDistanceTo(bottomRight);
			this._visual.SetValue(Canvas.LeftProperty, topLeft.X);
			this._visual.SetValue(Canvas.TopProperty, topLeft.Y);
			this._visual.SetValue(WidthProperty, width);
			this._visual.SetValue(HeightProperty, height);
		}

		internal override void KeyDownAction(object sender, KeyEventArgs e)
		{
			base.KeyDownAction(sender, e);
			// Delete or Escape drops the rectangle and any image highlight after the base class
			// has handled the key.
			if ((e.Key == Key.Delete || e.Key == Key.Escape))
			{
				this.ClearSelection();
			}
		}

		internal override void MouseLeaveHandler(object sender, MouseEventArgs e)
		{
			// When IsMouseAttached is set, leaving the view keeps the drag and the cursor as they
			// are; otherwise the drag ends and the application cursor is restored.
			if (this.IsMouseAttached) { return; }
			if (this.HasPageDragPoint)
			{
				this.HasPageDragPoint = false;
				this.HostCursor = this.IsMouseOverHyperlink(Mouse.GetPosition(this.Viewer)) ?
					this.HyperlinkCursor :
					this.ToolCursor;
			}
			this.HostCursor = this.AppCursor;
		}

		internal override void MouseLeftButtonDownHandler(object sender, MouseButtonEventArgs e)
		{
			// Any earlier rectangle or image highlight is dropped before a new press is handled.
			this.ClearSelection();
			base.MouseLeftButtonDownHandler(sender, e);
			if (this._isPanMode) { return; }
			this.PageDownPoint = e.GetPosition(Viewer);
			this.DownPage = this.ConvertScreenPointToPageNumber(PageDownPoint);
			// A press outside every page leaves HasPageDragPoint false, so following moves draw
			// nothing.
			if (this.DownPage == -1) { return; }
			// The press point is kept in page coordinates so the rectangle stays aligned after
			// scrolling or zooming.
			this.PageDownPoint = this.ConvertScreenPointToPagePoint(PageDownPoint, DownPage);
			this.HasPageDragPoint = true;
		}

		internal override void MouseLeftButtonUpHandler(object sender, MouseButtonEventArgs e)
		{
			base.MouseLeftButtonUpHandler(sender, e);
			// In pan mode, this tool's selected adornments are merged into the pan tool's list,
			// the pan tool handles the release, the result is copied back, and the pan tool's list
			// is emptied before pan mode ends.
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
				if (!this.IsRaised)
				{
					// Without IsRaised the release is a click: a hyperlink takes priority, then
					// toggling an adornment under the pointer, then looking for an image; holding
					// Ctrl keeps the selected items.
					if (!this.ExecuteHyperlink(mousePosition))
					{
						if (this.PdfViewControl.AdornmentCanvases.Any(item => item.Contains(mousePosition)))
						{
							SelectOrUnselectByScreenPoint(mousePosition);
							this.ClearSelection();
						}
						else
						{
							if (!FindInlineImage(mousePosition)) { this.ClearSelection(); }
							if (!Keyboard.IsKeyDown(Key.LeftCtrl) && !Keyboard.IsKeyDown(Key.RightCtrl)) { ClearSelectedItems(); }
						}
					}
				}
				else
				{
					// With IsRaised set, selected items and any image highlight are dropped while
					// the drag rectangle stays visible as the selection.
					this.ClearSelectedItems();
					if (this.Children.Contains(_selectetAdornmentContainer))
					{
						this.Children.Remove(_selectetAdornmentContainer);
						this._selectetAdornmentContainer = null;
					}
				}
			}
			// Every release ends the drag, so moves after it no longer change the rectangle.
			this.HasPageDragPoint = false;
		}

		internal override void MouseMovedHandler(object sender, MouseEventArgs e)
		{
			if (this._isPanMode) { this._panTool.MouseMovedHandler(sender, e); return; }
			var mousePosition = e.GetPosition(this.Viewer);
			this.HostCursor = this.IsMouseOverHyperlink(mousePosition) ? this.HyperlinkCursor : this.ToolCursor;
			base.MouseMovedHandler(sender, e);
			var pageNumber = this.ConvertScreenPointToPageNumber(mousePosition);
			// Moves off any page or onto another page are ignored, so the rectangle stays on the
			// page where the press happened.
			if (pageNumber == -1 || pageNumber != this.DownPage) { return; }
			if (this.HasPageDragPoint)
			{
				this.PageDragPoint = this.ConvertScreenPointToPagePoint(mousePosition, DownPage);
				this.HasPageDragPoint = true;
				if (!IsMouseAttached) { this.DrawTempSelectionRect(); }
			}
		}

		/// <summary>
		/// Among the adornments under the pointer, the one FindLastCreated returns is reported as
		/// double-clicked before the base class handles the event.
		/// </summary>
		internal override void MouseDoubleClickHandler(object sender, MouseButtonEventArgs e)
		{
			var mousePosition = e.GetPosition(this.Viewer);
			var selected = PdfViewControl.AdornmentCanvases.Where(item => item.Contains(mousePosition)).ToList();
			var lastCreated = FindLastCreated(selected);
			if (lastCreated is not null)
			{
				CheckAndNotifyDoubleClickedAnnotation(lastCreated.Annotation);
			}
			base.MouseDoubleClickHandler(sender, e);
		}
        #endregion
    }
}
