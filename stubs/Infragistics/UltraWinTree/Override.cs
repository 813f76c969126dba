// Stands in for the Infragistics library (Infragistics.Win.UltraWinTree), written from the callers in 006 and 008: the
// overridable settings of a tree, of a level of it or of a node. The tree reads them again whenever one changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win.UltraWinTree
{
	public class Override
	{
		private NodeStyle _nodeStyle;
		private SortType _sort;
		private SelectType _selectionType;
		private AppearanceBase _nodeAppearance, _activeNodeAppearance, _selectedNodeAppearance;

		internal event EventHandler Changed;

		/// <summary>CheckBox, CheckBoxTriState and OptionButton give the nodes a check box (one checked node among option buttons).</summary>
		public NodeStyle NodeStyle { get => _nodeStyle; set { _nodeStyle = value; OnChanged(); } }

		/// <summary>Nodes added while a sort is set are put in order of their text.</summary>
		public SortType Sort { get => _sort; set { _sort = value; OnChanged(); } }

		/// <summary>With None, a click does not select a node (code still can).</summary>
		public SelectType SelectionType { get => _selectionType; set { _selectionType = value; OnChanged(); } }

		public DefaultableBoolean ReserveImageSpace { get; set; }
		public DefaultableBoolean AllowCopy { get; set; }
		public DefaultableBoolean AllowCut { get; set; }
		public DefaultableBoolean AllowDelete { get; set; }
		public DefaultableBoolean AllowPaste { get; set; }
		public DefaultableBoolean Multiline { get; set; }
		public CellClickAction CellClickAction { get; set; }
		public int MaxLabelWidth { get; set; }
		public int NodeSpacingAfter { get; set; }
		public Size ImageSize { get; set; }

		public AppearanceBase NodeAppearance { get => _nodeAppearance ??= Watch(new Appearance()); set => _nodeAppearance = Watch(value); }

		/// <summary>The look of the active (current) node.</summary>
		public AppearanceBase ActiveNodeAppearance { get => _activeNodeAppearance ??= Watch(new Appearance()); set => _activeNodeAppearance = Watch(value); }

		public AppearanceBase SelectedNodeAppearance { get => _selectedNodeAppearance ??= Watch(new Appearance()); set => _selectedNodeAppearance = Watch(value); }

		internal bool HasSelectedNodeAppearance => _selectedNodeAppearance is not null || _activeNodeAppearance is not null;

		private AppearanceBase Watch(AppearanceBase appearance)
		{
			if (appearance is not null)
				appearance.Changed += (sender, e) => OnChanged();
			return appearance;
		}

		private void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
	}

	/// <summary>The overrides of the levels of a tree.</summary>
	public class OverridesCollection : IEnumerable<Override>
	{
		private readonly List<Override> _overrides = new List<Override>();

		public int Count => _overrides.Count;

		public IEnumerator<Override> GetEnumerator() => _overrides.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
