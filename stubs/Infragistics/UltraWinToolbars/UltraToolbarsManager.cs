// Stands in for the Infragistics library (Infragistics.Win.UltraWinToolbars), written from the callers in 006: the
// toolbars manager. It holds the tools and toolbars and shows each toolbar as a ToolStrip (the main menu bar as a
// MenuStrip) docked in DockWithinContainer, each popup menu as a drop-down or ContextMenuStrip; clicks, drop-downs and
// the tools' shortcut keys (taken from the form's key preview) come back as its events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Keeps the ToolStrips in step with the tools in two ways. A change of structure, such as
	/// toolbars, their order, docking or grouping, disposes every strip and builds them anew in
	/// Rebuild. A change of a tool's caption, state or value only copies it onto the items already
	/// shown, in RefreshItems. Both wait while BeginUpdate or BeginInit is in force, and rebuilds
	/// also wait while a drop-down is opening. Meanwhile _structureDirty and _itemsDirty record
	/// what is owed. EndUpdate and EndInit then call Flush, which rebuilds if that is owed and
	/// otherwise refreshes.
	/// </summary>
	public class UltraToolbarsManager : Component, ISupportInitialize
	{
		private readonly List<ToolStrip> _strips = new List<ToolStrip>();
		private readonly Dictionary<Control, string> _contextMenus = new Dictionary<Control, string>();
		private readonly List<ContextMenuStrip> _contextMenuOpeners = new List<ContextMenuStrip>();
		private Control _dockWithinContainer;
		private Form _form;
		private ContextMenuStrip _popup;
		private AppearanceBase _appearance;
		private int _updateCount, _dropDownDepth;
		private bool _initializing, _structureDirty, _itemsDirty, _disposed;
		private Size _imageSizeSmall = new Size(16, 16), _imageSizeLarge = new Size(32, 32);
		private bool _useLargeImagesOnToolbar, _lockToolbars;

		public UltraToolbarsManager(IContainer container)
		{
			container?.Add(this);
			Tools = new ToolsCollection(this);
			Toolbars = new UltraToolbarsCollection(this);
			MenuSettings = new MenuSettings(OnAppearanceChanged);
			ToolbarSettings = new ToolbarSettings(OnAppearanceChanged);
		}

		#region Events

		public event ToolClickEventHandler ToolClick;
		public event ToolEventHandler AfterToolActivate;
		public event ToolEventHandler ToolValueChanged;
		public event BeforeShortcutKeyProcessedEventHandler BeforeShortcutKeyProcessed;
		public event BeforeToolDropdownEventHandler BeforeToolDropdown;
		public event ToolDropdownEventHandler AfterToolCloseup;

		private bool EventsEnabled => EventManager.AllEventsEnabled;

		#endregion

		#region Properties

		/// <summary>The root tools: every tool placed on a toolbar or in a menu is registered here under its key.</summary>
		public ToolsCollection Tools { get; }

		public UltraToolbarsCollection Toolbars { get; }

		public List<OptionSet> OptionSets { get; } = new List<OptionSet>();

		public AppearanceBase Appearance
		{
			get
			{
				if (_appearance is null)
				{
					_appearance = new Appearance();
					_appearance.Changed += (sender, e) => OnAppearanceChanged();
				}
				return _appearance;
			}
		}

		/// <summary>True once an appearance setting was made on the manager.</summary>
		public bool HasAppearance => _appearance is not null && (_appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor) || _appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor) || _appearance.HasPropertyBeenSet(AppearancePropFlags.Image));

		public MenuSettings MenuSettings { get; }

		public ToolbarSettings ToolbarSettings { get; }

		/// <summary>Menus here always show all their tools.</summary>
		public DefaultableBoolean AlwaysShowMenusExpanded { get; set; }

		/// <summary>Locked toolbars show no grip and cannot be moved.</summary>
		public bool LockToolbars { get => _lockToolbars; set { _lockToolbars = value; OnStructureChanged(); } }

		/// <summary>
		/// Stored only: nothing in this stub reads it, unlike Infragistics, where these options
		/// govern customizing the toolbars at run time.
		/// </summary>
		public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }

		/// <summary>
		/// Stored only: no quick-customize button is ever shown here, unlike Infragistics, which
		/// adds one to the toolbars when this is true.
		/// </summary>
		public bool ShowQuickCustomizeButton { get; set; }

		public bool ShowShortcutsInToolTips { get; set; }

		public Size ImageSizeSmall { get => _imageSizeSmall; set { _imageSizeSmall = value; OnStructureChanged(); } }

		public Size ImageSizeLarge { get => _imageSizeLarge; set { _imageSizeLarge = value; OnStructureChanged(); } }

		public bool UseLargeImagesOnToolbar { get => _useLargeImagesOnToolbar; set { _useLargeImagesOnToolbar = value; OnStructureChanged(); } }

		/// <summary>Kept and not called: the toolbars draw through ToolStrip.</summary>
		public IUIElementDrawFilter DrawFilter { get; set; }

		/// <summary>The control the toolbars are docked in; its form's keys are watched for the tools' shortcuts.</summary>
		public Control DockWithinContainer
		{
			get => _dockWithinContainer;
			set
			{
				if (_dockWithinContainer == value)
					return;
				if (_dockWithinContainer is not null)
				{
					_dockWithinContainer.HandleCreated -= DockWithinContainer_HandleCreated;
					_dockWithinContainer.ParentChanged -= DockWithinContainer_HandleCreated;
				}
				RemoveStrips();
				_dockWithinContainer = value;
				if (_dockWithinContainer is not null)
				{
					_dockWithinContainer.HandleCreated += DockWithinContainer_HandleCreated;
					_dockWithinContainer.ParentChanged += DockWithinContainer_HandleCreated;
				}
				HookForm();
				OnStructureChanged();
			}
		}

		public bool IsUpdating => _updateCount > 0;

		/// <summary>Switches the manager's events off and on.</summary>
		public ToolbarsEventManager EventManager { get; } = new ToolbarsEventManager();

		/// <summary>Font names are listed in the list's own font here either way.</summary>
		public bool ShowFontNamesInFont { get; set; }

		/// <summary>Menus show all their tools at once here, so there is nothing to delay.</summary>
		public int ShowFullMenusDelay { get; set; }

		/// <summary>Written by the designer; not used.</summary>
		public int DesignerFlags { get; set; }

		/// <summary>Written by the designer; not used.</summary>
		public Type DockWithinContainerBaseType { get; set; }

		/// <summary>The tool whose text box or list has the focus.</summary>
		internal ToolBase ActiveTool { get; private set; }

		private bool CanBuild => _updateCount == 0 && !_initializing && _dropDownDepth == 0 && !_disposed;

		#endregion

		#region Methods

		/// <summary>Changes made until the matching EndUpdate are shown at once when it is reached.</summary>
		public void BeginUpdate() => _updateCount++;

		public void EndUpdate()
		{
			if (_updateCount > 0)
				_updateCount--;
			Flush();
		}

		/// <summary>Shows the manager's popup menu tool <paramref name="key"/> as a context menu at the mouse pointer.</summary>
		public void ShowPopup(string key, Control owner)
		{
			if (Tools[key] is not PopupMenuTool popup)
				throw new ArgumentException($"The tool '{key}' is no popup menu tool.", nameof(key));

			OnBeforeToolDropdown(new BeforeToolDropdownEventArgs(popup));

			_popup?.Dispose();
			_popup = new ContextMenuStrip { Renderer = new Renderer(this, null), ImageScalingSize = ImageSizeSmall, ShowItemToolTips = false };
			ApplyMenuColors(_popup);
			FillItems(_popup.Items, popup.Tools, inMenu: true);
			_popup.Closed += (sender, e) =>
			{
				if (EventsEnabled)
					AfterToolCloseup?.Invoke(this, new ToolDropdownEventArgs(popup));
			};
			if (owner is null)
				_popup.Show(Control.MousePosition);
			else
				_popup.Show(owner, owner.PointToClient(Control.MousePosition));
		}

		/// <summary>
		/// A right click on <paramref name="control"/> shows the popup menu tool <paramref name="key"/> (null: none). The control's
		/// context menu opens it, so a control that shows a menu of its own only while it has none shows this one instead.
		/// </summary>
		public void SetContextMenuUltra(Control control, string key)
		{
			if (control is null)
				return;
			if (!_contextMenus.ContainsKey(control))
			{
				var opener = new ContextMenuStrip();
				opener.Opening += (sender, e) =>
				{
					e.Cancel = true;
					if (_contextMenus.TryGetValue(control, out var popupKey) && !string.IsNullOrEmpty(popupKey) && Tools.Exists(popupKey))
						ShowPopup(popupKey, control);
				};
				_contextMenuOpeners.Add(opener);
				control.ContextMenuStrip = opener;
			}
			_contextMenus[control] = key;
		}

		protected virtual void OnBeforeToolDropdown(BeforeToolDropdownEventArgs e)
		{
			if (EventsEnabled)
				BeforeToolDropdown?.Invoke(this, e);
		}

		/// <summary>Called when initialization ends; the toolbars are then built with all that was set during it.</summary>
		protected virtual void OnEndInit()
		{
			_initializing = false;
			Flush();
		}

		void ISupportInitialize.BeginInit() => _initializing = true;

		void ISupportInitialize.EndInit()
		{
			_initializing = false;
			OnEndInit();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && !_disposed)
			{
				_disposed = true;
				UnhookForm();
				RemoveStrips();
				_popup?.Dispose();
				_popup = null;
				_contextMenuOpeners.ForEach(opener => opener.Dispose());
			}
			base.Dispose(disposing);
		}

		internal static string ShortcutText(Shortcut shortcut)
			=> TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString((Keys)shortcut);

		internal void OnStructureChanged()
		{
			if (CanBuild)
				Rebuild();
			else
				_structureDirty = true;
		}

		internal void OnToolChanged()
		{
			if (_updateCount > 0 || _initializing)
				_itemsDirty = true;
			else
				RefreshItems();
		}

		internal void OnAppearanceChanged()
		{
			foreach (var strip in _strips)
				ApplyStripAppearance(strip);
		}

		internal void RaiseToolValueChanged(ToolBase tool)
		{
			if (EventsEnabled)
				ToolValueChanged?.Invoke(this, new ToolEventArgs(tool));
		}

		private void Flush()
		{
			if (!CanBuild)
				return;
			if (_structureDirty)
				Rebuild();
			else if (_itemsDirty)
				RefreshItems();
		}

		#endregion

		#region ToolStrips

		private void RemoveStrips()
		{
			foreach (var strip in _strips)
			{
				strip.Parent?.Controls.Remove(strip);
				strip.Dispose();
			}
			_strips.Clear();
		}

		/// <summary>Builds a ToolStrip per toolbar, in the order of their rows and columns, docked in the container (or in its dock area for the toolbar's side).</summary>
		private void Rebuild()
		{
			_structureDirty = false;
			_itemsDirty = false;
			RemoveStrips();
			if (_dockWithinContainer is null || _dockWithinContainer.IsDisposed)
				return;

			var toolbars = Toolbars.Select((toolbar, index) => (toolbar, index))
				.OrderBy(entry => entry.toolbar.DockedRow).ThenBy(entry => entry.toolbar.DockedColumn).ThenBy(entry => entry.index)
				.Select(entry => entry.toolbar).ToList();

			var hosts = new List<Control>();
			foreach (var toolbar in toolbars)
			{
				ToolStrip strip = toolbar.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
				strip.Tag = toolbar;
				strip.Text = toolbar.Text ?? toolbar.Key;
				strip.GripStyle = _lockToolbars ? ToolStripGripStyle.Hidden : ToolStripGripStyle.Visible;
				strip.ImageScalingSize = _useLargeImagesOnToolbar && !toolbar.IsMainMenuBar ? _imageSizeLarge : _imageSizeSmall;
				strip.ShowItemToolTips = true;
				strip.Renderer = new Renderer(this, toolbar);
				strip.Dock = toolbar.DockedPosition switch
				{
					DockedPosition.Bottom => DockStyle.Bottom,
					DockedPosition.Left => DockStyle.Left,
					DockedPosition.Right => DockStyle.Right,
					_ => DockStyle.Top
				};
				FillItems(strip.Items, toolbar.Tools, inMenu: toolbar.IsMainMenuBar);
				ApplyStripAppearance(strip);
				strip.Visible = toolbar.Visible;

				var host = (Control)_dockWithinContainer.Controls.OfType<UltraToolbarsDockArea>()
					.FirstOrDefault(area => area.ToolbarsManager == this && area.DockedPosition == toolbar.DockedPosition) ?? _dockWithinContainer;
				host.Controls.Add(strip);
				if (!hosts.Contains(host))
					hosts.Add(host);
				_strips.Add(strip);

				if (toolbar.IsMainMenuBar && _dockWithinContainer is Form form)
					form.MainMenuStrip = (MenuStrip)strip;
			}

			// Docked controls are laid out from the back of the z-order: the first toolbar goes to the back, so it lies
			// outermost, and all toolbars lie outside the container's other docked controls.
			for (var i = _strips.Count - 1; i >= 0; i--)
				_strips[i].SendToBack();
			foreach (var area in hosts.OfType<UltraToolbarsDockArea>())
				area.FitToolbars();
		}

		private void FillItems(ToolStripItemCollection items, ToolsCollection tools, bool inMenu)
		{
			foreach (var item in items.Cast<ToolStripItem>().ToList())
				item.Dispose();
			items.Clear();

			foreach (var tool in tools)
			{
				if (tool.IsDisposed)
					continue;
				if (tool.InstanceProps.IsFirstInGroup && items.Count > 0)
					items.Add(new ToolStripSeparator());
				items.Add(CreateItem(tool, inMenu));
			}
		}

		private ToolStripItem CreateItem(ToolBase tool, bool inMenu)
		{
			var item = tool.CreateItem(inMenu);
			item.Tag = tool;

			if (tool is PopupMenuTool popup)
			{
				var dropDownItem = (ToolStripDropDownItem)item;
				dropDownItem.DropDown.Tag = popup;
				if (dropDownItem.DropDown is ToolStripDropDownMenu menu)
				{
					menu.Renderer = new Renderer(this, null);
					menu.ImageScalingSize = _imageSizeSmall;
					ApplyMenuColors(menu);
				}
				FillItems(dropDownItem.DropDownItems, popup.Tools, inMenu: true);
				dropDownItem.DropDownOpening += (sender, e) => OnDropDownOpening(dropDownItem, popup);
				dropDownItem.DropDownClosed += (sender, e) => OnDropDownClosed(popup);
				if (item is ToolStripSplitButton split)
					split.ButtonClick += (sender, e) => OnToolClicked(popup);
			}
			else if (item is ToolStripControlHost host)
			{
				host.Enter += (sender, e) =>
				{
					ActiveTool = tool;
					if (EventsEnabled)
						AfterToolActivate?.Invoke(this, new ToolEventArgs(tool));
				};
				host.Leave += (sender, e) =>
				{
					if (ActiveTool == tool)
						ActiveTool = null;
				};
			}
			else
			{
				item.Click += (sender, e) => OnToolClicked(tool);
			}

			if (!inMenu && ToolbarSettings.ToolSpacing >= 0)
				item.Margin = new Padding(ToolbarSettings.ToolSpacing, item.Margin.Top, 0, item.Margin.Bottom);
			tool.UpdateItem(item, inMenu);
			return item;
		}

		/// <summary>Raises BeforeToolDropdown, then fills the menu afresh, so what the handlers changed is shown.</summary>
		private void OnDropDownOpening(ToolStripDropDownItem item, PopupMenuTool popup)
		{
			_dropDownDepth++;
			try
			{
				OnBeforeToolDropdown(new BeforeToolDropdownEventArgs(popup));
				FillItems(item.DropDownItems, popup.Tools, inMenu: true);
			}
			finally
			{
				_dropDownDepth--;
			}
		}

		private void OnDropDownClosed(PopupMenuTool popup)
		{
			if (EventsEnabled)
				AfterToolCloseup?.Invoke(this, new ToolDropdownEventArgs(popup));
			// Toolbars changed while the menu was open are rebuilt after it has closed.
			if (_structureDirty && _dockWithinContainer is { IsHandleCreated: true } container)
				container.BeginInvoke(new MethodInvoker(Flush));
		}

		/// <summary>A state button toggles (one of an option set stays checked when clicked again), then ToolClick is raised.</summary>
		private void OnToolClicked(ToolBase tool)
		{
			if (tool is StateButtonTool stateButton)
				stateButton.Checked = !string.IsNullOrEmpty(stateButton.OptionSetKey) || !stateButton.Checked;
			if (EventsEnabled)
				ToolClick?.Invoke(this, new ToolClickEventArgs(tool, null));
		}

		private void RefreshItems()
		{
			_itemsDirty = false;
			foreach (var strip in _strips)
				RefreshItems(strip.Items, strip is MenuStrip);
			if (_popup is not null && !_popup.IsDisposed)
				RefreshItems(_popup.Items, true);
		}

		private void RefreshItems(ToolStripItemCollection items, bool inMenu)
		{
			foreach (ToolStripItem item in items)
			{
				if (item.Tag is ToolBase tool)
				{
					tool.UpdateItem(item, inMenu);
					if (inMenu && !MenuSettings.Appearance.ForeColor.IsEmpty)
						item.ForeColor = MenuSettings.Appearance.ForeColor;
				}
				if (item is ToolStripDropDownItem dropDownItem && dropDownItem.HasDropDownItems)
					RefreshItems(dropDownItem.DropDownItems, true);
			}
		}

		private void ApplyStripAppearance(ToolStrip strip)
		{
			var toolbar = strip.Tag as UltraToolbar;
			var appearance = toolbar is not null && toolbar.Settings.HasAppearance && !toolbar.Settings.Appearance.BackColor.IsEmpty ? toolbar.Settings.Appearance : Appearance;
			if (!appearance.BackColor.IsEmpty)
				strip.BackColor = appearance.BackColor;
			if (!Appearance.ForeColor.IsEmpty)
				strip.ForeColor = Appearance.ForeColor;
			var font = Appearance.CreateFont(_dockWithinContainer?.Font ?? Control.DefaultFont);
			if (font is not null)
				strip.Font = font;

			var settings = ToolbarSettings;
			var padding = strip.Padding;
			strip.Padding = new Padding(
				settings.PaddingLeft >= 0 ? settings.PaddingLeft : padding.Left,
				settings.PaddingTop >= 0 ? settings.PaddingTop : padding.Top,
				settings.PaddingRight >= 0 ? settings.PaddingRight : padding.Right,
				settings.PaddingBottom >= 0 ? settings.PaddingBottom : padding.Bottom);
			strip.Invalidate();
		}

		private void ApplyMenuColors(ToolStripDropDown dropDown)
		{
			if (!MenuSettings.Appearance.BackColor.IsEmpty)
				dropDown.BackColor = MenuSettings.Appearance.BackColor;
			if (!MenuSettings.Appearance.ForeColor.IsEmpty)
				dropDown.ForeColor = MenuSettings.Appearance.ForeColor;
		}

		#endregion

		#region Shortcut keys

		private void DockWithinContainer_HandleCreated(object sender, EventArgs e) => HookForm();

		private void HookForm()
		{
			var form = _dockWithinContainer as Form ?? _dockWithinContainer?.FindForm();
			if (form == _form)
				return;
			UnhookForm();
			_form = form;
			if (_form is null)
				return;
			_form.KeyPreview = true;
			_form.KeyDown += Form_KeyDown;
		}

		private void UnhookForm()
		{
			if (_form is not null)
				_form.KeyDown -= Form_KeyDown;
			_form = null;
		}

		/// <summary>A key that is a tool's shortcut clicks the tool, unless a BeforeShortcutKeyProcessed handler cancels it.</summary>
		private void Form_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Handled || e.KeyData == Keys.None)
				return;
			var shortcut = (Shortcut)(int)e.KeyData;
			var tool = Tools.FirstOrDefault(item => !item.IsDisposed && item.ShortcutResolved == shortcut);
			if (tool is null)
				return;

			var args = new BeforeShortcutKeyProcessedEventArgs();
			if (EventsEnabled)
				BeforeShortcutKeyProcessed?.Invoke(this, args);
			if (args.Cancel)
				return;

			e.Handled = true;
			e.SuppressKeyPress = true;
			if (tool.EnabledResolved)
				OnToolClicked(tool);
		}

		#endregion

		#region Renderer

		/// <summary>Draws hot-tracked and pressed tools with the manager's appearances.</summary>
		private sealed class Renderer : ToolStripProfessionalRenderer
		{
			private readonly UltraToolbarsManager _manager;

			internal Renderer(UltraToolbarsManager manager, UltraToolbar toolbar) : base(new ColorTable(manager, toolbar))
			{
				_manager = manager;
				RoundedEdges = false;
			}

			protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
			{
				var settings = _manager.ToolbarSettings;
				var color = e.Item.Pressed ? settings.PressedAppearance.ForeColor : e.Item.Selected ? settings.HotTrackAppearance.ForeColor : Color.Empty;
				if (!color.IsEmpty && e.Item.Enabled)
					e.TextColor = color;
				base.OnRenderItemText(e);
			}
		}

		private sealed class ColorTable : ProfessionalColorTable
		{
			private readonly UltraToolbarsManager _manager;
			private readonly UltraToolbar _toolbar;

			internal ColorTable(UltraToolbarsManager manager, UltraToolbar toolbar)
			{
				_manager = manager;
				_toolbar = toolbar;
			}

			private AppearanceBase Hot => _manager.ToolbarSettings.HotTrackAppearance;
			private AppearanceBase Pressed => _manager.ToolbarSettings.PressedAppearance;
			private AppearanceBase Back => _toolbar is not null && _toolbar.Settings.HasAppearance && !_toolbar.Settings.Appearance.BackColor.IsEmpty ? _toolbar.Settings.Appearance : _manager.Appearance;

			private static Color Or(Color color, Color fallback) => color.IsEmpty ? fallback : color;

			private Color BackEnd => Back.BackGradientStyle == GradientStyle.None ? Back.BackColor : Or(Back.BackColor2, Back.BackColor);

			public override Color ButtonSelectedHighlight => Or(Hot.BackColor, base.ButtonSelectedHighlight);
			public override Color ButtonSelectedGradientBegin => Or(Hot.BackColor, base.ButtonSelectedGradientBegin);
			public override Color ButtonSelectedGradientMiddle => Or(Hot.BackColor, base.ButtonSelectedGradientMiddle);
			public override Color ButtonSelectedGradientEnd => Or(Or(Hot.BackColor2, Hot.BackColor), base.ButtonSelectedGradientEnd);
			public override Color ButtonSelectedBorder => Or(Hot.BorderColor, base.ButtonSelectedBorder);
			public override Color ButtonPressedHighlight => Or(Pressed.BackColor, base.ButtonPressedHighlight);
			public override Color ButtonPressedGradientBegin => Or(Pressed.BackColor, base.ButtonPressedGradientBegin);
			public override Color ButtonPressedGradientMiddle => Or(Pressed.BackColor, base.ButtonPressedGradientMiddle);
			public override Color ButtonPressedGradientEnd => Or(Or(Pressed.BackColor2, Pressed.BackColor), base.ButtonPressedGradientEnd);
			public override Color ButtonPressedBorder => Or(Pressed.BorderColor, base.ButtonPressedBorder);
			public override Color ButtonCheckedGradientBegin => Or(Pressed.BackColor, base.ButtonCheckedGradientBegin);
			public override Color ButtonCheckedGradientMiddle => Or(Pressed.BackColor, base.ButtonCheckedGradientMiddle);
			public override Color ButtonCheckedGradientEnd => Or(Pressed.BackColor, base.ButtonCheckedGradientEnd);
			public override Color MenuItemSelected => Or(Hot.BackColor, base.MenuItemSelected);
			public override Color MenuItemSelectedGradientBegin => Or(Hot.BackColor, base.MenuItemSelectedGradientBegin);
			public override Color MenuItemSelectedGradientEnd => Or(Hot.BackColor, base.MenuItemSelectedGradientEnd);
			public override Color MenuItemBorder => Or(Hot.BorderColor, base.MenuItemBorder);
			public override Color MenuItemPressedGradientBegin => Or(Pressed.BackColor, base.MenuItemPressedGradientBegin);
			public override Color MenuItemPressedGradientMiddle => Or(Pressed.BackColor, base.MenuItemPressedGradientMiddle);
			public override Color MenuItemPressedGradientEnd => Or(Pressed.BackColor, base.MenuItemPressedGradientEnd);
			public override Color ImageMarginGradientBegin => Or(_manager.MenuSettings.IconAreaAppearance.BackColor, base.ImageMarginGradientBegin);
			public override Color ImageMarginGradientMiddle => Or(_manager.MenuSettings.IconAreaAppearance.BackColor, base.ImageMarginGradientMiddle);
			public override Color ImageMarginGradientEnd => Or(_manager.MenuSettings.IconAreaAppearance.BackColor, base.ImageMarginGradientEnd);
			public override Color ToolStripDropDownBackground => Or(_manager.MenuSettings.Appearance.BackColor, base.ToolStripDropDownBackground);
			public override Color ToolStripGradientBegin => Or(Back.BackColor, base.ToolStripGradientBegin);
			public override Color ToolStripGradientMiddle => Or(Back.BackColor, base.ToolStripGradientMiddle);
			public override Color ToolStripGradientEnd => Or(BackEnd, base.ToolStripGradientEnd);
			public override Color MenuStripGradientBegin => Or(Back.BackColor, base.MenuStripGradientBegin);
			public override Color MenuStripGradientEnd => Or(BackEnd, base.MenuStripGradientEnd);
		}

		#endregion
	}
}
