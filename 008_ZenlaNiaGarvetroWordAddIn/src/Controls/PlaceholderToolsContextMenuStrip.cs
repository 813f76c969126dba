/*
 * Context menu for the placeholder list in the publication pane. Initialize builds four arrange-by
 * entries, expand and collapse entries with Ctrl+Shift+Alt arrow shortcuts, and a field shading
 * submenu, each tagged with a ContextMenuItemKey. Before each opening, RefreshContextMenu rereads
 * the list view's ArrangeBy value and the shared WordEngine.Settings so that check marks match
 * current state, and Localize rewrites texts after a language change. Arrange, expand and collapse
 * clicks travel through the base class's ItemClickedEx, while field shading choices are handled
 * here by writing the setting and applying it to the document.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZenlaNia.Garvetro;
using ZenlaNia.Garvetro.WordAddIn;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
    /// <summary>
    /// Inherits from ContextMenuStrip this class is responsible for showing a context menu for the PlaceholderListView class in the Publication Pane.
    /// </summary>
    public class PlaceholderToolsContextMenuStrip : ContextMenuStripBase
    {
        #region Parameters

        /// <summary>
        /// Field initializers run before the base constructor, so this object already exists when
        /// the base constructor calls Initialize.
        /// </summary>
        InsertParameters _parameters = new InsertParameters();

        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new instance of PlaceholderToolsContextMenuStrip class.
        /// </summary>
        public PlaceholderToolsContextMenuStrip(PlaceholderListView parent) : base(parent) { }
        #endregion

        #region ContextMenuStripBase Implementation

        #region Properties
        /// <summary>
        /// Holds the parameters the base class describes; nothing in this menu's handlers reads or
        /// writes them.
        /// </summary>
        protected override InsertParameters Parameters
        {
            get => _parameters;
            set => _parameters = value;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Sets the toolstrip items
        /// </summary>
        protected override void Initialize()
        {
            #region Image List

            // A fresh image list per menu; ImageIndex values set later index into the images added
            // here.
            ImageList = new ImageList();
            // ListViewImages fills the list; the indexes 28 and 29 used for collapse and expand
            // depend on the order it adds images.
            ListViewImages.InitializeImageList(ImageList);

            #endregion

            #region MenuItem: 'ArrangeByPlaceholder'

            // CheckOnClick flips the check as soon as the item is clicked, but RefreshContextMenu
            // resets it from ArrangeBy on the next opening, so the marks can't drift from the list
            // view's real arrangement.
            var menuItem = new ToolStripMenuItem(Resources.WordAddIn.PublicationPane_ContextMenu_ArrangeByPlaceholder)
            {
                Tag = ContextMenuItemKey.ArrangeByPlaceholders,
                ImageScaling = ToolStripItemImageScaling.None,
                CheckOnClick = true
            };

            // The tag is what the base OnItemClicked switches on; this key is forwarded to
            // ItemClickedEx.
            Items.Add(menuItem);

            #endregion

            #region MenuItem: 'ArrangeByPersons'

            // Same pattern as the placeholder entry, checked when ArrangeBy is Person.
            menuItem = new ToolStripMenuItem(Resources.WordAddIn.PublicationPane_ContextMenu_ArrangeByPersons)
            {
                Tag = ContextMenuItemKey.ArrangeByPersons,
                ImageScaling = ToolStripItemImageScaling.None,
                CheckOnClick = true
            };

            Items.Add(menuItem);
            #endregion

            #region MenuItem: 'ArrangeBySeries'

            // Checked when ArrangeBy is Series.
            menuItem = new ToolStripMenuItem(Resources.WordAddIn.PublicationPane_ContextMenu_ArrangeBySeries)
            {
                Tag = ContextMenuItemKey.ArrangeBySeries,
                ImageScaling = ToolStripItemImageScaling.None,
                CheckOnClick = true
            };

            Items.Add(menuItem);
            #endregion

            #region MenuItem: 'ArrangeByReferences'
            // The resource name is singular, while the tag is ArrangeByReferences and maps to
            // ArrangeBy being ReferenceTitle.
            menuItem = new ToolStripMenuItem(Resources.WordAddIn.PublicationPane_ContextMenu_ArrangeByReference)
            {
                Tag = ContextMenuItemKey.ArrangeByReferences,
                ImageScaling = ToolStripItemImageScaling.None,
                CheckOnClick = true
            };

            Items.Add(menuItem);
            #endregion

            // Separators have no tag, so every loop in this class and the base skips them.
            Items.Add(new ToolStripSeparator());

            #region Menu: 'ExpandAllItems'

            // Ctrl+Shift+Alt+Right; because ShowShortcutKeys is true, the base OnOpening replaces
            // its display text with the localized form on each opening.
            menuItem = new ToolStripMenuItem(Resources.Tools.ExpandAll)
            {
                Tag = ContextMenuItemKey.ExpandAllItems,
                ShortcutKeys = Keys.Control | Keys.Shift | Keys.Alt | Keys.Right,
                ShowShortcutKeys = true,
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                ImageScaling = ToolStripItemImageScaling.None
            };

            Items.Add(menuItem);
            #endregion

            #region Menu: 'CollapseAllItems'

            // Ctrl+Shift+Alt+Left; its image index is only assigned in Localize and
            // RefreshContextMenu, not here.
            menuItem = new ToolStripMenuItem(Resources.Tools.CollapseAll)
            {
                Tag = ContextMenuItemKey.CollapseAllItems,
                ShortcutKeys = Keys.Control | Keys.Shift | Keys.Alt | Keys.Left,
                ShowShortcutKeys = true,
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                ImageScaling = ToolStripItemImageScaling.None
            };

            Items.Add(menuItem);
            #endregion

            // Groups the display option below, which changes a Word setting rather than the list.
            Items.Add(new ToolStripSeparator());

            #region MenuItem: 'FieldShading'

            // The parent item has no CheckOnClick; clicking it only opens the submenu, and the
            // base OnItemClicked ignores its key.
            var fieldShadingItem = new ToolStripMenuItem(Resources.WordAddIn.FieldShading)
            {
                Tag = ContextMenuItemKey.FieldShading,
                DisplayStyle = ToolStripItemDisplayStyle.Text
            };

            // Clicks inside the submenu are raised by the drop-down, not by this menu, so only
            // this handler sees them.
            fieldShadingItem.DropDownItemClicked += FieldShading_DropDownItemClicked;
            Items.Add(fieldShadingItem);

            #region MenuItem: 'FieldShading_Always'

            // The three shading options act as a group: RefreshContextMenu checks the one matching
            // WordEngine.Settings.FieldShading and clears the others.
            menuItem = new ToolStripMenuItem(Resources.WordAddIn.WdFieldShading_Always)
            {
                Tag = ContextMenuItemKey.FieldShading_Always,
                DisplayStyle = ToolStripItemDisplayStyle.Text,
                CheckOnClick = true,
            };

            fieldShadingItem.DropDownItems.Add(menuItem);
            #endregion

            #region MenuItem: 'FieldShading_Never'

            // Checked when the setting is wdFieldShadingNever.
            menuItem = new ToolStripMenuItem(Resources.WordAddIn.WdFieldShading_Never)
            {
                Tag = ContextMenuItemKey.FieldShading_Never,
                DisplayStyle = ToolStripItemDisplayStyle.Text,
                CheckOnClick = true,
            };

            fieldShadingItem.DropDownItems.Add(menuItem);
            #endregion

            #region MenuItem: 'FieldShading_Selected'

            // Checked when the setting is wdFieldShadingWhenSelected.
            menuItem = new ToolStripMenuItem(Resources.WordAddIn.WdFieldShading_Selected)
            {
                Tag = ContextMenuItemKey.FieldShading_Selected,
                DisplayStyle = ToolStripItemDisplayStyle.Text,
                CheckOnClick = true,
            };

            fieldShadingItem.DropDownItems.Add(menuItem);
            #endregion

            #endregion
        }

        /// <summary>
        /// Applies the current UI language.
        /// </summary>
        internal override void Localize()
        {
            // Only top-level items are visited; items inside submenus are reached only through the
            // explicit inner loops.
            foreach (var toolstripItem in Items.OfType<ToolStripItem>())
            {
                #region MenuItem.Tag -> ClickMode = ToolStripItemClickMode.ContextMenu

                // Separators carry no tag and are skipped.
                if (toolstripItem.Tag == null)
                    continue;

                // Inside this switch, continue and break both end the work for the current item,
                // since nothing follows the switch in the loop body.
                switch ((ContextMenuItemKey)toolstripItem.Tag)
                {
                    // Texts come from the same resources Initialize used, so after a culture
                    // change they show the new language.
                    case ContextMenuItemKey.ArrangeByPlaceholders:
                        toolstripItem.Text = Resources.WordAddIn.PublicationPane_ContextMenu_ArrangeByPlaceholder;
                        continue;

                    case ContextMenuItemKey.ArrangeByPersons:
                        toolstripItem.Text = Resources.WordAddIn.PublicationPane_ContextMenu_ArrangeByPersons;
                        continue;

                    case ContextMenuItemKey.ArrangeByReferences:
                        toolstripItem.Text = Resources.WordAddIn.PublicationPane_ContextMenu_ArrangeByReference;
                        continue;

                    // Matches only an item tagged with this key; otherwise the case is never
                    // reached.
                    case ContextMenuItemKey.ArrangeByReferencesShortTitle:
                        toolstripItem.Text = Resources.Tools.PublicationAssistant_ArrangeByShortTitles;
                        continue;

                    case ContextMenuItemKey.ArrangeByKnowledgeItemCoreStatement:
                        toolstripItem.Text = Resources.Tools.PublicationAssistant_ArrangeByCoreStatement;
                        continue;

                    case ContextMenuItemKey.ArrangeBySeries:
                        toolstripItem.Text = Resources.WordAddIn.PublicationPane_ContextMenu_ArrangeBySeries;
                        continue;

                    // Text and image are set together; 28 is an index into the image list filled
                    // in Initialize.
                    case ContextMenuItemKey.CollapseAllItems:
                        toolstripItem.Text = Resources.Tools.CollapseAll;
                        toolstripItem.ImageIndex = 28;
                        continue;

                    // Image index 29 in the same list.
                    case ContextMenuItemKey.ExpandAllItems:
                        toolstripItem.Text = Resources.Tools.ExpandAll;
                        toolstripItem.ImageIndex = 29;
                        continue;

                    // The tagged item is cast to ToolStripMenuItem to reach its submenu; a
                    // different item type with this tag would make the cast throw.
                    case ContextMenuItemKey.ContentControl:
                        toolstripItem.Text = Resources.WordAddIn.ContentControlAppearance;

                        // Each submenu entry's tag is unboxed, so an untagged entry such as a
                        // separator in this submenu would throw.
                        foreach (var item in ((ToolStripMenuItem)toolstripItem).DropDownItems.OfType<ToolStripItem>())
                        {
                            // Entries with keys other than the three listed keep their text.
                            switch ((ContextMenuItemKey)item.Tag)
                            {
                                case ContextMenuItemKey.ContentControl_Box:
                                    item.Text = Resources.WordAddIn.ContentControlAppearance_BoundingBox;
                                    break;

                                case ContextMenuItemKey.ContentControl_Hidden:
                                    item.Text = Resources.WordAddIn.ContentControlAppearance_Hidden;
                                    break;

                                case ContextMenuItemKey.ContentControl_Tags:
                                    item.Text = Resources.WordAddIn.ContentControlAppearance_Tags;
                                    break;
                            }
                        }
                        continue;
                    // Gets the shared bibliography string rather than a pane-specific one.
                    case ContextMenuItemKey.GoToBibliography:
                        toolstripItem.Text = Resources.Strings.Bibliography;
                        break;
                }


                    #endregion
            }
        }

        /// <summary>
        /// Before context menu is displayed, this method enables or disables certain context menu items depending on the current CursorItem
        /// </summary>
        protected override void RefreshContextMenu(System.ComponentModel.CancelEventArgs e)
        {
            // Runs from the base OnOpening each time the menu is about to show; e is not used.
            foreach (var toolstripItem in Items.OfType<ToolStripItem>())
            {
                #region MenuItem.Tag -> ClickMode = ToolStripItemClickMode.ContextMenu

                // Untagged items such as separators are skipped.
                if (toolstripItem.Tag == null)
                    continue;

                // Parent is cast to PlaceholderListView in each arrange case, so this menu relies
                // on the constructor's PlaceholderListView parameter.
                switch ((ContextMenuItemKey)toolstripItem.Tag)
                {
                    // Each arrange entry is checked exactly when ArrangeBy equals its type, so at
                    // most one of them shows a check; e.g. with ArrangeBy Series only the series
                    // entry is checked.
                    case ContextMenuItemKey.ArrangeByPlaceholders:
                        ((ToolStripMenuItem)toolstripItem).Checked = ((PlaceholderListView)Parent).ArrangeBy == PublicationPaneListViewArrangeType.Placeholder;
                        continue;

                    case ContextMenuItemKey.ArrangeByPersons:
                        ((ToolStripMenuItem)toolstripItem).Checked = ((PlaceholderListView)Parent).ArrangeBy == PublicationPaneListViewArrangeType.Person;
                        continue;

                    case ContextMenuItemKey.ArrangeByReferences:
                        ((ToolStripMenuItem)toolstripItem).Checked = ((PlaceholderListView)Parent).ArrangeBy == PublicationPaneListViewArrangeType.ReferenceTitle;
                        continue;

                    case ContextMenuItemKey.ArrangeByReferencesShortTitle:
                        ((ToolStripMenuItem)toolstripItem).Checked = ((PlaceholderListView)Parent).ArrangeBy == PublicationPaneListViewArrangeType.ReferenceShortTitle;
                        continue;

                    case ContextMenuItemKey.ArrangeByKnowledgeItemCoreStatement:
                        ((ToolStripMenuItem)toolstripItem).Checked = ((PlaceholderListView)Parent).ArrangeBy == PublicationPaneListViewArrangeType.KnowledgeItemCoreStatement;
                        continue;

                    case ContextMenuItemKey.ArrangeBySeries:
                        ((ToolStripMenuItem)toolstripItem).Checked = ((PlaceholderListView)Parent).ArrangeBy == PublicationPaneListViewArrangeType.Series;
                        continue;

                    // Repeats the Localize assignment, so text and image are also correct on the
                    // first opening.
                    case ContextMenuItemKey.CollapseAllItems:
                        toolstripItem.Text = Resources.Tools.CollapseAll;
                        toolstripItem.ImageIndex = 28;
                        continue;

                    case ContextMenuItemKey.ExpandAllItems:
                        toolstripItem.Text = Resources.Tools.ExpandAll;
                        toolstripItem.ImageIndex = 29;
                        continue;

                    // The submenu checks mirror WordEngine.Settings.ContentControlAppearance, so
                    // the entry matching the current value is checked and the others cleared.
                    case ContextMenuItemKey.ContentControl:

                        foreach (var item in ((ToolStripMenuItem)toolstripItem).DropDownItems.OfType<ToolStripItem>())
                        {
                            // Entries are matched by their unboxed tag, as in Localize.
                            switch ((ContextMenuItemKey)item.Tag)
                            {
                                case ContextMenuItemKey.ContentControl_Box:
                                    ((ToolStripMenuItem)item).Checked = WordEngine.Settings.ContentControlAppearance == Interop.WdContentControlAppearance.BoundingBox;
                                    break;

                                case ContextMenuItemKey.ContentControl_Hidden:
                                    ((ToolStripMenuItem)item).Checked = WordEngine.Settings.ContentControlAppearance == Interop.WdContentControlAppearance.Hidden;
                                    break;

                                case ContextMenuItemKey.ContentControl_Tags:
                                    ((ToolStripMenuItem)item).Checked = WordEngine.Settings.ContentControlAppearance == Interop.WdContentControlAppearance.Tags;
                                    break;
                            }
                        }
                        continue;
                    // Disabled only when both flags are true. For example, a style rule that
                    // suppresses the bibliography with document properties that do not leaves the
                    // item enabled.
                    case ContextMenuItemKey.GoToBibliography:
                        //Disable Context Menu Item when the bibliography need update but externally suppressed
                        toolstripItem.Enabled = !DocumentWrapper.CitationStyle.BibliographyRuleSet.SuppressBibliography || !DocumentWrapper.DocumentProperties.SuppressBibliography;
                        break;
                    // The shading checks are rebuilt from the shared setting on each opening,
                    // replacing whatever CheckOnClick set during the last click.
                    case ContextMenuItemKey.FieldShading:
                        // The cast to ToolStripMenuItem holds for the item built in Initialize.
                        foreach (var item in ((ToolStripMenuItem)toolstripItem).DropDownItems.OfType<ToolStripItem>())
                        {
                            switch ((ContextMenuItemKey)item.Tag)
                            {
                                // If the setting holds a value other than the three listed, all
                                // three entries end up unchecked.
                                case ContextMenuItemKey.FieldShading_Always:
                                    ((ToolStripMenuItem)item).Checked = WordEngine.Settings.FieldShading == Microsoft.Office.Interop.Word.WdFieldShading.wdFieldShadingAlways;
                                    break;

                                case ContextMenuItemKey.FieldShading_Never:
                                    ((ToolStripMenuItem)item).Checked = WordEngine.Settings.FieldShading == Microsoft.Office.Interop.Word.WdFieldShading.wdFieldShadingNever;
                                    break;

                                case ContextMenuItemKey.FieldShading_Selected:
                                    ((ToolStripMenuItem)item).Checked = WordEngine.Settings.FieldShading == Microsoft.Office.Interop.Word.WdFieldShading.wdFieldShadingWhenSelected;
                                    break;
                            }
                        }
                        // Leaves the switch; the loop then moves to the next top-level item.
                        break;
                }


                    #endregion
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Writes the chosen appearance to the shared settings and then applies it to the current
        /// document.
        /// </summary>
        private void ContentControlAppearance_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Unboxes the tag of the clicked submenu entry; an unrecognised key leaves the setting
            // unchanged.
            switch ((ContextMenuItemKey)e.ClickedItem.Tag)
            {
                case ContextMenuItemKey.ContentControl_Box:
                    WordEngine.Settings.ContentControlAppearance = Interop.WdContentControlAppearance.BoundingBox;
                    break;

                case ContextMenuItemKey.ContentControl_Hidden:
                    WordEngine.Settings.ContentControlAppearance = Interop.WdContentControlAppearance.Hidden;
                    break;

                case ContextMenuItemKey.ContentControl_Tags:
                    WordEngine.Settings.ContentControlAppearance = Interop.WdContentControlAppearance.Tags;
                    break;
            }

            // Runs after the switch even when no case matched, reapplying the current setting.
            DocumentWrapper.ChangeContentControlAppearance(WordEngine.Settings.ContentControlAppearance);
        }

        /// <summary>
        /// Handles all three field shading entries: the setting is written first, then pushed to
        /// the document.
        /// </summary>
        private void FieldShading_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Only the three shading keys change the setting; any other key leaves it as it was.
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

            // Called after the setting is written, since it takes no argument and applies whatever
            // WordEngine.Settings holds; it also runs when no case matched.
            DocumentWrapper.ChangeFieldShading();
        }
        #endregion
        #endregion
    }
}
