using Xunit;

namespace ZenlaNia.Controls.Tests
{
	public partial class WordProcessorInputTests
	{
		[Fact]
		public void AColumnDragToTheLeftSelectsWholeColumnsFromTheColumnItBeganIn()
		{
			var (form, wp) = ShowTable();
			using (form)
			{
				// From the top edge of the third column over the first, back to the second.
				wp.Drag(CellPoint(wp, "A3", 1), CellPoint(wp, "B1", 5), CellPoint(wp, "B2", 5));

				Assert.Equal("A2\tA3\t\u0012B2\tB3\t\u0012C2\tC3\t", wp.Selected);
			}
		}
	}
}
