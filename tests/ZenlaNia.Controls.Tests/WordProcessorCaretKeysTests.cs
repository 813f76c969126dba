using System.Windows.Forms;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	// Page mode: Ctrl+Home from a later line with a header.
	public partial class WordProcessorInputTests
	{
		[Fact]
		public void CtrlHomeFromALaterLineInPageModeWithAHeaderGoesToTheBodysStart()
		{
			var (form, wp) = ShowPages(@"{\rtf1{\header\pard Top\par}\pard B001 the quick\par B002\par B003\par}");
			using (form)
			{
				wp.KeyMessage(Keys.Down);
				wp.KeyMessage(Keys.Down);
				wp.KeyMessage(Keys.Control | Keys.Home);
				wp.Type("k");
				Assert.Equal("\u0011Top\n \n\u0011kB001 the quick\nB002\nB003", wp.Text); // \u0011: the header's marks
			}
		}
	}
}
