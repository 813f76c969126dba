// Stand-in for pdftron.PDF.PDFDocInfo and pdftron.PDF.PDFDocViewPrefs (the pdftron PDF library is not served): the
// trailer's /Info dictionary (read from the file, changes kept in memory) and the catalog's /ViewerPreferences.
namespace pdftron.PDF
{
  using pdftron.SDF;

  public class PDFDocInfo
  {
    private readonly PDFDoc _doc;

    internal PDFDocInfo(PDFDoc doc)
    {
      _doc = doc;
    }

    private Obj Info(bool create)
    {
      var trailer = _doc.GetTrailer();
      var info = trailer.FindObj("Info");
      if ((info == null || info.IsNull) && create)
        info = trailer.Put("Info", Obj.CreateDict());
      return info == null || info.IsNull ? null : info;
    }

    private string Read(string key)
    {
      var value = Info(false)?.FindObj(key);
      return value == null || value.IsNull ? string.Empty : value.GetAsPDFText();
    }

    private void Write(string key, string value)
    {
      Info(true).PutString(key, value ?? string.Empty);
    }

    public string GetTitle() => Read("Title");
    public string GetAuthor() => Read("Author");
    public string GetSubject() => Read("Subject");
    public string GetKeywords() => Read("Keywords");

    public void SetTitle(string value) => Write("Title", value);
    public void SetAuthor(string value) => Write("Author", value);
    public void SetSubject(string value) => Write("Subject", value);
    public void SetKeywords(string value) => Write("Keywords", value);
    public void SetProducer(string value) => Write("Producer", value);
  }

  public class PDFDocViewPrefs
  {
    private readonly Obj _prefs;

    internal PDFDocViewPrefs(Obj prefs)
    {
      _prefs = prefs;
    }

    /// <summary>True for left-to-right reading order (the default), false when /Direction is /R2L.</summary>
    public bool GetDirection()
    {
      var direction = _prefs?.FindObj("Direction");
      return direction == null || direction.ObjKind != Obj.Kind.Name || direction.GetName() != "R2L";
    }
  }
}
