/*
 * Sends keys, typed characters and mouse events straight to the word processor's protected
 * handlers through the Wp subclass, and checks the text, caret and selection that result. Show
 * builds a 500 by 300 form with the control filling it, pumps messages, then sets the text and
 * focus. CharPoint works from the first painted row, so it is only meaningful after painting and
 * only for characters on row 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZenlaNia.Controls.WordProcessor;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>Keys, typing, the mouse and the cursor of the word processor, through the handlers the window calls.</summary>
	public partial class WordProcessorInputTests
	{
		private class Wp : WordProcessorControl
		{
			public void Type(string text)
			{
				// Each character goes through OnKeyPress on its own, so a "\r" acts as Enter.
				foreach (char c in text) OnKeyPress(new KeyPressEventArgs(c));
			}

			public void Key(Keys keys) => OnKeyDown(new KeyEventArgs(keys));

			/// <summary>A key as the message loop hands it on: the form's key processing first, then the window.</summary>
			public void KeyMessage(Keys key)
			{
				// 0x100 is WM_KEYDOWN, with the key as wParam. PreProcessMessage gives the form's
				// key processing the first turn, and only a key left unhandled reaches WndProc.
				var message = Message.Create(Handle, 0x100, (IntPtr)key, IntPtr.Zero);
				if (!PreProcessMessage(ref message)) WndProc(ref message);
			}

			public void Click(int x, int y, int clicks = 1)
			{
				OnMouseDown(new MouseEventArgs(MouseButtons.Left, clicks, x, y, 0));
				OnMouseUp(new MouseEventArgs(MouseButtons.Left, clicks, x, y, 0));
			}

			public void Drag(Point from, params Point[] path)
			{
				// A move with no button first puts the pointer at the start, then come the press,
				// the moves with the button held, and the release at the last point. The path must
				// not be empty.
				OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, from.X, from.Y, 0));
				OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
				foreach (Point over in path) OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, over.X, over.Y, 0));
				Point to = path[path.Length - 1];
				OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
			}

			/// <summary>The middle of character col of the first row, in client pixels, from the painted row and the font's widths.</summary>
			public Point CharPoint(int col)
			{
				// x starts at the window's left edge plus the row's x, less the horizontal scroll
				// origin.
				int x = TerWinRect.left + RowX[0] - TerWinOrgX;
				// All widths come from font 0. For "abc" at col 1, x grows by the width of "a",
				// then by half the width of "b", which centres it.
				for (int i = 0; i < col; i++) x += TerFont[0].CharWidth[text[0].txt[i]];
				x += TerFont[0].CharWidth[text[0].txt[col]] / 2;
				return new Point(x, TerWinRect.top + RowY[0] + RowHeight[0] / 2);
			}

			public int Start => ((ITextEditor)this).SelectionStart;
			public string Selected => ((ITextEditor)this).SelectedText;
		}

		private static (Form Form, Wp Wp) Show(string text, bool pageMode = false)
		{
			var form = new Form { Size = new Size(500, 300) };
			var wp = new Wp { Dock = DockStyle.Fill };
			wp.BeginInit();
			wp.PageMode = pageMode;
			wp.EndInit();
			wp.TerFlags6 |= 512; // the evaluation copy's message box stays hidden
			form.Controls.Add(wp);
			form.Show();
			// The pumps let the window appear before the text goes in, and let focus arrive
			// afterwards.
			UI.Pump(50);
			wp.Text = text;
			wp.Focus();
			UI.Pump(50);
			return (form, wp);
		}

		[Fact]
		public void TypedKeysGoInAtTheCursorAndBackspaceTakesOneOutAgainUndone()
		{
			var (form, wp) = Show("");
			using (form)
			{
				wp.Type("abc");
				Assert.Equal("abc", wp.Text);
				Assert.Equal(3, wp.Start);

				// Backspace removes "c" and moves the caret back to 2, and Ctrl+Z brings "abc"
				// back.
				wp.Key(Keys.Back);
				Assert.Equal("ab", wp.Text);
				Assert.Equal(2, wp.Start);

				wp.Key(Keys.Control | Keys.Z);
				Assert.Equal("abc", wp.Text);
			}
		}

		[Fact]
		public void AFormatChangeIsUndoneAloneAfterTheTyping()
		{
			var (form, wp) = Show("");
			using (form)
			{
				wp.Type("ab");
				wp.Select(0, 2);
				wp.Selection.Bold = true;
				wp.Selection.Alignment = Alignment.Center;
				// Undo goes back in reverse order: first the alignment alone, then the bold, then
				// the typing, which comes off one character at a time and leaves "a".
				wp.Undo();
				Assert.Equal(Alignment.Left, wp.Selection.Alignment);
				Assert.True(wp.Selection.Bold);
				wp.Undo();
				Assert.Equal("ab", wp.Text);
				Assert.False(wp.Selection.Bold);
				wp.Undo();
				Assert.Equal("a", wp.Text);
			}
		}

		[Fact]
		public void ANewDocumentStartsWithNoUndo()
		{
			var (form, wp) = Show("First");
			using (form)
			{
				wp.Type("!");
				// Setting Text starts a new document and drops the undo of the typed "!". Loading
				// RTF clears both undo and redo as well.
				wp.Text = "Second document";
				Assert.False(wp.CanUndo);
				wp.Type("!!");
				wp.Undo();
				wp.Rtf = @"{\rtf1 Third\par}";
				Assert.False(wp.CanUndo || wp.CanRedo);
			}
		}

		[Fact]
		public void ArrowsHomeAndEndMoveTheCursor()
		{
			var (form, wp) = Show("abc\ndef");
			using (form)
			{
				// In "abc\ndef" the paragraph break counts as one position. End of the first line
				// is 3, Down goes to 7 at the end of "def", and Home goes to 4.
				wp.Key(Keys.Right);
				Assert.Equal(1, wp.Start);
				wp.Key(Keys.End);
				Assert.Equal(3, wp.Start);
				wp.Key(Keys.Down);
				Assert.Equal(7, wp.Start);
				wp.Key(Keys.Home);
				Assert.Equal(4, wp.Start);
				wp.Key(Keys.Left);
				Assert.Equal(3, wp.Start);
				wp.Key(Keys.Control | Keys.End);
				Assert.Equal(7, wp.Start);
				wp.Key(Keys.Control | Keys.Home);
				Assert.Equal(0, wp.Start);
			}
		}

		[Fact]
		public void ArrowsStayWithTheTextWhenTheFormHasOtherControls()
		{
			var (form, wp) = Show("abc");
			using (form)
			{
				// With a button on the form, keys sent through PreProcessMessage must still move
				// the caret, right twice then left to 1, and the focus must stay on the control.
				form.Controls.Add(new System.Windows.Forms.Button { Dock = DockStyle.Bottom });
				wp.Focus();
				UI.Pump(50);

				wp.KeyMessage(Keys.Right);
				wp.KeyMessage(Keys.Right);
				wp.KeyMessage(Keys.Left);
				Assert.Equal(1, wp.Start);
				Assert.True(wp.Focused);
			}
		}

		[Fact]
		public void EnterSplitsAParagraphAndDeleteAtItsEndJoinsIt()
		{
			var (form, wp) = Show("abcd");
			using (form)
			{
				wp.Key(Keys.Right);
				wp.Key(Keys.Right);
				// Typing "\r" after "ab" splits the paragraph into "ab" and "cd", with the caret
				// at 3, the start of "cd".
				wp.Type("\r");
				Assert.Equal("ab\ncd", wp.Text);
				Assert.Equal(3, wp.Start);

				// Left goes to 2, the end of "ab", and Delete joins the paragraphs. At the end of
				// the document, Delete changes nothing.
				wp.Key(Keys.Left);
				wp.Key(Keys.Delete);
				Assert.Equal("abcd", wp.Text);
				Assert.Equal(2, wp.Start);

				wp.Key(Keys.Control | Keys.End);
				wp.Key(Keys.Delete);
				Assert.Equal("abcd", wp.Text);
			}
		}

		[Fact]
		public void ASelectionIsMadeBySelectOrShiftStretchedFromItsEndAndReplacedByTyping()
		{
			var (form, wp) = Show("abc");
			using (form)
			{
				wp.Select(0, 2);
				Assert.Equal("ab", wp.Selected);
				// Shift+Right extends the selection from its end, and Shift+Left shrinks it back.
				wp.Key(Keys.Shift | Keys.Right);
				Assert.Equal("abc", wp.Selected);
				wp.Key(Keys.Shift | Keys.Left);
				Assert.Equal("ab", wp.Selected);

				wp.Type("X");
				Assert.Equal("Xc", wp.Text);
				Assert.Equal(1, wp.Start);

				wp.Key(Keys.Home);
				wp.Key(Keys.Shift | Keys.Right);
				wp.Key(Keys.Shift | Keys.Right);
				Assert.Equal("Xc", wp.Selected);
				// Delete removes the whole selection, "Xc", and leaves the text empty.
				wp.Key(Keys.Delete);
				Assert.Equal("", wp.Text);
			}
		}

		[Fact]
		public void OverwriteReplacesCharactersButNotTheParagraphMark()
		{
			var (form, wp) = Show("ab");
			using (form)
			{
				// Insert switches to overwrite: x and y replace a and b, and z is added rather
				// than replacing the paragraph mark.
				wp.Key(Keys.Insert);
				wp.Type("xyz");
				Assert.Equal("xyz", wp.Text);
			}
		}

		[Fact]
		public void ReadOnlyAndProtectedTextRefuseEdits()
		{
			var (form, wp) = Show("ab");
			using (form)
			{
				// In read-only mode, both typing and Delete leave the text unchanged.
				wp.ReadOnlyMode = true;
				wp.Type("q");
				wp.Key(Keys.Delete);
				Assert.Equal("ab", wp.Text);
				wp.ReadOnlyMode = false;

				var format = wp.TerFont[0];
				// A copy of font 0 with the protected bit is found or added, and it becomes the
				// format of the first character, so only "a" is protected.
				format.style |= (int)CharacterStyles.Protected;
				wp.fnt.OpenCfmt(0)[0] = (ushort)wp.fnt.FindOrAddFont(wp.TerGr, ref format);
				// Delete on "a" and typing right after it are refused, and typing is accepted only
				// past "b".
				wp.Key(Keys.Delete);
				wp.Key(Keys.Right);
				wp.Type("q");
				Assert.Equal("ab", wp.Text);
				wp.Key(Keys.Right);
				wp.Type("q");
				Assert.Equal("abq", wp.Text);
			}
		}

		[Fact]
		public void AClickPutsTheCursorOnTheCharacterUnderThePointer()
		{
			var (form, wp) = Show("abc");
			using (form)
			{
				// A click on the middle of "b" puts the caret before it, at 1.
				var second = wp.CharPoint(1);
				wp.Click(second.X, second.Y);
				Assert.Equal(1, wp.Start);
			}
		}

		[Fact]
		public void OnARightToLeftLineTheCaretAndTheMouseFollowTheMirroredText()
		{
			var (form, wp) = Show("");
			using (form)
			{
				wp.Rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\pard\rtlpar\fs40 \u1513?\u1500?\u1493?\u1501? abc\par}";
				UI.Pump(50);
				var x = new int[6];
				int y = 0;
				// x receives the pixel column of each of the characters 0 to 5, and y receives the
				// line's pixel position.
				for (int col = 0; col < x.Length; col++) Assert.True(wp.TerTextPosToPix(1, 0, col, out x[col], out y));

				// The first character stands at the right, the left-to-right word after the others, at their left.
				Assert.True(x[0] > x[1] && x[1] > x[2] && x[2] > x[3]);
				Assert.True(x[5] < x[3]);
				// Clicks just beside the mirrored x positions of columns 1 and 5 map back to the
				// logical positions 1 and 5.
				wp.Click(x[1] - 2, y + 5);
				Assert.Equal(1, wp.Start);
				wp.Click(x[5] + 2, y + 5);
				Assert.Equal(5, wp.Start);
				wp.SetTerCursorPos(0, 0, true);
				// At column 0 the caret stands at x[0], on the right of the line.
				Assert.Equal(x[0], wp.CaretRect.X);
			}
		}

		[Fact]
		public void ADragSelectsUpToTheCharacterUnderThePointerAndADoubleClickAWord()
		{
			var (form, wp) = Show("one two three\nfour");
			using (form)
			{
				// Dragging from the "o" of "one", over column 3, to column 6 (the last "o" of
				// "two") selects "one two". The character under the pointer is included.
				wp.Drag(wp.CharPoint(0), wp.CharPoint(3), wp.CharPoint(6));
				Assert.Equal("one two", wp.Selected);

				var inThree = wp.CharPoint(9);
				// A double click at column 9, inside "three", selects that word.
				wp.Click(inThree.X, inThree.Y, 2);
				Assert.Equal("three", wp.Selected);
			}
		}
	}
}
