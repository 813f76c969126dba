/*
 * Builds custom Windows Forms cursors from embedded bitmaps, sized for ScalingFactor. Each cursor
 * is made lazily on first read and then cached. Some cursors pick one of several pre-sized bitmaps
 * by scale bands, and the rest stretch a single bitmap through ScaleBitmap. Every custom cursor
 * goes through CreateCursor, which sets the hotspot. Because each Lazy reads ScalingFactor only
 * when its cursor is first created, ScalingFactor must be set before any cursor is read; later
 * changes leave already built cursors at their old size.
 */
using System;
using System.Drawing;

namespace ZenlaNia.Drawing
{
	public static class KnownCursors
	{
		#region Construction

		/// <summary>
		/// Picks the hand bitmap by scale band: below 1.1 uses 24, below 1.35 uses 32, below 1.7
		/// uses 48, and anything higher uses 64.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static System.Windows.Forms.Cursor CreateHandCursorImpl()
		{
			System.Drawing.Bitmap bmp;
			if (ScalingFactor < 1.1f)
				bmp = Properties.Resources.Hand_24;
			else if (ScalingFactor < 1.35f)
				bmp = Properties.Resources.Hand_32;
			else if (ScalingFactor < 1.7f)
				bmp = Properties.Resources.Hand_48;
			else
				bmp = Properties.Resources.Hand_64;

			// The hotspot x is about a third of the width and y is fixed at 2; a 32 px bitmap
			// gives 32 * 0.326 = 10.432, rounded to 10.
			return CreateCursor(bmp, Convert.ToInt32(bmp.Width * .326f), 2);
		}

		#endregion

		#region hand

		private static Lazy<System.Windows.Forms.Cursor> _hand = new Lazy<System.Windows.Forms.Cursor>(() =>
		{
			// The factory and the getter both check design time: the getter keeps design-time
			// reads from forcing the Lazy, and this check covers a first evaluation that happens
			// at design time anyway.
			if (Environment.DesignTime)
				return System.Windows.Forms.Cursors.Default;
			return CreateHandCursorImpl();
		});
		public static System.Windows.Forms.Cursor Hand
		{
			get
			{
				if (Environment.DesignTime)
					return System.Windows.Forms.Cursors.Default;
				return KnownCursors._hand.Value;
			}
		}

		#endregion

		#region HighlightYellowCursor

		private static Lazy<System.Windows.Forms.Cursor> _highlightYellow = new Lazy<System.Windows.Forms.Cursor>(() =>
		{
			var bmp = ScaleBitmap(Properties.Resources.HighlightCursor);
			// The hotspot is at one third of the width and half the height, so a 32x32 bitmap
			// gives (10, 16).
			return CreateCursor(bmp, bmp.Width / 3, bmp.Height / 2);
		});
		public static System.Windows.Forms.Cursor HighlightYellow => _highlightYellow.Value;

		#endregion

		#region HighlightRedCursor

		private static Lazy<System.Windows.Forms.Cursor> _highlightRed = new Lazy<System.Windows.Forms.Cursor>(() =>
		{
			var bmp = ScaleBitmap(Properties.Resources.HighlightRedCursor);
			return CreateCursor(bmp, bmp.Width / 3, bmp.Height / 2);
		});
		public static System.Windows.Forms.Cursor HighlightRed => _highlightRed.Value;

		#endregion

		#region HSplit

		private static Lazy<System.Windows.Forms.Cursor> _hSplit = new Lazy<System.Windows.Forms.Cursor>(() =>
		{
			// At small scales the system split cursor is returned unchanged; larger scales use the
			// 16, 24 or 32 px bitmaps, with bands at 1.35 and 1.7.
			if (ScalingFactor < 1.1f)
				return System.Windows.Forms.Cursors.HSplit;

			System.Drawing.Bitmap bmp;
			if (ScalingFactor < 1.35f)
				bmp = Properties.Resources.HSplit_16;
			else if (ScalingFactor < 1.7f)
				bmp = Properties.Resources.HSplit_24;
			else
				bmp = Properties.Resources.HSplit_32;
			// Both hotspot coordinates come from the width: a 24 px bitmap gives (12, 3).
			return CreateCursor(bmp, bmp.Width / 2, bmp.Width / 7);
		});
		public static System.Windows.Forms.Cursor HSplit => _hSplit.Value;

		#endregion

		#region PanCursor

