/*
 * Exposes a NotificationCollection of source items as a BindingList of wrapper objects, one
 * wrapper per source item, so that an Infragistics UltraGrid can bind to it. The constructor
 * stores the filter and grid, subscribes to the grid's Disposed and InitializeRow events, then
 * fills the list and subscribes to the source's CollectionChanged event. Each source change is
 * marshalled to the grid's thread and turned into inserts, removals, moves, item-changed
 * notifications or a full rebuild. Afterwards the grid's active row is moved if the old one
 * vanished or became hidden. The filter never removes wrappers: it hides grid rows, and
 * AfterVisibleRowsChanged tells listeners that the visible set may differ.
 */
using InfragisticsWin = Infragistics.Win;
using InfragisticsWinUltraWinGrid = Infragistics.Win.UltraWinGrid;
using ZenlaNia.ApplicationInsights;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ZenlaNia.Controls
{
	#region Abstract BindingCollectionWrapper

	/// <summary>
	/// TWrapper needs a parameterless constructor because Populate and the change handler create
	/// every wrapper themselves and then assign SourceItem.
	/// </summary>
	public abstract class BindingCollectionWrapper<TSource, TWrapper> : BindingList<TWrapper>, IDisposable
		where TSource : class
		where TWrapper : class, IBindingCollectionWrapperItem<TSource>, new()
	{
		#region Abstract Methods

		protected abstract bool ShouldIgnoreSourceCollectionChange(ZenlaNia.Collections.CollectionChangedEventArgs<TSource> e);

		#endregion

		#region Events

		public event EventHandler AfterVisibleRowsChanged;
		private void OnAfterVisibleRowsChanged()
		{
			if (AfterVisibleRowsChanged != null)
			{
				AfterVisibleRowsChanged(this, EventArgs.Empty);
			}
		}

		#endregion

		#region Constructor

		public BindingCollectionWrapper(UltraGrid ultraGrid, ZenlaNia.Collections.NotificationCollection<TSource> sourceCollection, IBindingCollectionFilter<TSource> filter = null)
		{
			// Set the Filter if one is provided.
			_filter = filter;

			// Save Reference to the UltraGrid
			_ultraGrid = ultraGrid;
			// Without a grid, rows are never hidden by the filter and source changes are not
			// marshalled to a UI thread.
			if (ultraGrid != null)
			{
				ObserveUltraGrid(true);
			}

			// Make sure the sourceCollection is not null.
			if (sourceCollection == null)
			{
				// With a null source the list stays empty and has no source subscription, while
				// the grid subscription is already in place; assigning SourceCollection later
				// fills the list.
				return;
			}

			// Set the SourceItem/Property information 
			_sourceCollection = sourceCollection;

			// Populate the wrapper collection.
			Populate();

			// Start wathcing the source collection for changes.
			ObserveSourceCollection(true);
		}

		#endregion

		#region Properties

		public IBindingCollectionFilter<TSource> Filter
		{
			get => _filter;
			set
			{
				try
				{
					Telemetry.TrackTrace("BindingCollectionWrapper.SetFilter starts.");
					Telemetry.TrackTrace("BindingCollectionWrapper.SetFilter", SeverityLevel.Verbose, ("value", value));

					// The comparison is by reference, so reassigning the same filter instance does
					// nothing; after changing a filter's criteria in place, call RefreshFilter
					// instead.
					if (value == _filter)
					{
						Telemetry.TrackTrace("BindingCollectionWrapper.SetFilter", SeverityLevel.Verbose, ("Description", "value equals existing filter. SetFilter returns."));
						return;
					}
					_filter = value;
					// Populate suppresses list events, so the explicit Reset that follows is what
					// makes the bound grid rebuild its rows and apply the new filter.
					Populate();
					OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
					OnAfterVisibleRowsChanged();
				}
				finally
				{
					Telemetry.TrackTrace("BindingCollectionWrapper.SetFilter has finished.");
				}
			}
		}

		public bool IsDisposed
		{
			get
			{
				// This is also true for a wrapper built with no grid and no source, even though
				// Dispose was never called.
				return _sourceCollection == null && _ultraGrid == null;
			}
		}

		public ZenlaNia.Collections.NotificationCollection<TSource> SourceCollection
		{
			get => _sourceCollection;
			set
			{
				// Ignore if no change occured.
				if (value == _sourceCollection)
					return;

				// The old collection must be unsubscribed first, or its later events would keep
				// editing this list.
				if (_sourceCollection != null)
					ObserveSourceCollection(false);

				// Setting null leaves the current wrappers in the list; only Dispose clears them.
				_sourceCollection = value;

				// Make sure the value is not null
				if (_sourceCollection == null)
					return;

				Populate();
				ObserveSourceCollection(true);
				ResetBindings();
				OnAfterVisibleRowsChanged();
			}
		}

		public UltraGrid UltraGrid
		{
			get => _ultraGrid;
		}

		#endregion

		#region Methods

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose(bool disposing)
		{
			Telemetry.TrackTrace("BindingCollectionWrapper.Dispose starts.");
			// The handler list is dropped so that subscribers are released. Assigning null through
			// the setter also unsubscribes from the source.
			AfterVisibleRowsChanged = null;
			SourceCollection = null;
			if (_ultraGrid != null)
				ObserveUltraGrid(false);
			_ultraGrid = null;
			_filter = null;
			// List events are enabled here, so a grid that is still bound receives a Reset for the
			// cleared list.
			ClearItems();
			Telemetry.TrackTrace("BindingCollectionWrapper.Dispose has finished.");
		}

		private void ObserveSourceCollection(bool start)
		{
			// Removal with a new delegate works because delegates for the same method and target
			// compare equal.
			if (start)
				_sourceCollection.CollectionChanged += new ZenlaNia.Collections.CollectionChangedEventHandler<TSource>(SourceCollection_CollectionChanged);
			else
				_sourceCollection.CollectionChanged -= new ZenlaNia.Collections.CollectionChangedEventHandler<TSource>(SourceCollection_CollectionChanged);
		}
		private void ObserveUltraGrid(bool start)
		{
			if (start)
			{
				_ultraGrid.Disposed += new EventHandler(ultraGrid_Disposed);
				_ultraGrid.InitializeRow += ultraGrid_InitializeRow;
			}
			else
			{
				_ultraGrid.Disposed -= new EventHandler(ultraGrid_Disposed);
				_ultraGrid.InitializeRow -= ultraGrid_InitializeRow;
			}
		}

		private void Populate()
		{
			TWrapper wrapper;

			try
			{
				// Disables the Collection Changed event. I do this because I
				// do not want each Add/Remove to trigger an update.
				RaiseListChangedEvents = false;
				// Because RaiseListChangedEvents is false, Clear and each Add raise nothing; each
				// caller raises its own Reset or ResetBindings afterwards.
				Clear();

				if (_sourceCollection != null)
					foreach (TSource item in _sourceCollection)
					{
						wrapper = new TWrapper();
						wrapper.SourceItem = item;
						Add(wrapper);
					}
			}
			finally
			{
				// Re-Enables the Collection Changed event.
				RaiseListChangedEvents = true;

				// The null-conditional operator keeps this trace from throwing when no source
				// collection is set.
				Telemetry.TrackTrace("BindingCollectionWrapper.Populate has finished with Collection", SeverityLevel.Verbose, ("_sourceCollection.GetType()", _sourceCollection?.GetType().ToString()));
			}
		}
		public void RefreshFilter()
		{
			// Rebuilds the wrappers and resets the bindings even when the filter instance is
			// unchanged, so criteria changed inside the filter take effect.
			try
			{
				Telemetry.TrackTrace("BindingCollectionWrapper.RefreshFilter starts.");
				Populate();
				Telemetry.TrackTrace("BindingCollectionWrapper.RefreshFilter: Calling ResetBindings().");
				ResetBindings();
				Telemetry.TrackTrace("BindingCollectionWrapper.RefreshFilter: Calling OnAfterVisibleRowsChanged().");
				OnAfterVisibleRowsChanged();
			}
			finally
			{
				Telemetry.TrackTrace("BindingCollectionWrapper.RefreshFilter has finished.");
			}
		}

		#endregion

		#region Collection Operations

		private void SourceCollection_CollectionChanged(object sender, ZenlaNia.Collections.CollectionChangedEventArgs<TSource> e)
		{
			try
			{
				// Allow derived classes to ignore changes.
				if (ShouldIgnoreSourceCollectionChange(e))
				{
					return;
				}

				// If the source collection was changed from another thread, we need to invoke it on the main thread
				if (UltraGrid != null && UltraGrid.InvokeRequired)
				{
					// Invoke blocks the calling thread until the re-entered call has run on the
					// grid's thread; that call checks ShouldIgnoreSourceCollectionChange again.
					UltraGrid.Invoke(new MethodInvoker(delegate { SourceCollection_CollectionChanged(sender, e); }));
					return;
				}

				// Save the active index of the grid to try and restore it later.
				int activeIndex = UltraGrid == null || UltraGrid.ActiveRow == null ? -1 : UltraGrid.ActiveRow.VisibleIndex;
				bool shouldMaintainActiveRow = false;

				switch (e.ChangeType)
				{
					case ZenlaNia.Collections.CollectionChangeType.Added:
						if (!e.HasRecords)
							return;

						bool filterBrokenByAdd = false;
						// The update is bracketed only for batches of more than one record, and
						// only when the grid is not already updating, so this code never ends an
						// update it did not start.
						bool runWithOutUltraGridBeginEndUpdate = UltraGrid == null || UltraGrid.IsUpdating || e.Records.Count() == 1;

						try
						{
							if (!runWithOutUltraGridBeginEndUpdate)
								UltraGrid.BeginUpdate();

							foreach (var record in e.Records)
							{
								// A NewIndex past the end is clamped so the wrapper is appended;
								// for example, with Count 3 and NewIndex 5 the insert happens at
								// 3.
								int index = record.NewIndex > Count ? Count : record.NewIndex;
								// A non-matching item is still inserted. The flag only makes sure
								// AfterVisibleRowsChanged fires once, after the whole batch.
								filterBrokenByAdd = filterBrokenByAdd || (_filter != null && !_filter.IsEmpty && !_filter.IsMatch(record.Item, true));

								TWrapper wrapper = new TWrapper();
								wrapper.SourceItem = record.Item;
								// List events are enabled here, so Insert raises ItemAdded and the
								// grid creates a row in list order.
								Insert(index, wrapper);

								// When the first band is sorted, the new row starts at its list
								// position, and RefreshSortPosition moves it to its sorted place.
								if (UltraGrid != null && UltraGrid.DisplayLayout.Bands[0].HasSortedColumns)
								{
									var row = UltraGrid.Rows.GetRowWithListIndex(index);
									if (row != null)
										row.RefreshSortPosition();
								}
							}
						}
						finally
						{
							if (!runWithOutUltraGridBeginEndUpdate)
								UltraGrid.EndUpdate();

							if (filterBrokenByAdd)
								OnAfterVisibleRowsChanged();
						}
						break;
					case ZenlaNia.Collections.CollectionChangeType.Changed:
						if (!e.HasRecords)
							return;


						bool runWithOutUltraGridBeginEndUpdate07 = UltraGrid == null || UltraGrid.IsUpdating || e.Records.Count() == 1;

						bool filterBrokenByChanged = false;
						try
						{
							if (!runWithOutUltraGridBeginEndUpdate07)
								UltraGrid.BeginUpdate();

							foreach (var record in e.Records)
							{
								bool hideRow = _filter != null && !_filter.IsEmpty && !_filter.IsMatch(record.Item, true);
								if (UltraGrid != null)
								{
									// The source index is used directly as the grid's list index,
									// which relies on wrapper positions matching source positions.
									InfragisticsWinUltraWinGrid.UltraGridRow row = UltraGrid.Rows.GetRowWithListIndex(record.NewIndex);
									if (row != null)
									{
										// The flag is set only when a row's visibility actually
										// changes, not for every changed record.
										filterBrokenByChanged = filterBrokenByChanged || (row.Hidden != hideRow);
										if (hideRow)
											row.Selected = false;

										row.Hidden = hideRow;
									}
								}
								// ItemChanged is raised for every record, with or without a grid,
								// so bound controls re-read the values of the same wrapper
								// instance.
								OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, record.NewIndex, record.OldIndex));
							}


						}
						finally
						{
							if (!runWithOutUltraGridBeginEndUpdate07)
								UltraGrid.EndUpdate();

							if (filterBrokenByChanged)
								OnAfterVisibleRowsChanged();
						}
						break;
					case ZenlaNia.Collections.CollectionChangeType.Deleted:
						if (!e.HasRecords)
							return;

						bool runWithOutUltraGridBeginEndUpdate09 = UltraGrid == null || UltraGrid.IsUpdating || e.Records.Count == 1;
						try
						{
							if (!runWithOutUltraGridBeginEndUpdate09)
								UltraGrid.BeginUpdate();

							foreach (var record in e.Records)
							{
								// Each removal shifts later items down, so records are applied in
								// the order given against the already shortened list. An index
								// outside that range is logged and skipped instead of throwing.
								if (record.NewIndex >= 0 && record.NewIndex <= Count - 1)
								{
									// Remove the item.
									RemoveAt(record.NewIndex);
								}
								else
								{
									string message = "ArgumentOutOfRangeException was avoided\r\nGetType(): {0}\r\nCount: {1}\r\nrecord.OldIndex: {2}\r\nrecord.NewIndex: {3}";
									message = message.FormatString(GetType().ToString(), Count, record.OldIndex, record.NewIndex);
									Telemetry.TrackTrace("ItemsDeleted", SeverityLevel.Warning, ("Message", message));
								}
							}
						}
						finally
						{
							if (!runWithOutUltraGridBeginEndUpdate09)
								UltraGrid.EndUpdate();
							// Unlike Added and Changed, a delete batch always raises
							// AfterVisibleRowsChanged.
							OnAfterVisibleRowsChanged();
						}

						break;
					case ZenlaNia.Collections.CollectionChangeType.Moved:
						if (!e.HasRecords)
							return;

						bool runWithOutUltraGridBeginEndUpdate10 = UltraGrid == null || UltraGrid.IsUpdating || e.Records.Count() == 1;
						try
						{
							if (!runWithOutUltraGridBeginEndUpdate10)
								UltraGrid.BeginUpdate();

							// Holds the list index where the active row's item ends up, so the row
							// can be made active again after all moves.
							int activeRowIndex = -1;
							foreach (var record in e.Records)
							{
								// Ensure the indexes are valid
								if (record.OldIndex >= 0 && record.OldIndex <= Items.Count - 1 && record.NewIndex >= 0 && record.NewIndex <= Items.Count - 1)
								{
									// Get the item that was moved.
									var item = this[record.OldIndex];

									// Try to find the index of the active row
									if (UltraGrid != null && UltraGrid.ActiveRow != null && UltraGrid.ActiveRow.ListObject == item)
									{
										activeRowIndex = record.NewIndex;
									}

									// Remove and fire the delete event
									Items.RemoveAt(record.OldIndex);
									OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, record.OldIndex));

									// Insert and fire the added event
									Items.Insert(record.NewIndex, item);
									OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, record.NewIndex));
								}
								else
								{
									string message = "ArgumentOutOfRangeException was avoided\r\nthis.GetType(): {0}\r\nItems.Count: {1}\r\nrecord.OldIndex: {2}\r\nrecord.NewIndex: {3}";
									message = message.FormatString(GetType().ToString(), Items.Count, record.OldIndex, record.NewIndex);
									Telemetry.TrackTrace("ItemsMoved", SeverityLevel.Warning, ("Message", message));
								}
							}
							// After all moves, the moved active item's row is scrolled into view
							// and made active again.
							if (activeRowIndex != -1)
							{
								var newRow = UltraGrid.Rows.GetRowWithListIndex(activeRowIndex);
								if (newRow != null)
								{
									UltraGrid.ActiveRowScrollRegion.ScrollRowIntoView(newRow);
									UltraGrid.ActiveRow = newRow;
								}
							}
						}
						finally
						{
							if (!runWithOutUltraGridBeginEndUpdate10)
								UltraGrid.EndUpdate();
						}
						break;
					case ZenlaNia.Collections.CollectionChangeType.Reset:
					case ZenlaNia.Collections.CollectionChangeType.UriChanged:
						// This branch picks the active row itself, so the general active-row check
						// below is skipped.
						shouldMaintainActiveRow = true;

						// Keep track of the active item if one exists
						TSource oldSourceActiveItem = UltraGrid != null && UltraGrid.ActiveRow != null && UltraGrid.ActiveRow.IsDataRow ? ((TWrapper)UltraGrid.ActiveRow.ListObject).SourceItem : default(TSource);
						TWrapper newWrapperActiveItem = null;

						// This is also true when there is no grid, which skips both BeginUpdate
						// and EndUpdate.
						bool wasUltraGridUpdating = UltraGrid == null || UltraGrid.IsUpdating;
						try
						{
							if (!wasUltraGridUpdating)
								UltraGrid.BeginUpdate();

							// Disable RaiseListChangedEvents event. I do this because I do not want each Add to trigger an update.
							RaiseListChangedEvents = false;
							Clear();
							TWrapper newWrapper;

							// Unlike Populate, this loop does not check _sourceCollection for
							// null.
							foreach (TSource item in _sourceCollection)
							{
								newWrapper = new TWrapper();
								newWrapper.SourceItem = item;

								// Store the new wrapper instance as active if applicable
								if (item == oldSourceActiveItem)
									newWrapperActiveItem = newWrapper;

								Add(newWrapper);
							}

							// Re-Enable RaiseListChangedEvents event
							RaiseListChangedEvents = true;
							// One Reset replaces the per-item notifications that were suppressed
							// during the rebuild.
							OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
							OnAfterVisibleRowsChanged();

							// When the previously active item is not in the new list, the first
							// visible row becomes active and is the only one selected.
							if (newWrapperActiveItem == null)
							{
								if (UltraGrid != null && UltraGrid.Rows.VisibleRowCount != 0)
								{
									UltraGrid.ActiveRow = UltraGrid.Rows.GetRowAtVisibleIndex(0);
									UltraGrid.Selected.Rows.Clear();
									UltraGrid.ActiveRow.Selected = true;
								}
							}
							else
							{
								int newIndex = IndexOf(newWrapperActiveItem);
								if (newIndex == -1)
								{
									if (UltraGrid.Rows.VisibleRowCount != 0)
									{
										UltraGrid.ActiveRow = UltraGrid.Rows.GetRowAtVisibleIndex(0);
										UltraGrid.Selected.Rows.Clear();
										UltraGrid.ActiveRow.Selected = true;
									}
								}
								else
								{
									var newRow = UltraGrid.Rows.GetRowWithListIndex(newIndex);
									if (newRow == null)
									{
										if (UltraGrid != null && UltraGrid.Rows.VisibleRowCount != 0)
										{
											UltraGrid.ActiveRow = UltraGrid.Rows.GetRowAtVisibleIndex(0);
											UltraGrid.Selected.Rows.Clear();
											UltraGrid.ActiveRow.Selected = true;
										}
									}
									else
									{
										UltraGrid.ActiveRow = newRow;
										UltraGrid.Selected.Rows.Clear();
										UltraGrid.ActiveRow.Selected = true;
									}
								}
							}
						}
						finally
						{
							if (!wasUltraGridUpdating)
								UltraGrid.EndUpdate();
						}
						break;
				}

				//////////////////
				// Active Row Check

				// If the previously active row is gone or hidden, move to the nearest visible row
				// whose item is still part of the source collection and select it.

				if (!shouldMaintainActiveRow && activeIndex != -1 && UltraGrid != null && UltraGrid.Rows.VisibleRowCount != 0 && (UltraGrid.ActiveRow == null || UltraGrid.ActiveRow.Hidden))
				{
					// The former active index lies beyond the visible rows: search upwards from the last one
					if (activeIndex > UltraGrid.Rows.VisibleRowCount - 1)
					{
						// Example: if activeIndex was 7 and only 5 rows are now visible, the
						// search runs from visible index 4 down to 0.
						for (int i = UltraGrid.Rows.VisibleRowCount - 1; i >= 0; i--)
						{
							InfragisticsWinUltraWinGrid.UltraGridRow row = UltraGrid.Rows.GetRowAtVisibleIndex(i);
							TSource sourceItem = UltraGridUtility.GetSourceItem<TSource, TWrapper>(row);
							// Rows whose item has already left the source collection are skipped,
							// so the new active row always points at a live item.
							if (_sourceCollection.Contains(sourceItem))
							{
								UltraGrid.ActiveRow = row;
								break;
							}
						}
					}
					else
					{
						bool foundVisibleRow = false;
						// The search first scans forward from the old visible index, so the row
						// that moved into that slot is preferred; for example, if row 2 was
						// deleted, the new row 2 becomes active.
						for (int i = activeIndex; i < UltraGrid.Rows.VisibleRowCount; i++)
						{
							InfragisticsWinUltraWinGrid.UltraGridRow row = UltraGrid.Rows.GetRowAtVisibleIndex(i);

							TSource sourceItem = UltraGridUtility.GetSourceItem<TSource, TWrapper>(row);
							if (_sourceCollection.Contains(sourceItem))
							{
								UltraGrid.ActiveRow = row;
								foundVisibleRow = true;
								break;
							}
						}

						if (!foundVisibleRow)
						{
							// Only when nothing matches at or after the old position does the
							// search move upward, toward the top.
							for (int i = activeIndex - 1; i >= 0; i--)
							{
								InfragisticsWinUltraWinGrid.UltraGridRow row = UltraGrid.Rows.GetRowAtVisibleIndex(i);
								TSource sourceItem = UltraGridUtility.GetSourceItem<TSource, TWrapper>(row);
								if (_sourceCollection.Contains(sourceItem))
								{
									UltraGrid.ActiveRow = row;
									break;
								}
							}
						}
					}

					// The search may find no row; in that case the selection is left as it is.
					if (UltraGrid.ActiveRow != null)
					{
						UltraGrid.Selected.Rows.Clear();
						UltraGrid.ActiveRow.Selected = true;
					}
				}
			}
			finally
			{
			}
		}
		#endregion

		#region Event Handlers

		private void ultraGrid_InitializeRow(object sender, InfragisticsWinUltraWinGrid.InitializeRowEventArgs e)
		{
			// Do nothing if the filter is empty.
			if (_filter == null || (_filter.IsEmpty && !_filter.ForceCheck))
				return;

			// Get the item.
			TSource item = UltraGridUtility.GetSourceItem<TSource, TWrapper>(e.Row);
			// Rows whose item fails the filter are hidden rather than removed from the list. When
			// ForceCheck is set, the check also runs for an empty filter.
			e.Row.Hidden = !_filter.IsMatch(item, false);
		}

		private void ultraGrid_Disposed(object sender, EventArgs e)
		{
			// When the grid goes away, the wrapper detaches from both the grid and the source, so
			// neither one keeps it alive.
			Dispose();
		}

		#endregion

		#region Variables

		IBindingCollectionFilter<TSource> _filter;
		ZenlaNia.Collections.NotificationCollection<TSource> _sourceCollection;
		UltraGrid _ultraGrid;

		#endregion
	}

	#endregion
}
