/*
 * Keeps the local name, type and list template of a Word style, read once when constructed;
 * WordStyles sets WdBuiltinStyle afterwards for the defaults it picks.
 */
using ZenlaNia.Garvetro;
using word = Microsoft.Office.Interop.Word;
namespace ZenlaNia.Garvetro.WordAddIn
{
  internal class WordStyle
  {
    #region Constructors

    internal WordStyle(word.Style style)
    {
      NameLocal = style.NameLocal;
      StyleType = style.Type;
      ListTemplate = style.ListTemplate;
    }
    private WordStyle() { }

    #endregion Constructors

    #region Properties

    internal word.ListTemplate ListTemplate { get; private set; }

    internal string NameLocal { get; private set; }

    internal word.WdStyleType StyleType { get; private set; }

    internal word.WdBuiltinStyle? WdBuiltinStyle { get; set; }

    #endregion Properties

    #region Methods

    /// <summary>
    /// Returns the local name, so lists showing these objects display it.
    /// </summary>
    public override string ToString()
    {
      return this.NameLocal;
    }

    #endregion Methods
  }
}
