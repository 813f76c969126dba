using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class COp
	{
		internal bool PrintError(string msg, string debug) { return e.misc.ShowError(msg, debug); }
		/// <summary>Shows a message to the user in a box the user closes.</summary>
		internal void ShowMessage(string str, string title, System.Windows.Forms.MessageBoxButtons buttons)
		{
			System.Windows.Forms.MessageBox.Show(e.IsHandleCreated ? e.TopLevelControl : null, str, title, buttons);
		}
		internal partial struct BITMAPFILEHEADER
		{
			internal uint bfOffBits;
			internal int bfReserved1;
			internal int bfReserved2;
			internal uint bfSize;
			internal int bfType;
			/// <summary>The 14 bytes of the header as a .bmp file holds them (little-endian).</summary>
			internal byte[] GetBytes()
			{
				byte[] bytes = new byte[14];
				BitConverter.GetBytes((ushort)bfType).CopyTo(bytes, 0);
				BitConverter.GetBytes(bfSize).CopyTo(bytes, 2);
				BitConverter.GetBytes((ushort)bfReserved1).CopyTo(bytes, 6);
				BitConverter.GetBytes((ushort)bfReserved2).CopyTo(bytes, 8);
				BitConverter.GetBytes(bfOffBits).CopyTo(bytes, 10);
				return bytes;
			}
		}
		/// <summary>The header of a device independent bitmap, laid out as the bitmap holds it (40 bytes).</summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
		internal partial struct BITMAPINFOHEADER
		{
			internal int biSize;
			internal int biWidth;
			internal int biHeight;
			internal short biPlanes;
			internal short biBitCount;
			internal int biCompression;
			internal int biSizeImage;
			internal int biXPelsPerMeter;
			internal int biYPelsPerMeter;
			internal int biClrUsed;
			internal int biClrImportant;
		}
		/// <summary>The next character position in the text (forward or back) from (l, c); false past either end.</summary>
		internal bool StepChar(ref int l, ref int c, bool forward)
		{
			if (forward)
			{
				for (c++; l < e.TotalLines && c >= e.text[l].len; c = 0) l++;
				return l < e.TotalLines;
			}
			for (c--; l >= 0 && c < 0;) if (--l >= 0) c = e.text[l].len - 1;
			return l >= 0;
		}
		/// <summary>
		/// The run of characters around (l, c) whose formats have the same key: from (l1, c1) up to (l2,
		/// c2), which is past the run.
		/// </summary>
		internal void CharRun(int l, int c, Func<int, string> key, out int l1, out int c1, out int l2, out int c2)
		{
			string k = key(GetCurCfmt(l, c));
			l1 = l; c1 = c;
			int pl = l, pc = c;
			while (StepChar(ref pl, ref pc, false) && key(GetCurCfmt(pl, pc)) == k) { l1 = pl; c1 = pc; }
			l2 = l; c2 = c;
			while (StepChar(ref l2, ref c2, true) && key(GetCurCfmt(l2, c2)) == k) { }
			if (l2 >= e.TotalLines) { l2 = e.TotalLines - 1; c2 = e.text[l2].len; }
		}
		/// <summary>
		/// Takes out the characters from (l1, c1) up to (l2, c2) without wrapping: a line that no longer
		/// ends in a paragraph or cell mark or a break joins the next one, an emptied line goes.
		/// </summary>
		internal void DeleteChars(int l1, int c1, int l2, int c2)
		{
			for (int l = Math.Min(l2, e.TotalLines - 1); l >= l1; l--)
			{
				int from = l == l1 ? c1 : 0, to = l == l2 ? Math.Min(c2, e.text[l].len) : e.text[l].len;
				if (from < to) MoveLineData(l, from, to - from, 'D');
				int len = e.text[l].len;
				char end = len > 0 ? e.text[l].txt[len - 1] : '\0';
				if (len == 0 || (end != e.ParaChar && end != e.CellChar && !LineEndsInBreak(l) && !IsHdrFtrChar(end)))
					e.text[l].flags &= ~3;
				if (len == 0 && l < e.TotalLines - 1) MoveLineArrays(l, 1, 'D');
			}
		}
	}
}
