using System;
using System.Collections.Generic;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// The RTF writer's marks on the text, in the forms the reader takes: footnotes and endnotes
	/// (text of style 2048, 32768 an endnote) as {\footnote} groups, fields (the font's FieldId and
	/// FieldCode) as {\field{\*\fldinst}{\fldrslt}}, table of contents and index entries as {\tc}
	/// and {\xe}, tracked changes as groups with \revised, \deleted and \crauth (the reviewer table
	/// first), comments (the font's StoryIds) as \atrfstart, \atrfend and {\*\annotation}, and the
	/// tags of the lines as {\*\bkmkstart} (bookmarks) and {\*\sstagN}. A group is closed at the end
	/// of each paragraph, so paragraph formats are never written inside one.
	/// </summary>
	internal partial class CRtfw
	{
		/// <summary>A group open in the output: its kind (0 note, 1 field, 2 tracked change), the key of what it holds, the format before it.</summary>
		private struct OpenGroup
		{
			internal int kind;
			internal string key;
			internal int font;
		}

		private List<OpenGroup> groups;
		// The comments the last character written belongs to; the number of the data field read last.
		private string stories;
		private int mergeNo;

		private void MarksStart()
		{
			groups = new List<OpenGroup>();
			stories = "";
			mergeNo = 0;
		}

		/// <summary>The end of the text written: the groups and comments still open are closed.</summary>
		private void MarksEnd()
		{
			CloseGroups(0);
			Comments("");
		}

		/// <summary>The reviewers as {\*\revtbl}: reviewer r is number r - 1 of the table.</summary>
		private void Reviewers()
		{
			if (e.TotalReviewers <= 1) return;
			o.Append("{\\*\\revtbl");
			for (int r = 1; r < e.TotalReviewers; r++)
			{
				o.Append('{');
				Text((e.reviewer[r].name ?? "").Replace(";", ""));
				o.Append(";}");
			}
			o.Append("}\r\n");
		}

		/// <summary>
		/// Before the character at (l, i) in format font: the groups that end close, the comments
		/// that end or start are marked and the groups that start open. True when the character was
		/// written with them (the name of a data field, written as its instruction).
		/// </summary>
		private bool Marks(int l, int i, int font)
		{
			tc.StrFont f = e.TerFont[font];
			List<OpenGroup> want = new List<OpenGroup>();
			int note = f.style & (2048 | 32768);
			if (note != 0) want.Add(new OpenGroup { kind = 0, key = note.ToString() });
			string field = FieldKey(l, i, f);
			if (field.Length > 0) want.Add(new OpenGroup { kind = 1, key = field });
			string rev = RevisionKey(f);
			if (rev.Length > 0) want.Add(new OpenGroup { kind = 2, key = rev });

			int same = 0;
			while (same < groups.Count && same < want.Count && groups[same].kind == want[same].kind && groups[same].key == want[same].key) same++;
			CloseGroups(same);
			Comments(f.StoryIds ?? "");
			bool written = false;
			for (int k = same; k < want.Count; k++)
			{
				OpenGroup g = want[k];
				if (g.kind == 1 && f.FieldId == 6)
				{
					// The data field's name is its instruction; its data (field id 7) the result.
					string name;
					int count = MergeName(l, i, out name);
					int nameFont = count > 2 ? GetCurCfmt(l, i + 1 < e.text[l].len ? i + 1 : i) : font;
					if (nameFont != curFont) CharProps(nameFont);
					g.font = curFont;
					groups.Add(g);
					o.Append("{\\field{\\*\\fldinst MERGEFIELD ");
					Text(name);
					o.Append("}{\\fldrslt ");
					skip = count - 1;
					written = true;
					continue;
				}
				g.font = curFont;
				groups.Add(g);
				if (g.kind == 0) o.Append((g.key == "2048" ? "{\\footnote " : "{\\footnote\\ftnalt "));
				else if (g.kind == 1) FieldStart(f);
				else RevisionStart(f);
			}
			return written;
		}

		/// <summary>The groups from number keep on are closed; the format goes back to the one before them.</summary>
		private void CloseGroups(int keep)
		{
			if (groups == null) return;
			for (int k = groups.Count - 1; k >= keep; k--)
			{
				o.Append(groups[k].kind == 1 && !groups[k].key.StartsWith("\\") ? "}}" : "}");
				curFont = groups[k].font;
				groups.RemoveAt(k);
			}
		}

		#region Fields
		/// <summary>
		/// What the field of a character is written as: its field id and code, a data field's name
		/// and data by the number of the data field, a table of contents or index entry by its
		/// control word; empty for no field and for those written otherwise (page numbers, controls).
		/// </summary>
		private string FieldKey(int l, int i, tc.StrFont f)
		{
			switch (f.FieldId)
			{
				case 2: case 5: case 8: case 9: case 10: case 11: case 12: case 14: case 16: case 17: case 18: case 19:
					return f.FieldId + "|" + f.FieldCode;
				case 13:
					return "\\tc" + (f.FieldCode ?? "");
				case 15:
					return "\\xe";
				case 6:
					if (e.text[l].txt[i] == '{') mergeNo++;
					return "M" + mergeNo;
				case 7:
					string open = "M" + mergeNo;
					return groups.Exists(g => g.key == open) ? open : "";
			}
			return "";
		}

		/// <summary>The keyword of each field id written as a field (the reader's).</summary>
		private static readonly Dictionary<int, string> FieldWords = new Dictionary<int, string>
		{
			{ 5, "NUMPAGES" }, { 8, "DATE" }, { 9, "TOC" }, { 10, "PRINTDATE" }, { 11, "LISTNUM" }, { 12, "AUTONUMLGL" },
			{ 14, "HYPERLINK" }, { 16, "PAGEREF" }, { 17, "SECTIONPAGES" }, { 18, "SSUSER1" }, { 19, "REF" }
		};

		private void FieldStart(tc.StrFont f)
		{
			if (f.FieldId == 13 || f.FieldId == 15)
			{
				o.Append(f.FieldId == 13 ? "{\\tc" + (f.FieldCode ?? "") + " " : "{\\xe ");
				return;
			}
			o.Append("{\\field{\\*\\fldinst ");
			if (f.FieldId == 2)
			{
				o.Append("FORMTEXT {\\*\\formfield{\\fftype0{\\*\\ffname ");
				Text(f.FieldCode ?? "");
				o.Append("}}}");
			}
			else
			{
				o.Append(FieldWords[f.FieldId]);
				if (!string.IsNullOrEmpty(f.FieldCode))
				{
					o.Append(' ');
					Text(f.FieldCode);
				}
			}
			o.Append("}{\\fldrslt ");
		}

		/// <summary>The name between the braces of the data field whose '{' is at (l, i); returns the number of its characters (braces too).</summary>
		private int MergeName(int l, int i, out string name)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			while (l < e.TotalLines)
			{
				if (i >= e.text[l].len)
				{
					l++;
					i = 0;
					continue;
				}
				char ch = e.text[l].txt[i++];
				if (e.TerFont[GetCurCfmt(l, i - 1)].FieldId != 6 || (sb.Length > 0 && ch == '{')) break;
				sb.Append(ch);
				if (ch == '}') break;
			}
			int count = sb.Length;
			name = sb.ToString().TrimStart('{').TrimEnd('}');
			return count;
		}

		/// <summary>A check box or list form field (a picture standing for its control) as a FORMCHECKBOX or FORMDROPDOWN field; false for other pictures.</summary>
		private bool FormControl(int font)
		{
			tc.StrFont f = e.TerFont[font];
			if (f.FieldId != 3 && f.FieldId != 4) return false;
			o.Append("{\\field{\\*\\fldinst ").Append(f.FieldId == 3 ? "FORMCHECKBOX" : "FORMDROPDOWN").Append(" {\\*\\formfield{\\fftype").Append(f.FieldId == 3 ? 1 : 2);
			System.Windows.Forms.CheckBox check = f.ctl as System.Windows.Forms.CheckBox;
			System.Windows.Forms.ComboBox list = f.ctl as System.Windows.Forms.ComboBox;
			if (check != null) o.Append("\\ffres").Append(check.Checked ? 1 : 0);
			if (list != null && list.SelectedIndex >= 0) o.Append("\\ffres").Append(list.SelectedIndex);
			if (f.ctl != null && !f.ctl.Enabled) o.Append("\\ffprot1");
			o.Append("{\\*\\ffname ");
			Text(f.FieldCode ?? "");
			o.Append('}');
			if (list != null)
				foreach (object item in list.Items)
				{
					o.Append("{\\*\\ffl ");
					Text(Convert.ToString(item));
					o.Append('}');
				}
			o.Append("}}}{\\fldrslt }}");
			return true;
		}
		#endregion

		#region Tracked changes
		/// <summary>What a character's tracked changes are: inserted, deleted and format changes with reviewer and time; empty for none.</summary>
		private string RevisionKey(tc.StrFont f)
		{
			if (f.InsRev <= 0 && f.DelRev <= 0 && f.FmtRev <= 0) return "";
			return f.InsRev + "@" + PackedTime(f.InsTime) + "|" + f.DelRev + "@" + PackedTime(f.DelTime) + "|" + f.FmtRev + "@" + PackedTime(f.FmtTime) + "|" + f.FmtOrigFont;
		}

		/// <summary>A time packed as RTF keeps it: minute, hour, day, month, year from 1900 and weekday in 6, 5, 5, 4, 9 and 3 bits.</summary>
		private static int PackedTime(tc.ClsDateTime time)
		{
			if (time == null) return 0;
			DateTime t = time.dt;
			return t.Minute | (t.Hour << 6) | (t.Day << 11) | (t.Month << 16) | ((t.Year - 1900) << 20) | ((int)t.DayOfWeek << 29);
		}

		/// <summary>A group of tracked changes: the inserting, deleting and formatting reviewers and times, the format before a format change.</summary>
		private void RevisionStart(tc.StrFont f)
		{
			o.Append('{');
			if (f.InsRev > 0)
			{
				o.Append("\\revised\\revauth").Append(f.InsRev - 1);
				if (f.InsTime != null) o.Append("\\revdttm").Append(PackedTime(f.InsTime));
			}
			if (f.DelRev > 0)
			{
				o.Append("\\deleted\\revauthdel").Append(f.DelRev - 1);
				if (f.DelTime != null) o.Append("\\revdttmdel").Append(PackedTime(f.DelTime));
			}
			if (f.FmtRev > 0)
			{
				o.Append("\\crauth").Append(f.FmtRev - 1);
				if (f.FmtTime != null) o.Append("\\crdate").Append(PackedTime(f.FmtTime));
				int old = f.FmtOrigFont > 0 && f.FmtOrigFont < e.TotalFonts && e.TerFont[f.FmtOrigFont].InUse ? f.FmtOrigFont : 0;
				int font = curFont;
				o.Append("{\\*\\oldcprops ");
				CharProps(old);
				o.Append('}');
				curFont = font;
			}
			else o.Append(' ');
		}
		#endregion

		#region Comments
		/// <summary>The comments that end before the text of comment ids now (as the font's StoryIds: "1,3,") are closed with what they hold, those that start are opened.</summary>
		private void Comments(string now)
		{
			if (now == stories) return;
			List<string> was = new List<string>(stories.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
			List<string> will = new List<string>(now.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
			foreach (string id in was)
				if (!will.Contains(id)) CommentEnd(id);
			foreach (string id in will)
				if (!was.Contains(id)) o.Append("{\\*\\atrfstart ").Append(id).Append('}');
			stories = now;
		}

		/// <summary>The end of comment id: its author's initials and name and its text, paragraphs of it on lines of their own.</summary>
		private void CommentEnd(string id)
		{
			o.Append("{\\*\\atrfend ").Append(id).Append('}');
			int story = ToInt(id);
			if (story <= 0 || story >= e.TotalStories || e.story[story] == null) return;
			tc.ClsStory c = e.story[story];
			o.Append("{\\*\\atnid ");
			Text(c.AuthorInit ?? "");
			o.Append("}{\\*\\atnauthor ");
			Text(c.author ?? "");
			o.Append("}\\chatn{\\*\\annotation{\\*\\atnref ").Append(id).Append("}\\pard\\plain\\uc0 {\\chatn }");
			foreach (char ch in c.text ?? "")
			{
				// The reader of a comment's text keeps no count of characters after a \u.
				if (ch == '\n') o.Append("\\par ");
				else if (ch > 127) o.Append("\\u").Append((int)(short)ch).Append(' ');
				else Text(ch.ToString());
			}
			o.Append("}");
		}
		#endregion

		#region Tags
		/// <summary>The tags of line l at column col (with last, those at and after it) as {\*\bkmkstart} (bookmarks, ended at once) and {\*\sstagN}.</summary>
		private void Tags(int l, int col, bool last)
		{
			tc.ClsTabw tabw = e.text[l].tabw;
			if (tabw == null || tabw.tags == null) return;
			foreach (tc.StrTag tag in tabw.tags)
			{
				if (tag.col != col && !(last && tag.col > col) || string.IsNullOrEmpty(tag.name)) continue;
				if (tag.flags == 1)
				{
					o.Append("{\\*\\bkmkstart ");
					Text(tag.name);
					o.Append("}{\\*\\bkmkend ");
					Text(tag.name);
					o.Append('}');
				}
				else
				{
					o.Append("{\\*\\sstag").Append(tag.flags).Append(' ');
					Text(tag.name);
					o.Append('}');
				}
			}
		}
		#endregion
	}
}
