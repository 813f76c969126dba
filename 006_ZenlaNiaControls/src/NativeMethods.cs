/*
 * Wraps the Win32 calls the controls need behind public methods that check IsWindows first and
 * otherwise emulate the call on the Windows Forms control found with Control.FromHandle. Rich-text
 * formatting travels in CHARFORMATEX and PARAFORMAT in both modes: natively they are marshalled
 * with the message, off Windows ReadCharFormat and WriteCharFormat translate them to and from the
 * RichTextBox selection. Window device contexts off Windows come from reflection and are tracked
 * in a shared dictionary, so each GetWindowDCSave must be matched by RelaseWindowDCSave for the
 * same handle.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZenlaNia.Controls
{
	/// <summary>
	/// The Win32 calls of the controls. Where Win32 is not there (Mono off Windows), each call does
	/// the managed equivalent on the control behind the handle, or nothing where there is none.
	/// </summary>
	public static class NativeMethods
	{
		/// <summary>
		/// Read once when the class is first used; any platform that does not report Win32NT takes
		/// the managed branches.
		/// </summary>
		private static readonly bool IsWindows = System.Environment.OSVersion.Platform == PlatformID.Win32NT;

		#region Messages

		/// <summary>
		/// Message numbers for SendMessage and PostMessage; off Windows only the zoom,
		/// password-character and rich-text format messages do anything, all others return zero.
		/// </summary>
		public const int WM_ENABLE = 0x000A;
		public const int WM_SETREDRAW = 0x000B;
		public const int WM_SETFOCUS = 0x0007;
		public const int WM_KILLFOCUS = 0x0008;
		public const int WM_SIZE = 0x0005;
		public const int WM_SETCURSOR = 0x0020;
		public const int WM_NCCALCSIZE = 0x0083;
		public const int WM_NCHITTEST = 0x0084;
		public const int WM_NCPAINT = 0x0085;
		public const int WM_NCLBUTTONDOWN = 0x00A1;
		public const int WM_NCLBUTTONUP = 0x00A2;
		public const int WmKeydown = 0x0100;
		public const int WM_LBUTTONDOWN = 0x0201;
		public const int WM_LBUTTONUP = 0x0202;
		public const int WM_LBUTTONDBLCLK = 0x0203;
		public const int WM_RBUTTONDOWN = 0x0204;
		public const int WM_RBUTTONUP = 0x0205;
		public const int WM_MOUSEWHEEL = 0x020A;

		public const int EmLinelength = 0x00C1;
		public const int EM_SETPASSWORDCHAR = 0x00CC;
		public const int EM_GETCHARFORMAT = 0x043A;
		public const int EM_SETCHARFORMAT = 0x0444;
		public const int EM_SETEVENTMASK = 0x0445;
		public const int EM_GETPARAFORMAT = 0x043D;
		public const int EM_SETPARAFORMAT = 0x0447;
		public const int EM_SETZOOM = 0x04E1;

		/// <summary>
		/// wParam values for EM_SETCHARFORMAT: off Windows SCF_ALL formats the whole text and any
		/// other value formats the current selection.
		/// </summary>
		public const int SCF_SELECTION = 0x0001;
		public const int SCF_ALL = 0x0004;

		public const int HTBORDER = 18;

		#endregion

		#region Character and paragraph format

		/// <summary>
		/// Mask bits say which CHARFORMATEX fields count, and the CFE bits in dwEffects turn each
		/// on or off. With dwMask = CFM_BOLD | CFM_ITALIC and dwEffects = CFE_BOLD, bold is set,
		/// italic cleared and underline left as it was.
		/// </summary>
		public const uint CFM_BOLD = 0x00000001;
		public const uint CFM_ITALIC = 0x00000002;
		public const uint CFM_UNDERLINE = 0x00000004;
		public const uint CFM_STRIKEOUT = 0x00000008;
		public const uint CFM_COLOR = 0x40000000;
		public const uint CFM_FACE = 0x20000000;
		public const uint CFM_SIZE = 0x80000000;
		public const uint CFM_SMALLCAPS = 0x0040;
		public const uint CFM_ALLCAPS = 0x0080;
		/// <summary>
		/// 0x00030000 is CFE_SUBSCRIPT | CFE_SUPERSCRIPT (0x10000 | 0x20000), so this one mask
		/// value governs both offsets.
		/// </summary>
		public const uint CFM_SUPERSCRIPT = 0x00030000;
		public const uint CFM_WEIGHT = 0x00400000;
		public const uint CFM_UNDERLINETYPE = 0x00800000;

		public const uint CFE_BOLD = 0x0001;
		public const uint CFE_ITALIC = 0x0002;
		public const uint CFE_UNDERLINE = 0x0004;
		public const uint CFE_STRIKEOUT = 0x0008;
		public const uint CFE_SMALLCAPS = 0x0040;
		public const uint CFE_ALLCAPS = 0x0080;
		public const uint CFE_SUBSCRIPT = 0x00010000;
		public const uint CFE_SUPERSCRIPT = 0x00020000;
		/// <summary>
		/// Shares its bit value with CFM_COLOR but is read from dwEffects; off Windows it picks the
		/// control's ForeColor instead of crTextColor.
		/// </summary>
		public const uint CFE_AUTOCOLOR = 0x40000000;

		public const byte CFU_UNDERLINENONE = 0;
		public const byte CFU_UNDERLINE = 1;

		public const uint PFM_STARTINDENT = 0x0001;
		public const uint PFM_RIGHTINDENT = 0x0002;
		public const uint PFM_OFFSET = 0x0004;
		public const uint PFM_ALIGNMENT = 0x0008;

		public static class FontWeights
		{
			public const short FW_REGULAR = 400;
			public const short FW_BOLD = 700;
		}

		/// <summary>
		/// Reading off Windows yields only CENTER, RIGHT or LEFT, and writing maps JUSTIFY and
		/// unknown values to left alignment.
		/// </summary>
		public enum PARAFORMATALIGNMENT : ushort
		{
			LEFT = 1,
			RIGHT = 2,
			CENTER = 3,
			JUSTIFY = 4
		}

		/// <summary>
		/// A class, not a struct, so it travels by reference and the [In, Out] marshalling copies
		/// native results back into the same object. Field order and sizes must stay as they are,
		/// since the native side reads them by layout.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public class CHARFORMATEX
		{
			/// <summary>
			/// Filled from the marshalled size on construction, so callers never set it by hand.
			/// </summary>
			public int cbSize = Marshal.SizeOf(typeof(CHARFORMATEX));
			public uint dwMask;
			public uint dwEffects;
			public int yHeight;
			public int yOffset;
			public int crTextColor;
			public byte bCharSet;
			public byte bPitchAndFamily;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
			public string szFaceName;
			public short wWeight;
			public short sSpacing;
			public int crBackColor;
			public int lcid;
			public int dwReserved;
			public short sStyle;
			public short wKerning;
			public byte bUnderlineType;
			public byte bAnimation;
			public byte bRevAuthor;
			public byte bReserved1;
		}

		/// <summary>
		/// Unlike CHARFORMATEX, cbSize is not filled in here, so a default instance reaches the
		/// native call with zero; the managed path never reads it. Passed by ref, so results land
		/// in the caller's variable.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct PARAFORMAT
		{
			public int cbSize;
			public uint dwMask;
			public ushort wNumbering;
			public ushort wReserved;
			public int dxStartIndent;
			public int dxRightIndent;
			public int dxOffset;
			public ushort wAlignment;
			public short cTabCount;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
			public int[] rgxTabs;
			public int dySpaceBefore;
			public int dySpaceAfter;
			public int dyLineSpacing;
			public short sStyle;
			public byte bLineSpacingRule;
			public byte bOutlineLevel;
			public ushort wShadingWeight;
			public ushort wShadingStyle;
			public ushort wNumberingStart;
			public ushort wNumberingStyle;
			public ushort wNumberingTab;
			public ushort wBorderSpace;
			public ushort wBorderWidth;
			public ushort wBorders;
		}

		/// <summary>
		/// A COLORREF: 0x00BBGGRR.
		/// </summary>
		public static int GetColorRef(Color color) => color.R | (color.G << 8) | (color.B << 16);

		/// <summary>
		/// Inverse of GetColorRef: 0x00336699 gives R 0x99, G 0x66, B 0x33; both directions ignore
		/// alpha, so the result is always opaque.
		/// </summary>
		internal static Color FromColorRef(int colorRef) => Color.FromArgb(colorRef & 0xFF, (colorRef >> 8) & 0xFF, (colorRef >> 16) & 0xFF);

		#endregion

		#region Window positions and styles

		/// <summary>
		/// Off Windows SetWindowPos honours only NoMove, NoSize and FrameChanged; NoZOrder and
		/// NoActivate change nothing there.
		/// </summary>
		public const int SWP_NoSize = 0x0001;
		public const int SWP_NoMove = 0x0002;
		public const int SWP_NoZOrder = 0x0004;
		public const int SWP_NoActivate = 0x0010;
		public const int SWP_FrameChanged = 0x0020;

		private const int GWL_STYLE = -16;

		/// <summary>
		/// Off Windows these map to Cursors.Hand, IBeam and WaitCursor; any other value falls back
		/// to Arrow.
		/// </summary>
		public enum IDC_STANDARD_CURSORS
		{
			IDC_ARROW = 32512,
			IDC_IBEAM = 32513,
			IDC_WAIT = 32514,
			IDC_HAND = 32649
		}

		public enum EmfToWmfBitsFlags
		{
			EmfToWmfBitsFlagsDefault = 0x00000000,
			EmfToWmfBitsFlagsEmbedEmf = 0x00000001,
			EmfToWmfBitsFlagsIncludePlaceable = 0x00000002,
			EmfToWmfBitsFlagsNoXORClip = 0x00000004
		}

		#endregion

		#region Win32 imports

		/// <summary>
		/// Private so every caller goes through the platform check; P/Invoke binds each entry point
		/// on its first call, so off Windows the absent libraries are never loaded.
		/// </summary>
		private static class Win32
		{
			[DllImport("user32.dll", CharSet = CharSet.Auto)]
			public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

			/// <summary>
			/// [In, Out] with LPStruct copies the object to native memory and back, which is how
			/// EM_GETCHARFORMAT fills the caller's instance.
			/// </summary>
			[DllImport("user32.dll", CharSet = CharSet.Auto)]
			public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, [In, Out, MarshalAs(UnmanagedType.LPStruct)] CHARFORMATEX lParam);

			[DllImport("user32.dll", CharSet = CharSet.Auto)]
			public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, ref PARAFORMAT lParam);

			[DllImport("user32.dll", CharSet = CharSet.Auto)]
			public static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

			[DllImport("user32.dll")]
			public static extern IntPtr GetWindowDC(IntPtr hWnd);

			[DllImport("user32.dll")]
			public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

			[DllImport("user32.dll")]
			public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, int flags);

			[DllImport("user32.dll")]
			public static extern int GetWindowLong(IntPtr hWnd, int index);

			[DllImport("user32.dll")]
			public static extern IntPtr LoadCursor(IntPtr hInstance, int cursorName);

			[DllImport("user32.dll")]
			public static extern IntPtr SetCursor(IntPtr hCursor);

			[DllImport("user32.dll")]
			public static extern bool ShowWindow(IntPtr hWnd, int cmdShow);

			[DllImport("user32.dll")]
			public static extern bool SetForegroundWindow(IntPtr hWnd);

			[DllImport("gdiplus.dll")]
			public static extern uint GdipEmfToWmfBits(IntPtr hEmf, uint bufferSize, byte[] buffer, int mappingMode, EmfToWmfBitsFlags flags);

			[DllImport("gdi32.dll")]
			public static extern bool DeleteEnhMetaFile(IntPtr hemf);
		}

		#endregion

		#region Calls

		/// <summary>
		/// Routes through the IntPtr overload, so the platform check and emulation apply, and
		/// narrows the result with ToInt32.
		/// </summary>
		public static int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
		{
			return SendMessage(hWnd, msg, (IntPtr)wParam, (IntPtr)lParam).ToInt32();
		}

		public static IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
		{
			return SendMessage(hWnd, (int)msg, wParam, lParam);
		}

		public static IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
		{
			if (IsWindows) return Win32.SendMessage(hWnd, msg, wParam, lParam);

			// Control.FromHandle gives null for handles that belong to no control here; the type
			// patterns below then fail and nothing changes.
			var control = Control.FromHandle(hWnd);
			switch (msg)
			{
				// Only a zero wParam is acted on, resetting ZoomFactor to 1; other zoom ratios
				// leave the control as it is.
				case EM_SETZOOM:
					// Both parameters zero switch zoom off.
					if (control is RichTextBox richTextBox && wParam == IntPtr.Zero) richTextBox.ZoomFactor = 1f;
					break;
				case EM_SETPASSWORDCHAR:
					// wParam carries the character code; 0 becomes '\0', which makes a TextBox
					// show its text unmasked.
					if (control is TextBox textBox) textBox.PasswordChar = (char)wParam.ToInt32();
					break;
			}
			// Redraw and event masks have no managed counterpart; the previous mask reads as none.
			return IntPtr.Zero;
		}

		/// <summary>
		/// Off Windows, 1 means handled and zero means the handle is no RichTextBox or the message
		/// is not a format message.
		/// </summary>
		public static IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, CHARFORMATEX lParam)
		{
			if (IsWindows) return Win32.SendMessage(hWnd, msg, wParam, lParam);

			if (!(Control.FromHandle(hWnd) is RichTextBox richTextBox)) return IntPtr.Zero;
			switch (msg)
			{
				case EM_GETCHARFORMAT:
					ReadCharFormat(richTextBox, lParam);
					return (IntPtr)1;
				case EM_SETCHARFORMAT:
					// The selection is saved, everything selected and formatted, then the saved
					// range restored, so a caret at 5 with length 0 is back at 5, 0 afterwards.
					if (wParam == SCF_ALL)
					{
						var start = richTextBox.SelectionStart;
						var length = richTextBox.SelectionLength;
						richTextBox.SelectAll();
						WriteCharFormat(richTextBox, lParam);
						richTextBox.Select(start, length);
					}
					else
					{
						WriteCharFormat(richTextBox, lParam);
					}
					return (IntPtr)1;
			}
			return IntPtr.Zero;
		}

		public static IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, ref PARAFORMAT lParam)
		{
			if (IsWindows) return Win32.SendMessage(hWnd, msg, wParam, ref lParam);

			if (!(Control.FromHandle(hWnd) is RichTextBox richTextBox)) return IntPtr.Zero;
			// 1440 twips per inch over 96 pixels per inch; integer division truncates, so 300
			// twips give 20 pixels and so do 310.
			const int twipsPerPixel = 15;
			switch (msg)
			{
				case EM_GETPARAFORMAT:
					// Anything but Center or Right reads back as LEFT.
					lParam.wAlignment = (ushort)(richTextBox.SelectionAlignment == HorizontalAlignment.Center ? PARAFORMATALIGNMENT.CENTER : richTextBox.SelectionAlignment == HorizontalAlignment.Right ? PARAFORMATALIGNMENT.RIGHT : PARAFORMATALIGNMENT.LEFT);
					lParam.dxStartIndent = richTextBox.SelectionIndent * twipsPerPixel;
					lParam.dxRightIndent = richTextBox.SelectionRightIndent * twipsPerPixel;
					lParam.dxOffset = richTextBox.SelectionHangingIndent * twipsPerPixel;
					return (IntPtr)1;
				case EM_SETPARAFORMAT:
					// Only fields whose mask bit is set are applied; the rest of lParam, such as
					// numbering, spacing and tabs, is ignored.
					if ((lParam.dwMask & PFM_ALIGNMENT) != 0)
					{
						switch ((PARAFORMATALIGNMENT)lParam.wAlignment)
						{
							case PARAFORMATALIGNMENT.CENTER: richTextBox.SelectionAlignment = HorizontalAlignment.Center; break;
							case PARAFORMATALIGNMENT.RIGHT: richTextBox.SelectionAlignment = HorizontalAlignment.Right; break;
							default: richTextBox.SelectionAlignment = HorizontalAlignment.Left; break;
						}
					}
					if ((lParam.dwMask & PFM_STARTINDENT) != 0) richTextBox.SelectionIndent = lParam.dxStartIndent / twipsPerPixel;
					if ((lParam.dwMask & PFM_RIGHTINDENT) != 0) richTextBox.SelectionRightIndent = lParam.dxRightIndent / twipsPerPixel;
					if ((lParam.dwMask & PFM_OFFSET) != 0) richTextBox.SelectionHangingIndent = lParam.dxOffset / twipsPerPixel;
					return (IntPtr)1;
			}
			return IntPtr.Zero;
		}

		private static void ReadCharFormat(RichTextBox richTextBox, CHARFORMATEX format)
		{
			// SelectionFont is null when the selection mixes fonts, so the control's own Font
			// stands in.
			var font = richTextBox.SelectionFont ?? richTextBox.Font;
			format.szFaceName = font.Name;
			// yHeight is in twips: 12 points × 20 = 240.
			format.yHeight = (int)Math.Round(font.SizeInPoints * 20);
			format.dwEffects = 0;
			if (font.Bold) format.dwEffects |= CFE_BOLD;
			if (font.Italic) format.dwEffects |= CFE_ITALIC;
			if (font.Underline) format.dwEffects |= CFE_UNDERLINE;
			if (font.Strikeout) format.dwEffects |= CFE_STRIKEOUT;
			// A positive character offset counts as superscript, a negative one as subscript.
			if (richTextBox.SelectionCharOffset > 0) format.dwEffects |= CFE_SUPERSCRIPT;
			if (richTextBox.SelectionCharOffset < 0) format.dwEffects |= CFE_SUBSCRIPT;
			format.wWeight = font.Bold ? FontWeights.FW_BOLD : FontWeights.FW_REGULAR;
			format.bUnderlineType = font.Underline ? CFU_UNDERLINE : CFU_UNDERLINENONE;
			format.crTextColor = GetColorRef(richTextBox.SelectionColor);
		}

		private static void WriteCharFormat(RichTextBox richTextBox, CHARFORMATEX format)
		{
			// Each font property comes from the format only when its mask bit is set and its value
			// usable, else from the current font. With dwMask = CFM_SIZE and yHeight 300, the new
			// font is 15 points in the current face and style.
			var current = richTextBox.SelectionFont ?? richTextBox.Font;
			var name = (format.dwMask & CFM_FACE) != 0 && !string.IsNullOrEmpty(format.szFaceName) ? format.szFaceName : current.Name;
			var size = (format.dwMask & CFM_SIZE) != 0 && format.yHeight > 0 ? format.yHeight / 20f : current.SizeInPoints;
			var style = current.Style;
			style = Apply(style, FontStyle.Bold, format, CFM_BOLD, CFE_BOLD);
			style = Apply(style, FontStyle.Italic, format, CFM_ITALIC, CFE_ITALIC);
			style = Apply(style, FontStyle.Underline, format, CFM_UNDERLINE, CFE_UNDERLINE);
			style = Apply(style, FontStyle.Strikeout, format, CFM_STRIKEOUT, CFE_STRIKEOUT);
			// Font objects cannot be changed, so a whole new font replaces the selection's font.
			richTextBox.SelectionFont = new Font(name, size, style, GraphicsUnit.Point);
			if ((format.dwMask & CFM_COLOR) != 0)
				richTextBox.SelectionColor = (format.dwEffects & CFE_AUTOCOLOR) != 0 ? richTextBox.ForeColor : FromColorRef(format.crTextColor);
			if ((format.dwMask & CFM_SUPERSCRIPT) != 0)
			{
				// The offset is a third of the point size, rounded: 12 points give 4. Superscript
				// wins when both bits are set, neither gives 0, and the property is only assigned
				// when the value differs.
				var offset = (int)Math.Round(size / 3);
				offset = (format.dwEffects & CFE_SUPERSCRIPT) != 0 ? offset : (format.dwEffects & CFE_SUBSCRIPT) != 0 ? -offset : 0;
				if (offset != richTextBox.SelectionCharOffset) richTextBox.SelectionCharOffset = offset;
			}
		}

		private static FontStyle Apply(FontStyle style, FontStyle flag, CHARFORMATEX format, uint mask, uint effect)
		{
			// A clear mask bit keeps the style; otherwise the effect bit sets or clears the flag.
			if ((format.dwMask & mask) == 0) return style;
			return (format.dwEffects & effect) != 0 ? style | flag : style & ~flag;
		}

		public static bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
		{
			// Returning false matches a failed Win32 PostMessage, so callers see the message as
			// not posted.
			if (IsWindows) return Win32.PostMessage(hWnd, msg, wParam, lParam);
			// Only mouse-wheel messages are posted here; without a message queue they are dropped.
			return false;
		}

		// Off Windows: the graphics behind each window DC handed out, until it is released.
		private static readonly Dictionary<IntPtr, (Graphics Graphics, IntPtr Hdc)> _windowGraphics = new Dictionary<IntPtr, (Graphics, IntPtr)>();

		/// <summary>
		/// A device context for the whole window, non-client area included. Off Windows it is
		/// the graphics of the window's outer drawable (Windows Forms keeps it as the window's
		/// WholeWindow).
		/// </summary>
		public static IntPtr GetWindowDCSave(IntPtr hWnd)
		{
			// A zero handle yields a zero DC on both platforms without touching the dictionary.
			if (hWnd == IntPtr.Zero) return IntPtr.Zero;
			try
			{
				if (IsWindows) return Win32.GetWindowDC(hWnd);

				// Every reflection step is guarded: a missing type or method gives a null window
				// and a zero DC, and any other failure lands in the catch below.
				var hwndType = typeof(Control).Assembly.GetType("System.Windows.Forms.Hwnd");
				var window = hwndType?.GetMethod("ObjectFromHandle", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(null, new object[] { hWnd });
				if (window == null) return IntPtr.Zero;
				var wholeWindow = (IntPtr)hwndType.GetProperty("WholeWindow", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(window);
				// Releases a DC still held for this handle first, so at most one Graphics per
				// window is kept and none is left undisposed.
				RelaseWindowDCSave(hWnd);
				var graphics = Graphics.FromHwnd(wholeWindow);
				// The HDC stays valid until ReleaseHdc on the same Graphics, which is why both are
				// kept until release.
				var hdc = graphics.GetHdc();
				// The dictionary is static and shared, so every access takes its lock.
				lock (_windowGraphics) _windowGraphics[hWnd] = (graphics, hdc);
				return hdc;
			}
			catch (Exception)
			{
				return IntPtr.Zero;
			}
		}

		public static void RelaseWindowDCSave(IntPtr hWnd)
		{
			if (hWnd == IntPtr.Zero) return;
			try
			{
				if (IsWindows)
				{
					Win32.ReleaseDC(hWnd, IntPtr.Zero);
					return;
				}
				(Graphics Graphics, IntPtr Hdc) entry;
				lock (_windowGraphics)
				{
					// An unknown handle returns quietly, so a second release for the same window
					// does nothing.
					if (!_windowGraphics.TryGetValue(hWnd, out entry)) return;
					_windowGraphics.Remove(hWnd);
				}
				// The HDC is released before the Graphics is disposed, outside the lock so no GDI
				// work runs while it is held.
				entry.Graphics.ReleaseHdc(entry.Hdc);
				entry.Graphics.Dispose();
			}
			catch (Exception)
			{
			}
		}

		public static bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, int flags)
		{
			if (IsWindows) return Win32.SetWindowPos(hWnd, hWndInsertAfter, x, y, cx, cy, flags);
			// A frame change repaints the control; moving and sizing go through the control.
			var control = Control.FromHandle(hWnd);
			// A handle without a control reports failure; hWndInsertAfter is never used on this
			// path.
			if (control == null) return false;
			if ((flags & SWP_FrameChanged) != 0) control.Invalidate();
			if ((flags & SWP_NoMove) == 0) control.Location = new Point(x, y);
			if ((flags & SWP_NoSize) == 0) control.Size = new Size(cx, cy);
			return true;
		}

		public static WindowStyles GetWindowStylesSave(IntPtr hWnd)
		{
			if (IsWindows)
			{
				try
				{
					// The style word is reinterpreted as WindowStyles; any failure of the call
					// reads as no styles.
					return (WindowStyles)Win32.GetWindowLong(hWnd, GWL_STYLE);
				}
				catch (Exception)
				{
					return 0;
				}
			}
			// A scrollable control reports the scroll bars it shows.
			var styles = (WindowStyles)0;
			// Only WS_VSCROLL can be reported here; WS_BORDER and WS_HSCROLL always read as clear.
			if (Control.FromHandle(hWnd) is ScrollableControl scrollable && scrollable.VerticalScroll.Visible) styles |= WindowStyles.WS_VSCROLL;
			return styles;
		}

		public static void SetCursorEx(IDC_STANDARD_CURSORS cursor)
		{
			if (IsWindows)
			{
				Win32.SetCursor(Win32.LoadCursor(IntPtr.Zero, (int)cursor));
				return;
			}
			Cursor.Current = cursor == IDC_STANDARD_CURSORS.IDC_HAND ? Cursors.Hand : cursor == IDC_STANDARD_CURSORS.IDC_IBEAM ? Cursors.IBeam : cursor == IDC_STANDARD_CURSORS.IDC_WAIT ? Cursors.WaitCursor : Cursors.Arrow;
		}

		public static bool ShowWindow(IntPtr hWnd, int cmdShow)
		{
			if (IsWindows) return Win32.ShowWindow(hWnd, cmdShow);
			// 9 is SW_RESTORE.
			if (Control.FromHandle(hWnd) is Form form && cmdShow == 9) form.WindowState = FormWindowState.Normal;
			return true;
		}

		public static bool SetForegroundWindow(IntPtr hWnd)
		{
			if (IsWindows) return Win32.SetForegroundWindow(hWnd);
			// Only a Form can be activated; any other handle reports false.
			if (!(Control.FromHandle(hWnd) is Form form)) return false;
			form.Activate();
			return true;
		}

		public static uint GdipEmfToWmfBits(IntPtr hEmf, uint bufferSize, byte[] buffer, int mappingMode, EmfToWmfBitsFlags flags)
		{
			if (IsWindows) return Win32.GdipEmfToWmfBits(hEmf, bufferSize, buffer, mappingMode, flags);
			// There is no metafile converter here: no bits.
			return 0;
		}

		public static bool DeleteEnhMetaFile(IntPtr hemf)
		{
			// Off Windows nothing is freed and success is reported.
			if (IsWindows) return Win32.DeleteEnhMetaFile(hemf);
			return true;
		}

		#endregion
	}

	/// <summary>
	/// Bit values tested against the style word from GetWindowStylesSave.
	/// </summary>
	[Flags]
	public enum WindowStyles : uint
	{
		WS_BORDER = 0x00800000,
		WS_HSCROLL = 0x00100000,
		WS_VSCROLL = 0x00200000
	}

	public static class VirtualKeys
	{
		public const int VK_DELETE = 0x2E;
	}
}
