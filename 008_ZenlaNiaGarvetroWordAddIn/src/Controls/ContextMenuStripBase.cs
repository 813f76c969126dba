/*
 * Shared base for the add-in's list-view context menus: it keeps the owning list view, turns
 * clicks on tagged items into ContextMenuItemKey values and republishes them through
 * ItemClickedEx. Construction stores the parent, lets the subclass build its items in Initialize,
 * picks the workspace from the parent's type and sets a scaled image size. Each opening first lets
 * the subclass update item states in RefreshContextMenu, then rewrites shortcut texts; an
 * exception there is reported and shown, and the menu still opens. Closing returns focus to the
 * parent, and a keyboard close calls ApplicationUtility.ActivateSave.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Controls;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
    /// <summary>
    /// Base class for all context menus in Word AddIn.
    /// </summary>
    public abstract class ContextMenuStripBase : ContextMenuStrip
    {
        /// <summary>
        /// This parameters are used to insert items into the document when the user clicks on the context menu
        /// </summary>
        protected abstract InsertParameters Parameters { get; set; }

        #region Methods

        /// <summary>
        /// Called from the base constructor after Parent is set but before the derived constructor
        /// body runs, so implementations may use Parent but not state set in that body.
        /// </summary>
        protected abstract void Initialize();

        internal abstract void Localize();

        /// <summary>
        /// Runs on every opening before the shortcut texts are rewritten; setting e.Cancel here
        /// does not stop base.OnOpening from being called.
        /// </summary>
        protected abstract void RefreshContextMenu(CancelEventArgs e);

        #endregion

        #region Events
        /// <summary>
        /// Raised only for the keys listed in OnItemClicked; listeners receive the key and, through
        /// the first overload, optional insert parameters.
        /// </summary>
        internal event EventHandler<ContextMenuItemClickEventArgs> ItemClickedEx;

        protected void OnItemClickedEx(ContextMenuItemKey key, InsertParameters parameters)
        {
            OnItemClickedEx(new ContextMenuItemClickEventArgs(key, parameters));
        }

        protected void OnItemClickedEx(ContextMenuItemKey key)
        {
            OnItemClickedEx(new ContextMenuItemClickEventArgs(key));
        }

        protected void OnItemClickedEx(ContextMenuItemClickEventArgs e)
        {
            // With no subscribers the call is a no-op.
            ItemClickedEx?.Invoke(this, e);
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// This event is fired when contextmenu is closed.
        /// </summary>
        protected override void OnClosing(ToolStripDropDownClosingEventArgs e)
        {
            //Set Focus to the active control from Publication Pane.
            Parent.Focus();
            // Focus is handed back to the owning list view before the base closing logic runs.
            base.OnClosing(e);
        }

        /// <summary>
        /// This event is fired when contextmenu is closed.
        /// </summary>
        protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
        {
            if (e.CloseReason == ToolStripDropDownCloseReason.Keyboard)
            {
                // Only keyboard closes (for example Escape) trigger this; mouse or focus-loss
                // closes skip it.
                ApplicationUtility.ActivateSave(WordEngine.Application);
            }
            base.OnClosed(e);

        }

        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            // Untagged items such as separators raise nothing.
            if (e.ClickedItem.Tag == null)
                return;

            // This unboxing throws InvalidCastException if a tag holds anything other than a
            // ContextMenuItemKey.
            var key = (ContextMenuItemKey)e.ClickedItem.Tag;

            switch (key)
            {
                // Every key in this group is forwarded unchanged, without insert parameters.
                case ContextMenuItemKey.AddTask:
                case ContextMenuItemKey.ArrangeByCategories:
                case ContextMenuItemKey.ArrangeByKeywords:
                case ContextMenuItemKey.ArrangeByPersons:
                case ContextMenuItemKey.ArrangeByPlaceholders:
                case ContextMenuItemKey.ArrangeBySeries:
                case ContextMenuItemKey.ArrangeByReferences:
                case ContextMenuItemKey.ArrangeByReferencesShortTitle:
                case ContextMenuItemKey.ArrangeByKnowledgeItemCoreStatement:
                case ContextMenuItemKey.CollapseAllItems:
                case ContextMenuItemKey.DeletePlaceholder:
                case ContextMenuItemKey.Edit:
                case ContextMenuItemKey.ExpandAllItems:
                case ContextMenuItemKey.FilterNone:
                case ContextMenuItemKey.FilterNotQuoted:
                case ContextMenuItemKey.FilterQuotet:
                case ContextMenuItemKey.GoToKnowledgeItem:
                case ContextMenuItemKey.Insert:
                case ContextMenuItemKey.ReloadProject:
                case ContextMenuItemKey.Note:
                case ContextMenuItemKey.DirectCitation:
                    OnItemClickedEx(new ContextMenuItemClickEventArgs(key));
                    return;

                //Ignore
                case ContextMenuItemKey.FormatOption:
                // Submenu and option keys are handled by the subclass's own drop-down handlers, so
                // a click on them raises nothing here; unknown keys fall to default and are
                // ignored too.
                case ContextMenuItemKey.BibliographyOverride:
                case ContextMenuItemKey.FieldShading:
                case ContextMenuItemKey.FieldShading_Always:
                case ContextMenuItemKey.FieldShading_Never:
                case ContextMenuItemKey.FieldShading_Selected:
                case ContextMenuItemKey.ContentControl:
                case ContextMenuItemKey.ContentControl_Box:
                case ContextMenuItemKey.ContentControl_Hidden:
                case ContextMenuItemKey.ContentControl_Tags:
                default:
                    return;
            }
        }

        /// <summary>
        /// This method is called before the context menu is displayed.
        /// </summary>    
        protected override void OnOpening(CancelEventArgs e)
        {
            try
            {
                // The return inside try also skips base.OnOpening, so an already cancelled opening
                // stays fully suppressed.
                if (e.Cancel)
                    return;

                // The subclass updates checks, texts and enabled states from current document and
                // list state before the items are shown.
                RefreshContextMenu(e);

                // Highlight ShortcutKeyDisplayString
                foreach (var menuItem in Items)
                {
                    // Only top-level menu items that show shortcuts are touched; submenu items
                    // keep their default text.
                    if (menuItem is ToolStripMenuItem item && item.ShowShortcutKeys)
                    {
                        // Replaces the default shortcut text with the one
                        // NativeMethods.GetLocalizedKeyString builds for the current keyboard,
                        // e.g. for Ctrl+Shift+Alt+Right.
                        item.ShortcutKeyDisplayString = NativeMethods.GetLocalizedKeyString(item.ShortcutKeys);
                    }
                }
            }
            catch (Exception exception)
            {
                // Reported as critical and shown to the user, after which execution continues so
                // the menu still opens.
                Telemetry.TrackException(exception, SeverityLevel.Critical);
                WordEngine.ShowExceptionDialog(exception);
            }
            base.OnOpening(e);
        }

        protected override void OnOpened(EventArgs e)
        {
            // Runs the subclass's focus hook only once the menu is visible.
            SetFocus();
            base.OnOpened(e);
        }

        #endregion

        #region Constructors

        public ContextMenuStripBase(ListView parent)
        {
            // Must be set before Initialize, which may read Parent.
            Parent = parent;
            Initialize();

            // A GarvetroEntityListView supplies its own workspace; any other parent, such as the
            // placeholder list, gets the placeholder workspace.
            if (parent is GarvetroEntityListView garvetroEntityListView)
            {
                SelectedWorkspace = garvetroEntityListView.Workspace;
            }
            else
            {
                // Any parent that is not a GarvetroEntityListView is treated as the placeholder
                // workspace.
                SelectedWorkspace = PublicationPaneWorkspace.Placeholder;
            }

            // Icons are 16 by 16 logical pixels, scaled by Control2.ScaleX and ScaleY.
            ImageScalingSize = new Size(Control2.ScaleX(16), Control2.ScaleY(16));
        } 
        #endregion

        #region Properties

        /// <summary>
        /// Read on each access from the parent list view; a parent that is neither type makes the
        /// cast throw.
        /// </summary>
        internal DocumentWrapper DocumentWrapper
        {
            get
            {
                if (Parent is GarvetroEntityListView garvetroEntityListView)
                    return garvetroEntityListView.DocumentWrapper;
                return ((PlaceholderListView)Parent).DocumentWrapper;
            }
        }
        internal PublicationPaneWorkspace SelectedWorkspace { get; private set; }
        /// <summary>
        /// Hides the inherited Parent, so members of this class see the list view given to the
        /// constructor.
        /// </summary>
        public new Control Parent { get; protected set; }

        #endregion

        #region Protected Menthods

        /// <summary>
        /// The cast requires Parent to be a ListViewBase of the same item type, otherwise it
        /// throws; with nothing selected the result is null.
        /// </summary>
        protected T GetSelectedItem<T>() where T : ListViewItemBase
        {
            return ((ListViewBase<T>)Parent).SelectedItem ?? default;
        }

        protected System.Collections.Generic.List<T> GetSelectedItems<T>() where T : ListViewItemBase
        {
            // Callers always get a list, empty when the parent reports no selection.
            return ((ListViewBase<T>)Parent).SelectedItems ?? new System.Collections.Generic.List<T>();
        }

        /// <summary>
        /// Empty by default; overriding menus can move focus to a particular item after opening.
        /// </summary>
        protected virtual void SetFocus()
        { }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Only top-level items are searched, and every item carrying the key is changed, so
        /// duplicates all follow the same state.
        /// </summary>
        internal void SetEnabledState(ContextMenuItemKey key, bool enabled)
        {
            foreach (var item in Items)
            {
                if (((ToolStripItem)item).Tag == null) continue;
                if ((ContextMenuItemKey)((ToolStripItem)item).Tag == key)
                    ((ToolStripItem)item).Enabled = enabled;
            }
        }

        /// <summary>
        /// Same matching rules as SetEnabledState: top-level items only, untagged ones skipped,
        /// every match updated.
        /// </summary>
        internal void SetVisibleState(ContextMenuItemKey key, bool visible)
        {
            foreach (var item in Items)
            {
                if (((ToolStripItem)item).Tag == null) continue;
                if ((ContextMenuItemKey)((ToolStripItem)item).Tag == key)
                    ((ToolStripItem)item).Visible = visible;
            }
        }
        #endregion
    }
}
