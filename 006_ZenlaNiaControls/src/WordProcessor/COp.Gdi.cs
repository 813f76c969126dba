using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// The engine's GDI-style drawing wrappers, done over System.Drawing on every platform.
	/// <list type="bullet">
	/// <item>Device-context state (font, text and background colour, background mode, pen, pen
	/// position, saved states) is kept per Graphics. A Graphics starts as a new device context does:
	/// black text, white background, opaque background mode, no font selected.</item>
	/// <item>Font handles are those of COp.FontHandle (COp.Layout.cs): OurSetFont, GetTextExtentPoint
	/// and SelectObject take them and DeleteObject releases one (the Font itself stays with its
	/// owner). A handle no font is registered under selects e.TerCurFont, which the engine sets before
	/// it selects a handle.</item>
	/// <item>Pen handles come from CreatePen/ExtCreatePen (a copy of the pen) and are freed by
	/// DeleteObject.</item>
	/// <item>Op DCs: GetOpDC opens a device context on a Graphics in a free e.OpGr slot until
	/// ReleaseOpDC. On Windows it is a real HDC (the buffer's memory DC e.hBufDC for e.BufGr when
	/// there is one, else gr.GetHdc()) whose viewport origin follows the Graphics' translation, and
	/// the wrappers then draw through a Graphics made on that HDC; elsewhere the slot's hDC stays 0,
	/// the handle returned is a token standing for the Graphics, and the wrappers draw on it.</item>
	/// </list>
	/// </summary>
	internal partial class COp
	{
		#region Device-context state

		private sealed class DcState
		{
			internal Font Font;
			internal IntPtr HFont;
			internal Color TextColor = Color.Black;
			internal Color BkColor = Color.White;
			internal int BkMode = OPAQUE;
			internal IntPtr HPen;
			internal Point Pos;
			internal IntPtr OpDC;
			internal Graphics Surface;
			internal Stack<SavedDc> Saved;
		}

		private struct SavedDc
		{
			internal GraphicsState State;
			internal Font Font;
			internal IntPtr HFont;
			internal Color TextColor, BkColor;
			internal int BkMode;
			internal IntPtr HPen;
		}

		private static readonly ConditionalWeakTable<Graphics, DcState> dcStates = new ConditionalWeakTable<Graphics, DcState>();
		// Pen handles, and the op DCs open now (handle to the Graphics it was opened on).
		private static readonly Dictionary<IntPtr, Pen> penHandles = new Dictionary<IntPtr, Pen>();
		private static readonly Dictionary<IntPtr, Graphics> opDcs = new Dictionary<IntPtr, Graphics>();

		/// <summary>Draws text from its top left corner with no padding, as GDI places text.</summary>
		private static readonly StringFormat TypoFormat = MakeTypoFormat();

		private static StringFormat MakeTypoFormat()
		{
			StringFormat format = (StringFormat)StringFormat.GenericTypographic.Clone();
			format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
			return format;
		}

		private static DcState State(Graphics gr)
		{
			return dcStates.GetValue(gr, g => new DcState());
		}

		/// <summary>What the wrappers draw on: the Graphics made on a real op DC while one is open, else gr.</summary>
		internal static Graphics Surface(Graphics gr)
		{
			DcState s;
			return dcStates.TryGetValue(gr, out s) && s.Surface != null ? s.Surface : gr;
		}

		/// <summary>A colour as a device context holds it: opaque, as a 0x00BBGGRR value is.</summary>
		private static Color Opaque(Color color)
		{
			return Color.FromArgb(color.R, color.G, color.B);
		}

		private Font CurrentFont(DcState s)
		{
			return s.Font ?? e.TerCurFont ?? Control.DefaultFont;
		}

		private static Pen PenFromHandle(IntPtr h)
		{
			Pen pen;
			lock (penHandles) return penHandles.TryGetValue(h, out pen) ? pen : null;
		}
		#endregion

		#region Fonts, pens and other objects

		/// <summary>Selects the font of a handle into the Graphics and returns the handle selected before.</summary>
		internal IntPtr OurSetFont(Graphics gr, IntPtr hFont)
		{
			DcState s = State(gr);
			IntPtr old = s.HFont;
			s.Font = FontFromHandle(hFont) ?? e.TerCurFont;
			s.HFont = hFont;
			return old;
		}

		internal IntPtr CreatePen(Pen shadowPen)
		{
			return ExtCreatePen(shadowPen);
		}

		/// <summary>A handle for a copy of the pen; DeleteObject frees it.</summary>
		internal IntPtr ExtCreatePen(Pen solidPen)
		{
			if (solidPen == null) return IntPtr.Zero;
			IntPtr h = Win32.NewToken();
			lock (penHandles) penHandles[h] = (Pen)solidPen.Clone();
			return h;
		}

		/// <summary>
		/// Selects a pen or font handle into an op DC and returns the handle selected before (0 selects
		/// the default pen again). Other objects and DCs go to the system.
		/// </summary>
		internal IntPtr SelectObject(IntPtr hOpDC, IntPtr hPen)
		{
			Graphics gr = DcGraphics(hOpDC);
			Font font = FontFromHandle(hPen);
			if (gr == null || (font == null && PenFromHandle(hPen) == null && hPen != IntPtr.Zero)) return Win32.SelectObject(hOpDC, hPen);
			DcState s = State(gr);
			IntPtr old;
			if (font != null)
			{
				old = s.HFont;
				s.Font = font;
				s.HFont = hPen;
			}
			else
			{
				old = s.HPen;
				s.HPen = hPen;
			}
			return old;
		}

		/// <summary>Frees a pen or font handle; other handles (regions, bitmaps) go to the system.</summary>
		internal void DeleteObject(IntPtr hRgn)
		{
			Pen pen;
			lock (penHandles)
				if (penHandles.TryGetValue(hRgn, out pen)) penHandles.Remove(hRgn);
			if (pen != null) pen.Dispose();
			else if (FontFromHandle(hRgn) != null) ReleaseFontHandle(hRgn);
			else Win32.DeleteObject(hRgn);
		}
		#endregion

		#region Text

		internal Color SetTextColor(Graphics gr, Color colorB)
		{
			DcState s = State(gr);
			Color old = s.TextColor;
			s.TextColor = Opaque(colorB);
			return old;
		}

		internal Color GetTextColor(Graphics gr)
		{
			return State(gr).TextColor;
		}

		internal Color SetBkColor(Graphics gr, Color colorA)
		{
			DcState s = State(gr);
			Color old = s.BkColor;
			s.BkColor = Opaque(colorA);
			return old;
		}

		/// <summary>Sets TRANSPARENT (1) or OPAQUE (2) background mode and returns the mode before.</summary>
		internal int SetBkMode(Graphics gr, int mode)
		{
			DcState s = State(gr);
			int old = s.BkMode;
			s.BkMode = mode;
			return old;
		}

		internal int GetBkMode(Graphics gr)
		{
			return State(gr).BkMode;
		}

		/// <summary>Height of a font's character cell (ascent and descent) in pixels of the Graphics.</summary>
		private static int CellHeight(Graphics g, Font font)
		{
			FontFamily family = font.FontFamily;
			FontStyle style = font.Style;
			float lineHeight = font.GetHeight(g);
			int spacing = family.GetLineSpacing(style);
			if (spacing <= 0) return (int)Math.Ceiling(lineHeight);
			return (int)Math.Ceiling(lineHeight * (family.GetCellAscent(style) + family.GetCellDescent(style)) / spacing);
		}

		private static int TextWidth(Graphics g, Font font, string str)
		{
			if (str.Length == 0) return 0;
			return (int)Math.Round(g.MeasureString(str, font, PointF.Empty, TypoFormat).Width);
		}

		/// <summary>Width and cell height of the first count characters in the font.</summary>
		internal void GetTextExtentPoint(Graphics gr, Font font, string str, int count, out SIZE size)
		{
			Graphics g = Surface(gr);
			if (font == null) font = CurrentFont(State(gr));
			if (str == null) str = "";
			count = Math.Max(0, Math.Min(count, str.Length));
			size.cx = TextWidth(g, font, str.Substring(0, count));
			size.cy = CellHeight(g, font);
		}

		internal void GetTextExtentPoint(Graphics gr, IntPtr hFont, string str, int count, out SIZE size)
		{
			GetTextExtentPoint(gr, FontFromHandle(hFont) ?? CurrentFont(State(gr)), str, count, out size);
		}

		/// <summary>
		/// Draws count characters with their top left corner at x,y in the Graphics' font and text colour;
		/// dx holds each character's advance (null: the font's own). ETO_OPAQUE first fills rect with the
		/// background colour, ETO_CLIPPED clips to rect, ETO_RTLREADING lays the characters out right to
		/// left; in opaque background mode the text's own cells are filled too.
		/// </summary>
		internal int ExtTextOut(Graphics gr, int x, int y, int options, RECT rect, char[] text, int count, int[] dx)
		{
			Graphics g = Surface(gr);
			DcState s = State(gr);
			System.Drawing.Rectangle r = ToRectangle(rect);
			GraphicsState clipped = null, upright = null;
			if (True(options & ETO_CLIPPED))
			{
				clipped = g.Save();
				g.IntersectClip(r);
			}
			try
			{
				if (True(options & ETO_OPAQUE) && r.Width > 0 && r.Height > 0)
					using (Brush brush = new SolidBrush(s.BkColor)) g.FillRectangle(brush, r);
				// A turned font (a sideways comment's) draws its line turned about x,y, its cell's top left
				// corner, as a font with an escapement does.
				int angle = FontAngle(s.HFont);
				if (text != null && count > 0 && angle != 0)
				{
					upright = g.Save();
					g.TranslateTransform(x, y);
					g.RotateTransform(-angle);
					x = y = 0;
				}
				if (text != null && count > 0)
					DrawChars(g, s, x, y, text, Math.Min(count, text.Length), dx, True(options & ETO_RTLREADING));
			}
			finally
			{
				if (upright != null) g.Restore(upright);
				if (clipped != null) g.Restore(clipped);
			}
			return 1;
		}

		internal int ExtTextOut(Graphics gr, int x, int y, int options, char[] text, int count, int[] dx)
		{
			RECT none = default(RECT);
			return ExtTextOut(gr, x, y, options & ~(ETO_OPAQUE | ETO_CLIPPED), none, text, count, dx);
		}

		internal void TextOut(Graphics gr, int x, int y, string breakString, int length)
		{
			if (breakString == null) return;
			ExtTextOut(gr, x, y, 0, breakString.ToCharArray(), Math.Min(length, breakString.Length), null);
		}

		private void DrawChars(Graphics g, DcState s, int x, int y, char[] text, int count, int[] dx, bool rtl)
		{
			Font font = CurrentFont(s);
			string str = new string(text, 0, count);
			if (dx == null && rtl)
			{
				dx = new int[count];
				for (int i = 0; i < count; i++) dx[i] = TextWidth(g, font, str.Substring(i, 1));
			}
			int total = 0;
			if (dx != null)
				for (int i = 0; i < count && i < dx.Length; i++) total += dx[i];
			else
				total = TextWidth(g, font, str);

			if (s.BkMode == OPAQUE)
				using (Brush back = new SolidBrush(s.BkColor)) g.FillRectangle(back, x, y, total, CellHeight(g, font));

			using (Brush brush = new SolidBrush(s.TextColor))
			{
				if (dx == null)
				{
					g.DrawString(str, font, brush, x, y, TypoFormat);
					return;
				}
				int pos = 0;
				for (int i = 0; i < count && i < dx.Length; i++)
				{
					// A surrogate pair is one character drawn in the first one's cell.
					int n = char.IsHighSurrogate(text[i]) && i + 1 < count ? 2 : 1;
					int width = dx[i] + (n == 2 && i + 1 < dx.Length ? dx[i + 1] : 0);
					int cx = rtl ? x + total - pos - width : x + pos;
					if (!char.IsWhiteSpace(text[i]))
						g.DrawString(str.Substring(i, n), font, brush, cx, y, TypoFormat);
					pos += width;
					i += n - 1;
				}
			}
		}

		/// <summary>Draws a string in a rectangle, broken into lines at words with DT_WORDBREAK (16); returns the height drawn.</summary>
		internal int DrawText(Graphics gr, string str, Font font, Color color, RECT rect, int flags)
		{
			Graphics g = Surface(gr);
			RectangleF r = FromRect(rect);
			using (StringFormat format = new StringFormat())
			using (Brush brush = new SolidBrush(color))
			{
				if (False(flags & 16)) format.FormatFlags |= StringFormatFlags.NoWrap;
				g.DrawString(str, font, brush, r, format);
				return (int)Math.Ceiling(g.MeasureString(str, font, new SizeF(r.Width, float.MaxValue), format).Height);
			}
		}
		#endregion

		#region Shapes

		internal void FillRect(Graphics gr, Color brushColor, ref RECT rect)
		{
			using (Brush brush = new SolidBrush(brushColor)) Surface(gr).FillRectangle(brush, ToRectangle(rect));
		}

		internal void Rectangle(Graphics gr, Pen pen, int x, int y, int width, int height)
		{
			Surface(gr).DrawRectangle(pen, x, y, width, height);
		}

		/// <summary>A polygon filled in one colour, its outline included.</summary>
		internal void Polygon(Graphics gr, Color brushColor, Point[] pt)
		{
			using (Pen pen = new Pen(brushColor)) Polygon(gr, true, brushColor, pen, pt);
		}

		internal void Polygon(Graphics gr, bool fill, Color brushColor, Pen pen, Point[] pt)
		{
			Graphics g = Surface(gr);
			if (fill)
				using (Brush brush = new SolidBrush(brushColor)) g.FillPolygon(brush, pt);
			if (pen != null) g.DrawPolygon(pen, pt);
		}

		internal void Ellipse(Graphics gr, bool fill, Color brushColor, Pen pen, RECT rect)
		{
			Graphics g = Surface(gr);
			System.Drawing.Rectangle r = ToRectangle(rect);
			if (fill)
				using (Brush brush = new SolidBrush(brushColor)) g.FillEllipse(brush, r);
			if (pen != null) g.DrawEllipse(pen, r);
		}

		/// <summary>A rectangle whose corners are quarters of an arcWidth by arcHeight ellipse.</summary>
		internal void RoundRect(Graphics gr, bool fill, Color brushColor, Pen pen, RECT rect, int arcWidth, int arcHeight)
		{
			Graphics g = Surface(gr);
			System.Drawing.Rectangle r = ToRectangle(rect);
			int w = Math.Min(arcWidth, r.Width), h = Math.Min(arcHeight, r.Height);
			using (GraphicsPath path = new GraphicsPath())
			{
				if (w <= 0 || h <= 0)
					path.AddRectangle(r);
				else
				{
					path.AddArc(r.Left, r.Top, w, h, 180, 90);
					path.AddArc(r.Right - w, r.Top, w, h, 270, 90);
					path.AddArc(r.Right - w, r.Bottom - h, w, h, 0, 90);
					path.AddArc(r.Left, r.Bottom - h, w, h, 90, 90);
					path.CloseFigure();
				}
				if (fill)
					using (Brush brush = new SolidBrush(brushColor)) g.FillPath(brush, path);
				if (pen != null) g.DrawPath(pen, path);
			}
		}

		/// <summary>
		/// The part of the ellipse in rect that runs counterclockwise from the ray through begX,begY to the
		/// ray through endX,endY; the whole ellipse when the two rays are the same.
		/// </summary>
		internal void Arc(Graphics gr, Pen pen, RECT rect, int begX, int begY, int endX, int endY)
		{
			System.Drawing.Rectangle r = ToRectangle(rect);
			if (pen == null || r.Width <= 0 || r.Height <= 0) return;
			double cx = r.Left + r.Width / 2.0, cy = r.Top + r.Height / 2.0;
			double begin = Math.Atan2(begY - cy, begX - cx) * 180 / PI;
			double end = Math.Atan2(endY - cy, endX - cx) * 180 / PI;
			double sweep = ((begin - end) % 360 + 360) % 360;
			if (sweep == 0) sweep = 360;
			Surface(gr).DrawArc(pen, r, (float)begin, (float)-sweep);
		}

		internal void SetPixel(Graphics gr, int ii, int y1, Color color)
		{
			using (Brush brush = new SolidBrush(color)) Surface(gr).FillRectangle(brush, ii, y1, 1, 1);
		}

		/// <summary>Moves the pen position of an op DC.</summary>
		internal bool MoveToEx(IntPtr hDC, int x, int y, IntPtr pPt)
		{
			Graphics gr = DcGraphics(hDC);
			if (gr == null) return Win32.MoveToEx(hDC, x, y, pPt);
			State(gr).Pos = new Point(x, y);
			return true;
		}

		/// <summary>Draws from the pen position of an op DC to x,y with its pen and moves the position there.</summary>
		internal bool LineTo(IntPtr hDC, int x, int y)
		{
			Graphics gr = DcGraphics(hDC);
			if (gr == null) return Win32.LineTo(hDC, x, y);
			DcState s = State(gr);
			Pen pen = PenFromHandle(s.HPen) ?? Pens.Black;
			Surface(gr).DrawLine(pen, s.Pos, new Point(x, y));
			s.Pos = new Point(x, y);
			return true;
		}
		#endregion

		#region Coordinates, states and clipping

		/// <summary>Logical (window origin) coordinates to device coordinates of the Graphics.</summary>
		internal void LPtoDP(Graphics gr, Point[] box)
		{
			using (Matrix toDevice = DeviceMatrix(gr)) toDevice.TransformPoints(box);
		}

		/// <summary>
		/// The Graphics' world to device transform: its transform and then its page unit and scale
		/// (Display is a pixel on the screen and 1/100 inch when printing). Made from the matrix, as
		/// Mono's Graphics.TransformPoints is not implemented.
		/// </summary>
		private Matrix DeviceMatrix(Graphics g)
		{
			Matrix matrix = g.Transform;
			float perInch;
			switch (g.PageUnit)
			{
				case GraphicsUnit.Display: perInch = e.InPrinting ? 100 : 0; break;
				case GraphicsUnit.Point: perInch = 72; break;
				case GraphicsUnit.Inch: perInch = 1; break;
				case GraphicsUnit.Document: perInch = 300; break;
				case GraphicsUnit.Millimeter: perInch = 25.4f; break;
				default: perInch = 0; break;
			}
			float scaleX = g.PageScale * (perInch > 0 ? g.DpiX / perInch : 1), scaleY = g.PageScale * (perInch > 0 ? g.DpiY / perInch : 1);
			if (scaleX != 1 || scaleY != 1) matrix.Scale(scaleX, scaleY, MatrixOrder.Append);
			return matrix;
		}

		/// <summary>A point in the text window's coordinates (window origin) as a client point of the control.</summary>
		internal Point OurPointToClient(Point size_loc)
		{
			return new Point(size_loc.X - e.TerWinOrgX + e.TerWinRect.left, size_loc.Y - e.TerWinOrgY + e.TerWinRect.top);
		}

		/// <summary>Saves the Graphics' transform and clip and its DC state; returns the save level (1 for the first).</summary>
		internal int SaveDC(Graphics gr)
		{
			DcState s = State(gr);
			if (s.Saved == null) s.Saved = new Stack<SavedDc>();
			s.Saved.Push(new SavedDc
			{
				State = Surface(gr).Save(),
				Font = s.Font,
				HFont = s.HFont,
				TextColor = s.TextColor,
				BkColor = s.BkColor,
				BkMode = s.BkMode,
				HPen = s.HPen
			});
			return s.Saved.Count;
		}

		/// <summary>Restores the state saved at level restoreId, or that many levels back when negative.</summary>
		internal void RestoreDC(Graphics gr, int restoreId)
		{
			DcState s = State(gr);
			if (s.Saved == null || s.Saved.Count == 0) return;
			int level = restoreId < 0 ? s.Saved.Count + restoreId + 1 : restoreId;
			if (level < 1 || level > s.Saved.Count) return;
			SavedDc saved = s.Saved.Pop();
			while (s.Saved.Count >= level) saved = s.Saved.Pop();
			Surface(gr).Restore(saved.State);
			s.Font = saved.Font;
			s.HFont = saved.HFont;
			s.TextColor = saved.TextColor;
			s.BkColor = saved.BkColor;
			s.BkMode = saved.BkMode;
			s.HPen = saved.HPen;
		}

		/// <summary>
		/// Clips the Graphics to a region given in device coordinates; IntPtr.Zero removes the clipping.
		/// A region is a system object: off Windows it is the rectangle CreateRectRgn was given.
		/// </summary>
		internal void SelectClipRgn(Graphics gr, IntPtr hRgn)
		{
			Graphics g = Surface(gr);
			if (hRgn == IntPtr.Zero)
			{
				g.ResetClip();
				return;
			}
			System.Drawing.Rectangle rect = System.Drawing.Rectangle.Empty;
			if (!Win32.IsWindows && !Win32.RegionRect(hRgn, out rect)) return;
			using (Region region = Win32.IsWindows ? Region.FromHrgn(hRgn) : new Region(rect))
			using (Matrix toWorld = g.Transform)
			{
				toWorld.Invert();
				region.Transform(toWorld);
				g.Clip = region;
			}
		}
		#endregion

		#region Op DCs and copies

		private int OpSlot(Graphics gr)
		{
			for (int i = 0; i < e.TotalOpGrs; i++)
				if (e.OpGr[i].gr != null && ReferenceEquals(e.OpGr[i].gr, gr)) return i;
			return -1;
		}

		/// <summary>The Graphics an op DC handle was opened on, while it is open.</summary>
		private Graphics DcGraphics(IntPtr hDC)
		{
			Graphics gr;
			lock (opDcs)
				if (hDC == IntPtr.Zero || !opDcs.TryGetValue(hDC, out gr)) return null;
			return OpSlot(gr) >= 0 ? gr : null;
		}

		internal bool OpDCIsOpen(Graphics gr)
		{
			return gr != null && OpSlot(gr) >= 0;
		}

		/// <summary>Opens an op DC on the Graphics (or returns the one open) and returns its handle.</summary>
		internal IntPtr GetOpDC(Graphics terGr)
		{
			if (terGr == null) return IntPtr.Zero;
			DcState s = State(terGr);
			if (OpSlot(terGr) >= 0) return s.OpDC;

			int slot = 0;
			while (slot < e.TotalOpGrs && e.OpGr[slot].gr != null) slot++;
			if (e.OpGr == null || slot >= e.OpGr.Length) e.OpGr = ReAlloc(e.OpGr, slot + 4);
			if (slot >= e.TotalOpGrs) e.TotalOpGrs = slot + 1;

			lock (opDcs)
			{
				// Slots that the engine emptied itself leave their handles behind.
				List<IntPtr> stale = new List<IntPtr>();
				foreach (KeyValuePair<IntPtr, Graphics> dc in opDcs)
					if (OpSlot(dc.Value) < 0) stale.Add(dc.Key);
				foreach (IntPtr h in stale) opDcs.Remove(h);
			}

			IntPtr hDC = IntPtr.Zero;
			if (Win32.IsWindows)
			{
				Matrix transform = terGr.Transform;
				hDC = ReferenceEquals(terGr, e.BufGr) && e.hBufDC != IntPtr.Zero ? e.hBufDC : terGr.GetHdc();
				s.Surface = Graphics.FromHdc(hDC);
				s.Surface.Transform = transform;
				Win32.SetViewportOrgEx(hDC, (int)transform.OffsetX, (int)transform.OffsetY, 0);
				transform.Dispose();
				s.OpDC = hDC;
			}
			else
				s.OpDC = Win32.NewToken();
			e.OpGr[slot].gr = terGr;
			e.OpGr[slot].hDC = hDC;
			lock (opDcs) opDcs[s.OpDC] = terGr;
			return s.OpDC;
		}

		internal void ReleaseOpDC(Graphics terGr)
		{
			if (terGr == null) return;
			int slot = OpSlot(terGr);
			if (slot < 0) return;
			DcState s = State(terGr);
			if (s.Surface != null)
			{
				s.Surface.Dispose();
				s.Surface = null;
			}
			IntPtr hDC = e.OpGr[slot].hDC;
			if (hDC != IntPtr.Zero && hDC != e.hBufDC) terGr.ReleaseHdc(hDC);
			lock (opDcs) opDcs.Remove(s.OpDC);
			s.OpDC = IntPtr.Zero;
			e.OpGr[slot].gr = null;
			e.OpGr[slot].hDC = IntPtr.Zero;
		}

		/// <summary>Closes the op DC of the Graphics, as ReleaseOpDC(gr) does.</summary>
		internal void ReleaseOpDC(Graphics gr, bool unused)
		{
			ReleaseOpDC(gr);
		}

		/// <summary>The bitmap behind a device context the engine copies from: the buffer or the background picture.</summary>
		private Bitmap DcBitmap(IntPtr hDC)
		{
			if (hDC == IntPtr.Zero) return null;
			if (hDC == e.hBkPictDC) return e.BkPictBM;
			if (hDC == e.hBufDC) return e.BufBM;
			Graphics gr = DcGraphics(hDC);
			if (gr == null) return null;
			if (ReferenceEquals(gr, e.BufGr)) return e.BufBM;
			if (ReferenceEquals(gr, e.BkPictGr)) return e.BkPictBM;
			return null;
		}

		/// <summary>Copies a width by height block from a device context to x,y of the Graphics (SRCCOPY).</summary>
		internal bool BitBlt(Graphics gr, int x, int y, int width, int height, IntPtr hSrcDC, int srcX, int srcY, int rop)
		{
			if (Win32.IsWindows)
			{
				bool opened = !OpDCIsOpen(gr);
				bool done = Win32.BitBlt(GetOpDC(gr), x, y, width, height, hSrcDC, srcX, srcY, rop);
				if (opened) ReleaseOpDC(gr);
				return done;
			}
			Bitmap source = DcBitmap(hSrcDC);
			return source != null && BitBlt(gr, x, y, width, height, null, source, srcX, srcY, rop);
		}

		/// <summary>
		/// Copies a block of a bitmap (srcBM, or the buffer's when srcGr is the buffer Graphics) to the
		/// Graphics with SRCCOPY, or inverts the destination block with DSTINVERT.
		/// </summary>
		internal bool BitBlt(Graphics gr, int destX, int destY, int destWidth, int destHeight, Graphics srcGr, Bitmap srcBM, int srcX, int srcY, int rop)
		{
			const int DSTINVERT = 0x550009;
			System.Drawing.Rectangle dest = new System.Drawing.Rectangle(destX, destY, destWidth, destHeight);
			if (rop == DSTINVERT) return InvertArea(gr, dest);
			if (rop != SRCCOPY) throw new ArgumentOutOfRangeException("rop", rop, "only SRCCOPY and DSTINVERT copies are done");
			if (srcBM == null && srcGr != null && ReferenceEquals(srcGr, e.BufGr)) srcBM = e.BufBM;
			if (srcBM == null || destWidth <= 0 || destHeight <= 0) return false;
			Surface(gr).DrawImage(srcBM, dest, new System.Drawing.Rectangle(srcX, srcY, destWidth, destHeight), GraphicsUnit.Pixel);
			return true;
		}

		/// <summary>
		/// Inverts the colours of a block of the Graphics (given in its own coordinates), taking the
		/// pixels from the buffer bitmap for the buffer Graphics and from the screen otherwise.
		/// </summary>
		internal bool InvertArea(Graphics gr, System.Drawing.Rectangle area)
		{
			if (area.Width <= 0 || area.Height <= 0) return false;
			Graphics g = Surface(gr);
			Point[] corner = { area.Location };
			using (Matrix toDevice = DeviceMatrix(g)) toDevice.TransformPoints(corner);
			System.Drawing.Rectangle device = new System.Drawing.Rectangle(corner[0], area.Size);
			Bitmap pixels;
			if (ReferenceEquals(gr, e.BufGr) && e.BufBM != null)
			{
				device.Intersect(new System.Drawing.Rectangle(Point.Empty, e.BufBM.Size));
				if (device.Width <= 0 || device.Height <= 0) return false;
				pixels = e.BufBM.Clone(device, PixelFormat.Format32bppArgb);
			}
			else
			{
				if (!e.IsHandleCreated) return false;
				System.Drawing.Rectangle screen = new System.Drawing.Rectangle(e.PointToScreen(device.Location), device.Size);
				screen.Intersect(SystemInformation.VirtualScreen);
				if (screen.Width <= 0 || screen.Height <= 0) return false;
				device.Location = e.PointToClient(screen.Location);
				device.Size = screen.Size;
				pixels = new Bitmap(screen.Width, screen.Height, PixelFormat.Format32bppArgb);
				using (Graphics copy = Graphics.FromImage(pixels)) copy.CopyFromScreen(screen.Location, Point.Empty, screen.Size);
			}
			using (pixels)
			{
				BitmapData data = pixels.LockBits(new System.Drawing.Rectangle(Point.Empty, pixels.Size), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
				int[] argb = new int[data.Stride / 4 * pixels.Height];
				Marshal.Copy(data.Scan0, argb, 0, argb.Length);
				for (int i = 0; i < argb.Length; i++) argb[i] ^= 0x00FFFFFF;
				Marshal.Copy(argb, 0, data.Scan0, argb.Length);
				pixels.UnlockBits(data);
				GraphicsState state = g.Save();
				g.ResetTransform();
				g.PageUnit = GraphicsUnit.Pixel;
				g.PageScale = 1;
				g.DrawImage(pixels, device, new System.Drawing.Rectangle(Point.Empty, pixels.Size), GraphicsUnit.Pixel);
				g.Restore(state);
			}
			return true;
		}
		#endregion

		#region Caret

		/// <summary>Creates the control's caret (hidden while e.CaretHidden) and places it at the cursor.</summary>
		internal void InitCaret()
		{
			e.CaretEnabled = true;
			e.CaretHideCount = e.CaretHidden ? 1 : 0;
			OurSetCaretPos();
		}

		internal void TerDestroyCaret()
		{
			e.EraseCaret();
			e.CaretEnabled = false;
			e.CaretHideCount = 0;
		}

		/// <summary>Shows the caret again after HideCaret; calls nest like the system caret's.</summary>
		internal void ShowCaret(IntPtr hWnd)
		{
			if (e.CaretHideCount > 0) e.CaretHideCount--;
			if (e.CaretHideCount == 0 && e.CaretEnabled) e.DrawCaret();
		}

		internal void HideCaret(IntPtr hWnd)
		{
			e.EraseCaret();
			e.CaretHideCount++;
		}

		/// <summary>The view stops following the cursor (the user scrolls it away); the caret hides until it is engaged again.</summary>
		internal void DisengageCaret()
		{
			if (!e.CaretEngaged) return;
			e.CaretEngaged = false;
			if (e.CaretEnabled && !e.CaretHidden)
			{
				HideCaret(e.hTerWnd);
				e.CaretHidden = true;
			}
		}

		/// <summary>The view follows the cursor again (a key or a click after the user scrolled it away); the caret shows again.</summary>
		internal void EngageCaret()
		{
			if (e.CaretEngaged) return;
			e.CaretEngaged = true;
			if (e.CaretHidden)
			{
				e.CaretHidden = false;
				ShowCaret(e.hTerWnd);
			}
		}

		/// <summary>
		/// Moves the caret to the cursor (CurLine, CurCol) as the last paint laid it out: the left edge of
		/// the cursor's character (its right edge in right-to-left text), over the text height of its row. Off the text window it is not shown.
		/// </summary>
		internal void OurSetCaretPos()
		{
			if (!e.CaretEnabled) return;
			e.EraseCaret();
			e.CaretRect = System.Drawing.Rectangle.Empty;
			int line = e.CurLine;
			int frame = line >= 0 && line < e.TotalLines ? e.draw.GetFrame(line) : -1;
			if (frame >= 0 && e.RowY != null && line >= e.frame[frame].ScrFirstLine && line <= e.frame[frame].ScrLastLine)
			{
				int row = e.frame[frame].RowOffset + line - e.frame[frame].ScrFirstLine;
				if (row >= 0 && row < e.RowY.Length && row < e.RowHeight.Length)
				{
					int before, after, paraBefore, paraAfter;
					GetLineSpacing2(line, e.RowHeight[row], out before, out after, out paraBefore, out paraAfter, true);
					int x = e.pos.ColX(frame, row, line, e.CurCol) - e.TerWinOrgX + e.TerWinRect.left;
					int y = e.RowY[row] + before - e.TerWinOrgY + e.TerWinRect.top;
					System.Drawing.Rectangle caret = new System.Drawing.Rectangle(x, y, Math.Max(e.CaretWidth, 1), e.RowHeight[row]);
					caret.Intersect(ToRectangle(e.TerWinRect));
					e.CaretRect = caret;
				}
			}
			e.CaretPositioned = true;
			if (e.CaretHideCount == 0) e.DrawCaret();
		}
		#endregion

		#region Timers, messages and keys

		/// <summary>Starts (or restarts) timer TimerId: every period ms the control gets WM_TIMER with it.</summary>
		internal int SetTimer(IntPtr hWnd, int TimerId, int period)
		{
			e.StartEngineTimer(TimerId, period);
			return TimerId == 0 ? 1 : TimerId;
		}

		internal void KillTimer(IntPtr hWnd, int TimerId)
		{
			e.StopEngineTimer(TimerId);
		}

		/// <summary>
		/// Whether a message in the range waits in the queue. Windows Forms gives no look into its queue,
		/// so the managed answer is that of an empty queue.
		/// </summary>
		internal bool PeekMessage(out MSG msg, IntPtr hTerWnd, int msgMin, int msgMax, int removeFlags)
		{
			msg = default(MSG);
			return false;
		}

		/// <summary>The state of a modifier key or mouse button; bit 0x8000 is set while it is down.</summary>
		internal int GetKeyState(int vK_SHIFT)
		{
			bool down;
			switch (vK_SHIFT)
			{
				case 0x10: down = (Control.ModifierKeys & Keys.Shift) != 0; break;
				case 0x11: down = (Control.ModifierKeys & Keys.Control) != 0; break;
				case 0x12: down = (Control.ModifierKeys & Keys.Alt) != 0; break;
				case 0x01: down = (Control.MouseButtons & MouseButtons.Left) != 0; break;
				case 0x02: down = (Control.MouseButtons & MouseButtons.Right) != 0; break;
				case 0x04: down = (Control.MouseButtons & MouseButtons.Middle) != 0; break;
				default: throw new ArgumentOutOfRangeException("vK_SHIFT", vK_SHIFT, "only the modifier keys and mouse buttons are known");
			}
			return down ? 0x8000 : 0;
		}
		#endregion
	}

	/// <summary>The control's own caret, the engine's timers and the control's scroll bars.</summary>
	public partial class WordProcessorControl
	{
		internal int CaretHideCount;
		internal System.Drawing.Rectangle CaretRect;
		internal int CaretWidth = Math.Max(SystemInformation.BorderSize.Width, 1);
		private bool caretDrawn;
		private System.Windows.Forms.Timer caretBlink;
		private readonly Dictionary<int, System.Windows.Forms.Timer> engineTimers = new Dictionary<int, System.Windows.Forms.Timer>();
		private System.Windows.Forms.VScrollBar verBar;
		private System.Windows.Forms.HScrollBar horBar;
		/// <summary>Where the vertical bar's thumb is dragged to (its track), -1 while it is not dragged.</summary>
		internal int DraggedThumb = -1;

		internal bool IsWordBeingEdited()
		{
			return WordBeingEdited();
		}

		/// <summary>Inverts the caret's pixels on the screen: drawn twice, they are back as they were.</summary>
		private void InvertCaret()
		{
			if (!IsHandleCreated || CaretRect.Width <= 0 || CaretRect.Height <= 0) return;
			using (Graphics gr = Graphics.FromHwnd(Handle)) ctl.InvertArea(gr, CaretRect);
			caretDrawn = !caretDrawn;
		}

		internal void DrawCaret()
		{
			if (!caretDrawn) InvertCaret();
			int blink = SystemInformation.CaretBlinkTime;
			if (blink <= 0) return;
			if (caretBlink == null)
			{
				caretBlink = new System.Windows.Forms.Timer();
				caretBlink.Tick += delegate
				{
					if (IsDisposed || !CaretEnabled) caretBlink.Stop();
					else if (CaretHideCount == 0 && !InPainting && !InDrawEval) InvertCaret();
				};
			}
			caretBlink.Interval = blink;
			caretBlink.Stop();
			caretBlink.Start();
		}

		internal void EraseCaret()
		{
			if (caretBlink != null) caretBlink.Stop();
			if (caretDrawn) InvertCaret();
		}

		internal void StartEngineTimer(int id, int period)
		{
			System.Windows.Forms.Timer timer;
			if (!engineTimers.TryGetValue(id, out timer))
			{
				timer = new System.Windows.Forms.Timer();
				timer.Tick += delegate
				{
					if (IsDisposed || !IsHandleCreated)
					{
						StopEngineTimer(id);
						return;
					}
					Message m = Message.Create(Handle, 0x113 /* WM_TIMER */, (IntPtr)id, IntPtr.Zero);
					WndProc(ref m);
				};
				engineTimers[id] = timer;
			}
			timer.Stop();
			timer.Interval = Math.Max(period, 1);
			timer.Start();
		}

		internal void StopEngineTimer(int id)
		{
			System.Windows.Forms.Timer timer;
			if (!engineTimers.TryGetValue(id, out timer)) return;
			engineTimers.Remove(id);
			timer.Stop();
			timer.Dispose();
		}

		/// <summary>
		/// Shows or hides a scroll bar along the right (vertical) or bottom edge of the control. Its
		/// scrolls reach the control as WM_VSCROLL/WM_HSCROLL with the scroll code in the low word of
		/// wParam and the new position in the high word.
		/// </summary>
		internal void ShowScrollBar(bool vertical, bool show)
		{
			System.Windows.Forms.ScrollBar bar = vertical ? (System.Windows.Forms.ScrollBar)verBar : horBar;
			if (bar == null)
			{
				if (!show) return;
				if (vertical) bar = verBar = new System.Windows.Forms.VScrollBar { Dock = DockStyle.Right, TabStop = false };
				else bar = horBar = new System.Windows.Forms.HScrollBar { Dock = DockStyle.Bottom, TabStop = false };
				int msg = vertical ? 0x115 /* WM_VSCROLL */ : 0x114 /* WM_HSCROLL */;
				bar.Scroll += (sender, ev) =>
				{
					if (!IsHandleCreated) return;
					if (vertical) DraggedThumb = ev.Type == ScrollEventType.ThumbTrack ? ev.NewValue : -1;
					Message m = Message.Create(Handle, msg, (IntPtr)(((ev.NewValue & 0xFFFF) << 16) | (int)ev.Type), IntPtr.Zero);
					WndProc(ref m);
					// The bar stands where the control scrolled to (the drawing sets it), not a step of its own; a dragged thumb follows the pointer.
					if (ev.Type != ScrollEventType.ThumbTrack) ev.NewValue = bar.Value;
				};
				// As a window's own scroll bars, the bar takes no keyboard focus: the keys stay with the text.
				bar.GotFocus += delegate { Focus(); };
				Controls.Add(bar);
			}
			bar.Visible = show;
		}

		/// <summary>
		/// The client area less the scroll bars shown: Windows keeps a window's own scroll bars out of its
		/// client area, while these are child controls inside it.
		/// </summary>
		internal System.Drawing.Rectangle ClientAreaWithoutBars()
		{
			System.Drawing.Rectangle area = ClientRectangle;
			if (verBar != null && verBar.Visible) area.Width = Math.Max(area.Width - verBar.Width, 0);
			if (horBar != null && horBar.Visible) area.Height = Math.Max(area.Height - horBar.Height, 0);
			return area;
		}

		/// <summary>Sets a scroll bar's range (0 to maximum), the size of its thumb and its position.</summary>
		internal void SetScrollBar(bool vertical, int maximum, int thumb, int position)
		{
			System.Windows.Forms.ScrollBar bar = vertical ? (System.Windows.Forms.ScrollBar)verBar : horBar;
			// A dragged thumb stays under the pointer; the view goes there when it is let go.
			if (bar == null || (vertical && DraggedThumb >= 0)) return;
			bar.Maximum = Math.Max(maximum, 0);
			bar.LargeChange = Math.Max(Math.Min(thumb, bar.Maximum + 1), 1);
			bar.SmallChange = Math.Max(bar.LargeChange / 10, 1);
			bar.Value = Math.Max(0, Math.Min(position, bar.Maximum - bar.LargeChange + 1));
		}
	}
}
