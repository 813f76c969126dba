/*
 * Pairs a Quad, built from a page and two corners, from a coordinate array, or given directly,
 * with flow and line indices; ToString prints the Quad.
 */
namespace ZenlaNia.Pdf
{
  using ZenlaNia.Pdf.Analysis;

  public class LayoutBox
  {
    public LayoutBox(int page, double x1, double y1, double x2, double y2)
    {
      this.Quad = new Quad(page, x1, y1, x2, y2);
    }

    public LayoutBox(int page, double[] quads)
    {
      this.Quad = new Quad(page, quads);
    }

    public LayoutBox(Quad q)
    {
      this.Quad = q;
    }

    public int FlowIndex { get; set; }
    public int LineIndex { get; set; }

    public Quad Quad { get; private set; } 

    public override string ToString()
    {
      return this.Quad.ToString();
    }
  }  
}
