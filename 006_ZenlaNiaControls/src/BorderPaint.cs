/*
 * Gives a window a one-pixel custom frame. CalculateNonClientArea shrinks the proposed client
 * rectangle by one pixel on each side, DrawNonClientArea paints a rectangle over that reserved
 * outer ring through the window DC, and InvalidateNC makes Windows recompute and repaint the
 * frame. The inset and the drawn rectangle both assume a one-pixel width, so they must change
 * together.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Drawing;

namespace ZenlaNia.Controls
{
	public static class BorderPaint
	{
		/// <summary>
		/// Field order matches the Win32 RECT layout, which the marshalling relies on.
		/// </summary>
		public struct ApiRect
		{
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;
		}

		/// <summary>
		/// Mirrors the NCCALCSIZE_PARAMS layout; lppos is kept so the struct size matches when it
		/// is written back.
		/// </summary>
		public struct NcCalcSizeParams
		{
			public ApiRect rgrc0;
			public ApiRect rgrc1;
			public ApiRect rgrc2;
			nint lppos;
		}

		public static void CalculateNonClientArea(ref Message m)
		{
			// A zero wParam means lParam points to a single rectangle; otherwise it points to the
			// params block, whose first rectangle is the proposed client area. Example:
			// (0,0,100,50) becomes (1,1,99,49).
			if (m.WParam == IntPtr.Zero)
			{
				var rc = (ApiRect)Marshal.PtrToStructure(m.LParam, typeof(ApiRect));

				rc.Left++;
				rc.Top++;
				rc.Right--;
				rc.Bottom--;

				Marshal.StructureToPtr(rc, m.LParam, true);
			}
			else
			{
				var nc = (NcCalcSizeParams)Marshal.PtrToStructure(m.LParam, typeof(NcCalcSizeParams));

				nc.rgrc0.Left++;
				nc.rgrc0.Top++;
				nc.rgrc0.Right--;
				nc.rgrc0.Bottom--;

				Marshal.StructureToPtr(nc, m.LParam, true);
			}
		}

		public static void DrawNonClientArea(ref Message m, Control control, bool focused)
		{
			var hdc = NativeMethods.GetWindowDCSave(m.HWnd);

			if (hdc == IntPtr.Zero)
				return;

			try
			{
				using (var graphic = Graphics.FromHdc(hdc))
				{
					// Width-1 and Height-1 because DrawRectangle covers one extra pixel: a 100x50
					// control gets lines at x=0 and x=99, exactly the ring reserved by
					// CalculateNonClientArea.
					var r = new Rectangle(0, 0, control.Width - 1, control.Height - 1);

					if (focused)
					{
						graphic.DrawRectangle(KnownPens.DarkLineGray, r);
					}
					else
					{
						graphic.DrawRectangle(KnownPens.LineGray, r);
					}
				}
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex);
			}
			finally
			{
				// Runs even when drawing throws; the exception is reported to telemetry and
				// swallowed.
				NativeMethods.RelaseWindowDCSave(m.HWnd);
			}
		}

		public static void DrawNonClientArea(ref Message m, Control control, Color color)
		{
			var hdc = NativeMethods.GetWindowDCSave(m.HWnd);

			if (hdc == IntPtr.Zero)
				return;

			try
			{
				using (var graphic = Graphics.FromHdc(hdc))
				{
					using (var p = new Pen(color))
					{
						var r = new Rectangle(0, 0, control.Width - 1, control.Height - 1);
						graphic.DrawRectangle(p, r);
					}
				}
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex);
			}
			finally
			{
				NativeMethods.RelaseWindowDCSave(m.HWnd);
			}
		}

		public static void InvalidateNC(nint handle)
		{
			// The frame-changed flag makes Windows recalculate and repaint the non-client area,
			// while the other flags keep position, size, Z-order and activation as they are.
			NativeMethods.SetWindowPos(handle, IntPtr.Zero, 0, 0, 0, 0, NativeMethods.SWP_NoMove | NativeMethods.SWP_NoSize | NativeMethods.SWP_NoZOrder | NativeMethods.SWP_NoActivate | NativeMethods.SWP_FrameChanged);
		}
	}
}
