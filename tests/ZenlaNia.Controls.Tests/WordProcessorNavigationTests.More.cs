using System;
using System.Windows.Forms;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	// Page mode: the mouse wheel leaves the caret; Left, Up and the other moves keep the caret out of the header and footer lines.
	public partial class WordProcessorInputTests
	{
		[Fact]
		public void WheelNotchesDownInPageModeMoveTheViewAwayFromTheCaret()
		{
			var (form, wp) = ShowPages(@"{\rtf1 " + Lines(110, @"\par ") + "}");
			using (form)
			{
				for (int i = 0; i < 3; i++)
				{
					var message = Message.Create(wp.Handle, 0x20A, (IntPtr)(-120 << 16), IntPtr.Zero);
					typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(wp, new object[] { message });
					UI.Pump(20);
				}
				Assert.Equal(0, wp.CurLine);
				Assert.True(wp.TerWinOrgY > 0, "the view stays at the caret");
			}
		}

		[Fact]
		public void LeftAndUpAtTheBodysStartAndDownAtASectionsEndInPageModeKeepTheCaretOutOfTheHeaders()
		{
			var (form, wp) = ShowPages(@"{\rtf1{\header\pard Top\par}\pard Body\sect{\header\pard Two\par}\pard End\par}");
			using (form)
			{
				wp.KeyMessage(Keys.Left);
				wp.KeyMessage(Keys.Up);
				wp.Type("k");
				wp.KeyMessage(Keys.Down);
				wp.Type("n");
				Assert.Equal("\u0011Top\n \n\u0011kBody\u0014\u0011Two\n \n\u0011nEnd", wp.Text); // \u0011: the headers' marks, \u0014: the section break
			}
		}
	}
}
