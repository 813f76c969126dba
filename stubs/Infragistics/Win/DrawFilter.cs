// Stands in for the Infragistics library (Infragistics.Win), written from the callers in 006 and 008: draw and creation
// filters. The controls of this stub accept a filter and keep it, and do not call it: they draw through their
// Windows Forms controls. The drawing helpers of UIElementDrawParams draw for real on the Graphics they are given.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Infragistics.Win
{
	[Flags]
	public enum DrawPhase
	{
		None = 0,
		BeforeDrawElement = 1,
		AfterDrawElement = 2,
		BeforeDrawBackColor = 4,
		BeforeDrawImage = 8,
		BeforeDrawText = 16,
		BeforeDrawBorders = 32,
		BeforeDrawFocus = 64
	}

	public interface IUIElementDrawFilter
	{
		DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);

		bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
	}

	/// <summary>A filter that may change the elements a control creates; accepted and not called.</summary>
	public interface IUIElementCreationFilter
	{
	}

	public struct UIElementDrawParams
	{
		internal UIElementDrawParams(UIElement element, Graphics graphics, Font font, Brush textBrush)
		{
			Element = element;
			Graphics = graphics;
			Font = font;
			TextBrush = textBrush;
		}

		public UIElement Element { get; }

		public Graphics Graphics { get; }

		public Font Font { get; }

		public Brush TextBrush { get; }

		/// <summary>Draws the given sides of <paramref name="rect"/> as one-pixel lines in <paramref name="color"/>, inside <paramref name="clipRect"/>.</summary>
		public void DrawBorders(UIElementBorderStyle borderStyle, Border3DSide sides, Color color, Rectangle rect, Rectangle clipRect)
		{
			if (borderStyle == UIElementBorderStyle.None || rect.Width <= 0 || rect.Height <= 0)
				return;

			var state = Graphics.Save();
			Graphics.SetClip(clipRect);
			using (var pen = new Pen(color))
			{
				int right = rect.Right - 1, bottom = rect.Bottom - 1;
				if ((sides & Border3DSide.Left) != 0) Graphics.DrawLine(pen, rect.Left, rect.Top, rect.Left, bottom);
				if ((sides & Border3DSide.Top) != 0) Graphics.DrawLine(pen, rect.Left, rect.Top, right, rect.Top);
				if ((sides & Border3DSide.Right) != 0) Graphics.DrawLine(pen, right, rect.Top, right, bottom);
				if ((sides & Border3DSide.Bottom) != 0) Graphics.DrawLine(pen, rect.Left, bottom, right, bottom);
			}
			Graphics.Restore(state);
		}

		/// <summary>Draws an arrow pointing in <paramref name="direction"/>, centred in <paramref name="rect"/>, at most <paramref name="size"/> large.</summary>
		public void DrawArrowIndicator(ScrollButton direction, Rectangle rect, Size size, UIElementButtonState buttonState, bool disabled)
			=> DrawArrowIndicator(direction, rect, size, Size.Empty, disabled, false);

		/// <summary>As the other overload, with the arrow moved by <paramref name="offset"/>.</summary>
		public void DrawArrowIndicator(ScrollButton direction, Rectangle rect, Size size, Size offset, bool disabled, bool hotTracked)
		{
			var width = Math.Min(size.Width, rect.Width) / 3;
			var height = Math.Min(size.Height, rect.Height) / 3;
			var cx = rect.Left + rect.Width / 2 + offset.Width;
			var cy = rect.Top + rect.Height / 2 + offset.Height;
			var points = direction switch
			{
				ScrollButton.Up => new[] { new Point(cx - width, cy + height / 2), new Point(cx + width, cy + height / 2), new Point(cx, cy - height / 2) },
				ScrollButton.Left => new[] { new Point(cx + width / 2, cy - height), new Point(cx + width / 2, cy + height), new Point(cx - width / 2, cy) },
				ScrollButton.Right => new[] { new Point(cx - width / 2, cy - height), new Point(cx - width / 2, cy + height), new Point(cx + width / 2, cy) },
				_ => new[] { new Point(cx - width, cy - height / 2), new Point(cx + width, cy - height / 2), new Point(cx, cy + height / 2) }
			};
			using (var brush = new SolidBrush(disabled ? SystemColors.GrayText : SystemColors.ControlText))
				Graphics.FillPolygon(brush, points);
		}

		public void DrawImage(Image image, Rectangle rect, bool preserveAspectRatio, ImageAttributes imageAttributes)
		{
			if (image is null)
				return;
			var target = rect;
			if (preserveAspectRatio && image.Width > 0 && image.Height > 0)
			{
				var scale = Math.Min((float)rect.Width / image.Width, (float)rect.Height / image.Height);
				var size = new Size((int)(image.Width * scale), (int)(image.Height * scale));
				target = new Rectangle(rect.Left + (rect.Width - size.Width) / 2, rect.Top + (rect.Height - size.Height) / 2, size.Width, size.Height);
			}
			else
			{
				// The image keeps its own size and is centred vertically in the rectangle.
				target = new Rectangle(rect.Left, rect.Top + (rect.Height - image.Height) / 2, Math.Min(image.Width, rect.Width), Math.Min(image.Height, rect.Height));
			}
			Graphics.DrawImage(image, target, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttributes);
		}

		public void DrawString(Rectangle rect, string text, bool wrapText, bool alignCenter)
		{
			if (string.IsNullOrEmpty(text))
				return;
			using var format = new StringFormat
			{
				Alignment = StringAlignment.Center,
				LineAlignment = StringAlignment.Center,
				Trimming = StringTrimming.EllipsisCharacter
			};
			if (!wrapText)
				format.FormatFlags |= StringFormatFlags.NoWrap;
			Graphics.DrawString(text, Font ?? Control.DefaultFont, TextBrush ?? SystemBrushes.ControlText, rect, format);
		}
	}
}
