/*
 * A progress bar painted by hand: it draws the themed empty bar when visual styles allow, then
 * fills a ForeColor block inset by two pixels. The brush is cached, replaced when ForeColor
 * changes and disposed with the control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZenlaNia.Controls
{
	public class DotNetProgressBarWithColor : System.Windows.Forms.ProgressBar
	{
		SolidBrush _foregroundBrush;

		protected override void OnForeColorChanged(System.EventArgs e)
		{
			if (_foregroundBrush != null)
				_foregroundBrush.Dispose();

			_foregroundBrush = new SolidBrush(ForeColor);

			base.OnForeColorChanged(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			var rec = e.ClipRectangle;
			// Example: clip width 200, Value 50, Maximum 100 gives 200*0.5-4 = 96 pixels.
			rec.Width = (int)(rec.Width * ((double)Value / Maximum)) - 4;

			if (ProgressBarRenderer.IsSupported)
				ProgressBarRenderer.DrawHorizontalBar(e.Graphics, e.ClipRectangle);

			if (_foregroundBrush == null)
				_foregroundBrush = new SolidBrush(ForeColor);

			rec.Height -= 4;
			e.Graphics.FillRectangle(_foregroundBrush, 2, 2, rec.Width, rec.Height);
		}

		public DotNetProgressBarWithColor()
		{
			SetStyle(ControlStyles.UserPaint, true);
		}

		protected override void Dispose(bool disposing)
		{
			if (_foregroundBrush != null)
				_foregroundBrush.Dispose();

			base.Dispose(disposing);
		}
	}
}
