// Stand-in for pdftron.PDF.Annots.Link and pdftron.PDF.Annots.Popup (the pdftron PDF library is not served): views
// of an annotation as a link (its /A action, or a GoTo action made from its /Dest) and as a popup (its /Parent).
namespace pdftron.PDF.Annots
{
  using pdftron.SDF;

  public class Link : Annot
  {
    public Link(Annot annot) : base(annot)
    {
    }

    /// <summary>The link's action; a link with only a /Dest gets a GoTo action to it; null when it has neither.</summary>
    public pdftron.PDF.Action GetAction()
    {
      var action = SdfObj?.FindObj("A");
      if (action != null && !action.IsNull)
        return new pdftron.PDF.Action(action);
      var dest = SdfObj?.FindObj("Dest");
      if (dest != null && !dest.IsNull)
      {
        var goTo = Obj.CreateDict();
        goTo.PutName("S", "GoTo");
        goTo.Put("D", dest);
        return new pdftron.PDF.Action(goTo);
      }
      return null;
    }
  }

  public class Popup : Annot
  {
    public Popup(Annot annot) : base(annot)
    {
    }

    public Annot GetParent()
    {
      return new Annot(SdfObj?.FindObj("Parent"), Doc);
    }
  }
}
