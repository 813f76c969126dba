// Stand-in for pdftron.PDF.Page and pdftron.PDF.PageIterator (the pdftron PDF library is not served): one page of a PDFDoc, read through PdfPig.
// Its annotation list is the /Annots array of the in-memory page dictionary, so removing and adding annotations
// changes that model (not the file). Also holds the page's letters for TextExtractor.
namespace pdftron.PDF
{
  using System.Collections.Generic;
  using pdftron.Common;
  using pdftron.SDF;

  public class Page
  {
    public enum Rotate
    {
      e_0,
      e_90,
      e_180,
      e_270
    }

    private readonly PDFDoc _doc;
    private readonly UglyToad.PdfPig.Content.Page _page;
    private Obj _sdf;
    private Rect _cropBox;

    internal Page(PDFDoc doc, int number, UglyToad.PdfPig.Content.Page page)
    {
      _doc = doc;
      Number = number;
      _page = page;
    }

    internal int Number { get; }

    internal PDFDoc Doc => _doc;

    internal UglyToad.PdfPig.Content.Page PdfPigPage => _page;

    public bool IsValid()
    {
      return _page != null;
    }

    public int GetIndex()
    {
      return Number;
    }

    public Obj GetSDFObj()
    {
      if (_sdf == null)
      {
        if (_page == null)
          throw new PDFNetException("The page is not valid.");
        _sdf = Obj.FromToken(_page.Dictionary, _doc);
      }
      return _sdf;
    }

    private Obj Annots => GetSDFObj().FindObj("Annots");

    public int GetNumAnnots()
    {
      return Annots?.Count ?? 0;
    }

    public Annot GetAnnot(int index)
    {
      var annots = Annots;
      if (annots == null || index < 0 || index >= annots.Count)
        throw new PDFNetException("Annotation index out of range.");
      return new Annot(annots[index], _doc);
    }

    public void AnnotRemove(int index)
    {
      var annots = Annots;
      if (annots == null || index < 0 || index >= annots.Count)
        throw new PDFNetException("Annotation index out of range.");
      annots.RemoveAt(index);
    }

    public void AnnotPushBack(Annot annot)
    {
      var annots = Annots ?? GetSDFObj().PutArray("Annots");
      var obj = annot.GetSDFObj();
      obj.Put("P", GetSDFObj());
      annots.PushBack(obj);
    }

    public Rect GetCropBox()
    {
      if (_cropBox != null)
        return new Rect(_cropBox.x1, _cropBox.y1, _cropBox.x2, _cropBox.y2);
      if (_page == null)
        throw new PDFNetException("The page is not valid.");
      var bounds = _page.CropBox.Bounds;
      return new Rect(bounds.Left, bounds.Bottom, bounds.Right, bounds.Top);
    }

    public void SetCropBox(Rect box)
    {
      _cropBox = new Rect(box.x1, box.y1, box.x2, box.y2);
      GetSDFObj().PutRect("CropBox", box.x1, box.y1, box.x2, box.y2);
    }

    internal Rotate GetRotation()
    {
      switch (((_page?.Rotation.Value ?? 0) % 360 + 360) % 360)
      {
        case 90: return Rotate.e_90;
        case 180: return Rotate.e_180;
        case 270: return Rotate.e_270;
        default: return Rotate.e_0;
      }
    }

    /// <summary>
    /// Maps page space to the shown page: the crop box moved to the origin, then turned clockwise by the page
    /// rotation.
    /// </summary>
    public Matrix2D GetDefaultMatrix()
    {
      var box = GetCropBox();
      double w = box.Width(), h = box.Height();
      double tx = -box.x1, ty = -box.y1;
      switch (GetRotation())
      {
        case Rotate.e_90:
          return new Matrix2D(0, -1, 1, 0, ty, w - tx);
        case Rotate.e_180:
          return new Matrix2D(-1, 0, 0, -1, w - tx, h - ty);
        case Rotate.e_270:
          return new Matrix2D(0, 1, -1, 0, h - ty, tx);
        default:
          return new Matrix2D(1, 0, 0, 1, tx, ty);
      }
    }
  }

  /// <summary>Stand-in for pdftron.PDF.PageIterator: walks the pages of a document in order.</summary>
  public class PageIterator
  {
    private readonly PDFDoc _doc;
    private int _number;

    internal PageIterator(PDFDoc doc, int number)
    {
      _doc = doc;
      _number = number;
    }

    public bool HasNext()
    {
      return _number <= _doc.GetPageCount();
    }

    public Page Current()
    {
      return _doc.GetPage(_number);
    }

    public int GetPageNumber()
    {
      return _number;
    }

    public void Next()
    {
      _number++;
    }
  }
}
