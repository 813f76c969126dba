/*
 * Drives the print form's Print and Page Margins commands while a WinForms Timer, ticking every
 * 100 ms on the UI thread, finds the modal dialog the command opens and answers it. The command
 * blocks inside the dialog until a tick clicks OK, and only then goes on to print or to change the
 * margins. The Printer controller, set on editor.prt before the command runs, records what the job
 * asked for. The tests therefore check copies, file name and page numbers without a real printer.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>The print form's File > Print with a page range and copies, a range to a file, and its margins dialog undone with Ctrl+Z.</summary>
	public class PrintFormPrintAndMarginTests
	{
		/// <summary>
		/// Five pages split by \page, so a range of 2 to 3 leaves pages on both sides of it, and
		/// any page printed outside the range shows up in Printed.
		/// </summary>
		private const string Pages = @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs24 Page one\page Page two\page Page three\page Page four\page Page five\par}";

		/// <summary>Prints as a printer does (no preview), keeping the copies asked for and the number of each page printed.</summary>
		private class Printer : PreviewPrintController
		{
			/// <summary>
			/// Read in OnEndPage for its current print page, so it must be set before printing
			/// starts.
			/// </summary>
			internal WordProcessorControl Editor;
			internal short Copies;
			internal string FileName;
			internal List<int> Printed = new List<int>();
			/// <summary>
			/// Reports the job as not a preview, so the code under test treats it as printing to a
			/// printer.
			/// </summary>
			public override bool IsPreview { get { return false; } }

			public override void OnStartPrint(PrintDocument document, PrintEventArgs e)
			{
				// Read at the start of the job, after the dialog has written its choices into the
				// document's PrinterSettings.
				Copies = document.PrinterSettings.Copies;
				FileName = document.PrinterSettings.PrintFileName;
				base.OnStartPrint(document, e);
			}

			public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
			{
				// PrtCurPage counts from zero, so with the +1 the first page of a 2-to-3 range is
				// recorded as 2.
				Printed.Add(Editor.PrtCurPage + 1);
				base.OnEndPage(document, e);
			}
		}

		[Fact]
		public void PrintPrintsThePagesAndCopiesChosenInItsDialog()
		{
			PrintFormTests.WithPrintForm(Pages, (form, editor) =>
			{
				var printer = new Printer { Editor = editor };
				editor.prt.PrintController = printer;
				using (var timer = new Timer { Interval = 100 })
				{
					// Mono's print dialog is a form of its own: pages 2 to 3, two copies, OK.
					timer.Tick += (s, ev) =>
					{
						// The dialog's form class is nested in CommonDialog, so it is found by its
						// declaring type; until the dialog is open the tick returns and waits for
						// the next one.
						Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().DeclaringType == typeof(CommonDialog));
						if (dialog == null) return;
						var controls = PrintFormTests.Descendants(dialog).ToList();
						controls.OfType<System.Windows.Forms.RadioButton>().Single(r => r.Text == "Pa&ges").Checked = true;
						// The two text boxes inside a group box, taken in control order, hold the
						// range's first and last page.
						var range = controls.OfType<TextBox>().Where(box => box.Parent is System.Windows.Forms.GroupBox).ToList();
						range[0].Text = "2";
						range[1].Text = "3";
						controls.OfType<NumericUpDown>().Single().Value = 2;
						// OK ends the modal dialog, which lets PerformCommand go on to print.
						dialog.AcceptButton.PerformClick();
					};
					timer.Start();
					form.PerformCommand("Print");
				}
				// Only pages 2 and 3, each once: the two copies are asked for in the settings, so
				// Printed does not list the pages twice.
				Assert.Equal(new[] { 2, 3 }, printer.Printed);
				Assert.Equal(2, printer.Copies);
			});
		}

		[Fact]
		public void APageRangePrintedToAFileAsksForTheFilesNameAndPrintsThosePages()
		{
			// A unique name under the temp folder, so that runs do not collide; only the name is
			// checked, not the file's content.
			string file = Path.Combine(Path.GetTempPath(), "PrintFormRange" + System.Guid.NewGuid().ToString("N") + ".ps");
			PrintFormTests.WithPrintForm(Pages, (form, editor) =>
			{
				var printer = new Printer { Editor = editor };
				editor.prt.PrintController = printer;
				using (var timer = new Timer { Interval = 100 })
				{
					// Mono's print dialog: pages 2 to 3 to a file, OK; then its Save As box: the file's name, Save.
					timer.Tick += (s, ev) =>
					{
						// One tick handles whichever dialog is visible: first the print dialog,
						// then the Save As box its OK opens, answered on a later tick.
						foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().DeclaringType == typeof(CommonDialog)).ToList())
						{
							// Both forms are nested in CommonDialog, so the private owner field is
							// what tells the print dialog's form from the file dialog's.
							object owner = dialog.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
							var controls = PrintFormTests.Descendants(dialog).ToList();
							if (owner is PrintDialog)
							{
								controls.OfType<System.Windows.Forms.RadioButton>().Single(r => r.Text == "Pa&ges").Checked = true;
								var range = controls.OfType<TextBox>().Where(box => box.Parent is System.Windows.Forms.GroupBox).ToList();
								range[0].Text = "2";
								range[1].Text = "3";
								controls.OfType<System.Windows.Forms.CheckBox>().Single(c => c.Text == "Print to fil&e").Checked = true;
							}
							else
								((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner)).Text = file;
							// For the print dialog this leads on to the Save As box; for Save As
							// it ends the dialogs and printing starts.
							dialog.AcceptButton.PerformClick();
						}
					};
					timer.Start();
					form.PerformCommand("Print");
				}
				// The name typed into Save As must reach PrinterSettings.PrintFileName for the
				// job.
				Assert.Equal(file, printer.FileName);
				Assert.Equal(new[] { 2, 3 }, printer.Printed);
			});
		}

		[Fact]
		public void AMarginChangeFromTheMarginsDialogIsOneUndoStep()
		{
			PrintFormTests.WithPrintForm(Pages, (form, editor) =>
			{
				editor.Select(0, 4);
				form.PerformCommand("FormatBold");
				editor.Refresh(); // the paint ends the bold's undo step
				using (var timer = new Timer { Interval = 100 })
				{
					// Captured by the tick handler, so each PageMargins command is answered with
					// the value set just before it.
					int left = 0;
					// The margins dialog is answered with the left margin and OK.
					timer.Tick += (s, ev) =>
					{
						var dialog = Application.OpenForms.OfType<WordProcessor.PageSetupDialog>().FirstOrDefault(d => d.Visible);
						if (dialog == null) return;
						PrintFormTests.Descendants(dialog).OfType<NumericEditor>().First(box => box.Name == "leftMarginEditor").TwipsValue = left;
						((IButtonControl)PrintFormTests.Descendants(dialog).First(c => c.Name == "okButton")).PerformClick();
					};
					timer.Start();
					// Two margin changes in a row: one undo must take back only the second,
					// leaving 2880, and must not reach the bold step made before them.
					foreach (int twips in new[] { 2880, 4320 })
					{
						left = twips;
						form.PerformCommand("PageMargins");
					}
				}
				form.PerformCommand("Undo"); // Ctrl+Z

				int margin, right, top, bottom, header, footer;
				// The margins are read for section 0; only the left one is checked.
				editor.TerGetMarginEx(0, out margin, out right, out top, out bottom, out header, out footer);
				Assert.Equal(2880, margin);
				editor.Select(0, 4);
				// The bold is still there after the one undo, so the margin change was a single
				// step of its own.
				Assert.True(editor.Selection.Bold);
			});
		}
	}
}
