using System;
using System.Globalization;

namespace ZenlaNia.Pdf.Analysis
{
	/// <summary>
	/// A box on a page in PDF page space (origin bottom left). (X1, Y1) and (X2, Y2) are two opposite corners; the
	/// Min/Max values are the box whatever the corner order. Equality compares page and corners, not the line
	/// flags, so a quad stays findable in a list after its flags are set.
	/// </summary>
	public struct Quad : IEquatable<Quad>
	{
		public Quad(int pageIndex, double x1, double y1, double x2, double y2) : this()
		{
			PageIndex = pageIndex;
			X1 = x1;
			Y1 = y1;
			X2 = x2;
			Y2 = y2;
		}

		/// <summary>
		/// Takes the smallest and largest x and y of the four corner points (eight values), so a rotated quad
		/// becomes the box that holds it.
		/// </summary>
		public Quad(int pageIndex, double[] points)
			: this(pageIndex,
				Math.Min(Math.Min(points[0], points[2]), Math.Min(points[4], points[6])),
				Math.Min(Math.Min(points[1], points[3]), Math.Min(points[5], points[7])),
				Math.Max(Math.Max(points[0], points[2]), Math.Max(points[4], points[6])),
				Math.Max(Math.Max(points[1], points[3]), Math.Max(points[5], points[7])))
		{
		}

		public static readonly Quad Empty = default(Quad);

		public int PageIndex { get; private set; }
		public double X1 { get; private set; }
		public double Y1 { get; private set; }
		public double X2 { get; private set; }
		public double Y2 { get; private set; }

		public double MinX => Math.Min(X1, X2);
		public double MinY => Math.Min(Y1, Y2);
		public double MaxX => Math.Max(X1, X2);
		public double MaxY => Math.Max(Y1, Y2);

		public bool IsBeginOfLine { get; set; }
		public bool IsEndOfLine { get; set; }

		/// <summary>Marks a copy that stands for the box around a selection rather than for text.</summary>
		public bool IsContainer { get; private set; }

		public Quad Copy(bool isContainer)
		{
			var copy = this;
			copy.IsContainer = isContainer;
			return copy;
		}

		/// <summary>True when both quads are on the same page and their boxes overlap or touch.</summary>
		public bool IntersectWith(Quad other)
		{
			return IntersectWith(other, 1d);
		}

		/// <summary>
		/// Scales this box by the ratio about its centre and tests it against the other box: a ratio below 1 asks
		/// for a clear overlap, a ratio above 1 also accepts near neighbours.
		/// </summary>
		public bool IntersectWith(Quad other, double ratio)
		{
			if (PageIndex != other.PageIndex)
				return false;

			double halfWidth = (MaxX - MinX) * ratio / 2;
			double halfHeight = (MaxY - MinY) * ratio / 2;
			double centreX = (MinX + MaxX) / 2;
			double centreY = (MinY + MaxY) / 2;

			return centreX - halfWidth <= other.MaxX && centreX + halfWidth >= other.MinX &&
				centreY - halfHeight <= other.MaxY && centreY + halfHeight >= other.MinY;
		}

		/// <summary>Same page and the same box once every edge is rounded to one decimal.</summary>
		public bool RoundEquals(Quad other)
		{
			return PageIndex == other.PageIndex &&
				Math.Round(MinX, 1) == Math.Round(other.MinX, 1) &&
				Math.Round(MinY, 1) == Math.Round(other.MinY, 1) &&
				Math.Round(MaxX, 1) == Math.Round(other.MaxX, 1) &&
				Math.Round(MaxY, 1) == Math.Round(other.MaxY, 1);
		}

		public pdftron.PDF.Rect ToRect()
		{
			return new pdftron.PDF.Rect(MinX, MinY, MaxX, MaxY);
		}

		public bool Equals(Quad other)
		{
			return PageIndex == other.PageIndex && X1 == other.X1 && Y1 == other.Y1 && X2 == other.X2 && Y2 == other.Y2 && IsContainer == other.IsContainer;
		}

		public override bool Equals(object obj)
		{
			return obj is Quad other && Equals(other);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				int hash = PageIndex;
				hash = hash * 31 + X1.GetHashCode();
				hash = hash * 31 + Y1.GetHashCode();
				hash = hash * 31 + X2.GetHashCode();
				hash = hash * 31 + Y2.GetHashCode();
				return hash;
			}
		}

		public static bool operator ==(Quad x, Quad y) => x.Equals(y);

		public static bool operator !=(Quad x, Quad y) => !x.Equals(y);

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "Page {0}: ({1:0.##}, {2:0.##}) - ({3:0.##}, {4:0.##})", PageIndex, MinX, MinY, MaxX, MaxY);
		}
	}
}