		static Lazy<System.Windows.Forms.Cursor> _pan = new Lazy<System.Windows.Forms.Cursor>(() =>
		{
			var bmp = ScaleBitmap(Properties.Resources.Pan);
			return CreateCursor(bmp, bmp.Width / 3, bmp.Height / 2);
		});
		public static System.Windows.Forms.Cursor Pan { get => KnownCursors._pan.Value; }

		#endregion

		#region PanMovingCursor

		static Lazy<System.Windows.Forms.Cursor> _panMoving = new Lazy<System.Windows.Forms.Cursor>(() =>
		{
			var bmp = ScaleBitmap(Properties.Resources.PanMoving);
			return CreateCursor(bmp, bmp.Width / 3, bmp.Height / 2);
		});
		public static System.Windows.Forms.Cursor PanMoving { get => KnownCursors._panMoving.Value; }

		#endregion

		#region ScalingFactor

		/// <summary>
		/// At the default of 1.0, ScaleBitmap returns resources as they are and the split cursors
		/// stay the system ones.
		/// </summary>
		static float _scalingFactor = 1.0f;

		public static float ScalingFactor
		{
			get
			{
				return _scalingFactor;
			}
			// Only stores the value; cursors already created keep the size they were built with.
			set
			{
				_scalingFactor = value;
			}
		}

		#endregion

		#region SelectionPlus

		static Lazy<System.Windows.Forms.Cursor> _selectionPlus = new Lazy<System.Windows.Forms.Cursor>(() =>
		{
			var bmp = ScaleBitmap(Properties.Resources.SelectionPlus);
			return CreateCursor(bmp, bmp.Width / 3, bmp.Height / 2);
		});
		public static System.Windows.Forms.Cursor SelectionPlus { get => KnownCursors._selectionPlus.Value; }

		#endregion

		#region SelectionMinus

		static Lazy<System.Windows.Forms.Cursor> _selectionMinus = new Lazy<System.Windows.Forms.Cursor>(() =>
		{
			var bmp = ScaleBitmap(Properties.Resources.SelectionMinus);
			return CreateCursor(bmp, bmp.Width / 3, bmp.Height / 2);
		});
		public static System.Windows.Forms.Cursor SelectionMinus { get => KnownCursors._selectionMinus.Value; }

		#endregion

		#region VSplit

		static Lazy<System.Windows.Forms.Cursor> _vSplit = new Lazy<System.Windows.Forms.Cursor>(() =>
		{
			if (ScalingFactor < 1.1f)
				return System.Windows.Forms.Cursors.VSplit;

			System.Drawing.Bitmap bmp;
			if (ScalingFactor < 1.35f)
				bmp = Properties.Resources.VSplit_16;
			else if (ScalingFactor < 1.7f)
				bmp = Properties.Resources.VSplit_24;
			else
				bmp = Properties.Resources.VSplit_32;

			return CreateCursor(bmp, bmp.Width / 2, bmp.Width / 7);
		});

		public static System.Windows.Forms.Cursor VSplit { get => KnownCursors._vSplit.Value; }

		#endregion

		#region Methods

		/// <summary>
		/// Serializes cursor creation when several threads hit different Lazy cursors at once.
		/// </summary>
		static object _createCursorLocky = new object();

		public static System.Windows.Forms.Cursor CreateCursor(Bitmap bmp, int xHotSpot, int yHotSpot)
		{
			lock (_createCursorLocky)
			{
				// Turns the bitmap into an icon, reads its icon info, overrides the hotspot and
				// marks it as a cursor (fIcon false), then builds a new cursor handle from that
				// info.
				IntPtr ptr = bmp.GetHicon();
				NativeMethods.IconInfo tmp = new NativeMethods.IconInfo();
				NativeMethods.GetIconInfo(ptr, ref tmp);
				tmp.xHotspot = xHotSpot;
				tmp.yHotspot = yHotSpot;
				tmp.fIcon = false;
				ptr = NativeMethods.CreateIconIndirect(ref tmp);
				return new System.Windows.Forms.Cursor(ptr);
			}
		}

		#endregion

		private static Bitmap ScaleBitmap(Bitmap bitmap)
		{
			// Exactly 1.0 returns the same Bitmap object; any other factor returns a new resized
			// copy, so 32x32 at 1.5 becomes 48x48.
			if (ScalingFactor == 1.0f)
				return bitmap;
			var size = new Size(Convert.ToInt32(bitmap.Width * ScalingFactor), Convert.ToInt32(bitmap.Height * ScalingFactor));
			return new Bitmap(bitmap, size);
		}
	}
}
