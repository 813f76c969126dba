using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>Table changes made through the print form's Table menu: taken back and done again by its toolbar's Undo and Redo, a column deleted after a split.</summary>
	public partial class WordProcessorTableUndoTests
	{
		private const string Table = @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs24 Before the table.\par"
			+ @"\trowd\cellx3000\cellx6000\pard\intbl quick\cell fox\cell\row\trowd\cellx3000\cellx6000\pard\intbl lazy\cell dog\cell\row\pard After the table.\par}";

		private static void WithPrintForm(string rtf, Action<PrintForm, WordProcessorControl> test)
		{
			PrintFormTests.WithPrintForm(rtf, (form, editor) =>
			{
				editor.Focus(); // the toolbar follows the editor on idle while its form has the focus
				test(form, editor);
			}, "After");
		}

		/// <summary>Pumps the messages and passes the idle times of a message loop, in which the form brings its toolbar up to date, until the condition holds.</summary>
		private static bool Idle(Func<bool> condition)
		{
			return UI.PumpUntil(() =>
			{
				Application.RaiseIdle(EventArgs.Empty);
				return condition();
			});
		}

		[Fact]
		public void EachTableChangeIsUndoneAndRedoneByTheToolbar()
		{
			WithPrintForm(Table, (form, editor) =>
			{
				ToolStripItem undo = PrintFormTests.ToolbarButton(form, "Undo"), redo = PrintFormTests.ToolbarButton(form, "Redo");
				using (var timer = new Timer { Interval = 100 })
				{
					// Insert Table's dialog is answered with OK and its own rows and columns.
					timer.Tick += (s, ev) => Application.OpenForms.OfType<InsertTableDialog>().FirstOrDefault(d => d.Visible)?.AcceptButton?.PerformClick();
					timer.Start();
					foreach (string commands in new[] { "TableInsertTable", "TableInsertRowAbove", "TableInsertColumnToTheRight", "TableSelectRow TableMergeCells", "TableSplitCells", "TableDeleteColumn", "TableDeleteTable" })
					{
						Action<ToolStripItem> click = button =>
						{
							editor.FireUpdateToolbar(editor); // as the editor does when its caret moves
							Assert.True(Idle(() => button.Enabled), commands + " " + button.Text);
							button.PerformClick();
						};
						editor.Select(editor.Text.IndexOf(commands == "TableInsertTable" ? "After" : "fox"), 0);
						string before = editor.Rtf;
						foreach (string key in commands.Split(' ')) form.PerformCommand(key);
						string after = editor.Rtf;
						Assert.NotEqual(before, after);
						editor.Focus(); // back from the dialog: Xvfb has no window manager to give it back
						click(undo);
						Assert.Equal(before, editor.Rtf);
						click(redo);
						Assert.Equal(after, editor.Rtf);
						click(undo);
					}
				}
			});
		}

		[Fact]
		public void DeleteColumnAfterSplitCellsTakesTheCellUnderTheColumnFromEachRow()
		{
			WithPrintForm(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs24 Before\par\trowd\cellx15000\pard\intbl heading\cell\row"
				+ @"\trowd\cellx3000\cellx6000\cellx9000\cellx12000\cellx15000\pard\intbl a\cell b\cell c\cell d\cell e\cell\row"
				+ @"\trowd\cellx3000\cellx6000\cellx9000\cellx12000\cellx15000\pard\intbl hard\cell\cell light\cell\cell wet\cell\row\pard After\par}", (form, editor) =>
			{
				editor.Select(editor.Text.IndexOf("light"), 0);
				form.PerformCommand("TableSplitCells");
				editor.Select(editor.Text.IndexOf("light"), 0);
				form.PerformCommand("TableDeleteColumn");
				editor.Select(editor.Text.IndexOf("wet"), 3); // the table paints again
				Assert.Equal("Before\na\tb\td\te\t\u0012hard\t\t\t\twet\t\u0012After", editor.Text);
			});
		}
	}
}
