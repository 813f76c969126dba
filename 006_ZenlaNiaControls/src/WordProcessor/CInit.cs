using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Start-up of the engine: the tables and defaults when the control is constructed, and the
	/// window's properties and the empty document (format 0, paragraph format 0, section 0 and one
	/// line) when its window is created.
	/// </summary>
	internal partial class CInit : COp
	{
		internal CInit(WordProcessorControl Tern) : base(Tern) { }

		/// <summary>Allocates the engine's tables and sets the defaults that hold before the window exists.</summary>
		internal void InitConstruct()
		{
			e.ParaChar = '\r';
			e.CellChar = '\x13';
			e.NoProofingLanguageId = 1024;
			e.ZoomPercent = 100;
			e.IsPortrait = true;
			e.PaintEnabled = true;
			e.CaretEngaged = true;
			e.InsertMode = true;
			e.DefTabWidth = 720;
			e.MinTwipsSize = 20;
			e.MaxTwipsSize = 0;
			e.RestrictStyles = 0;
			e.NetControl = true;
			// Paint through the buffer bitmap, copied to the window at the end of a paint.
			e.TerFlags |= 134217728;
			e.TextDefColor = Color.Black;
			e.TextDefBkColor = tc.CLR_WHITE;
			e.PageBkColor = tc.CLR_WHITE;
			e.FrameBkColor = tc.CLR_WHITE;
			e.ParaBackColor = tc.CLR_WHITE;
			e.ParaBoxColor = tc.CLR_AUTO;
			e.ParaBoxSpace = 20;
			e.PageBorderColor = SystemColors.AppWorkspace;
			e.PageBorderLineColor = tc.CLR_BLACK;
			// The line under a cell's last line outside page mode.
			e.PagePen = Pens.Black;
			e.StatusColor = SystemColors.ControlText;
			e.StatusBkColor = SystemColors.Control;
			e.CommentBkColor = Color.FromArgb(255, 255, 225);
			e.CommentBorderColor = Color.FromArgb(255, 200, 0);
			e.StatusLineWidth = 1;
			e.SectLine = -1;
			e._lastCurCol = -1;
			e.InputFontId = -1;
			e.LinkPictDir = e.UserDir = e.DocName = "";
			e.EditLine = -1;
			e.LineWidth = 32000;
			e.WinYOffsetLine = -1;
			e.DefInpLang = InputLanguage.CurrentInputLanguage;
			e.DefLang = e.DefInpLang == null ? 1033 : e.DefInpLang.Culture.LCID;

			e.InitArg.WordWrap = true;
			e.InitArg.ShowHorBar = false;
			e.InitArg.ShowVerBar = true;
			e.InitArg.FontTypeFace = "Arial";
			e.InitArg.PointSize = 10;
			e.InitArg.hBuffer = "";

			e.MaxFonts = 0;
			ExpandFontTable(20);
			e.TotalFonts = 0;
			e.PfmtId = new tc.StrPfmt[20];
			e.TotalPfmts = 0;
			e.MaxSects = 5;
			e.TerSect = new tc.StrSect[e.MaxSects];
			e.TerSect1 = new tc.StrSect1[e.MaxSects];
			e.TotalSects = 0;
			e.text = new tc.StrLine[100];
			e.TotalLines = 0;
			e.frame = new tc.StrFrame[10];
			e.TotalFrames = 1;
			e.MaxLinesPerWin = 200;
			e.RowX = new int[e.MaxLinesPerWin + 1];
			e.RowY = new int[e.MaxLinesPerWin + 1];
			e.RowHeight = new int[e.MaxLinesPerWin + 1];
			e.cell = new tc.StrCell[10];
			e.CellAux = new tc.StrCellAux[10];
			e.TotalCells = 1;
			e.TableRow = new tc.StrTableRow[10];
			e.TableAux = new tc.StrTableAux[10];
			e.TotalTableRows = 1;
			e.ParaFrame = new tc.StrParaFrame[10];
			e.TotalParaFrames = 1;
			e.StyleId = new tc.StrStyle[10];
			e.TotalSID = 1;
			e.StyleId[0].name = "Normal";
			e.CurSID = -1;
			e.TerTab = new tc.StrTab[10];
			e.TerBlt = new tc.StrBlt[10];
			e.list = new tc.StrList[5];
			e.ListOr = new tc.StrListOr[5];
			e.reviewer = new tc.StrReviewer[5];
			e.TotalReviewers = 1;
			e.story = new tc.ClsStory[5];
			e.story[0] = new tc.ClsStory(); // slot 0 is no story: its text stays null; stories count from 1
			e.TotalStories = 1;
			e.PageInfo = new tc.StrPageInfo[5];
			e.TotalPages = 1;
			e.PageInfo[0].DispNbr = 1; // the one page is page 1 until the pages are made
			e.OpGr = new tc.StrOpGr[10];
			e.DragObj = new tc.StrDragObj[10];
			e.PendPict = new tc.StrPendPict[e.MaxPendPicts];
			e.ScrCtl = new tc.StrScrCtl[e.MaxScrCtls];
			e.HlSeg = new tc.StrHlSeg[e.MaxHlSegs];
			e.MaxRtfColors = 256;
			e.MaxRtfGroups = MAX_RTF_GROUPS;
			e.BreakChars[0] = ' ';
			for (int i = 0; i < e.MsgString.Length; i++) e.MsgString[i] = "";

			SetDocDefaults();
		}

		/// <summary>The default format, paragraph format and section, and the empty document of one line.</summary>
		private void SetDocDefaults()
		{
			e.TotalFonts = 1;
			InitTerObject(0);
			e.TerFont[0].InUse = true;
			e.TerFont[0].TypeFace = string.IsNullOrEmpty(e.InitArg.FontTypeFace) ? "Arial" : e.InitArg.FontTypeFace;
			e.TerFont[0].TwipsSize = (int)Math.Round((e.InitArg.PointSize > 0 ? e.InitArg.PointSize : 10) * 20);
			e.TerFont[0].TextColor = e.TextDefColor;
			e.TerFont[0].TextBkColor = tc.CLR_WHITE;
			e.TerFont[0].lang = e.DefLang;

			e.TotalPfmts = 1;
			e.PfmtId[0] = default(tc.StrPfmt);
			e.PfmtId[0].BkColor = tc.CLR_WHITE;
			e.PfmtId[0].BorderColor = tc.CLR_AUTO;
			e.PfmtId[0].BorderSpace = 20;

			e.TotalSects = 1;
			e.TerSect[0] = default(tc.StrSect);
			e.TerSect[0].InUse = true;
			e.TerSect[0].PprWidth = 8.5f;
			e.TerSect[0].PprHeight = 11f;
			e.TerSect[0].IsPortrait = true;
			e.TerSect[0].LeftMargin = e.TerSect[0].RightMargin = 1f;
			e.TerSect[0].TopMargin = e.TerSect[0].BotMargin = 1f;
			e.TerSect[0].HdrMargin = e.TerSect[0].FtrMargin = 0.5f;
			e.TerSect[0].columns = 1;
			e.TerSect[0].FirstPageNo = 1; // the number a restart (flag 2) begins at where none is given
			e.TerSect[0].flags = 1; // a section starts on a new page unless its flag 1 is cleared (\sbknone)
			e.TerSect[0].ColumnSpace = 0.5f;
			e.TerSect[0].BorderWidth = new int[4];
			e.TerSect[0].BorderSpace = new int[4];
			e.TerSect1[0].lhdr.FirstLine = e.TerSect1[0].lftr.FirstLine = -1;

			e.TotalLines = 1;
			InitLine(0);
			e.CurLine = e.CurCol = e.BeginLine = 0;
			e.HilightType = HI_NONE;
		}

		/// <summary>
		/// Starts the instance when its window is created: the window's graphics and resolution, the
		/// arguments set before (InitArg), the fonts, the window's dimensions, and the initial text.
		/// </summary>
		internal void InitTerInst()
		{
			e.WindowBeingCreated = true;
			e.TerArg = e.InitArg;
			e.TerArg.open = false;
			e.PagesShowing = e.TerArg.PageMode; // the page box (DrawPageBox) follows the dragged thumb
			if (string.IsNullOrEmpty(e.TerArg.FontTypeFace)) e.TerArg.FontTypeFace = "Arial";
			if (e.TerArg.PointSize <= 0) e.TerArg.PointSize = 10;

			if (e.UseWin && e.IsHandleCreated) SetWindow(e.Handle);
			else
			{
				e.TerGr = Graphics.FromImage(new Bitmap(1, 1));
				SetResolution();
			}

			// The defaults take the typeface and size set before the window was created.
			e.TerFont[0].TypeFace = e.TerArg.FontTypeFace;
			e.TerFont[0].TwipsSize = (int)Math.Round(e.TerArg.PointSize * 20);
			RecreateFonts(e.TerGr);
			SetTextMetrics();

			e.TerArg.open = true;
			e.WindowBeingCreated = false;

			if (e.TerArg.DocX != null && e.TerArg.DocX.Length > 0)
				e.SetTerBuffer(e.TerArg.DocX);
			else if (!string.IsNullOrEmpty(e.TerArg.hBuffer))
				e.SetTerBuffer(e.TerArg.hBuffer);
			e.InitArg.hBuffer = "";
			e.InitArg.DocX = null;

			if (e.UseWin && e.IsHandleCreated) e.draw.GetWinDimension();
			WordWrap(0, e.TotalLines);
			e.PaintFlag = 4;
			e.WrapFlag = 0;
		}

		/// <summary>Takes a new window handle: .NET may destroy and create a control's window again.</summary>
		internal void ReInitWinProp(IntPtr handle)
		{
			SetWindow(handle);
			RecreateFonts(e.TerGr);
			SetTextMetrics();
			e.draw.GetWinDimension();
			e.PaintFlag = 4;
		}

		private void SetWindow(IntPtr handle)
		{
			e.hTerWnd = handle;
			if (e.TerGr != null) e.TerGr.Dispose();
			e.TerGr = Graphics.FromHwnd(handle);
			SetResolution();
		}

		/// <summary>The screen's resolution, scaled by the zoom; layout units are the screen's outside print view.</summary>
		private void SetResolution()
		{
			e.OrigScrResX = (int)Math.Round(e.TerGr.DpiX);
			e.OrigScrResY = (int)Math.Round(e.TerGr.DpiY);
			if (e.OrigScrResX <= 0) e.OrigScrResX = 96;
			if (e.OrigScrResY <= 0) e.OrigScrResY = 96;
			e.ScrResX = MulDiv(e.OrigScrResX, e.ZoomPercent, 100);
			e.ScrResY = MulDiv(e.OrigScrResY, e.ZoomPercent, 100);
			e.UnitResX = e.ScrResX;
			e.UnitResY = e.ScrResY;
		}

		/// <summary>The metrics of the default format, which size the window's rows and columns.</summary>
		private void SetTextMetrics()
		{
			e.TerTextMet.tmHeight = e.TerFont[0].height;
			e.TerTextMet.tmAscent = e.TerFont[0].BaseHeight;
			e.TerTextMet.tmDescent = e.TerFont[0].height - e.TerFont[0].BaseHeight;
			e.TerTextMet.tmExternalLeading = 0;
			e.TerTextMet.tmAveCharWidth = LwrCharWidth(0, true, 'x');
			if (e.StatusFont == null) e.StatusFont = SystemFonts.StatusFont;
			e.hStatusFont = FontHandle(e.StatusFont);
			e.StatusFontHeight = e.StatusFont.Height;
			if (e.RulerFont == null)
			{
				e.RulerFont = new Font("Arial", 7f * e.OrigScrResY / 72f, FontStyle.Regular, GraphicsUnit.Pixel);
				e.RulerFontBold = new Font("Arial", 7f * e.OrigScrResY / 72f, FontStyle.Bold, GraphicsUnit.Pixel);
			}
			e.hRulerFont = FontHandle(e.RulerFont);
			e.RulerFontHeight = e.RulerFont.Height;
		}

		/// <summary>Drops the storage of line idx.</summary>
		internal void FreeLine(int idx)
		{
			if (idx < 0 || e.text == null || idx >= e.text.Length) return;
			e.text[idx].txt = null;
			e.text[idx].fmt = null;
			e.text[idx].tabw = null;
			e.text[idx].len = 0;
		}

		/// <summary>Shows or hides the horizontal scroll bar.</summary>
		internal void EnableHScrollBar(bool show)
		{
			e.TerArg.ShowHorBar = show;
			e.draw.SetScrollBars();
		}

		/// <summary>
		/// Empties the document and resets the formats to the defaults, keeping the window and its
		/// settings.
		/// </summary>
		internal bool TerResetInitVariables()
		{
			for (int i = 0; i < e.TotalLines; i++) FreeLine(i);
			for (int i = 1; i < e.TotalFonts; i++)
				if (e.TerFont[i].hFont != IntPtr.Zero) ReleaseFontHandle(e.TerFont[i].hFont);
			e.InitArg.FontTypeFace = e.TerArg.FontTypeFace;
			e.InitArg.PointSize = e.TerArg.PointSize;
			SetDocDefaults();
			RecreateFonts(e.TerGr);
			e.HilightType = HI_NONE;
			e.WrapFlag = 1;
			e.PaintFlag = 4;
			return true;
		}

		/// <summary>Sets the default typeface and size (points) of a new document.</summary>
		internal bool TerSetInitFont(string typeface, int pointSize)
		{
			if (string.IsNullOrEmpty(typeface) || pointSize <= 0) return false;
			e.InitArg.FontTypeFace = e.TerArg.FontTypeFace = typeface;
			e.InitArg.PointSize = e.TerArg.PointSize = pointSize;
			e.TerFont[0].TypeFace = typeface;
			e.TerFont[0].TwipsSize = pointSize * 20;
			if (e.TerArg.open)
			{
				CreateOneFont(e.TerGr, 0, true);
				SetTextMetrics();
				e.WrapFlag = 1;
				e.PaintFlag = 4;
			}
			return true;
		}
	}
}
