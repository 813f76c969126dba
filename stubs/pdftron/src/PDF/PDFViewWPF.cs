// Stand-in for pdftron.PDF.PDFViewWPF (the pdftron PDF library is not served). PLAIN STAND-IN: a WPF element that
// holds a document, a current page, zoom, scroll positions, rotation and a selection rectangle, so that the viewer's
// callers compile and keep their state; it draws no pages. It is not run here (WPF does not run under Mono).
namespace pdftron.PDF
{
  using System;
  using System.Windows;

  public class PDFViewWPF : FrameworkElement
  {
    public enum TextSelectionMode
    {
      e_structural,
      e_rectangular,
      e_line
    }

    public enum PagePresentationMode
    {
      e_single_continuous,
      e_facing_continuous,
      e_facing_continuous_cover
    }

    private PDFDoc _doc;
    private int _currentPage = -1;
    private double _zoom = 1;
    private double _hScroll;
    private double _vScroll;
    private TextSelectionMode _selectionMode;
    private PagePresentationMode _presentationMode = PagePresentationMode.e_single_continuous;
    private Rect _selection;
    private int _selectionPage;
    private bool _selectAll;

    public void SetDoc(PDFDoc doc)
    {
      _doc = doc;
      _currentPage = doc != null && doc.GetPageCount() > 0 ? 1 : -1;
      _hScroll = _vScroll = 0;
      ClearSelection();
    }

    public PDFDoc GetDoc() => _doc;

    public int CurrentPageNumber => _currentPage;

    public int GetCurrentPage() => _currentPage;

    public int GetPageCount() => _doc?.GetPageCount() ?? 0;

    public void DocLock(bool cancelThreads) => _doc?.Lock();

    public void DocUnlock() => _doc?.Unlock();

    public Page.Rotate GetRotation() => _doc != null && _currentPage > 0 ? _doc.GetPage(_currentPage).GetRotation() : Page.Rotate.e_0;

    public void SetTextSelectionMode(TextSelectionMode mode) => _selectionMode = mode;

    public PagePresentationMode GetPagePresentationMode() => _presentationMode;

    public double GetHScrollPos() => _hScroll;

    public void SetHScrollPos(double position) => _hScroll = Math.Max(0, position);

    public double GetVScrollPos() => _vScroll;

    public void SetVScrollPos(double position) => _vScroll = Math.Max(0, Math.Min(position, GetCanvasHeight()));

    /// <summary>The height of all pages at the current zoom, in device-independent pixels (1/96 inch).</summary>
    public double GetCanvasHeight()
    {
      double height = 0;
      for (int i = 1; i <= GetPageCount(); i++)
        height += _doc.GetPage(i).GetCropBox().Height() * _zoom * 96 / 72;
      return height;
    }

    public double GetZoom() => _zoom;

    public void SetZoom(int x, int y, double zoom, bool animate) => _zoom = zoom > 0 ? zoom : _zoom;

    public void GotoFirstPage() => GotoPage(1);

    public void GotoLastPage() => GotoPage(GetPageCount());

    public void GotoNextPage() => GotoPage(_currentPage + 1);

    public void GotoPreviousPage() => GotoPage(_currentPage - 1);

    private void GotoPage(int page)
    {
      if (page >= 1 && page <= GetPageCount())
        _currentPage = page;
    }

    /// <summary>Selects the area between two points on the current page.</summary>
    public void Select(double x1, double y1, double x2, double y2)
    {
      _selectAll = false;
      _selectionPage = _currentPage;
      _selection = new Rect(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2));
    }

    public void SelectAll()
    {
      _selection = null;
      _selectAll = _doc != null;
    }

    public void ClearSelection()
    {
      _selection = null;
      _selectAll = false;
    }

    /// <summary>The area of the last Select, in the points given to it; null when nothing or everything is selected.</summary>
    public Rect GetSelectionArea() => _selection;

    public bool IsAllSelected() => _selectAll;

    public TextSelectionMode GetTextSelectionMode() => _selectionMode;

    /// <summary>Carries out a link's action: a GoTo action turns to the page that its destination array names.</summary>
    public void ExecuteAction(Action action)
    {
      var dest = action?.GetSDFObj()?.FindObj("D");
      if (_doc == null || dest == null || dest.ObjKind != SDF.Obj.Kind.Array || dest.Size() == 0)
        return;
      var target = dest.GetAt(0);
      if (target.ObjKind == SDF.Obj.Kind.Number)
      {
        GotoPage((int)target.GetNumber() + 1);
        return;
      }
      var pages = new System.Collections.Generic.List<SDF.Obj>();
      CollectPages(_doc.GetRoot().FindObj("Pages"), pages);
      GotoPage(pages.IndexOf(target) + 1);
    }

    /// <summary>The leaves of the page tree in page order.</summary>
    private static void CollectPages(SDF.Obj node, System.Collections.Generic.List<SDF.Obj> pages)
    {
      var kids = node?.FindObj("Kids");
      if (kids == null || kids.ObjKind != SDF.Obj.Kind.Array)
      {
        if (node != null)
          pages.Add(node);
        return;
      }
      for (int i = 0; i < kids.Size(); i++)
        CollectPages(kids.GetAt(i), pages);
    }

    public void Update() => InvalidateVisual();
  }
}
