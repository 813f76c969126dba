using System;
using System.Windows.Forms;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	// Page mode: the mouse wheel leaves the caret.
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
	}
}
