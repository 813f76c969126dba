/*
 * Drives TextEditor and DateTimeEditor through test subclasses that call their protected handlers,
 * so the tests simulate typing, commands, clicks, focus loss and validation without real input.
 * Most tests build their form with Show, which applies any set-up before the editor gets a window
 * and pumps messages for 50 ms. The tests cover link detection and tagged links, list completion,
 * date parsing, the placeholder, special characters, case changes, the zoom window, tagged
 * clipboard copies and loading an Aspose.Words document.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	public class TextEditorTests
	{
		/// <summary>
		/// Gives the tests the key handling the editor gets from the window.
		/// </summary>
		private class Editor : TextEditor
		{
			public void Type(string text)
			{
				foreach (var c in text)
				{
					// A letter's upper-case character code equals its Keys value, so 'p' gives
					// Keys.P.
					OnKeyDown(new KeyEventArgs((Keys)char.ToUpperInvariant(c)));
					OnKeyPress(new KeyPressEventArgs(c));
					// The handlers only see the keys; the character itself goes in at the caret
					// through SelectedText.
					SelectedText = c.ToString();
				}
			}

			public bool Command(Keys keys)
			{
				var message = new Message();
				// An empty Message is enough here, because only the key value is passed on; the
				// result tells whether the editor handled the key.
				return ProcessCmdKey(ref message, keys);
			}

			public void Leave() => OnLeave(EventArgs.Empty);

			/// <summary>
			/// The placeholder is taken to be painted while the editor uses the UserPaint style.
			/// </summary>
			public bool PaintsPlaceholder => GetStyle(ControlStyles.UserPaint);

			public string FollowedUrl;

			/// <summary>
			/// Records the URL instead of opening it, so a test can check what would have been
			/// followed.
			/// </summary>
			protected override void FollowUrl(string url) => FollowedUrl = url;

			/// <summary>Moves the pointer onto the character and presses the left button there.</summary>
			public void Click(int charIndex)
			{
				var position = GetPositionFromCharIndex(charIndex);
				// One pixel in from the character's corner lands inside its cell.
				var e = new MouseEventArgs(MouseButtons.Left, 1, position.X + 1, position.Y + 1, 0);
				// The pointer moves onto the character before the button goes down, as it does
				// with a real mouse.
				OnMouseMove(e);
				OnMouseDown(e);
			}
		}

		private static (Form Form, Editor Editor) Show(Action<Editor> setUp = null)
		{
			var form = new Form();
			var editor = new Editor { Multiline = true, Size = new Size(300, 80) };
			// The set-up runs before the editor is added and shown, so its settings are in place
			// when the window is created.
			setUp?.Invoke(editor);
			form.Controls.Add(editor);
			form.Show();
			UI.Pump(50);
			return (form, editor);
		}

		[Fact]
		public void LinksAreFoundOnLeaveAndRemovedByTyping()
		{
			var (form, editor) = Show(e => e.DetectLinks = true);
			using (form)
			{
				editor.Text = "See www.example.org and \"/tmp\" here.";
				editor.Leave();

				Assert.Equal(2, editor.LinkCount);
				editor.Select(5, 1);
				Assert.Equal(ZenlaNia.Drawing.KnownColors.LinkBlue.ToArgb(), editor.SelectionColor.ToArgb());

				editor.Type("x");
				// Typing one character removes every link, not just the one nearest the caret.
				Assert.Equal(0, editor.LinkCount);
			}
		}

		[Fact]
		public void OpeningALinkedFileThatIsMissingNamesItsPath()
		{
			var (form, editor) = Show(e => e.DetectLinks = true);
			using (form)
			{
				var path = "/tmp/no-such-file-" + Guid.NewGuid().ToString("N") + ".txt";
				editor.Text = "See \"" + path + "\" here.";
				editor.Leave();

				// Mono's message box keeps its text in a field of its form; the box is closed once read.
				string message = null;
				var timer = new Timer { Interval = 100 };
				// The timer fires on the same message loop, so it runs while OpenActiveLinkFile
				// waits in the modal message box.
				timer.Tick += (sender, e) =>
				{
					// The message box's form is found by its type being nested in MessageBox.
					var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().DeclaringType == typeof(MessageBox));
					if (box == null) return;
					message = string.Join("\n", box.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
						.Where(field => field.FieldType == typeof(string)).Select(field => field.GetValue(box)));
					// Closing the box lets OpenActiveLinkFile return.
					box.Close();
				};
				timer.Start();
				try
				{
					Assert.False(editor.OpenActiveLinkFile());
				}
				finally
				{
					// Disposed in finally, so the timer stops even when the assertion fails.
					timer.Dispose();
				}

				Assert.Contains(path, message);
			}
		}

		[Fact]
		public void TaggedLinksBecomeTextWithLinksAndTheEditorReadOnly()
		{
			var (form, editor) = Show();
			using (form)
			{
				editor.Text = "Open <a fref=\"ShowOptions\" tag=\"7\">the options</a> now";
				// DetectHiddenLinks is set after the text here, and the markup already in the text
				// is still converted.
				editor.DetectHiddenLinks = true;

				Assert.Equal("Open the options now", editor.Text);
				Assert.Equal(1, editor.LinkCount);
				Assert.True(editor.ReadOnly);
			}
		}

		[Fact]
		public void HelpLinkIsFollowedOnAPlainClick()
		{
			var (form, editor) = Show();
			using (form)
			{
				editor.Text = "Read <a helpref=\"https://example.org/help/topic\">the help</a> now";
				editor.DetectHiddenLinks = true;
				editor.Focus();
				// The click must wait until the form holds the focus.
				Assert.True(UI.PumpUntil(() => form.ContainsFocus));

				// In "Read the help now", "help" starts at index 9, inside the link text.
				editor.Click(editor.Text.IndexOf("help"));

				Assert.Equal("https://example.org/help/topic", editor.FollowedUrl);
			}
		}

		[Fact]
		public void TaggedLinkWhoseLinkIsNoUriBecomesPlainText()
		{
			var (form, editor) = Show();
			using (form)
			{
				editor.Text = "See <a href=\"http://\">the site</a> now";
				editor.DetectHiddenLinks = true;

				Assert.Equal("See the site now", editor.Text);
				Assert.Equal(0, editor.LinkCount);
			}
		}

		[Fact]
		public void TypingSearchesTheListAndEnterCompletesTheEntry()
		{
			var (form, editor) = Show(e =>
			{
				e.DropDownStyle = DropDownStyle.DropdownListWithKeyboardInput;
				e.ListItems = new[] { "Berlin", "Bern", "Paris" };
			});
			using (form)
			{
				var completed = 0;
				editor.AutoCompleted += (sender, e) => completed++;

				// "pa" matches only "Paris", at index 2; the list entry starts with upper case, so
				// the match ignores case.
				editor.Type("pa");

				Assert.True(editor.DroppedDown);
				Assert.Equal(2, editor.SelectedIndex);

				// Enter is handled as a command key, which completes the entry and closes the
				// list.
				Assert.True(editor.Command(Keys.Enter));
				Assert.Equal("Paris", editor.Text);
				Assert.False(editor.DroppedDown);
				Assert.Equal(1, completed);

				// Text that matches no entry closes the list.
				editor.Text = string.Empty;
				editor.Type("x");
				Assert.False(editor.DroppedDown);
			}
		}

		[Fact]
		public void OpenCloseListCompletesTheEntryAtTheCaret()
		{
			var (form, editor) = Show(e =>
			{
				e.DropDownStyle = DropDownStyle.OpenClose;
				e.ListItems = new[] { "apple", "banana", "cherry" };
			});
			using (form)
			{
				// Only the text after "; " is matched, so "ch" selects "cherry" at index 2.
				editor.Type("apple; ch");
				Assert.True(editor.DroppedDown);
				Assert.Equal(2, editor.SelectedIndex);

				editor.Command(Keys.Enter);

				// Enter replaces only the partial word at the caret and keeps "apple; " before it.
				Assert.Equal("apple; cherry", editor.Text);
			}
		}

		private class DateEditor : DateTimeEditor
		{
			public void Type(string text)
			{
				// Only a key-down is raised, with a digit key; the text goes in through
				// SelectedText.
				OnKeyDown(new KeyEventArgs(Keys.D1));
				SelectedText = text;
			}

			public void Validate(CancelEventArgs e)
			{
				OnValidating(e);
				OnValidated(EventArgs.Empty);
			}
		}

		[Fact]
		public void DateEditorParsesTypedTextOnValidation()
		{
			using (var form = new Form())
			{
				var editor = new DateEditor();
				form.Controls.Add(editor);
				form.Show();
				var validated = 0;
				editor.Validated += (sender, e) => validated++;

				// The date is typed in the current culture's short format and stays unparsed until
				// validation.
				editor.Type(new DateTime(2024, 3, 5).ToString("d"));
				Assert.False(editor.IsValidInput);
				editor.Validate(new CancelEventArgs());

				Assert.True(editor.IsValidInput);
				Assert.Equal(new DateTime(2024, 3, 5), editor.SelectedDateTime);
				// After validation the text is rewritten in the long date format.
				Assert.Equal(new DateTime(2024, 3, 5).ToString("D"), editor.Text);
				Assert.Equal(1, validated);

				editor.Type("no date");
				editor.Validate(new CancelEventArgs());
				Assert.False(editor.IsValidInput);
				// Text that is no date clears the selected date.
				Assert.Null(editor.SelectedDateTime);
			}
		}

		[Fact]
		public void PlaceholderIsPaintedOnlyWhileTheTextIsEmpty()
		{
			var (form, editor) = Show(e => e.DefaultText = "Search");
			using (form)
			{
				// Hidden while the editor has the focus, shown again when it is left empty.
				Assert.True(editor.Focused);
				Assert.False(editor.PaintsPlaceholder);
				editor.Leave();
				Assert.True(editor.PaintsPlaceholder);
				editor.Text = "a";
				Assert.False(editor.PaintsPlaceholder);
				editor.Text = string.Empty;
				Assert.True(editor.PaintsPlaceholder);
			}
		}

		[Fact]
		public void SpecialCharactersAndUnicodeConversion()
		{
			var (form, editor) = Show();
			using (form)
			{
				editor.Text = "word";
				editor.SelectAll();
				// The selection "word" is wrapped in the guillemet pair.
				editor.InsertGuillemets();
				Assert.Equal("«word»", editor.Text);

				// The caret goes to the end, after the hex digits 00e9, which are replaced by
				// U+00E9, "é".
				editor.Text = "caf00e9";
				editor.Select(editor.TextLength, 0);
				Assert.True(editor.ConvertTextToUnicodeCharacter());
				Assert.Equal("café", editor.Text);

				// The context menu's commands insert the same characters.
				editor.Text = string.Empty;
				// The command name inserts U+2013, the en dash.
				editor.PerformCommand("SpecialCharsDash");
				Assert.Equal("\u2013", editor.Text);
			}
		}

		[Fact]
		public void CaseChangeKeepsTheSelection()
		{
			var (form, editor) = Show();
			using (form)
			{
				editor.Text = "hello big world";
				// Selects "big", starting at index 6.
				editor.Select(6, 3);
				editor.ChangeSelectionTextCase(TextCaseType.Uppercase);
				Assert.Equal("hello BIG world", editor.Text.TrimEnd('\n'));

				editor.Select(0, 15);
				editor.ChangeSelectionTextCase(TextCaseType.InitialUppercase);
				Assert.Equal("Hello Big World", editor.Text.TrimEnd('\n'));
				// After the case change the selection still spans all 15 characters.
				Assert.Equal(15, editor.SelectionLength);
			}
		}

		[Fact]
		public void ZoomWindowShowsACopyOfTheTextEnlarged()
		{
			var (form, editor) = Show(e => e.AllowPaste = false);
			editor.Text = "zoomed";
			using (form)
			using (var zoomForm = new ZoomForm(editor, 2f))
			{
				// The zoom window's editor is searched for by name through all nested controls,
				// and exactly one must be found.
				var zoomEditor = zoomForm.Controls.Find("mainTextEditor", true).OfType<TextEditor>().Single();

				Assert.Equal("zoomed", zoomEditor.Text.TrimEnd('\n'));
				Assert.Equal(2f, zoomEditor.ZoomFactor);
				// AllowPaste = false is carried over to the copy.
				Assert.False(zoomEditor.AllowPaste);
			}
		}

		[Fact]
		public void CopyMarksTheClipboardAsTaggedText()
		{
			var (form, editor) = Show(e => e.AllowTaggedText = true);
			using (form)
			{
				editor.Text = "tagged";
				editor.SelectAll();
				editor.Copy();

				// The copy adds the "TaggedText" format beside the plain text.
				Assert.True(Clipboard.ContainsData("TaggedText"));
				Assert.Equal("tagged", Clipboard.GetText());

				editor.AllowCopy = false;
				// The clipboard is cleared first, so text left from the first copy cannot pass the
				// check.
				Clipboard.Clear();
				editor.Copy();
				Assert.False(Clipboard.ContainsText());
			}
		}

		[Fact]
		public void DocumentIsLoadedWithItsFormatting()
		{
			var (form, editor) = Show();
			using (form)
			{
				var document = new Aspose.Words.Document();
				var builder = new Aspose.Words.DocumentBuilder(document);
				builder.Write("plain ");
				builder.Font.Bold = true;
				builder.Write("bold");
				// Bold is switched off again, so later writes are not bold.
				builder.Font.Bold = false;

				editor.SetDocumentTextDirect(document);

				Assert.Equal("plain bold", editor.Text);
				// Characters 6 to 9 are "bold"; 0 to 4 are "plain".
				editor.Select(6, 4);
				Assert.True(editor.SelectionFont.Bold);
				editor.Select(0, 5);
				Assert.False(editor.SelectionFont.Bold);

				// A second load replaces the text; paragraphs are separated by line breaks.
				builder.Writeln();
				builder.Write("second");
				editor.SetDocumentTextDirect(document);
				// Line endings are normalised before comparing, so either \r\n or \n between
				// paragraphs passes.
				Assert.Equal("plain bold\nsecond", editor.Text.Replace("\r\n", "\n"));
			}
		}
	}
}
