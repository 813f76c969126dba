// Stands in for the Infragistics library (Infragistics.Win.UltraWinToolbars), written from the callers in 006: the tool
// and toolbar collections. The manager's Tools holds the root tools; a toolbar's or a menu's Tools holds instances.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
	public class ToolsCollection : IEnumerable<ToolBase>
	{
		private readonly List<ToolBase> _tools = new List<ToolBase>();

		/// <summary>The manager (root tools), a toolbar or a popup menu tool.</summary>
		internal ToolsCollection(object owner) => Owner = owner;

		internal object Owner { get; }

		internal bool IsRoot => Owner is UltraToolbarsManager;

		internal UltraToolbarsManager Manager => Owner switch
		{
			UltraToolbarsManager manager => manager,
			UltraToolbar toolbar => toolbar.ToolbarsManager,
			PopupMenuTool popup => popup.ToolbarsManager,
			_ => null
		};

		public int Count => _tools.Count;

		public ToolBase this[int index] => _tools[index];

		public ToolBase this[string key] => Find(key) ?? throw new KeyNotFoundException($"No tool has the key '{key}'.");

		public bool Exists(string key) => Find(key) is not null;

		internal ToolBase Find(string key) => _tools.Find(tool => tool.Key == key);

		/// <summary>On the manager, a key can be registered once only.</summary>
		public int Add(ToolBase tool)
		{
			if (tool is null)
				throw new ArgumentNullException(nameof(tool));
			if (IsRoot && Exists(tool.Key))
				throw new ArgumentException($"A tool with the key '{tool.Key}' already exists.", nameof(tool));
			Attach(tool);
			_tools.Add(tool);
			Manager?.OnStructureChanged();
			return _tools.Count - 1;
		}

		public void AddRange(ToolBase[] tools)
		{
			foreach (var tool in tools)
				Add(tool);
		}

		/// <summary>Places a new instance of the manager's tool <paramref name="key"/> at <paramref name="index"/> and returns it.</summary>
		public ToolBase InsertTool(int index, string key)
		{
			var manager = Manager ?? throw new InvalidOperationException("The collection belongs to no toolbars manager.");
			var root = manager.Tools.Find(key) ?? throw new KeyNotFoundException($"No tool has the key '{key}'.");
			var instance = root.CreateInstance();
			Attach(instance);
			_tools.Insert(index, instance);
			manager.OnStructureChanged();
			return instance;
		}

		/// <summary>Removes the tool; on the manager, the tool with the same key (an instance names its root tool).</summary>
		public void Remove(ToolBase tool)
		{
			var index = _tools.IndexOf(tool);
			if (index < 0 && tool is not null)
				index = _tools.FindIndex(item => item.Key == tool.Key);
			if (index < 0)
				return;
			var removed = _tools[index];
			_tools.RemoveAt(index);
			if (IsRoot)
				removed._manager = null;
			removed._owner = null;
			Manager?.OnStructureChanged();
		}

		private void Attach(ToolBase tool)
		{
			tool._owner = this;
			if (IsRoot)
				tool._manager = (UltraToolbarsManager)Owner;
		}

		public IEnumerator<ToolBase> GetEnumerator() => _tools.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class UltraToolbarsCollection : IEnumerable<UltraToolbar>
	{
		private readonly List<UltraToolbar> _toolbars = new List<UltraToolbar>();
		private readonly UltraToolbarsManager _manager;

		internal UltraToolbarsCollection(UltraToolbarsManager manager) => _manager = manager;

		public int Count => _toolbars.Count;

		public UltraToolbar this[int index] => _toolbars[index];

		public UltraToolbar this[string key] => _toolbars.Find(toolbar => toolbar.Key == key) ?? throw new KeyNotFoundException($"No toolbar has the key '{key}'.");

		public bool Exists(string key) => _toolbars.Exists(toolbar => toolbar.Key == key);

		internal int IndexOf(UltraToolbar toolbar) => _toolbars.IndexOf(toolbar);

		public UltraToolbar AddToolbar(string key)
		{
			var toolbar = new UltraToolbar(key);
			Add(toolbar);
			return toolbar;
		}

		public void AddRange(UltraToolbar[] toolbars)
		{
			foreach (var toolbar in toolbars)
				Add(toolbar);
		}

		private void Add(UltraToolbar toolbar)
		{
			if (Exists(toolbar.Key))
				throw new ArgumentException($"A toolbar with the key '{toolbar.Key}' already exists.", nameof(toolbar));
			toolbar.ToolbarsManager = _manager;
			_toolbars.Add(toolbar);
			_manager.OnStructureChanged();
		}

		public void Remove(UltraToolbar toolbar)
		{
			if (_toolbars.Remove(toolbar))
				_manager.OnStructureChanged();
		}

		public IEnumerator<UltraToolbar> GetEnumerator() => _toolbars.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
