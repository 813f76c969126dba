// Stand-in for the Office core library (Microsoft.Office.Core; part of the Office host program,
// which cannot be had here): command bars with their buttons, popups and combo boxes. Controls
// can be added, found by tag, and clicked through Execute.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Core
{
	public enum MsoControlType { msoControlButton = 1, msoControlComboBox = 4, msoControlPopup = 10 }
	public enum MsoButtonState { msoButtonUp = 0, msoButtonDown = -1 }
	public enum MsoButtonStyle { msoButtonAutomatic = 0, msoButtonIconAndCaption = 3 }

	public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);
	public delegate void _CommandBarComboBoxEvents_ChangeEventHandler(CommandBarComboBox Ctrl);

	public class CommandBars : IEnumerable
	{
		private readonly List<CommandBar> _bars;

		public CommandBars(params string[] names)
		{
			_bars = names.Select(n => new CommandBar(n)).ToList();
		}

		public int Count => _bars.Count;

		/// <summary>The bar of that name, or null when there is none.</summary>
		public CommandBar this[object Index] => Index is string name ? _bars.FirstOrDefault(b => b.Name.Equals(name, StringComparison.OrdinalIgnoreCase)) : _bars[Convert.ToInt32(Index) - 1];

		public IEnumerator GetEnumerator() => _bars.ToList().GetEnumerator();

		/// <summary>
		/// Position, MenuBar and Temporary are ignored, and a name already in use is added again
		/// instead of being rejected as in Office.
		/// </summary>
		public CommandBar Add(object Name = null, object Position = null, object MenuBar = null, object Temporary = null)
		{
			var bar = new CommandBar(Name as string ?? "Custom " + (_bars.Count + 1));
			_bars.Add(bar);
			return bar;
		}

		public CommandBarControl FindControl(object Type = null, object Id = null, object Tag = null, object Visible = null)
			=> _bars.Select(b => b.FindControl(Type, Id, Tag, Visible, true)).FirstOrDefault(c => c != null);
	}

	public class CommandBar
	{
		internal CommandBar(string name) { Name = name; }

		public string Name { get; }
		public bool Visible { get; set; } = true;
		public CommandBarControls Controls { get; } = new CommandBarControls();

		/// <summary>First control matching the given type, id and tag; with Recursive also inside popups.</summary>
		public CommandBarControl FindControl(object Type = null, object Id = null, object Tag = null, object Visible = null, object Recursive = null)
			=> Controls.Find(Given(Type), Given(Id), Given(Tag) as string, Given(Visible) is bool v && v, Given(Recursive) is bool r && r);

		private static object Given(object value) => value == System.Type.Missing ? null : value;
	}

	public class CommandBarControls : IEnumerable
	{
		private readonly List<CommandBarControl> _items = new List<CommandBarControl>();

		public int Count => _items.Count;
		public CommandBarControl this[object Index] => _items[Convert.ToInt32(Index) - 1];
		public IEnumerator GetEnumerator() => _items.ToList().GetEnumerator();

		public CommandBarControl Add(object Type = null, object Id = null, object Parameter = null, object Before = null, object Temporary = null)
		{
			var type = Type == null || Type == System.Type.Missing ? MsoControlType.msoControlButton : (MsoControlType)Convert.ToInt32(Type);
			CommandBarControl control;
			switch (type)
			{
				case MsoControlType.msoControlPopup: control = new CommandBarPopup(); break;
				case MsoControlType.msoControlComboBox: control = new CommandBarComboBox(); break;
				default: control = new CommandBarButton(); break;
			}
			control.Type = type;
			control.Id = Id == null || Id == System.Type.Missing ? 1 : Convert.ToInt32(Id);
			control.Parameter = Parameter as string;
			control.Parent = this;
			var before = Before == null || Before == System.Type.Missing ? _items.Count : Math.Max(0, Math.Min(_items.Count, Convert.ToInt32(Before) - 1));
			_items.Insert(before, control);
			return control;
		}

		internal void Remove(CommandBarControl control) => _items.Remove(control);

		internal CommandBarControl Find(object type, object id, string tag, bool visibleOnly, bool recursive)
		{
			foreach (var control in _items)
			{
				if ((type == null || (int)control.Type == Convert.ToInt32(type)) && (id == null || control.Id == Convert.ToInt32(id))
					&& (tag == null || control.Tag == tag) && (!visibleOnly || control.Visible))
					return control;
				if (recursive && control is CommandBarPopup popup)
				{
					var inner = popup.Controls.Find(type, id, tag, visibleOnly, true);
					if (inner != null) return inner;
				}
			}
			return null;
		}
	}

	public class CommandBarControl
	{
		internal CommandBarControls Parent;
		public MsoControlType Type { get; internal set; }
		public int Id { get; internal set; }
		public string Parameter { get; set; }
		public string Caption { get; set; }
		public string Tag { get; set; }
		public string TooltipText { get; set; }
		public string OnAction { get; set; }
		public bool Enabled { get; set; } = true;
		public bool Visible { get; set; } = true;
		public bool BeginGroup { get; set; }
		public void Delete(object Temporary = null) => Parent?.Remove(this);
	}

	public class CommandBarButton : CommandBarControl
	{
		public MsoButtonState State { get; set; }
		public MsoButtonStyle Style { get; set; }
		public event _CommandBarButtonEvents_ClickEventHandler Click;

		/// <summary>Clicks the button, as the user would.</summary>
		public void Execute()
		{
			// Only the Click event runs: OnAction is never invoked, unlike Office, which runs the
			// OnAction macro. The CancelDefault value the handlers set is discarded.
			if (!Enabled) return;
			var cancel = false;
			Click?.Invoke(this, ref cancel);
		}
	}

	public class CommandBarPopup : CommandBarControl
	{
		public CommandBarControls Controls { get; } = new CommandBarControls();
	}

	public class CommandBarComboBox : CommandBarControl
	{
		private readonly List<string> _items = new List<string>();
		private int _listIndex;

		public int DropDownLines { get; set; }
		public int Width { get; set; }
		public int ListCount => _items.Count;
		public event _CommandBarComboBoxEvents_ChangeEventHandler Change;

		public void AddItem(string Text, object Index = null) => _items.Insert(Index == null || Index == System.Type.Missing ? _items.Count : Convert.ToInt32(Index) - 1, Text);
		public void Clear() { _items.Clear(); _listIndex = 0; }
		public string get_List(int Index) => _items[Index - 1];

		/// <summary>One-based index of the chosen item, 0 for none.</summary>
		public int ListIndex
		{
			get => _listIndex;
			set => _listIndex = value >= 1 && value <= _items.Count ? value : 0;
		}

		/// <summary>The chosen item's text; setting it chooses the matching item.</summary>
		public string Text
		{
			get => _listIndex > 0 ? _items[_listIndex - 1] : string.Empty;
			// A value that is not in the list leaves no item chosen, so Text reads back empty. In
			// Office, a combo box keeps typed text that is not in its list.
			set => _listIndex = _items.IndexOf(value) + 1;
		}

		/// <summary>Chooses an item as the user would, raising Change.</summary>
		public void Execute() => Change?.Invoke(this);
	}
}
