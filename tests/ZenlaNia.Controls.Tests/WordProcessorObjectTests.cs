/*
 * Places pictures, floating frames, a watermark, a text box and drawing objects in a control that
 * has a window but no form. Each test checks how the object sits in the text, font and frame
 * tables, then writes RTF and reads it into a second control to see the same values come back.
 * Pictures come from a temporary PNG file that each test deletes in its finally block.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>The word processor's pictures and its frames, text boxes and drawing objects.</summary>
	public class WordProcessorObjectTests
	{
		/// <summary>A 40 by 20 pixel PNG at 96 dpi (600 by 300 twips) in a file of its own.</summary>
		private static string PngFile()
		{
			// A random name keeps tests from sharing or overwriting each other's file.
			string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
			using (var bm = new Bitmap(40, 20))
			{
				// At 96 dpi, 40 pixels are 40/96 inch, which at 1440 twips per inch is 600 twips;
				// the 20-pixel height gives 300 twips.
				bm.SetResolution(96, 96);
				using (Graphics gr = Graphics.FromImage(bm)) gr.Clear(Color.Blue);
				bm.Save(file, ImageFormat.Png);
			}
			return file;
		}

		/// <summary>A control with its window (wide enough that a paragraph is one row) holding text.</summary>
		private static WordProcessorControl Control(string text)
		{
			var wp = new WordProcessorControl { Text = text };
			// CreateControl makes the window handle without showing the control.
			wp.CreateControl();
			return wp;
		}

		[Fact]
		public void PictureFile_IsACharacterOfItsSize_RtfHoldsIt_CroppedAndFloatingPicturesComeBack()
		{
			string file = PngFile();
			try
			{
				var wp = Control("Hello World");
				wp.SetTerCursorPos(0, 5, false);
				// The picture goes in at column 5 of "Hello World", between "Hello" and the space.
				int pict = wp.TerInsertPictureFile(file, true, 0, true);

				Assert.True(pict > 0);
				// The picture takes one character of the line. That character's format id is the
				// picture's own entry in TerFont, which holds its size in twips, and the caret
				// moves past it to column 6.
				Assert.Equal('\x18', wp.text[0].txt[5]);
				Assert.Equal(pict, wp.fnt.GetCurCfmt(0, 5));
				Assert.Equal(6, wp.CurCol);
				Assert.Equal(600, wp.TerFont[pict].PictWidth);
				Assert.Equal(300, wp.TerFont[pict].PictHeight);

				// Cropping 150 twips from each side leaves 600 - 150 - 150 = 300 twips of width.
				// The RTF keeps the pixel size, the uncropped goal size and both crops.
				Assert.True(wp.TerSetPictCropping(pict, 150, 0, 150, 0, false));
				Assert.Equal(300, wp.TerFont[pict].PictWidth);
				string rtf = wp.Rtf;
				Assert.Contains("{\\pict\\pngblip\\picw40\\pich20\\picwgoal600\\pichgoal300\\piccropl150\\piccropr150", rtf);

				var copy = Control("");
				copy.Rtf = rtf;
				int read = copy.fnt.GetCurCfmt(0, 5);
				Assert.Equal(300, copy.TerFont[read].PictWidth);
				// The copy keeps the cropped width, but its image still has the full 40 by 20
				// pixels.
				Assert.Equal(Size.Round(new SizeF(40, 20)), copy.TerGetImage(read).Size);

				// Making the picture float gives it a frame at 720, 360 twips, which is written as
				// a shape. After the reload, the frame named by the picture's ParaFID is at x 720.
				int frame = wp.TerSetPictFrame2(pict, 1, 720, 360, false);
				Assert.True(frame > 0);
				Assert.Contains("{\\shp{\\*\\shpinst\\shpleft720\\shptop360", wp.Rtf);
				copy.Rtf = wp.Rtf;
				read = copy.fnt.GetCurCfmt(0, 5);
				Assert.NotEqual(0, copy.TerGetPictFrame(read));
				Assert.Equal(720, copy.ParaFrame[copy.TerFont[read].ParaFID].x);
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void Watermark_IsWrittenAsTheProgramsOwnShape_AndReadBackWithoutAPlaceInTheText()
		{
			string file = PngFile();
			try
			{
				var wp = Control("Hello");
				// The picture is pasted at 2880 by 1440 twips. Making it the watermark leaves the
				// text unchanged, and the RTF names the shape.
				int pict = wp.TerPastePicture(file, null, 2880, 1440, false);
				Assert.True(wp.TerSetWatermarkPict(pict, true, false));
				Assert.Equal("Hello", wp.Text);
				string rtf = wp.Rtf;
				Assert.Contains("{\\sp{\\sn wzName}{\\sv TerPictureWatermark}}", rtf);

				var copy = Control("");
				copy.Rtf = rtf;
				// Reading the named shape gives back a washed watermark frame whose picture keeps
				// its 2880-twip width, and nothing is added to the text.
				Assert.True(copy.WmParaFID > 0);
				Assert.True(copy.WmWashed);
				Assert.Equal(2880, copy.TerFont[copy.ParaFrame[copy.WmParaFID].pict].PictWidth);
				Assert.Equal("Hello", copy.Text);
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void TextBoxAndDrawingObjects_StandBeforeTheCursorsParagraph_AndComeBackFromRtf()
		{
			var wp = Control("Hello World");
			// The text box is placed at 100, 200 twips with a size of 2000 by 800. TerPosFrame
			// puts the cursor inside the box, so the inserted text goes into the box's paragraph.
			int box = wp.TerInsertDrawObject3(CFrm.DOB_TEXT_BOX, 100, 200, 2000, 800, 0, 0, true);
			Assert.True(wp.TerPosFrame(box, 0, false));
			wp.InsertTerText("In the box", false);
			wp.SetTerCursorPos(1, 0, false);
			int arrow = wp.TerInsertArrowLineObject(1000, 0, 0, 500, false);
			int shapeLine = wp.TerCreateShape(1, 300, 400, 1500, 700, 0, 30, Color.Red, 0, 0, true, out int rect, false);

			Assert.Equal(2, shapeLine);
			// Each object paragraph's fid names its frame, and the ordinary text line has fid 0.
			Assert.Equal(new[] { box, arrow, rect, 0 }, new[] { wp.text[0].fid, wp.text[1].fid, wp.text[2].fid, wp.text[3].fid });
			Assert.Equal("In the box\r", new string(wp.text[0].txt, 0, wp.text[0].len));
			Assert.Equal(3, wp.CurLine);
			Assert.Equal(128, wp.TerGetFrameParam(box, CFrm.FP_FLAGS) & 128);
			Assert.Equal(4 | 1, wp.ParaFrame[arrow].flags2);

			string rtf = wp.Rtf;
			// The box, the line's two points with its end marker, and the red rectangle are all
			// written as RTF drawing objects.
			Assert.Contains("\\dptxbx\\dptxbxmar144{\\dptxbxtext \\pard", rtf);
			Assert.Contains("\\dpline\\dpptx1000\\dppty0\\dpptx0\\dppty500\\dpaendsol", rtf);
			Assert.Contains("\\dprect\\dpx300\\dpy400\\dpxsize1500\\dpysize700\\dplinesolid\\dplinew30\\dplinecor255", rtf);

			var copy = Control("");
			copy.Rtf = rtf;
			// After reading, the box's text is followed by one empty paragraph each for the arrow
			// and the rectangle. The box's geometry, the arrow's flags2 of 5 (4 | 1) and the red
			// line colour all come back.
			Assert.Equal("In the box\n\n\nHello World", copy.Text);
			int copyBox = copy.text[0].fid;
			Assert.Equal(new[] { 100, 200, 2000, 800 }, new[] { copy.ParaFrame[copyBox].x, copy.ParaFrame[copyBox].ParaY, copy.ParaFrame[copyBox].width, copy.ParaFrame[copyBox].height });
			Assert.Equal(5, copy.ParaFrame[copy.text[1].fid].flags2);
			Assert.Equal(Color.Red.ToArgb(), copy.ParaFrame[copy.text[2].fid].LineColor.ToArgb());
			Assert.Equal(0, copy.text[3].fid);
		}

		[Fact]
		public void PositionedParagraphs_ShareTheirFrame_UntilAParagraphWithoutPlace()
		{
			var wp = Control("");
			// The two paragraphs with the same posx, posy and absw share one frame, "Other" at a
			// different place opens a new frame, and the unpositioned "After" has fid 0.
			wp.Rtf = "{\\rtf1\\ansi{\\fonttbl{\\f0 Arial;}}\\pard Body\\par\\pard\\posx1440\\posy720\\absw2880 One\\par\\pard\\posx1440\\posy720\\absw2880 Two\\par"
				+ "\\pard\\posx300\\posy0\\absw1000 Other\\par\\pard After\\par}";

			int[] fids = { wp.text[0].fid, wp.text[1].fid, wp.text[2].fid, wp.text[3].fid, wp.text[4].fid };
			Assert.Equal(0, fids[0]);
			Assert.True(fids[1] > 0);
			Assert.Equal(fids[1], fids[2]);
			Assert.NotEqual(fids[1], fids[3]);
			Assert.True(fids[3] > 0);
			Assert.Equal(0, fids[4]);
			Assert.Equal(new[] { 1440, 720, 2880 }, new[] { wp.ParaFrame[fids[1]].x, wp.ParaFrame[fids[1]].ParaY, wp.ParaFrame[fids[1]].width });
			Assert.Contains("\\pard\\posx1440\\posy720\\absw2880", wp.Rtf);
		}
	}
}
