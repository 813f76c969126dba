// Stands in for the Infragistics library (Infragistics.Win.Misc), written from the callers in 006: a group box, a
// Windows Forms GroupBox that draws the rectangular solid border in its content area's border color and the caption in
// its header's text color.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// Paints a one-pixel rectangle only for RectangularSolid, starting half the caption's height
	/// down, in the content area's border color (else ControlDark), with the caption on a
	/// back-colored strip in the header's color (GrayText when disabled); other styles paint as a
	/// plain GroupBox.
	/// </summary>
	public enum GroupBoxBorderStyle
	{
		Default,
		RectangularSolid
	}

	public enum GroupBoxViewStyle
	{
		Default
	}

	public class UltraGroupBox : GroupBox, ISupportInitialize
	{
		private GroupBoxBorderStyle _borderStyle;
		private AppearanceBase _appearance, _contentAreaAppearance, _headerAppearance;

		public GroupBoxBorderStyle BorderStyle
		{
			get => _borderStyle;
			set
			{
				_borderStyle = value;
				Invalidate();
			}
		}

		public virtual GroupBoxViewStyle ViewStyle { get; set; }

		/// <summary>The colors and font of the whole group box.</summary>
		public AppearanceBase Appearance
		{
			get => _appearance ??= Watch(new Appearance());
			set
			{
				_appearance = value is null ? null : Watch(value);
				_appearance?.ApplyTo(this);
			}
		}

		public AppearanceBase ContentAreaAppearance => _contentAreaAppearance ??= Watch(new Appearance());

		public AppearanceBase HeaderAppearance => _headerAppearance ??= Watch(new Appearance());

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }

		private AppearanceBase Watch(AppearanceBase appearance)
		{
			appearance.Changed += (sender, e) =>
			{
				_appearance?.ApplyTo(this);
				Invalidate();
			};
			return appearance;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (_borderStyle != GroupBoxBorderStyle.RectangularSolid)
			{
				base.OnPaint(e);
				return;
			}

			var textSize = string.IsNullOrEmpty(Text) ? Size.Empty : TextRenderer.MeasureText(e.Graphics, Text, Font);
			var top = textSize.IsEmpty ? 0 : textSize.Height / 2;
			var borderColor = _contentAreaAppearance is not null && !_contentAreaAppearance.BorderColor.IsEmpty ? _contentAreaAppearance.BorderColor : SystemColors.ControlDark;
			using (var pen = new Pen(borderColor))
				e.Graphics.DrawRectangle(pen, 0, top, Width - 1, Height - top - 1);

			if (textSize.IsEmpty)
				return;
			var textColor = _headerAppearance is not null && !_headerAppearance.ForeColor.IsEmpty ? _headerAppearance.ForeColor : ForeColor;
			var textBounds = new Rectangle(6, 0, textSize.Width + 2, textSize.Height);
			using (var brush = new SolidBrush(BackColor))
				e.Graphics.FillRectangle(brush, textBounds);
			TextRenderer.DrawText(e.Graphics, Text, Font, textBounds, Enabled ? textColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter);
		}
	}
}
