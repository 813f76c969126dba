// Stands in for the Infragistics library (Infragistics.Win.UltraWinToolbars), written from the callers in 006: the tools.
// A tool registered on the manager (a root tool) holds what all its places share (SharedProps); each place on a toolbar
// or in a menu is an instance of it with its own InstanceProps. The manager shows each instance as a ToolStripItem.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	public abstract class ToolBase : IDisposable
	{
		private SharedProps _sharedProps;
		private ToolBase _root;
		internal UltraToolbarsManager _manager;
		internal ToolsCollection _owner;

		protected ToolBase(string key)
		{
			Key = key;
			_sharedProps = new SharedProps(this);
			InstanceProps = new InstanceProps(this);
		}

		public string Key { get; }

		/// <summary>What every place of this tool shares: setting it changes all of them.</summary>
		public SharedProps SharedProps => RootTool._sharedProps;

		/// <summary>The designer's name for SharedProps.</summary>
		public SharedProps SharedPropsInternal => SharedProps;

		public InstanceProps InstanceProps { get; private set; }

		public UltraToolbarsManager ToolbarsManager => _manager ?? _root?._manager ?? _owner?.Manager;

		/// <summary>The instance caption when it has one, else the shared caption; never null.</summary>
		public string CaptionResolved => !string.IsNullOrEmpty(InstanceProps.Caption) ? InstanceProps.Caption : SharedProps.Caption ?? string.Empty;

		public bool EnabledResolved => SharedProps.Enabled;

		public bool VisibleResolved => InstanceProps.Visible switch
		{
			DefaultableBoolean.True => true,
			DefaultableBoolean.False => false,
			_ => SharedProps.Visible
		};

		/// <summary>The instance style, else the shared style, else DefaultForToolType.</summary>
		public ToolDisplayStyle DisplayStyleResolved
			=> InstanceProps.DisplayStyle != ToolDisplayStyle.Default ? InstanceProps.DisplayStyle
				: SharedProps.DisplayStyle != ToolDisplayStyle.Default ? SharedProps.DisplayStyle
				: ToolDisplayStyle.DefaultForToolType;

		/// <summary>A shortcut customized at run time wins over the one the tool was made with.</summary>
		public Shortcut ShortcutResolved => SharedProps.CustomizedShortcut != Shortcut.None ? SharedProps.CustomizedShortcut : SharedProps.Shortcut;

		/// <summary>The tool registered on the manager under this key; a root tool is its own root.</summary>
		internal ToolBase RootTool
		{
			get
			{
				if (_root is not null)
					return _root;
				if (_owner is not null && !_owner.IsRoot)
				{
					var root = _owner.Manager?.Tools.Find(Key);
					if (root is not null && root != this)
						return _root = root;
				}
				return this;
			}
		}

		internal bool IsRoot => RootTool == this;

		/// <summary>The image of this place: the instance's own small image, else the shared one.</summary>
		internal Image ImageResolved
		{
			get
			{
				if (InstanceProps.HasAppearancesSmall && InstanceProps.AppearancesSmall.HasAppearance && InstanceProps.AppearancesSmall.Appearance.HasPropertyBeenSet(AppearancePropFlags.Image))
					return InstanceProps.AppearancesSmall.Appearance.Image as Image;
				return SharedProps.HasAppearancesSmall ? SharedProps.AppearancesSmall.Appearance.Image as Image : null;
			}
		}

		internal ToolBase CreateInstance()
		{
			var instance = (ToolBase)MemberwiseClone();
			instance._root = RootTool;
			instance._manager = null;
			instance._owner = null;
			instance.InstanceProps = new InstanceProps(instance);
			return instance;
		}

		internal void OnChanged() => ToolbarsManager?.OnToolChanged();

		/// <summary>Creates the Windows Forms item that shows this instance on a toolbar or, with <paramref name="inMenu"/>, in a menu.</summary>
		internal abstract ToolStripItem CreateItem(bool inMenu);

		/// <summary>Copies this tool's state onto an item it created.</summary>
		internal virtual void UpdateItem(ToolStripItem item, bool inMenu)
		{
			var manager = ToolbarsManager;
			var caption = CaptionResolved;
			var image = ImageResolved;
			item.Text = caption;
			item.Image = image;
			item.Enabled = EnabledResolved;
			item.Visible = VisibleResolved;
			item.DisplayStyle = DisplayStyleResolved switch
			{
				ToolDisplayStyle.ImageAndText => ToolStripItemDisplayStyle.ImageAndText,
				ToolDisplayStyle.TextOnlyAlways => ToolStripItemDisplayStyle.Text,
				ToolDisplayStyle.TextOnlyInMenus => inMenu || image is null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.Image,
				ToolDisplayStyle.ImageOnlyOnToolbars => inMenu || image is null ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image,
				_ => inMenu || image is null ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image
			};

			var shortcut = ShortcutResolved;
			var shortcutText = shortcut == Shortcut.None ? null : UltraToolbarsManager.ShortcutText(shortcut);
			var toolTip = caption.Replace("&&", "\u0001").Replace("&", string.Empty).Replace("\u0001", "&");
			if (shortcutText is not null && (manager is null || manager.ShowShortcutsInToolTips))
				toolTip += $" ({shortcutText})";
			item.ToolTipText = toolTip;
			if (item is ToolStripMenuItem menuItem)
				menuItem.ShortcutKeyDisplayString = shortcutText;

			var width = InstanceProps.Width > 0 ? InstanceProps.Width : SharedProps.Width;
			if (width > 0 && item is ToolStripControlHost)
			{
				item.AutoSize = false;
				item.Width = width;
			}
		}

		internal bool IsDisposed { get; private set; }

		/// <summary>A disposed tool is no longer shown.</summary>
		public void Dispose()
		{
			IsDisposed = true;
			ToolbarsManager?.OnStructureChanged();
		}

		public override string ToString() => Key;
	}

	/// <summary>The settings shared by all places of a tool.</summary>
	public class SharedProps
	{
		private readonly ToolBase _tool;
		private string _caption;
		private bool _enabled = true, _visible = true;
		private Shortcut _shortcut, _customizedShortcut;
		private int _width;
		private ToolDisplayStyle _displayStyle;
		private AppearancesSmall _appearancesSmall;

		internal SharedProps(ToolBase tool) => _tool = tool;

		public string Caption { get => _caption; set { _caption = value; _tool.OnChanged(); } }
		public bool Enabled { get => _enabled; set { _enabled = value; _tool.OnChanged(); } }
		internal bool Visible => _visible;
		public Shortcut Shortcut { get => _shortcut; set { _shortcut = value; _tool.OnChanged(); } }
		public Shortcut CustomizedShortcut { get => _customizedShortcut; set { _customizedShortcut = value; _tool.OnChanged(); } }
		public int Width { get => _width; set { _width = value; _tool.OnChanged(); } }
		public ToolDisplayStyle DisplayStyle { get => _displayStyle; set { _displayStyle = value; _tool.OnChanged(); } }

		public bool HasAppearancesSmall => _appearancesSmall is not null;

		public AppearancesSmall AppearancesSmall => _appearancesSmall ??= new AppearancesSmall(_tool);
	}

	/// <summary>The settings of one place of a tool.</summary>
	public class InstanceProps
	{
		private readonly ToolBase _tool;
		private string _caption;
		private DefaultableBoolean _visible;
		private bool _isFirstInGroup;
		private ToolDisplayStyle _displayStyle;
		private int _width;
		private AppearancesSmall _appearancesSmall;

		internal InstanceProps(ToolBase tool) => _tool = tool;

		public string Caption { get => _caption; set { _caption = value; _tool.OnChanged(); } }
		public DefaultableBoolean Visible { get => _visible; set { _visible = value; _tool.OnChanged(); } }
		public ToolDisplayStyle DisplayStyle { get => _displayStyle; set { _displayStyle = value; _tool.OnChanged(); } }
		public int Width { get => _width; set { _width = value; _tool.OnChanged(); } }

		/// <summary>A separator is shown before a tool that starts a group.</summary>
		public bool IsFirstInGroup
		{
			get => _isFirstInGroup;
			set
			{
				_isFirstInGroup = value;
				_tool.ToolbarsManager?.OnStructureChanged();
			}
		}

		public bool HasAppearancesSmall => _appearancesSmall is not null;

		public AppearancesSmall AppearancesSmall => _appearancesSmall ??= new AppearancesSmall(_tool);
	}

	public class AppearancesSmall
	{
		private readonly ToolBase _tool;
		private AppearanceBase _appearance;

		internal AppearancesSmall(ToolBase tool) => _tool = tool;

		public bool HasAppearance => _appearance is not null;

		public AppearanceBase Appearance
		{
			get
			{
				if (_appearance is null)
					Appearance = new Appearance();
				return _appearance;
			}
			set
			{
				if (_appearance is not null)
					_appearance.Changed -= Appearance_Changed;
				_appearance = value;
				if (_appearance is not null)
					_appearance.Changed += Appearance_Changed;
				_tool.OnChanged();
			}
		}

		private void Appearance_Changed(object sender, EventArgs e) => _tool.OnChanged();
	}

	/// <summary>A command: a ToolStripButton on a toolbar, a ToolStripMenuItem in a menu.</summary>
	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key) : base(key) { }

		internal override ToolStripItem CreateItem(bool inMenu) => inMenu ? new ToolStripMenuItem() : new ToolStripButton();
	}

	/// <summary>A button that stays pressed (checked) until clicked again; in an option set, one of the set is checked.</summary>
	public class StateButtonTool : ButtonTool
	{
		private bool _checked;
		private string _optionSetKey;

		public StateButtonTool(string key) : base(key) { }

		public StateButtonTool(string key, string optionSetKey) : base(key) => _optionSetKey = string.IsNullOrEmpty(optionSetKey) ? null : optionSetKey;

		/// <summary>Shared by all places of the tool.</summary>
		public bool Checked
		{
			get => ((StateButtonTool)RootTool)._checked;
			set
			{
				var root = (StateButtonTool)RootTool;
				if (root._checked == value)
					return;
				root._checked = value;
				// Checking one tool of an option set unchecks the others of that set.
				if (value && !string.IsNullOrEmpty(OptionSetKey) && ToolbarsManager is { } manager)
					foreach (var tool in manager.Tools)
						if (tool is StateButtonTool other && other != root && other.OptionSetKey == OptionSetKey)
							other.Checked = false;
				OnChanged();
			}
		}

		public string OptionSetKey { get => ((StateButtonTool)RootTool)._optionSetKey; set => ((StateButtonTool)RootTool)._optionSetKey = value; }

		public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }

		internal override ToolStripItem CreateItem(bool inMenu) => inMenu ? new ToolStripMenuItem() : new ToolStripButton();

		internal override void UpdateItem(ToolStripItem item, bool inMenu)
		{
			base.UpdateItem(item, inMenu);
			if (item is ToolStripButton button)
				button.Checked = Checked;
			else if (item is ToolStripMenuItem menuItem)
				menuItem.Checked = Checked;
		}
	}

	/// <summary>A menu: a drop-down button on a toolbar, a menu item with a submenu in a menu.</summary>
	public class PopupMenuTool : ToolBase
	{
		private readonly ToolsCollection _tools;
		private DropDownArrowStyle _dropDownArrowStyle;

		public PopupMenuTool(string key) : base(key) => _tools = new ToolsCollection(this);

		/// <summary>The tools of the menu, shared by all places of the menu.</summary>
		public ToolsCollection Tools => RootTool is PopupMenuTool root ? root._tools : _tools;

		public DropDownArrowStyle DropDownArrowStyle { get => _dropDownArrowStyle; set { _dropDownArrowStyle = value; ToolbarsManager?.OnStructureChanged(); } }

		internal override ToolStripItem CreateItem(bool inMenu)
		{
			if (inMenu)
				return new ToolStripMenuItem();
			if (DropDownArrowStyle == DropDownArrowStyle.Segmented)
				return new ToolStripSplitButton();
			return new ToolStripDropDownButton { ShowDropDownArrow = DropDownArrowStyle != DropDownArrowStyle.None };
		}
	}

	/// <summary>A text box on a toolbar (ToolStripTextBox).</summary>
	public class TextBoxTool : ToolBase
	{
		public TextBoxTool(string key) : base(key) { }

		/// <summary>True while one of this tool's text boxes has the focus.</summary>
		public bool IsActiveTool => ToolbarsManager?.ActiveTool?.RootTool == RootTool;

		internal override ToolStripItem CreateItem(bool inMenu) => new ToolStripTextBox();

		internal override void UpdateItem(ToolStripItem item, bool inMenu)
		{
			var text = item.Text;
			base.UpdateItem(item, inMenu);
			// The caption labels the tool; the box keeps what was typed.
			item.Text = text;
		}
	}

	/// <summary>A drop-down list on a toolbar (ToolStripComboBox) filled from its value list.</summary>
	public class ComboBoxTool : ToolBase
	{
		private object _value;

		public ComboBoxTool(string key) : base(key) { }

		public ValueList ValueList { get; set; }

		public DropDownStyle DropDownStyle { get; set; }

		/// <summary>The data value of the chosen item, shared by all places of the tool.</summary>
		public object Value
		{
			get => ((ComboBoxTool)RootTool)._value;
			set
			{
				((ComboBoxTool)RootTool)._value = value;
				OnChanged();
			}
		}

		internal override ToolStripItem CreateItem(bool inMenu)
		{
			var box = new ToolStripComboBox
			{
				DropDownStyle = ComboBoxStyle.DropDown
			};
			if (((ComboBoxTool)RootTool).ValueList is { } valueList)
				foreach (var item in valueList.ValueListItems)
					box.Items.Add(item);
			box.SelectedIndexChanged += (sender, e) =>
			{
				if (box.SelectedItem is ValueListItem chosen && !Equals(chosen.DataValue, Value)
					&& Convert.ToString(chosen.DataValue, System.Globalization.CultureInfo.CurrentCulture) != Convert.ToString(Value, System.Globalization.CultureInfo.CurrentCulture))
				{
					Value = chosen.DataValue;
					ToolbarsManager?.RaiseToolValueChanged(this);
				}
			};
			return box;
		}

		internal override void UpdateItem(ToolStripItem item, bool inMenu)
		{
			base.UpdateItem(item, inMenu);
			var box = (ToolStripComboBox)item;
			// A value matches an item of the same value or of the same text ("12" for 12f); another value is shown as text.
			var text = Convert.ToString(Value, System.Globalization.CultureInfo.CurrentCulture) ?? string.Empty;
			foreach (ValueListItem entry in box.Items)
				if (Equals(entry.DataValue, Value) || Convert.ToString(entry.DataValue, System.Globalization.CultureInfo.CurrentCulture) == text)
				{
					if (box.SelectedItem != entry)
						box.SelectedItem = entry;
					return;
				}
			box.SelectedIndex = -1;
			box.Text = text;
		}
	}

	/// <summary>A drop-down of the installed font families (ToolStripComboBox).</summary>
	public class FontListTool : ToolBase
	{
		private string _text;

		public FontListTool(string key) : base(key) { }

		/// <summary>The chosen font family name, shared by all places of the tool.</summary>
		public string Text
		{
			get => ((FontListTool)RootTool)._text;
			set
			{
				((FontListTool)RootTool)._text = value;
				OnChanged();
			}
		}

		internal override ToolStripItem CreateItem(bool inMenu)
		{
			var box = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDown };
			foreach (var family in FontFamily.Families)
				box.Items.Add(family.Name);
			box.SelectedIndexChanged += (sender, e) =>
			{
				if (box.SelectedItem is string name && name != Text)
				{
					Text = name;
					ToolbarsManager?.RaiseToolValueChanged(this);
				}
			};
			return box;
		}

		internal override void UpdateItem(ToolStripItem item, bool inMenu)
		{
			base.UpdateItem(item, inMenu);
			item.Text = Text ?? string.Empty;
		}
	}

	/// <summary>A named group of state buttons of which one is checked (see StateButtonTool.OptionSetKey).</summary>
	public class OptionSet
	{
		public OptionSet(string key) => Key = key;

		public string Key { get; }
	}
}
