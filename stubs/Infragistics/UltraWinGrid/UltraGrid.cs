// Stands in for the Infragistics library (Infragistics.Win.UltraWinGrid), written from the callers in 006: the grid, a
// DataGridView showing its data source with whole rows selected. Its rows, columns and cells are wrappers over the
// DataGridView's; it has a single band and no group-by rows.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	public class UltraGrid : DataGridView, ISupportInitialize
	{
		private int _updateCount;
		private object _layoutSource;
		private IBindingList _boundList;

		public UltraGrid()
		{
			DisplayLayout = new UltraGridLayout(this);
			Rows = new RowsCollection(this);
			Selected = new Selected(this);
			EventManager = new GridEventManager();
			ActiveRowScrollRegion = new RowScrollRegion(this);
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			AllowUserToAddRows = false;
			AllowUserToResizeRows = false;
			RowHeadersVisible = false;
			BackgroundColor = SystemColors.Window;
		}

		public event InitializeRowEventHandler InitializeRow;

		public UltraGridLayout DisplayLayout { get; }

		public new RowsCollection Rows { get; }

		public Selected Selected { get; }

		public GridEventManager EventManager { get; }

		public RowScrollRegion ActiveRowScrollRegion { get; }

		/// <summary>The current row (the DataGridView's CurrentRow); setting it makes its first visible cell current.</summary>
		public UltraGridRow ActiveRow
		{
			get => CurrentRow is null ? null : UltraGridRow.For(this, CurrentRow);
			set
			{
				if (value is null)
				{
					CurrentCell = null;
					return;
				}
				value.Activate();
			}
		}

		public UltraGridCell ActiveCell => CurrentCell is null ? null : new UltraGridCell(this, CurrentCell);

		public bool IsUpdating => _updateCount > 0;

		/// <summary>Layout and painting wait until the matching EndUpdate.</summary>
		public void BeginUpdate()
		{
			if (_updateCount++ == 0)
				SuspendLayout();
		}

		public void EndUpdate()
		{
			if (_updateCount == 0)
				return;
			if (--_updateCount == 0)
			{
				ResumeLayout();
				Invalidate();
			}
		}

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }

		protected override void OnPaint(PaintEventArgs e)
		{
			if (_updateCount == 0)
				base.OnPaint(e);
		}

		#region Events of the grid

		/// <summary>Raised before a cell goes into editing; a cancelled activation leaves the cell as it is.</summary>
		protected virtual void OnBeforeCellActivate(CancelableCellEventArgs e) { }

		protected virtual void OnBeforeSortChange(BeforeSortChangeEventArgs e) { }

		/// <summary>Raised once the data source's columns are made, to set up the layout.</summary>
		protected virtual void OnInitializeLayout(InitializeLayoutEventArgs e) { }

		protected virtual void OnInitializeRow(InitializeRowEventArgs e)
		{
			if (EventManager.AllEventsEnabled)
				InitializeRow?.Invoke(this, e);
		}

		protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
		{
			var args = new CancelableCellEventArgs(new UltraGridCell(this, this[e.ColumnIndex, e.RowIndex]));
			OnBeforeCellActivate(args);
			if (args.Cancel)
			{
				e.Cancel = true;
				return;
			}
			base.OnCellBeginEdit(e);
		}

		/// <summary>A click on a header sorts by its column, after OnBeforeSortChange was told the column.</summary>
		protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
		{
			if (e.ColumnIndex >= 0)
			{
				var column = UltraGridColumn.For(DisplayLayout.Bands[0], Columns[e.ColumnIndex]);
				OnBeforeSortChange(new BeforeSortChangeEventArgs(new SortedColumnsCollection(column)));
			}
			base.OnColumnHeaderMouseClick(e);
		}

		protected override void OnSelectionChanged(EventArgs e)
		{
			Selected.Rows.ClearSortedSnapshot();
			if (EventManager.AllEventsEnabled)
				base.OnSelectionChanged(e);
		}

		protected override void OnDataSourceChanged(EventArgs e)
		{
			base.OnDataSourceChanged(e);
			HookBoundList();
		}

		/// <summary>
		/// Mono binds the rows before it raises DataSourceChanged, binds them again when the grid gets its binding context
		/// or handle, and raises no RowsAdded for bound rows: each binding initializes the layout (once per data source)
		/// and every row.
		/// </summary>
		protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
		{
			base.OnDataBindingComplete(e);
			if (DataSource is null)
				return;
			HookBoundList();
			if (_layoutSource != DataSource)
			{
				_layoutSource = DataSource;
				OnInitializeLayout(new InitializeLayoutEventArgs(DisplayLayout));
			}
			InitializeRows(0, base.Rows.Count);
		}

		/// <summary>Rows added to a grid without a data source; bound rows are initialized from the binding and the list.</summary>
		protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
		{
			base.OnRowsAdded(e);
			if (DataSource is null)
				InitializeRows(e.RowIndex, e.RowCount);
		}

		private void InitializeRows(int index, int count)
		{
			for (var i = index; i < index + count && i < base.Rows.Count; i++)
				OnInitializeRow(new InitializeRowEventArgs(UltraGridRow.For(this, base.Rows[i])));
		}

		/// <summary>Listens to the bound list after the grid's own binding did, so that the rows are there when it is told.</summary>
		private void HookBoundList()
		{
			if (_boundList is not null)
				_boundList.ListChanged -= BoundList_ListChanged;
			_boundList = DataSource as IBindingList;
			if (_boundList is not null)
				_boundList.ListChanged += BoundList_ListChanged;
		}

		/// <summary>
		/// A reset list initializes all its rows again, a changed item its row. Mono's rows keep their places when items
		/// are added, deleted or moved and show the items that now stand there: the rows from the first changed place on
		/// are initialized again.
		/// </summary>
		private void BoundList_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (InvokeRequired)
				return;
			if (e.ListChangedType == ListChangedType.Reset)
				InitializeRows(0, base.Rows.Count);
			else if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0)
				InitializeRows(e.NewIndex, 1);
			else if (e.ListChangedType is ListChangedType.ItemAdded or ListChangedType.ItemDeleted or ListChangedType.ItemMoved)
			{
				var first = Math.Max(0, e.ListChangedType == ListChangedType.ItemMoved ? Math.Min(e.OldIndex, e.NewIndex) : e.NewIndex);
				InitializeRows(first, base.Rows.Count - first);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _boundList is not null)
			{
				_boundList.ListChanged -= BoundList_ListChanged;
				_boundList = null;
			}
			base.Dispose(disposing);
		}

		#endregion

		internal DataGridViewRowCollection GridRows => base.Rows;
	}

	/// <summary>Switches the grid's events off and on.</summary>
	public class GridEventManager
	{
		public bool AllEventsEnabled { get; set; } = true;
	}

	public class Selected
	{
		internal Selected(UltraGrid grid) => Rows = new SelectedRowsCollection(grid);

		public SelectedRowsCollection Rows { get; }
	}

	public enum RowScrollAction
	{
		LineUp
	}

	/// <summary>The scrolled part of the grid: which row is shown first.</summary>
	public class RowScrollRegion
	{
		private readonly UltraGrid _grid;

		internal RowScrollRegion(UltraGrid grid) => _grid = grid;

		public UltraGridRow FirstRow
		{
			get => _grid.FirstDisplayedScrollingRowIndex < 0 ? null : UltraGridRow.For(_grid, _grid.GridRows[_grid.FirstDisplayedScrollingRowIndex]);
			set
			{
				if (value is not null && !value.Hidden)
					_grid.FirstDisplayedScrollingRowIndex = value.Index;
			}
		}

		/// <summary>Scrolls only when the row is not wholly shown: up to make it first, down to make it last.</summary>
		public void ScrollRowIntoView(UltraGridRow row)
		{
			if (row is null || row.Hidden || _grid.FirstDisplayedScrollingRowIndex < 0)
				return;
			var first = _grid.FirstDisplayedScrollingRowIndex;
			var shown = _grid.DisplayedRowCount(false);
			if (row.Index < first)
			{
				_grid.FirstDisplayedScrollingRowIndex = row.Index;
			}
			else if (row.VisibleIndex >= VisibleIndexOf(first) + shown)
			{
				// Counts back over visible rows so that the row ends up last in view.
				var target = row.Index;
				for (var left = shown - 1; left > 0 && target > 0;)
				{
					target--;
					if (_grid.GridRows[target].Visible)
						left--;
				}
				_grid.FirstDisplayedScrollingRowIndex = target;
			}
		}

		public void Scroll(RowScrollAction action)
		{
			var first = _grid.FirstDisplayedScrollingRowIndex;
			if (first < 0)
				return;
			// One visible row up.
			for (var index = first - 1; index >= 0; index--)
			{
				if (!_grid.GridRows[index].Visible)
					continue;
				_grid.FirstDisplayedScrollingRowIndex = index;
				return;
			}
		}

		private int VisibleIndexOf(int index) => _grid.GridRows.GetRowCount(DataGridViewElementStates.Visible) == 0 ? 0 : UltraGridRow.For(_grid, _grid.GridRows[index]).VisibleIndex;
	}
}
