// Stand-in for pdftron.PDF.Annot (the pdftron PDF library is not served): an annotation dictionary of the in-memory
// document model (type from /Subtype, /Rect, /F flags, /NM, colour, appearance, owning page /P). Changes stay in
// memory.
namespace pdftron.PDF
{
  using System;
  using System.Linq;
  using pdftron.Common;
  using pdftron.SDF;

  public class Annot : IDisposable
  {
    /// <summary>Annotation types, named after the PDF /Subtype names.</summary>
    public enum Type
    {
      e_Unknown,
      e_Text,
      e_Link,
      e_FreeText,
      e_Square,
      e_Circle,
      e_Highlight,
      e_Underline,
      e_Squiggly,
      e_StrikeOut,
      e_Popup,
      e_Redact
    }

    /// <summary>Annotation flags, with the bit values of the PDF /F entry.</summary>
    public enum Flag
    {
      e_hidden = 1 << 1,
      e_no_view = 1 << 5
    }

    // PDF markup annotation subtypes (PDF reference, "markup annotations").
    private static readonly string[] MarkupSubtypes =
    {
      "Text", "FreeText", "Line", "Square", "Circle", "Polygon", "PolyLine", "Highlight", "Underline", "Squiggly",
      "StrikeOut", "Stamp", "Caret", "Ink", "FileAttachment", "Sound", "Redact"
    };

    internal Annot(Obj obj, PDFDoc doc)
    {
      SdfObj = obj;
      Doc = doc;
    }

    protected Annot(Annot annot) : this(annot?.SdfObj, annot?.Doc)
    {
    }

    internal Obj SdfObj { get; }

    internal PDFDoc Doc { get; }

    private string Subtype
    {
      get
      {
        var subtype = SdfObj?.FindObj("Subtype");
        return subtype != null && subtype.ObjKind == Obj.Kind.Name ? subtype.GetName() : null;
      }
    }

    public static Annot Create(PDFDoc doc, Type type, Rect pos)
    {
      if (type == Type.e_Unknown)
        throw new PDFNetException("Unknown annotation type.");
      var obj = Obj.CreateDict();
      obj.PutName("Type", "Annot");
      obj.PutName("Subtype", type.ToString().Substring(2));
      obj.PutRect("Rect", pos.x1, pos.y1, pos.x2, pos.y2);
      return new Annot(obj, doc);
    }

    public bool IsValid()
    {
      return SdfObj != null && (SdfObj.ObjKind == Obj.Kind.Dict);
    }

    public new Type GetType()
    {
      var subtype = Subtype;
      if (subtype != null && Enum.TryParse("e_" + subtype, out Type type))
        return type;
      return Type.e_Unknown;
    }

    public bool IsMarkup()
    {
      return MarkupSubtypes.Contains(Subtype);
    }

    public Rect GetRect()
    {
      var values = SdfObj.FindObj("Rect")?.ToNumbers() ?? new double[0];
      if (values.Length < 4)
        throw new PDFNetException("The annotation has no /Rect.");
      return new Rect(Math.Min(values[0], values[2]), Math.Min(values[1], values[3]), Math.Max(values[0], values[2]), Math.Max(values[1], values[3]));
    }

    private int Flags => (int)(SdfObj.FindObj("F")?.Number ?? 0);

    public bool GetFlag(Flag flag)
    {
      return (Flags & (int)flag) != 0;
    }

    public void SetFlag(Flag flag, bool value)
    {
      int flags = value ? Flags | (int)flag : Flags & ~(int)flag;
      SdfObj.PutNumber("F", flags);
    }

    /// <summary>The /NM entry, or null when the annotation has none.</summary>
    public Obj GetUniqueID()
    {
      var id = SdfObj.FindObj("NM");
      return id == null || id.IsNull ? null : id;
    }

    public Obj GetSDFObj()
    {
      return SdfObj;
    }

    public void SetColor(ColorPt color)
    {
      var c = SdfObj.PutArray("C");
      c.PushBackNumber(color.Get(0));
      c.PushBackNumber(color.Get(1));
      c.PushBackNumber(color.Get(2));
    }

    public void SetAppearance(Obj appearance)
    {
      var ap = SdfObj.Put("AP", Obj.CreateDict());
      ap.Put("N", appearance);
    }

    /// <summary>The page whose dictionary /P names; not valid when /P is missing or not a page of this document.</summary>
    public Page GetPage()
    {
      var p = SdfObj.FindObj("P");
      if (p != null && Doc != null)
      {
        for (int i = 1; i <= Doc.GetPageCount(); i++)
        {
          var page = Doc.GetPage(i);
          if (ReferenceEquals(page.GetSDFObj(), p))
            return page;
        }
      }
      return new Page(Doc, 0, null);
    }

    public void Dispose()
    {
    }
  }
}
