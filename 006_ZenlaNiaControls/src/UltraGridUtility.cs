using Infragistics.Win.UltraWinGrid;
using ZenlaNia.ApplicationInsights;
using System.Collections.Generic;
using System.Linq;

namespace ZenlaNia.Controls
{
	public static class UltraGridUtility
	{
		#region Methods

		/// <summary>
		/// Actives and selects the first row in the provided UltraGrid.
		/// </summary>
		/// <param name="grid">The UltraGrid instance to modify.</param>
		public static void ActivateAndSelectFirstRow(this UltraGrid grid)
		{
			try
			{
				if (grid is not null && grid.Rows is not null && grid.Rows.Count > 0)
				{
					var firstRow = grid.Rows[0];
					if (firstRow is null)
						return;
					var oldEventManagerState = grid.EventManager.AllEventsEnabled;
					try
					{
						grid.BeginUpdate();
						// The row is made active while events are still enabled, so activation
						// events fire. Only clearing the old selection is silent.
						grid.ActiveRow = firstRow;
						grid.EventManager.AllEventsEnabled = false;
						grid.Selected.Rows.Clear();
					}
					finally
					{
						// Restores the previous event state rather than forcing events on, so
						// callers that had events disabled keep them disabled.
						grid.EventManager.AllEventsEnabled = oldEventManagerState;
						grid.EndUpdate();
					}
					// Set after EndUpdate and after events are restored, so the selection change
					// raises its events.
					firstRow.Selected = true;
				}
			}
			catch (System.Exception ex)
			{
				ZenlaNia.ApplicationInsights.Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Eat, ("Description", "Error selecting first row in grid"));
			}
		}

		/// <summary>
		/// Actives and selects the row with the provided value.
		/// </summary>
		/// <param name="grid">The UltraGrid control to search rows for the <paramref name="listObject"/>.</param>
		/// <param name="listObject">The listObject to search.</param>
		public static void ActivateAndSelectRowWithListObject(this UltraGrid grid, object listObject)
		{
			if (grid is null)
				return;
			if (grid.Rows is null || grid.Rows.Any() == false)
				return;
			if (listObject is null)
				return;
			// Only top-level data rows are searched. Rows nested under group-by rows are not
			// found, and the method then does nothing.
			var row = GetRowWithListObject(grid.Rows, listObject);
			if (row is null)
				return;
			try
			{
				grid.BeginUpdate();
				grid.ActiveRow = row;
				try
				{
					grid.EventManager.AllEventsEnabled = false;
					grid.Selected.Rows.Clear();
				}
				finally
				{
					grid.EventManager.AllEventsEnabled = true;
				}
				row.Selected = true;
				row.ExpandAll();
				// Putting the row at the top and then scrolling one line up leaves one row of
				// context above it, when there is a row above.
				grid.ActiveRowScrollRegion.FirstRow = row;
				grid.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
			}
			finally
			{
				grid.EndUpdate();
			}
		}

		/// <summary>
		/// Actives and selects the row with the provided value.
		/// </summary>
		/// <param name="grid">The UltraGrid control to search rows for the <paramref name="listObject"/>.</param>
		/// <param name="listObject">The listObject to search.</param>
		public static void ActivateAndSelectRowWithListObject<TListObject, TDisplayItem>(this UltraGrid grid, TListObject listObject) where TListObject : class where TDisplayItem : class, IDisplayItem<TListObject>
		{
			if (grid is null)
				return;
			if (grid.Rows is null || grid.Rows.Any() == false)
				return;
			if (listObject is null)
				return;
			// Matches on the display item's SourceItem by reference, not on the row's own list
			// object.
			var row = GetRowWithListObject<TListObject, TDisplayItem>(grid.Rows, listObject);
			if (row is null)
				return;
			try
			{
				grid.BeginUpdate();
				grid.ActiveRow = row;
				// Unlike the non-generic overload, this one puts back the previous event state.
				var oldEventsManagerState = grid.EventManager.AllEventsEnabled;
				try
				{
					grid.EventManager.AllEventsEnabled = false;
					grid.Selected.Rows.Clear();
				}
				finally
				{
					grid.EventManager.AllEventsEnabled = oldEventsManagerState;
				}
				row.Selected = true;
				row.ExpandAll();
				grid.ActiveRowScrollRegion.FirstRow = row;
				grid.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
			}
			finally
			{
				grid.EndUpdate();
			}
		}

