using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	// The mouse on pictures, the ruler's markers and table borders, in PrintForm with View > Ruler.
	public partial class WordProcessorInputTests
	{
		/// <summary>The print form with the RTF loaded (its editor shows the text shown) and its ruler on.</summary>
		private static void WithRuler(string rtf, string shown, Action<WordProcessorControl> test)
		{
			PrintFormTests.WithPrintForm(rtf, (form, wp) =>
			{
				form.PerformCommand("ViewRuler");
				Assert.True(UI.PumpUntil(() => wp.DragObj.Any(o => o.InUse && o.type == 7)));
				test(wp);
			}, shown);
		}

		/// <summary>The middle of hot rectangle hot of the drag object of the type, in the control's client pixels.</summary>
		private static Point HotPoint(WordProcessorControl wp, int type, int hot = 0)
		{
			var r = wp.DragObj.First(o => o.InUse && o.type == type).HotRect[hot];
			return new Point((r.left + r.right) / 2 - wp.TerWinOrgX + wp.TerWinRect.left, (r.top + r.bottom) / 2 - wp.TerWinOrgY + wp.TerWinRect.top);
		}

		/// <summary>A press at from, the pointer moved by dx, dy and let go there.</summary>
		private static void DragBy(Control window, Point from, int dx, int dy)
		{
			Mouse(window, 0x201, from.X, from.Y);
			Mouse(window, 0x200, from.X + dx / 2, from.Y + dy / 2);
			Mouse(window, 0x202, from.X + dx, from.Y + dy);
		}

		/// <summary>RTF of a line "A", a 40 by 20 pixel picture (600 by 300 twips) and "B".</summary>
		private static string PictureRtf()
		{
			using (var bm = new Bitmap(40, 20))
			using (var png = new MemoryStream())
			{
				using (Graphics gr = Graphics.FromImage(bm)) gr.Clear(Color.Blue);
				bm.Save(png, ImageFormat.Png);
				return @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs24 A{\pict\pngblip\picw40\pich20\picwgoal600\pichgoal300 "
					+ BitConverter.ToString(png.ToArray()).Replace("-", "") + "}B\\par}";
			}
		}

		[Fact]
		public void AClickOnAPictureSelectsItWithItsHandles()
		{
			WithRuler(PictureRtf(), "B", wp =>
			{
				wp.TerTextPosToPix(1, 0, 1, out int x, out int y);
				// Read before the messages are pumped: a paint still pending from the form's showing takes the handles away, as every paint does.
				Mouse(wp, 0x201, x + 20, y + 10, false);
				Mouse(wp, 0x202, x + 20, y + 10, false);
				Assert.Equal((1, 1), (((ITextEditor)wp).SelectionStart, ((ITextEditor)wp).SelectionLength));
				Assert.Contains(wp.DragObj, o => o.InUse && o.type == 1);
			});
		}

		[Fact]
		public void DraggingASelectedPicturesCornerSizesItAsOneChange()
		{
			WithRuler(PictureRtf(), "B", wp =>
			{
				wp.Select(1, 1);
				int pict = wp.fnt.GetCurCfmt(0, 1);
				DragBy(wp, HotPoint(wp, 1, 4), 20, 10); // the bottom right corner
				Assert.Equal((900, 450), (wp.TerFont[pict].PictWidth, wp.TerFont[pict].PictHeight));
				wp.Undo();
				Assert.Equal((600, 300), (wp.TerFont[pict].PictWidth, wp.TerFont[pict].PictHeight));
			});
		}

		[Fact]
		public void TheRulersTabStopAndIndentMarkerMoveATabDraggedOffGoesAndAClickSetsTheTabButtonsKind()
		{
			WithRuler(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs24\pard\tx1440 One\tab two\par}", "two", wp =>
			{
				Point tab = HotPoint(wp, 8);
				DragBy(wp, tab, wp.ScrResX, 0);
				DragBy(wp, HotPoint(wp, 7), wp.ScrResX / 2, 0); // the first line's indent
				Assert.Contains(@"\pard\fi720\tx2880 ", wp.Rtf);
				wp.Undo();
				Assert.Contains(@"\pard\tx2880 ", wp.Rtf);
				wp.Undo();
				Assert.Contains(@"\pard\tx1440 ", wp.Rtf);

				Assert.True(UI.PumpUntil(() => HotPoint(wp, 8) == tab)); // the ruler painted again
				DragBy(wp, tab, 0, 40);
				Assert.DoesNotContain(@"\tx", wp.Rtf);
				wp.TerSetDefTabType(1);
				ClickAt(wp, tab.X + wp.ScrResX, tab.Y);
				Assert.Contains(@"\pard\tqr\tx2880 ", wp.Rtf);
			});
		}

		[Fact]
		public void DraggingACellsBorderMovesItInEachRowAsOneChange()
		{
			WithRuler(WordProcessorColumnEditTests.Table, "After", wp =>
			{
				DragBy(wp, HotPoint(wp, 10), wp.ScrResX / 2, 0); // the right border of A1
				Assert.Contains(@"\cellx2720\cellx4000\cellx6000", wp.Rtf);
				Assert.DoesNotContain(@"\cellx2000", wp.Rtf);
				wp.Undo();
				Assert.DoesNotContain(@"\cellx2720", wp.Rtf);
			});
		}
	}
}
