using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Collections;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
	/// <summary>
	/// The list of a workspace of the pane: the project's references, knowledge items or chapters,
	/// arranged as the document keeps it for the workspace, filtered by text and by whether the
	/// publication cites them. Its menus insert, edit and rearrange what it shows.
	/// </summary>
	public class GarvetroEntityListView : ListViewBase<GarvetroEntityListViewItem>
	{
		#region Fields

		string _filterText = string.Empty;

		#endregion

		#region Properties

		internal string FilterText => _filterText;

		internal FilterListType FilterListType { get; private set; }

		/// <summary>
		/// The menu of the insert-with-options button: for references, knowledge items or chapters.
		/// </summary>
		internal ContextMenuStripBase InsertWithOptionsContextMenu { get; private set; }

		internal bool IsProjectLoading { get; private set; }

		/// <summary>
		/// The menu of the tools button; the chapter workspace has none.
		/// </summary>
		internal ContextMenuStripBase ToolsContextMenu { get; private set; }

		#endregion

		#region Loading

		protected override void OnLoadComplete()
		{
			if (DocumentWrapper.DocumentProperties.PublicationPaneListViewArrangeTypeList.TryGetValue(Workspace, out var arrangeBy))
				ArrangeBy = arrangeBy;

			if (ToolsContextMenu == null && Workspace != PublicationPaneWorkspace.Chapter)
			{
				ToolsContextMenu = new GarvetroEntityToolsContextMenuStrip(this);
				ToolsContextMenu.ItemClickedEx += ContextMenu_ItemClickedEx;
			}
			if (InsertWithOptionsContextMenu == null)
			{
				switch (Workspace)
				{
					case PublicationPaneWorkspace.Reference:
						InsertWithOptionsContextMenu = new InsertReferenceWithOptionsContextMenuStrip(this);
						break;
					case PublicationPaneWorkspace.Knowledge:
						InsertWithOptionsContextMenu = new InsertKnowledgeItemWithOptionsContextMenuStrip(this);
						break;
					case PublicationPaneWorkspace.Chapter:
						InsertWithOptionsContextMenu = new InsertCategoryWithOptionsContextMenuStrip(this);
						break;
				}
				if (InsertWithOptionsContextMenu != null)
					InsertWithOptionsContextMenu.ItemClickedEx += ContextMenu_ItemClickedEx;
			}
			if (ContextMenuStrip == null)
			{
				var contextMenu = new InsertGarvetroEntityContextMenuStrip(this);
				contextMenu.ItemClickedEx += ContextMenu_ItemClickedEx;
				ContextMenuStrip = contextMenu;
			}

			LoadItems();
		}

		protected override void Reset()
		{
			LoadItems();
		}

		protected override void OnWorkingProjectChanged(object sender, ProjectChangedEventArgs e)
		{
			LoadItems();
		}

		protected override void OnProjectDataRefreshRequested()
		{
			LoadItems();
		}

		/// <summary>
		/// A citation inserted or deleted changes the rows' cited marks, which the cited filter reads.
		/// </summary>
		protected override void OnPublicationWordPlaceholderCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			LoadItems();
		}

		protected override void OnPublicationPlaceholderEntries_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			LoadItems();
		}

		/// <summary>
		/// The project's changes reach the lists that show the entities concerned: references in the
		/// reference list, knowledge items in the knowledge list and in the arrangement by category,
		/// categories and keywords in the chapter list and in the arrangements by them, persons in
		/// the arrangement by person.
		/// </summary>
		protected override void OnWorkingProjectReferences_CollectionChanged(object sender, CollectionChangedEventArgs<Reference> e)
		{
			if (Workspace == PublicationPaneWorkspace.Reference)
				LoadItems();
		}

		protected override void OnWorkingProjectAllKnowledgeItems_CollectionChanged(object sender, CollectionChangedEventArgs<KnowledgeItem> e)
		{
			if (Workspace == PublicationPaneWorkspace.Knowledge || ArrangeBy == PublicationPaneListViewArrangeType.Category)
				LoadItems();
		}

		protected override void OnWorkingProjectCategories_CollectionChanged(object sender, ProjectCategoriesEventArgs e)
		{
			if (Workspace == PublicationPaneWorkspace.Chapter || ArrangeBy == PublicationPaneListViewArrangeType.Category)
				LoadItems();
		}

		protected override void OnWorkingProjectKeywords_CollectionChanged(object sender, CollectionChangedEventArgs<Keyword> e)
		{
			if (Workspace == PublicationPaneWorkspace.Chapter || ArrangeBy == PublicationPaneListViewArrangeType.Keyword)
				LoadItems();
		}

		protected override void OnWorkingProjectPersons_CollectionChanged(object sender, CollectionChangedEventArgs<Person> e)
		{
			if (ArrangeBy == PublicationPaneListViewArrangeType.Person)
				LoadItems();
		}

		/// <summary>
		/// The references are listed in the project's sort order.
		/// </summary>
		protected override void OnReferenceComparerSortOrderChanged()
		{
			if (Workspace == PublicationPaneWorkspace.Reference)
				LoadItems();
		}

		/// <summary>
		/// The knowledge list selects the knowledge item the cursor entered, as the switch to its tab does.
		/// </summary>
		protected override void OnDocument_SelectedKnowledgeItemChanged(object sender, SelectedKnowledgeItemChangedEventArgs e)
		{
			if (Workspace == PublicationPaneWorkspace.Knowledge && e.KnowledgeItem != null)
				SelectFirst(e.KnowledgeItem.Id);
		}

		/// <summary>
		/// The chapter list selects the chapter the cursor entered, as the switch to its tab does.
		/// </summary>
		protected override void OnDocument_SelectedChapterChanged(object sender, SelectedChapterChangedEventArgs e)
		{
			if (Workspace == PublicationPaneWorkspace.Chapter)
				RefreshChapterView(e.Chapter, true);
		}

		/// <summary>
		/// Fills the list from the document's project as the workspace and the arrangement say, and
		/// applies the list's filter again.
		/// </summary>
		internal void LoadItems()
		{
			var project = DocumentWrapper?.Project;
			IsProjectLoading = true;
			SuspendUI();
			try
			{
				ListViewItems.Clear();
				if (project == null)
					return;

				switch (Workspace)
				{
					case PublicationPaneWorkspace.Reference:
						LoadReferences(project);
						break;
					case PublicationPaneWorkspace.Knowledge:
						LoadKnowledgeItems(project);
						break;
					case PublicationPaneWorkspace.Chapter:
						foreach (var category in project.AllCategories.Where(item => item.ParentCategory == null))
						{
							AddCategoryItem(ListViewItems, category, 0, withKnowledgeItems: false);
						}
						foreach (var keyword in project.Keywords)
						{
							ListViewItems.Add(CreateItem(keyword, 0));
						}
						break;
				}
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex);
			}
			finally
			{
				VirtualListSize = ListViewItems.VisibleItemsCount;
				IsProjectLoading = false;
				ResumeUI();
			}
			if (!string.IsNullOrEmpty(_filterText) || FilterListType != FilterListType.None)
				FilterAsync(_filterText, FilterListType);
		}

		void LoadReferences(Project project)
		{
			var references = project.References.ToList();
			switch (ArrangeBy)
			{
				case PublicationPaneListViewArrangeType.Person:
					foreach (var group in references.SelectMany(reference => reference.AuthorsOrEditorsOrOrganizations.Select(person => (person, reference))).GroupBy(pair => pair.person).OrderBy(group => group.Key.ToString()))
					{
						AddGroupItem(group.Key, group.Select(pair => pair.reference));
					}
					break;

				case PublicationPaneListViewArrangeType.Keyword:
					foreach (var keyword in project.Keywords)
					{
						var keywordReferences = references.Where(reference => reference.Keywords.Contains(keyword)).ToList();
						if (keywordReferences.Count > 0)
							AddGroupItem(keyword, keywordReferences);
					}
					break;

				case PublicationPaneListViewArrangeType.Series:
					foreach (var group in references.Where(reference => reference.Periodical != null).GroupBy(reference => reference.Periodical))
					{
						AddGroupItem(group.Key, group);
					}
					break;

				case PublicationPaneListViewArrangeType.Category:
					foreach (var category in project.AllCategories)
					{
						var categoryReferences = category.KnowledgeItems.Select(knowledgeItem => knowledgeItem.Reference).Where(reference => reference != null).Distinct().ToList();
						if (categoryReferences.Count > 0)
							AddGroupItem(category, categoryReferences);
					}
					// References that no category reaches are listed after the categories.
					var inCategories = new HashSet<Reference>(project.AllCategories.SelectMany(category => category.KnowledgeItems).Select(knowledgeItem => knowledgeItem.Reference).Where(reference => reference != null));
					foreach (var reference in references.Where(reference => !inCategories.Contains(reference)))
					{
						ListViewItems.Add(CreateItem(reference, 0));
					}
					break;

				default:
					foreach (var reference in references)
					{
						var item = CreateItem(reference, 0);
						item.ShowReferenceShortTitle = ArrangeBy == PublicationPaneListViewArrangeType.ReferenceShortTitle;
						ListViewItems.Add(item);
					}
					break;
			}
		}

		void LoadKnowledgeItems(Project project)
		{
			switch (ArrangeBy)
			{
				case PublicationPaneListViewArrangeType.Category:
					foreach (var category in project.AllCategories.Where(item => item.ParentCategory == null))
					{
						AddCategoryItem(ListViewItems, category, 0, withKnowledgeItems: true);
					}
					foreach (var knowledgeItem in project.AllKnowledgeItems.Where(item => item.Categories.Count == 0))
					{
						ListViewItems.Add(CreateItem(knowledgeItem, 0));
					}
					break;

				case PublicationPaneListViewArrangeType.Keyword:
					foreach (var keyword in project.Keywords)
					{
						var knowledgeItems = project.AllKnowledgeItems.Where(knowledgeItem => knowledgeItem.Keywords.Contains(keyword)).ToList();
						if (knowledgeItems.Count > 0)
							AddGroupItem(keyword, knowledgeItems);
					}
					break;

				default:
					foreach (var knowledgeItem in project.AllKnowledgeItems)
					{
						ListViewItems.Add(CreateItem(knowledgeItem, 0));
					}
					break;
			}
		}

		GarvetroEntityListViewItem CreateItem(GarvetroEntity entity, int level)
		{
			var item = new GarvetroEntityListViewItem(entity, level);
			switch (entity)
			{
				case Reference reference:
					item.Quoted = IsQuoted(reference);
					item.ImageIndex = item.Quoted ? ListViewImages.Quoted : ListViewImages.References;
					break;
				case KnowledgeItem knowledgeItem:
					item.Quoted = IsQuoted(knowledgeItem);
					item.ImageIndex = GetKnowledgeItemIconIndex(knowledgeItem);
					break;
				default:
					item.ImageIndex = -1;
					break;
			}
			return item;
		}

		/// <summary>
		/// Adds the group's row to the list before its sub rows: the list indexes the rows added
		/// below the rows it holds, and a reload removes every row from that index.
		/// </summary>
		void AddGroupItem(GarvetroEntity entity, IEnumerable<GarvetroEntity> members)
		{
			var group = CreateItem(entity, 0);
			group.IsGroup = true;
			group.Text = entity.FullName;
			ListViewItems.Add(group);
			foreach (var member in members)
			{
				group.SubItems.Add(CreateItem(member, 1));
			}
			group.Visible = true;
			group.Expanded = true;
		}

		/// <summary>
		/// Adds the category's row before its sub rows, as AddGroupItem does: a row that will hold
		/// rows is appended, as a parent is; the others are sorted.
		/// </summary>
		void AddCategoryItem<TItem>(ListViewItemBaseCollection<TItem> items, Category category, int level, bool withKnowledgeItems) where TItem : ListViewItemBase
		{
			var item = CreateItem(category, level);
			if (category.Categories.Count > 0 || withKnowledgeItems && category.KnowledgeItems.Any())
				items.Insert(items.Count, (TItem)(ListViewItemBase)item);
			else
				items.Add((TItem)(ListViewItemBase)item);
			foreach (var subcategory in category.Categories)
			{
				AddCategoryItem(item.SubItems, subcategory, level + 1, withKnowledgeItems);
			}
			if (withKnowledgeItems)
			{
				foreach (var knowledgeItem in category.KnowledgeItems)
				{
					item.SubItems.Add(CreateItem(knowledgeItem, level + 1));
				}
			}
			item.Visible = level == 0;
			item.Expanded = true;
		}

		/// <summary>
		/// True where an entry of the publication cites the reference.
		/// </summary>
		bool IsQuoted(Reference reference)
		{
			var publication = DocumentWrapper?._publication;
			if (publication == null) return false;
			return publication.WordPlaceholders.Any(placeholder => placeholder.Entries.Any(entry => entry.ReferenceId == reference.Id));
		}

		/// <summary>
		/// True where an entry of the publication was inserted from the knowledge item (it holds the
		/// item's static id or id), not only cites the item's reference.
		/// </summary>
		bool IsQuoted(KnowledgeItem knowledgeItem)
		{
			var publication = DocumentWrapper?._publication;
			if (publication == null) return false;
			return publication.WordPlaceholders.Any(placeholder => placeholder.Entries.Any(entry => Cites(entry, knowledgeItem)));
		}

		static bool Cites(Citations.PlaceholderEntry entry, KnowledgeItem knowledgeItem) => entry.AssociateWithKnowledgeItemId is Guid id && (id == knowledgeItem.Id || knowledgeItem.StaticIds.Contains(id));

		/// <summary>
		/// Selects in the document the next citation after the cursor that was inserted from the
		/// knowledge item, from the top again after the last, in reading order as the placeholders
		/// are sorted: the main text first, then the footnotes.
		/// </summary>
		void SelectNextCitation(KnowledgeItem knowledgeItem)
		{
			double Position(Microsoft.Office.Interop.Word.Range range) => (range.StoryType == Microsoft.Office.Interop.Word.WdStoryType.wdMainTextStory ? 0 : 1e9) + range.Start;
			var cursor = Position(DocumentWrapper.Document.Application.Selection.Range);
			var citations = DocumentWrapper._publication.WordPlaceholders.SelectMany(placeholder => placeholder.Entries)
				.Where(entry => Cites(entry, knowledgeItem))
				.Select(entry => entry.GetRangeSave())
				.Where(range => range != null)
				.OrderBy(Position)
				.ToList();
			var next = citations.FirstOrDefault(range => Position(range) > cursor) ?? citations.FirstOrDefault();
			// Entering the citation's content control leaves the cursor collapsed at its end
			// (Document_ContentControlOnEnter), so the citation is selected again from inside.
			next?.Select();
			next?.Select();
		}

		#endregion

		#region Filter and selection

		/// <summary>
		/// Shows the rows whose text holds the criteria and that the filter type lets through, and
		/// unselects the rows it hides; returns how many entities are shown.
		/// </summary>
		internal Task<int> FilterAsync(string criteria, FilterListType filterListType)
		{
			_filterText = criteria ?? string.Empty;
			FilterListType = filterListType;

			if (string.IsNullOrEmpty(_filterText) && filterListType == FilterListType.None)
			{
				LoadItems();
				return Task.FromResult(ListViewItems.AllItems.Count(item => !item.IsGroup));
			}

			var matches = ListViewItems.AllItems
				.Where(item => !item.IsGroup && item.Entity != null)
				.Where(item => string.IsNullOrEmpty(_filterText) || (item.Text ?? string.Empty).IndexOf(_filterText, StringComparison.CurrentCultureIgnoreCase) >= 0)
				.Where(item => filterListType == FilterListType.None || (filterListType == FilterListType.Quotet) == item.Quoted)
				.Select(item => (IGarvetroEntity)item.Entity)
				.Distinct()
				.ToList();

			var unselected = false;
			SuspendUI();
			try
			{
				ListViewItems.Filter(matches);
				foreach (var hidden in SelectedItems.Where(item => !item.Visible))
					hidden.SelectedEx = false;
				if (SelectedItem != null && !SelectedItem.Visible)
				{
					SelectedItem = null;
					unselected = true;
				}
				VirtualListSize = ListViewItems.VisibleItemsCount;
			}
			finally
			{
				ResumeUI();
			}
			// As a click on empty space does, the cleared selection is reported.
			if (unselected)
				OnItemSelectionChanged(null);
			return Task.FromResult(matches.Count);
		}

		/// <summary>
		/// Selects the chapter's row, the one the cursor is in.
		/// </summary>
		internal void RefreshChapterView(GarvetroEntity chapter, bool ensureVisible)
		{
			if (chapter == null) return;
			var item = GetListViewItems(chapter).FirstOrDefault();
			if (item == null) return;
			foreach (var parent in item.GetTreeFromRoot())
			{
				parent.Expanded = true;
			}
			VirtualListSize = ListViewItems.VisibleItemsCount;
			SelectItem(item);
			if (ensureVisible)
			{
				var index = ListViewItems.IndexOfItemInVisibleList(item);
				if (index >= 0) EnsureVisible(index);
			}
		}

		/// <summary>
		/// Selects the first row of the entity with the id; with none, the first row that shows an
		/// entity.
		/// </summary>
		internal void SelectFirst(Guid id)
		{
			var item = ListViewItems.VisibleItems.FirstOrDefault(candidate => candidate.Entity != null && candidate.Entity.Id == id)
				?? ListViewItems.VisibleItems.FirstOrDefault(candidate => !candidate.IsGroup && candidate.Entity != null);
			if (item != null)
				SelectItem(item);
		}

		#endregion

		#region Insert

		/// <summary>
		/// Inserts the selected entities at the cursor: references and knowledge items as
		/// citations, a category or keyword as a chapter.
		/// </summary>
		internal void InsertSelectedItems(InsertParameters parameters = null)
		{
			var entities = SelectedItems.Where(item => item.Entity != null).Select(item => item.Entity).ToList();
			if (entities.Count == 0 || DocumentWrapper == null) return;

			switch (entities[0])
			{
				case Reference _:
					DocumentWrapper.InsertReferences(entities.OfType<Reference>().Cast<GarvetroEntity>().ToList(), parameters);
					break;
				case KnowledgeItem _:
					DocumentWrapper.InsertKnowledgeItems(entities.OfType<KnowledgeItem>().Cast<GarvetroEntity>().ToList(), parameters);
					break;
				case Category category:
					DocumentWrapper.InsertCategory(category, parameters);
					break;
				case Keyword keyword:
					DocumentWrapper.InsertKeyword(keyword);
					break;
			}
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			InsertSelectedItems();
		}

		void ContextMenu_ItemClickedEx(object sender, ContextMenuItemClickEventArgs e)
		{
			try
			{
				switch (e.Key)
				{
					case ContextMenuItemKey.Insert:
					case ContextMenuItemKey.QuickInsert:
					case ContextMenuItemKey.QuickInsert2:
					case ContextMenuItemKey.QuickInsertReference:
					case ContextMenuItemKey.Note:
					case ContextMenuItemKey.DirectCitation:
						InsertSelectedItems(e.InsertPlaceholderParameter);
						break;

					case ContextMenuItemKey.GoToKnowledgeItem:
						if (SelectedItem?.Entity is KnowledgeItem knowledgeItem)
							SelectNextCitation(knowledgeItem);
						break;

					case ContextMenuItemKey.Edit:
						var selected = SelectedItem?.Entity;
						if (selected != null)
							GarvetroBridge.EditGarvetroEntity(selected.Id, Project);
						break;

					case ContextMenuItemKey.ArrangeByCategories:
						ChangeArrangement(PublicationPaneListViewArrangeType.Category);
						break;
					case ContextMenuItemKey.ArrangeByKeywords:
						ChangeArrangement(PublicationPaneListViewArrangeType.Keyword);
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

					case ContextMenuItemKey.FilterNone:
						FilterAsync(_filterText, FilterListType.None);
						break;
					case ContextMenuItemKey.FilterQuotet:
						FilterAsync(_filterText, FilterListType.Quotet);
						break;
					case ContextMenuItemKey.FilterNotQuoted:
						FilterAsync(_filterText, FilterListType.NotQuotet);
						break;

					case ContextMenuItemKey.ReloadProject:
						DocumentWrapper.ReloadProject();
						break;
				}
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex);
				WordEngine.ShowExceptionDialog(ex);
			}
		}

		/// <summary>
		/// Arranges the list anew and keeps the arrangement for the workspace in the document.
		/// </summary>
		void ChangeArrangement(PublicationPaneListViewArrangeType arrangeBy)
		{
			ArrangeBy = arrangeBy;
			DocumentWrapper.DocumentProperties.PublicationPaneListViewArrangeTypeList[Workspace] = arrangeBy;
			LoadItems();
		}

		#endregion
	}
}
