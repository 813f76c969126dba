using System;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Windows.Media;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
	/// <summary>
	/// Turns the Windows Forms and GDI+ objects that the program's shared resources hold (cursors, colours) into their
	/// WPF counterparts.
	/// </summary>
	internal static class GraphicFrameworkConverter
	{
		/// <summary>
		/// A WPF cursor over the same native cursor handle; the Windows Forms cursor keeps owning the handle.
		/// </summary>
		public static System.Windows.Input.Cursor ToWpfCursor(System.Windows.Forms.Cursor cursor)
		{
			if (cursor == null)
				return null;

			return CursorInteropHelper.Create(new CursorHandle(cursor.Handle));
		}

		/// <summary>
		/// A frozen solid brush of the colour, alpha included.
		/// </summary>
		public static Brush ToWPFColor(this System.Drawing.Color color)
		{
			var brush = new SolidColorBrush(Color.FromArgb(color.A, color.R, color.G, color.B));
			brush.Freeze();
			return brush;
		}

		private sealed class CursorHandle : SafeHandle
		{
			public CursorHandle(IntPtr handle) : base(IntPtr.Zero, false)
			{
				SetHandle(handle);
			}

			public override bool IsInvalid => handle == IntPtr.Zero;

			protected override bool ReleaseHandle() => true;
		}
	}
}
