// Stands in for the Infragistics library (Infragistics.Win.UltraWinTree), written from the callers in 006 and 008: the
// tree, a TreeView whose nodes are UltraTreeNodes. Its override decides check boxes (and option buttons), sorting and
// the colors of the selected node; the active node is the TreeView's selected node.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	public class UltraTree : TreeView, ISupportInitialize
	{
		private Override _override;
		private AppearanceBase _appearance;
		private UIElementBorderStyle _borderStyle;
		private Scrollbar _scrollable;
		private bool _checking;

		public UltraTree()
		{
			Nodes = new TreeNodesCollection(this, base.Nodes);
			NodeLevelOverrides = new OverridesCollection();
			DrawMode = TreeViewDrawMode.OwnerDrawText;
		}

		public new event AfterNodeSelectEventHandler AfterSelect;

		public new event AfterNodeChangedEventHandler AfterCheck;

		public new TreeNodesCollection Nodes { get; }

		public SelectedNodesCollection SelectedNodes => new SelectedNodesCollection(SelectedNode as UltraTreeNode);

		/// <summary>The current node, which is the TreeView's selected node.</summary>
		public UltraTreeNode ActiveNode
		{
			get => SelectedNode as UltraTreeNode;
			set => SelectedNode = value;
		}

		public bool HasOverride => _override is not null;

		public Override Override
		{
			get
			{
				if (_override is null)
					Override = new Override();
				return _override;
			}
			set
			{
				if (_override is not null)
					_override.Changed -= Override_Changed;
				_override = value;
				if (_override is not null)
					_override.Changed += Override_Changed;
				ApplyOverride();
			}
		}

		public OverridesCollection NodeLevelOverrides { get; }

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
				_appearance = value;
				if (_appearance is not null)
					_appearance.Changed += (sender, e) => ApplyAppearance();
				ApplyAppearance();
			}
		}

		public new UIElementBorderStyle BorderStyle
		{
			get => _borderStyle;
			set
			{
				_borderStyle = value;
				base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
			}
		}

		/// <summary>Hide shows no scroll bars; the other values show them as needed.</summary>
		public new Scrollbar Scrollable
		{
			get => _scrollable;
			set
			{
				_scrollable = value;
				base.Scrollable = value != Scrollbar.Hide;
			}
		}

		public ScrollBounds ScrollBounds { get; set; }

		/// <summary>The key under which the tree's settings would be saved.</summary>
		public string SettingsKey { get; set; }

		public DefaultableBoolean DrawsFocusRect { get; set; }

		/// <summary>Kept and not called.</summary>
		public IUIElementCreationFilter CreationFilter { get; set; }

		public Size ExpansionIndicatorSize { get; set; }
		public Image ExpansionIndicatorImageCollapsed { get; set; }
		public Image ExpansionIndicatorImageCollapsedHotTracked { get; set; }
		public Image ExpansionIndicatorImageExpanded { get; set; }
		public Image ExpansionIndicatorImageExpandedHotTracked { get; set; }
		public Size LeftImagesSize { get; set; }
		public Size RightImagesSize { get; set; }

		public UltraTreeNode GetNodeFromPoint(int x, int y) => GetNodeAt(x, y) as UltraTreeNode;

		protected virtual void OnEndInit()
		{
		}

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() => OnEndInit();

		internal SortType SortResolved => _override?.Sort ?? SortType.None;

		#region TreeView events

		/// <summary>A disabled node, and with SelectionType None any node, cannot be selected by mouse or keyboard.</summary>
		protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
		{
			if (e.Action != TreeViewAction.Unknown && (e.Node is UltraTreeNode { Enabled: false } || _override?.SelectionType == SelectType.None))
				e.Cancel = true;
			base.OnBeforeSelect(e);
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			AfterSelect?.Invoke(this, new SelectEventArgs(SelectedNodes));
		}

		/// <summary>A disabled node keeps its check; a checked option button stays checked when clicked.</summary>
		protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
		{
			if (e.Action != TreeViewAction.Unknown && e.Node is UltraTreeNode node
				&& (!node.Enabled || (_override?.NodeStyle == NodeStyle.OptionButton && node.Checked)))
				e.Cancel = true;
			base.OnBeforeCheck(e);
		}

		/// <summary>Checking an option button unchecks its siblings.</summary>
		protected override void OnAfterCheck(TreeViewEventArgs e)
		{
			base.OnAfterCheck(e);
			if (_checking || e.Node is not UltraTreeNode node)
				return;
			if (_override?.NodeStyle == NodeStyle.OptionButton && node.Checked)
			{
				_checking = true;
				try
				{
					var siblings = node.Parent?.Nodes ?? base.Nodes;
					foreach (TreeNode sibling in siblings)
						if (sibling != node && sibling.Checked)
							sibling.Checked = false;
				}
				finally
				{
					_checking = false;
				}
			}
			AfterCheck?.Invoke(this, new NodeEventArgs(node));
		}

		/// <summary>Disabled nodes in gray; the selected node in the override's selected-node colors.</summary>
		protected override void OnDrawNode(DrawTreeNodeEventArgs e)
		{
			var node = e.Node as UltraTreeNode;
			var selected = (e.State & TreeNodeStates.Selected) != 0;
			var appearance = _override is { HasSelectedNodeAppearance: true } ? _override.SelectedNodeAppearance : null;
			if (node is null || e.Bounds.IsEmpty || (node.Enabled && !(selected && appearance is not null && !appearance.BackColor.IsEmpty)))
			{
				e.DrawDefault = true;
				base.OnDrawNode(e);
				return;
			}

			var back = selected && appearance is not null && !appearance.BackColor.IsEmpty ? appearance.BackColor : BackColor;
			var fore = !node.Enabled ? SystemColors.GrayText : selected && appearance is not null && !appearance.ForeColor.IsEmpty ? appearance.ForeColor : ForeColor;
			using (var brush = new SolidBrush(back))
				e.Graphics.FillRectangle(brush, FullRowSelect ? new Rectangle(e.Bounds.Left, e.Bounds.Top, ClientSize.Width - e.Bounds.Left, e.Bounds.Height) : e.Bounds);
			TextRenderer.DrawText(e.Graphics, node.Text, node.NodeFont ?? Font, e.Bounds, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
			base.OnDrawNode(e);
		}

		protected override void OnParentBackColorChanged(EventArgs e)
		{
			base.OnParentBackColorChanged(e);
			ApplyAppearance();
		}

		#endregion

		private void Override_Changed(object sender, EventArgs e) => ApplyOverride();

		private void ApplyOverride()
		{
			var style = _override?.NodeStyle ?? NodeStyle.Default;
			CheckBoxes = style is NodeStyle.CheckBox or NodeStyle.CheckBoxTriState or NodeStyle.OptionButton;
			Invalidate();
		}

		/// <summary>A transparent background shows the parent's color: a TreeView cannot be transparent.</summary>
		private void ApplyAppearance()
		{
			if (_appearance is null)
				return;
			var back = _appearance.BackColor;
			if (!back.IsEmpty)
				BackColor = back.A < 255 ? Parent?.BackColor ?? SystemColors.Window : back;
			if (!_appearance.ForeColor.IsEmpty)
				ForeColor = _appearance.ForeColor;
		}
	}

	public class UltraTreeNode : TreeNode
	{
		private bool _enabled = true;
		private bool _indeterminate;
		private Override _override;
		private TreeNodesCollection _nodes;

		public UltraTreeNode() { }

		public UltraTreeNode(string key, string text) : base(text) => Name = key;

		public string Key => Name;

		/// <summary>A disabled node is shown gray and cannot be selected or checked by the user.</summary>
		public bool Enabled
		{
			get => _enabled;
			set
			{
				_enabled = value;
				TreeView?.Invalidate();
			}
		}

		/// <summary>The check box of the node; Indeterminate shows as unchecked.</summary>
		public CheckState CheckedState
		{
			get => Checked ? CheckState.Checked : _indeterminate ? CheckState.Indeterminate : CheckState.Unchecked;
			set
			{
				_indeterminate = value == CheckState.Indeterminate;
				Checked = value == CheckState.Checked;
			}
		}

		public bool Selected
		{
			get => IsSelected;
			set
			{
				if (TreeView is null)
					return;
				if (value)
					TreeView.SelectedNode = this;
				else if (IsSelected)
					TreeView.SelectedNode = null;
			}
		}

		public Override Override => _override ??= new Override();

		/// <summary>The children of the node, sorted as the tree that holds the node sorts.</summary>
		public new TreeNodesCollection Nodes => _nodes ??= new TreeNodesCollection(null, base.Nodes, this);
	}

	/// <summary>The nodes at the top of a tree, or the children of a node.</summary>
	public class TreeNodesCollection : IEnumerable<UltraTreeNode>
	{
		private readonly UltraTree _tree;
		private readonly TreeNodeCollection _nodes;
		private readonly UltraTreeNode _parent;

		internal TreeNodesCollection(UltraTree tree, TreeNodeCollection nodes, UltraTreeNode parent = null)
		{
			_tree = tree;
			_nodes = nodes;
			_parent = parent;
		}

		public int Count => _nodes.Count;

		public UltraTreeNode this[int index] => (UltraTreeNode)_nodes[index];

		public UltraTreeNode Add(string key, string text)
		{
			var node = new UltraTreeNode(key, text);
			Add(node);
			return node;
		}

		public void AddRange(UltraTreeNode[] nodes)
		{
			foreach (var node in nodes)
				Add(node);
		}

		public bool Contains(UltraTreeNode node) => _nodes.Contains(node);

		public void Clear() => _nodes.Clear();

		/// <summary>While the tree sorts, the node goes where its text belongs.</summary>
		public void Add(UltraTreeNode node)
		{
			var sort = (_tree ?? _parent.TreeView as UltraTree)?.SortResolved ?? SortType.None;
			if (sort != SortType.Ascending && sort != SortType.Descending)
			{
				_nodes.Add(node);
				return;
			}
			var index = 0;
			while (index < _nodes.Count)
			{
				var order = string.Compare(node.Text, _nodes[index].Text, StringComparison.CurrentCultureIgnoreCase);
				if (sort == SortType.Descending ? order > 0 : order < 0)
					break;
				index++;
			}
			_nodes.Insert(index, node);
		}

		public IEnumerator<UltraTreeNode> GetEnumerator()
		{
			foreach (TreeNode node in _nodes)
				yield return (UltraTreeNode)node;
		}

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>The selected nodes of a tree: the TreeView's selected node, if any.</summary>
	public class SelectedNodesCollection : IEnumerable<UltraTreeNode>
	{
		private readonly List<UltraTreeNode> _nodes = new List<UltraTreeNode>();

		internal SelectedNodesCollection(UltraTreeNode node)
		{
			if (node is not null)
				_nodes.Add(node);
		}

		public int Count => _nodes.Count;

		public UltraTreeNode this[int index] => _nodes[index];

		public IEnumerator<UltraTreeNode> GetEnumerator() => _nodes.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class SelectEventArgs : EventArgs
	{
		public SelectEventArgs(SelectedNodesCollection newSelections) => NewSelections = newSelections;

		public SelectedNodesCollection NewSelections { get; }
	}

	public class NodeEventArgs : EventArgs
	{
		public NodeEventArgs(UltraTreeNode node) => TreeNode = node;

		public UltraTreeNode TreeNode { get; }
	}

	public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

	public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);
}
