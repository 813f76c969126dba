// Stands in for the Infragistics library (Infragistics.Win.UltraWinToolbars), written from the callers in 006: a toolbar,
// shown by its manager as a ToolStrip (a MenuStrip when it is the main menu bar).
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinToolbars
{
	public class UltraToolbar : IDisposable
	{
		private bool _visible = true;
		private bool _isMainMenuBar;
		private DockedPosition _dockedPosition;
		private int _dockedRow, _dockedColumn;
		private string _text;

		public UltraToolbar(string key)
		{
			Key = key;
			Tools = new ToolsCollection(this);
			Settings = new ToolbarSettings(() => ToolbarsManager?.OnAppearanceChanged());
		}

		public string Key { get; }

		public string Text { get => _text; set { _text = value; ToolbarsManager?.OnStructureChanged(); } }

		public ToolsCollection Tools { get; }

		/// <summary>The designer's name for the tools placed on this toolbar.</summary>
		public ToolsCollection NonInheritedTools => Tools;

		public UltraToolbarsManager ToolbarsManager { get; internal set; }

		public ToolbarSettings Settings { get; }

		public bool ShowInToolbarList { get; set; } = true;

		public int Index => ToolbarsManager?.Toolbars.IndexOf(this) ?? -1;

		public bool Visible { get => _visible; set { _visible = value; ToolbarsManager?.OnStructureChanged(); } }

		public bool IsMainMenuBar { get => _isMainMenuBar; set { _isMainMenuBar = value; ToolbarsManager?.OnStructureChanged(); } }

		public DockedPosition DockedPosition { get => _dockedPosition; set { _dockedPosition = value; ToolbarsManager?.OnStructureChanged(); } }

		/// <summary>Toolbars are placed in order of row, then column.</summary>
		public int DockedRow { get => _dockedRow; set { _dockedRow = value; ToolbarsManager?.OnStructureChanged(); } }

		public int DockedColumn { get => _dockedColumn; set { _dockedColumn = value; ToolbarsManager?.OnStructureChanged(); } }

		public Point FloatingLocation { get; set; }

		public Size FloatingSize { get; set; }

		public void Dispose()
		{
			ToolbarsManager?.Toolbars.Remove(this);
		}
	}

	/// <summary>The settings of the toolbars: on the manager for all, on a toolbar for that one.</summary>
	public class ToolbarSettings
	{
		private readonly Action _changed;
		private AppearanceBase _appearance, _pressedAppearance, _hotTrackAppearance;
		private int _paddingTop = -1, _paddingBottom = -1, _paddingLeft = -1, _paddingRight = -1, _toolSpacing = -1;

		internal ToolbarSettings(Action changed) => _changed = changed;

		public AppearanceBase Appearance { get => _appearance ??= Watch(new Appearance(), false); set => _appearance = Watch(value, true); }
		public AppearanceBase PressedAppearance { get => _pressedAppearance ??= Watch(new Appearance(), false); set => _pressedAppearance = Watch(value, true); }
		public AppearanceBase HotTrackAppearance { get => _hotTrackAppearance ??= Watch(new Appearance(), false); set => _hotTrackAppearance = Watch(value, true); }

		internal bool HasAppearance => _appearance is not null;

		public DefaultableBoolean AllowCustomize { get; set; }
		public DefaultableBoolean AllowHiding { get; set; }
		public DefaultableBoolean AllowDockTop { get; set; }
		public DefaultableBoolean AllowDockBottom { get; set; }
		public DefaultableBoolean AllowDockLeft { get; set; }
		public DefaultableBoolean AllowDockRight { get; set; }

		/// <summary>A toolbar that fills its row is stretched over the whole width of its dock area.</summary>
		public DefaultableBoolean FillEntireRow { get; set; }

		public UIElementBorderStyle BorderStyleDocked { get; set; }

		/// <summary>-1 leaves the padding or spacing at the ToolStrip's own.</summary>
		public int PaddingTop { get => _paddingTop; set { _paddingTop = value; _changed(); } }
		public int PaddingBottom { get => _paddingBottom; set { _paddingBottom = value; _changed(); } }
		public int PaddingLeft { get => _paddingLeft; set { _paddingLeft = value; _changed(); } }
		public int PaddingRight { get => _paddingRight; set { _paddingRight = value; _changed(); } }
		public int ToolSpacing { get => _toolSpacing; set { _toolSpacing = value; _changed(); } }

		private AppearanceBase Watch(AppearanceBase appearance, bool changed)
		{
			if (appearance is not null)
				appearance.Changed += (sender, e) => _changed();
			if (changed)
				_changed();
			return appearance;
		}
	}

	/// <summary>The settings of the menus (drop-downs and popups) of a manager.</summary>
	public class MenuSettings
	{
		private readonly Action _changed;
		private AppearanceBase _appearance, _iconAreaAppearance;

		internal MenuSettings(Action changed) => _changed = changed;

		public AppearanceBase Appearance { get => _appearance ??= Watch(new Appearance(), false); set => _appearance = Watch(value, true); }

		/// <summary>The strip down the left of a menu, behind the images.</summary>
		public AppearanceBase IconAreaAppearance { get => _iconAreaAppearance ??= Watch(new Appearance(), false); set => _iconAreaAppearance = Watch(value, true); }

		private AppearanceBase Watch(AppearanceBase appearance, bool changed)
		{
			if (appearance is not null)
				appearance.Changed += (sender, e) => _changed();
			if (changed)
				_changed();
			return appearance;
		}
	}
}
