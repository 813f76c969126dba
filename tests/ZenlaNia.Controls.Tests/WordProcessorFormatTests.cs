/*
 * Exercises character and paragraph formatting, search and replace, guillemets and spell checking
 * through the control's public members, its Command property and its shortcut keys. Every test
 * runs inside WithEditor, which shows a focused editor on a new form, sets its text, and disposes
 * the form when the test returns. Editor reaches the protected ProcessCmdKey so that a key
 * combination can be sent as the window would send it. BoldAt reads a range's bold state by
 * selecting that range, so it also moves the selection.
 */
using System.Linq;
using System;
using System.Globalization;
using System.Windows.Forms;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	public class WordProcessorFormatTests
	{
		/// <summary>Gives the tests the shortcut keys the control gets from the window.</summary>
		private class Editor : WordProcessorControl
		{
			/// <summary>
			/// An empty message is passed with the keys, and the result tells whether the control
			/// handled the combination.
			/// </summary>
			public bool Shortcut(Keys keys)
			{
				var message = new Message();
				return ProcessCmdKey(ref message, keys);
			}
		}

		private static void WithEditor(string text, Action<Editor> test)
		{
			using (var form = new Form())
			{
				var editor = new Editor { Dock = DockStyle.Fill };
				form.Controls.Add(editor);
				form.Show();
				// Focus is taken and waited for before the text is set, so the shortcut and
				// selection tests run on a focused control.
				editor.Focus();
				UI.PumpUntil(() => editor.ContainsFocus);
				editor.Text = text;
				test(editor);
			}
		}

		private static bool BoldAt(Editor editor, int start, int length)
		{
			editor.Select(start, length);
			return editor.Selection.Bold;
		}

		[Fact]
		public void BoldGoesToTheSelectedTextOnly()
		{
			WithEditor("Hello world", editor =>
			{
				editor.Select(6, 5);
				editor.Selection.Bold = true;

				Assert.True(BoldAt(editor, 6, 5));
				// The range 0..6 ends just before "world", and 5..7 straddles its first letter.
				// Both read as not bold, so a partly bold range reports false.
				Assert.False(BoldAt(editor, 0, 6));
				Assert.False(BoldAt(editor, 5, 2));
			});
		}

		[Fact]
		public void BoldCommandTogglesAndWithoutSelectionFormatsTheTextTypedNext()
		{
			WithEditor("Hello world", editor =>
			{
				editor.Select(6, 5);
				editor.Selection.Bold = true;
				editor.Select(4, 4);
				// Toggling over "o wo", whose tail is already bold, makes the whole range 4..11
				// bold.
				editor.Command = (int)MenuCommand.FormatCharacterBold;
				Assert.True(BoldAt(editor, 4, 7));
				editor.Select(4, 4);
				// The same command on the now all-bold "o wo" removes bold there, while "rld" at
				// 8..11 stays bold.
				editor.Command = (int)MenuCommand.FormatCharacterBold;
				Assert.False(BoldAt(editor, 4, 1));
				Assert.True(BoldAt(editor, 8, 3));

				((ITextEditor)editor).SelectionStart = 0;
				editor.Selection.Italic = true;
				editor.InsertTerText("new ", false);
				editor.Select(0, 4);
				Assert.True(editor.Selection.Italic);
				editor.Select(4, 5);
				Assert.False(editor.Selection.Italic);
			});
		}

		[Fact]
		public void ControlTwoGivesDoubleSpacingToTheCursorsParagraph()
		{
			WithEditor("One\nTwo", editor =>
			{
				// Position 5 is in "Two", after "One" and its break, so only that paragraph
				// becomes double spaced.
				editor.Select(5, 0);
				Assert.True(editor.Shortcut(Keys.Control | Keys.D2));

				Assert.Equal(LineSpacingType.Double, editor.Selection.Spacing.LineSpacingType);
				editor.Select(1, 0);
				// Position 1 is in "One", which keeps single spacing.
				Assert.Equal(LineSpacingType.One, editor.Selection.Spacing.LineSpacingType);
			});
		}

		[Fact]
		public void ParagraphFormatsKeepOneAlignmentAndAHangingIndent()
		{
			WithEditor("One", editor =>
			{
				editor.Selection.Alignment = Alignment.Center;
				// Right align replaces the centred alignment rather than combining with it.
				editor.Command = (int)MenuCommand.FormatParagraphRightAlign;
				Assert.Equal(Alignment.Right, editor.Selection.Alignment);

				editor.Selection.Indentation = new Indentation { Left = 720, FirstLine = 360, IndentationType = IndentationType.Hanging };
				var indentation = editor.Selection.Indentation;
				Assert.Equal(IndentationType.Hanging, indentation.IndentationType);
				Assert.Equal(720, indentation.Left);
				Assert.Equal(360, indentation.FirstLine);
			});
		}

		[Fact]
		public void TheParagraphDialogsOkAppliesTheIndentItShows()
		{
			WithEditor("One", editor =>
			{
				editor.Selection.Indentation = new Indentation { Left = 720, IndentationType = IndentationType.None };
				int shown = -1;
				// The dialog is modal, so the timer acts from inside ShowParagraphFormatDialog. It
				// waits for the visible dialog, stops itself, records the left indent shown, sets
				// 1440 and presses OK.
				var timer = new Timer { Interval = 100 };
				timer.Tick += (s, ev) =>
				{
					var dialog = Application.OpenForms.OfType<ParagraphFormatDialog>().FirstOrDefault();
					if (dialog == null || !dialog.Visible) return;
					timer.Stop();
					var left = (NumericEditor)dialog.Controls.Find("leftIndentationEditor", true).Single();
					shown = left.TwipsValue;
					left.TwipsValue = 1440;
					((Button)dialog.Controls.Find("okButton", true).Single()).PerformClick();
				};
				timer.Start();
				editor.ShowParagraphFormatDialog();
				timer.Dispose();
				// The dialog must show the 720 set before it opened, and OK must apply the 1440
				// entered in it.
				Assert.Equal(720, shown);
				Assert.Equal(1440, editor.Selection.Indentation.Left);
			});
		}

		[Fact]
		public void SearchReplaceReplacesAndReportsATextNotFound()
		{
			WithEditor("The cat sat on the cat mat", editor =>
			{
				// Both "cat"s between 0 and the end of the text become "dog", and the call returns
				// true.
				Assert.True(editor.SearchReplace("cat", "dog", 0, editor.Text.Length));
				Assert.Equal("The dog sat on the dog mat", editor.Text);

				Assert.False(editor.SearchReplace("zebra", "x", 0, editor.Text.Length));
				// The lower-level call reports a search that finds nothing as -1.
				Assert.Equal(-1, editor.TerSearchReplace2("zebra", "", 2, 0, 0));
			});
		}

		[Fact]
		public void SearchReplaceGoesOnAfterWhatItInserted()
		{
			WithEditor("The cat sat on the cat mat", editor =>
			{
				// The replacement must resume after each inserted "cats", otherwise the "cat"
				// inside it would match again and never end.
				Assert.True(editor.SearchReplace("cat", "cats", 0, editor.Text.Length));
				Assert.Equal("The cats sat on the cats mat", editor.Text);

				editor.Text = "caat";
				// In "caat", each "a" becomes "^t", which is written as a tab, giving "c", two
				// tabs, then "t".
				Assert.True(editor.SearchReplace("a", "^t", 0, editor.Text.Length));
				Assert.Equal("c\t\tt", editor.Text);
			});
		}

		[Fact]
		public void AHangingIndentReadFromParagraphsOfTwoLeftIndentsIsWrittenBackUnchanged()
		{
			WithEditor("", editor =>
			{
				// One has left 720 and first line -360, Two has left 1440 and first line -360, and
				// the indentation read over both is set back onto both.
				editor.Rtf = @"{\rtf1\pard\li720\fi-360 One\par\pard\li1440\fi-360 Two\par}";
				editor.Select(0, editor.Text.Length);
				editor.Selection.Indentation = editor.Selection.Indentation;

				editor.Select(1, 0);
				// Each paragraph keeps its own value, its left indent less the 360 hang: 720 - 360
				// = 360 for One and 1440 - 360 = 1080 for Two.
				Assert.Equal(360, editor.Selection.Indentation.Left);
				editor.Select(5, 0);
				Assert.Equal(1080, editor.Selection.Indentation.Left);
			});
		}

		[Fact]
		public void SearchFollowsCaseAndDirection()
		{
			WithEditor("The dog and the dog", editor =>
			{
				string search = "THE";
				int found = 0;
				// "THE" is reported at 12, where the lowercase "the" starts. Adding 16 to the
				// flags makes the same call fail.
				Assert.True(editor.TerSearchReplace(ref search, "", 3, 1, ref found, out _));
				Assert.Equal(12, found);
				Assert.False(editor.TerSearchReplace(ref search, "", 3 | 16, 1, ref found, out _));

				search = "dog";
				// Searching "dog" with 128 added, from 16 where the second "dog" starts, reports
				// the first one at 4.
				Assert.True(editor.TerSearchReplace(ref search, "", 3 | 128, 16, ref found, out _));
				Assert.Equal(4, found);
			});
		}

		[Fact]
		public void GuillemetsGoAroundTheCaret()
		{
			WithEditor("ab", editor =>
			{
				editor.Select(1, 0);
				// "«»" goes in at position 1, and the caret stays between the two marks, at 2.
				editor.InsertGuillemets();

				Assert.Equal("a«»b", editor.Text);
				Assert.Equal(2, ((ITextEditor)editor).SelectionStart);
			});
		}

		[Fact]
		public void AMisspeltWordGetsSuggestionsAndIsCorrected()
		{
			UI.WithSpellEngine(engine =>
				WithEditor("the cat teh sat", editor =>
				{
					// The whole text, 15 characters, is given the en-US culture before the
					// automatic check runs from position 0.
					editor.SpellEngine = engine;
					editor.Select(0, 15);
					editor.Selection.Culture = CultureInfo.GetCultureInfo("en-US");
					editor.PerformAutoSpellCheck(0);

					// Position 5 lies in "cat", which has no suggestion, and position 9 lies in
					// "teh".
					Assert.Null(editor.GetSpellSuggestionInfo(0, 5));
					var info = editor.GetSpellSuggestionInfo(0, 9);
					Assert.Equal("teh", info.Word);
					Assert.Contains("the", info.Suggestions);
					string replaced = null;
					editor.SpellWordReplaced += (s, pos, word, correction) => replaced = pos + word + correction;
					// Correcting replaces the word and raises SpellWordReplaced with its start 8,
					// the old word and the correction, which are joined here as "8tehthe".
					info.Correct("the");
					Assert.Equal("the cat the sat", editor.Text);
					Assert.Equal("8tehthe", replaced);
				}));
		}
	}
}
