/*
 * A list view rebuilds its rows from the publication's placeholders through LoadItems whenever the
 * placeholders, their entries, the working project or the arrangement change. ArrangeBy decides
 * the shape: one row per placeholder, or expanded groups with one sub row per entry. Each rebuild
 * ends by setting VirtualListSize from the visible rows. A selection coming from the document goes
 * through SelectPlaceholderEntry, which expands the row's parents before selecting it. The tools
 * menu is created once and its items either change the arrangement or delete the selected
 * placeholder.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.Citations;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
	/// <summary>
	/// The placeholders of the publication: in document order with the entries of a placeholder
	/// that cites several references below it, or grouped by the references' persons or series,
	/// or by reference. Selecting an entry selects its citation in the document.
	/// </summary>
	public class PlaceholderListView : ListViewBase<PlaceholderListViewItem>
	{
		#region Properties

		/// <summary>
		/// The menu of the tools button.
		/// </summary>
		internal PlaceholderToolsContextMenuStrip ToolsContextMenu { get; private set; }

		#endregion

		#region Loading

		protected override void OnLoadComplete()
		{
			// An unset arrangement becomes document order.
			if (ArrangeBy == PublicationPaneListViewArrangeType.None)
				ArrangeBy = PublicationPaneListViewArrangeType.Placeholder;
			// The menu and its handler are created only on the first load, so later loads do not
			// attach the handler again.
			if (ToolsContextMenu == null)
			{
				ToolsContextMenu = new PlaceholderToolsContextMenuStrip(this);
				ToolsContextMenu.ItemClickedEx += ToolsContextMenu_ItemClickedEx;
			}
			LoadItems();
		}

		protected override void Reset()
		{
			LoadItems();
		}

		protected override void OnPublicationWordPlaceholderCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			LoadItems();
		}

		protected override void OnPublicationPlaceholderEntries_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			LoadItems();
		}

		protected override void OnWorkingProjectChanged(object sender, ProjectChangedEventArgs e)
		{
			LoadItems();
		}

		/// <summary>
		/// Selects the entry the cursor entered, so the placeholder tab shows its options.
		/// </summary>
		protected override void OnDocument_SelectedPlaceholderEntryChanged(object sender, SelectedPlaceholderEntryChangedEventArgs e)
		{
			SelectPlaceholderEntry(e.PlaceholderEntry);
		}

		/// <summary>
		/// Fills the list from the placeholders of the publication as the arrangement says.
		/// </summary>
		internal void LoadItems()
		{
			var publication = DocumentWrapper?._publication;
			// The finally block always sets VirtualListSize and resumes the UI, also on the early
			// return without a publication, which leaves an empty list.
			SuspendUI();
			try
			{
				ListViewItems.Clear();
				if (publication == null)
					return;

				var placeholders = publication.WordPlaceholders.ToList();
				switch (ArrangeBy)
				{
					case PublicationPaneListViewArrangeType.Person:
						// An entry is listed once under each author, editor or organization of its
						// reference, so a reference with two authors cited by three entries gives
						// two groups of three rows. Groups are sorted by the person's text.
						var byPerson = placeholders.SelectMany(placeholder => placeholder.Entries)
							.Where(entry => entry.Reference != null)
							.SelectMany(entry => entry.Reference.AuthorsOrEditorsOrOrganizations.Select(person => (person, entry)))
							.GroupBy(pair => pair.person);
						foreach (var group in byPerson.OrderBy(group => group.Key.ToString()))
						{
							ListViewItems.Add(CreateGroup(group.Key, group.Select(pair => pair.entry)));
						}
						break;

					case PublicationPaneListViewArrangeType.Series:
						// Entries without a reference or without a periodical are left out;
						// GroupBy keeps the order in which each series first occurs.
						var bySeries = placeholders.SelectMany(placeholder => placeholder.Entries)
							.Where(entry => entry.Reference?.Periodical != null)
							.GroupBy(entry => entry.Reference.Periodical);
						foreach (var group in bySeries)
						{
							ListViewItems.Add(CreateGroup(group.Key, group));
						}
						break;

					// Title and short title build the same groups; KnowledgeItemCoreStatement has
					// no case and falls through to document order.
					case PublicationPaneListViewArrangeType.ReferenceTitle:
					case PublicationPaneListViewArrangeType.ReferenceShortTitle:
						var byReference = placeholders.SelectMany(placeholder => placeholder.Entries)
							.Where(entry => entry.Reference != null)
							.GroupBy(entry => entry.Reference);
						foreach (var group in byReference)
						{
							ListViewItems.Add(CreateGroup(group.Key, group));
						}
						break;

					default:
						foreach (var placeholder in placeholders)
						{
							var item = new PlaceholderListViewItem(placeholder) { Visible = true };
							// Only a placeholder with more than one entry gets sub rows; a single
							// entry is reached through the placeholder's own row.
							if (placeholder.Entries.Count > 1)
							{
								foreach (var entry in placeholder.Entries)
								{
									item.SubItems.Add(new PlaceholderListViewItem(entry) { IndentCount = 1 });
								}
							}
							// Placeholder rows start collapsed, while group rows start expanded.
							item.Expanded = false;
							ListViewItems.Add(item);
						}
						break;
				}
			}
			catch (Exception ex)
			{
				// Errors are only tracked; the list keeps whatever rows were added before the
				// failure.
				Telemetry.TrackException(ex);
			}
			finally
			{
				VirtualListSize = ListViewItems.VisibleItemsCount;
				ResumeUI();
			}
		}

		PlaceholderListViewItem CreateGroup(GarvetroEntity entity, IEnumerable<WordPlaceholderEntry> entries)
		{
			var group = new PlaceholderListViewItem(entity) { IsGroup = true, Visible = true };
			foreach (var entry in entries)
			{
				// ShowRangeText is set only for entries shown under a group.
				group.SubItems.Add(new PlaceholderListViewItem(entry) { IndentCount = 1, ShowRangeText = true });
			}
			group.Expanded = true;
			return group;
		}

		#endregion

		#region Selection

		/// <summary>
		/// Selects the row of the entry, or of its placeholder where the entry has none.
		/// </summary>
		internal void SelectPlaceholderEntry(PlaceholderEntry entry)
		{
			if (entry == null) return;
			// An entry is looked for first as a sub row by Id, then as a placeholder row that
			// holds it; the second lookup is needed because a single-entry placeholder has no sub
			// rows.
			var item = ListViewItems.AllItems.FirstOrDefault(candidate => candidate.PlaceholderEntry != null && candidate.PlaceholderEntry.Id == entry.Id)
				?? ListViewItems.AllItems.FirstOrDefault(candidate => candidate.Placeholder != null && candidate.Placeholder.Entries.Any(placeholderEntry => placeholderEntry.Id == entry.Id));
			if (item == null) return;

			// Every ancestor is expanded so the row is part of the visible list before
			// VirtualListSize is recomputed and the row is selected.
			foreach (var parent in item.GetTreeFromRoot())
			{
				parent.Expanded = true;
			}
			VirtualListSize = ListViewItems.VisibleItemsCount;
			SelectItem(item);
			var index = ListViewItems.IndexOfItemInVisibleList(item);
			// The index is -1 when the row is still not in the visible list, and then nothing is
			// scrolled.
			if (index >= 0) EnsureVisible(index);
		}

		/// <summary>
		/// Selects the next entry after the selected one that cites the reference, from the top
		/// again after the last.
		/// </summary>
		internal void SelectNextPlaceholderEntry(Reference reference)
		{
			if (reference == null) return;
			// A single-entry placeholder row stands for its entry. Distinct drops repeats, since
			// the person arrangement can show the same entry under several groups. The order
			// follows AllItems.
			var entries = ListViewItems.AllItems
				.Select(item => item.PlaceholderEntry ?? (item.Placeholder?.Entries.Count == 1 ? item.Placeholder.Entries[0] : null))
				.Where(entry => entry != null && entry.ReferenceId == reference.Id)
				.Distinct()
				.ToList();
			if (entries.Count == 0) return;

			var selected = SelectedItem?.PlaceholderEntry ?? (SelectedItem?.Placeholder?.Entries.Count == 1 ? SelectedItem.Placeholder.Entries[0] : null);
			// With three matching entries and the third selected, the index is 2 and (2 + 1) % 3
			// picks the first. With no selection, or a selection that does not cite the reference,
			// the index is -1 and the first entry is picked.
			var index = selected == null ? -1 : entries.IndexOf(selected);
			SelectPlaceholderEntry(entries[(index + 1) % entries.Count]);
		}

		#endregion

		#region Menu

		void ToolsContextMenu_ItemClickedEx(object sender, ContextMenuItemClickEventArgs e)
		{
			try
			{
				switch (e.Key)
				{
					case ContextMenuItemKey.ArrangeByPlaceholders:
						ChangeArrangement(PublicationPaneListViewArrangeType.Placeholder);
						break;
					case ContextMenuItemKey.ArrangeByPersons:
						ChangeArrangement(PublicationPaneListViewArrangeType.Person);
						break;
					case ContextMenuItemKey.ArrangeBySeries:
						ChangeArrangement(PublicationPaneListViewArrangeType.Series);
						break;
					case ContextMenuItemKey.ArrangeByReferences:
						ChangeArrangement(PublicationPaneListViewArrangeType.ReferenceTitle);
						break;
					case ContextMenuItemKey.ArrangeByReferencesShortTitle:
						ChangeArrangement(PublicationPaneListViewArrangeType.ReferenceShortTitle);
						break;
					case ContextMenuItemKey.ArrangeByKnowledgeItemCoreStatement:
						ChangeArrangement(PublicationPaneListViewArrangeType.KnowledgeItemCoreStatement);
						break;
					case ContextMenuItemKey.CollapseAllItems:
						CollapseAll();
						break;
					case ContextMenuItemKey.ExpandAllItems:
						ExpandAll();
						break;
					case ContextMenuItemKey.DeletePlaceholder:
						// Works both on a placeholder row and on an entry row, through the entry's
						// placeholder.
						var placeholder = SelectedItem?.Placeholder ?? SelectedItem?.PlaceholderEntry?.WordPlaceholder;
						if (placeholder != null)
							DocumentWrapper.DeletePlaceholder(placeholder);
						break;
				}
			}
			catch (Exception ex)
			{
				// Any failure of a menu action is tracked and shown in a dialog instead of
				// reaching Word.
				Telemetry.TrackException(ex);
				WordEngine.ShowExceptionDialog(ex);
			}
		}

		/// <summary>
		/// Setting the arrangement alone does not rebuild the list; LoadItems has to follow.
		/// </summary>
		void ChangeArrangement(PublicationPaneListViewArrangeType arrangeBy)
		{
			ArrangeBy = arrangeBy;
			LoadItems();
		}

		#endregion
	}
}
