/*
 * Reads list numbering from minimal DOCX packages and tracked changes from RTF, then inspects the
 * parsed paragraph, bullet and font tables or a screenshot. Numbering builds a numbering part
 * around a single level. ListItem is a format string whose first slot takes extra paragraph
 * properties and whose second slot takes the run text. The last test checks that a caret far down
 * a table scrolls the normal view.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	public partial class WordProcessorReadTests
	{
		/// <summary>numbering.xml with one list (numId 1) of one level, whose level elements are given.</summary>
		private static string Numbering(string level)
		{
			// Level 0 of abstract list 0 is wrapped, and numId 1 points at it, which is the numId
			// that ListItem refers to.
			return "<?xml version=\"1.0\"?><w:numbering xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:abstractNum w:abstractNumId=\"0\"><w:lvl w:ilvl=\"0\">"
				+ level + "</w:lvl></w:abstractNum><w:num w:numId=\"1\"><w:abstractNumId w:val=\"0\"/></w:num></w:numbering>";
		}

		private const string ListItem = "<w:p><w:pPr><w:numPr><w:ilvl w:val=\"0\"/><w:numId w:val=\"1\"/></w:numPr>{0}</w:pPr><w:r><w:t>{1}</w:t></w:r></w:p>";

		[Fact]
		public void ADocxBulletLevelWithRunProperties_OpensWithNoMessageBox_AndKeepsItsFont()
		{
			string level = "<w:numFmt w:val=\"bullet\"/><w:lvlText w:val=\"\uF0B7\"/><w:rPr><w:rFonts w:ascii=\"Symbol\" w:hAnsi=\"Symbol\" w:hint=\"default\"/></w:rPr>";
			string box = null;
			// The timer ticks every 100 ms while the package is read, so any message box that
			// opens is recorded and closed instead of blocking the test.
			using (var timer = new Timer { Interval = 100 })
			{
				// Mono's message box is a form of its own class; it is closed once seen.
				timer.Tick += (sender, e) =>
				{
					// ToList takes a copy first, because closing a form changes
					// Application.OpenForms while it is being enumerated.
					foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().DeclaringType == typeof(MessageBox)).ToList())
					{
						box = form.Text;
						form.Close();
					}
				};
				timer.Start();
				using (WordProcessorControl wp = ReadDocx(Docx(string.Format(ListItem, "", "One"), "word/numbering.xml", Numbering(level))))
				{
					Assert.Null(box);
					// The first line's paragraph format gives the bullet id, and its list and
					// level lead to the level record whose FontId must name Symbol.
					tc.StrBlt blt = wp.TerBlt[wp.PfmtId[wp.text[0].pfmt].BltId];
					tc.StrListLevel read;
					Assert.True(wp.draw.GetListLevelPtr(blt.ls, blt.lvl, out read));
					Assert.Equal("Symbol", wp.TerFont[read.FontId].TypeFace);
				}
			}
		}

		[Fact]
		public void ADocxListParagraph_TakesItsLevelsIndents_UnlessItHasItsOwn()
		{
			// The level carries a left indent of 720 twips and a hanging indent of 360, while the
			// second item brings its own left indent of 1440.
			string level = "<w:numFmt w:val=\"decimal\"/><w:lvlText w:val=\"%1.\"/><w:pPr><w:ind w:left=\"720\" w:hanging=\"360\"/></w:pPr>";
			string body = string.Format(ListItem, "", "One") + string.Format(ListItem, "<w:ind w:left=\"1440\"/>", "Two");
			using (WordProcessorControl wp = ReadDocx(Docx(body, "word/numbering.xml", Numbering(level))))
			{
				tc.StrPfmt one = wp.PfmtId[wp.text[UI.LineOf(wp, "One")].pfmt], two = wp.PfmtId[wp.text[UI.LineOf(wp, "Two")].pfmt];
				Assert.Equal(new[] { 720, -360, 1440, 0 }, new[] { one.LeftIndentTwips, one.FirstIndentTwips, two.LeftIndentTwips, two.FirstIndentTwips });
			}
		}

		[Fact]
		public void TrackedChangesReadFromRtf_ShowInTheirReviewersColour()
		{
			WordProcessorControl wp;
			using (Show(out wp))
			{
				// The revision table names author 1, who is given as the author of both the
				// inserted run and the deleted run.
				wp.Rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}{\*\revtbl{Unknown;}{Alice;}}\pard Keep {\revised\revauth1 added}{\deleted\revauthdel1 gone} end\par}";
				int coloured = 0;
				using (System.Drawing.Bitmap shot = UI.Screenshot(wp))
					for (int x = 0; x < shot.Width; x++)
						for (int y = 0; y < shot.Height; y++)
						{
							System.Drawing.Color c = shot.GetPixel(x, y);
							// A pixel counts as coloured when its largest and smallest channels
							// differ by more than 100, which never happens for black, white or
							// greys.
							if (System.Math.Max(c.R, System.Math.Max(c.G, c.B)) - System.Math.Min(c.R, System.Math.Min(c.G, c.B)) > 100) coloured++;
						}
				// More than 20 such pixels show that the tracked runs were painted in colour, and
				// the failure message reports the count.
				Assert.True(coloured > 20, coloured + " coloured pixels");
			}
		}
	}

	public partial class WordProcessorInputTests
	{
		[Fact]
		public void ATableInTheNormalView_PaintsWithTheCaretOnItsLastRowBelowTheWindow()
		{
			var (form, wp) = Show("");
			using (form)
			{
				// Thirty one-cell rows, followed by a paragraph, make the table run far below the
				// 500 by 300 window.
				wp.Rtf = @"{\rtf1\ansi" + string.Concat(Enumerable.Range(1, 30).Select(i => @"\trowd\cellx2000\pard\intbl A" + i + @"\cell\row")) + @"\pard After\par}";
				wp.SetTerCursorPos(UI.LineOf(wp, "A30"), 1, true);
				wp.Refresh();
				// With the caret on row A30, painting must scroll, so the first line on screen is
				// no longer 0.
				Assert.True(wp.frame[0].ScrFirstLine > 0);
			}
		}
	}
}
