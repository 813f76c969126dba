/*
 * Returns the display's horizontal device scale by showing a minimized 1x1 window with no taskbar
 * entry, reading M11 of its TransformToDevice matrix, and closing it. Any exception, such as a
 * missing presentation source, yields 1.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Interop;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
    public static class ScreenInfo
    {
        public static double GetScalingFactors()
        {
            try
            {
                var window = new Window
                {
                    Width = 1,
                    Height = 1,
                    ShowInTaskbar = false,
                    WindowState = WindowState.Minimized
                };

                window.Show();

                Matrix m = PresentationSource.FromVisual(window).CompositionTarget.TransformToDevice;
                // M11 is the X scale, for example 1.0 at 96 DPI and 1.5 at 144 DPI.
                var deviceTransformScaleX = m.M11;
                window.Close();
                return deviceTransformScaleX;
            }
            catch (System.Exception)
            {
                return 1;
            }
        }
    }
}
