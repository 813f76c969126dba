using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

// Windows Forms controls share one message loop: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenlaNia.Controls.Tests
{
	internal static class UI
	{
		/// <summary>
		/// Processes window messages until the condition holds or the time is up.
		/// </summary>
		public static bool PumpUntil(Func<bool> condition, int milliseconds = 3000)
		{
			var watch = Stopwatch.StartNew();
			while (!condition())
			{
				if (watch.ElapsedMilliseconds > milliseconds) return false;
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			return true;
		}

		public static void Pump(int milliseconds)
		{
			PumpUntil(() => false, milliseconds);
		}

		/// <summary>The control's client area as the screen shows it after a repaint.</summary>
		public static Bitmap Screenshot(Control control)
		{
			control.Refresh();
			Pump(200);
			var bitmap = new Bitmap(control.ClientSize.Width, control.ClientSize.Height);
			using (Graphics g = Graphics.FromImage(bitmap))
				g.CopyFromScreen(control.PointToScreen(Point.Empty), Point.Empty, bitmap.Size);
			return bitmap;
		}
	}
}
