/*
 * Checks sections, lists, styles, fonts, tags, settings, the toolbar, line editing, drops,
 * right-to-left painting and the message API. Control builds a windowless control (UseWin false)
 * for tests that need only the document model. WithEditor hosts an Editor subclass in a shown form
 * for tests that need a handle, keystrokes, drops, painting or window messages. Editor calls the
 * protected input handlers directly, so input reaches the control synchronously without the
 * message queue. The API tests write a request into a named memory block keyed by hTerWnd, send a
 * message, and read the answer from the same block.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>Sections, lists, styles, fonts, tags, settings, the toolbar, line text, drops, right-to-left text and the external API.</summary>
	public class WordProcessorRestTests
	{
		/// <summary>Gives the tests the keys, drops and messages the control gets from the window.</summary>
		internal class Editor : WordProcessorControl
		{
			/// <summary>
			/// Each character arrives only as a KeyPress, as a typed character would, without
			/// KeyDown or KeyUp.
			/// </summary>
			public void Type(string text) { foreach (char ch in text) OnKeyPress(new KeyPressEventArgs(ch)); }
			/// <summary>
			/// Enter returns the effect the control chose. Drop passes screen coordinates, as
			/// DragEventArgs expects.
			/// </summary>
			public DragDropEffects Enter(IDataObject data) { var ev = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy); OnDragEnter(ev); return ev.Effect; }
			public void Drop(IDataObject data, Point screen) { OnDragDrop(new DragEventArgs(data, 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy)); }
			/// <summary>
			/// WndProc is called directly with a zero wParam and the given lParam, so the control
			/// answers before Send returns.
			/// </summary>
			public void Send(int msg, int lParam) { Message m = Message.Create(Handle, msg, IntPtr.Zero, (IntPtr)lParam); WndProc(ref m); }
		}

		/// <summary>A control with no window (the engine runs on its state alone) holding text, wrapped at eight inches.</summary>
		private static WordProcessorControl Control(string text)
		{
			var wp = new WordProcessorControl { UseWin = false };
			// The engine is set up without a window, and lines wrap at 8 * 1440 = 11520 twips.
			wp.TerCreateControl();
			wp.TerSetWrapWidth(0, 8 * 1440, false);
			wp.Text = text;
			return wp;
		}

		private static void WithEditor(Action<Editor, Form> test)
		{
			using (var form = new Form { Width = 500, Height = 300, StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) })
			{
				var editor = new Editor { Dock = DockStyle.Fill };
				form.Controls.Add(editor);
				form.Show();
				// The test starts only after the editor has a handle and is visible. Disposing the
				// form at the end also disposes the editor.
				UI.PumpUntil(() => editor.IsHandleCreated && editor.Visible);
				test(editor, form);
			}
		}

		[Fact]
		public void SectionFormats_HeadersAndFootersMadeWhereTheCursorGoes_TableOfContents()
		{
			var wp = Control("");
			wp.Rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}{\stylesheet{\s0 Normal;}{\s1 heading 1;}{\s2 heading 2;}}{\header Head\par}\pard\s1 Intro\par\pard\s2 Detail\par\pard Body\par}";
			// The \header group gives section 0 the header flag alone.
			Assert.Equal(COp.LFLAG_HDR, wp.TerHdrFtrExists(0));

			// Moving the cursor into the footer creates it: the cursor's position then reports the
			// footer, and after typing, section 0 has both flags.
			Assert.True(wp.TerPosHdrFtrEx(0, '\u0010', 0, false));
			Assert.Equal(COp.LFLAG_FTR, wp.TerGetHdrFtrPos(-1));
			wp.InsertTerText("Foot", false);
			Assert.Equal(COp.LFLAG_HDR | COp.LFLAG_FTR, wp.TerHdrFtrExists(0));
			// A body line is in neither the header nor the footer, so its position is 0.
			Assert.Equal(0, wp.TerGetHdrFtrPos(UI.LineOf(wp, "Body")));

			Assert.True(wp.TerSetSectParam(0, CSec.SP_COLUMNS, 2, false));
			Assert.True(wp.TerSetSectBorder(0, 1, 20, 100, Color.Red, false));
			int type, width, space;
			Color color;
			Assert.True(wp.TerGetSectBorder(0, out type, out width, out space, out color));
			// Two columns and a border of type 1, width 20 and space 100 read back as set.
			Assert.Equal(new[] { 2, 1, 20, 100 }, new[] { wp.TerGetSectParam(0, CSec.SP_COLUMNS), type, width, space });

			wp.SetTerCursorPos(UI.LineOf(wp, "Body"), 0, false);
			// A table of contents for heading levels 1 to 2 goes in at Body's line, and the cursor
			// is left on its first entry. The entries follow the headings' order, the level 2
			// entry is indented 240 twips, and Body comes right after them.
			Assert.True(wp.TerInsertToc2(0, null, 1, 2, false));
			int toc = wp.CurLine;
			Assert.Equal("Intro\r", wp.TerGetLineText(toc));
			Assert.Equal("Detail\r", wp.TerGetLineText(toc + 1));
			Assert.Equal(240, wp.TerGetParaParam(toc + 1, false, COp.PP_LEFT_INDENT));
			Assert.Equal("Body\r", wp.TerGetLineText(toc + 2));
		}

		[Fact]
		public void BulletsAndNumbers_AreSetToggledAndMadeText_AndListsNumberFromTheirLevelText()
		{
			var wp = Control("One\nTwo\nThree");
			wp.SelectTerText(0, 0, 2, 2, false);
			wp.Command = (int)MenuCommand.FormatParagraphNumbering;
			Assert.True(wp.TerMenuSelect2(748));
			Assert.True(wp.TerBulletToText(true, false));
			// TerBulletToText turns the numbers into literal text, so each line now starts with
			// its number and a tab.
			Assert.Equal("1.\tOne\n2.\tTwo\n3.\tThree", wp.Text);

			wp.SetTerCursorPos(0, 0, false);
			wp.Command = (int)MenuCommand.FormatParagraphBullets;
			bool isBullet;
			int start, level, symbol, listOr, flags;
			string listText;
			Assert.True(wp.TerGetBulletInfo3(1, 0, out isBullet, out start, out level, out symbol, out listOr, out flags, out listText) > 0);
			Assert.True(isBullet);
			wp.Command = (int)MenuCommand.FormatParagraphBullets;
			Assert.Equal(0, wp.TerGetBulletInfo3(1, 0, out isBullet, out start, out level, out symbol, out listOr, out flags, out listText));

			int left = wp.TerGetParaParam(0, false, COp.PP_LEFT_INDENT);
			// A dash bullet at level 1 adds 720 twips to the left indent and sets the first-line
			// indent to -360.
			wp.TerSetListBullet2(true, 23, 1, 0, "", "", "\u2013", false);
			wp.TerGetBulletInfo3(1, 0, out isBullet, out start, out level, out symbol, out listOr, out flags, out listText);
			Assert.Equal("\u2013", listText);
			Assert.Equal(new[] { 1, left + 720, -360 }, new[] { level, wp.TerGetParaParam(0, false, COp.PP_LEFT_INDENT), wp.TerGetParaParam(0, false, COp.PP_FIRST_INDENT) });
			var copy = Control("");
			copy.Rtf = wp.Rtf;
			copy.TerBulletToText(true, false);
			Assert.StartsWith("\u2013\t1.", copy.Text);
			wp.TerBulletToText(true, false);
			Assert.StartsWith("\u2013\t1.", wp.Text);

			// The list level's number format and level text number Apple and Pear as "a)" and
			// "b)".
			wp.Rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}{\*\listtable{\list\listtemplateid1{\listlevel\levelnfc4\levelstartat1{\leveltext\'02\'00);}}\listid7}}{\*\listoverridetable{\listoverride\listid7\listoverridecount0\ls1}}\pard\ls1\fi-360\li720 Apple\par\pard\ls1\fi-360\li720 Pear\par}";
			wp.TerBulletToText(true, false);
			Assert.Equal("a)\tApple\nb)\tPear", wp.Text);
		}

		[Fact]
		public void Styles_AreEditedCancelledAndGivenToTheirText_TabsAreCleared()
		{
			var wp = Control("Styled\nPlain");
			// Style -1 creates a new style named Big. It is added last, so its id is the total
			// minus 1.
			Assert.True(wp.TerSetStyleParam(-1, CPar.SSP_NAME, 2, "Big", false));
			int sid = wp.TerGetStyleParam(0, CPar.SSP_TOTAL) - 1;
			// 480 twips is 24 pt.
			wp.TerSetStyleParam(sid, CPar.SSP_TWIPS_SIZE, 480, null, false);
			wp.TerSetStyleParam(sid, CPar.SSP_LEFT_INDENT, 720, null, false);
			// Paragraph 0 gets the style's para id, and TerUpdateStyle applies the style. Only
			// paragraph 0 gets the size and the indent.
			Assert.True(wp.TerSetParaId(0, 0, wp.TerGetStyleParam(sid, CPar.SSP_PARA_ID)));
			Assert.True(wp.TerUpdateStyle(false));
			Assert.Equal(480, wp.TerGetFontParam(wp.TerGetCurFont(0, 1), CFnt.FP_TWIPS_SIZE));
			Assert.Equal(720, wp.TerGetParaParam(0, false, COp.PP_LEFT_INDENT));
			Assert.Equal(0, wp.TerGetParaParam(1, false, COp.PP_LEFT_INDENT));

			wp.TerSetStyleParam(sid, CPar.SSP_LEFT_INDENT, 100, null, false);
			// Cancelling drops the edit to 100, and reading with true (the style, not a line)
			// still gives 720.
			Assert.True(wp.TerCancelEditStyle());
			Assert.Equal(720, wp.TerGetParaParam(sid, true, COp.PP_LEFT_INDENT));

			wp.SetTerCursorPos(1, 0, false);
			wp.TerSetTab(0, 1440, 0, false);
			wp.TerSetTab(1, 2880, 1, false);
			Assert.True(wp.ClearTab(1440, false));
			int pos, type, flags;
			Assert.Equal(1, wp.TerGetTabStop(1, 0, out pos, out type, out flags));
			Assert.Equal(2880, pos);

			// Pasted RTF with tab stops of its own leaves those of the document as they are.
			wp.SetTerCursorPos(0, 0, false);
			wp.TerSetTab(0, 1440, 0, false);
			Clipboard.SetData(DataFormats.Rtf, @"{\rtf1{\pard\tx4320 Pasted\par}}");
			// The pasted paragraph brings its own \tx4320, while the Styled line keeps its single
			// stop at 1440.
			wp.Paste();
			Assert.Equal(1, wp.TerGetTabStop(UI.LineOf(wp, "Styled"), 0, out pos, out type, out flags));
			Assert.Equal(1440, pos);
		}

		[Fact]
		public void FontTable_MadeAndReadByItsValues_SizesRestricted_TagsStayOnTheirCharacters()
		{
			var wp = Control("alpha beta gamma delta epsilon zeta eta theta");
			int own = wp.TerCreateFont(0, false, "Courier New", 14, 2, Color.Red, Color.White, 0, 5);
			// With false every call makes a new entry; with true an entry of the same values is
			// reused.
			Assert.NotEqual(own, wp.TerCreateFont(0, false, "Courier New", 14, 2, Color.Red, Color.White, 0, 5));
			Assert.Equal(own, wp.TerCreateFont(0, true, "Courier New", 14, 2, Color.Red, Color.White, 0, 5));
			Assert.Equal(5, wp.TerGetFontParam(own, CFnt.FP_AUX_ID));

			wp.SelectTerText(0, 0, 0, 5, false);
			// A 150 percent width and an offset of 60 go onto the selected "alpha".
			wp.TerSetCharScaleX(false, 150, false);
			wp.TerSetCharOffset(60, false);
			int font = wp.TerGetCurFont(0, 1);
			Assert.Equal(new[] { 150, 60 }, new[] { wp.TerGetFontParam(font, CFnt.FP_SCALE_X), wp.TerGetFontParam(font, CFnt.FP_OFFSET) });
			// Fonts are restricted to 8 to 12 pt and italic is refused. A request for 40 pt ends
			// at 12 pt (240 twips), and italic is not applied.
			wp.TerRestrictFont(8, 12, (int)CharacterStyles.Italic, false);
			wp.SetTerPointSize(40, false);
			wp.SetTerCharStyle((int)CharacterStyles.Italic, true, false);
			font = wp.TerGetCurFont(0, 1);
			Assert.Equal(new[] { 240, 0 }, new[] { wp.TerGetFontParam(font, CFnt.FP_TWIPS_SIZE), wp.TerGetFontParam(font, CFnt.FP_STYLE) & (int)CharacterStyles.Italic });

			// The tag goes on character 6, the "b" of "beta" after "alpha ".
			int id = wp.TerSetTag(0, 6, "mark", "aux", 7, 2);
			// The narrow wrap splits the text over several lines, so the tag's line and column
			// have to come from its absolute position.
			wp.TerSetWrapWidth(10, 0, false);
			Assert.True(wp.TotalLines > 1);
			int abs = wp.TerGetTagPos(id, null, 0), line, col;
			Assert.Equal(6, abs);
			wp.TerAbsToRowCol(abs, out line, out col);
			string name, aux;
			int auxInt;
			Assert.Equal(id, wp.TerGetTag(line, col, out name, out aux, out auxInt, out int kind));
			Assert.Equal("mark", name);
			// Deleting by name removes the one tag, and its position then reads -1.
			Assert.Equal(1, wp.TerDeleteTag(-1, 0, 2, "mark"));
			Assert.Equal(-1, wp.TerGetTagPos(id, null, 0));
		}

		[Fact]
		public void DocumentInformationIsWritten_TypedWordsAreCompleted_TwoHyphensMakeADash()
		{
			WithEditor((editor, form) =>
			{
				editor.Text = "Hello";
				editor.TerSetRtfDocInfo(2, "Ann {Author}");
				var other = Control("");
				other.Rtf = editor.Rtf;
				string author;
				// The copy returns 12, the length of "Ann {Author}", with the braces kept through
				// the RTF.
				Assert.Equal(12, other.TerGetRtfDocInfo(2, out author));
				Assert.Equal("Ann {Author}", author);

				editor.SetTerCursorPos(0, 5, false);
				// "ty" expands to "thank you" once the word ends, and "--" becomes an em dash. The
				// text is still one line.
				editor.TerAddAutoCompWord("ty", "thank you");
				editor.TerEnableDashes(0, 2, true);
				editor.Type(" ty. a--b");
				Assert.Equal("Hello thank you. a\u2014b", editor.Text);
				Assert.Equal(1, editor.TerGetParam(CMisc.TP_TOTAL_LINES));
			});
		}

		[Fact]
		public void ToolbarShowsTheHostsIcon_ItsTooltip_AndCarriesOutItsCommand()
		{
			// A unique name keeps runs apart; the file is deleted after the form has been
			// disposed.
			string file = Path.Combine(Path.GetTempPath(), "WordProcessorIcon" + Guid.NewGuid().ToString("N") + ".bmp");
			using (var bmp = new Bitmap(16, 16)) bmp.Save(file);
			WithEditor((editor, form) =>
			{
				editor.Text = "Hello";
				// Icon id 5 is bound to the bold command. After the toolbar is rebuilt, its button
				// is the strip's last item.
				Assert.True(editor.TerAddToolbarIcon(0, 5, (int)MenuCommand.FormatCharacterBold, file, "Bold"));
				Assert.True(editor.TerRecreateToolbar(true));
				Assert.True(editor.TerEditTooltip(5, "Bold text"));
				var strip = (ToolStrip)editor.TerTlb;
				var button = strip.Items[strip.Items.Count - 1];
				Assert.Equal("Bold text", button.ToolTipText);
				editor.SelectTerText(0, 0, 0, 5, false);
				// Clicking the button makes the selected "Hello" bold.
				button.PerformClick();
				Assert.True(editor.Selection.Bold);
				// Hiding icon 5 leaves two items, and turning the toolbar off sets TerTlb to null.
				editor.TerHideToolbarIcon(5, true);
				Assert.Equal(2, ((ToolStrip)editor.TerTlb).Items.Count);
				editor.ShowToolBar = false;
				Assert.Null(editor.TerTlb);
			});
			File.Delete(file);
		}

		[Fact]
		public void SpellCheckOfTheDocumentStopsAtTheFirstMisspeltWord_TheAddOnKeyIsNotAccepted()
		{
			UI.WithSpellEngine(engine =>
			{
				var wp = Control("the cat teh sat");
				// All 15 characters are selected under en-US. The check stops at the first
				// misspelt word, "teh", and selects it.
				wp.SelectTerText(0, 0, 0, 15, false);
				wp.Selection.Culture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
				Assert.True(wp.TerInitSpellTime(engine));
				Assert.True(wp.TerSpellCheck(true, false));
				Assert.Equal("teh", ((ITextEditor)wp).SelectedText);
			});
			// Any add-on key is refused.
			Assert.False(WordProcessorControl.TerSetStLicenseKey("any key"));
		}

		[Fact]
		public void LinesAreReadSetInsertedAndAppended_FilesFetched_FoldersMustExist()
		{
			var wp = Control("One\nTwo");
			// A line's text ends with "\r", which LP_LEN counts: 3 + 1 = 4.
			Assert.Equal("One\r", wp.TerGetLineText(0));
			Assert.Equal(4, wp.TerGetLineParam(0, CIo.LP_LEN));
			Assert.True(wp.TerSetLine(0, "Uno", null));
			wp.SetTerCursorPos(1, 1, false);
			Assert.True(wp.TerInsertLine("Mid", -1, -1, 0, 0, false));
			Assert.True(wp.TerAppendTextEx2(" end", -1, -1, 0, 0, 0, 0, false));
			Assert.Equal("Uno\nMid\nTwo end", wp.Text);

			string source = Path.GetTempFileName(), copy = source + ".copy";
			File.WriteAllText(source, "fetched");
			// A file URI to a local temporary file is copied to the target path.
			Assert.True(wp.TerInternetGet(new Uri(source).AbsoluteUri, copy));
			Assert.Equal("fetched", File.ReadAllText(copy));
			File.Delete(source);
			File.Delete(copy);
			Assert.True(wp.TerSetDefDir(Path.GetTempPath(), 0));
			// A freshly made folder name does not exist, so it is refused.
			Assert.False(wp.TerSetDefDir(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), 0));
		}

		[Fact]
		public void DroppedRtfGoesInWhereItIsDropped_WithItsFormats()
		{
			WithEditor((editor, form) =>
			{
				editor.Text = "Hello";
				var data = new DataObject();
				data.SetData(DataFormats.Rtf, @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\b Big\b0}");
				// The point (1, 5) is near the window's top-left corner, before "Hello", so "Big"
				// goes in there, bold.
				editor.Drop(data, editor.PointToScreen(new Point(1, 5)));
				Assert.StartsWith("Big", editor.Text);
				editor.Select(0, 3);
				Assert.True(editor.Selection.Bold);
			});
		}

		/// <summary>The mean x of the dark pixels of a band of rows.</summary>
		private static double InkCentre(Bitmap bmp, int width, int y1, int y2)
		{
			double sum = 0;
			int count = 0;
			for (int y = y1; y < y2; y++)
				for (int x = 0; x < width; x++)
					if (bmp.GetPixel(x, y).GetBrightness() < 0.5) { sum += x; count++; }
			// The result is -1 when the band has no dark pixels.
			return count == 0 ? -1 : sum / count;
		}

		[Fact]
		public void RightToLeftParagraphReadsFromTheRight_PageColourBehindTheText()
		{
			WithEditor((editor, form) =>
			{
				// The same text, a Hebrew letter and a Latin word, left to right and right to left: the
				// letter, which comes first, stands left of the word only in the left-to-right paragraph.
				editor.Rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\pard\ltrpar\ql \u1513? abcdefghijk\par\pard\rtlpar\ql \u1513? abcdefghijk\par}";
				editor.TerSetPageBkColor(Color.FromArgb(0, 0, 255));
				using (Bitmap bmp = UI.Screenshot(editor))
				{
					int row = editor.text[0].height;
					double ltr = InkCentre(bmp, editor.TerWinWidth, 0, row), rtl = InkCentre(bmp, editor.TerWinWidth, row, 2 * row);
					// The ink of the left-to-right row must be centred more than 5 pixels to the
					// right of the right-to-left row's ink.
					Assert.True(ltr > rtl + 5, ltr + " " + rtl);
					// The pixel at the window's centre lies below both lines, so it shows the blue
					// page colour.
					Color back = bmp.GetPixel(editor.Width / 2, editor.Height / 2);
					Assert.True(back.B > 200 && back.R < 60, back.ToString());
				}
			});
		}

		[Fact]
		public void UndoKeepsNoMoreStepsThanItsLimit_AMenuItemCarriesOutItsCommand()
		{
			WithEditor((editor, form) =>
			{
				editor.Text = "";
				// With a limit of 2, the two undos remove "c" and "b". The third undo finds no
				// step left, and "a" stays.
				editor.TerSetMaxUndo(2);
				editor.Type("a");
				editor.Type("b");
				editor.Type("c");
				editor.Undo();
				editor.Undo();
				Assert.Equal("a", editor.Text);
				editor.Undo();
				Assert.Equal("a", editor.Text);

				var menu = new MenuItem("Edit");
				// The menu item is bound to SelectAll, so clicking it selects the whole text, "a".
				editor.TerAddMenuItem(menu, "Select all", (int)MenuCommand.SelectAll);
				menu.MenuItems[0].PerformClick();
				Assert.Equal("a", ((ITextEditor)editor).SelectedText);
			});
		}

		[Fact]
		public void InTheHtmlViewThePageIsAsWideAsTheWindow()
		{
			WithEditor((editor, form) =>
			{
				editor.Text = "Hello";
				// The flag turns on the HTML view. The form is then widened to 700 and repainted
				// so the layout follows the new width.
				editor.TerSetFlags8(true, 1);
				form.Width = 700;
				editor.FindForm().Refresh();
				UI.Pump(100);
				int margins = editor.TerGetSectParam(0, CSec.SP_LEFT_MARGIN) + editor.TerGetSectParam(0, CSec.SP_RIGHT_MARGIN);
				int twips;
				editor.TerScrToTwipsX(editor.TerWinWidth, out twips);
				// The paper width minus both margins must equal the window width in twips, within
				// 2 twips.
				Assert.InRange(editor.TerGetSectParam(0, CSec.SP_PAPER_WIDTH) - margins, twips - 2, twips + 2);
			});
		}

		[Fact]
		public void AFaceNameIsGivenInABufferOfTheSizeTheApiAsksFor()
		{
			WithEditor((editor, form) =>
			{
				editor.Text = "One";
				// The block is named "Tern" plus the control's window handle, and the 64 sent as
				// lParam matches its size. The int at byte 8 starts at 1. After the first send,
				// the int at byte 20 is 0 and byte 8 holds the size the name needs, including its
				// terminating null. After the second send, byte 20 is 1 and the name read from
				// byte 24 has need - 1 characters.
				IntPtr block = COp.Win32.CreateNamedMemory("Tern" + editor.hTerWnd, 64);
				Marshal.WriteInt32(block, 0, 24);
				Marshal.WriteInt32(block, 4, 0);
				Marshal.WriteInt32(block, 8, 1);
				editor.Send(COp.API_GetFontInfo, 64);
				// Too small a buffer is refused with the size the name needs; a buffer of that size gets the name.
				Assert.Equal(0, Marshal.ReadInt32(block, 20));
				int need = Marshal.ReadInt32(block, 8);
				editor.Send(COp.API_GetFontInfo, 64);
				Assert.Equal(1, Marshal.ReadInt32(block, 20));
				Assert.Equal(need - 1, Marshal.PtrToStringAnsi(block + 24).Length);
			});
		}

		[Fact]
		public void ChangesAreReportedOnceForASelectionThatStays()
		{
			WithEditor((editor, form) =>
			{
				editor.Text = "one two three";
				// Activating starts change tracking. The first poll after selecting three
				// characters reports a change of length 3, and the second poll, with nothing new,
				// reports none.
				editor.TerTdnActivate(editor);
				editor.Select(0, 3);
				editor.TerTdnGetChanges(out bool changed, out _, out _, out _, out _, out int length, out _, out _);
				Assert.True(changed);
				Assert.Equal(3, length);
				editor.TerTdnGetChanges(out changed, out _, out _, out _, out _, out _, out _, out _);
				Assert.False(changed);
			});
		}

		[Fact]
		public void ExternalApiAnswersInTheNamedMapping()
		{
			WithEditor((editor, form) =>
			{
				editor.Text = "One\nTwo";
				IntPtr block = COp.Win32.CreateNamedMemory("Tern" + editor.hTerWnd, 64);
				Marshal.WriteInt32(block, 0, 12);
				// The int at byte 4 names the parameter. The int at byte 8 starts at -1 and
				// receives the answer: 2 lines for "One\nTwo".
				Marshal.WriteInt32(block, 4, CMisc.TP_TOTAL_LINES);
				Marshal.WriteInt32(block, 8, -1);
				editor.Send(COp.API_TerGetParam, 64);
				Assert.Equal(2, Marshal.ReadInt32(block, 8));
			});
		}
	}
}
