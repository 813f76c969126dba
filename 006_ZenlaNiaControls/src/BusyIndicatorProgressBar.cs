/*
 * Draws a busy indicator whose width grows by one per Update call up to ProgressBarMaxWidth, then
 * shrinks back to ProgressBarMinWidth, and repeats. Paint fills a rectangle at the current width,
 * and Reset returns it to InitialWidth, moving forward.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System;
using System.Windows.Forms;

namespace ZenlaNia.Controls
{
	public sealed class BusyIndicatorProgressBar
	{
		private int _lastProgressWidth;
		public Color Color { get; set; } = Color.Green;
		public int InitialWidth { get; set; }
		public int ProgressBarMaxWidth { get; set; } = 20;
		public int ProgressBarMinWidth { get; set; } = 5;
		public int ProgressBarHeight { get; set; } = 5;

		public BusyIndicatorProgressBar() : this(15) { }
		public BusyIndicatorProgressBar(int initialWidth)
		{
			InitialWidth = initialWidth;
			// For any input this equals initialWidth: for 15, Min gives 5 and Max(5, 15) gives 15.
			_lastProgressWidth = Math.Max(Math.Min(initialWidth, ProgressBarMinWidth), initialWidth);
		}

		private ProgressDirection _progressDirection = ProgressDirection.Forward;

		internal void Update()
		{
			switch (_progressDirection)
			{
				case ProgressDirection.Forward:
					_lastProgressWidth++;
					// The clamp means a width above the maximum snaps to it and turns back: 25
					// with a maximum of 20 becomes 20.
					_lastProgressWidth = Math.Min(ProgressBarMaxWidth, _lastProgressWidth);

					if (_lastProgressWidth == ProgressBarMaxWidth)
						_progressDirection = ProgressDirection.Backward;
					break;
				case ProgressDirection.Backward:
					_lastProgressWidth--;
					_lastProgressWidth = Math.Max(ProgressBarMinWidth, _lastProgressWidth);

					if (_lastProgressWidth == ProgressBarMinWidth)
						_progressDirection = ProgressDirection.Forward;
					break;
			}
		}

		internal void Reset()
		{
			_lastProgressWidth = InitialWidth;
			_progressDirection = ProgressDirection.Forward;
		}

		internal void Paint(Graphics g, int x, int y)
		{
			// Each call creates and disposes its own brush, so a change to Color shows on the next
			// paint.
			using (SolidBrush b = new SolidBrush(Color))
			{
				g.FillRectangle(b, x, y, Control2.ScaleX(_lastProgressWidth), Control2.ScaleY(ProgressBarHeight));
			}
		}
	}

	internal enum ProgressDirection
	{
		Forward,
		Backward
	}
}
