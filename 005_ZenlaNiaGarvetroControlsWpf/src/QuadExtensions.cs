/*
 * Does box arithmetic on page quads. Subtract cuts the horizontal span of the overlap out of the
 * first quad, and Union returns the bounding box of two quads. Both throw if the quads lie on
 * different pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ZenlaNia.Pdf.Analysis;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
	static class QuadExtensions
	{
		public static List<Quad> Subtract(this Quad quad1, Quad quad2)
		{
			if (quad1.PageIndex != quad2.PageIndex)
				throw new InvalidOperationException("boxes not on the same page");

			var rect1 = new Rect(new Point(quad1.X1, quad1.Y1), new Point(quad1.X2, quad1.Y2));
			var rect2 = new Rect(new Point(quad2.X1, quad2.Y1), new Point(quad2.X2, quad2.Y2));
			// Starts as a copy of rect1 and is then narrowed in place to the overlap.
			var intersection = new Rect(new Point(quad1.X1, quad1.Y1), new Point(quad1.X2, quad1.Y2));
			intersection.Intersect(rect2);
			var result = new List<Quad>();

			// Boxes that do not overlap leave quad1 whole.
			if (intersection.IsEmpty)
				return new List<Quad> { quad1 };

			// Only the overlap's X range matters, and each remaining strip keeps quad1's full
			// height. For example, quad1 with X 0..10 minus an overlap at X 3..5 leaves the strips
			// 0..3 and 5..10.
			if (intersection.Left <= rect1.Left)
			{
				// If the overlap spans all of quad1's width, nothing remains.
				if (intersection.Right >= rect1.Right) return new List<Quad>();
				var box = new Quad(quad1.PageIndex, intersection.Right, rect1.TopLeft.Y, rect1.BottomRight.X, rect1.BottomRight.Y);
				// A strip whose width or height rounds to 0.0 at one decimal is dropped.
				if (Math.Round(box.ToRect().Height(), 1) > 0 && Math.Round(box.ToRect().Width(), 1) > 0)
					result.Add(box);
			}
			else if (intersection.Right >= rect1.Right)
			{
				var box = new Quad(quad1.PageIndex, rect1.TopLeft.X, rect1.TopLeft.Y, intersection.Left, rect1.BottomRight.Y);
				if (Math.Round(box.ToRect().Height(), 1) > 0 && Math.Round(box.ToRect().Width(), 1) > 0)
					result.Add(box);
			}
			else
			{
				var box = new Quad(quad1.PageIndex, rect1.TopLeft.X, rect1.TopLeft.Y, intersection.Left, rect1.BottomRight.Y);
				if (Math.Round(box.ToRect().Height(), 1) > 0 && Math.Round(box.ToRect().Width(), 1) > 0)
					result.Add(box);

				box = new Quad(quad1.PageIndex, intersection.Right, rect1.TopLeft.Y, rect1.BottomRight.X, rect1.BottomRight.Y);
				if (Math.Round(box.ToRect().Height(), 1) > 0 && Math.Round(box.ToRect().Width(), 1) > 0)
					result.Add(box);
			}

			return result;
		}

		/// <summary>
		/// Takes the smallest minimum and the largest maximum of the two quads on each axis.
		/// </summary>
		public static Quad Union(this Quad quad1, Quad quad2)
		{
			if (quad1.PageIndex != quad2.PageIndex)
				throw new InvalidOperationException("boxes not on the same page");

			var boxes = new List<Quad> { quad1, quad2 };
			var minX = boxes.Min(q => q.MinX);
			var minY = boxes.Min(q => q.MinY);
			var maxX = boxes.Max(q => q.MaxX);
			var maxY = boxes.Max(q => q.MaxY);

			return new Quad(quad1.PageIndex, minX, minY, maxX, maxY);
		}
	}
}
