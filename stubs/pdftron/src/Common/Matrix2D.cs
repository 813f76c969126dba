// Stand-in for pdftron.Common.Matrix2D (the pdftron PDF library is not served): an affine matrix
// [a b c d h v] that maps (x, y) to (a*x + c*y + h, b*x + d*y + v).
namespace pdftron.Common
{
  public class Matrix2D
  {
    internal double m_a, m_b, m_c, m_d;
    public double m_h;
    public double m_v;

    internal Matrix2D(double a, double b, double c, double d, double h, double v)
    {
      m_a = a; m_b = b; m_c = c; m_d = d; m_h = h; m_v = v;
    }

    public void Mult(ref double x, ref double y)
    {
      double tx = m_a * x + m_c * y + m_h;
      double ty = m_b * x + m_d * y + m_v;
      x = tx;
      y = ty;
    }
  }
}
