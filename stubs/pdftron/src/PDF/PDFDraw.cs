// Stand-in for pdftron.PDF.PDFDraw and pdftron.PDF.PDFRasterizer (the pdftron PDF library is not served). PLAIN
// STAND-IN: no served package renders PDF pages here, so GetBitmap returns a blank white bitmap of the page's crop
// box at the set resolution and rotation; the page content is not drawn.
namespace pdftron.PDF
{
  using System;
  using System.Drawing;

  public class PDFRasterizer
  {
    public enum Type
    {
      e_BuiltIn
    }
  }

  public class PDFDraw : IDisposable
  {
    private double _dpi = 72;
    private Page.Rotate _rotate = Page.Rotate.e_0;

    public void SetDPI(double dpi) => _dpi = dpi;
    public void SetRotate(Page.Rotate rotate) => _rotate = rotate;
    public void SetAntiAliasing(bool enable) { }
    public void SetImageSmoothing(bool smoothingEnabled, bool hqImageResampling) { }
    public void SetRasterizerType(PDFRasterizer.Type type) { }

    public Bitmap GetBitmap(Page page)
    {
      var box = page.GetCropBox();
      int width = Math.Max(1, (int)Math.Round(box.Width() * _dpi / 72));
      int height = Math.Max(1, (int)Math.Round(box.Height() * _dpi / 72));
      if (_rotate == Page.Rotate.e_90 || _rotate == Page.Rotate.e_270)
      {
        var t = width; width = height; height = t;
      }
      var bitmap = new Bitmap(width, height);
      using (var g = Graphics.FromImage(bitmap))
        g.Clear(Color.White);
      return bitmap;
    }

    public void Dispose()
    {
    }
  }
}
