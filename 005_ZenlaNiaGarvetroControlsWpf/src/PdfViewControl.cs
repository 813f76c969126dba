using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using pdftron.PDF;
using ZenlaNia.Pdf;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
	/// <summary>
	/// The PDF viewer control: hosts the viewer with the document's marks and the tools layer on top of it, hands the
	/// viewer's input to the current tool, and tells the program through its events what the tools ask for.
	/// </summary>
	public class PdfViewControl : Grid
	{
		private Tool _tool;
		private bool _isBitmapScalingActive = true;

		/// <summary>Zoom limits in percent.</summary>
		public const int MAX_ZOOM = 800;
		public const int MIN_ZOOM = 10;

		public PdfViewControl()
		{
			Viewer = new PDFViewWPF { Focusable = true };
			AnnotationsLayer = new Canvas { IsHitTestVisible = false };
			ToolsLayer = new Canvas { IsHitTestVisible = false };
			Children.Add(Viewer);
			Children.Add(AnnotationsLayer);
			Children.Add(ToolsLayer);

			AdornmentCanvases = new ObservableCollection<AdornmentCanvas>();
			AdornmentCanvases.CollectionChanged += AdornmentCanvases_CollectionChanged;

			Viewer.PreviewKeyDown += Viewer_PreviewKeyDown;
			Viewer.PreviewKeyUp += (sender, e) => Tool?.KeyUpHandler(sender, e);
			Viewer.PreviewMouseLeftButtonDown += Viewer_PreviewMouseLeftButtonDown;
			Viewer.PreviewMouseLeftButtonUp += (sender, e) => Route(() => Tool?.MouseLeftButtonUpHandler(sender, e));
			Viewer.PreviewMouseRightButtonDown += (sender, e) => Tool?.MouseRightButtonDownHandler(sender, e);
			Viewer.PreviewMouseMove += (sender, e) => Route(() => Tool?.MouseMovedHandler(sender, e));
			Viewer.PreviewMouseWheel += (sender, e) => Route(() => Tool?.PreviewMouseWheelHandler(sender, e));
			Viewer.MouseEnter += (sender, e) => Tool?.MouseEnterHandler(sender, e);
			Viewer.MouseLeave += (sender, e) => Tool?.MouseLeaveHandler(sender, e);
			SizeChanged += (sender, e) => UpdateLayers();
		}

		#region Events

		public event AnnotationCreatingHandler AnnotationCreating;
		public event AnnotationDeletingHandler AnnotationDeleting;
		public event EventHandler<Annotation> AnnotationDisplaying;
		public event EventHandler<Annotation> AnnotationEdited;
		public event DocumentClosingHandler DocumentClosing;
		public event ExceptionThrowHandler ExceptionThrow;
		public event EventHandler SelectionChanged;

		#endregion Events

		#region Properties

		public PDFViewWPF Viewer { get; }

		/// <summary>The layer of the document's marks, under the tools layer.</summary>
		public Canvas AnnotationsLayer { get; }

		/// <summary>The layer the tools put themselves and their selections on.</summary>
		public Canvas ToolsLayer { get; }

		/// <summary>The document's marks; what is added here is drawn on the marks layer.</summary>
		public ObservableCollection<AdornmentCanvas> AdornmentCanvases { get; }

		/// <summary>
		/// The current tool; setting another closes the one before.
		/// </summary>
		public Tool Tool
		{
			get => _tool;
			set
			{
				if (_tool == value)
				{
					return;
				}
				_tool?.Close();
				_tool = value;
				_tool?.Update();
			}
		}

		public Document Document { get; private set; }

		public Location Location { get; private set; }

		public bool IsDocumentOpen { get; private set; }

		public bool IsPasswordControlActive { get; set; }

		public bool IsRightToLeft { get; set; }

		public bool IsReadOnlyMode { get; set; }

		public bool SupressContextMenu { get; set; }

		/// <summary>
		/// Smooth (high quality) scaling of the rendered pages; off, pages are scaled by nearest neighbour.
		/// </summary>
		public bool IsBitmapScalingActive
		{
			get => _isBitmapScalingActive;
			set
			{
				_isBitmapScalingActive = value;
				RenderOptions.SetBitmapScalingMode(Viewer, value ? BitmapScalingMode.HighQuality : BitmapScalingMode.NearestNeighbor);
			}
		}

		/// <summary>
		/// The annotation the program last went to; cleared when it is unselected.
		/// </summary>
		public Guid? LastGoToAnnotationId { get; set; }

		#endregion Properties

		#region Methods

		/// <summary>
		/// Shows the document; its links and markups are read first, so the tools find the links under the mouse.
		/// </summary>
		public void OpenDocument(Document document, Location location)
		{
			CloseDocument();
			document?.Analyze();
			Document = document;
			Location = location;
			Viewer.SetDoc(document);
			IsDocumentOpen = document != null;
			UpdateLayers();
		}

		public void CloseDocument()
		{
			if (!IsDocumentOpen)
			{
				return;
			}
			DocumentClosing?.Invoke(this, new DocumentClosingArgs(Document, Location));
			Tool?.Clear();
			AdornmentCanvases.Clear();
			Viewer.SetDoc(null);
			Document = null;
			Location = null;
			IsDocumentOpen = false;
		}

		/// <summary>
		/// Takes the marks of annotations that were deleted off the document and out of the selection.
		/// </summary>
		public void RemoveAnnotations(System.Collections.Generic.IEnumerable<Annotation> annotations)
		{
			var removed = annotations.ToList();
			foreach (var adornmentCanvas in AdornmentCanvases.Where(item => removed.Contains(item.Annotation)).ToList())
			{
				AdornmentCanvases.Remove(adornmentCanvas);
			}
			Tool?.ClearSelectedItemsAfterRemoving(removed);
		}

		public void SelectAll()
		{
			Tool?.SelectAll();
		}

		/// <summary>
		/// Puts the selected text (plain and RTF) or image on the clipboard, if the document allows extracting it.
		/// </summary>
		public void Copy()
		{
			if (Tool == null || Document == null || !Document.PermissionExtractContent)
			{
				return;
			}
			try
			{
				var content = Tool.GetSelectedContentFromType(Tool.GetSelectedContentType());
				var dataObject = new System.Windows.Forms.DataObject();
				switch (content)
				{
					case TextContent textContent when !string.IsNullOrEmpty(textContent.Text):
						dataObject.SetData(System.Windows.Forms.DataFormats.UnicodeText, textContent.Text);
						if (!string.IsNullOrEmpty(textContent.Rtf))
						{
							dataObject.SetData(System.Windows.Forms.DataFormats.Rtf, textContent.Rtf);
						}
						break;
					case ImageContent imageContent when imageContent.Image != null:
						dataObject.SetData(System.Windows.Forms.DataFormats.Bitmap, imageContent.Image);
						break;
					default:
						return;
				}
				System.Windows.Forms.Clipboard.SetDataObject(dataObject, true);
			}
			catch (Exception ex)
			{
				OnExceptionThrow(ex);
			}
		}

		/// <summary>
		/// The entity that a link marks with the annotation (the link's source), or null.
		/// </summary>
		public IGarvetroEntity SearchGarvetroEntity(Annotation annotation)
		{
			return annotation?.EntityLinks.FirstOrDefault(entityLink => entityLink.Target == annotation)?.Source;
		}

		internal void OnAnnotationCreating(AnnotationCreatingType annotationCreatingType, bool fromMarkerTool = false)
		{
			AnnotationCreating?.Invoke(this, new AnnotationCreatingArgs(annotationCreatingType, null, Tool?.Relevance ?? 0, fromMarkerTool));
		}

		/// <summary>
		/// A marker's content is created as a highlight.
		/// </summary>
		internal void OnAnnotationCreating(Content content, short relevance, bool fromMarkerTool = false)
		{
			AnnotationCreating?.Invoke(this, new AnnotationCreatingArgs(AnnotationCreatingType.Highlight, content, relevance, fromMarkerTool));
		}

		internal void OnAnnotationDisplaying(Annotation annotation)
		{
			AnnotationDisplaying?.Invoke(this, annotation);
		}

		internal void OnAnnotationEdited(Annotation annotation)
		{
			AnnotationEdited?.Invoke(this, annotation);
		}

		internal void OnAnnotationDeleting(AnnotationDeletingArgs args)
		{
			AnnotationDeleting?.Invoke(this, args);
		}

		internal void OnExceptionThrow(Exception exception)
		{
			ExceptionThrow?.Invoke(this, new ExceptionThrowArgs(exception));
		}

		internal void OnSelectionChanged()
		{
			SelectionChanged?.Invoke(this, EventArgs.Empty);
		}

		internal void ResetLastGoToAnnotationId(Guid? annotationId)
		{
			if (annotationId != null && LastGoToAnnotationId == annotationId)
			{
				LastGoToAnnotationId = null;
			}
		}

		/// <summary>
		/// Redraws the tool's layers and the marks after the view moved or changed size.
		/// </summary>
		private void UpdateLayers()
		{
			if (!IsDocumentOpen)
			{
				return;
			}
			Tool?.Update();
			foreach (var adornmentCanvas in AdornmentCanvases)
			{
				adornmentCanvas.Refresh();
			}
		}

		/// <summary>
		/// Runs a tool handler; the view may have moved, so the layers are redrawn after it. A failure is handed to
		/// the program instead of breaking the input.
		/// </summary>
		private void Route(System.Action handler)
		{
			try
			{
				handler();
				UpdateLayers();
			}
			catch (Exception ex)
			{
				OnExceptionThrow(ex);
			}
		}

		private void AdornmentCanvases_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.Action == NotifyCollectionChangedAction.Reset)
			{
				AnnotationsLayer.Children.Clear();
				return;
			}
			foreach (AdornmentCanvas adornmentCanvas in e.OldItems ?? new AdornmentCanvas[0])
			{
				AnnotationsLayer.Children.Remove(adornmentCanvas);
			}
			foreach (AdornmentCanvas adornmentCanvas in e.NewItems ?? new AdornmentCanvas[0])
			{
				AnnotationsLayer.AddControlWithBinding(adornmentCanvas);
				adornmentCanvas.Refresh();
			}
		}

		/// <summary>
		/// Ctrl+A selects all and Ctrl+C copies; every other key goes to the tool.
		/// </summary>
		private void Viewer_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (Tool == null)
			{
				return;
			}
			if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && (e.Key == Key.A || e.Key == Key.C))
			{
				if (e.Key == Key.A)
				{
					SelectAll();
				}
				else
				{
					Copy();
				}
				e.Handled = true;
				return;
			}
			Route(() => Tool.KeyDownHandler(sender, e));
		}

		/// <summary>
		/// The second press of a double click goes to the tool's double-click handler.
		/// </summary>
		private void Viewer_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			Viewer.Focus();
			if (e.ClickCount == 2)
			{
				Route(() => Tool?.MouseDoubleClickHandler(sender, e));
			}
			else
			{
				Route(() => Tool?.MouseLeftButtonDownHandler(sender, e));
			}
		}

		#endregion Methods
	}
}
