// Stand-in for pdftron.SDF.SecurityHandler (the pdftron PDF library is not served): answers permission questions
// from the /P bits of the file's standard /Encrypt dictionary (PDF reference, table "user access permissions"); a
// document opened with its owner password has every permission.
namespace pdftron.SDF
{
  public class SecurityHandler
  {
    public enum Permission
    {
      e_print,
      e_doc_modify,
      e_extract_content,
      e_mod_annot,
      e_fill_forms,
      e_assemble_doc
    }

    private readonly long _p;
    private readonly int _revision;
    private readonly bool _owner;

    internal SecurityHandler(long p, int revision, bool owner)
    {
      _p = p;
      _revision = revision;
      _owner = owner;
    }

    private bool Bit(int position) => (_p & (1L << (position - 1))) != 0;

    public bool Authorize(Permission permission)
    {
      if (_owner)
        return true;
      switch (permission)
      {
        case Permission.e_print:
          return Bit(3);
        case Permission.e_doc_modify:
          return Bit(4);
        case Permission.e_extract_content:
          return Bit(5);
        case Permission.e_mod_annot:
          return Bit(6);
        case Permission.e_fill_forms:
          // Revision 2 has no bit 9: form filling goes with the annotation bit.
          return _revision >= 3 ? Bit(9) || Bit(6) : Bit(6);
        case Permission.e_assemble_doc:
          // Revision 2 has no bit 11: assembling goes with the modify bit.
          return _revision >= 3 ? Bit(11) || Bit(4) : Bit(4);
        default:
          return false;
      }
    }
  }
}
