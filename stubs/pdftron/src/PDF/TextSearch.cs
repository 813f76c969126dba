// Stand-in for pdftron.PDF.TextSearch and pdftron.PDF.Highlights (the pdftron PDF library is not served): finds a
// pattern, without regard to case, in the text that TextExtractor gives for each page of a range, one match per Run,
// with the matching line as context and the quads of the matching words as highlights.
namespace pdftron.PDF
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  public class Highlights : IDisposable
  {
    internal List<(int Page, double[] Quad)> Items { get; } = new List<(int Page, double[] Quad)>();

    public void Dispose()
    {
      Items.Clear();
    }
  }

  public class TextSearch : IDisposable
  {
    /// <summary>Search options as flags; the stand-in has none and searches literally, ignoring case.</summary>
    [Flags]
    public enum SearchMode
    {
    }

    public enum ResultCode
    {
      /// <summary>The range is searched to its end.</summary>
      Done,
      /// <summary>A page is searched to its end without a further match.</summary>
      Page,
      /// <summary>A match is found.</summary>
      FoundMatch
    }

    private PDFDoc _doc;
    private string _pattern;
    private int _page;
    private int _endPage;
    private List<(string Text, int Line, int Word)> _matches;
    private int _next;

    public bool Begin(PDFDoc doc, string pattern, int mode, int startPage, int endPage)
    {
      if (doc == null || string.IsNullOrEmpty(pattern))
        return false;
      _doc = doc;
      _pattern = pattern;
      _page = Math.Max(1, startPage);
      _endPage = endPage < 1 ? doc.GetPageCount() : Math.Min(endPage, doc.GetPageCount());
      _matches = null;
      return _page <= _endPage;
    }

    /// <summary>The page being searched; the last page of the range once the search is done.</summary>
    public int GetCurrentPage()
    {
      return Math.Min(_page, _endPage);
    }

    public ResultCode Run(ref int pageNumber, ref string resultStr, ref string ambientStr, Highlights highlights)
    {
      if (_doc == null || _page > _endPage)
        return ResultCode.Done;

      using (var extractor = new TextExtractor())
      {
        extractor.Begin(_doc.GetPage(_page), null);
        var lines = new List<TextExtractor.Line>();
        for (var line = extractor.GetFirstLine(); line.IsValid(); line = line.GetNextLine())
          lines.Add(line);

        if (_matches == null)
        {
          _matches = new List<(string, int, int)>();
          _next = 0;
          for (int i = 0; i < lines.Count; i++)
          {
            var words = Words(lines[i]);
            string text = string.Join(" ", words.Select(w => w.GetString()));
            for (int at = text.IndexOf(_pattern, StringComparison.OrdinalIgnoreCase); at >= 0; at = text.IndexOf(_pattern, at + 1, StringComparison.OrdinalIgnoreCase))
              _matches.Add((text.Substring(at, _pattern.Length), i, at));
          }
        }

        if (_next >= _matches.Count)
        {
          _page++;
          _matches = null;
          return _page > _endPage ? ResultCode.Done : ResultCode.Page;
        }

        var match = _matches[_next++];
        var matchWords = Words(lines[match.Line]);
        pageNumber = _page;
        resultStr = match.Text;
        ambientStr = string.Join(" ", matchWords.Select(w => w.GetString()));
        // The words that the match touches, by their character range in the line text.
        int start = 0;
        foreach (var word in matchWords)
        {
          int end = start + word.GetStringLen();
          if (end > match.Word && start < match.Word + match.Text.Length)
            highlights?.Items.Add((_page, word.GetQuad()));
          start = end + 1;
        }
        return ResultCode.FoundMatch;
      }
    }

    private static List<TextExtractor.Word> Words(TextExtractor.Line line)
    {
      var words = new List<TextExtractor.Word>();
      for (var word = line.GetFirstWord(); word.IsValid(); word = word.GetNextWord())
        words.Add(word);
      return words;
    }

    public void Dispose()
    {
      _doc = null;
    }
  }
}
