/*
 * Paints a split container's splitter bar itself at run time. While the control has focus the bar
 * is filled with a color-scheme brush; otherwise it uses the splitter color, or the back color
 * when none is set. A horizontal splitter also gets a centred row of five small grip dots. Design
 * mode keeps the standard background painting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZenlaNia.Drawing;

namespace ZenlaNia.Controls
{
	public class SplitContainerEx : SplitContainer
	{
		#region Private fields

		private ColorScheme _colorScheme = ColorSchemes.Default;
		private SolidBrush _backColorBrush;
		private SolidBrush _splitterBrush;
		private ColorSchemeMember _colorSchemeMemberWhenFocused = ColorSchemeMember.Dark;

		#endregion

		#region Constructors

		public SplitContainerEx()
		{
			// UserPaint with AllPaintingInWmPaint routes background painting through
			// OnPaintBackground below, and ResizeRedraw repaints after each size change.
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
			_backColorBrush = new SolidBrush(BackColor);
		}

		#endregion


		#region Properties

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ColorScheme ColorScheme
		{
			get => _colorScheme;
			set
			{
				if (value == _colorScheme)
					return;
				_colorScheme = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The color that is used if the panel has the focus.
		/// </summary>
		[DefaultValue(typeof(ColorSchemeMember), "Dark")]
		public ColorSchemeMember ColorSchemeMemberWhenFocused
		{
			get => _colorSchemeMemberWhenFocused; set
			{
				_colorSchemeMemberWhenFocused = value;
			}
		}

		[DefaultValue(typeof(Color), "Transparent")]
		public Color SplitterColor
		{
			// A null brush stands for Transparent, which makes the bar use the back color brush. A
			// non-transparent color reuses the existing brush by changing its color.
			get => (_splitterBrush == null) ? Color.Transparent : _splitterBrush.Color;
			set
			{
				if (value == Color.Transparent)
					_splitterBrush = null;
				else
				{
					if (_splitterBrush != null)
						if (value == _splitterBrush.Color) return;

					if (_splitterBrush == null) _splitterBrush = new SolidBrush(value);
					else _splitterBrush.Color = value;

					Invalidate();
				}
			}
		}

		#endregion

		#region Overridden methods

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			// Keeps the cached back color brush in step with the property, because the unfocused
			// bar may be filled with it.
			_backColorBrush.Color = BackColor;
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			// Repaints after each key release, so the splitter is redrawn with the brush for the
			// current focus state.
			Invalidate();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (DesignMode)
				base.OnPaintBackground(e);
			else
				PaintBackgroundRuntime(e);
		}

		private void PaintBackgroundRuntime(PaintEventArgs e)
		{
			try
			{
				// When focused, the brush comes from KnownBrushes for the scheme's focus member.
				// Otherwise it is the splitter brush, or the back color brush when no splitter
				// color is set.
				Brush brush = !Focused ? _splitterBrush ?? (Brush)_backColorBrush : KnownBrushes.GetBrush(_colorScheme.GetKnownColorIdentifier(_colorSchemeMemberWhenFocused));
				e.Graphics.FillRectangle(brush, SplitterRectangle);
				var dotSize = 2;
				var dotGap = dotSize + 3;
				// Five 2-pixel dots placed 7 pixels apart span 4 * 7 + 2 = 30 pixels, matching
				// this offset, so the row is centred. For a 100-pixel bar, dotX starts 35 pixels
				// in and the last dot ends at 65. The dots sit on the bar's top edge.
				var locationOffset = dotSize * 5 + 20;
				var dotX = SplitterRectangle.Left + (SplitterRectangle.Width - locationOffset) / 2;
				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				if (Orientation == Orientation.Horizontal)
				{
					//Draw round dots for the grip in the splitter.
					for (int i = 0; i < 5; i++)
					{
						Rectangle dotRect = new Rectangle(dotX, SplitterRectangle.Top, dotSize, dotSize);
						e.Graphics.FillEllipse(KnownBrushes.GetBrush(_colorScheme.GetKnownColorIdentifier(ColorSchemeMember.LineGray)), dotRect);
						dotX += dotSize + dotGap;
					}
				}
			}
			catch (InvalidOperationException ex)
			{
				// A failure while painting is sent to telemetry rather than thrown out of the
				// paint handler.
				ApplicationInsights.Telemetry.TrackException(ex);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Releases the back color brush created in the constructor.
			if (_backColorBrush != null) _backColorBrush.Dispose();
			base.Dispose(disposing);
		}

		#endregion
	}
}
