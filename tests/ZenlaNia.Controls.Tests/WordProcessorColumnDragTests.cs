using System.Linq;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	public partial class WordProcessorInputTests
	{
		[Fact]
		public void AColumnDragToTheLeftSelectsWholeColumnsFromTheColumnItBeganIn()
		{
			var (form, wp) = Show("", true);
			using (form)
			{
				wp.Rtf = WordProcessorColumnEditTests.Table;
				UI.Pump(50);
				// From the top edge of the third column over the first, back to the second.
				wp.Drag(CellPoint(wp, "A3", 1), CellPoint(wp, "B1", 5), CellPoint(wp, "B2", 5));
				wp.Selection.Bold = true;

				var bold = Enumerable.Range(0, wp.TotalLines).Where(l => wp.text[l].len > 0 && (wp.TerFont[wp.draw.GetCurCfmt(l, 0)].style & (int)CharacterStyles.Bold) != 0);
				Assert.Equal(new[] { "A2", "A3", "B2", "B3", "C2", "C3" }, bold.Select(l => new string(wp.text[l].txt, 0, 2)));
			}
		}
	}
}
