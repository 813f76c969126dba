// Stand-in for pdftron.PDF.Rect (the pdftron PDF library is not served): a rectangle given by two corners in PDF
// page space (origin bottom left).
namespace pdftron.PDF
{
  using System;

  public class Rect : IDisposable
  {
    public double x1;
    public double y1;
    public double x2;
    public double y2;

    public Rect(double x1, double y1, double x2, double y2)
    {
      this.x1 = x1;
      this.y1 = y1;
      this.x2 = x2;
      this.y2 = y2;
    }

    public double Width()
    {
      return Math.Abs(x2 - x1);
    }

    public double Height()
    {
      return Math.Abs(y2 - y1);
    }

    public bool Contains(double x, double y)
    {
      return x >= Math.Min(x1, x2) && x <= Math.Max(x1, x2) && y >= Math.Min(y1, y2) && y <= Math.Max(y1, y2);
    }

    /// <summary>Moves every edge outwards by the amount (inwards for a negative amount).</summary>
    public void Inflate(double amount)
    {
      double left = Math.Min(x1, x2) - amount, right = Math.Max(x1, x2) + amount;
      double bottom = Math.Min(y1, y2) - amount, top = Math.Max(y1, y2) + amount;
      x1 = left; x2 = right; y1 = bottom; y2 = top;
    }

    public void Dispose()
    {
    }

    public override string ToString()
    {
      return "[" + x1 + ", " + y1 + ", " + x2 + ", " + y2 + "]";
    }
  }
}
