/*
 * LinkLabel-based label whose Style chooses the font, color, margin and whether the whole text is
 * a link. Each Reset method derives one property from the current style; the constructor calls
 * them all, and the Style setter reruns them. ShouldSerialize methods pair with those defaults,
 * and six of them return false so their properties are never written. Design-time status is read
 * by reflection, and WndProc raises double-click events on the button release that follows a
 * double click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CS_KnownColors = ZenlaNia.Drawing.KnownColors;
using CS_KnownCursors = ZenlaNia.Drawing.KnownCursors;

namespace ZenlaNia.Controls;

public class Label : LinkLabel
{
	/// <summary>
	/// Field initializers run before this body, so each Reset call sees the Standard style; double
	/// buffering is turned on only when the reflected DesignTime value is known to be false.
	/// </summary>
	public Label()
	{
		AutoEllipsis = false;
		AutoSize = true;
		UseMnemonic = false;

		ResetActiveLinkColor();
		ResetFont();
		ResetForeColor();
		ResetLinkArea();
		ResetLinkBehavior();
		ResetLinkColor();
		ResetMargin();
		ResetVisitedLinkColor();

		if (!IsDesignTimeViaReflection())
		{
			DoubleBuffered = true;
		}
	}

	/// <summary>
	/// Reads the static DesignTime property of ZenlaNia.Environment by name. A missing type or
	/// property, or any exception, counts as design time. A found property returns its value, with
	/// null read as false.
	/// </summary>
	private static bool IsDesignTimeViaReflection()
	{
		try
		{
			// Attempt to get ZenlaNia.Environment.DesignTime via reflection to maintain low coupling
			var environmentType = Type.GetType("ZenlaNia.Environment, ZenlaNia");
			if (environmentType != null)
			{
				var designTimeProperty = environmentType.GetProperty("DesignTime", BindingFlags.Public | BindingFlags.Static);
				if (designTimeProperty != null)
				{
					var designTimeValue = (bool?)designTimeProperty.GetValue(null);
					return designTimeValue ?? false;
				}
			}
		}
		catch
		{
			// Fallback if reflection fails - assume design time to be safe
		}

		return true; // Default to safe behavior
	}

	private LabelStyle _style = LabelStyle.Standard;
	private bool _doubleClicked;
	private bool _showFocusRectangle = true;

	#region Property and Event
	public new Color ActiveLinkColor
	{
		get => base.ActiveLinkColor;
		set => base.ActiveLinkColor = value;
	}

	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public new bool AutoEllipsis
	{
		get => base.AutoEllipsis;
		set => base.AutoEllipsis = value;
	}

	/// <summary>
	/// Keeps AutoEllipsis the opposite of AutoSize, so a fixed-size label truncates with an
	/// ellipsis; the early return skips this when the value is unchanged.
	/// </summary>
	[DefaultValue(true)]
	public new bool AutoSize
	{
		get => base.AutoSize;
		set
		{
			if (value == AutoSize)
			{
				return;
			}

			base.AutoSize = value;
			AutoEllipsis = !AutoSize;
		}
	}

	public override Font Font
	{
		get => base.Font;
		set => base.Font = value;
	}

	public override Color ForeColor
	{
		get => base.ForeColor;
		set => base.ForeColor = value;
	}

	public new LinkArea LinkArea
	{
		get => base.LinkArea;
		set => base.LinkArea = value;
	}

	/// <summary>
	/// Only HoverUnderline maps across; every other base value reads back as NeverUnderline, and
	/// every other GarvetroLinkBehavior value is stored as NeverUnderline.
	/// </summary>
	public new GarvetroLinkBehavior LinkBehavior
	{
		get => base.LinkBehavior switch
		{
			System.Windows.Forms.LinkBehavior.HoverUnderline => GarvetroLinkBehavior.HoverUnderline,
			_ => GarvetroLinkBehavior.NeverUnderline,
		};

		set => base.LinkBehavior = value switch
		{
			GarvetroLinkBehavior.HoverUnderline => System.Windows.Forms.LinkBehavior.HoverUnderline,
			_ => System.Windows.Forms.LinkBehavior.NeverUnderline,
		};
	}

	public new Color LinkColor
	{
		get => base.LinkColor;
		set => base.LinkColor = value;
	}

	public new Padding Margin
	{
		get => base.Margin;
		set => base.Margin = value;
	}

	[DefaultValue(typeof(LabelStyle), "Standard")]
	public LabelStyle Style
	{
		get => _style;
		set
		{
			if (value == _style)
			{
				return;
			}

			// These checks must run before _style changes, because ShouldSerialize compares
			// against the current style. Example: a Standard label with margin (0,0,5,0) switched
			// to Title gets (0,0,0,10), while one with (3,3,3,3) keeps it.
			var foreColor = !ShouldSerializeForeColor();
			var margin = !ShouldSerializeMargin();

			_style = value;

			ResetFont();

			if (foreColor)
			{
				ResetForeColor();
			}

			ResetLinkArea();
			ResetLinkBehavior();

			if (margin)
			{
				ResetMargin();
			}
		}
	}

	[DefaultValue(true)]
	public bool ShowFocusRectangle
	{
		get => _showFocusRectangle;
		set => _showFocusRectangle = value;
	}

	[DefaultValue(false)]
	public new bool UseMnemonic
	{
		get => base.UseMnemonic;
		set => base.UseMnemonic = value;
	}

	public new Color VisitedLinkColor
	{
		get => base.VisitedLinkColor;
		set => base.VisitedLinkColor = value;
	}

	protected override bool ShowFocusCues => _showFocusRectangle;
	#endregion

	#region Methods
	public void ResetActiveLinkColor()
	{
		ActiveLinkColor = Color.Orange;
	}

	/// <summary>
	/// At design time, when the Environment type is missing, or when reflection throws, the font is
	/// the message-box font. Title and Subtitle styles take DefaultTitleFont or DefaultSubtitleFont
	/// and leave Font unchanged if that property is absent. Other styles set Font to null, which
	/// returns the control to its ambient font.
	/// </summary>
	public void ResetFont()
	{
		try
		{
			// Attempt to get ZenlaNia.Environment.DesignTime via reflection to maintain low coupling
			var environmentType = Type.GetType("ZenlaNia.Environment, ZenlaNia");
			if (environmentType != null)
			{
				var designTimeProperty = environmentType.GetProperty("DesignTime", BindingFlags.Public | BindingFlags.Static);
				if (designTimeProperty != null)
				{
					var designTimeValue = (bool?)designTimeProperty.GetValue(null);
					if (designTimeValue == true)
					{
						Font = SystemFonts.MessageBoxFont;
						return;
					}
				}

				// Check if DefaultTitleFont and DefaultSubtitleFont properties exist
				switch (_style)
				{
					case LabelStyle.Subtitle or LabelStyle.SubtitleBlack:
					{
						var defaultSubtitleFontProperty = environmentType.GetProperty("DefaultSubtitleFont", BindingFlags.Public | BindingFlags.Static);
						if (defaultSubtitleFontProperty != null)
						{
							Font = defaultSubtitleFontProperty.GetValue(null) as Font;
						}

						break;
					}
					case LabelStyle.Title:
					{
						var defaultTitleFontProperty = environmentType.GetProperty("DefaultTitleFont", BindingFlags.Public | BindingFlags.Static);
						if (defaultTitleFontProperty != null)
						{
							Font = defaultTitleFontProperty.GetValue(null) as Font;
						}

						break;
					}
					default:
						Font = null;
						break;
				}
			}
			else
			{
				// Fallback if Environment type is not available
				Font = SystemFonts.MessageBoxFont;
			}
		}
		catch
		{
			// Fallback if any reflection operation fails - use safe default
			Font = SystemFonts.MessageBoxFont;
		}
	}

	public void ResetForeColor()
	{
		ForeColor = _style switch
		{
			LabelStyle.Title => CS_KnownColors.TitleBlue,
			LabelStyle.SubtitleBlack => Color.Black,
			_ => CS_KnownColors.FontBlack,
		};
	}

	/// <summary>
	/// Hyperlink and Unlinkable link the whole text, so "Open" gives LinkArea(0, 4); other styles
	/// get an empty area. OnTextChanged reruns this so the area follows the text length.
	/// </summary>
	public void ResetLinkArea()
	{
		switch (_style)
		{
			case LabelStyle.Hyperlink:
			case LabelStyle.Unlinkable:
				LinkArea = new LinkArea(0, Text.Length);
				break;
			default:
				LinkArea = new LinkArea(0, 0);
				break;
		}
	}

	public void ResetLinkBehavior()
	{
		switch (_style)
		{
			case LabelStyle.Hyperlink:
			case LabelStyle.Unlinkable:
				LinkBehavior = GarvetroLinkBehavior.HoverUnderline;
				break;
			default:
				LinkBehavior = GarvetroLinkBehavior.NeverUnderline;
				break;
		}
	}

	public void ResetLinkColor()
	{
		LinkColor = CS_KnownColors.LinkBlue;
	}

	/// <summary>
	/// Title, subtitle and multiline styles get 10 below and the rest get 5 to the right;
	/// ShouldSerializeMargin compares against these same values.
	/// </summary>
	public void ResetMargin()
	{
		switch (_style)
		{
			case LabelStyle.Title or
				LabelStyle.Subtitle or
				LabelStyle.SubtitleBlack or
				LabelStyle.Multiline:
				Margin = new Padding(0, 0, 0, 10);
				break;
			default:
				Margin = new Padding(0, 0, 5, 0);
				break;
		}
	}

	public void ResetVisitedLinkColor()
	{
		VisitedLinkColor = CS_KnownColors.LinkBlue;
	}

	/// <summary>
	/// A hand cursor shows only while the label is enabled and styled as Hyperlink or Unlinkable;
	/// it is rechecked on every mouse move.
	/// </summary>
	private void SetOverrideCursor()
	{
		if (Enabled)
		{
			switch (Style)
			{
				case LabelStyle.Hyperlink or LabelStyle.Unlinkable:
					OverrideCursor = CS_KnownCursors.Hand;
					break;
				default:
					OverrideCursor = null;
					break;
			}
		}
		else
		{
			OverrideCursor = null;
		}
	}
	#endregion

	#region Serialization Methods
	public bool ShouldSerializeActiveLinkColor()
	{
		return false;
	}

	public bool ShouldSerializeFont()
	{
		return false;
	}

	/// <summary>
	/// Mirrors ResetForeColor's per-style colors, so a fore color equal to the current style's
	/// default is not written by the designer.
	/// </summary>
	public new bool ShouldSerializeForeColor()
	{
		return _style switch
		{
			LabelStyle.SubtitleBlack => ForeColor != Color.Black,
			LabelStyle.Title => ForeColor != CS_KnownColors.TitleBlue,
			_ => ForeColor != CS_KnownColors.FontBlack,
		};
	}

	public bool ShouldSerializeLinkArea()
	{
		return false;
	}

	public bool ShouldSerializeLinkBehavior()
	{
		return false;
	}

	public bool ShouldSerializeLinkColor()
	{
		return false;
	}

	public bool ShouldSerializeMargin()
	{
		switch (_style)
		{
			case LabelStyle.Title or
				LabelStyle.Subtitle or
				LabelStyle.SubtitleBlack or
				LabelStyle.Multiline:
				return Margin.Left != 0 || Margin.Top != 0 || Margin.Right != 0 || Margin.Bottom != 10;
			default:
				return Margin.Left != 0 || Margin.Top != 0 || Margin.Right != 5 || Margin.Bottom != 0;
		}
	}

	public bool ShouldSerializeVisitedLinkColor()
	{
		return false;
	}
	#endregion

	#region Events
	protected override void OnMouseEnter(EventArgs e)
	{
		base.OnMouseEnter(e);

		SetOverrideCursor();
	}

	protected override void OnMouseLeave(EventArgs e)
	{
		base.OnMouseLeave(e);

		OverrideCursor = null;
	}

	protected override void OnMouseMove(MouseEventArgs e)
	{
		base.OnMouseMove(e);

		SetOverrideCursor();
	}

	protected override void OnTextChanged(EventArgs e)
	{
		base.OnTextChanged(e);

		ResetLinkArea();
	}

	[global::System.Diagnostics.DebuggerStepThrough]
	protected override void WndProc(ref Message msg)
	{
		switch (msg.Msg)
		{
			case 514: //WM_LBUTTONUP
				// The low and high 16 bits of LParam are the client X and Y, cast through short to
				// keep negative values; LParam 0x00140032 gives (50, 20).
				var clickPosition = new Point(unchecked((short)(long)msg.LParam), unchecked((short)((long)msg.LParam >> 16)));
				if (_doubleClicked)
				{
					_doubleClicked = false;
					// The double-click events fire here on release, with a click count of 2,
					// before the base control handles the button-up.
					OnDoubleClick(EventArgs.Empty);
					OnMouseDoubleClick(new MouseEventArgs(MouseButtons.Left, 2, clickPosition.X, clickPosition.Y, 0));
				}

				break;
			case 515: //WM_LBUTTONDBLCLK
				// Returning without base.WndProc keeps the double-click message from the base
				// control; only the flag records it.
				_doubleClicked = true;
				return;
		}

		base.WndProc(ref msg);
	}
	#endregion
}
