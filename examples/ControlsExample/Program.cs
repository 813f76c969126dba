using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using ZenlaNia.Controls;
using ZenlaNia.WordProcessing.SpellCheck;
using Label = System.Windows.Forms.Label;

namespace ControlsExample
{
	/// <summary>
	/// A form on the control kit's base form: a toolbar whose commands go through the form's
	/// command routing, a text editor, a grid bound to a list, a tree, and a spell check of the
	/// word in the editor's last line against a small dictionary.
	/// </summary>
	internal class ExampleForm : FormBase
	{
		private readonly ToolbarsManager _toolbarsManager;
		private readonly ZenlaNia.Controls.TextEditor _textEditor;
		private readonly ZenlaNia.Controls.UltraGrid _grid;
		private readonly Tree _tree;
		private readonly Label _statusLabel;
		private readonly SpellEngine _spellEngine;

		public ExampleForm(SpellEngine spellEngine)
		{
			_spellEngine = spellEngine;
			Text = "Controls example";
			ClientSize = new Size(760, 460);

			var content = new Panel { Dock = DockStyle.Fill, Padding = new Padding(8) };
			_statusLabel = new Label { Dock = DockStyle.Bottom, Height = 40, Name = "statusLabel" };

			_textEditor = new ZenlaNia.Controls.TextEditor
			{
				Name = "textEditor",
				Multiline = true,
				Location = new Point(8, 8),
				Size = new Size(360, 150),
				DetectLinks = true,
				DefaultText = "Type here"
			};
			_textEditor.Text = "See https://example.org for more.\nThe word to check: Helo";

			_grid = new ZenlaNia.Controls.UltraGrid { Name = "grid", Location = new Point(380, 8), Size = new Size(360, 150) };
			_grid.DataSource = new BindingList<Person>
			{
				new Person { Name = "Ada", City = "London" },
				new Person { Name = "Blaise", City = "Paris" },
				new Person { Name = "Carl", City = "Brunswick" }
			};

			_tree = new Tree { Name = "tree", Location = new Point(8, 170), Size = new Size(360, 200) };
			_tree.BeginInit();
			var root = _tree.Nodes.Add("controls", "Controls");
			root.Nodes.Add("textEditor", "Text editor");
			root.Nodes.Add("grid", "Grid");
			root.Nodes.Add("tree", "Tree");
			_tree.EndInit();
			_tree.ExpandAll();

			content.Controls.AddRange(new Control[] { _textEditor, _grid, _tree });
			Controls.Add(content);
			Controls.Add(_statusLabel);

			_toolbarsManager = new ToolbarsManager();
			_toolbarsManager.BeginInit();
			_toolbarsManager.DockWithinContainer = this;
			var toolbar = _toolbarsManager.Toolbars.AddToolbar("Main");
			foreach (var key in new[] { "Copy", "Paste", "FormatChangeTextCaseUppercase", "SpellCheck" })
			{
				_toolbarsManager.Tools.Add(new ButtonTool(key) { SharedProps = { Caption = key } });
				toolbar.Tools.InsertTool(toolbar.Tools.Count, key);
			}
			_toolbarsManager.EndInit();
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Leaving the editor finds its links; the spell check then runs through the form's
			// command routing, as a toolbar click would.
			_textEditor.Select();
			_grid.Select();
			PerformCommand("SpellCheck");
		}

		protected override void PerformCommand(string key, ToolBase tool, ListToolItem listToolItem, object tag)
		{
			switch (key)
			{
				case "SpellCheck":
					var lines = _textEditor.Text.Split('\n');
					var word = lines.Last().Split(' ').Last();
					var culture = CultureInfo.GetCultureInfo("en-US");
					var correct = _spellEngine.Spell(_textEditor, culture, word);
					var suggestions = _spellEngine.Suggest(_textEditor, culture, word);
					_statusLabel.Text = $"Spell check of \"{word}\": {(correct == true ? "correct" : "misspelt")}; suggestions: {string.Join(", ", suggestions)}. Links found: {_textEditor.LinkCount}.";
					Console.WriteLine(_statusLabel.Text);
					break;
				default:
					_textEditor.PerformCommand(key);
					break;
			}
		}
	}

	internal class Person
	{
		public string Name { get; set; }
		public string City { get; set; }
	}

	internal static class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			// A small dictionary: the affix file and the word list Hunspell reads.
			var folder = Path.Combine(Path.GetTempPath(), "ControlsExampleDictionaries");
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "en_US.aff"), "SET UTF-8\nTRY esianrtolcdugmphbyfvkwz\n\nSFX S Y 1\nSFX S 0 s .\n");
			File.WriteAllText(Path.Combine(folder, "en_US.dic"), "5\nhello/S\nword\ncheck\nthe\nto\n");

			Application.EnableVisualStyles();
			using (var spellEngine = new SpellEngine(new List<string> { folder }))
			using (var form = new ExampleForm(spellEngine))
			{
				if (args.Contains("--auto-close"))
				{
					// Closes itself after a few seconds, so the example can run unattended.
					var timer = new Timer { Interval = 4000 };
					timer.Tick += (sender, e) => { timer.Stop(); form.Close(); };
					timer.Start();
				}
				Application.Run(form);
			}
		}
	}
}
