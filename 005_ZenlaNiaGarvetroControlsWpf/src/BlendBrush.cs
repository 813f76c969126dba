/*
 * Provides one shared VisualBrush, created on the first read of Instance through LazyInitializer
 * and returned unchanged on every later read. The brush draws its visual at natural size from the
 * top-left, untiled, with an absolute viewbox.
 */
using System.Threading;
using System.Windows.Media;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
    public class BlendBrush
    {
        private static VisualBrush _instance;

        public static VisualBrush Instance
        {
            get
            {
                return LazyInitializer.EnsureInitialized(ref _instance, () => new VisualBrush
                {
                    TileMode = TileMode.None,
                    AlignmentX = AlignmentX.Left,
                    AlignmentY = AlignmentY.Top,
                    Stretch = Stretch.None,
                    ViewboxUnits = BrushMappingMode.Absolute,
                    AutoLayoutContent = false,  // required to not enormously slow down rendering
                });
            }
        }
    }
}
