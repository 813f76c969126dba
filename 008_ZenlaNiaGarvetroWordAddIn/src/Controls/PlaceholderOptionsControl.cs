/*
 * Shows options for one Word placeholder: a "no parentheses" checkbox, the entry order list, an
 * expandable order section, sort information and a link that splits the placeholder. Assigning
 * Placeholder subscribes to its entries and its lock state, and assigning DocumentWrapper
 * subscribes to citation style changes. All of these events lead to RefreshPanels, which rebuilds
 * the layout while EventsSuspended is true. User edits to the checkbox are written to every entry
 * and then passed to the base class's delayed FormatPublication.
 */
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Controls;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
  public class PlaceholderOptionsControl : PlaceholderOptionsBaseControl
  {
    #region Fields

    internal override DocumentWrapper DocumentWrapper
    {
      get => _documentWrapper;
      set
      {
        // Assigning the same wrapper again returns early, so the style handler is not attached
        // twice.
        if (ReferenceEquals(_documentWrapper, value)) return;
        _documentWrapper = value;
        ObserveCitationStyle(start: true);
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal override Citations.WordPlaceholder Placeholder
    {
      get => _placeholder;
      set
      {
        // The same instance, or a different instance with the same Tag, counts as the same
        // placeholder: the panels refresh but the existing subscriptions stay as they are.
        if (ReferenceEquals(_placeholder, value) ||
            _placeholder != null && value != null && _placeholder.Tag == value.Tag)
        {
          RefreshPanels();
          return;
        }
        // Unsubscribes from the old placeholder before replacing it, so its events stop reaching
        // this control.
        if (_placeholder != null) ObservePlaceholder(start: false);
        _placeholder = value;
        ObservePlaceholder(start: true);

        // With no placeholder, only the entry list is cleared; RefreshPanels would return early
        // anyway.
        if (_placeholder == null)
        {
          placeholderEntryOrderPanel.ClearControls();
          return;
        }

        RefreshPanels();
      }
    }

    private DocumentWrapper _documentWrapper;
    private Citations.WordPlaceholder _placeholder;

    #endregion

    #region Methods

    protected override void OnCreateControl()
    {
      base.OnCreateControl();
      // RefreshPanels does nothing before a handle exists, so this call applies a placeholder that
      // was assigned earlier.
      RefreshPanels();
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
    }

    public PlaceholderOptionsControl()
    {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        // Detaches from the wrapper and placeholder events so they no longer call into a disposed
        // control.
        ObserveCitationStyle(start: false);
        ObservePlaceholder(start: false);
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    public override void Localize()
    {
      // Refreshes first so the sort info text is rebuilt from the current resources.
      if (_placeholder != null)
        RefreshPanels();

      noParCheckBox.Text = Resources.WordAddIn.PlaceholderParams_NoPar;
      referenceOrderTitleLabel.Text = Resources.WordAddIn.PublicationPane_MultipleEntryPlaceholder;
      splitPlaceholderLabel.Text = Resources.WordAddIn.PublicationPane_UnlinkPlaceholder;


      base.Localize();
    }

    private void ObserveCitationStyle(bool start)
    {
      if (_documentWrapper == null) return;
      if (start)
      {
        _documentWrapper.CitationStyleChanged += DocumentWrapper_CitationStyleChanged;
      }
      else
      {
        _documentWrapper.CitationStyleChanged -= DocumentWrapper_CitationStyleChanged;
      }
    }

    /// <summary>
    /// Subscribes only the entries present at the time of the call; unsubscribing walks the same
    /// list.
    /// </summary>
    private void ObservePlaceholder(bool start)
    {
      if (_placeholder == null) return;
      if (start)
      {
        foreach (var entry in _placeholder.Entries)
          entry.PropertyChanged += PlaceholderEntry_PropertyChanged;
        _placeholder.LockedChanged += Placeholder_LockedChanged;
      }
      else
      {
        foreach (var entry in _placeholder.Entries)
          entry.PropertyChanged -= PlaceholderEntry_PropertyChanged;
        _placeholder.LockedChanged -= Placeholder_LockedChanged;
      }
    }

    private void RefreshPanels()
    {
      // Before the handle exists there is nothing to lay out, and OnCreateControl catches up
      // later.
      if (!IsHandleCreated) return;
      try
      {
        // Suspending events keeps the checkbox and ControlRemoved handlers from reacting to these
        // programmatic changes. The finally block always resumes drawing and clears the flag, even
        // on the early return or an exception.
        EventsSuspended = true;
        NativeMethods.SuspendDrawing(this);

        if (Placeholder == null) return;

        placeholderEntryOrderPanel.Initialize(Placeholder);

        // The box is checked only if every entry has NoPar set; with no entries at all, All
        // returns true.
        noParCheckBox.Checked = _placeholder.Entries.All(item => item.NoPar);

        // Row 0 holds the general options, row 1 the order panel, row 2 the split link, row 3 the
        // sort info and row 4 has no fixed height.
        tableLayoutPanel.RowStyles[0].Height = Control2.ScaleY(40);
        // If "Sort" is supported
        if (Placeholder.AllowOrder)
        {
          if (WordEngine.Settings.PlaceholderOptions_ReferenceOrderPanelVisible)
          {
            tableLayoutPanel.RowStyles[1].Height = placeholderEntryOrderPanel.Height + placeholderEntryOrderPanel.Location.Y;
            referenceOrderPanel.Height = placeholderEntryOrderPanel.Height + placeholderEntryOrderPanel.Location.Y;
          }
          else
          {
            tableLayoutPanel.RowStyles[1].Height = Control2.ScaleY(30);
          }

          // When sorting is allowed, the sort info row collapses to zero height.
          tableLayoutPanel.RowStyles[3].Height = 0;
        }
        // If "Sort" is not supported
        else
        {
          if (WordEngine.Settings.PlaceholderOptions_ReferenceOrderPanelVisible)
          {
            tableLayoutPanel.RowStyles[1].Height = placeholderEntryOrderPanel.Height + placeholderEntryOrderPanel.Location.Y;
            referenceOrderPanel.Height = placeholderEntryOrderPanel.Height + placeholderEntryOrderPanel.Location.Y;
          }
          else
          {
            tableLayoutPanel.RowStyles[1].Height = Control2.ScaleY(30);
          }

          tableLayoutPanel.RowStyles[3].Height = Control2.ScaleY(150);


          // The sort option shown comes from the footnote rule set for footnote placeholders and
          // from the in-text rule set otherwise.
          var sortOption = Placeholder.StoryRangeType == StoryRangeType.Footnote ? DocumentWrapper.Publication.CitationStyle.FootnoteRuleSet.SortOption : DocumentWrapper.Publication.CitationStyle.InTextCitationRuleSet.SortOption;

          sortDisableInfoLabel.Text = string.Format(Resources.WordAddIn.PublicationPane_InTextCitationSortOrderInfo, Resources.ResourceHelper.GetEnumName(sortOption));
        }

        // The table is sized to the sum of its rows. For example, with sorting allowed, the order
        // panel collapsed and ScaleY returning its argument: 30 + 40 + 30 + 0 = 100, plus row 4.
        tableLayoutPanel.Height =
          (int)tableLayoutPanel.RowStyles[1].Height +
          (int)tableLayoutPanel.RowStyles[0].Height +
          (int)tableLayoutPanel.RowStyles[2].Height +
          (int)tableLayoutPanel.RowStyles[3].Height +
          (int)tableLayoutPanel.RowStyles[4].Height;

        if (WordEngine.Settings.PlaceholderOptions_ReferenceOrderPanelVisible) referenceOrderButton.Expand();
        else referenceOrderButton.Collapse();

        // The whole pane is disabled while the placeholder has an author lock.
        this.Enabled = _placeholder.AuthorLock == null;
      }
      catch (Exception ex)
      {
        // Failures are reported to telemetry and not rethrown, so the pane stays usable.
        ZenlaNia.ApplicationInsights.Telemetry.TrackException(ex);
      }
      finally
      {
        NativeMethods.ResumeDrawing(this);
        EventsSuspended = false;
      }
    }

    private void DocumentWrapper_CitationStyleChanged(object sender, EventArgs e)
    {
      RefreshPanels();
    }

    private void NoParCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      // Skips changes made by RefreshPanels or PlaceholderEntry_PropertyChanged.
      if (EventsSuspended || Placeholder == null) return;
      foreach (var entry in Placeholder.Entries)
        entry.NoPar = noParCheckBox.Checked;
      FormatPublication();
    }

    private void placeholderParametersControl_PanelVisibleChanged(object sender, EventArgs e)
    {
      if (EventsSuspended) return;
      RefreshPanels();
    }

    private void placeholderEntryOrderPanel_ControlRemoved(object sender, ControlEventArgs e)
    {
      if (EventsSuspended) return;
      RefreshPanels();
    }

    private void PlaceholderEntry_PropertyChanged(object sender, PlaceholderEntryPropertyChangedEventArgs e)
    {
      // Mirrors the first entry's value with events suspended, so this programmatic check does not
      // write back to every entry.
      if (e.Property != PlaceholderEntryPropertyType.NoPar) return;

      try
      {
        EventsSuspended = true;
        noParCheckBox.Checked = _placeholder.Entries[0].NoPar;
      }
      finally
      {
        EventsSuspended = false;
      }

    }

    private void Placeholder_LockedChanged(object sender, EventArgs e)
    {
      RefreshPanels();
    }

    private void referenceOrderButton_Click(object sender, EventArgs e)
    {
      // Toggles a shared setting, so the expanded state applies to every pane that reads
      // WordEngine.Settings.
      WordEngine.Settings.PlaceholderOptions_ReferenceOrderPanelVisible = !WordEngine.Settings.PlaceholderOptions_ReferenceOrderPanelVisible;
      RefreshPanels();
    }

    private void splitPlaceholderLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // Unsubscribes before splitting, and clears the field directly rather than through the
      // setter, so no refresh runs against the split placeholder.
      ObservePlaceholder(start: false);
      DocumentWrapper.SplitWordPlaceholder(Placeholder);
      _placeholder = null;
    }
    #endregion

    #region Component Designer generated code

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Designer layout: five table rows start at 40, 200, 30 and 150 pixels, with the last row
    /// having no fixed height; RefreshPanels overwrites rows 0, 1 and 3 at runtime.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlaceholderOptionsControl));
      this.mainPanel = new System.Windows.Forms.Panel();
      this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.generalOptionsPanel = new System.Windows.Forms.Panel();
      this.noParCheckBox = new System.Windows.Forms.CheckBox();
      this.referenceOrderPanel = new System.Windows.Forms.Panel();
      this.referenceOrderButton = new ExpandCollapseButtonControl();
      this.placeholderEntryOrderPanel = new PlaceholderEntryOrderPanel();
      this.referenceOrderTitleLabel = new ZenlaNia.Controls.Label();
      this.sortDisableInfoLabel = new ZenlaNia.Controls.Label();
      this.splitPlaceholderLabel = new ZenlaNia.Controls.Label();
      this.imageList = new System.Windows.Forms.ImageList(this.components);
      this.mainPanel.SuspendLayout();
      this.tableLayoutPanel.SuspendLayout();
      this.generalOptionsPanel.SuspendLayout();
      this.referenceOrderPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // mainPanel
      // 
      this.mainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.mainPanel.AutoScroll = true;
      this.mainPanel.Controls.Add(this.tableLayoutPanel);
      this.mainPanel.Location = new System.Drawing.Point(0, 0);
      this.mainPanel.Name = "mainPanel";
      this.mainPanel.Size = new System.Drawing.Size(279, 445);
      this.mainPanel.TabIndex = 0;
      // 
      // tableLayoutPanel
      // 
      this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel.AutoSize = true;
      this.tableLayoutPanel.ColumnCount = 1;
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel.Controls.Add(this.generalOptionsPanel, 0, 0);
      this.tableLayoutPanel.Controls.Add(this.referenceOrderPanel, 0, 1);
      this.tableLayoutPanel.Controls.Add(this.sortDisableInfoLabel, 0, 3);
      this.tableLayoutPanel.Controls.Add(this.splitPlaceholderLabel, 0, 2);
      this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel.Name = "tableLayoutPanel";
      this.tableLayoutPanel.RowCount = 5;
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel.Size = new System.Drawing.Size(279, 429);
      this.tableLayoutPanel.TabIndex = 0;
      // 
      // generalOptionsPanel
      // 
      this.generalOptionsPanel.Controls.Add(this.noParCheckBox);
      this.generalOptionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.generalOptionsPanel.Location = new System.Drawing.Point(0, 0);
      this.generalOptionsPanel.Margin = new System.Windows.Forms.Padding(0);
      this.generalOptionsPanel.Name = "generalOptionsPanel";
      this.generalOptionsPanel.Size = new System.Drawing.Size(279, 40);
      this.generalOptionsPanel.TabIndex = 0;
      // 
      // noParCheckBox
      // 
      this.noParCheckBox.AutoSize = true;
      this.noParCheckBox.Location = new System.Drawing.Point(11, 11);
      this.noParCheckBox.Name = "noParCheckBox";
      this.noParCheckBox.Size = new System.Drawing.Size(102, 17);
      this.noParCheckBox.TabIndex = 0;
      this.noParCheckBox.Text = "Keine Klammern";
      this.noParCheckBox.UseVisualStyleBackColor = true;
      this.noParCheckBox.CheckedChanged += new System.EventHandler(this.NoParCheckBox_CheckedChanged);
      // 
      // referenceOrderPanel
      // 
      this.referenceOrderPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.referenceOrderPanel.Controls.Add(this.referenceOrderButton);
      this.referenceOrderPanel.Controls.Add(this.placeholderEntryOrderPanel);
      this.referenceOrderPanel.Controls.Add(this.referenceOrderTitleLabel);
      this.referenceOrderPanel.Location = new System.Drawing.Point(0, 40);
      this.referenceOrderPanel.Margin = new System.Windows.Forms.Padding(0);
      this.referenceOrderPanel.Name = "referenceOrderPanel";
      this.referenceOrderPanel.Size = new System.Drawing.Size(279, 197);
      this.referenceOrderPanel.TabIndex = 1;
      // 
      // referenceOrderButton
      // 
      this.referenceOrderButton.Location = new System.Drawing.Point(2, 1);
      this.referenceOrderButton.Name = "referenceOrderButton";
      this.referenceOrderButton.Size = new System.Drawing.Size(22, 22);
      this.referenceOrderButton.TabIndex = 39;
      this.referenceOrderButton.Click += new System.EventHandler(this.referenceOrderButton_Click);
      // 
      // placeholderEntryOrderPanel
      // 
      this.placeholderEntryOrderPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.placeholderEntryOrderPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      this.placeholderEntryOrderPanel.Location = new System.Drawing.Point(12, 30);
      this.placeholderEntryOrderPanel.Name = "placeholderEntryOrderPanel";
      this.placeholderEntryOrderPanel.Size = new System.Drawing.Size(264, 164);
      this.placeholderEntryOrderPanel.TabIndex = 38;
      this.placeholderEntryOrderPanel.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.placeholderEntryOrderPanel_ControlRemoved);
      // 
      // referenceOrderTitleLabel
      // 
      this.referenceOrderTitleLabel.Location = new System.Drawing.Point(23, 3);
      this.referenceOrderTitleLabel.Name = "referenceOrderTitleLabel";
      this.referenceOrderTitleLabel.Size = new System.Drawing.Size(122, 19);
      this.referenceOrderTitleLabel.Style = ZenlaNia.Controls.LabelStyle.NormalBold;
      this.referenceOrderTitleLabel.TabIndex = 37;
      this.referenceOrderTitleLabel.Text = "Mehrfachnachweis";
      // 
      // sortDisableInfoLabel
      // 
      this.sortDisableInfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.sortDisableInfoLabel.Location = new System.Drawing.Point(0, 270);
      this.sortDisableInfoLabel.Name = "sortDisableInfoLabel";
      this.sortDisableInfoLabel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
      this.sortDisableInfoLabel.Size = new System.Drawing.Size(274, 150);
      this.sortDisableInfoLabel.TabIndex = 38;
      // 
      // splitPlaceholderLabel
      // 
      this.splitPlaceholderLabel.Location = new System.Drawing.Point(0, 240);
      this.splitPlaceholderLabel.Name = "splitPlaceholderLabel";
      this.splitPlaceholderLabel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
      this.splitPlaceholderLabel.Size = new System.Drawing.Size(150, 13);
      this.splitPlaceholderLabel.Style = ZenlaNia.Controls.LabelStyle.Link;
      this.splitPlaceholderLabel.TabIndex = 39;
      this.splitPlaceholderLabel.TabStop = true;
      this.splitPlaceholderLabel.Text = "Mehrfachnachweis auflösen";
      this.splitPlaceholderLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.splitPlaceholderLabel_LinkClicked);
      // 
      // imageList
      // 
      this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
      this.imageList.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList.Images.SetKeyName(0, "TriangleClosed.png");
      this.imageList.Images.SetKeyName(1, "TriangleOpen.png");
      this.imageList.Images.SetKeyName(2, "TriangleClosedHover.png");
      this.imageList.Images.SetKeyName(3, "TriangleOpenHover.png");
      // 
      // PlaceholderOptionsControl
      // 
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.mainPanel);
      this.Name = "PlaceholderOptionsControl";
      this.Size = new System.Drawing.Size(279, 448);
      this.mainPanel.ResumeLayout(false);
      this.mainPanel.PerformLayout();
      this.tableLayoutPanel.ResumeLayout(false);
      this.tableLayoutPanel.PerformLayout();
      this.generalOptionsPanel.ResumeLayout(false);
      this.generalOptionsPanel.PerformLayout();
      this.referenceOrderPanel.ResumeLayout(false);
      this.referenceOrderPanel.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel mainPanel;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    private System.Windows.Forms.Panel generalOptionsPanel;
    private System.Windows.Forms.ImageList imageList;
    private System.Windows.Forms.Panel referenceOrderPanel;
    private ZenlaNia.Controls.Label referenceOrderTitleLabel;
    private PlaceholderEntryOrderPanel placeholderEntryOrderPanel;
    private ExpandCollapseButtonControl referenceOrderButton;
    private System.Windows.Forms.CheckBox noParCheckBox;
    private ZenlaNia.Controls.Label sortDisableInfoLabel;
    private ZenlaNia.Controls.Label splitPlaceholderLabel;
  }
}
