/*
 * Gives the word processor control its WinForms surface: paint and resize overrides,
 * designer-visible settings, paired events and thin public wrappers over internal helper objects.
 * Most settings keep two copies: InitArg holds the value at design time and until initialization
 * ends, and TerArg holds it for the running editor, so each getter picks its source from
 * Environment.DesignTime and _initializing. Some settings can only be fixed before initialization
 * ends and just warn once if changed at runtime. Others pass a runtime change on through
 * TerCommand or a direct call. Internal code reports to the host through SendMessageToParent and
 * the Fire methods, each tied to a plain event and its IE-prefixed twin.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenlaNia.Controls.Properties;

namespace ZenlaNia.Controls.WordProcessor
{
    /// <summary>
    /// WordProcessor Control class.
    /// </summary>
    public partial class WordProcessorControl : Control, ISupportInitialize, ITextEditor
    {
        /// <summary>
        /// Painting happens only once the editor window handle exists and TerCreateControl
        /// succeeds; before that only the base Paint event runs. The caret is set up after the
        /// repaint, and only if it is not already enabled and pos.UseCaret allows it. base.OnPaint
        /// is called last, so Paint subscribers draw after the editor output.
        /// </summary>
        protected override void OnPaint(PaintEventArgs ev)
        {
            if (hTerWnd != (IntPtr)0 && TerCreateControl())
            {
                /*++ this repaints ++*/
                draw.RepaintTer(ev);
                /*++ initialize the caret as an .Net-specific call since we are invoking RepaintTer ++*/
                if (!CaretEnabled && pos.UseCaret()) pos.InitCaret();
            }
            base.OnPaint(ev);
        }

        protected override void OnResize(EventArgs ev)
        {
            // The flag is set first, so it is raised even when the repaint below throws.
            RedrawBorder = true;
            // Any exception from the repaint is swallowed, so base.OnResize is always reached and
            // the Resize event still fires.
            try
            {
                if (TerArg.open)
                {
                    // The non-client area is invalidated only with the Default border style,
                    // before the client area is repainted.
                    if (_borderStyle == BorderStyle.Default) BorderPaint.InvalidateNC(Handle);
                    draw.RepaintTer(null);
                }
            }
            catch (Exception)
            {
            }
            base.OnResize(ev);
        }

        /// <summary>
        /// base.OnPaintBackground is not called, so WinForms never fills the client area with
        /// BackColor before OnPaint runs. The border is flagged for redrawing unless MovingControl
        /// is set.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs ev)
        {
            if (!MovingControl) RedrawBorder = true;
        }

        [Category("Editing"), Description("Wrap text lines")]
        public bool WordWrap
        {
            get
            {
                // At design time and until initialization ends the value lives only in InitArg.
                // Afterwards the running editor's TerArg is the source, so a runtime read shows
                // the live state rather than the last value assigned.
                if (Environment.DesignTime || _initializing)
                    return InitArg.WordWrap;
                else
                    return TerArg.WordWrap;
            }
            set
            {
                // WordWrap only takes effect at creation. A runtime change shows MSG_CANT_SET_PROP
                // once and is still stored in InitArg, but never reaches TerArg. InitPropMsgShown
                // is shared by every such property, so once WordWrap has shown the message, a
                // later runtime change to PageMode is stored silently.
                if (!_initializing && !InitPropMsgShown && InitArg.WordWrap != value && !Environment.DesignTime) { misc.PrintError(WordProcessorResources.MSG_CANT_SET_PROP, "WordWrap"); InitPropMsgShown = true; }
                InitArg.WordWrap = value;
            }
        }

        [Category("Editing"), Description("Display wysiwyg page layout")]
        public bool PageMode
        {
            get
            {
                if (Environment.DesignTime || _initializing)
                    return InitArg.PageMode;
                else
                    return TerArg.PageMode;
            }
            set
            {
                // Same creation-only rule as WordWrap; if the value equals InitArg.PageMode, no
                // message is shown.
                if (!_initializing && !InitPropMsgShown && InitArg.PageMode != value && !Environment.DesignTime) { misc.PrintError(WordProcessorResources.MSG_CANT_SET_PROP, "PageMode"); InitPropMsgShown = true; }
                InitArg.PageMode = value;
            }
        }

        [Category("Editing"), Description("Display page breaks")]
        public bool PrintViewMode
        {
            get
            {
                if (Environment.DesignTime || _initializing)
                    return InitArg.PrintView;
                else
                    return TerArg.PrintView;
            }
            set
            {
                // Creation-only like WordWrap; the message names the property PrintView, after the
                // InitArg field, not PrintViewMode.
                if (!_initializing && !InitPropMsgShown && InitArg.PrintView != value && !Environment.DesignTime) { misc.PrintError(WordProcessorResources.MSG_CANT_SET_PROP, "PrintView"); InitPropMsgShown = true; }
                InitArg.PrintView = value;
            }
        }

        [Category("Editing"), Description("Display in the browser mode")]
        public bool FittedView
        {
            get
            {
                if (Environment.DesignTime || _initializing)
                    return InitArg.FittedView;
                else
                    return TerArg.FittedView;
            }
            set
            {
                // Creation-only, sharing the one-time message flag with the other creation-only
                // settings.
                if (!_initializing && !InitPropMsgShown && InitArg.FittedView != value && !Environment.DesignTime) { misc.PrintError(WordProcessorResources.MSG_CANT_SET_PROP, "FittedView"); InitPropMsgShown = true; }
                InitArg.FittedView = value;
            }
        }

        [Category("Editing"), Description("Show status bar")]
        public bool ShowStatusBar
        {
            get
            {
                if (Environment.DesignTime || _initializing)
                    return InitArg.ShowStatus;
                else
                    return TerArg.ShowStatus;
            }
            set
            {
                // InitArg is always updated, so the value is kept for initialization; TerArg is
                // not written here.
                InitArg.ShowStatus = value;
                // At runtime a differing value is passed on as command 682. During initialization,
                // or when TerArg already matches, no command is sent.
                if (value != TerArg.ShowStatus && !_initializing)
                    TerCommand(682);
            }
        }

        [Category("Editing"), Description("Show horizontal ruler")]
        public bool ShowRuler
        {
            get
            {
                if (Environment.DesignTime || _initializing)
                    return InitArg.ruler;
                else
                    return TerArg.ruler;
            }
            set
            {
                // Same pattern as ShowStatusBar, using command 680.
                InitArg.ruler = value;
                if (value != TerArg.ruler && !_initializing)
                    TerCommand(680);
            }
        }

        [Category("Editing"), Description("Show vertical ruler")]
        public bool ShowVertRuler
        {
            // There is no InitArg copy here; ShowVRuler is read at every stage.
            get => ShowVRuler;
            set
            {
                // At runtime a differing value issues command 821 and ShowVRuler is not assigned
                // here. The field is written directly only during initialization or when the value
                // is unchanged.
                if (value != ShowVRuler && !_initializing)
                    TerCommand(821);
                else
                    ShowVRuler = value;
            }
        }

        [Category("Editing"), Description("Show toolbar")]
        public bool ShowToolBar
        {
            get
            {
                if (Environment.DesignTime || _initializing)
                    return InitArg.ToolBar;
                else
                    return TerArg.ToolBar;
            }
            set
            {
                // Same pattern as ShowStatusBar, using command 681.
                InitArg.ToolBar = value;
                if (value != TerArg.ToolBar && !_initializing)
                    TerCommand(681);
            }
        }

        [Category("Editing"), Description("Display white border around the text area")]
        public bool BorderMargin
        {
            get
            {
                if (Environment.DesignTime || _initializing)
                    return InitArg.BorderMargin;
                else
                    return TerArg.BorderMargin;
            }
            set
            {
                InitArg.BorderMargin = value;
                // This change is applied in place: TerArg is written and the control and its
                // children are invalidated, so no command is needed.
                if (TerArg.BorderMargin != value && !_initializing)
                {
                    TerArg.BorderMargin = value;
                    Invalidate(true);
                }
            }
        }

        [Category("Editing"), Description("Save the file in the RTF format")]
        public bool RTFOutput
        {
            get
            {
                // A save format of 2 reads as true; any other code, including 0, reads as false.
                if (Environment.DesignTime || _initializing)
                    return InitArg.SaveFormat == 2;
                else
                    return TerArg.SaveFormat == 2;
            }
            set
            {
                // Both copies are written at once, at every stage: true stores 2 and false stores
                // 0, so any other format set elsewhere is replaced.
                InitArg.SaveFormat = (int)(TerArg.SaveFormat = value ? 2 : 0);
            }
        }

        [Category("Editing"), Description("Read-Only mode")]
        public bool ReadOnlyMode
        {
            get
            {
                if (Environment.DesignTime || _initializing)
                    return InitArg.ReadOnly;
                else
                    return TerArg.ReadOnly;
            }
            set
            {
                InitArg.ReadOnly = value;
                // A runtime change goes through TerSetReadOnly rather than a direct TerArg write.
                if (value != TerArg.ReadOnly && !_initializing)
                    TerSetReadOnly(value);
            }
        }

        [Category("Editing"), Description("Display vertical scroll bar")]
        public bool VertScrollBar
        {
            get
            {
                if (Environment.DesignTime || _initializing)
                    return InitArg.ShowVerBar;
                else
                    return TerArg.ShowVerBar;
            }
            set
            {
                // Creation-only like WordWrap.
                if (!_initializing && !InitPropMsgShown && InitArg.ShowVerBar != value && !Environment.DesignTime) { misc.PrintError(WordProcessorResources.MSG_CANT_SET_PROP, "VertScrollBar"); InitPropMsgShown = true; }
                InitArg.ShowVerBar = value;
            }
        }

        [Category("Editing"), Description("Display horizontal scroll bar")]
        public bool HorzScrollBar
        {
            get
            {
                if (Environment.DesignTime || _initializing)
                    return InitArg.ShowHorBar;
                else
                    return TerArg.ShowHorBar;
            }
            set
            {
                InitArg.ShowHorBar = value;
                // A runtime change goes through init.EnableHScrollBar, followed by an invalidate
                // that includes the children; TerArg is not written here.
                if (TerArg.ShowHorBar != value && !_initializing)
                {
                    init.EnableHScrollBar(value);
                    Invalidate(true);
                }
            }
        }

        [Category("Editing"), Description("Control to be hosted inside IE")]
        public bool InWebPage
        {
            get
            {
                // Plain pass-through to tc.InIE, with no split between design time and
                // initialization.
                return tc.InIE;
            }
            set
            {
                tc.InIE = value;
            }
        }

        [Category("Editing"), Description("Control to be hosted in a server app")]
        public bool InServer
        {
            get
            {
                // Stored straight into InWebServer, with no stage checks.
                return InWebServer;
            }
            set
            {
                InWebServer = value;
            }
        }

        [Category("UseWindow"), Description("Create window to display text")]
        public bool UseWindow
        {
            get
            {
                return UseWin;
            }
            set
            {
                UseWin = value;
            }
        }

        [Category("Editing"), Description("Cleanup controls created with editor class")]
        public bool DoClassCleanup
        {
            get
            {
                return tc.DoClassCleanup;
            }
            set
            {
                tc.DoClassCleanup = value;
            }
        }

        [Category("Editing"), Description("Editor license key")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string TernKey
        {
            get
            {
                return tc.UserKey;
            }
            set
            {
                // The key is always kept in tc.UserKey. It is also passed to TerSetLicenseKey at
                // once, but only at runtime after initialization.
                tc.UserKey = value;
                if (!Environment.DesignTime && !_initializing)
                    TerSetLicenseKey(value);
            }
        }

        [Category("Editing"), Description("HTML Add-on product license key")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string HtmlAddOnKey
        {
            get
            {
                return tc.HtnLicenseKey;
            }
            set
            {
                // Only stored; unlike TernKey, nothing is applied when the value changes.
                tc.HtnLicenseKey = value;
            }
        }

        [Category("Editing"), Description("SpellTime product license key")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SpellTimeKey
        {
            get
            {
                return tc.StnKey;
            }
            set
            {
                tc.StnKey = value;
            }
        }

        [Category("Editing"), Description("SpellTime Dictionary Directory")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DictPath
        {
            get
            {
                return StDictDir;
            }
            set
            {
                StDictDir = value;
            }
        }

        [Category("Editing"), Description("SpellTime Dictionary Directory, ex: c:\\myfolder")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SpellTimeDllFolder
        {
            get
            {
                return StDllDir;
            }
            set
            {
                StDllDir = value;
            }
        }

        [Category("Runtime Properties"), Description("Execute a command")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Command
        {
            get
            {
                // Reads always return 0, so the property works only as a write trigger.
                return 0;
            }
            set
            {
                if (!Environment.DesignTime)
                {
                    // The command runs after initialization, or during it once hTerWnd exists; at
                    // design time it is dropped.
                    if (!_initializing || hTerWnd != (IntPtr)0)
                        TerCommand(value);
                }
            }
        }

        [Category("Runtime Properties"), Description("Document data")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Data
        {
            get
            {
                // Reads give an empty string at design time and during initialization; otherwise
                // the text comes from GetTerBuffer.
                if (Environment.DesignTime || _initializing)
                    return "";
                else
                    if (!_initializing || hTerWnd != (IntPtr)0)
                    return GetTerBuffer();
                else
                    return "";
            }

            set
            {
                if (!Environment.DesignTime)
                {
                    // null is treated as an empty document, so the stored length below becomes 0
                    // instead of throwing.
                    if (value is null) value = "";

                    // Clear Word Document (Docx) Data
                    InitArg.DocX = null;
                    
                    // Setting text clears any queued DocX bytes, so only one source stays pending.
                    // If the window already exists or initialization is over, the buffer loads
                    // now. Otherwise it is queued in InitArg with its length; for example, "abc"
                    // stores BufferLen 3.
                    if (!_initializing || hTerWnd != (IntPtr)0)
                        SetTerBuffer(value);
                    else
                    {
                        InitArg.hBuffer = value;
                        InitArg.BufferLen = InitArg.hBuffer.Length;
                    }
                }
            }
        }

        [Category("Runtime Properties"), Description("Document DoxX data")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte[] DocX
        {
            get
            {
                if (Environment.DesignTime || _initializing)
                    return null;
                else
                    return null;
            }
            set
            {
                if (!Environment.DesignTime)
                {
                    // Clear Plain Text Data
                    InitArg.hBuffer = "";
                    // Mirrors Data: assigning DocX empties any queued text, so the two sources are
                    // never both pending.
                    InitArg.BufferLen = 0;


                    // Same timing rule as Data: the bytes load now through SetTerBuffer if the
                    // window exists or initialization is over; otherwise they are queued in
                    // InitArg.DocX.
                    if (!_initializing || hTerWnd != (IntPtr)0)
                        SetTerBuffer(value);
                    else
                    {
                        InitArg.DocX= value;
                    }
                }
            }
        }
      
        public override Color BackColor
        {
            set
            {
                // The background color also becomes the text border color. The getter reports
                // TextDefBkColor, not the base Control BackColor.
                TextDefBkColor = TextBorderColor = value;
                // At runtime the change counts as an edit: the modified counter is increased,
                // message 2725 raises Modified through SendMessageToParent when NetControl is set,
                // and the text is repainted.
                if (!_initializing)
                {
                    TerArg.modified++;
                    SendMessageToParent(2725, (int)hTerWnd, 0, false);
                    TerRepaint(true);
                }
            }
            get
            {
                return TextDefBkColor;
            }
            }
        // *-* *-* *-* *-* *-* *-* *-* *-* *-* *-* *-* *-* *-* *-* *-* *-* *-* *-* *-* *-* *-* *-* *-* *-* *-*

        // Event That Can Be Generated By Terminal

        public event EventAction IEAction;
        public event EventAction Action;
        /// <summary>
        /// Each host-facing event has an IE-prefixed twin. Unless noted, its Fire method raises the
        /// plain event first and the twin second, and either one may have no subscribers.
        /// </summary>
        public void FireAction(object Sender, int ActionType, int ActionId)
        {
            Action?.Invoke(Sender, ActionType, ActionId);
            IEAction?.Invoke(Sender, ActionType, ActionId);
        }

        public event EventPreprocess IEPreprocess;
        public event EventPreprocess Preprocess;
        /// <summary>
        /// Raised for message 2732, whose wParam and lParam arrive here as ActionType and ActionId.
        /// </summary>
        public void FirePreprocess(object Sender, int ActionType, int ActionId)
        {
            Preprocess?.Invoke(Sender, ActionType, ActionId);
            IEPreprocess?.Invoke(Sender, ActionType, ActionId);
        }

        public event EventSetUserField IESetUserField;
        public event EventSetUserField SetUserField;
        /// <summary>
        /// Raised for message 2739, whose wParam and lParam become PageNo and TextPos.
        /// </summary>
        public void FireSetUserField(object Sender, int PageNo, int TextPos)
        {
            SetUserField?.Invoke(Sender, PageNo, TextPos);
            IESetUserField?.Invoke(Sender, PageNo, TextPos);
        }

        public event EventTextDrop IETextDrop;
        public event EventTextDrop TextDrop;
        /// <summary>
        /// Only one handler answers: TextDrop if subscribed, otherwise IETextDrop. With no handler
        /// the drop returns true. Handlers may change effects through the ref parameter.
        /// </summary>
        public bool FireTextDrop(object Sender, DataObject data, ref DragDropEffects effects)
        {
            if (TextDrop != null)
                return TextDrop(Sender, data, ref effects);
            else if (IETextDrop != null)
                return IETextDrop(Sender, data, ref effects);

            return true;
        }

        public event EventTextDrag IETextDrag;
        public event EventTextDrag TextDrag;
        public void FireTextDrag(object Sender, ref DragDropEffects effects)
        {
            // Both handlers share the same effects variable, so IETextDrag receives whatever
            // TextDrag set.
            TextDrag?.Invoke(Sender, ref effects);
            IETextDrag?.Invoke(Sender, ref effects);
        }

        public event EventReplaceLastWord IEReplaceLastWord;
        public event EventReplaceLastWord ReplaceLastWord;
        public void FireReplaceLastWord(object Sender, string LastWord, out bool replace, out string NewText)
        {
            // The outputs default to no replacement. Each handler assigns both outputs, so when
            // both events are subscribed, IEReplaceLastWord's answer overrides ReplaceLastWord's.
            replace = false;
            NewText = "";

            ReplaceLastWord?.Invoke(Sender, LastWord, out replace, out NewText);
            IEReplaceLastWord?.Invoke(Sender, LastWord, out replace, out NewText);
        }

        public event EventCreateEmbeddedControl IECreateEmbeddedControl;
        public event EventCreateEmbeddedControl CreateEmbeddedControl;
        public Control FireCreateEmbeddedControl(object Sender, string ClassName, int id)
        {
            Control ctl = null;

            // The IE handler is asked only when the first handler is missing or returns null. null
            // is returned when neither one builds a control.
            if (CreateEmbeddedControl != null) ctl = CreateEmbeddedControl(Sender, ClassName, id);
            if (ctl == null && IECreateEmbeddedControl != null) ctl = IECreateEmbeddedControl(Sender, ClassName, id);

            return ctl;
        }

        public event EventPreHtmlAddon IEPreHtmlAddon;
        public event EventPreHtmlAddon PreHtmlAddon;
        public void FirePreHtmlAddon(object Sender, object HtmlAddonObject, bool reading)
        {
            PreHtmlAddon?.Invoke(Sender, HtmlAddonObject, reading);
            IEPreHtmlAddon?.Invoke(Sender, HtmlAddonObject, reading);
        }

        public event EventPageCount IEPageCount;
        public event EventPageCount PageCount;
        public void FirePageCount(object Sender)
        {
            PageCount?.Invoke(Sender);
            IEPageCount?.Invoke(Sender);
        }

        public event EventModified IEModified;
        public event EventModified Modified;
        public void FireModified(object Sender)
        {
            // Raised for message 2725, including the runtime BackColor change.
            Modified?.Invoke(Sender);
            IEModified?.Invoke(Sender);
        }

        public event EventUpdateStatusbar IEUpdateStatusbar;
        public event EventUpdateStatusbar UpdateStatusbar;
        public void FireUpdateStatusbar(object Sender)
        {
            UpdateStatusbar?.Invoke(Sender);
            IEUpdateStatusbar?.Invoke(Sender);
        }

        public event EventUpdateToolbar IEUpdateToolbar;
        public event EventUpdateToolbar UpdateToolbar;
        public void FireUpdateToolbar(object Sender)
        {
            UpdateToolbar?.Invoke(Sender);
            IEUpdateToolbar?.Invoke(Sender);
        }

        public event EventHypertext IEHypertext;
        public event EventHypertext Hypertext;
        //no fire, native

        public event EventMergeData IEMergeData;
        public event EventMergeData MergeData;
        /// <summary>
        /// As with TextDrop, only the first subscribed handler answers. With no handler, data stays
        /// empty and false is returned.
        /// </summary>
        public bool FireMergeData(object Sender, string name, out string data)
        {
            data = "";

            if (MergeData != null)
                return MergeData(Sender, name, out data);
            else if (IEMergeData != null)
                return IEMergeData(Sender, name, out data);

            return false;
        }

        public event EventPageSizeChanging IEPageSizeChanging;
        public event EventPageSizeChanging PageSizeChanging;
        public void FirePageSizeChanging(object Sender, ref int NewPageSize)
        {
            // NewPageSize passes by ref through both handlers, so IEPageSizeChanging sees, and may
            // change again, the size set by PageSizeChanging.
            PageSizeChanging?.Invoke(Sender, ref NewPageSize);
            IEPageSizeChanging?.Invoke(Sender, ref NewPageSize);
        }

        public event EventClosing IEClosing;
        public event EventClosing Closing;
        public void FireClosing(object Sender)
        {
            // Raised for message 2724.
            Closing?.Invoke(Sender);
            IEClosing?.Invoke(Sender);
        }

        public event EventPostPaint IEPostPaint;
        public event EventPostPaint PostPaint;
        public void FirePostPaint(object Sender, Graphics gr)
        {
            PostPaint?.Invoke(Sender, gr);
            IEPostPaint?.Invoke(Sender, gr);
        }

        public event EventSpellWordReplaced IESpellWordReplaced;
        public event EventSpellWordReplaced SpellWordReplaced;
        public void FireSpellWordReplaced(object Sender, int CharPos, string PrevWord, string NewWord)
        {
            SpellWordReplaced?.Invoke(Sender, CharPos, PrevWord, NewWord);
            IESpellWordReplaced?.Invoke(Sender, CharPos, PrevWord, NewWord);
        }

        public event EventDrawControl IEDrawControl;
        public event EventDrawControl DrawControl;
        public bool FireDrawControl(object Sender, Control ctl, Graphics gr, int x, int y, int width, int height)
        {
            // Only one handler answers; with none, false is returned.
            if (DrawControl != null)
                return DrawControl(Sender, ctl, gr, x, y, width, height);
            else if (IEDrawControl != null)
                return IEDrawControl(Sender, ctl, gr, x, y, width, height);

            return false;
        }

        public event EventDoDNS IEDoDNS;
        public event EventDoDNS DoDNS;
        public bool FireDoDNS(object Sender, int type, int val, string text)
        {
            // Only one handler answers; with none, true is returned, the opposite default of
            // FireDrawControl.
            if (DoDNS != null)
                return DoDNS(Sender, type, val, text);
            else if (IEDoDNS != null)
                return IEDoDNS(Sender, type, val, text);

            return true;
        }

        /*++ ability for the client code to know if replacelastword functionality is possible ++*/
        internal bool ReplaceLastWordEnabled()
        {
            // A subscriber on either the plain event or its IE twin is enough.
            if (ReplaceLastWord != null || IEReplaceLastWord != null) return true;
            return false;
        }

        internal void Validate()
        {
        }

        internal bool InDesignMode()
        {
            // Uses the same Environment.DesignTime flag that the properties check.
            return Environment.DesignTime;
        }

        /*++ cursor for the terminal can be inverted using DrawReversibleVerLine or DrawReversibleHorLine which don't use the hDC ++*/
        /*++ since this effect is not possible in .Net, we invert the window region which this function ++*/
        internal void InvertLine(int x1, int y1, int x2, int y2)
        {
            // Nothing is drawn while InDialogBox is set.
            if (InDialogBox) return;

            System.IntPtr hDC, hRgn;
            int oldROP, y;
            hDC = ctl.GetOpDC(TerGr);
            // Raster mode 10 is used for the line, and the previous mode is restored before the
            // device context is released.
            oldROP = COp.Win32.SetROP2(hDC, 10);
            y = TerWinRect.top;
            // For a vertical line that ends at or above the window origin, the clip top is moved
            // up by TerWinOrgY - y1. Example: top 40, TerWinOrgY 100, y1 80, y2 90 and x1 == x2
            // give a clip top of 40 - 20 = 20.
            if (y2 <= TerWinOrgY && x1 == x2)
            {
                y -= (TerWinOrgY - y1);
            }
            // Clipping to TerWinRect keeps the line inside the text window. The region handle can
            // be released right after selection because Win32 SelectClipRgn keeps its own copy of
            // the region.
            hRgn = COp.Win32.CreateRectRgn(TerWinRect.left, y, TerWinRect.right, TerWinRect.bottom);
            COp.Win32.SelectClipRgn(hDC, hRgn);
            ctl.DeleteObject(hRgn);

            COp.Win32.MoveToEx(hDC, x1, y1, (System.IntPtr)0);
            COp.Win32.LineTo(hDC, x2, y2);

            COp.Win32.SetROP2(hDC, oldROP);
            ctl.ReleaseOpDC(TerGr);
        }

        internal void InvertRectangle(COp.RECT rect)
        {
            if (InDialogBox) return;

            System.IntPtr hDC, hRgn;
            hDC = ctl.GetOpDC(TerGr);
            hRgn = COp.Win32.CreateRectRgn(TerWinRect.left, TerWinRect.top, TerWinRect.right, TerWinRect.bottom);
            COp.Win32.SelectClipRgn(hDC, hRgn);
            ctl.DeleteObject(hRgn);
            // DSTINVERT ignores the source and inverts the destination pixels, so inverting the
            // same rectangle twice restores it.
            COp.Win32.BitBlt(hDC, rect.left, rect.top,
                rect.right - rect.left, rect.bottom - rect.top,
                hDC, 0, 0, 0x00550009 /* DSTINVERT */);
            ctl.ReleaseOpDC(TerGr);
        }

        /*++ this sends a message to the parent form ++*/
        internal int SendMessageToParent(int msg, int wParam, int lParam, bool DisableTer)
        {
            int ret = 0;
            // Messages reach the host only when NetControl is set. Unknown message ids are
            // ignored, and 0 is returned in every case.
            if (NetControl)
            {
                // Each message id maps to one Fire method. For 2731 and 2732, wParam and lParam
                // become the action type and id; for 2739 they become the page number and text
                // position.
                switch (msg)
                {
                    case 2731:
                        FireAction(this, wParam, lParam);
                        break;
                    case 2732:
                        FirePreprocess(this, wParam, lParam);
                        break;
                    case 2725:
                        FireModified(this);
                        break;
                    case 2730:
                        FireUpdateStatusbar(this);
                        break;
                    case 2729:
                        FireUpdateToolbar(this);
                        break;
                    case 2724:
                        FireClosing(this);
                        break;
                    case 2739:
                        FireSetUserField(this, wParam, lParam);
                        break;
                }
                return ret;
            }
            else return ret;
        }

        /*++ send a hyperlink to the parent ++*/
        internal bool SendLinkMessageToParent(ref tc.StrHyperlink link)
        {
            // Both handlers receive the same link by ref, so the result is link.used as it stands
            // after both have run.
            if (Hypertext != null) Hypertext(this, ref link);
            if (IEHypertext != null) IEHypertext(this, ref link);

            return link.used;
        }

        /*++ send a mail merge message ++*/
        internal bool SendMergeMessage(string name, out string data)
        {
            // data starts empty, so the out parameter is set even when no merge handler is
            // subscribed.
            data = "";
            return FireMergeData(this, name, out data);
        }

        /// <summary>
        /// The public methods below only forward to the internal helper objects named on the right,
        /// passing their arguments and results through unchanged.
        /// </summary>
        public bool TerShrinkFontTable() => fnt.TerShrinkFontTable();
        public int TerGetCurFont(int line, int col) => fnt.TerGetCurFont(line, col);
        public bool TerSetEffectiveFont(int NewFont) => fnt.TerSetEffectiveFont(NewFont);
        public int TerGetEffectiveFont() => fnt.TerGetEffectiveFont();
        public bool TerDeleteBlock(bool repaint) => blk.TerDeleteBlock(repaint);
        public int TerGetTableLevel(int LineNo) => tbl.TerGetTableLevel(LineNo);
        public bool TerNormalizeBlock() => blk.TerNormalizeBlock();
        public bool TerLocateStyle(int style, ref int StartLine, ref int StartCol, out int StringLen) => fnt.TerLocateStyle(style, ref StartLine, ref StartCol, out StringLen);
        public bool TerLocateStyleChar(int style, bool present, ref int StartLine, ref int StartCol, bool forward) => fnt.TerLocateStyleChar(style, present, ref StartLine, ref StartCol, forward);
        public bool TerLocateFontFlags(int flags, bool present, ref int StartLine, ref int StartCol, bool forward) => fnt.TerLocateFontFlags(flags, present, ref StartLine, ref StartCol, forward);
        public int TerGetLevelCell(int level, int LineNo) => tbl.TerGetLevelCell(level, LineNo);
        public bool TerDeleteCells(int select, bool repaint) => tbl.TerDeleteCells(select, repaint);
        public bool TerLineSelected(int LineNo) => edit.TerLineSelected(LineNo);
        public bool TerEngageCaret(bool AtCursorLoc) => pos.TerEngageCaret(AtCursorLoc);
        public int TerRowColToAbs(int row, int col) => pos.TerRowColToAbs(row, col);
        public void TerAbsToRowCol(int abs, out int row, out int col) => pos.TerAbsToRowCol(abs, out row, out col);
        public int TerScrLineHeight(int line) => pos.TerScrLineHeight(line);
        public int TerPageFromLine(int LineNo) => page.TerPageFromLine(LineNo);
        public bool TerGetPagePos(out int pPage, out int pOff) => page.TerGetPagePos(out pPage, out pOff);
        public bool TerGetPageCount(out int pTotalPages, out int pCurPage) => page.TerGetPageCount(out pTotalPages, out pCurPage);
        public int TerGetPageSect(int pg) => page.TerGetPageSect(pg);
        public int TerSetFlags(bool set, int flags) => misc.TerSetFlags(set, flags);
        public int TerSetFlags2(bool set, int flags) => misc.TerSetFlags2(set, flags);
        public int TerSetFlags3(bool set, int flags) => misc.TerSetFlags3(set, flags);
        public int TerSetFlags4(bool set, int flags) => misc.TerSetFlags4(set, flags);
        public bool ParaIndentTwips(int DeltaLeft, int DeltaRight, int DeltaFirst, bool repaint) => par.ParaIndentTwips(DeltaLeft, DeltaRight, DeltaFirst, repaint);
        public bool ClearTab(int pos, bool repaint) => par.ClearTab(pos, repaint);
        public int TerGetTabStop2(int type, int line, int TabNo, out int pPos, out int pType, out int pFlag) => par.TerGetTabStop2(type, line, TabNo, out pPos, out pType, out pFlag);
        public int TerGetTabStop(int line, int TabNo, out int pPos, out int pType, out int pFlag) => par.TerGetTabStop(line, TabNo, out pPos, out pType, out pFlag);
        public int TerCreateTabId(tc.StrTab pTabRec) => par.TerCreateTabId(pTabRec);
        public bool TerSetTab(int type, int pos, byte flags, bool repaint) => par.TerSetTab(type, pos, flags, repaint);
        public bool TerSetNewFrameDim(int x, int y, int width, int height, bool PageTop) => frm.TerSetNewFrameDim(x, y, width, height, PageTop);
        public bool TerMovePictFrame(int pict, int FrameX, int FrameY) => frm.TerMovePictFrame(pict, FrameX, FrameY);
        public bool TerMoveParaFrame(int ParaFID, int FrameX, int FrameY, int FrmWidth, int FrmHeight) => frm.TerMoveParaFrame(ParaFID, FrameX, FrameY, FrmWidth, FrmHeight);
        public bool TerRepaginate(bool repaint) => page.TerRepaginate(repaint);
        public bool TerRewrap() => wrp.TerRewrap();
    }
}
