/*
 * Hosts a word-processor editor in a form with Infragistics menus and toolbars, loads one document
 * into it, and keeps the tools in step with the editor. A constructor stores either an RTF string
 * or a file. OnLoad sets the initial tool states and starts a timer, and the timer's first tick
 * loads the content into the editor, deleting the file afterwards. Tool clicks and tool value
 * changes end up in PerformCommand, which maps each tool key onto an editor method or a numeric
 * editor command. The editor's UpdateToolbar event only raises a flag; the UpdateToolbars and
 * UpdateGui overrides later read the editor state back into the tools and show or hide the
 * header/footer toolbar.
 */
using Infragistics.Win.UltraWinToolbars;
using ZenlaNia.Resources;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.WordProcessing;
using Words = Aspose.Words;

namespace ZenlaNia.Controls.WordProcessor
{
    public class PrintForm : FormBase
    {
        #region Private Properties
        /// <summary>
        /// Set by rtfEditor_UpdateToolbar when the editor raises UpdateToolbar, and cleared by
        /// UpdateToolbars once it has refreshed the tools. UpdateToolbars skips the costly refresh
        /// on every call where the editor has not signalled a change since the last one.
        /// </summary>
        private bool _gotUpdateToolbarsEventFromWordProcessor;
        /// <summary>
        /// Last value returned by TerGetHdrFtrPos, cached by UpdateGui. It starts at 0, which the
        /// switch in rtfEditor_HeaderFooterPositionChanged treats as the body.
        /// ViewSwitchBetweenHeaderAndFooter reads it to decide which way to switch.
        /// </summary>
        private int _previousHeaderFooterPosition;
        /// <summary>
        /// Content given to the string constructor. startTimer_Tick uses it only when _fileInfo is
        /// null, and clears it after loading so the string is not kept alive.
        /// </summary>
        private string _rtf;
        /// <summary>
        /// File given to the file constructor; it takes precedence over _rtf in startTimer_Tick.
        /// After reading, the file is deleted and the field is set back to null.
        /// </summary>
        private FileInfo _fileInfo;
        private System.Windows.Forms.Panel textExportForm_Fill_Panel;
        private WordProcessorControl rtfEditor;
        private System.Windows.Forms.Panel redrawPanel;
        private ToolbarsManager toolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PrintForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PrintForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PrintForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PrintForm_Toolbars_Dock_Area_Bottom;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Used as a one-shot deferral: started at the end of OnLoad and stopped at the start of
        /// its own Tick handler. Its Interval is not set in InitializeComponent, so the WinForms
        /// default of 100 ms applies.
        /// </summary>
        private System.Windows.Forms.Timer startTimer;
        #endregion

