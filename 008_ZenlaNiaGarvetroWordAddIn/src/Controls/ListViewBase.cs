/*
 * Provides an abstract list view that shows a tree of items in virtual, owner-drawn mode: the item
 * collection keeps every item, and VirtualListSize is kept equal to the number of currently
 * visible (expanded) rows. Setting DocumentWrapper subscribes to publication, document, engine and
 * working-project events and then calls OnLoadComplete. Each private handler marshals to the UI
 * thread with Invoke and forwards to a protected virtual hook that subclasses override. Selection
 * is tracked both natively and through SelectedItem and each item's SelectedEx flag.
 * ValidateSelectedItemChanged reconciles the two, using EventsSuspended as a reentrancy guard.
 * Mouse and keyboard overrides expand or collapse items, start drags of the selected entities and
 * open linked entities.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using ZenlaNia.ApplicationInsights;
using ZenlaNia.Collections;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.Settings;
using ZenlaNia.Controls;
using ZenlaNia.Drawing;

using ZenlaNia.Garvetro;

using ZenlaNia.WordProcessing;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
	/// <summary>
	/// T must derive from ListViewItemBase, because the code relies on its members: Draw,
	/// DrawStateImage, Expand, Collapse, Entity and EntityLink. Subclasses must implement
	/// OnLoadComplete and Reset and may override any of the empty virtual hooks.
	/// </summary>
	public abstract class ListViewBase<T> : ListViewEx where T : ListViewItemBase
	{
		#region _Internal

		/// <summary>
		/// Item whose state image is currently drawn in hover state; SetActiveItem is the only
		/// place that changes it.
		/// </summary>
		T _activeItem;
		/// <summary>
		/// Makes Initalize run once even if the control's handle is created more than once, so the
		/// column and the event handlers are not added twice.
		/// </summary>
		bool _isInitialized;
		DocumentWrapper _documentWrapper;
		/// <summary>
		/// Holds every item, including children of collapsed parents; the native virtual list only
		/// ever sees the visible subset.
		/// </summary>
		ListViewItemBaseCollection<T> _listViewItems;
		/// <summary>
		/// Created lazily on the first ShowInfoLabel call and afterwards only hidden or shown.
		/// </summary>
		System.Windows.Forms.Label _infoLabel;

		/// <summary>
		/// Drag state: the mouse-down position is recorded in _mX and _mY, and _isDragging keeps a
		/// single press from starting more than one DoDragDrop. OnMouseDown and OnMouseUp both
		/// reset it.
		/// </summary>
		bool _isDragging = false;
		int _mX = 0;
		int _mY = 0;

		#endregion

		#region Constructors

		public ListViewBase()
		{
			// Created here rather than at initialization, so ListViewItems is available to
			// subclasses before the handle exists.
			_listViewItems = new ListViewItemBaseCollection<T>(this);
		}

		#endregion

		#region Events

		/// <summary>
		/// Raised from ListViewItems_Invalidated when a visible, selected item reports that its
		/// content changed.
		/// </summary>
		public event EventHandler SelectedItemContentChanged;

		protected void OnSelectedItemContentChanged()
		{
			SelectedItemContentChanged?.Invoke(this, EventArgs.Empty);
		}

		#endregion

		#region Abstract and Virtual Methods

		/// <summary>
		/// Called at the end of the DocumentWrapper setter, on the UI thread, after all
		/// subscriptions are in place.
		/// </summary>
		protected abstract void OnLoadComplete();

		/// <summary>
		/// Called from Publication_Reset directly on the thread that raised the event, without
		/// marshaling.
		/// </summary>
		protected abstract void Reset();

		/// <summary>
		/// The empty virtual hooks below are reached through the private handlers, which marshal to
		/// the UI thread first; an override runs on the UI thread.
		/// </summary>
		protected virtual void OnDocument_SelectedChapterChanged(object sender, SelectedChapterChangedEventArgs e)
		{
		}

		protected virtual void OnDocument_SelectedKnowledgeItemChanged(object sender, SelectedKnowledgeItemChangedEventArgs e)
		{
		}

		protected virtual void OnDocument_SelectedPlaceholderEntryChanged(object sender, SelectedPlaceholderEntryChangedEventArgs e)
		{
		}

		protected virtual void OnGarvetroRunningStateChanged(GarvetroRunningStateChangedEventArgs e)
		{
		}

		protected virtual void OnClosed()
		{
		}

		protected virtual void OnProjectDataRefreshRequested()
		{
		}

		protected virtual void OnPublicationWordPlaceholderCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
		}

		protected virtual void OnPublicationProjectReferencesCollectionChanged(object sender, CollectionChangedEventArgs<Reference> e)
		{
		}

		protected virtual void OnPublicationProjectAllKnowledgeItems_CollectionChanged(object sender, CollectionChangedEventArgs<KnowledgeItem> e)
		{
		}

		protected virtual void OnPublicationPlaceholderEntries_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
		}

		protected virtual void OnWorkingProjectChanged(object sender, ProjectChangedEventArgs e)
		{
		}

		protected virtual void OnWorkingProjectCategories_CollectionChanged(object sender, ProjectCategoriesEventArgs e)
		{
		}

		protected virtual void OnWorkingProjectAllKnowledgeItems_CollectionChanged(object sender, CollectionChangedEventArgs<KnowledgeItem> e)
		{
		}

		protected virtual void OnWorkingProjectEntityLinks_CollectionChanged(object sender, CollectionChangedEventArgs<EntityLink> e)
		{
		}

		protected virtual void OnWorkingProjectKeywords_CollectionChanged(object sender, CollectionChangedEventArgs<Keyword> e)
		{
		}

		protected virtual void OnWorkingProjectPersons_CollectionChanged(object sender, CollectionChangedEventArgs<Person> e)
		{
		}

		protected virtual void OnWorkingProjectReferences_CollectionChanged(object sender, CollectionChangedEventArgs<Reference> e)
		{
		}

		protected virtual void OnWorkingProjectSettingsChanged(object sender, ProjectSettingsEventArgs e)
		{
		}

		protected virtual void OnReferenceComparerSortOrderChanged()
		{
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Setup waits until the control is created, so handle-dependent calls such as the native
		/// tool tip duration have a window to act on. Design time is skipped.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			if (!ZenlaNia.Environment.DesignTime)
			{
				Initalize();
				NativeMethods.SetToolTipDuration(this, 20000);
			}
		}

		/// <summary>
		/// Runs the selection trimming and the expand/collapse handling before base.OnKeyDown, so
		/// these happen before the native control moves the focus for the arrow key.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			var keyData = e.KeyData;

			if (MultiSelect)
			{
				// Shift+Up/Down, or Ctrl+Up/Down with exactly one item selected: every selected
				// item except the focused one is deselected, and the focused item becomes
				// SelectedItem.
				if ((keyData & Keys.KeyCode) == Keys.Up || (keyData & Keys.KeyCode) == Keys.Down)
				{
					if ((ModifierKeys & Keys.Shift) == Keys.Shift || ((ModifierKeys & Keys.Control) == Keys.Control && SelectedItems.Count() == 1))
					{
						foreach (var item in SelectedItems.ToList())
						{
							// The focused item is kept only while the native selection is
							// non-empty; otherwise it is deselected too.
							if (SelectedIndices.Count > 0 && item == FocusedItem) continue;

							item.Selected = false;
							item.SelectedEx = false;
							Invalidate(item.Bounds);
							SelectedItems.Remove(item);
						}

						SelectedItem = (T)FocusedItem;
						SelectedItem.SelectedEx = true;
						FocusedItem = FocusedItem;
						Invalidate(FocusedItem.Bounds);
					}
					else if ((ModifierKeys & Keys.Control) != Keys.Control && SelectedItems.Count() > 1)
					{
						foreach (var item in SelectedItems.ToList())
						{
							if (item == FocusedItem) continue;

							item.Selected = false;
							item.SelectedEx = false;
							Invalidate(item.Bounds);
							SelectedItems.Remove(item);
						}
					}

					// Calls the base directly because this class's OnSelectedIndexChanged override
					// is empty; this is how SelectedIndexChanged reaches listeners.
					base.OnSelectedIndexChanged(EventArgs.Empty);
				}
			}

			// Ctrl+Shift+Alt with Left or Right collapses or expands the whole tree. A plain Left
			// or Right acts only on a SelectedItem that has children.
			if (keyData == (Keys.Control | Keys.Shift | Keys.Alt | Keys.Left))
			{
				CollapseAll();
			}
			else if (keyData == (Keys.Control | Keys.Shift | Keys.Alt | Keys.Right))
			{
				ExpandAll();
			}
			else if (SelectedItem != null && SelectedItem.HasItems)
			{
				switch (keyData)
				{
					case Keys.Left:
						SelectedItem.Collapse();
						// After any expand or collapse, VirtualListSize must be set to the new
						// visible count, or the virtual indexes would no longer match the visible
						// rows.
						VirtualListSize = ListViewItems.VisibleItemsCount;
						break;
					case Keys.Right:
						SelectedItem.Expand();
						VirtualListSize = ListViewItems.VisibleItemsCount;
						break;
				}
			}

			// Enter is handled as a double-click on the current selection.
			if (keyData == Keys.Enter)
			{
				OnDoubleClick(EventArgs.Empty);
			}

			// This forwards to the base key-down handler.
			base.OnKeyDown(e);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			// Right clicks skip selection reconciliation, so the existing selection stays as it
			// is.
			if (SelectedItem != null && e.Button != MouseButtons.Right)
			{
				ValidateSelectedItemChanged(SelectedItem);
			}

			// A list with exactly one item is repainted fully on each click.
			if (ListViewItems != null && ListViewItems.Count == 1)
			{
				Refresh();
			}

			base.OnMouseClick(e);
		}

		/// <summary>
		/// Drawing is suspended for the whole handler, and the finally block always resumes it,
		/// including on the early returns.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			try
			{
				NativeMethods.SuspendDrawing(this);

				var item = GetItemAt(e.X, e.Y) as T;
				// SelectedItem is set before the null check, so a click on empty space sets it to
				// null.
				SelectedItem = item;

				if (item == null)
				{
					// A click on empty space clears the collection's selection.
					// OnItemSelectionChanged(null) then leads to
					// ValidateSelectedItemChanged(null), and the early return skips
					// base.OnMouseDown.
					ListViewItems.ClearSelection();
					OnItemSelectionChanged(null);
					return;
				}

				var hitTestInfo = HitTest(e.X, e.Y);

				// A click on the state image of an item with children toggles its expansion
				// instead of only selecting it.
				if (item.HasItems && hitTestInfo.Location == ListViewHitTestLocations.StateImage)
				{
					NativeMethods.SuspendDrawing(this);

					if (item.Expanded)
						item.Collapse();
					else
						item.Expand();

					FocusedItem = item;

					// When the visible count did not change, the state image is drawn directly
					// onto the control so the toggled glyph still updates.
					if (VirtualListSize == ListViewItems.VisibleItemsCount)
					{
						using (var g = Graphics.FromHwnd(Handle))
						{
							item.DrawStateImage(g);
						}
					}

					VirtualListSize = ListViewItems.VisibleItemsCount;
				}

				// A click inside the chain area of an item that has an entity link opens that
				// linked entity for the project. The early return skips recording the drag origin
				// and the base handling.
				if (item.ChainBounds != Rectangle.Empty && item.EntityLink != null)
				{
					if (item.ChainBounds.Contains(e.Location))
					{
						GarvetroBridge.EditGarvetroEntity(item.EntityLink.Id, Project);
						return;
					}
				}

				// Origin of a possible drag, which OnMouseMove measures against.
				_mX = e.X;
				_mY = e.Y;
				_isDragging = false;
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex);
			}
			finally
			{
				NativeMethods.ResumeDrawing(this);
			}

			base.OnMouseDown(e);
		}

		/// <summary>
		/// Mouse moves drive both the hover highlight of state images and the start of a drag.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			try
			{
				var item = GetItemAt(e.X, e.Y) as T;

				// Over empty space, the hover is cleared and base.OnMouseMove is skipped.
				if (item == null)
				{
					using (var g = Graphics.FromHwnd(Handle))
					{
						SetActiveItem(null, g);
					}
					return;
				}

				var hitTestInfo = HitTest(e.X, e.Y);

				// Only the state image of an item with children gets the hover look; any other
				// position clears it.
				if (item.HasItems && hitTestInfo.Location == ListViewHitTestLocations.StateImage)
				{
					using (var g = Graphics.FromHwnd(Handle))
					{
						SetActiveItem(item, g);
					}
				}
				else
				{
					using (var g = Graphics.FromHwnd(Handle))
					{
						SetActiveItem(null, g);
					}
				}

				// A drag starts at most once per press, only when AllowDrag is set and the left
				// button is held.
				if (AllowDrag && e.Button == MouseButtons.Left && !_isDragging)
				{
					int deltaX = _mX - e.X;
					int deltaY = _mY - e.Y;

					// Compares the squared distance from the press point with 40. Example: moving
					// 5 px right and 5 px down gives 25 + 25 = 50, which starts a drag; 4 and 4
					// gives 32, which does not.
					if (deltaX * deltaX + deltaY * deltaY > 40)
					{
						// Collects the entity of each selected item, skipping items without one. A
						// drag begins only if the resulting data object reports IsValid.
						var dataObject = new GarvetroEntityDataObject(DocumentWrapper);

						foreach (var selectedItem in SelectedItems)
						{
							if (selectedItem.Entity != null)
								dataObject.SetData(selectedItem.Entity);
						}

						if (dataObject.IsValid)
						{
							// DoDragDrop returns only when the drag ends, so _isDragging is set
							// after the drop and stays true until the button is released.
							DoDragDrop(dataObject, DragDropEffects.Copy);
							_isDragging = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex);
			}

			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			_isDragging = false;
			base.OnMouseUp(e);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			if (!DesignMode)
			{
				// The single column always fills the control's width minus 25 px, so rows stretch
				// when the pane is resized.
				if (Columns.Count > 0) Columns[0].Width = Width - 25;
			}

			base.OnSizeChanged(e);
		}

		/// <summary>
		/// Every selection change, including the null argument passed by this class, ends here and
		/// is reconciled through ValidateSelectedItemChanged.
		/// </summary>
		protected override void OnItemSelectionChanged(ListViewItemSelectionChangedEventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					OnItemSelectionChanged(e);
				}));
				return;
			}

			// While EventsSuspended is true, selection changes made by ValidateSelectedItemChanged
			// itself, or during SuspendUI, do not loop back into it.
			if (EventsSuspended) return;

			// The focus state is captured first and restored afterwards, so a list that had the
			// focus still has it after the reconciliation.
			var focused = Focused;

			// A null argument, or one with no item, is treated as clearing the selection.
			if (e == null || e.Item == null)
				ValidateSelectedItemChanged(null);
			else
				ValidateSelectedItemChanged((T)e.Item);

			base.OnItemSelectionChanged(e);
			base.OnSelectedIndexChanged(EventArgs.Empty);

			if (focused) Focus();
		}

		/// <summary>
		/// Left empty on purpose so native index changes raise no event; only the explicit
		/// base.OnSelectedIndexChanged calls in this class notify listeners.
		/// </summary>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
		}

		/// <summary>
		/// When the list becomes visible, the focus is moved back to SelectedItem and
		/// ItemSelectionChanged is raised through the base. This bypasses this class's
		/// reconciliation and uses the item's position in the visible list.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			if (!ZenlaNia.Environment.DesignTime && Visible)
			{
				try
				{
					if (FocusedItem != SelectedItem && SelectedItem != null)
					{
						FocusedItem = SelectedItem;
						base.OnItemSelectionChanged(new ListViewItemSelectionChangedEventArgs(SelectedItem, ListViewItems.IndexOfItemInVisibleList(SelectedItem), true));
					}
				}
				catch (Exception ex)
				{
					Telemetry.TrackException(ex);
				}
			}

			base.OnVisibleChanged(e);
		}

		#endregion

		#region Internal

		/// <summary>
		/// False unless set, in which case OnMouseMove never starts a drag.
		/// </summary>
		internal bool AllowDrag { get; set; }
		internal PublicationPaneListViewArrangeType ArrangeBy { get; set; }
		/// <summary>
		/// The value must not be null, because its events are subscribed to at once. Subscriptions
		/// are made before OnLoadComplete, so the subclass's load sees a fully wired control, and
		/// OnLoadComplete is marshaled to the UI thread.
		/// </summary>
		internal DocumentWrapper DocumentWrapper
		{
			get { return _documentWrapper; }
			set
			{
				_documentWrapper = value;
				_documentWrapper.DocumentClosed += DocumentWrapper_DocumentClosed;
				Observe(true);
				ObserveWorkingProject(true, _documentWrapper.Project);

				if (this.InvokeRequired)
				{
					if (this.InvokeRequired)
					{
						this.Invoke(new MethodInvoker(() =>
						{
							OnLoadComplete();
						}));
					}
				}
				else
				{
					OnLoadComplete();
				}
			}
		}
		/// <summary>
		/// Set by SuspendUI and, for its own duration, by ValidateSelectedItemChanged. Selection
		/// handling and keyword updates check it.
		/// </summary>
		internal bool EventsSuspended { get; set; }
		internal bool HasItems { get { return (ListViewItems == null) ? false : (ListViewItems.Count > 0); } }
		internal bool HasSelection { get { return SelectedItems.Any(); } }
		internal bool HasQuotedItems { get { return ListViewItems.QuotedItems.Count() > 0; } }
		internal ListViewItemBaseCollection<T> ListViewItems { get { return _listViewItems; } }
		/// <summary>
		/// Read through the wrapper, so it cannot be used before DocumentWrapper is assigned.
		/// </summary>
		internal Project Project { get { return _documentWrapper.Project; } }
		/// <summary>
		/// Kept separate from the native selection; OnMouseDown, SelectItem and
		/// ValidateSelectedItemChanged keep it in step.
		/// </summary>
		internal T SelectedItem { get; set; }
		/// <summary>
		/// Returns the collection's own list, so Clear and Remove calls here change the
		/// collection's selection state directly.
		/// </summary>
		public List<T> SelectedItems { get { return ListViewItems.SelectedItems; } }
		public PublicationPaneWorkspace Workspace { get; set; }

		/// <summary>
		/// CollapseAll and ExpandAll change the tree and then set VirtualListSize to the new
		/// visible count.
		/// </summary>
		internal void CollapseAll()
		{
			ListViewItems.CollapseAll();
			VirtualListSize = ListViewItems.VisibleItemsCount;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Disposes the item collection and drops SelectedItem before the base control is
				// disposed.
				ListViewItems.Dispose();
				SelectedItem = null;
			}

			base.Dispose(disposing);
		}

		internal void ExpandAll()
		{
			ListViewItems.ExpandAll();
			VirtualListSize = ListViewItems.VisibleItemsCount;
		}

		internal IEnumerable<T> GetListViewItems(GarvetroEntity entity)
		{
			// An entity that is not an IGarvetroEntity is passed on as null.
			return ListViewItems.GetListViewItems(entity as IGarvetroEntity);
		}


		/// <summary>
		/// Returns the image index for a knowledge item. A null item gives 10. Without a reference,
		/// Footnote gives -1, Group gives 4, and any other type gives 5. With a reference, Group
		/// gives 6; otherwise the QuotationType decides (7, 8, 9 or 37), and any other value falls
		/// back to 10. Example: a referenced, non-group item with IndirectQuote gives 8.
		/// </summary>
		protected int GetKnowledgeItemIconIndex(KnowledgeItem knowledgeItem)
		{
			if (knowledgeItem == null) return 10;

			if (knowledgeItem.Reference == null)
			{
				if (knowledgeItem.KnowledgeItemType == KnowledgeItemType.Footnote) return -1;
				if (knowledgeItem.KnowledgeItemType == KnowledgeItemType.Group) return 4;

				return 5;
			}

			if (knowledgeItem.KnowledgeItemType == KnowledgeItemType.Group) return 6;

			switch (knowledgeItem.QuotationType)
			{
				case QuotationType.DirectQuote:
					return 7;
				case QuotationType.IndirectQuote:
					return 8;
				case QuotationType.Footnote:
					return 9;
				case QuotationType.Verbatim:
					return 37;
			}

			return 10;
		}

		/// <summary>
		/// Maps the five relation types to 12–16; any other value also gives 16, the same as
		/// DependsOn. The link must not be null.
		/// </summary>
		protected int GetEntityLinkIconIndex(EntityLink link)
		{
			switch (link.RelationType)
			{
				case EntityLinkRelationType.Contradicts:
					return 12;
				case EntityLinkRelationType.Confirms:
					return 13;
				case EntityLinkRelationType.Describes:
					return 14;
				case EntityLinkRelationType.Summarizes:
					return 15;
				case EntityLinkRelationType.DependsOn:
					return 16;
			}

			return 16;
		}


		/// <summary>
		/// Called after a UI culture change. The base version only repaints; subclasses add their
		/// own text updates.
		/// </summary>
		public virtual void Localize()
		{
			Invalidate();
		}


		/// <summary>
		/// Puts the control in virtual, owner-drawn details mode. Rows come from
		/// RetrieveVirtualItem, and each visible item paints itself in ListViewEx_DrawItem.
		/// </summary>
		private void Initalize()
		{
			if (_isInitialized) return;

			_isInitialized = true;
			View = View.Details;
			VirtualMode = true;
			RetrieveVirtualItem += ListViewEx_RetrieveVirtualItem;

			SmallImageList = new ImageList();
			// Both image lists use the size Control2.GetSize returns for 16, so icons and expand
			// glyphs match.
			SmallImageList.ImageSize = Control2.GetSize(16, true);
			ListViewImages.InitializeImageList(SmallImageList);

			StateImageList = new ImageList();
			StateImageList.ImageSize = Control2.GetSize(16, true);
			ListViewStateImages.InitializeImageList(StateImageList);

			OwnerDraw = true;
			DrawItem += ListViewEx_DrawItem;

			// Width -2 asks WinForms to size the column automatically, though OnSizeChanged later
			// sets it to the control's width minus 25.
			Columns.Add("Column", -2, HorizontalAlignment.Left);
			HeaderStyle = ColumnHeaderStyle.None;

			// CheckBoxes gives each row a state-image area that HitTest reports as StateImage; the
			// expand/collapse click and hover code depend on that area.
			CheckBoxes = true;
			ShowItemToolTips = true;
			ResizeRedraw = true;
			FullRowSelect = true;

			Font = WordEngine.Settings.FontDefault;
		}

		/// <summary>
		/// MoveUp and MoveDown send real key-down and key-up messages, so the native focus movement
		/// and this class's OnKeyDown logic both run as for a key press.
		/// </summary>
		internal void MoveUp()
		{
			NativeMethods.SendMessage(Handle, NativeMethods.WM_KEYDOWN, NativeMethods.VK_UP, 0);
			NativeMethods.SendMessage(Handle, NativeMethods.WM_KEYUP, NativeMethods.VK_UP, 0);
		}

		internal void MoveDown()
		{
			NativeMethods.SendMessage(Handle, NativeMethods.WM_KEYDOWN, NativeMethods.VK_DOWN, 0);
			NativeMethods.SendMessage(Handle, NativeMethods.WM_KEYUP, NativeMethods.VK_DOWN, 0);
		}



		/// <summary>
		/// Both branches return at once when there is no publication, so in that case neither the
		/// document-wrapper, engine or collection events are attached, nor the publication ones.
		/// </summary>
		private void Observe(bool start)
		{
			if (start)
			{
				if (DocumentWrapper.Publication == null) return;

				DocumentWrapper.Publication.Project.AllKnowledgeItems.CollectionChanged += PublicationProject_AllKnowledgeItems_CollectionChanged;
				DocumentWrapper.Publication.Project.References.CollectionChanged += PublicationProject_References_CollectionChanged;

				DocumentWrapper.Publication.WordPlaceholderCollectionChanged += Publication_WordPlaceholderCollectionChanged;
				DocumentWrapper.Publication.WordPlaceholderEntryCollectionChanged += PlaceholderEntries_CollectionChanged;
				DocumentWrapper.Publication.Reset += Publication_Reset;
				DocumentWrapper.SelectedPlaceholderEntryChanged += DocumentWrapper_SelectedPlaceholderEntryChanged;
				DocumentWrapper.SelectedKnowledgeItemChanged += DocumentWrapper_SelectedKnowledgeItemChanged;
				DocumentWrapper.SelectedChapterChanged += DocumentWrapper_SelectedChapterChanged;
				DocumentWrapper.ProjectChanged += WorkingProjectChanged;
				DocumentWrapper.ProjectDataRefreshRequested += DocumentWrapper_ProjectDataRefreshRequested;
				WordEngine.GarvetroRunningStateChanged += WordEngine_GarvetroRunningStateChanged;
				WordEngine.UICultureChanged += WordEngine_UICultureChanged;

				_listViewItems.Invalidated += ListViewItems_Invalidated;
			}
			else
			{
				if (DocumentWrapper.Publication == null) return;

				DocumentWrapper.Publication.Project.AllKnowledgeItems.CollectionChanged -= PublicationProject_AllKnowledgeItems_CollectionChanged;
				DocumentWrapper.Publication.Project.References.CollectionChanged -= PublicationProject_References_CollectionChanged;

				DocumentWrapper.Publication.WordPlaceholderCollectionChanged -= Publication_WordPlaceholderCollectionChanged;
				DocumentWrapper.Publication.WordPlaceholderEntryCollectionChanged -= PlaceholderEntries_CollectionChanged;
				DocumentWrapper.Publication.Reset -= Publication_Reset;
				DocumentWrapper.SelectedPlaceholderEntryChanged -= DocumentWrapper_SelectedPlaceholderEntryChanged;
				DocumentWrapper.SelectedKnowledgeItemChanged -= DocumentWrapper_SelectedKnowledgeItemChanged;
				DocumentWrapper.SelectedChapterChanged -= DocumentWrapper_SelectedChapterChanged;
				DocumentWrapper.ProjectChanged -= WorkingProjectChanged;
				DocumentWrapper.ProjectDataRefreshRequested -= DocumentWrapper_ProjectDataRefreshRequested;
				WordEngine.GarvetroRunningStateChanged -= WordEngine_GarvetroRunningStateChanged;
				WordEngine.UICultureChanged -= WordEngine_UICultureChanged;

				_listViewItems.Invalidated -= ListViewItems_Invalidated;
			}
		}

		/// <summary>
		/// A null project is ignored. WorkingProjectChanged calls this twice to move the
		/// subscriptions from the old project to the new one.
		/// </summary>
		private void ObserveWorkingProject(bool start, Project project)
		{
			if (project == null) return;

			if (start)
			{
				project.CategoriesChanged += WorkingProjectCategories_CollectionChanged;
				project.AllKnowledgeItems.CollectionChanged += WorkingProjectAllKnowledgeItems_CollectionChanged;
				project.Keywords.CollectionChanged += WorkingProjectKeywords_CollectionChanged;
				project.References.CollectionChanged += WorkingProjectReferences_CollectionChanged;
				project.EntityLinks.CollectionChanged += WorkingProjectEntityLinks_CollectionChanged;
				project.Persons.CollectionChanged += WorkingProjectPersons_CollectionChanged;
				project.SettingsChanged += WorkingProjectSettingsChanged;
				project.ProjectUserSettings.PropertyChanged += WorkingProjectUserSettings_PropertyChanged;
			}
			else
			{
				project.CategoriesChanged -= WorkingProjectCategories_CollectionChanged;
				project.AllKnowledgeItems.CollectionChanged -= WorkingProjectAllKnowledgeItems_CollectionChanged;
				project.Keywords.CollectionChanged -= WorkingProjectKeywords_CollectionChanged;
				project.References.CollectionChanged -= WorkingProjectReferences_CollectionChanged;
				project.EntityLinks.CollectionChanged -= WorkingProjectEntityLinks_CollectionChanged;
				project.SettingsChanged -= WorkingProjectSettingsChanged;
				project.Persons.CollectionChanged -= WorkingProjectPersons_CollectionChanged;
				project.ProjectUserSettings.PropertyChanged -= WorkingProjectUserSettings_PropertyChanged;
			}
		}

		/// <summary>
		/// The KeyPressEventArgs for Enter is passed where OnDoubleClick expects plain EventArgs.
		/// </summary>
		internal void PerformDoubleClick()
		{
			OnDoubleClick(new KeyPressEventArgs((char)Keys.Enter));
		}

		/// <summary>
		/// SuspendUI and ResumeUI must be paired: while suspended, drawing is held and selection
		/// handling is skipped.
		/// </summary>
		protected void SuspendUI()
		{
			EventsSuspended = true;
			NativeMethods.SuspendDrawing(this);
		}

		protected void ResumeUI(bool raiseReset = true)
		{
			EventsSuspended = false;

			NativeMethods.ResumeDrawing(this);
		}

		/// <summary>
		/// Selects an item from code and scrolls it into view. In single-select mode every other
		/// item's SelectedEx is cleared and SelectedItem is reset to null, so the selection-changed
		/// notification below always fires.
		/// </summary>
		public void SelectItem(T item)
		{
			try
			{
				if (!MultiSelect)
				{
					ListViewItems.AllItems.ForEach(item2 =>
					{
						if (item2.SelectedEx && item2 != item)
						{
							item2.SelectedEx = false;
							if (item2.Visible) Invalidate(item2.Bounds);
						}
					});
					
					SelectedItem = null;
				}

				if (!item.Selected)
					item.Selected = true;

				if (!item.SelectedEx)
					item.SelectedEx = true;

				FocusedItem = item;

				if (SelectedItem != item)
				{
					SelectedItem = item;
					// Passes item.Index, while the scroll below uses the item's position among
					// visible rows.
					OnItemSelectionChanged(new ListViewItemSelectionChangedEventArgs(item, item.Index, true));
				}

				if (FocusedItem == null) return;
				// An item hidden under a collapsed parent has no visible index (-1), so it is
				// selected but not scrolled to.
				int visibleItemIndex = ListViewItems.IndexOfItemInVisibleList(item);

				if (visibleItemIndex == -1) return;
				EnsureVisible(visibleItemIndex);
			}
			catch (Exception ex)
			{
				// Exceptions, including one from a null item, are recorded only as a trace
				// message.
				Telemetry.TrackTrace(ex.Message);
			}
		}

		/// <summary>
		/// Redraws only the state images that change. The caller supplies the Graphics object and
		/// owns its disposal.
		/// </summary>
		protected void SetActiveItem(T listViewItem, Graphics g)
		{
			if (listViewItem == _activeItem) return;

			if (_activeItem != null)
			{
				_activeItem.IsMouseHover = false;
				_activeItem.DrawStateImage(g);
			}

			_activeItem = listViewItem;

			if (_activeItem != null)
			{
				_activeItem.IsMouseHover = true;
				_activeItem.DrawStateImage(g);
			}
		}

		protected void HideInfoLabel()
		{
			if (_infoLabel == null) return;

			_infoLabel.Hide();
		}

		/// <summary>
		/// Needs a live handle. The label is created once, then placed 40 px in and 30 px down with
		/// margins and anchored to all sides. Example: on a 300×200 list it is 220×150 and grows
		/// with the list.
		/// </summary>
		protected void ShowInfoLabel(string text)
		{
			if (IsDisposed || Disposing || !IsHandleCreated) return;

			if (_infoLabel == null)
			{
				_infoLabel = new System.Windows.Forms.Label();
				_infoLabel.CreateControl();
				Controls.Add(_infoLabel);
				_infoLabel.Location = new Point(40, 30);
				_infoLabel.Width = Width - 80;
				_infoLabel.Height = Height - 50;
				_infoLabel.Font = WordEngine.Settings.FontDefault;
				_infoLabel.ForeColor = KnownColors.FontGray;
				_infoLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				_infoLabel.AutoEllipsis = true;
			}

			_infoLabel.Text = text;
			_infoLabel.Show();
		}

		/// <summary>
		/// Reconciles SelectedItem, SelectedEx and the native selection with the newly chosen item.
		/// The early return for EventsSuspended still runs the finally block, so a call made while
		/// suspended also clears the flag, including one set by SuspendUI.
		/// </summary>
		protected void ValidateSelectedItemChanged(T newSelectedItem)
		{
			try
			{
				if (EventsSuspended) return;
				EventsSuspended = true;
								
				// Null clears the whole selection list and SelectedItem.
				if (newSelectedItem == null)
				{
					SelectedItems.Clear();
					SelectedItem = null;
				}
				else if (!MultiSelect || ((ModifierKeys & Keys.Control) != Keys.Control))
				{
					foreach (var item in SelectedItems.ToList())
					{
						if (SelectedIndices.Count > 0 && item == FocusedItem) continue;

						// Only items whose index falls below the visible count are deselected and
						// repainted natively, but every item is removed from the list.
						if (item.Index < ListViewItems.VisibleItemsCount)
						{
							item.Selected = false;
							item.SelectedEx = false;
							Invalidate(item.Bounds);
						}

						SelectedItems.Remove(item);
					}
				}
				else if (MultiSelect && (ModifierKeys & Keys.Control) == Keys.Control && SelectedItems.Count > 0)
				{
					// A Ctrl+click keeps the existing selection only when the new entity has the
					// same runtime type as the first selected one and every selected entity is a
					// Reference or KnowledgeItem. Example: Ctrl+clicking a Reference while
					// KnowledgeItems are selected clears them.
					if ((SelectedItems[0].Entity != null && newSelectedItem.Entity != null && newSelectedItem.Entity.GetType() == SelectedItems[0].Entity.GetType()) && SelectedItems.TrueForAll(item => (item.Entity is Reference || item.Entity is KnowledgeItem)))
					{
						//nothing to do
					}
					else
					{
						foreach (var item in SelectedItems.ToList())
						{
							if (item.Index < ListViewItems.VisibleItemsCount)
							{
								item.Selected = false;
								item.SelectedEx = false;
								Invalidate(item.Bounds);
							}

							SelectedItems.Remove(item);
						}
					}
				}

				// The new item becomes SelectedItem, gets SelectedEx and the focus, and Refresh
				// repaints at once.
				if (newSelectedItem != null)
				{
					SelectedItem = newSelectedItem;
					SelectedItem.SelectedEx = true;
					FocusedItem = newSelectedItem;
					Invalidate(newSelectedItem.Bounds);
				}

				Refresh();
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex);
				// After a failure the tree is fully expanded, so the visible list is rebuilt from
				// every item.
				ExpandAll();
			}
			finally
			{
				EventsSuspended = false;
			}
		}

		/// <summary>
		/// Marshals to the UI thread, returns if the control is disposed, and then reaches the
		/// virtual hook through OnPlaceholderEntries_CollectionChanged.
		/// </summary>
		internal void PlaceholderEntries_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					this.PlaceholderEntries_CollectionChanged(sender, e);
				}));
				return;
			}

			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					break;
				case NotifyCollectionChangedAction.Move:
					break;
				case NotifyCollectionChangedAction.Remove:
					break;
				default:
					break;
			}

			if (Disposing || IsDisposed) return;

			OnPlaceholderEntries_CollectionChanged(sender, e);
		}

		/// <summary>
		/// Marshals to the UI thread, then calls the placeholder-collection hook.
		/// </summary>
		internal void Publication_WordPlaceholderCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					OnPublicationWordPlaceholderCollectionChanged(sender, e);
				}));
			}
			else
				OnPublicationWordPlaceholderCollectionChanged(sender, e);
		}

		private void OnPlaceholderEntries_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					this.OnPlaceholderEntries_CollectionChanged(sender, e);
				}));
			}
			else
				OnPublicationPlaceholderEntries_CollectionChanged(sender, e);
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Each handler in this region follows one pattern: re-invoke on the UI thread, return if
		/// the control is disposing or disposed, then call the matching hook.
		/// </summary>
		private void WordEngine_GarvetroRunningStateChanged(object sender, GarvetroRunningStateChangedEventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					WordEngine_GarvetroRunningStateChanged(sender, e);
				}));

				return;
			}

			if (Disposing || IsDisposed) return;

			OnGarvetroRunningStateChanged(e);
		}

		private void DocumentWrapper_SelectedChapterChanged(object sender, SelectedChapterChangedEventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					this.DocumentWrapper_SelectedChapterChanged(sender, e);
				}));

				return;
			}

			if (Disposing || IsDisposed) return;

			OnDocument_SelectedChapterChanged(sender, e);
		}

		private void DocumentWrapper_SelectedKnowledgeItemChanged(object sender, SelectedKnowledgeItemChangedEventArgs e)
		{
			if (this.InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					this.DocumentWrapper_SelectedKnowledgeItemChanged(sender, e);
				}));

				return;
			}

			if (Disposing || IsDisposed) return;

			OnDocument_SelectedKnowledgeItemChanged(sender, e);
		}

		private void DocumentWrapper_SelectedPlaceholderEntryChanged(object sender, SelectedPlaceholderEntryChangedEventArgs e)
		{
			if (this.InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					this.DocumentWrapper_SelectedPlaceholderEntryChanged(sender, e);
				}));

				return;
			}

			if (Disposing || IsDisposed) return;

			OnDocument_SelectedPlaceholderEntryChanged(sender, e);
		}

		/// <summary>
		/// Detaches from the publication, the wrapper, the engine and the current working project
		/// once the document closes.
		/// </summary>
		private void DocumentWrapper_DocumentClosed(object sender, EventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					this.DocumentWrapper_DocumentClosed(sender, e);
				}));

				return;
			}

			if (Disposing || IsDisposed) return;

			Observe(false);
			ObserveWorkingProject(false, Project);
		}

		/// <summary>
		/// The sender is the item that changed. Only its own bounds are repainted, and only if it
		/// is visible. A selected item also raises SelectedItemContentChanged.
		/// </summary>
		private void ListViewItems_Invalidated(object sender, EventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					ListViewItems_Invalidated(sender, e);
				}));
			}
			else
			{
				try
				{
					T item = sender as T;

					if (item.Visible)
					{
						this.Invalidate(item.Bounds);
						if (item.Selected)
							OnSelectedItemContentChanged();
					}
				}
				catch { }
			}
		}

		private void DocumentWrapper_ProjectDataRefreshRequested(object sender, EventArgs e)
		{
			// Here the disposed check comes before marshaling, so a disposed control never enters
			// Invoke.
			if (this.Disposing || this.IsDisposed) return;

			if (this.InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					DocumentWrapper_ProjectDataRefreshRequested(sender, e);
				}));
			}
			else
				OnProjectDataRefreshRequested();
		}

		private void Publication_Reset(object sender, EventArgs e)
		{
			Reset();
		}

		private void PublicationProject_AllKnowledgeItems_CollectionChanged(object sender, CollectionChangedEventArgs<KnowledgeItem> e)
		{
			// Notifications that carry no records are ignored before any marshaling.
			if (!e.HasRecords) return;

			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					this.PublicationProject_AllKnowledgeItems_CollectionChanged(sender, e);
				}));

				return;
			}

			OnPublicationProjectAllKnowledgeItems_CollectionChanged(sender, e);
		}

		private void PublicationProject_References_CollectionChanged(object sender, CollectionChangedEventArgs<Reference> e)
		{
			if (!e.HasRecords) return;

			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					this.PublicationProject_References_CollectionChanged(sender, e);
				}));

				return;
			}

			OnPublicationProjectReferencesCollectionChanged(sender, e);
		}


		private void WordEngine_UICultureChanged(object sender, EventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					WordEngine_UICultureChanged(sender, e);
				}));
			}
			else
			{
				// The UI thread's culture is set to the process default before Localize runs, so
				// text looked up during Localize uses the new culture.
				Thread.CurrentThread.CurrentUICulture = CultureInfo.DefaultThreadCurrentUICulture;

				Localize();
			}
		}

		private void WorkingProjectChanged(object sender, ProjectChangedEventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					WorkingProjectChanged(sender, e);
				}));

				return;
			}

			if (Disposing || IsDisposed) return;

			// Subscriptions move from the old project to the new one before the hook runs, so the
			// hook already receives events from the new project.
			ObserveWorkingProject(false, e.OldProject);
			ObserveWorkingProject(true, e.NewProject);

			OnWorkingProjectChanged(sender, e);
		}

		private void WorkingProjectReferences_CollectionChanged(object sender, CollectionChangedEventArgs<Reference> e)
		{
			// Reference changes follow the same pattern as the other working-project collections.
			// The selected count is taken before the hook runs; if the hook changes it,
			// OnItemSelectionChanged(null) clears the selection. Example: three selected items,
			// one removed by the hook, leaves two, so the selection is cleared.
			if (!e.HasRecords) return;

			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					this.WorkingProjectReferences_CollectionChanged(sender, e);
				}));

				return;
			}

			if (Disposing || IsDisposed) return;

			try
			{
				NativeMethods.SuspendDrawing(this);

				var selectedItemsCount = SelectedItems.Count();
				OnWorkingProjectReferences_CollectionChanged(sender, e);

				if (ListViewItems.SelectedItems.Count() != selectedItemsCount)
					OnItemSelectionChanged(null);
			}
			finally
			{
				// Drawing is resumed and the list repainted even if the hook throws.
				NativeMethods.ResumeDrawing(this);
				this.Refresh();
			}
		}

		private void WorkingProjectKeywords_CollectionChanged(object sender, CollectionChangedEventArgs<Keyword> e)
		{
			if (!e.HasRecords) return;
			// Unlike the other collection handlers, keyword changes are also dropped while
			// EventsSuspended is true, and this is checked before marshaling.
			if (EventsSuspended) return;

			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					this.WorkingProjectKeywords_CollectionChanged(sender, e);
				}));

				return;
			}

			if (Disposing || IsDisposed) return;

			try
			{
				NativeMethods.SuspendDrawing(this);

				var selectedItemsCount = SelectedItems.Count();
				OnWorkingProjectKeywords_CollectionChanged(sender, e);

				if (ListViewItems.SelectedItems.Count() != selectedItemsCount)
					OnItemSelectionChanged(null);
			}
			finally
			{
				NativeMethods.ResumeDrawing(this);
				this.Refresh();
			}
		}

		private void WorkingProjectAllKnowledgeItems_CollectionChanged(object sender, CollectionChangedEventArgs<KnowledgeItem> e)
		{
			if (!e.HasRecords) return;

			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					this.WorkingProjectAllKnowledgeItems_CollectionChanged(sender, e);
				}));

				return;
			}

			if (Disposing || IsDisposed) return;

			try
			{
				NativeMethods.SuspendDrawing(this);

				var selectedItemsCount = SelectedItems.Count();
				OnWorkingProjectAllKnowledgeItems_CollectionChanged(sender, e);

				if (ListViewItems.SelectedItems.Count() != selectedItemsCount)
					OnItemSelectionChanged(null);
			}
			finally
			{
				NativeMethods.ResumeDrawing(this);
				this.Refresh();
			}
		}

		/// <summary>
		/// Category, entity-link and person changes have no HasRecords filter; otherwise they use
		/// the same selected-count check and repaint.
		/// </summary>
		private void WorkingProjectCategories_CollectionChanged(object sender, ProjectCategoriesEventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					this.WorkingProjectCategories_CollectionChanged(sender, e);
				}));

				return;
			}

			if (Disposing || IsDisposed) return;

			try
			{
				NativeMethods.SuspendDrawing(this);

				var selectedItemsCount = SelectedItems.Count();
				OnWorkingProjectCategories_CollectionChanged(sender, e);

				if (ListViewItems.SelectedItems.Count() != selectedItemsCount)
					OnItemSelectionChanged(null);
			}
			finally
			{
				NativeMethods.ResumeDrawing(this);
				this.Refresh();
			}
		}

		private void WorkingProjectEntityLinks_CollectionChanged(object sender, CollectionChangedEventArgs<EntityLink> e)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					this.WorkingProjectEntityLinks_CollectionChanged(sender, e);
				}));

				return;
			}

			if (Disposing || IsDisposed) return;

			try
			{
				NativeMethods.SuspendDrawing(this);

				var selectedItemsCount = SelectedItems.Count();
				OnWorkingProjectEntityLinks_CollectionChanged(sender, e);

				if (ListViewItems.SelectedItems.Count() != selectedItemsCount)
					OnItemSelectionChanged(null);
			}
			finally
			{
				NativeMethods.ResumeDrawing(this);
				this.Refresh();
			}
		}

		private void WorkingProjectPersons_CollectionChanged(object sender, CollectionChangedEventArgs<Person> e)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					this.WorkingProjectPersons_CollectionChanged(sender, e);
				}));

				return;
			}

			if (Disposing || IsDisposed) return;

			try
			{
				NativeMethods.SuspendDrawing(this);

				var selectedItemsCount = SelectedItems.Count();
				OnWorkingProjectPersons_CollectionChanged(sender, e);

				if (ListViewItems.SelectedItems.Count() != selectedItemsCount)
					OnItemSelectionChanged(null);
			}
			finally
			{
				NativeMethods.ResumeDrawing(this);
				this.Refresh();
			}
		}

		private void WorkingProjectSettingsChanged(object sender, ProjectSettingsEventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					this.WorkingProjectSettingsChanged(sender, e);
				}));

				return;
			}

			if (Disposing || IsDisposed) return;

			OnWorkingProjectSettingsChanged(sender, e);
		}

		private void WorkingProjectUserSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					this.WorkingProjectUserSettings_PropertyChanged(sender, e);
				}));

				return;
			}

			if (Disposing || IsDisposed) return;

			// Only a change to SortOrder matters here. The comparer is replaced on
			// ListViewItemBase itself, so every list using the default reference comparer is
			// affected, and then the hook runs.
			if (e.PropertyName == nameof(ProjectUserSettings.SortOrder))
			{
				ListViewItemBase.ReferenceDefaultComparer = new PropertyComparer<Reference>(this.Project.ProjectUserSettings.SortOrder);
				OnReferenceComparerSortOrderChanged();
			}
		}

		private void ListViewEx_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			var item = (T)e.Item;

			// Hidden items are not painted, and DrawDefault is turned off so the native painting
			// does not draw over the item's own Draw.
			if (!item.Visible) return;

			item.Draw(e.Graphics);
			e.DrawDefault = false;
		}

		private void ListViewEx_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			// Maps the virtual row index to the visible item at that position.
			e.Item = ListViewItems.GetVisibleItemAtIndex(e.ItemIndex);


			// No item at that index means the visible list has shrunk, so VirtualListSize is
			// resynchronized and the control updated.
			if (e.Item == null)
			{
				VirtualListSize = ListViewItems.VisibleItemsCount;
				Update();
			}
		}

		#endregion
	}
}
