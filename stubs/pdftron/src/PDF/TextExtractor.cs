// Stand-in for pdftron.PDF.TextExtractor with its Line, Word and Style (the pdftron PDF library is not served): text
// of a page with positions and styles, computed with PdfPig: the page's letters (filtered by the processing flags and
// the clip rectangle), words from PdfPig's nearest-neighbour word extractor, lines and blocks from its Docstrum layout
// analysis, blocks in its reading order. Each block is one flow and one paragraph, so flow and paragraph IDs are an
// approximation of a full layout engine. Coordinates are PDF page space (origin bottom left).
namespace pdftron.PDF
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Text;
  using UglyToad.PdfPig.Content;
  using UglyToad.PdfPig.Core;
  using UglyToad.PdfPig.DocumentLayoutAnalysis;
  using UglyToad.PdfPig.DocumentLayoutAnalysis.PageSegmenter;
  using UglyToad.PdfPig.DocumentLayoutAnalysis.ReadingOrderDetector;
  using UglyToad.PdfPig.DocumentLayoutAnalysis.WordExtractor;

  public class TextExtractor : IDisposable
  {
    [Flags]
    public enum ProcessingFlags
    {
      /// <summary>Drops text outside the page's crop box.</summary>
      e_remove_hidden_text = 1,
      /// <summary>Drops text drawn in the invisible rendering mode.</summary>
      e_no_invisible_text = 2,
      /// <summary>Keeps duplicate overlapping letters (they are removed by default).</summary>
      e_no_dup_remove = 4
    }

    private List<LineData> _lines = new List<LineData>();

    public void Begin(Page page, Rect clip)
    {
      Begin(page, clip, 0);
    }

    public void Begin(Page page, Rect clip, ProcessingFlags flags)
    {
      _lines = new List<LineData>();
      var pdfPage = page?.PdfPigPage;
      if (pdfPage == null)
        throw new pdftron.Common.PDFNetException("The page is not valid.");

      IEnumerable<Letter> letters = pdfPage.Letters;
      if ((flags & ProcessingFlags.e_no_invisible_text) != 0)
        letters = letters.Where(l => l.RenderingMode != TextRenderingMode.Neither && l.RenderingMode != TextRenderingMode.NeitherClip);
      if ((flags & ProcessingFlags.e_remove_hidden_text) != 0)
      {
        var crop = pdfPage.CropBox.Bounds;
        letters = letters.Where(l => Inside(l.GlyphRectangle.Centroid, crop.Left, crop.Bottom, crop.Right, crop.Top));
      }
      if (clip != null)
        letters = letters.Where(l => Inside(l.GlyphRectangle.Centroid, Math.Min(clip.x1, clip.x2), Math.Min(clip.y1, clip.y2), Math.Max(clip.x1, clip.x2), Math.Max(clip.y1, clip.y2)));
      var letterList = letters.ToList();
      if ((flags & ProcessingFlags.e_no_dup_remove) == 0)
        letterList = DuplicateOverlappingTextProcessor.Get(letterList).ToList();

      var words = NearestNeighbourWordExtractor.Instance.GetWords(letterList).Where(w => !string.IsNullOrWhiteSpace(w.Text)).ToList();
      if (words.Count == 0)
        return;
      var blocks = DocstrumBoundingBoxes.Instance.GetBlocks(words);
      var ordered = UnsupervisedReadingOrderDetector.Instance.Get(blocks).OrderBy(b => b.ReadingOrder).ToList();

      for (int flow = 0; flow < ordered.Count; flow++)
      {
        foreach (var textLine in ordered[flow].TextLines)
        {
          var line = new LineData(this, _lines.Count, flow, textLine);
          if (line.Words.Count > 0)
            _lines.Add(line);
        }
      }
      for (int i = 0; i < _lines.Count; i++)
        _lines[i].Number = i;
    }

    private static bool Inside(PdfPoint p, double left, double bottom, double right, double top)
    {
      return p.X >= left && p.X <= right && p.Y >= bottom && p.Y <= top;
    }

    internal static double[] ToQuad(PdfRectangle r)
    {
      return new[] { r.BottomLeft.X, r.BottomLeft.Y, r.BottomRight.X, r.BottomRight.Y, r.TopRight.X, r.TopRight.Y, r.TopLeft.X, r.TopLeft.Y };
    }

    internal static Rect ToBBox(PdfRectangle r)
    {
      var q = ToQuad(r);
      return new Rect(Math.Min(Math.Min(q[0], q[2]), Math.Min(q[4], q[6])), Math.Min(Math.Min(q[1], q[3]), Math.Min(q[5], q[7])),
        Math.Max(Math.Max(q[0], q[2]), Math.Max(q[4], q[6])), Math.Max(Math.Max(q[1], q[3]), Math.Max(q[5], q[7])));
    }

    public Line GetFirstLine()
    {
      return new Line(_lines, 0);
    }

    /// <summary>The text of all lines in reading order: words separated by a space, lines by a line break.</summary>
    public string GetAsText()
    {
      return string.Join("\n", _lines.Select(l => string.Join(" ", l.Words.Select(w => w.Text))));
    }

    public void Dispose()
    {
      _lines = new List<LineData>();
    }

    internal class LineData
    {
      internal LineData(TextExtractor owner, int number, int flow, TextLine line)
      {
        Number = number;
        Flow = flow;
        Source = line;
        Words = line.Words.Where(w => !string.IsNullOrWhiteSpace(w.Text)).Select((w, i) => new WordData(w, i)).ToList();
        Box = line.TextOrientation == TextOrientation.Horizontal && Words.Count > 0 ? Union(Words.Select(w => w.Box)) : line.BoundingBox;
      }

      internal int Number { get; set; }
      internal int Flow { get; }
      internal TextLine Source { get; }
      internal List<WordData> Words { get; }
      internal PdfRectangle Box { get; }
    }

    /// <summary>The upright box around upright boxes.</summary>
    internal static PdfRectangle Union(IEnumerable<PdfRectangle> boxes)
    {
      var list = boxes.ToList();
      return new PdfRectangle(list.Min(b => b.Left), list.Min(b => b.Bottom), list.Max(b => b.Right), list.Max(b => b.Top));
    }

    internal class WordData
    {
      internal WordData(UglyToad.PdfPig.Content.Word word, int number)
      {
        Source = word;
        Number = number;
        Letters = word.Letters.Where(l => !string.IsNullOrWhiteSpace(l.Value)).ToList();
        if (Letters.Count == 0)
          Letters = word.Letters.ToList();
        Text = string.Concat(Letters.Select(l => l.Value));
        // An upright word's box holds all its glyphs (descenders included); other words keep PdfPig's box.
        Box = word.TextOrientation == TextOrientation.Horizontal ? Union(Letters.Select(l => l.GlyphRectangle)) : word.BoundingBox;
      }

      internal UglyToad.PdfPig.Content.Word Source { get; }
      internal int Number { get; }
      internal List<Letter> Letters { get; }
      internal string Text { get; }
      internal PdfRectangle Box { get; }
    }

    public class Line
    {
      private readonly List<LineData> _lines;
      private readonly int _index;

      internal Line(List<LineData> lines, int index)
      {
        _lines = lines;
        _index = index;
      }

      private LineData Data => _lines[_index];

      public bool IsValid() => _index >= 0 && _index < _lines.Count;
      public Line GetNextLine() => new Line(_lines, _index + 1);
      public int GetFlowID() => Data.Flow;
      /// <summary>Each block of the layout analysis is one paragraph, so this equals the flow ID.</summary>
      public int GetParagraphID() => Data.Flow;
      public int GetCurrentNum() => Data.Number;
      public int GetNumWords() => Data.Words.Count;
      public bool IsSimpleLine() => Data.Source.TextOrientation == TextOrientation.Horizontal;
      public Rect GetBBox() => ToBBox(Data.Box);
      public double[] GetQuad() => ToQuad(Data.Box);
      public Style GetStyle() => new Style(Data.Words[0].Letters[0]);
      public Word GetFirstWord() => new Word(Data.Words, 0);

      public bool EndsWithHyphen()
      {
        var last = Data.Words.Last().Text;
        return last.Length > 1 && (last.EndsWith("-") || last.EndsWith("\u00AD"));
      }
    }

    public class Word
    {
      private readonly List<WordData> _words;
      private readonly int _index;

      internal Word(List<WordData> words, int index)
      {
        _words = words;
        _index = index;
      }

      private WordData Data => _words[_index];

      public bool IsValid() => _index >= 0 && _index < _words.Count;
      public Word GetNextWord() => new Word(_words, _index + 1);
      public int GetCurrentNum() => Data.Number;
      public string GetString() => Data.Text;
      public int GetStringLen() => Data.Text.Length;
      public int GetNumGlyphs() => Data.Letters.Count;
      public Rect GetBBox() => ToBBox(Data.Box);
      public double[] GetQuad() => ToQuad(Data.Box);
      public Style GetStyle() => new Style(Data.Letters[0]);

      /// <summary>The style of the glyph that the character at this string index belongs to.</summary>
      public Style GetCharStyle(int index) => new Style(LetterAt(index));

      public double[] GetGlyphQuad(int index) => ToQuad(Data.Letters[index].GlyphRectangle);

      private Letter LetterAt(int charIndex)
      {
        int position = 0;
        foreach (var letter in Data.Letters)
        {
          position += letter.Value.Length;
          if (charIndex < position)
            return letter;
        }
        return Data.Letters.Last();
      }
    }

    public class Style
    {
      private readonly Letter _letter;

      internal Style(Letter letter)
      {
        _letter = letter;
      }

      /// <summary>The font name without a subset tag ("ABCDEF+Name" gives "Name").</summary>
      public string GetFontName()
      {
        var name = _letter.FontName ?? string.Empty;
        int plus = name.IndexOf('+');
        return plus == 6 ? name.Substring(plus + 1) : name;
      }

      /// <summary>The font weight (400 regular, 700 bold).</summary>
      public int GetWeight()
      {
        var font = _letter.FontDetails;
        if (font == null)
          return 400;
        return font.IsBold && font.Weight < 700 ? 700 : font.Weight;
      }

      public bool IsItalic() => _letter.FontDetails?.IsItalic ?? false;

      public double GetFontSize() => _letter.PointSize;

      public System.Drawing.Color GetColor()
      {
        var color = _letter.Color;
        if (color == null)
          return System.Drawing.Color.FromArgb(0, 0, 0);
        var (r, g, b) = color.ToRGBValues();
        int C(double v) => Math.Max(0, Math.Min(255, (int)Math.Round(v * 255)));
        return System.Drawing.Color.FromArgb(C(r), C(g), C(b));
      }
    }
  }
}
