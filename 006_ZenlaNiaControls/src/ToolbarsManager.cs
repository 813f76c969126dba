/*
 * Extends the Infragistics toolbars manager with house defaults, scaled padding and image sizes,
 * color-scheme styling, a draw filter for border lines, and automatic menu mnemonics. The
 * constructor sets defaults and, outside design time, installs the draw filter and locks down
 * customization. OnEndInit then scales padding, records whether the designer gave the manager its
 * own appearance, and registers with a parent FormBase. That record, _hasCustomAppearance, decides
 * whether later ColorScheme and InheritColorScheme changes repaint the whole background or only
 * the icon area and hot-track and pressed states. When a popup menu opens, its tools without an
 * '&' get unique access keys.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Infragistics.Win.UltraWinToolbars;
using ZenlaNia.Drawing;
using static ZenlaNia.Environment;

namespace ZenlaNia.Controls;
[Serializable]
public class ToolbarsManager : UltraToolbarsManager
{
	#region Static Methods

	/// <summary>
	/// Applies a full scheme to any toolbars manager: a vertical Middle-to-Dark gradient aligned to
	/// the form, a Middle icon area, and DarkDark hot-track and pressed states with white text.
	/// </summary>
	public static void ChangeColorScheme(UltraToolbarsManager toolbarsManager, ColorScheme colorScheme)
	{
		toolbarsManager.Appearance.BackColor = colorScheme.Middle;
		toolbarsManager.Appearance.BackColor2 = colorScheme.Dark;
		toolbarsManager.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
		toolbarsManager.Appearance.BackGradientAlignment = Infragistics.Win.GradientAlignment.Form;
		toolbarsManager.MenuSettings.IconAreaAppearance.BackColor = colorScheme.Middle;
		toolbarsManager.ToolbarSettings.PressedAppearance.BackColor = colorScheme.DarkDark;
		toolbarsManager.ToolbarSettings.PressedAppearance.BackColor2 = colorScheme.DarkDark;
		toolbarsManager.ToolbarSettings.PressedAppearance.BorderColor = colorScheme.DarkDark;
		toolbarsManager.ToolbarSettings.PressedAppearance.ForeColor = Color.White;
		toolbarsManager.ToolbarSettings.HotTrackAppearance.BackColor = colorScheme.DarkDark;
		toolbarsManager.ToolbarSettings.HotTrackAppearance.BackColor2 = colorScheme.DarkDark;
		toolbarsManager.ToolbarSettings.HotTrackAppearance.BorderColor = colorScheme.DarkDark;
		toolbarsManager.ToolbarSettings.HotTrackAppearance.ForeColor = Color.White;
	}

	/// <summary>
	/// Styles one toolbar with the same form-aligned gradient. The icon-area color is set on its
	/// owning manager, so it affects every menu of that manager.
	/// </summary>
	public static void ChangeColorScheme(UltraToolbar toolbar, ColorScheme colorScheme)
	{
		toolbar.Settings.Appearance.BackColor = colorScheme.Middle;
		toolbar.Settings.Appearance.BackColor2 = colorScheme.Dark;
		toolbar.Settings.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
		toolbar.Settings.Appearance.BackGradientAlignment = Infragistics.Win.GradientAlignment.Form;
		toolbar.ToolbarsManager.MenuSettings.IconAreaAppearance.BackColor = colorScheme.Middle;
	}

	/// <summary>
	/// Toolbars can't be customized or hidden, fill their whole row and are left out of the toolbar
	/// list. Only toolbars present at call time are covered.
	/// </summary>
	public static void InitializeConsistency(UltraToolbarsManager toolbarsManager)
	{
		toolbarsManager.MenuSettings.Appearance.BackColor = Color.White;
		toolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
		toolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
		toolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;

		foreach (var ultraToolbar in toolbarsManager.Toolbars)
		{
			ultraToolbar.ShowInToolbarList = false;
		}
	}

	/// <summary>
	/// Each padding and the tool spacing is rescaled in place unless it is -1, which is left
	/// untouched. Calling this twice scales the values twice.
	/// </summary>
	public static void ScaleToolbarsManager(UltraToolbarsManager toolbarsManager)
	{
		if (toolbarsManager.ToolbarSettings.PaddingBottom != -1)
			toolbarsManager.ToolbarSettings.PaddingBottom = Control2.ScaleY(toolbarsManager.ToolbarSettings.PaddingBottom);

		if (toolbarsManager.ToolbarSettings.PaddingLeft != -1)
			toolbarsManager.ToolbarSettings.PaddingLeft = Control2.ScaleY(toolbarsManager.ToolbarSettings.PaddingLeft);

		if (toolbarsManager.ToolbarSettings.PaddingRight != -1)
			toolbarsManager.ToolbarSettings.PaddingRight = Control2.ScaleY(toolbarsManager.ToolbarSettings.PaddingRight);

		if (toolbarsManager.ToolbarSettings.PaddingTop != -1)
			toolbarsManager.ToolbarSettings.PaddingTop = Control2.ScaleY(toolbarsManager.ToolbarSettings.PaddingTop);

		if (toolbarsManager.ToolbarSettings.ToolSpacing != -1)
			toolbarsManager.ToolbarSettings.ToolSpacing = Control2.ScaleX(toolbarsManager.ToolbarSettings.ToolSpacing);
	}

	/// <summary>
	/// Gives each helper that has a caption and no mnemonic yet the first letter or digit of its
	/// caption whose lowercase form no helper in the list already uses. It then inserts '&amp;'
	/// before that character. For example, "Open" then "Options": the first becomes "&amp;Open";
	/// the second skips 'O' because 'o' is taken and becomes "O&amp;ptions". A caption with no free
	/// character stays unchanged, and earlier helpers in the list win contested letters.
	/// </summary>
	internal static void SetMnemonics(List<MnemonicHelper> mnemonicHelpers)
	{
		foreach (var mnemonicHelper in mnemonicHelpers)
		{
			var caption = mnemonicHelper.Tool.CaptionResolved;

			if (string.IsNullOrEmpty(caption))
				continue;

			// default here is '\0', meaning no mnemonic has been assigned yet.
			if (mnemonicHelper.Mnemonic != default)
				continue;

			for (var i = 0; i < caption.Length; i++)
			{
				if (!char.IsLetterOrDigit(caption[i]))
					continue;

				var mnemonic = char.ToLowerInvariant(caption[i]);

				// Candidates are lowercased before this check, so 'O' collides with a stored 'o'.
				if (mnemonicHelpers.Any(item => item.Mnemonic == mnemonic))
					continue;

				mnemonicHelper.Mnemonic = mnemonic;
				mnemonicHelper.SetCaption($"{caption.Substring(0, i)}&{caption.Substring(i)}");

				break;
			}
		}
	}

	#endregion

	#region Fields

	/// <summary>
	/// Set in OnEndInit from HasAppearance and false until then. Scheme changes made before
	/// initialization ends are treated as if no custom appearance exists.
	/// </summary>
	private bool _hasCustomAppearance;
	/// <summary>
	/// Excluded from serialization, so a deserialized manager has no scheme until one is assigned.
	/// </summary>
	[NonSerialized]
	private ColorScheme _colorScheme;
	private bool _drawLineBelow;
	private bool _drawLineOnTopLeftAndRight;
	private bool _drawTextBoxBorder;
	private bool _inheritColorScheme;
	private bool _autoRegisterInParentForm;

	#endregion

	#region Properties

	[DefaultValue(typeof(Infragistics.Win.DefaultableBoolean), "True")]
	public new Infragistics.Win.DefaultableBoolean AlwaysShowMenusExpanded
	{
		get => base.AlwaysShowMenusExpanded;
		set => base.AlwaysShowMenusExpanded = value;
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public ColorScheme ColorScheme
	{
		get => _colorScheme;
		// A null scheme is stored but changes nothing already painted. With inheritance on and no
		// designer appearance, the whole background is repainted; otherwise only the menu icon
		// area takes the scheme. Hot-track and pressed states follow the scheme in both cases.
		set
		{
			_colorScheme = value;

			if (_colorScheme is null)
				return;

			if (_inheritColorScheme && !_hasCustomAppearance)
				ChangeColorScheme(this, _colorScheme);
			else
				MenuSettings.IconAreaAppearance.BackColor = _colorScheme.Middle;

			ToolbarSettings.HotTrackAppearance.BackColor = _colorScheme.DarkDark;
			ToolbarSettings.HotTrackAppearance.BackColor2 = _colorScheme.DarkDark;
			ToolbarSettings.HotTrackAppearance.BorderColor = _colorScheme.DarkDark;
			ToolbarSettings.HotTrackAppearance.ForeColor = Color.White;
			ToolbarSettings.PressedAppearance.BackColor = _colorScheme.DarkDark;
			ToolbarSettings.PressedAppearance.BackColor2 = _colorScheme.DarkDark;
			ToolbarSettings.PressedAppearance.BorderColor = _colorScheme.DarkDark;
			ToolbarSettings.PressedAppearance.ForeColor = Color.White;
		}
	}

	[DefaultValue(true)]
	public bool DrawLineBelow
	{
		get => _drawLineBelow;
		set
		{
			if (value == _drawLineBelow)
				return;

			_drawLineBelow = value;

			// At design time no draw filter exists, so only the field changes. The filter keeps
			// its own copy, which is why both are updated.
			if (DrawFilter is ToolbarsManagerDrawFilter filter)
				filter.DrawLineBelow = value;
		}
	}

	[DefaultValue(false)]
	public bool DrawLineOnTopLeftAndRight
	{
		get => _drawLineOnTopLeftAndRight;
		set
		{
			if (value == _drawLineOnTopLeftAndRight)
				return;

			_drawLineOnTopLeftAndRight = value;

			if (DrawFilter is ToolbarsManagerDrawFilter filter)
				filter.DrawLineOnTopLeftAndRight = value;
		}
	}

	[DefaultValue(true)]
	public bool DrawTextBoxBorder
	{
		get => _drawTextBoxBorder;
		set
		{
			if (value == _drawTextBoxBorder)
				return;

			_drawTextBoxBorder = value;

			if (DrawFilter is ToolbarsManagerDrawFilter filter)
				filter.DrawTextBoxBorder = value;
		}
	}

	[DefaultValue(true)]
	public bool InheritColorScheme
	{
		get => _inheritColorScheme;
		// Turning inheritance on reassigns ColorScheme to itself so its setter reapplies the
		// current scheme. Turning it off applies the neutral white look. At design time only the
		// flag is stored.
		set
		{
			if (value == _inheritColorScheme)
				return;

			_inheritColorScheme = value;

			if (DesignTime)
				return;

			if (_inheritColorScheme)
			{
				ColorScheme = ColorScheme;
			}
			else
			{
				ApplyNeutralAppearance();
			}
		}
	}

	[DefaultValue(true)]
	public new bool LockToolbars
	{
		get => base.LockToolbars;
		set => base.LockToolbars = value;
	}

	[DefaultValue(true)]
	public bool AutoRegisterInParentForm
	{
		// Read only in OnEndInit, so changing it afterwards does not affect registration.
		get => _autoRegisterInParentForm;
		set => _autoRegisterInParentForm = value;
	}

	[DefaultValue(typeof(RuntimeCustomizationOptions), "None")]
	public new RuntimeCustomizationOptions RuntimeCustomizationOptions
	{
		get => base.RuntimeCustomizationOptions;
		set => base.RuntimeCustomizationOptions = value;
	}

	[DefaultValue(false)]
	public new bool ShowQuickCustomizeButton
	{
		get => base.ShowQuickCustomizeButton;
		set => base.ShowQuickCustomizeButton = value;
	}

	[DefaultValue(true)]
	public new bool ShowShortcutsInToolTips
	{
		get => base.ShowShortcutsInToolTips;
		set => base.ShowShortcutsInToolTips = value;
	}

	#endregion

	#region Methods

	/// <summary>
	/// Runs at runtime each time a popup menu opens. Only the opened menu's direct tools are
	/// considered, so mnemonics are unique per menu level. Tools whose caption already contains
	/// '&amp;' keep it and are not passed to SetMnemonics.
	/// </summary>
	protected override void OnBeforeToolDropdown(BeforeToolDropdownEventArgs e)
	{
		base.OnBeforeToolDropdown(e);

		if (DesignTime)
			return;

		if (e.Tool is not PopupMenuTool popupMenuTool)
			return;

		var mnemonicHelpers = new List<MnemonicHelper>(popupMenuTool.Tools.Count);

		foreach (var toolBase in popupMenuTool.Tools)
		{
			if (toolBase.CaptionResolved.Contains("&"))
			{
				continue;
			}

			mnemonicHelpers.Add(new MnemonicHelper(toolBase));
		}

		SetMnemonics(mnemonicHelpers);
	}

	/// <summary>
	/// At design time, captions are reset to tool keys inside one BeginUpdate/EndUpdate batch, and
	/// nothing is scaled or registered. At runtime this runs after the designer's settings are
	/// loaded, so scaling sees the final padding and _hasCustomAppearance reflects designer-set
	/// appearance.
	/// </summary>
	protected override void OnEndInit()
	{
		if (DesignTime)
		{
			BeginUpdate();

			foreach (var toolBase in Tools)
			{
				toolBase.SharedProps.Caption = toolBase.Key;
			}

			EndUpdate();

			base.OnEndInit();
			return;
		}

		// Scale the toolbars manager
		ScaleToolbarsManager(this);

		// Record "state"
		_hasCustomAppearance = HasAppearance;

		// Either line option switches docked toolbars to a solid light-gray border.
		if (_drawLineBelow || _drawLineOnTopLeftAndRight)
		{
			base.ToolbarSettings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.Solid;
			base.ToolbarSettings.Appearance.BorderColor = KnownColors.LightLineGray;
		}

		// If we are not in design time and we have a parent form, register ourselves
		if (DockWithinContainer != null && _autoRegisterInParentForm)
		{
			// Registration happens only when the docking container's top-level control is a
			// FormBase.
			if (DockWithinContainer.TopLevelControl is FormBase parentForm)
				parentForm.RegisterToolbarsManager(this);
		}

		// Without a designer appearance, menus get a flat white background.
		if (!_hasCustomAppearance)
		{
			MenuSettings.Appearance.BackColor = Color.White;
			MenuSettings.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.None;
		}

		base.OnEndInit();
	}

	/// <summary>
	/// Does nothing if the designer set an appearance, so that appearance is never overwritten.
	/// Otherwise it applies a white background, link-blue text and black menu text.
	/// </summary>
	public void ApplyNeutralAppearance()
	{
		if (_hasCustomAppearance)
			return;

		Appearance.BackColor = Color.White;
		Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.None;
		Appearance.ForeColor = KnownColors.LinkBlue;
		MenuSettings.Appearance.ForeColor = Color.Black;
	}

	private void InitializeConsistency() => InitializeConsistency(this);

	#endregion

	#region Constructors

	public ToolbarsManager() : this(null) { }

	/// <summary>
	/// These defaults match the DefaultValue attributes on the properties, so the designer omits
	/// unchanged values from generated code.
	/// </summary>
	public ToolbarsManager(IContainer container) : base(container)
	{
		// Defaults
		_drawLineBelow = true;
		_drawTextBoxBorder = true;
		_inheritColorScheme = true;
		_autoRegisterInParentForm = true;

		// Settings
		AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.True;
		LockToolbars = true;
		RuntimeCustomizationOptions = RuntimeCustomizationOptions.None;
		ShowQuickCustomizeButton = false;
		ShowShortcutsInToolTips = true;

		// At design time, setup stops here: no scaled image sizes, no draw filter and no
		// customization lock-down.
		if (DesignTime)
			return;

		// Scale image size
		ImageSizeSmall = new(Control2.ScaleProportional(16), Control2.ScaleProportional(16));
		// Large images are forced on and given the same scaled size as small ones, so toolbars and
		// menus use one image size.
		UseLargeImagesOnToolbar = true;
		ImageSizeLarge = ImageSizeSmall;

		DrawFilter = new ToolbarsManagerDrawFilter
		{
			DrawLineBelow = _drawLineBelow,
			DrawLineOnTopLeftAndRight = _drawLineOnTopLeftAndRight
		};

		InitializeConsistency();
	}

	/// <summary>
	/// Exposes the explicit ISupportInitialize calls so code can bracket setup, with EndInit
	/// leading to OnEndInit.
	/// </summary>
	public void BeginInit() => ((ISupportInitialize)this).BeginInit();

	public void EndInit() => ((ISupportInitialize)this).EndInit();

	#endregion
}
