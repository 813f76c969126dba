/*
 * Hosts a word-processing engine inside a Windows Forms control and exposes it through the
 * ITextEditor interface. Outside design time the constructor creates 31 helper objects, links them
 * with SetRef, and Dispose unlinks them with ResetRef; at design time they stay null, and WndProc,
 * OnCreateControl and Dispose check for that and fall back to base behaviour. Window messages,
 * keys, mouse, focus and drag events are forwarded to the helpers, mostly ctl, mnu and misc, often
 * by setting Command or calling mnu.ProcessCommand with a numeric id. Selection and text
 * properties convert between absolute character positions and row/column pairs through the Ter*
 * methods, and OnLostFocus saves the cursor so SelectedText can insert there later.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenlaNia.Controls.WordProcessor
{
	using Message = System.Windows.Forms.Message;
	//----------------------------------------------------------------------------

	public partial class WordProcessorControl : System.Windows.Forms.Control, ISupportInitialize, ITextEditor
	{
		#region Constructor Dispose Methods
		/// <summary>
		/// Selects how WndProc and the focus handlers paint the non-client border; only Default and
		/// Ambient get custom border drawing.
		/// </summary>
		private BorderStyle _borderStyle = BorderStyle.Default;
		private System.ComponentModel.Container components = null;
		#region "Tern Objects"
		/// <summary>
		/// Helper objects share this control's state; all are null at design time, which the rest
		/// of the class tests through msg or misc.
		/// </summary>
		internal CMsg msg = null;
		internal CDraw draw = null;
		internal CInit init = null;
		internal CFnt fnt = null;
		internal CMisc misc = null;
		internal CEdit edit = null;
		internal CPrt prt = null;
		internal CBlk blk = null;
		internal CPage page = null;
		internal CSec sec = null;
		internal CFrm frm = null;
		internal CLink link = null;
		internal CTrk trk = null;
		internal CDash dsh = null;
		internal CFld fld = null;
		internal CUndo ud = null;
		internal CTbl tbl = null;
		internal CPos pos = null;
		internal CWrap wrp = null;
		internal CDrag drag = null;
		internal CDrg drg = null;
		internal CXml xml = null;
		internal CPar par = null;
		internal CSpl spl = null;
		internal COle ole = null;
		internal CBar bar = null;
		internal CCtl ctl = null;
		internal CRtfr rtfr = null;
		internal CRtfw rtfw = null;
		internal CIo io = null;
		internal CMnu mnu = null;
		#endregion
		/// <summary>
		/// Fixed cache of 151 line-pointer slots.
		/// </summary>
		internal tc.ClsLinePtr[] LinePtrCache = new tc.ClsLinePtr[151];
		private bool _allowControlSpace = true;
		internal bool SpellCheckerPopped = false;
		internal bool HasOptionalHyph = true;
		internal bool InitPropMsgShown = false;
		internal bool EnterHit = false;
		internal bool UseWin = true;
		internal bool InWebServer = false;
		internal bool InAutoComp = false;
		/// <summary>
		/// The auto-complete arrays have 21 slots, one more than MaxAutoComps.
		/// </summary>
		internal int TotalAutoComps = 0, MaxAutoComps = 20;
		internal string[] AutoCompWord = new string[21];
		internal string[] AutoCompPhrase = new string[21];
		internal int TotalPendPicts = 0, MaxPendPicts = 10;
		internal string LinkPictDir = "";
		internal string LinkPictPlaceHolder = "";
		internal string RtfDefFont = "";
		internal string RtfDefFontFamily = "";
		internal int RtfDefCharSet = 0;
		internal int TotalHlSegs = 0, MaxHlSegs = 10;
		internal string[] BalloonText = new string[34];
		internal int[][] TlbItem = new int[3][];
		internal bool[][] TlbItemHide = new bool[3][];
		internal int[] TlbComboWidth = new int[34];
		internal int TotalScrCtls = 0, MaxScrCtls = 10;
		internal bool FocusLost = true;
		internal int[] TlbItemCount = new int[2];
		internal int TotalTlbCustIds = 0;
		internal char[] BreakChars = new char[20];
		/* EditMenu Ctrl keys */
		internal bool[] SpeedKeyEnabled = new bool[300];
		/// <summary>
		/// SpeedKey, SpeedKeyCmd and SpeedKeyEnabled are parallel arrays indexed together in
		/// ProcessCmdKey, sized to MaxSpeedKeys; only the first TotalSpeedKeys entries are
		/// searched.
		/// </summary>
		internal Keys[] SpeedKey = new Keys[300];
		internal int[] SpeedKeyCmd = new int[300];
		internal bool[] ToolbarIconEnabled = new bool[300];
		internal int MaxSpeedKeys = 300;
		internal bool ProtectForm = false;
		internal string[] RtfInfo = new string[11];
		internal string[] pRtfInfo = new string[11];
		internal string StDictDir = "";
		internal string StDllDir = "";
		internal int[] ReturnParam = new int[20];
		internal string[] ReturnParamStr = new string[2];
		/// <summary>
		/// MsgString and CustomMsg are parallel, 250 entries each.
		/// </summary>
		internal string[] MsgString = new string[250];
		internal bool[] CustomMsg = new bool[250];
		internal int TerLastMsg = 0;
		internal string TerLastDebugMsg = "";
		internal string PictDir = "";
		internal ContextMenu OrgContextMenu = null;
		internal ContextMenuStrip OrgContextMenuStrip = null;
		internal string WebFolder = "";

		public WordProcessorControl()
		{
			// The helpers are built only at run time, so the designer can host the control without
			// starting the engine.
			if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
			{
				msg = new CMsg(this);
				draw = new CDraw(this);
				init = new CInit(this);
				fnt = new CFnt(this);
				misc = new CMisc(this);
				edit = new CEdit(this);
				prt = new CPrt(this);
				blk = new CBlk(this);
				page = new CPage(this);
				sec = new CSec(this);
				frm = new CFrm(this);
				link = new CLink(this);
				trk = new CTrk(this);
				dsh = new CDash(this);
				fld = new CFld(this);
				ud = new CUndo(this);
				tbl = new CTbl(this);
				pos = new CPos(this);
				wrp = new CWrap(this);
				drag = new CDrag(this);
				drg = new CDrg(this);
				xml = new CXml(this);
				par = new CPar(this);
				spl = new CSpl(this);
				ole = new COle(this);
				bar = new CBar(this);
				ctl = new CCtl(this);
				rtfr = new CRtfr(this);
				rtfw = new CRtfw(this);
				io = new CIo(this);
				mnu = new CMnu(this);

				// Linking runs as a second pass so that each SetRef call happens after every
				// helper object exists.
				msg.SetRef();
				draw.SetRef();
				init.SetRef();
				fnt.SetRef();
				misc.SetRef();
				edit.SetRef();
				prt.SetRef();
				blk.SetRef();
				page.SetRef();
				sec.SetRef();
				frm.SetRef();
				link.SetRef();
				trk.SetRef();
				dsh.SetRef();
				fld.SetRef();
				ud.SetRef();
				tbl.SetRef();
				pos.SetRef();
				wrp.SetRef();
				drag.SetRef();
				drg.SetRef();
				xml.SetRef();
				par.SetRef();
				spl.SetRef();
				ole.SetRef();
				bar.SetRef();
				ctl.SetRef();
				rtfr.SetRef();
				rtfw.SetRef();
				io.SetRef();
				mnu.SetRef();

				// Engine set-up runs only after all helpers are linked.
				init.InitConstruct();

				// The instance counts as not yet open; WndProc sends every message to base until
				// TerArg.open becomes true.
				TerArg.open = false;
				tc.TerOpenCount++;  /* Count no. of Tern controls created */
			}

			// Required for Windows.Forms Class Composition Designer support
			InitializeComponent();
		}

		/// <summary>
		/// Releases the links made by SetRef in the constructor; Dispose calls it last, after
		/// base.Dispose, and it must not run when the helpers were never created.
		/// </summary>
		internal void ResetRef()
		{
			msg.ResetRef();
			draw.ResetRef();
			init.ResetRef();
			fnt.ResetRef();
			misc.ResetRef();
			edit.ResetRef();
			prt.ResetRef();
			blk.ResetRef();
			page.ResetRef();
			sec.ResetRef();
			frm.ResetRef();
			link.ResetRef();
			trk.ResetRef();
			dsh.ResetRef();
			fld.ResetRef();
			ud.ResetRef();
			tbl.ResetRef();
			pos.ResetRef();
			wrp.ResetRef();
			drag.ResetRef();
			drg.ResetRef();
			xml.ResetRef();
			par.ResetRef();
			spl.ResetRef();
			ole.ResetRef();
			bar.ResetRef();
			ctl.ResetRef();
			rtfr.ResetRef();
			rtfw.ResetRef();
			io.ResetRef();
			mnu.ResetRef();
		}
		protected override void Dispose(bool disposing)
		{
			// msg is non-null only if the constructor built the helpers, so the open count is
			// decremented once for each control that incremented it.
			if (msg != null)
			{
				tc.TerOpenCount--;
				//
				TerClassName = misc.GetClassName(hTerWnd);
				//
				if (hTerWnd != (IntPtr)0) /* close Tern instance OR remove subclass */
					CloseTer(true);
			}
			// Designer components are released only on an explicit Dispose, not from a finalizer.
			if (disposing)
			{
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
			//
			if (msg != null)
			{
				// Class-wide cleanup and unlinking follow base.Dispose, so the helpers still exist
				// while the window is torn down.
				if (tc.DoClassCleanup) TerClassCleanup();
				ResetRef();
			}
		}
		/// <summary>
		/// Runs in both design and run mode and only sets the default name and a 328 by 288 size.
		/// </summary>
		private void InitializeComponent()
		{
			this.Name = "Tern";
			this.Size = new System.Drawing.Size(328, 288);
		}
		#endregion /* Constructor Dispose Methods */

		#region Overridden and WndProc Methods
		/// <summary>
		/// Makes sure the engine has a window or, with UseWin false, a windowless instance, and
		/// returns whether the control is usable. With a handle already present it rebinds the
		/// engine if the handle changed and rewraps an empty document unless RTF is being read.
		/// </summary>
		public bool TerCreateControl()
		{
			if (IsHandleCreated)
			{
				// The engine's window differs from the current handle when Windows Forms has
				// recreated the handle, so window properties are moved to the new one.
				if (hTerWnd != (IntPtr)0 && hTerWnd != Handle && UseWin)
					init.ReInitWinProp(Handle);
				if (TotalLines == 0 && !InRtfRead) TerRewrap();
				return true;
			}
			else
			{
				// Without a handle, CreateControl raises OnCreateControl, which sets up the
				// engine; the result is whether a handle now exists.
				if (UseWin)
				{
					if (hTerWnd != (IntPtr)0 && hTerWnd != Handle && UseWin)
						init.ReInitWinProp(Handle);
					else
						CreateControl();
					return IsHandleCreated;
				}
				else
				{
					/* CreateControl with no windows handle attached to Tern */
					if (hTerWnd == (IntPtr)0)
					{
						init.InitTerInst();
						//
						wrp.WordWrap(0, TotalLines);
					}
					return true;
				}
			}
		}
		//
		protected override bool IsInputChar(char chr)
		{
			// IsInputChar to suppress beep
			return true;
		}
		//
		protected override bool IsInputKey(Keys keyData)
		{
			// Tab and Shift+Tab are the text's keys, not the form's for moving the focus (in a table ProcessCmdKey takes them first)
			return (keyData & ~Keys.Shift) == Keys.Tab || base.IsInputKey(keyData);
		}
		//
		protected override bool ProcessKeyEventArgs(ref Message m)
		{
			// base.ProcessKeyEventArgs raises the key events; for this one message id, when that
			// TerFlags7 bit is set, they are skipped and the message is reported as not handled.
			if (m.Msg == 646 && (TerFlags7 & 4194304) != 0) return false;
			return base.ProcessKeyEventArgs(ref m);
		}
		/// <summary>
		/// Key shortcuts are tried in three stages: the base class and the menu, then the fixed
		/// shortcuts in the switch, then Tab and TabStop handling and the speed-key table.
		/// Returning true stops Windows Forms from handling the key further.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keys)
		{
			int i;
			bool processed;

			// Shortcuts are checked only if the base class did not take the key.
			processed = base.ProcessCmdKey(ref msg, keys);
			if (!processed)
				switch (keys)
				{
					case Keys.Alt | Keys.Control | Keys.U:
						ConvertTextToUnicodeCharacter();
						processed = true;
						break;
					case Keys.Tab:
						// Tab and Shift+Tab become commands 608 and 609 only while command 697 is
						// enabled; otherwise processed stays false and the key goes on to the
						// TabStop logic below.
						if (TerMenuEnable2(697))
						{
							Command = 608;
							processed = true;
						}
						break;
					case Keys.Shift | Keys.Tab:
						if (TerMenuEnable2(697))
						{
							Command = 609;
							processed = true;
						}
						break;

					//Format Menu
					case Keys.Space | Keys.Control:
						// Ctrl+Space resets formatting unless _allowControlSpace is false, in
						// which case the key goes on unhandled.
						if (_allowControlSpace)
						{
							ResetFormatting();
							processed = true;
						}
						break;
					case Keys.Space | Keys.Shift:
						try
						{
							// Inserts a non-breaking space through the SelectedText setter; if
							// that throws, the exception is logged and the key stays unhandled.
							this.SelectedText = '\u00A0'.ToString();
							processed = true;
						}
						catch (Exception exception)
						{
							ApplicationInsights.Telemetry.TrackException(exception, ApplicationInsights.SeverityLevel.Critical);
						}
						break;
					case Keys.Shift | Keys.Control | Keys.Space:
						RemoveReturnsAndTabs();
						processed = true;
						break;

					case Keys.Control | Keys.D0: /* Toggle spacing before */
						// Toggle: any nonzero space before becomes 0, and 0 becomes 12 points in
						// twips (240 at 20 twips a point); the null arguments and Indeterminate
						// type leave the other spacing values alone.
						if (this.Selection.Spacing.Before != 0)
							this.Selection.Spacing = new Spacing(0, null, null, LineSpacingType.Indeterminate);
						else
							this.Selection.Spacing = new Spacing(Convert.ToInt32(MeasurementUnit.Points.ConvertValue(12f, MeasurementUnitType.Twips)), null, null, LineSpacingType.Indeterminate);
						processed = true;
						break;
					case Keys.Control | Keys.D1: /* Single spacing */
						this.Selection.Spacing = new Spacing(null, null, null, LineSpacingType.One);
						processed = true;
						break;
					case Keys.Control | Keys.Shift | Keys.D1:
						Command = 652;
						processed = true;
						break;
					case Keys.Control | Keys.D2: /*Double spacing */
						this.Selection.Spacing = new Spacing(null, null, null, LineSpacingType.Double);
						processed = true;
						break;
					case Keys.Control | Keys.Alt | Keys.D3:
						Command = 653;
						processed = true;
						break;
					case Keys.Control | Keys.D5: /* 1-1/2 spacing */
						this.Selection.Spacing = new Spacing(null, null, null, LineSpacingType.OneAndHalf);
						processed = true;
						break;
					case Keys.Control | Keys.Shift | Keys.End: /* Extend selection to the end */
						try
						{
							// Selects from SelectionStart to the end of Text; on an exception the
							// key still counts as handled, so nothing else acts on it.
							Select(SelectionStart, Text.Length - SelectionStart);
							processed = true;
						}
						catch (Exception e)
						{
							ApplicationInsights.Telemetry.TrackException(e, ApplicationInsights.SeverityLevel.Error);
							processed = true;
						}
						break;
					case Keys.Shift | Keys.Control | Keys.Home: /* Extend selection to the start */
						try
						{
							// Selects from 0 up to the current selection start, so the old start
							// becomes the end.
							Select(0, SelectionStart);
							processed = true;
						}
						catch (Exception e)
						{
							ApplicationInsights.Telemetry.TrackException(e, ApplicationInsights.SeverityLevel.Error);
							processed = true;
						}
						break;
				}

			if (processed)
				return true;

			// disableAutoCorrectTabStop is true for Tab and Shift+Tab on a TabStop control but
			// false for Ctrl+Tab, whose modifiers equal Control exactly.
			bool disableAutoCorrectTabStop;
			bool ret;
			/* Ignore the TabStop so that we can handle the Tab key via Cmd messages */
			disableAutoCorrectTabStop = TabStop && (keys & Keys.KeyCode) == Keys.Tab
				&& (keys & Keys.KeyCode) != Keys.Return && (keys & Keys.Modifiers) != Keys.Control;

			/* processed key didn't belong to Tern so let it be handled below */
			if (!Focused)
			{
				// When not focused, fld.TabOnControl gets the first chance at Tab, with the Shift
				// state as its argument; if it declines, the key counts as handled only when
				// TabStop does not apply.
				if ((keys & Keys.KeyCode) == Keys.Tab)
				{
					if (fld.TabOnControl((keys & Keys.Shift) == Keys.Shift))
						ret = true;
					else
						ret = !disableAutoCorrectTabStop;
				}
				else
					ret = base.ProcessCmdKey(ref msg, keys);
			}
			else if (disableAutoCorrectTabStop)
				ret = false;
			else
			{
				/* Test Speedkeys before the menu because Speedkeys take priority */
				for (i = 0; i < TotalSpeedKeys; i++)
					if (SpeedKey[i] == keys)
					{
						// The loop breaks at the first matching key that is enabled and allowed; a
						// match that is disabled or blocked lets the search continue.
						if (SpeedKeyEnabled[i])
						{
							/* Test if command can be processed while form is being protected */
							bool Enabled = true;
							// While TerFlags bit 32 is set, only commands in the ProtectedCommands
							// list may run from a speed key; any other command is blocked.
							if ((TerFlags & 32) != 0)
							{
								int cmd = SpeedKeyCmd[i];
								int j;
								int[] ProtectedCommands = new int[] {
									600, 601, 602, 603, 604, 605, 606, 607, 608, 609, 610, 611, 612, 613, 621, 620, 763};
								int ProtectedCommandCount = ProtectedCommands.Length;
								for (j = 0; j < ProtectedCommandCount; j++)
									if (ProtectedCommands[j] == cmd) break;

								// j reaches the list length only when no entry equals cmd.
								if (j == ProtectedCommandCount) Enabled = false;
							}

							if (Enabled) break;
						}
					}

				// i equals TotalSpeedKeys when no allowed speed key matched, so the base class
				// decides; otherwise the speed key's command runs.
				if (i == TotalSpeedKeys)
					ret = base.ProcessCmdKey(ref msg, keys);
				else
					ret = mnu.ProcessCommand(SpeedKeyCmd[i]);
			}

			return ret;
		}

		//
		protected override void WndProc(ref Message msg)
		{
			// misc is null at design time, so the message goes straight to the base window
			// procedure.
			if (misc == null)
			{
				base.WndProc(ref msg);
				return;
			}

			switch (msg.Msg)
			{
				// The border messages are drawn here but not returned from, so they still go
				// through the rest of the procedure.
				case 131: /* WM_NCCALCSIZE */
					if (_borderStyle == BorderStyle.Default || _borderStyle == BorderStyle.Ambient) BorderPaint.CalculateNonClientArea(ref msg);
					break;
				case 133: /* WM_NCPAINT */
					switch (_borderStyle)
					{
						case BorderStyle.Ambient:
							BorderPaint.DrawNonClientArea(ref msg, this, this.BackColor);
							break;
						case BorderStyle.Default:
							// The Default border is drawn in its focused style whenever FocusLost
							// is false.
							BorderPaint.DrawNonClientArea(ref msg, this, !FocusLost);
							break;
					}
					break;
			}

			// Messages for which misc.IsLong reports either parameter go to base before the int
			// casts below.
			if (misc.IsLong(msg.WParam) || misc.IsLong(msg.LParam))
			{
				base.WndProc(ref msg);
				return;
			}

			int wParam, lParam, MessageId;
			try
			{
				// On a 64-bit process, converting an IntPtr out of int range throws
				// OverflowException, so such messages also go to base unchanged.
				wParam = (int)msg.WParam;
				lParam = (int)msg.LParam;
				MessageId = msg.Msg;
			}
			catch (Exception)
			{
				base.WndProc(ref msg);
				return;
			}
			// A scroll bar's own notice (lParam the bar) goes to the bar, as Windows reflects it; the bar's
			// Scroll handler (ShowScrollBar) sends the control each move once, with the thumb's position.
			if (MessageId == 1 || ((MessageId == 277 || MessageId == 276) && lParam != 0))
			{
				base.WndProc(ref msg);
				return;
			}
			//
			if (!WindowBeingCreated && !HoldMessages && !WaitForOle && TerArg.open)
			{
				// MessageId and CommandId are stored as fields so helpers can read them; CommandId
				// is the low word of wParam for message 2737 and 0 for all others.
				this.MessageId = MessageId;
				this.CommandId = (MessageId == 2737) ? COp.LOWORD(wParam) : 0;

				// Message ids 3024 through 3046 all go to drg.TerApi and skip the rest of the
				// pipeline.
				if (MessageId >= 3024 && MessageId <= 3046)
				{
					drg.TerApi(MessageId, wParam, lParam);
				}
				else
				{
					if (InPrintPreview) /* Only a few messages are handled while we are in print-preview mode */
					{
						// In print preview, the listed messages go to base and command message
						// 2737 is dropped unless its command is 600, 601 or 717; anything else
						// continues below.
						if (MessageId == 258 || MessageId == 563
							|| (MessageId >= 512 && MessageId <= 522))
						{
							base.WndProc(ref msg); /* send it to Tern.WndProc */
							return;
						}
						else if (MessageId == 2737 && CommandId != 600
							&& CommandId != 601 && CommandId != 717)
							return;
					}

					// In editable mode an IME message taken by ctl ends processing.
					if (!TerArg.ReadOnly && ctl.IsImeMessage(MessageId, wParam, lParam))
						return;

					// Commands are translated when the current line has a nonzero text angle or
					// flags2 bit 32 set, guarded so CurLine indexes a valid line.
					if (CommandId != 0 && CurLine >= 0 && CurLine < TotalLines && (frm.LineTextAngle(CurLine) != 0 || (text[CurLine].flags2 & 32) != 0))
						CommandId = misc.XlateCommandId(CommandId);
					//-------
					if (misc.SendPreprocessMessage(MessageId, wParam, lParam)) return;

					CaretPositioned = false;
					if ((TerFlags4 & NoProofingLanguageId) != 0 && (MessageId == 2737 || MessageId == 258))
						DocHeight = blk.GetDocHeight();

					// These flags are reset before each dispatch so a handler can change them to
					// ask for DefWndProc or to skip post-processing.
					DoPostProcessing = true; /* default */
					DoDefWndProc = false;
					SendActionMsg = true;
					switch (MessageId)
					{
						case 277:
							ctl.OnVScroll(wParam);
							break;
						case 276:
							ctl.OnHScroll(wParam);
							break;
						case 275:
							ctl.OnTimer(wParam, lParam);
							// Timer, submenu, destroy and query messages return at once and never
							// reach post-processing.
							return;
						case 2737:
							mnu.ProcessCommand(CommandId);
							break;
						case 1035:
							mnu.ShowSubMenu(0, 0, 0);
							return;
						case 2:
							if (hTerWnd != (IntPtr)0) /* close Tern instance OR remove subclass */
								CloseTer(true);
							return;
						case 3736:
							// Answers a query with a fixed marker value that identifies this
							// window type.
							msg.Result = (IntPtr)0x5465726E; /* yes, we are Tern window! */
							return;
						case 3737:
							System.Reflection.Assembly ass = System.Reflection.Assembly.GetExecutingAssembly();
							System.Reflection.AssemblyName name = ass.GetName();
							Version v = name.Version;
							msg.Result = (IntPtr)(((v.Major & 0xFF) << 24) + ((v.Minor & 0xFF) << 16) + ((v.Build & 0xFF) << 8) + (v.Revision & 0xFF));
							return;
						default:
							base.WndProc(ref msg);
							break;
					}
					// A handler that set DoDefWndProc gets default window handling and no
					// post-processing.
					if (DoDefWndProc)
						DefWndProc(ref msg);
					else
					{
						// A command may have closed the instance, so post-processing runs only if
						// it is still open, not disabled and not inside a paint.
						if (!TerArg.open)
							return;
						if (!DoPostProcessing)
							return;
						if (InPainting)
							return;
						if (MessageId == 258 || MessageId == 15 || MessageId == 2736 || MessageId == 1034
							|| MessageId == 277 || MessageId == 276 || (MessageId >= 512 && MessageId <= 522)
							|| MessageId == 563)
						{
							// Only the listed message kinds trigger post-processing, always
							// followed by the action message.
							misc.TerPostProcessing(MessageId, wParam, lParam);
							misc.SendActionMessage(MessageId, wParam, lParam);
						}
					}
				}
			}
			else
			{
				base.WndProc(ref msg);
			}
		}
		//
		protected override void OnCreateControl()
		{
			// At design time there is no engine to set up.
			if (misc == null)
			{
				base.OnCreateControl();
				return;
			}

			/* .NET has a strange habit of destroying and re-creating windows handles so we 
			 * need to deal with it */
			if (hTerWnd != (IntPtr)0 && hTerWnd != Handle)
				init.ReInitWinProp(Handle);
			else if (hTerWnd == (IntPtr)0) init.InitTerInst();
			// Engine set-up comes before base.OnCreateControl, so CreateControl handlers run with
			// the engine ready.
			base.OnCreateControl();
		}
		//
		protected override void OnKeyPress(KeyPressEventArgs ev)
		{
			// Each input handler lets ctl act first and then raises the public event through the
			// base method.
			ctl.OnKeyPress(ev);
			base.OnKeyPress(ev);
		}
		//
		protected override void OnKeyUp(KeyEventArgs ev)
		{
			ctl.OnKeyUp(ev);
			base.OnKeyUp(ev);
		}
		//
		protected override void OnKeyDown(KeyEventArgs ev)
		{
			ctl.OnKeyDown(ev);
			base.OnKeyDown(ev);
		}
		//
		protected override void OnGotFocus(EventArgs ev)
		{
			// Taking focus also brings the control to the front of its siblings.
			BringToFront();
			ctl.OnGotFocus(ev);
			// The border is invalidated so WM_NCPAINT redraws it in the focused style.
			if (_borderStyle == BorderStyle.Default || _borderStyle == BorderStyle.Ambient) BorderPaint.InvalidateNC(this.Handle);
			base.OnGotFocus(ev);
		}
		//
		protected override void OnLostFocus(EventArgs ev)
		{
			// The cursor is saved on focus loss so the SelectedText setter can put the caret back
			// there when it inserts without focus.
			GetTerCursorPos(out _lastCurLine, ref _lastCurCol);
			ctl.OnLostFocus(ev);
			if (_borderStyle == BorderStyle.Default || _borderStyle == BorderStyle.Ambient) BorderPaint.InvalidateNC(this.Handle);
			base.OnLostFocus(ev);
		}
		//
		protected override void OnMouseDown(MouseEventArgs ev)
		{
			// Some Tern functions do not take into account "e.Clicks" and therefore require double-click messages
			if (ev.Clicks > 1)
				ctl.OnDoubleClick(ev);
			else
				ctl.OnMouseDown(ev);
			// Both single and repeated clicks still raise MouseDown through base.
			base.OnMouseDown(ev);
		}
		//
		protected override void OnMouseUp(MouseEventArgs ev)
		{
			ctl.OnMouseUp(ev);
			base.OnMouseUp(ev);
		}
		//
		protected override void OnMouseMove(MouseEventArgs ev)
		{
			ctl.OnMouseMove(ev);
			base.OnMouseMove(ev);
		}
		//
		protected override void OnDoubleClick(EventArgs ev)
		{
			// Double clicks are already routed to ctl from OnMouseDown, so only the base event is
			// raised here.
			base.OnDoubleClick(ev);
		}
		//
		protected override void OnMouseWheel(MouseEventArgs ev)
		{
			ctl.OnMouseWheel(ev);
			base.OnMouseWheel(ev);
		}
		//
		protected override void OnDragEnter(DragEventArgs ev)
		{
			ctl.OnDragEnter(ev);
			base.OnDragEnter(ev);
		}
		//
		protected override void OnDragOver(DragEventArgs ev)
		{
			ctl.OnDragOver(ev);
			base.OnDragOver(ev);
		}
		//
		protected override void OnDragLeave(EventArgs ev)
		{
			ctl.OnDragLeave(ev);
			base.OnDragLeave(ev);
		}
		//
		protected override void OnDragDrop(DragEventArgs ev)
		{
			// Drops go to ctl only when the document is editable and either TerFlags5 bit 1 is
			// clear or an OLE drag is in progress; base.OnDragDrop always runs.
			if (!TerArg.ReadOnly && ((TerFlags5 & 1) == 0 || InOleDrag))
				ctl.OnDragDrop(ev);
			base.OnDragDrop(ev);
		}
		//
		protected override void OnQueryContinueDrag(QueryContinueDragEventArgs ev)
		{
			// Marks that the drag has moved, whatever the drag state.
			DragCursorMoved = true;
			base.OnQueryContinueDrag(ev);
		}
		#endregion

		#region Methods
		/// <summary>
		/// Replaces every match of searchString inside the window that starts at start and runs for
		/// length characters. It returns true if at least one replacement was made, and false if
		/// none was, on an exception, or after 502 passes even when text was already replaced.
		/// </summary>
		public bool SearchReplace(string searchString, string replaceText, int start, int length)
		{
			try
			{
				int pos = start;
				bool replaced = false;

				int i = 0;
				while (pos >= 0 && pos < start + length)
				{
					//Search for string
					pos = TerSearchReplace2(searchString, string.Empty, 2, pos, 0);

					if (pos >= 0 && pos < start + length)
					{
						// The end argument is inclusive: "^p^p" covers two characters (pos to pos
						// + 1), any other caret code one, and plain text its own length minus one.
						if (searchString == "^p^p")
							TerSearchReplace2(string.Empty, replaceText, 4, pos, pos + 1);
						else if (searchString.StartsWith("^"))
							TerSearchReplace2(string.Empty, replaceText, 4, pos, pos);
						else
							TerSearchReplace2(string.Empty, replaceText, 4, pos, pos + searchString.Length - 1);

						int matchedLength = searchString == "^p^p" ? 2 : (searchString.StartsWith("^") ? 1 : searchString.Length);
						// Caret codes expand to one character each, so the inserted length is
						// measured after expanding them.
						int insertedLength = replaceText.Replace("^p", ParaChar.ToString()).Replace("^t", "\t").Replace("^l", "\x0F").Length;
						// The window end moves by the length change. Example: "cat" replaced by
						// "tiger" at 2 with length 10 gives 3 - 5 = -2, so length becomes 12 and
						// the next search starts at 7.
						length -= matchedLength - insertedLength;

						// The next search starts after the inserted text.
						pos += insertedLength;

						replaced = true;
					}

					// Loop guard: a replacement that matches itself could otherwise repeat without
					// end.
					if (i > 500)
					{
						return false;
					}

					i++;
				}

				return replaced;
			}
			catch (Exception exception)
			{
				ApplicationInsights.Telemetry.TrackException(exception, ApplicationInsights.SeverityLevel.Error);
				return false;
			}
		}
		/// <summary>
		/// Passes the absolute start and end with -1 as both column arguments, whereas
		/// ITextEditor.Select converts to row and column first.
		/// </summary>
		public void Select(int start, int length)
		{
			SelectTerText(start, -1, start + length, -1, true);
		}
		/// <summary>
		/// Selects the all text in a text box control.
		/// </summary>
		public void SelectAll()
		{
			Command = 625;
		}
		/// <summary>
		/// Each dialog method builds a modal dialog owned by the top-level control, copies its
		/// ColorScheme when that control is a FormBase, and disposes it when closed.
		/// </summary>
		public void ShowCharacterFormatDialog()
		{

			using (CharacterFormatDialog dialog = new CharacterFormatDialog(FindForm(), Selection))
			{
				FormBase colorSchemeForm;

				colorSchemeForm = this.TopLevelControl as FormBase;

				if (colorSchemeForm != null)
					dialog.ColorScheme = colorSchemeForm.ColorScheme;

				dialog.ShowDialog(this.TopLevelControl);
			}
		}
		public void ShowInsertTableDialog()
		{
			using (InsertTableDialog insertTableDialog = new InsertTableDialog(FindForm(), this))
			{
				FormBase colorSchemeForm;

				colorSchemeForm = TopLevelControl as FormBase;

				if (colorSchemeForm != null)
					insertTableDialog.ColorScheme = colorSchemeForm.ColorScheme;

				insertTableDialog.ShowDialog(TopLevelControl);
			}
		}
		public void ShowParagraphFormatDialog()
		{
			using (ParagraphFormatDialog paragraphFormatDialog = new ParagraphFormatDialog(FindForm(), Selection))
			{
				FormBase colorSchemeForm;

				colorSchemeForm = TopLevelControl as FormBase;

				if (colorSchemeForm != null)
					paragraphFormatDialog.ColorScheme = colorSchemeForm.ColorScheme;

				paragraphFormatDialog.ShowDialog(TopLevelControl);
			}
		}
		public void ShowTabStopDialog()
		{
			using (TabStopDialog tabStopDialog = new TabStopDialog(FindForm(), Selection))
			{
				FormBase colorSchemeForm;

				colorSchemeForm = TopLevelControl as FormBase;

				if (colorSchemeForm != null)
					tabStopDialog.ColorScheme = colorSchemeForm.ColorScheme;

				tabStopDialog.ShowDialog(TopLevelControl);
			}
		}
		public void Undo()
		{
			Command = 638;

		}
		#endregion

		#region ITextEditor
		void ITextEditor.ChangeSelectionTextCase(TextCaseType textCaseType)
		{
			Selection.ChangeTextCase(textCaseType);
		}
		#endregion

		#region ITextEditorProperties
		bool ITextEditor.ReadOnly
		{
			get { return this.ReadOnlyMode; }
			set { this.ReadOnlyMode = value; }
		}
		int ITextEditor.SelectionLength
		{
			get { return this.SelectionLength; }
			set { this.SelectionLength = value; }
		}
		/// <summary>
		/// Converts both selection ends to absolute positions and returns their distance, whichever
		/// end is first; with no selection the result is 0.
		/// </summary>
		int SelectionLength
		{
			get
			{
				bool returnValue;
				int startRow;
				int startColumn;
				int endRow;
				int endColumn;
				int startAbsolute;
				int endAbsolute;

				returnValue = TerGetSelection(out startRow, out startColumn, out endRow, out endColumn);

				if (returnValue)
				{
					startAbsolute = TerRowColToAbs(startRow, startColumn);
					endAbsolute = TerRowColToAbs(endRow, endColumn);

					if (startAbsolute > endAbsolute)
					{
						int _tmp = endAbsolute;
						endAbsolute = startAbsolute;
						startAbsolute = _tmp;
					}

					return endAbsolute - startAbsolute;
				}

				return 0;
			}
			set
			{
				// A length of 0 removes the selection and keeps the caret; failure throws
				// WordProcessorException.
				if (value == 0)
				{
					if (!DeselectTerText(true))
					{
						throw new WordProcessorException("DeselectTerText", "Length");
					}
				}
				else
				{
					int selectionStart;
					int selectionEnd;
					int selectionStartRow;
					int selectionStartColumn;
					int selectionEndRow;
					int selectionEndColumn;

					// The new selection runs forward from the current start, so setting 5 with the
					// start at 10 selects positions 10 to 15.
					selectionStart = ((ITextEditor)this).SelectionStart;
					selectionEnd = selectionStart + value;

					TerAbsToRowCol(selectionStart, out selectionStartRow, out selectionStartColumn);
					TerAbsToRowCol(selectionEnd, out selectionEndRow, out selectionEndColumn);

					if (!SelectTerText(selectionStartRow, selectionStartColumn, selectionEndRow, selectionEndColumn, true))
					{
						throw new WordProcessorException("SelectTerText", "Length");
					}
				}
			}
		}
		int ITextEditor.SelectionStart
		{
			get { return this.SelectionStart; }
			set { this.SelectionStart = value; }
		}
		/// <summary>
		/// Returns the lower end of the selection, or the caret position when nothing is selected;
		/// a caret position of -1 throws.
		/// </summary>
		int SelectionStart
		{
			get
			{
				bool returnValue;
				int startRow;
				int startColumn;
				int endRow;
				int endColumn;
				int selectionStart;
				int selectionEnd;

				returnValue = TerGetSelection(out startRow, out startColumn, out endRow, out endColumn);

				if (returnValue)
				{
					selectionStart = TerRowColToAbs(startRow, startColumn);
					selectionEnd = TerRowColToAbs(endRow, endColumn);

					if (selectionStart > selectionEnd)
					{
						return selectionEnd;
					}
					else
					{
						return selectionStart;
					}
				}
				else
				{
					int selectionStartAbsolute;

					selectionStartAbsolute = TerGetCaretPos();

					if (selectionStartAbsolute == -1)
						throw new WordProcessorException("TerGetCaretPos", "Start");

					return selectionStartAbsolute;
				}
			}
			// Setting the start moves the caret there with column -1 and drops any selection.
			set { SetTerCursorPos(value, -1, true); }
		}
		string ITextEditor.SelectedText
		{
			get { return this.SelectedText; }
			set { this.SelectedText = value; }
		}
		/// <summary>
		/// Reading throws WordProcessorException when TerGetTextSel returns null.
		/// </summary>
		string SelectedText
		{
			get
			{
				string returnValue;

				returnValue = TerGetTextSel();

				if (returnValue == null)
					throw new WordProcessorException("TerGetTextSel", "Text");

				return returnValue;
			}
			set
			{
				// Without focus, text is inserted at the cursor saved by OnLostFocus and the
				// selected block is not deleted first.
				if (!ContainsFocus)
				{
					SetTerCursorPos(_lastCurLine, _lastCurCol, false);
					io.InsertAtCursor(value, -1, true);
				}
				else
				{
					// With focus, the selection is deleted first so the new text replaces it.
					TerDeleteBlock(false);

					int TerOpFlags2Org = TerOpFlags2;
					try
					{
						// The NoProofingLanguageId bit is set only for this insert; the finally
						// block restores the original flags even if the insert throws.
						TerOpFlags2 |= NoProofingLanguageId;
						io.InsertAtCursor(value, -1, true);
					}
					finally
					{
						TerOpFlags2 = TerOpFlags2Org;
					}
				}

				// FireModified runs on both paths, whatever the length of the inserted text.
				FireModified(this);
			}
		}
		/// <summary>
		/// Always reports Normal, and values that are set are ignored.
		/// </summary>
		SelectionMode ITextEditor.SelectionMode
		{
			get { return SelectionMode.Normal; }
			set { }
		}
		#endregion

		#region ITextEditorMethods
		void ITextEditor.Select(int selectionStart, int selectionLength)
		{
			// A zero length only moves the caret, leaving nothing selected.
			if (selectionLength == 0)
			{
				SetTerCursorPos(selectionStart, -1, true);
			}
			else
			{
				int selectionEnd;
				int selectionStartRow;
				int selectionStartColumn;
				int selectionEndRow;
				int selectionEndColumn;


				// The end is start plus length, so a negative length selects backwards from the
				// start.
				selectionEnd = selectionStart + selectionLength;

				TerAbsToRowCol(selectionStart, out selectionStartRow, out selectionStartColumn);
				TerAbsToRowCol(selectionEnd, out selectionEndRow, out selectionEndColumn);

				SelectTerText(selectionStartRow, selectionStartColumn, selectionEndRow, selectionEndColumn, true);
			}
		}
		#endregion
	}
}
