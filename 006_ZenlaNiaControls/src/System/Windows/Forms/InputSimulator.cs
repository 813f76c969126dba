using System.Runtime.InteropServices;

namespace System.Windows.Forms
{
	/// <summary>
	/// Virtual key codes as Win32 numbers them.
	/// </summary>
	public enum VirtualKeyCode : ushort
	{
		LBUTTON = 0x01,
		RBUTTON = 0x02,
		MBUTTON = 0x04,
		SHIFT = 0x10,
		CONTROL = 0x11,
		MENU = 0x12,
		LMENU = 0xA4,
		RMENU = 0xA5
	}

	/// <summary>
	/// Reads and sends keyboard and mouse input through SendInput (InputType, KeyboardFlag,
	/// XButton). Off Windows the state comes from Windows Forms and input is given to the focused
	/// control.
	/// </summary>
	public static class InputSimulator
	{
		private static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

		[StructLayout(LayoutKind.Sequential)]
		private struct MOUSEKEYBDHARDWAREINPUT
		{
			public int dx;
			public int dy;
			public uint mouseData;
			public uint dwFlags;
			public uint time;
			public IntPtr dwExtraInfo;
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct KEYBDINPUT
		{
			public ushort wVk;
			public ushort wScan;
			public uint dwFlags;
			public uint time;
			public IntPtr dwExtraInfo;
		}

		[StructLayout(LayoutKind.Explicit)]
		private struct INPUT
		{
			[FieldOffset(0)] public uint type;
			[FieldOffset(8)] public MOUSEKEYBDHARDWAREINPUT mouse;
			[FieldOffset(8)] public KEYBDINPUT keyboard;
		}

		private const uint MOUSEEVENTF_LEFTDOWN = 0x0002, MOUSEEVENTF_LEFTUP = 0x0004, MOUSEEVENTF_RIGHTDOWN = 0x0008, MOUSEEVENTF_RIGHTUP = 0x0010;

		[DllImport("user32.dll")]
		private static extern short GetAsyncKeyState(ushort virtualKeyCode);

		[DllImport("user32.dll", SetLastError = true)]
		private static extern uint SendInput(uint numberOfInputs, INPUT[] inputs, int sizeOfInputStructure);

		public static bool IsKeyDown(VirtualKeyCode keyCode)
		{
			if (IsWindows) return (GetAsyncKeyState((ushort)keyCode) & 0x8000) != 0;
			switch (keyCode)
			{
				case VirtualKeyCode.LBUTTON: return (Control.MouseButtons & MouseButtons.Left) != 0;
				case VirtualKeyCode.RBUTTON: return (Control.MouseButtons & MouseButtons.Right) != 0;
				case VirtualKeyCode.MBUTTON: return (Control.MouseButtons & MouseButtons.Middle) != 0;
				case VirtualKeyCode.SHIFT: return (Control.ModifierKeys & Keys.Shift) != 0;
				case VirtualKeyCode.CONTROL: return (Control.ModifierKeys & Keys.Control) != 0;
				case VirtualKeyCode.MENU:
				case VirtualKeyCode.LMENU: return (Control.ModifierKeys & Keys.Alt) != 0;
				// Right Alt (AltGr) reaches Windows Forms as Ctrl+Alt.
				case VirtualKeyCode.RMENU: return (Control.ModifierKeys & (Keys.Control | Keys.Alt)) == (Keys.Control | Keys.Alt);
			}
			return false;
		}

		/// <summary>
		/// Presses and releases a key or mouse button.
		/// </summary>
		public static void SimulateKeyPress(VirtualKeyCode keyCode)
		{
			if (IsWindows)
			{
				var inputs = new INPUT[2];
				switch (keyCode)
				{
					case VirtualKeyCode.LBUTTON:
					case VirtualKeyCode.RBUTTON:
						inputs[0].type = inputs[1].type = (uint)InputType.MOUSE;
						inputs[0].mouse.dwFlags = keyCode == VirtualKeyCode.LBUTTON ? MOUSEEVENTF_LEFTDOWN : MOUSEEVENTF_RIGHTDOWN;
						inputs[1].mouse.dwFlags = keyCode == VirtualKeyCode.LBUTTON ? MOUSEEVENTF_LEFTUP : MOUSEEVENTF_RIGHTUP;
						break;
					default:
						inputs[0].type = inputs[1].type = (uint)InputType.KEYBOARD;
						inputs[0].keyboard.wVk = inputs[1].keyboard.wVk = (ushort)keyCode;
						inputs[1].keyboard.dwFlags = (uint)KeyboardFlag.KEYUP;
						break;
				}
				SendInput(2, inputs, Marshal.SizeOf(typeof(INPUT)));
				return;
			}
			// A right click opens the focused control's context menu at the mouse position.
			var form = Form.ActiveForm;
			var control = form?.ActiveControl ?? form;
			if (keyCode == VirtualKeyCode.RBUTTON && control?.ContextMenuStrip != null)
				control.ContextMenuStrip.Show(Control.MousePosition);
		}
	}
}
