// Stand-in for pdftron.PDF.Action (the pdftron PDF library is not served): an action dictionary; its type comes
// from /S.
namespace pdftron.PDF
{
  using System;
  using pdftron.SDF;

  public class Action : IDisposable
  {
    public enum Type
    {
      e_Unknown,
      e_GoTo,
      e_URI
    }

    private readonly Obj _obj;

    internal Action(Obj obj)
    {
      _obj = obj;
    }

    public bool IsValid()
    {
      return _obj != null && _obj.ObjKind == Obj.Kind.Dict;
    }

    public new Type GetType()
    {
      var s = _obj?.FindObj("S");
      if (s != null && s.ObjKind == Obj.Kind.Name && Enum.TryParse("e_" + s.GetName(), out Type type))
        return type;
      return Type.e_Unknown;
    }

    public Obj GetSDFObj()
    {
      return _obj;
    }

    public void Dispose()
    {
    }
  }
}
