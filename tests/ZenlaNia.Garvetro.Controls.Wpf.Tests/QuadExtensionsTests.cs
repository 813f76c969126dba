/*
 * Exercises the Quad extension methods on a fixed line box spanning x 0 to 100 and y 0 to 10 on
 * page 1. Subtract keeps the first quad's full height and cuts out only the horizontal overlap.
 * Union returns the bounding box, and both methods refuse quads from different pages.
 */
using System;
using System.Linq;
using Xunit;
using ZenlaNia.Pdf.Analysis;

namespace ZenlaNia.Garvetro.Controls.Wpf.Tests
{
	public class QuadExtensionsTests
	{
		private static readonly Quad Line = new Quad(1, 0, 0, 100, 10);

		private static string Describe(System.Collections.Generic.IEnumerable<Quad> quads) =>
			string.Join(" ", quads.Select(quad => $"{quad.MinX}-{quad.MaxX}/{quad.MinY}-{quad.MaxY}"));

		[Theory]
		[InlineData(40, 60, "0-40/0-10 60-100/0-10")]  // cut out of the middle
		[InlineData(-10, 30, "30-100/0-10")]           // cut off the left end
		[InlineData(70, 120, "0-70/0-10")]             // cut off the right end
		[InlineData(-5, 105, "")]                      // covered across the whole width
		[InlineData(0.02, 99.97, "")]                  // slivers under 0.05 wide are dropped
		public void Subtract_CutsTheHorizontalOverlapOutOfTheFullHeight(double minX, double maxX, string expected)
		{
			// The cutter spans only y 2 to 8, yet the expected pieces still run 0 to 10, so the
			// height is never split.
			var result = Line.Subtract(new Quad(1, minX, 2, maxX, 8));

			Assert.Equal(expected, Describe(result));
		}

		[Fact]
		public void Subtract_QuadsThatDoNotOverlap_LeavesTheFirstWhole()
		{
			Assert.Equal(new[] { Line }, Line.Subtract(new Quad(1, 200, 0, 300, 10)));
			Assert.Equal(new[] { Line }, Line.Subtract(new Quad(1, 20, 30, 60, 40)));
		}

		[Fact]
		public void Union_IsTheSmallestBoxHoldingBoth()
		{
			// The second quad gives its x and y values in reverse order, and the union still ends
			// at 150 and 20, so the bounds come from the extremes, not the argument order.
			var union = Line.Union(new Quad(1, 150, 20, 120, 5));

			Assert.Equal(new Quad(1, 0, 0, 150, 20), union);
		}

		[Fact]
		public void SubtractAndUnion_OfQuadsOnDifferentPages_Throw()
		{
			var other = new Quad(2, 0, 0, 100, 10);

			Assert.Throws<InvalidOperationException>(() => Line.Subtract(other));
			Assert.Throws<InvalidOperationException>(() => Line.Union(other));
		}
	}
}
