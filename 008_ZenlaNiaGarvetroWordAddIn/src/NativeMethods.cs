using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// The add-in's calls into Windows (user32). Off Windows each call does what Windows Forms
	/// offers for it, or nothing where there is no such thing.
	/// </summary>
	internal static class NativeMethods
	{
		#region Constants

		static readonly bool IsWindows = System.Environment.OSVersion.Platform == PlatformID.Win32NT;

		internal const int WM_SETREDRAW = 0x000B;
		internal const int WM_KEYDOWN = 0x0100;
		internal const int WM_KEYUP = 0x0101;
		internal const int VK_UP = 0x26;
		internal const int VK_DOWN = 0x28;

		const int EM_SETMARGINS = 0x00D3;
		const int EC_RIGHTMARGIN = 0x0002;
		const int EM_SETRECT = 0x00B3;
		const int LVM_GETTOOLTIPS = 0x104E;
		const int TTM_SETDELAYTIME = 0x0403;
		const int TTDT_AUTOPOP = 2;

		#endregion

		#region Types

		/// <summary>
		/// The processor an executable is built for, read from its PE header.
		/// </summary>
		internal enum PePlatform
		{
			Unknown,
			x86,
			x64
		}

		[StructLayout(LayoutKind.Sequential)]
		struct RECT
		{
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;
		}

		delegate bool EnumWindowProc(IntPtr hWnd, IntPtr parameter);

		static class Win32
		{
			[DllImport("user32.dll", CharSet = CharSet.Auto)]
			public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

			[DllImport("user32.dll", CharSet = CharSet.Auto)]
			public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref RECT lParam);

			[DllImport("user32.dll")]
			public static extern bool EnableWindow(IntPtr hWnd, bool enable);

			[DllImport("user32.dll")]
			public static extern bool SetForegroundWindow(IntPtr hWnd);

			[DllImport("user32.dll")]
			public static extern bool ShowScrollBar(IntPtr hWnd, int wBar, bool show);

			[DllImport("user32.dll")]
			public static extern int GetMessagePos();

			[DllImport("user32.dll", CharSet = CharSet.Auto)]
			public static extern int GetClassName(IntPtr hWnd, StringBuilder className, int maxCount);

			[DllImport("user32.dll", CharSet = CharSet.Auto)]
			public static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int maxCount);

			[DllImport("user32.dll", CharSet = CharSet.Auto)]
			public static extern int GetWindowTextLength(IntPtr hWnd);

			[DllImport("user32.dll")]
			public static extern bool EnumChildWindows(IntPtr parent, EnumWindowProc callback, IntPtr parameter);

			[DllImport("user32.dll")]
			public static extern int ToUnicode(uint wVirtKey, uint wScanCode, byte[] lpKeyState, [Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pwszBuff, int cchBuff, uint wFlags);

			[DllImport("user32.dll")]
			public static extern uint MapVirtualKey(uint uCode, uint uMapType);

			[DllImport("user32.dll", CharSet = CharSet.Auto)]
			public static extern int GetKeyNameText(int lParam, StringBuilder lpString, int nSize);
		}

		#endregion

		#region Drawing

		/// <summary>
		/// Stops the control from drawing until <see cref="ResumeDrawing"/>; off Windows it goes on
		/// drawing and is redrawn on resuming.
		/// </summary>
		internal static void SuspendDrawing(Control control)
		{
			if (IsWindows)
				Win32.SendMessage(control.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
		}

		internal static void ResumeDrawing(Control control)
		{
			if (IsWindows)
				Win32.SendMessage(control.Handle, WM_SETREDRAW, (IntPtr)1, IntPtr.Zero);
			control.Refresh();
		}

		/// <summary>
		/// Inner margins of a rich text box.
		/// </summary>
		internal static void SetPadding(TextBoxBase textBox, Padding padding)
		{
			if (!IsWindows) return;
			var rect = new RECT
			{
				Left = padding.Left,
				Top = padding.Top,
				Right = textBox.ClientSize.Width - padding.Right,
				Bottom = textBox.ClientSize.Height - padding.Bottom
			};
			Win32.SendMessage(textBox.Handle, EM_SETRECT, IntPtr.Zero, ref rect);
		}

		/// <summary>
		/// Keeps the text of a text box clear of the button at its right edge.
		/// </summary>
		internal static void SetTextBoxMargin(IntPtr handle, int rightMargin)
		{
			if (!IsWindows) return;
			Win32.SendMessage(handle, EM_SETMARGINS, (IntPtr)EC_RIGHTMARGIN, (IntPtr)(rightMargin << 16));
		}

		/// <summary>
		/// How long the item tool tips of a list view stay up.
		/// </summary>
		internal static void SetToolTipDuration(ListView listView, int milliseconds)
		{
			if (!IsWindows) return;
			var toolTip = Win32.SendMessage(listView.Handle, LVM_GETTOOLTIPS, IntPtr.Zero, IntPtr.Zero);
			if (toolTip != IntPtr.Zero)
				Win32.SendMessage(toolTip, TTM_SETDELAYTIME, (IntPtr)TTDT_AUTOPOP, (IntPtr)milliseconds);
		}

		internal static bool ShowScrollBar(IntPtr handle, int bar, bool show)
		{
			if (IsWindows) return Win32.ShowScrollBar(handle, bar, show);
			return false;
		}

		#endregion

		#region Windows

		/// <summary>
		/// Sends a message to a window; off Windows arrow keys move the selection of a list view.
		/// </summary>
		internal static int SendMessage(IntPtr handle, int msg, int wParam, int lParam)
		{
			if (IsWindows) return Win32.SendMessage(handle, msg, (IntPtr)wParam, (IntPtr)lParam).ToInt32();

			if (msg == WM_KEYDOWN && Control.FromHandle(handle) is ListView listView && listView.Items.Count > 0)
			{
				var current = listView.FocusedItem?.Index ?? (listView.SelectedIndices.Count > 0 ? listView.SelectedIndices[0] : -1);
				var next = wParam == VK_UP ? Math.Max(0, current - 1) : wParam == VK_DOWN ? Math.Min(listView.Items.Count - 1, current + 1) : current;
				if (next >= 0 && next != current)
				{
					listView.SelectedItems.Clear();
					listView.Items[next].Selected = true;
					listView.Items[next].Focused = true;
					listView.EnsureVisible(next);
				}
			}
			return 0;
		}

		internal static bool EnableWindow(IntPtr handle, bool enable)
		{
			if (IsWindows) return Win32.EnableWindow(handle, enable);
			var control = Control.FromHandle(handle);
			if (control == null) return false;
			var wasDisabled = !control.Enabled;
			control.Enabled = enable;
			return wasDisabled;
		}

		internal static bool SetForegroundWindow(IntPtr handle)
		{
			if (IsWindows) return Win32.SetForegroundWindow(handle);
			var form = Control.FromHandle(handle)?.FindForm();
			if (form == null) return false;
			form.Activate();
			return true;
		}

		/// <summary>
		/// The child windows of a window.
		/// </summary>
		internal static List<IntPtr> GetChildWindows(IntPtr parent)
		{
			var result = new List<IntPtr>();
			if (IsWindows)
			{
				var handle = GCHandle.Alloc(result);
				try
				{
					Win32.EnumChildWindows(parent, (hWnd, parameter) =>
					{
						((List<IntPtr>)GCHandle.FromIntPtr(parameter).Target).Add(hWnd);
						return true;
					}, GCHandle.ToIntPtr(handle));
				}
				finally
				{
					handle.Free();
				}
				return result;
			}

			var control = Control.FromHandle(parent);
			if (control != null)
				result.AddRange(control.Controls.Cast<Control>().Select(item => item.Handle));
			return result;
		}

		internal static string GetWindowTitle(IntPtr handle)
		{
			if (!IsWindows) return Control.FromHandle(handle)?.Text ?? string.Empty;
			var length = Win32.GetWindowTextLength(handle);
			var sb = new StringBuilder(length + 1);
			Win32.GetWindowText(handle, sb, sb.Capacity);
			return sb.ToString();
		}

		internal static int GetClassName(IntPtr handle, StringBuilder className, int maxCount)
		{
			if (IsWindows) return Win32.GetClassName(handle, className, maxCount);
			var name = Control.FromHandle(handle)?.GetType().Name ?? string.Empty;
			if (name.Length >= maxCount) name = name.Substring(0, maxCount - 1);
			className.Append(name);
			return name.Length;
		}

		/// <summary>
		/// Screen position of the last message: x in the low word, y in the high word.
		/// </summary>
		internal static int GetMessagePos()
		{
			if (IsWindows) return Win32.GetMessagePos();
			var position = Control.MousePosition;
			return (position.Y << 16) | (position.X & 0xFFFF);
		}

		#endregion

		#region Keys

		/// <summary>
		/// The character a key gives with the keyboard state; off Windows letters, digits and the
		/// space of the US layout.
		/// </summary>
		internal static int ToUnicode(uint virtualKey, uint scanCode, byte[] keyState, StringBuilder buffer, int bufferSize, uint flags)
		{
			if (IsWindows) return Win32.ToUnicode(virtualKey, scanCode, keyState, buffer, bufferSize, flags);

			var key = (Keys)virtualKey;
			var shift = (keyState[(int)Keys.ShiftKey] & 0x80) != 0;
			char c;
			if (key >= Keys.A && key <= Keys.Z)
				c = (char)((shift ? 'A' : 'a') + (key - Keys.A));
			else if (key >= Keys.D0 && key <= Keys.D9 && !shift)
				c = (char)('0' + (key - Keys.D0));
			else if (key >= Keys.NumPad0 && key <= Keys.NumPad9)
				c = (char)('0' + (key - Keys.NumPad0));
			else if (key == Keys.Space)
				c = ' ';
			else
				return 0;
			buffer.Append(c);
			return 1;
		}

		/// <summary>
		/// The text of a shortcut in the keyboard's language, e.g. "Strg+K".
		/// </summary>
		internal static string GetLocalizedKeyString(Keys keys)
		{
			if (keys == Keys.None) return string.Empty;
			var converter = TypeDescriptor.GetConverter(typeof(Keys));
			var parts = new List<string>();
			if ((keys & Keys.Control) != 0) parts.Add(GetKeyName(Keys.ControlKey, converter));
			if ((keys & Keys.Shift) != 0) parts.Add(GetKeyName(Keys.ShiftKey, converter));
			if ((keys & Keys.Alt) != 0) parts.Add(GetKeyName(Keys.Menu, converter));
			parts.Add(GetKeyName(keys & Keys.KeyCode, converter));
			return string.Join("+", parts);
		}

		static string GetKeyName(Keys key, TypeConverter converter)
		{
			if (IsWindows)
			{
				var scanCode = Win32.MapVirtualKey((uint)key, 0);
				var sb = new StringBuilder(64);
				if (Win32.GetKeyNameText((int)(scanCode << 16), sb, sb.Capacity) > 0)
					return sb.ToString();
			}
			switch (key)
			{
				case Keys.ControlKey: return "Ctrl";
				case Keys.ShiftKey: return "Shift";
				case Keys.Menu: return "Alt";
				default: return converter.ConvertToString(key);
			}
		}

		#endregion

		#region Files

		/// <summary>
		/// Reads the processor type from the PE header of an executable; Unknown where the file
		/// cannot be read or is no executable.
		/// </summary>
		internal static PePlatform GetExecutablePlatformSave(string path)
		{
			try
			{
				using (var stream = File.OpenRead(path))
				using (var reader = new BinaryReader(stream))
				{
					if (reader.ReadUInt16() != 0x5A4D) return PePlatform.Unknown;   // "MZ"
					stream.Seek(0x3C, SeekOrigin.Begin);
					var peOffset = reader.ReadInt32();
					stream.Seek(peOffset, SeekOrigin.Begin);
					if (reader.ReadUInt32() != 0x00004550) return PePlatform.Unknown;   // "PE\0\0"
					switch (reader.ReadUInt16())
					{
						case 0x014C: return PePlatform.x86;
						case 0x8664: return PePlatform.x64;
						default: return PePlatform.Unknown;
					}
				}
			}
			catch
			{
				return PePlatform.Unknown;
			}
		}

		#endregion
	}
}
