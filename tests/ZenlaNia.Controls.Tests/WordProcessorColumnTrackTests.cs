/*
 * With tracking on, deleting the selected middle column must mark only its three cells as deleted
 * text, and one undo must take all three marks away.
 */
using System.Drawing;
using System.Linq;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	public partial class WordProcessorColumnEditTests
	{
		[Fact]
		public void SelectedColumn_TrackedDelete_MarksItsCellsAlone_OneUndoTakesTheMarksAway()
		{
			var wp = MiddleColumnSelected();
			Assert.True(wp.TerEnableTracking(true, "Bob", true, 0, Color.Empty, 0, Color.Empty));
			// Takes the first two characters of each non-empty line whose first character's font
			// carries a deletion revision.
			var deleted = new System.Func<string[]>(() => Enumerable.Range(0, wp.TotalLines)
				.Where(l => wp.text[l].len > 0 && wp.TerFont[wp.draw.GetCurCfmt(l, 0)].DelRev > 0).Select(l => new string(wp.text[l].txt, 0, System.Math.Min(wp.text[l].len, 2))).ToArray());

			wp.Command = COp.ID_DEL;

			Assert.Equal(new[] { "A2", "B2", "C2" }, deleted());
			wp.Undo();
			// All three marks go with a single undo, so the tracked delete was one step.
			Assert.Empty(deleted());
		}
	}
}
