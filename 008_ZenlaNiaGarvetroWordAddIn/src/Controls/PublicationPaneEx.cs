/*
 * Implements a COM-visible Windows Forms task pane with four list tabs (references, knowledge
 * items, chapter view, citation placeholders) and a start tab that replaces them while no project
 * is assigned. It lets the user filter those lists and insert the selected entry into the
 * document. Assigning DocumentWrapper hands the same wrapper to every child tab control and
 * subscribes to its project, progress and formatting events; the handlers marshal to the UI thread
 * before touching controls. ChangeWorkspace runs after every tab switch: it records the workspace,
 * sets what the VBA bridge observes, points the toolbar drop-downs at the active list's menus and
 * refreshes the status bar. Filter-box typing is batched through one timer, and ProcessCmdKey
 * routes hotkeys to list navigation, insertion variants or the insert-with-options menu.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ZenlaNia;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.WordAddIn.Interop;
using ZenlaNia.Controls;
using ZenlaNia.Drawing;
using ZenlaNia.Resources;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
    using WordAddIn = ZenlaNia.Resources.WordAddIn;

    /// <summary>
    /// Defines a custom control PublicationPaneEx that extends the UserControl class used for the publication pane in a word add-in.
    /// Implements various features and functionalities such as managing different tabs, handling citations, inserting items into the document,
    /// and displaying information about citations and placeholders. This class also observes settings and updates the UI accordingly.
    /// </summary>
    /// <remarks>
    /// This control is designed to be used in Word documents for managing references, knowledge items, chapters, and placeholders in Garvetro.
    /// It supports localization and dynamic resizing for a better user experience. The class also handles document events and interacts with the Garvetro project.
    /// </remarks>
    [Guid("CA0C37B3-6265-1356-1235-527F980DD396")]
    [ProgId("ZenlaNia.Garvetro.WordAddIn.Controls.PublicationPaneEx")]
    [ComVisible(true)]
    public class PublicationPaneEx : UserControl
    {
        /// <summary>
        /// Gets or sets a value indicating whether the object will select a placeholder entry when the workspace is changed.
        /// </summary>
        /// <value><c>true</c> if [select placeholder entry on change workspace]; otherwise, <c>false</c>.</value>
        private bool _selectPlaceholderEntryOnChangeWorkspace = true;
        /// <summary>
        /// Converts a digit key to its invariant text in ProcessCmdKey. A numpad key is first
        /// mapped to the matching top-row key, so NumPad7 and D7 produce the same page-range
        /// character for the options menu.
        /// </summary>
        private KeysConverter _keysConverter = new KeysConverter();

        /// <summary>
        /// True only while the timer's Tick handler is running a filter pass. Filter checks it so
        /// that it queues a change instead of starting a second pass.
        /// </summary>
        private bool _isFiltering   = false;
        /// <summary>
        /// Set for the whole of ChangeWorkspace and cleared in its finally block. While it is set,
        /// filterToolStripTextBox_TextChanged ignores text-change events raised as the toolbar is
        /// reconfigured.
        /// </summary>
        private bool _isToolstripUpdating = false;
        /// <summary>
        /// Records that the filter text changed during a running pass. The Tick handler clears it
        /// and calls Filter once more, so the latest text is applied.
        /// </summary>
        private bool _filterPending = false;
        /// <summary>
        /// Start and end colours of the vertical gradient that OnPaintBackground draws over the
        /// whole control, top to bottom.
        /// </summary>
        private Color _backcolorGradientBegin = ProfessionalColors.ToolStripGradientBegin;
        private Color _backcolorGradientEnd   = ProfessionalColors.ToolStripGradientEnd;

        /// <summary>
        /// Created on the first Filter call and reused afterwards. Its single Tick handler does all
        /// filtering, and the handler stops the timer first, so each start yields one pass.
        /// </summary>
        private System.Windows.Forms.Timer _filterTimer;
        /// <summary>
        /// Wraps the host pane's native window, which is found lazily in OnSizeChanged. Its
        /// EraseBackground event is relayed as this control's VisibleChanged, and Dispose releases
        /// the handle.
        /// </summary>
        private NativeWindowEx _taskPaneEvent = new NativeWindowEx();
        /// <summary>
        /// Set at the very end of OnLoad. OnSizeChanged skips the host-window search until then, so
        /// layout changes during construction and designer initialization do nothing.
        /// </summary>
        private bool _loaded;

        /// <summary>
        /// Workspace most recently recorded by ChangeWorkspace. It starts as Reference to match tab
        /// index 0, and it can lag behind mainTabControl.SelectedIndex until ChangeWorkspace runs.
        /// </summary>
        private PublicationPaneWorkspace _selectedWorkspace = PublicationPaneWorkspace.Reference;

        /// <summary>
        /// Backing field of DocumentWrapper. It stays null until the property is set, so Dispose
        /// checks it before unsubscribing from the project.
        /// </summary>
        private DocumentWrapper _documentWrapper;

        #region Window Designer
        /// <summary>
        /// True while ShowStartTabPage adds and removes tab pages. ChangeWorkspace returns at once
        /// during that time, because removing pages raises SelectedIndexChanged with intermediate
        /// indices.
        /// </summary>
        private bool _suspendEvents = false;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Page order matters: ActiveGarvetroEntityTabPage, ChangeWorkspace, SelectedWorkspace and
        /// ActivateFilterTextbox all assume index 0 reference, 1 knowledge, 2 chapter, 3
        /// placeholder. Reordering pages breaks every one of these mappings.
        /// </summary>
        private TabControlEx mainTabControl;
        private System.Windows.Forms.TabPage referenceTabPage;
        private System.Windows.Forms.TabPage knowledgeTabPage;
        private System.Windows.Forms.TabPage chapterTabPage;
        /// <summary>
        /// All four tab controls share garvetroEntityListView_SelectedIndexChanged, so any
        /// selection change refreshes the status bar and the insert buttons.
        /// </summary>
        private GarvetroEntityTabPageControl referenceControl;
        private System.Windows.Forms.TabPage placeholderTabPage;
        private GarvetroEntityTabPageControl knowledgeControl;
        private GarvetroEntityTabPageControl chapterControl;
        private PlaceholderTabPageControl placeholderTabPageControl;
        private System.Windows.Forms.ToolStrip mainToolStrip;
        /// <summary>
        /// Its width is not fixed. mainToolStrip_SizeChanged gives it whatever width the other
        /// visible items of the strip leave free.
        /// </summary>
        private FilterTextBoxToolStripItem filterToolStripTextBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton toolsToolStripDropDownButton;
        private System.Windows.Forms.ImageList mainImageList;
        private System.Windows.Forms.TabPage startTabPage;
        /// <summary>
        /// Only content of the start tab. It shows project-loading text and raises
        /// KnownProjectMouseHover, whose text goes to the status label.
        /// </summary>
        private PublicationPaneInfoPanel publicationPaneInfoPanel;
        private System.Windows.Forms.ToolStrip insertToolStrip;
        private System.Windows.Forms.ToolStripButton insertToolStripButton;
        private System.Windows.Forms.ToolStripDropDownButton insertWithOptionsToolStripButton;
        private System.Windows.Forms.Panel tabControlPanel;
        private System.Windows.Forms.StatusStrip mainStatusStrip;
        /// <summary>
        /// Hidden except between the first progress event and an "END" event; ProgressChanged shows
        /// and hides it.
        /// </summary>
        private ToolStripProgressBarEx mainProgressBar;
        /// <summary>
        /// A link-style status label whose meaning depends on the workspace. In entity tabs it
        /// shows the citation style name and opens the style dialog when clicked. In the
        /// placeholder tab it offers to copy the entry's reference into the project.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel copyReferenceToProjectToolStripSplitButton;
        /// <summary>
        /// Shows citation counts or the kind of the selected knowledge item. Clicking it jumps to
        /// the next placeholder that cites the selected reference.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel infoToolStripStatusLabel;
        /// <summary>
        /// When clicked, it stores its checked state in the settings, swaps its image and raises
        /// TopMostButtonClick.
        /// </summary>
        private System.Windows.Forms.ToolStripButton topMostToolStripButton;

        /// <summary>
        /// Builds the child controls only. Settings, localization and renderers are applied in
        /// OnLoad, and document event wiring waits until DocumentWrapper is assigned.
        /// </summary>
        public PublicationPaneEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainImageList = new System.Windows.Forms.ImageList(this.components);
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolsToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.topMostToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.filterToolStripTextBox = new FilterTextBoxToolStripItem();
            this.insertToolStrip = new System.Windows.Forms.ToolStrip();
            this.insertToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.insertWithOptionsToolStripButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.mainTabControl = new TabControlEx();
            this.referenceTabPage = new System.Windows.Forms.TabPage();
            this.referenceControl = new GarvetroEntityTabPageControl();
            this.knowledgeTabPage = new System.Windows.Forms.TabPage();
            this.knowledgeControl = new GarvetroEntityTabPageControl();
            this.chapterTabPage = new System.Windows.Forms.TabPage();
            this.chapterControl = new GarvetroEntityTabPageControl();
            this.placeholderTabPage = new System.Windows.Forms.TabPage();
            this.placeholderTabPageControl = new PlaceholderTabPageControl();
            this.startTabPage = new System.Windows.Forms.TabPage();
            this.publicationPaneInfoPanel = new PublicationPaneInfoPanel();
            this.tabControlPanel = new System.Windows.Forms.Panel();
            this.mainStatusStrip = new System.Windows.Forms.StatusStrip();
            this.infoToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.copyReferenceToProjectToolStripSplitButton = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainProgressBar = new ToolStripProgressBarEx();
            this.mainToolStrip.SuspendLayout();
            this.insertToolStrip.SuspendLayout();
            this.mainTabControl.SuspendLayout();
            this.referenceTabPage.SuspendLayout();
            this.knowledgeTabPage.SuspendLayout();
            this.chapterTabPage.SuspendLayout();
            this.placeholderTabPage.SuspendLayout();
            this.startTabPage.SuspendLayout();
            this.tabControlPanel.SuspendLayout();
            this.mainStatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainImageList
            // 
            this.mainImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.mainImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.mainImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.AllowMerge = false;
            this.mainToolStrip.AutoSize = true;
            this.mainToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.mainToolStrip.CanOverflow = false;
            this.mainToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.mainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolsToolStripDropDownButton,
            this.toolStripSeparator2,
            this.topMostToolStripButton,
            this.filterToolStripTextBox});
            this.mainToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.Padding = new System.Windows.Forms.Padding(0);
            this.mainToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mainToolStrip.Size = new System.Drawing.Size(400, 25);
            this.mainToolStrip.TabIndex = 12;
            this.mainToolStrip.SizeChanged += new System.EventHandler(this.mainToolStrip_SizeChanged);
            // 
            // toolsToolStripDropDownButton
            // 
            this.toolsToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolsToolStripDropDownButton.Name = "toolsToolStripDropDownButton";
            this.toolsToolStripDropDownButton.Size = new System.Drawing.Size(60, 22);
            this.toolsToolStripDropDownButton.Text = "Ansicht";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // topMostToolStripButton
            // 
            this.topMostToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.topMostToolStripButton.AutoToolTip = false;
            this.topMostToolStripButton.CheckOnClick = true;
            this.topMostToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.topMostToolStripButton.Image = Properties.Resources.ImagePlaceholder;
            this.topMostToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.topMostToolStripButton.Name = "topMostToolStripButton";
            this.topMostToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.topMostToolStripButton.Text = "toolStripButton1";
            this.topMostToolStripButton.Visible = false;
            this.topMostToolStripButton.Click += new System.EventHandler(this.topMostToolStripButton_Click);
            // 
            // filterToolStripTextBox
            // 
            this.filterToolStripTextBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.filterToolStripTextBox.Name = "filterToolStripTextBox";
            this.filterToolStripTextBox.Size = new System.Drawing.Size(150, 25);
            this.filterToolStripTextBox.TextChangedEx += new System.EventHandler(this.filterToolStripTextBox_TextChanged);
            // 
            // insertToolStrip
            // 
            this.insertToolStrip.AllowMerge = false;
            this.insertToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.insertToolStrip.CanOverflow = true;
            this.insertToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.insertToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.insertToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertToolStripButton,
            this.insertWithOptionsToolStripButton});
            this.insertToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.insertToolStrip.Location = new System.Drawing.Point(0, 25);
            this.insertToolStrip.Name = "insertToolStrip";
            this.insertToolStrip.Padding = new System.Windows.Forms.Padding(0, 5, 0, 3);
            this.insertToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.insertToolStrip.Size = new System.Drawing.Size(400, 31);
            this.insertToolStrip.TabIndex = 13;
            // 
            // insertToolStripButton
            // 
            this.insertToolStripButton.AutoToolTip = false;
            this.insertToolStripButton.Image = Properties.Resources.Cite;
            this.insertToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.insertToolStripButton.Name = "insertToolStripButton";
            this.insertToolStripButton.Size = new System.Drawing.Size(74, 20);
            this.insertToolStripButton.Text = "Einfügen";
            this.insertToolStripButton.Click += new System.EventHandler(this.citeToolStripDropDownButton_ButtonClick);
            // 
            // insertWithOptionsToolStripButton
            // 
            this.insertWithOptionsToolStripButton.AutoToolTip = false;
            this.insertWithOptionsToolStripButton.Image = Properties.Resources.CiteOptions;
            this.insertWithOptionsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.insertWithOptionsToolStripButton.Name = "insertWithOptionsToolStripButton";
            this.insertWithOptionsToolStripButton.Size = new System.Drawing.Size(157, 20);
            this.insertWithOptionsToolStripButton.Text = "Mit Optionen einfügen";
            this.insertWithOptionsToolStripButton.DropDownClosed += new System.EventHandler(this.insertWithOptionsToolStripButton_DropDownClosed);
            // 
            // mainTabControl
            // 
            this.mainTabControl.Controls.Add(this.referenceTabPage);
            this.mainTabControl.Controls.Add(this.knowledgeTabPage);
            this.mainTabControl.Controls.Add(this.chapterTabPage);
            this.mainTabControl.Controls.Add(this.placeholderTabPage);
            this.mainTabControl.Controls.Add(this.startTabPage);
            this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabControl.ImageList = this.mainImageList;
            this.mainTabControl.Location = new System.Drawing.Point(0, 0);
            this.mainTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.Padding = new System.Drawing.Point(0, 0);
            this.mainTabControl.SelectedIndex = 0;
            this.mainTabControl.Size = new System.Drawing.Size(400, 433);
            this.mainTabControl.TabIndex = 11;
            this.mainTabControl.SelectedIndexChanged += new System.EventHandler(this.mainTabControl_TabIndexChanged);
            // 
            // referenceTabPage
            // 
            this.referenceTabPage.Controls.Add(this.referenceControl);
            this.referenceTabPage.Location = new System.Drawing.Point(4, 23);
            this.referenceTabPage.Name = "referenceTabPage";
            this.referenceTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.referenceTabPage.Size = new System.Drawing.Size(392, 406);
            this.referenceTabPage.TabIndex = 0;
            this.referenceTabPage.Tag = "Reference";
            this.referenceTabPage.Text = "Titel";
            this.referenceTabPage.UseVisualStyleBackColor = true;
            // 
            // referenceControl
            // 
            this.referenceControl.BackColor = System.Drawing.Color.Transparent;
            this.referenceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.referenceControl.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.referenceControl.Location = new System.Drawing.Point(3, 3);
            this.referenceControl.Name = "referenceControl";
            this.referenceControl.Size = new System.Drawing.Size(386, 400);
            this.referenceControl.TabIndex = 0;
            this.referenceControl.Workspace = PublicationPaneWorkspace.Reference;
            this.referenceControl.SelectedIndexChanged += new System.EventHandler(this.garvetroEntityListView_SelectedIndexChanged);
            // 
            // knowledgeTabPage
            // 
            this.knowledgeTabPage.Controls.Add(this.knowledgeControl);
            this.knowledgeTabPage.Location = new System.Drawing.Point(4, 23);
            this.knowledgeTabPage.Name = "knowledgeTabPage";
            this.knowledgeTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.knowledgeTabPage.Size = new System.Drawing.Size(392, 406);
            this.knowledgeTabPage.TabIndex = 1;
            this.knowledgeTabPage.Tag = "Knowledge";
            this.knowledgeTabPage.Text = "Wissen";
            this.knowledgeTabPage.UseVisualStyleBackColor = true;
            // 
            // knowledgeControl
            // 
            this.knowledgeControl.BackColor = System.Drawing.Color.Transparent;
            this.knowledgeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.knowledgeControl.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.knowledgeControl.Location = new System.Drawing.Point(3, 3);
            this.knowledgeControl.Name = "knowledgeControl";
            this.knowledgeControl.Size = new System.Drawing.Size(386, 400);
            this.knowledgeControl.TabIndex = 1;
            this.knowledgeControl.Workspace = PublicationPaneWorkspace.Knowledge;
            this.knowledgeControl.SelectedIndexChanged += new System.EventHandler(this.garvetroEntityListView_SelectedIndexChanged);
            // 
            // chapterTabPage
            // 
            this.chapterTabPage.Controls.Add(this.chapterControl);
            this.chapterTabPage.Location = new System.Drawing.Point(4, 23);
            this.chapterTabPage.Name = "chapterTabPage";
            this.chapterTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.chapterTabPage.Size = new System.Drawing.Size(392, 406);
            this.chapterTabPage.TabIndex = 2;
            this.chapterTabPage.Tag = "Focus";
            this.chapterTabPage.Text = "Kapitel";
            this.chapterTabPage.UseVisualStyleBackColor = true;
            // 
            // chapterControl
            // 
            this.chapterControl.BackColor = System.Drawing.Color.Transparent;
            this.chapterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chapterControl.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chapterControl.Location = new System.Drawing.Point(3, 3);
            this.chapterControl.Name = "chapterControl";
            this.chapterControl.Size = new System.Drawing.Size(386, 400);
            this.chapterControl.TabIndex = 2;
            this.chapterControl.Workspace = PublicationPaneWorkspace.Chapter;
            this.chapterControl.SelectedIndexChanged += new System.EventHandler(this.garvetroEntityListView_SelectedIndexChanged);
            // 
            // placeholderTabPage
            // 
            this.placeholderTabPage.Controls.Add(this.placeholderTabPageControl);
            this.placeholderTabPage.Location = new System.Drawing.Point(4, 23);
            this.placeholderTabPage.Name = "placeholderTabPage";
            this.placeholderTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.placeholderTabPage.Size = new System.Drawing.Size(392, 406);
            this.placeholderTabPage.TabIndex = 3;
            this.placeholderTabPage.Tag = "Placeholder";
            this.placeholderTabPage.Text = "Zitationen";
            this.placeholderTabPage.UseVisualStyleBackColor = true;
            // 
            // placeholderTabPageControl
            // 
            this.placeholderTabPageControl.BackColor = System.Drawing.Color.Transparent;
            this.placeholderTabPageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.placeholderTabPageControl.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.placeholderTabPageControl.Location = new System.Drawing.Point(3, 3);
            this.placeholderTabPageControl.Name = "placeholderTabPageControl";
            this.placeholderTabPageControl.Size = new System.Drawing.Size(386, 400);
            this.placeholderTabPageControl.TabIndex = 0;
            this.placeholderTabPageControl.SelectedIndexChanged += new System.EventHandler(this.garvetroEntityListView_SelectedIndexChanged);
            // 
            // startTabPage
            // 
            this.startTabPage.Controls.Add(this.publicationPaneInfoPanel);
            this.startTabPage.Location = new System.Drawing.Point(4, 23);
            this.startTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.startTabPage.Name = "startTabPage";
            this.startTabPage.Size = new System.Drawing.Size(392, 406);
            this.startTabPage.TabIndex = 4;
            this.startTabPage.Text = "Start";
            this.startTabPage.UseVisualStyleBackColor = true;
            // 
            // publicationPaneInfoPanel
            // 
            this.publicationPaneInfoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.publicationPaneInfoPanel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.publicationPaneInfoPanel.Location = new System.Drawing.Point(0, 0);
            this.publicationPaneInfoPanel.Name = "publicationPaneInfoPanel";
            this.publicationPaneInfoPanel.Size = new System.Drawing.Size(392, 406);
            this.publicationPaneInfoPanel.TabIndex = 0;
            // 
            // tabControlPanel
            // 
            this.tabControlPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControlPanel.Controls.Add(this.mainTabControl);
            this.tabControlPanel.Location = new System.Drawing.Point(0, 60);
            this.tabControlPanel.Name = "tabControlPanel";
            this.tabControlPanel.Size = new System.Drawing.Size(400, 433);
            this.tabControlPanel.TabIndex = 14;
            // 
            // mainStatusStrip
            // 
            this.mainStatusStrip.BackColor = System.Drawing.Color.Transparent;
            this.mainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.infoToolStripStatusLabel,
            this.copyReferenceToProjectToolStripSplitButton,
            this.mainProgressBar});
            this.mainStatusStrip.Location = new System.Drawing.Point(0, 496);
            this.mainStatusStrip.Name = "mainStatusStrip";
            this.mainStatusStrip.ShowItemToolTips = true;
            this.mainStatusStrip.Size = new System.Drawing.Size(400, 22);
            this.mainStatusStrip.SizingGrip = false;
            this.mainStatusStrip.TabIndex = 15;
            // 
            // infoToolStripStatusLabel
            // 
            this.infoToolStripStatusLabel.AutoToolTip = true;
            this.infoToolStripStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.infoToolStripStatusLabel.Name = "infoToolStripStatusLabel";
            this.infoToolStripStatusLabel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.infoToolStripStatusLabel.Size = new System.Drawing.Size(150, 17);
            this.infoToolStripStatusLabel.Text = "Titel bisher {0} Mal ziertiert.";
            this.infoToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.infoToolStripStatusLabel.Visible = false;
            // 
            // copyReferenceToProjectToolStripSplitButton
            // 
            this.copyReferenceToProjectToolStripSplitButton.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.copyReferenceToProjectToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.copyReferenceToProjectToolStripSplitButton.Image = Properties.Resources.ImagePlaceholder;
            this.copyReferenceToProjectToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyReferenceToProjectToolStripSplitButton.IsLink = true;
            this.copyReferenceToProjectToolStripSplitButton.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.copyReferenceToProjectToolStripSplitButton.Name = "copyReferenceToProjectToolStripSplitButton";
            this.copyReferenceToProjectToolStripSplitButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.copyReferenceToProjectToolStripSplitButton.Size = new System.Drawing.Size(114, 17);
            this.copyReferenceToProjectToolStripSplitButton.Text = "Titel fehlt im Projekt";
            this.copyReferenceToProjectToolStripSplitButton.Visible = false;
            this.copyReferenceToProjectToolStripSplitButton.Click += new System.EventHandler(this.copyReferenceToProjectToolStripSplitButton_Click);
            // 
            // mainProgressBar
            // 
            this.mainProgressBar.AutoSize = false;
            this.mainProgressBar.Name = "mainProgressBar";
            this.mainProgressBar.Size = new System.Drawing.Size(187, 16);
            this.mainProgressBar.Value = 100;
            this.mainProgressBar.Visible = false;
            // 
            // PublicationPaneEx
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mainStatusStrip);
            this.Controls.Add(this.tabControlPanel);
            this.Controls.Add(this.insertToolStrip);
            this.Controls.Add(this.mainToolStrip);
            this.Name = "PublicationPaneEx";
            this.Size = new System.Drawing.Size(400, 518);
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.insertToolStrip.ResumeLayout(false);
            this.insertToolStrip.PerformLayout();
            this.mainTabControl.ResumeLayout(false);
            this.referenceTabPage.ResumeLayout(false);
            this.knowledgeTabPage.ResumeLayout(false);
            this.chapterTabPage.ResumeLayout(false);
            this.placeholderTabPage.ResumeLayout(false);
            this.startTabPage.ResumeLayout(false);
            this.tabControlPanel.ResumeLayout(false);
            this.mainStatusStrip.ResumeLayout(false);
            this.mainStatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Handlers
        /// <summary>
        /// Applies runtime-only setup, none of which runs in the designer. Localize runs after the
        /// image list and settings observation are in place and before the renderers are assigned.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (!Environment.DesignTime)
            {
                // The pane's font comes from the add-in settings; child controls without their own
                // font inherit it.
                Font = WordEngine.Settings.FontDefault;
                // ImageList
                ListViewImages.InitializeImageList(mainImageList);


                // Observe settings
                ObserveSettings(true);

                // Set texts
                Localize();

                // Set tool strip renderer
                mainToolStrip.Renderer   = new BorderlessToolStripRender();
                // Both toolbars get the borderless renderer, replacing the system render mode set
                // in the designer.
                insertToolStrip.Renderer = new BorderlessToolStripRender();

                copyReferenceToProjectToolStripSplitButton.ActiveLinkColor = KnownColors.LinkBlue;
                copyReferenceToProjectToolStripSplitButton.LinkColor = KnownColors.LinkBlue;

                // Hovering known-project entries on the start panel puts their text into the
                // status label, handled by PublicationPaneInfoPanel_KnownProjectMouseHover.
                publicationPaneInfoPanel.KnownProjectMouseHover += PublicationPaneInfoPanel_KnownProjectMouseHover;

                topMostToolStripButton.Visible = false;

                if (topMostToolStripButton.Visible)
                {
                    if (WordEngine.Settings.PublicationPaneTopMost)
                    {
                        topMostToolStripButton.CheckState = CheckState.Checked;
                        topMostToolStripButton.Image      = (Image)mainImageList.Images[33];
                    }
                    else
                    {
                        topMostToolStripButton.CheckState = CheckState.Unchecked;
                        topMostToolStripButton.Image      = (Image)mainImageList.Images[32];
                    }
                }

                // Search-field preparation runs on a separate thread that is not awaited, so
                // OnLoad continues straight away.
                new Thread(() => PrepareQueryEngine()).Start();

                insertToolStrip.BackColor = Color.Transparent;
                mainToolStrip.BackColor = Color.Transparent;
                BackColor = Color.Transparent;
                // Both toolbars use the same image size, derived from a base of 16 by
                // Control2.ScaleX and Control2.ScaleY.
                insertToolStrip.ImageScalingSize = new Size(Control2.ScaleX(16), Control2.ScaleY(16));
                mainToolStrip.ImageScalingSize = new Size(Control2.ScaleX(16), Control2.ScaleY(16));
            }

            base.OnLoad(e);
            // Set after base.OnLoad, so only resizes after loading trigger the host-window search
            // in OnSizeChanged.
            _loaded = true;
        }

        /// <summary>
        /// Replaces the default background with a vertical gradient over the full client rectangle.
        /// An InvalidOperationException raised while painting is logged as a warning and swallowed.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            try
            {
                Rectangle bounds = new Rectangle(0, 0, Width, Height);
                // The brush is disposed right after the fill by the using block. The rectangle
                // starts at 0,0 with the control's current size.
                using (LinearGradientBrush backgroundBrush = new LinearGradientBrush(bounds, _backcolorGradientBegin, _backcolorGradientEnd, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(backgroundBrush, bounds);
                }
            }
            catch (System.InvalidOperationException ex)
            {
                Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Eat);
            }
        }

        /// <summary>
        /// Uses the first resize after loading to find the native window that hosts this pane. The
        /// search runs only on Word 2007 or later and only while _taskPaneEvent has no handle yet.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (_loaded)
            {
                if (!Environment.DesignTime)
                {
                    if (Interop.ApplicationUtility.IsWord2007OrHigher(WordEngine.Application))
                    {
                        if (_taskPaneEvent.Handle == IntPtr.Zero)
                        {
                            // The delegate scans the children and grandchildren of the process
                            // main window for a window whose title equals PublicationPaneName and
                            // whose class is "MsoCommandBar". It returns IntPtr.Zero when no
                            // window matches.
                            _taskPaneEvent.Assign(() =>
                            {
                                foreach (IntPtr handle in NativeMethods.GetChildWindows(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle))
                                {
                                    foreach (IntPtr window in NativeMethods.GetChildWindows(handle))
                                    {
                                        // A 128-character buffer bounds the class name read by
                                        // GetClassName, so longer class names come back truncated
                                        // and never match.
                                        StringBuilder sb         = new StringBuilder(128);
                                        var           windowText = NativeMethods.GetWindowTitle(window);
                                        NativeMethods.GetClassName(window, sb, sb.Capacity);
                                        // A window matches only when both the title and the class
                                        // name match; the title alone is not enough.
                                        if (windowText == WordAddIn.PublicationPaneName && sb.ToString() == "MsoCommandBar")
                                        {
                                            return window;
                                        }
                                    }
                                }
                                return IntPtr.Zero;
                            });
                        }
                    }
                }
            }
            base.OnSizeChanged(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // Raises this class's own VisibleChanged event before the base handler runs.
            // TaskPaneEvent_EraseBackground also calls this method, passing null arguments.
            VisibleChanged?.Invoke(this, e);
            base.OnVisibleChanged(e);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Selects the tab for the requested workspace; setting SelectedIndex raises
        /// SelectedIndexChanged, which runs ChangeWorkspace. Reference and knowledge then focus the
        /// filter box with its text selected. Chapter selects the top list item instead, and
        /// placeholder does nothing.
        /// </summary>
        internal void ActivateFilterTextbox(PublicationPaneWorkspace workspace)
        {
            switch (workspace)
            {
                case PublicationPaneWorkspace.Chapter:

                    mainTabControl.SelectedIndex = 2;

                    // ActiveGarvetroEntityTabPage is read after the index change, so here it
                    // resolves to chapterControl.
                    ActiveGarvetroEntityTabPage.SelectTopItem(true);
                    break;
                case PublicationPaneWorkspace.Knowledge:

                    mainTabControl.SelectedIndex = 1;

                    filterToolStripTextBox.SelectAll();
                    filterToolStripTextBox.Focus();
                    break;
                case PublicationPaneWorkspace.Reference:

                    mainTabControl.SelectedIndex = 0;

                    filterToolStripTextBox.SelectAll();
                    filterToolStripTextBox.Focus();
                    break;
            }
        }

        /// <summary>
        /// Reconfigures the toolbars, the VBA bridge observation and the status bar for the tab
        /// that is now selected. It is called from the tab change handler, the SelectedWorkspace
        /// setter, F8 handling and ProjectChanged.
        /// </summary>
        private void ChangeWorkspace()
        {
            try
            {
                // Returns while the control is being disposed, or while ShowStartTabPage is still
                // adding and removing pages.
                if (Disposing || IsDisposed) return;
                if (_suspendEvents) return;

                // Blocks filter reruns caused by the filter box reacting to the workspace change;
                // the finally block clears the flag even on failure.
                _isToolstripUpdating = true;

                // The main toolbar is enabled only when the wrapper has a known project, whatever
                // tab is shown.
                mainToolStrip.Enabled = DocumentWrapper != null && DocumentWrapper.KnownProject != null;
                switch (mainTabControl.SelectedIndex)
                {
                    // Reference and knowledge share one setup and differ only in the recorded
                    // workspace, the knowledge reselection and one VBA bridge flag.
                    case 0:
                    case 1:

                        if (mainTabControl.SelectedIndex == 1)
                        {
                            _selectedWorkspace = PublicationPaneWorkspace.Knowledge;
                            // Re-selects the knowledge item the wrapper considers current, so the
                            // list follows the document position.
                            knowledgeControl.SelectItem(DocumentWrapper.SelectedKnowledgeItem);
                        }
                        else
                        {
                            _selectedWorkspace = PublicationPaneWorkspace.Reference;
                        }

                        // The three flags passed to the bridge per tab are: reference false,
                        // false, true; knowledge false, true, true; chapter true, true, true;
                        // placeholder false, false, true.
                        VBABridge.Observe(DocumentWrapper.Document, false, mainTabControl.SelectedIndex == 1, true);

                        toolsToolStripDropDownButton.Enabled = true;
                        insertToolStrip.Enabled              = true;

                        // Show appropriate filter icon
                        filterToolStripTextBox.ChangeWorkspace(ActiveGarvetroEntityTabPage.Workspace);

                        // Enables filterToolStripTextBox
                        filterToolStripTextBox.Enabled = ActiveGarvetroEntityTabPage.ListView.ListViewItems.Count() > 0;

                        // Assign tools menu
                        toolsToolStripDropDownButton.DropDown = ActiveGarvetroEntityTabPage.ListView.ToolsContextMenu;

                        // Assign cite with options menu
                        insertWithOptionsToolStripButton.DropDown = ActiveGarvetroEntityTabPage.ListView.InsertWithOptionsContextMenu;

                        // The insert button follows the active tab's CanInsertSelectedItem;
                        // garvetroEntityListView_SelectedIndexChanged updates it on later
                        // selection changes.
                        insertToolStripButton.Enabled = ActiveGarvetroEntityTabPage.CanInsertSelectedItem;

                        // Each drop-down button is enabled only when its menu exists and has at
                        // least one item. This is checked after the menus are assigned, so it
                        // reflects the new tab.
                        insertWithOptionsToolStripButton.Enabled = insertWithOptionsToolStripButton.DropDown != null && insertWithOptionsToolStripButton.DropDown.Items.Count > 0;
                        toolsToolStripDropDownButton.Enabled = toolsToolStripDropDownButton.DropDown != null && toolsToolStripDropDownButton.DropDown.Items.Count > 0;

                        break;
                    case 2:

                        _selectedWorkspace = PublicationPaneWorkspace.Chapter;

                        VBABridge.Observe(DocumentWrapper.Document, true, true, true);

                        insertWithOptionsToolStripButton.DropDown = ActiveGarvetroEntityTabPage.ListView.InsertWithOptionsContextMenu;
                        insertToolStripButton.Enabled             = ActiveGarvetroEntityTabPage.CanInsertSelectedItem;

                        // Show appropriate filter icon
                        filterToolStripTextBox.ChangeWorkspace(ActiveGarvetroEntityTabPage.Workspace);

                        // The chapter view has no tools menu; with DropDown null, the tools button
                        // is disabled a few lines below.
                        toolsToolStripDropDownButton.DropDown = null;

                        // Rebuilds the chapter list around the wrapper's active chapter each time
                        // this tab is entered.
                        chapterControl.ListView.RefreshChapterView(DocumentWrapper.ActiveChapter, true);

                        insertWithOptionsToolStripButton.Enabled = insertWithOptionsToolStripButton.DropDown != null && insertWithOptionsToolStripButton.DropDown.Items.Count > 0;
                        toolsToolStripDropDownButton.Enabled = toolsToolStripDropDownButton.DropDown != null && toolsToolStripDropDownButton.DropDown.Items.Count > 0;
                        break;
                    case 3:

                        _selectedWorkspace = PublicationPaneWorkspace.Placeholder;

                        VBABridge.Observe(DocumentWrapper.Document, false, false, true);

                        // Placeholders cannot be inserted, so both insert buttons are disabled.
                        // The tools button is enabled only when the placeholder list has entries.
                        insertWithOptionsToolStripButton.DropDown = null;

                        insertToolStripButton.Enabled = false;

                        toolsToolStripDropDownButton.Enabled = placeholderTabPageControl.ListView.HasItems;

                        insertWithOptionsToolStripButton.Enabled = false;

                        // Show appropriate filter icon
                        filterToolStripTextBox.ChangeWorkspace(PublicationPaneWorkspace.Placeholder);
                        toolsToolStripDropDownButton.DropDown = null;
                        toolsToolStripDropDownButton.DropDown = placeholderTabPageControl.ListView.ToolsContextMenu;

                        // Cleared only by infoToolStripStatusLabel_Click, which has already chosen
                        // the entry to show and must not be overridden here.
                        if (_selectPlaceholderEntryOnChangeWorkspace)
                        {
                            // With no placeholder entry selected, the placeholder of the selected
                            // knowledge item is looked up first by its first static id, then by
                            // its Id. The first entry of the placeholder found is selected; if
                            // neither lookup finds one, nothing is selected.
                            if (DocumentWrapper.SelectedPlaceholderEntry == null)
                            {
                                if (DocumentWrapper.SelectedKnowledgeItem != null)
                                {
                                    WordPlaceholder placeholder = DocumentWrapper.Publication.WordPlaceholders.GetPlaceholderFromKnowledgeItemId(DocumentWrapper.SelectedKnowledgeItem.StaticIds.FirstOrDefault());
                                    if(placeholder != null)
                                    {
                                        placeholderTabPageControl.SelectPlaceholderEntry(placeholder.Entries.FirstOrDefault());
                                    }
                                    else
                                    {
                                        placeholder = DocumentWrapper.Publication.WordPlaceholders.GetPlaceholderFromKnowledgeItemId(DocumentWrapper.SelectedKnowledgeItem.Id);
                                        if (placeholder != null)
                                        {
                                            placeholderTabPageControl.SelectPlaceholderEntry(placeholder.Entries.FirstOrDefault());
                                        }
                                    }
                                }
                            }
                            else
                            {
                                placeholderTabPageControl.SelectPlaceholderEntry(DocumentWrapper.SelectedPlaceholderEntry);
                            }
                        }
                        break;
                }

                // Runs for every tab, so the status bar texts always match the new workspace.
                UpdateStatusbar();
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed; the toolbars keep whatever state was set
                // before the exception.
                Telemetry.TrackException(ex, SeverityLevel.Error, ExceptionFlow.Eat);
            }
            finally
            {
                _isToolstripUpdating = false;
            }
        }

        /// <summary>
        /// Batches filter-box typing. The first call creates the timer and starts it, and after 600
        /// ms the Tick handler filters the active tab with the box's text as it is at that moment.
        /// A change during a running pass sets _filterPending, and the handler follows it with
        /// exactly one more pass.
        /// </summary>
        private void Filter()
        {
            // The placeholder and start tabs have no entity list, so there is nothing to filter.
            if (this.ActiveGarvetroEntityTabPage == null)
                return;

            // A pass is still running: the timer is restarted if it is enabled, and the change is
            // flagged so the running pass triggers one more.
            if (_isFiltering)
            {
                // Stop and restart the timer for a new batch
                if (_filterTimer.Enabled)
                {
                    _filterTimer.Stop();
                    _filterTimer.Start();
                }

                _filterPending = true;
            }
            else
            {
                // The timer and its handler are created once and reused by all later calls.
                if (_filterTimer == null)
                {
                    _filterTimer          = new System.Windows.Forms.Timer();
                    // Interval in milliseconds: the pass runs 600 ms after the timer is started.
                    _filterTimer.Interval = 600;
                    _filterTimer.Tick    += (sender, e) =>
                    {
                        try
                        {
                            _isFiltering = true;

                            // Stopped first, so one timer start yields only one pass.
                            _filterTimer.Stop();
                            string text = filterToolStripTextBox.Text;

                            // An italic filter-box font makes the pass filter with an empty
                            // string, so the text then shown in the box is never used as a filter
                            // term.
                            if (filterToolStripTextBox.Font.Italic)
                            {
                                // RunSync blocks the UI thread until the asynchronous filter of
                                // the active tab has finished.
                                AsyncHelper.RunSync(() => this.ActiveGarvetroEntityTabPage.FilterAsync(string.Empty));
                            }
                            else
                            {
                                AsyncHelper.RunSync(() => this.ActiveGarvetroEntityTabPage.FilterAsync(text));
                            }

                            // When filtering leaves nothing selected, the top remaining item is
                            // selected so that the insert actions have a target.
                            if (this.ActiveGarvetroEntityTabPage.SelectedItems.Count() == 0)
                            {
                                this.ActiveGarvetroEntityTabPage.SelectTopItem(true);
                            }

                            // _isFiltering is cleared before the pending check so that the
                            // recursive Filter call takes the start-timer branch. If an exception
                            // is thrown before this line, the catch block clears the flag.
                            _isFiltering = false;

                            // _filterPending is reset before the rerun, so one pending change
                            // causes exactly one more run.
                            if (_filterPending)
                            {
                                _filterPending = false;
                                Filter();
                            }
                        }
                        catch (Exception ex)
                        {
                            _isFiltering = false;
                            Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Eat);
                        }
                    };
                }

                // Arms the timer; the Tick handler above does the actual filtering.
                _filterTimer.Start();
            }
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // A second call returns at once. Handlers are detached only on the managed path, and
            // only when the designer container exists.
            if (IsDisposed) return;
            if (disposing && (components != null))
            {
                try
                {
                    // The native window handle is released before the event handlers are detached
                    // and the designer components are disposed.
                    _taskPaneEvent.ReleaseHandle();
                    // Observe catches and logs its own exceptions, so the settings and project
                    // unsubscriptions still run if it fails.
                    Observe(false);
                    ObserveSettings(false);
                    if(_documentWrapper != null)
                        ObserveProject(_documentWrapper._project, false);
                    components.Dispose();
                }
                catch (Exception ex)
                {
                    Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Eat);
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the current UI culture's texts to the tabs, buttons and menus. It runs from
        /// OnLoad and after every UI culture change.
        /// </summary>
        private void Localize()
        {
            referenceTabPage.Text  = WordAddIn.PublicationPane_TabPage_References;
            knowledgeTabPage.Text = WordAddIn.PublicationPane_TabPage_KnowlegeItems;
            chapterTabPage.Text   = WordAddIn.PublicationPane_TabPage_Live;
            placeholderTabPage.Text = WordAddIn.PublicationPane_TabPage_Citations;

            toolsToolStripDropDownButton.Text      = Tools.View;
            toolsToolStripDropDownButton.ForeColor = Color.Black;
            insertToolStripButton.Text             = WordAddIn.PublicationPane_MenuItem_Insert;
            insertToolStripButton.ForeColor        = Color.Black;
            insertWithOptionsToolStripButton.Text  = WordAddIn.PublicationPane_MenuItem_InsertWithOptions;
            insertWithOptionsToolStripButton.AutoToolTip  = false;
            insertWithOptionsToolStripButton.ForeColor= Color.Black;

            // Only the two known options-menu types are re-localized; any other drop-down keeps
            // its texts.
            if (insertWithOptionsToolStripButton.DropDown != null && insertWithOptionsToolStripButton.DropDown is InsertReferenceWithOptionsContextMenuStrip)
            {
                ((InsertReferenceWithOptionsContextMenuStrip)insertWithOptionsToolStripButton.DropDown).Localize();
            }

            if (insertWithOptionsToolStripButton.DropDown != null && insertWithOptionsToolStripButton.DropDown is InsertKnowledgeItemWithOptionsContextMenuStrip)
            {
                ((InsertKnowledgeItemWithOptionsContextMenuStrip)insertWithOptionsToolStripButton.DropDown).Localize();
            }


            // Refreshes the filter icon for the active entity tab; the placeholder and start tabs
            // have no active entity tab, so they are skipped.
            if (ActiveGarvetroEntityTabPage != null)
                filterToolStripTextBox.ChangeWorkspace(ActiveGarvetroEntityTabPage.Workspace);

            copyReferenceToProjectToolStripSplitButton.Text = WordAddIn.PublicationPane_StatusBar_copyReferenceToProjectToolStripSplitButton;


            // Replays the selection handler with a null sender, so the insert tooltip and status
            // texts are rebuilt in the new language.
            if (DocumentWrapper?.KnownProject != null)
            {
                garvetroEntityListView_SelectedIndexChanged(null, EventArgs.Empty);
            }

            // Repaints the whole pane so the new texts appear immediately.
            Refresh();

            // A changed width raises SizeChanged, and mainToolStrip_SizeChanged then re-fits the
            // filter box to the widths of the relocalized buttons.
            int        initlaToolStripWidth = mainToolStrip.Width + 1;

            mainToolStrip.Width = initlaToolStripWidth;
        }

        /// <summary>
        /// Attaches or detaches this pane's handlers on the wrapper, its publication, the reference
        /// and knowledge lists, and the status label. Starting requires a wrapper whose Publication
        /// is set. Exceptions are logged as warnings.
        /// </summary>
        private void Observe(bool start)
        {
            try
            {
                // Observe document wrapper
                if (start)
                {
                    DocumentWrapper.ProjectChanged += ProjectChanged;
                    DocumentWrapper.ProjectLoading += ProjectLoading;
                    DocumentWrapper.ProjectLoadingProgress += ProgressChanged;
                    DocumentWrapper.CitationStyleChanged += DocumentWrapper_CitationStyleChanged;

                    // Publication formatting and project loading report progress to the same
                    // ProgressChanged handler.
                    DocumentWrapper.Publication.FormatPublicationProgress += ProgressChanged;


                    // The erase-background relay is wired together with the document events, so it
                    // is active only once a wrapper is assigned.
                    _taskPaneEvent.EraseBackground += TaskPaneEvent_EraseBackground;

                    DocumentWrapper.Publication.AfterFormatPublication += Publication_AfterFormatPublication;

                    // Only the reference and knowledge lists are watched for item changes; the
                    // chapter and placeholder lists are not.
                    referenceControl.ListView.ListViewItems.CollectionChanged += ListViewItems_CollectionChanged;
                    knowledgeControl.ListView.ListViewItems.CollectionChanged += ListViewItems_CollectionChanged;

                    infoToolStripStatusLabel.Click += infoToolStripStatusLabel_Click;
                }
                else
                {

                    _taskPaneEvent.EraseBackground -= TaskPaneEvent_EraseBackground;

                    DocumentWrapper.ProjectChanged -= ProjectChanged;
                    DocumentWrapper.ProjectLoading -= ProjectLoading;
                    DocumentWrapper.ProjectLoadingProgress -= ProgressChanged;
                    DocumentWrapper.CitationStyleChanged -= DocumentWrapper_CitationStyleChanged;

                    referenceControl.ListView.ListViewItems.CollectionChanged -= ListViewItems_CollectionChanged;
                    knowledgeControl.ListView.ListViewItems.CollectionChanged -= ListViewItems_CollectionChanged;

                    infoToolStripStatusLabel.Click -= infoToolStripStatusLabel_Click;

                    // The stop path reads the _publication field and skips the publication
                    // handlers when it is null.
                    if(DocumentWrapper._publication != null)
                    {
                        DocumentWrapper._publication.AfterFormatPublication    -= Publication_AfterFormatPublication;

                        DocumentWrapper._publication.FormatPublicationProgress -= ProgressChanged;

                    }

                }
            }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Eat);
            }
        }

        /// <summary>
        /// Moves the settings-change subscription between projects; ProjectChanged calls it with
        /// the old project to stop and the new one to start. A null project does nothing.
        /// </summary>
        private void ObserveProject(Project project, bool start)
        {
            if (project == null) return;
            if (start)
            {
                project.SettingsChanged += ProjectSettingsChanged;
            }
            else
            {
                project.SettingsChanged -= ProjectSettingsChanged;
            }
        }

        /// <summary>
        /// Follows UI culture changes on WordEngine; the subscription starts in OnLoad and ends in
        /// Dispose.
        /// </summary>
        private void ObserveSettings(bool start)
        {
            if (start)
            {
                WordEngine.UICultureChanged += WordEngine_UICultureChanged;
            }
            else
            {
                WordEngine.UICultureChanged -= WordEngine_UICultureChanged;
            }
        }
        
        /// <summary>
        /// To speed up the punlication-pane-ui, we request the virtual search fields to initialize them asynchronous.
        /// </summary>
        private void PrepareQueryEngine()
        {
            // The returned fields are not used; only the GetVirtualSearchField calls matter. This
            // method runs on the background thread started in OnLoad.
            var xx =ZenlaNia.Garvetro.Search.VirtualSearchField.GetVirtualSearchField(VirtualSearchFieldType.ReferenceAnyPublisherName);
            var xx1 =ZenlaNia.Garvetro.Search.VirtualSearchField.GetVirtualSearchField(VirtualSearchFieldType.ReferenceKeywords);
            var xx2 =ZenlaNia.Garvetro.Search.VirtualSearchField.GetVirtualSearchField(VirtualSearchFieldType.ReferenceAnyPublisherName);
            var xx3 =ZenlaNia.Garvetro.Search.VirtualSearchField.GetVirtualSearchField(VirtualSearchFieldType.ReferenceCategories);
        }

        /// <summary>
        /// The pane's own key handling runs first; a key it does not handle goes to the base
        /// ProcessCmdKey.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!ProcessCmdKey(keyData))
                return base.ProcessCmdKey(ref msg, keyData);
            else
                return true;
        }

        /// <summary>
        /// Returns true when the key was handled. Keys pressed in the filter box are fully decided
        /// inside the first branch, so the hotkeys further down apply only when the filter box is
        /// not focused.
        /// </summary>
        internal bool ProcessCmdKey(Keys keyData)
        {
            if (filterToolStripTextBox.Focused) // to handle filtertextbox hotkey
            {
                // Shift is removed from keyData, so Shift+Up is handled like Up. F8 therefore
                // reads Control.ModifierKeys to tell Shift+F8 apart.
                bool isShiftKey = keyData.HasFlag(Keys.Shift);

                if (isShiftKey)
                    keyData = keyData & ~Keys.Shift;

                switch (keyData)
                {

                    // Escape selects the top list item and moves focus there. It breaks rather
                    // than returns, so the custom macro check below still runs.
                    case Keys.Escape:
                        if (ActiveGarvetroEntityTabPage == null) break;
                        ActiveGarvetroEntityTabPage.SelectTopItem();
                        ActiveGarvetroEntityTabPage.Focus();
                        break;
                    // Return makes sure an insertable item is selected, then inserts it through
                    // the same double-click action the insert button uses.
                    case Keys.Return:
                        if (ActiveGarvetroEntityTabPage == null) break;
                        if (!ActiveGarvetroEntityTabPage.CanInsertSelectedItem)
                        {
                            ActiveGarvetroEntityTabPage.SelectTopItem(true);
                        }
                        ActiveGarvetroEntityTabPage.PerformDoubleClick();
                        return true;
                    // Shift+F8 targets knowledge and plain F8 targets references. Pressed in the
                    // workspace it targets, it clears the filter; otherwise it switches tabs, runs
                    // ChangeWorkspace and selects the filter text.
                    case Keys.F8:
                        if (Control.ModifierKeys == Keys.Shift)
                        {
                            if (_selectedWorkspace == PublicationPaneWorkspace.Knowledge)
                            {
                                filterToolStripTextBox.Clear();
                            }
                            else
                            {
                                mainTabControl.SelectedIndex = 1;

                                ChangeWorkspace();

                                filterToolStripTextBox.SelectAll();
                                filterToolStripTextBox.Focus();
                            }
                        }
                        else
                        {
                            if (_selectedWorkspace == PublicationPaneWorkspace.Reference)
                            {
                                filterToolStripTextBox.Clear();
                            }
                            else
                            {
                                mainTabControl.SelectedIndex = 0;

                                ChangeWorkspace();

                                filterToolStripTextBox.SelectAll();
                                filterToolStripTextBox.Focus();
                            }
                        }
                        break;
                    // Tab moves focus from the filter box to the list, selecting the top item when
                    // nothing is selected yet.
                    case Keys.Tab:
                        if (ActiveGarvetroEntityTabPage == null) break;
                        if (!ActiveGarvetroEntityTabPage.HasSelection)
                        {
                            ActiveGarvetroEntityTabPage.SelectTopItem();
                        }
                        ActiveGarvetroEntityTabPage.Focus();
                        return true;
                    // Up and Down move the list selection while typing in the filter box, and
                    // focus follows to the list.
                    case Keys.Up:
                        if (ActiveGarvetroEntityTabPage == null) break;
                        ActiveGarvetroEntityTabPage.MoveUp();
                        ActiveGarvetroEntityTabPage.Focus();
                        return true;
                    case Keys.Down:
                        if (ActiveGarvetroEntityTabPage == null) break;
                        ActiveGarvetroEntityTabPage.MoveDown();
                        ActiveGarvetroEntityTabPage.Focus();
                        return true;
                }

                // Custom macro hotkey
                if (DocumentWrapper.IsCustomMacroShortcut(keyData))
                {
                    // Keys not handled above are checked against custom macro shortcuts; a match
                    // returns focus to the document. Any other key returns false, so the filter
                    // box receives it as input.
                    Telemetry.TrackTrace("Custom shortcut pressed", SeverityLevel.Verbose, ("keyData", keyData));
                    DocumentWrapper.Activate();
                    return true;
                }
                else
                    return false;

            }
            else if (keyData == Shortcut.ActivateTaskPaneShortcut.SystemKeys)
            {
                // The task-pane shortcut, pressed outside the filter box, switches to the
                // reference workspace and puts focus in the filter box.
                SelectedWorkspace = PublicationPaneWorkspace.Reference;
                if (filterToolStripTextBox.Focused)
                {
                    DocumentWrapper.Activate();
                }
                else
                {
                    filterToolStripTextBox.Focus();
                }
                return true;
            }
            else if (keyData == Shortcut.ActivateTaskPaneKnowledgeShortcut.SystemKeys)
            {
                // The knowledge variant of the task-pane shortcut does the same for the knowledge
                // workspace.
                SelectedWorkspace = PublicationPaneWorkspace.Knowledge;
                if (filterToolStripTextBox.Focused)
                {
                    DocumentWrapper.Activate();
                }
                else
                {
                    filterToolStripTextBox.Focus();
                }
                return true;
            }
            else if ((keyData & Keys.KeyCode) == Keys.Return && Control.ModifierKeys == Keys.Shift)
            {
                // Shift+Return opens the insert-with-options menu when it is enabled; otherwise
                // handling continues below.
                if (insertWithOptionsToolStripButton.Enabled)
                {
                    insertWithOptionsToolStripButton.ShowDropDown();
                    return true;
                }
            }

            // A key counts as a character key when it yields exactly one character that is not
            // whitespace, punctuation, a control character or a digit. For example "f" counts,
            // while "5" and "." do not; digits are matched by key code below.
            bool isCharacterKey = false;
            string currentChar = WAIStringUtility.ToChar(keyData, Control.ModifierKeys);
            if (!string.IsNullOrEmpty(currentChar) && currentChar.Length == 1)
            {
                if (!char.IsWhiteSpace(currentChar[0]) && !char.IsPunctuation(currentChar[0]) && !char.IsControl(currentChar[0]) && !char.IsNumber(currentChar[0]))
                {
                    isCharacterKey = true;
                }
            }
            
            // A top-row or numpad digit, or a character key, opens the reference options menu with
            // that character as the start of the page range.
            if (keyData == Keys.D0 || keyData == Keys.D1 || keyData == Keys.D2 || keyData == Keys.D3 ||
                keyData == Keys.D4 || keyData == Keys.D5 || keyData == Keys.D6 || keyData == Keys.D7 ||
                keyData == Keys.D8 || keyData == Keys.D9 || keyData == Keys.NumPad0 || keyData == Keys.NumPad1 ||
                keyData == Keys.NumPad2 || keyData == Keys.NumPad3 || keyData == Keys.NumPad4 ||
                keyData == Keys.NumPad5 || keyData == Keys.NumPad6 || keyData == Keys.NumPad7 ||
                keyData == Keys.NumPad8 || keyData == Keys.NumPad9 || isCharacterKey)
            {
                // Only the reference options menu takes a typed page range, so other menus let the
                // key fall through.
                if (insertWithOptionsToolStripButton.Enabled && insertWithOptionsToolStripButton.DropDown is InsertReferenceWithOptionsContextMenuStrip)
                {
                    if ((int)keyData > (int)Keys.D9 && !isCharacterKey)
                        keyData -= 48; // Map numpad keys to digit keys: NumPad0 -> D0
                    
                    // The menu is opened before ShowWithPageRange fills in the typed character.
                    insertWithOptionsToolStripButton.ShowDropDown();
                    GarvetroEntityListViewItem lvItem = this.ActiveSelectedGarvetroEntityItems?.FirstOrDefault();
                    // A letter defaults to the bibliography style's numbering and a digit defaults
                    // to none. For a selected reference, the numbering last used for it in this
                    // document wins, and after that the numbering of its page range.
                    NumberingType numberingType = isCharacterKey ? NumberingType.UseBibliographyStyleSetting : NumberingType.None;

                    if (lvItem != null && lvItem.Entity is Reference)
                    {
                        if (DocumentWrapper.ReferenceNumberingTypeHistory.Any(i => i.Key == lvItem.Entity.Id))
                        {
                            numberingType = DocumentWrapper.ReferenceNumberingTypeHistory[lvItem.Entity.Id];
                        }
                        else
                        {
                            // Fallback
                            numberingType = ((Reference)lvItem.Entity).PageRange.NumberingType;
                        }
                    }

                    // Letters are passed as typed. Digits go through the key converter after
                    // numpad mapping, so NumPad3 (99) minus 48 becomes D3 (51) and yields "3".
                    string character = isCharacterKey ? currentChar.ToString() : _keysConverter.ConvertToInvariantString(keyData);
                    ((InsertReferenceWithOptionsContextMenuStrip)insertWithOptionsToolStripButton.DropDown).ShowWithPageRange(character, numberingType);
                    return true;
                }
            }

            // F1, F2 and F3 insert the selected reference in person-only, year-only and
            // person-and-year-only form. They apply only in the reference workspace with a
            // reference selected.
            if (keyData == Keys.F1 && _selectedWorkspace == PublicationPaneWorkspace.Reference && referenceControl.HasSelectionOfType(ListViewEntityType.Reference))
            {
                referenceControl.InsertSelectedEntity(new InsertParameters{PersonOnly = true});
                return true;
            }
            else if (keyData == Keys.F2 && _selectedWorkspace == PublicationPaneWorkspace.Reference && referenceControl.HasSelectionOfType(ListViewEntityType.Reference))
            {
                referenceControl.InsertSelectedEntity(new InsertParameters { YearOnly = true });
                return true;
            }
            else if (keyData == Keys.F3 && _selectedWorkspace == PublicationPaneWorkspace.Reference && referenceControl.HasSelectionOfType(ListViewEntityType.Reference))
            {
                referenceControl.InsertSelectedEntity(new InsertParameters { PersonOnlyYearOnly = true });
                return true;
            }
            else if (DocumentWrapper.IsCustomMacroShortcut(keyData)) // Custom macro hotkey
            {
                // Outside the filter box, a custom macro shortcut also returns focus to the
                // document.
                DocumentWrapper.Activate();
                return true;
            }
            // Unhandled; the override then passes the key to the base implementation.
            return false;
        }

        /// <summary>
        /// Shows the start tab in place of the four list tabs, or restores them. It can be called
        /// from any thread and marshals itself onto the UI thread. Drawing and ChangeWorkspace are
        /// suspended during the rearrangement.
        /// </summary>
        private void ShowStartTabPage(bool visible)
        {
            if (this.IsDisposed || this.Disposing)
                return;

            try
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() => { ShowStartTabPage(visible); }));
                    return;
                }

                NativeMethods.SuspendDrawing(this);
                _suspendEvents = true;

                if (visible)
                {
                    // All four list pages are removed first. The start page is added only when no
                    // page remains; if it is still present, for example on the first call, it is
                    // not added a second time.
                    mainTabControl.TabPages.Remove(referenceTabPage);
                    mainTabControl.TabPages.Remove(knowledgeTabPage);
                    mainTabControl.TabPages.Remove(chapterTabPage);
                    mainTabControl.TabPages.Remove(placeholderTabPage);
                    if (mainTabControl.TabPages.Count == 0)
                    {
                        mainTabControl.TabPages.Add(startTabPage);
                        startTabPage.Show();
                    }
                    // Start mode hides the tab headers and both toolbars and moves the panel to
                    // the top, where it fills the height above the status strip.
                    mainTabControl.DrawTabHeader = false;
                    insertToolStrip.Enabled = false;
                    mainToolStrip.Enabled   = false;
                    insertToolStrip.Hide();
                    mainToolStrip.Hide();
                    tabControlPanel.Location = new System.Drawing.Point(0, 0);
                    tabControlPanel.Height = Height - mainStatusStrip.Height;
                    startTabPage.BackColor = Color.Transparent;
                }
                else
                {
                    // The list pages are restored only when exactly one page (the start page) is
                    // left, so a repeated call does not add them twice.
                    if (mainTabControl.TabPages.Count == 1)
                    {
                        mainTabControl.TabPages.Add(referenceTabPage);
                        mainTabControl.TabPages.Add(knowledgeTabPage);
                        mainTabControl.TabPages.Add(chapterTabPage);
                        mainTabControl.TabPages.Add(placeholderTabPage);
                    }
                    mainTabControl.DrawTabHeader = true;
                    mainTabControl.TabPages.Remove(startTabPage);
                    startTabPage.Hide();
                    insertToolStrip.Show();
                    mainToolStrip.Show();
                    // The panel is placed below the insert toolbar. With the designer sizes
                    // (height 518, insert toolbar at 25 and 31 high, status strip 22) it gets 518
                    // - 25 - 31 - 22 = 440 pixels, starting at 56.
                    tabControlPanel.Height = Height - insertToolStrip.Location.Y - insertToolStrip.Height - mainStatusStrip.Height;
                    tabControlPanel.Location = new System.Drawing.Point(0, insertToolStrip.Location.Y + insertToolStrip.Height);
                }
                tabControlPanel.Width = Width;
            }
            catch(ObjectDisposedException) { }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex, SeverityLevel.Error, ExceptionFlow.Eat);
            }
            finally
            {
                // Always runs, even after an exception, so ChangeWorkspace and drawing are
                // re-enabled.
                _suspendEvents = false;
                NativeMethods.ResumeDrawing(this);
            }
        }

        /// <summary>
        /// Rebuilds the status strip for the current workspace. Everything is hidden first, and
        /// then only what applies to the current selection is shown again.
        /// </summary>
        private void UpdateStatusbar()
        {
            try
            {
                // Without a window handle there is nothing to update yet.
                if (!IsHandleCreated || IsDisposed) return;
                copyReferenceToProjectToolStripSplitButton.Visible = false;
                infoToolStripStatusLabel.Visible = false;
                infoToolStripStatusLabel.ToolTipText = string.Empty;
                mainProgressBar.Visible = false;

                if (SelectedWorkspace != PublicationPaneWorkspace.Placeholder)
                {
                    if (DocumentWrapper.KnownProject != null && KnownProjectUtility.IsProjectLoaded(DocumentWrapper.KnownProject))
                    {
                        // Tool strip text treats "&" as a mnemonic prefix, so it is doubled to
                        // show literally; for example "A & B" becomes "A && B".
                        copyReferenceToProjectToolStripSplitButton.Text    = DocumentWrapper.CitationStyle.Name.Replace("&", "&&");
                        copyReferenceToProjectToolStripSplitButton.Visible = true;

                        copyReferenceToProjectToolStripSplitButton.Spring       = true;
                        copyReferenceToProjectToolStripSplitButton.TextAlign    = ContentAlignment.MiddleRight;
                    }

                }


                switch (SelectedWorkspace)
                {
                    case PublicationPaneWorkspace.Chapter:

                        // Details appear only for a single selection; no selection or several
                        // selected items leave the label hidden.
                        if (chapterControl.SelectedItems.Count == 1)
                        {
                            GarvetroEntityListViewItem lvItem = this.chapterControl.SelectedItems[0];

                            if (lvItem.ItemType == ListViewEntityType.Reference)
                            {
                                Reference primaryReference = lvItem.Entity as Reference;
                                // A count of 0 shows nothing, 1 uses the singular text and
                                // anything above 1 uses the plural text; for example 3 gives the
                                // plural text filled with "3".
                                int       timesCited       = DocumentWrapper.Information.GetNumberOfCitations(primaryReference);
                                if (timesCited > 0)
                                {
                                    string text;
                                    if (timesCited == 1)
                                    {
                                        text = string.Format(WordAddIn.PublicationPane_Statusbar_NumberOfCitations_Singular, timesCited.ToString());
                                    }
                                    else
                                    {
                                        text = string.Format(WordAddIn.PublicationPane_Statusbar_NumberOfCitations_Plural, timesCited.ToString());
                                    }

                                    infoToolStripStatusLabel.Text = text;
                                    infoToolStripStatusLabel.Visible = true;
                                }
                            }
                            else if (lvItem.ItemType == ListViewEntityType.KnowledgeItem)
                            {
                                KnowledgeItem knowledgeItem = lvItem.Entity as KnowledgeItem;

                                // A knowledge item with a reference is a quotation and shows
                                // either the file label or its quotation type's name. Without a
                                // reference it is a thought and shows either the thought-file
                                // label or the plain thought label.
                                if (knowledgeItem.Reference != null)
                                {
                                    if (knowledgeItem.KnowledgeItemType == KnowledgeItemType.FileFile)
                                    {
                                        infoToolStripStatusLabel.Text = WordAddIn.QuotationFile;
                                    }
                                    else
                                    {
                                        infoToolStripStatusLabel.Text = knowledgeItem.QuotationType.GetEnumName();
                                    }
                                }
                                else
                                {
                                    if (knowledgeItem.KnowledgeItemType == KnowledgeItemType.FileFile)
                                    {
                                        infoToolStripStatusLabel.Text = WordAddIn.ThoughtFile;
                                    }
                                    else
                                    {
                                        infoToolStripStatusLabel.Text = Entities.Thought;
                                    }
                                }

                                infoToolStripStatusLabel.Visible = true;
                            }
                        }

                        break;
                    case PublicationPaneWorkspace.Knowledge:
                        if (knowledgeControl.SelectedItems.Count == 1)
                        {
                            GarvetroEntityListViewItem lvItem = this.knowledgeControl.SelectedItems[0];
                            if (lvItem.ItemType == ListViewEntityType.KnowledgeItem)
                            {
                                KnowledgeItem knowledgeItem = lvItem.Entity as KnowledgeItem;

                                if (knowledgeItem.Reference != null)
                                {
                                    if (knowledgeItem.KnowledgeItemType == KnowledgeItemType.FileFile)
                                    {
                                        infoToolStripStatusLabel.Text = WordAddIn.QuotationFile;
                                    }
                                    else
                                    {
                                        infoToolStripStatusLabel.Text = knowledgeItem.QuotationType.GetEnumName();
                                    }
                                }
                                else
                                {
                                    if (knowledgeItem.KnowledgeItemType == KnowledgeItemType.FileFile)
                                    {
                                        infoToolStripStatusLabel.Text = WordAddIn.ThoughtFile;
                                    }
                                    else
                                    {
                                        infoToolStripStatusLabel.Text = Entities.Thought;
                                    }
                                }

                                infoToolStripStatusLabel.Visible = true;
                                infoToolStripStatusLabel.ForeColor = Color.Black;
                            }
                        }
                        break;
                    case PublicationPaneWorkspace.Placeholder:
                        if (this.placeholderTabPageControl.SelectedItem != null)
                        {
                            PlaceholderListViewItem lvItem = this.placeholderTabPageControl.SelectedItem;
                            Reference primaryReference;
                            WordPlaceholderEntry entry;

                            // The entry comes from the selected entry row, or from a placeholder
                            // row that has exactly one entry. A placeholder row with several
                            // entries returns here, leaving every label hidden.
                            if (lvItem.PlaceholderEntry != null)
                            {
                                primaryReference = lvItem.PlaceholderEntry.Reference;
                                entry = lvItem.PlaceholderEntry;
                            }
                            else if (lvItem.Placeholder != null && lvItem.Placeholder.Entries.Count == 1)
                            {
                                primaryReference = lvItem.Placeholder.Entries[0].Reference;
                                entry = lvItem.Placeholder.Entries[0];
                            }
                            else
                            {
                                return;
                            }
                            int timesCited = DocumentWrapper.Information.GetNumberOfCitations(primaryReference);
                            if (timesCited > 0)
                            {
                                string text;
                                if (timesCited == 1)
                                {
                                    text = string.Format(WordAddIn.PublicationPane_Statusbar_NumberOfCitations_Singular, timesCited.ToString());
                                }
                                else
                                {
                                    text = string.Format(WordAddIn.PublicationPane_Statusbar_NumberOfCitations_Plural, timesCited.ToString());
                                }

                                infoToolStripStatusLabel.Text = text;
                                infoToolStripStatusLabel.Visible = true;

                                // In the placeholder workspace the style label no longer
                                // stretches, so the count label keeps its width beside it.
                                copyReferenceToProjectToolStripSplitButton.Spring     = false;
                                copyReferenceToProjectToolStripSplitButton.TextAlign  = ContentAlignment.MiddleRight;

                                infoToolStripStatusLabel.ForeColor = KnownColors.LinkBlue;
                            }
                            // The copy link is decided independently of the citation count. It
                            // appears when the entry's reference is not in the assigned project
                            // and is not a temporary reference.
                            if (WordPlaceholderUtility.IsReferenceNotInAssignedProject(entry, DocumentWrapper.Project) && !entry.HasTemporaryReference)
                            {
                                copyReferenceToProjectToolStripSplitButton.Visible = true;
                                copyReferenceToProjectToolStripSplitButton.Text    = WordAddIn.PublicationPane_StatusBar_copyReferenceToProjectToolStripSplitButton;
                            }
                            else
                            {
                                copyReferenceToProjectToolStripSplitButton.Visible = false;
                            }
                        }
                        break;
                    case PublicationPaneWorkspace.Reference:
                        if (referenceControl.SelectedItems.Count == 1)
                        {
                            GarvetroEntityListViewItem lvItem = referenceControl.SelectedItems[0];
                            if (lvItem.ItemType == ListViewEntityType.Reference)
                            {
                                Reference primaryReference = lvItem.Entity as Reference;
                                int timesCited = DocumentWrapper.Information.GetNumberOfCitations(primaryReference);
                                if (timesCited > 0)
                                {
                                    string text;
                                    if (timesCited == 1)
                                    {
                                        text = string.Format(WordAddIn.PublicationPane_Statusbar_NumberOfCitations_Singular, timesCited.ToString());
                                    }
                                    else
                                    {
                                        text = string.Format(WordAddIn.PublicationPane_Statusbar_NumberOfCitations_Plural, timesCited.ToString());
                                    }

                                    infoToolStripStatusLabel.Text = text;
                                    infoToolStripStatusLabel.Visible = true;
                                    infoToolStripStatusLabel.ForeColor = KnownColors.LinkBlue;
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex, SeverityLevel.Error, ExceptionFlow.Eat);
            }
        }

        /// <summary>
        /// Shows the image at index 35 on the placeholder tab when any placeholder has no entries,
        /// or has an entry with a temporary or missing reference. Otherwise the tab shows no image
        /// (-1).
        /// </summary>
        private void ValidatePlaceholderReferences()
        {
            try
            {
                if (_documentWrapper.Publication.WordPlaceholders.Any(item => item.Entries.Count == 0 ||
                                                                              item.Entries.Any(item2 => item2.HasTemporaryReference ||
                                                                                                          item2.Reference == null)))
                {
                    placeholderTabPage.ImageIndex = 35;
                }
                else
                {
                    placeholderTabPage.ImageIndex = -1;
                }
            }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex, SeverityLevel.Error, ExceptionFlow.Eat);
            }
        }
        #endregion
        #endregion

        #region Events
        /// <summary>
        /// Occurs when [visible changed].
        /// </summary>
        public event EventHandler VisibleChanged;

        /// <summary>
        /// Handles the CitationStyleChanged event of the DocumentWrapper control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void DocumentWrapper_CitationStyleChanged(object sender, EventArgs e)
        {
            // The status strip shows the citation style name, so a style change refreshes it.
            UpdateStatusbar();
        }

        /// <summary>
        /// Occurs when [top most button click].
        /// </summary>
        public event EventHandler TopMostButtonClick;
        /// <summary>
        /// Relays the click to TopMostButtonClick subscribers with the original sender.
        /// </summary>
        private void OnTopMostButtonClick(object sender, EventArgs e)
        {
            TopMostButtonClick?.Invoke(sender, e);
        }

        /// <summary>
        /// Interprets progress events by their UserState. "END" hides the bar, and "MAX" sets the
        /// maximum: a positive value gives a continuous bar, anything else a marquee. A negative
        /// percentage advances one step, and any other value moves the bar toward that percentage.
        /// The pane's window stays disabled while the bar is visible.
        /// </summary>
        private void ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { ProgressChanged(sender, e); }));
            }
            else
            {
                try
                {
                    infoToolStripStatusLabel.Visible = false;

                    if (e.UserState != null && e.UserState.ToString() == "END")
                    {
                        mainProgressBar.Visible = false;
                        NativeMethods.EnableWindow(Handle, true);
                        return;
                    }

                    if (!mainProgressBar.Visible)
                    {
                        // The bar is sized to the pane's width minus 5 and reset to 0 each time it
                        // appears.
                        mainProgressBar.Width                = this.Width - 5;
                        mainProgressBar.ProgressBar.Width    = this.Width - 5;
                        mainProgressBar.ProgressBar.Value    = 0;
                        mainProgressBar.Visible              = true;
                        NativeMethods.EnableWindow(Handle, false);
                    }
                    if (e.UserState != null && e.UserState.ToString() == "MAX")
                    {
                        if (e.ProgressPercentage > 0)
                        {
                            mainProgressBar.Style = ProgressBarStyle.Continuous;
                            mainProgressBar.ProgressBar.Style = ProgressBarStyle.Continuous;
                            mainProgressBar.Maximum = e.ProgressPercentage;
                            mainProgressBar.ProgressBar.Maximum = e.ProgressPercentage;
                            mainProgressBar.ProgressBar.Value = 0;
                        }
                        else
                        {
                            mainProgressBar.Style               = ProgressBarStyle.Marquee;
                            mainProgressBar.ProgressBar.Style   = ProgressBarStyle.Marquee;
                        }
                        return;
                    }

                    if (e.ProgressPercentage < 0)
                    {
                        mainProgressBar.PerfomStepEx();
                        Invalidate(mainProgressBar.ProgressBar.DisplayRectangle);
                        mainStatusStrip.Refresh();
                        return;
                    }

                    // Progress only moves forward. With value 10 and percentage 15, the value is
                    // set to 14 and then stepped; with value 14 and percentage 15 nothing happens.
                    // A percentage above the bar's maximum is ignored.
                    if (mainProgressBar.ProgressBar.Value < (e.ProgressPercentage - 1))
                    {
                        if (mainProgressBar.ProgressBar.Maximum < e.ProgressPercentage) return;
                        if ((e.ProgressPercentage - 1) <= mainProgressBar.Maximum) mainProgressBar.Value = (e.ProgressPercentage - 1);
                        if ((e.ProgressPercentage - 1) <= mainProgressBar.ProgressBar.Maximum) mainProgressBar.ProgressBar.Value = (e.ProgressPercentage - 1);
                        mainProgressBar.PerfomStepEx();
                        Invalidate(mainProgressBar.ProgressBar.DisplayRectangle);
                        mainStatusStrip.Refresh();
                    }
                }
                catch (Exception ex)
                {
                    Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Eat);
                }
            }
        }

        private void ListViewItems_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // The placeholder and start tabs have no entity list, so no filter-box state is
            // changed for them.
            if (ActiveGarvetroEntityTabPage == null)
                return;

            // A reload of either list (each insert reloads every tab's list) leaves the filter box
            // as it was, its typed text shown and kept.
            if (referenceControl.ListView.IsProjectLoading || knowledgeControl.ListView.IsProjectLoading) return;
            ObservableCollection<GarvetroEntityListViewItem> collection = sender as ObservableCollection<GarvetroEntityListViewItem>;
            // The sender is cast to the observable collection, and the filter box is enabled only
            // while the list has items.
            filterToolStripTextBox.Enabled = collection.Count() > 0;
        }

        /// <summary>
        /// Refreshes the status bar, the insert buttons and the insert tooltip after a selection
        /// change in any tab. Localize also calls it with a null sender.
        /// </summary>
        private void garvetroEntityListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateStatusbar();
                // Placeholders cannot be inserted, so both insert buttons are disabled for that
                // tab.
                if (SelectedWorkspace == PublicationPaneWorkspace.Placeholder)
                {
                    insertToolStripButton.Enabled = false;
                    insertWithOptionsToolStripButton.Enabled = false;
                    return;
                }
                if (ActiveGarvetroEntityTabPage != null && ActiveGarvetroEntityTabPage.CanInsertSelectedItem)
                {
                    insertToolStripButton.Enabled = true;

                    // The options menu is reassigned from the active list on every selection
                    // change, and its button is enabled only when the menu has items.
                    insertWithOptionsToolStripButton.DropDown = ActiveGarvetroEntityTabPage.ListView.InsertWithOptionsContextMenu;
                    insertWithOptionsToolStripButton.Enabled = insertWithOptionsToolStripButton.DropDown != null && insertWithOptionsToolStripButton.DropDown.Items.Count > 0;

                    string tooltip = string.Empty;
                    // The tooltip follows the type of the first selected item; types not listed
                    // here get an empty tooltip.
                    switch (ActiveGarvetroEntityTabPage.SelectedItems.First().ItemType)
                    {
                        case ListViewEntityType.Category:
                            tooltip = WordAddIn.PublicationPane_ToolStrip_InsertButtonTooltip_Category;
                            break;
                        case ListViewEntityType.Keyword:
                            tooltip = WordAddIn.PublicationPane_ToolStrip_InsertButtonTooltip_Keyword;
                            break;
                        case ListViewEntityType.KnowledgeItem:
                            tooltip = WordAddIn.PublicationPane_ToolStrip_InsertButtonTooltip_KnowledgeItem;
                            break;
                        case ListViewEntityType.Reference:
                            tooltip = WordAddIn.PublicationPane_ToolStrip_InsertButtonTooltip_Reference;
                            break;
                    }

                    insertToolStripButton.ToolTipText = tooltip;
                }
                else
                {
                    insertToolStripButton.Enabled = false;
                    insertWithOptionsToolStripButton.Enabled = false;
                    insertToolStripButton.ToolTipText = string.Empty;
                }
            }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex, SeverityLevel.Error, ExceptionFlow.Eat);
            }
        }

        /// <summary>
        /// Refreshes the pane after the document was reformatted. The handler marshals to the UI
        /// thread, updates the status bar and, in the placeholder tab, the tools button. It then
        /// re-checks the placeholder references.
        /// </summary>
        private void Publication_AfterFormatPublication(object sender, EventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        Publication_AfterFormatPublication(sender, e);
                    });

                    return;
                }

                UpdateStatusbar();

                if (_selectedWorkspace == PublicationPaneWorkspace.Placeholder)
                {
                    toolsToolStripDropDownButton.Enabled = placeholderTabPageControl.ListView.HasItems;
                }

                ValidatePlaceholderReferences();

                // An insert ties its citations to the knowledge items they come from after the list
                // reloaded for the new citations, so the knowledge items' cited marks are read anew.
                knowledgeControl.ListView.LoadItems();
            }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex, SeverityLevel.Error, ExceptionFlow.Eat);
            }
        }

        /// <summary>
        /// Empty hover text hides the status label. The "OpenProject" and "AssignOtherProject"
        /// entries leave it as it is. Any other text is shortened to fit the pane's width minus 10
        /// pixels in the pane's font.
        /// </summary>
        private void PublicationPaneInfoPanel_KnownProjectMouseHover(object sender, KnownProjectMouseHoverEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Text))
            {
                infoToolStripStatusLabel.Visible = false;
            }
            else
            {
                switch (e.Text)
                {
                    case "OpenProject":
                    case "AssignOtherProject":
                        // Do not show info label
                        break;
                    default:
                        infoToolStripStatusLabel.Text = WAIStringUtility.Short(e.Text, Font, Width - 10);
                        infoToolStripStatusLabel.Visible = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Switches between start mode and list mode when the document's project changes and moves
        /// the settings subscription. It always returns to the reference tab and re-runs
        /// ChangeWorkspace.
        /// </summary>
        private void ProjectChanged(object sender, ProjectChangedEventArgs e)
        {
            if (Disposing || IsDisposed) return;
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { ProjectChanged(sender, e); }));
            }
            else
            {
                try
                {
                    NativeMethods.SuspendDrawing(this);

                    bool visible = e.NewProject == null;

                    ShowStartTabPage(visible);

                    // Without a project the start panel shows its info panel in place of the
                    // project-loading text.
                    if (e.NewProject == null) publicationPaneInfoPanel.ShowInfoPanel(true);
                    if (e.NewProject != null)
                    {
                        ObserveProject(e.OldProject, false);
                        ObserveProject(e.NewProject, true);
                    }
                    mainTabControl.SelectedIndex = 0;

                    ChangeWorkspace();

                    ValidatePlaceholderReferences();
                }
                catch (Exception ex)
                {
                    Telemetry.TrackException(ex, SeverityLevel.Error, ExceptionFlow.Eat);
                }
                finally
                {
                    // The pane and its window are re-enabled in every case, undoing the disable
                    // done by ProjectLoading.
                    this.Enabled = true;
                    NativeMethods.EnableWindow(Handle, true);
                    NativeMethods.ResumeDrawing(this);
                }
            }
        }

        /// <summary>
        /// Shows the start tab with a loading message that names the project, and disables the
        /// pane's window until ProjectChanged re-enables it.
        /// </summary>
        private void ProjectLoading(object sender, ProjectLoadingEventArgs e)
        {
            try
            {
                if (Disposing || IsDisposed) return;
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() => { ProjectLoading(sender, e); }));
                    return;
                }
                if (e.KnownProject != null)
                {
                    ShowStartTabPage(true);
                    publicationPaneInfoPanel.ShowInfoText(string.Format(WordAddIn.PublicationPane_InfoControl_OpenProject_Progress, e.KnownProject.Name));
                }

                NativeMethods.EnableWindow(Handle, false);
            }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Eat);
            }
        }

        private void ProjectSettingsChanged(object sender, ProjectSettingsEventArgs e)
        {
            if (Disposing || IsDisposed) return;
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { ProjectSettingsChanged(sender, e); }));
            }
        }

        private void WordEngine_UICultureChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    WordEngine_UICultureChanged(sender, e);
                });
                return;
            }
            // The UI thread takes the default UI culture before the texts are reapplied, so the
            // resource lookups in Localize use the new language.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.DefaultThreadCurrentUICulture;
            Localize();
        }
        #endregion

        /// <summary>
        /// Returns null when the placeholder or start tab is active.
        /// </summary>
        internal List<GarvetroEntityListViewItem> ActiveSelectedGarvetroEntityItems =>
            this.ActiveGarvetroEntityTabPage?.SelectedItems;

        /// <summary>
        /// Maps the selected tab index to its entity tab control; the placeholder tab (3) and any
        /// other index give null.
        /// </summary>
        private GarvetroEntityTabPageControl ActiveGarvetroEntityTabPage
        {
            get
            {
                switch (mainTabControl.SelectedIndex)
                {
                    case 0:
                        return this.referenceControl;
                    case 1:
                        return this.knowledgeControl;
                    case 2:
                        return this.chapterControl;
                    default:
                        return null;
                }
            }
        }

        internal DocumentWrapper DocumentWrapper
        {
            get
            {
                return _documentWrapper;
            }
            // The value must not be null, because its Project is read right after it is handed to
            // the four tab controls. Without a project the start tab and info panel are shown.
            // Observe(true) then subscribes to the wrapper.
            set
            {
                _documentWrapper = value;

                referenceControl.DocumentWrapper    = value;
                knowledgeControl.DocumentWrapper    = value;
                chapterControl.DocumentWrapper      = value;
                placeholderTabPageControl.DocumentWrapper = value;
                mainToolStrip.Enabled               = this.DocumentWrapper.Project != null;


                bool start                          = this.DocumentWrapper.Project == null;

                ShowStartTabPage(start);

                if (start)
                    publicationPaneInfoPanel.ShowInfoPanel(true);

                Observe(true);
            }
        }

        /// <summary>
        /// False when no entity tab is active or its selection cannot be inserted.
        /// </summary>
        internal bool HasSelection => this.ActiveGarvetroEntityTabPage?.CanInsertSelectedItem ?? false;

        internal PublicationPaneWorkspace SelectedWorkspace
        {
            get { return _selectedWorkspace; }
            // Choosing the tab that is already selected returns without running ChangeWorkspace,
            // except for Placeholder, which always reselects it and re-runs ChangeWorkspace. On a
            // real switch, ChangeWorkspace runs twice: once from SelectedIndexChanged and once
            // here.
            set
            {
                switch (value)
                {
                    case PublicationPaneWorkspace.Chapter:
                        if (mainTabControl.SelectedIndex == 2) return;
                        mainTabControl.SelectedIndex = 2;
                        break;
                    case PublicationPaneWorkspace.Knowledge:
                        if (mainTabControl.SelectedIndex == 1) return;
                        mainTabControl.SelectedIndex = 1;
                        break;
                    case PublicationPaneWorkspace.Placeholder:
                        mainTabControl.SelectedIndex = 3;
                        break;
                    case PublicationPaneWorkspace.Reference:
                        if (mainTabControl.SelectedIndex == 0) return;
                        mainTabControl.SelectedIndex = 0;
                        break;
                    default:
                        break;
                }
                ChangeWorkspace();
            }
        }

        [ComRegisterFunction()]
        public static void OnRegister(Type type)
        {
            // Called during COM registration of this type; RegisterTypeMscoreeFix does the
            // registry work.
            ComRegisterHelpers.RegisterTypeMscoreeFix(type);
        }

        private void mainTabControl_TabIndexChanged(object sender, EventArgs e)
        {
            // Wired to SelectedIndexChanged in InitializeComponent, so every tab switch
            // reconfigures the pane.
            ChangeWorkspace();
        }

        private void TaskPaneEvent_EraseBackground(object sender, EventArgs e)
        {
            // The host window's erase-background notification is relayed as VisibleChanged with
            // null event arguments.
            OnVisibleChanged(null);
        }

        private void citeToolStripDropDownButton_ButtonClick(object sender, EventArgs e)
        {
            // The insert button performs the same action as a double-click on the active entity
            // list.
            ActiveGarvetroEntityTabPage.PerformDoubleClick();
        }

        private void insertWithOptionsToolStripButton_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                ((ToolStripDropDownButton)sender).DropDown.Close();
                // Processes pending window messages once the options drop-down has been closed.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Eat);
            }
        }

        //=================== Begin FilterToolStripItem

        private void filterToolStripTextBox_TextChanged(object sender, EventArgs e)
        {
            // Ignored while ChangeWorkspace reconfigures the toolbar; otherwise the change goes
            // into the filter batch.
            if (_isToolstripUpdating) return;
            Filter();
        }

        //=================== End FilterToolStripItem

        private void mainToolStrip_SizeChanged(object sender, EventArgs e)
        {
            NativeMethods.SuspendDrawing(mainToolStrip);
            try
            {
                // The filter box gets the strip's width minus every other visible item, minus 1.
                // For example 400 - 60 (tools) - 6 (separator) = 334, so the box is 333 wide.
                int textLength = mainToolStrip.Width;

                foreach (ToolStripItem item in mainToolStrip.Items)
                {
                    if (item == filterToolStripTextBox) continue;
                    if (!item.Visible) continue;
                    textLength -= item.Width;
                }

                filterToolStripTextBox.AutoSize = false;
                filterToolStripTextBox.Width = textLength - 1;
            }
            finally
            {
                NativeMethods.ResumeDrawing(mainToolStrip);
            }
        }

        private void topMostToolStripButton_Click(object sender, EventArgs e)
        {
            // The image follows the check state: index 33 when checked, 32 otherwise. The setting
            // is saved before subscribers are notified.
            topMostToolStripButton.Image      = topMostToolStripButton.CheckState == CheckState.Checked ? (Image)mainImageList.Images[33] : (Image)mainImageList.Images[32];
            WordEngine.Settings.PublicationPaneTopMost = topMostToolStripButton.CheckState == CheckState.Checked;
            OnTopMostButtonClick(sender, e);
        }
  
        /// <summary>
        /// In the placeholder tab this copies the entry's reference into the project, using the
        /// selected entry or else the first entry of the selected placeholder. Elsewhere it opens
        /// the citation style dialog, matching the style name the label shows there.
        /// </summary>
        private void copyReferenceToProjectToolStripSplitButton_Click(object sender, EventArgs e)
        {
            if (SelectedWorkspace == PublicationPaneWorkspace.Placeholder)
            {
                Reference reference = placeholderTabPageControl.SelectedItem.PlaceholderEntry == null ? placeholderTabPageControl.SelectedItem.Placeholder.Entries[0].Reference : placeholderTabPageControl.SelectedItem.PlaceholderEntry.Reference;
                WordEngine.PerformCommand(PerformCommandType.CopyReferencesToGarvetroProject, new List<Reference> { reference });
            }
            else
            {
                WordEngine.PerformCommand(PerformCommandType.ShowCitationStyleDialog);
            }
        }

        /// <summary>
        /// From a selected reference, selects the next placeholder entry that cites it and switches
        /// to the placeholder tab. In the placeholder tab it advances to the next entry.
        /// </summary>
        private void infoToolStripStatusLabel_Click(object sender, EventArgs e)
        {
            try
            {
                if (_selectedWorkspace == PublicationPaneWorkspace.Reference && referenceControl.HasSelection)
                {
                    var lvItem = referenceControl.SelectedItems[0];
                    Reference reference = lvItem.Entity as Reference;
                    if (lvItem.ItemType == ListViewEntityType.Reference)
                    {
                        NativeMethods.SuspendDrawing(placeholderTabPage);
                        try
                        {
                            // Stops ChangeWorkspace from replacing the entry selected just before
                            // the switch. The finally block restores the flag.
                            _selectPlaceholderEntryOnChangeWorkspace = false;
                            placeholderTabPageControl.SelectNextPlaceholderEntry(reference);
                            SelectedWorkspace = PublicationPaneWorkspace.Placeholder;
                        }
                        finally
                        {
                            _selectPlaceholderEntryOnChangeWorkspace = true;
                            NativeMethods.ResumeDrawing(placeholderTabPage);
                        }
                    }
                }
                else if (_selectedWorkspace == PublicationPaneWorkspace.Placeholder && placeholderTabPageControl.HasSelection)
                {
                    placeholderTabPageControl.SelectNextPlaceholderEntry(null);
                }
            }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex, SeverityLevel.Error, ExceptionFlow.Eat);
            }
        }
    }
}
