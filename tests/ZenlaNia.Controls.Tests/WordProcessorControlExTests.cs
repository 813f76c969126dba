using System.Windows.Forms;
using Xunit;
using ZenlaNia.Controls.WordProcessor;
using ZenlaNia.Garvetro;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>The word processor with its search bar, as a host shows it.</summary>
	public class WordProcessorControlExTests
	{
		[Fact]
		public void SearchFindsTheFirstThenTheSecondHitAndBackwardWrapsToTheLast()
		{
			using (var form = new Form())
			{
				var wordProcessor = new WordProcessorControlEx { Dock = DockStyle.Fill };
				wordProcessor.Editor.TerSetFlags6(true, 512); // the evaluation copy's message box stays hidden
				form.Controls.Add(wordProcessor);
				form.Show();
				wordProcessor.SetText("one cat, two cat, three", ProjectPermissionResolved.Editable);
				var editor = (ITextEditor)wordProcessor;

				wordProcessor.Search("cat");
				Assert.Equal(4, editor.SelectionStart);
				Assert.Equal("cat", editor.SelectedText);
				wordProcessor.Search("cat");
				Assert.Equal(13, editor.SelectionStart);
				wordProcessor.Search("cat", true);
				Assert.Equal(4, editor.SelectionStart);
				wordProcessor.Search("cat", true);
				Assert.Equal(13, editor.SelectionStart);
				Assert.Equal("cat", editor.SelectedText);
			}
		}
	}
}
