/*
 * Lets the user pick where a section bibliography starts, either at a bookmark or at a heading
 * paragraph before the current selection, and then inserts a new bibliography or moves an existing
 * one there. When the form loads, a background worker builds a cached node list for each
 * bibliography type while a progress dialog is shown modally, and hands the nodes to the tree
 * through Invoke. Choosing a type in the combo box clears the tree and refills it from that cache.
 * Selecting a node enables OK, which calls Accept with the node's Range tag. The ActiveNode field
 * marks the node tied to the bibliography being edited, so that node is preselected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZenlaNia.ApplicationInsights;
using Button = ZenlaNia.Controls.Button;
using Infragistics.Win.UltraWinTree;
using Microsoft.Office.Interop.Word;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.WordAddIn.Interop;
using ZenlaNia.Garvetro.WordAddIn.Controls;
using ZenlaNia.Controls;
using ZenlaNia.Resources;

namespace ZenlaNia.Garvetro.WordAddIn.Forms
{
    public class SectionBibliographyDialog : FormBase
    {

        #region Constructor

        /// <summary>
        /// A null sectionBibliography means a new one is inserted. Otherwise its Type preselects
        /// the combo box and its Id picks the node to highlight.
        /// </summary>
        public SectionBibliographyDialog(DocumentWrapper documentWrapper, WordSectionBibliography sectionBibliography)
        {
            DocumentWrapper = documentWrapper;
            Document        = documentWrapper.Document;
            SectionBibliography = sectionBibliography;

            InitializeComponent();
        }

        #endregion

        #region Fields

        /// <summary>
        /// This is the node whose add-in bookmark target id equals SectionBibliography.Id. It stays
        /// null for a new bibliography or when nothing matches, and if several nodes match, the
        /// last one scanned wins.
        /// </summary>
        UltraTreeNode ActiveNode;
        /// <summary>
        /// Node cache per type, filled once by RefreshSections. Switching the combo box back and
        /// forth reuses the same node objects instead of scanning the document again.
        /// </summary>
        Dictionary<WordSectionBibliographyType, List<UltraTreeNode>> _list = new Dictionary<WordSectionBibliographyType, List<UltraTreeNode>>();

        System.ComponentModel.IContainer components = null;
        GarvetroHelpBox helpBox;
        Button okButton;
        Button cancelledButton;
        ZenlaNia.Controls.Label titleLabel;
        ComboBox sectionTypeComboBox;
        Tree sectionTree;
        ZenlaNia.Controls.Label sectionTypeLabel;
        ZenlaNia.Controls.Label lineLabel;

        #endregion

        #region Properties

        Document Document { get; }
        DocumentWrapper DocumentWrapper { get; }
        WordSectionBibliography SectionBibliography { get; }

        #endregion

        #region Methods

        void Accept()
        {
            // The type is used only when inserting a new bibliography. Reading SelectedNodes[0]
            // relies on OK being enabled only after AfterSelect reports a selection. The tree is
            // single-select, so this is the one chosen node, and its Tag is the Range stored by
            // RefreshSections.
            var type = (WordSectionBibliographyType)((ComboBoxHelper)sectionTypeComboBox.SelectedItem).Value;
            var sectionRange = sectionTree.SelectedNodes[0].Tag as Range;

            // An existing bibliography keeps its type. Only its cross-reference bookmark is moved
            // to the chosen range, with the add-in's bookmark of its section, and the publication
            // is reformatted.
            if (SectionBibliography != null)
            {
                SectionBibliography.CrossRefBookmark.Start = sectionRange.Start;
                SectionBibliography.CrossRefBookmark.End = sectionRange.End;
                RangeUtility.MoveBookmark(sectionRange, BookmarkTargetType.ReferenceList, SectionBibliography.Id);
                DocumentWrapper.FormatPublication(false);
            }
            else
            {
                // Close follows in both branches.
                DocumentWrapper.InsertSectionBibliography(type, sectionRange);
            }

            Close();
        }

        /// <summary>
        /// The worker's completion handler closes the progress dialog, so ShowDialog returns only
        /// after every type has been cached.
        /// </summary>
        void Initialize()
        {
            try
            {
                using(ProgressDialog dialog = new ProgressDialog())
                {
                    var worker = new System.ComponentModel.BackgroundWorker();
                    worker.RunWorkerCompleted += (s, ee) => dialog.Close();
                    worker.DoWork += (s, ee) =>
                    {
                        // The cache is prefilled for every enum value. A value with no case in
                        // RefreshSections' switch gets an empty list.
                        foreach(WordSectionBibliographyType type in Enum.GetValues(typeof(WordSectionBibliographyType)))
                        {
                            RefreshSections(type);
                        }
                    };
                    worker.RunWorkerAsync();
                    dialog.ShowDialog(this, "");
                }

                // Changing SelectedIndex raises SelectedIndexChanged, which clears the nodes the
                // worker appended and refills the tree for one type. The enum value is used as the
                // index, which matches only while Localize adds Bookmark first and Heading second.
                if(SectionBibliography != null)
                    sectionTypeComboBox.SelectedIndex = (int)SectionBibliography.Type;
                else
                {
                    sectionTypeComboBox.SelectedIndex = 0;
                    // With no bookmarks before the selection the Bookmark list is empty, so the
                    // dialog falls back to headings at index 1.
                    if(sectionTree.Nodes.Count == 0)
                        sectionTypeComboBox.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading shows the error and closes the dialog.
                WordEngine.ShowExceptionDialog(ex);
                Close();
            }
        }

        public override void Localize()
        {
            helpBox.ShowHelp(WordAddInHelpContext.SeperateBibliographiesToChapters);
            helpBox.ChangeColorScheme(Drawing.ColorSchemes.Blue);
            Text = ZenlaNia.Resources.WordAddIn.SectionBibliographyDialog_text;
            titleLabel.Text = ZenlaNia.Resources.WordAddIn.SectionBibliographyDialog_titleLabel;
            sectionTypeLabel.Text = ZenlaNia.Resources.WordAddIn.SectionBibliographyDialog_sectionTypeLabel;

            // The order of these two items defines the index-to-type mapping that Initialize
            // relies on.
            sectionTypeComboBox.Items.Add(new ComboBoxHelper(WordSectionBibliographyType.Bookmark, ZenlaNia.Resources.WordAddIn.SectionBibliographyType_Bookmark));
            sectionTypeComboBox.Items.Add(new ComboBoxHelper(WordSectionBibliographyType.Heading, ZenlaNia.Resources.WordAddIn.SectionBibliographyType_Heading));

            LocalizationSupport.LocalizeControls(this, cancelledButton, okButton);
        }

        /// <summary>
        /// Called on the worker thread from Initialize and on the UI thread from the combo box
        /// handler. In both cases, tree changes go through Invoke.
        /// </summary>
        void RefreshSections(WordSectionBibliographyType type)
        {
            try
            {

                if (_list.ContainsKey(type) == false)
                {
                    // This holds a character position, not a Range. It bounds both scans, and it
                    // is read only when a type's list is first built.
                    var range = WordEngine.Application.Selection.Range.Start;
                    var _newList = new List<UltraTreeNode>();
                    _list[type] = _newList;

                    switch (type)
                    {
                        case WordSectionBibliographyType.Bookmark:
                            var bookmarks = DocumentUtility.GetBookmarksBeforeRange(Document, range);
                            foreach (Bookmark bookmark in bookmarks)
                            {
                                // A failing bookmark is tracked and skipped, so one bad entry does
                                // not empty the list.
                                try
                                {
                                    var bookmarkInfo = RangeUtility.GetGarvetroBookmarkInfo(bookmark.Range, BookmarkTargetType.ReferenceList);
                                    var node = new UltraTreeNode
                                    {
                                        Tag = bookmark.Range,
                                        Text = bookmark.Name,
                                    };
                                    _newList.Add(node);

                                    // When the range has no add-in bookmark info, the
                                    // null-conditional yields null and the node is not made
                                    // active.
                                    if (SectionBibliography != null && bookmarkInfo?.TargetId.ToString() == SectionBibliography.Id)
                                        ActiveNode = node;
                                }
                                catch (Exception ex)
                                {
                                    ex.Track();
                                }
                            }
                            break;
                        case WordSectionBibliographyType.Heading:
                            var paragraphs = DocumentUtility.GetParagraphsBeforeRange(Document, range);

                            for (int i = 0; i < paragraphs.Count; i++)
                            {
                                try
                                {
                                    var paragraphRange = paragraphs.GetRangeAtIndex(i);
                                    var bookmarkInfo = RangeUtility.GetGarvetroBookmarkInfo(paragraphRange.Range, BookmarkTargetType.ReferenceList);
                                    var node = new UltraTreeNode
                                    {
                                        Tag = paragraphRange.Range
                                    };
                                    // Custom1, when set, is put before the trimmed paragraph text,
                                    // separated by one space.
                                    if (!string.IsNullOrEmpty(paragraphRange.Custom1))
                                        node.Text = paragraphRange.Custom1 + " " + paragraphRange.Text.Trim();
                                    else
                                        node.Text = paragraphRange.Text.Trim();

                                    var level = paragraphRange.StyleOutlineLevel;
                                    if (level != WdOutlineLevel.wdOutlineLevel1)
                                    {
                                        // Sub-levels are indented by widening an empty image slot:
                                        // (level minus one) times ScaleX(10), less ScaleX(2). At
                                        // level 3 with ScaleX returning its input, (3 - 1) * 10 -
                                        // 2 = 18 pixels. Level 1 reserves no image space and sits
                                        // flush.
                                        var spaceWidth = ((int)((int)level % 10) - 1) * Control2.ScaleX(10) - Control2.ScaleX(2);
                                        node.Override.ImageSize = new System.Drawing.Size(spaceWidth, 1);
                                        node.Override.ReserveImageSpace = Infragistics.Win.DefaultableBoolean.True;
                                    }

                                    _newList.Add(node);

                                    if (SectionBibliography != null && bookmarkInfo?.TargetId.ToString() == SectionBibliography.Id)
                                        ActiveNode = node;
                                }
                                catch (Exception ex)
                                {
                                    ex.Track();
                                }
                            }
                            break;
                    }
                }

                // This appends the cached nodes without clearing the tree. The combo box handler
                // clears it first; the worker calls made during Initialize do not.
                Invoke(new MethodInvoker(() =>
                {
                    sectionTree.Nodes.AddRange(_list[type].ToArray());
                    if (ActiveNode != null)
                    {
                        // ActiveNode may belong to the other type's list, so it is selected only
                        // when it is among the nodes now shown.
                        if (sectionTree.Nodes.Contains(ActiveNode))
                        {
                            sectionTree.ActiveNode = ActiveNode;
                            ActiveNode.Selected = true;
                        }
                    }
                }));
            }
            catch (Exception ex)
            {
                // Errors are tracked but not shown, leaving the tree with whatever was already
                // added.
                ex.Track(ApplicationInsights.SeverityLevel.Error);
            }
        }

        #endregion

        #region Events

        #region Form

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Initialize reads the Word document, so it is skipped at design time.
            if (!Environment.DesignTime)
                Initialize();
        }

        #endregion
        #region Buttons

        void okButton_Click(object sender, EventArgs e) => Accept();

        #endregion
        #region TreeView

        void sectionTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // OK stays disabled until AfterSelect reports a selection in the refilled tree.
                okButton.Enabled = false;
                sectionTree.Nodes.Clear();
                var type = (WordSectionBibliographyType)((ComboBoxHelper)sectionTypeComboBox.SelectedItem).Value;
                RefreshSections(type);
            }
            catch (Exception ex)
            {
                WordEngine.ShowExceptionDialog(ex);
            }
        }

        void sectionTree_AfterSelect(object sender, SelectEventArgs e)
        {
            // Disabling OK when the selection becomes empty keeps Accept from reading
            // SelectedNodes[0] with nothing selected.
            okButton.Enabled = e.NewSelections.Count > 0;
        }

        #endregion

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// The dialog text and the titleLabel and sectionTypeLabel texts set here are replaced by
        /// Localize with resource strings. OK starts disabled and returns DialogResult.OK. The tree
        /// is single-select with copy, cut, delete and paste turned off. It reserves no image space
        /// by default, so only indented heading nodes get it.
        /// </summary>
        void InitializeComponent()
        {
            var treeOverride = new Infragistics.Win.UltraWinTree.Override();
            var nodeAppearance = new Infragistics.Win.Appearance();
            helpBox = new GarvetroHelpBox();
            okButton = new Button();
            cancelledButton = new Button();
            titleLabel = new ZenlaNia.Controls.Label();
            sectionTypeComboBox = new ComboBox();
            sectionTree = new Tree();
            sectionTypeLabel = new ZenlaNia.Controls.Label();
            lineLabel = new ZenlaNia.Controls.Label();
            ((System.ComponentModel.ISupportInitialize)sectionTree).BeginInit();
            SuspendLayout();

            helpBox.CausesValidation = false;
            helpBox.Dock = DockStyle.Right;
            helpBox.Font = new System.Drawing.Font("Segoe UI", 9f);
            helpBox.Location = new System.Drawing.Point(505, 0);
            helpBox.Margin = new Padding(10, 3, 3, 3);
            helpBox.Name = "helpBox";
            helpBox.Padding = new Padding(23, 23, 0, 12);
            helpBox.Size = new System.Drawing.Size(229, 424);
            helpBox.TabIndex = 6;
            helpBox.TabStop = false;

            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            okButton.DialogResult = DialogResult.OK;
            okButton.Enabled = false;
            okButton.Location = new System.Drawing.Point(299, 389);
            okButton.Margin = new Padding(3, 10, 3, 3);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(85, 23);
            okButton.TabIndex = 5;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += okButton_Click;

            cancelledButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelledButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cancelledButton.DialogResult = DialogResult.Cancel;
            cancelledButton.Location = new System.Drawing.Point(390, 389);
            cancelledButton.Name = "cancelledButton";
            cancelledButton.Size = new System.Drawing.Size(85, 23);
            cancelledButton.TabIndex = 4;
            cancelledButton.Text = "Cancel";
            cancelledButton.UseVisualStyleBackColor = true;

            titleLabel.AutoSize = false;
            titleLabel.Location = new System.Drawing.Point(20, 20);
            titleLabel.Margin = new Padding(20, 20, 0, 10);
            titleLabel.Name = "titleLabel";
            titleLabel.Size = new System.Drawing.Size(455, 56);
            titleLabel.Style = LabelStyle.Title;
            titleLabel.TabIndex = 0;
            titleLabel.Text = "Von welchem Startpunkt aus sollen die Titel für dieses Literaturverzeichnis gesammelt werden? ";

            sectionTypeComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            sectionTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            sectionTypeComboBox.FormattingEnabled = true;
            sectionTypeComboBox.Location = new System.Drawing.Point(225, 87);
            sectionTypeComboBox.Margin = new Padding(3, 3, 20, 3);
            sectionTypeComboBox.Name = "sectionTypeComboBox";
            sectionTypeComboBox.Size = new System.Drawing.Size(250, 23);
            sectionTypeComboBox.TabIndex = 2;
            sectionTypeComboBox.SelectedIndexChanged += sectionTypeComboBox_SelectedIndexChanged;

            sectionTree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            sectionTree.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            sectionTree.DrawsFocusRect = Infragistics.Win.DefaultableBoolean.False;
            sectionTree.ExpansionIndicatorImageCollapsed = Properties.Resources.TriangleClosed;
            sectionTree.ExpansionIndicatorImageCollapsedHotTracked = Properties.Resources.TriangleClosedHover;
            sectionTree.ExpansionIndicatorImageExpanded = Properties.Resources.TriangleOpen;
            sectionTree.ExpansionIndicatorImageExpandedHotTracked = Properties.Resources.TriangleOpenHover;
            sectionTree.ExpansionIndicatorSize = new System.Drawing.Size(16, 16);
            sectionTree.FullRowSelect = true;
            sectionTree.HideSelection = false;
            sectionTree.Indent = 5;
            sectionTree.Location = new System.Drawing.Point(20, 131);
            sectionTree.Margin = new Padding(3, 10, 3, 10);
            sectionTree.Name = "sectionTree";
            treeOverride.AllowCopy = Infragistics.Win.DefaultableBoolean.False;
            treeOverride.AllowCut = Infragistics.Win.DefaultableBoolean.False;
            treeOverride.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            treeOverride.AllowPaste = Infragistics.Win.DefaultableBoolean.False;
            treeOverride.CellClickAction = CellClickAction.SelectNodeOnly;
            nodeAppearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            treeOverride.NodeAppearance = nodeAppearance;
            treeOverride.ReserveImageSpace = Infragistics.Win.DefaultableBoolean.False;
            treeOverride.SelectionType = SelectType.Single;
            treeOverride.Sort = SortType.None;
            sectionTree.Override = treeOverride;
            sectionTree.Scrollable = Scrollbar.ShowIfNeeded;
            sectionTree.ScrollBounds = ScrollBounds.ScrollToFill;
            sectionTree.SettingsKey = "SectionBibliographyDialog.sectionTree";
            sectionTree.ShowLines = false;
            sectionTree.ShowRootLines = false;
            sectionTree.Size = new System.Drawing.Size(455, 238);
            sectionTree.TabIndex = 3;
            sectionTree.AfterSelect += sectionTree_AfterSelect;

            sectionTypeLabel.Location = new System.Drawing.Point(20, 90);
            sectionTypeLabel.Margin = new Padding(3, 0, 3, 0);
            sectionTypeLabel.Name = "sectionTypeLabel";
            sectionTypeLabel.Size = new System.Drawing.Size(66, 15);
            sectionTypeLabel.TabIndex = 1;
            sectionTypeLabel.Text = "Verweistyp:";

            lineLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lineLabel.AutoSize = false;
            lineLabel.BackColor = System.Drawing.Color.FromArgb(133, 133, 133);
            lineLabel.Location = new System.Drawing.Point(20, 120);
            lineLabel.Margin = new Padding(3, 0, 3, 0);
            lineLabel.Name = "lineLabel";
            lineLabel.Size = new System.Drawing.Size(454, 1);
            lineLabel.TabIndex = 45;

            AcceptButton = okButton;
            CancelButton = cancelledButton;
            ClientSize = new System.Drawing.Size(734, 424);
            Controls.Add(lineLabel);
            Controls.Add(sectionTypeLabel);
            Controls.Add(sectionTree);
            Controls.Add(sectionTypeComboBox);
            Controls.Add(cancelledButton);
            Controls.Add(okButton);
            Controls.Add(helpBox);
            Controls.Add(titleLabel);
            Font = new System.Drawing.Font("Segoe UI", 9f);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = Properties.Resources.App;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SectionBibliographyDialog";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Garvetro";
            ((System.ComponentModel.ISupportInitialize)sectionTree).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
