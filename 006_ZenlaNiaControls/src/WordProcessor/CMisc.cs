using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CMisc : COp
	{
		internal CMisc(WordProcessorControl Tern) : base(Tern) { }
		internal int GetClassName(System.IntPtr hTerWnd) { return hTerWnd == IntPtr.Zero ? 0 : e.GetType().Name.Length; }
		internal bool IsLong(System.IntPtr wParam) { long value = wParam.ToInt64(); return value > int.MaxValue || value < int.MinValue; }
		internal void SendActionMessage(int messageId, int wParam, int lParam) { if (e.SendActionMsg) e.SendMessageToParent(2731, messageId, e.CommandId, false); }
		internal bool SendPreprocessMessage(int messageId, int wParam, int lParam) { if (messageId == 2737) e.SendMessageToParent(2732, messageId, e.CommandId, false); return false; }
		internal int TerGetLastMessage(out string message, out string debugMsg) { message = MessageText(e.TerLastMsg); debugMsg = e.TerLastDebugMsg; return e.TerLastMsg; }
		/// <summary>
		/// After a key, paint, scroll, mouse or command message: a wrap left pending is done, and the
		/// host hears of a change of the text (Modified) and of the cursor or selection (TellCursor).
		/// </summary>
		internal void TerPostProcessing(int messageId, int wParam, int lParam)
		{
			if (e.WrapPending && !e.InPainting)
			{
				e.WrapPending = false;
				e.WrapFlag = 1;
				e.draw.PaintTer();
			}
			if (e.TerArg.modified != lastModified)
			{
				lastModified = e.TerArg.modified;
				e.SendMessageToParent(2725, (int)e.hTerWnd, 0, false);
			}
			TellCursor();
		}
		/// <summary>
		/// The host hears (status and tool bars) when the cursor or the selection, its kind or its extent, has
		/// changed since it last heard: after the messages above and after each paint (PaintTer), which also
		/// shows a change made by a call (Select, a command, a key the window takes first).
		/// </summary>
		internal void TellCursor()
		{
			var seen = (e.CurLine, e.CurCol, e.HilightType, e.HilightBegRow, e.HilightBegCol, e.HilightEndRow, e.HilightEndCol);
			if (seen.Equals(lastSeen)) return;
			lastSeen = seen;
			e.SendMessageToParent(TER_UPDATE_STATUSBAR, (int)e.hTerWnd, 0, false);
			e.SendMessageToParent(2729, (int)e.hTerWnd, 0, false);
		}
		internal bool TerResetLastMessage() { e.TerLastMsg = 0; e.TerLastDebugMsg = null; return true; }
		internal bool TerSetCustomMessage(int id, string message) { if (id <= 0 || id >= e.MsgString.Length) return false; e.MsgString[id] = message ?? ""; e.CustomMsg[id] = message != null; return true; }
		internal int TerSetFlags(bool set, int flags) { if (set) e.TerFlags |= flags; else e.TerFlags &= ~flags; return e.TerFlags; }
		internal int TerSetFlags2(bool set, int flags) { if (set) e.TerFlags2 |= flags; else e.TerFlags2 &= ~flags; return e.TerFlags2; }
		internal int TerSetFlags3(bool set, int flags) { if (set) e.TerFlags3 |= flags; else e.TerFlags3 &= ~flags; return e.TerFlags3; }
		internal int TerSetFlags4(bool set, int flags) { if (set) e.TerFlags4 |= flags; else e.TerFlags4 &= ~flags; return e.TerFlags4; }
		internal int TerSetFlags6(bool set, int flags) { if (set) e.TerFlags6 |= flags; else e.TerFlags6 &= ~flags; return e.TerFlags6; }
		internal int TerSetFlags7(bool set, int flags) { if (set) e.TerFlags7 |= flags; else e.TerFlags7 &= ~flags; return e.TerFlags7; }
		internal int TerSetFlags8(bool set, int flags) { if (set) e.TerFlags8 |= flags; else e.TerFlags8 &= ~flags; return e.TerFlags8; }
		internal int TerSetFlags9(bool set, int flags) { if (set) e.TerFlags9 |= flags; else e.TerFlags9 &= ~flags; return e.TerFlags9; }
		internal void TerSetHtnLicenseKey(string key) { tc.HtnLicenseKey = key; }
		/// <summary>
		/// The command a navigation command becomes on a right-to-left line (left and right trade
		/// places) or on rotated text (the arrows turn with the text).
		/// </summary>
		internal int XlateCommandId(int commandId)
		{
			int angle = e.frm.LineTextAngle(e.CurLine);
			if (angle == 90)
			{
				switch (commandId)
				{
					case ID_UP: return ID_RIGHT;
					case ID_DOWN: return ID_LEFT;
					case ID_LEFT: return ID_UP;
					case ID_RIGHT: return ID_DOWN;
				}
			}
			else if (angle == 270)
			{
				switch (commandId)
				{
					case ID_UP: return ID_LEFT;
					case ID_DOWN: return ID_RIGHT;
					case ID_LEFT: return ID_DOWN;
					case ID_RIGHT: return ID_UP;
				}
			}
			else if ((e.text[e.CurLine].flags2 & 32) != 0)
			{
				switch (commandId)
				{
					case ID_LEFT: return ID_RIGHT;
					case ID_RIGHT: return ID_LEFT;
					case ID_NEXT_WORD: return ID_PREV_WORD;
					case ID_PREV_WORD: return ID_NEXT_WORD;
				}
			}
			return commandId;
		}

		private static string WrsLicenseKey;
		private int lastModified;
		private (int, int, int, int, int, int, int) lastSeen = (-1, -1, 0, 0, 0, 0, 0);
		private static string[] messageNames;

		/// <summary>The names of the engine's MSG_ texts in their order.</summary>
		private static string[] MessageNames()
		{
			if (messageNames == null)
			{
				var names = new System.Collections.Generic.List<string>();
				foreach (var p in typeof(ZenlaNia.Controls.Properties.WordProcessorResources).GetProperties(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
					if (p.Name.StartsWith("MSG_", StringComparison.Ordinal)) names.Add(p.Name);
				names.Sort(StringComparer.Ordinal);
				messageNames = names.ToArray();
			}
			return messageNames;
		}

		/// <summary>The number of a message: its place among the engine's MSG_ texts, from 1.</summary>
		internal static int MessageId(string msg)
		{
			string[] names = MessageNames();
			int i = Array.IndexOf(names, msg);
			if (i < 0)
				for (int k = 0; k < names.Length; k++)
					if (ZenlaNia.Controls.Properties.WordProcessorResources.ResourceManager.GetString(names[k]) == msg) { i = k; break; }
			return i + 1;
		}

		/// <summary>The text of message id: the host's own text when it set one, else the engine's.</summary>
		internal string MessageText(int id)
		{
			if (id <= 0) return "";
			if (id < e.CustomMsg.Length && e.CustomMsg[id]) return e.MsgString[id];
			string[] names = MessageNames();
			if (id > names.Length) return "";
			return ZenlaNia.Controls.Properties.WordProcessorResources.ResourceManager.GetString(names[id - 1]) ?? names[id - 1];
		}

		/// <summary>
		/// Reports an error: msg is a message's name (MSG_...) or its text, debug where it arose. It is
		/// kept as the last message (TerGetLastMessage) and shown to the user unless the control runs
		/// without a window, in a server or in the designer; returns false, so callers can return its
		/// result.
		/// </summary>
		internal bool ShowError(string msg, string debug)
		{
			int id = MessageId(msg);
			e.TerLastMsg = id;
			e.TerLastDebugMsg = debug;
			string text = id > 0 ? MessageText(id) : msg;
			if (e.UseWin && !e.InWebServer && !e.InDesignMode())
				ShowMessage(text, e.ProductName, System.Windows.Forms.MessageBoxButtons.OK);
			return false;
		}
		internal static bool TerWrsSetLicenseKey(string key) { WrsLicenseKey = key; return false; }
	}
}
