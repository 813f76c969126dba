/*
 * Switches between three child panels that all fill the same area, according to what is selected
 * in an attached placeholder list view. Setting DocumentWrapper passes the same wrapper to all
 * three children. Setting PlaceholderListView subscribes to its selection changes, and disposal
 * removes that subscription. The selection handler hides every panel, or it shows the multi-entry
 * options panel, the reference assignment panel or the entry parameters panel. The children's
 * click events, wired on load outside design time, move the view between the assignment panel and
 * the parameters panel.
 */
using ZenlaNia.Garvetro;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Controls;
using ZenlaNia.Drawing;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
    public partial class PlaceholderControl : ControlBase
    {
        #region Properties

        /// <summary>
        /// Kept out of designer serialization so the form designer never writes the wrapper into
        /// generated code; the setter gives all three children the same document.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal DocumentWrapper DocumentWrapper
        {
            get => _documentWrapper;
            set
            {
                _documentWrapper = value;
                placeholderEntityOptionsControl.DocumentWrapper = _documentWrapper;
                placeholderOptionsControl.DocumentWrapper = _documentWrapper;
                placeholderAssignReferenceControl.DocumentWrapper = _documentWrapper;
            }
        }
        /// <summary>
        /// Each assignment calls Observe(true) on the new list view, so the value must be non-null;
        /// Dispose later unsubscribes only from the list view held at that time.
        /// </summary>
        internal PlaceholderListView PlaceholderListView
        {
            get => _placeholderListView;
            set
            {
                _placeholderListView = value;
                Observe(true);
            }
        }

        #endregion Properties
        private DocumentWrapper _documentWrapper;
        private PlaceholderListView _placeholderListView;

        #region Constructors

        public PlaceholderControl()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Double buffering and the child event wiring are skipped in the designer, but the
            // scaling below runs in both cases.
            if (!ZenlaNia.Environment.DesignTime)
            {
                DoubleBuffered = true;

                placeholderEntityOptionsControl.ReassignReferenceClick += placeholderEntityOptionsControl_ReassignReferenceClick;
                placeholderAssignReferenceControl.AssignReferenceClick += placeholderAssignReferenceControl_AssignReferenceClick;
                placeholderAssignReferenceControl.CancelClick += placeholderAssignReferenceControl_CancelClick;
            }

            Scale(Control2.AutoScaleSize);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // The one-pixel gray border sits in the space left by the designer's Padding(1), which
            // is why the children start at (1,1) and measure 320x573 inside a 322x575 control.
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, KnownColors.Gray, ButtonBorderStyle.Solid);
            base.OnPaint(e);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Observe dereferences _placeholderListView, so disposing with components present
                // assumes a list view was assigned.
                Observe(false);

                components.Dispose();
            }
            base.Dispose(disposing);
        }
        public override void Localize()
        {
            base.Localize();
        }
        /// <summary>
        /// true adds the selection handler, false removes it; both need a non-null list view.
        /// </summary>
        private void Observe(bool start)
        {
            if (start)
            {
                _placeholderListView.ItemSelectionChanged += PlaceholderListView_ItemSelectionChanged;
            }
            else
            {
                _placeholderListView.ItemSelectionChanged -= PlaceholderListView_ItemSelectionChanged;
            }
        }

        internal void SetFocusInPageRangeEditor(string page)
        {
            placeholderEntityOptionsControl.SetFocusInPageRangeEditor(page);
        }
        /// <summary>
        /// The entry is set before the panel is shown; BringToFront is needed because all three
        /// panels are docked Fill and overlap, and a panel shown earlier stays visible underneath.
        /// </summary>
        private void ShowPlaceholderEntryOptionsControl(WordPlaceholderEntry placeholderEntry)
        {
            placeholderEntityOptionsControl.PlaceholderEntry = placeholderEntry;
            placeholderEntityOptionsControl.Visible = true;
            placeholderEntityOptionsControl.BringToFront();
        }
        private void ShowAssignReferenceControl(WordPlaceholderEntry placeholderEntry, WordPlaceholder placeholder)
        {
            // Only one of the two properties is set: the placeholder when no entry exists,
            // otherwise the entry.
            if (placeholderEntry == null)
                placeholderAssignReferenceControl.Placeholder = placeholder;
            else
                placeholderAssignReferenceControl.PlaceholderEntry = placeholderEntry;

            placeholderAssignReferenceControl.Visible = true;
            placeholderAssignReferenceControl.BringToFront();
            // Moves keyboard focus into the panel that was just brought forward.
            placeholderAssignReferenceControl.SetFocus();
        }

        #endregion

        #region Event-Handlers

        /// <summary>
        /// A null argument, or an item that is not a PlaceholderListViewItem, hides every child
        /// panel.
        /// </summary>
        private void PlaceholderListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e == null)
            {
                foreach (var control in Controls)
                    (control as Control).Hide();

                return;
            }

            var item = e.Item as PlaceholderListViewItem;
            if (item == null)
            {
                foreach (var control in Controls)
                    (control as Control).Hide();

                return;
            }

            // For example, a placeholder with 3 entries opens the options panel listing them, and
            // the handler stops there.
            if (item.Placeholder != null &&
                item.Placeholder.Entries.Count > 1)
            {
                // Selected a placeholder with more than one placeholder entry
                placeholderOptionsControl.Placeholder = item.Placeholder;
                placeholderOptionsControl.Visible = true;
                placeholderOptionsControl.BringToFront();

                return;
            }
            else if (item.PlaceholderEntry != null ||
                     item.Placeholder != null)
            {
                // Selected a placeholder with no or one Reference
                if (item.ItemType != ListViewEntityType.PlaceholderEntry &&
                    item.ItemType != ListViewEntityType.Placeholder)
                    return;

                // Reaching this point without an entry means Placeholder is non-null, so Entries
                // can be read; a placeholder with 0 entries goes straight to assignment.
                if (item.PlaceholderEntry == null &&
                    item.Placeholder.Entries.Count == 0)
                {
                    // Selected a placeholder with no reference
                    // Show the assignment control
                    ShowAssignReferenceControl(null, item.Placeholder);
                }
                else
                {
                    // Selected a placeholder with in most cases exact one reference
                    var placeholderEntry = item.PlaceholderEntry != null ? item.PlaceholderEntry : item.Placeholder.Entries[0];

                    // A temporary reference sends the user to choose a real reference; otherwise
                    // the entry's parameters are edited.
                    if (placeholderEntry.HasTemporaryReference)
                    {
                        // The reference is temporary, so show the reference selection control
                        ShowAssignReferenceControl(placeholderEntry, null);
                    }
                    else
                    {
                        // Selected a placeholder with non-temporary loaded reference
                        ShowPlaceholderEntryOptionsControl(placeholderEntry);
                    }
                }
            }
            else
            {
                // Selected nothing
                foreach (var control in Controls)
                    (control as Control).Hide();

            }
        }
        private void placeholderAssignReferenceControl_AssignReferenceClick(object sender, EventArgs e)
        {
            // After assignment, shows the parameters for the entry that the sending assignment
            // control now holds.
            ShowPlaceholderEntryOptionsControl((sender as PlaceholderAssignReferenceControl).PlaceholderEntry);
        }
        private void placeholderAssignReferenceControl_CancelClick(object sender, EventArgs e)
        {
            // Cancel also returns to the parameters panel, using whatever entry the assignment
            // control currently holds.
            ShowPlaceholderEntryOptionsControl(placeholderAssignReferenceControl.PlaceholderEntry);
        }
        private void placeholderEntityOptionsControl_ReassignReferenceClick(object sender, EventArgs e)
        {
            // Reopens the assignment panel for the entry being edited, so its reference can be
            // replaced.
            ShowAssignReferenceControl((sender as PlaceholderEntryParametersControl).PlaceholderEntry, null);
        }
        #endregion
    }
}
