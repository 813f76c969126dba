// Stand-in for pdftron.PDF.ColorPt and pdftron.PDF.ColorSpace (the pdftron PDF library is not served): a colour of
// up to four components (0..1) and the colour space it is given in.
namespace pdftron.PDF
{
  public class ColorPt
  {
    private readonly double[] _c;

    public ColorPt(double c0, double c1, double c2, double c3)
    {
      _c = new[] { c0, c1, c2, c3 };
    }

    internal double Get(int index) => _c[index];
  }

  public class ColorSpace
  {
    private ColorSpace(string name)
    {
      Name = name;
    }

    internal string Name { get; }

    internal int Components => Name == "DeviceRGB" ? 3 : Name == "DeviceCMYK" ? 4 : 1;

    public static ColorSpace CreateDeviceRGB()
    {
      return new ColorSpace("DeviceRGB");
    }
  }
}
