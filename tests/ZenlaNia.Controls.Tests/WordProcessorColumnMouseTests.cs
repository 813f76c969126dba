using System.Drawing;
using System.Linq;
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

		[Fact]
		public void APressOnTheTopEdgeOfAColumnSelectsTheColumnAndBoldGoesToItsCellsAlone()
		{
			var (form, wp) = Show("", true);
			using (form)
			{
				string row(string r) => @"\trowd\cellx2000\cellx4000\cellx6000\pard\intbl " + r + @"1\cell " + r + @"2\cell " + r + @"3\cell\row";
				wp.Rtf = @"{\rtf1\ansi\pard Before\par" + row("A") + row("B") + row("C") + @"\pard After\par}";
				UI.Pump(50);
				wp.Drag(CellPoint(wp, "A2", 1), CellPoint(wp, "B2", 5), CellPoint(wp, "C2", 5));
				wp.Selection.Bold = true;

				var bold = Enumerable.Range(0, wp.TotalLines).Where(l => wp.text[l].len > 0 && (wp.TerFont[wp.draw.GetCurCfmt(l, 0)].style & (int)CharacterStyles.Bold) != 0);
				Assert.Equal(new[] { "A2", "B2", "C2" }, bold.Select(l => new string(wp.text[l].txt, 0, 2)));
			}
		}
	}
}
