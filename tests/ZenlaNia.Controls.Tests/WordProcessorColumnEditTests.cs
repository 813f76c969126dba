/*
 * Loads a 3 by 3 RTF table into a WordProcessorControl and selects its middle column. Delete,
 * Backspace and Cut must empty only that column's cells, and undo must restore them. Copy must put
 * the column alone on the clipboard, and pasting it must fill the next column. A page border must
 * also survive a round trip through RTF. The class is partial, shared with the tracked-delete
 * test.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>Deleting and copying a selected table column, and the page border in saved RTF.</summary>
	public partial class WordProcessorColumnEditTests
	{
		/// <summary>
		/// Cells end at 2000, 4000 and 6000 twips; a paragraph after the table gives 'After'.
		/// </summary>
		internal const string Table = @"{\rtf1\ansi\trowd\cellx2000\cellx4000\cellx6000\pard\intbl A1\cell A2\cell A3\cell\row"
			+ @"\trowd\cellx2000\cellx4000\cellx6000\pard\intbl B1\cell B2\cell B3\cell\row"
			+ @"\trowd\cellx2000\cellx4000\cellx6000\pard\intbl C1\cell C2\cell C3\cell\row\pard After\par}";

		/// <summary>A control holding the 3x3 table with the middle column selected.</summary>
		private static WordProcessorControl MiddleColumnSelected()
		{
			var wp = WordProcessorTableTests.Control("");
			wp.Rtf = Table;
			// The caret in B2, then TerSelectCol(false) widens the selection to the whole column.
			wp.Select(wp.Text.IndexOf("B2"), 0);
			wp.TerSelectCol(false);
			return wp;
		}

		[Fact]
		public void SelectedColumn_DeleteBackspaceAndCut_EmptyItsCellsAlone_UndoBringsThemBack()
		{
			var wp = MiddleColumnSelected();
			string text = wp.Text;
			// Before each removal the column is selected again, in the text as it was before any
			// removal.
			foreach (Action remove in new Action[] { () => wp.Command = COp.ID_DEL, () => wp.Command = COp.ID_BACK_SPACE, wp.Cut })
			{
				wp.Select(text.IndexOf("B2"), 0);
				wp.TerSelectCol(false);
				remove();
				Assert.Equal("A1\t\tA3\t\u0012B1\t\tB3\t\u0012C1\t\tC3\t\u0012After", wp.Text);
				wp.Undo();
				Assert.Equal(text, wp.Text);
			}
		}

		[Fact]
		public void SelectedColumn_Copy_PutsItsCellsAloneOnTheClipboard_PastedOverTheNextColumn()
		{
			var wp = MiddleColumnSelected();

			wp.Copy();

			// Only the column, one cell per row.
			Assert.Equal("A2\t\u0012B2\t\u0012C2\t", Clipboard.GetDataObject().GetData(DataFormats.UnicodeText));
			wp.Select(wp.Text.IndexOf("A3"), 0);
			wp.Paste();
			// Pasting at A3 overwrites column three with A2, B2 and C2, row by row.
			Assert.Equal("A1\tA2\tA2\t\u0012B1\tB2\tB2\t\u0012C1\tC2\tC2\t\u0012After", wp.Text);
		}

		[Fact]
		public void PageBorder_IsReadBackAsSaved()
		{
			var wp = WordProcessorTableTests.Control("Bordered");
			var back = WordProcessorTableTests.Control("");
			// The border is set on the section and read back from a second control loaded from the
			// saved RTF.
			Assert.True(wp.TerSetSectBorder(-1, 4, 30, 240, Color.Red, false));

			back.Rtf = wp.Rtf;

			Assert.True(back.TerGetSectBorder(-1, out int type, out int width, out int space, out Color color));
			// The section's raw border field is checked along with the values TerGetSectBorder
			// returns.
			Assert.Equal(new[] { 15, 4, 30, 240, Color.Red.ToArgb() }, new[] { back.TerSect[0].border, type, width, space, color.ToArgb() });
		}
	}
}
