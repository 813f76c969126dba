/*
 * Implements the base for interactive tools that sit as a transparent canvas over a PDF viewer
 * control. Each tool handles mouse, keyboard and wheel input, selects adornment canvases, builds
 * context menus, follows hyperlinks and pulls text out of selected regions. Create picks the
 * subclass for a ToolType. The constructor adds the tool to the control's ToolsLayer and gives it
 * a permanent and a temporary adornment canvas. Every tool that is not itself a pan tool owns an
 * inner PanTool, which gets left-button presses made while Space is held and shares the IsRaised
 * state. SelectedAdornmentContainers holds the user's selection and is read by the menus, content
 * extraction and deletion; Close tears all of this down, and its guard makes any later call do
 * nothing.
 */
using ZenlaNia.Pdf;
using ZenlaNia.Pdf.Analysis;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
/// <summary>
/// Subclasses override the virtual handlers and ToolCursor. The base handlers keep the drag flag,
/// mouse capture, IsRaised and the cursor consistent, so an override should call the base handler
/// or do the same bookkeeping.
/// </summary>
public class Tool : System.Windows.Controls.Canvas
  {
    /// <summary>
    /// Guards Close so teardown runs only once; later calls do nothing.
    /// </summary>
    private bool _isClosed;
    /// <summary>
    /// Position at left-button down, relative to PdfViewControl; the up and double-click handlers
    /// measure against it to set IsRaised.
    /// </summary>
    private System.Windows.Point _screenDownPoint;

    /// <summary>
    /// The adornment canvases the user has selected, in the order they were added. The context
    /// menus, GetSelectedContentType, GetSelectedContentFromType and RunDeletingRequest all read
    /// this list. It is created near the end of the constructor, so nothing that runs earlier may
    /// touch it.
    /// </summary>
    internal System.Collections.Generic.List<AdornmentCanvas> SelectedAdornmentContainers;

    #region Properties

    /// <summary>
    /// Reads and writes the viewer's own cursor, so a set changes what the user sees over the
    /// document right away.
    /// </summary>
    public System.Windows.Input.Cursor HostCursor
    {
      get
      {
        return Viewer.Cursor;
      }
      internal set
      {
        Viewer.Cursor = value;
      }
    }

    /// <summary>
    /// Created only when this tool is not a pan tool and null otherwise, so every use checks for
    /// null first.
    /// </summary>
    protected PanTool _panTool;

    public ToolType ToolType { get; protected set; }

    public ToolMode ToolMode { get; set; }

    /// <summary>
    /// Set at each left-button press from whether Space is held; when true, that press was also
    /// passed on to _panTool.
    /// </summary>
    protected bool _isPanMode;

    /// <summary>
    /// Passed on to the inner pan tool and to OnAnnotationCreating when the yellow marker menu item
    /// creates content.
    /// </summary>
    public short Relevance { get; private set; }
    public ToolSettings ToolSettings { get; private set; }

    /// <summary>
    /// The cursor this tool shows. The constructor, DeselectAll and the key handlers put it back,
    /// so an override changes the cursor in all of those places.
    /// </summary>
    internal virtual System.Windows.Input.Cursor ToolCursor => System.Windows.Input.Cursors.Arrow;

    internal System.Windows.Input.Cursor HyperlinkCursor => System.Windows.Input.Cursors.Hand;

    protected bool IsCtrlDown => (System.Windows.Input.Keyboard.Modifiers & System.Windows.Input.ModifierKeys.Control) == System.Windows.Input.ModifierKeys.Control;

    protected bool IsShiftDown => (System.Windows.Input.Keyboard.Modifiers & System.Windows.Input.ModifierKeys.Shift) == System.Windows.Input.ModifierKeys.Shift;

    /// <summary>
    /// True for the three continuous presentation modes, where the viewer scrolls through all pages
    /// as one canvas; the key and wheel handlers then skip their explicit page-flip steps.
    /// </summary>
    protected bool IsContinuousMode
    {
      get
      {
        var mode = Viewer.GetPagePresentationMode();
        return mode == pdftron.PDF.PDFViewWPF.PagePresentationMode.e_single_continuous || mode == pdftron.PDF.PDFViewWPF.PagePresentationMode.e_facing_continuous || mode == pdftron.PDF.PDFViewWPF.PagePresentationMode.e_facing_continuous_cover;
      }
    }

    protected pdftron.PDF.PDFViewWPF Viewer => PdfViewControl.Viewer;

    protected PdfViewControl PdfViewControl;

    /// <summary>
    /// Pixels moved per arrow key, also kept as overlap on a page step. Example: viewport height
    /// 800 at scroll 1000, PageDown scrolls to 1000 + 800 - 30 = 1770.
    /// </summary>
    protected const int ArrowKeyScrollDistance = 30;
    protected const double ControlOpacity = 0.7;
    protected const int RaiseToClickDistance = 5;

    protected System.Windows.Point PageDownPoint;

    protected int DownPage;
    protected bool HasPageDragPoint;
    protected System.Windows.Point PageDragPoint;
    protected int DragPage;
    /// <summary>
    /// Cursor saved when the mouse enters and restored when it leaves.
    /// </summary>
    protected System.Windows.Input.Cursor AppCursor;
    protected bool IsDoubleClickDown;
    protected int DoubleClickUpCount;
    /// <summary>
    /// True from left-button down until button up or double click; while it is true the key
    /// handlers swallow every key.
    /// </summary>
    protected bool IsDragging;
    /// <summary>
    /// Set to true only around this class's own Mouse.Capture calls and reset to false right after
    /// them.
    /// </summary>
    public bool IsMouseAttached;
    /// <summary>
    /// True when the pointer moved more than 5 pixels between press and release, which lets
    /// subclasses tell a drag from a click.
    /// </summary>
    protected bool IsRaised;

    /// <summary>
    /// Shows the viewer's live text selection as temporary shapes, filled by
    /// InitilizeAndUpdateItemsFromBoxPanel and emptied by ClearSelection and Close.
    /// </summary>
    protected AdornmentCanvas TempAdornmentContainer;
    /// <summary>
    /// Both containers are built with IsTemp set and index 32767, the Int16 maximum, and are set to
    /// null by Close.
    /// </summary>
    protected AdornmentCanvas AdornmentContainer;
    #endregion Properties

    /// <summary>
    /// Steps run in a set order: PdfViewControl must be assigned before DeselectAll, because Viewer
    /// reads through it. The tool must join ToolsLayer before its two adornment canvases are added
    /// as its children.
    /// </summary>
    internal Tool(PdfViewControl pdfViewControl, ToolType toolType, ToolSettings toolSettings, Int16 relevance)
    {
      this.Relevance = relevance;
      this.PdfViewControl = pdfViewControl;
      this.ToolSettings = toolSettings;
      this.ToolType = toolType;
      this.ToolMode = ToolMode.None;
      DeselectAll();
      // Turning hit testing off means neither the canvas nor its adornments intercept mouse input
      // meant for the viewer underneath.
      this.IsHitTestVisible = false;

      AdornmentContainer = new AdornmentCanvas(pdfViewControl, null, null, AdornmentCanvasStyleType.None, 32767, toolSettings.Color) { IsTemp = true };
      TempAdornmentContainer = new AdornmentCanvas(pdfViewControl, null, null, AdornmentCanvasStyleType.Temporary, 32767, toolSettings.Color) { IsTemp = true };

      this.PdfViewControl.ToolsLayer.AddControlWithBinding(this);
      this.AddControlWithBinding(AdornmentContainer);
      this.AddControlWithBinding(TempAdornmentContainer);
      SelectedAdornmentContainers = new System.Collections.Generic.List<AdornmentCanvas>();
      HostCursor = ToolCursor;

      // The inner tool is given ToolType.Pan, the very value this check skips.
      if (this.ToolType != ToolType.Pan)
      {
        _panTool = new PanTool(pdfViewControl, toolSettings, ToolType.Pan, relevance);
      }
    }

    #region Protected / internal methods

    /// <summary>
    /// Raises OnAnnotationDisplaying only when at least one entity link has one of the four listed
    /// indications. A knowledge-item link counts only when its quotation is not an image. A link
    /// indicated as PdfKnowledgeItem must have a KnowledgeItem source, or the cast throws.
    /// </summary>
    protected void CheckAndNotifyDoubleClickedAnnotation(Annotation annotation)
    {
      if (annotation == null)
      {
        return;
      }

      if (annotation.EntityLinks.Where(entityLink =>
        (entityLink.Indication.Equals("PdfKnowledgeItem", System.StringComparison.Ordinal) &&
         ((KnowledgeItem)entityLink.Source).QuotationType != QuotationType.Image) ||
        entityLink.Indication.Equals("PdfAbstract", System.StringComparison.Ordinal) ||
        entityLink.Indication.Equals("PdfTableOfContents", System.StringComparison.Ordinal) ||
        entityLink.Indication.Equals("PdfTaskItem", System.StringComparison.Ordinal)).Any())
      {
        PdfViewControl.OnAnnotationDisplaying(annotation);
      }
    }

    /// <summary>
    /// Drops the adornment selection, including the inner pan tool's, and then clears the viewer's
    /// text selection.
    /// </summary>
    public void Clear()
    {
      ClearSelectedItems();
      ClearSelection();
    }

    /// <summary>
    /// The temporary shapes are emptied only while this tool is the control's current Tool;
    /// otherwise only the viewer selection is cleared.
    /// </summary>
    internal virtual void ClearSelection()
    {
      DeselectAll();

      if (PdfViewControl.Tool == this)
      {
        TempAdornmentContainer.Items.Clear();
      }
    }

    /// <summary>
    /// Each selected canvas is unselected before the list is cleared, so all of them lose their
    /// selected look. The containers are emptied and removed from the visual tree before their
    /// fields are set to null, and the inner pan tool is closed as well.
    /// </summary>
    internal virtual void Close()
    {
      if (_isClosed == false)
      {
        SelectedAdornmentContainers.ForEach(item =>
        {
          item.Unselect();
        });

        SelectedAdornmentContainers.Clear();

        DeselectAll();

        // Goes back to the plain arrow rather than ToolCursor, because the tool is being removed.
        HostCursor = Cursors.Arrow;

        AdornmentContainer.Items.Clear();
        TempAdornmentContainer.Items.Clear();

        PdfViewControl.ToolsLayer.Children.Remove(this);
        Children.Remove(AdornmentContainer);
        Children.Remove(TempAdornmentContainer);

        AdornmentContainer = null;
        TempAdornmentContainer = null;

        if (_panTool != null)
        {
          _panTool.Close();
        }
        this._isClosed = true;
      }
    }

    protected int ConvertScreenPointToPageNumber(System.Windows.Point point)
    {
      // Delegates to PdftronExtensions; GetHyperlinkByPoint and IsMouseOverHyperlink treat a
      // result of -1 as a point that lies on no page.
      return PdftronExtensions.ConvertScreenPointToPageNumber(Viewer, point);
    }

    protected System.Windows.Point ConvertScreenPointToPagePoint(System.Windows.Point point, int page)
    {
      return PdftronExtensions.ConvertScreenPointToPagePoint(this.Viewer, point, page);
    }

    public System.Windows.Point ConvertPagePointToScreenPoint(System.Windows.Point point, int page)
    {
      return PdftronExtensions.ConvertPagePointToScreenPoint(this.PdfViewControl, point, page);
    }

    /// <summary>
    /// Both text selection types share TextSelectorTool and differ only in selection mode,
    /// structural or rectangular. Any other type falls back to a PanTool that still carries the
    /// requested ToolType.
    /// </summary>
    public static Tool Create(PdfViewControl pdfViewControl, ToolType toolType, ToolSettings toolSettings, Int16 relevance)
    {
      switch (toolType)
      {
        case ToolType.Pan:
          return new PanTool(pdfViewControl, toolSettings, toolType, relevance);

        case ToolType.TextSelection:
          return new TextSelectorTool(pdfViewControl, toolSettings, toolType, pdftron.PDF.PDFViewWPF.TextSelectionMode.e_structural, relevance);

        case ToolType.TextSelectionRectangle:
          return new TextSelectorTool(pdfViewControl, toolSettings, toolType, pdftron.PDF.PDFViewWPF.TextSelectionMode.e_rectangular, relevance);

        case ToolType.TextMarkerYellow:
          return new TextMarkerYellowTool(pdfViewControl, toolSettings, toolType, relevance);

        case ToolType.TextMarkerRed:
          return new TextMarkerRedTool(pdfViewControl, toolSettings, toolType, relevance);

        case ToolType.Screenshot:
          return new ScreenshotTool(pdfViewControl, toolSettings, toolType, relevance);

        default:
          return new PanTool(pdfViewControl, toolSettings, toolType, relevance);
      }
    }

    /// <summary>
    /// Order matters: the old selection is cleared and the viewer selects between the two screen
    /// points before the selection's quads are read back into the temporary container.
    /// </summary>
    protected virtual void CreateVisualTempSelection(System.Windows.Point point1, System.Windows.Point point2)
    {
      DeselectAll();
      Select(point1, point2);
      InitilizeAndUpdateItemsFromBoxPanel(TempAdornmentContainer);
    }

    /// <summary>
    /// Does nothing when the control suppresses context menus. It reuses the viewer's own
    /// ContextMenu when one exists and appends items after its existing ones. Example: a viewer
    /// menu with 2 items plus the 11 standard entries has 13 items while open, and on closing
    /// RemoveAt(2) repeats until 2 remain.
    /// </summary>
    protected virtual void CreateAndShowContextMenu()
    {
      if (PdfViewControl.SupressContextMenu)
      {
        return;
      }
      var contextmenu = Viewer.ContextMenu ?? new System.Windows.Controls.ContextMenu();
      var baseItemCount = contextmenu.Items.Count;
      // The element menu is chosen when any selected container holds a non-image knowledge item or
      // a task item; && binds tighter than ||, so the image test applies only to knowledge items.
      if (SelectedAdornmentContainers.Where(item => item.GarvetroEntity is KnowledgeItem knowledgeItem && knowledgeItem.QuotationType != QuotationType.Image || item.GarvetroEntity is TaskItem).Any())
      {
        DefineGarvetroElementContextMenu(ref contextmenu);
      }
      else
      {
        DefineStandardContextMenu(ref contextmenu);
      }
      // The items added here are taken out again when the menu closes, leaving the viewer's own.
      System.Windows.RoutedEventHandler onClosed = null;
      // The handler removes itself first, so opening the menu again does not stack handlers that
      // would strip items twice.
      onClosed = (sender, args) =>
      {
        contextmenu.Closed -= onClosed;
        while (contextmenu.Items.Count > baseItemCount)
        {
          contextmenu.Items.RemoveAt(baseItemCount);
        }
      };
      contextmenu.Closed += onClosed;
      contextmenu.IsOpen = true;
    }

    /// <summary>
    /// Builds the menu for plain selections. The image-only flag is true only for a non-empty
    /// selection in which every container holds an image-quote knowledge item. InputGestureText
    /// only displays the letter; it binds no key.
    /// </summary>
    private void DefineStandardContextMenu(ref System.Windows.Controls.ContextMenu contextmenu)
    {
      var selectedContentType = GetSelectedContentType();
      var anyGarvetroEntitySelected = (SelectedAdornmentContainers.Any() && SelectedAdornmentContainers.All(items => items.GarvetroEntity is KnowledgeItem knowledgeItem && knowledgeItem.QuotationType == QuotationType.Image));
      var newQuoteMenuItem = new System.Windows.Controls.MenuItem()
      {
        Header = selectedContentType == ContentType.Image ? ZenlaNia.Garvetro.Controls.Wpf.Resources.Tools.PreviewControl_ContextMenu_NewPictureQuote : ZenlaNia.Garvetro.Controls.Wpf.Resources.Tools.PreviewControl_ContextMenu_NewQuote,
        IsEnabled = (selectedContentType != ContentType.Multiple && selectedContentType != ContentType.None) | anyGarvetroEntitySelected && PdfViewControl.Document.PermissionExtractContent && PdfViewControl.IsReadOnlyMode == false,
        InputGestureText = "D"
      };
      // The quote, keywords, task and red-marker items only raise OnAnnotationCreating with a
      // creation type; PdfViewControl does the actual work.
      newQuoteMenuItem.Click += (sender, args) =>
      {
        PdfViewControl.OnAnnotationCreating(AnnotationCreatingType.Quote);
      };
      contextmenu.Items.Add(newQuoteMenuItem);

      contextmenu.Items.Add(new System.Windows.Controls.Separator());

      newQuoteMenuItem = new System.Windows.Controls.MenuItem()
      {
        Header = ZenlaNia.Garvetro.Controls.Wpf.Resources.Tools.PreviewControl_ContextMenu_NewKeywords,
        IsEnabled = selectedContentType == ContentType.Text && !anyGarvetroEntitySelected && PdfViewControl.Document.PermissionExtractContent && PdfViewControl.IsReadOnlyMode == false,
        InputGestureText = "W"
      };
      newQuoteMenuItem.Click += (sender, args) =>
      {
        PdfViewControl.OnAnnotationCreating(AnnotationCreatingType.Keywords);
      };
      contextmenu.Items.Add(newQuoteMenuItem);

      contextmenu.Items.Add(new System.Windows.Controls.Separator());

      newQuoteMenuItem = new System.Windows.Controls.MenuItem()
      {
        Header = ZenlaNia.Garvetro.Controls.Wpf.Resources.Tools.PreviewControl_ContextMenu_NewTask,
        IsEnabled = ((selectedContentType != ContentType.Multiple && selectedContentType != ContentType.None && PdfViewControl.Document.PermissionExtractContent)) | anyGarvetroEntitySelected && PdfViewControl.Document.PermissionExtractContent && !PdfViewControl.IsReadOnlyMode,
        InputGestureText = "T"
      };
      newQuoteMenuItem.Click += (sender, args) =>
      {
        PdfViewControl.OnAnnotationCreating(AnnotationCreatingType.Task);
      };
      contextmenu.Items.Add(newQuoteMenuItem);

      contextmenu.Items.Add(new System.Windows.Controls.Separator());

      newQuoteMenuItem = new System.Windows.Controls.MenuItem()
      {
        Header = ZenlaNia.Garvetro.Controls.Wpf.Resources.Tools.PreviewControl_YellowMarkerTool,
        IsEnabled = selectedContentType != ContentType.Multiple && selectedContentType != ContentType.None && PdfViewControl.Document.PermissionExtractContent && PdfViewControl.IsReadOnlyMode == false,
        InputGestureText = "Y"
      };
      // selectedContentType is taken when the menu is built, not when the item is clicked.
      // GetSelectedContentFromType returns content only for Annot and Highlight, so for any other
      // type the click does nothing. Only quads are extracted here, and creation is raised only
      // when at least one quad results.
      newQuoteMenuItem.Click += (sender, args) =>
      {
        var content = GetSelectedContentFromType(selectedContentType, quadsOnly: true);
        if (content != null && content.Annotation.Quads.Any())
        {
          PdfViewControl.OnAnnotationCreating(content, Relevance);
        }
      };
      contextmenu.Items.Add(newQuoteMenuItem);

      newQuoteMenuItem = new System.Windows.Controls.MenuItem()
      {
        Header = ZenlaNia.Garvetro.Controls.Wpf.Resources.Tools.PreviewControl_RedMarkerTool,
        IsEnabled = (selectedContentType != ContentType.Multiple && selectedContentType != ContentType.None) | anyGarvetroEntitySelected && PdfViewControl.Document.PermissionExtractContent && PdfViewControl.IsReadOnlyMode == false,
        InputGestureText = "Q"
      };
      newQuoteMenuItem.Click += (sender, args) =>
      {
        PdfViewControl.OnAnnotationCreating(AnnotationCreatingType.QuickReference);
      };
      contextmenu.Items.Add(newQuoteMenuItem);

      contextmenu.Items.Add(new System.Windows.Controls.Separator());

      newQuoteMenuItem = new System.Windows.Controls.MenuItem()
      {
        Header = ZenlaNia.Garvetro.Controls.Wpf.Resources.Tools.PreviewControl_ContextMenu_Copy,
        IsEnabled = (selectedContentType == ContentType.Text || selectedContentType == ContentType.Image) && PdfViewControl.Document.PermissionExtractContent
      };
      newQuoteMenuItem.Click += (sender, args) =>
      {
        PdfViewControl.Copy();
      };
      contextmenu.Items.Add(newQuoteMenuItem);

      // Delete needs a non-empty selection, a Location, and a resolved project permission of
      // WriteAccess.
      newQuoteMenuItem = new System.Windows.Controls.MenuItem()
      {
        Header = ZenlaNia.Garvetro.Controls.Wpf.Resources.Tools.PreviewControl_ContextMenu_Delete,
        IsEnabled = SelectedAdornmentContainers != null && SelectedAdornmentContainers.Any() && PdfViewControl.Location != null && PdfViewControl.Location.Project.DesktopProjectConfiguration.Permissions.PermissionResolved == ProjectPermissionResolved.WriteAccess
      };
      newQuoteMenuItem.Click += (sender, args) =>
      {
        RunDeletingRequest();
      };
      contextmenu.Items.Add(newQuoteMenuItem);
    }

    /// <summary>
    /// Builds the menu for selected knowledge or task items. Show and Edit act on the first
    /// selected container, then unselect it and clear the whole list, so the selection is gone
    /// after either command.
    /// </summary>
    private void DefineGarvetroElementContextMenu(ref System.Windows.Controls.ContextMenu contextmenu)
    {
      var selectedContentType = GetSelectedContentType();
      var newQuoteMenuItem = new System.Windows.Controls.MenuItem()
      {
        Header = ZenlaNia.Garvetro.Controls.Wpf.Resources.Tools.PreviewControl_ContextMenu_Show,
        IsEnabled = IsGarvetroCmdEnabled()
      };
      newQuoteMenuItem.Click += (sender, args) =>
      {
        PdfViewControl.OnAnnotationDisplaying(SelectedAdornmentContainers?.FirstOrDefault()?.Annotation);
        SelectedAdornmentContainers?.FirstOrDefault()?.Unselect();
        SelectedAdornmentContainers?.Clear();
      };
      contextmenu.Items.Add(newQuoteMenuItem);

      newQuoteMenuItem = new System.Windows.Controls.MenuItem()
      {
        Header = ZenlaNia.Garvetro.Controls.Wpf.Resources.Tools.PreviewControl_ContextMenu_Edit,
        IsEnabled = IsGarvetroCmdEnabled()
      };
      newQuoteMenuItem.Click += (sender, args) =>
      {
        PdfViewControl.OnAnnotationEdited(SelectedAdornmentContainers?.FirstOrDefault()?.Annotation);
        SelectedAdornmentContainers?.FirstOrDefault()?.Unselect();
        SelectedAdornmentContainers?.Clear();
      };
      contextmenu.Items.Add(newQuoteMenuItem);

      // The null-conditional chain compared with true disables Copy when the control or its
      // document is missing, instead of throwing.
      newQuoteMenuItem = new System.Windows.Controls.MenuItem()
      {
        Header = ZenlaNia.Garvetro.Controls.Wpf.Resources.Tools.PreviewControl_ContextMenu_Copy,
        IsEnabled = (selectedContentType == ContentType.Text || selectedContentType == ContentType.Image) && PdfViewControl?.Document?.PermissionExtractContent == true
      };
      newQuoteMenuItem.Click += (sender, args) =>
      {
        PdfViewControl.Copy();
      };
      contextmenu.Items.Add(newQuoteMenuItem);

      newQuoteMenuItem = new System.Windows.Controls.MenuItem()
      {
        Header = ZenlaNia.Garvetro.Controls.Wpf.Resources.Tools.PreviewControl_ContextMenu_Delete,
        IsEnabled = SelectedAdornmentContainers != null && SelectedAdornmentContainers.Any() && PdfViewControl.Location?.Project.DesktopProjectConfiguration.Permissions.PermissionResolved == ProjectPermissionResolved.WriteAccess
      };
      newQuoteMenuItem.Click += (sender, args) =>
      {
        RunDeletingRequest();
      };
      contextmenu.Items.Add(newQuoteMenuItem);
    }

    /// <summary>
    /// Enabled only for exactly one selection. The entity is looked up from the annotation through
    /// SearchGarvetroEntity, not read from the container's GarvetroEntity, and it must be a
    /// non-image knowledge item or a task item.
    /// </summary>
    private bool IsGarvetroCmdEnabled()
    {
      if (SelectedAdornmentContainers.Count != 1)
      {
        return false;
      }

      var pdfElem = PdfViewControl.SearchGarvetroEntity(SelectedAdornmentContainers?.FirstOrDefault()?.Annotation);
      return pdfElem != null && ((pdfElem is KnowledgeItem knowledgeItem && knowledgeItem.QuotationType != QuotationType.Image) || pdfElem is TaskItem);
    }

    /// <summary>
    /// Clears the viewer's text selection and restores the tool cursor; does nothing while the
    /// control has no viewer.
    /// </summary>
    protected void DeselectAll()
    {
      if (Viewer != null)
      {
        Viewer.ClearSelection();
        Viewer.Cursor = this.ToolCursor;
      }
    }

    /// <summary>
    /// Returns the canvas with the highest Index, and the first one in sequence when several share
    /// that index. Example: indexes 3, 7, 7 give the first canvas with 7; an empty sequence gives
    /// null. The sequence is read twice, so callers pass a list.
    /// </summary>
    internal AdornmentCanvas FindLastCreated(IEnumerable<AdornmentCanvas> adornmentControls)
    {
      if (!adornmentControls.Any())
      {
        return null;
      }
      var maxIndex = adornmentControls.Max(ancor => ancor.Index);
      return adornmentControls.First(x => x.Index == maxIndex);
    }

    /// <summary>
    /// Converts the screen point to a page number and page coordinates, then returns the first
    /// document hyperlink on that page that contains them. Any exception is reported through
    /// OnExceptionThrow and yields null.
    /// </summary>
    internal ZenlaNia.Pdf.Analysis.Hyperlink GetHyperlinkByPoint(System.Windows.Point point)
    {
      try
      {
        if (!PdfViewControl.IsDocumentOpen)
        {
          return null;
        }

        var pageIndex = PdftronExtensions.ConvertScreenPointToPageNumber(Viewer, point);
        if (pageIndex == -1)
        {
          return null;
        }

        System.Windows.Point pagePoint = PdftronExtensions.ConvertScreenPointToPagePoint(Viewer, point, pageIndex);

        return PdfViewControl.Document.Hyperlinks.FirstOrDefault(h => h.PageNumber == pageIndex && h.Contains(pagePoint.X, pagePoint.Y));
      }
      catch (Exception ex)
      {
        PdfViewControl.OnExceptionThrow(ex);
      }
      return null;
    }

    /// <summary>
    /// Follows the link under the screen point: a web link opens in the browser, any other link is carried out
    /// by the viewer. False when no link lies under the point.
    /// </summary>
    internal bool ExecuteHyperlink(System.Windows.Point point)
    {
      var hyperlink = GetHyperlinkByPoint(point);
      if (hyperlink == null)
      {
        return false;
      }

      try
      {
        if (hyperlink is ZenlaNia.Pdf.Analysis.WebHyperlink webHyperlink)
        {
          // A web link's target is handed to Process.Start, which lets the shell open it.
          System.Diagnostics.Process.Start(webHyperlink.Target);
        }
        else
        {
          Viewer.ExecuteAction(hyperlink.Action);
        }
      }
      catch (Exception ex)
      {
        PdfViewControl.OnExceptionThrow(ex);
      }
      // Returns true even when following the link threw, because the result only says that a link
      // was under the point.
      return true;
    }

    /// <summary>
    /// Without Ctrl the selection is replaced, and with Ctrl the canvas under the point is toggled.
    /// Only the topmost canvas, the last created, counts. Example: A is selected and the user
    /// clicks A again without Ctrl; the list is cleared first, so A is selected anew and stays
    /// selected. With Ctrl held, the same click unselects A.
    /// </summary>
    internal void SelectOrUnselectByScreenPoint(System.Windows.Point point)
    {
      var adornmentContainers = PdfViewControl.AdornmentCanvases.Where<AdornmentCanvas>(adornmentContainer => adornmentContainer.Contains(point)).ToList<AdornmentCanvas>();
      var adornmentContainer2 = FindLastCreated(adornmentContainers);
      // The clearing runs before the null check, so a click on empty space without Ctrl deselects
      // everything.
      if (!Keyboard.IsKeyDown(Key.LeftCtrl) && !Keyboard.IsKeyDown(Key.RightCtrl))
      {
        SelectedAdornmentContainers.ForEach(item =>
        {
          item.Unselect();
        });

        SelectedAdornmentContainers.ForEach(item =>
        {
          PdfViewControl.ResetLastGoToAnnotationId(item.Annotation?.Id);
        });

        SelectedAdornmentContainers.Clear();
      }
      if (adornmentContainer2 == null)
      {
        return;
      }
      if (SelectedAdornmentContainers.Contains(adornmentContainer2))
      {
        adornmentContainer2.Unselect();
        PdfViewControl.ResetLastGoToAnnotationId(adornmentContainer2.Annotation?.Id);
        SelectedAdornmentContainers.Remove(adornmentContainer2);
      }
      else
      {
        adornmentContainer2.Select();
        SelectedAdornmentContainers.Add(adornmentContainer2);
        // Refresh after Select redraws the canvas in its selected state.
        adornmentContainer2.Refresh();
      }
    }
    #endregion Protected / internal methods

    #region Public methods

    /// <summary>
    /// Checks run in a fixed order and the first match wins. More than one distinct non-None style
    /// gives Multiple; exactly one Image container that is not in the control's AdornmentCanvases
    /// gives Image. Then any Annotation gives Annot, and any Text container holding an image-quote
    /// knowledge item gives Highlight. Example: one Annotation and one Text container give
    /// Multiple, while two such Image containers give a count of 2 and fall through.
    /// </summary>
    public virtual ContentType GetSelectedContentType()
    {
      if (SelectedAdornmentContainers.Where(item => item.PdfElementType != AdornmentCanvasStyleType.None).Select(item => item.PdfElementType).Distinct().Count() > 1)
      {
        return ContentType.Multiple;
      }
      if (SelectedAdornmentContainers.Count(control => control.PdfElementType == AdornmentCanvasStyleType.Image && PdfViewControl.AdornmentCanvases.Contains(control) == false) == 1)
      {
        return ContentType.Image;
      }
      if (SelectedAdornmentContainers.Any(link => link.PdfElementType == AdornmentCanvasStyleType.Annotation))
      {
        return ContentType.Annot;
      }
      if (SelectedAdornmentContainers.Any(link => link.PdfElementType == AdornmentCanvasStyleType.Text && (link.GarvetroEntity as KnowledgeItem)?.QuotationType == QuotationType.Image))
      {
        return ContentType.Highlight;
      }
      return ContentType.None;
    }

    /// <summary>
    /// The Annot and Highlight branches differ only in which containers they filter, and both
    /// return TextContent typed Text. Sources lists the original annotations in selection order.
    /// Any other type, or no matching container, returns null.
    /// </summary>
    public virtual Content GetSelectedContentFromType(ContentType type, int maxWordCount = -1, bool quadsOnly = false, bool detectParagraphAlignment = true)
    {
      switch (type)
      {
        case ContentType.Annot:
          {
            var selectedContainers = SelectedAdornmentContainers.Where(linkView => linkView.PdfElementType == AdornmentCanvasStyleType.Annotation).ToList();
            if (selectedContainers.Count > 0)
            {

              var annotations = new System.Collections.Generic.List<Annotation>
              {
                selectedContainers[0].Annotation
              };
              // The first container's non-container quads seed a throwaway AdornmentCanvas; every
              // later container's quads are unioned into it.
              var containerView = new AdornmentCanvas(PdfViewControl, new Annotation(PdfViewControl.Location)
              {
                Quads = selectedContainers[0].Annotation.Quads.Where(quad => !quad.IsContainer).ToList<ZenlaNia.Pdf.Analysis.Quad>()
              },
              null, AdornmentCanvasStyleType.Annotation, 32767, null);
              for (var i = 1; i < selectedContainers.Count; i++)
              {
                // Each quad is rebuilt from its page and bounds only, so the union works on new
                // Quad objects rather than the selected annotations' own quads.
                IEnumerable<AdornmentShape> shapesToUnion = selectedContainers[i].Annotation.Quads.Where(quad => !quad.IsContainer).Select(q => new ZenlaNia.Pdf.Analysis.Quad(q.PageIndex, q.MinX, q.MinY, q.MaxX, q.MaxY)).ToList().Select(ss => new AdornmentShape(PdfViewControl, ss));
                containerView.UnionAdornments(shapesToUnion);
                annotations.Add(selectedContainers[i].Annotation);
              }
              var quads = containerView.Annotation.Quads.ToList();
              var annotation = new Annotation(PdfViewControl.Location)
              {
                Visible = false
              };
              var content = new TextContent(ContentType.Text, annotation)
              {
                Sources = annotations
              };
              // Parses the viewer's current document over the union quads; quadsOnly switches the
              // parser to Analysis mode.
              var result = new DocumentParser(Viewer.GetDocument())
              {
                IsRightToLeft = PdfViewControl.IsRightToLeft,
                ParseType = quadsOnly ? ParseType.Analysis : ParseType.Normal,
                DetectParagraphAlignment = detectParagraphAlignment
              }.Run(quads);

              var blockBoxes = result.FindBlockBoxes(quads.Select(quad => new LayoutBox(quad)).ToList());
              // Block boxes found by the parser are appended as copies after the union quads, and
              // the combined list becomes the hidden annotation's quads.
              quads.AddRange(blockBoxes.Select(layoutBox => layoutBox.Quad.Copy(true)));


              annotation.Quads = quads;
              // With quadsOnly set, Text, Rtf and PageRange stay unset; otherwise maxWordCount is
              // passed on to GetDocumentText, with -1 as the default.
              if (!quadsOnly)
              {
                var dcoText = result.GetDocumentText(maxWordCount);
                content.Text = dcoText.ContentAsPlainText;
                content.Rtf = dcoText.ContentAsRtf;
                content.PageRange = dcoText.PageRange;
              }
              return content;

            }

            break;
          }

        case ContentType.Highlight:
          {

            var selectedContainers = SelectedAdornmentContainers.Where(linkView => linkView.PdfElementType == AdornmentCanvasStyleType.Text && (linkView.GarvetroEntity as KnowledgeItem)?.QuotationType == QuotationType.Image).ToList();
            if (selectedContainers.Count > 0)
            {

              var annotations = new System.Collections.Generic.List<Annotation>
              {
                selectedContainers[0].Annotation
              };
              var containerView = new AdornmentCanvas(PdfViewControl, new Annotation(PdfViewControl.Location)
              {
                Quads = selectedContainers[0].Annotation.Quads.Where(quad => !quad.IsContainer).ToList<ZenlaNia.Pdf.Analysis.Quad>()
              },
              null, AdornmentCanvasStyleType.Annotation, 32767, null);
              for (var i = 1; i < selectedContainers.Count; i++)
              {
                IEnumerable<AdornmentShape> shapesToUnion = selectedContainers[i].Annotation.Quads.Where(quad => !quad.IsContainer).Select(q => new ZenlaNia.Pdf.Analysis.Quad(q.PageIndex, q.MinX, q.MinY, q.MaxX, q.MaxY)).ToList().Select(ss => new AdornmentShape(PdfViewControl, ss));
                containerView.UnionAdornments(shapesToUnion);
                annotations.Add(selectedContainers[i].Annotation);
              }
              var quads = containerView.Annotation.Quads.ToList();
              var annotation = new Annotation(PdfViewControl.Location)
              {
                Visible = false
              };
              var content = new TextContent(ContentType.Text, annotation)
              {
                Sources = annotations
              };
              var result = new DocumentParser(Viewer.GetDocument())
              {
                IsRightToLeft = PdfViewControl.IsRightToLeft,
                ParseType = quadsOnly ? ParseType.Analysis : ParseType.Normal,
                DetectParagraphAlignment = detectParagraphAlignment
              }.Run(quads);

              var blockBoxes = result.FindBlockBoxes(quads.Select(quad => new LayoutBox(quad)).ToList());
              quads.AddRange(blockBoxes.Select(layoutBox => layoutBox.Quad.Copy(true)));

              annotation.Quads = quads;
              if (!quadsOnly)
              {
                var dcoText = result.GetDocumentText(maxWordCount);
                content.Text = dcoText.ContentAsPlainText;
                content.Rtf = dcoText.ContentAsRtf;
                content.PageRange = dcoText.PageRange;
              }
              return content;
            }


            break;
          }
      }
      return null;
    }

    /// <summary>
    /// Replaces the container's items with temporary shapes built from the viewer's current
    /// selection quads, then redraws it.
    /// </summary>
    protected void InitilizeAndUpdateItemsFromBoxPanel(AdornmentCanvas adornmentContainer)
    {
      var tempQuad = PdftronExtensions.GetSelectionAsQuads(Viewer);
      adornmentContainer.Items.Clear();
      adornmentContainer.Items.AddRange(tempQuad.Select(box => new TemporaryAdornmentShape(PdfViewControl, box)).ToList());
      adornmentContainer.Refresh();
    }

    /// <summary>
    /// Performs the same page and hyperlink lookup as GetHyperlinkByPoint, but without exception
    /// handling, and it returns early when the document has no hyperlinks.
    /// </summary>
    internal bool IsMouseOverHyperlink(System.Windows.Point point)
    {
      if (!PdfViewControl.IsDocumentOpen)
      {
        return false;
      }

      if (!PdfViewControl.Document.Hyperlinks.Any())
      {
        return false;
      }

      var pageIndex = PdftronExtensions.ConvertScreenPointToPageNumber(PdfViewControl.Viewer, point);
      if (pageIndex == -1)
      {
        return false;
      }

      System.Windows.Point pagePoint = PdftronExtensions.ConvertScreenPointToPagePoint(PdfViewControl.Viewer, point, pageIndex);

      return PdfViewControl.Document.Hyperlinks.FirstOrDefault(hyperlink => hyperlink.PageNumber == pageIndex && hyperlink.Contains(pagePoint.X, pagePoint.Y)) != null;
    }

    /// <summary>
    /// Normalises two corners into top-left and bottom-right. Example: (50,10) and (20,40) become
    /// (20,10) and (50,40).
    /// </summary>
    protected void OrderPoints(ref System.Windows.Point point1, ref System.Windows.Point point2)
    {
      double left;
      double top;
      double right;
      double bottom;

      if (point1.X < point2.X)
      {
        left = point1.X;
        right = point2.X;
      }
      else
      {
        left = point2.X;
        right = point1.X;
      }

      if (point1.Y < point2.Y)
      {
        top = point1.Y;
        bottom = point2.Y;
      }
      else
      {
        top = point2.Y;
        bottom = point1.Y;
      }
      point1 = new System.Windows.Point(left, top);
      point2 = new System.Windows.Point(right, bottom);
    }

    /// <summary>
    /// Drops selected entries whose annotation is in the given set without calling Unselect on
    /// them.
    /// </summary>
    internal void ClearSelectedItemsAfterRemoving(IEnumerable<Annotation> annotations)
    {
      SelectedAdornmentContainers.RemoveAll(item => annotations.Contains(item.Annotation));
    }

    /// <summary>
    /// Clears the inner pan tool's selection as well, since it keeps its own list. Each canvas is
    /// unselected and has its last go-to id reset before the list is cleared.
    /// </summary>
    internal void ClearSelectedItems()
    {
      if (_panTool != null)
      {
        _panTool.SelectedAdornmentContainers.ForEach(item =>
        {
          item.Unselect();
        });

        _panTool.SelectedAdornmentContainers.ForEach(item =>
        {
          PdfViewControl.ResetLastGoToAnnotationId(item.Annotation?.Id);
        });

        _panTool.SelectedAdornmentContainers.Clear();
      }

      SelectedAdornmentContainers.ForEach(item =>
      {
        item.Unselect();
      });

      SelectedAdornmentContainers.ForEach(item =>
      {
        PdfViewControl.ResetLastGoToAnnotationId(item.Annotation?.Id);
      });

      SelectedAdornmentContainers.Clear();
    }

    /// <summary>
    /// Does nothing here; subclasses that support select-all override it.
    /// </summary>
    internal virtual void SelectAll()
    {
    }

    /// <summary>
    /// Splits the selection. Annotations of non-Annotation containers are marked for removal, and
    /// project entity links whose target is one of them are gathered; Annotation-style containers
    /// are scheduled for unwrapping. Example: one Text-style quote with two links raises the event
    /// with 2 links and nothing to unwrap.
    /// </summary>
    private void RunDeletingRequest()
    {
      var removeItems = new System.Collections.Generic.List<Annotation>();
      var annotationsToUnwrap = new System.Collections.Generic.List<Annotation>();
      foreach (var container in SelectedAdornmentContainers)
      {
        if (container.PdfElementType != AdornmentCanvasStyleType.Annotation)
        {
          removeItems.Add(container.Annotation);
          continue;
        }

        //schedule for unwrap
        annotationsToUnwrap.Add(container.Annotation);
      }

      //gather all entitylinks whose target is to be deleted
      var entityLinks = PdfViewControl.Location.Project.EntityLinks
        .Where(entityLink => removeItems.Contains<IGarvetroEntity>(entityLink.Target)).ToList();
      // When there are no links and nothing to unwrap, no event is raised at all.
      if (entityLinks.Any() || annotationsToUnwrap.Any())
      {
        PdfViewControl.OnAnnotationDeleting(new AnnotationDeletingArgs(entityLinks, annotationsToUnwrap));
      }
    }

    /// <summary>
    /// Passes the screen coordinates straight to the viewer's selection.
    /// </summary>
    protected void Select(System.Windows.Point point1, System.Windows.Point point2)
    {
      Viewer.Select(point1.X, point1.Y, point2.X, point2.Y);
    }

    internal virtual void Update()
    {
      TempAdornmentContainer.Refresh();
      AdornmentContainer.Refresh();
    }
    #endregion Public methods

    #region Public events

    /// <summary>
    /// While dragging, while the password control is active, or with no document open, every key is
    /// marked handled and ignored. With Ctrl held, keys navigate by page, and Ctrl+7 toggles bitmap
    /// scaling and redraws the viewer.
    /// </summary>
    internal virtual void KeyDownAction(object sender, System.Windows.Input.KeyEventArgs e)
    {
      if (IsDragging || PdfViewControl.IsPasswordControlActive || !PdfViewControl.IsDocumentOpen)
      {
        e.Handled = true;
        return;
      }

      if (IsCtrlDown)
      {
        switch (e.Key)
        {
          case Key.PageUp:
          case Key.Left:
          case Key.Up:
            PdfViewControl.Viewer.GotoPreviousPage();
            e.Handled = true;
            break;

          case Key.PageDown:
          case Key.Right:
          case Key.Down:
            PdfViewControl.Viewer.GotoNextPage();
            e.Handled = true;
            break;

          case Key.Home:
            PdfViewControl.Viewer.GotoFirstPage();
            e.Handled = true;
            break;

          case Key.End:
            PdfViewControl.Viewer.GotoLastPage();
            e.Handled = true;
            break;

          case Key.D7:
            PdfViewControl.IsBitmapScalingActive = !PdfViewControl.IsBitmapScalingActive;
            PdfViewControl.Viewer.Update();
            e.Handled = true;
            break;

          default:
            break;
        }
      }
      else
      {
        switch (e.Key)
        {
          case Key.PageUp:
            // At the top of a page in a non-continuous mode, PageUp goes to the previous page and
            // scrolls to its bottom (the canvas height). Otherwise it scrolls up one viewport less
            // the overlap.
            if (!PdfViewControl.Viewer.CanViewerScrollUp() && IsContinuousMode == false)
            {
              PdfViewControl.Viewer.GotoPreviousPage();
              PdfViewControl.Viewer.SetVScrollPos(PdfViewControl.Viewer.GetCanvasHeight());
              e.Handled = true;
            }
            else
            {
              PdfViewControl.Viewer.SetVScrollPos(PdfViewControl.Viewer.GetVScrollPos() - PdfViewControl.Viewer.ActualHeight + ArrowKeyScrollDistance);
              e.Handled = true;
            }
            break;

          case Key.PageDown:
            // When the viewer cannot scroll further down, PageDown moves to the next page in every
            // mode.
            if (!PdfViewControl.Viewer.CanViewerScrollDown())
            {
              PdfViewControl.Viewer.GotoNextPage();
              e.Handled = true;
            }
            else
            {
              PdfViewControl.Viewer.SetVScrollPos(PdfViewControl.Viewer.GetVScrollPos() + PdfViewControl.Viewer.ActualHeight - ArrowKeyScrollDistance);
              e.Handled = true;
            }
            break;

          case Key.Left:
            // Left and Right turn pages when the page fits the viewer's width and there is nothing
            // to scroll sideways; otherwise they scroll 30 pixels horizontally.
            if (PdfViewControl.Viewer.ActualWidth >= PdfViewControl.Viewer.GetExtendedCanvasWidth())
            {
              PdfViewControl.Viewer.GotoPreviousPage();
              e.Handled = true;
            }
            else
            {
              PdfViewControl.Viewer.SetHScrollPos(PdfViewControl.Viewer.GetHScrollPos() - ArrowKeyScrollDistance);
              e.Handled = true;
            }
            break;

          case Key.Right:
            if (PdfViewControl.Viewer.ActualWidth >= PdfViewControl.Viewer.GetExtendedCanvasWidth())
            {
              PdfViewControl.Viewer.GotoNextPage();
              e.Handled = true;
            }
            else
            {
              PdfViewControl.Viewer.SetHScrollPos(PdfViewControl.Viewer.GetHScrollPos() + ArrowKeyScrollDistance);
              e.Handled = true;
            }
            break;

          case Key.Up:
            PdfViewControl.Viewer.SetVScrollPos(PdfViewControl.Viewer.GetVScrollPos() - ArrowKeyScrollDistance);
            e.Handled = true;
            break;

          case Key.Down:
            PdfViewControl.Viewer.SetVScrollPos(PdfViewControl.Viewer.GetVScrollPos() + ArrowKeyScrollDistance);
            e.Handled = true;
            break;

          case Key.Home:
            PdfViewControl.Viewer.GotoFirstPage();
            e.Handled = true;
            break;

          // In continuous mode End scrolls to the bottom of the whole canvas; otherwise it goes to
          // the last page and then to its bottom.
          case Key.End:
            if (IsContinuousMode)
            {
              PdfViewControl.Viewer.SetVScrollPos(PdfViewControl.Viewer.GetCanvasHeight());
              e.Handled = true;
            }
            else
            {
              PdfViewControl.Viewer.GotoLastPage();
              PdfViewControl.Viewer.SetVScrollPos(PdfViewControl.Viewer.GetCanvasHeight());
              e.Handled = true;
            }
            break;

          // Delete runs the deleting request but leaves the event unhandled.
          case Key.Delete:
            {
              RunDeletingRequest();

              break;
            }
          // Escape drops the adornment selection and then the viewer's text selection.
          case Key.Escape:
            ClearSelectedItems();
            ClearSelection();
            e.Handled = true;
            break;

          default:
            break;
        }
      }
      // Every key that gets past the early return puts the tool cursor back.
      HostCursor = ToolCursor;
    }

    /// <summary>
    /// Calls the virtual action, so a subclass's override takes effect through this handler.
    /// </summary>
    internal void KeyDownHandler(object sender, System.Windows.Input.KeyEventArgs e)
    {
      KeyDownAction(sender, e);
    }

    internal virtual void KeyUpAction(object sender, System.Windows.Input.KeyEventArgs e)
    {
      if (IsDragging)
      {
        e.Handled = true;
        return;
      }
      HostCursor = ToolCursor;
    }

    internal void KeyUpHandler(object sender, System.Windows.Input.KeyEventArgs e)
    {
      KeyUpAction(sender, e);
    }

    /// <summary>
    /// Ends the drag, sets IsRaised on this tool and the inner pan tool, and releases mouse
    /// capture.
    /// </summary>
    internal virtual void MouseDoubleClickHandler(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
      IsDragging = false;
      // Distance is measured in PdfViewControl coordinates against a threshold of 5.0. Example:
      // down at (100,100) and up at (103,104) is exactly 5, which is not greater, so it counts as
      // a click.
      IsRaised = UIExtensions.GetDistanceTo(_screenDownPoint, e.GetPosition(PdfViewControl)) > 5.0;

      if (_panTool != null)
      {
        _panTool.IsRaised = IsRaised;
      }

      IsMouseAttached = true;

      IsMouseAttached = true;
      Mouse.Capture(null);
      IsMouseAttached = false;
    }

    /// <summary>
    /// Restores the cursor saved by MouseEnterHandler.
    /// </summary>
    internal virtual void MouseLeaveHandler(object sender, System.Windows.Input.MouseEventArgs e)
    {
      HostCursor = AppCursor;
    }

    /// <summary>
    /// Starts a drag and captures the mouse to the viewer, so moves and the release still arrive
    /// when the pointer leaves it. If Space is held, the press is also forwarded to the inner pan
    /// tool.
    /// </summary>
    internal virtual void MouseLeftButtonDownHandler(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
      IsDragging = true;
      _screenDownPoint = e.GetPosition(PdfViewControl);
      IsRaised = false;

      if (_panTool != null)
      {
        _panTool.IsRaised = false;
      }

      IsMouseAttached = true;
      Mouse.Capture(Viewer);
      IsMouseAttached = false;

      _isPanMode = Keyboard.IsKeyDown(Key.Space);
      if (_isPanMode && _panTool != null)
      {
        _panTool.MouseLeftButtonDownHandler(sender, e);
      }

    }

    /// <summary>
    /// Ends the drag, decides IsRaised the same way as the double-click handler, and releases
    /// capture.
    /// </summary>
    internal virtual void MouseLeftButtonUpHandler(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
      IsDragging = false;
      IsRaised = UIExtensions.GetDistanceTo(_screenDownPoint, e.GetPosition(PdfViewControl)) > 5.0;

      if (_panTool != null)
      {
        _panTool.IsRaised = IsRaised;
      }

      IsMouseAttached = true;
      Mouse.Capture(null);
      IsMouseAttached = false;
    }

    /// <summary>
    /// Does nothing here; subclasses override it to track movement.
    /// </summary>
    internal virtual void MouseMovedHandler(object sender, System.Windows.Input.MouseEventArgs e)
    {
    }

    internal virtual void MouseEnterHandler(object sender, System.Windows.Input.MouseEventArgs e)
    {
      AppCursor = HostCursor;
    }

    /// <summary>
    /// If the topmost canvas under the pointer holds a KnowledgeItem, the click selection logic
    /// runs first, so the menu reflects that item. The point is relative to Viewer.
    /// </summary>
    internal virtual void MouseRightButtonDownHandler(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
      var point = e.GetPosition(Viewer);
      var adornmentContainers = PdfViewControl.AdornmentCanvases.Where(adornmentContainer => adornmentContainer.Contains(point)).ToList();
      if (FindLastCreated(adornmentContainers)?.GarvetroEntity is KnowledgeItem) SelectOrUnselectByScreenPoint(point);
      CreateAndShowContextMenu();
    }

    /// <summary>
    /// With Ctrl held, the wheel changes zoom in steps of 0.2, clamped to MIN_ZOOM and MAX_ZOOM,
    /// which are in percent. Example: with MAX_ZOOM at 400, a zoom of 3.9 steps to 4.1, which gives
    /// 410 &gt; 400, so it is set to 4.0. Zooming in anchors 5 pixels up and left of the pointer;
    /// zooming out anchors at the pointer.
    /// </summary>
    internal virtual void PreviewMouseWheelHandler(object sender, System.Windows.Input.MouseWheelEventArgs e)
    {
      if (IsCtrlDown)
      {
        var point = e.GetPosition(PdfViewControl.Viewer);
        double zoom = PdfViewControl.Viewer.GetZoom();
        if (e.Delta > 0)
        {
          zoom += 0.2;
          if (zoom * 100 > PdfViewControl.MAX_ZOOM)
          {
            zoom = PdfViewControl.MAX_ZOOM / 100.0;
          }
          PdfViewControl.Viewer.SetZoom((int)point.X - 5, (int)point.Y - 5, zoom, true);
          e.Handled = true;
        }
        else if (e.Delta < 0)
        {
          zoom -= 0.2;
          if (zoom * 100 < PdfViewControl.MIN_ZOOM)
          {
            zoom = PdfViewControl.MIN_ZOOM / 100.0;
          }
          PdfViewControl.Viewer.SetZoom((int)point.X, (int)point.Y, zoom, true);
          e.Handled = true;
        }
      }
      else if (IsContinuousMode == false)
      {
        if (e.Delta > 0 && !PdfViewControl.Viewer.CanViewerScrollUp())
        {
          if (PdfViewControl.Viewer.GetCurrentPage() <= 1)
          {
            return;
          }

          PdfViewControl.Viewer.GotoPreviousPage();
          // After moving back a page, the view scrolls to that page's bottom, so scrolling upward
          // carries on smoothly.
          PdfViewControl.Viewer.SetVScrollPos(PdfViewControl.Viewer.GetCanvasHeight());
          e.Handled = true;

        }
        else if (e.Delta < 0 && !PdfViewControl.Viewer.CanViewerScrollDown())
        {
          if (PdfViewControl.Viewer.GetCurrentPage() >= PdfViewControl.Viewer.GetPageCount())
          {
            return;
          }

          PdfViewControl.Viewer.GotoNextPage();
          e.Handled = true;
        }
      }
    }
  #endregion Public events

}
}
