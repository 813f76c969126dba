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
	}
}
