using System;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Base of the engine's modules: each module holds the control whose state it works on.
	/// </summary>
	internal partial class COp
	{
		#region Constants
		// Line flags of header and footer lines (the values of LineFlags.Is*Page*Header/Footer).
		internal const int LFLAG_HDR = 524288, LFLAG_FTR = 1048576, LFLAG_FHDR = 131072, LFLAG_FFTR = 262144;
		internal const int BOR_BOTTOM = 2;
		internal const int BOR_LEFT = 4;
		internal const int BOR_RIGHT = 8;
		internal const int BOR_TOP = 1;
		internal const int ETO_CLIPPED = 4;
		internal const int ETO_OPAQUE = 2;
		internal const int ETO_RTLREADING = 0x80;
		internal const int FFLAG_MASK = 0x600;
		internal const int FNOTEALL = 2048 | 4096 | 32768;
		internal const int FNOTENONE = ~FNOTEALL;
		internal const int FRAME_BORDER = 480;
		internal const int HI_NONE = 0;
		internal const int ID_DOWN = 603;
		internal const int ID_INSERT_CHECKBOX = 768;
		internal const int ID_LINE_END = 611;
		internal const int ID_PGDN = 601;
		internal const int ID_SAVE = 640;
		internal const int ID_UP = 602;
		internal const int LFLAG_FHDR_FFTR = LFLAG_FHDR | LFLAG_FFTR;
		internal const int LFLAG_HDRS = LFLAG_HDR | LFLAG_FHDR;
		internal const int LFLAG_HDRS_FTRS = LFLAG_HDR | LFLAG_FTR | LFLAG_FHDR | LFLAG_FFTR;
		internal const int LFLAG_HDR_FTR = LFLAG_HDR | LFLAG_FTR;
		internal const int MAX_FONTS = 256;
		internal const int MAX_RTF_GROUPS = 10000;
		internal const int OPAQUE = 2;
		internal const int PAGE_HDR_FTR = 4096 | 8192;
		internal const int PARA_BOX = 240;
		internal const int PARA_FRAME_OBJECT = 0x8000;
		internal const double PI = Math.PI;
		internal const int PS_JOIN_MASK = 0xF000;
		internal const int SRCCOPY = 0xCC0020;
		internal const int TER_HTML_SIZE = 2733;
		internal const int TER_UPDATE_STATUSBAR = 2730;
		internal const int TIMER_ANIM = 1000;
		internal const int TIMER_HILIGHT = 1;
		internal const int TIMER_MOUSE_STOP = 2;
		internal const int TIMER_WHEEL_DOWN = 4;
		internal const int TIMER_WHEEL_UP = 3;
		internal const int TRANSPARENT = 1;
		internal const int UNIFORM = 0x00FFFF;
		internal const int VK_SHIFT = 0x10;
		internal const int WM_CHAR = 0x102;
		internal const int WM_HSCROLL = 0x114;
		internal const int WM_KEYDOWN = 0x100;
		internal const int WM_KEYFIRST = 0x100;
		internal const int WM_KEYUP = 0x101;
		internal const int WM_LBUTTONUP = 0x202;
		internal const int WM_VSCROLL = 0x115;
		// Commands that move the cursor (600 to 613 are the ones a protected form allows).
		internal const int ID_PGUP = 600, ID_LEFT = 604, ID_RIGHT = 605, ID_DEL = 606, ID_BACK_SPACE = 607, ID_NEXT_CELL = 608, ID_PREV_CELL = 609,
			ID_LINE_BEGIN = 610, ID_FILE_BEGIN = 612, ID_FILE_END = 613, ID_NEXT_WORD = 620, ID_PREV_WORD = 621, ID_SELECT_ALL = 625;
		// Messages of the external API, in the order CDrg.TerApi dispatches them (3024 to 3046).
		internal const int API_TerInsertText = 3024;
		internal const int API_TerCommand = 3025;
		internal const int API_TerPixToTextPos = 3026;
		internal const int API_TerTextPosToPix = 3027;
		internal const int API_TerAbsToRowCol = 3028;
		internal const int API_TerRowColToAbs = 3029;
		internal const int API_TerGetCurFont = 3030;
		internal const int API_TerGetEffectiveFont = 3031;
		internal const int API_TerGetReadOnly = 3032;
		internal const int API_SetTerCursorPos = 3033;
		internal const int API_SelectTerText = 3034;
		internal const int API_DeselectTerText = 3035;
		internal const int API_TerDeleteBlock = 3036;
		internal const int API_TerGetCaretPos = 3037;
		internal const int API_TerSearchReplace = 3038;
		internal const int API_GetFontInfo = 3039;
		internal const int API_GetTerLine = 3040;
		internal const int API_TerGetLine = 3041;
		internal const int API_TerGetParam = 3042;
		internal const int API_TerLocateStyleChar = 3043;
		#endregion

		internal WordProcessorControl e;

		/// <summary>The modules that the engine's functions call without going through the control.</summary>
		internal CInit init;
		internal CTrk trk;

		internal COp(WordProcessorControl Tern)
		{
			e = Tern;
		}

		/// <summary>Takes the other modules from the control, once the control has created them all.</summary>
		internal void SetRef()
		{
			init = e.init;
			trk = e.trk;
		}

		/// <summary>Lets go of the control and the other modules when the control is disposed.</summary>
		internal void ResetRef()
		{
			init = null;
			trk = null;
			e = null;
		}
	}
}
