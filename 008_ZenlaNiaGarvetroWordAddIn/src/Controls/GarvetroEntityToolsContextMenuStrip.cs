/*
 * Builds and maintains the right-click menu of a GarvetroEntityListView: arrange-by choices,
 * expand and collapse all, quoted and not-quoted filters, an entity-links toggle, a reload entry
 * and a field-shading submenu. Initialize creates the items once and picks which arrange-by
 * entries exist from the list view's Workspace. Every entry except the separators carries a
 * ContextMenuItemKey in Tag, and Localize and RefreshContextMenu both walk Items and switch on
 * that key rather than on position. Localize rewrites captions from the resource classes, while
 * RefreshContextMenu recomputes checked, enabled, caption and image state from the list view's
 * ArrangeBy, FilterListType and HasQuotedItems and from WordEngine.Settings. The field-shading
 * handler stores the chosen value in WordEngine.Settings and then calls DocumentWrapper.
 */
using ZenlaNia.Garvetro;
using ZenlaNia.Garvetro.WordAddIn.Interop;
using ZenlaNia.Resources;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
	using Tools = ZenlaNia.Resources.Tools;
	using WordAddIn = ZenlaNia.Resources.WordAddIn;

	public class GarvetroEntityToolsContextMenuStrip : ContextMenuStripBase
	{
		/// <summary>
		/// Backing store for Parameters; it starts as a new InsertParameters, so a read before any
		/// assignment returns an instance rather than null.
		/// </summary>
		InsertParameters _parameters = new InsertParameters();
		/// <summary>
		/// The code below relies on Parent being this list view: each access uses an as cast
		/// followed by a member read, which throws NullReferenceException if the cast yields null.
		/// </summary>
		public GarvetroEntityToolsContextMenuStrip(GarvetroEntityListView parent) : base(parent) { }
		protected override InsertParameters Parameters
		{
			get => _parameters;
			set => _parameters = value;
		}
		/// <summary>
		/// Creates the menu items once. Later code finds items only by their Tag key, never by
		/// index, because the arrange-by set varies by workspace. Knowledge gets core statement,
		/// short title, categories and keywords. Reference gets categories, keywords, persons,
		/// references and short title. Any other workspace gets only categories and keywords.
		/// </summary>
		protected override void Initialize()
		{
			// The image list is assigned before any item exists, so the ImageIndex values set in
			// Localize and RefreshContextMenu resolve against the images that ListViewImages loads
			// into it.
			this.ImageList = new ImageList();
			ListViewImages.InitializeImageList(ImageList);
			ToolStripItem tstrpMItem;
			#region Arrange By
			if ((Parent as GarvetroEntityListView).Workspace == PublicationPaneWorkspace.Knowledge)
			{
				// CheckOnClick toggles the tick as soon as the entry is clicked.
				// RefreshContextMenu later recomputes every arrange-by tick from ArrangeBy, so
				// only the entry that matches the current arrangement stays checked.
				tstrpMItem = new ToolStripMenuItem(Tools.PublicationAssistant_ArrangeByCoreStatement)
				{
					Tag = ContextMenuItemKey.ArrangeByKnowledgeItemCoreStatement
				};
				(tstrpMItem as ToolStripMenuItem).CheckOnClick = true;
				(tstrpMItem as ToolStripMenuItem).ImageScaling = ToolStripItemImageScaling.None;
				Items.Add(tstrpMItem);


				// The short-title entry is created here for Knowledge and again in the Reference
				// block below with the same key. Because the two workspace tests exclude each
				// other, exactly one copy exists in either workspace.
				tstrpMItem = new ToolStripMenuItem(Tools.PublicationAssistant_ArrangeByShortTitles)
				{
					Tag = ContextMenuItemKey.ArrangeByReferencesShortTitle
				};
				(tstrpMItem as ToolStripMenuItem).CheckOnClick = true;
				(tstrpMItem as ToolStripMenuItem).ImageScaling = ToolStripItemImageScaling.None;
				Items.Add(tstrpMItem);
			}

			// Categories and keywords are added regardless of workspace.
			tstrpMItem = new ToolStripMenuItem(WordAddIn.PublicationPane_ContextMenu_ArrangeByCategories)
			{
				Tag = ContextMenuItemKey.ArrangeByCategories
			};
			(tstrpMItem as ToolStripMenuItem).CheckOnClick = true;
			(tstrpMItem as ToolStripMenuItem).ImageScaling = ToolStripItemImageScaling.None;
			Items.Add(tstrpMItem);


			tstrpMItem = new ToolStripMenuItem(WordAddIn.PublicationPane_ContextMenu_ArrangeByKeywords)
			{
				Tag = ContextMenuItemKey.ArrangeByKeywords
			};
			(tstrpMItem as ToolStripMenuItem).CheckOnClick = true;
			(tstrpMItem as ToolStripMenuItem).ImageScaling = ToolStripItemImageScaling.None;
			Items.Add(tstrpMItem);

			if ((Parent as GarvetroEntityListView).Workspace == PublicationPaneWorkspace.Reference)
			{
				tstrpMItem = new ToolStripMenuItem(WordAddIn.PublicationPane_ContextMenu_ArrangeByPersons)
				{
					Tag = ContextMenuItemKey.ArrangeByPersons
				};
				(tstrpMItem as ToolStripMenuItem).CheckOnClick = true;
				(tstrpMItem as ToolStripMenuItem).ImageScaling = ToolStripItemImageScaling.None;
				Items.Add(tstrpMItem);

				tstrpMItem = new ToolStripMenuItem(WordAddIn.PublicationPane_ContextMenu_ArrangeByReference)
				{
					Tag = ContextMenuItemKey.ArrangeByReferences
				};
				(tstrpMItem as ToolStripMenuItem).CheckOnClick = true;
				(tstrpMItem as ToolStripMenuItem).ImageScaling = ToolStripItemImageScaling.None;
				Items.Add(tstrpMItem);


				tstrpMItem = new ToolStripMenuItem(Tools.PublicationAssistant_ArrangeByShortTitles)
				{
					Tag = ContextMenuItemKey.ArrangeByReferencesShortTitle
				};
				(tstrpMItem as ToolStripMenuItem).CheckOnClick = true;
				(tstrpMItem as ToolStripMenuItem).ImageScaling = ToolStripItemImageScaling.None;
				Items.Add(tstrpMItem);
			}

			#endregion Arrange By

			Items.Add(new ToolStripSeparator());

			// Created with the category caption; Localize and RefreshContextMenu replace both
			// caption and image depending on ArrangeBy. Because ShowShortcutKeys is true, the
			// ShortcutKeys flag combination is shown beside the caption.
			tstrpMItem = new ToolStripMenuItem(WordAddIn.PublicationPane_ToolStrip_ExpandAllCategories)
			{
				Tag = ContextMenuItemKey.ExpandAllItems,
				ShortcutKeys = (Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space | Keys.Shift | Keys.Control | Keys.Alt),
				ShowShortcutKeys = true,
				DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
				ImageScaling = ToolStripItemImageScaling.None
			};
			Items.Add(tstrpMItem);

			// Follows the expand-all pattern, with its own key combination and its own pair of
			// images assigned later.
			tstrpMItem = new ToolStripMenuItem(WordAddIn.PublicationPane_ToolStrip_CollapseAllCategories)
			{
				Tag = ContextMenuItemKey.CollapseAllItems,
				ShortcutKeys = (Keys.LButton | Keys.MButton | Keys.Space | Keys.Shift | Keys.Control | Keys.Alt),
				ShowShortcutKeys = true,
				DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
				ImageScaling = ToolStripItemImageScaling.None
			};
			Items.Add(tstrpMItem);

			Items.Add(new ToolStripSeparator());

			#region Filter

			// Filter - No Filter
			tstrpMItem = new ToolStripMenuItem(WordAddIn.PublicationPane_ToolStrip_FilterNone_References)
			{
				Tag = ContextMenuItemKey.FilterNone,
				DisplayStyle = ToolStripItemDisplayStyle.Text,
				CheckOnClick = true,
				ImageScaling = ToolStripItemImageScaling.None
			};
			Items.Add(tstrpMItem);

			// Filter - Quoted

			tstrpMItem = new ToolStripMenuItem(WordAddIn.PublicationPane_ToolStrip_FilterQuotet_References)
			{
				Tag = ContextMenuItemKey.FilterQuotet,
				DisplayStyle = ToolStripItemDisplayStyle.Text,
				CheckOnClick = true,
				ImageScaling = ToolStripItemImageScaling.None
			};
			Items.Add(tstrpMItem);

			// Filter - Not Quoted
			tstrpMItem = new ToolStripMenuItem(WordAddIn.PublicationPane_ToolStrip_FilterNotQuotet_References)
			{
				Tag = ContextMenuItemKey.FilterNotQuoted,
				DisplayStyle = ToolStripItemDisplayStyle.Text,
				CheckOnClick = true,
				ImageScaling = ToolStripItemImageScaling.None
			};
			Items.Add(tstrpMItem);

			#endregion Filter

			Items.Add(new ToolStripSeparator());

			// Its tick mirrors DocumentWrapper.DocumentProperties.ShowEntiyLinks each time
			// RefreshContextMenu runs.
			tstrpMItem = new ToolStripMenuItem(WordAddIn.PublicationPane_ToolStrip_ShowEntityLinks)
			{
				Tag = ContextMenuItemKey.ShowEntityLinks,
				DisplayStyle = ToolStripItemDisplayStyle.Text,
				CheckOnClick = true,
				ImageScaling = ToolStripItemImageScaling.None
			};
			Items.Add(tstrpMItem);

			Items.Add(new ToolStripSeparator());

			// Reload has no state to mirror, so RefreshContextMenu leaves this item untouched.
			tstrpMItem = new ToolStripMenuItem(WordAddIn.PublicationPane_ToolStrip_ReloadProject)
			{
				Tag = ContextMenuItemKey.ReloadProject,
				DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
			};
			Items.Add(tstrpMItem);

			Items.Add(new ToolStripSeparator());

			#region ContentControl Style

			// The field-shading entry is the parent of a submenu. Clicks on its children arrive
			// through DropDownItemClicked on this parent, not through handlers on each child.
			var fieldShadingMenuItem = new ToolStripMenuItem(WordAddIn.FieldShading)
			{
				Tag = ContextMenuItemKey.FieldShading,
				DisplayStyle = ToolStripItemDisplayStyle.Text
			};
			// Subscribed once here. The handler switches on the clicked child's Tag, so every
			// child added below needs one of the three FieldShading keys.
			fieldShadingMenuItem.DropDownItemClicked += FieldShading_DropDownItemClicked;
			Items.Add(fieldShadingMenuItem);

			// CheckOnClick toggles only the clicked child. RefreshContextMenu resets all three
			// from WordEngine.Settings.FieldShading, so only the active value stays ticked.
			tstrpMItem = new ToolStripMenuItem(WordAddIn.WdFieldShading_Always)
			{
				Tag = ContextMenuItemKey.FieldShading_Always,
				DisplayStyle = ToolStripItemDisplayStyle.Text,
				CheckOnClick = true,
				ImageScaling = ToolStripItemImageScaling.None
			};
			fieldShadingMenuItem.DropDownItems.Add(tstrpMItem);

			tstrpMItem = new ToolStripMenuItem(WordAddIn.WdFieldShading_Never)
			{
				Tag = ContextMenuItemKey.FieldShading_Never,
				DisplayStyle = ToolStripItemDisplayStyle.Text,
				CheckOnClick = true,
				ImageScaling = ToolStripItemImageScaling.None
			};
			fieldShadingMenuItem.DropDownItems.Add(tstrpMItem);


			tstrpMItem = new ToolStripMenuItem(WordAddIn.WdFieldShading_Selected)
			{
				Tag = ContextMenuItemKey.FieldShading_Selected,
				DisplayStyle = ToolStripItemDisplayStyle.Text,
				CheckOnClick = true,
				ImageScaling = ToolStripItemImageScaling.None
			};
			fieldShadingMenuItem.DropDownItems.Add(tstrpMItem);



			#endregion ContentControl Style
		}
		/// <summary>
		/// Reapplies resource strings to every tagged item and skips separators, whose Tag is null.
		/// Expand and collapse are settled here only as category versus keyword. RefreshContextMenu
		/// refines them for persons and disables them for flat arrangements.
		/// </summary>
		internal override void Localize()
		{
			foreach (ToolStripItem menuItem in Items)
			{
				if (menuItem.Tag == null) { continue; }
				// The cast assumes every non-null Tag is a ContextMenuItemKey, which holds for
				// every item built in Initialize.
				switch ((ContextMenuItemKey)menuItem.Tag)
				{
					case ContextMenuItemKey.ArrangeByCategories:
						menuItem.Text = WordAddIn.PublicationPane_ContextMenu_ArrangeByCategories;
						break;

					case ContextMenuItemKey.ArrangeByKeywords:
						menuItem.Text = WordAddIn.PublicationPane_ContextMenu_ArrangeByKeywords;
						break;
					case ContextMenuItemKey.ArrangeByPersons:
						menuItem.Text = WordAddIn.PublicationPane_ContextMenu_ArrangeByPersons;
						break;
					case ContextMenuItemKey.ArrangeByReferences:
						menuItem.Text = WordAddIn.PublicationPane_ContextMenu_ArrangeByReference;
						break;
					case ContextMenuItemKey.ArrangeByReferencesShortTitle:
						menuItem.Text = Tools.PublicationAssistant_ArrangeByShortTitles;
						break;
					case ContextMenuItemKey.ArrangeByKnowledgeItemCoreStatement:
						menuItem.Text = Tools.PublicationAssistant_ArrangeByCoreStatement;
						break;
					case ContextMenuItemKey.CollapseAllItems:
						// Any ArrangeBy other than Category, including Person, gets the keyword
						// caption and image here.
						if ((Parent as GarvetroEntityListView).ArrangeBy == PublicationPaneListViewArrangeType.Category)
						{
							menuItem.Text = WordAddIn.PublicationPane_ToolStrip_CollapseAllCategories;
							menuItem.ImageIndex = 26;
						}
						else
						{
							menuItem.Text = WordAddIn.PublicationPane_ToolStrip_CollapseAllKeywords;
							menuItem.ImageIndex = 28;
						}
						break;
					case ContextMenuItemKey.ExpandAllItems:
						if ((Parent as GarvetroEntityListView).ArrangeBy == PublicationPaneListViewArrangeType.Category)
						{
							menuItem.Text = WordAddIn.PublicationPane_ToolStrip_ExpandAllCategories;
							menuItem.ImageIndex = 27;
						}
						else
						{
							menuItem.Text = WordAddIn.PublicationPane_ToolStrip_ExpandAllKeywords;
							menuItem.ImageIndex = 29;
						}
						break;
					case ContextMenuItemKey.FilterNone:
						// Filter captions depend only on Workspace. Reference uses the reference
						// wording, and every other workspace uses the knowledge-item wording.
						if ((Parent as GarvetroEntityListView).Workspace == PublicationPaneWorkspace.Reference)
						{
							menuItem.Text = WordAddIn.PublicationPane_ToolStrip_FilterNone_References;
						}
						else
						{
							menuItem.Text = WordAddIn.PublicationPane_ToolStrip_FilterNone_KnowledgeItems;
						}

						break;
					case ContextMenuItemKey.FilterNotQuoted:
						if ((Parent as GarvetroEntityListView).Workspace == PublicationPaneWorkspace.Reference)
						{
							menuItem.Text = WordAddIn.PublicationPane_ToolStrip_FilterNotQuotet_References;
						}
						else
						{
							menuItem.Text = WordAddIn.PublicationPane_ToolStrip_FilterNotQuotet_KnowledgeItems;
						}
						break;
					case ContextMenuItemKey.FilterQuotet:

						if ((Parent as GarvetroEntityListView).Workspace == PublicationPaneWorkspace.Reference)
						{
							menuItem.Text = WordAddIn.PublicationPane_ToolStrip_FilterQuotet_References;
						}
						else
						{
							menuItem.Text = WordAddIn.PublicationPane_ToolStrip_FilterQuotet_KnowledgeItems;
						}
						break;
					case ContextMenuItemKey.ShowEntityLinks:
						menuItem.Text = WordAddIn.PublicationPane_ToolStrip_ShowEntityLinks;
						break;
					case ContextMenuItemKey.ReloadProject:
						menuItem.Text = WordAddIn.PublicationPane_ToolStrip_ReloadProject;
						break;
					#region ContentControl Style
					case ContextMenuItemKey.FieldShading:
						menuItem.Text = WordAddIn.FieldShading;
						// Submenu tags are cast without a null check, so the field-shading
						// dropdown must hold only tagged items.
						foreach (ToolStripItem subMenuItem in (menuItem as ToolStripMenuItem).DropDownItems)
						{
							switch ((ContextMenuItemKey)subMenuItem.Tag)
							{
								case ContextMenuItemKey.FieldShading_Always:
									subMenuItem.Text = WordAddIn.WdFieldShading_Always;
									break;
								case ContextMenuItemKey.FieldShading_Never:
									subMenuItem.Text = WordAddIn.WdFieldShading_Never;
									break;
								case ContextMenuItemKey.FieldShading_Selected:
									subMenuItem.Text = WordAddIn.WdFieldShading_Selected;
									break;
							}

						}
						break;
					#endregion ContentControl Style
				}
			}
		}
		/// <summary>
		/// Brings the menu items into line with the list view, the document properties and
		/// WordEngine.Settings by setting ticks, enabled flags, captions and images. The argument e
		/// is not used in this body.
		/// </summary>
		protected override void RefreshContextMenu(CancelEventArgs e)
		{
			foreach (ToolStripItem menuItem in Items)
			{
				if (menuItem.Tag == null) { continue; }
				switch ((ContextMenuItemKey)menuItem.Tag)
				{
					case ContextMenuItemKey.ArrangeByCategories:
						(menuItem as ToolStripMenuItem).Checked = (Parent as GarvetroEntityListView).ArrangeBy == PublicationPaneListViewArrangeType.Category;
						break;

					case ContextMenuItemKey.ArrangeByKeywords:
						(menuItem as ToolStripMenuItem).Checked = (Parent as GarvetroEntityListView).ArrangeBy == PublicationPaneListViewArrangeType.Keyword;
						break;
					case ContextMenuItemKey.ArrangeByPersons:
						(menuItem as ToolStripMenuItem).Checked = (Parent as GarvetroEntityListView).ArrangeBy == PublicationPaneListViewArrangeType.Person;
						break;
					case ContextMenuItemKey.ArrangeByReferences:
						(menuItem as ToolStripMenuItem).Checked = (Parent as GarvetroEntityListView).ArrangeBy == PublicationPaneListViewArrangeType.ReferenceTitle;
						break;
					case ContextMenuItemKey.ArrangeByReferencesShortTitle:
						(menuItem as ToolStripMenuItem).Checked = (Parent as GarvetroEntityListView).ArrangeBy == PublicationPaneListViewArrangeType.ReferenceShortTitle;
						break;
					case ContextMenuItemKey.ArrangeByKnowledgeItemCoreStatement:
						(menuItem as ToolStripMenuItem).Checked = (Parent as GarvetroEntityListView).ArrangeBy == PublicationPaneListViewArrangeType.KnowledgeItemCoreStatement;
						break;
					case ContextMenuItemKey.CollapseAllItems:
						// The grouped arrangements (category, keyword, person) enable the item and
						// pick its caption and image, while the three flat ones disable it. For
						// example, ArrangeBy Person gives the collapse-persons caption with image
						// 28, the same image used for keywords. An ArrangeBy value outside these
						// six cases leaves the item as it was.
						switch ((Parent as GarvetroEntityListView).ArrangeBy)
						{
							case PublicationPaneListViewArrangeType.Category:
								menuItem.Enabled = true;
								menuItem.Text = WordAddIn.PublicationPane_ToolStrip_CollapseAllCategories;
								menuItem.ImageIndex = 26;
								break;
							case PublicationPaneListViewArrangeType.Keyword:
								menuItem.Enabled = true;
								menuItem.Text = WordAddIn.PublicationPane_ToolStrip_CollapseAllKeywords;
								menuItem.ImageIndex = 28;
								break;
							case PublicationPaneListViewArrangeType.Person:
								menuItem.Enabled = true;
								menuItem.Text = WordAddIn.PublicationPane_ToolStrip_CollapseAllPersons;
								menuItem.ImageIndex = 28;
								break;
							case PublicationPaneListViewArrangeType.ReferenceTitle:
							case PublicationPaneListViewArrangeType.ReferenceShortTitle:
							case PublicationPaneListViewArrangeType.KnowledgeItemCoreStatement:
								menuItem.Enabled = false;
								break;
						}
						break;
					case ContextMenuItemKey.ExpandAllItems:
						// Mirrors the collapse logic with the expand captions and images 27 and
						// 29.
						switch ((Parent as GarvetroEntityListView).ArrangeBy)
						{
							case PublicationPaneListViewArrangeType.Category:
								menuItem.Enabled = true;
								menuItem.Text = WordAddIn.PublicationPane_ToolStrip_ExpandAllCategories;
								menuItem.ImageIndex = 27;
								break;
							case PublicationPaneListViewArrangeType.Keyword:
								menuItem.Enabled = true;
								menuItem.Text = WordAddIn.PublicationPane_ToolStrip_ExpandAllKeywords;
								menuItem.ImageIndex = 29;
								break;
							case PublicationPaneListViewArrangeType.Person:
								menuItem.Enabled = true;
								menuItem.Text = WordAddIn.PublicationPane_ToolStrip_ExpandAllPersons;
								menuItem.ImageIndex = 29;
								break;
							case PublicationPaneListViewArrangeType.ReferenceTitle:
							case PublicationPaneListViewArrangeType.ReferenceShortTitle:
							case PublicationPaneListViewArrangeType.KnowledgeItemCoreStatement:
								menuItem.Enabled = false;
								break;
						}
						break;
					case ContextMenuItemKey.FilterNone:
						if ((Parent as GarvetroEntityListView).Workspace == PublicationPaneWorkspace.Reference)
						{
							menuItem.Text = WordAddIn.PublicationPane_ToolStrip_FilterNone_References;
						}
						else
						{
							menuItem.Text = WordAddIn.PublicationPane_ToolStrip_FilterNone_KnowledgeItems;
						}

						// Sets the filter button accordingly:
						var filterNoneChecked = (Parent as GarvetroEntityListView).FilterListType == FilterListType.None;
						(menuItem as ToolStripMenuItem).Checked = filterNoneChecked || (Parent as GarvetroEntityListView).HasQuotedItems == false;
						break;

					case ContextMenuItemKey.FilterNotQuoted:
						if ((Parent as GarvetroEntityListView).Workspace == PublicationPaneWorkspace.Reference)
						{
							menuItem.Text = WordAddIn.PublicationPane_ToolStrip_FilterNotQuotet_References;
						}
						else
						{
							menuItem.Text = WordAddIn.PublicationPane_ToolStrip_FilterNotQuotet_KnowledgeItems;
						}

						// Sets the filter button accordingly:
						var filterNotQuotetChecked = (Parent as GarvetroEntityListView).FilterListType == FilterListType.NotQuotet;
						// Without quoted items this filter is forced off and disabled whatever
						// FilterListType says. Otherwise its tick follows FilterListType and it is
						// re-enabled.
						if ((Parent as GarvetroEntityListView).HasQuotedItems == false)
						{
							(menuItem as ToolStripMenuItem).Checked = false;
							menuItem.Enabled = false;
						}
						else
						{
							(menuItem as ToolStripMenuItem).Checked = filterNotQuotetChecked;
							menuItem.Enabled = true;
						}

						break;

					case ContextMenuItemKey.FilterQuotet:
						if ((Parent as GarvetroEntityListView).Workspace == PublicationPaneWorkspace.Reference)
						{
							menuItem.Text = WordAddIn.PublicationPane_ToolStrip_FilterQuotet_References;
						}
						else
						{
							menuItem.Text = WordAddIn.PublicationPane_ToolStrip_FilterQuotet_KnowledgeItems;
						}

						// Sets the filter button accordingly:
						var filterQuotetChecked = (Parent as GarvetroEntityListView).FilterListType == FilterListType.Quotet;
						// Same rule as the not-quoted entry, tested against FilterListType.Quotet.
						if ((Parent as GarvetroEntityListView).HasQuotedItems == false)
						{
							(menuItem as ToolStripMenuItem).Checked = false;
							menuItem.Enabled = false;
						}
						else
						{
							(menuItem as ToolStripMenuItem).Checked = filterQuotetChecked;
							menuItem.Enabled = true;
						}

						break;

					case ContextMenuItemKey.ShowEntityLinks:
						(menuItem as ToolStripMenuItem).Checked = DocumentWrapper.DocumentProperties.ShowEntiyLinks;
						break;
					case ContextMenuItemKey.ReloadProject:
						break;
					#region ContentControl Style
					case ContextMenuItemKey.ContentControl:
						// Each submenu tick compares one ContentControlAppearance value. The loop
						// variable is typed ToolStripMenuItem, so every dropdown entry must be a
						// menu item or the loop throws InvalidCastException.
						foreach (ToolStripMenuItem subMenuItem in (menuItem as ToolStripMenuItem).DropDownItems)
						{
							switch ((ContextMenuItemKey)subMenuItem.Tag)
							{
								case ContextMenuItemKey.ContentControl_Box:
									subMenuItem.Checked = WordEngine.Settings.ContentControlAppearance == WdContentControlAppearance.Box;
									break;
								case ContextMenuItemKey.ContentControl_Hidden:
									subMenuItem.Checked = WordEngine.Settings.ContentControlAppearance == WdContentControlAppearance.Hidden;
									break;
								case ContextMenuItemKey.ContentControl_Tags:
									subMenuItem.Checked = WordEngine.Settings.ContentControlAppearance == WdContentControlAppearance.Tags;
									break;
							}
						}
						break;
					case ContextMenuItemKey.FieldShading:
						// When WordEngine.Settings.FieldShading holds one of these three values,
						// exactly one child ends up ticked, which undoes any extra ticks left by
						// CheckOnClick.
						foreach (ToolStripMenuItem subMenuItem in (menuItem as ToolStripMenuItem).DropDownItems)
						{
							switch ((ContextMenuItemKey)subMenuItem.Tag)
							{
								case ContextMenuItemKey.FieldShading_Always:
									subMenuItem.Checked = WordEngine.Settings.FieldShading == Microsoft.Office.Interop.Word.WdFieldShading.wdFieldShadingAlways;
									break;
								case ContextMenuItemKey.FieldShading_Never:
									subMenuItem.Checked = WordEngine.Settings.FieldShading == Microsoft.Office.Interop.Word.WdFieldShading.wdFieldShadingNever;
									break;
								case ContextMenuItemKey.FieldShading_Selected:
									subMenuItem.Checked = WordEngine.Settings.FieldShading == Microsoft.Office.Interop.Word.WdFieldShading.wdFieldShadingWhenSelected;
									break;
							}
						}
						break;
					// The keys listed here need no refresh. Submenu keys are handled through their
					// parent's case above, and any key not listed falls through the switch with no
					// effect.
					case ContextMenuItemKey.ArrangeByPlaceholders:
					case ContextMenuItemKey.ArrangeBySeries:
					case ContextMenuItemKey.BibliographyOverride:
					case ContextMenuItemKey.DeletePlaceholder:
					case ContextMenuItemKey.Edit:
					case ContextMenuItemKey.FieldShading_Always:
					case ContextMenuItemKey.FieldShading_Never:
					case ContextMenuItemKey.FieldShading_Selected:
					case ContextMenuItemKey.ContentControl_Box:
					case ContextMenuItemKey.ContentControl_Hidden:
					case ContextMenuItemKey.ContentControl_Tags:
						break;
						#endregion ContentControl Style
				}
			}
		}
		/// <summary>
		/// Stores the chosen appearance in WordEngine.Settings and then passes that stored value to
		/// DocumentWrapper. A tag outside the three cases therefore re-applies the current setting
		/// unchanged.
		/// </summary>
		void ContentControlAppearance_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			switch ((ContextMenuItemKey)e.ClickedItem.Tag)
			{
				case ContextMenuItemKey.ContentControl_Box:
					WordEngine.Settings.ContentControlAppearance = WdContentControlAppearance.Box;
					break;
				case ContextMenuItemKey.ContentControl_Hidden:
					WordEngine.Settings.ContentControlAppearance = WdContentControlAppearance.Hidden;
					break;
				case ContextMenuItemKey.ContentControl_Tags:
					WordEngine.Settings.ContentControlAppearance = WdContentControlAppearance.Tags;
					break;
			}
			DocumentWrapper.ChangeContentControlAppearance(WordEngine.Settings.ContentControlAppearance);
		}
		/// <summary>
		/// Writes the chosen shading into WordEngine.Settings before ChangeFieldShading runs; that
		/// call takes no argument. A tag outside the three cases leaves the setting as it is but
		/// still calls ChangeFieldShading.
		/// </summary>
		void FieldShading_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			switch ((ContextMenuItemKey)e.ClickedItem.Tag)
			{
				case ContextMenuItemKey.FieldShading_Always:
					WordEngine.Settings.FieldShading = Microsoft.Office.Interop.Word.WdFieldShading.wdFieldShadingAlways;
					break;
				case ContextMenuItemKey.FieldShading_Never:
					WordEngine.Settings.FieldShading = Microsoft.Office.Interop.Word.WdFieldShading.wdFieldShadingNever;
					break;
				case ContextMenuItemKey.FieldShading_Selected:
					WordEngine.Settings.FieldShading = Microsoft.Office.Interop.Word.WdFieldShading.wdFieldShadingWhenSelected;
					break;
			}
			DocumentWrapper.ChangeFieldShading();
		}
	}
}
