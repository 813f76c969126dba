/*
 * Routes the engine's drawing, window and kernel calls through static wrappers. Each wrapper tests
 * IsWindows on every call and either forwards to its private extern or runs a managed branch. The
 * managed branches share static tables keyed by handle or by name, and only these wrappers fill
 * and read them. A region, saved depth, raster-op mode, window style or named block recorded by
 * one call is therefore seen only by later calls in this class. Handles made off Windows come from
 * NewToken. The structs beside the class are plain data carried by these calls.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class COp
	{
		/// <summary>
		/// The engine's wrappers of gdi32, user32 and kernel32. On Windows each calls the system; elsewhere
		/// (Mono on Linux, where these libraries do not exist) each does the managed equivalent: device
		/// contexts, regions and window styles are kept as tokens in this class, file mappings are blocks of
		/// process memory found by name, and what only changes how Windows paints does nothing.
		/// </summary>
		internal static class Win32
		{
			internal const int MM_ANISOTROPIC = 8;
			internal const int WS_CLIPCHILDREN = 0x02000000;

			/// <summary>
			/// Only PlatformID.Win32NT counts here. Any other platform value takes the managed
			/// branch of every wrapper, and the test is made once, when the class is first used.
			/// </summary>
			internal static readonly bool IsWindows = System.Environment.OSVersion.Platform == PlatformID.Win32NT;

			#region Managed equivalents
			/// <summary>
			/// This is the counter behind NewToken, so the first token handed out is 0x10001.
			/// Tokens therefore never equal IntPtr.Zero, which the managed branches treat as no
			/// handle.
			/// </summary>
			private static long lastToken = 0x10000;
			/// <summary>
			/// Managed-branch table holding one style value per window handle, written by
			/// SetWindowLong.
			/// </summary>
			private static readonly Dictionary<IntPtr, int> windowStyles = new Dictionary<IntPtr, int>();
			/// <summary>
			/// Managed-branch table holding the saved-state depth per device context, kept by
			/// SaveDC and RestoreDC.
			/// </summary>
			private static readonly Dictionary<IntPtr, int> savedStates = new Dictionary<IntPtr, int>();
			/// <summary>
			/// Managed-branch table mapping each name to its block from CreateNamedMemory. It is
			/// read by OpenFileMappingW and accessed under its own lock.
			/// </summary>
			private static readonly Dictionary<string, IntPtr> mappings = new Dictionary<string, IntPtr>();
			/// <summary>
			/// Managed-branch table holding the raster-op mode last set per device context by
			/// SetROP2.
			/// </summary>
			private static readonly Dictionary<IntPtr, int> ropModes = new Dictionary<IntPtr, int>();

			/// <summary>A new handle value that no system object has.</summary>
			internal static IntPtr NewToken()
			{
				// Interlocked.Increment gives distinct values even when several threads call at
				// once.
				return (IntPtr)System.Threading.Interlocked.Increment(ref lastToken);
			}
			#endregion

			[DllImport("gdi32.dll", EntryPoint = "BitBlt")]
			private static extern bool NativeBitBlt(IntPtr hdcDest, int x, int y, int cx, int cy, IntPtr hdcSrc, int x1, int y1, int rop);
			internal static bool BitBlt(IntPtr hdcDest, int x, int y, int cx, int cy, IntPtr hdcSrc, int x1, int y1, int rop)
			{
				if (IsWindows) return NativeBitBlt(hdcDest, x, y, cx, cy, hdcSrc, x1, y1, rop);
				// Off Windows nothing is copied and false is returned, the same as a failed blit.
				return false;
			}

			[DllImport("gdi32.dll", EntryPoint = "SelectObject")]
			private static extern IntPtr NativeSelectObject(IntPtr hdc, IntPtr h);
			internal static IntPtr SelectObject(IntPtr hdc, IntPtr h)
			{
				if (IsWindows) return NativeSelectObject(hdc, h);
				// Off Windows nothing is selected, and zero is reported as the previously selected
				// object.
				return IntPtr.Zero;
			}

			[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
			private static extern bool NativeDeleteObject(IntPtr ho);
			internal static bool DeleteObject(IntPtr ho)
			{
				if (IsWindows) return NativeDeleteObject(ho);
				// Only region tokens are tracked, so removing any other handle has no effect. The
				// result is true for any nonzero handle.
				lock (regions) regions.Remove(ho);
				return ho != IntPtr.Zero;
			}

			[DllImport("gdi32.dll", EntryPoint = "DeleteDC")]
			private static extern bool NativeDeleteDC(IntPtr hdc);
			internal static bool DeleteDC(IntPtr hdc)
			{
				if (IsWindows) return NativeDeleteDC(hdc);
				// Off Windows this drops the mode that SetROP2 recorded for the context. It
				// reports success for any nonzero handle.
				ropModes.Remove(hdc);
				return hdc != IntPtr.Zero;
			}

			[DllImport("gdi32.dll", EntryPoint = "CreateRectRgn")]
			private static extern IntPtr NativeCreateRectRgn(int x1, int y1, int x2, int y2);
			internal static IntPtr CreateRectRgn(int x1, int y1, int x2, int y2)
			{
				if (IsWindows) return NativeCreateRectRgn(x1, y1, x2, y2);
				// The token stands for the rectangle spanned by the two corners. For example, (10,
				// 20, 110, 70) gives a 100 by 50 rectangle at (10, 20).
				IntPtr h = NewToken();
				lock (regions) regions[h] = System.Drawing.Rectangle.FromLTRB(x1, y1, x2, y2);
				return h;
			}

			/// <summary>Off Windows, the rectangle a region handle from CreateRectRgn stands for.</summary>
			private static readonly Dictionary<IntPtr, System.Drawing.Rectangle> regions = new Dictionary<IntPtr, System.Drawing.Rectangle>();

			/// <summary>
			/// Returns false for any handle not made by the managed branch of CreateRectRgn, which
			/// includes every region on Windows, because only that branch fills the table.
			/// </summary>
			internal static bool RegionRect(IntPtr hrgn, out System.Drawing.Rectangle rect)
			{
				lock (regions) return regions.TryGetValue(hrgn, out rect);
			}

			[DllImport("gdi32.dll", EntryPoint = "SelectClipRgn")]
			private static extern int NativeSelectClipRgn(IntPtr hdc, IntPtr hrgn);
			internal static int SelectClipRgn(IntPtr hdc, IntPtr hrgn)
			{
				if (IsWindows) return NativeSelectClipRgn(hdc, hrgn);
				return 2; // SIMPLEREGION
			}

			[DllImport("gdi32.dll", EntryPoint = "SetROP2")]
			private static extern int NativeSetROP2(IntPtr hdc, int rop2);
			internal static int SetROP2(IntPtr hdc, int rop2)
			{
				if (IsWindows) return NativeSetROP2(hdc, rop2);
				int old;
				// The first call on a context reports 13 as the old mode. Later calls report the
				// mode stored by the previous call.
				if (!ropModes.TryGetValue(hdc, out old)) old = 13; // R2_COPYPEN
				ropModes[hdc] = rop2;
				return old;
			}

			[DllImport("gdi32.dll", EntryPoint = "MoveToEx")]
			private static extern bool NativeMoveToEx(IntPtr hdc, int x, int y, IntPtr lppt);
			internal static bool MoveToEx(IntPtr hdc, int x, int y, IntPtr lppt)
			{
				if (IsWindows) return NativeMoveToEx(hdc, x, y, lppt);
				return false;
			}

			[DllImport("gdi32.dll", EntryPoint = "LineTo")]
			private static extern bool NativeLineTo(IntPtr hdc, int x, int y);
			internal static bool LineTo(IntPtr hdc, int x, int y)
			{
				if (IsWindows) return NativeLineTo(hdc, x, y);
				return false;
			}

			[DllImport("gdi32.dll", EntryPoint = "SaveDC")]
			private static extern int NativeSaveDC(IntPtr hdc);
			internal static int SaveDC(IntPtr hdc)
			{
				if (IsWindows) return NativeSaveDC(hdc);
				int level;
				// A context that was never saved starts at depth 0, so the first SaveDC returns 1
				// and the next returns 2.
				savedStates.TryGetValue(hdc, out level);
				savedStates[hdc] = ++level;
				return level;
			}

			[DllImport("gdi32.dll", EntryPoint = "RestoreDC")]
			private static extern bool NativeRestoreDC(IntPtr hdc, int nSavedDC);
			internal static bool RestoreDC(IntPtr hdc, int nSavedDC)
			{
				if (IsWindows) return NativeRestoreDC(hdc, nSavedDC);
				int level;
				// Fails when the context has no saved state. A positive nSavedDC leaves depth
				// nSavedDC - 1. A negative one counts back from the top, so depth 3 with -1 leaves
				// 2. Zero leaves the depth as it is and still reports success.
				if (!savedStates.TryGetValue(hdc, out level) || level == 0) return false;
				savedStates[hdc] = nSavedDC > 0 ? nSavedDC - 1 : level + nSavedDC;
				return true;
			}

			[DllImport("gdi32.dll", EntryPoint = "SetMapMode")]
			private static extern int NativeSetMapMode(IntPtr hdc, int iMode);
			internal static int SetMapMode(IntPtr hdc, int iMode)
			{
				if (IsWindows) return NativeSetMapMode(hdc, iMode);
				// Off Windows iMode is not remembered, and 1 is always reported as the previous
				// mode.
				return 1; // MM_TEXT
			}

			[DllImport("gdi32.dll", EntryPoint = "SetWindowExtEx")]
			private static extern bool NativeSetWindowExtEx(IntPtr hdc, int x, int y, IntPtr lpsz);
			internal static bool SetWindowExtEx(IntPtr hdc, int x, int y, int lpsz)
			{
				if (IsWindows) return NativeSetWindowExtEx(hdc, x, y, (IntPtr)lpsz);
				// Off Windows, extents and origins are not emulated: this setter and the three
				// below return false and change nothing.
				return false;
			}

			[DllImport("gdi32.dll", EntryPoint = "SetViewportExtEx")]
			private static extern bool NativeSetViewportExtEx(IntPtr hdc, int x, int y, IntPtr lpsz);
			internal static bool SetViewportExtEx(IntPtr hdc, int x, int y, int lpsz)
			{
				if (IsWindows) return NativeSetViewportExtEx(hdc, x, y, (IntPtr)lpsz);
				return false;
			}

			[DllImport("gdi32.dll", EntryPoint = "SetViewportOrgEx")]
			private static extern bool NativeSetViewportOrgEx(IntPtr hdc, int x, int y, IntPtr lppt);
			internal static bool SetViewportOrgEx(IntPtr hdc, int x, int y, int lppt)
			{
				if (IsWindows) return NativeSetViewportOrgEx(hdc, x, y, (IntPtr)lppt);
				return false;
			}

			[DllImport("gdi32.dll", EntryPoint = "SetWindowOrgEx")]
			private static extern bool NativeSetWindowOrgEx(IntPtr hdc, int x, int y, IntPtr lppt);
			internal static bool SetWindowOrgEx(IntPtr hdc, int x, int y, int lppt)
			{
				if (IsWindows) return NativeSetWindowOrgEx(hdc, x, y, (IntPtr)lppt);
				return false;
			}

			[DllImport("gdi32.dll", EntryPoint = "PlayMetaFile")]
			private static extern bool NativePlayMetaFile(IntPtr hdc, IntPtr hmf);
			internal static bool PlayMetaFile(IntPtr hdc, int hmf)
			{
				if (IsWindows) return NativePlayMetaFile(hdc, (IntPtr)hmf);
				return false;
			}

			[DllImport("gdi32.dll", EntryPoint = "SetMetaFileBitsEx")]
			private static extern IntPtr NativeSetMetaFileBitsEx(int cbBuffer, byte[] lpData);
			internal static IntPtr SetMetaFileBitsEx(int cbBuffer, byte[] lpData)
			{
				if (IsWindows) return NativeSetMetaFileBitsEx(cbBuffer, lpData);
				// Off Windows no metafile handle is made, and PlayMetaFile likewise does nothing
				// there.
				return IntPtr.Zero;
			}

			[DllImport("user32.dll", EntryPoint = "ValidateRect")]
			private static extern bool NativeValidateRect(IntPtr hWnd, ref RECT lpRect);
			internal static bool ValidateRect(IntPtr hWnd, ref RECT lpRect)
			{
				if (IsWindows) return NativeValidateRect(hWnd, ref lpRect);
				// Off Windows there is nothing to mark valid, so success is reported.
				return true;
			}

			[DllImport("user32.dll", EntryPoint = "GetWindowLong")]
			private static extern int NativeGetWindowLong(IntPtr hWnd, int nIndex);
			internal static int GetWindowLong(IntPtr hWnd, int nIndex)
			{
				if (IsWindows) return NativeGetWindowLong(hWnd, nIndex);
				int style;
				// Off Windows nIndex is ignored: one value is kept per window, and an unknown
				// window reads as 0.
				windowStyles.TryGetValue(hWnd, out style);
				return style;
			}

			[DllImport("user32.dll", EntryPoint = "SetWindowLong")]
			private static extern int NativeSetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
			internal static int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong)
			{
				if (IsWindows) return NativeSetWindowLong(hWnd, nIndex, dwNewLong);
				// The value stored before is returned, so the first call on a window returns 0.
				int old = GetWindowLong(hWnd, nIndex);
				windowStyles[hWnd] = dwNewLong;
				return old;
			}

			[DllImport("kernel32.dll", EntryPoint = "OpenFileMappingW", CharSet = CharSet.Unicode)]
			private static extern IntPtr NativeOpenFileMappingW(int dwDesiredAccess, bool bInheritHandle, string lpName);
			internal static IntPtr OpenFileMappingW(int dwDesiredAccess, bool bInheritHandle, string lpName)
			{
				if (IsWindows) return NativeOpenFileMappingW(dwDesiredAccess, bInheritHandle, lpName);
				IntPtr block;
				// A name never created through CreateNamedMemory yields IntPtr.Zero. The access
				// and inheritance arguments are ignored.
				lock (mappings) return mappings.TryGetValue(lpName, out block) ? block : IntPtr.Zero;
			}

			/// <summary>
			/// Where there is no kernel32, a named mapping is a block of this process's memory, which the
			/// side that publishes it creates here; both sides then find it by name.
			/// </summary>
			internal static IntPtr CreateNamedMemory(string name, int size)
			{
				// Lookup and creation run under one lock, so two callers asking for the same name
				// get the same block. When the name already exists, size is ignored and the first
				// caller's size stands.
				lock (mappings)
				{
					IntPtr block;
					if (!mappings.TryGetValue(name, out block))
					{
						block = Marshal.AllocHGlobal(size);
						mappings[name] = block;
					}
					return block;
				}
			}

			[DllImport("kernel32.dll", EntryPoint = "MapViewOfFile")]
			private static extern IntPtr NativeMapViewOfFile(IntPtr hFileMappingObject, int dwDesiredAccess, int dwFileOffsetHigh, int dwFileOffsetLow, int dwNumberOfBytesToMap);
			internal static IntPtr MapViewOfFile(IntPtr hFileMappingObject, int dwDesiredAccess, int dwFileOffsetHigh, int dwFileOffsetLow, int dwNumberOfBytesToMap)
			{
				if (IsWindows) return NativeMapViewOfFile(hFileMappingObject, dwDesiredAccess, dwFileOffsetHigh, dwFileOffsetLow, dwNumberOfBytesToMap);
				// A view is the block's address plus the low offset word; the high word and the
				// length are ignored. For example, offset 16 into block B gives B + 16.
				return hFileMappingObject == IntPtr.Zero ? IntPtr.Zero : hFileMappingObject + dwFileOffsetLow;
			}

			[DllImport("kernel32.dll", EntryPoint = "UnmapViewOfFile")]
			private static extern bool NativeUnmapViewOfFile(IntPtr lpBaseAddress);
			internal static bool UnmapViewOfFile(IntPtr lpBaseAddress)
			{
				if (IsWindows) return NativeUnmapViewOfFile(lpBaseAddress);
				// Off Windows nothing is unmapped. The result only tells whether the address is
				// nonzero.
				return lpBaseAddress != IntPtr.Zero;
			}

			[DllImport("kernel32.dll", EntryPoint = "CloseHandle")]
			private static extern bool NativeCloseHandle(IntPtr hObject);
			internal static bool CloseHandle(IntPtr hObject)
			{
				if (IsWindows) return NativeCloseHandle(hObject);
				// Off Windows nothing is closed. The result only tells whether the handle is
				// nonzero.
				return hObject != IntPtr.Zero;
			}
		}

		/// <summary>
		/// This struct is passed by ref to the native ValidateRect, so its fields keep the order
		/// left, top, right, bottom.
		/// </summary>
		internal struct RECT
		{
			internal int left;
			internal int top;
			internal int right;
			internal int bottom;
		}

		internal struct SIZE
		{
			internal int cx;
			internal int cy;
		}

		/// <summary>A window message taken from the queue.</summary>
		internal struct MSG
		{
			internal IntPtr hwnd;
			internal int message;
			internal IntPtr wParam;
			internal IntPtr lParam;
			internal int time;
			internal int ptX;
			internal int ptY;
		}

		/// <summary>The metrics of a font, in pixels.</summary>
		internal struct TEXTMETRIC
		{
			internal int tmHeight;
			internal int tmAscent;
			internal int tmDescent;
			internal int tmExternalLeading;
			internal int tmAveCharWidth;
		}

		internal static class StoryType
		{
			internal const int Comment = 1;
		}
	}

	/// <summary>Field ids of the engine's field kinds.</summary>
	internal enum TerFieldCode
	{
		/// <summary>
		/// This is the same value ReadRtfField stores as the field id for HYPERLINK instructions.
		/// </summary>
		TROSEFHYPER = 14
	}
}
