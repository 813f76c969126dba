using System.Windows.Forms;
using ZenlaNia.Garvetro.WordAddIn.Properties;

namespace ZenlaNia.Garvetro.WordAddIn
{
  internal static class ListViewStateImages
  {
    /// <summary>
    /// Indexes follow the Add order in InitializeImageList; keep both in step.
    /// </summary>
    internal const int TriangleClosed = 0;
    internal const int TriangleClosedHover = 1;
    internal const int TriangleOpen = 2;
    internal const int TriangleOpenHover = 3;
    internal static void InitializeImageList(ImageList imageList)
    {
      imageList.Images.Add(Resources.TriangleClosed);
      imageList.Images.Add(Resources.TriangleClosedHover);
      imageList.Images.Add(Resources.TriangleOpen);
      imageList.Images.Add(Resources.TriangleOpenHover);
    }
  }
}
