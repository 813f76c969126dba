using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenlaNia.Controls
{
	/// <summary>
	/// Scaling of sizes and bitmaps from the 96 dpi design size to the screen's dpi.
	/// </summary>
	public static class Control2
	{
		private static SizeF? _autoScaleSize;

		/// <summary>
		/// The screen's dpi against 96 dpi, e.g. 1.5 x 1.5 at 144 dpi.
		/// </summary>
		public static SizeF AutoScaleSize
		{
			get
			{
				if (_autoScaleSize == null)
				{
					try
					{
						using (var screen = Graphics.FromHwnd(IntPtr.Zero))
						{
							_autoScaleSize = new SizeF(screen.DpiX / 96f, screen.DpiY / 96f);
						}
					}
					catch
					{
						_autoScaleSize = new SizeF(1f, 1f);
					}
				}
				return _autoScaleSize.Value;
			}
		}

		public static bool NeedsScaling => AutoScaleSize.Width != 1f || AutoScaleSize.Height != 1f;

		public static int ScaleX(int value) => (int)Math.Round(value * AutoScaleSize.Width);

		public static int ScaleY(int value) => (int)Math.Round(value * AutoScaleSize.Height);

		/// <summary>
		/// Scales by the smaller of both factors, so a square stays square.
		/// </summary>
		public static int ScaleProportional(int value) => (int)Math.Round(value * Math.Min(AutoScaleSize.Width, AutoScaleSize.Height));

		/// <summary>
		/// A size of value x value, scaled when scale is true.
		/// </summary>
		public static Size GetSize(int value, bool scale) => scale ? new Size(ScaleX(value), ScaleY(value)) : new Size(value, value);

		public static Bitmap ScaleBitmap(Bitmap bitmap)
		{
			if (bitmap == null || !NeedsScaling) return bitmap;
			return new Bitmap(bitmap, new Size(ScaleX(bitmap.Width), ScaleY(bitmap.Height)));
		}
	}
}
