// Stand-in for pdftron.PDF.PageLabel (the pdftron PDF library is not served): one range of the document's
// /PageLabels number tree (style, prefix, start value) and the label it gives a page.
namespace pdftron.PDF
{
  using System;
  using System.Collections.Generic;
  using System.Text;
  using pdftron.SDF;

  public class PageLabel : IDisposable
  {
    private readonly Obj _range;
    private readonly int _firstPage;

    private PageLabel(Obj range, int firstPage)
    {
      _range = range;
      _firstPage = firstPage;
    }

    /// <summary>The range whose first page is the nearest at or before the page; an empty tree gives a not valid label.</summary>
    internal static PageLabel Find(Obj tree, int pageNumber)
    {
      var entries = new List<KeyValuePair<int, Obj>>();
      Collect(tree, entries, 0);
      Obj best = null;
      int bestStart = -1;
      foreach (var entry in entries)
      {
        if (entry.Key <= pageNumber - 1 && entry.Key > bestStart)
        {
          bestStart = entry.Key;
          best = entry.Value;
        }
      }
      return new PageLabel(best, bestStart + 1);
    }

    private static void Collect(Obj node, List<KeyValuePair<int, Obj>> entries, int depth)
    {
      if (node == null || depth > 32)
        return;
      var nums = node.FindObj("Nums");
      if (nums != null)
        for (int i = 0; i + 1 < nums.Count; i += 2)
          entries.Add(new KeyValuePair<int, Obj>((int)nums[i].Number, nums[i + 1]));
      var kids = node.FindObj("Kids");
      if (kids != null)
        for (int i = 0; i < kids.Count; i++)
          Collect(kids[i], entries, depth + 1);
    }

    public bool IsValid()
    {
      return _range != null;
    }

    public string GetLabelTitle(int pageNumber)
    {
      if (_range == null)
        return string.Empty;
      string prefix = _range.FindObj("P")?.GetAsPDFText() ?? string.Empty;
      int start = (int)(_range.FindObj("St")?.Number ?? 1);
      int value = start + (pageNumber - _firstPage);
      var style = _range.FindObj("S");
      if (style == null)
        return prefix;
      switch (style.GetName())
      {
        case "D": return prefix + value;
        case "R": return prefix + ToRoman(value).ToUpperInvariant();
        case "r": return prefix + ToRoman(value);
        case "A": return prefix + ToLetters(value).ToUpperInvariant();
        case "a": return prefix + ToLetters(value);
        default: return prefix;
      }
    }

    private static string ToRoman(int value)
    {
      var numerals = new[] { (1000, "m"), (900, "cm"), (500, "d"), (400, "cd"), (100, "c"), (90, "xc"), (50, "l"), (40, "xl"), (10, "x"), (9, "ix"), (5, "v"), (4, "iv"), (1, "i") };
      var sb = new StringBuilder();
      foreach (var (number, text) in numerals)
        while (value >= number)
        {
          sb.Append(text);
          value -= number;
        }
      return sb.ToString();
    }

    /// <summary>a..z, then aa..zz, and so on (the PDF letter style).</summary>
    private static string ToLetters(int value)
    {
      if (value < 1)
        return string.Empty;
      char letter = (char)('a' + (value - 1) % 26);
      return new string(letter, (value - 1) / 26 + 1);
    }

    public void Dispose()
    {
    }
  }
}
