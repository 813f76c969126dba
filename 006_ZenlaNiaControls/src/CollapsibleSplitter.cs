/*
 * Draws a narrow docked strip with a centered collapse button, made of five small arrow triangles,
 * and raises CollapseButtonClicked when a mouse button is released over that button. Clicking does
 * not change IsCollapsed itself; it only repaints and raises the event. Brushes and the button
 * rectangle are built lazily and cached. ColorScheme, IsCollapsed and OnResize dispose and null
 * the affected brushes, so the next paint rebuilds them for the new colors, state or size. Moving
 * the mouse with no button held updates the hover state, which swaps the cursor and repaints the
 * button area.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Drawing;

namespace ZenlaNia.Controls
{
	public class CollapsibleSplitter : Control
	{
		#region Fields

		private ColorScheme _colorScheme = ColorSchemes.Default;
		private Brush _arrowBrush;
		private Brush _backBrush;
		private Brush _collapseButtonBrush;
		private Brush _collapseButtonHotTrackBrush;
		private Rectangle _collapseButtonRect;
		private bool _isCollapsed;
		private bool _isMouseOverCollapseButton;
		/// <summary>
		/// Height of the collapse button: the result of Control2.ScaleProportional(44), computed
		/// once for the type and shared by every instance.
		/// </summary>
		private static readonly int CenteredRectExtent = Control2.ScaleProportional(44);
		private IContainer components = null;

		#endregion
		#region Constructor

		public CollapsibleSplitter()
		{
			// Creates the components container that Dispose releases.
			InitializeComponent();

			// Default Values.
			base.Dock = DockStyle.Left;
			// Dock is set through base.Dock above, bypassing the DockStyle setter, so its Width =
			// 8 branch does not run at construction.
			CausesValidation = false;
			if(LicenseManager.UsageMode != LicenseUsageMode.Designtime)
				Cursor = KnownCursors.VSplit;

			// ResizeRedraw matters because the gradient and the button position both depend on the
			// control's size.
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);

		}

		#endregion

		#region Properties

		/// <summary>
		/// A solid brush in DarkDark, used for the arrows when the button is neither hovered nor
		/// pressed; only a ColorScheme change discards it, because its colors do not depend on
		/// size.
		/// </summary>
		private Brush ArrowBrush
		{
			get
			{
				if(_arrowBrush == null)
					_arrowBrush = new SolidBrush(_colorScheme.DarkDark);
				return _arrowBrush;
			}
		}

		/// <summary>
		/// This and the following overrides only forward to the base member; their attributes hide
		/// them from the property grid and from designer serialization.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool AllowDrop
		{
			get { return base.AllowDrop; }
			set { base.AllowDrop = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override AnchorStyles Anchor
		{
			get { return base.Anchor; }
			set { base.Anchor = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor
		{
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Image BackgroundImage
		{
			get { return base.BackgroundImage; }
			set { base.BackgroundImage = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override ImageLayout BackgroundImageLayout
		{
			get { return base.BackgroundImageLayout; }
			set { base.BackgroundImageLayout = value; }
		}

		/// <summary>
		/// Declared with new because CausesValidation is not virtual; the constructor sets it to
		/// false.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool CausesValidation
		{
			get { return base.CausesValidation; }
			set { base.CausesValidation = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Cursor Cursor
		{
			get { return base.Cursor; }
			set { base.Cursor = value; }
		}

		/// <summary>
		/// Routes through DockStyle, so assigning Dock also gets the width and cursor handling for
		/// Left and Right.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override DockStyle Dock
		{
			get { return DockStyle; }
			set { DockStyle = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Font Font
		{
			get { return base.Font; }
			set { base.Font = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color ForeColor
		{
			get { return base.ForeColor; }
			set { base.ForeColor = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Padding Margin
		{
			get { return base.Margin; }
			set { base.Margin = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override RightToLeft RightToLeft
		{
			get { return base.RightToLeft; }
			set { base.RightToLeft = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; }
		}

		/// <summary>
		/// The gradient is fixed to ClientRectangle at creation, so OnResize must discard it for
		/// the fill to follow the new size.
		/// </summary>
		private Brush BackBrush
		{
			get
			{
				if(_backBrush == null)
				{
					_backBrush = new LinearGradientBrush(ClientRectangle, _colorScheme.Middle, _colorScheme.Dark, LinearGradientMode.Vertical);
				}
				return _backBrush;
			}
		}

		private Brush CollapseButtonBrush
		{
			get
			{
				if(_collapseButtonBrush == null)
				{
					// The fill is Dark across CollapseButtonRect; the brush is bounded by that
					// rectangle, which is why size and collapse changes discard it.
					if((Dock == DockStyle.Left && _isCollapsed) || (Dock == DockStyle.Right && !_isCollapsed))
						_collapseButtonBrush = new LinearGradientBrush(CollapseButtonRect, _colorScheme.Dark, _colorScheme.Dark, LinearGradientMode.Horizontal);
					else
						_collapseButtonBrush = new LinearGradientBrush(CollapseButtonRect, _colorScheme.Dark, _colorScheme.Dark, LinearGradientMode.Horizontal);
				}
				return _collapseButtonBrush;
			}
		}

		private Brush CollapseButtonHotTrackBrush
		{
			get
			{
				if(_collapseButtonHotTrackBrush == null)
				{
					if((Dock == DockStyle.Left && _isCollapsed) || (Dock == DockStyle.Right && !_isCollapsed))
						_collapseButtonHotTrackBrush = new LinearGradientBrush(CollapseButtonRect, _colorScheme.DarkDark, _colorScheme.DarkDark, LinearGradientMode.Horizontal);
					else
						_collapseButtonHotTrackBrush = new LinearGradientBrush(CollapseButtonRect, _colorScheme.DarkDark, _colorScheme.DarkDark, LinearGradientMode.Horizontal);
				}
				return _collapseButtonHotTrackBrush;
			}
		}

		/// <summary>
		/// Rectangle.Empty marks "not yet computed"; OnResize resets it. Example: height 200 and
		/// extent 44 give Y = (200 - 44) / 2 = 78, a band from 78 to 122 spanning the full Width.
		/// </summary>
		private Rectangle CollapseButtonRect
		{
			get
			{
				if(_collapseButtonRect == Rectangle.Empty)
					_collapseButtonRect = new Rectangle(ClientRectangle.X, ClientRectangle.Y + ((ClientRectangle.Height - CenteredRectExtent) / 2), Width, CenteredRectExtent);
				return _collapseButtonRect;
			}
		}

		/// <summary>
		/// Gets or sets the color scheme of this <see cref="CollapsibleSplitter"/> instance.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ColorScheme ColorScheme
		{
			get { return _colorScheme; }
			// Disposes all four cached brushes so they are rebuilt with the new colors on the next
			// paint, then repaints the whole control.
			set
			{
				if(value == _colorScheme)
					return;
				_colorScheme = value;
				if(_arrowBrush != null)
				{
					_arrowBrush.Dispose(); _arrowBrush = null;
				}
				if(_backBrush != null)
				{
					_backBrush.Dispose(); _backBrush = null;
				}
				if(_collapseButtonBrush != null)
				{
					_collapseButtonBrush.Dispose(); _collapseButtonBrush = null;
				}
				if(_collapseButtonHotTrackBrush != null)
				{
					_collapseButtonHotTrackBrush.Dispose(); _collapseButtonHotTrackBrush = null;
				}
				Invalidate();
			}
		}
		/// <summary>
		/// Only Left and Right force an 8-pixel width and the VSplit cursor; other values pass
		/// straight to base.Dock. Assigning the current value returns early, so Width is not reset.
		/// </summary>
		public DockStyle DockStyle
		{
			get { return base.Dock; }
			set
			{
				if(value == base.Dock)
					return;

				switch(value)
				{
					case DockStyle.Left:
					case DockStyle.Right:
						Width = 8;
						Cursor = Cursors.VSplit;
						break;
				}
				base.Dock = value;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsCollapsed
		{
			get { return _isCollapsed; }
			// The button brushes are discarded because they depend on collapse state and dock.
			// Only the button area is repainted, where the arrows flip direction through
			// GetArrowPointArray.
			set
			{
				if(value == _isCollapsed)
					return;

				_isCollapsed = value;
				if(_collapseButtonBrush != null)
				{
					_collapseButtonBrush.Dispose(); _collapseButtonBrush = null;
				}
				if(_collapseButtonHotTrackBrush != null)
				{
					_collapseButtonHotTrackBrush.Dispose(); _collapseButtonHotTrackBrush = null;
				}
				Invalidate(CollapseButtonRect);
			}
		}

		public bool IsMouseOverCollapseButton
		{
			get { return _isMouseOverCollapseButton; }
			// The private setter repaints the button so it shows the hover look, and switches to
			// the Arrow cursor over it and back to VSplit elsewhere.
			private set
			{
				if(value == _isMouseOverCollapseButton)
					return;
				_isMouseOverCollapseButton = value;
				Invalidate(CollapseButtonRect);
				if(_isMouseOverCollapseButton)
					Cursor = Cursors.Arrow;
				else
					Cursor = Cursors.VSplit;
			}
		}
		#endregion

		#region EventHandlers
		public event EventHandler CollapseButtonClicked;
		/// <summary>
		/// Handlers receive null as sender, so they cannot use sender to find the splitter.
		/// </summary>
		private void OnCollapseButtonClicked()
		{
			if(CollapseButtonClicked != null)
				CollapseButtonClicked(null, EventArgs.Empty);
		}
		#endregion

		#region Overridden Methods
		/// <summary>
		/// Clearing CollapseButtonClicked releases the references to subscribers along with the
		/// cached brushes.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null)
					components.Dispose();

				if(_arrowBrush != null) _arrowBrush.Dispose();
				if(_backBrush != null) _backBrush.Dispose();
				if(_collapseButtonBrush != null) _collapseButtonBrush.Dispose();
				if(_collapseButtonHotTrackBrush != null) _collapseButtonHotTrackBrush.Dispose();
				CollapseButtonClicked = null;
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Repaints on focus changes so that OnPaintBackground draws or removes the focus
		/// rectangle.
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			Invalidate();
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			Invalidate();
		}
		/// <summary>
		/// Repaints the button on press so that PaintVertical, which reads the live MouseButtons
		/// state, draws the pressed look.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if(_isMouseOverCollapseButton)
				Invalidate(CollapseButtonRect);
			base.OnMouseDown(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			IsMouseOverCollapseButton = false;
			base.OnMouseLeave(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			// Hover is updated only while no button is held. A press that starts on the button
			// keeps hover true even if the pointer is dragged off, so OnMouseUp still raises the
			// click.
			if(e.Button == MouseButtons.None)
			{
				IsMouseOverCollapseButton = CollapseButtonRect.Contains(e.Location);
			}
			base.OnMouseMove(e);
		}

		/// <summary>
		/// Any mouse button released while hovering counts as a click.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			if(_isMouseOverCollapseButton)
			{
				Invalidate(CollapseButtonRect);
				OnCollapseButtonClicked();
			}
			base.OnMouseUp(e);
		}
		/// <summary>
		/// Paints a white band of height Padding.Top, a separator line at Padding.Top, and the
		/// gradient from one scaled unit below it. With Padding.Top 0 the band is empty and the
		/// line sits at y = 0. Only InvalidOperationException is caught and reported to Telemetry;
		/// other exceptions propagate.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			try
			{
				var rectangle = new Rectangle(0, Padding.Top + Control2.ScaleProportional(1), ClientRectangle.Width, ClientRectangle.Height - Padding.Top - Control2.ScaleProportional(1));
				pevent.Graphics.FillRectangle(BackBrush, rectangle);
				rectangle = new Rectangle(0, 0, ClientRectangle.Width, Padding.Top);
				pevent.Graphics.FillRectangle(Brushes.White, rectangle);
				// The pen is looked up by reflection on every paint and is not owned here, so it
				// must not be disposed.
				var darkLine = GetDarkLineGrayPen();
				pevent.Graphics.DrawLine(darkLine, 0, Padding.Top, ClientRectangle.Width, Padding.Top);

				// Check focused state.
				if(Focused)
					ControlPaint.DrawFocusRectangle(pevent.Graphics, ClientRectangle);
			}
			catch(InvalidOperationException exception)
			{
				Telemetry.TrackException(exception);
			}

		}
		/// <summary>
		/// The button is drawn over the background painted in OnPaintBackground.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			PaintVertical(pe.Graphics);
		}

		/// <summary>
		/// The rectangle is cleared before base.OnResize so that Resize handlers and the following
		/// repaint see geometry recomputed for the new size. ArrowBrush is kept because it is a
		/// solid color.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			if(_backBrush != null)
			{
				_backBrush.Dispose(); _backBrush = null;
			}
			if(_collapseButtonBrush != null)
			{
				_collapseButtonBrush.Dispose(); _collapseButtonBrush = null;
			}
			if(_collapseButtonHotTrackBrush != null)
			{
				_collapseButtonHotTrackBrush.Dispose(); _collapseButtonHotTrackBrush = null;
			}
			_collapseButtonRect = Rectangle.Empty;
			base.OnResize(e);
		}
		
		#endregion
		#region Methods
		/// <summary>
		/// Returns a triangle inside a box of about 4 by 6 scaled units at (x, y). The first branch
		/// points right, with its apex at x + 4; it is used when docked Left and collapsed, or
		/// docked Right and expanded. The other branch points left, with its apex at x.
		/// </summary>
		private Point[] GetArrowPointArray(int x, int y)
		{
			var array = new Point[3];

			if((Dock == DockStyle.Left && _isCollapsed) || (Dock == DockStyle.Right && !_isCollapsed))
			{
				array[0] = new Point(x + Control2.ScaleProportional(1), y);
				array[1] = new Point(x + Control2.ScaleProportional(4), y + Control2.ScaleProportional(3));
				array[2] = new Point(x + Control2.ScaleProportional(1), y + Control2.ScaleProportional(6));
			}
			else
			{
				array[0] = new Point(x + Control2.ScaleProportional(3), y);
				array[1] = new Point(x, y + Control2.ScaleProportional(3));
				array[2] = new Point(x + Control2.ScaleProportional(3), y + Control2.ScaleProportional(6));
			}
			return array;
		}

		/// <summary>
		/// Draws five arrows 8 scaled units apart, starting 3 below the button top at x + 2.
		/// Unscaled, they sit at offsets 3, 11, 19, 27 and 35, and the last one ends at 41, inside
		/// the 44-unit button.
		/// </summary>
		private void PaintVertical(Graphics g)
		{
			try
			{
				if(_isMouseOverCollapseButton)
				{
					// Pressed while hovering gives white arrows on the hot-track fill; hovering
					// alone gives black arrows; otherwise the arrows are DarkDark on the Dark
					// fill.
					if(MouseButtons == MouseButtons.Left)
					{
						g.FillRectangle(CollapseButtonHotTrackBrush, CollapseButtonRect);
						for(int i = 0; i < 5; i++)
						{
							g.FillPolygon(Brushes.White, GetArrowPointArray(CollapseButtonRect.X + Control2.ScaleProportional(2), CollapseButtonRect.Y + Control2.ScaleProportional(3) + (i * Control2.ScaleProportional(8))));
						}
					}
					else
					{
						g.FillRectangle(CollapseButtonHotTrackBrush, CollapseButtonRect);
						for(int i = 0; i < 5; i++)
						{
							g.FillPolygon(Brushes.Black, GetArrowPointArray(CollapseButtonRect.X + Control2.ScaleProportional(2), CollapseButtonRect.Y + Control2.ScaleProportional(3) + (i * Control2.ScaleProportional(8))));
						}
					}
				}
				else
				{
					g.FillRectangle(CollapseButtonBrush, CollapseButtonRect);
					for(int i = 0; i < 5; i++)
					{
						g.FillPolygon(ArrowBrush, GetArrowPointArray(CollapseButtonRect.X + Control2.ScaleProportional(2), CollapseButtonRect.Y + Control2.ScaleProportional(3) + (i * Control2.ScaleProportional(8))));
					}
				}
			}
			catch(InvalidOperationException exception)
			{
				Telemetry.TrackException(exception);
			}
		}
		/// <summary>
		/// ResetX and ShouldSerializeX follow the naming pattern the Windows Forms designer looks
		/// for, treating VSplit and Left as defaults.
		/// </summary>
		public void ResetCursor()
		{
			Cursor = Cursors.VSplit;
		}
		public void ResetDockStyle()
		{
			DockStyle = DockStyle.Left;
		}
		public bool ShouldSerializeCursor()
		{
			return (Cursor != Cursors.VSplit);
		}
		public bool ShouldSerializeDockStyle()
		{
			return (DockStyle != DockStyle.Left);
		}
		/// <summary>
		/// Gets the DarkLineGray pen from ZenlaNia.Drawing.KnownPens, or <see cref="SystemPens.ControlDark"/> if it is not available.
		/// </summary>
		private Pen GetDarkLineGrayPen()
		{
			// Resolves the type from its assembly-qualified name on every call. Any exception is
			// swallowed, and the shared SystemPens.ControlDark is returned instead.
			try
			{
				// Try to get the pen from ZenlaNia.Drawing.KnownPens
				Type knownPensType = Type.GetType("ZenlaNia.Drawing.KnownPens, ZenlaNia");
				if(knownPensType != null)
				{
					PropertyInfo darkLineProp = knownPensType.GetProperty("DarkLineGray", BindingFlags.Public | BindingFlags.Static);
					if(darkLineProp != null)
					{
						Pen darkLine = darkLineProp.GetValue(null) as Pen;
						if(darkLine != null)
							return darkLine;
					}
				}
			}
			catch
			{
				// Ignore errors and fall through to fallback
			}

			// Fallback To SystemPens.ControlDark
			return SystemPens.ControlDark;
		}

		#endregion

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
