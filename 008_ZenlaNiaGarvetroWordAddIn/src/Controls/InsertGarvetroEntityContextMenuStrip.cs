/*
 * Builds and maintains the right-click menu of the entity list view. The menu's items are split
 * into groups by the kind of entry they apply to: categories, keywords, knowledge items,
 * references, plus an expand/collapse pair. Initialize creates every item once and adds it both to
 * the strip's Items and to one group list. It also wires the three "with options" submenus so
 * their clicks are re-raised through OnItemClickedEx. Localize re-reads resource strings into
 * those same items, using each item's ContextMenuItemKey Tag together with the list it sits in to
 * pick the text. Before the menu opens, RefreshContextMenu cancels it when there is no entry, no
 * entity or a Person. Otherwise it shows only the group matching the entry's type and enables
 * commands from the selection count, modal-dialog state and project state.
 */
using Microsoft.Office.Core;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
	public class InsertGarvetroEntityContextMenuStrip : ContextMenuStripBase
    {
        #region Private Fields

        /// <summary>
        /// Category group: the insert item, its options item, a separator and the edit item, in
        /// that order. Initialize fills it, and RefreshContextMenu toggles the whole group at once,
        /// so adding an item here makes it follow the category rules.
        /// </summary>
        private List<ToolStripItem> _categoryMenuItems = new List<ToolStripItem>();

        /// <summary>
        /// Keyword group: the insert and edit items. They are shown together only when the entry is
        /// a keyword.
        /// </summary>
        private List<ToolStripItem> _keywordMenuItems = new List<ToolStripItem>();

        /// <summary>
        /// Knowledge item group: insert, options, separator, show-in-PDF, go-to and edit items.
        /// RefreshContextMenu shows all of them except the options item, which depends on the
        /// item's type and attachment.
        /// </summary>
        private List<ToolStripItem> _knowledgeItemMenuItems = new List<ToolStripItem>();

        /// <summary>
        /// Reference group: insert, options, separator, edit and add-task items. They are shown
        /// together only when the entry is a reference.
        /// </summary>
        private List<ToolStripItem> _referenceMenuItems = new List<ToolStripItem>();

        /// <summary>
        /// Expand and collapse items. Localize reaches them through this list, while
        /// RefreshContextMenu finds them by Tag in Items.
        /// </summary>
        private List<ToolStripItem> _allMenuItems = new List<ToolStripItem>();

        /// <summary>
        /// Kept so Localize can reach this item's submenu. It is set only in Initialize, so calling
        /// Localize earlier throws and ends in its catch block.
        /// </summary>
        private ToolStripMenuItem _insertReferenceWithOptionsMenuItem;

        private ToolStripMenuItem _insertKnowledgeItemWithOptionsMenuItem;

        private ToolStripMenuItem _insertCategoriesWithOptionsMenuItem;

        /// <summary>
        /// Divider above the expand/collapse pair. It belongs to no group list, so only the
        /// CollapseAllItems case in RefreshContextMenu sets its visibility, hiding it together with
        /// the pair.
        /// </summary>
        private ToolStripSeparator _expandCollapseSeparator;

        /// <summary>
        /// Backing field for the Parameters override. It starts as a new InsertParameters, so the
        /// getter returns null only if null is assigned.
        /// </summary>
        private InsertParameters _parameters = new InsertParameters();

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Does no work of its own beyond the base call; all items are created in Initialize.
        /// </summary>
        public InsertGarvetroEntityContextMenuStrip(GarvetroEntityListView parent) : base(parent)
        {
        }

        #endregion Public Constructors

        #region Protected Properties

        /// <summary>
        /// Plain read/write access to _parameters for the base class.
        /// </summary>
        protected override InsertParameters Parameters
        {
            get
            {
                return _parameters;
            }

            set
            {
                _parameters = value;
            }
        }

        #endregion Protected Properties

        #region Protected Methods

        /// <summary>
        /// Creates every item in display order. Each item is appended to Items and to exactly one
        /// group list, except _expandCollapseSeparator. Groups are mutually exclusive at display
        /// time, so their interleaving in Items only matters for the order of the visible subset.
        /// </summary>
        protected override void Initialize()
		{
			// The ImageIndex values below index into this list as ListViewImages fills it.
			ImageList = new ImageList();

            ListViewImages.InitializeImageList(ImageList);

            ToolStripSeparator separatorMenuItem;
			ToolStripItem toolStripItem;

			// The Insert items' image depends on where the placeholder pane is docked. Any dock
			// position not listed in the switch, such as floating, keeps index 1.
			var keyImageIndex = 1;

			switch (WordEngine.Settings.PlaceholderPaneDockPosition)
			{
				case MsoCTPDockPosition.msoCTPDockPositionBottom:
					keyImageIndex = 25;
					break;

				case MsoCTPDockPosition.msoCTPDockPositionTop:
					keyImageIndex = 24;
					break;

				case MsoCTPDockPosition.msoCTPDockPositionLeft:
					keyImageIndex = 22;
					break;

				case MsoCTPDockPosition.msoCTPDockPositionRight:
					keyImageIndex = 23;
					break;
			}

            // All four Insert items share the Ctrl+Right shortcut, the dock-dependent image and
            // the Insert Tag. They differ only in text and in the group list they join.
            toolStripItem = new ToolStripMenuItem(Resources.WordAddIn.PublicationPane_MenuItem_InsertCategory)
            {
                ShortcutKeys = Keys.Control | Keys.Right,
                ShowShortcutKeys = true,
                Tag = ContextMenuItemKey.Insert,
                ImageIndex = keyImageIndex,
                ImageScaling = ToolStripItemImageScaling.None,
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText
            };
            // The same object goes into Items and the group list, so toggling the group changes
            // what is shown.
            Items.Add(toolStripItem);
            _categoryMenuItems.Add(toolStripItem);
            // insert category with options
            toolStripItem = new ToolStripMenuItem(Resources.WordAddIn.PublicationPane_MenuItem_InsertWithOptions)
            {
                Tag = ContextMenuItemKey.InsertWithOptions,
                ImageScaling = ToolStripItemImageScaling.None,
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
            };
			Items.Add(toolStripItem);
			_categoryMenuItems.Add(toolStripItem);
			// Saved for Localize. The submenu gets the same list view as parent, and its
			// ItemClickedEx is forwarded so a choice made in the submenu reaches listeners on this
			// menu.
			_insertCategoriesWithOptionsMenuItem = toolStripItem as ToolStripMenuItem;
			(toolStripItem as ToolStripMenuItem).DropDown = new InsertCategoryWithOptionsContextMenuStrip(Parent as GarvetroEntityListView);
            ((InsertCategoryWithOptionsContextMenuStrip)(toolStripItem as ToolStripMenuItem).DropDown).ItemClickedEx += InsertContextMenu_ItemClickedEx;

            // new separatorMenuItem
            separatorMenuItem = new ToolStripSeparator();
            // This separator sits in the category group, so it hides with the category items and
            // with them alone.
            Items.Add(separatorMenuItem);
            _categoryMenuItems.Add(separatorMenuItem);

            // keyword
            toolStripItem = new ToolStripMenuItem(Resources.WordAddIn.PublicationPane_MenuItem_InsertKeyword)
            {
                Tag = ContextMenuItemKey.Insert,
                ImageScaling = ToolStripItemImageScaling.None,
                ShortcutKeys = Keys.Control | Keys.Right,
                ShowShortcutKeys = true,
                ImageIndex = keyImageIndex,
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText
            };
		    // Keyword group insert item. It gets no options item.
		    Items.Add(toolStripItem);
		    _keywordMenuItems.Add(toolStripItem);

            // reference
            toolStripItem = new ToolStripMenuItem(Resources.WordAddIn.PublicationPane_MenuItem_InsertReference)
            {
                Tag = ContextMenuItemKey.Insert,
                ImageScaling = ToolStripItemImageScaling.None,
                ShortcutKeys = Keys.Control | Keys.Right,
                ShowShortcutKeys = true,
                ImageIndex = keyImageIndex,
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText
            };
            Items.Add(toolStripItem);
            _referenceMenuItems.Add(toolStripItem);
            // knowledgeItem
            toolStripItem = new ToolStripMenuItem(Resources.WordAddIn.PublicationPane_MenuItem_InsertKnowledgeItem)
            {
                Tag = ContextMenuItemKey.Insert,
                ImageScaling = ToolStripItemImageScaling.None,
                ShortcutKeys = Keys.Control | Keys.Right, 
                ShowShortcutKeys = true,
                ImageIndex = keyImageIndex,
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText
            };
            Items.Add(toolStripItem);
            _knowledgeItemMenuItems.Add(toolStripItem);

            // insert reference with options
            toolStripItem = new ToolStripMenuItem(Resources.WordAddIn.PublicationPane_MenuItem_InsertWithOptions)
            {
                Tag = ContextMenuItemKey.InsertWithOptions,
                ImageScaling = ToolStripItemImageScaling.None,
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
            };
			Items.Add(toolStripItem);
			_referenceMenuItems.Add(toolStripItem);
			// Saved for Localize. Its submenu is wired the same way as the category one.
			_insertReferenceWithOptionsMenuItem = toolStripItem as ToolStripMenuItem;
			(toolStripItem as ToolStripMenuItem).DropDown = new InsertReferenceWithOptionsContextMenuStrip(Parent as GarvetroEntityListView);
            ((InsertReferenceWithOptionsContextMenuStrip)(toolStripItem as ToolStripMenuItem).DropDown).ItemClickedEx += InsertContextMenu_ItemClickedEx;

            // knowledgeItem with options
            toolStripItem = new ToolStripMenuItem(Resources.WordAddIn.PublicationPane_MenuItem_InsertWithOptions)
            {
                Tag = ContextMenuItemKey.InsertWithOptions,
                ImageScaling = ToolStripItemImageScaling.None,
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
            };
			Items.Add(toolStripItem);
			_knowledgeItemMenuItems.Add(toolStripItem);
			// Saved for Localize. This options item is the one RefreshContextMenu may hide,
			// depending on the knowledge item's type and attachment.
			_insertKnowledgeItemWithOptionsMenuItem = toolStripItem as ToolStripMenuItem;
			(toolStripItem as ToolStripMenuItem).DropDown = new InsertKnowledgeItemWithOptionsContextMenuStrip(Parent as GarvetroEntityListView);
            ((InsertKnowledgeItemWithOptionsContextMenuStrip)(toolStripItem as ToolStripMenuItem).DropDown).ItemClickedEx += InsertContextMenu_ItemClickedEx;

            // new separatorMenuItem
            separatorMenuItem = new ToolStripSeparator();
            // One separator per group, because the reference and knowledge groups are never shown
            // together. Each group therefore needs its own divider.
            Items.Add(separatorMenuItem);
            _referenceMenuItems.Add(separatorMenuItem);

            // new separatorMenuItem
            separatorMenuItem = new ToolStripSeparator();
            Items.Add(separatorMenuItem);
            _knowledgeItemMenuItems.Add(separatorMenuItem);

            // edit reference
            toolStripItem = new ToolStripMenuItem(Resources.WordAddIn.PublicationPane_MenuItem_EditReference)
            {
                Tag = ContextMenuItemKey.Edit,
                ImageScaling = ToolStripItemImageScaling.None,
                ImageIndex = 20
            };
            // All four Edit items share the Edit Tag. Localize tells them apart only by the group
            // list it is walking, and RefreshContextMenu enables them all by the same rule.
            Items.Add(toolStripItem);
            _referenceMenuItems.Add(toolStripItem);
            // show knowledgeItem in PDF
            toolStripItem = new ToolStripMenuItem(Resources.WordAddIn.PublicationPane_MenuItem_ShowKnowledgeItemInPdf)
            {
                Tag = ContextMenuItemKey.ShowKnowledgeItemInPdf,
                ImageIndex = 38,
                ImageScaling = ToolStripItemImageScaling.None,
            };
            // Shows an image with the default display style. RefreshContextMenu enables it only
            // when the entry has an EntityLink.
            Items.Add(toolStripItem);
            _knowledgeItemMenuItems.Add(toolStripItem);
            // go to knowledgeItem
            toolStripItem = new ToolStripMenuItem(Resources.WordAddIn.PublicationPane_MenuItem_GoToKnowledgeItem)
            {
                Tag = ContextMenuItemKey.GoToKnowledgeItem,
                ImageScaling = ToolStripItemImageScaling.None,
				DisplayStyle = ToolStripItemDisplayStyle.Text
			};
            // Text only, no image. It is enabled only for entries marked as quoted.
            Items.Add(toolStripItem);
            _knowledgeItemMenuItems.Add(toolStripItem);

            // edit knowledgeItem
            toolStripItem = new ToolStripMenuItem(Resources.WordAddIn.PublicationPane_MenuItem_EditKnowledgeItem)
            {
                Tag = ContextMenuItemKey.Edit,
                ImageScaling = ToolStripItemImageScaling.None,
                ImageIndex = 20
            };
            Items.Add(toolStripItem);
            _knowledgeItemMenuItems.Add(toolStripItem);
            // edit keyword
            toolStripItem = new ToolStripMenuItem(Resources.WordAddIn.PublicationPane_MenuItem_EditKeyword)
            {
                Tag = ContextMenuItemKey.Edit,
                ImageScaling = ToolStripItemImageScaling.None,
                ImageIndex = 20
            };
            Items.Add(toolStripItem);
            _keywordMenuItems.Add(toolStripItem);
            // edit category
            toolStripItem = new ToolStripMenuItem(Resources.WordAddIn.PublicationPane_MenuItem_EditCategory)
            {
                Tag = ContextMenuItemKey.Edit,
                ImageScaling = ToolStripItemImageScaling.None,
                ImageIndex = 20
            };
            Items.Add(toolStripItem);
            _categoryMenuItems.Add(toolStripItem);

            // AddTask
            toolStripItem = new ToolStripMenuItem(string.Format(Resources.WordAddIn.PublicationPane_ToolStrip_AddTask, Resources.Enums.KnownTaskName_VerifyBibliographicInformation))
            {
                Tag = ContextMenuItemKey.AddTask,
                ImageScaling = ToolStripItemImageScaling.None,
                ImageIndex = 21
            };
            // The text is a format string filled with the task name. Localize rebuilds it the same
            // way, so both calls must stay in step.
            Items.Add(toolStripItem);
            _referenceMenuItems.Add(toolStripItem);

            _expandCollapseSeparator = new ToolStripSeparator();
            // Added to Items only. Its visibility is driven from the CollapseAllItems case.
            Items.Add(_expandCollapseSeparator);
            // Expand all items
            toolStripItem = new ToolStripMenuItem(Resources.WordAddIn.PublicationPane_ToolStrip_ExpandAllCategories)
            {
                ShortcutKeys = Keys.Shift | Keys.Control | Keys.Alt | Keys.Right,
                ShowShortcutKeys = true,
                Tag = ContextMenuItemKey.ExpandAllItems,
                ImageScaling = ToolStripItemImageScaling.None,
                ImageIndex = 29,
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText
            };
			// Created with category wording and image. Localize and RefreshContextMenu both
			// replace text and image according to the list view's ArrangeBy.
			Items.Add(toolStripItem);
			_allMenuItems.Add(toolStripItem);

            // Collapse all items
            toolStripItem = new ToolStripMenuItem(Resources.WordAddIn.PublicationPane_ToolStrip_CollapseAllCategories)
            {
                ShortcutKeys = Keys.Shift | Keys.Control | Keys.Alt | Keys.Left,
                ShowShortcutKeys = true,
                Tag = ContextMenuItemKey.CollapseAllItems,
                ImageScaling = ToolStripItemImageScaling.None,
                ImageIndex = 28,
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText
            };
			// Collapse counterpart, handled the same way as the expand item.
			Items.Add(toolStripItem);
			_allMenuItems.Add(toolStripItem);
		}

		/// <summary>
		/// Re-applies resource strings: first the three options submenus, then each group,
		/// switching on the Tag. Since a Tag names only the kind of command, the group list being
		/// walked decides which text an Edit or Insert item gets. Insert items are also made
		/// visible here. Any exception, such as a null options field before Initialize, is sent to
		/// telemetry and not rethrown.
		/// </summary>
		internal override void Localize()
		{
			try
			{
				((ContextMenuStripBase)_insertReferenceWithOptionsMenuItem.DropDown).Localize();
				((ContextMenuStripBase)_insertKnowledgeItemWithOptionsMenuItem.DropDown).Localize();
				((ContextMenuStripBase)_insertCategoriesWithOptionsMenuItem.DropDown).Localize();
          
				// Category options text is not reset here. RefreshContextMenu sets it each time
				// the category options item is shown.
				foreach (ToolStripItem item in _categoryMenuItems)
				{
					// Separators have no Tag and are skipped. Unboxing a null Tag to the enum
					// would throw.
					if (item.Tag == null) continue;
					switch ((ContextMenuItemKey) item.Tag)
					{
						case ContextMenuItemKey.Edit:
							item.Text = Resources.WordAddIn.PublicationPane_MenuItem_EditCategory;
							break;

						case ContextMenuItemKey.Insert:
							item.Visible = true;
							item.Text = Resources.WordAddIn.PublicationPane_MenuItem_InsertCategory;
							break;
					}
				}

				foreach (ToolStripItem item in _keywordMenuItems)
				{
					if (item.Tag == null) continue;
					switch ((ContextMenuItemKey) item.Tag)
					{
						case ContextMenuItemKey.Edit:
							item.Text = Resources.WordAddIn.PublicationPane_MenuItem_EditKeyword;
							break;

						case ContextMenuItemKey.Insert:
							item.Visible = true;
							item.Text = Resources.WordAddIn.PublicationPane_MenuItem_InsertKeyword;
							break;
					}
				}
				// Besides Edit and Insert, this group also resets its options, go-to and
				// show-in-PDF texts.
				foreach (ToolStripItem item in _knowledgeItemMenuItems)
				{
					if (item.Tag == null) continue;
					switch ((ContextMenuItemKey) item.Tag)
					{
						case ContextMenuItemKey.Edit:
							item.Text = Resources.WordAddIn.PublicationPane_MenuItem_EditKnowledgeItem;
							break;

						case ContextMenuItemKey.Insert:
							item.Visible = true;
							item.Text = Resources.WordAddIn.PublicationPane_MenuItem_InsertKnowledgeItem;
							break;

						case ContextMenuItemKey.InsertWithOptions:
							item.Text = Resources.WordAddIn.PublicationPane_MenuItem_InsertWithOptions;
							break;

						case ContextMenuItemKey.GoToKnowledgeItem:
							item.Text = Resources.WordAddIn.PublicationPane_MenuItem_GoToKnowledgeItem;
							break;

						case ContextMenuItemKey.ShowKnowledgeItemInPdf:
							item.Text = Resources.WordAddIn.PublicationPane_MenuItem_ShowKnowledgeItemInPdf;
							break;
					}
				}
				// AddTask is rebuilt from the same format and task name used in Initialize.
				foreach (ToolStripItem item in _referenceMenuItems)
				{
					if (item.Tag == null) continue;
					switch ((ContextMenuItemKey) item.Tag)
					{
						case ContextMenuItemKey.AddTask:
							item.Text = string.Format(Resources.WordAddIn.PublicationPane_ToolStrip_AddTask, Resources.Enums.KnownTaskName_VerifyBibliographicInformation);
							break;

						case ContextMenuItemKey.Edit:
							item.Text = Resources.WordAddIn.PublicationPane_MenuItem_EditReference;
							break;

						case ContextMenuItemKey.Insert:
							item.Visible = true;
							item.Text = Resources.WordAddIn.PublicationPane_MenuItem_InsertReference;
							break;

						case ContextMenuItemKey.InsertWithOptions:
							item.Text = Resources.WordAddIn.PublicationPane_MenuItem_InsertWithOptions;
							break;
					}
				}
				// Texts and images follow the parent's ArrangeBy. Arrangements not listed in the
				// chain leave the item unchanged. For example, Keyword gives the collapse item
				// CollapseAllKeywords with image 28.
				foreach (ToolStripItem item in _allMenuItems)
				{
					if (item.Tag == null) continue;
					switch ((ContextMenuItemKey) item.Tag)
					{
						case ContextMenuItemKey.CollapseAllItems:
							// Category arrangement uses images 26/27, while the other arrangements
							// use 28/29, the values set at creation.
							if (((GarvetroEntityListView)Parent).ArrangeBy == PublicationPaneListViewArrangeType.Category)
							{
								item.Text = Resources.WordAddIn.PublicationPane_ToolStrip_CollapseAllCategories;
								item.ImageIndex = 26;
							}
							else if (((GarvetroEntityListView)Parent).ArrangeBy == PublicationPaneListViewArrangeType.Keyword)
							{
								item.Text = Resources.WordAddIn.PublicationPane_ToolStrip_CollapseAllKeywords;
								item.ImageIndex = 28;
							}
							else if (((GarvetroEntityListView)Parent).ArrangeBy == PublicationPaneListViewArrangeType.Person)
							{
								item.Text = Resources.WordAddIn.PublicationPane_ToolStrip_CollapseAllPersons;
								item.ImageIndex = 28;
							}
							else if (((GarvetroEntityListView)Parent).ArrangeBy == PublicationPaneListViewArrangeType.ReferenceTitle)
							{
								item.Text = Resources.WordAddIn.PublicationPane_ToolStrip_CollapseAllPersons;
								item.ImageIndex = 28;
							}
							else if (((GarvetroEntityListView)Parent).ArrangeBy == PublicationPaneListViewArrangeType.ReferenceShortTitle)
							{
								item.Text = Resources.WordAddIn.PublicationPane_ToolStrip_CollapseAllPersons;
								item.ImageIndex = 28;
							}
							else if (((GarvetroEntityListView)Parent).ArrangeBy == PublicationPaneListViewArrangeType.KnowledgeItemCoreStatement)
							{
								item.Text = Resources.WordAddIn.PublicationPane_ToolStrip_CollapseAllPersons;
								item.ImageIndex = 28;
							}
							break;

						case ContextMenuItemKey.ExpandAllItems:
							if (((GarvetroEntityListView)Parent).ArrangeBy == PublicationPaneListViewArrangeType.Category)
							{
								item.Text = Resources.WordAddIn.PublicationPane_ToolStrip_ExpandAllCategories;
								item.ImageIndex = 27;
							}
							else if (((GarvetroEntityListView)Parent).ArrangeBy == PublicationPaneListViewArrangeType.Keyword)
							{
								item.Text = Resources.WordAddIn.PublicationPane_ToolStrip_ExpandAllKeywords;
								item.ImageIndex = 29;
							}
							else if (((GarvetroEntityListView)Parent).ArrangeBy == PublicationPaneListViewArrangeType.Person)
							{
								item.Text = Resources.WordAddIn.PublicationPane_ToolStrip_ExpandAllPersons;
								item.ImageIndex = 29;
							}
							else if (((GarvetroEntityListView)Parent).ArrangeBy == PublicationPaneListViewArrangeType.ReferenceTitle)
							{
								item.Text = Resources.WordAddIn.PublicationPane_ToolStrip_ExpandAllPersons;
								item.ImageIndex = 29;
							}
							else if (((GarvetroEntityListView)Parent).ArrangeBy == PublicationPaneListViewArrangeType.ReferenceShortTitle)
							{
								item.Text = Resources.WordAddIn.PublicationPane_ToolStrip_ExpandAllPersons;
								item.ImageIndex = 29;
							}
							else if (((GarvetroEntityListView)Parent).ArrangeBy == PublicationPaneListViewArrangeType.KnowledgeItemCoreStatement)
							{
								item.Text = Resources.WordAddIn.PublicationPane_ToolStrip_ExpandAllPersons;
								item.ImageIndex = 29;
							}
					break;
					}
                }
            }
			catch (System.Exception ex)
			{
				// Items after the one that threw keep their previous text, since the loops stop at
				// the exception.
				Telemetry.TrackException(ex);
			}
		}
        /// <summary>
        /// Runs before the menu opens; setting e.Cancel suppresses it. Visibility and enabling are
        /// recomputed from scratch each time, so no state from the previous opening carries over.
        /// </summary>
        protected override void RefreshContextMenu(CancelEventArgs e)
        {
	        var entityItem = GetSelectedItem<GarvetroEntityListViewItem>();

			// Person entries get no menu at all, the same as an empty selection.
			if (entityItem is null || entityItem.Entity is null || entityItem.Entity is Person)
			{
				e.Cancel = true;
			}
			else
			{
				// Kept off while item visibility and text change, and set back to true at the end
				// so the size is recomputed from the final set of items.
				AutoSize = false;
				var isCategory = false;
				bool referenceMenuItemsVisible = false;
                var isKnowledgeItem = false;
				var keywordMenuItemsVisible = false;

				// At most one flag is set from ItemType. Any other type leaves all four false,
				// which hides every group and leaves only the expand/collapse pair, if the
				// arrangement allows it.
				switch (entityItem.ItemType)
				{
					case ListViewEntityType.Category:
                        isCategory = true;
						break;
					case ListViewEntityType.Keyword:
                        keywordMenuItemsVisible = true;
						break;
					case ListViewEntityType.KnowledgeItem:
                        isKnowledgeItem = true;
						break;
					case ListViewEntityType.Reference:
                        referenceMenuItemsVisible = true;
						break;
				}
				// Counts every selected entry, not just the one above. Edit and AddTask need
				// exactly one.
				var selectionCountIsOne = GetSelectedItems<GarvetroEntityListViewItem>().Count() == 1;
				if (isCategory)
				{
					// Only show "Insert with Options" when the category has childs or knowledge items.
					if (SelectedWorkspace == PublicationPaneWorkspace.Knowledge)
					{
						var category = entityItem.Entity as Category;
						if (!category.HasChildren && !category.HasKnowledgeItems(false))
						{
							foreach (ToolStripItem item in _categoryMenuItems)
							{
								// Tagged Insert stays visible; everything else, including the
								// untagged separator, is hidden.
								if (item.Tag != null && (ContextMenuItemKey)item.Tag == ContextMenuItemKey.Insert) item.Visible = true;
								else item.Visible = false;
							}
						}
						else
						{
							_categoryMenuItems.ForEach(item => item.Visible = true);
							// Shows the whole group and replaces the options text with the
							// category wording. First throws if the group has no InsertWithOptions
							// item.
							_categoryMenuItems.First(item => item.Tag != null && (ContextMenuItemKey)item.Tag == ContextMenuItemKey.InsertWithOptions).Text = Resources.WordAddIn.PublicationPane_MenuItem_InsertCategoryWithOptions;
						}
					}
					else
					{
						// Outside the Knowledge workspace the category's contents are not checked,
						// and the full group is always shown.
						_categoryMenuItems.ForEach(item => item.Visible = true);
						_categoryMenuItems.First(item => item.Tag != null && (ContextMenuItemKey)item.Tag == ContextMenuItemKey.InsertWithOptions).Text = Resources.WordAddIn.PublicationPane_MenuItem_InsertCategoryWithOptions;
					}
				}
				else
				{
                    _categoryMenuItems.ForEach(item => item.Visible = false);
				}
				
				// The keyword group follows its flag in one pass, shown or hidden together.
				_keywordMenuItems.ForEach(item => item.Visible = keywordMenuItemsVisible);
				if (isKnowledgeItem)
				{
					var quotationKnowledgeItem = entityItem.Entity as KnowledgeItem;

					// Counts only when Address is non-empty, resolves to a non-null value and
					// names a file that exists. The `is { }` pattern rejects a null result from
					// ResolveSafe.
					var existingAttachmentPath = !LinkedResource.IsNullOrEmpty(quotationKnowledgeItem.Address) && quotationKnowledgeItem.Address.ResolveSafe() is { } resolvedUri && resolvedUri.IsExistingFile();
					// A Text knowledge item always qualifies; other types need an existing
					// attachment file. Example: a non-text item whose file was deleted gets its
					// options item hidden.
					var containsInverseLink = quotationKnowledgeItem.KnowledgeItemType == KnowledgeItemType.Text || existingAttachmentPath;
					foreach (var item in _knowledgeItemMenuItems)
					{
						// The group's untagged separator is always shown when the group is.
						if (item.Tag is null)
						{
							item.Visible = true;
							continue;
						}
						
						switch ((ContextMenuItemKey)item.Tag)
						{
							case ContextMenuItemKey.InsertWithOptions:
								// Only the options item depends on containsInverseLink; every
								// other tagged item in the group is shown.
								item.Visible = containsInverseLink;
								break;
							default:
								item.Visible = true;
								break;
                        }
					}
				}
                else
                {
                    _knowledgeItemMenuItems.ForEach(item =>
                     {
                         item.Visible = false;
					});
                }
                // References have no per-item rules, so the whole group follows the flag.
                _referenceMenuItems.ForEach(item =>
				{
					item.Visible = referenceMenuItemsVisible;
				});
                // Second pass over all Items by Tag. Because Tags repeat across groups, the
                // enabling rules below apply to every item of that kind, hidden ones included.
                foreach (ToolStripItem item in Items)
                {
	                if (item.Tag == null) continue;
	                switch ((ContextMenuItemKey)item.Tag)
                    {
                        case ContextMenuItemKey.CollapseAllItems:
                            // Here the pair shows only for Category or Keyword arrangements,
                            // although Localize sets texts for more. The separator follows the
                            // collapse item, so hiding the pair hides the divider too.
                            if (((GarvetroEntityListView)Parent).ArrangeBy == PublicationPaneListViewArrangeType.Category)
                            {
                                item.Visible = true;
                                _expandCollapseSeparator.Visible = true;
                                item.Text = Resources.WordAddIn.PublicationPane_ToolStrip_CollapseAllCategories;
                                item.ImageIndex = 26;
                            }
                            else if (((GarvetroEntityListView)Parent).ArrangeBy == PublicationPaneListViewArrangeType.Keyword)
                            {
                                item.Visible = true;
                                _expandCollapseSeparator.Visible = true;
                                item.Text = Resources.WordAddIn.PublicationPane_ToolStrip_CollapseAllKeywords;
                                item.ImageIndex = 28;
                            }
                            else
                            {
                                _expandCollapseSeparator.Visible = false;
                                item.Visible = false;
                            }
                            break;

                        case ContextMenuItemKey.ExpandAllItems:
                            if (((GarvetroEntityListView)Parent).ArrangeBy == PublicationPaneListViewArrangeType.Category)
                            {
                                item.Visible = true;
                                item.Text = Resources.WordAddIn.PublicationPane_ToolStrip_ExpandAllCategories;
                                item.ImageIndex = 27;
                            }
                            else if (((GarvetroEntityListView)Parent).ArrangeBy == PublicationPaneListViewArrangeType.Keyword)
                            {
                                item.Visible = true;
                                item.Text = Resources.WordAddIn.PublicationPane_ToolStrip_ExpandAllKeywords;
                                item.ImageIndex = 29;
                            }
                            else
                            {
                                item.Visible = false;
                            }
                            break;
                        case ContextMenuItemKey.GoToKnowledgeItem:
                            // Enabled only when the entry is quoted.
                            item.Enabled = entityItem.Quoted;
                            break;

                        case ContextMenuItemKey.ShowKnowledgeItemInPdf:
                            // Needs a link on the entry to open.
                            item.Enabled = entityItem.EntityLink is not null;
                            break;
                        
                        case ContextMenuItemKey.AddTask:
                        case ContextMenuItemKey.Edit:
							// Edit and AddTask need no modal dialog open according to
							// GarvetroBridge, exactly one selected entry, and a known project that
							// reports running in Garvetro. All three must hold.
							item.Enabled = !(GarvetroBridge.HasModalDialogOpen) && selectionCountIsOne && DocumentWrapper.KnownProject.IsProjectRunningInGarvetro();
							break;
                    }
                }
                // Re-enabled after all changes so the strip's size fits only the visible items.
                AutoSize = true;
            }
        }
        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Re-raises a submenu click as this menu's own ItemClickedEx with the same arguments.
        /// Listeners therefore subscribe only to the top menu.
        /// </summary>
        private void InsertContextMenu_ItemClickedEx(object sender, ContextMenuItemClickEventArgs e)
        {
			OnItemClickedEx(e);
        }

        #endregion Private Methods
    }
}
