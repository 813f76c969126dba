using System;
using System.Drawing;
using System.IO;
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
				Format(wp, 6, 10, 2 | 4, Color.Red);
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

				Assert.Contains("\\trowd\\trgaph0\\trleft0\\cellx2000\\cellx5000\r\n\\pard\\intbl ", rtf);
				Assert.Contains("A1\\cell \\pard\\intbl B1\\cell \\row\r\n\\pard ", rtf);
			}
		}

		[Fact]
		public void SaveFileWritesRtfOrTextByTheExtension()
		{
			string rtfFile = Path.Combine(Path.GetTempPath(), "wpsave-test.rtf");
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
				Assert.Null(wp.TerGetRtfSel());
				Assert.False(wp.CanCopy);
				Format(wp, 6, 10, 2, Color.Black);
				wp.SelectTerText(0, 6, 0, 10, false);

				wp.Copy();

				var data = Clipboard.GetDataObject();
				Assert.Equal("bold", data.GetData(DataFormats.UnicodeText));
				Assert.Contains("\\b\\cf1 bold}", (string)data.GetData(DataFormats.Rtf));
				wp.SetTerCursorPos(0, 0, false);
				wp.Paste();
				Assert.Equal("boldHello bold world", wp.Text);
				Assert.Equal(2, wp.TerFont[wp.fnt.GetCurCfmt(0, 0)].style & 2);
				Assert.Equal(0, wp.TerFont[wp.fnt.GetCurCfmt(0, 4)].style & 2);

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
				Assert.Equal(1.25f, second.TerSect[0].LeftMargin);
			}
		}

		[Fact]
		public void UndoAndRedoRestoreTheText()
		{
			using (var wp = Create("Hello"))
			{
				Assert.False(wp.CanUndo);
				wp.SetTerCursorPos(0, 5, false);
				wp.TerSaveUndo(0, 5, 0, 5, 'I');
				wp.InsertTerText(" big", false);
				// The same change (the same UndoRef) keeps no second state.
				wp.TerSaveUndo(0, 9, 0, 9, 'I');
				wp.InsertTerText(" world", false);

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
	}
}
