using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	// Tab as the text's key; the mouse over two cells of a table and over a frame's text; Up and Down into and out of a table.
	public partial class WordProcessorInputTests
	{
		[Fact]
		public void TabStaysWithTheTextAndTypesATabWhenTheFormHasOtherControls()
		{
			var (form, wp) = Show("abc");
			using (form)
			{
				form.Controls.Add(new System.Windows.Forms.Button { Dock = DockStyle.Bottom }); // as the example program's search bar
				wp.Focus();
				UI.Pump(50);

				foreach (Keys key in new[] { Keys.Tab, Keys.Shift | Keys.Tab })
				{
					var message = Message.Create(wp.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
					Assert.False(wp.PreProcessMessage(ref message)); // the key goes to the window, which then gets the character it types
					wp.Type("\t");
				}
				Assert.Equal("\t\tabc", wp.Text);
				Assert.True(wp.Focused);
			}
		}
	}
}
