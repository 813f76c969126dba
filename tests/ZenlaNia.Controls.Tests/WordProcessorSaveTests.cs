/*
 * Checks what the control writes as RTF, plain text and clipboard data, and what it reads back. It
 * also checks the undo and redo of text and frame changes. Most tests set fonts, paragraph formats
 * or table links straight in the control's arrays, then assert on substrings of Rtf. Other tests
 * load a fixture, save it, load the output into a second control and compare the two character by
 * character, so anything the writer drops shows up as a mismatch.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>The word processor's RTF out, files, clipboard and undo.</summary>
	public class WordProcessorSaveTests
	{
		private static WordProcessorControl Create(string text)
		{
			var wp = new WordProcessorControl();
			wp.CreateControl();
			wp.Text = text;
			return wp;
		}

		/// <summary>Gives characters from..to of line 0 a format like the default with style bits and a colour.</summary>
		private static void Format(WordProcessorControl wp, int from, int to, int style, Color color)
		{
			// 280 twips is 14 points, which RTF writes as \fs28 in half-points. The style bits 2
			// and 4 come out as \b and \i, and the background and underline colours are copied
			// from font 0.
			int font = wp.fnt.GetNewFont(wp.TerGr, 0, "Arial", 280, style, color, wp.TerFont[0].TextBkColor, wp.TerFont[0].UlineColor,
				0, 0, 0, 0, 0, 0, 0, 0, null, 0, 100, 0, 0);
			ushort[] fmt = wp.fnt.OpenCfmt(0);
			for (int i = from; i < to; i++) fmt[i] = (ushort)font;
			wp.fnt.CloseCfmt(0);
		}

		[Fact]
		public void RtfHoldsTheFormatsTheDocumentHas()
		{
			using (var wp = Create("Hello bold {x} \\ caf\u00e9\nNext"))
			{
				// In "Hello bold ...", characters 6 to 9 are "bold".
				Format(wp, 6, 10, 2 | 4, Color.Red);
				// Paragraph flag 1 is written as \qc and the 720-twip indent as \li720. A left
				// margin of 1.5 inches is 1.5 × 1440 = 2160 twips, which gives \margl2160.
				wp.text[0].pfmt = wp.fnt.SetParaParam(wp.fnt.SetParaParam(0, COp.PP_FLAGS, 1), COp.PP_LEFT_INDENT, 720);
				wp.TerSect[0].LeftMargin = 1.5f;

				string rtf = wp.Rtf;

				Assert.StartsWith("{\\rtf1", rtf);
				Assert.Contains("\\red255\\green0\\blue0;", rtf);
				Assert.Contains("\\margl2160", rtf);
				Assert.Contains("\\pard\\qc\\li720 ", rtf);
				Assert.Contains("\\fs28\\b\\i\\cf", rtf);
				Assert.Contains(" bold\\plain", rtf);
				Assert.Contains("\\{x\\} \\\\ caf\\u233?\\par", rtf);
				Assert.EndsWith("Next}\r\n", rtf);
			}
		}

		[Fact]
		public void SectionPagesLineNumbersAndCharacterScale_AreReadBackAsSaved()
		{
			using (var wp = Create("Wide slim"))
			using (var back = Create(""))
			{
				wp.TerSetSectParam(-1, CSec.SP_TITLE_PAGE, 1, false);
				wp.TerSetSectParam(-1, CSec.SP_FIRST_PAGE_NO, 5, false);
				// Only the line step is set here, yet SP_LINE_NUMBERS reads back as 1 after the
				// round trip.
				wp.TerSetSectParam(-1, CSec.SP_LINE_STEP, 3, false);
				wp.Select(0, 4);
				wp.TerSetCharScaleX(false, 150, false);
				wp.Select(5, 4);
				wp.TerSetCharScaleX(false, 80, false);

				back.Rtf = wp.Rtf;

				int[] sect = { CSec.SP_TITLE_PAGE, CSec.SP_FIRST_PAGE_NO, CSec.SP_LINE_NUMBERS, CSec.SP_LINE_STEP };
				Assert.Equal(new[] { 1, 5, 1, 3 }, sect.Select(type => back.TerGetSectParam(-1, type)));
				Assert.Equal(new[] { 150, 80 }, new[] { 0, 5 }.Select(col => back.TerGetFontParam(back.fnt.GetCurCfmt(0, col), CFnt.FP_SCALE_X)));
			}
		}

		[Fact]
		public void TableRowsAreWrittenWithTheirCells()
		{
			using (var wp = Create("A1\x13" + "B1\x13\x12" + "After"))
			{
				wp.TotalCells = 3;
				wp.TotalTableRows = 2;
				wp.TableRow[1].FirstCell = 1;
				wp.cell[1].row = wp.cell[2].row = 1;
				wp.cell[1].NextCell = 2;
				wp.cell[2].NextCell = -1;
				wp.cell[1].width = 2000;
				wp.cell[2].width = 3000;
				wp.text[0].cid = 1;
				wp.text[1].cid = wp.text[2].cid = 2;

				string rtf = wp.Rtf;

				// \cellx gives each cell's right edge, so the widths 2000 and 3000 add up to
				// \cellx2000 and \cellx5000.
				Assert.Contains("\\trowd\\trgaph0\\trleft0\\cellx2000\\cellx5000\r\n\\pard\\intbl ", rtf);
				Assert.Contains("A1\\cell \\pard\\intbl B1\\cell \\row\r\n\\pard ", rtf);
			}
		}

		[Fact]
		public void SaveFileWritesRtfOrTextByTheExtension()
		{
			// Both files share one random base name and differ only in the extension, which is
			// what SaveFile goes by.
			string rtfFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".rtf");
			string txtFile = Path.ChangeExtension(rtfFile, ".txt");
			using (var wp = Create("One\nTwo"))
			{
				wp.TerArg.modified = 1;
				Assert.True(wp.SaveFile(false, rtfFile));
				Assert.True(wp.SaveFile(false, txtFile));

				Assert.Equal(wp.Rtf, File.ReadAllText(rtfFile));
				Assert.Equal("One\nTwo", File.ReadAllText(txtFile));
				Assert.Equal(0, wp.TerArg.modified);
			}
			File.Delete(rtfFile);
			File.Delete(txtFile);
		}

		[Fact]
		public void CopiedBoldWordPastesBoldAndTextPastesAsText()
		{
			using (var wp = Create("Hello bold world"))
			{
				// With nothing selected there is no RTF selection and nothing to copy.
				Assert.Null(wp.TerGetRtfSel());
				Assert.False(wp.CanCopy);
				Format(wp, 6, 10, 2, Color.Black);
				wp.SelectTerText(0, 6, 0, 10, false);

				wp.Copy();

				var data = Clipboard.GetDataObject();
				Assert.Equal("bold", data.GetData(DataFormats.UnicodeText));
				// Copy puts both Unicode text and RTF on the clipboard. The RTF carries the bold
				// flag and colour index 1 for the word.
				Assert.Contains("\\b\\cf1 bold}", (string)data.GetData(DataFormats.Rtf));
				wp.SetTerCursorPos(0, 0, false);
				wp.Paste();
				Assert.Equal("boldHello bold world", wp.Text);
				// The four pasted characters at columns 0 to 3 stay bold, and the 'H' at column 4
				// does not.
				Assert.Equal(2, wp.TerFont[wp.fnt.GetCurCfmt(0, 0)].style & 2);
				Assert.Equal(0, wp.TerFont[wp.fnt.GetCurCfmt(0, 4)].style & 2);

				// A plain-text paste turns "\r\n" into a single line break.
				Clipboard.SetText("X\r\nY");
				wp.SetTerCursorPos(0, 0, false);
				wp.Paste();
				Assert.Equal("X\nYboldHello bold world", wp.Text);
			}
		}

		[Fact]
		public void RtfReadBackGivesTheSameTextAndFormats()
		{
			const string fixture = @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}{\f1 Times New Roman;}}{\colortbl;\red255\green0\blue0;}
\margl1800\margt1080\pard\qc\f0\fs24 Title\par
\pard\li720\fi-360\sb120 Plain \b bold\b0  \i italic\i0  {\cf1\fs28 red} {\f1\ul x}\par
\trowd\cellx3000\cellx6000\pard\intbl A1\cell B1\cell\row
\pard\sl480\slmult1\tx1440 caf\u233?\tab end\par}";
			using (var first = Create(""))
			using (var second = Create(""))
			{
				first.Rtf = fixture;
				// The second load reads the first control's output. Equal Rtf strings mean writing
				// is a fixed point after one pass. The loops then compare each line's paragraph
				// flags, indent and table membership, and each character's face, size, style and
				// colour.
				second.Rtf = first.Rtf;

				Assert.Equal(first.Text, second.Text);
				Assert.Equal(first.Rtf, second.Rtf);
				Assert.Equal(first.TotalLines, second.TotalLines);
				for (int l = 0; l < first.TotalLines; l++)
				{
					Assert.Equal(first.PfmtId[first.text[l].pfmt].flags, second.PfmtId[second.text[l].pfmt].flags);
					Assert.Equal(first.PfmtId[first.text[l].pfmt].LeftIndentTwips, second.PfmtId[second.text[l].pfmt].LeftIndentTwips);
					Assert.Equal(first.text[l].cid > 0, second.text[l].cid > 0);
					for (int i = 0; i < first.text[l].len; i++)
					{
						var a = first.TerFont[first.fnt.GetCurCfmt(l, i)];
						var b = second.TerFont[second.fnt.GetCurCfmt(l, i)];
						Assert.Equal(a.TypeFace + a.TwipsSize + "/" + a.style + "/" + a.TextColor.ToArgb(), b.TypeFace + b.TwipsSize + "/" + b.style + "/" + b.TextColor.ToArgb());
					}
				}
				// \margl1800 is read as 1800 / 1440 = 1.25 inches.
				Assert.Equal(1.25f, second.TerSect[0].LeftMargin);
			}
		}

		/// <summary>What a character holds beyond its look: field, note, tracked change, comment and styles.</summary>
		private static string Marks(WordProcessorControl wp, int l, int i)
		{
			var f = wp.TerFont[wp.fnt.GetCurCfmt(l, i)];
			// A format revision also records the style of the font the character had before it, so
			// the original bold or italic state is compared too.
			string rev = (f.InsRev > 0 ? wp.reviewer[f.InsRev].name : "") + "/" + (f.DelRev > 0 ? wp.reviewer[f.DelRev].name : "")
				+ "/" + (f.FmtRev > 0 ? wp.reviewer[f.FmtRev].name + wp.TerFont[f.FmtOrigFont].style : "");
			// StoryIds is a comma-ended list. Here it holds one id, such as "4,", which trims to
			// 4.
			string story = f.StoryIds == null ? "" : wp.story[int.Parse(f.StoryIds.TrimEnd(','))].text;
			var p = wp.PfmtId[wp.text[l].pfmt];
			return wp.text[l].txt[i] + " " + f.FieldId + f.FieldCode + " " + f.style + " " + rev + " " + story + " " + wp.StyleId[f.CharStyId].name
				+ " " + wp.StyleId[p.StyId].name + " " + wp.TerBlt[p.BltId].ls + "." + wp.TerBlt[p.BltId].lvl;
		}

		[Fact]
		public void RtfKeepsFieldsNotesChangesCommentsTagsStylesAndLists()
		{
			const string fixture = @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}{\stylesheet{\s0 Normal;}{\s1\li360\b heading 1;}{\*\cs2 \additive\i Emph;}}
{\*\listtable{\list\listtemplateid5{\listlevel\levelnfc0\levelstartat3{\leveltext\'02\'00.;}}{\listlevel\levelnfc4{\leveltext\'02\'01);}}\listid9}}
{\*\listoverridetable{\listoverride\listid9\listoverridecount0\ls1}}{\*\revtbl{Unknown;}{Alice;}}
{\pard\s1\li360\b Title {\cs2\i word}\par}
\pard Go {\field{\*\fldinst HYPERLINK ""http://x.org/""}{\fldrslt site}} on {\field{\*\fldinst NUMPAGES}{\fldrslt 1}} {\field{\*\fldinst MERGEFIELD City}{\fldrslt Rome}}\par
\pard Note{\super\chftn{\footnote\pard\plain{\super\chftn} Foot.}}{\super\chftn{\footnote\ftnalt\pard\plain{\super\chftn} End.}}\par
\pard {\revised\revauth1 in}{\deleted\revauthdel1 out}{\crauth1{\*\oldcprops\plain\i}\b fmt} {\*\atrfstart 4}seen{\*\atrfend 4}{\*\atnid AB}{\*\atnauthor Ann}\chatn{\*\annotation{\*\atnref 4}\pard\plain Check it}\par
\pard {\*\bkmkstart here}mark{\*\sstag5 own}ed {\tc\tcl2 entry}\par
\pard\ls1\fi-360\li720 One\par\pard\ls1\ilvl1\fi-360\li1080 Sub\par
\pard End\par}";
			using (var first = Create(""))
			using (var second = Create(""))
			{
				first.Rtf = fixture;
				string rtf = first.Rtf;
				second.Rtf = rtf;

				Assert.Contains("{\\field{\\*\\fldinst HYPERLINK \"http://x.org/\"}{\\fldrslt ", rtf);
				Assert.Contains("{\\footnote\\ftnalt ", rtf);
				Assert.Contains("{\\*\\annotation{\\*\\atnref ", rtf);
				Assert.Equal(first.Text, second.Text);
				int last = first.TotalLines - 1;
				Assert.Equal(first.TotalLines, second.TotalLines);
				var all = new System.Text.StringBuilder();
				for (int l = 0; l < first.TotalLines; l++)
					for (int i = 0; i < first.text[l].len - (l == last ? 1 : 0); i++)
					{
						string mark = Marks(first, l, i);
						all.Append(mark).Append('\n');
						Assert.Equal(mark, Marks(second, l, i));
					}
				// Each string is part of a Marks result, pinning what one character of the fixture
				// kept. For example, "i 0 0 Alice//" is the 'i' of "in", with no field, no style
				// bits, and inserted by the revision table's second entry.
				foreach (string kept in new[] { "s 14\"http://x.org/\"", "1 5 ", "R 7 ", "{ 6 512", "F 0 2048", "E 0 34816", "i 0 0 Alice//",
					"o 0 0 /Alice/", "f 0 2 //Alice4", "s 0 0 // Check it", "e 13\\tcl2", "T 0 2 //  Default Paragraph Font heading 1", "w 0 4 //  Emph heading 1", "S 0 0 //  Default Paragraph Font Normal 1.1" })
					Assert.Contains(kept, all.ToString());
				string tags = "";
				for (int l = 0; l < first.TotalLines; l++)
				{
					Assert.Equal(TagsOf(first, l), TagsOf(second, l));
					tags += TagsOf(first, l);
				}
				Assert.Contains("1here@", tags);
				Assert.Contains("5own@", tags);
			}
		}

		private static string TagsOf(WordProcessorControl wp, int l)
		{
			var tabw = wp.text[l].tabw;
			// A line with no tab data or no tag list yields an empty string.
			if (tabw == null || tabw.tags == null) return "";
			return string.Join(",", tabw.tags.ConvertAll(t => t.flags + t.name + "@" + t.col));
		}

		[Fact]
		public void UndoAndRedoRestoreTheText()
		{
			using (var wp = Create("Hello"))
			{
				Assert.False(wp.CanUndo);
				wp.SetTerCursorPos(0, 5, false);
				// The state is saved before the first insert at column 5, the end of "Hello".
				wp.TerSaveUndo(0, 5, 0, 5, 'I');
				wp.InsertTerText(" big", false);
				// The same change (the same UndoRef) keeps no second state.
				wp.TerSaveUndo(0, 9, 0, 9, 'I');
				wp.InsertTerText(" world", false);

				// One undo step removes both inserts and puts the caret back at column 5, leaving
				// nothing more to undo. One redo then applies both inserts again.
				wp.ud.TerUndo();
				Assert.Equal("Hello", wp.Text);
				Assert.False(wp.CanUndo);
				Assert.Equal(5, wp.CurCol);

				wp.Redo();
				Assert.Equal("Hello big world", wp.Text);
				Assert.False(wp.CanRedo);
				Assert.True(wp.CanUndo);
			}
		}

		[Fact]
		public void UndoPutsBackAFramesPlaceAndParameters()
		{
			using (var wp = Create("Hello World"))
			{
				int box = wp.TerInsertDrawObject3(CFrm.DOB_TEXT_BOX, 100, 200, 2000, 800, 0, 0, true);
				Assert.True(wp.TerMoveParaFrame(box, 500, 600, -1, -1));
				Assert.True(wp.TerSetFrameParam(box, CFrm.FP_WIDTH, 3000));

				Assert.True(wp.ud.TerUndo());
				Assert.Equal(new[] { 500, 600, 2000 }, new[] { wp.ParaFrame[box].x, wp.ParaFrame[box].ParaY, wp.ParaFrame[box].width });
				Assert.True(wp.ud.TerUndo());
				Assert.Equal(new[] { 100, 200, 2000 }, new[] { wp.ParaFrame[box].x, wp.ParaFrame[box].ParaY, wp.ParaFrame[box].width });
				Assert.True(wp.ud.TerUndo());
				Assert.Equal(0, wp.text[0].fid);
				Assert.Equal("Hello World", wp.Text);

				wp.Redo();
				wp.Redo();
				Assert.Equal(box, wp.text[0].fid);
				Assert.Equal(500, wp.ParaFrame[box].x);
			}
		}
	}
}
