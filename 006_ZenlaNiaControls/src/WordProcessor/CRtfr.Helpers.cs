using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Text;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// The RTF reader's helpers: the tables of the input (fonts, colours, styles, lists, reviewers,
	/// information), the text, paragraph, section and table state it hands to the document, pictures,
	/// unicode and code pages, and skipping groups the document keeps nothing of.
	/// </summary>
	internal partial class CRtfr : COp
	{
		internal CRtfr(WordProcessorControl Tern) : base(Tern) { }

		#region Lines and text
		/// <summary>Gives line l its tab and mark record (tabw) when it has none.</summary>
		internal bool AllocTabw(int line)
		{
			if (e.text[line].tabw == null) e.text[line].tabw = new tc.ClsTabw();
			return true;
		}

		/// <summary>The character at col of line; 0 past the end of the line.</summary>
		internal char GetCurChar(int curLine, int curCol)
		{
			if (curLine < 0 || curLine >= e.TotalLines || curCol < 0 || curCol >= e.text[curLine].len) return '\0';
			return e.text[curLine].txt[curCol];
		}

		/// <summary>Appends the text word just read to the text waiting to be sent, after dropping the
		/// characters a \uN said stand in for its unicode character.</summary>
		internal void CopyToOutBuf(tc.ClsRtf rtf)
		{
			string text = rtf.CurWord ?? "";
			if (rtf.WordLen >= 0 && rtf.WordLen < text.Length) text = text.Substring(0, rtf.WordLen);
			int level = rtf.GroupLevel;
			if (rtf.group[level].IgnoreCount > 0)
			{
				int count = Math.Min(rtf.group[level].IgnoreCount, text.Length);
				text = text.Substring(count);
				rtf.group[level].IgnoreCount -= count;
			}
			if (text.Length == 0) return;
			// A run holds either unicode characters or code page text.
			if (rtf.OutBufHasUnicode && rtf.OutBufLen > 0) SendRtfText(rtf);
			if (rtf.OutBufLen > 0 && rtf.OutBufLen + text.Length > 80) SendRtfText(rtf);
			rtf.OutBuf += text;
			rtf.OutBufLen = rtf.OutBuf.Length;
		}

		/// <summary>
		/// \uN: the unicode character N (negative N counts from 65536) joins the text waiting to be
		/// sent, and the next characters, as many as \uc says, are dropped as its stand-ins.
		/// </summary>
		internal void DoRtfUnicodeChar(tc.ClsRtf rtf, int level)
		{
			int code = rtf.IntParam;
			if (code < 0) code += 65536;
			if (code < 0 || code > 0xFFFF) code = '?';
			if (rtf.OutBufLen > 0 && !rtf.OutBufHasUnicode) SendRtfText(rtf);
			if (rtf.OutBufLen > 80) SendRtfText(rtf);
			char ch = (char)code;
			if (ch >= ' ' || ch == '\t')
			{
				rtf.OutBuf += ch;
				rtf.OutBufLen = rtf.OutBuf.Length;
				rtf.OutBufHasUnicode = true;
			}
			rtf.group[level].IgnoreCount = rtf.group[level].UcIgnoreCount;
		}

		/// <summary>
		/// Sends a special character (\bullet, \emdash, quotes): the code of the character in the
		/// Windows code page, which the text run turns into unicode.
		/// </summary>
		internal void SendRtfSpecChar(tc.ClsRtf rtf, char ch, int unused)
		{
			// the Windows code page's quotes, bullet and dashes (145 to 151)
			string special = "\u2018\u2019\u201C\u201D\u2022\u2013\u2014";
			string text = ch >= 145 && ch <= 151 ? special.Substring(ch - 145, 1) : ch.ToString();
			if (rtf.OutBufLen > 0) SendRtfText(rtf);
			rtf.OutBuf = text;
			rtf.OutBufLen = 1;
			rtf.OutBufHasUnicode = true;
			SendRtfText(rtf);
		}

		/// <summary>
		/// Converts code page text to unicode: the code page follows the character set of the run's
		/// font (the double-byte set for \dbch text). False when the set has no code page.
		/// </summary>
		internal bool RtfTextToUnicode(tc.ClsRtf rtf, string text, out string w, ref tc.StrRtfGroup group)
		{
			w = text;
			int charSet = group.CharSet;
			if (group.CharType == 3 && !string.IsNullOrEmpty(group.TypeFaceDB)) charSet = group.CharSetDB;
			else if (group.CharType == 2 && !string.IsNullOrEmpty(group.TypeFaceHi)) charSet = group.CharSetHi;
			int codePage = CharSetToCodePage(charSet);
			if (codePage == 0) return false;
			byte[] bytes = new byte[text.Length];
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] > 255) return false;
				bytes[i] = (byte)text[i];
			}
			try
			{
				w = Encoding.GetEncoding(codePage).GetString(bytes);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>The Windows code page of an RTF character set; 0 for the symbol sets, which have none.</summary>
		internal static int CharSetToCodePage(int charSet)
		{
			switch (charSet)
			{
				case 0: case 1: return 1252;
				case 2: return 0;
				case 77: return 10000;
				case 128: return 932;
				case 129: return 949;
				case 130: return 1361;
				case 134: return 936;
				case 136: return 950;
				case 161: return 1253;
				case 162: return 1254;
				case 163: return 1258;
				case 177: return 1255;
				case 178: case 179: case 180: return 1256;
				case 186: return 1257;
				case 204: return 1251;
				case 222: return 874;
				case 238: return 1250;
				case 254: return 437;
				case 255: return 850;
				default: return 1252;
			}
		}

		/// <summary>Whether ch is a hexadecimal digit.</summary>
		internal bool IsHexChar(char ch)
		{
			return (ch >= '0' && ch <= '9') || (ch >= 'a' && ch <= 'f') || (ch >= 'A' && ch <= 'F');
		}

		/// <summary>The value of a hexadecimal digit; 0 for any other character.</summary>
		internal int HexCharToInt(char ch)
		{
			if (ch >= '0' && ch <= '9') return ch - '0';
			if (ch >= 'a' && ch <= 'f') return ch - 'a' + 10;
			if (ch >= 'A' && ch <= 'F') return ch - 'A' + 10;
			return 0;
		}

		/// <summary>
		/// Without word wrap, the runs the reader stored for a paragraph are joined into one line
		/// between first and last.
		/// </summary>
		internal void MergeRtfLinePieces(int first, int last)
		{
			int l = first;
			while (l < last && l < e.TotalLines - 1)
			{
				if (True(e.text[l].flags & 3) || e.text[l].cid != e.text[l + 1].cid || e.text[l].fid != e.text[l + 1].fid)
				{
					l++;
					continue;
				}
				int len = e.text[l].len, len2 = e.text[l + 1].len;
				ushort[] fmt = OpenCfmt(l);
				ushort[] fmt2 = OpenCfmt(l + 1);
				char[] txt2 = e.text[l + 1].txt;
				LineAlloc(l, len, len + len2);
				fmt = e.text[l].fmt;
				Array.Copy(txt2, 0, e.text[l].txt, len, len2);
				Array.Copy(fmt2, 0, fmt, len, len2);
				CloseCfmt(l);
				e.text[l].flags |= e.text[l + 1].flags;
				e.text[l].pfmt = e.text[l + 1].pfmt;
				if (e.text[l + 1].tabw != null) e.text[l].tabw = e.text[l + 1].tabw;
				MoveLineArrays(l + 1, 1, 'D');
				last--;
			}
		}

		/// <summary>A paragraph mark in hidden text (TerFlags4 4) marks its line as ending a hidden paragraph.</summary>
		internal void HideHiddenParaMarkers()
		{
			for (int l = 0; l < e.TotalLines; l++)
			{
				int len = e.text[l].len;
				if (len == 0 || e.text[l].txt[len - 1] != e.ParaChar) continue;
				if (True(e.TerFont[GetCurCfmt(l, len - 1)].style & FNT_HIDDEN))
					e.text[l].flags |= (int)LineFlags.HiddenParagraphMarker;
			}
		}

		/// <summary>The header and footer marks read for line l: its line flags say which kind it starts.</summary>
		internal void SetHdrFtrLineFlags(int l, char mark)
		{
			if (mark == 17 || mark == 2 || mark == 7) e.text[l].flags |= LFLAG_HDR;
			else if (mark == 25) e.text[l].flags |= LFLAG_FHDR;
			else if (mark == 16 || mark == 3 || mark == 8) e.text[l].flags |= LFLAG_FTR;
			else if (mark == 26) e.text[l].flags |= LFLAG_FFTR;
		}

		/// <summary>The line before footnote text holds the footnote's reference.</summary>
		internal void SetRtfFootnote(ref tc.StrRtfGroup group, int line)
		{
			if (line >= 0 && line < e.TotalLines && False(e.text[line].flags & 65536))
				e.text[line].flags |= (int)LineFlags.ContainsFootnote;
		}

		/// <summary>
		/// The number of a footnote or endnote as the document numbers them: 0 arabic, 1 upper and 2
		/// lower letters, 3 upper and 4 lower roman.
		/// </summary>
		internal void FmtRtfFootnoteNbr(tc.ClsRtf rtf, out string endnoteMarker, int endnoteNo, int endnoteNumFmt)
		{
			switch (endnoteNumFmt)
			{
				case 1: endnoteMarker = e.draw.AlphaFormat(endnoteNo, true); break;
				case 2: endnoteMarker = e.draw.AlphaFormat(endnoteNo, false); break;
				case 3: endnoteMarker = Roman(endnoteNo, true); break;
				case 4: endnoteMarker = Roman(endnoteNo, false); break;
				default: endnoteMarker = endnoteNo.ToString(CultureInfo.InvariantCulture); break;
			}
		}

		private string Roman(int n, bool upper)
		{
			return n <= 0 || n >= 4000 ? n.ToString(CultureInfo.InvariantCulture) : e.draw.romanize(n, upper);
		}
		#endregion

		#region Groups
		/// <summary>
		/// Reads to the next control word or text of the group begun at level, passing over the
		/// groups nested in it; false when the group ends or the input does (rtf.eof).
		/// </summary>
		internal bool NextGroupWord(tc.ClsRtf rtf, int level)
		{
			while (GetRtfWord(rtf))
			{
				if (rtf.GroupBegin) continue;
				if (rtf.GroupEnd)
				{
					if (rtf.GroupLevel < level) return false;
					continue;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads past the rest of the current group, whose words the document keeps nothing of; the
		/// data of a \bin word is passed over whole. Returns 0, or 1 at the end of the input.
		/// </summary>
		internal int SkipRtfGroup(tc.ClsRtf rtf)
		{
			int level = rtf.GroupLevel;
			while (true)
			{
				if (!GetRtfWord(rtf)) return 1;
				if (rtf.GroupEnd && rtf.GroupLevel < level) break;
				if (rtf.IsControlWord && RtfCmp(rtf.CurWord, "bin") == 0 && rtf.IntParam > 0)
					for (int i = 0; i < rtf.IntParam; i++)
						if (!GetRtfChar(rtf)) return 1;
			}
			return 0;
		}

		/// <summary>The text of the rest of the current group, with its hex and unicode characters.</summary>
		internal void ReadRtfGroupText(tc.ClsRtf rtf, out string GroupText)
		{
			StringBuilder sb = new StringBuilder();
			int level = rtf.GroupLevel;
			int ignore = 0;
			int uc = rtf.group[level].UcIgnoreCount;
			while (NextGroupWord(rtf, level))
			{
				if (rtf.IsControlWord)
				{
					if (RtfCmp(rtf.CurWord, "u") == 0)
					{
						int code = rtf.IntParam < 0 ? rtf.IntParam + 65536 : rtf.IntParam;
						sb.Append((char)code);
						ignore = uc;
					}
					else if (RtfCmp(rtf.CurWord, "uc") == 0) uc = rtf.IntParam;
					else if (rtf.IgnoreText && SkipRtfGroup(rtf) != 0) break;
					continue;
				}
				string text = rtf.CurWord;
				if (ignore > 0)
				{
					int count = Math.Min(ignore, text.Length);
					text = text.Substring(count);
					ignore -= count;
				}
				sb.Append(ToUnicode(text, rtf.group[rtf.GroupLevel].CharSet));
			}
			GroupText = sb.ToString();
		}

		/// <summary>Code page text of the character set as unicode.</summary>
		internal string ToUnicode(string text, int charSet)
		{
			int codePage = CharSetToCodePage(charSet);
			bool high = false;
			foreach (char c in text) if (c > 127) { high = true; if (c > 255) return text; }
			if (!high || codePage == 0) return text;
			byte[] bytes = new byte[text.Length];
			for (int i = 0; i < text.Length; i++) bytes[i] = (byte)text[i];
			try { return Encoding.GetEncoding(codePage).GetString(bytes); }
			catch (Exception) { return text; }
		}

		/// <summary>The value of the bits from last - width + 1 up to last of a packed date.</summary>
		internal int GetBitVal(uint packedDate, int last, int width)
		{
			int shift = last - width + 1;
			return (int)((packedDate >> shift) & ((1u << width) - 1));
		}
		#endregion

		#region Document information, reviewers, bookmarks
		/// <summary>The words of {\info} the document's information is kept under, in the order of RtfInfo.</summary>
		internal static readonly string[] RtfInfoWords = { "title", "subject", "author", "manager", "company", "operator", "category", "keywords", "comment", "doccomm", "hlinkbase" };

		/// <summary>
		/// {\info}: the document's title, subject, author, manager, company, operator, category,
		/// keywords, comment, doccomm and hlinkbase in RtfInfo[0] to [10]; its dates and counts are
		/// passed over.
		/// </summary>
		internal void ReadRtfInfo(tc.ClsRtf rtf)
		{
			int level = rtf.GroupLevel;
			while (NextGroupWord(rtf, level))
			{
				if (!rtf.IsControlWord) continue;
				int i = Array.IndexOf(RtfInfoWords, rtf.CurWord);
				if (i >= 0)
				{
					string text;
					ReadRtfGroupText(rtf, out text);
					e.RtfInfo[i] = text;
				}
				else if (rtf.GroupLevel > level && SkipRtfGroup(rtf) != 0) break;
			}
		}

		/// <summary>
		/// {\*\revtbl}: the reviewers' names, each taking the number of its place in the table; a name
		/// the document knows keeps its reviewer.
		/// </summary>
		internal void ReadRtfReviewers(tc.ClsRtf rtf)
		{
			for (int i = 0; i < e.TotalReviewers; i++) e.reviewer[i].RtfId = -1;
			int level = rtf.GroupLevel;
			int count = 0;
			StringBuilder name = new StringBuilder();
			while (NextGroupWord(rtf, level))
			{
				if (rtf.IsControlWord)
				{
					if (RtfCmp(rtf.CurWord, "u") == 0) name.Append((char)(rtf.IntParam < 0 ? rtf.IntParam + 65536 : rtf.IntParam));
					continue;
				}
				string text = rtf.CurWord;
				int semi;
				while ((semi = text.IndexOf(';')) >= 0)
				{
					name.Append(text.Substring(0, semi));
					AddRtfReviewer(name.ToString().Trim(), count++);
					name.Length = 0;
					text = text.Substring(semi + 1);
				}
				name.Append(text);
			}
		}

		private void AddRtfReviewer(string name, int rtfId)
		{
			int i;
			for (i = 1; i < e.TotalReviewers; i++)
				if (e.reviewer[i].RtfId < 0 && strcmpi(e.reviewer[i].name, name) == 0) break;
			if (i == e.TotalReviewers)
			{
				i = e.trk.GetReviewerSlot();
				e.reviewer[i].name = name;
				e.trk.SetDefaultLook(i);
			}
			e.reviewer[i].RtfId = rtfId;
		}

		/// <summary>{\*\bkmkstart name}: the bookmark marks the text that follows.</summary>
		internal int ReadRtfBookmark(tc.ClsRtf rtf)
		{
			string name;
			ReadRtfGroupText(rtf, out name);
			name = name.Trim();
			if (name.Length > 0)
			{
				rtf.PendingTags.Add(name);
				rtf.TagId = 1;
			}
			return rtf.eof ? 1 : 0;
		}

		/// <summary>The bookmarks read before the text of line l are put at its first character.</summary>
		internal void ApplyRtfTagId(tc.ClsRtf rtf, int l)
		{
			foreach (string name in rtf.PendingTags) SetTag(l, 0, 1, name, null, 0);
			rtf.PendingTags.Clear();
			foreach (System.Collections.Generic.KeyValuePair<int, string> tag in rtf.PendingOwnTags) SetTag(l, 0, tag.Key, tag.Value, null, 0);
			rtf.PendingOwnTags.Clear();
			rtf.TagId = 0;
		}

		/// <summary>
		/// Puts a mark (flags 1 a bookmark, 4 a section) at col of line; a mark of the same name and
		/// kind is replaced. Returns 1, or 0 when the line does not exist.
		/// </summary>
		internal int SetTag(int line, int col, int flags, string name, string AuxText, int AuxInt)
		{
			if (line < 0 || line >= e.TotalLines) return 0;
			System.Collections.Generic.List<tc.StrTag> tags = LineTags(line);
			tags.RemoveAll(t => t.flags == flags && t.name == name);
			tags.Add(new tc.StrTag { name = name, AuxText = AuxText, AuxInt = AuxInt, flags = flags, col = col });
			return 1;
		}

		/// <summary>{\*\sstagN name}: a tag of kind (flags) N, 2 when none is given, marks the text that follows.</summary>
		internal int ReadRtfTag(tc.ClsRtf rtf)
		{
			int flags = rtf.IntParam > 0 ? rtf.IntParam : 2;
			string name;
			ReadRtfGroupText(rtf, out name);
			name = name.Trim();
			if (name.Length > 0)
			{
				rtf.PendingOwnTags.Add(new System.Collections.Generic.KeyValuePair<int, string>(flags, name));
				rtf.TagId = 1;
			}
			return rtf.eof ? 1 : 0;
		}
		#endregion

		#region Fonts
		/// <summary>
		/// {\fonttbl}: each font's number, family, character set, name and other name. Numbers below
		/// 500 take that slot of the table, others the slots from 500 on. The default font (\deff)
		/// then becomes the font of the groups the table belongs to.
		/// </summary>
		internal int ReadRtfFontTable(tc.ClsRtf rtf)
		{
			int index;
			GetRtfGroup(rtf, out index);
			tc.StrRtfGroup[] grp = rtf.group;
			if (grp[index].font == null) InitRtfGroup(rtf, index);
			int level = rtf.GroupLevel;
			int slot = -1;
			StringBuilder name = new StringBuilder();
			bool named = false;
			while (NextGroupWord(rtf, level))
			{
				if (rtf.IsControlWord)
				{
					string word = rtf.CurWord;
					if (RtfCmp(word, "f") == 0)
					{
						slot = RtfFontSlot(rtf, index, rtf.IntParam);
						name.Length = 0;
						named = false;
					}
					else if (slot < 0) { if (rtf.IgnoreText && SkipRtfGroup(rtf) != 0) return 1; }
					else if (RtfCmp(word, "fcharset") == 0) grp[index].font[slot].CharSet = rtf.IntParam;
					else if (word.Length > 1 && word[0] == 'f' && Array.IndexOf(new[] { "fnil", "froman", "fswiss", "fmodern", "fscript", "fdecor", "ftech", "fbidi" }, word) >= 0)
						grp[index].font[slot].family = word.Substring(1);
					else if (RtfCmp(word, "falt") == 0)
					{
						string alt;
						ReadRtfGroupText(rtf, out alt);
						grp[index].font[slot].name2 = alt.Trim().TrimEnd(';');
					}
					else if (RtfCmp(word, "u") == 0 && !named)
					{
						name.Append((char)(rtf.IntParam < 0 ? rtf.IntParam + 65536 : rtf.IntParam));
						rtf.group[rtf.GroupLevel].IgnoreCount = rtf.group[rtf.GroupLevel].UcIgnoreCount;
					}
					else if (rtf.IgnoreText || RtfCmp(word, "fontemb") == 0 || RtfCmp(word, "fontfile") == 0)
					{
						if (SkipRtfGroup(rtf) != 0) return 1;
					}
					continue;
				}
				if (slot < 0 || named) continue;
				string text = rtf.CurWord;
				if (rtf.group[rtf.GroupLevel].IgnoreCount > 0)
				{
					int count = Math.Min(rtf.group[rtf.GroupLevel].IgnoreCount, text.Length);
					text = text.Substring(count);
					rtf.group[rtf.GroupLevel].IgnoreCount -= count;
				}
				// The name ends at the semicolon.
				int semi = text.IndexOf(';');
				name.Append(semi >= 0 ? text.Substring(0, semi) : text);
				grp[index].font[slot].name = ToUnicode(name.ToString(), grp[index].font[slot].CharSet).Trim();
				named = semi >= 0;
			}

			// The default font is the font of text no \f names.
			int def = grp[index].DefFont;
			int defSlot = FindRtfFont(grp[index], def);
			if (defSlot >= 0 && defSlot < grp[index].MaxRtfFonts && grp[index].font[defSlot].InUse)
			{
				for (int i = index; i < level && i <= rtf.GroupLevel; i++)
				{
					grp[i].TypeFace = grp[i].TypeFaceHi = grp[i].TypeFaceDB = grp[i].TypeFaceCs = grp[index].font[defSlot].name;
					grp[i].FontFamily = grp[index].font[defSlot].family;
					grp[i].CharSet = grp[index].font[defSlot].CharSet;
				}
			}
			return rtf.eof ? 1 : 0;
		}

		/// <summary>The slot of font number fontNo in the font table of group index, made in use.</summary>
		private int RtfFontSlot(tc.ClsRtf rtf, int index, int fontNo)
		{
			tc.StrRtfGroup[] grp = rtf.group;
			int slot = FindRtfFont(grp[index], fontNo);
			if (slot < 0)
				for (slot = 500; slot < grp[index].MaxRtfFonts; slot++)
					if (!grp[index].font[slot].InUse) break;
			if (slot >= grp[index].MaxRtfFonts)
			{
				int size = Math.Max(slot + 1, 500) + 50;
				grp[index].font = ReAlloc(grp[index].font, size);
				for (int i = grp[index].MaxRtfFonts; i < size; i++) grp[index].font[i].init();
				grp[index].MaxRtfFonts = size;
				for (int i = 0; i < rtf.GroupLevel; i++)
					if (grp[i].RtfGroup == index) { grp[i].font = grp[index].font; grp[i].MaxRtfFonts = size; }
			}
			grp[index].font[slot].init();
			grp[index].font[slot].InUse = true;
			grp[index].font[slot].FontId = fontNo;
			return slot;
		}

		/// <summary>
		/// A free slot of the format table for a picture or object: an entry not in use, else a new
		/// one at the end. -1 when the table cannot grow.
		/// </summary>
		internal int FindOpenSlot()
		{
			int slot;
			for (slot = 1; slot < e.TotalFonts; slot++)
				if (!e.TerFont[slot].InUse) break;
			if (slot == e.TotalFonts)
			{
				if (e.TotalFonts >= e.MaxFonts) ExpandFontTable(e.MaxFonts + e.MaxFonts / 3 + 1);
				if (e.TotalFonts >= e.MaxFonts)
				{
					PrintError("MSG_OUT_OF_FONT_SLOT", "FindOpenSlot");
					return -1;
				}
				e.TotalFonts++;
			}
			InitTerObject(slot);
			return slot;
		}

		/// <summary>Frees a picture or object entry of the format table.</summary>
		internal void DeleteTerObject(int f)
		{
			if (f <= 0 || f >= e.TotalFonts) return;
			if (e.TerFont[f].image != null) e.TerFont[f].image.Dispose();
			if (e.TerFont[f].ImageAttr != null) e.TerFont[f].ImageAttr.Dispose();
			if (e.TerFont[f].hFont != IntPtr.Zero) ReleaseFontHandle(e.TerFont[f].hFont);
			InitTerObject(f);
		}

		/// <summary>The format like FontId in field FieldId with code FieldCode, added when there is none.</summary>
		internal int SetFontFieldId(int FontId, int FieldId, string FieldCode)
		{
			tc.StrFont want = e.TerFont[FontId];
			want.FieldId = FieldId;
			want.FieldCode = FieldId > 0 ? FieldCode : null;
			return FindOrAddFont(e.TerGr ?? MeasureGraphics(), ref want);
		}

		/// <summary>Whether two field codes are the same; a missing code equals an empty one.</summary>
		internal bool IsSameFieldCode(string code1, string code2)
		{
			return string.Equals(code1 ?? "", code2 ?? "", StringComparison.Ordinal);
		}

		/// <summary>Whether two lists of comment story ids are the same; a missing list equals an empty one.</summary>
		internal bool IsSameStoryIds(string ids1, string ids2)
		{
			return string.Equals(ids1 ?? "", ids2 ?? "", StringComparison.Ordinal);
		}

		/// <summary>Chinese, Japanese and Korean, whose fonts keep their character set on low ANSI text.</summary>
		internal bool IsAsianLang(int lang)
		{
			int primary = lang & 0x3FF;
			return primary == 0x04 || primary == 0x11 || primary == 0x12;
		}
		#endregion

		#region Styles
		/// <summary>
		/// The end of a style entry of the stylesheet: the formats of the entry's group become a
		/// character style (\cs) or a paragraph style (\s) of the document, found by name or added,
		/// and the style's number in the input is mapped to it. Table styles are not kept.
		/// </summary>
		internal void UpdateRtfStylesheet(tc.ClsRtf rtf)
		{
			int level = rtf.GroupLevel;
			tc.StrRtfGroup[] grp = rtf.group;
			string name = (rtf.StyleText ?? "").Trim();
			rtf.StyleText = "";
			if (True(grp[level].gflags2 & 32)) return;
			int semi = name.IndexOf(';');
			if (semi >= 0) name = name.Substring(0, semi).Trim();
			name = ToUnicode(name, grp[level].CharSet);
			if (name.Length == 0) return;
			bool charStyle = True(grp[level].gflags & 8);
			int type = charStyle ? 1 : 2;
			int rtfNo = charStyle ? grp[level].CharStyId : grp[level].ParaStyId;

			EnsureDefaultCharStyle();
			int sid;
			for (sid = 0; sid < e.TotalSID; sid++)
				if (strcmpi(e.StyleId[sid].name, name) == 0 && (e.StyleId[sid].type == type || e.StyleId[sid].type == 0)) break;
			if (sid == e.TotalSID)
			{
				if (e.TotalSID >= e.StyleId.Length) e.StyleId = ReAlloc(e.StyleId, e.StyleId.Length + 10);
				e.StyleId[sid] = default(tc.StrStyle);
				e.TotalSID++;
			}

			// The style's own formats: made with the style as their style, so they are not taken
			// for the formats of text.
			tc.StrRtfGroup style = grp[level].Copy();
			if (string.IsNullOrEmpty(style.TypeFace))
			{
				string family;
				int charSet;
				DefaultRtfFont(rtf, out style.TypeFace, out family, out charSet);
			}
			style.CharStyId = charStyle ? sid : 1;
			style.ParaStyId = charStyle ? 0 : sid;
			e.StyleId[sid].name = name;
			e.StyleId[sid].type = type;
			e.StyleId[sid].RtfIndex = rtfNo;
			e.StyleId[sid].next = grp[level].NextStyId;
			e.StyleId[sid].FontId = GetRtfFontId(rtf, ref style);
			e.StyleId[sid].CharMask = grp[level].CharMask;
			e.StyleId[sid].StyleMask = grp[level].StyleMask;
			if (!charStyle)
			{
				e.StyleId[sid].ParaId = SetRtfParaId(-1, ref style);
				e.StyleId[sid].ParaMask = grp[level].ParaMask;
				e.StyleId[sid].LeftIndentTwips = grp[level].LeftIndent;
				e.StyleId[sid].RightIndentTwips = grp[level].RightIndent;
				e.StyleId[sid].FirstIndentTwips = grp[level].FirstIndent;
				e.StyleId[sid].TabId = e.PfmtId[e.StyleId[sid].ParaId].TabId;
				e.StyleId[sid].RtfLs = grp[level].RtfLs;
				e.StyleId[sid].ListLvl = grp[level].ListLvl;
			}

			int owner;
			GetRtfGroup(rtf, out owner);
			if (rtfNo >= 0)
			{
				if (rtfNo >= grp[owner].MaxRtfSID)
				{
					int size = rtfNo + 50;
					int[] sids = ReAlloc(grp[owner].RtfSID, size);
					for (int i = grp[owner].MaxRtfSID; i < size; i++) sids[i] = -1;
					for (int i = 0; i <= level; i++)
						if (grp[i].RtfGroup == owner) { grp[i].RtfSID = sids; grp[i].MaxRtfSID = size; }
				}
				grp[owner].RtfSID[rtfNo] = sid;
			}
		}

		/// <summary>Style 1 is the character style text has when no style is given.</summary>
		private void EnsureDefaultCharStyle()
		{
			if (e.TotalSID >= 2) return;
			if (e.StyleId.Length < 2) e.StyleId = ReAlloc(e.StyleId, 10);
			e.StyleId[0].type = 2;
			e.StyleId[1] = default(tc.StrStyle);
			e.StyleId[1].name = "Default Paragraph Font";
			e.StyleId[1].type = 1;
			e.TotalSID = 2;
		}

		/// <summary>
		/// After the list tables: the paragraph styles that name a list override (\ls) have their
		/// paragraph format take the override's bullet or numbering.
		/// </summary>
		internal void FixStyleList(tc.ClsRtf rtf)
		{
			for (int sid = 0; sid < e.TotalSID; sid++)
			{
				if (e.StyleId[sid].type != 2 || e.StyleId[sid].RtfLs <= 0) continue;
				int blt = ListBltId(rtf, e.StyleId[sid].RtfLs, e.StyleId[sid].ListLvl);
				if (blt > 0) e.StyleId[sid].ParaId = SetParaParam(e.StyleId[sid].ParaId, PP_BLT_ID, blt);
			}
		}
		#endregion

		#region Paragraphs
		/// <summary>
		/// The paragraph format of the group: indents, alignment and borders, spacing, tabs, bullet or
		/// list, style and shading. Line l takes it when l is not -1. Returns its id.
		/// </summary>
		internal int SetRtfParaId(int l, ref tc.StrRtfGroup group)
		{
			tc.StrPfmt want = default(tc.StrPfmt);
			want.LeftIndentTwips = group.LeftIndent;
			want.RightIndentTwips = group.RightIndent;
			want.FirstIndentTwips = group.FirstIndent;
			want.flags = group.flags & ~0x41000000;
			want.pflags = group.pflags;
			if (l >= 0 && e.RtfCurCellId > 0) want.pflags |= 2;
			want.shading = group.ParShading;
			want.BkColor = group.ParaBkColor;
			want.BorderColor = group.ParaBorderColor;
			want.BorderSpace = group.BorderMargin > 0 ? group.BorderMargin : e.PfmtId[0].BorderSpace;
			want.SpaceBefore = group.SpaceBefore;
			want.SpaceAfter = group.SpaceAfter;
			want.SpaceBetween = group.SpaceBetween;
			want.LineSpacing = group.LineSpacing;
			want.StyId = group.ParaStyId;
			want.AuxId = group.ParaAuxId;
			want.flow = group.flow;
			if (group.ParaChanged) want.FmtRev = group.ParaFmtRev;
			want.TabId = group.tab.count > 0 ? GetTabId(ref group.tab) : 0;
			if (group.RtfLs > 0 && group.rtf != null) want.BltId = ListBltId(group.rtf, group.RtfLs, group.ListLvl);
			else if (group.blt.IsBullet || group.blt.NumberType > 0 || True(group.ParaMask & 16384)) want.BltId = GetBltId(ref group.blt);
			int id = GetParaId(ref want);
			if (l >= 0) e.text[l].pfmt = id;
			return id;
		}

		/// <summary>
		/// Lines of the read text have no negative indent: a negative left indent becomes 0 and a first
		/// line indent never goes left of the margin.
		/// </summary>
		internal void FixNegativeIndents(tc.ClsRtf rtf)
		{
			int last = Math.Min(e.CurLine, e.TotalLines);
			if (e.RtfInput < 2) last = e.TotalLines;
			for (int l = Math.Max(rtf.FirstLine, 0); l < last; l++)
			{
				int pfmt = e.text[l].pfmt;
				int left = e.PfmtId[pfmt].LeftIndentTwips, first = e.PfmtId[pfmt].FirstIndentTwips;
				if (left >= 0 && left + first >= 0) continue;
				if (left < 0) pfmt = SetParaParam(pfmt, PP_LEFT_INDENT, left = 0);
				if (left + first < 0) pfmt = SetParaParam(pfmt, PP_FIRST_INDENT, -left);
				e.text[l].pfmt = pfmt;
			}
		}

		/// <summary>
		/// The frame of the paragraph of line l. Text of a framed group (\pos and \abs words, a drawing
		/// object, a text box: gflags 192, FrmFlags 2 or 256) goes into the frame being read, or into a
		/// new one made from the group's frame words when there is none or, for a \pos frame, when its
		/// place differs; other text takes the frame the input is read into, a shape's picture the frame
		/// being read.
		/// </summary>
		internal void SetRtfParaFID(int l, ref tc.StrRtfGroup group)
		{
			tc.ClsRtf rtf = group.rtf;
			int initial = rtf == null ? 0 : rtf.InitialParaFID;
			// Of a shape (\shp) only the text of its text box is framed: its own picture stands where the shape is.
			bool shape = True(group.gflags & 33554432) && (rtf == null || !rtf.InTextBox || rtf.GroupLevel <= rtf.InstGroup);
			if ((True(group.gflags & 192) || True(group.FrmFlags & (2 | 256))) && !shape)
			{
				bool posFrame = False(group.gflags & (16384 | 8388608)) && False(group.FrmFlags & (128 | 256 | 512));
				if (posFrame && e.RtfParaFID > 0 && !SameFramePlace(group.ParaFrameInfo, e.RtfParaFrameInfo)) e.RtfParaFID = initial;
				if (e.RtfParaFID == initial)
				{
					e.RtfParaFID = group.ParaFID = NewRtfParaFrame(rtf, ref group);
					// The text of a shape is the shape's frame, which the shape's words read next change.
					if (True(group.gflags & 8388608) && rtf != null && rtf.InstGroup > 0 && rtf.InstGroup <= rtf.GroupLevel)
						rtf.group[rtf.InstGroup].ParaFID = e.RtfParaFID;
				}
			}
			else if (e.RtfParaFID != initial && False(group.gflags & 8388608) && !shape) e.RtfParaFID = initial;
			e.text[l].fid = e.RtfParaFID;
		}

		private static bool SameFramePlace(tc.StrRtfParaFrameInfo a, tc.StrRtfParaFrameInfo b)
		{
			return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height;
		}

		/// <summary>
		/// A frame made from the frame words of a group: the shape's place, size and colours for the text
		/// of a shape, else the \pos and \abs values; a place from the page's left is made one from the
		/// column's, as the frames keep it.
		/// </summary>
		private int NewRtfParaFrame(tc.ClsRtf rtf, ref tc.StrRtfGroup group)
		{
			int fid = e.frm.NewParaFrame();
			tc.StrParaFrame f = e.ParaFrame[fid];
			f.flags = (group.FrmFlags & ~16384) | 2;
			f.flags2 = group.FrmFlags2;
			f.TextAngle = group.TextAngle;
			if (True(group.gflags & 8388608))
			{
				FrameFromShape(rtf, ref f, group.shape);
				f.margin = group.TextBoxMargin;
			}
			else
			{
				f.x = group.ParaFrameInfo.x;
				// \phpg: from the page's left edge, which the frames keep from the column's.
				if (True(f.flags & 1) && False(group.gflags & 16384) && rtf != null)
				{
					f.x -= (int)InchesToTwips(rtf.sect.LeftMargin);
					tc.ResetUintFlag(ref f.flags, 1);
				}
				f.ParaY = group.ParaFrameInfo.y;
				f.width = group.ParaFrameInfo.width;
				f.height = group.ParaFrameInfo.height;
				f.DistFromText = group.ParaFrameInfo.DistFromText;
				f.ZOrder = group.ParaFrameInfo.ZOrder;
				if (True(f.flags & 128)) f.margin = group.TextBoxMargin;
				if (True(f.flags & 8192)) f.WrapType = 3;
			}
			f.OrgX = f.x;
			f.y = f.OrgY = f.ParaY;
			f.MinHeight = f.height;
			e.ParaFrame[fid] = f;
			e.PrevRtfParaFrameInfo = e.RtfParaFrameInfo;
			e.RtfParaFrameInfo = group.ParaFrameInfo;
			return fid;
		}

		/// <summary>A frame takes a shape's place, size, outline, fill, wrapping and order.</summary>
		private void FrameFromShape(tc.ClsRtf rtf, ref tc.StrParaFrame f, tc.StrRtfShape shape)
		{
			f.flags |= shape.FrmFlags & ~16384;
			f.flags2 |= shape.FrmFlags2;
			f.x = shape.x;
			f.ParaY = shape.y;
			f.width = shape.width;
			f.height = shape.height;
			if (True(f.flags & 1) && rtf != null)
			{
				f.x -= (int)InchesToTwips(rtf.sect.LeftMargin);
				tc.ResetUintFlag(ref f.flags, 1);
			}
			f.LineColor = shape.LineColor;
			f.BackColor = shape.BackColor;
			f.LineWdth = shape.LineWdth;
			f.FillPattern = shape.FillPattern;
			f.FillPict = shape.FillPict;
			f.DistFromText = shape.DistFromText;
			f.ZOrder = shape.ZOrder;
			f.ShapeType = shape.type;
			f.ShapeId = shape.ShapeId;
			f.NextShapeId = shape.NextShapeId;
			f.WrapType = shape.WrapType;
			if (shape.WrapType == 3) f.flags |= 8192;
		}

		/// <summary>
		/// The lines of a frame read in the middle of a paragraph (a drawing object or text box anchored
		/// in its text) go before that paragraph, so each frame's text is a paragraph of its own.
		/// </summary>
		internal void PlaceRtfFrames(tc.ClsRtf rtf)
		{
			int end = e.RtfInput < 2 ? e.TotalLines : Math.Min(e.CurLine, e.TotalLines);
			for (int l = Math.Max(rtf.FirstLine, 1); l < end; l++)
			{
				int body = e.text[l - 1].fid;
				if (e.text[l].fid == body || True(e.text[l - 1].flags & 3)) continue;
				int m = l;
				while (m + 1 < end && e.text[m + 1].fid != body) m++;
				// Lines after the frames' last paragraph mark are the paragraph's own.
				int q = m;
				while (q >= l && False(e.text[q].flags & 3)) q--;
				for (int i = q + 1; i <= m; i++) e.text[i].fid = body;
				if (q < l)
				{
					l = m;
					continue;
				}
				m = q;
				int p = l - 1;
				while (p > 0 && False(e.text[p - 1].flags & 3) && e.text[p - 1].fid == body) p--;
				int count = m - l + 1;
				tc.StrLine[] block = new tc.StrLine[count];
				Array.Copy(e.text, l, block, 0, count);
				Array.Copy(e.text, p, e.text, p + count, l - p);
				Array.Copy(block, 0, e.text, p, count);
				// The paragraph's lines take its format again, which the frame's paragraph end took.
				int k = m + 1;
				while (k < end && False(e.text[k].flags & 3)) k++;
				if (k < end)
					for (int i = p + count; i < k; i++) e.text[i].pfmt = e.text[k].pfmt;
				l = m;
			}
		}

		/// <summary>\pn: the old form of a bullet or numbered paragraph.</summary>
		internal int ReadRtfBullet(tc.ClsRtf rtf)
		{
			int level = rtf.GroupLevel;
			tc.StrBlt blt = rtf.group[level].blt;
			blt.start = 1;
			bool textBefore = false, textAfter = false;
			while (true)
			{
				if (!GetRtfWord(rtf)) return 1;
				if (rtf.GroupBegin) continue;
				if (rtf.GroupEnd)
				{
					if (rtf.GroupLevel < level) break;
					textBefore = textAfter = false;
					continue;
				}
				if (!rtf.IsControlWord)
				{
					string text = ToUnicode(rtf.CurWord, rtf.group[rtf.GroupLevel].CharSet);
					if (textBefore)
					{
						if (blt.IsBullet && text.Length > 0) blt.BulletChar = text[0];
						else blt.BefText = text;
					}
					else if (textAfter && text.Length > 0) blt.AftChar = text[0];
					continue;
				}
				string word = rtf.CurWord;
				if (RtfCmp(word, "pnlvlblt") == 0) { blt.IsBullet = true; if (blt.BulletChar == 0) blt.BulletChar = 183; blt.font = 1; }
				else if (RtfCmp(word, "pnlvlbody") == 0) blt.IsBullet = false;
				// A continuation paragraph goes on with the item before it: flag 1 leaves it unnumbered and uncounted.
				else if (RtfCmp(word, "pnlvlcont") == 0) { blt.IsBullet = false; blt.flags |= 1; }
				else if (RtfCmp(word, "pnlvl") == 0) blt.level = rtf.IntParam;
				else if (RtfCmp(word, "pndec") == 0) blt.NumberType = 0;
				else if (RtfCmp(word, "pnucltr") == 0) blt.NumberType = 1;
				else if (RtfCmp(word, "pnlcltr") == 0) blt.NumberType = 2;
				else if (RtfCmp(word, "pnucrm") == 0) blt.NumberType = 3;
				else if (RtfCmp(word, "pnlcrm") == 0) blt.NumberType = 4;
				else if (RtfCmp(word, "pnstart") == 0) blt.start = rtf.IntParam;
				else if (RtfCmp(word, "pntxtb") == 0) textBefore = true;
				else if (RtfCmp(word, "pntxta") == 0) textAfter = true;
				else if (RtfCmp(word, "pnf") == 0)
				{
					tc.StrRtfGroup owner = GetRtfGroup(rtf);
					int slot = FindRtfFont(owner, rtf.IntParam);
					string face = slot >= 0 && owner.font != null && slot < owner.MaxRtfFonts ? owner.font[slot].name : "";
					blt.font = strcmpi(face, "Symbol") == 0 ? 1 : strcmpi(face, "Wingdings") == 0 ? 2 : 0;
				}
			}
			if (blt.BefText == null) blt.BefText = "";
			rtf.group[level].blt = blt;
			// {\*\pn} is a group of its own: the bullet is the paragraph's, the group around it.
			if (level > 0 && rtf.GroupLevel < level)
			{
				rtf.group[level - 1].blt = blt;
				rtf.group[level - 1].ParaMask |= 16384;
			}
			return rtf.eof ? 1 : 0;
		}
		#endregion

		#region Lists
		/// <summary>
		/// {\*\listtable}: each \list with its id, template id, name and up to nine levels (number
		/// type, start, text and font) becomes a list of the document.
		/// </summary>
		internal int ReadRtfList(tc.ClsRtf rtf)
		{
			int level = rtf.GroupLevel;
			int list = -1, lvl = -1;
			while (NextGroupWord(rtf, level))
			{
				if (!rtf.IsControlWord) continue;
				string word = rtf.CurWord;
				if (RtfCmp(word, "list") == 0)
				{
					list = e.xml.GetListSlot();
					lvl = -1;
				}
				else if (list < 0) continue;
				else if (RtfCmp(word, "listid") == 0) e.list[list].id = rtf.IntParam;
				else if (RtfCmp(word, "listtemplateid") == 0) e.list[list].TmplId = rtf.IntParam;
				else if (RtfCmp(word, "listname") == 0)
				{
					string name;
					ReadRtfGroupText(rtf, out name);
					e.list[list].name = name.Trim().TrimEnd(';');
				}
				else if (RtfCmp(word, "listlevel") == 0)
				{
					lvl++;
					if (lvl < e.list[list].level.Length) ReadRtfListLevel(rtf, ref e.list[list].level[lvl]);
					else if (SkipRtfGroup(rtf) != 0) return 1;
				}
				else if (rtf.IgnoreText && SkipRtfGroup(rtf) != 0) return 1;
			}
			return rtf.eof ? 1 : 0;
		}

		/// <summary>One \listlevel: its number type, start, text (the number's place), font and flags.</summary>
		private void ReadRtfListLevel(tc.ClsRtf rtf, ref tc.StrListLevel ls)
		{
			int level = rtf.GroupLevel;
			ls.init();
			string font = "";
			int size = 0;
			while (NextGroupWord(rtf, level))
			{
				if (!rtf.IsControlWord) continue;
				string word = rtf.CurWord;
				if (RtfCmp(word, "levelnfc") == 0 || RtfCmp(word, "levelnfcn") == 0) ls.NumType = (byte)rtf.IntParam;
				// The number's alignment: 1 centred (flag 64) or 2 right (flag 128) on its place.
				else if (RtfCmp(word, "leveljc") == 0 || RtfCmp(word, "leveljcn") == 0) ls.flags |= rtf.IntParam == 2 ? 128 : rtf.IntParam == 1 ? 64 : 0;
				else if (RtfCmp(word, "levelstartat") == 0) ls.start = rtf.IntParam;
				else if (RtfCmp(word, "levelfollow") == 0) ls.CharAft = rtf.IntParam;
				else if (RtfCmp(word, "leveltext") == 0) ls.text = ReadRtfLevelText(rtf);
				else if (RtfCmp(word, "levelnumbers") == 0) { if (SkipRtfGroup(rtf) != 0) break; }
				else if (RtfCmp(word, "f") == 0)
				{
					tc.StrRtfGroup owner = GetRtfGroup(rtf);
					int slot = FindRtfFont(owner, rtf.IntParam);
					if (slot >= 0 && owner.font != null && slot < owner.MaxRtfFonts && owner.font[slot].InUse) font = owner.font[slot].name;
				}
				else if (RtfCmp(word, "fs") == 0) size = rtf.IntParam * 10;
				else if (rtf.IgnoreText && SkipRtfGroup(rtf) != 0) break;
			}
			if (font.Length > 0 || size > 0)
				ls.FontId = GetNewFont(e.TerGr ?? MeasureGraphics(), 0, font.Length > 0 ? font : e.TerFont[0].TypeFace, size > 0 ? size : e.TerFont[0].TwipsSize,
					0, tc.CLR_AUTO, tc.CLR_WHITE, tc.CLR_AUTO, 0, 0, 0, 1, 0, 0, 0, e.TerFont[0].lang, null, 0, 100, 0, 0);
		}

		/// <summary>{\leveltext}: the level's text as a level keeps it: its length first, the level numbers' places as characters 0 to 8.</summary>
		private char[] ReadRtfLevelText(tc.ClsRtf rtf)
		{
			int level = rtf.GroupLevel;
			// Its length and number places are control characters, which text otherwise drops.
			rtf.group[level].gflags |= 134217728;
			StringBuilder sb = new StringBuilder();
			int ignore = 0;
			while (NextGroupWord(rtf, level))
			{
				if (rtf.IsControlWord)
				{
					if (RtfCmp(rtf.CurWord, "u") == 0)
					{
						int code = rtf.IntParam < 0 ? rtf.IntParam + 65536 : rtf.IntParam;
						sb.Append((char)code);
						ignore = rtf.group[rtf.GroupLevel].UcIgnoreCount;
					}
					continue;
				}
				string word = rtf.CurWord;
				if (ignore > 0)
				{
					int count = Math.Min(ignore, word.Length);
					word = word.Substring(count);
					ignore -= count;
				}
				sb.Append(word);
			}
			string s = sb.ToString();
			int semi = s.LastIndexOf(';');
			if (semi >= 0) s = s.Substring(0, semi);
			char[] text = new char[50];
			// The first character holds the length of the text.
			int len = s.Length > 0 && s[0] < ' ' ? Math.Min(s[0], s.Length - 1) : 0;
			len = Math.Min(len, text.Length - 1);
			text[0] = (char)len;
			if (len > 0) s.CopyTo(1, text, 1, len);
			return text;
		}

		/// <summary>
		/// {\*\listoverridetable}: each \listoverride names a list (\listid) and the number paragraphs
		/// use for it (\ls); its level overrides change the list's start and format.
		/// </summary>
		internal int ReadRtfListOr(tc.ClsRtf rtf)
		{
			int level = rtf.GroupLevel;
			int or = -1, lvl = -1;
			while (NextGroupWord(rtf, level))
			{
				if (!rtf.IsControlWord) continue;
				string word = rtf.CurWord;
				if (RtfCmp(word, "listoverride") == 0)
				{
					or = e.xml.GetListOrSlot();
					lvl = -1;
				}
				else if (or < 0) continue;
				else if (RtfCmp(word, "listid") == 0)
				{
					int i;
					for (i = 1; i < e.TotalLists; i++)
						if (e.list[i].InUse && e.list[i].id == rtf.IntParam) break;
					if (i < e.TotalLists)
					{
						e.ListOr[or].ListIdx = i;
						e.ListOr[or].level = tc.StrList.CopyLevels(e.list[i].level);
						e.ListOr[or].LevelCount = e.list[i].LevelCount;
					}
				}
				else if (RtfCmp(word, "ls") == 0)
				{
					e.ListOr[or].RtfLs = rtf.IntParam;
					rtf.XlateLs[rtf.IntParam] = or;
				}
				else if (RtfCmp(word, "listoverridestartat") == 0 || RtfCmp(word, "listoverrideformat") == 0) continue;
				else if (RtfCmp(word, "lfolevel") == 0) lvl++;
				else if (RtfCmp(word, "levelstartat") == 0 && lvl >= 0 && lvl < e.ListOr[or].level.Length)
				{
					e.ListOr[or].level[lvl].start = rtf.IntParam;
					e.ListOr[or].level[lvl].flags |= 16;
				}
				else if (RtfCmp(word, "listlevel") == 0 && lvl >= 0 && lvl < e.ListOr[or].level.Length)
				{
					ReadRtfListLevel(rtf, ref e.ListOr[or].level[lvl]);
					e.ListOr[or].level[lvl].flags |= 16;
				}
				else if (rtf.IgnoreText && SkipRtfGroup(rtf) != 0) return 1;
			}
			return rtf.eof ? 1 : 0;
		}

		/// <summary>The bullet format of list override number rtfLs of the input at level lvl; 0 when the input has no such override.</summary>
		private int ListBltId(tc.ClsRtf rtf, int rtfLs, int lvl)
		{
			int or;
			if (!rtf.XlateLs.TryGetValue(rtfLs, out or) || or <= 0 || or >= e.TotalListOr) return 0;
			if (lvl < 0) lvl = 0;
			tc.StrBlt blt = default(tc.StrBlt);
			blt.ls = or;
			blt.lvl = blt.level = lvl;
			blt.BefText = "";
			// A level the override changes (flags 16) is the override's, else the list's.
			tc.StrListLevel[] levels = e.ListOr[or].level;
			if (levels == null || lvl >= levels.Length || False(levels[lvl].flags & 16))
			{
				int list = e.ListOr[or].ListIdx;
				if (list > 0 && list < e.TotalLists && e.list[list].level != null) levels = e.list[list].level;
			}
			if (levels != null && lvl < levels.Length && levels[lvl].text != null)
			{
				tc.StrListLevel ls = levels[lvl];
				int len = Math.Min(ls.text.Length > 0 ? ls.text[0] : 0, ls.text.Length - 1);
				blt.start = ls.start;
				if (ls.NumType == 23 || ls.NumType == 255)
				{
					blt.IsBullet = ls.NumType == 23;
					if (len > 0) blt.BulletChar = ls.text[1] >= 0xF000 ? ls.text[1] - 0xF000 : ls.text[1];
				}
				else
				{
					blt.NumberType = ListNumberType(ls.NumType);
					// The text before the level's own number, and the character after it.
					int place = Array.IndexOf(ls.text, (char)lvl, 1, len);
					if (place > 1) blt.BefText = new string(ls.text, 1, place - 1);
					if (place > 0 && place < len) blt.AftChar = ls.text[place + 1];
				}
			}
			return GetBltId(ref blt);
		}

		/// <summary>The engine's number type of an RTF level number type (\levelnfc).</summary>
		internal static int ListNumberType(int nfc)
		{
			switch (nfc)
			{
				case 1: return 3;
				case 2: return 4;
				case 3: return 1;
				case 4: return 2;
				default: return 0;
			}
		}
		#endregion

		#region Sections
		/// <summary>Grows the section tables by count entries (5 when count is not above 0).</summary>
		internal void ExpandSectArray(int count)
		{
			int size = e.MaxSects + (count > 0 ? count : 5);
			e.TerSect = ReAlloc(e.TerSect, size);
			e.TerSect1 = ReAlloc(e.TerSect1, size);
			e.MaxSects = size;
		}

		/// <summary>
		/// After a read of several sections: each section's format was stored where a free slot was,
		/// so the table is put in the order of the section breaks (the break line's tabw.section names
		/// the slot of the section it ends; the last section is the one read into rtf.InitSect).
		/// </summary>
		internal void RecreateSections()
		{
			System.Collections.Generic.List<int> order = new System.Collections.Generic.List<int>();
			System.Collections.Generic.List<int> breaks = new System.Collections.Generic.List<int>();
			for (int l = 0; l < e.TotalLines; l++)
			{
				int len = e.text[l].len;
				if (len == 0 || e.text[l].txt[len - 1] != 20) continue;
				int slot = e.text[l].tabw != null && e.text[l].tabw.type == 2 ? e.text[l].tabw.section : -1;
				if (slot < 0 || slot >= e.TotalSects || order.Contains(slot)) slot = -1;
				order.Add(slot);
				breaks.Add(l);
			}
			for (int s = 0; s < e.TotalSects; s++)
				if (e.TerSect[s].InUse && !order.Contains(s)) { order.Add(s); break; }
			tc.StrSect[] sects = new tc.StrSect[Math.Max(e.MaxSects, order.Count)];
			tc.StrSect1[] sects1 = new tc.StrSect1[sects.Length];
			for (int k = 0; k < order.Count; k++)
			{
				int slot = order[k] >= 0 ? order[k] : 0;
				sects[k] = e.TerSect[slot].Copy();
				sects[k].InUse = true;
				sects1[k] = e.TerSect1[slot];
				if (k < breaks.Count) e.text[breaks[k]].tabw.section = k;
			}
			e.TerSect = sects;
			e.TerSect1 = sects1;
			e.MaxSects = sects.Length;
			e.TotalSects = Math.Max(order.Count, 1);
		}

		/// <summary>The page size of each section: the paper's width and height as the section's orientation turns them.</summary>
		internal void SetSectPageSize()
		{
			for (int s = 0; s < e.TotalSects; s++)
			{
				if (!e.TerSect[s].InUse) continue;
				float width = e.TerSect[s].PprWidth, height = e.TerSect[s].PprHeight;
				e.TerSect1[s].PgWidth = e.TerSect[s].IsPortrait ? width : height;
				e.TerSect1[s].PgHeight = e.TerSect[s].IsPortrait ? height : width;
			}
		}

		/// <summary>\paperw, \paperh: the document's paper when the input replaces the document.</summary>
		internal void SetRtfDocPaperSize(tc.ClsRtf rtf)
		{
			if (e.RtfInput >= 2) return;
			if (rtf.PaperWidth > 0) e.TerSect[0].PprWidth = TwipsToInches(rtf.PaperWidth);
			if (rtf.PaperHeight > 0) e.TerSect[0].PprHeight = TwipsToInches(rtf.PaperHeight);
			e.TerSect[0].PprKind = PaperKindOf(e.TerSect[0].PprWidth, e.TerSect[0].PprHeight);
		}

		/// <summary>Whether a section has header or footer lines.</summary>
		internal bool RtfHdrFtrExists(int initSect)
		{
			for (int l = 0; l < e.TotalLines; l++)
			{
				if (GetSection(l) != initSect) continue;
				if (True(e.PfmtId[e.text[l].pfmt].flags & PAGE_HDR_FTR)) return true;
			}
			return false;
		}

		/// <summary>
		/// Shows the headers and footers in the margins of page mode's pages, or hides them again; a cursor
		/// in a hidden header or footer goes to the body. The pages are made again.
		/// </summary>
		internal void ToggleViewHdrFtr()
		{
			e.ViewPageHdrFtr = !e.ViewPageHdrFtr;
			if (!e.ViewPageHdrFtr)
			{
				e.EditPageHdrFtr = false;
				int l = e.CurLine;
				while (l < e.TotalLines - 1 && IsHdrFtrLine(l)) l++;
				if (l != e.CurLine)
				{
					e.CurLine = l;
					e.CurCol = 0;
				}
			}
			RequestPagination(true);
		}

		/// <summary>
		/// Print view places a table's cells by their widths: a cell the input gave no width gets an even
		/// share of what its row's other cells leave of the text width.
		/// </summary>
		internal void RepairTable(bool unused)
		{
			for (int row = 1; row < e.TotalTableRows; row++)
			{
				if (!e.TableRow[row].InUse) continue;
				int cells = 0, without = 0, used = 0;
				for (int c = e.TableRow[row].FirstCell; c > 0 && cells < e.TotalCells; c = e.cell[c].NextCell, cells++)
					if (e.cell[c].width <= 0) without++;
					else used += e.cell[c].width;
				if (without == 0) continue;
				int room = e.cell[e.TableRow[row].FirstCell].level > 0 ? e.cell[e.cell[e.TableRow[row].FirstCell].ParentCell].width : ScrToTwipsX(PageTextWidth());
				int share = Math.Max((room - used) / without, 360);
				for (int c = e.TableRow[row].FirstCell, n = 0; c > 0 && n < cells; c = e.cell[c].NextCell, n++)
					if (e.cell[c].width <= 0) e.cell[c].width = share;
			}
		}

		/// <summary>The tool bar, when the control shows one, shows the document's styles and the format at the cursor again.</summary>
		internal void UpdateToolBar(bool unused)
		{
			if (e.TerTlb != null && e.TerArg.ToolBar) e.TerTlb.Invalidate();
		}

		/// <summary>Entries 14 to 17 of a group's borders are the page borders.</summary>
		internal bool IsSectionBorder(int borderType)
		{
			return borderType >= 14 && borderType <= 17;
		}
		#endregion

		#region Tables
		/// <summary>
		/// \trowd: the row properties that follow describe a row. They describe the row whose text
		/// was read before them (Word writes a row's properties at its end too) or the row the last
		/// \row prepared; else a new row starts. The cells the row has are described by the \cellx
		/// words in order.
		/// </summary>
		internal bool BeginRtfTable(tc.ClsRtf rtf, tc.StrRtfGroup[] grp, int level, out int beginResult)
		{
			beginResult = 0;
			if (!SendRtfText(rtf))
			{
				beginResult = 3;
				return false;
			}
			int row = e.RtfCurRowId;
			// A table pasted at the start of a cell goes into the rows of the table there, which stay as they are.
			bool pasteInto = PastingInto(rtf, row);
			if (!pasteInto && (row <= 0 || !e.TableRow[row].InUse || True(e.TableRow[row].flags & 16384)))
			{
				// A row prepared by \row and left when the table ended goes.
				if (rtf.OpenRowId > 0 && True(e.TableAux[rtf.OpenRowId].flags & 4))
				{
					DeleteRtfRow(rtf, rtf.OpenRowId);
					rtf.OpenRowId = rtf.OpenCellId = 0;
				}
				row = NewTableRow(rtf);
				if (row <= 0)
				{
					beginResult = 2;
					return false;
				}
				e.RtfCurRowId = row;
				e.RtfCurCellId = 0;
			}
			if (!pasteInto)
			{
				// \trowd sets the row's properties back to their defaults: the row has only what its own definition says.
				e.TableRow[row].CellMargin = 108;
				e.TableRow[row].indent = e.TableRow[row].AddedIndent = 0;
				e.TableRow[row].flags = e.TableRow[row].MinHeight = 0;
			}
			rtf.DefCell = pasteInto ? 0 : e.TableRow[row].FirstCell;
			rtf.PrevCellX = e.RtfLastCellX = 0;
			rtf.TableRead = 1;
			rtf.SkipSpaces = true;
			// Row borders and indents are the row's own.
			for (int i = 8; i <= 11; i++) grp[level].BorderWidth[i] = 0;
			grp[level].TblInd = grp[level].TblIndType = 0;
			ResetRtfCellProps(ref grp[level]);
			return true;
		}

		/// <summary>A new row of the table being read, after the previous row when it just ended; 0 when no slot is left.</summary>
		internal int NewTableRow(tc.ClsRtf rtf)
		{
			int row;
			for (row = 1; row < e.TotalTableRows; row++)
				if (!e.TableRow[row].InUse) break;
			if (row >= e.TableRow.Length || row >= e.TableAux.Length)
			{
				int size = row + row / 2 + 10;
				e.TableRow = ReAlloc(e.TableRow, size);
				e.TableAux = ReAlloc(e.TableAux, size);
			}
			if (row == e.TotalTableRows) e.TotalTableRows++;
			e.TableRow[row] = default(tc.StrTableRow);
			e.TableAux[row] = default(tc.StrTableAux);
			e.TableRow[row].InUse = true;
			e.TableRow[row].PrevRow = e.TableRow[row].NextRow = -1;
			e.TableRow[row].LeftPad = e.TableRow[row].RightPad = e.TableRow[row].TopPad = e.TableRow[row].BotPad = -1;
			e.TableRow[row].CellMargin = 108;
			e.TableRow[row].flow = rtf.CellFlow;
			e.TableRow[row].BorderWidth = new int[4];
			e.TableRow[row].BorderColor = new Color[4];
			for (int i = 0; i < 4; i++) e.TableRow[row].BorderColor[i] = tc.CLR_AUTO;
			e.TableAux[row].RowBand = -2;
			e.TableAux[row].flags = 4;
			return row;
		}

		/// <summary>A new cell at the end of row, width twips wide; 0 when no slot is left.</summary>
		internal int NewTableCell(tc.ClsRtf rtf, int row, int width, int level)
		{
			int cell;
			for (cell = Math.Max(e.FirstFreeCellId, 1); cell < e.TotalCells; cell++)
				if (!e.cell[cell].InUse) break;
			if (cell >= e.cell.Length || cell >= e.CellAux.Length)
			{
				int size = cell + cell / 2 + 10;
				e.cell = ReAlloc(e.cell, size);
				e.CellAux = ReAlloc(e.CellAux, size);
			}
			if (cell == e.TotalCells) e.TotalCells++;
			e.FirstFreeCellId = cell + 1;
			e.cell[cell] = default(tc.StrCell);
			e.CellAux[cell] = default(tc.StrCellAux);
			e.cell[cell].InUse = true;
			e.cell[cell].row = row;
			e.cell[cell].width = width;
			e.cell[cell].level = Math.Max(level - 1, 0);
			e.cell[cell].RowSpan = 1;
			e.cell[cell].FirstLine = -1;
			e.cell[cell].NextCell = -1;
			e.cell[cell].BackColor = tc.CLR_WHITE;
			e.cell[cell].BorderWidth = new int[4];
			e.cell[cell].BorderColor = new Color[4];
			e.cell[cell].LeftPad = e.cell[cell].RightPad = e.cell[cell].TopPad = e.cell[cell].BotPad = -1;
			if (level > 1 && level - 1 < rtf.TblLevel.Length) e.cell[cell].ParentCell = rtf.TblLevel[level - 1].CurCellId;
			// linked at the end of the row
			int last = e.TableRow[row].FirstCell;
			if (last <= 0)
			{
				e.TableRow[row].FirstCell = cell;
				e.cell[cell].PrevCell = -1;
			}
			else
			{
				while (e.cell[last].NextCell > 0) last = e.cell[last].NextCell;
				e.cell[last].NextCell = cell;
				e.cell[cell].PrevCell = last;
			}
			return cell;
		}

		/// <summary>
		/// A cell: \cellx gives the next cell of the row its right edge (and the cell properties read
		/// before it), adding the cell when the row has no more; text in a table with no cell to go to
		/// gets a new cell as wide as the one before it (the current cell when the row has none).
		/// </summary>
		internal bool CreateRtfCell(tc.ClsRtf rtf, tc.StrRtfGroup[] group, int groupLevel)
		{
			int row = e.RtfCurRowId;
			if (row <= 0)
			{
				SetRtfRowDefault(rtf, group, groupLevel);
				row = e.RtfCurRowId;
				if (row <= 0) return false;
			}
			int level = Math.Max(rtf.CurTblLevel, 1);
			bool cellx = rtf.IsControlWord && RtfCmp(rtf.CurWord, "cellx") == 0;
			int cell;
			if (cellx && PastingInto(rtf, row))
			{
				// The cells of the table pasted into keep their widths and properties.
				e.RtfLastCellX = rtf.PrevCellX = rtf.IntParam;
				ResetRtfCellProps(ref group[groupLevel]);
			}
			else if (cellx)
			{
				// The cell starts where the one before it ends (the first where \trleft says).
				int width = rtf.IntParam - rtf.PrevCellX;
				if (width < 0) width = 0;
				e.RtfLastCellX = rtf.PrevCellX = rtf.IntParam;
				cell = rtf.DefCell;
				if (cell > 0) rtf.DefCell = e.cell[cell].NextCell > 0 ? e.cell[cell].NextCell : 0;
				else cell = NewTableCell(rtf, row, width, level);
				if (cell <= 0) return PrintError("MSG_OUT_OF_CELL_SLOT", "CreateRtfCell");
				e.cell[cell].width = width;
				SetRtfCellProps(ref group[groupLevel], cell);
				ResetRtfCellProps(ref group[groupLevel]);
				// The row's text starts in its first cell.
				if (e.RtfCurCellId <= 0 && e.TableRow[row].FirstCell == cell) e.RtfCurCellId = cell;
				if (level > 1) SetNestedCellText(rtf, cell);
			}
			else
			{
				int last = e.TableRow[row].FirstCell, width = 1440;
				while (last > 0)
				{
					width = e.cell[last].width > 0 ? e.cell[last].width : width;
					if (e.cell[last].NextCell <= 0) break;
					last = e.cell[last].NextCell;
				}
				cell = NewTableCell(rtf, row, width, level);
				if (cell <= 0) return PrintError("MSG_OUT_OF_CELL_SLOT", "CreateRtfCell");
				// After a cell that ended, the text moves on to the new one (SetRtfTableInfo).
				if (e.RtfCurCellId <= 0) e.RtfCurCellId = cell;
			}
			return true;
		}

		/// <summary>
		/// A nested table's row properties (\nesttableprops) follow its cells' text, which was read
		/// into no cell: the text of the cell as many cell ends back as cell is the cell's column
		/// from the row's end goes into cell.
		/// </summary>
		private void SetNestedCellText(tc.ClsRtf rtf, int cell)
		{
			int row = e.cell[cell].row;
			int first = e.CurLine;
			while (first > Math.Max(rtf.FirstLine, 0) && (e.text[first - 1].cid == 0 || e.cell[e.text[first - 1].cid].row == row)) first--;
			int col = GetCellColumn(cell, true), ends = 0;
			for (int l = first; l < e.CurLine; l++)
			{
				if (ends == col) e.text[l].cid = cell;
				int len = e.text[l].len;
				if (len > 0 && e.text[l].txt[len - 1] == e.CellChar && ++ends > col) break;
			}
			if (ends > col)
			{
				e.RtfCurCellId = cell;
				tc.ResetUintFlag(ref e.TableAux[row].flags, 4);
			}
		}

		/// <summary>The properties read before a \cellx become the cell's: shading, colour, borders, padding, vertical alignment.</summary>
		private void SetRtfCellProps(ref tc.StrRtfGroup group, int cell)
		{
			e.cell[cell].shading = group.CellShading;
			e.cell[cell].BackColor = group.CellPatBC;
			e.cell[cell].flags = (e.cell[cell].flags & 1024) | (group.CellFlags & (4096 | 8192 | 16384 | 65536));
			e.cell[cell].TextAngle = group.TextAngle;
			e.cell[cell].border = 0;
			for (int side = 0; side < 4; side++)
			{
				e.cell[cell].BorderWidth[side] = group.BorderWidth[4 + side];
				e.cell[cell].BorderColor[side] = group.BorderColor[4 + side];
				if (group.BorderWidth[4 + side] > 0) e.cell[cell].border |= 1 << side;
			}
			e.cell[cell].LeftPad = group.ClLeftPad > 0 ? group.ClLeftPad : -1;
			e.cell[cell].RightPad = group.ClRightPad > 0 ? group.ClRightPad : -1;
			e.cell[cell].TopPad = group.ClTopPad > 0 ? group.ClTopPad : -1;
			e.cell[cell].BotPad = group.ClBotPad > 0 ? group.ClBotPad : -1;
		}

		/// <summary>Cell properties hold for one \cellx only.</summary>
		private void ResetRtfCellProps(ref tc.StrRtfGroup group)
		{
			group.CellShading = 0;
			group.CellPatBC = tc.CLR_WHITE;
			group.CellPatFC = tc.CLR_AUTO;
			group.CellFlags = 0;
			group.CellColSpan = 0;
			group.clwWidth = group.clftsWidth = 0;
			group.ClLeftPad = group.ClRightPad = group.ClTopPad = group.ClBotPad = group.ClPadFlags = 0;
			for (int i = 4; i <= 7; i++)
			{
				group.BorderWidth[i] = 0;
				group.BorderColor[i] = tc.CLR_AUTO;
			}
		}

		/// <summary>Text in a table before any row properties: a row of the default properties starts.</summary>
		internal void SetRtfRowDefault(tc.ClsRtf rtf, tc.StrRtfGroup[] group, int level)
		{
			int row = NewTableRow(rtf);
			if (row <= 0) return;
			e.RtfCurRowId = row;
			e.RtfCurCellId = 0;
			e.RtfLastCellX = 0;
			rtf.DefCell = 0;
			rtf.TableRead = 1;
		}

		/// <summary>
		/// \row: the row is complete. Its cells' text is in, the properties the group holds become the
		/// row's, and the next row is prepared as a copy of it (same cells), for the text of the next
		/// row that comes before its \trowd; a copy no text goes into is removed when the read ends.
		/// </summary>
		internal bool CopyRtfRow(tc.ClsRtf rtf, tc.StrRtfGroup[] grp, int level)
		{
			int row = e.RtfCurRowId;
			if (row <= 0) return true;
			if (PastingInto(rtf, row)) return NextPasteRow(rtf, row);
			tc.ResetUintFlag(ref e.TableAux[row].flags, 4);
			// Cells after the one the row ended in got no text: the row has fewer cells than the one it was copied from.
			int last = e.RtfCurCellId;
			if (last > 0 && e.cell[last].row == row)
			{
				for (int extra = e.cell[last].NextCell; extra > 0; extra = e.cell[extra].NextCell) e.cell[extra].InUse = false;
				e.cell[last].NextCell = -1;
			}
			int next = NewTableRow(rtf);
			if (next <= 0) return false;
			tc.StrTableRow copy = e.TableRow[row];
			e.TableRow[next] = copy;
			e.TableRow[next].BorderWidth = (int[])copy.BorderWidth.Clone();
			e.TableRow[next].BorderColor = (Color[])copy.BorderColor.Clone();
			e.TableRow[next].FirstCell = 0;
			e.TableRow[next].flags = tc.ResetFlag(copy.flags, 16384);
			e.TableRow[next].PrevRow = row;
			e.TableRow[next].NextRow = -1;
			e.TableRow[row].NextRow = next;
			e.TableAux[next].flags = 4;
			for (int cell = e.TableRow[row].FirstCell; cell > 0; cell = e.cell[cell].NextCell)
			{
				int c = NewTableCell(rtf, next, e.cell[cell].width, e.cell[cell].level + 1);
				if (c <= 0) return false;
				tc.StrCell src = e.cell[cell];
				e.cell[c].shading = src.shading;
				e.cell[c].BackColor = src.BackColor;
				e.cell[c].flags = src.flags & ~1024;
				e.cell[c].border = src.border;
				e.cell[c].BorderWidth = (int[])src.BorderWidth.Clone();
				e.cell[c].BorderColor = (Color[])src.BorderColor.Clone();
				e.cell[c].ParentCell = src.ParentCell;
			}
			e.RtfCurRowId = next;
			e.RtfCurCellId = e.TableRow[next].FirstCell;
			e.RtfLastCellX = 0;
			rtf.DefCell = e.TableRow[next].FirstCell;
			return true;
		}

		/// <summary>Rows that size to their text (\trautofit) or have a preferred width keep one: the sum of their cells' widths when none was given.</summary>
		internal void SetRowPrefWidth(tc.ClsRtf rtf, int rtfCurRowId)
		{
			if (e.TableRow[rtfCurRowId].PrefWidth > 0) return;
			int width = 0;
			for (int cell = e.TableRow[rtfCurRowId].FirstCell; cell > 0; cell = e.cell[cell].NextCell)
				width += e.cell[cell].width;
			e.TableRow[rtfCurRowId].PrefWidth = width;
		}

		/// <summary>A row of a table pasted at the start of a cell (rtf.PastingColumn) is read into row, a row of the document's table there.</summary>
		private bool PastingInto(tc.ClsRtf rtf, int row)
		{
			return rtf.PastingColumn && row > 0 && e.TableRow[row].InUse && True(e.TableRow[row].flags & 16384);
		}

		/// <summary>
		/// \row of a row pasted into row (a row of the table at the cursor): the row's cells from the
		/// paste's column to the one the pasted row ended in (e.RtfCurCellId) took the pasted cells' text
		/// before their own, which goes; the row end belongs to the row's last cell (the paste may add cells).
		/// </summary>
		internal void DelExistingCells(int rtfCurRowId)
		{
			int last = e.RtfCurCellId, l = e.CurLine;
			if (last <= 0 || e.cell[last].row != rtfCurRowId || l < 0 || l >= e.TotalLines) return;
			int lev = e.cell[last].level;
			// The text read so far stands before line l: from there to the row's end the cells' own text.
			var pasted = new System.Collections.Generic.HashSet<int>();
			for (int c = LevelCell(lev, l); c > 0 && pasted.Add(c) && c != last; c = e.cell[c].NextCell) { }
			while (l < e.TotalLines && FlowRow(l, lev) == rtfCurRowId && !IsFlowRowEnd(l, lev))
			{
				if (pasted.Contains(LevelCell(lev, l))) MoveLineArrays(l, 1, 'D');
				else l++;
			}
			e.tbl.FixRowEnd(rtfCurRowId);
		}

		/// <summary>
		/// After a row pasted into row: the next pasted row goes into the table's next row, from the same
		/// column; when the table has no more (or the row is shorter), the rest of the paste follows the
		/// table as a table of its own.
		/// </summary>
		private bool NextPasteRow(tc.ClsRtf rtf, int row)
		{
			int next = e.TableRow[row].NextRow, cell = 0;
			if (next > 0)
			{
				System.Collections.Generic.List<int> cells = e.tbl.RowCells(next);
				if (rtf.InitTblCol < cells.Count) cell = cells[rtf.InitTblCol];
			}
			e.RtfLastCellX = rtf.PrevCellX = 0;
			rtf.DefCell = 0;
			if (cell > 0)
			{
				e.RtfCurRowId = next;
				e.RtfCurCellId = rtf.InsertBefCell = cell;
				return true;
			}
			rtf.PastingColumn = false;
			e.RtfCurRowId = e.RtfCurCellId = 0;
			int first, end;
			System.Collections.Generic.List<int> rows = e.tbl.TableRows(row);
			if (e.tbl.RowLines(rows[rows.Count - 1], out first, out end)) e.CurLine = end + 1;
			return true;
		}

		/// <summary>The column of a cell in its row, from 0.</summary>
		internal int GetCellColumn(int rtfCurCellId, bool unused)
		{
			int col = 0;
			for (int cell = e.cell[rtfCurCellId].PrevCell; cell > 0; cell = e.cell[cell].PrevCell) col++;
			return col;
		}

		/// <summary>The current row and cell of table level curTblLevel are kept while a deeper level is read.</summary>
		internal void SaveRtfLevelInfo(tc.ClsRtf rtf, int curTblLevel)
		{
			if (curTblLevel < 0 || curTblLevel >= rtf.TblLevel.Length) return;
			rtf.TblLevel[curTblLevel].CurCellId = e.RtfCurCellId;
			rtf.TblLevel[curTblLevel].RowId = e.RtfCurRowId;
			rtf.TblLevel[curTblLevel].LastCellX = e.RtfLastCellX;
			rtf.TblLevel[curTblLevel].DefCell = rtf.DefCell;
		}

		/// <summary>
		/// The table level changes from level3 to level2: going deeper keeps the row and cell of each
		/// level left and starts the nested table with none; going back restores them.
		/// </summary>
		internal void SetRtfTblLevel(tc.ClsRtf rtf, int groupLevel, int level2, int level3)
		{
			if (level2 < 0) level2 = 0;
			if (level2 >= rtf.TblLevel.Length) level2 = rtf.TblLevel.Length - 1;
			// Level 0 is the text outside tables: a table entered from it starts from the row
			// its \trowd began.
			if (level2 > level3)
			{
				for (int l = Math.Max(level3, 1); l < level2; l++)
				{
					SaveRtfLevelInfo(rtf, l);
					e.RtfCurRowId = e.RtfCurCellId = e.RtfLastCellX = 0;
					rtf.DefCell = 0;
				}
			}
			else if (level2 < level3 && level2 > 0)
			{
				e.RtfCurRowId = rtf.TblLevel[level2].RowId;
				e.RtfCurCellId = rtf.TblLevel[level2].CurCellId;
				e.RtfLastCellX = rtf.TblLevel[level2].LastCellX;
				rtf.DefCell = rtf.TblLevel[level2].DefCell;
			}
			rtf.CurTblLevel = level2;
		}
		#endregion

		#region Pictures
		/// <summary>
		/// A picture read becomes entry obj of the format table: a "character" of style 128 drawn with
		/// its image at its size (twips, after cropping and scaling).
		/// </summary>
		internal bool BuildRtfPicture(ref tc.StrRtfGroup group, tc.StrRtfPict pict, int obj)
		{
			if (obj <= 0) return false;
			if (obj >= e.TotalFonts) e.TotalFonts = obj + 1;
			e.TerFont[obj].InUse = true;
			e.TerFont[obj].style = FNT_PICT | (group.style & (FNT_HIDDEN | 512));
			e.TerFont[obj].TypeFace = "";
			e.TerFont[obj].TwipsSize = group.PointSize2 * 10;
			e.TerFont[obj].TextColor = group.TextColor;
			e.TerFont[obj].TextBkColor = tc.CLR_WHITE;
			e.TerFont[obj].FieldId = group.FieldId;
			e.TerFont[obj].AuxId = group.AuxId;
			e.TerFont[obj].image = pict.image;
			e.TerFont[obj].ImageType = pict.ImageType;
			e.TerFont[obj].PictType = pict.type;
			e.TerFont[obj].MetaType = pict.MetaType;
			e.TerFont[obj].hMeta = (int)pict.hMeta;
			e.TerFont[obj].CropLeft = pict.CropLeft;
			e.TerFont[obj].CropRight = pict.CropRight;
			e.TerFont[obj].CropTop = pict.CropTop;
			e.TerFont[obj].CropBot = pict.CropBot;
			e.TerFont[obj].PictAlign = pict.align;

			int width = pict.width > 0 ? pict.width : pict.OrigWidth;
			int height = pict.height > 0 ? pict.height : pict.OrigHeight;
			if (width <= 0) width = 1440;
			if (height <= 0) height = 1440;
			e.TerFont[obj].OrigPictWidth = pict.OrigWidth > 0 ? pict.OrigWidth : width;
			e.TerFont[obj].OrigPictHeight = pict.OrigHeight > 0 ? pict.OrigHeight : height;
			width -= pict.CropLeft + pict.CropRight;
			height -= pict.CropTop + pict.CropBot;
			if (pict.ScaleX > 0) width = MulDiv(width, pict.ScaleX, 100);
			if (pict.ScaleY > 0) height = MulDiv(height, pict.ScaleY, 100);
			e.TerFont[obj].PictWidth = Math.Max(width, 1);
			e.TerFont[obj].PictHeight = Math.Max(height, 1);
			if (!CreateOneFont(e.TerGr, obj, true)) return false;
			return pict.form == null || e.fld.MakeControl(obj, pict.form);
		}

		/// <summary>
		/// A picture whose data cannot be decoded (a Windows metafile where there are no metafiles) or
		/// that has none is shown as a grey frame of its size.
		/// </summary>
		internal void CreateFakeMetafile(ref tc.StrRtfPict pict)
		{
			int width = pict.width > 0 ? pict.width : pict.OrigWidth > 0 ? MulDiv(pict.OrigWidth, 1440, 2540) : 1440;
			int height = pict.height > 0 ? pict.height : pict.OrigHeight > 0 ? MulDiv(pict.OrigHeight, 1440, 2540) : 1440;
			Bitmap bm = new Bitmap(Math.Max(MulDiv(width, 96, 1440), 1), Math.Max(MulDiv(height, 96, 1440), 1));
			using (Graphics gr = Graphics.FromImage(bm))
			{
				gr.Clear(Color.White);
				using (Pen pen = new Pen(Color.Gray))
				{
					gr.DrawRectangle(pen, 0, 0, bm.Width - 1, bm.Height - 1);
					gr.DrawLine(pen, 0, 0, bm.Width - 1, bm.Height - 1);
					gr.DrawLine(pen, 0, bm.Height - 1, bm.Width - 1, 0);
				}
			}
			pict.image = bm;
			pict.ImageType = ImageFormat.Bmp.Guid;
			if (pict.width <= 0) pict.width = width;
			if (pict.height <= 0) pict.height = height;
		}

		/// <summary>
		/// A picture of a sequence shown in turn (\ssanimseq): the first stands in the text, each further
		/// one follows the one before in the turn, after which the first comes again.
		/// </summary>
		internal bool BuildRtfAnimSeq(ref tc.StrRtfGroup group, tc.StrRtfPict pic, int obj)
		{
			if (!BuildRtfPicture(ref group, pic, obj)) return false;
			tc.ClsRtf rtf = group.rtf;
			int seq = rtf.GroupLevel;
			while (seq > 0 && True(rtf.group[seq - 1].gflags & 1024)) seq--;
			int first = rtf.group[seq].AnimPict;
			if (!e.blk.IsPict(first) || e.TerFont[first].anim == null)
			{
				rtf.group[seq].AnimPict = obj;
				e.TerFont[obj].anim = new tc.ClsAnim { delay = Math.Max(group.AnimDelay, 0), loops = Math.Max(group.AnimLoops, 0) };
				pic.PictId = obj;
				return ImportRtfPicture(ref group, pic);
			}
			tc.ClsAnim anim = e.TerFont[first].anim;
			e.TerFont[obj].anim = new tc.ClsAnim { NextAnim = first };
			if (anim.FirstAnim <= 0) anim.FirstAnim = obj;
			else
			{
				int last = anim.FirstAnim;
				while (e.TerFont[last].anim != null && e.TerFont[last].anim.NextAnim != first) last = e.TerFont[last].anim.NextAnim;
				e.TerFont[last].anim.NextAnim = obj;
			}
			return true;
		}

		/// <summary>
		/// Picture obj of a shape floats in a frame of its own at the shape's place: the frame is the one
		/// the shape's words that follow go to.
		/// </summary>
		internal void BuildRtfPictFrame(ref tc.StrRtfGroup group, int obj)
		{
			tc.ClsRtf rtf = group.rtf;
			// A text box has its frame already (the one its text was read into): the picture is the
			// shape drawn round the text.
			int fid = rtf != null && e.frm.IsParaFrame(rtf.TextBoxParaFID) ? rtf.TextBoxParaFID
				: group.ParaFID > 0 && group.ParaFID == e.RtfParaFID && e.frm.IsParaFrame(group.ParaFID) ? group.ParaFID : e.frm.NewParaFrame();
			tc.StrParaFrame f = e.ParaFrame[fid];
			f.flags = (group.FrmFlags & ~16384) | 2 | PARA_FRAME_OBJECT;
			f.flags2 = group.FrmFlags2;
			FrameFromShape(rtf, ref f, group.shape);
			if (f.width <= 0) f.width = e.TerFont[obj].PictWidth;
			if (f.height <= 0) f.height = e.TerFont[obj].PictHeight;
			f.OrgX = f.x;
			f.y = f.OrgY = f.ParaY;
			f.MinHeight = f.height;
			f.TextAngle = group.TextAngle;
			f.pict = obj;
			e.ParaFrame[fid] = f;
			e.TerFont[obj].ParaFID = fid;
			e.TerFont[obj].FrameType = 1;
			CreateOneFont(e.TerGr, obj, true);
			e.RtfParaFID = group.ParaFID = fid;
			if (rtf != null)
			{
				rtf.PictFID = fid;
				rtf.flags2 |= 8;
			}
		}

		/// <summary>A drawing object's line from x1, y1 to x2, y2 (\dpptx, \dppty): its frame's box and flip.</summary>
		internal void LinePointsToRect(int rtfParaFID, int x, int paraY, int x2, int y2)
		{
			if (rtfParaFID > 0 && rtfParaFID < e.TotalParaFrames) e.frm.SetLineRect(rtfParaFID, x, paraY, x2, y2);
		}

		/// <summary>Gives picture pict its control (ctl, else the one it has), shown where the picture stands.</summary>
		internal bool RealizeControl(int pict, System.Windows.Forms.Control ctl) { return e.fld.RealizeControl(pict, ctl); }

		/// <summary>
		/// The printer's copy of picture or object pict (e.PrtFont) needs nothing here: the printer's
		/// copies of all formats are made from the screen's when a page is painted for printing
		/// (CDraw.PaintPageTo), the only time they are read.
		/// </summary>
		internal void XlateSizeForPrt(int pict) { }
		#endregion

		#region Fields, comments, form fields
		/// <summary>
		/// The text of a date field: the Word date picture of the field (\@ "...") in the current
		/// date, or the short date when there is none.
		/// </summary>
		internal void GetDateString(string dateFmt0, out string dateFmt1, int unused)
		{
			string picture = ExtractQuotedText(dateFmt0 ?? "");
			DateTime now = DateTime.Now;
			if (picture.Length == 0)
			{
				dateFmt1 = now.ToShortDateString();
				return;
			}
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < picture.Length; i++)
			{
				char c = picture[i];
				if (c == '\'')
				{
					int end = picture.IndexOf('\'', i + 1);
					if (end < 0) end = picture.Length;
					sb.Append(picture, i + 1, end - i - 1);
					i = end;
					continue;
				}
				int n = 1;
				while (i + n < picture.Length && picture[i + n] == c) n++;
				string part = null;
				switch (c)
				{
					case 'd': part = n == 1 ? now.Day.ToString() : n == 2 ? now.ToString("dd") : n == 3 ? now.ToString("ddd") : now.ToString("dddd"); break;
					case 'M': part = n == 1 ? now.Month.ToString() : n == 2 ? now.ToString("MM") : n == 3 ? now.ToString("MMM") : now.ToString("MMMM"); break;
					case 'y': part = n <= 2 ? now.ToString("yy") : now.ToString("yyyy"); break;
					case 'h': part = n == 1 ? (now.Hour % 12 == 0 ? 12 : now.Hour % 12).ToString() : now.ToString("hh"); break;
					case 'H': part = n == 1 ? now.Hour.ToString() : now.ToString("HH"); break;
					case 'm': part = n == 1 ? now.Minute.ToString() : now.ToString("mm"); break;
					case 's': part = n == 1 ? now.Second.ToString() : now.ToString("ss"); break;
					case 'A': case 'a': part = now.Hour < 12 ? "AM" : "PM"; if (c == 'a') part = part.ToLower(); while (i + n < picture.Length && "MmPp/".IndexOf(picture[i + n]) >= 0) n++; break;
				}
				if (part == null) { sb.Append(c, n); }
				else sb.Append(part);
				i += n - 1;
			}
			dateFmt1 = sb.ToString();
		}

		/// <summary>
		/// What a comment holds, for the comment whose commented text just ended (rtf.StoryId): part 1
		/// {\*\atnid} the author's initials, 2 {\*\atnauthor} the author, 3 {\*\annotation} the text
		/// (paragraphs a line each), which ends the comment. A group of no comment is passed over.
		/// </summary>
		internal void GetRtfCommentInfo(tc.ClsRtf rtf, int part)
		{
			int story = rtf.StoryId, level = rtf.GroupLevel;
			tc.ClsStory comment = story > 0 && story < e.TotalStories ? e.story[story] : null;
			if (comment == null || !comment.InUse)
			{
				SkipRtfGroup(rtf);
				return;
			}
			string text;
			if (part == 1 || part == 2)
			{
				ReadRtfGroupText(rtf, out text);
				if (part == 1) comment.AuthorInit = text.Trim();
				else comment.author = text.Trim();
				return;
			}
			StringBuilder sb = new StringBuilder();
			bool skip = false;
			while (NextGroupWord(rtf, level))
			{
				string word = rtf.CurWord;
				if (!rtf.IsControlWord)
				{
					if (!skip) sb.Append(ToUnicode(word, rtf.group[rtf.GroupLevel].CharSet));
					continue;
				}
				skip = word.StartsWith("atn", StringComparison.OrdinalIgnoreCase) || RtfCmp(word, "fldinst") == 0 || (rtf.IgnoreText && word != "u");
				if (RtfCmp(word, "par") == 0 && sb.Length > 0) sb.Append('\n');
				else if (RtfCmp(word, "tab") == 0) sb.Append('\t');
				else if (RtfCmp(word, "u") == 0) sb.Append((char)(rtf.IntParam < 0 ? rtf.IntParam + 65536 : rtf.IntParam));
			}
			comment.text = sb.ToString().TrimEnd('\n');
			rtf.StoryId = 0;
		}

		/// <summary>
		/// {\*\formfield}: the form field of the field being read. \fftype 0 a text field, 1 a check
		/// box, 2 a list; {\*\ffname} its name, {\*\ffdeftext} the default text, \ffdefres and \ffres
		/// (25: none) the default and the chosen state or item, {\*\ffl} the items, \ffmaxlen, \ffhps
		/// the check box's size in half points, \ffprot a protected field. Returns 0, 1 at the end of
		/// the input.
		/// </summary>
		internal int ReadRtfFormField(tc.ClsRtf rtf)
		{
			int level = rtf.GroupLevel, type = 0, res = 25, defRes = 0, hps = 0, items = 0;
			tc.StrRtfPict pict = default(tc.StrRtfPict).init();
			tc.ClsForm form = pict.form = new tc.ClsForm { ListItems = "", FontId = -1, name = "", InitText = "" };
			string dest = null;
			while (NextGroupWord(rtf, level))
			{
				string word = rtf.CurWord;
				if (!rtf.IsControlWord)
				{
					if (dest == "ffname") form.name += word;
					else if (dest == "ffdeftext") form.InitText += word;
					else if (dest == "ffl") form.ListItems += word;
					continue;
				}
				dest = null;
				if (RtfCmp(word, "fftype") == 0) type = rtf.IntParam;
				else if (RtfCmp(word, "ffres") == 0) res = rtf.IntParam;
				else if (RtfCmp(word, "ffdefres") == 0) defRes = rtf.IntParam;
				else if (RtfCmp(word, "ffmaxlen") == 0) form.MaxLen = rtf.IntParam;
				else if (RtfCmp(word, "ffhps") == 0) hps = rtf.IntParam;
				else if (RtfCmp(word, "ffprot") == 0) form.IsProtected = rtf.IntParam != 0;
				else if (RtfCmp(word, "ffname") == 0 || RtfCmp(word, "ffdeftext") == 0) dest = word.ToLowerInvariant();
				else if (RtfCmp(word, "ffl") == 0)
				{
					dest = "ffl";
					if (items > 0) form.ListItems += "|";
					items++;
				}
			}
			if (rtf.eof) return 1;
			form.name = form.name.Trim();
			form.InitNum = res != 25 ? res : defRes;
			pict.FormId = type == 0 ? 2 : type == 1 ? 3 : 4;
			int size = (hps > 0 ? hps : rtf.group[rtf.GroupLevel].PointSize2) * 10;
			pict.width = pict.height = size;
			if (type == 2)
			{
				int longest = 0;
				foreach (string item in form.ListItems.Split('|')) longest = Math.Max(longest, item.Length);
				pict.width = (longest + 2) * size / 2 + 360;
				pict.height = size + 120;
			}
			CommitFormField(rtf, ref pict);
			return 0;
		}

		/// <summary>
		/// A form field read (pict.FormId 2 text, 3 check box, 4 list; pict.form what it holds): the text
		/// of a text field that follows takes field id 2 and the field's name as code; a check box or list
		/// becomes a picture at the text read so far, shown as its control.
		/// </summary>
		internal bool CommitFormField(tc.ClsRtf rtf, ref tc.StrRtfPict pict)
		{
			tc.ClsForm form = pict.form;
			if (form == null) return false;
			if (pict.FormId == 2)
			{
				if (rtf.InXml)
				{
					if (rtf.FieldCount > 0) rtf.FieldId = 2;
				}
				else rtf.group[rtf.group[rtf.GroupLevel].FieldGroup].FieldId = 2;
				rtf.FieldCode = form.name;
				rtf.TextFieldLen = form.MaxLen > 0 && form.MaxLen < 5 ? form.MaxLen : 5;
				return true;
			}
			if (pict.FormId != 3 && pict.FormId != 4) return false;
			if (string.IsNullOrEmpty(form.CtlClass)) form.CtlClass = pict.FormId == 3 ? "CheckBox" : "ComboBox";
			pict.type = 6;
			if (pict.width <= 0) pict.width = 240;
			if (pict.height <= 0) pict.height = 240;
			if (rtf.OutBufLen > 0 && !SendRtfText(rtf)) return false;
			int fieldId = rtf.group[rtf.GroupLevel].FieldId;
			rtf.group[rtf.GroupLevel].FieldId = pict.FormId;
			bool done = ImportRtfData(6, ref rtf.group[rtf.GroupLevel], rtf, pict, default(tc.StrRtfObject));
			rtf.group[rtf.GroupLevel].FieldId = fieldId;
			if (!done) return false;
			rtf.pict = e.CurObject;
			if (rtf.InXml && rtf.FieldCount > 0)
			{
				rtf.FieldId = pict.FormId;
				rtf.FieldResultTextFound = true;
			}
			return true;
		}
		#endregion
	}
}
