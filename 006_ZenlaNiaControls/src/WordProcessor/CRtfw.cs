using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// The RTF writer: the document, or a part of it, as RTF the reader turns back into the same text
	/// and formats. It writes the font and colour tables made from the formats (e.TerFont), the
	/// character formats, the paragraph formats (e.PfmtId) with their tabs, borders and shading, the
	/// sections with their page size and margins, headers and footers, tables and pictures; the
	/// styles and lists, fields, notes, tracked changes, comments and tags are in its other parts.
	/// </summary>
	internal partial class CRtfw : COp
	{
		internal CRtfw(WordProcessorControl Tern) : base(Tern) { }

		private StringBuilder o;
		private List<string> faces;
		private List<int> colors;
		private int curFont, openRow, lastCell, curSect;
		private bool paraStart;
		private char hdrFtr;
		private int skip;
		// A selection of table cells is written: the marked cells alone, with their rows' ends.
		private bool cellsOnly;

		/// <summary>The whole document as RTF; its last paragraph mark is left for the reader to add, as it adds one to every document.</summary>
		internal string TerGetRtfAll()
		{
			int last = e.TotalLines - 1;
			int end = e.text[last].len;
			if (end > 0 && e.text[last].txt[end - 1] == e.ParaChar) end--;
			return WriteRtf(0, 0, last, end, false);
		}

		/// <summary>The selected part of the document as RTF (of a selection of cells, those cells whole); null when nothing is selected.</summary>
		internal string TerGetRtfSel()
		{
			int begRow, begCol, endRow, endCol;
			if (!SelectionRange(out begRow, out begCol, out endRow, out endCol)) return null;
			return WriteRtf(begRow, begCol, endRow, endCol, e.tbl.TerIsTableSelected());
		}

		/// <summary>The text from (line1, col1) up to (line2, col2) exclusive as an RTF document; with cells, that in the cells shown selected alone.</summary>
		internal string WriteRtf(int line1, int col1, int line2, int col2, bool cells)
		{
			o = new StringBuilder();
			cellsOnly = cells;
			BuildTables();
			curSect = GetSection(line1);
			o.Append("{\\rtf1\\ansi\\ansicpg1252\\uc1\\deff0\\deftab").Append(e.DefTabWidth > 0 ? e.DefTabWidth : 720).Append("\r\n{\\fonttbl");
			for (int i = 0; i < faces.Count; i++)
			{
				string[] face = faces[i].Split('|');
				o.Append("{\\f").Append(i).Append("\\fnil\\fcharset").Append(face[1]).Append(' ');
				Text(face[0]);
				o.Append(";}");
			}
			o.Append("}\r\n{\\colortbl;");
			for (int i = 1; i < colors.Count; i++)
			{
				Color c = Color.FromArgb(colors[i]);
				o.Append("\\red").Append(c.R).Append("\\green").Append(c.G).Append("\\blue").Append(c.B).Append(';');
			}
			o.Append("}\r\n");
			Stylesheet();
			Lists();
			Reviewers();
			Info();
			tc.StrSect s = e.TerSect[curSect];
			o.Append("\\paperw").Append(Twips(s.IsPortrait ? s.PprWidth : s.PprHeight)).Append("\\paperh").Append(Twips(s.IsPortrait ? s.PprHeight : s.PprWidth));
			o.Append("\\margl").Append(Twips(s.LeftMargin)).Append("\\margr").Append(Twips(s.RightMargin));
			o.Append("\\margt").Append(Margin(s.TopMargin, s.flags & 8)).Append("\\margb").Append(Margin(s.BotMargin, s.flags & 16));
			if (!s.IsPortrait) o.Append("\\landscape");
			// The reader takes even-page headers and footers (marks 7 and 8) only after \facingp.
			for (int l = line1; l <= line2 && l < e.TotalLines; l++)
				if (IsHdrFtrMarkLine(l) && (e.text[l].txt[0] == 7 || e.text[l].txt[0] == 8))
				{
					o.Append("\\facingp");
					break;
				}
			if (e.EndnoteAtSect) o.Append("\\aendnotes");
			SectProps(curSect);
			FramesStart(line1 == 0 && col1 == 0);

			curFont = -1;
			openRow = lastCell = 0;
			paraStart = true;
			hdrFtr = '\0';
			skip = 0;
			MarksStart();
			char written = '\0';
			for (int l = line1; l <= line2 && l < e.TotalLines; l++)
			{
				if (cellsOnly && !e.tbl.CopiedLine(l)) continue;
				int to = l == line2 ? Math.Min(col2, e.text[l].len) : e.text[l].len;
				for (int i = l == line1 ? col1 : 0; i < to; i++)
				{
					Tags(l, i, false);
					WriteChar(l, i);
					written = e.text[l].txt[i];
				}
				// The tags at the end of a line, and before the document's last paragraph mark, which is not written.
				if (to == e.text[l].len || (l == e.TotalLines - 1 && to == e.text[l].len - 1)) Tags(l, to, true);
			}
			// A row of which a cell's mark is written is ended, the text after its last written mark as a cell of its own; the text of a cell whose mark is not written stays text.
			if (openRow > 0 && lastCell > 0 && e.cell[lastCell].row == openRow)
			{
				CloseGroups(0);
				if (written != e.CellChar)
				{
					o.Append("\\cell ");
					lastCell = 0;
				}
				RowEnd(lastCell);
			}
			MarksEnd();
			FramesEnd();
			if (hdrFtr != '\0') o.Append('}');
			o.Append("}\r\n");
			string result = o.ToString();
			o = null;
			return result;
		}

		#region Tables of fonts and colours
		/// <summary>Fills the font table (typeface and character set of each format) and the colour table (0 = automatic) from the formats in use.</summary>
		private void BuildTables()
		{
			faces = new List<string>();
			colors = new List<int> { 0 };
			for (int i = 0; i < e.TotalFonts; i++)
			{
				if (!e.TerFont[i].InUse) continue;
				string face = FaceKey(i);
				if (!faces.Contains(face)) faces.Add(face);
				AddColor(e.TerFont[i].TextColor);
				AddColor(e.TerFont[i].TextBkColor);
				AddColor(e.TerFont[i].UlineColor);
			}
			for (int i = 0; i < e.TotalPfmts; i++)
			{
				AddColor(e.PfmtId[i].BkColor);
				AddColor(e.PfmtId[i].BorderColor);
			}
			for (int i = 0; i < e.TotalSects; i++) AddColor(e.TerSect[i].BorderColor);
			for (int i = 1; i < e.TotalCells; i++)
			{
				if ((e.cell[i].flags & 16384) != 0) AddColor(e.cell[i].BackColor);
				if (e.cell[i].BorderColor != null) foreach (Color color in e.cell[i].BorderColor) AddColor(color);
			}
		}

		private string FaceKey(int font)
		{
			string face = e.TerFont[font].TypeFace;
			if (string.IsNullOrEmpty(face)) face = string.IsNullOrEmpty(e.TerArg.FontTypeFace) ? "Arial" : e.TerArg.FontTypeFace;
			return face + "|" + e.TerFont[font].CharSet;
		}

		private void AddColor(Color color)
		{
			if (color.A != 0 && !colors.Contains(color.ToArgb())) colors.Add(color.ToArgb());
		}

		/// <summary>The colour's number in the colour table: 0 for automatic (no alpha).</summary>
		private int ColorIndex(Color color)
		{
			return color.A == 0 ? 0 : Math.Max(colors.IndexOf(color.ToArgb()), 0);
		}
		#endregion

		#region Characters
		private void WriteChar(int l, int i)
		{
			char ch = e.text[l].txt[i];
			int cid = e.text[l].cid;
			if (IsHdrFtrChar(ch))
			{
				CloseGroups(0);
				HdrFtrMark(ch);
				return;
			}
			if (skip > 0)
			{
				skip--;
				return;
			}
			if (FrameChar(l, i)) return;
			if (paraStart && hdrFtr != '\0' && ch == ' ' && ReaderHdrFtrEnd(l, i))
			{
				skip = 1;
				return;
			}
			if (ch == 18)
			{
				CloseGroups(0);
				RowEnd(cid);
				return;
			}
			if (ch == 20)
			{
				CloseGroups(0);
				o.Append("\\sect\r\n");
				if (curSect + 1 < e.TotalSects) curSect++;
				SectProps(curSect);
				paraStart = true;
				return;
			}
			if (paraStart)
			{
				ParaStart(l, cid);
				paraStart = false;
			}
			int font = GetCurCfmt(l, i);
			if (Marks(l, i, font)) return;
			if ((e.TerFont[font].style & FNT_PICT) != 0)
			{
				PictureOrShape(font);
				return;
			}
			if (font != curFont) CharProps(font);
			if (e.TerFont[font].FieldId == 1 && ch != e.ParaChar)
			{
				// A page number field: its shown text is worked out when painting.
				if (i == 0 || GetCurCfmt(l, i - 1) != font) o.Append("\\chpgn ");
				return;
			}
			if (ch == e.ParaChar)
			{
				o.Append("\\par\r\n");
				paraStart = true;
				CloseGroups(0);
			}
			else if (ch == e.CellChar)
			{
				o.Append(cid > 0 && e.cell[cid].level > 0 ? "\\nestcell " : "\\cell ");
				if (cid > 0) lastCell = cid;
				paraStart = true;
				CloseGroups(0);
			}
			else if (ch == 12) o.Append("\\page ");
			else if (ch == 15) o.Append("\\line ");
			else if (ch == '\t') o.Append("\\tab ");
			else if (ch == 22) o.Append("\\column ");
			else if (ch == 4) o.Append("\\zwnj ");
			else Text(ch.ToString());
		}

		/// <summary>Text with \ { } escaped, the marks the reader maps (\~ \- \_) written back, other controls as \'hh and non-ASCII as \uN?.</summary>
		private void Text(string text)
		{
			foreach (char ch in text)
			{
				if (ch == '\\' || ch == '{' || ch == '}') o.Append('\\').Append(ch);
				else if (ch == 14) o.Append("\\~");
				else if (ch == 6) o.Append("\\-");
				else if (ch == 23) o.Append("\\_");
				else if (ch < 32) o.Append("\\'").Append(((int)ch).ToString("x2"));
				else if (ch > 127) o.Append("\\u").Append((int)(short)ch).Append('?');
				else o.Append(ch);
			}
		}

		/// <summary>The character format of font: \plain and then everything that differs from plain text.</summary>
		private void CharProps(int font)
		{
			tc.StrFont f = e.TerFont[font];
			o.Append("\\plain");
			CharStyle(f);
			o.Append("\\f").Append(faces.IndexOf(FaceKey(font))).Append("\\fs").Append(f.TwipsSize / 10);
			int style = f.style;
			if ((style & FNT_BOLD) != 0) o.Append("\\b");
			if ((style & FNT_ITALIC) != 0) o.Append("\\i");
			if ((style & FNT_ULINE) != 0) o.Append("\\ul");
			if ((style & FNT_ULINED) != 0) o.Append("\\uldb");
			if ((style & FNT_ULINEDOT) != 0) o.Append("\\uld");
			if ((style & FNT_STRIKE) != 0) o.Append("\\strike");
			if ((style & FNT_SUPSCR) != 0) o.Append("\\super");
			if ((style & FNT_SUBSCR) != 0) o.Append("\\sub");
			if ((style & FNT_HIDDEN) != 0) o.Append("\\v");
			if ((style & 512) != 0) o.Append("\\protect");
			if ((style & 16384) != 0) o.Append("\\sshlink1");
			if ((style & 65536) != 0) o.Append("\\caps");
			if ((style & 131072) != 0) o.Append("\\scaps");
			if (f.TextColor.A != 0) o.Append("\\cf").Append(ColorIndex(f.TextColor));
			if (f.TextBkColor.A != 0 && f.TextBkColor.ToArgb() != e.TextDefBkColor.ToArgb())
				o.Append("\\highlight").Append(ColorIndex(f.TextBkColor));
			if (f.UlineColor.A != 0) o.Append("\\ulc").Append(ColorIndex(f.UlineColor));
			if (f.offset > 0) o.Append("\\up").Append(f.offset / 10);
			if (f.offset < 0) o.Append("\\dn").Append(-f.offset / 10);
			if (f.expand != 0) o.Append("\\expndtw").Append(f.expand);
			if (f.ScaleX != 0) o.Append("\\charscalex").Append(f.ScaleX + 100);
			if (f.lang > 0) o.Append("\\lang").Append(f.lang);
			if (f.rtlch) o.Append("\\rtlch");
			o.Append(' ');
			curFont = font;
		}

		/// <summary>A picture as a PNG in hex, its shown size (twips) as \picwgoal/\pichgoal.</summary>
		private void Picture(int font)
		{
			Image image = e.TerFont[font].image;
			if (image == null) return;
			byte[] data;
			try
			{
				using (MemoryStream stream = new MemoryStream())
				{
					image.Save(stream, ImageFormat.Png);
					data = stream.ToArray();
				}
			}
			catch (Exception ex) when (ex is System.Runtime.InteropServices.ExternalException || ex is ArgumentException)
			{
				PrintError("MSG_BAD_PICT", ex.Message);
				return;
			}
			o.Append("{\\pict\\pngblip\\picw").Append(image.Width).Append("\\pich").Append(image.Height);
			tc.StrFont p = e.TerFont[font];
			// The reader takes the crops off the goal size.
			o.Append("\\picwgoal").Append(p.PictWidth + p.CropLeft + p.CropRight).Append("\\pichgoal").Append(p.PictHeight + p.CropTop + p.CropBot);
			if (p.CropLeft != 0) o.Append("\\piccropl").Append(p.CropLeft);
			if (p.CropRight != 0) o.Append("\\piccropr").Append(p.CropRight);
			if (p.CropTop != 0) o.Append("\\piccropt").Append(p.CropTop);
			if (p.CropBot != 0) o.Append("\\piccropb").Append(p.CropBot);
			if (p.PictAlign != 0) o.Append("\\sspicalign").Append(p.PictAlign);
			o.Append("\r\n");
			for (int i = 0; i < data.Length; i++)
			{
				o.Append(data[i].ToString("x2"));
				if (i % 64 == 63) o.Append("\r\n");
			}
			o.Append("}");
		}

		/// <summary>Whether the space at (l, i) starts the paragraph " " that ends the header or footer: the reader puts it at the end of each.</summary>
		private bool ReaderHdrFtrEnd(int l, int i)
		{
			char[] next = new char[2];
			int n = 0;
			for (int k = l; k < e.TotalLines && n < 2; k++)
				for (int j = k == l ? i + 1 : 0; j < e.text[k].len && n < 2; j++) next[n++] = e.text[k].txt[j];
			return n == 2 && next[0] == e.ParaChar && next[1] == hdrFtr;
		}

		/// <summary>A header or footer mark: the first opens its group (the keyword by the mark the reader gives it), the same mark again closes it.</summary>
		private void HdrFtrMark(char ch)
		{
			if (hdrFtr != '\0') o.Append("}\r\n");
			if (hdrFtr == ch) hdrFtr = '\0';
			else
			{
				hdrFtr = ch;
				string word = ch == 17 ? "header" : ch == 2 ? "headerr" : ch == 7 ? "headerl" : ch == 25 ? "headerf"
					: ch == 16 ? "footer" : ch == 3 ? "footerr" : ch == 8 ? "footerl" : "footerf";
				o.Append("{\\").Append(word).Append(' ');
			}
			paraStart = true;
			curFont = -1;
		}
		#endregion

		#region Paragraphs
		private void ParaStart(int l, int cid)
		{
			if (cid > 0 && e.cell[cid].level == 0 && e.cell[cid].row != openRow)
			{
				openRow = e.cell[cid].row;
				RowDef(openRow);
			}
			o.Append("\\pard");
			if (cid > 0)
			{
				o.Append("\\intbl");
				if (e.cell[cid].level > 0) o.Append("\\itap").Append(e.cell[cid].level + 1);
			}
			tc.StrPfmt p = e.PfmtId[e.text[l].pfmt];
			ParaProps(p);
			FrameProps(l);
			o.Append(' ');
			Bullet(p.BltId);
		}

		/// <summary>A paragraph format: its style, alignment, indents, spacing, keeping, borders, shading, tabs and list.</summary>
		private void ParaProps(tc.StrPfmt p)
		{
			ParaStyle(p);
			if ((p.flags & 1) != 0) o.Append("\\qc");
			else if ((p.flags & 2) != 0) o.Append("\\qr");
			else if ((p.flags & 2048) != 0) o.Append("\\qj");
			if (p.flow == 2) o.Append("\\rtlpar");
			if (p.LeftIndentTwips != 0) o.Append("\\li").Append(p.LeftIndentTwips);
			if (p.RightIndentTwips != 0) o.Append("\\ri").Append(p.RightIndentTwips);
			if (p.FirstIndentTwips != 0) o.Append("\\fi").Append(p.FirstIndentTwips);
			if (p.SpaceBefore != 0) o.Append("\\sb").Append(p.SpaceBefore);
			if (p.SpaceAfter != 0) o.Append("\\sa").Append(p.SpaceAfter);
			if ((p.flags & 4) != 0) o.Append("\\sl480\\slmult1");
			else if (p.LineSpacing != 0) o.Append("\\sl").Append(240 + MulDiv(p.LineSpacing, 240, 100)).Append("\\slmult1");
			else if (p.SpaceBetween != 0) o.Append("\\sl").Append(p.SpaceBetween).Append("\\slmult0");
			if ((p.flags & 0x4000) != 0) o.Append("\\keep");
			if ((p.flags & 0x8000) != 0) o.Append("\\keepn");
			if ((p.pflags & 32) != 0) o.Append("\\widctlpar");
			if ((p.pflags & 64) != 0) o.Append("\\pagebb");
			ParaBorders(p);
			if (p.shading > 0) o.Append("\\shading").Append(p.shading);
			if (p.BkColor.A != 0 && p.BkColor.ToArgb() != tc.CLR_WHITE.ToArgb()) o.Append("\\cbpat").Append(ColorIndex(p.BkColor));
			if (p.TabId > 0 && e.TerTab != null && p.TabId < e.TerTab.Length)
			{
				tc.StrTab tab = e.TerTab[p.TabId];
				for (int k = 0; k < tab.count; k++)
				{
					int type = tab.type == null ? 0 : tab.type[k], lead = tab.flags == null ? 0 : tab.flags[k];
					if (type == 1) o.Append("\\tqr");
					else if (type == 2) o.Append("\\tqc");
					else if (type == 3) o.Append("\\tqdec");
					if (lead == 1) o.Append("\\tldot");
					else if (lead == 2) o.Append("\\tlhyph");
					else if (lead == 4) o.Append("\\tlul");
					o.Append("\\tx").Append(tab.pos[k]);
				}
			}
			ListProps(p.BltId);
		}

		/// <summary>The paragraph's borders (flags 16 top, 32 bottom, 64 left, 128 right, 65536 between; 256 double, 512 thick).</summary>
		private void ParaBorders(tc.StrPfmt p)
		{
			string[] words = { "\\brdrt", "\\brdrb", "\\brdrl", "\\brdrr", "\\brdrbtw" };
			int[] bits = { 16, 32, 64, 128, 65536 };
			for (int k = 0; k < bits.Length; k++)
			{
				if ((p.flags & bits[k]) == 0) continue;
				Border(words[k], (p.flags & 256) != 0 ? "\\brdrdb" : (p.flags & 512) != 0 ? "\\brdrth" : "\\brdrs", (p.flags & 512) != 0 ? 30 : 10, p.BorderColor, p.BorderSpace);
			}
		}

		/// <summary>One border: its word, its kind's word and width, then its colour and space where they are set.</summary>
		private void Border(string word, string kind, int width, Color color, int space)
		{
			o.Append(word).Append(kind).Append("\\brdrw").Append(width);
			if (color.A != 0) o.Append("\\brdrcf").Append(ColorIndex(color));
			if (space != 0) o.Append("\\brsp").Append(space);
		}
		#endregion

		#region Sections
		/// <summary>A top or bottom margin: negative when the section's flag (8 top, 16 bottom) says it is.</summary>
		private static int Margin(float inches, int negative)
		{
			return negative != 0 ? -Twips(inches) : Twips(inches);
		}

		/// <summary>Section sect's break (\sbknone: continuous) and page: size, orientation, margins, page borders, header and footer distances, columns and the line between them, direction, a first page of its own, the first page number and its format, line numbering.</summary>
		private void SectProps(int sect)
		{
			tc.StrSect s = e.TerSect[sect];
			o.Append("\\sectd");
			if ((s.flags & 1) == 0) o.Append("\\sbknone");
			if (!s.IsPortrait) o.Append("\\lndscpsxn");
			o.Append("\\pgwsxn").Append(Twips(s.IsPortrait ? s.PprWidth : s.PprHeight)).Append("\\pghsxn").Append(Twips(s.IsPortrait ? s.PprHeight : s.PprWidth));
			o.Append("\\marglsxn").Append(Twips(s.LeftMargin)).Append("\\margrsxn").Append(Twips(s.RightMargin));
			o.Append("\\margtsxn").Append(Margin(s.TopMargin, s.flags & 8)).Append("\\margbsxn").Append(Margin(s.BotMargin, s.flags & 16));
			PageBorders(s);
			o.Append("\\headery").Append(Twips(s.HdrMargin)).Append("\\footery").Append(Twips(s.FtrMargin));
			if (s.columns > 1) o.Append("\\cols").Append(s.columns).Append("\\colsx").Append(Twips(s.ColumnSpace));
			if ((s.flags & 0x800) != 0) o.Append("\\linebetcol");
			if (s.flow == 2) o.Append("\\rtlsect");
			if ((s.flags & 4) != 0) o.Append("\\titlepg");
			if ((s.flags & 2) != 0) o.Append("\\pgnstart").Append(s.FirstPageNo);
			if (s.PageNumFmt > 0 && s.PageNumFmt <= 4) o.Append(new[] { "\\pgnucltr", "\\pgnlcltr", "\\pgnucrm", "\\pgnlcrm" }[s.PageNumFmt - 1]);
			if ((s.flags & 512) != 0) o.Append("\\linemod").Append(s.LineStep);
			o.Append("\r\n");
		}

		/// <summary>The page borders (border 1 top, 2 bottom, 4 left, 8 right): each with the word of the section's border kind (BorderType), its width, space and colour.</summary>
		private void PageBorders(tc.StrSect s)
		{
			string[] words = { "\\pgbrdrt", "\\pgbrdrb", "\\pgbrdrl", "\\pgbrdrr" };
			string[] kinds = { "\\brdrs", "\\brdrdb", "\\brdrtriple", "\\brdrsh", "\\brdrthtnsg", "\\brdrthtnthg", "\\brdrtnthsg", "\\brdrtnthtnsg", "\\brdrnone" };
			for (int k = 0; k < 4; k++)
				if ((s.border & (1 << k)) != 0) Border(words[k], kinds[s.BorderType >= 0 && s.BorderType < kinds.Length ? s.BorderType : 0], s.BorderWidth[k], s.BorderColor, s.BorderSpace[k]);
		}
		#endregion

		#region Tables
		/// <summary>The end of a table row; a nested row carries its definition at its end, as RTF has it.</summary>
		private void RowEnd(int cid)
		{
			int c = cid > 0 ? cid : lastCell;
			int row = c > 0 ? e.cell[c].row : openRow;
			if (c > 0 && e.cell[c].level > 0)
			{
				o.Append("{\\*\\nesttableprops ");
				RowDef(row);
				o.Append("\\nestrow}{\\nonesttables\\par}\r\n");
			}
			else
			{
				if (openRow != row && row > 0) RowDef(row);
				o.Append("\\row\r\n");
				openRow = 0;
			}
			paraStart = true;
		}

		/// <summary>Row r's definition: \trowd, the row's alignment, indent, height and borders, and each (written) cell's borders, alignment and right edge.</summary>
		private void RowDef(int r)
		{
			tc.StrTableRow row = e.TableRow[r];
			int left = row.AddedIndent > 0 ? -row.AddedIndent : row.indent;
			o.Append("\\trowd\\trgaph").Append(row.CellMargin).Append("\\trleft").Append(left);
			if ((row.flags & 1) != 0) o.Append("\\trqc");
			else if ((row.flags & 2) != 0) o.Append("\\trqr");
			if ((row.flags & 4) != 0) o.Append("\\trhdr");
			if ((row.flags & 8192) != 0) o.Append("\\trkeep");
			if (row.MinHeight != 0) o.Append("\\trrh").Append(row.MinHeight);
			string[] rowWords = { "\\trbrdrt", "\\trbrdrb", "\\trbrdrl", "\\trbrdrr" };
			for (int k = 0; k < 4; k++)
				if ((row.border & (1 << k)) != 0)
					o.Append(rowWords[k]).Append("\\brdrs\\brdrw").Append(row.BorderWidth != null && row.BorderWidth.Length > k ? row.BorderWidth[k] : 10);

			int cells = 0;
			for (int c = row.FirstCell; c > 0 && cells < e.TotalCells; c = e.cell[c].NextCell) cells++;
			tc.StrSect s = e.TerSect[curSect];
			int evenWidth = cells == 0 ? 0 : Twips((s.IsPortrait ? s.PprWidth : s.PprHeight) - s.LeftMargin - s.RightMargin) / cells;
			string[] cellWords = { "\\clbrdrt", "\\clbrdrb", "\\clbrdrl", "\\clbrdrr" };
			int[] sides = { BOR_TOP, BOR_BOTTOM, BOR_LEFT, BOR_RIGHT };
			int x = left;
			for (int c = row.FirstCell, n = 0; c > 0 && n < cells; c = e.cell[c].NextCell, n++)
			{
				if (cellsOnly && !e.tbl.MarkedCell(c)) continue;
				tc.StrCell cl = e.cell[c];
				for (int k = 0; k < 4; k++)
					if ((cl.border & sides[k]) != 0) Border(cellWords[k], "\\brdrs", cl.BorderWidth != null && cl.BorderWidth[k] > 0 ? cl.BorderWidth[k] : 10, cl.BorderColor != null ? cl.BorderColor[k] : Color.Empty, 0);
				if ((cl.flags & 4096) != 0) o.Append("\\clvertalc");
				else if ((cl.flags & 8192) != 0) o.Append("\\clvertalb");
				if (cl.shading > 0) o.Append("\\clshdng").Append(cl.shading * 100);
				if ((cl.flags & 16384) != 0) o.Append("\\clcbpat").Append(ColorIndex(cl.BackColor));
				if (cl.TextAngle == 90) o.Append("\\cltxbtlr");
				else if (cl.TextAngle == 270) o.Append("\\cltxtblr");
				// The reader takes \clpadt as the left padding and \clpadl as the top one, as Word writes them.
				if (cl.LeftPad > 0) o.Append("\\clpadt").Append(cl.LeftPad).Append("\\clpadft3");
				if (cl.TopPad > 0) o.Append("\\clpadl").Append(cl.TopPad).Append("\\clpadfl3");
				if (cl.RightPad > 0) o.Append("\\clpadr").Append(cl.RightPad).Append("\\clpadfr3");
				if (cl.BotPad > 0) o.Append("\\clpadb").Append(cl.BotPad).Append("\\clpadfb3");
				if (cl.RowSpan > 1) o.Append("\\clvmgf");
				x += cl.width > 0 ? cl.width : evenWidth;
				o.Append("\\cellx").Append(x);
			}
			o.Append("\r\n");
		}
		#endregion
	}
}
