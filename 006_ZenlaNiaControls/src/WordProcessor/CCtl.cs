using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CCtl : COp
	{
		internal CCtl(WordProcessorControl Tern) : base(Tern) { }
		/// <summary>An input method's composed character (WM_IME_CHAR) is typed like a key's character.</summary>
		internal bool IsImeMessage(int messageId, int wParam, int lParam)
		{
			if (messageId != 0x286) return false;
			OnKeyPress(new System.Windows.Forms.KeyPressEventArgs((char)wParam));
			return true;
		}
		internal void OnDoubleClick(System.Windows.Forms.MouseEventArgs ev) { throw new NotImplementedException(); }
		internal void OnDragDrop(System.Windows.Forms.DragEventArgs ev) { throw new NotImplementedException(); }
		internal void OnDragEnter(System.Windows.Forms.DragEventArgs ev) { throw new NotImplementedException(); }
		internal void OnDragLeave(System.EventArgs ev) { throw new NotImplementedException(); }
		internal void OnDragOver(System.Windows.Forms.DragEventArgs ev) { throw new NotImplementedException(); }
		internal void OnGotFocus(System.EventArgs ev) { throw new NotImplementedException(); }
		internal void OnHScroll(int wParam) { throw new NotImplementedException(); }
		internal void OnKeyDown(System.Windows.Forms.KeyEventArgs ev) { throw new NotImplementedException(); }
		internal void OnKeyPress(System.Windows.Forms.KeyPressEventArgs ev) { throw new NotImplementedException(); }
		internal void OnKeyUp(System.Windows.Forms.KeyEventArgs ev) { throw new NotImplementedException(); }
		internal void OnLostFocus(System.EventArgs ev) { throw new NotImplementedException(); }
		internal void OnMouseDown(System.Windows.Forms.MouseEventArgs ev) { throw new NotImplementedException(); }
		internal void OnMouseMove(System.Windows.Forms.MouseEventArgs ev) { throw new NotImplementedException(); }
		internal void OnMouseUp(System.Windows.Forms.MouseEventArgs ev) { throw new NotImplementedException(); }
		internal void OnMouseWheel(System.Windows.Forms.MouseEventArgs ev) { throw new NotImplementedException(); }
		internal void OnTimer(int wParam, int lParam) { throw new NotImplementedException(); }
		internal void OnVScroll(int wParam) { throw new NotImplementedException(); }
	}
}
