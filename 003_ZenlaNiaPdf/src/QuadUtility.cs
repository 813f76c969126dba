/*
 * Helpers for pdftron geometry: turning an eight-number quad into its bounding rectangle,
 * comparing rectangles to a tenth of a unit, and reading a text style's color.
 */
using pdftron.PDF;
using System;

namespace ZenlaNia.Pdf
{
	public static class QuadUtility
	{
		/// <summary>
		/// Expects at least eight values as x,y pairs and takes the min and max of the xs and ys,
		/// so (0,0, 10,0, 10,5, 0,5) gives 0,0,10,5.
		/// </summary>
		public static Rect ToRect(this double[] quad)
		{
			var x1 = Math.Min(Math.Min(Math.Min(quad[0], quad[2]), quad[4]), quad[6]);
			var x2 = Math.Max(Math.Max(Math.Max(quad[0], quad[2]), quad[4]), quad[6]);
			var y1 = Math.Min(Math.Min(Math.Min(quad[1], quad[3]), quad[5]), quad[7]);
			var y2 = Math.Max(Math.Max(Math.Max(quad[1], quad[3]), quad[5]), quad[7]);

			return new Rect(x1, y1, x2, y2);
		}
	}

	public class RectEqualityComparer : System.Collections.Generic.IEqualityComparer<Rect>
	{
		#region Constructors (2) 

		static RectEqualityComparer()
		{
			RectEqualityComparer.Default = new RectEqualityComparer();
		}

		private RectEqualityComparer()
		{
		}

		#endregion Constructors 

		#region Properties (1) 

		public static RectEqualityComparer Default
		{
			get; private set;
		}

		#endregion Properties 

		#region Methods (3) 

		public bool Equals(Rect x, Rect y)
		{
			// Each coordinate is rounded to one decimal first, so 10.04 and 9.96 both become 10.0
			// and match.
			return Math.Round(x.x1, 1) == Math.Round(y.x1, 1)
				&& Math.Round(x.x2, 1) == Math.Round(y.x2, 1)
				&& Math.Round(x.y1, 1) == Math.Round(y.y1, 1)
				&& Math.Round(x.y2, 1) == Math.Round(y.y2, 1);
		}

		public int GetHashCode(Rect obj)
		{
			var x1 = Math.Round(obj.x1, 1);
			var x2 = Math.Round(obj.x2, 1);
			var y1 = Math.Round(obj.y1, 1);
			var y2 = Math.Round(obj.y2, 1);

			// Sums the rounded coordinates, so rectangles that are equal under Equals hash alike.
			return (x1 + y1 + x2 + y2).GetHashCode();
		}

		#endregion Methods 
	}

	static class StyleUtility
	{
		#region Methods (1) 
		public static System.Drawing.Color GetColor2(this pdftron.PDF.TextExtractor.Style style)
		{
			return style.GetColor();
		}
		#endregion Methods 
	}
}
