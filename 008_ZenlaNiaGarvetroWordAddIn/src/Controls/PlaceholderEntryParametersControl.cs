/*
 * A WinForms panel for editing one placeholder entry's citation parameters and showing a text
 * preview of its reference. Assigning PlaceholderEntry moves the event subscriptions from the old
 * entry to the new one and calls Initialize, which copies the entry's values into the controls
 * while EventsSuspended is true, so the change handlers fired by those assignments return without
 * writing anything back. Each user edit passes through a handler that sets EventsSuspended,
 * usually calls SuspendEvents on the entry, writes one property, calls FormatPublication and then
 * resumes. A change raised by the entry or its reference re-runs Initialize on the UI thread.
 * Localize must fill the combo boxes before Initialize selects indexes in them, and
 * OnCreateControl calls them in that order.
 */
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.WordAddIn.Properties;
using ZenlaNia.Controls;
using ZenlaNia.Drawing;
using ZenlaNia.Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Button = ZenlaNia.Controls.Button;
using RadioButton = ZenlaNia.Controls.RadioButton;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
  public class PlaceholderEntryParametersControl : PlaceholderOptionsBaseControl
  {

    /// <summary>
    /// Backing value for PanelAutoScroll. It starts as true to match mainPanel.AutoScroll, which
    /// InitializeComponent also sets to true.
    /// </summary>
    private bool _panelAutoScroll = true;
    /// <summary>
    /// The entry being edited. While it is null, Initialize and Observe do nothing.
    /// </summary>
    private WordPlaceholderEntry _placeholderEntry;
    /// <summary>
    /// Container that owns imageList. Dispose releases it, and Dispose only detaches the entry
    /// handlers when this is non-null.
    /// </summary>
    private IContainer components = null;

    private ImageList imageList;
    private Panel mainPanel;
    private TableLayoutPanel tableLayoutPanel;
    private Panel generalOptionsPanel;
    private ZenlaNia.Controls.CheckBox personOnlyCheckBox;
    private ZenlaNia.Controls.CheckBox yearOnlyCheckBox;
    private Panel pageOptionPanel;
    private ZenlaNia.Controls.Label otherOptionsTitleLabel;
    private ExpandCollapseButtonControl otherOptionsButton;
    private ZenlaNia.Controls.CheckBox noParCheckBox;
    private TextBoxEx prefixTextEditor;
    private TextBoxEx suffixTextEditor;
    private TextBoxEx pageRangeTextEditor;
    private ZenlaNia.Controls.Label pageRangeLabel;
    private ZenlaNia.Controls.Label numeralSystemLabel;
    private ComboBox numberingTypeComboBox;
    private ComboBox numeralSystemComboBox;
    private Button reassignReferenceButton;
    private System.Windows.Forms.Label lineLabel;
    private System.Windows.Forms.Label previewLabel;
    private ComboBox ruleSetComboBox;
    private ZenlaNia.Controls.Label ruleSetLabel;
    private ComboBox bibliographyComboBox;
    private ZenlaNia.Controls.Label bibliographyLabel;
    private ZenlaNia.Controls.CheckBox option3CheckBox;
    private ZenlaNia.Controls.CheckBox option2CheckBox;
    private ZenlaNia.Controls.CheckBox option1CheckBox;
    private ComboBox quotationTypeComboBox;
    private ZenlaNia.Controls.Label qutationTypeLabel;
    private ZenlaNia.Controls.Label suffixLabel;
    private ZenlaNia.Controls.Label prefixLabel;
    private RadioButton useCustomAffixRadioButton;
    private RadioButton useDefaultAffixRadioButton;
    private ZenlaNia.Controls.Label numberingTypeLabel;
    private Button okButton;


    #region Initializer
    public PlaceholderEntryParametersControl()
    {
      InitializeComponent();
    }
    #endregion
    
    /// <summary>
    /// Adds the current heights of table rows 0 and 1, plus row 2 when the other-options section is
    /// expanded; row 3 is never counted. For example, rows of 80, 120 and 30 give 200 when
    /// collapsed, because row 2 is left out. The float sum is truncated by the int cast.
    /// </summary>
    internal int PanelHeight
    {
      get
      {
        float height = generalOptionsPanel.Height;

        if (WordEngine.Settings.PlaceholderParameters_OtherPanelVisible)
        {
          height = tableLayoutPanel.RowStyles[0].Height + tableLayoutPanel.RowStyles[1].Height + tableLayoutPanel.RowStyles[2].Height;
        }
        else
        {
          height = tableLayoutPanel.RowStyles[0].Height + tableLayoutPanel.RowStyles[1].Height;
        }

        return (int)height;
      }
    }
    /// <summary>
    /// Keeps the value in a field so the getter does not have to read mainPanel, and passes every
    /// assignment on to mainPanel.AutoScroll.
    /// </summary>
    public bool PanelAutoScroll
    {
      get { return _panelAutoScroll; }
      set
      {
        _panelAutoScroll = value;
        mainPanel.AutoScroll = value;
      }
    }
  
    /// <summary>
    /// Hidden so the designer never writes this runtime value into InitializeComponent.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal override WordPlaceholder Placeholder { get; set; }
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal WordPlaceholderEntry PlaceholderEntry
    {
      get { return this._placeholderEntry; }
      set
      {
        if (!IsHandleCreated)
          Localize();

        // Handlers must come off the old entry before the field is replaced, because Observe acts
        // on whatever _placeholderEntry holds at the time of the call; in the other order the old
        // entry would keep calling into this control.
        Observe(false);

        this._placeholderEntry = value;
        // Placeholder follows the entry and becomes null when the entry is cleared.
        this.Placeholder = this._placeholderEntry?.WordPlaceholder;

        // Observe returns at once if the new entry or its Reference is null, so in that case
        // neither event is attached.
        Observe(true);

        if (value == null)
          return;

        // Initialize returns early until the control has been created; OnCreateControl calls it
        // again at that point.
        this.Initialize();
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        // Detaching here stops the entry and its reference from keeping a disposed control alive
        // through their event lists.
        Observe(false);
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Copies every value of the entry into the controls. Input is disabled and EventsSuspended is
    /// true while this runs, so the SelectedIndexChanged and CheckedChanged handlers fired by these
    /// assignments return without writing anything back. The finally block restores drawing, events
    /// and input on every path.
    /// </summary>
    private void Initialize()
    {
      try
      {
        if (!Created)
          return;

        if (_placeholderEntry == null)
          return;

        // Blocks keyboard and mouse input to the window while the values are being rewritten.
        NativeMethods.EnableWindow(this.Handle, false);
        this.EventsSuspended = true;

        //Clear Preview
        previewLabel.Text = string.Empty;
        var reference = _placeholderEntry.Reference;
        var citationStyle = DocumentWrapper.CitationStyle;
        
        //Refresh PersonOnly (PersonOnly is only available for some Styles)
        var available = InsertParameters.IsParameterAvalable(_placeholderEntry, citationStyle, InsertParameterType.PersonOnly);
        // A parameter the citation style does not support is shown disabled and unchecked whatever
        // the entry holds, so an option that cannot apply never appears as active.
        if (!available)
        {
          personOnlyCheckBox.Enabled = false;
          personOnlyCheckBox.Checked = false;
        }
        else
        {
          personOnlyCheckBox.Enabled = true;
          personOnlyCheckBox.Checked = _placeholderEntry.PersonOnly;
        }

        //Refresh YearOnly (YearOnly is only available for some Styles)
        available = InsertParameters.IsParameterAvalable(_placeholderEntry, citationStyle, InsertParameterType.YearOnly);
        if (!available)
        {
          yearOnlyCheckBox.Enabled = false;
          yearOnlyCheckBox.Checked = false;
        }
        else
        {
          yearOnlyCheckBox.Enabled = true;
          yearOnlyCheckBox.Checked = _placeholderEntry.YearOnly;
        }

        //Refresh NoPar (NoPar is only available for some Styles)
        available = InsertParameters.IsParameterAvalable(this._placeholderEntry, citationStyle, InsertParameterType.NoPar);
        // When NoPar is unavailable the checkbox is only disabled; its checked state is left
        // unchanged.
        if (available)
        {
          this.noParCheckBox.Enabled = true;
          this.noParCheckBox.Checked = _placeholderEntry.NoPar;
        }
        else
        {
          this.noParCheckBox.Enabled = false;
        }

        // NoBib maps to index 1, BibOnly to 2 and neither to 0, so NoBib takes priority if both
        // flags are set. This mirrors bibliographyComboBox_SelectedIndexChanged. The indexes are
        // valid only after Localize has added the three items.
        if (_placeholderEntry.NoBib)
        {
          bibliographyComboBox.SelectedIndex = 1;
        }
        else if (_placeholderEntry.BibOnly == true)
        {
          bibliographyComboBox.SelectedIndex = 2;
        }
        else
        {
          bibliographyComboBox.SelectedIndex = 0;
        }

        // Disable redrawing.
        // This is done because setting the "AutoEllipsis" property on label
        // causes it to re-draw twice if the value is changed.
        NativeMethods.SuspendDrawing(prefixTextEditor);
        NativeMethods.SuspendDrawing(suffixTextEditor);

        // The editors show the text resolved against the publication's citation style, not the
        // stored Prefix and Suffix. The LostFocus handlers later compare the editor text with the
        // stored values.
        prefixTextEditor.TaggedText = _placeholderEntry.GetPrefixResolved(_placeholderEntry.WordPlaceholder.Publication.CitationStyle);
        suffixTextEditor.TaggedText = _placeholderEntry.GetSuffixResolved(_placeholderEntry.WordPlaceholder.Publication.CitationStyle);

        // The default radio button is chosen only when both standard flags are true; any mix
        // selects the custom one.
        if (_placeholderEntry.UseStandardPrefix == true && _placeholderEntry.UseStandardSuffix == true)
        {
          useDefaultAffixRadioButton.Checked = true;
        }
        else
        {
          useCustomAffixRadioButton.Checked = true;
        }

        // The index is the numeric RuleSetOverride value. Localize adds the items as Default,
        // BibCit, TextCit, FootCit, so that order has to match the enum.
        ruleSetComboBox.SelectedIndex = (int)_placeholderEntry.RuleSetOverride;

        pageRangeTextEditor.Text = _placeholderEntry.PageRange.ToString();

        // Index 0 is the added Default item, so every NumeralSystem value is shifted up by one; a
        // value of 2 shows index 3. numeralSystemComboBox_SelectedIndexChanged subtracts the 1
        // again.
        numeralSystemComboBox.SelectedIndex = (int)_placeholderEntry.PageRange.NumeralSystem + 1;
        // Index equals the enum value, because Localize adds one item per NumberingType in
        // Enum.GetValues order.
        numberingTypeComboBox.SelectedIndex = (int)_placeholderEntry.PageRange.NumberingType;

        this.option1CheckBox.Checked = _placeholderEntry.Option1;
        this.option2CheckBox.Checked = _placeholderEntry.Option2;
        this.option3CheckBox.Checked = _placeholderEntry.Option3;

        // Searches the ComboBoxHelper items in order for the one whose Value equals the entry's
        // QuotationType. If none matches, for example Footnote, which Localize leaves out, indexer
        // ends equal to Count and the selection becomes -1.
        var indexer = 0;
        foreach (ComboBoxHelper o in this.quotationTypeComboBox.Items)
        {
          if ((QuotationType)o.Value == _placeholderEntry.QuotationType)
          {
            break;
          }

          indexer++;
        }

        this.quotationTypeComboBox.SelectedIndex = indexer < this.quotationTypeComboBox.Items.Count ? indexer : -1;

        // The whole control is disabled while the placeholder has an AuthorLock.
        this.Enabled = _placeholderEntry.WordPlaceholder.AuthorLock == null;

        // Resets the colour before the preview text is set. If formatting throws, the exception
        // message takes the place of the preview.
        previewLabel.ForeColor = Color.Black;
        try
        {
          // A single & in a WinForms Label marks a mnemonic and is not drawn, so each & is doubled
          // to show it literally.
          previewLabel.Text = reference.ToString(TextFormat.Text).Replace("&", "&&");
        }
        catch (Exception ex)
        {
          Telemetry.TrackException(ex);

          previewLabel.Text = ex.Message;
        }


        // Do these after checking states above.
        // Makes sure that events declared further down are fired correctly.
        RefreshPanels(false); // Without NativeMethods.SuspendDrawing call.
        // The caption depends on the entry's NumberingType, which was loaded into the combo box
        // above.
        RefreshPageRangeLabel();
      }
      catch (Exception ex)
      {
        // Exceptions are logged and shown instead of being rethrown, because this method also runs
        // from the entry's PropertyChanged handlers.
        Telemetry.TrackException(ex);
        WordEngine.ShowExceptionDialog(ex);
      }
      finally
      {
        NativeMethods.ResumeDrawing(prefixTextEditor);
        NativeMethods.ResumeDrawing(suffixTextEditor);
        this.EventsSuspended = false;
        NativeMethods.EnableWindow(this.Handle, true);
        NativeMethods.ResumeDrawing(this);
      }
    }
    /// <summary>
    /// Sets every caption and rebuilds the combo box items. Items.Clear resets SelectedIndex to -1,
    /// so the four indexes are saved first and restored afterwards. EventsSuspended stays true
    /// throughout, so clearing and restoring never reaches the entry. The quotation type selection
    /// is not restored here; Initialize sets it. The option captions are read from the citation
    /// style through _placeholderEntry.
    /// </summary>
    public override void Localize()
    {
      if (!Created)
        return;

      try
      {
        EventsSuspended = true;

        this.numberingTypeLabel.AutoEllipsis = true;
        this.noParCheckBox.AutoEllipsis = true;
        this.numeralSystemLabel.AutoEllipsis = true;
        this.otherOptionsTitleLabel.AutoEllipsis = true;
        this.pageRangeLabel.AutoEllipsis = true;
        this.prefixLabel.AutoEllipsis = true;
        this.suffixLabel.AutoEllipsis = true;
        this.qutationTypeLabel.AutoEllipsis = true;
        this.bibliographyLabel.AutoEllipsis = true;
        this.ruleSetLabel.AutoEllipsis = true;

        this.noParCheckBox.Text = ZenlaNia.Resources.WordAddIn.PlaceholderParams_NoPar;
        this.noParCheckBox.ForeColor = Color.Black;

        this.numberingTypeLabel.Text = ZenlaNia.Resources.WordAddIn.PlaceholderParams_NumberingTypeMenu;

        this.numeralSystemLabel.Text = ZenlaNia.Resources.WordAddIn.PlaceholderParams_NumeralSystemMenu;

        this.otherOptionsTitleLabel.Text = ZenlaNia.Resources.WordAddIn.PlaceholderParams_OtherOptions;

        this.pageRangeLabel.Text = ZenlaNia.Resources.WordAddIn.PlaceholderParams_PageRange;

        this.personOnlyCheckBox.Text = ZenlaNia.Resources.WordAddIn.PlaceholderParams_PersonOnly;
        this.personOnlyCheckBox.ForeColor = Color.Black;

        this.prefixLabel.Text = ControlTexts.prefixLabel;

        this.suffixLabel.Text = ControlTexts.suffixLabel;

        this.qutationTypeLabel.Text = ZenlaNia.Resources.WordAddIn.PlaceholderParams_QuotationType;

        this.yearOnlyCheckBox.Text = ZenlaNia.Resources.WordAddIn.PlaceholderParams_YearOnly;
        this.yearOnlyCheckBox.ForeColor = Color.Black;

        this.bibliographyLabel.Text = ZenlaNia.Resources.WordAddIn.PlaceholderParams_NoBib_BibOnlyMenu;

        this.ruleSetLabel.Text = ZenlaNia.Resources.WordAddIn.PlaceholderParams_RuleSetMenu;

        this.useDefaultAffixRadioButton.Text = ZenlaNia.Resources.WordAddIn.PlaceholderParams_UsePrefixSuffixCitationStyle;
        this.useDefaultAffixRadioButton.ForeColor = Color.Black;

        this.useCustomAffixRadioButton.Text = ZenlaNia.Resources.WordAddIn.PlaceholderParams_UsePrefixSuffixCustom;
        this.useCustomAffixRadioButton.ForeColor = Color.Black;
        this.reassignReferenceButton.Text = ZenlaNia.Resources.WordAddIn.PublicationPane_AssignReference;

        var numeralSystemSelectedIndex = numeralSystemComboBox.SelectedIndex;
        var numberingTypeSelectedIndex = numberingTypeComboBox.SelectedIndex;
        var bibliographyComboBoxSelctedIndex = bibliographyComboBox.SelectedIndex;
        var ruleSetComboBoxSelctedIndex = ruleSetComboBox.SelectedIndex;

        numeralSystemComboBox.Items.Clear();
        numberingTypeComboBox.Items.Clear();

        // Default comes first, followed by three numeral systems, which gives the +1 offset used
        // in Initialize and in the change handler.
        numeralSystemComboBox.Items.Add(Resources.Enums.NumeralSystem_Default);
        numeralSystemComboBox.Items.Add(ZenlaNia.Resources.ResourceHelper.GetEnumName(NumeralSystem.Arabic));
        numeralSystemComboBox.Items.Add(ZenlaNia.Resources.ResourceHelper.GetEnumName(NumeralSystem.LowerCaseRoman));
        numeralSystemComboBox.Items.Add(ZenlaNia.Resources.ResourceHelper.GetEnumName(NumeralSystem.UpperCaseRoman));

        // One item per NumberingType, in Enum.GetValues order. The casts from index to enum
        // elsewhere depend on the values running 0, 1, 2 in that order.
        foreach (NumberingType value in Enum.GetValues(typeof(NumberingType)))
        {
          numberingTypeComboBox.Items.Add(ZenlaNia.Resources.ResourceHelper.GetEnumName(value));
        }

        bibliographyComboBox.Items.Clear();
        bibliographyComboBox.Items.Add(Strings.Default);
        bibliographyComboBox.Items.Add(ZenlaNia.Resources.WordAddIn.PlaceholderParams_NoBib);
        bibliographyComboBox.Items.Add(ZenlaNia.Resources.WordAddIn.PlaceholderParams_BibOnly);

        ruleSetComboBox.Items.Clear();
        ruleSetComboBox.Items.Add(Strings.Default);
        ruleSetComboBox.Items.Add(ZenlaNia.Resources.WordAddIn.PlaceholderParams_BibCit);
        ruleSetComboBox.Items.Add(ZenlaNia.Resources.WordAddIn.PlaceholderParams_TextCit);
        ruleSetComboBox.Items.Add(ZenlaNia.Resources.WordAddIn.PlaceholderParams_FootCit);

        // On the first call the saved indexes are -1, and assigning -1 leaves the box with no
        // selection.
        bibliographyComboBox.SelectedIndex = bibliographyComboBoxSelctedIndex;
        numeralSystemComboBox.SelectedIndex = numeralSystemSelectedIndex;
        numberingTypeComboBox.SelectedIndex = numberingTypeSelectedIndex;
        ruleSetComboBox.SelectedIndex = ruleSetComboBoxSelctedIndex;

        this.quotationTypeComboBox.Items.Clear();

        foreach (QuotationType o in Enum.GetValues(typeof(QuotationType)))
        {
          if (o == QuotationType.Footnote)
          {
            continue; // Skip.
                      // Works only in Swiss-German and the implications of it not being supported elsewhere, is too messy to consider.
          }

          // Each item holds the enum value together with its display name; Initialize and
          // quotationTypeComboBox_SelectedIndexChanged read the value back through Value.
          var item = new ComboBoxHelper(o, ZenlaNia.Resources.ResourceHelper.GetEnumName(o));
          this.quotationTypeComboBox.Items.Add(item);
        }

        var citationStyle = _placeholderEntry.WordPlaceholder.Publication.CitationStyle;
        var optionName = citationStyle.CitationFormatOption1Name;

        // If the style gives no name for an option, the checkbox keeps its previous text and
        // colour.
        if (!string.IsNullOrEmpty(optionName))
        {
          this.option1CheckBox.Text = string.Format(Strings.CitationFormatOption1, citationStyle.CitationFormatOption1Name);
          this.option1CheckBox.ForeColor = Color.Black;
        }

        optionName = citationStyle.CitationFormatOption2Name;

        if (!string.IsNullOrEmpty(optionName))
        {
          this.option2CheckBox.Text = string.Format(Strings.CitationFormatOption2, citationStyle.CitationFormatOption2Name);
          this.option2CheckBox.ForeColor = Color.Black;
        }

        optionName = citationStyle.CitationFormatOption3Name;

        if (!string.IsNullOrEmpty(optionName))
        {
          this.option3CheckBox.Text = string.Format(Strings.CitationFormatOption3, citationStyle.CitationFormatOption3Name);
          this.option3CheckBox.ForeColor = Color.Black;
        }
      }
      finally
      {
        EventsSuspended = false;
      }

      // Runs after EventsSuspended has been reset.
      base.Localize();
    }
    /// <summary>
    /// Adds or removes both handlers together. Removal works with a new delegate instance because
    /// delegates compare equal when target and method match. A null Reference skips both, so the
    /// entry's own PropertyChanged is not observed either.
    /// </summary>
    private void Observe(bool start)
    {
      if (_placeholderEntry == null || _placeholderEntry.Reference == null)
        return;

      if (start)
      {
        _placeholderEntry.Reference.PropertyChanged += new PropertyChangedEventHandler(PlaceholderEntryReferencePropertyChanged);
        _placeholderEntry.PropertyChanged += new EventHandler<PlaceholderEntryPropertyChangedEventArgs>(PlaceholderEntry_PropertyChanged);
      }
      else
      {
        _placeholderEntry.Reference.PropertyChanged -= new PropertyChangedEventHandler(PlaceholderEntryReferencePropertyChanged);
        _placeholderEntry.PropertyChanged -= new EventHandler<PlaceholderEntryPropertyChangedEventArgs>(PlaceholderEntry_PropertyChanged);
      }
    }
    /// <summary>
    /// Returns if the editor already has focus or is disabled. Otherwise it expands the options
    /// section first, since the editor cannot take focus while hidden; the click handler toggles
    /// the stored setting, and it is only called when the section is collapsed. The text is set
    /// directly, so it reaches the entry only through pageRangeTextEditor_LostFocus.
    /// </summary>
    internal void SetFocusInPageRangeEditor(string page)
    {
      if (pageRangeTextEditor.Focused || !pageRangeTextEditor.Enabled)
        return;

      // Meaning: Options are collapsed.
      if(!otherOptionsButton.Expanded)
        this.otherOptionsButton_Click(this, EventArgs.Empty);

      pageRangeTextEditor.Focus();
      pageRangeTextEditor.Text = page;
      // Select the page, so that only the user has to enter it.
      pageRangeTextEditor.Select(1, 1);
    }
    /// <summary>
    /// Skipped at design time. Localize runs before Initialize so the combo items exist before
    /// their indexes are set. The line colour set here overrides the black chosen in
    /// InitializeComponent.
    /// </summary>
    protected override void OnCreateControl()
    {
      base.OnCreateControl();

      if (!Environment.DesignTime)
      {
        this.Localize();
        this.Initialize();

        lineLabel.BackColor = KnownColors.DarkLineGray;
      }
    }
    /// <summary>
    /// These handlers are attached only at run time, so they do not run in the designer.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      if (!Environment.DesignTime)
      {
        this.prefixTextEditor.LostFocusEx += new EventHandler(this.prefixTextEditor_LostFocus);
        this.suffixTextEditor.LostFocusEx += new EventHandler(this.suffixTextEditor_LostFocus);
        this.pageRangeTextEditor.LostFocusEx += new EventHandler(this.pageRangeTextEditor_LostFocus);

        this.bibliographyComboBox.MouseWheel += new MouseEventHandler(ComboBox_MouseWheel);
        this.numberingTypeComboBox.MouseWheel += new MouseEventHandler(ComboBox_MouseWheel);
        this.numeralSystemComboBox.MouseWheel += new MouseEventHandler(ComboBox_MouseWheel);
        this.quotationTypeComboBox.MouseWheel += new MouseEventHandler(ComboBox_MouseWheel);
        this.ruleSetComboBox.MouseWheel += new MouseEventHandler(ComboBox_MouseWheel);
      }
    }

    /// <summary>
    /// Widens the open list to fit the longest item text, adding the scroll bar width when the item
    /// count exceeds MaxDropDownItems; it never makes the list narrower. For example, a width of
    /// 112 with a widest item measuring 150 becomes 150. The quotation type box is skipped because
    /// its items are ComboBoxHelper objects and the (string) cast would throw.
    /// </summary>
    private void ComboBox_DropDown(object sender, EventArgs e)
    {
      if (sender == this.quotationTypeComboBox)
        return;

      var comboBox = (ComboBox)sender;

      var maxWidth = comboBox.DropDownWidth;

      using (Graphics g = comboBox.CreateGraphics())
      {
        Font font = comboBox.Font;
        int vertScrollBarWidth = (comboBox.Items.Count > comboBox.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;

        int newWidth;
        foreach (var item in ((ComboBox)sender).Items)
        {
          newWidth = (int)g.MeasureString((string)item, font).Width
                     + vertScrollBarWidth;
          if (maxWidth < newWidth)
          {
            maxWidth = newWidth;
          }
        }
      }
      comboBox.DropDownWidth = maxWidth;
    }
    /// <summary>
    /// While the list is closed, marking the wheel event handled stops the wheel from changing the
    /// selection when the pointer is over the box. While it is open, the event passes through so
    /// the list scrolls.
    /// </summary>
    private void ComboBox_MouseWheel(object sender, MouseEventArgs e)
    {
      var comboBox = (ComboBox)sender;

      if (comboBox.DroppedDown)
        return; // Didn't find any other way to make the dropdown list scroll with the mouse wheel.

      ((HandledMouseEventArgs)e).Handled = true;
    }
    /// <summary>
    /// Writes the two bibliography flags from the chosen index, then reformats.
    /// </summary>
    private void bibliographyComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (EventsSuspended)
        return;

      try
      {
        EventsSuspended = true;

        if (bibliographyComboBox.SelectedIndex == 0)
        {
          this._placeholderEntry.NoBib = false;
          this._placeholderEntry.BibOnly = false;
        }
        else if (bibliographyComboBox.SelectedIndex == 1)
        {
          // Each choice sets its own flag and clears the other. Index 0 clears both.
          this._placeholderEntry.NoBib = true;
          this._placeholderEntry.BibOnly = false;
        }
        else
        {
          this._placeholderEntry.NoBib = false;
          this._placeholderEntry.BibOnly = true;
        }

        this.FormatPublication();
      }
      finally
      {
        this.EventsSuspended = false;
      }
    }
    /// <summary>
    /// Replaces PageRange with a copy that has only the numbering type changed. The label is
    /// refreshed because its caption comes from the numbering type. Suspending the entry's events
    /// keeps its PropertyChanged from re-running Initialize in the middle of the change.
    /// </summary>
    private void numberingTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (EventsSuspended)
        return;

      try
      {
        EventsSuspended = true;
        _placeholderEntry.SuspendEvents();

        // We must preserve the rest; if NumberingType is changed.
        _placeholderEntry.PageRange = _placeholderEntry.PageRange.Update((NumberingType)numberingTypeComboBox.SelectedIndex);

        this.RefreshPageRangeLabel();
        this.FormatPublication();
      }
      finally
      {
        this.EventsSuspended = false;
        _placeholderEntry.ResumeEvents(updateReferenceString: false);
      }
    }
    private void numeralSystemComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (EventsSuspended)
        return;

      try
      {
        EventsSuspended = true;
        _placeholderEntry.SuspendEvents();

        // We must preserve the rest; if NumeralSystem is changed.
        _placeholderEntry.PageRange = _placeholderEntry.PageRange.Update((NumeralSystem)(numeralSystemComboBox.SelectedIndex - 1));

        this.FormatPublication();

      }
      finally
      {
        this.EventsSuspended = false;
        _placeholderEntry.ResumeEvents(updateReferenceString: false);
      }
    }
    private void noParCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      if (EventsSuspended)
        return;

      try
      {
        EventsSuspended = true;

        if (!noParCheckBox.Visible) return; // Programmatically check suppressed
        _placeholderEntry.SuspendEvents();
        // Suspending the entry's events around the write keeps its PropertyChanged from re-running
        // Initialize before the preview is reformatted.
        _placeholderEntry.NoPar = noParCheckBox.Checked;
        this.FormatPublication();
        _placeholderEntry.ResumeEvents(updateReferenceString: false);
      }
      finally { EventsSuspended = false; }
    }
    private void option1CheckBox_CheckStateChanged(object sender, EventArgs e)
    {
      if (EventsSuspended)
        return;

      try
      {
        EventsSuspended = true;

        if (!noParCheckBox.Visible) return; // Programmatically check suppressed
        _placeholderEntry.SuspendEvents();
        _placeholderEntry.Option1 = option1CheckBox.Checked;
        this.FormatPublication();
        _placeholderEntry.ResumeEvents(updateReferenceString: false);
      }
      finally { EventsSuspended = false; }
    }
    private void option2CheckBox_CheckedChanged(object sender, EventArgs e)
    {
      if (EventsSuspended)
        return;

      try
      {
        EventsSuspended = true;

        if (!noParCheckBox.Visible) return; // Programmatically check suppressed
        _placeholderEntry.SuspendEvents();
        _placeholderEntry.Option2 = option2CheckBox.Checked;
        this.FormatPublication();
        _placeholderEntry.ResumeEvents(updateReferenceString: false);
      }
      finally { EventsSuspended = false; }
    }
    private void option3CheckBox_CheckedChanged(object sender, EventArgs e)
    {
      if (EventsSuspended)
        return;

      try
      {
        EventsSuspended = true;

        if (!noParCheckBox.Visible) return; // Programmatically check suppressed
        _placeholderEntry.SuspendEvents();
        _placeholderEntry.Option3 = option3CheckBox.Checked;
        this.FormatPublication();
        _placeholderEntry.ResumeEvents(updateReferenceString: false);
      }
      finally { EventsSuspended = false; }
    }
    private void okButton_Click(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Parses the editor text into a new PageRange. If the result equals the current one, nothing
    /// is written. Otherwise the numeral system and numbering combo boxes are updated to match the
    /// parsed range; their SelectedIndexChanged handlers return at once because EventsSuspended is
    /// already true.
    /// </summary>
    private void pageRangeTextEditor_LostFocus(object sender, EventArgs e)
    {
      if (EventsSuspended)
        return;

      try
      {
        EventsSuspended = true;

        var result = _placeholderEntry.PageRange.Update(pageRangeTextEditor.Text);
        if (_placeholderEntry.PageRange == result)
          return;

        _placeholderEntry.SuspendEvents();

        _placeholderEntry.PageRange = result;
        numeralSystemComboBox.SelectedIndex = (int)_placeholderEntry.PageRange.NumeralSystem + 1;
        numberingTypeComboBox.SelectedIndex = (int)_placeholderEntry.PageRange.NumberingType;

        this.FormatPublication();
      }
      finally { EventsSuspended = false; _placeholderEntry.ResumeEvents(updateReferenceString: false); }
    }
    /// <summary>
    /// Ignored while the standard prefix is in use, because the editor then shows the style's
    /// resolved text. Comparing with the stored Prefix avoids reformatting when nothing was typed.
    /// </summary>
    private void prefixTextEditor_LostFocus(object sender, EventArgs e)
    {
      if (EventsSuspended)
        return;

      if (_placeholderEntry.UseStandardPrefix)
        return;

      try
      {
        EventsSuspended = true;

        if (_placeholderEntry.Prefix == prefixTextEditor.TaggedText)
          return;

        _placeholderEntry.SuspendEvents();

        _placeholderEntry.Prefix = prefixTextEditor.TaggedText;
        this.FormatPublication();
        _placeholderEntry.ResumeEvents(updateReferenceString: false);
      }
      finally { EventsSuspended = false; _placeholderEntry.ResumeEvents(updateReferenceString: false); }
    }
    /// <summary>
    /// Same flow as the prefix handler, applied to the suffix and UseStandardSuffix.
    /// </summary>
    private void suffixTextEditor_LostFocus(object sender, EventArgs e)
    {
      if (EventsSuspended)
        return;

      if (_placeholderEntry.UseStandardSuffix)
        return;

      try
      {
        EventsSuspended = true;

        if (_placeholderEntry.Suffix == suffixTextEditor.TaggedText)
          return;

        _placeholderEntry.SuspendEvents();

        _placeholderEntry.Suffix = suffixTextEditor.TaggedText;
        this.FormatPublication();
      }
      finally { _placeholderEntry.ResumeEvents(updateReferenceString: false); EventsSuspended = false; }
    }
    /// <summary>
    /// Both radio buttons share this handler, and a change fires CheckedChanged on the one being
    /// unchecked as well as the one being checked. The first call sets EventsSuspended, so the
    /// second call returns. Both flags are always set to the same value.
    /// </summary>
    private void useAffixRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      // Note: Only called, if selected radio button changes. Does not fire on same stuff.

      if (EventsSuspended)
        return;

      try
      {
        EventsSuspended = true;

        var citationStyle = _placeholderEntry.WordPlaceholder.Publication.CitationStyle;

        // Used later.
        var oldPrefix = _placeholderEntry.GetPrefixResolved(citationStyle);
        // The resolved texts are captured before the flags change, so the comparison further down
        // can tell whether the visible affixes actually differ.
        var oldSuffix = _placeholderEntry.GetSuffixResolved(citationStyle);

        _placeholderEntry.SuspendEvents();

        if (useCustomAffixRadioButton.Checked)
        {
          _placeholderEntry.UseStandardPrefix = false;
          _placeholderEntry.UseStandardSuffix = false;
        }
        else
        {
          _placeholderEntry.UseStandardPrefix = true;
          _placeholderEntry.UseStandardSuffix = true;
        }

        var newPrefixResolved = _placeholderEntry.GetPrefixResolved(citationStyle);
        prefixTextEditor.TaggedText = newPrefixResolved;

        var newSuffixResolved = _placeholderEntry.GetSuffixResolved(citationStyle);
        suffixTextEditor.TaggedText = newSuffixResolved;

        // Reformats only when a resolved affix changed; for example, switching to custom when the
        // custom prefix and suffix equal the style's values skips FormatPublication.
        if (oldPrefix != newPrefixResolved || newSuffixResolved != oldSuffix)
          this.FormatPublication(); // Updates preview.

        // Switching to the default moves focus to the default radio button. Switching to custom
        // moves focus to the prefix editor only if the custom radio button has focus.
        if (_placeholderEntry.UseStandardSuffix)
          useDefaultAffixRadioButton.Focus();
        else
          if (useCustomAffixRadioButton.Focused) prefixTextEditor.Focus();
      }
      finally { this.EventsSuspended = false; _placeholderEntry.ResumeEvents(updateReferenceString: false); }
    }
    private void affixTextEditor_KeyDown(object sender, KeyEventArgs e)
    {
      // Makes sure entering text into the TextEditors automatically checks the radio button.

      if (!useCustomAffixRadioButton.Checked)
        useCustomAffixRadioButton.Checked = true;
    }
    private void affixTextEditor_MouseDown(object sender, MouseEventArgs e)
    {
      // Makes sure entering text into the TextEditors automatically checks the radio button.

      if (!useCustomAffixRadioButton.Checked)
        useCustomAffixRadioButton.Checked = true;
    }
    /// <summary>
    /// The entry's events can arrive on another thread, so the call is marshalled to the UI thread
    /// with a synchronous Invoke and then reloads every control. The edit handlers suspend the
    /// entry's events to avoid this reload while they write.
    /// </summary>
    private void PlaceholderEntry_PropertyChanged(object sender, PlaceholderEntryPropertyChangedEventArgs e)
    {
      if (InvokeRequired)
        Invoke(new MethodInvoker(() => PlaceholderEntry_PropertyChanged(sender, e)));
      else
        this.Initialize();
    }
    /// <summary>
    /// Same reload for changes raised by the reference, which also alter the preview text.
    /// </summary>
    private void PlaceholderEntryReferencePropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (InvokeRequired)
        Invoke(new MethodInvoker(() => PlaceholderEntryReferencePropertyChanged(sender, e)));
      else
        this.Initialize();
    }
    /// <summary>
    /// Sets the table row heights from the persisted expanded state: row 0 holds the preview, row 1
    /// the general options, and row 2 either fits pageOptionPanel's preferred height plus 5 or is
    /// cut to 30 so only the header line shows. The toggle handlers pass suspendDrawing true to
    /// avoid flicker; Initialize passes false.
    /// </summary>
    private void RefreshPanels(bool suspendDrawing)
    {
      try
      {

        if (suspendDrawing)
          NativeMethods.SuspendDrawing(mainPanel);

        tableLayoutPanel.RowStyles[0].Height = Control2.ScaleY(80);
        if (_placeholderEntry.Placeholder.Entries.Count() == 1)
        {
          this.tableLayoutPanel.RowStyles[1].Height = Control2.ScaleY(120);
        }
        else
        {
          this.tableLayoutPanel.RowStyles[1].Height = Control2.ScaleY(120);
        }

        if (WordEngine.Settings.PlaceholderParameters_OtherPanelVisible)
        {
          tableLayoutPanel.RowStyles[2].SizeType = SizeType.Absolute;

          // Skip layout so that the element will resize before its checked below
          pageOptionPanel.Height = pageOptionPanel.PreferredSize.Height;
          tableLayoutPanel.RowStyles[2].Height = pageOptionPanel.PreferredSize.Height + Control2.ScaleY(5);
          tableLayoutPanel.Height = this.PanelHeight;
        }
        else
        {
          tableLayoutPanel.RowStyles[2].SizeType = SizeType.Absolute;
          tableLayoutPanel.RowStyles[2].Height = Control2.ScaleY(30);
          tableLayoutPanel.Height = this.PanelHeight;
        }

        // Keeps the arrow button in step with the persisted state, including when the state
        // changes through a double-click on the title.
        if (WordEngine.Settings.PlaceholderParameters_OtherPanelVisible)
          otherOptionsButton.Expand();
        else
          otherOptionsButton.Collapse();
      }
      finally
      {
        if (suspendDrawing)
        {
          NativeMethods.ResumeDrawing(mainPanel);
          tableLayoutPanel.Refresh();
          mainPanel.PerformLayout();
        }
      }
    }
    /// <summary>
    /// The caption is the localized numbering type caption followed by a colon.
    /// </summary>
    private void RefreshPageRangeLabel()
    {
      this.pageRangeLabel.Text = ZenlaNia.Resources.ResourceHelper.GetNumberingTypeFormCaption(_placeholderEntry.PageRange.NumberingType.ToString()) + ":";
    }
    private void reassignReferenceButton_Click(object sender, EventArgs e)
    {
      // Event handled in AddInWindow; since we cannot change the reference that easily here.
      OnReassignReferenceClick();
    }


    #region Events
    /// <summary>
    /// Raised with this control as sender and null EventArgs, so subscribers must not rely on the
    /// args.
    /// </summary>
    internal event EventHandler ReassignReferenceClick;
    void OnReassignReferenceClick()
    {
      ReassignReferenceClick?.Invoke(this, null);
    }
    #endregion

    /// <summary>
    /// The index is cast straight to RuleSetOverride, matching the item order added in Localize.
    /// </summary>
    private void ruleSetComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (EventsSuspended)
        return;

      try
      {
        EventsSuspended = true;

        _placeholderEntry.SuspendEvents();

        _placeholderEntry.RuleSetOverride = (RuleSetOverride)ruleSetComboBox.SelectedIndex;

        this.FormatPublication();
      }
      finally { EventsSuspended = false; _placeholderEntry.ResumeEvents(updateReferenceString: false); }
    }
    /// <summary>
    /// Shared by the person-only and year-only checkboxes, which exclude each other. Checking one
    /// unchecks the other, and that second CheckedChanged returns because EventsSuspended is set.
    /// Unchecking either clears both flags. For example, checking person-only while year-only is
    /// checked gives PersonOnly true and YearOnly false. Entry events resume before
    /// FormatPublication here.
    /// </summary>
    private void personOnlyCheckBox_CheckStateChanged(object sender, EventArgs e)
    {
      if (EventsSuspended)
        return;

      EventsSuspended = true;
      _placeholderEntry.SuspendEvents();

      try
      {
        var setChecked = ((ZenlaNia.Controls.CheckBox)sender).Checked;

        if (setChecked)
        {
          if (sender == personOnlyCheckBox)
          {
            yearOnlyCheckBox.Checked = false;
            _placeholderEntry.PersonOnly = true;
            _placeholderEntry.YearOnly = false;
          }
          else
          {
            personOnlyCheckBox.Checked = false;
            _placeholderEntry.PersonOnly = false;
            _placeholderEntry.YearOnly = true;
          }
        }
        else
        {
          _placeholderEntry.PersonOnly = false;
          _placeholderEntry.YearOnly = false;
        }
        _placeholderEntry.ResumeEvents(updateReferenceString: false);

        this.FormatPublication();
      }
      finally { EventsSuspended = false; }
    }
    /// <summary>
    /// Flips the persisted expanded state and lays the table out again. When expanding, it scrolls
    /// the reassign button, the bottom control of the section, into view. SetFocusInPageRangeEditor
    /// calls this handler as well.
    /// </summary>
    private void otherOptionsButton_Click(object sender, EventArgs e)
    {
      WordEngine.Settings.PlaceholderParameters_OtherPanelVisible = !WordEngine.Settings.PlaceholderParameters_OtherPanelVisible;
      this.RefreshPanels(true);

      if (WordEngine.Settings.PlaceholderParameters_OtherPanelVisible)
      {
        mainPanel.ScrollControlIntoView(reassignReferenceButton);
      }
    }
    /// <summary>
    /// Double-clicking the title toggles the same state without scrolling.
    /// </summary>
    private void otherOptionsTitleLabel_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      WordEngine.Settings.PlaceholderParameters_OtherPanelVisible = !WordEngine.Settings.PlaceholderParameters_OtherPanelVisible;
      this.RefreshPanels(true);
    }
    /// <summary>
    /// The only handler that resumes with updateReferenceString set to true. The selected
    /// ComboBoxHelper's Value gives the QuotationType.
    /// </summary>
    private void quotationTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (EventsSuspended)
        return;

      try
      {
        EventsSuspended = true;
        _placeholderEntry.SuspendEvents();

        _placeholderEntry.QuotationType = (QuotationType)((ComboBoxHelper)this.quotationTypeComboBox.SelectedItem).Value;

        this.FormatPublication();
      }
      finally { EventsSuspended = false; _placeholderEntry.ResumeEvents(updateReferenceString: true); }
    }

    /// <summary>
    /// Builds the control tree: mainPanel scrolls a one-column table whose rows hold the preview,
    /// the general options and the further options, plus a 7-pixel spare row. RefreshPanels
    /// overwrites the row heights set here, and Localize replaces the designer captions at run
    /// time.
    /// </summary>
    private void InitializeComponent()
    {
      components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(PlaceholderEntryParametersControl));
      imageList = new ImageList(components);
      mainPanel = new Panel();
      tableLayoutPanel = new TableLayoutPanel();
      pageOptionPanel = new Panel();
      qutationTypeLabel = new ZenlaNia.Controls.Label();
      ruleSetLabel = new ZenlaNia.Controls.Label();
      bibliographyLabel = new ZenlaNia.Controls.Label();
      numeralSystemLabel = new ZenlaNia.Controls.Label();
      numberingTypeLabel = new ZenlaNia.Controls.Label();
      suffixLabel = new ZenlaNia.Controls.Label();
      prefixLabel = new ZenlaNia.Controls.Label();
      useCustomAffixRadioButton = new RadioButton();
      useDefaultAffixRadioButton = new RadioButton();
      option3CheckBox = new ZenlaNia.Controls.CheckBox();
      option2CheckBox = new ZenlaNia.Controls.CheckBox();
      option1CheckBox = new ZenlaNia.Controls.CheckBox();
      prefixTextEditor = new TextBoxEx();
      suffixTextEditor = new TextBoxEx();
      quotationTypeComboBox = new ComboBox();
      bibliographyComboBox = new ComboBox();
      ruleSetComboBox = new ComboBox();
      reassignReferenceButton = new Button();
      numeralSystemComboBox = new ComboBox();
      numberingTypeComboBox = new ComboBox();
      otherOptionsButton = new ExpandCollapseButtonControl();
      otherOptionsTitleLabel = new ZenlaNia.Controls.Label();
      previewLabel = new System.Windows.Forms.Label();
      generalOptionsPanel = new Panel();
      pageRangeTextEditor = new TextBoxEx();
      yearOnlyCheckBox = new ZenlaNia.Controls.CheckBox();
      okButton = new Button();
      lineLabel = new System.Windows.Forms.Label();
      pageRangeLabel = new ZenlaNia.Controls.Label();
      noParCheckBox = new ZenlaNia.Controls.CheckBox();
      personOnlyCheckBox = new ZenlaNia.Controls.CheckBox();
      mainPanel.SuspendLayout();
      tableLayoutPanel.SuspendLayout();
      pageOptionPanel.SuspendLayout();
      generalOptionsPanel.SuspendLayout();
      SuspendLayout();

      imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
      imageList.TransparentColor = Color.Transparent;
      imageList.Images.SetKeyName(0, "TriangleClosed.png");
      imageList.Images.SetKeyName(1, "TriangleOpen.png");
      imageList.Images.SetKeyName(2, "TriangleClosedHover.png");
      imageList.Images.SetKeyName(3, "TriangleOpenHover.png");
      mainPanel.AutoScroll = true;

      mainPanel.Controls.Add(tableLayoutPanel);
      mainPanel.Dock = DockStyle.Fill;
      mainPanel.Location = new Point(0, 0);
      mainPanel.Margin = new Padding(0);
      mainPanel.Name = "mainPanel";
      mainPanel.Size = new Size(253, 591);
      mainPanel.TabIndex = 0;

      tableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      tableLayoutPanel.AutoSize = true;
      tableLayoutPanel.ColumnCount = 1;
      tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tableLayoutPanel.Controls.Add(pageOptionPanel, 0, 2);
      tableLayoutPanel.Controls.Add(previewLabel, 0, 0);
      tableLayoutPanel.Controls.Add(generalOptionsPanel, 0, 1);
      tableLayoutPanel.Location = new Point(0, 0);
      tableLayoutPanel.Name = "tableLayoutPanel";
      tableLayoutPanel.RowCount = 4;
      tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
      tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 125F));
      tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 370F));
      tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 7F));
      tableLayoutPanel.Size = new Size(253, 588);
      tableLayoutPanel.TabIndex = 33;

      pageOptionPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      pageOptionPanel.Controls.Add(qutationTypeLabel);
      pageOptionPanel.Controls.Add(ruleSetLabel);
      pageOptionPanel.Controls.Add(bibliographyLabel);
      pageOptionPanel.Controls.Add(numeralSystemLabel);
      pageOptionPanel.Controls.Add(numberingTypeLabel);
      pageOptionPanel.Controls.Add(suffixLabel);
      pageOptionPanel.Controls.Add(prefixLabel);
      pageOptionPanel.Controls.Add(useCustomAffixRadioButton);
      pageOptionPanel.Controls.Add(useDefaultAffixRadioButton);
      pageOptionPanel.Controls.Add(option3CheckBox);
      pageOptionPanel.Controls.Add(option2CheckBox);
      pageOptionPanel.Controls.Add(option1CheckBox);
      pageOptionPanel.Controls.Add(prefixTextEditor);
      pageOptionPanel.Controls.Add(suffixTextEditor);
      pageOptionPanel.Controls.Add(quotationTypeComboBox);
      pageOptionPanel.Controls.Add(bibliographyComboBox);
      pageOptionPanel.Controls.Add(ruleSetComboBox);
      pageOptionPanel.Controls.Add(reassignReferenceButton);
      pageOptionPanel.Controls.Add(numeralSystemComboBox);
      pageOptionPanel.Controls.Add(numberingTypeComboBox);
      pageOptionPanel.Controls.Add(otherOptionsButton);
      pageOptionPanel.Controls.Add(otherOptionsTitleLabel);
      pageOptionPanel.Location = new Point(3, 208);
      pageOptionPanel.Name = "pageOptionPanel";
      pageOptionPanel.Size = new Size(247, 364);
      pageOptionPanel.TabIndex = 2;

      qutationTypeLabel.AutoSize = false;
      qutationTypeLabel.Location = new Point(7, 128);
      qutationTypeLabel.Name = "qutationTypeLabel";
      qutationTypeLabel.Size = new Size(120, 24);
      qutationTypeLabel.TabIndex = 10;
      qutationTypeLabel.Text = "Zitattyp:";

      ruleSetLabel.AutoSize = false;
      ruleSetLabel.Location = new Point(7, 106);
      ruleSetLabel.Name = "ruleSetLabel";
      ruleSetLabel.Size = new Size(120, 24);
      ruleSetLabel.TabIndex = 8;
      ruleSetLabel.Text = "Formatierung:";

      bibliographyLabel.AutoSize = false;
      bibliographyLabel.Location = new Point(7, 84);
      bibliographyLabel.Name = "bibliographyLabel";
      bibliographyLabel.Size = new Size(120, 24);
      bibliographyLabel.TabIndex = 6;
      bibliographyLabel.Text = "Quellennachweis:";

      numeralSystemLabel.AutoSize = false;
      numeralSystemLabel.Location = new Point(7, 62);
      numeralSystemLabel.Name = "numeralSystemLabel";
      numeralSystemLabel.Size = new Size(120, 24);
      numeralSystemLabel.TabIndex = 4;
      numeralSystemLabel.Text = "Zahlensystem:";

      numberingTypeLabel.AutoSize = false;
      numberingTypeLabel.Location = new Point(7, 40);
      numberingTypeLabel.Name = "numberingTypeLabel";
      numberingTypeLabel.Size = new Size(120, 24);
      numberingTypeLabel.TabIndex = 2;
      numberingTypeLabel.Text = "Zahlensystem:";

      suffixLabel.AutoSize = false;
      suffixLabel.Location = new Point(7, 231);
      suffixLabel.Name = "suffixLabel";
      suffixLabel.Size = new Size(100, 23);
      suffixLabel.TabIndex = 16;
      suffixLabel.Text = "Suffix:";

      prefixLabel.AutoSize = false;
      prefixLabel.Location = new Point(7, 209);
      prefixLabel.Name = "prefixLabel";
      prefixLabel.Size = new Size(100, 23);
      prefixLabel.TabIndex = 14;
      prefixLabel.Text = "Präfix:";

      useCustomAffixRadioButton.AutoSize = true;
      useCustomAffixRadioButton.Location = new Point(10, 183);
      useCustomAffixRadioButton.Name = "useCustomAffixRadioButton";
      useCustomAffixRadioButton.Size = new Size(185, 19);
      useCustomAffixRadioButton.TabIndex = 13;
      useCustomAffixRadioButton.TabStop = true;
      useCustomAffixRadioButton.Text = "Eigene Vorgaben übernehmen";
      useCustomAffixRadioButton.UseVisualStyleBackColor = true;
      useCustomAffixRadioButton.CheckedChanged += useAffixRadioButton_CheckedChanged;

      useDefaultAffixRadioButton.AutoSize = true;
      useDefaultAffixRadioButton.Location = new Point(10, 163);
      useDefaultAffixRadioButton.Name = "useDefaultAffixRadioButton";
      useDefaultAffixRadioButton.Size = new Size(213, 19);
      useDefaultAffixRadioButton.TabIndex = 12;
      useDefaultAffixRadioButton.TabStop = true;
      useDefaultAffixRadioButton.Text = "Zitationsstil-Vorgaben übernehmen";
      useDefaultAffixRadioButton.UseVisualStyleBackColor = true;
      useDefaultAffixRadioButton.CheckedChanged += useAffixRadioButton_CheckedChanged;

      option3CheckBox.AutoSize = true;
      option3CheckBox.Location = new Point(10, 303);
      option3CheckBox.Name = "option3CheckBox";
      option3CheckBox.Size = new Size(196, 19);
      option3CheckBox.TabIndex = 20;
      option3CheckBox.Text = "Option \"Lange Form\" (/option3)";
      option3CheckBox.UseVisualStyleBackColor = true;
      option3CheckBox.CheckedChanged += option3CheckBox_CheckedChanged;

      option2CheckBox.AutoSize = true;
      option2CheckBox.Location = new Point(10, 283);
      option2CheckBox.Name = "option2CheckBox";
      option2CheckBox.Size = new Size(205, 19);
      option2CheckBox.TabIndex = 19;
      option2CheckBox.Text = "Option \"Mittlere Form\" (/option2)";
      option2CheckBox.UseVisualStyleBackColor = true;
      option2CheckBox.CheckedChanged += option2CheckBox_CheckedChanged;

      option1CheckBox.AutoSize = true;
      option1CheckBox.Location = new Point(10, 263);
      option1CheckBox.Name = "option1CheckBox";
      option1CheckBox.Size = new Size(193, 19);
      option1CheckBox.TabIndex = 18;
      option1CheckBox.Text = "Option \"Kurze Form\" (/option1)";
      option1CheckBox.UseVisualStyleBackColor = true;
      option1CheckBox.CheckStateChanged += option1CheckBox_CheckStateChanged;

      prefixTextEditor.AllowTaggedText = true;
      prefixTextEditor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      prefixTextEditor.ContextMenuFormatOptions = ZenlaNia.Controls.TextEditorContextMenuFormatOptions.Cursive;
      prefixTextEditor.Location = new Point(132, 209);
      prefixTextEditor.Name = "prefixTextEditor";
      prefixTextEditor.ShowDisabledStateAsGreyText = true;
      prefixTextEditor.Size = new Size(112, 21);
      prefixTextEditor.TabIndex = 15;
      prefixTextEditor.KeyDown += affixTextEditor_KeyDown;
      prefixTextEditor.MouseDown += affixTextEditor_MouseDown;

      suffixTextEditor.AllowTaggedText = true;
      suffixTextEditor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      suffixTextEditor.ContextMenuFormatOptions = ZenlaNia.Controls.TextEditorContextMenuFormatOptions.Cursive;
      suffixTextEditor.Location = new Point(132, 229);
      suffixTextEditor.Name = "suffixTextEditor";
      suffixTextEditor.ShowDisabledStateAsGreyText = true;
      suffixTextEditor.Size = new Size(112, 21);
      suffixTextEditor.TabIndex = 17;
      suffixTextEditor.KeyDown += affixTextEditor_KeyDown;
      suffixTextEditor.MouseDown += affixTextEditor_MouseDown;
      quotationTypeComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      quotationTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      quotationTypeComboBox.FormattingEnabled = true;
      quotationTypeComboBox.Location = new Point(132, 125);
      quotationTypeComboBox.Name = "quotationTypeComboBox";
      quotationTypeComboBox.Size = new Size(112, 23);
      quotationTypeComboBox.TabIndex = 11;
      quotationTypeComboBox.DropDown += ComboBox_DropDown;
      quotationTypeComboBox.SelectedIndexChanged += quotationTypeComboBox_SelectedIndexChanged;
      bibliographyComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      bibliographyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      bibliographyComboBox.FormattingEnabled = true;
      bibliographyComboBox.Location = new Point(132, 81);
      bibliographyComboBox.Name = "bibliographyComboBox";
      bibliographyComboBox.Size = new Size(112, 23);
      bibliographyComboBox.TabIndex = 7;
      bibliographyComboBox.DropDown += ComboBox_DropDown;
      bibliographyComboBox.SelectedIndexChanged += bibliographyComboBox_SelectedIndexChanged;
      ruleSetComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      ruleSetComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      ruleSetComboBox.FormattingEnabled = true;
      ruleSetComboBox.Location = new Point(132, 103);
      ruleSetComboBox.Name = "ruleSetComboBox";
      ruleSetComboBox.Size = new Size(112, 23);
      ruleSetComboBox.TabIndex = 9;
      ruleSetComboBox.DropDown += ComboBox_DropDown;
      ruleSetComboBox.SelectedIndexChanged += ruleSetComboBox_SelectedIndexChanged;
      reassignReferenceButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      reassignReferenceButton.AutoSize = true;
      reassignReferenceButton.Location = new Point(101, 339);
      reassignReferenceButton.Name = "reassignReferenceButton";
      reassignReferenceButton.Size = new Size(146, 25);
      reassignReferenceButton.TabIndex = 21;
      reassignReferenceButton.Text = "Titel neu zuordnen";
      reassignReferenceButton.UseVisualStyleBackColor = true;
      reassignReferenceButton.Click += reassignReferenceButton_Click;
      numeralSystemComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      numeralSystemComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      numeralSystemComboBox.FormattingEnabled = true;
      numeralSystemComboBox.Location = new Point(132, 59);
      numeralSystemComboBox.Name = "numeralSystemComboBox";
      numeralSystemComboBox.Size = new Size(112, 23);
      numeralSystemComboBox.TabIndex = 5;
      numeralSystemComboBox.DropDown += ComboBox_DropDown;
      numeralSystemComboBox.SelectedIndexChanged += numeralSystemComboBox_SelectedIndexChanged;
      numberingTypeComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      numberingTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      numberingTypeComboBox.FormattingEnabled = true;
      numberingTypeComboBox.Location = new Point(132, 37);
      numberingTypeComboBox.Name = "numberingTypeComboBox";
      numberingTypeComboBox.Size = new Size(112, 23);
      numberingTypeComboBox.TabIndex = 3;
      numberingTypeComboBox.DropDown += ComboBox_DropDown;
      numberingTypeComboBox.SelectedIndexChanged += numberingTypeComboBox_SelectedIndexChanged;
      otherOptionsButton.AutoSize = true;
      otherOptionsButton.Location = new Point(0, -2);
      otherOptionsButton.Name = "otherOptionsButton";
      otherOptionsButton.Size = new Size(22, 22);
      otherOptionsButton.TabIndex = 0;
      otherOptionsButton.Click += otherOptionsButton_Click;
      otherOptionsTitleLabel.Location = new Point(25, 0);
      otherOptionsTitleLabel.Name = "otherOptionsTitleLabel";
      otherOptionsTitleLabel.Size = new Size(118, 19);
      otherOptionsTitleLabel.Style = ZenlaNia.Controls.LabelStyle.NormalBold;
      otherOptionsTitleLabel.TabIndex = 1;
      otherOptionsTitleLabel.Text = "Weitere Optionen";
      otherOptionsTitleLabel.MouseDoubleClick += otherOptionsTitleLabel_MouseDoubleClick;

      previewLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      previewLabel.AutoEllipsis = true;
      previewLabel.Location = new Point(0, 0);
      previewLabel.Margin = new Padding(0);
      previewLabel.Name = "previewLabel";
      previewLabel.Padding = new Padding(9, 10, 25, 10);
      previewLabel.Size = new Size(253, 80);
      previewLabel.TabIndex = 3;

      generalOptionsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      generalOptionsPanel.Controls.Add(pageRangeTextEditor);
      generalOptionsPanel.Controls.Add(yearOnlyCheckBox);
      generalOptionsPanel.Controls.Add(okButton);
      generalOptionsPanel.Controls.Add(lineLabel);
      generalOptionsPanel.Controls.Add(pageRangeLabel);
      generalOptionsPanel.Controls.Add(noParCheckBox);
      generalOptionsPanel.Controls.Add(personOnlyCheckBox);
      generalOptionsPanel.Location = new Point(3, 83);
      generalOptionsPanel.Name = "generalOptionsPanel";
      generalOptionsPanel.Size = new Size(247, 119);
      generalOptionsPanel.TabIndex = 0;

      pageRangeTextEditor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      pageRangeTextEditor.Location = new Point(132, 89);
      pageRangeTextEditor.Name = "pageRangeTextEditor";
      pageRangeTextEditor.Size = new Size(81, 21);
      pageRangeTextEditor.TabIndex = 4;

      yearOnlyCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      yearOnlyCheckBox.Location = new Point(10, 13);
      yearOnlyCheckBox.Name = "yearOnlyCheckBox";
      yearOnlyCheckBox.Size = new Size(231, 24);
      yearOnlyCheckBox.TabIndex = 0;
      yearOnlyCheckBox.Text = "Nur Jahr";
      yearOnlyCheckBox.UseVisualStyleBackColor = true;
      yearOnlyCheckBox.CheckedChanged += personOnlyCheckBox_CheckStateChanged;

      okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      okButton.AutoSize = true;
      okButton.FlatAppearance.BorderSize = 0;
      okButton.FlatStyle = FlatStyle.Flat;
      okButton.Image = Properties.Resources.Okay2;
      okButton.Location = new Point(216, 88);
      okButton.Name = "okButton";
      okButton.Size = new Size(28, 23);
      okButton.TabIndex = 10;
      okButton.UseVisualStyleBackColor = true;
      okButton.Click += okButton_Click;

      lineLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      lineLabel.BackColor = Color.Black;
      lineLabel.Location = new Point(10, 0);
      lineLabel.Name = "lineLabel";
      lineLabel.Size = new Size(234, 1);
      lineLabel.TabIndex = 9;

      pageRangeLabel.AutoSize = false;
      pageRangeLabel.Location = new Point(7, 92);
      pageRangeLabel.Name = "pageRangeLabel";
      pageRangeLabel.Size = new Size(120, 19);
      pageRangeLabel.TabIndex = 3;
      pageRangeLabel.Text = "Seiten von-bis:";

      noParCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      noParCheckBox.Location = new Point(10, 57);
      noParCheckBox.Name = "noParCheckBox";
      noParCheckBox.Size = new Size(231, 24);
      noParCheckBox.TabIndex = 2;
      noParCheckBox.Text = "Keine Klammern";
      noParCheckBox.UseVisualStyleBackColor = true;
      noParCheckBox.CheckedChanged += noParCheckBox_CheckedChanged;

      personOnlyCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      personOnlyCheckBox.Location = new Point(10, 35);
      personOnlyCheckBox.Name = "personOnlyCheckBox";
      personOnlyCheckBox.Size = new Size(231, 24);
      personOnlyCheckBox.TabIndex = 1;
      personOnlyCheckBox.Text = "Nur Person";
      personOnlyCheckBox.UseVisualStyleBackColor = true;
      personOnlyCheckBox.CheckedChanged += personOnlyCheckBox_CheckStateChanged;

      AutoSize = true;
      BackColor = Color.White;
      Controls.Add(mainPanel);
      Font = new Font("Segoe UI", 9F);
      Name = "PlaceholderEntryParametersControl";
      Size = new Size(253, 591);

      mainPanel.ResumeLayout(false);
      mainPanel.PerformLayout();
      tableLayoutPanel.ResumeLayout(false);
      pageOptionPanel.ResumeLayout(false);
      pageOptionPanel.PerformLayout();
      generalOptionsPanel.ResumeLayout(false);
      generalOptionsPanel.PerformLayout();
      ResumeLayout(false);
    }
  }
}
