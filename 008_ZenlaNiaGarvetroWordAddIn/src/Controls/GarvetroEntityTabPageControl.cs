/*
 * Hosts an entity list above a read-only preview pane and keeps the preview in step with the
 * list's selection. The host sets Workspace and DocumentWrapper. Setting DocumentWrapper
 * subscribes to the document's citation-style changes and to content changes of the selected list
 * item. Those two events and list selection changes all lead to RefreshPreview, which clears the
 * preview and rebuilds it for the current selection. FilterAsync narrows the list and shows or
 * hides the no-results label, while moving, expanding and inserting are passed on to the list
 * view. Dispose removes the subscriptions before releasing the child controls.
 */
using Microsoft.ApplicationInsights.Channel;
using Newtonsoft.Json.Linq;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.WordAddIn;
using ZenlaNia.Garvetro.WordAddIn.Interop;
using ZenlaNia.Controls;
using ZenlaNia.WordProcessing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Reflection;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
    /// <summary>
    /// Top of the split container holds listView with infoLabel over it, and the bottom holds
    /// infoTextEditor and previewRichTextBox stacked; RefreshPreview decides which of the two is in
    /// front.
    /// </summary>
    public class GarvetroEntityTabPageControl : ControlBase
    {
        /// <summary>
        /// Source of the citation style for composed previews and of the project used to refresh
        /// knowledge-item caches; null until the host assigns it, and Observe does nothing while it
        /// is null.
        /// </summary>
        private DocumentWrapper _documentWrapper;
        private PublicationPaneWorkspace _workspace;
        /// <summary>
        /// Last filter criteria from FilterAsync; the selection handler only re-shows the
        /// no-results label when this is non-empty.
        /// </summary>
        private string _filter;

        private SplitContainer mainSplitContainerEx;
        private GarvetroEntityListView listView;
        private ZenlaNia.Controls.TextEditor previewRichTextBox;
        private ImageList imageList;
        private ZenlaNia.Controls.Label infoLabel;
        private TextBoxEx infoTextEditor;

        protected override void OnCreateControl()
        {
            // The flag is raised before the base runs so that the creation step is not treated as
            // a user-driven change.
            SupendEvents = true;
            base.OnCreateControl();

            // Runtime-only setup; designer surfaces skip the native padding call.
            if (!DesignMode)
            {
                previewRichTextBox.ScrollBars = RichTextBoxScrollBars.Vertical;
                // Padding of 10 units on left, top and right and none at the bottom, scaled
                // through Control2.ScaleX; RefreshPreview applies padding again after each
                // rebuild.
                NativeMethods.SetPadding(previewRichTextBox, new Padding(Control2.ScaleX(10), Control2.ScaleX(10), Control2.ScaleX(10), 0));
            }
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            // Runs once, on the first time the control becomes visible; _firstActivation starts
            // true and is cleared here.
            if (_firstActivation && Visible)
            {
                _firstActivation = false;
                SupendEvents = true;

                SupendEvents = false;
            }
            base.OnVisibleChanged(e);
        }
        public event EventHandler SelectedIndexChanged;
        /// <summary>
        /// Raised after filtering and after each list selection change, so hosts can refresh
        /// commands that depend on the selection.
        /// </summary>
        private void OnSelectedIndexChanged()
        {
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, EventArgs.Empty);
        }
        private bool _firstActivation = true;
        private System.ComponentModel.IContainer components = null;

        public GarvetroEntityTabPageControl()
        {
            InitializeComponent();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal PublicationPaneListViewArrangeType ArrangeType
        {
            get { return listView.ArrangeBy; }
        }
        /// <summary>
        /// Insertion needs an actual entity behind the selected row; rows whose Entity is null
        /// cannot be inserted.
        /// </summary>
        internal bool CanInsertSelectedItem
        {
            get
            {
                return HasItems && HasSelection && listView.SelectedItem != null && listView.SelectedItem.Entity != null;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal string FilterText
        {
            get { return listView.FilterText; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal FilterListType FilterListType
        {
            get { return listView.FilterListType; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal DocumentWrapper DocumentWrapper
        {
            get
            {
                return _documentWrapper;
            }
            // Assigning a wrapper hands it to the list view and then subscribes through Observe,
            // so the preview follows citation-style changes of that document.
            set
            {
                _documentWrapper = value;
                listView.DocumentWrapper = value;
                Observe(true);
            }
        }
        internal bool HasItems
        {
            get
            {
                return listView.HasItems;
            }
        }
        public bool HasSelection
        {
            get
            {
                return listView.HasSelection;
            }
        }

        public bool HasQuotedItems
        {
            get
            {
                return listView.HasQuotedItems;
            }
        }

        internal GarvetroEntityListView ListView
        {
            get
            {
                return listView;
            }
        }
        private bool IsWorking { get; set; }
        internal List<GarvetroEntityListViewItem> SelectedItems { get { return listView.SelectedItems; } }
        private bool SupendEvents { get; set; }

        /// <summary>
        /// The workspace is handed on to the list view and also picks the no-selection message
        /// shown by RefreshPreview.
        /// </summary>
        public PublicationPaneWorkspace Workspace
        {
            get { return _workspace; }
            set
            {
                _workspace = value;
                listView.Workspace = value;
            }
        }

        internal void CollapseListView()
        {
            listView.CollapseAll();
        }

        /// <summary>
        /// Event handlers are detached before the components are disposed; the whole block is
        /// skipped when components is null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                Observe(false);
                components.Dispose();
                ListView.Dispose();
            }
            base.Dispose(disposing);
        }

        internal void ExpandListView()
        {
            listView.ExpandAll();
        }

        /// <summary>
        /// Errors are tracked and swallowed, so awaiting this never throws. The preview is cleared
        /// first, and the criteria are stored for the selection handler.
        /// </summary>
        internal async Task FilterAsync(string criteria)
        {
            try
            {
                previewRichTextBox.Clear();
                _filter = criteria;
                // The list view returns the number of matches; zero shows infoLabel with the
                // criteria formatted into the no-results resource text.
                int resultsCount = await listView.FilterAsync(criteria, FilterListType);
                if (resultsCount == 0)
                {
                    infoLabel.Show();
                    infoLabel.Text = string.Format(ZenlaNia.Resources.WordAddIn.PublicationPane_NoResults, criteria);
                }
                else
                {
                    infoLabel.Hide();
                }
                // Hosts are notified even when the selection did not change, because filtering can
                // change what is listed and selectable.
                OnSelectedIndexChanged();
            }
            catch (Exception ignored)
            {
                Telemetry.TrackException(ignored);
            }
        }

        internal void InsertSelectedEntity(InsertParameters insertParameters)
        {
            listView.InsertSelectedItems(insertParameters);
        }

        /// <summary>
        /// False when there is no selection; otherwise true only if every selected item has the
        /// given type.
        /// </summary>
        internal bool HasSelectionOfType(ListViewEntityType type)
        {
            if (!HasSelection)
                return false;

            if (SelectedItems == null)
                return false;

            return SelectedItems.TrueForAll(item => item.ItemType == type);
        }

        /// <summary>
        /// The preview is rebuilt so that resource texts, such as the no-selection message, follow
        /// the current language.
        /// </summary>
        public override void Localize()
        {
            RefreshPreview();
            ListView.Localize();
            base.Localize();
        }
        internal void MoveUp()
        {
            try
            {
                // If any selected row is hidden, for example under a collapsed row, moving is replaced by
                // selecting the top item.
                if (SelectedItems.Count > 0 && SelectedItems.TrueForAll(item => item.Visible))
                {
                    listView.MoveUp();
                }
                else
                {
                    SelectTopItem(false);
                }
            }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex);
            }

        }
        /// <summary>
        /// Same rule as MoveUp: any hidden selected row, or an empty selection, selects the top
        /// item instead of moving.
        /// </summary>
        internal void MoveDown()
        {
            try
            {
                if (SelectedItems.Count > 0 && SelectedItems.TrueForAll(item => item.Visible))
                {
                    listView.MoveDown();
                }
                else
                {
                    SelectTopItem(false);
                }
            }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex);
            }
        }

        /// <summary>
        /// Adds or removes the two handlers as a pair; with no wrapper assigned nothing is changed.
        /// </summary>
        private void Observe(bool start)
        {
            if (_documentWrapper == null)
                return;

            if (start)
            {
                _documentWrapper.CitationStyleChanged += DocumentWrapper_CitationStyleChanged;
                listView.SelectedItemContentChanged += GarvetroEntityListView_SelectedItemContentChanged;
            }
            else
            {
                _documentWrapper.CitationStyleChanged -= DocumentWrapper_CitationStyleChanged;
                listView.SelectedItemContentChanged -= GarvetroEntityListView_SelectedItemContentChanged;
            }
        }
        internal void PerformDoubleClick()
        {
            listView.PerformDoubleClick();
        }

        /// <summary>
        /// Clears the preview and rebuilds it from the list's current selection. With nothing
        /// selected, the info editor comes to the front with a workspace-specific message;
        /// otherwise each selected entity is appended in turn. Drawing of the lower panel is
        /// suspended throughout and resumed in the finally block, even on error.
        /// </summary>
        private void RefreshPreview()
        {
            // Calls from another thread are sent synchronously to the control's own thread and
            // handled there by the same method.
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() =>
                {
                    RefreshPreview();
                }));
                return;
            }
            try
            {
                // Without a window handle there is nothing to draw into, so the method leaves
                // early; the finally block still runs ResumeDrawing.
                if (!IsHandleCreated)
                    return;
                NativeMethods.SuspendDrawing(mainSplitContainerEx.Panel2);
                previewRichTextBox.Clear();
                // Ids of entities already shown, so an entity reached through several selected
                // rows is previewed only once.
                List<Guid> previewedItemsList = new List<Guid>();
                var selectedItems = listView.SelectedItems.Cast<GarvetroEntityListViewItem>();
                if (selectedItems.Count() == 0)
                {
                    infoTextEditor.BringToFront();
                    previewRichTextBox.Clear();
                    switch (Workspace)
                    {
                        case PublicationPaneWorkspace.Reference:
                            // A resource text starting with "{" is loaded as RTF; any other text
                            // is set as plain text. The same test is made for each workspace.
                            if (ZenlaNia.Resources.WordAddIn.PublicationPane_NoSelection_Reference.StartsWith("{"))
                            {
                                infoTextEditor.Rtf = ZenlaNia.Resources.WordAddIn.PublicationPane_NoSelection_Reference;
                            }
                            else
                            {
                                infoTextEditor.Text = ZenlaNia.Resources.WordAddIn.PublicationPane_NoSelection_Reference;
                            }
                            break;
                        case PublicationPaneWorkspace.Knowledge:
                            if (ZenlaNia.Resources.WordAddIn.PublicationPane_NoSelection_KnowledgeItem.StartsWith("{"))
                            {
                                infoTextEditor.Rtf = ZenlaNia.Resources.WordAddIn.PublicationPane_NoSelection_KnowledgeItem;
                            }
                            else
                            {
                                infoTextEditor.Text = ZenlaNia.Resources.WordAddIn.PublicationPane_NoSelection_KnowledgeItem;
                            }
                            break;
                        case PublicationPaneWorkspace.Chapter:
                            if (ZenlaNia.Resources.WordAddIn.PublicationPane_NoSelection_Chapter.StartsWith("{"))
                            {
                                infoTextEditor.Rtf = ZenlaNia.Resources.WordAddIn.PublicationPane_NoSelection_Chapter;
                            }
                            else
                            {
                                infoTextEditor.Text = ZenlaNia.Resources.WordAddIn.PublicationPane_NoSelection_Chapter;
                            }
                            break;
                        // Other workspaces leave the info editor as it was.
                        default:
                            break;
                    }
                    infoTextEditor.ChangeFont(SystemFonts.MessageBoxFont);
                }
                else
                {
                    previewRichTextBox.BringToFront();
                    foreach (GarvetroEntityListViewItem s in selectedItems)
                    {
                        if (s.Entity == null)
                        {
                            continue;
                        }
                        if (previewedItemsList.Contains(s.Entity.Id))
                        {
                            continue;
                        }
                        // Items after the first are split from earlier ones by a line break.
                        if (previewRichTextBox.Text.Length > 0)
                            previewRichTextBox.AppendText("\r\n");
                        // Rows that carry an EntityLink show the reference's own RTF text; other
                        // references are composed with the document's citation style below.
                        if (s.Entity is Reference && s.EntityLink != null)
                        {
                            previewRichTextBox.SelectedRtf = ((Reference)s.Entity).ToString(TextFormat.Rtf);
                            // Moves the caret to the end of the current selection so the next item
                            // is appended after this one.
                            previewRichTextBox.SelectionStart = previewRichTextBox.SelectionStart + previewRichTextBox.SelectionLength;
                        }
                        else if (s.Entity is Reference)
                        {
                            try
                            {
                                PreviewCompositionOptions options = PreviewCompositionOptions.CreateSimplePreviewOptions();
                                options.CitationStyle = DocumentWrapper.CitationStyle;
                                // Composes a preview for this single reference with the simple
                                // preview options.
                                previewRichTextBox.SelectedRtf = CitationManager.ComposePreview(new[] { (Reference)s.Entity }, options);
                            }
                            catch (Exception ex)
                            {
                                Telemetry.TrackException(ex, SeverityLevel.Error);
                                previewRichTextBox.Text = ex.Message;
                            }
                            previewRichTextBox.SelectionStart = previewRichTextBox.SelectionStart + previewRichTextBox.SelectionLength;
                        }
                        else if (s.Entity is KnowledgeItem)
                        {
                            KnowledgeItem knowledgeItem = s.Entity as KnowledgeItem;
                            if (knowledgeItem == null)
                            {
                                previewRichTextBox.Text = string.Empty;
                                return;
                            }
                            switch (knowledgeItem.KnowledgeItemType)
                            {
                                case KnowledgeItemType.Image:
                                    // How an image knowledge item is shown depends on the kind of
                                    // its linked resource: a note for no file, a note for a remote
                                    // address, the image itself for local kinds, and a note
                                    // otherwise.
                                    switch (knowledgeItem.Address.LinkedResourceType)
                                    {
                                        case LinkedResourceType.None:
                                            // The note is appended at the end and its span
                                            // highlighted in yellow, and then the back colour at
                                            // the empty caret is set to white so later text
                                            // appended there does not inherit the yellow.
                                            previewRichTextBox.Select(previewRichTextBox.Text.Length, 0);
                                            int errorStart = previewRichTextBox.SelectionStart;
                                            previewRichTextBox.AppendText(string.Format(ZenlaNia.Resources.WordAddIn.PublicationPanePreview_knowledgeItemHasNoFile, knowledgeItem.ToString()));
                                            previewRichTextBox.Select(errorStart, previewRichTextBox.Text.Length - errorStart);
                                            previewRichTextBox.SelectionBackColor = Color.Yellow;
                                            previewRichTextBox.Select(previewRichTextBox.Text.Length, 0);
                                            previewRichTextBox.SelectionBackColor = Color.White;
                                            break;
                                        case LinkedResourceType.Uri:
                                            // A remote address is shown as unescaped text with the
                                            // same yellow highlight; no image is loaded for it.
                                            Uri url = knowledgeItem.Address.ResolveSafe();
                                            if (url == null) return;

                                            previewRichTextBox.Select(previewRichTextBox.Text.Length, 0);
                                            int urlStart = previewRichTextBox.SelectionStart;
                                            previewRichTextBox.AppendText(string.Format(ZenlaNia.Resources.WordAddIn.PublicationPanePreview_remoteUri, url.ToString(UriFormatStyle.Unescaped)));
                                            previewRichTextBox.Select(urlStart, previewRichTextBox.Text.Length - urlStart);
                                            previewRichTextBox.SelectionBackColor = Color.Yellow;
                                            previewRichTextBox.Select(previewRichTextBox.Text.Length, 0);
                                            previewRichTextBox.SelectionBackColor = Color.White;
                                            break;
                                        case LinkedResourceType.Bitmap:
                                        case LinkedResourceType.Document:
                                        case LinkedResourceType.Image:
                                        case LinkedResourceType.Srcx:
                                            // Local kinds are resolved to a path; if that gives no
                                            // URI or no file exists, the cache is refreshed for
                                            // the document's known project and the address
                                            // resolved again.
                                            Uri uri = knowledgeItem.Address.ResolveSafe();

                                            if (uri == null || !uri.IsExistingFile())
                                            {
                                                GarvetroBridge.KnowledgeItemUpdateCache(knowledgeItem, DocumentWrapper.KnownProject);
                                                uri = knowledgeItem.Address.ResolveSafe();
                                            }
                                            try
                                            {
                                                previewRichTextBox.Select(previewRichTextBox.Text.Length, 0);
                                                // The image is disposed when the block ends; a
                                                // thumbnail built from it is inserted in its place
                                                // when the image is too large.
                                                using (var image = Image.FromFile(uri.GetLocalPathSafe()))
                                                {
                                                    // The too-large test uses the preview box size,
                                                    // while the target size comes from the lower panel
                                                    // minus the box's margins.
                                                    if (image.Width > previewRichTextBox.Width || image.Height > previewRichTextBox.Height)
                                                    {
                                                        Image.GetThumbnailImageAbort myCallback = () => false;

                                                        double ratio = 0;

                                                        double targetWidth;
                                                        double targetheight;
                                                        // Wider images are fitted to the width and taller or
                                                        // square ones to the height, keeping the aspect
                                                        // ratio. With the designer sizes (panel 454 wide,
                                                        // left margin 20), a 1200×800 image gives target
                                                        // width 454 − 40 = 414, ratio 1200 / 414 ≈ 2.90 and
                                                        // height 800 / 2.90 ≈ 276.
                                                        if (image.Width > image.Height)
                                                        {
                                                            ratio = (double)image.Width / (mainSplitContainerEx.Panel2.Width - (previewRichTextBox.Margin.Left * 2));
                                                            targetWidth = mainSplitContainerEx.Panel2.Width - (previewRichTextBox.Margin.Left * 2);
                                                            targetheight = image.Height / ratio;
                                                        }
                                                        else
                                                        {
                                                            // Taller case with the designer sizes: panel height
                                                            // 570 − 414 − 5 = 151 and top margin 10 give a
                                                            // target height of 131; a 600×1000 image has ratio
                                                            // 1000 / 131 ≈ 7.63 and width 600 / 7.63 ≈ 78.6, cut
                                                            // to 78 by the int cast.
                                                            ratio = (double)image.Height / (mainSplitContainerEx.Panel2.Height - (previewRichTextBox.Margin.Top * 2));
                                                            targetheight = mainSplitContainerEx.Panel2.Height - (previewRichTextBox.Margin.Top * 2);
                                                            targetWidth = image.Width / ratio;
                                                        }

                                                        // The abort callback always returns false, so the
                                                        // thumbnail is never cancelled.
                                                        var bitmap = image.GetThumbnailImage((int)targetWidth, (int)targetheight, myCallback, IntPtr.Zero);
                                                        previewRichTextBox.InsertImage(bitmap);
                                                    }
                                                    else
                                                    {
                                                        previewRichTextBox.InsertImage(image);
                                                    }
                                                }
                                            }
                                            catch (Exception)
                                            {
                                                previewRichTextBox.Select(previewRichTextBox.Text.Length, 0);
                                                int bitmapErrorStart = previewRichTextBox.SelectionStart;
                                                previewRichTextBox.AppendText(string.Format(ZenlaNia.Resources.WordAddIn.PublicationPanePreview_noValidBitmap, uri.ToString(UriFormatStyle.Unescaped)));
                                                previewRichTextBox.Select(bitmapErrorStart, previewRichTextBox.Text.Length - bitmapErrorStart);
                                                previewRichTextBox.SelectionBackColor = Color.Yellow;
                                                previewRichTextBox.Select(previewRichTextBox.Text.Length, 0);
                                                previewRichTextBox.SelectionBackColor = Color.White;
                                            }
                                            break;
                                        // File-name addresses and any kinds not listed above get a
                                        // yellow note that the file is not given as a URI.
                                        case LinkedResourceType.FileName:
                                        default:
                                            previewRichTextBox.Select(previewRichTextBox.Text.Length, 0);
                                            int fileNameErrorStart = previewRichTextBox.SelectionStart;
                                            previewRichTextBox.AppendText(string.Format(ZenlaNia.Resources.WordAddIn.PublicationPanePreview_knowledgeItemFileIsNotAnUri, knowledgeItem.Address));
                                            previewRichTextBox.Select(fileNameErrorStart, previewRichTextBox.Text.Length - fileNameErrorStart);
                                            previewRichTextBox.SelectionBackColor = Color.Yellow;
                                            previewRichTextBox.Select(previewRichTextBox.Text.Length, 0);
                                            previewRichTextBox.SelectionBackColor = Color.White;
                                            break;
                                    }
                                    // When the knowledge item has a reference, that reference is
                                    // composed under it with the item's page-range appendix and
                                    // shaded light gray, and the caret colour is then reset to
                                    // white.
                                    if (knowledgeItem.Reference != null)
                                    {
                                        previewRichTextBox.AppendText("\r\n");
                                        previewRichTextBox.Select(previewRichTextBox.Text.Length, 0);
                                        int referenceStart = previewRichTextBox.SelectionStart;

                                        PreviewCompositionOptions options = PreviewCompositionOptions.CreateSimplePreviewOptions();
                                        options.CitationStyle = DocumentWrapper.CitationStyle;
                                        options.PageRangeAppendix = knowledgeItem.GetPageRangeAppendix();

                                        previewRichTextBox.SelectedRtf = CitationManager.ComposePreview(new[] { knowledgeItem?.Reference }, options);
                                        previewRichTextBox.Select(referenceStart, previewRichTextBox.Text.Length - referenceStart);
                                        previewRichTextBox.SelectionBackColor = Color.LightGray;
                                        previewRichTextBox.Select(previewRichTextBox.Text.Length, 0);
                                        previewRichTextBox.SelectionBackColor = Color.White;
                                    }
                                    break;

                                // Core statements are inserted as plain text, without formatting.
                                case KnowledgeItemType.CoreStatement:
                                    previewRichTextBox.Select(previewRichTextBox.Text.Length, 0);
                                    previewRichTextBox.SelectedText = knowledgeItem.CoreStatement;
                                    break;
                                // Other knowledge items are inserted as their RTF text, followed
                                // by the same gray reference block as image items.
                                default:
                                    previewRichTextBox.Select(previewRichTextBox.Text.Length, 0);
                                    previewRichTextBox.SelectedRtf = knowledgeItem.TextRtf;
                                    if (knowledgeItem.Reference != null)
                                    {
                                        previewRichTextBox.AppendText("\r\n");
                                        previewRichTextBox.Select(previewRichTextBox.Text.Length, 0);
                                        int referenceStart = previewRichTextBox.SelectionStart;

                                        PreviewCompositionOptions options = PreviewCompositionOptions.CreateSimplePreviewOptions();
                                        options.CitationStyle = DocumentWrapper.CitationStyle;
                                        options.PageRangeAppendix = knowledgeItem.GetPageRangeAppendix();

                                        previewRichTextBox.SelectedRtf = CitationManager.ComposePreview(new[] { knowledgeItem?.Reference }, options);
                                        previewRichTextBox.Select(referenceStart, previewRichTextBox.Text.Length - referenceStart);
                                        previewRichTextBox.SelectionBackColor = Color.LightGray;
                                        previewRichTextBox.Select(previewRichTextBox.Text.Length, 0);
                                        previewRichTextBox.SelectionBackColor = Color.White;
                                    }
                                    break;
                            }
                        }
                        else if (s.Entity is Category)
                        {
                            Category cat = s.Entity as Category;
                            // Lines are indented by five spaces per level, with ancestors inserted
                            // above, so the path reads from the root down. For a category at level
                            // 2 whose parent is at level 1 and grandparent at level 0, the lines
                            // carry 0, 5 and 10 leading spaces.
                            StringBuilder path = new StringBuilder(new string(' ', cat.Level * 5) + cat.ToString());

                            for (var parent = cat.ParentCategory; parent != null; parent = parent.ParentCategory)
                            {
                                path.Insert(0, "\r\n");
                                path.Insert(0, new string(' ', parent.Level * 5) + parent.ToString());
                            }
                            previewRichTextBox.SelectedText = path.ToString();

                        }
                        else if (s.Entity is Keyword)
                        {
                            // Keywords show only their full name.
                            previewRichTextBox.SelectedText = s.Entity.FullName;
                        }
                        // Recorded after rendering so later rows with the same entity are skipped.
                        previewedItemsList.Add(s.Entity.Id);
                    }
                    // The message-box system font is set over everything inserted, so composed RTF
                    // and plain text look the same.
                    previewRichTextBox.ChangeFont(SystemFonts.MessageBoxFont);
                }

                NativeMethods.SetPadding(previewRichTextBox, new Padding(10, 10, 10, 0));
            }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex);
            }
            finally
            {
                NativeMethods.ResumeDrawing(mainSplitContainerEx.Panel2);
            }
            return;
        }

        /// <summary>
        /// A null entity leaves the selection as it is; otherwise the first row with the entity's
        /// id is selected.
        /// </summary>
        internal void SelectItem(GarvetroEntity entity)
        {
            if (entity == null)
                return;
            ListView.SelectFirst(entity.Id);
        }
        internal void SelectTopItem(bool ignoredCategoryKeywordItem = false)
        {
            //Excluded Category and Keyword items, refs #8869
            if (ignoredCategoryKeywordItem)
            {
                // Picks the first visible row that has an entity and is not a parent row; with
                // none, it falls back to the same SelectFirst call as the other branch.
                var firstItem = listView.ListViewItems.VisibleItems.FirstOrDefault(item => item.Entity != null && !item.IsParent);
                if (firstItem == null)
                    listView.SelectFirst(Guid.Empty);
                else
                    listView.SelectItem(firstItem);
            }
            else
            {
                listView.SelectFirst(Guid.Empty);
            }
        }
        /// <summary>
        /// A new citation style changes the composed reference text, so the preview is rebuilt.
        /// </summary>
        private void DocumentWrapper_CitationStyleChanged(object sender, EventArgs e)
        {
            RefreshPreview();
        }
        /// <summary>
        /// The preview is rebuilt before hosts are notified, so handlers see it already refreshed.
        /// The label is hidden whenever rows are visible and re-shown only when none are visible
        /// after a non-empty filter; its text is the one last set by FilterAsync.
        /// </summary>
        private void GarvetroEntityListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshPreview();
            OnSelectedIndexChanged();
            if (ListView.ListViewItems.VisibleItemsCount > 0)
            {
                infoLabel.Hide();
            }
            if (ListView.ListViewItems.VisibleItemsCount == 0 && !string.IsNullOrEmpty(_filter))
            {
                infoLabel.Show();
            }
        }
        private void GarvetroEntityListView_SelectedItemContentChanged(object sender, EventArgs e)
        {
            RefreshPreview();
        }

        /// <summary>
        /// Insertion goes through the list view's double-click path, the same as
        /// PerformDoubleClick.
        /// </summary>
        private void InsertButton_Click(object sender, EventArgs e)
        {
            listView.PerformDoubleClick();
        }

        /// <summary>
        /// Builds the layout: a horizontal split with listView and the hidden infoLabel on top, and
        /// infoTextEditor and previewRichTextBox below. The list view runs in virtual, details mode
        /// with check boxes. Only its SelectedIndexChanged is wired here; the other handlers are
        /// added by Observe once a DocumentWrapper is set.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GarvetroEntityTabPageControl));
            mainSplitContainerEx = new SplitContainer();
            infoLabel = new ZenlaNia.Controls.Label();
            listView = new GarvetroEntityListView();
            infoTextEditor = new TextBoxEx();
            previewRichTextBox = new ZenlaNia.Controls.TextEditor();
            imageList = new ImageList(components);
            ((ISupportInitialize)(mainSplitContainerEx)).BeginInit();
            mainSplitContainerEx.Panel1.SuspendLayout();
            mainSplitContainerEx.Panel2.SuspendLayout();
            mainSplitContainerEx.SuspendLayout();
            SuspendLayout();
            // 
            // mainSplitContainerEx
            // 
            mainSplitContainerEx.Dock = DockStyle.Fill;
            mainSplitContainerEx.Location = new System.Drawing.Point(0, 0);
            mainSplitContainerEx.Name = "mainSplitContainerEx";
            mainSplitContainerEx.Orientation = Orientation.Horizontal;
            // 
            // mainSplitContainerEx.Panel1
            // 
            mainSplitContainerEx.Panel1.Controls.Add(infoLabel);
            mainSplitContainerEx.Panel1.Controls.Add(listView);
            // 
            // mainSplitContainerEx.Panel2
            // 
            mainSplitContainerEx.Panel2.Controls.Add(infoTextEditor);
            mainSplitContainerEx.Panel2.Controls.Add(previewRichTextBox);
            mainSplitContainerEx.Size = new System.Drawing.Size(454, 570);
            mainSplitContainerEx.SplitterDistance = 414;
            mainSplitContainerEx.SplitterWidth = 5;
            mainSplitContainerEx.TabIndex = 0;
            // 
            // infoLabel
            // 
            infoLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            infoLabel.AutoSize = false;
            infoLabel.Location = new System.Drawing.Point(40, 40);
            infoLabel.Margin = new Padding(40);
            infoLabel.Name = "infoLabel";
            infoLabel.Size = new System.Drawing.Size(374, 243);
            infoLabel.Style = ZenlaNia.Controls.LabelStyle.SmallText;
            infoLabel.TabIndex = 2;
            infoLabel.Text = "Ihre Suche nach \"Test\" ergabe leider keine Treffer.";
            infoLabel.Visible = false;
            // 
            // listView
            // 
            listView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            listView.CheckBoxes = true;
            listView.Dock = DockStyle.Fill;
            listView.Font = new Font("Segoe UI", 9F);
            listView.FullRowSelect = true;
            listView.HeaderStyle = ColumnHeaderStyle.None;
            listView.Location = new System.Drawing.Point(0, 0);
            listView.Name = "listView";
            listView.ShowItemToolTips = true;
            listView.Size = new System.Drawing.Size(454, 414);
            listView.TabIndex = 0;
            listView.UseCompatibleStateImageBehavior = false;
            listView.View = System.Windows.Forms.View.Details;
            listView.VirtualMode = true;
            listView.Workspace = PublicationPaneWorkspace.Reference;
            listView.SelectedIndexChanged += GarvetroEntityListView_SelectedIndexChanged;
            // 
            // infoTextEditor
            // 
            infoTextEditor.AllowContextMenu = false;
            infoTextEditor.AllowCopy = false;
            infoTextEditor.AllowCut = false;
            infoTextEditor.AllowPaste = false;
            infoTextEditor.AllowUndo = false;
            infoTextEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            infoTextEditor.BorderStyle = ZenlaNia.Controls.BorderStyle.None;
            infoTextEditor.Location = new System.Drawing.Point(10, 10);
            infoTextEditor.Multiline = true;
            infoTextEditor.Name = "infoTextEditor";
            infoTextEditor.ReadOnly = true;
            infoTextEditor.ScrollBars = RichTextBoxScrollBars.Vertical;
            infoTextEditor.Size = new System.Drawing.Size(436, 136);
            infoTextEditor.TabIndex = 3;
            // 
            // previewRichTextBox
            // 
            previewRichTextBox.AllowContextMenu = false;
            previewRichTextBox.AllowCopy = false;
            previewRichTextBox.AllowCut = false;
            previewRichTextBox.AllowPaste = false;
            previewRichTextBox.AllowUndo = false;
            previewRichTextBox.Dock = DockStyle.Fill;
            previewRichTextBox.Location = new System.Drawing.Point(0, 0);
            previewRichTextBox.Margin = new Padding(20, 10, 20, 0);
            previewRichTextBox.Multiline = true;
            previewRichTextBox.Name = "previewRichTextBox";
            previewRichTextBox.ReadOnly = true;
            previewRichTextBox.Size = new System.Drawing.Size(454, 151);
            previewRichTextBox.TabIndex = 2;
            // 
            // imageList
            // 
            imageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList.ImageStream");
            imageList.TransparentColor = Color.Transparent;
            imageList.Images.SetKeyName(0, "Cite.png");
            imageList.Images.SetKeyName(1, "Gear.png");
            // 
            // GarvetroEntityTabPageControl
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            BackColor = Color.Transparent;
            Controls.Add(mainSplitContainerEx);
            Font = new Font("Segoe UI", 9F);
            Name = "GarvetroEntityTabPageControl";
            Size = new System.Drawing.Size(454, 570);
            mainSplitContainerEx.Panel1.ResumeLayout(false);
            mainSplitContainerEx.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(mainSplitContainerEx)).EndInit();
            mainSplitContainerEx.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
