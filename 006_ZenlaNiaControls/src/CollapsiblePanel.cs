/*
 * Turns a panel into a side bar that collapses itself when it gets too narrow. Each resize runs
 * RefreshState, which compares the width with the collapse threshold. Below the threshold,
 * Collapse hides the visible children and shrinks a left- or right-docked panel to the collapsed
 * width. While collapsed, painting switches to a filled, bordered background with the collapsed
 * text drawn bottom to top. At or above the threshold, Expand shows exactly those children again
 * and restores the recorded preferred width. SuspendRefresh and ResumeRefresh share a counter that
 * holds these checks back while layout changes are batched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using ZenlaNia.Drawing;
using FontStyle = System.Drawing.FontStyle;

namespace ZenlaNia.Controls
{
	public class CollapsiblePanel : Panel
	{
		#region Fields

		private string _collapsedText = string.Empty;
		/// <summary>
		/// The collapsed width has to stay below this threshold. Collapse resizes a docked panel to
		/// the collapsed width, and that resize runs RefreshState again, which would expand the
		/// panel at once if the new width reached the threshold.
		/// </summary>
		private int _collapseThreshold = 200;
		private int _collapsedWith = 30;
		private ColorScheme _colorScheme = ColorSchemes.Default;
		/// <summary>
		/// Holds the children that were visible at the moment of collapsing. Expand shows only
		/// these, so a child hidden before the collapse stays hidden.
		/// </summary>
		private List<Control> _visibleControlsWhenCollapsing;
		private Brush _collapsedBackBrush;
		private Font _collapsedFont;
		private Brush _foreColorBrush;
		private bool _isCollapsed;
		private int _preferredWidth = 250;

		private static StringFormat _stringFormat;
		/// <summary>
		/// Counts nested SuspendRefresh calls. While it is above zero, resizes neither collapse nor
		/// expand the panel.
		/// </summary>
		private int _suspendRefreshCounter;

		#endregion

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (_isCollapsed)
			{
				// Places the text in the upper two fifths of the panel. With a client height of
				// 500, s = 500 - 100 * 2 = 300, so the box spans 300 to 500 along the rotated
				// axis, which runs upward from the bottom edge.
				var s = ClientSize.Height - ClientSize.Height / 5 * 2;
				var rect = new Rectangle(s, 0, ClientSize.Height - s, ClientSize.Width - 1.ScaleX());
				e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
				// Moving the origin to the bottom-left corner and rotating by 270 degrees makes x
				// run up the panel and y run across it. The text therefore reads bottom to top,
				// and the box height becomes the panel width.
				e.Graphics.TranslateTransform(0, ClientSize.Height);
				e.Graphics.RotateTransform(270);
				e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

				// Use reflection-safe approach to get TitleBlue brush
				Brush titleBlueBrush = GetTitleBlueBrush();
				e.Graphics.DrawString(_collapsedText, CollapsedFont, titleBlueBrush, rect, StringFormat);
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// An InvalidOperationException during background painting is reported to telemetry
			// instead of escaping the paint handler.
			try
			{
				if (_isCollapsed)
				{
					// In the collapsed state this fill and border replace the base background
					// completely, so the method returns before base painting.
					e.Graphics.FillRectangle(CollapsedBackBrush, ClientRectangle);

					// Use reflection-safe approach to get LightLineGray pen
					Pen borderPen = GetLightLineGrayPen();
					e.Graphics.DrawRectangle(borderPen, 0, 0, ClientRectangle.Width - 1.ScaleX(), ClientRectangle.Height - 1.ScaleX());
					return;
				}

				base.OnPaintBackground(e);
			}
			catch (InvalidOperationException ex)
			{
				ApplicationInsights.Telemetry.TrackException(ex);
			}
		}

		protected override void OnResize(EventArgs eventargs)
		{
			base.OnResize(eventargs);
			// The width change is ignored while refresh is suspended. ResumeRefresh evaluates the
			// final width once the counter drops back to zero.
			if (_suspendRefreshCounter > 0) return;
			RefreshState();
		}

		public CollapsiblePanel()
		{
			// Repaints the whole control on each size change, which the rotated text needs because
			// its position depends on the height.
			SetStyle(ControlStyles.ResizeRedraw, true);
			// The defaults pass through ScaleX only at run time. Values assigned later through the
			// properties are stored as given.
			if (! Environment.DesignTime)
			{
				_collapsedWith = _collapsedWith.ScaleX();
				_collapseThreshold = _collapseThreshold.ScaleX();
				_preferredWidth = _preferredWidth.ScaleX();
			}
		}


		private Brush CollapsedBackBrush
		{
			get
			{
				// Created on the first collapsed paint. The ColorScheme setter clears it, so the
				// next paint rebuilds it from the new scheme's Middle color.
				if (_collapsedBackBrush == null)
					_collapsedBackBrush = new SolidBrush(_colorScheme.Middle);

				return _collapsedBackBrush;
			}
		}

		private Font CollapsedFont
		{
			get
			{
				// Built once as a bold copy of the default title font and reused for the control's
				// lifetime.
				if (_collapsedFont == null)
				{
					// Use reflection-safe approach to get font that may be in the ZenlaNia assembly
					Font defaultTitleFont = GetDefaultTitleFont();
					_collapsedFont = new Font(defaultTitleFont, FontStyle.Bold);
				}
				return _collapsedFont;
			}
		}

		[DefaultValue("")]
		public string CollapsedText
		{
			get => _collapsedText;
			set
			{
				// The ordinal comparison skips redundant assignments. A repaint is needed only
				// while collapsed, because the text is drawn only then.
				if (string.CompareOrdinal(value, _collapsedText) == 0) return;
				_collapsedText = value;
				if (_isCollapsed)
					Invalidate();
			}
		}

		[DefaultValue(200)]
		public int CollapseThreshold
		{
			get => _collapseThreshold;
			set
			{
				if (value == _collapseThreshold)
					return;
				_collapseThreshold = value;
			}
		}

		[DefaultValue(30)]
		public int CollapsedWith
		{
			get => _collapsedWith;
			set
			{
				if (value == _collapsedWith)
					return;
				_collapsedWith = value;
			}
		}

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
				_collapsedBackBrush = null;
				if (_isCollapsed)
					Invalidate();
			}
		}

		private Brush ForeColorBrush
		{
			get
			{
				if (_foreColorBrush == null)
					_foreColorBrush = new SolidBrush(ForeColor);
				return _foreColorBrush;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsCollapsed
		{
			get => _isCollapsed;
			set
			{
				if (value == _isCollapsed)
					return;
				// The field is set before Collapse or Expand runs. A resize they trigger therefore
				// sees the new state, and the re-entered setter stops at the equality check.
				_isCollapsed = value;
				if (_isCollapsed)
					Collapse();
				else
					Expand();
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int PreferredWidth
		{
			get => _preferredWidth;
			set
			{
				if (value == _preferredWidth)
					return;
				_preferredWidth = value;
			}
		}

		private void RefreshState()
		{
			var topLevelForm = TopLevelControl as Form;
			if (topLevelForm == null) return;
			// Skipped while the form is minimized, so minimizing does not change the collapsed
			// state.
			if (topLevelForm.WindowState == FormWindowState.Minimized) return;
			// Example with the unscaled defaults: a width of 150 collapses the panel. A later
			// width of 260 on a collapsed panel is recorded as the preferred width and expands it,
			// and Expand then sets that same width. While expanded, each width at or above 200 is
			// recorded.
			if (Width < _collapseThreshold)
				IsCollapsed = true;
			else if (_isCollapsed)
			{
				_preferredWidth = Width;
				IsCollapsed = false;
			}
			else
				_preferredWidth = Width;
		}

		/// <summary>
		/// One format is shared by all instances and created on first use. It applies no wrapping,
		/// centres the text vertically in its box, and trims too-long text with an ellipsis.
		/// </summary>
		private static StringFormat StringFormat => LazyInitializer.EnsureInitialized(ref _stringFormat, () =>
		{
			var stringFormat = new StringFormat();
			stringFormat.FormatFlags = StringFormatFlags.NoWrap;
			stringFormat.LineAlignment = StringAlignment.Center;
			stringFormat.Trimming = StringTrimming.EllipsisPath;
			return stringFormat;
		});

		private void Collapse()
		{
			_visibleControlsWhenCollapsing = new List<Control>();
			foreach (Control control in Controls)
			{
				if (control.Visible)
				{
					_visibleControlsWhenCollapsing.Add(control);
					control.Visible = false;
				}
			}

			// Only side-docked panels shrink. With other docking the children are hidden, but the
			// size is kept.
			if (Dock == DockStyle.Left || Dock == DockStyle.Right) Width = _collapsedWith;
			Invalidate();
		}

		private void Expand()
		{
			foreach (var control in _visibleControlsWhenCollapsing)
			{
				control.Visible = true;
			}

			if (Dock == DockStyle.Left || Dock == DockStyle.Right)
			{
				Width = _preferredWidth;
			}
		}

		/// <summary>
		/// Extra calls at zero are ignored, and the state is refreshed only when the last nested
		/// suspension ends. Example: two SuspendRefresh calls and then one ResumeRefresh leave the
		/// counter at 1 and do nothing; the second ResumeRefresh brings it to 0 and runs
		/// RefreshState.
		/// </summary>
		public void ResumeRefresh()
		{
			if (_suspendRefreshCounter <= 0) return;
			_suspendRefreshCounter -= 1;
			if (_suspendRefreshCounter > 0) return;
			RefreshState();
		}

		public void SuspendRefresh()
		{
			_suspendRefreshCounter += 1;
		}

		// Cross-assembly access methods to avoid internal type accessibility issues
		private Brush GetTitleBlueBrush()
		{
			// Looks up a public static TitleBlue property on a type found by its
			// assembly-qualified name. A missing type, a missing property, a non-Brush value or
			// any exception falls through to the system highlight brush. The lookup runs on every
			// collapsed paint.
			try
			{
				// Try to access via reflection to avoid compile-time dependency on internal types
				var knownBrushesType = Type.GetType("ZenlaNia.Drawing.KnownBrushes, ZenlaNia");
				if (knownBrushesType != null)
				{
					var titleBlueProperty = knownBrushesType.GetProperty("TitleBlue", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
					if (titleBlueProperty != null)
					{
						var brush = titleBlueProperty.GetValue(null) as Brush;
						if (brush != null) return brush;
					}
				}
			}
			catch
			{
				// Fallback if reflection fails
			}

			// Fallback: use the system highlight brush
			return SystemBrushes.Highlight;
		}

		private Pen GetLightLineGrayPen()
		{
			// Uses the same lookup as GetTitleBlueBrush, for the border pen, and falls back to the
			// system control-light pen.
			try
			{
				// Try to access via reflection to avoid compile-time dependency on internal types
				var knownPensType = Type.GetType("ZenlaNia.Drawing.KnownPens, ZenlaNia");
				if (knownPensType != null)
				{
					var lightLineGrayProperty = knownPensType.GetProperty("LightLineGray", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
					if (lightLineGrayProperty != null)
					{
						var pen = lightLineGrayProperty.GetValue(null) as Pen;
						if (pen != null) return pen;
					}
				}
			}
			catch
			{
				// Fallback if reflection fails
			}

			// Fallback: use the system light control pen
			return SystemPens.ControlLight;
		}

		private Font GetDefaultTitleFont()
		{
			// Uses the same lookup for the title font and falls back to the system default font.
			// CollapsedFont caches the result, so this runs once per control.
			try
			{
				// Try to access via reflection to avoid compile-time dependency on internal types
				var environmentType = Type.GetType("ZenlaNia.Environment, ZenlaNia");
				if (environmentType != null)
				{
					var defaultTitleFontProperty = environmentType.GetProperty("DefaultTitleFont", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
					if (defaultTitleFontProperty != null)
					{
						var font = defaultTitleFontProperty.GetValue(null) as Font;
						if (font != null) return font;
					}
				}
			}
			catch
			{
				// Fallback if reflection fails
			}

			// Fallback: use system default font
			return SystemFonts.DefaultFont;
		}
	}
}