		/// <summary>
		/// Returns the display text of the cell with the given column name.
		/// </summary>
		/// <param name="row">The row to return the cell value from.</param>
		/// <param name="columnName">The name of the column.</param>
		/// <returns>The display text of the cell with the given column name.</returns>
		public static object GetCellText(this UltraGridRow row, string columnName)
		{
			return row.GetCellText(row.Band.Columns[columnName]);
		}

		/// <summary>
		/// Returns the value of the cell with the given column name.
		/// </summary>
		/// <param name="row">The row to return the cell value from.</param>
		/// <param name="columnName">The name of the column.</param>
		/// <returns>The value of the cell with the given column name.</returns>
		public static object GetCellValue(this UltraGridRow row, string columnName)
		{
			return row.GetCellValue(row.Band.Columns[columnName]);
		}

		/// <summary>
		/// Gets the column with the specified key from the grid.
		/// </summary>
		/// <param name="grid">The grid to retrieve the column from.</param>
		/// <param name="key">The key of the column to retrieve.</param>
		/// <returns>The UltraGridColumn with the specified key, or null if the column is not found.</returns>
		public static UltraGridColumn GetColumnWithKey(this UltraGrid grid, string key)
		{
			// Searches every band in band order and returns the first column whose key matches
			// exactly, case-sensitively. Returns null if no band has it.
			if (grid is null)
				return null;
			else if (grid.DisplayLayout is null)
				return null;
			UltraGridColumn result = default;
			foreach (var band in grid.DisplayLayout.Bands)
			{
				foreach (var column in band.Columns)
				{
					if (column.Key == key)
					{
						result = column;
						break;
					}
				}
				if (result != null)
				{
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Gets all visible child data rows recursively for the specified row.
		/// </summary>
		/// <param name="row">The row for which to retrieve the child data rows.</param>
		/// <returns>An enumerable collection of visible child data rows.</returns>
		public static IEnumerable<UltraGridRow> GetVisibleChildDataRowsRecursively(this UltraGridRow row)
		{
			if (row is null || row.Hidden)
			{
				yield break;
			}
			else if (row.IsDataRow)
			{
				yield return row;
			}
			else if (row.IsGroupByRow && row.ChildBands != null)
			{
				foreach (UltraGridChildBand childBand in row.ChildBands)
				{
					foreach (var childRow in childBand.Rows)
					{
						if (childRow.Hidden)
						{
							continue;
						}
						if (childRow.IsDataRow)
							yield return childRow;
						else
							// Recursively call this method for nested child rows
							foreach (var dataRow in childRow.GetVisibleChildDataRowsRecursively())
							{
								yield return dataRow;
							}
					}
				}
			}
		}

		/// <summary>
		/// Returns the row of the <paramref name="rows" /> collection with the <paramref name="listObject" />.
		/// </summary>
		/// <param name="rows">The row collection to search, if the row contains the <paramref name="listObject" />.</param>
		/// <param name="listObject">The <paramref name="listObject" /> in the row.</param>
		/// <returns></returns>
		public static UltraGridRow GetRowWithListObject(this RowsCollection rows, object listObject)
		{
			foreach (UltraGridRow row in rows)
			{
				if (!row.IsDataRow)
				{
					continue;
				}
				if (row.ListObject == listObject)
					return row;
			}
			return null;
		}

		/// <summary>
		/// Returns the row of the <paramref name="rows" /> collection with the <paramref name="listObject" />.
		/// </summary>
		/// <param name="rows">The row collection to search, if the row contains the <paramref name="listObject" />.</param>
		/// <param name="listObject">The <paramref name="listObject" /> in the row.</param>
		/// <returns></returns>
		public static UltraGridRow GetRowWithListObject<TListObject, TDisplayItem>(this RowsCollection rows, TListObject listObject) where TListObject : class where TDisplayItem : class, IDisplayItem<TListObject>
		{
			foreach (UltraGridRow row in rows)
			{
				if (!row.IsDataRow)
				{
					continue;
				}
				if (row.ListObject is not TDisplayItem obj)
				{
					continue;
				}
				else if (obj.SourceItem == listObject)
					return row;
			}
			return null;
		}

		/// <summary>
		/// Returns the row of the <paramref name="selectedRows" /> collection with the <paramref name="listObject" />.
		/// </summary>
		/// <param name="selectedRows">The row collection to search, if the row contains the <paramref name="listObject" />.</param>
		/// <param name="listObject">The <paramref name="listObject" /> in the row.</param>
		/// <returns></returns>
		public static UltraGridRow GetRowWithListObject(this SelectedRowsCollection selectedRows, object listObject)
		{
			foreach (UltraGridRow row in selectedRows)
			{
				if (!row.IsDataRow)
				{
					continue;
				}
				if (row.ListObject == listObject)
					return row;
			}
			return null;
		}

		/// <summary>
		/// Returns the row of the <paramref name="selectedRows" /> collection with the <paramref name="listObject" />.
		/// </summary>
		/// <param name="selectedRows">The row collection to search, if the row contains the <paramref name="listObject" />.</param>
		/// <param name="listObject">The <paramref name="listObject" /> in the row.</param>
		/// <returns></returns>
		public static UltraGridRow GetRowWithListObject<TListObject, TDisplayItem>(this SelectedRowsCollection selectedRows, TListObject listObject) where TListObject : class where TDisplayItem : class, IDisplayItem<TListObject>
		{
			foreach (UltraGridRow row in selectedRows)
			{
				if (!row.IsDataRow)
				{
					continue;
				}
				if (row.ListObject is not TDisplayItem obj)
				{
					continue;
				}
				else if (obj.SourceItem == listObject)
					return row;
			}
			return null;
		}

		/// <summary>
		/// Returns the row of the <paramref name="rows" /> array with the <paramref name="listObject" />.
		/// </summary>
		/// <param name="rows">The row collection to search, if the row contains the <paramref name="listObject" />.</param>
		/// <param name="listObject">The <paramref name="listObject" /> in the row.</param>
		/// <returns></returns>
		public static UltraGridRow GetRowWithListObject(this IEnumerable<UltraGridRow> rows, object listObject)
		{
			foreach (UltraGridRow row in rows)
			{
				if (!row.IsDataRow)
				{
					continue;
				}
				if (row.ListObject == listObject)
					return row;
			}
			return null;
		}

		/// <summary>
		/// Returns the row of the <paramref name="rows" /> array with the <paramref name="listObject" />.
		/// </summary>
		/// <param name="rows">The row collection to search, if the row contains the <paramref name="listObject" />.</param>
		/// <param name="listObject">The <paramref name="listObject" /> in the row.</param>
		/// <returns></returns>
		public static UltraGridRow GetRowWithListObject<TListObject, TDisplayItem>(this IEnumerable<UltraGridRow> rows, TListObject listObject) where TListObject : class where TDisplayItem : class, IDisplayItem<TListObject>
		{
			foreach (UltraGridRow row in rows)
			{
				if (!row.IsDataRow)
				{
					continue;
				}
				if (row.ListObject is not TDisplayItem obj)
				{
					continue;
				}
				else if (obj.SourceItem == listObject)
					return row;
			}
			return null;
		}

		/// <summary>
		/// Gets the overall row index based on the visible row index.
		/// </summary>
		/// <param name="rows">The rows collection.</param>
		/// <param name="visibleRowIndex">The visible row index, which should be converted to an overall row index.</param>
		/// <returns>The overall or visible index of the row.</returns>
		public static int GetOverallRowIndex(this RowsCollection rows, int visibleRowIndex)
		{
			int visibleIndex = -1;
			int overallRowIndex = -1;
			// A visible index can never exceed Count - 1, so such input fails early.
			if (visibleRowIndex > rows.Count - 1)
				return -1;
			// The loop stops once the wanted visible index is reached. Hidden rows still advance
			// overallRowIndex.
			for (int i = 0; i < rows.Count && visibleIndex < visibleRowIndex; i++)
			{
				overallRowIndex++;
				if (!rows[i].Hidden)
					visibleIndex++;
				if (visibleRowIndex == visibleIndex)
					return overallRowIndex;
			}
			return -1;
		}

		/// <summary>
		/// Gets the visible row index based on the overall row index.
		/// </summary>
		/// <param name="rows">The rows collection.</param>
		/// <param name="overallRowIndex">The overall row index, which should be converted.</param>
		/// <returns>The visible index of the row.</returns>
		public static int GetVisibleRowIndex(this RowsCollection rows, int overallRowIndex)
		{
			if (overallRowIndex > rows.Count - 1)
				return -1;
			return rows[overallRowIndex].VisibleIndex;
		}

		/// <summary>
		/// Returns all <see cref="UltraGridRow.ListObject" /> or  <paramref name="rows" />
		/// if they can be casted to type <typeparamref name="T"/>.
		/// If type can't be casted, the item will be filtered.
		/// </summary>
		/// <typeparam name="T">Type which will the <paramref name="rows" /> be casted to.</typeparam>
		/// <param name="rows">The rows.</param>
		/// <returns>An enumerable containing all listObjects of type <typeparamref name="T"/>.</returns>
		public static List<T> GetSourceItems<T>(this RowsCollection rows) where T : class
		{
			return GetSourceItems<T>(rows as System.Collections.ICollection);
		}

		/// <summary>
		/// Returns all <see cref="UltraGridRow.Tag" /> of <paramref name="selectedRows" /> with the type <typeparamref name="T" />.
		/// If type can't be casted, the item will be filtered.
		/// </summary>
		/// <typeparam name="T">Type which will the <paramref name="selectedRows" /> be casted to.</typeparam>
		/// <param name="selectedRows">The selected rows.</param>
		/// <returns>
		/// An enumerable containing all listObjects of type <typeparamref name="T" />.
		/// </returns>
		public static List<T> GetSourceItems<T>(this SelectedRowsCollection selectedRows) where T : class
		{
			// Sorts the grid's selection collection in place, so the result follows grid row order
			// rather than the order rows were selected in.
			selectedRows.Sort();
			return GetSourceItems<T>(selectedRows as System.Collections.ICollection);
		}

		/// <summary>
		/// Returns all <see cref="IDisplayItem{T}.SourceItem" /> or <paramref name="rows" />
		/// if they can be casted to type <typeparamref name="TDisplayItem"/>.
		/// If type can't be casted, the item will be filtered.
		/// </summary
		/// <param name="rows">The rows.</param>
		/// <returns>An enumerable containing all <see cref="IDisplayItem{T}.SourceItem" /> of type <typeparamref name="T"/>.</returns>
		public static List<TTarget> GetSourceItems<TTarget, TDisplayItem>(this RowsCollection rows) where TDisplayItem : class, IDisplayItem<TTarget>
		{
			return GetSourceItems<TTarget, TDisplayItem>(rows as System.Collections.ICollection);
		}

		/// <summary>
		/// Returns all <see cref="IDisplayItem{T}.SourceItem" /> of <paramref name="selectedRows" /> with the type <typeparamref name="TDisplayItem" />.
		/// If type can't be casted, the item will be filtered.
		/// </summary>
		/// <typeparam name="T">Type which will the <paramref name="selectedRows" /> be casted to.</typeparam>
		/// <param name="selectedRows">The selected rows.</param>
		/// <returns>
		/// A <see cref="List{T}" /> containing all casted <see cref="UltraGridRow.ListObject" /> of type <typeparamref name="TTarget" />.
		/// </returns>
		public static List<TTarget> GetSourceItems<TTarget, TDisplayItem>(this SelectedRowsCollection selectedRows) where TDisplayItem : class, IDisplayItem<TTarget>
		{
			selectedRows.Sort();
			return GetSourceItems<TTarget, TDisplayItem>(selectedRows as System.Collections.ICollection);
		}

		/// <summary>
		/// Returns all <see cref="UltraGridRow.ListObject" /> or  <paramref name="rows" />
		/// if they can be casted to type <typeparamref name="T"/>.
		/// If type can't be casted, the item will be filtered.
		/// </summary>
		/// <typeparam name="T">Type which will the <paramref name="rows" /> be casted to.</typeparam>
		/// <param name="rows">The rows.</param>
		/// <returns>An enumerable containing all listObjects of type <typeparamref name="T"/>.</returns>
		public static List<T> GetSourceItems<T>(this UltraGridRow[] rows) where T : class
		{
			return GetSourceItems<T>(rows as System.Collections.ICollection);
		}

		/// <summary>
		/// Returns all <see cref="IDisplayItem{T}.SourceItem" /> or <paramref name="rows" />
		/// if they can be casted to type <typeparamref name="TDisplayItem"/>.
		/// If type can't be casted, the item will be filtered.
		/// </summary
		/// <param name="rows">The rows.</param>
		/// <returns>An enumerable containing all <see cref="IDisplayItem{T}.SourceItem" /> of type <typeparamref name="T"/>.</returns>
		public static List<TTarget> GetSourceItems<TTarget, TDisplayItem>(this UltraGridRow[] rows) where TDisplayItem : class, IDisplayItem<TTarget>
		{
			return GetSourceItems<TTarget, TDisplayItem>(rows as System.Collections.ICollection);
		}

		private static List<T> GetSourceItems<T>(System.Collections.ICollection rows) where T : class
		{
			// The capacity is an upper bound. Rows whose list object is null or not a T are
			// dropped, so the list may be shorter than the input.
			var result = new List<T>(rows.Count);
			foreach (UltraGridRow row in rows)
			{
				if (row.ListObject is not T item)
				{
					continue;
				}
				result.Add(item);
			}
			return result;
		}

		/// <summary>
		/// Rows are skipped if they are disposed, if their list object is not a TDisplayItem, or if
		/// their SourceItem is null. The result holds only non-null source items.
		/// </summary>
		private static List<TTarget> GetSourceItems<TTarget, TDisplayItem>(System.Collections.ICollection rows) where TDisplayItem : class, IDisplayItem<TTarget>
		{
			var result = new List<TTarget>(rows.Count);
			foreach (UltraGridRow row in rows)
			{
				if (row.Disposed)
					continue;
				if (row.ListObject is not TDisplayItem item)
				{
					continue;
				}
				if (item.SourceItem is null)
					continue;
				result.Add(item.SourceItem);
			}
			return result;
		}

		/// <summary>
		/// Returns <see cref="UltraGridRow.ListObject" /> of <paramref name="row" /> if it can be casted to type <typeparamref name="T" />.
		/// </summary>
		/// <typeparam name="T">The type the return object should be casted to.</typeparam>
		/// <param name="row">The row.</param>
		/// <returns>The casted item of type <typeparamref name="T"/>.</returns>
		public static T GetSourceItem<T>(this UltraGridRow row) where T : class
		{
			var item = row.ListObject as T;
			return item;
		}

		/// <summary>
		/// Returns <see cref="IDisplayItem{T}.SourceItem" /> of <paramref name="row" /> if it can be casted to type <typeparamref name="TDisplayItem" />.
		/// </summary>
		/// <typeparam name="T">The type the return object should be casted to.</typeparam>
		/// <param name="row">The row.</param>
		/// <returns>The casted item of type <typeparamref name="T"/>.</returns>
		public static TTarget GetSourceItem<TTarget, TDisplayItem>(this UltraGridRow row) where TDisplayItem : class, IDisplayItem<TTarget>
		{
			// A null row passes this check and yields default through the ?. below. A non-data row
			// always yields default.
			if (row is not null && row.IsDataRow == false)
				return default;
			var item = row?.ListObject as TDisplayItem;
			if (item is null)
				return default;
			if (item.SourceItem is null)
				return default;
			return item.SourceItem;
		}

		/// <summary>
		/// Determines whether the specified grid has a single active row that is also selected.
		/// </summary>
		/// <param name="grid">The grid.</param>
		/// <returns><c>true</c> if the specified grid has a single active and selected row; otherwise, <c>false</c>.</returns>
		public static bool HasSingleActiveAndSelectedRow(this UltraGrid grid)
		{
			// True only when exactly one row is selected and that row is the active row.
			return grid.ActiveRow is not null && grid.ActiveRow.Selected && grid.Selected.Rows.Count == 1;
		}

		#endregion Methods
	}
}
