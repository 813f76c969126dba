using System.Windows.Forms;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>The print form's Undo and Redo buttons after a change that leaves the caret where it is; its Copy button after an undo.</summary>
	public partial class WordProcessorTableUndoTests
	{
		[Fact]
		public void TheToolbarsUndoAndRedoFollowATableCommandThatLeavesTheCaret()
		{
			WithPrintForm(Table, (form, editor) =>
			{
				ToolStripItem undo = PrintFormTests.ToolbarButton(form, "Undo"), redo = PrintFormTests.ToolbarButton(form, "Redo");
				editor.Select(editor.Text.IndexOf("fox"), 0);
				Assert.True(Idle(() => !undo.Enabled));
				form.PerformCommand("TableInsertRowBelow");
				Assert.True(Idle(() => undo.Enabled), "Undo");
				undo.PerformClick();
				Assert.True(Idle(() => redo.Enabled), "Redo");
			});
		}

		[Fact]
		public void TheToolbarsCopyFollowsAColumnSelectedAgainAfterAnUndo()
		{
			WithPrintForm(Table, (form, editor) =>
			{
				ToolStripItem undo = PrintFormTests.ToolbarButton(form, "Undo"), copy = PrintFormTests.ToolbarButton(form, "Copy");
				editor.Select(editor.Text.IndexOf("fox"), 0);
				form.PerformCommand("TableSelectColumn");
				form.PerformCommand("FormatBold");
				Assert.True(Idle(() => undo.Enabled), "Undo");
				undo.PerformClick();
				editor.Select(editor.Text.IndexOf("fox"), 0); // the tools hear of the undo only now, with nothing selected
				form.PerformCommand("TableSelectColumn"); // the same column as before
				Assert.True(Idle(() => copy.Enabled), "Copy");
				copy.PerformClick();
				Assert.Equal("fox\t\u0012dog\t", Clipboard.GetText());
			});
		}
	}

	/// <summary>Text put in through SelectedText (a special character) is one step to undo.</summary>
	public partial class WordProcessorInputTests
	{
		[Fact]
		public void ASpecialCharacterAfterTypedTextIsUndoneByItself()
		{
			var (form, wp) = Show("");
			using (form)
			{
				wp.Type("xy ");
				wp.InsertDash();
				wp.Key(Keys.Control | Keys.Z);
				Assert.Equal("xy ", wp.Text);
			}
		}
	}
}