        /// <summary>
        /// Runs before base.OnLoad, so any Load handlers further up already see tool states taken
        /// from the editor and the extra shortcuts assigned.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // BeginUpdate and EndUpdate wrap the batch of tool changes, and the finally block
                // restores both even if a tool lookup or cast throws.
                toolbarsManager.BeginUpdate();
                // With events off, setting Checked or other tool values from code does not come
                // back as tool events that would reach PerformCommand and send the same state
                // straight back to the editor as a command.
                toolbarsManager.EventManager.AllEventsEnabled = false;
                (toolbarsManager.Tools["TableGridLines"] as StateButtonTool).Checked      = rtfEditor.TerMenuSelect2(699);
                (toolbarsManager.Tools["ViewRuler"] as StateButtonTool).Checked           = rtfEditor.TerMenuSelect2(680);
                (toolbarsManager.Tools["ViewShowHiddenText"] as StateButtonTool).Checked  = rtfEditor.TerMenuSelect2(686);
                (toolbarsManager.Tools["ViewShowParagraphMarker"] as StateButtonTool).Checked = rtfEditor.TerMenuSelect2(692);
                // Each shortcut is built by casting a combination of Keys flags to Shortcut,
                // rather than by choosing a named Shortcut member.
                toolbarsManager.Tools["FormatResetAll"].SharedProps.Shortcut              = (Shortcut)(Keys.Control | Keys.Space);
                toolbarsManager.Tools["PasteText"].SharedProps.Shortcut                   = (Shortcut)(Keys.Control | Keys.Alt | Keys.V);
                toolbarsManager.Tools["SpecialCharsConvertTextToUnicodeCharacter"].SharedProps.Shortcut = (Shortcut)(Keys.Control | Keys.Alt | Keys.U);
                toolbarsManager.Tools["SpecialCharsNonBreakingSpace"].SharedProps.Shortcut   = (Shortcut)(Keys.Shift | Keys.Space);
            }
            finally
            {
                // Re-enabling events must happen before EndUpdate, and both must run on failure
                // too; otherwise the toolbars would stay silent or frozen for the rest of the
                // form's life.
                toolbarsManager.EventManager.AllEventsEnabled = true;
                toolbarsManager.EndUpdate();
            }
            // Loading the document is deferred to the first timer tick, which the message loop
            // processes only after OnLoad has returned. The wait cursor and a possibly long load
            // therefore happen after the form's own load handling.
            startTimer.Start();
            base.OnLoad(e);
        }
        /// <summary>
        /// Clicks on the font name and font size tools are swallowed here. Their new values reach
        /// PerformCommand through toolbarsManager_ToolValueChanged instead, so forwarding the click
        /// as well would apply the change from a click event in addition to the value-change path.
        /// Every other key goes to the base handling.
        /// </summary>
        protected override void OnToolClick(ToolClickEventArgs e)
        {
            switch(e.Tool.Key)
            {
                case "FormatFontName":
                case "FormatFontSize":
                    return;
                default:
                    base.OnToolClick(e);
                    break;
            }
        }

        #region Public Methods
        /// <summary>
        /// The RTF text is only stored here; it reaches the editor when startTimer_Tick runs.
        /// </summary>
        public PrintForm(Form dialogOwner, string rtf) : base(dialogOwner)
        {
            this._rtf = rtf;
            this.InitializeComponent();
        }
        /// <summary>
        /// The file is only stored here. startTimer_Tick reads it into the editor and then deletes
        /// it, so the caller hands ownership of the file to this form.
        /// </summary>
        public PrintForm(Form dialogOwner, FileInfo fileInfo) : base(dialogOwner)
        {
            this._fileInfo = fileInfo;
            this.InitializeComponent();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The ToolbarsManager of the current instance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ToolbarsManager ToolbarsManager
        {
            // Marked EditorBrowsable(Never), so it is hidden from IntelliSense while still letting
            // outside code reach the toolbars manager.
            get { return toolbarsManager; }
        }
        #endregion
        #region Protected Methods
        /// <summary>
        /// toolbarsManager and startTimer were both created with components as their container in
        /// InitializeComponent, so disposing components disposes both of them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components    != null) { components.Dispose(); }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The floating header/footer toolbar caption is set before base.Localize runs.
        /// </summary>
        public override void Localize()
        {
            toolbarsManager.Toolbars["HeadersFooters"].Text = Resources.Tools.PrintForm_ViewHeadersAndFooters;
            base.Localize();
        }
        /// <summary>
        /// base.LocalizeToolbars runs first, so the captions, images and shortcuts set below
        /// override whatever the base assigns to the same tools.
        /// </summary>
        protected override void LocalizeToolbars()
        {
            base.LocalizeToolbars();
            toolbarsManager.Toolbars["Standard"].Tools["PageMargins"].InstanceProps.Caption      = Resources.Tools.PrintForm_PageMargins_ToolbarInstance;
            toolbarsManager.Toolbars["Standard"].Tools["InsertPageNumber"].InstanceProps.Caption = Resources.Tools.PrintForm_InsertPageNumber;
            toolbarsManager.Tools["FormatBold"].SharedProps.AppearancesSmall.Appearance.Image      = Properties.Resources.Bold;
            toolbarsManager.Tools["FormatItalic"].SharedProps.AppearancesSmall.Appearance.Image    = Properties.Resources.Italic;
            toolbarsManager.Tools["FormatUnderline"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.Underline;
            // Enum.Parse turns the setting string into a Shortcut; it accepts a member name or a
            // number and throws ArgumentException for anything else. One bad setting would
            // therefore stop the assignments that follow it.
            toolbarsManager.Tools["FormatBold"].SharedProps.Shortcut                               = (Shortcut)Enum.Parse(typeof(Shortcut),Resources.Settings.Shortcut_FormatBold);
            toolbarsManager.Tools["FormatItalic"].SharedProps.Shortcut                             = (Shortcut)Enum.Parse(typeof(Shortcut),Resources.Settings.Shortcut_FormatItalic);
            toolbarsManager.Tools["FormatUnderline"].SharedProps.Shortcut                          = (Shortcut)Enum.Parse(typeof(Shortcut),Resources.Settings.Shortcut_FormatUnderline);
            toolbarsManager.Tools["Export"].SharedProps.Shortcut                                   = (Shortcut)Enum.Parse(typeof(Shortcut),Resources.Settings.Shortcut_Save);
        }
        /// <summary>
        /// Has a side effect: it collapses the selection to position 0,0 in order to read the
        /// section attributes there, so the user's current selection is lost.
        /// </summary>
        public CommonSectionAttributes GetFirstSectionAttributes()
        {
            rtfEditor.Select(0,0);
            return rtfEditor.Selection.GetCommonSectionAttributes();
        }
        /// <summary>
        /// Despite its name, the method returns the plain text that GetText produces for the first
        /// section's primary header, not RTF. It returns an empty string when the document has no
        /// primary header.
        /// </summary>
        public String GetHeaderRtf()
        {
            // The editor's current content is re-encoded as UTF-8 and parsed as a separate
            // Aspose.Words document, so later edits in the editor do not affect the result once it
            // has been returned.
            var documentString  = rtfEditor.Rtf;
            var byteArray       = System.Text.Encoding.UTF8.GetBytes(documentString);
            var ms              = new MemoryStream(byteArray);
            var asposeDocument  = new Words.Document(ms);
            var builder         = new Words.DocumentBuilder(asposeDocument);

            // Only the first section is consulted; headers defined in later sections, or
            // first-page and even-page headers, are ignored.
            var headerFooter = asposeDocument.FirstSection.HeadersFooters[Words.HeaderFooterType.HeaderPrimary];
            if(headerFooter != null)
            {
                return headerFooter.GetText();
            }
            return string.Empty;
        }
        /// <summary>
        /// Same round trip through Aspose.Words as GetHeaderRtf, but it returns the plain text of
        /// the first section's primary footer, or an empty string if there is none.
        /// </summary>
        public String GetFooterRtf()
        {
            var documentString  = rtfEditor.Rtf;
            var byteArray       = System.Text.Encoding.UTF8.GetBytes(documentString);
            var ms              = new MemoryStream(byteArray);
            var asposeDocument  = new Words.Document(ms);
            var builder         = new Words.DocumentBuilder(asposeDocument);

            var headerFooter = asposeDocument.FirstSection.HeadersFooters[Words.HeaderFooterType.FooterPrimary];
            if(headerFooter != null)
            {
                return headerFooter.GetText();
            }
            return string.Empty;
        }
        /// <summary>
        /// Polls the editor for the caret's header/footer position and reacts only when that
        /// position changes, so the toolbar updates run once per transition rather than on every
        /// call.
        /// </summary>
        protected override void UpdateGui()
        {
            try
            {
                // The argument -1 is passed straight to the editor, and the int it returns is
                // compared with the cached value. The code treats 0 as the body, and the listed
                // case values as header or footer.
                int pos = rtfEditor.TerGetHdrFtrPos(-1);
                if(pos != this._previousHeaderFooterPosition)
                {
                    // The cache must be updated before the call, because
                    // rtfEditor_HeaderFooterPositionChanged reads _previousHeaderFooterPosition
                    // rather than taking a parameter. Example: the caret moves from the body (0)
                    // into a position listed as a footer, so the footer case runs once; on the
                    // next poll the value is equal and nothing happens.
                    this._previousHeaderFooterPosition = pos;
                    rtfEditor_HeaderFooterPositionChanged();
                }
            }
            catch(Exception e)
            {
                // A failure here is only recorded, and base.UpdateGui still runs.
                Telemetry.TrackException(e);
            }
            base.UpdateGui();
        }
        /// <summary>
        /// Does the full refresh only when the editor has raised UpdateToolbar since the last
        /// refresh. base.UpdateToolbars is called in every case, even when the refresh is skipped
        /// or fails.
        /// </summary>
        protected override void UpdateToolbars()
        {
            try
            {
                if(this._gotUpdateToolbarsEventFromWordProcessor)
                {
                    try
                    {
                        // Tool events are off while the states are written, so setting the font
                        // name text or the Checked values does not trigger ToolValueChanged or
                        // ToolClick, which would re-apply those values to the editor through
                        // PerformCommand.
                        toolbarsManager.EventManager.AllEventsEnabled = false;

                        try
                        {
                            // Copy, Cut, Redo and Undo take their state from editor properties.
                            // Delete, SelectAll and the table tools ask the editor with numeric
                            // query IDs through TerMenuEnable2.
                            toolbarsManager.Tools["Copy"].SharedProps.Enabled          = rtfEditor.CanCopy;
                            toolbarsManager.Tools["Cut"].SharedProps.Enabled           = rtfEditor.CanCut;

                            toolbarsManager.Tools["Delete"].SharedProps.Enabled     = rtfEditor.TerMenuEnable2(606);

                            // CanPaste is queried once, and the result drives all three paste
                            // tools so they always agree.
                            bool canPaste     = rtfEditor.CanPaste();
                            toolbarsManager.Tools["Paste"].SharedProps.Enabled      = canPaste;
                            toolbarsManager.Tools["PasteRtf"].SharedProps.Enabled   = canPaste;
                            toolbarsManager.Tools["PasteText"].SharedProps.Enabled  = canPaste;
                            
                            toolbarsManager.Tools["Redo"].SharedProps.Enabled          = rtfEditor.CanRedo;

                            toolbarsManager.Tools["SelectAll"].SharedProps.Enabled  = rtfEditor.TerMenuEnable2(625);
                            toolbarsManager.Tools["Undo"].SharedProps.Enabled          = rtfEditor.CanUndo;

                            // The editor reports the font size in twips, and the combo shows
                            // points. Example: 240 twips is converted to 12 points, assuming the
                            // usual 20 twips per point.
                            CharacterAttributes characterAttributes           = rtfEditor.GetCurrentCharacterAttributes();
                            (toolbarsManager.Tools["FormatFontName"] as FontListTool).Text        = characterAttributes.FontName;
                            (toolbarsManager.Tools["FormatFontSize"] as ComboBoxTool).Value = (MeasurementUnit.Twips.ConvertValue((float)characterAttributes.FontSize, MeasurementUnitType.Points));
                            (toolbarsManager.Tools["FormatBold"] as StateButtonTool).Checked      = characterAttributes.Bold;
                            (toolbarsManager.Tools["FormatItalic"] as StateButtonTool).Checked    = characterAttributes.Italic;

                            (toolbarsManager.Tools["FormatBullets"] as StateButtonTool).Checked           = rtfEditor.TerMenuSelect2(729);
                            (toolbarsManager.Tools["FormatNumbering"] as StateButtonTool).Checked         = rtfEditor.TerMenuSelect2(748);
                            (toolbarsManager.Tools["FormatParagraphAlignmentCenter"] as StateButtonTool).Checked    = rtfEditor.TerMenuSelect2(657);
                            (toolbarsManager.Tools["FormatParagraphAlignmentJustify"] as StateButtonTool).Checked   = rtfEditor.TerMenuSelect2(663);
                            (toolbarsManager.Tools["FormatParagraphAlignmentLeft"] as StateButtonTool).Checked      = rtfEditor.TerMenuSelect2(772);
                            (toolbarsManager.Tools["FormatParagraphAlignmentRight"] as StateButtonTool).Checked     = rtfEditor.TerMenuSelect2(658);
                            (toolbarsManager.Tools["TableGridLines"] as StateButtonTool).Checked      = rtfEditor.TerMenuSelect2(699);

                            // One query result enables or disables the whole group of table edit
                            // and select tools together.
                            bool tableEnabled = rtfEditor.TerMenuEnable2(697);
                            toolbarsManager.Tools["TableDeleteColumn"].SharedProps.Enabled    = tableEnabled;
                            toolbarsManager.Tools["TableDeleteRow"].SharedProps.Enabled       = tableEnabled;
                            toolbarsManager.Tools["TableDeleteTable"].SharedProps.Enabled     = tableEnabled;
                            toolbarsManager.Tools["TableInsertColumnToTheLeft"].SharedProps.Enabled = tableEnabled;
                            toolbarsManager.Tools["TableInsertColumnToTheRight"].SharedProps.Enabled = tableEnabled;
                            toolbarsManager.Tools["TableInsertRowAbove"].SharedProps.Enabled  = tableEnabled;
                            toolbarsManager.Tools["TableInsertRowBelow"].SharedProps.Enabled  = tableEnabled;
                            toolbarsManager.Tools["TableMergeCells"].SharedProps.Enabled      = rtfEditor.TerMenuEnable2(697);
                            toolbarsManager.Tools["TableSelectColumn"].SharedProps.Enabled    = tableEnabled;
                            toolbarsManager.Tools["TableSelectRow"].SharedProps.Enabled       = tableEnabled;
                            toolbarsManager.Tools["TableSelectTable"].SharedProps.Enabled     = tableEnabled;
                            toolbarsManager.Tools["TableSplitCells"].SharedProps.Enabled      = tableEnabled;

                            (toolbarsManager.Tools["ViewRuler"] as StateButtonTool).Checked = rtfEditor.TerMenuSelect2(680);
                            (toolbarsManager.Tools["ViewShowHiddenText"] as StateButtonTool).Checked = rtfEditor.TerMenuSelect2(686);
                            (toolbarsManager.Tools["ViewShowParagraphMarker"] as StateButtonTool).Checked = rtfEditor.TerMenuSelect2(692);
                        }
                        catch(Exception e)
                        {
                            // A failing tool lookup or cast stops the rest of the refresh, but the
                            // error is only recorded.
                            Telemetry.TrackException(e);
                        }
                    }
                    finally
                    {
                        // The finally block clears the flag even after a failure. That prevents a
                        // broken refresh from repeating on every call, but it also means the tools
                        // stay stale until the editor raises UpdateToolbar again.
                        toolbarsManager.EventManager.AllEventsEnabled     = true;
                        this._gotUpdateToolbarsEventFromWordProcessor = false;
                    }
                }
            }
            catch(Exception e)
            {
                Telemetry.TrackException(e);
            }
            base.UpdateToolbars();
        }
        /// <summary>
        /// Forwards orientation and repaint flags to the editor. Exceptions are recorded and
        /// swallowed, so the caller gets no signal that the call failed.
        /// </summary>
        public void SetSectOrient(bool isPortrait, bool repaint)
        {
            try
            {
                rtfEditor.TerSetSectOrient(isPortrait, repaint);
            }
            catch(Exception e)
            {
                Telemetry.TrackException(e);
            }
        }
        /// <summary>
        /// Central dispatcher for tool keys. It is reached from the base tool handling and from
        /// toolbarsManager_ToolValueChanged, and each key maps to one editor call, dialog or
        /// numeric editor command. Cases that break out then fall through to base.PerformCommand.
        /// Any exception goes to HandlePerformCommandException, and tool events are re-enabled in
        /// the finally block on every path.
        /// </summary>
        protected override void PerformCommand(string key, ToolBase tool, ListToolItem listToolItem, object tag)
        {
            try
            {
                // Events are disabled so that tool-state changes caused by the command itself do
                // not re-enter this method.
                toolbarsManager.EventManager.AllEventsEnabled = false;

                switch(key)
                {
                    case "Copy":
                    {
                        rtfEditor.Copy();
                    }
                    break;
                    case "Cut":
                    {
                        rtfEditor.Cut();
                    }
                    break;
                    case "Delete":
                    {
                        rtfEditor.Delete();
                    }
                    break;
                    case "EditFind":
                    {

                    }
                    break;
                    case "Paste":
                    {
                        rtfEditor.Paste();
                    }
                    break;
                    case "PasteRtf":
                    {
                        rtfEditor.PasteRtf();
                    }
                    break;
                    case "PasteText":
                    {
                        rtfEditor.PasteText();
                    }
                    break;
                    case "Redo":
                    {
                        rtfEditor.Redo();
                    }
                    break;
                    case "SelectAll":
                    {
                        rtfEditor.SelectAll();
                    }
                    break;
                    case "Undo":
                    {
                        rtfEditor.Undo();
                    }
                    break;
                    case "Close":
                    {
                        this.Close();
                    }
                    break;
                    case "Export":
                    {
                        rtfEditor.SaveFile(true, null);
                    }
                    break;
                    case "PageMargins":
                    {
                        // The dialog is created for the editor's current selection, takes over the
                        // form's color scheme, and is disposed by the using block once it is
                        // closed.
                        using(PageSetupDialog dialog = new PageSetupDialog(this, rtfEditor.Selection))
                        {
                            dialog.ColorScheme = ColorScheme;
                            dialog.ShowDialog(this);
                        }
                    }
                    break;
                    case "PageSetup":
                    {
                        try
                        {
                             // The printer count is checked first, so with no printers the user
                             // gets a message instead of the editor command. If querying the
                             // installed printers throws, the catch below records the error and
                             // shows the print message, even in the page-setup case.
                             if(PrinterSettings.InstalledPrinters.Count > 0)
                            {
                                rtfEditor.Command = 645;
                            }
                             else
                             {
                                MessageBox.Show(this, Resources.Strings.NoPrinterInstalledPageSetup, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                             }
                        }
                        catch(Exception e)
                        {
                            Telemetry.TrackException(e);
                            MessageBox.Show(this, Resources.Strings.NoPrinterInstalledPrint, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    break;
                    case "Print":
                    {
                        try
                        {
                             if(PrinterSettings.InstalledPrinters.Count > 0)
                            {
                                rtfEditor.Command = 643;
                            }
                             else MessageBox.Show(this, Resources.Strings.NoPrinterInstalledPrint, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        catch(Exception e)
                        {
                            Telemetry.TrackException(e);
                            MessageBox.Show(this, Resources.Strings.NoPrinterInstalledPrint, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    break;

                    // Format menu
                    case "FormatBold":
                    {
                        rtfEditor.Command = 648;
                    }
                    break;
                    case "FormatBullets":
                    {
                        // The bullet state is queried with the same ID that UpdateToolbars uses
                        // for the FormatBullets check mark. If bullets are on, they are removed;
                        // otherwise a bullet list is applied with the arguments shown.
                        if(rtfEditor.TerMenuSelect2(729))
                        {
                            rtfEditor.TerSetListBullet2(false, 0, 0, 0, string.Empty, string.Empty, string.Empty, true);
                        }
                        else
                        {
                            rtfEditor.TerSetListBullet2(true, 23, 0, 0, string.Empty, string.Empty, "–", true);
                        }
                    }
                    break;
                    case "FormatCharacter":
                    {
                        rtfEditor.ShowCharacterFormatDialog();
                    }
                    break;
                    case "FormatFontName":
                    {
                        // Applies the text currently in the font list tool to the selection. This
                        // is reached through ToolValueChanged, because OnToolClick ignores this
                        // key.
                        rtfEditor.Selection.FontName = (toolbarsManager.Tools["FormatFontName"] as FontListTool).Text;
                    }
                    break;
                    case "FormatFontSize":
                    {
                        try
                        {
                            // Convert.ToSingle parses the combo value. Input that is not a number
                            // throws, the error is recorded in the catch below, and the
                            // selection's font size stays unchanged.
                            float val = System.Convert.ToSingle((toolbarsManager.Tools["FormatFontSize"] as ComboBoxTool).Value);
                            // Rounds to one decimal before converting. Example: an entry of 10.46
                            // becomes 10.5 points, which converts to 210 twips, and
                            // Convert.ToInt32 stores 210.
                            val = System.Convert.ToSingle(Math.Round(val, 1));

                            rtfEditor.Selection.FontSize = System.Convert.ToInt32(MeasurementUnit.Points.ConvertValue(val, MeasurementUnitType.Twips));
                        }
                        catch(Exception e)
                        {
                            Telemetry.TrackException(e);
                        }
                    }
                    break;
                    case "FormatIndentDecreaseLevel":
                    {
                        rtfEditor.Command = 785;
                    }
                    break;
                    case "FormatIndentIncreaseLevel":
                    {
                        rtfEditor.Command = 659;
                    }
                    break;
                    case "FormatItalic":
                    {
                        rtfEditor.Command = 650;
                    }
                    break;
                    case "FormatNumbering":
                    {
                        rtfEditor.Command = 748;
                    }
                    break;
                    case "FormatParagraph":
                    {
                        rtfEditor.ShowParagraphFormatDialog();
                    }
                    break;
                    case "FormatParagraphAlignmentCenter":
                    {
                        rtfEditor.Command = 657;
                    }
                    break;
                    case "FormatParagraphAlignmentJustify":
                    {
                        rtfEditor.Command = 663;
                    }
                    break;
                    case "FormatParagraphAlignmentLeft":
                    {
                        rtfEditor.Command = 772;
                    }
                    break;
                    case "FormatParagraphAlignmentRight":
                    {
                        rtfEditor.Command = 658;
                    }
                    break;
                    case "FormatParagraphFlowDefault":
                    {
                        try
                        {
                            // The three paragraph-flow keys differ only in the second argument (0,
                            // 1 or 2). A failure is recorded without a message to the user.
                            rtfEditor.TerSetParaTextFlow(false, 0, true);
                        }
                        catch(Exception e)
                        {
                            Telemetry.TrackException(e);
                        }
                    }
                    break;
                    case "FormatParagraphFlowLeftToRight":
                    {
                        try
                        {
                            rtfEditor.TerSetParaTextFlow(false, 1, true);
                        }
                        catch(Exception e)
                        {
                            Telemetry.TrackException(e);
                        }
                    }
                    break;
                    case "FormatParagraphFlowRightToLeft":
                    {
                        try
                        {
                            rtfEditor.TerSetParaTextFlow(false, 2, true);
                        }
                        catch(Exception e)
                        {
                            Telemetry.TrackException(e);
                        }
                    }
                    break;
                    case "FormatResetAll":
                    {
                        rtfEditor.ResetFormatting();
                    }
                    break;
                    case "FormatTabStop":
                    {
                        rtfEditor.ShowTabStopDialog();
                    }
                    break;
                    case "FormatTextColorDarkRed":
                    {
                        // Each color preset sets a fixed, fully opaque RGB color on the selection;
                        // FromArgb with three arguments uses alpha 255.
                        rtfEditor.Selection.ForeColor = Color.FromArgb(0xC0, 0x00, 0x00);
                    }
                    break;
                    case "FormatTextColorRed":
                    {
                        rtfEditor.Selection.ForeColor = Color.FromArgb(0xFF, 0x00, 0x00);
                    }
                    break;
                    case "FormatTextColorOrange":
                    {
                        rtfEditor.Selection.ForeColor = Color.FromArgb(0xFF, 0xC0, 0x00);
                    }
                    break;
                    case "FormatTextColorYellow":
                    {
                        rtfEditor.Selection.ForeColor = Color.FromArgb(0xFF, 0xFF, 0x00);
                    }
                    break;
                    case "FormatTextColorLightGreen":
                    {
                        rtfEditor.Selection.ForeColor = Color.FromArgb(0x92, 0xD0, 0x50);
                    }
                    break;
                    case "FormatTextColorGreen":
                    {
                        rtfEditor.Selection.ForeColor = Color.FromArgb(0x00, 0xB0, 0x50);
                    }
                    break;
                    case "FormatTextColorLightBlue":
                    {
                        rtfEditor.Selection.ForeColor = Color.FromArgb(0x00, 0xB0, 0xF0);
                    }
                    break;
                    case "FormatTextColorBlue":
                    {
                        rtfEditor.Selection.ForeColor = Color.FromArgb(0x00, 0x70, 0xC0);
                    }
                    break;
                    case "FormatTextColorDarkBlue":
                    {
                        rtfEditor.Selection.ForeColor = Color.FromArgb(0x00, 0x20, 0x60);
                    }
                    break;
                    case "FormatTextColorPurple":
                    {
                        rtfEditor.Selection.ForeColor = Color.FromArgb(0x70, 0x30, 0xA0);
                    }
                    break;
                    case "FormatTextColorBlack":
                    {
                        rtfEditor.Selection.ForeColor = Color.FromArgb(0x00, 0x00, 0x00);
                    }
                    break;
                    case "FormatUnderline":
                    {
                        rtfEditor.Command = 649;
                    }
                    break;

                    // Insert Menu
                    case "InsertDate":
                    {
                        rtfEditor.TerInsertDateTime( "d", true );
                    }
                    break;
                    case "InsertPageBreak":
                    {
                        rtfEditor.Command = 670;
                    }
                    break;
                    case "InsertPageNumber":
                    {
                        rtfEditor.Command = 719;
                    }
                    break;

                    // Table menu
                    case "TableDeleteColumn":
                    {
                        rtfEditor.TerDeleteCells(2, true);
                    }
                    break;
                    case "TableDeleteRow":
                    {
                        rtfEditor.TerDeleteCells(3, true);
                    }
                    break;
                    case "TableDeleteTable":
                    {
                        // The table is selected first, and it is deleted only if that selection
                        // succeeds. The deletion uses the same TerDeleteCells argument as
                        // TableDeleteRow, applied to the now fully selected table.
                        if(rtfEditor.TerSelectTable(0, true))
                            rtfEditor.TerDeleteCells(3, true);
                    }
                    break;
                    case "TableGridLines":
                    {
                        rtfEditor.Command = 699;
                    }
                    break;
                    case "TableInsertColumnToTheLeft":
                    {
                        rtfEditor.TerInsertTableCol(true, true, true);
                    }
                    break;
                    case "TableInsertColumnToTheRight":
                    {
                        rtfEditor.TerInsertTableCol(false, true, true);
                    }
                    break;
                    case "TableInsertRowAbove":
                    {
                        rtfEditor.TerInsertTableRow(true, true);
                    }
                    break;
                    case "TableInsertRowBelow":
                    {
                        rtfEditor.TerInsertTableRow(false, true);
                    }
                    break;
                    case "TableInsertTable":
                    {
                        rtfEditor.ShowInsertTableDialog();
                    }
                    break;
                    case "TableMergeCells":
                    {
                        rtfEditor.Command = 697;
                    }
                    break;
                    case "TableSelectColumn":
                    {
                        rtfEditor.TerSelectCol(true);
                    }
                    break;
                    case "TableSelectRow":
                    {
                        rtfEditor.TerSelectRow(true);
                    }
                    break;
                    case "TableSelectTable":
                    {
                        rtfEditor.TerSelectTable(0, true);
                    }
                    break;
                    case "TableSplitCells":
                    {
                        rtfEditor.Command = 696;
                    }
                    break;

                    // View menu
                    case "ViewCloseHeaderFooterToolbar":
                    {
                        // Moves the caret back to the body text. The next UpdateGui poll then sees
                        // the position change and hides the header/footer toolbar.
                        rtfEditor.TerPosBodyText(-2, 1, true);
                    }
                    break;
                    case "ViewHeadersAndFooters":
                    {
                        // The Checked state has already changed by the time this runs, so a
                        // checked tool means "enter header/footer" and an unchecked tool means
                        // "return to the body".
                        if((toolbarsManager.Tools["ViewHeadersAndFooters"] as StateButtonTool).Checked)
                            rtfEditor.TerPosHdrFtrEx(-2, '\u0011', 0, true);
                        else
                            rtfEditor.TerPosBodyText(-2, 1, true);        // close Header/Footer
                    }
                    break;
                    case "ViewRuler":
                    {
                        rtfEditor.Command = 680;
                    }
                    break;
                    case "ViewShowHiddenText":
                    {
                        rtfEditor.Command = 686;
                    }
                    break;
                    case "ViewSwitchBetweenHeaderAndFooter":
                    {
                        // The choice is based on the cached position from UpdateGui. When the
                        // caret is in a footer position, it moves with the same character argument
                        // that ViewHeadersAndFooters uses to enter. From a header position, the
                        // body or any unlisted value, it moves with the other character.
                        switch(this._previousHeaderFooterPosition)
                        {
                            case 262144:    // Footer
                            case 1048576:   // Footer
                                rtfEditor.TerPosHdrFtrEx(-2, '\u0011', 1, true);
                                break;
                            case 131072:    // Header
                            case 524288:    // Header
                            default:
                                rtfEditor.TerPosHdrFtrEx(-2, '\u0010', 1, true);
                                break;
                        }
                    }
                    break;
                    case "ViewShowParagraphMarker":
                    {
                        rtfEditor.Command = 692;
                    }
                    break;

                    // Zoom window
                    case "ShowZoomWindow25":
                    {
                        // The zoom keys pass their percentage straight to TerSetZoom: 25, 50, 75,
                        // 100, 150, 200 or 300.
                        rtfEditor.TerSetZoom(25);
                    }
                    break;
                    case "ShowZoomWindow50":
                    {
                        rtfEditor.TerSetZoom(50);
                    }
                    break;
                    case "ShowZoomWindow75":
                    {
                        rtfEditor.TerSetZoom(75);
                    }
                    break;
                    case "ShowZoomWindow100":
                    {
                        rtfEditor.TerSetZoom(100);
                    }
                    break;
                    case "ShowZoomWindow150":
                    {
                        rtfEditor.TerSetZoom(150);
                    }
                    break;
                    case "ShowZoomWindow200":
                    {
                        rtfEditor.TerSetZoom(200);
                    }
                    break;
                    case "ShowZoomWindow300":
                    {
                        rtfEditor.TerSetZoom(300);
                    }
                    break;

                    // Window menu
                    case "WindowCharmap":
                    {
                        try
                        {
                            // Starts the Windows Character Map program by name, which relies on it
                            // being found on the system path. Any failure is shown to the user
                            // with the exception's own message.
                            Process.Start("Charmap");
                        }

                        catch(Exception e)
                        {
                            MessageBox.Show(this, e.Message, this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    break;

                    // SpecialChars
                    default:
                    {
                        // Keys that start with "SpecialChars" are handled by the focused control,
                        // not by rtfEditor directly. They are applied only if that control
                        // implements ITextEditor and is both enabled and writable; otherwise they
                        // are silently dropped.
                        if(key.StartsWith("SpecialChars"))
                        {
                            ITextEditor textEditor = this.ActiveControl as ITextEditor;
                            if(textEditor != null &&
                                textEditor.Enabled &&
                                textEditor.ReadOnly == false)
                                textEditor.PerformCommand(key);

                            // This return skips base.PerformCommand for special characters, but
                            // the finally block still re-enables tool events.
                            return;
                        }
                        else
                        {
                            // An unknown key is reported through HandlePerformCommandException
                            // with a null exception, and base.PerformCommand still runs
                            // afterwards.
                            HandlePerformCommandException(null, key, tool, listToolItem);
                        }
                    }
                    break;
                }
                base.PerformCommand(key, tool, listToolItem, tag);
            }
            catch(Exception e)
            {
                // An exception from any case, or from base.PerformCommand, is passed on together
                // with the key and tool, so the handler knows which command failed.
                HandlePerformCommandException(e, key, tool, listToolItem);

            }
            finally
            {
                toolbarsManager.EventManager.AllEventsEnabled = true;
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Turns the cached position into toolbar state. For the header values, the headers/footers
        /// toggle is checked, the switch toggle is cleared and the floating toolbar is shown. For
        /// the footer values, both toggles are checked and the toolbar is shown. For 0 and any
        /// other value, the toggle is cleared, editor command 677 is sent and the toolbar is
        /// hidden. Events are off during each change so these writes do not run PerformCommand.
        /// </summary>
        private void rtfEditor_HeaderFooterPositionChanged()
        {
            switch(this._previousHeaderFooterPosition)
            {
                case 131072:    // Header
                case 524288:    // Header
                    try
                    {
                        toolbarsManager.EventManager.AllEventsEnabled = false;
                        (toolbarsManager.Tools["ViewHeadersAndFooters"] as StateButtonTool).Checked    = true;
                        (toolbarsManager.Tools["ViewSwitchBetweenHeaderAndFooter"] as StateButtonTool).Checked = false;
                        toolbarsManager.Toolbars["HeadersFooters"].Visible = true;
                    }
                    finally
                    {
                        toolbarsManager.EventManager.AllEventsEnabled = true;
                    }
                    break;
                case 262144:    // Footer
                case 1048576:   // Footer
                    try
                    {
                        toolbarsManager.EventManager.AllEventsEnabled = false;
                        (toolbarsManager.Tools["ViewHeadersAndFooters"] as StateButtonTool).Checked    = true;
                        (toolbarsManager.Tools["ViewSwitchBetweenHeaderAndFooter"] as StateButtonTool).Checked = true;
                        toolbarsManager.Toolbars["HeadersFooters"].Visible = true;
                    }
                    finally
                    {
                        toolbarsManager.EventManager.AllEventsEnabled = true;
                    }
                    break;
                case 0:         // Body
                default:
                    try
                    {
                        toolbarsManager.EventManager.AllEventsEnabled = false;
                        (toolbarsManager.Tools["ViewHeadersAndFooters"] as StateButtonTool).Checked    = false;
                        // This is the only branch that also sends a command to the editor. It runs
                        // whenever the position changes to the body or to a value not listed
                        // above.
                        rtfEditor.Command               = 677;
                        toolbarsManager.Toolbars["HeadersFooters"].Visible = false;
                    }
                    finally
                    {
                        toolbarsManager.EventManager.AllEventsEnabled = true;
                    }
                    break;
            }
        }
        /// <summary>
        /// Only raises the flag. The actual tool refresh happens later in UpdateToolbars, so many
        /// editor notifications between two refreshes cost a single refresh.
        /// </summary>
        private void rtfEditor_UpdateToolbar(object Sender)
        {
            this._gotUpdateToolbarsEventFromWordProcessor = true;
        }
        /// <summary>
        /// Runs once: the timer is stopped before any work, so a slow load cannot cause a second
        /// tick to load the content again.
        /// </summary>
        private void startTimer_Tick(object sender, EventArgs e)
        {
            startTimer.Stop();
            try
            {
                // The wait cursor is set before the load, and the finally block resets it to the
                // default even if the load throws.
                this.Cursor = Cursors.WaitCursor;
                rtfEditor.Command = 744;
                // A file takes precedence. The string from the other constructor is used only when
                // no file was given.
                if(this._fileInfo != null)
                {
                    // The file is read by path into the editor before it is deleted; if the read
                    // throws, the delete and the reset below are skipped.
                    this.rtfEditor.ReadTerFile(this._fileInfo.FullName);
                    try
                    {
                        try
                        {
                            // The file is deleted once its content is in the editor. An
                            // IOException here, for example a file locked by another process, is
                            // only recorded, and the file then stays on disk.
                            this._fileInfo.Delete();
                        }
                        catch(IOException exception)
                        {
                            Telemetry.TrackException(exception);
                        }
                    }
                    finally
                    {
                        // Cleared in a finally block, so even after a failed delete no later code
                        // reads or deletes the same file again.
                        this._fileInfo = null;
                    }
                }
                else
                {
                    rtfEditor.Rtf = this._rtf;
                }
            }
            catch(OutOfMemoryException)
            {
                // On OutOfMemoryException the editor is emptied to release the partly loaded
                // content, the user is told, and the form closes itself.
                rtfEditor.Text = String.Empty;
                MessageBox.Show(this,Strings.PrintForm_OutOfMemory,this.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                Close();
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // The string is dropped in every case, so a large document text does not stay
                // referenced by the form after loading.
                this._rtf       = null;
            }
        }
        /// <summary>
        /// Wired to ToolValueChanged in InitializeComponent; this is how the font name and font
        /// size tools, whose clicks OnToolClick ignores, reach PerformCommand.
        /// </summary>
        private void toolbarsManager_ToolValueChanged(object sender, ToolEventArgs e)
        {
            // Forwards only the tool key with a null argument to the two-argument PerformCommand
            // overload. The tool object itself is not passed, so the command reads the tool's
            // value from toolbarsManager by key.
            PerformCommand(e.Tool.Key, (object)null);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Form Designer support.
        /// Do not change the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet_1 = new Infragistics.Win.UltraWinToolbars.OptionSet("BulletsAndNumbering");
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet_2 = new Infragistics.Win.UltraWinToolbars.OptionSet("ParagraphAlignment");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Menüleiste");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FileMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("EditMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ViewMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("InsertMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FormatMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool7 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("TableMenu");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Standard");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PageMargins");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewHeadersAndFooters","");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertPageNumber");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Redo");
            Infragistics.Win.UltraWinToolbars.FontListTool fontListTool1 = new Infragistics.Win.UltraWinToolbars.FontListTool("FormatFontName");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("FormatFontSize");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("FormatBold","");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("FormatItalic","");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatCharacter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatParagraph");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("FormatBullets","BulletsAndNumbering");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("FormatNumbering","BulletsAndNumbering");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatIndentIncreaseLevel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatIndentDecreaseLevel");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar4 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("HeadersFooters");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertPageNumber");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertDate");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PageSetup");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewSwitchBetweenHeaderAndFooter","");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ViewCloseHeaderFooterToolbar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool9 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool13 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FormatParagraphFlow");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool14 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SpecialChars");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool15 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FormatTextColor");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool16 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FileMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PageMargins");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PageSetup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool45 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool46 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool17 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("EditMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool47 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool48 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Redo");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool49 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool50 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool51 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool52 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteRtf");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool53 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteText");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool54 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool55 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelectAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool56 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool57 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool58 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool59 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool8 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("FormatBold","");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool9 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("FormatItalic","");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool60 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatCharacter");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool61 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatParagraph");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool62 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool63 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelectAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool64 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool65 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Redo");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.FontListTool fontListTool2 = new Infragistics.Win.UltraWinToolbars.FontListTool("FormatFontName");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool10 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("FormatParagraphAlignmentLeft","ParagraphAlignment");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool11 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("FormatParagraphAlignmentRight","ParagraphAlignment");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool12 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("FormatParagraphAlignmentCenter","ParagraphAlignment");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("FormatFontSize");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool13 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("FormatParagraphAlignmentJustify","ParagraphAlignment");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool66 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditFind");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool67 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatBulletsAndNumbering");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool14 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("FormatBullets","BulletsAndNumbering");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool15 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("FormatNumbering","BulletsAndNumbering");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool68 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatIndentIncreaseLevel");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool69 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatIndentDecreaseLevel");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool70 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatResetAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool71 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableInsertTable");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool72 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableInsertColumnToTheLeft");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool73 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableInsertColumnToTheRight");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool74 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableInsertRowAbove");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool75 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableInsertRowBelow");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool76 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableDeleteTable");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool77 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableDeleteColumn");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool78 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableDeleteRow");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool79 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableSplitAbove");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool80 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableSplitBelow");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool16 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TableGridLines","");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool81 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableProperties");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool82 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableSelectTable");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool83 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableSelectRow");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool18 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("TableInsertMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool84 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableInsertTable");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool85 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableInsertColumnToTheLeft");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool86 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableInsertColumnToTheRight");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool87 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableInsertRowAbove");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool88 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableInsertRowBelow");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool19 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("TableDeleteMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool89 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableDeleteTable");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool90 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableDeleteColumn");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool91 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableDeleteRow");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool20 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("TableSplitMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool92 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableSplitAbove");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool93 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableSplitBelow");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool21 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("TableSelectMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool94 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableSelectTable");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool95 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableSelectColumn");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool96 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableSelectRow");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool97 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool98 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PageSetup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool99 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool22 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ViewMenu");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool17 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewHeadersAndFooters","");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool23 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ShowZoomWindow");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool18 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewRuler","");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool19 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewShowHiddenText","");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool20 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewShowParagraphMarker","");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool24 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ShowZoomWindow");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool100 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowZoomWindow25");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool101 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowZoomWindow50");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool102 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowZoomWindow75");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool103 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowZoomWindow100");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool104 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowZoomWindow150");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool105 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowZoomWindow200");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool106 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowZoomWindow300");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool107 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowZoomWindow25");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool108 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowZoomWindow50");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool109 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowZoomWindow75");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool110 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowZoomWindow100");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool111 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowZoomWindow150");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool112 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowZoomWindow200");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool113 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowZoomWindow300");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool114 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertPageNumber");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool115 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertDate");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool116 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ViewGoToPreviousHeaderFooter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool117 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ViewGoToNextHeaderFooter");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool25 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("InsertMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool118 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertPageBreak");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool119 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertPageNumber");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool120 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertPageBreak");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool121 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatPageNumberFormat");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool122 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ViewCloseHeaderFooterToolbar");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool21 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewHeadersAndFooters","");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool123 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PageMargins");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool22 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewRuler","");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool23 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewShowHiddenText","");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool24 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewShowParagraphMarker","");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool26 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("TableMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool27 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("TableInsertMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool28 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("TableDeleteMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool29 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("TableSelectMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool124 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableSplitCells");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool125 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableMergeCells");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool25 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TableGridLines","");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool126 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableSplitCells");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool127 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableMergeCells");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool128 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TableSelectColumn");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool30 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FormatMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool129 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatCharacter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool130 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatParagraph");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool131 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatTabStop");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool31 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FormatParagraphFlow");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool32 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SpecialChars");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool33 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FormatTextColor");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool132 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatResetAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool133 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatTabStop");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool26 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewSwitchBetweenHeaderAndFooter","");
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool34 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FormatParagraphFlow");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool134 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatParagraphFlowDefault");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool135 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatParagraphFlowLeftToRight");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool136 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatParagraphFlowRightToLeft");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool137 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatParagraphFlowDefault");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool138 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatParagraphFlowLeftToRight");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool139 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatParagraphFlowRightToLeft");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool140 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsConvertTextToUnicodeCharacter");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool27 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("FormatAllCaps","");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool28 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("FormatUnderline","");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool29 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("FormatDoubleUnderline","");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool30 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("FormatHidden","");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool31 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("FormatSmallCaps","");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool141 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteRtf");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool143 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsBrackets");
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool144 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsDash");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool145 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsGuillemets");
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool146 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsGuillemetsSingle");
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool147 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsEllipsis");
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool148 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsParentheses");
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool149 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsUpperQuotes");
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool150 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsUpperQuotesSingle");
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool151 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsBracketsWithEllipsis");
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool152 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsGuillemetsGerman");
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool153 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsGuillemetsSingleGerman");
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool154 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsLowerUpperQuotes");
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool155 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsLowerUpperQuotesSingle");
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool156 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsParenthesesWithEllipsis");
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool157 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsHalf");
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool158 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsOneThird");
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool159 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsOneQuarter");
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool160 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsNonBreakingSpace");
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool161 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsNonBreakingHyphen");
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool36 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SpecialChars");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool162 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsNonBreakingSpace");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool163 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsNonBreakingHyphen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool164 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsBracketsWithEllipsis");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool165 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsParenthesesWithEllipsis");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool166 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsEllipsis");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool167 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsDash");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool168 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsLowerUpperQuotes");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool169 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsLowerUpperQuotesSingle");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool170 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsUpperQuotes");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool171 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsUpperQuotesSingle");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool172 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsGuillemets");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool173 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsGuillemetsSingle");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool174 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsGuillemetsGerman");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool175 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsGuillemetsSingleGerman");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool176 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsBrackets");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool177 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsParentheses");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool178 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsHalf");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool179 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsOneThird");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool180 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsOneQuarter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool181 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SpecialCharsConvertTextToUnicodeCharacter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool182 = new Infragistics.Win.UltraWinToolbars.ButtonTool("WindowCharmap");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool183 = new Infragistics.Win.UltraWinToolbars.ButtonTool("WindowCharmap");
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool184 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatTextColorDarkRed");
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool185 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatTextColorRed");
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool186 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatTextColorOrange");
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool187 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatTextColorYellow");
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool188 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatTextColorLightGreen");
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool189 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatTextColorGreen");
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool190 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatTextColorLightBlue");
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool191 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatTextColorBlue");
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool192 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatTextColorDarkBlue");
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool193 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatTextColorPurple");
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool194 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatTextColorBlack");
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool37 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FormatTextColor");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool195 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatTextColorBlack");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool196 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatTextColorDarkRed");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool197 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatTextColorRed");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool198 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatTextColorOrange");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool199 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatTextColorYellow");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool200 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatTextColorLightGreen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool201 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatTextColorGreen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool202 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatTextColorLightBlue");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool203 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatTextColorBlue");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool204 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatTextColorDarkBlue");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool205 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FormatTextColorPurple");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool206 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteText");
            this.textExportForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.rtfEditor = new ZenlaNia.Controls.WordProcessor.WordProcessorControl();
            this.redrawPanel = new System.Windows.Forms.Panel();
            this.toolbarsManager = new ZenlaNia.Controls.ToolbarsManager(this.components);
            this._PrintForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PrintForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PrintForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PrintForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.startTimer = new System.Windows.Forms.Timer(this.components);
            this.textExportForm_Fill_Panel.SuspendLayout();
            this.redrawPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rtfEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // textExportForm_Fill_Panel
            // 
            this.textExportForm_Fill_Panel.Controls.Add(this.rtfEditor);
            this.textExportForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.textExportForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textExportForm_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.textExportForm_Fill_Panel.Name = "textExportForm_Fill_Panel";
            this.textExportForm_Fill_Panel.Size = new System.Drawing.Size(788, 469);
            this.textExportForm_Fill_Panel.TabIndex = 0;
            // 
            // rtfEditor
            // 
            this.rtfEditor.BorderMargin = false;
            this.rtfEditor.BorderStyle = BorderStyle.None;
            this.toolbarsManager.SetContextMenuUltra(this.rtfEditor, "ContextMenu");
            this.rtfEditor.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.rtfEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtfEditor.DoClassCleanup = false;
            this.rtfEditor.FittedView = false;
            this.rtfEditor.HorzScrollBar = true;
            this.rtfEditor.InServer = false;
            this.rtfEditor.InWebPage = false;
            this.rtfEditor.IsAutoSpellCheckEnabled = false;
            this.rtfEditor.Location = new System.Drawing.Point(0, 0);
            this.rtfEditor.Name = "rtfEditor";
            this.rtfEditor.PageMode = true;
            this.rtfEditor.PrintViewMode = true;
            this.rtfEditor.ReadOnlyMode = false;
            this.rtfEditor.RTFOutput = true;
            this.rtfEditor.ShowRuler = false;
            this.rtfEditor.ShowStatusBar = false;
            this.rtfEditor.ShowToolBar = false;
            this.rtfEditor.ShowVertRuler = false;
            this.rtfEditor.Size = new System.Drawing.Size(788, 469);
            this.rtfEditor.TabIndex = 2;
            this.rtfEditor.UseWindow = true;
            this.rtfEditor.VertScrollBar = true;
            this.rtfEditor.WordWrap = true;
            this.rtfEditor.UpdateToolbar += new ZenlaNia.Controls.WordProcessor.WordProcessorControl.EventUpdateToolbar(this.rtfEditor_UpdateToolbar);
            // 
            // redrawPanel
            // 
            this.redrawPanel.Controls.Add(this.textExportForm_Fill_Panel);
            this.redrawPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.redrawPanel.Location = new System.Drawing.Point(0, 48);
            this.redrawPanel.Name = "redrawPanel";
            this.redrawPanel.Size = new System.Drawing.Size(788, 469);
            this.redrawPanel.TabIndex = 0;
            // 
            // toolbarsManager
            // 
            this.toolbarsManager.DesignerFlags = 1;
            this.toolbarsManager.DockWithinContainer = this;
            this.toolbarsManager.DockWithinContainerBaseType = typeof(ZenlaNia.Controls.FormBase);
            this.toolbarsManager.OptionSets.Add(optionSet_1);
            this.toolbarsManager.OptionSets.Add(optionSet_2);
            this.toolbarsManager.ShowFontNamesInFont = false;
            this.toolbarsManager.ShowFullMenusDelay = 500;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.IsMainMenuBar = true;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            popupMenuTool2,
            popupMenuTool3,
            popupMenuTool4,
            popupMenuTool5,
            popupMenuTool7});
            ultraToolbar2.Text = "Menüleiste";
            ultraToolbar3.DockedColumn = 0;
            ultraToolbar3.DockedRow = 1;
            stateButtonTool7.InstanceProps.IsFirstInGroup = true;
            stateButtonTool7.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            buttonTool6.InstanceProps.Caption = "&Seitenzahlen";
            buttonTool7.InstanceProps.IsFirstInGroup = true;
            buttonTool10.InstanceProps.IsFirstInGroup = true;
            fontListTool1.InstanceProps.Width = 150;
            comboBoxTool1.InstanceProps.Width = 51;
            stateButtonTool3.InstanceProps.IsFirstInGroup = true;
            ultraToolbar3.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4,
            stateButtonTool7,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            fontListTool1,
            comboBoxTool1,
            stateButtonTool1,
            stateButtonTool2,
            buttonTool12,
            buttonTool13,
            stateButtonTool3,
            stateButtonTool4,
            buttonTool14,
            buttonTool15});
            ultraToolbar3.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar3.Text = "Standard";
            ultraToolbar4.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Floating;
            ultraToolbar4.FloatingLocation = new System.Drawing.Point(189, 302);
            ultraToolbar4.FloatingSize = new System.Drawing.Size(124, 64);
            buttonTool20.InstanceProps.IsFirstInGroup = true;
            stateButtonTool5.InstanceProps.IsFirstInGroup = true;
            buttonTool21.InstanceProps.IsFirstInGroup = true;
            ultraToolbar4.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool17,
            buttonTool18,
            buttonTool20,
            stateButtonTool5,
            buttonTool21});
            ultraToolbar4.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar4.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar4.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar4.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar4.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar4.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar4.Text = "Kopf- und Fußzeile";
            ultraToolbar4.Visible = false;
            this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2,
            ultraToolbar3,
            ultraToolbar4});
            popupMenuTool9.SharedPropsInternal.Caption = "ContextMenu";
            buttonTool41.InstanceProps.IsFirstInGroup = true;
            popupMenuTool13.InstanceProps.IsFirstInGroup = true;
            popupMenuTool9.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool38,
            buttonTool39,
            buttonTool40,
            buttonTool41,
            popupMenuTool13,
            popupMenuTool14,
            popupMenuTool15});
            popupMenuTool16.SharedPropsInternal.Caption = "FileMenu";
            buttonTool43.InstanceProps.IsFirstInGroup = true;
            buttonTool46.InstanceProps.IsFirstInGroup = true;
            popupMenuTool16.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool42,
            buttonTool43,
            buttonTool44,
            buttonTool45,
            buttonTool46});
            popupMenuTool17.SharedPropsInternal.Caption = "EditMenu";
            buttonTool49.InstanceProps.IsFirstInGroup = true;
            buttonTool54.InstanceProps.IsFirstInGroup = true;
            popupMenuTool17.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool47,
            buttonTool48,
            buttonTool49,
            buttonTool50,
            buttonTool51,
            buttonTool52,
            buttonTool53,
            buttonTool54,
            buttonTool55});
            appearance13.Image = ZenlaNia.Controls.Properties.Resources.Copy;
            buttonTool56.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            buttonTool56.SharedPropsInternal.Caption = "Copy";
            buttonTool56.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            appearance14.Image = ZenlaNia.Controls.Properties.Resources.Paste;
            buttonTool57.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            buttonTool57.SharedPropsInternal.Caption = "Paste";
            buttonTool57.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
            appearance15.Image = ZenlaNia.Controls.Properties.Resources.Cut;
            buttonTool58.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            buttonTool58.SharedPropsInternal.Caption = "Cut";
            buttonTool58.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            buttonTool59.SharedPropsInternal.Caption = "Close";
            appearance16.Image = ZenlaNia.Controls.Properties.Resources.Bold;
            stateButtonTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            stateButtonTool8.SharedPropsInternal.Caption = "FormatBold";
            stateButtonTool8.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftF;
            appearance17.Image = ZenlaNia.Controls.Properties.Resources.Italic;
            stateButtonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            stateButtonTool9.SharedPropsInternal.Caption = "FormatItalic";
            stateButtonTool9.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftK;
            appearance18.Image = ZenlaNia.Controls.Properties.Resources.Character;
            buttonTool60.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
            buttonTool60.SharedPropsInternal.Caption = "FormatCharacter";
            buttonTool60.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
            appearance19.Image = ZenlaNia.Controls.Properties.Resources.Paragraph;
            buttonTool61.SharedPropsInternal.AppearancesSmall.Appearance = appearance19;
            buttonTool61.SharedPropsInternal.Caption = "FormatParagraph";
            buttonTool62.SharedPropsInternal.Caption = "Delete";
            buttonTool62.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.Del;
            buttonTool63.SharedPropsInternal.Caption = "SelectAll";
            buttonTool63.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
            appearance20.Image = ZenlaNia.Controls.Properties.Resources.Undo;
            buttonTool64.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
            buttonTool64.SharedPropsInternal.Caption = "Undo";
            buttonTool64.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
            appearance21.Image = ZenlaNia.Controls.Properties.Resources.Redo;
            buttonTool65.SharedPropsInternal.AppearancesSmall.Appearance = appearance21;
            buttonTool65.SharedPropsInternal.Caption = "Redo";
            buttonTool65.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlY;
            fontListTool2.SharedPropsInternal.Caption = "FormatFontName";
            stateButtonTool10.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool10.OptionSetKey = "ParagraphAlignment";
            appearance22.Image = ZenlaNia.Controls.Properties.Resources.ParagraphAlignmentLeft;
            stateButtonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
            stateButtonTool10.SharedPropsInternal.Caption = "FormatParagraphAlignmentLeft";
            stateButtonTool10.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
            stateButtonTool11.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool11.OptionSetKey = "ParagraphAlignment";
            appearance23.Image = ZenlaNia.Controls.Properties.Resources.ParagraphAlignmentRight;
            stateButtonTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance23;
            stateButtonTool11.SharedPropsInternal.Caption = "FormatParagraphAlignmentRight";
            stateButtonTool11.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
            stateButtonTool12.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool12.OptionSetKey = "ParagraphAlignment";
            appearance24.Image = ZenlaNia.Controls.Properties.Resources.ParagraphAlignmentCenter;
            stateButtonTool12.SharedPropsInternal.AppearancesSmall.Appearance = appearance24;
            stateButtonTool12.SharedPropsInternal.Caption = "FormatParagraphAlignmentCenter";
            stateButtonTool12.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            comboBoxTool2.DropDownStyle = Infragistics.Win.DropDownStyle.Default;
            comboBoxTool2.SharedPropsInternal.Caption = "FormatFontSize";
            valueListItem1.DataValue = "8";
            valueListItem2.DataValue = "9";
            valueListItem3.DataValue = "10";
            valueListItem4.DataValue = "11";
            valueListItem5.DataValue = "12";
            valueListItem6.DataValue = "14";
            valueListItem7.DataValue = "16";
            valueListItem8.DataValue = "20";
            valueListItem9.DataValue = "24";
            valueListItem10.DataValue = "36";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10});
            comboBoxTool2.ValueList = valueList1;
            stateButtonTool13.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool13.OptionSetKey = "ParagraphAlignment";
            appearance25.Image = ZenlaNia.Controls.Properties.Resources.ParagraphAlignmentJustify;
            stateButtonTool13.SharedPropsInternal.AppearancesSmall.Appearance = appearance25;
            stateButtonTool13.SharedPropsInternal.Caption = "FormatParagraphAlignmentJustify";
            stateButtonTool13.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlB;
            buttonTool66.SharedPropsInternal.Caption = "EditFind";
            appearance26.Image = ZenlaNia.Controls.Properties.Resources.Bullets;
            buttonTool67.SharedPropsInternal.AppearancesSmall.Appearance = appearance26;
            buttonTool67.SharedPropsInternal.Caption = "FormatBulletsAndNumbering";
            stateButtonTool14.OptionSetKey = "BulletsAndNumbering";
            appearance27.Image = ZenlaNia.Controls.Properties.Resources.Bullets;
            stateButtonTool14.SharedPropsInternal.AppearancesSmall.Appearance = appearance27;
            stateButtonTool14.SharedPropsInternal.Caption = "FormatBullets";
            stateButtonTool15.OptionSetKey = "BulletsAndNumbering";
            appearance28.Image = ZenlaNia.Controls.Properties.Resources.Numbering;
            stateButtonTool15.SharedPropsInternal.AppearancesSmall.Appearance = appearance28;
            stateButtonTool15.SharedPropsInternal.Caption = "FormatNumbering";
            appearance29.Image = ZenlaNia.Controls.Properties.Resources.IndentIncreaseLevel;
            buttonTool68.SharedPropsInternal.AppearancesSmall.Appearance = appearance29;
            buttonTool68.SharedPropsInternal.Caption = "FormatIndentIncreaseLevel";
            buttonTool68.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlM;
            appearance30.Image = ZenlaNia.Controls.Properties.Resources.IndentDecreaseLevel;
            buttonTool69.SharedPropsInternal.AppearancesSmall.Appearance = appearance30;
            buttonTool69.SharedPropsInternal.Caption = "FormatIndentDecreaseLevel";
            buttonTool69.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftM;
            buttonTool70.SharedPropsInternal.Caption = "FormatResetAll";
            buttonTool71.SharedPropsInternal.Caption = "TableInsertTable";
            buttonTool72.SharedPropsInternal.Caption = "TableInsertColumnToTheLeft";
            buttonTool73.SharedPropsInternal.Caption = "TableInsertColumnToTheRight";
            buttonTool74.SharedPropsInternal.Caption = "TableInsertRowAbove";
            buttonTool75.SharedPropsInternal.Caption = "TableInsertRowBelow";
            buttonTool76.SharedPropsInternal.Caption = "TableDeleteTable";
            buttonTool77.SharedPropsInternal.Caption = "TableDeleteColumn";
            buttonTool78.SharedPropsInternal.Caption = "TableDeleteRow";
            buttonTool79.SharedPropsInternal.Caption = "TableSplitAbove";
            buttonTool80.SharedPropsInternal.Caption = "TableSplitBelow";
            stateButtonTool16.SharedPropsInternal.Caption = "TableGridLines";
            buttonTool81.SharedPropsInternal.Caption = "TableProperties";
            buttonTool82.SharedPropsInternal.Caption = "TableSelectTable";
            buttonTool83.SharedPropsInternal.Caption = "TableSelectRow";
            popupMenuTool18.SharedPropsInternal.Caption = "TableInsertMenu";
            buttonTool85.InstanceProps.IsFirstInGroup = true;
            buttonTool87.InstanceProps.IsFirstInGroup = true;
            popupMenuTool18.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool84,
            buttonTool85,
            buttonTool86,
            buttonTool87,
            buttonTool88});
            popupMenuTool19.SharedPropsInternal.Caption = "TableDeleteMenu";
            popupMenuTool19.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool89,
            buttonTool90,
            buttonTool91});
            popupMenuTool20.SharedPropsInternal.Caption = "TableSplitMenu";
            popupMenuTool20.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool92,
            buttonTool93});
            popupMenuTool21.SharedPropsInternal.Caption = "TableSelectMenu";
            popupMenuTool21.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool94,
            buttonTool95,
            buttonTool96});
            appearance31.Image = ZenlaNia.Controls.Properties.Resources.Save;
            buttonTool97.SharedPropsInternal.AppearancesSmall.Appearance = appearance31;
            buttonTool97.SharedPropsInternal.Caption = "Export";
            buttonTool97.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            buttonTool98.SharedPropsInternal.Caption = "PageSetup";
            buttonTool98.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            buttonTool98.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftP;
            appearance32.Image = ZenlaNia.Controls.Properties.Resources.Print;
            buttonTool99.SharedPropsInternal.AppearancesSmall.Appearance = appearance32;
            buttonTool99.SharedPropsInternal.Caption = "Print";
            buttonTool99.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            popupMenuTool22.SharedPropsInternal.Caption = "ViewMenu";
            stateButtonTool17.InstanceProps.IsFirstInGroup = true;
            stateButtonTool17.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            popupMenuTool23.InstanceProps.IsFirstInGroup = true;
            stateButtonTool18.InstanceProps.IsFirstInGroup = true;
            stateButtonTool18.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool19.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool20.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            popupMenuTool22.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool17,
            popupMenuTool23,
            stateButtonTool18,
            stateButtonTool19,
            stateButtonTool20});
            appearance33.Image = ZenlaNia.Controls.Properties.Resources.Zoom;
            popupMenuTool24.SharedPropsInternal.AppearancesSmall.Appearance = appearance33;
            popupMenuTool24.SharedPropsInternal.Caption = "ShowZoomWindow";
            popupMenuTool24.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            popupMenuTool24.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool100,
            buttonTool101,
            buttonTool102,
            buttonTool103,
            buttonTool104,
            buttonTool105,
            buttonTool106});
            buttonTool107.SharedPropsInternal.Caption = "ShowZoomWindow25";
            buttonTool108.SharedPropsInternal.Caption = "ShowZoomWindow50";
            buttonTool109.SharedPropsInternal.Caption = "ShowZoomWindow75";
            buttonTool110.SharedPropsInternal.Caption = "ShowZoomWindow100";
            buttonTool111.SharedPropsInternal.Caption = "ShowZoomWindow150";
            buttonTool112.SharedPropsInternal.Caption = "ShowZoomWindow200";
            buttonTool113.SharedPropsInternal.Caption = "ShowZoomWindow300";
            appearance34.Image = ZenlaNia.Controls.Properties.Resources.InsertPageNumber;
            buttonTool114.SharedPropsInternal.AppearancesSmall.Appearance = appearance34;
            buttonTool114.SharedPropsInternal.Caption = "InsertPageNumber";
            appearance35.Image = ZenlaNia.Controls.Properties.Resources.InsertDate;
            buttonTool115.SharedPropsInternal.AppearancesSmall.Appearance = appearance35;
            buttonTool115.SharedPropsInternal.Caption = "InsertDate";
            buttonTool116.SharedPropsInternal.Caption = "ViewGoToPreviousHeaderFooter";
            buttonTool117.SharedPropsInternal.Caption = "ViewGoToNextHeaderFooter";
            popupMenuTool25.SharedPropsInternal.Caption = "InsertMenu";
            buttonTool119.InstanceProps.IsFirstInGroup = true;
            popupMenuTool25.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool118,
            buttonTool119});
            buttonTool120.SharedPropsInternal.Caption = "InsertPageBreak";
            appearance36.Image = ZenlaNia.Controls.Properties.Resources.PageNumberFormat;
            buttonTool121.SharedPropsInternal.AppearancesSmall.Appearance = appearance36;
            buttonTool121.SharedPropsInternal.Caption = "FormatPageNumberFormat";
            buttonTool122.SharedPropsInternal.Caption = "ViewCloseHeaderFooterToolbar";
            buttonTool122.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            stateButtonTool21.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            appearance37.Image = ZenlaNia.Controls.Properties.Resources.HeaderFooter;
            stateButtonTool21.SharedPropsInternal.AppearancesSmall.Appearance = appearance37;
            stateButtonTool21.SharedPropsInternal.Caption = "ViewHeadersAndFooters";
            appearance38.Image = ZenlaNia.Controls.Properties.Resources.PageSetup;
            buttonTool123.SharedPropsInternal.AppearancesSmall.Appearance = appearance38;
            buttonTool123.SharedPropsInternal.Caption = "PageMargins";
            buttonTool123.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            stateButtonTool22.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool22.SharedPropsInternal.Caption = "ViewRuler";
            stateButtonTool23.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool23.SharedPropsInternal.Caption = "ViewShowHiddenText";
            stateButtonTool24.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool24.SharedPropsInternal.Caption = "ViewShowParagraphMarker";
            stateButtonTool24.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShift3;
            popupMenuTool26.SharedPropsInternal.Caption = "TableMenu";
            buttonTool124.InstanceProps.IsFirstInGroup = true;
            stateButtonTool25.InstanceProps.IsFirstInGroup = true;
            popupMenuTool26.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool27,
            popupMenuTool28,
            popupMenuTool29,
            buttonTool124,
            buttonTool125,
            stateButtonTool25});
            buttonTool126.SharedPropsInternal.Caption = "TableSplitCells";
            buttonTool127.SharedPropsInternal.Caption = "TableMergeCells";
            buttonTool128.SharedPropsInternal.Caption = "TableSelectColumn";
            popupMenuTool30.SharedPropsInternal.Caption = "FormatMenu";
            popupMenuTool31.InstanceProps.IsFirstInGroup = true;
            buttonTool132.InstanceProps.IsFirstInGroup = true;
            popupMenuTool30.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool129,
            buttonTool130,
            buttonTool131,
            popupMenuTool31,
            popupMenuTool32,
            popupMenuTool33,
            buttonTool132});
            buttonTool133.SharedPropsInternal.Caption = "FormatTabStop";
            appearance39.Image = ZenlaNia.Controls.Properties.Resources.HeaderFooterSwitch;
            stateButtonTool26.SharedPropsInternal.AppearancesSmall.Appearance = appearance39;
            stateButtonTool26.SharedPropsInternal.Caption = "ViewSwitchBetweenHeaderAndFooter";
            stateButtonTool26.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            popupMenuTool34.SharedPropsInternal.Caption = "FormatParagraphFlow";
            popupMenuTool34.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool134,
            buttonTool135,
            buttonTool136});
            buttonTool137.SharedPropsInternal.Caption = "FormatParagraphFlowDefault";
            buttonTool138.SharedPropsInternal.Caption = "FormatParagraphFlowLeftToRight";
            buttonTool139.SharedPropsInternal.Caption = "FormatParagraphFlowRightToLeft";
            buttonTool140.SharedPropsInternal.Caption = "SpecialCharsConvertTextToUnicodeCharacter";
            stateButtonTool27.SharedPropsInternal.Caption = "FormatAllCaps";
            stateButtonTool27.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftG;
            stateButtonTool28.SharedPropsInternal.Caption = "FormatUnderline";
            stateButtonTool28.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftU;
            stateButtonTool29.SharedPropsInternal.Caption = "FormatDoubleUnderline";
            stateButtonTool29.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftD;
            stateButtonTool30.SharedPropsInternal.Caption = "FormatHidden";
            stateButtonTool30.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftH;
            stateButtonTool31.SharedPropsInternal.Caption = "FormatSmallCaps";
            stateButtonTool31.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftQ;
            buttonTool141.SharedPropsInternal.Caption = "PasteRtf";
            buttonTool141.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftV;
            appearance40.Image = ZenlaNia.Controls.Properties.Resources.Brackets;
            buttonTool143.SharedPropsInternal.AppearancesSmall.Appearance = appearance40;
            buttonTool143.SharedPropsInternal.Caption = "SpecialCharsBrackets";
            buttonTool143.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            appearance41.Image = ZenlaNia.Controls.Properties.Resources.EnDash;
            buttonTool144.SharedPropsInternal.AppearancesSmall.Appearance = appearance41;
            buttonTool144.SharedPropsInternal.Caption = "SpecialCharsDash";
            buttonTool144.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            appearance42.Image = ZenlaNia.Controls.Properties.Resources.Guillemets;
            buttonTool145.SharedPropsInternal.AppearancesSmall.Appearance = appearance42;
            buttonTool145.SharedPropsInternal.Caption = "SpecialCharsGuillemets";
            buttonTool145.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            appearance43.Image = ZenlaNia.Controls.Properties.Resources.GuillemetsSingle;
            buttonTool146.SharedPropsInternal.AppearancesSmall.Appearance = appearance43;
            buttonTool146.SharedPropsInternal.Caption = "SpecialCharsGuillemetsSingle";
            buttonTool146.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            appearance44.Image = ZenlaNia.Controls.Properties.Resources.Ellipsis;
            buttonTool147.SharedPropsInternal.AppearancesSmall.Appearance = appearance44;
            buttonTool147.SharedPropsInternal.Caption = "SpecialCharsEllipsis";
            appearance45.Image = ZenlaNia.Controls.Properties.Resources.Parentheses;
            buttonTool148.SharedPropsInternal.AppearancesSmall.Appearance = appearance45;
            buttonTool148.SharedPropsInternal.Caption = "SpecialCharsParentheses";
            buttonTool148.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            appearance46.Image = ZenlaNia.Controls.Properties.Resources.UpperDoubleQuotationmarks;
            buttonTool149.SharedPropsInternal.AppearancesSmall.Appearance = appearance46;
            buttonTool149.SharedPropsInternal.Caption = "SpecialCharsUpperQuotes";
            appearance47.Image = ZenlaNia.Controls.Properties.Resources.UpperSingleQuotationmarks;
            buttonTool150.SharedPropsInternal.AppearancesSmall.Appearance = appearance47;
            buttonTool150.SharedPropsInternal.Caption = "SpecialCharsUpperQuotesSingle";
            appearance48.Image = ZenlaNia.Controls.Properties.Resources.BracketsWithEllipsis;
            buttonTool151.SharedPropsInternal.AppearancesSmall.Appearance = appearance48;
            buttonTool151.SharedPropsInternal.Caption = "SpecialCharsBracketsWithEllipsis";
            buttonTool151.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            appearance49.Image = ZenlaNia.Controls.Properties.Resources.GuillemetsGerman;
            buttonTool152.SharedPropsInternal.AppearancesSmall.Appearance = appearance49;
            buttonTool152.SharedPropsInternal.Caption = "SpecialCharsGuillemetsGerman";
            buttonTool152.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            appearance50.Image = ZenlaNia.Controls.Properties.Resources.GuillemetsSingleGerman;
            buttonTool153.SharedPropsInternal.AppearancesSmall.Appearance = appearance50;
            buttonTool153.SharedPropsInternal.Caption = "SpecialCharsGuillemetsSingleGerman";
            buttonTool153.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            appearance51.Image = ZenlaNia.Controls.Properties.Resources.LowerUpperDoubleQuotationMarks;
            buttonTool154.SharedPropsInternal.AppearancesSmall.Appearance = appearance51;
            buttonTool154.SharedPropsInternal.Caption = "SpecialCharsLowerUpperQuotes";
            buttonTool154.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            appearance52.Image = ZenlaNia.Controls.Properties.Resources.LowerUpperSingleQuotationMarks;
            buttonTool155.SharedPropsInternal.AppearancesSmall.Appearance = appearance52;
            buttonTool155.SharedPropsInternal.Caption = "SpecialCharsLowerUpperQuotesSingle";
            buttonTool155.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            appearance53.Image = ZenlaNia.Controls.Properties.Resources.ParenthesesWithEllipsis;
            buttonTool156.SharedPropsInternal.AppearancesSmall.Appearance = appearance53;
            buttonTool156.SharedPropsInternal.Caption = "SpecialCharsParenthesesWithEllipsis";
            buttonTool156.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            appearance54.Image = ZenlaNia.Controls.Properties.Resources.OneHalf;
            buttonTool157.SharedPropsInternal.AppearancesSmall.Appearance = appearance54;
            buttonTool157.SharedPropsInternal.Caption = "SpecialCharsHalf";
            buttonTool157.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            appearance55.Image = ZenlaNia.Controls.Properties.Resources.OneThird;
            buttonTool158.SharedPropsInternal.AppearancesSmall.Appearance = appearance55;
            buttonTool158.SharedPropsInternal.Caption = "SpecialCharsOneThird";
            buttonTool158.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            appearance56.Image = ZenlaNia.Controls.Properties.Resources.OneFourth;
            buttonTool159.SharedPropsInternal.AppearancesSmall.Appearance = appearance56;
            buttonTool159.SharedPropsInternal.Caption = "SpecialCharsOneQuarter";
            buttonTool159.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            appearance57.Image = ZenlaNia.Controls.Properties.Resources.NonBreakingSpace;
            buttonTool160.SharedPropsInternal.AppearancesSmall.Appearance = appearance57;
            buttonTool160.SharedPropsInternal.Caption = "SpecialCharsNonBreakingSpace";
            buttonTool160.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            appearance58.Image = ZenlaNia.Controls.Properties.Resources.NonBreakingHyphen;
            buttonTool161.SharedPropsInternal.AppearancesSmall.Appearance = appearance58;
            buttonTool161.SharedPropsInternal.Caption = "SpecialCharsNonBreakingHyphen";
            buttonTool161.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            popupMenuTool36.SharedPropsInternal.Caption = "SpecialChars";
            buttonTool164.InstanceProps.IsFirstInGroup = true;
            buttonTool168.InstanceProps.IsFirstInGroup = true;
            buttonTool176.InstanceProps.IsFirstInGroup = true;
            buttonTool181.InstanceProps.IsFirstInGroup = true;
            popupMenuTool36.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool162,
            buttonTool163,
            buttonTool164,
            buttonTool165,
            buttonTool166,
            buttonTool167,
            buttonTool168,
            buttonTool169,
            buttonTool170,
            buttonTool171,
            buttonTool172,
            buttonTool173,
            buttonTool174,
            buttonTool175,
            buttonTool176,
            buttonTool177,
            buttonTool178,
            buttonTool179,
            buttonTool180,
            buttonTool181,
            buttonTool182});
            appearance59.Image = ZenlaNia.Controls.Properties.Resources.CharMap;
            buttonTool183.SharedPropsInternal.AppearancesSmall.Appearance = appearance59;
            buttonTool183.SharedPropsInternal.Caption = "WindowCharmap";
            buttonTool183.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            appearance60.Image = ZenlaNia.Controls.Properties.Resources.ForeColorDarkRed;
            buttonTool184.SharedPropsInternal.AppearancesSmall.Appearance = appearance60;
            buttonTool184.SharedPropsInternal.Caption = "FormatTextColorDarkRed";
            appearance61.Image = ZenlaNia.Controls.Properties.Resources.ForeColorRed;
            buttonTool185.SharedPropsInternal.AppearancesSmall.Appearance = appearance61;
            buttonTool185.SharedPropsInternal.Caption = "FormatTextColorRed";
            appearance62.Image = ZenlaNia.Controls.Properties.Resources.ForeColorOrange;
            buttonTool186.SharedPropsInternal.AppearancesSmall.Appearance = appearance62;
            buttonTool186.SharedPropsInternal.Caption = "FormatTextColorOrange";
            appearance63.Image = ZenlaNia.Controls.Properties.Resources.ForeColorYellow;
            buttonTool187.SharedPropsInternal.AppearancesSmall.Appearance = appearance63;
            buttonTool187.SharedPropsInternal.Caption = "FormatTextColorYellow";
            appearance64.Image = ZenlaNia.Controls.Properties.Resources.ForeColorLightGreen;
            buttonTool188.SharedPropsInternal.AppearancesSmall.Appearance = appearance64;
            buttonTool188.SharedPropsInternal.Caption = "FormatTextColorLightGreen";
            appearance65.Image = ZenlaNia.Controls.Properties.Resources.ForeColorGreen;
            buttonTool189.SharedPropsInternal.AppearancesSmall.Appearance = appearance65;
            buttonTool189.SharedPropsInternal.Caption = "FormatTextColorGreen";
            appearance66.Image = ZenlaNia.Controls.Properties.Resources.ForeColorLightBlue;
            buttonTool190.SharedPropsInternal.AppearancesSmall.Appearance = appearance66;
            buttonTool190.SharedPropsInternal.Caption = "FormatTextColorLightBlue";
            appearance67.Image = ZenlaNia.Controls.Properties.Resources.ForeColorBlue;
            buttonTool191.SharedPropsInternal.AppearancesSmall.Appearance = appearance67;
            buttonTool191.SharedPropsInternal.Caption = "FormatTextColorBlue";
            appearance68.Image = ZenlaNia.Controls.Properties.Resources.ForeColorDarkBlue;
            buttonTool192.SharedPropsInternal.AppearancesSmall.Appearance = appearance68;
            buttonTool192.SharedPropsInternal.Caption = "FormatTextColorDarkBlue";
            appearance69.Image = ZenlaNia.Controls.Properties.Resources.ForeColorPurple;
            buttonTool193.SharedPropsInternal.AppearancesSmall.Appearance = appearance69;
            buttonTool193.SharedPropsInternal.Caption = "FormatTextColorPurple";
            appearance70.Image = ZenlaNia.Controls.Properties.Resources.ForeColorBlack;
            buttonTool194.SharedPropsInternal.AppearancesSmall.Appearance = appearance70;
            buttonTool194.SharedPropsInternal.Caption = "FormatTextColorBlack";
            popupMenuTool37.SharedPropsInternal.Caption = "FormatTextColor";
            buttonTool196.InstanceProps.IsFirstInGroup = true;
            popupMenuTool37.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool195,
            buttonTool196,
            buttonTool197,
            buttonTool198,
            buttonTool199,
            buttonTool200,
            buttonTool201,
            buttonTool202,
            buttonTool203,
            buttonTool204,
            buttonTool205});
            buttonTool206.SharedPropsInternal.Caption = "PasteText";
            this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool9,
            popupMenuTool16,
            popupMenuTool17,
            buttonTool56,
            buttonTool57,
            buttonTool58,
            buttonTool59,
            stateButtonTool8,
            stateButtonTool9,
            buttonTool60,
            buttonTool61,
            buttonTool62,
            buttonTool63,
            buttonTool64,
            buttonTool65,
            fontListTool2,
            stateButtonTool10,
            stateButtonTool11,
            stateButtonTool12,
            comboBoxTool2,
            stateButtonTool13,
            buttonTool66,
            buttonTool67,
            stateButtonTool14,
            stateButtonTool15,
            buttonTool68,
            buttonTool69,
            buttonTool70,
            buttonTool71,
            buttonTool72,
            buttonTool73,
            buttonTool74,
            buttonTool75,
            buttonTool76,
            buttonTool77,
            buttonTool78,
            buttonTool79,
            buttonTool80,
            stateButtonTool16,
            buttonTool81,
            buttonTool82,
            buttonTool83,
            popupMenuTool18,
            popupMenuTool19,
            popupMenuTool20,
            popupMenuTool21,
            buttonTool97,
            buttonTool98,
            buttonTool99,
            popupMenuTool22,
            popupMenuTool24,
            buttonTool107,
            buttonTool108,
            buttonTool109,
            buttonTool110,
            buttonTool111,
            buttonTool112,
            buttonTool113,
            buttonTool114,
            buttonTool115,
            buttonTool116,
            buttonTool117,
            popupMenuTool25,
            buttonTool120,
            buttonTool121,
            buttonTool122,
            stateButtonTool21,
            buttonTool123,
            stateButtonTool22,
            stateButtonTool23,
            stateButtonTool24,
            popupMenuTool26,
            buttonTool126,
            buttonTool127,
            buttonTool128,
            popupMenuTool30,
            buttonTool133,
            stateButtonTool26,
            popupMenuTool34,
            buttonTool137,
            buttonTool138,
            buttonTool139,
            buttonTool140,
            stateButtonTool27,
            stateButtonTool28,
            stateButtonTool29,
            stateButtonTool30,
            stateButtonTool31,
            buttonTool141,
            buttonTool143,
            buttonTool144,
            buttonTool145,
            buttonTool146,
            buttonTool147,
            buttonTool148,
            buttonTool149,
            buttonTool150,
            buttonTool151,
            buttonTool152,
            buttonTool153,
            buttonTool154,
            buttonTool155,
            buttonTool156,
            buttonTool157,
            buttonTool158,
            buttonTool159,
            buttonTool160,
            buttonTool161,
            popupMenuTool36,
            buttonTool183,
            buttonTool184,
            buttonTool185,
            buttonTool186,
            buttonTool187,
            buttonTool188,
            buttonTool189,
            buttonTool190,
            buttonTool191,
            buttonTool192,
            buttonTool193,
            buttonTool194,
            popupMenuTool37,
            buttonTool206});
            this.toolbarsManager.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.toolbarsManager_ToolValueChanged);
            this._PrintForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PrintForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._PrintForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._PrintForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PrintForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 48);
            this._PrintForm_Toolbars_Dock_Area_Left.Name = "_PrintForm_Toolbars_Dock_Area_Left";
            this._PrintForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 469);
            this._PrintForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
            this._PrintForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PrintForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._PrintForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._PrintForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PrintForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(788, 48);
            this._PrintForm_Toolbars_Dock_Area_Right.Name = "_PrintForm_Toolbars_Dock_Area_Right";
            this._PrintForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 469);
            this._PrintForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
            this._PrintForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PrintForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._PrintForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._PrintForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PrintForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._PrintForm_Toolbars_Dock_Area_Top.Name = "_PrintForm_Toolbars_Dock_Area_Top";
            this._PrintForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(788, 48);
            this._PrintForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
            this._PrintForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PrintForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._PrintForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._PrintForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PrintForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 517);
            this._PrintForm_Toolbars_Dock_Area_Bottom.Name = "_PrintForm_Toolbars_Dock_Area_Bottom";
            this._PrintForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(788, 0);
            this._PrintForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
            // 
            // startTimer
            // 
            this.startTimer.Tick += new System.EventHandler(this.startTimer_Tick);
            // 
            // PrintForm
            // 
            this.ClientSize = new System.Drawing.Size(788, 517);
            this.Controls.Add(this.redrawPanel);
            this.Controls.Add(this._PrintForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PrintForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PrintForm_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PrintForm_Toolbars_Dock_Area_Top);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(540, 450);
            this.Name = "PrintForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Drucken";
            this.textExportForm_Fill_Panel.ResumeLayout(false);
            this.redrawPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rtfEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
