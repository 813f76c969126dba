using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZenlaNia.Controls;
using ZenlaNia.Controls.WordProcessor;
using ZenlaNia.Garvetro;
using ZenlaNia.WordProcessing;

namespace WordProcessorExample
{
	/// <summary>
	/// Shows an RTF file in the word processor with its search bar (WordProcessorControlEx) inside a
	/// form, then types, formats, searches and saves as a user would, and prints what each step gave.
	///
	/// Usage: WordProcessorExample [file.rtf] [--screenshot file.png] [--auto-close]
	/// </summary>
	internal static class Program
	{
		private const string SampleRtf = @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}{\colortbl;\red192\green0\blue0;}" +
			@"\f0\fs28{\b Word processor example}\par\fs22 The quick brown fox jumps over the lazy dog. " +
			@"{\cf1 A second fox} watches from the hill.\par The last line names the fox once more.\par}";

		[STAThread]
		private static int Main(string[] args)
		{
			var screenshotIndex = Array.IndexOf(args, "--screenshot");
			var screenshotPath = screenshotIndex >= 0 && screenshotIndex + 1 < args.Length ? args[screenshotIndex + 1] : null;
			var documentPath = args.Where((arg, index) => !arg.StartsWith("--") && (screenshotIndex < 0 || index != screenshotIndex + 1)).FirstOrDefault(File.Exists);
			var autoClose = args.Contains("--auto-close");
			if (documentPath == null)
			{
				documentPath = Path.Combine(Path.GetTempPath(), "WordProcessorExample.rtf");
				File.WriteAllText(documentPath, SampleRtf);
				Console.WriteLine("Made " + documentPath);
			}

			Application.EnableVisualStyles();
			using (var form = new Form { Text = "Word processor example", ClientSize = new Size(720, 480) })
			{
				var wordProcessor = new WordProcessorControlEx { Dock = DockStyle.Fill };
				// The evaluation copy's message box would stop the steps; the host hides it.
				wordProcessor.Editor.TerSetFlags6(true, 512);
				form.Controls.Add(wordProcessor);
				form.Shown += (sender, e) =>
				{
					RunSteps(wordProcessor, documentPath);
					if (screenshotPath == null && !autoClose) return;
					var timer = new Timer { Interval = 1500 };
					timer.Tick += (s, a) =>
					{
						timer.Stop();
						if (screenshotPath != null) SaveScreenshot(form, screenshotPath);
						form.Close();
					};
					timer.Start();
				};
				Application.Run(form);
			}
			return 0;
		}

		private static void RunSteps(WordProcessorControlEx wordProcessor, string documentPath)
		{
			var editor = (ITextEditor)wordProcessor;

			wordProcessor.SetRtf(File.ReadAllText(documentPath), ComplexityLevel.SimpleFormatting, TextFormat.Rtf, ProjectPermissionResolved.Editable);
			Console.WriteLine($"Opened {Path.GetFileName(documentPath)}: {wordProcessor.Text.Length} characters");
			Console.WriteLine("  " + wordProcessor.Text.Replace("\n", "\n  "));

			// Typing: the cursor goes to the start and the text replaces the empty selection.
			wordProcessor.Select(0, 0);
			editor.SelectedText = "Typed: ";
			Console.WriteLine($"Typed at the start: \"{wordProcessor.Text.Split('\n')[0].TrimEnd('\r')}\", cursor at {editor.SelectionStart}");

			// Formatting: the typed word in italics and underlined.
			wordProcessor.Select(0, 5);
			wordProcessor.Editor.Selection.Italic = true;
			wordProcessor.Editor.Selection.Underline = true;
			wordProcessor.Select(0, 5);
			Console.WriteLine($"Formatted \"{editor.SelectedText}\": italic {wordProcessor.Editor.Selection.Italic}, underlined {wordProcessor.Editor.Selection.Underline}, bold {wordProcessor.Editor.Selection.Bold}");

			// Searching through the search bar: its text box and its forward and backward buttons.
			var word = "fox";
			wordProcessor.IsSearchPanelVisible = true;
			var searchBox = Descendants(wordProcessor).OfType<ZenlaNia.Controls.TextEditor>().First();
			searchBox.Text = word;
			var buttons = Descendants(wordProcessor).OfType<MenuButton3>().ToList();
			var forward = buttons.First(b => b.Name == "forwardButton");
			var backward = buttons.First(b => b.Name == "backwardButton");
			foreach (var (button, label) in new[] { (forward, "forward"), (forward, "forward"), (forward, "forward"), (forward, "forward"), (backward, "backward") })
			{
				button.PerformClick();
				Console.WriteLine($"Search {label} for \"{word}\": found at {editor.SelectionStart}, \"{editor.SelectedText}\"");
			}

			// Saving: the document as RTF next to the one opened.
			var savedPath = Path.Combine(Path.GetDirectoryName(documentPath), Path.GetFileNameWithoutExtension(documentPath) + ".saved.rtf");
			File.WriteAllText(savedPath, wordProcessor.Rtf);
			var saved = File.ReadAllText(savedPath);
			Console.WriteLine($"Saved {savedPath}: {saved.Length} bytes of RTF, italic {saved.Contains("\\i")}, underlined {saved.Contains("\\ul")}, holds the typed text {saved.Contains("Typed")}");
		}

		/// <summary>The form's client area as the screen shows it: the editor paints to its window, not to a bitmap.</summary>
		private static void SaveScreenshot(Form form, string path)
		{
			var area = form.RectangleToScreen(form.ClientRectangle);
			using (var bitmap = new Bitmap(area.Width, area.Height))
			{
				using (var graphics = Graphics.FromImage(bitmap))
					graphics.CopyFromScreen(area.Location, Point.Empty, area.Size);
				bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
			}
			Console.WriteLine("Screenshot: " + path);
		}

		private static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
		{
			foreach (Control child in control.Controls)
			{
				yield return child;
				foreach (var grandChild in Descendants(child)) yield return grandChild;
			}
		}
	}
}
