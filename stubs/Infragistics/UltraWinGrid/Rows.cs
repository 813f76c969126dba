// Stands in for the Infragistics library (Infragistics.Win.UltraWinGrid), written from the callers in 006: rows, row
// collections and cells, wrappers over the DataGridView's rows and cells.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	public class UltraGridRow
	{
		private readonly UltraGrid _grid;

		private UltraGridRow(UltraGrid grid, DataGridViewRow row)
		{
			_grid = grid;
			GridRow = row;
		}

		/// <summary>The wrapper of a DataGridView row; one per row, kept in its Tag.</summary>
		internal static UltraGridRow For(UltraGrid grid, DataGridViewRow row)
		{
			if (row.Tag is UltraGridRow wrapper)
				return wrapper;
			// A shared row (index -1) is unshared first, so the wrapper stays with the row.
			if (row.Index < 0)
				return new UltraGridRow(grid, row);
			wrapper = new UltraGridRow(grid, row);
			row.Tag = wrapper;
			return wrapper;
		}

		internal DataGridViewRow GridRow { get; }

		public int Index => GridRow.Index;

		/// <summary>The position among the rows that are not hidden, or -1 for a hidden row.</summary>
		public int VisibleIndex
		{
			get
			{
				if (!GridRow.Visible || GridRow.Index < 0)
					return -1;
				var count = 0;
				for (var i = 0; i < GridRow.Index; i++)
					if (_grid.GridRows[i].Visible)
						count++;
				return count;
			}
		}

		public bool Selected
		{
			get => GridRow.Selected;
			set => GridRow.Selected = value;
		}

		/// <summary>A hidden row is left out of view; the current row gives up being current first.</summary>
		public bool Hidden
		{
			get => !GridRow.Visible;
			set
			{
				if (GridRow.Visible == !value)
					return;
				if (value && _grid.CurrentRow == GridRow)
					_grid.CurrentCell = null;
				try
				{
					GridRow.Visible = !value;
				}
				catch (InvalidOperationException)
				{
					// A bound row at the binding position cannot be hidden: the position moves to the nearest shown row
					// first. With no other row shown, the row stays.
					var nearest = Enumerable.Range(0, _grid.GridRows.Count).Where(i => i != Index && _grid.GridRows[i].Visible)
						.OrderBy(i => Math.Abs(i - Index)).DefaultIfEmpty(-1).First();
					if (nearest >= 0 && _grid.BindingContext?[_grid.DataSource, _grid.DataMember] is CurrencyManager currencyManager)
					{
						currencyManager.Position = nearest;
						GridRow.Visible = !value;
					}
				}
			}
		}

		public bool HiddenResolved => Hidden;

		/// <summary>All rows here are data rows: the grid makes no group-by rows.</summary>
		public bool IsDataRow => true;

		public bool IsGroupByRow => false;

		public object ListObject => GridRow.DataBoundItem;

		/// <summary>A row without a grid (removed from it) counts as disposed.</summary>
		public bool Disposed => GridRow.DataGridView is null;

		/// <summary>The rows below this one; none, as the grid has one band.</summary>
		public ChildBandsCollection ChildBands => null;

		public UltraGridBand Band => _grid.DisplayLayout.Bands[0];

		/// <summary>Makes the row the current one, at its first visible cell.</summary>
		public void Activate()
		{
			if (GridRow.DataGridView is null || !GridRow.Visible)
				return;
			foreach (DataGridViewColumn column in _grid.Columns)
			{
				if (!column.Visible)
					continue;
				_grid.CurrentCell = GridRow.Cells[column.Index];
				return;
			}
		}

		public string GetCellText(UltraGridColumn column)
		{
			var cell = GridRow.Cells[column.GridColumn.Index];
			return cell.FormattedValue?.ToString() ?? string.Empty;
		}

		public object GetCellValue(UltraGridColumn column) => GridRow.Cells[column.GridColumn.Index].Value;

		/// <summary>Expands the row's child rows; a row here has none.</summary>
		public void ExpandAll() { }

		/// <summary>Moves the row to where the sort puts it now: the grid sorts again, or a sorted data source does.</summary>
		public void RefreshSortPosition()
		{
			if (_grid.SortedColumn is null)
				return;
			if (_grid.DataSource is null)
				_grid.Sort(_grid.SortedColumn, _grid.SortOrder == SortOrder.Descending ? System.ComponentModel.ListSortDirection.Descending : System.ComponentModel.ListSortDirection.Ascending);
			else if (_grid.DataSource is System.ComponentModel.IBindingList { SupportsSorting: true, IsSorted: true } list)
				list.ApplySort(list.SortProperty, list.SortDirection);
		}
	}

	public class UltraGridCell
	{
		internal UltraGridCell(UltraGrid grid, DataGridViewCell cell)
		{
			Grid = grid;
			GridCell = cell;
		}

		internal UltraGrid Grid { get; }

		internal DataGridViewCell GridCell { get; }

		public bool IsInEditMode => GridCell.IsInEditMode;
	}

	/// <summary>The rows of the grid, in the grid's order, hidden ones included.</summary>
	public class RowsCollection : ICollection, IEnumerable<UltraGridRow>
	{
		private readonly UltraGrid _grid;

		internal RowsCollection(UltraGrid grid) => _grid = grid;

		public int Count => _grid.GridRows.Count;

		public UltraGridRow this[int index] => UltraGridRow.For(_grid, _grid.GridRows[index]);

		public int VisibleRowCount => _grid.GridRows.GetRowCount(DataGridViewElementStates.Visible);

		/// <summary>The row showing the item at <paramref name="listIndex"/> of the data source, or null.</summary>
		public UltraGridRow GetRowWithListIndex(int listIndex)
		{
			if (_grid.DataSource is IList list && listIndex >= 0 && listIndex < list.Count)
			{
				var item = list[listIndex];
				foreach (var row in this)
					if (ReferenceEquals(row.ListObject, item) || Equals(row.ListObject, item))
						return row;
				return null;
			}
			return listIndex >= 0 && listIndex < Count ? this[listIndex] : null;
		}

		/// <summary>The <paramref name="visibleIndex"/>-th row that is not hidden, or null.</summary>
		public UltraGridRow GetRowAtVisibleIndex(int visibleIndex)
		{
			if (visibleIndex < 0)
				return null;
			var count = 0;
			for (var i = 0; i < _grid.GridRows.Count; i++)
			{
				if (!_grid.GridRows[i].Visible)
					continue;
				if (count++ == visibleIndex)
					return this[i];
			}
			return null;
		}

		public IEnumerator<UltraGridRow> GetEnumerator()
		{
			for (var i = 0; i < Count; i++)
				yield return this[i];
		}

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		void ICollection.CopyTo(Array array, int index)
		{
			foreach (var row in this)
				array.SetValue(row, index++);
		}

		bool ICollection.IsSynchronized => false;

		object ICollection.SyncRoot => this;
	}

	/// <summary>The selected rows, in the order they were selected until Sort puts them in the grid's order.</summary>
	public class SelectedRowsCollection : ICollection, IEnumerable<UltraGridRow>
	{
		private readonly UltraGrid _grid;
		private List<UltraGridRow> _sorted;

		internal SelectedRowsCollection(UltraGrid grid) => _grid = grid;

		private List<UltraGridRow> Items
			=> _sorted ?? _grid.SelectedRows.Cast<DataGridViewRow>().Reverse().Select(row => UltraGridRow.For(_grid, row)).ToList();

		public int Count => _grid.SelectedRows.Count;

		public UltraGridRow this[int index] => Items[index];

		public void Clear()
		{
			_grid.ClearSelection();
			_sorted = null;
		}

		public void Sort() => _sorted = Items.OrderBy(row => row.Index).ToList();

		internal void ClearSortedSnapshot() => _sorted = null;

		public IEnumerator<UltraGridRow> GetEnumerator() => Items.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		void ICollection.CopyTo(Array array, int index)
		{
			foreach (var row in this)
				array.SetValue(row, index++);
		}

		bool ICollection.IsSynchronized => false;

		object ICollection.SyncRoot => this;
	}

	public class UltraGridChildBand
	{
		public RowsCollection Rows { get; internal set; }
	}

	public class ChildBandsCollection : IEnumerable<UltraGridChildBand>
	{
		private readonly List<UltraGridChildBand> _bands = new List<UltraGridChildBand>();

		public IEnumerator<UltraGridChildBand> GetEnumerator() => _bands.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
