/*
 * Defines state-image indices 0 to 3 for the expand triangles; they hold only when
 * InitializeImageList fills an empty list in this order.
 */
using System.Windows.Forms;
using ZenlaNia.Garvetro.WordAddIn.Properties;

namespace ZenlaNia.Garvetro.WordAddIn
{
  internal static class ListViewStateImages
  {
    internal const int TriangleClosed = 0;
    internal const int TriangleClosedHover = 1;
    internal const int TriangleOpen = 2;
    internal const int TriangleOpenHover = 3;
    internal static void InitializeImageList(ImageList imageList)
    {
      imageList.Images.Add(Properties.Resources.TriangleClosed);
      imageList.Images.Add(Properties.Resources.TriangleClosedHover);
      imageList.Images.Add(Properties.Resources.TriangleOpen);
      imageList.Images.Add(Properties.Resources.TriangleOpenHover);
    }
  }
}
