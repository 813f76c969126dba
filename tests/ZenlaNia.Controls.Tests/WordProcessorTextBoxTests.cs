/*
 * Reads text boxes written as RTF drawing objects, round-trips them through Rtf, and checks the
 * layout. Each box's text becomes its own line in a frame 2000 wide, from \dpxsize2000, placed
 * before its anchor paragraph, while the lines around the boxes have no frame (fid 0).
 */
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	public partial class WordProcessorReadTests
	{
		[Fact]
		public void ATextBoxOfRtf_AsTheWriterWritesIt_KeepsItsTextInItsFrameBeforeItsAnchorParagraph()
		{
			// "{0}" is replaced with string.Replace, not string.Format, because the RTF's own
			// braces would break format parsing.
			const string box = @"{\*\do\dobxcolumn\dobypara\dodhgt8192\dptxbx\dptxbxmar144{\dptxbxtext \pard {0}}\dpx0\dpy0\dpxsize2000\dpysize800\dplinehollow}";
			using (var wp = new WordProcessorControl())
			{
				wp.CreateControl();
				wp.Rtf = @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\pard Before\par" + box.Replace("{0}", "One") + @"\pard Anchor\par"
					+ box.Replace("{0}", "Two") + @"\pard\par\pard After\par}";
				wp.Rtf = wp.Rtf;
				Assert.Equal("Before\nOne\nAnchor\nTwo\n\nAfter", wp.Text);
				int one = UI.LineOf(wp, "One"), two = UI.LineOf(wp, "Two");
				Assert.Equal(new[] { 0, 2000, 0, 2000, 0, 0 }, new[] { wp.text[0].fid, wp.ParaFrame[wp.text[one].fid].width, wp.text[one + 1].fid,
					wp.ParaFrame[wp.text[two].fid].width, wp.text[two + 1].fid, wp.text[two + 2].fid });
			}
		}
	}
}
