// Stand-in for pdftron.PDF.Bookmark (the pdftron PDF library is not served): one outline item of the catalog's
// /Outlines tree, walked through /First and /Next.
namespace pdftron.PDF
{
  using pdftron.SDF;

  public class Bookmark
  {
    private readonly Obj _item;

    internal Bookmark(Obj item)
    {
      _item = item == null || item.IsNull ? null : item;
    }

    public bool IsValid()
    {
      return _item != null;
    }

    public Bookmark GetNext()
    {
      return new Bookmark(_item?.FindObj("Next"));
    }

    public bool HasChildren()
    {
      var first = _item?.FindObj("First");
      return first != null && !first.IsNull;
    }

    public Bookmark GetFirstChild()
    {
      return new Bookmark(_item?.FindObj("First"));
    }

    public string GetTitle()
    {
      var title = _item?.FindObj("Title");
      return title == null || title.IsNull ? string.Empty : title.GetAsPDFText();
    }
  }
}
