using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	public partial class WordProcessorInputTests
	{
		/// <summary>A point in the cell holding text, down pixels below the top of its text.</summary>
		private static Point CellPoint(Wp wp, string text, int down)
		{
			wp.TerTextPosToPix(1, UI.LineOf(wp, text), 0, out int x, out int y);
			return new Point(x + 2, y + down);
		}

		/// <summary>A shown control in page mode holding the 3x3 table.</summary>
		private static (Form Form, Wp Wp) ShowTable()
		{
			var (form, wp) = Show("", true);
			wp.Rtf = WordProcessorColumnEditTests.Table;
			UI.Pump(50);
			return (form, wp);
		}

		[Fact]
		public void APressOnTheTopEdgeOfAColumnSelectsTheColumnAndBoldGoesToItsCellsAlone()
		{
			var (form, wp) = ShowTable();
			using (form)
			{
				wp.Drag(CellPoint(wp, "A2", 1), CellPoint(wp, "B2", 5), CellPoint(wp, "C2", 5));
				wp.Selection.Bold = true;

				var bold = Enumerable.Range(0, wp.TotalLines).Where(l => wp.text[l].len > 0 && (wp.TerFont[wp.draw.GetCurCfmt(l, 0)].style & (int)CharacterStyles.Bold) != 0);
				Assert.Equal(new[] { "A2", "B2", "C2" }, bold.Select(l => new string(wp.text[l].txt, 0, 2)));
			}
		}
	}
}
