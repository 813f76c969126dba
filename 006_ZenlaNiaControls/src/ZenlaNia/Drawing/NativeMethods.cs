using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ZenlaNia.Drawing
{
	/// <summary>
	/// The Win32 icon calls KnownCursors builds its cursors with. Off Windows the icon handle is
	/// turned into a cursor by the managed cursor class, from the icon's image and hotspot.
	/// </summary>
	internal static class NativeMethods
	{
		private static readonly bool IsWindows = System.Environment.OSVersion.Platform == PlatformID.Win32NT;

		// Cursors made off Windows are kept, so their handles stay valid.
		private static readonly List<System.Windows.Forms.Cursor> _cursors = new List<System.Windows.Forms.Cursor>();

		[StructLayout(LayoutKind.Sequential)]
		public struct IconInfo
		{
			public bool fIcon;
			public int xHotspot;
			public int yHotspot;
			public IntPtr hbmMask;
			public IntPtr hbmColor;
		}

		private static class Win32
		{
			[DllImport("user32.dll")]
			[return: MarshalAs(UnmanagedType.Bool)]
			public static extern bool GetIconInfo(IntPtr hIcon, ref IconInfo pIconInfo);

			[DllImport("user32.dll")]
			public static extern IntPtr CreateIconIndirect(ref IconInfo icon);
		}

		public static bool GetIconInfo(IntPtr hIcon, ref IconInfo pIconInfo)
		{
			if (IsWindows) return Win32.GetIconInfo(hIcon, ref pIconInfo);
			// The icon handle itself stands for its colour bitmap.
			pIconInfo.fIcon = true;
			pIconInfo.hbmColor = hIcon;
			pIconInfo.hbmMask = IntPtr.Zero;
			return true;
		}

		public static IntPtr CreateIconIndirect(ref IconInfo icon)
		{
			if (IsWindows) return Win32.CreateIconIndirect(ref icon);
			using (var bitmap = Bitmap.FromHicon(icon.hbmColor))
			using (var stream = new System.IO.MemoryStream(CursorFile(bitmap, icon.xHotspot, icon.yHotspot)))
			{
				var cursor = new System.Windows.Forms.Cursor(stream);
				lock (_cursors) _cursors.Add(cursor);
				return cursor.Handle;
			}
		}

		/// <summary>
		/// A .cur file with one 32-bit image: header, directory entry, bitmap header, pixels
		/// bottom-up, and an AND mask from the alpha channel.
		/// </summary>
		private static byte[] CursorFile(Bitmap bitmap, int xHotspot, int yHotspot)
		{
			int width = Math.Min(bitmap.Width, 255), height = Math.Min(bitmap.Height, 255);
			int maskStride = ((width + 31) / 32) * 4;
			var pixels = new byte[width * height * 4];
			var mask = new byte[maskStride * height];
			for (int y = 0; y < height; y++)
			{
				int row = height - 1 - y;
				for (int x = 0; x < width; x++)
				{
					var color = bitmap.GetPixel(x, y);
					int i = (row * width + x) * 4;
					pixels[i] = color.B;
					pixels[i + 1] = color.G;
					pixels[i + 2] = color.R;
					pixels[i + 3] = color.A;
					if (color.A < 128) mask[row * maskStride + x / 8] |= (byte)(0x80 >> (x % 8));
				}
			}
			using (var stream = new System.IO.MemoryStream())
			using (var writer = new System.IO.BinaryWriter(stream))
			{
				int imageSize = 40 + pixels.Length + mask.Length;
				writer.Write((short)0);
				writer.Write((short)2);
				writer.Write((short)1);
				writer.Write((byte)width);
				writer.Write((byte)height);
				writer.Write((byte)0);
				writer.Write((byte)0);
				writer.Write((short)xHotspot);
				writer.Write((short)yHotspot);
				writer.Write(imageSize);
				writer.Write(22);
				writer.Write(40);
				writer.Write(width);
				writer.Write(height * 2);
				writer.Write((short)1);
				writer.Write((short)32);
				writer.Write(0);
				writer.Write(pixels.Length + mask.Length);
				writer.Write(0);
				writer.Write(0);
				writer.Write(0);
				writer.Write(0);
				writer.Write(pixels);
				writer.Write(mask);
				writer.Flush();
				return stream.ToArray();
			}
		}
	}
}
