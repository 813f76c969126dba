using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class COp
	{
		internal bool PrintError(string msg, string debug) { return e.misc.ShowError(msg, debug); }
		internal void RequestPagination(bool p0) { throw new NotImplementedException(); }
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
			internal byte[] GetBytes() { throw new NotImplementedException(); }
		}
		internal partial struct BITMAPINFOHEADER
		{
			internal int biBitCount;
			internal int biClrUsed;
			internal int biSize;
		}
	}
}
