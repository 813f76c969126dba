// Stand-in for pdftron.PDF.Element, GState, ElementBuilder, ElementWriter and ElementReader (the pdftron PDF library
// is not served). The builder makes filled rectangle paths; the writer turns them into a form XObject (a content
// stream with its graphics states) in the in-memory model; the reader lists the images PdfPig finds on a page, each
// with the matrix that maps the unit square onto it.
namespace pdftron.PDF
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Linq;
  using System.Text;
  using pdftron.Common;
  using pdftron.SDF;

  public class GState
  {
    public enum BlendMode
    {
      e_bl_normal,
      e_bl_multiply
    }

    internal ColorSpace FillColorSpace { get; private set; } = ColorSpace.CreateDeviceRGB();
    internal ColorPt FillColor { get; private set; } = new ColorPt(0, 0, 0, 0);
    internal BlendMode Blend { get; private set; }

    public void SetFillColorSpace(ColorSpace colorSpace) => FillColorSpace = colorSpace;
    public void SetFillColor(ColorPt color) => FillColor = color;
    public void SetBlendMode(BlendMode mode) => Blend = mode;
  }

  public class Element
  {
    public enum Type
    {
      e_path,
      e_image,
      e_inline_image
    }

    private readonly Type _type;
    private readonly Matrix2D _ctm;

    internal Element(Type type, Matrix2D ctm, double[] rect)
    {
      _type = type;
      _ctm = ctm;
      Rectangle = rect;
    }

    internal double[] Rectangle { get; }
    internal bool Fill { get; private set; }
    internal bool Stroke { get; private set; } = true;
    internal GState State { get; } = new GState();

    public void SetPathFill(bool fill) => Fill = fill;
    public void SetPathStroke(bool stroke) => Stroke = stroke;
    public GState GetGState() => State;
    public Matrix2D GetCTM() => _ctm;
    public new Type GetType() => _type;
  }

  public class ElementBuilder : IDisposable
  {
    /// <summary>A rectangle path between the corners (x1, y1) and (x2, y2).</summary>
    public Element CreateRect(double x1, double y1, double x2, double y2)
    {
      return new Element(Element.Type.e_path, new Matrix2D(1, 0, 0, 1, 0, 0), new[] { x1, y1, x2, y2 });
    }

    public void Dispose()
    {
    }
  }

  public class ElementWriter : IDisposable
  {
    private StringBuilder _content;
    private List<GState> _states;

    public void Begin(PDFDoc doc)
    {
      _content = new StringBuilder();
      _states = new List<GState>();
    }

    public void WriteElement(Element element)
    {
      if (_content == null)
        throw new PDFNetException("ElementWriter.Begin was not called.");
      string N(double v) => v.ToString("0.####", CultureInfo.InvariantCulture);
      var r = element.Rectangle;
      var state = element.State;
      _states.Add(state);
      _content.Append("q /GS").Append(_states.Count - 1).Append(" gs ");
      var c = state.FillColor;
      if (state.FillColorSpace.Components == 3)
        _content.Append(N(c.Get(0))).Append(' ').Append(N(c.Get(1))).Append(' ').Append(N(c.Get(2))).Append(" rg ");
      _content.Append(N(Math.Min(r[0], r[2]))).Append(' ').Append(N(Math.Min(r[1], r[3]))).Append(' ')
        .Append(N(Math.Abs(r[2] - r[0]))).Append(' ').Append(N(Math.Abs(r[3] - r[1]))).Append(" re ");
      _content.Append(element.Fill && element.Stroke ? "B" : element.Fill ? "f" : element.Stroke ? "S" : "n").Append(" Q\n");
    }

    /// <summary>Ends the content and returns it as a form XObject stream with its graphics states as resources.</summary>
    public Obj End()
    {
      var form = Obj.CreateStream(Encoding.ASCII.GetBytes(_content?.ToString() ?? string.Empty));
      form.PutName("Type", "XObject");
      var extGState = form.Put("Resources", Obj.CreateDict()).Put("ExtGState", Obj.CreateDict());
      for (int i = 0; i < (_states?.Count ?? 0); i++)
      {
        var gs = extGState.Put("GS" + i, Obj.CreateDict());
        gs.PutName("BM", _states[i].Blend == GState.BlendMode.e_bl_multiply ? "Multiply" : "Normal");
      }
      _content = null;
      return form;
    }

    public void Dispose()
    {
    }
  }

  public class ElementReader : IDisposable
  {
    private Queue<Element> _elements;

    public void Begin(Page page)
    {
      _elements = new Queue<Element>();
      foreach (var image in page.PdfPigPage?.GetImages() ?? Enumerable.Empty<UglyToad.PdfPig.Content.IPdfImage>())
      {
        var b = image.Bounds;
        _elements.Enqueue(new Element(image.IsInlineImage ? Element.Type.e_inline_image : Element.Type.e_image,
          new Matrix2D(b.Width, 0, 0, b.Height, b.Left, b.Bottom), new[] { b.Left, b.Bottom, b.Right, b.Top }));
      }
    }

    /// <summary>The next element, or null at the end of the page.</summary>
    public Element Next()
    {
      return _elements != null && _elements.Count > 0 ? _elements.Dequeue() : null;
    }

    public void End()
    {
      _elements = null;
    }

    public void Dispose()
    {
    }
  }
}
