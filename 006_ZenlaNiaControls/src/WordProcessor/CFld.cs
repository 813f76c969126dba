using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Fields: text whose format carries a field id (TerFont FieldId) and code (FieldCode). 1 page
	/// number, 5 number of pages, 8 date (code: its picture), 10 print date, 16 the page of a bookmark
	/// (code: the bookmark, \h, \* alphabetic), 17 pages of the section and
	/// 18 a user field (its text comes from the SetUserField event) are worked out when painted; 2 a text
	/// form field (code: its name); 3 and 4 a check box and a list form field, pictures shown as controls
	/// (code: the name, AuxId the control's id); 6 the name of a data (merge) field between braces and 7
	/// its data; 9 a table of contents; 13 an entry of it (code \tclN); 14 a hyperlink (code: its target).
	/// </summary>
	internal partial class CFld : COp
	{
		internal CFld(WordProcessorControl Tern) : base(Tern) { }

		/// <summary>The two characters that enclose the name of a merge field typed as text (for every control); none when empty.</summary>
		private static string MergeDelim = "";
		// The user field whose text the SetUserField event sets: its line (-1 none), column and length.
		private int userLine = -1, userCol, userLen;

		/// <summary>The field a format belongs to: its id and code.</summary>
		private string FieldOf(int font)
		{
			return e.TerFont[font].FieldId + "|" + e.TerFont[font].FieldCode;
		}

		private int FieldIdAt(int l, int c)
		{
			return l >= 0 && l < e.TotalLines && c >= 0 && c < e.text[l].len ? e.TerFont[GetCurCfmt(l, c)].FieldId : 0;
		}

		/// <summary>The text of line l from column c on, n characters.</summary>
		private string LineText(int l, int c, int n)
		{
			return new string(e.text[l].txt, c, Math.Max(Math.Min(n, e.text[l].len - c), 0));
		}

		/// <summary>The characters from (l1, c1) up to (l2, c2) give way to text in format font; returns the number of characters put in.</summary>
		private int ReplaceText(int l1, int c1, int l2, int c2, string text, int font)
		{
			// Put in first, so the line the text goes into is never emptied and taken out.
			int count = e.io.InsertChars(l2, Math.Min(c2, e.text[l2].len), text, font);
			DeleteChars(l1, c1, l2, c2);
			return count;
		}

		/// <summary>The field at the cursor (the character at it, else the one before it); false when there is none.</summary>
		private bool FieldAtCursor(out int l, out int c)
		{
			l = e.CurLine;
			c = e.CurCol;
			if (FieldIdAt(l, c) > 0) return true;
			return StepChar(ref l, ref c, false) && FieldIdAt(l, c) > 0;
		}

		/// <summary>After a change: the rows from line on are wrapped again, the document counts as modified and is repainted when asked.</summary>
		private bool Changed(int line, bool repaint)
		{
			e.HilightType = HI_NONE;
			return e.fnt.Reformat(Math.Max(line, 0), e.TotalLines - Math.Max(line, 0), repaint);
		}

		#region Inserting and changing fields
		/// <summary>
		/// Puts a field of id fieldId and code fieldCode in at the cursor, showing fieldText (for a field
		/// worked out when painted, its text now when fieldText is empty).
		/// </summary>
		internal bool TerInsertDynamicField(int fieldId, string fieldText, string fieldCode, bool repaint)
		{
			if (fieldId <= 0) return false;
			if (e.TerArg.ReadOnly) return e.blk.RefuseEdit("MSG_READ_ONLY");
			int font = e.fnt.ChangedFont(e.io.InputFont(), (ref tc.StrFont f) => { f.FieldId = fieldId; f.FieldCode = fieldCode; });
			if (string.IsNullOrEmpty(fieldText)) fieldText = DynText(font, e.CurLine, 0);
			if (string.IsNullOrEmpty(fieldText)) return false;
			return e.io.InsertAtCursor(fieldText, font, repaint);
		}

		/// <summary>Puts a user field in at the cursor; its text comes from the SetUserField event when it is painted.</summary>
		internal bool TerInsertUserField(bool repaint)
		{
			return TerInsertDynamicField(18, "1", null, repaint);
		}

		/// <summary>
		/// Sets the text of the user field the SetUserField event asks for, or else of the user field at
		/// the cursor; false when there is none.
		/// </summary>
		internal bool TerSetUserField(string fieldText)
		{
			int l = userLine, c = userCol, n = userLen;
			bool inEvent = l >= 0;
			if (!inEvent)
			{
				int l1, c1, l2, c2;
				if (!FieldAtCursor(out l, out c) || FieldIdAt(l, c) != 18) return false;
				CharRun(l, c, FieldOf, out l1, out c1, out l2, out c2);
				if (l2 != l1) c2 = e.text[l1].len;
				l = l1;
				c = c1;
				n = c2 - c1;
			}
			if (string.IsNullOrEmpty(fieldText)) fieldText = " ";
			int font = GetCurCfmt(l, c);
			ReplaceText(l, c, l, c + n, fieldText, font);
			if (inEvent) userLen = fieldText.Length;
			else Changed(l, true);
			return true;
		}

		/// <summary>
		/// Makes the selected text (or the text typed next) an entry of the table of contents at level
		/// (1 and on), or with level 0 no longer one.
		/// </summary>
		internal bool TerSetTcField(int level, bool repaint)
		{
			if (level < 0) return false;
			return e.fnt.ApplyFontChange((ref tc.StrFont f) =>
			{
				if (level > 0)
				{
					f.FieldId = 13;
					f.FieldCode = "\\tcl" + level;
				}
				else if (f.FieldId == 13)
				{
					f.FieldId = 0;
					f.FieldCode = null;
				}
			}, repaint);
		}

		/// <summary>
		/// Makes the fields of the whole text (all) or of the selection plain text: their text stays,
		/// without field id and code (the braces of a data field lose their protection). Controls stay.
		/// </summary>
		internal bool TerFieldToText(bool all, bool repaint)
		{
			int l1 = 0, c1 = 0, l2 = e.TotalLines - 1, c2 = e.text[l2].len;
			if (!all && !e.draw.TerGetSelection(out l1, out c1, out l2, out c2)) return false;
			if (l1 > l2 || (l1 == l2 && c1 > c2))
			{
				SwapInts(ref l1, ref l2);
				SwapInts(ref c1, ref c2);
			}
			bool any = false;
			for (int l = l1; l <= l2; l++)
				for (int i = l == l1 ? c1 : 0; i < (l == l2 ? Math.Min(c2, e.text[l].len) : e.text[l].len); i++)
				{
					int font = GetCurCfmt(l, i);
					if (e.TerFont[font].FieldId == 0 || (e.TerFont[font].style & FNT_PICT) != 0) continue;
					if (!any) e.ud.TerSaveUndo(l1, c1, l2, c2, 'F');
					any = true;
					OpenCfmt(l)[i] = (ushort)e.fnt.ChangedFont(font, (ref tc.StrFont f) =>
					{
						if (f.FieldId == 6) f.style &= ~(int)CharacterStyles.Protected;
						f.FieldId = 0;
						f.FieldCode = null;
					});
				}
			return any && Changed(l1, repaint);
		}

		/// <summary>
		/// Selects the field at the cursor. A data field is its name and its data; with selectData only
		/// the data (false when it has none).
		/// </summary>
		internal bool TerSelectField(bool selectData, bool repaint)
		{
			int l, c, l1, c1, l2, c2, x, y;
			if (!FieldAtCursor(out l, out c)) return false;
			int id = FieldIdAt(l, c);
			if (selectData)
			{
				if ((id != 6 && id != 7) || !DataOf(l, c, out l1, out c1, out l2, out c2)) return false;
				return e.draw.SelectTerText(l1, c1, l2, c2, repaint);
			}
			CharRun(l, c, FieldOf, out l1, out c1, out l2, out c2);
			if (id == 7)
			{
				x = l1;
				y = c1;
				if (StepChar(ref x, ref y, false) && FieldIdAt(x, y) == 6) CharRun(x, y, FieldOf, out l1, out c1, out x, out y);
			}
			else if (id == 6 && FieldIdAt(l2, c2) == 7) CharRun(l2, c2, FieldOf, out x, out y, out l2, out c2);
			return e.draw.SelectTerText(l1, c1, l2, c2, repaint);
		}

		/// <summary>The data of the data field at (l, c): the run of field id 7 next to its name.</summary>
		private bool DataOf(int l, int c, out int l1, out int c1, out int l2, out int c2)
		{
			CharRun(l, c, FieldOf, out l1, out c1, out l2, out c2);
			if (FieldIdAt(l, c) == 7) return true;
			if (FieldIdAt(l2, c2) != 7) return false;
			CharRun(l2, c2, FieldOf, out l1, out c1, out l2, out c2);
			return true;
		}
		#endregion

		#region Data (merge) fields
		/// <summary>
		/// Sets the two characters (an opening and a closing one) that enclose the name of a merge field
		/// typed as text, for every control; empty for none. False for any other length.
		/// </summary>
		internal static bool TerSetMergeDelim(string delim)
		{
			if (!string.IsNullOrEmpty(delim) && delim.Length != 2) return false;
			MergeDelim = delim ?? "";
			return true;
		}

		/// <summary>The name of a data field from the text of its name run: "{MERGEFIELD name \* MERGEFORMAT}" gives name.</summary>
		private static string FieldName(string text)
		{
			text = text.Trim().TrimStart('{').TrimEnd('}').Trim();
			if (text.StartsWith("MERGEFIELD", StringComparison.OrdinalIgnoreCase)) text = text.Substring(10);
			int sw = text.IndexOf('\\');
			if (sw >= 0) text = text.Substring(0, sw);
			return text.Trim().Trim('"');
		}

		/// <summary>
		/// The data field (name run of field id 6 that starts with its brace) or merge field typed between
		/// the merge delimiters that starts at (l, c): its name and where it ends, its data included.
		/// </summary>
		private string MergeFieldAt(int l, int c, out int l2, out int c2)
		{
			l2 = l;
			c2 = c;
			char ch = e.text[l].txt[c];
			if (FieldIdAt(l, c) == 6 && ch == '{')
			{
				int l1, c1;
				string name = NameRun(l, c, out l2, out c2);
				if (FieldIdAt(l2, c2) == 7) CharRun(l2, c2, FieldOf, out l1, out c1, out l2, out c2);
				return FieldName(name);
			}
			if (MergeDelim.Length != 2 || ch != MergeDelim[0]) return null;
			int end = Array.IndexOf(e.text[l].txt, MergeDelim[1], c + 1, e.text[l].len - c - 1);
			if (end < 0) return null;
			c2 = end + 1;
			return LineText(l, c + 1, end - c - 1).Trim();
		}

		/// <summary>The name of the data field whose brace is at (l, c), up to its closing brace; (l2, c2) is past it.</summary>
		private string NameRun(int l, int c, out int l2, out int c2)
		{
			StringBuilder name = new StringBuilder();
			l2 = l;
			c2 = c;
			do
			{
				char ch = e.text[l2].txt[c2];
				name.Append(ch);
				if (ch == '}')
				{
					StepChar(ref l2, ref c2, true);
					break;
				}
			} while (StepChar(ref l2, ref c2, true) && FieldIdAt(l2, c2) == 6);
			if (l2 >= e.TotalLines)
			{
				l2 = e.TotalLines - 1;
				c2 = e.text[l2].len;
			}
			return name.ToString();
		}

		/// <summary>
		/// Merges: every data field and every merge field typed between the merge delimiters whose data
		/// the MergeData event gives becomes that data, as text in the format of the field's name.
		/// </summary>
		private bool MergeFields()
		{
			bool any = false;
			for (int l = 0; l < e.TotalLines; l++)
				for (int i = 0; i < e.text[l].len; i++)
				{
					int l2, c2;
					string name = MergeFieldAt(l, i, out l2, out c2), data;
					if (string.IsNullOrEmpty(name) || !e.SendMergeMessage(name, out data) || data == null) continue;
					if (!any) e.ud.TerSaveUndo(l, i, l2, c2, 'F');
					any = true;
					int font = GetCurCfmt(l, i + (i + 1 < e.text[l].len ? 1 : 0));
					font = e.fnt.ChangedFont(font, (ref tc.StrFont f) =>
					{
						f.FieldId = 0;
						f.FieldCode = null;
						f.style &= ~(int)CharacterStyles.Protected;
					});
					int at = RowColToAbs(l, i);
					AbsToRowCol(at + ReplaceText(l, i, l2, c2, data, font), out l, out i);
					i--;
				}
			if (any) e.TerArg.modified++;
			return any;
		}

		/// <summary>
		/// Puts rtf in as the data of the data field called name (its text of field id 7, made after its
		/// name when it has none); false when there is no such field.
		/// </summary>
		internal bool TerChangeFieldRtf(string name, string rtf, bool repaint)
		{
			if (name == null || rtf == null) return false;
			for (int l = 0; l < e.TotalLines; l++)
				for (int i = 0; i < e.text[l].len; i++)
				{
					int l2, c2, l3, c3;
					if (FieldIdAt(l, i) != 6 || e.text[l].txt[i] != '{' || strcmpi(MergeFieldAt(l, i, out l2, out c2), name) != 0) continue;
					NameRun(l, i, out l3, out c3);
					int at = RowColToAbs(l3, c3), old = RowColToAbs(l2, c2) - at, total = RowColToAbs(e.TotalLines, 0);
					e.ud.TerSaveUndo(l3, c3, l2, c2, 'F');
					e.InsertRtfBuf(rtf, at, -1, false);
					int added = RowColToAbs(e.TotalLines, 0) - total;
					AbsToRowCol(at + added, out l2, out c2);
					AbsToRowCol(at + added + old, out l3, out c3);
					DeleteChars(l2, c2, l3, c3);
					for (int a = at; a < at + added; a++)
					{
						AbsToRowCol(a, out l2, out c2);
						int font = GetCurCfmt(l2, c2);
						if (e.text[l2].txt[c2] != e.ParaChar && (e.TerFont[font].style & FNT_PICT) == 0)
							OpenCfmt(l2)[c2] = (ushort)e.fnt.ChangedFont(font, (ref tc.StrFont f) => { f.FieldId = 7; f.FieldCode = null; });
					}
					AbsToRowCol(at + added, out e.CurLine, out e.CurCol);
					return Changed(0, repaint);
				}
			return false;
		}
		#endregion

		#region Fields worked out when painted
		/// <summary>The text a field worked out when painted shows now; null to keep its text. page is the page's index (0 the line's page).</summary>
		private string DynText(int font, int line, int page)
		{
			int pg = page > 0 ? page : line >= 0 && line < e.TotalLines ? e.text[line].page : 0;
			string text = null;
			switch (e.TerFont[font].FieldId)
			{
				case 1:
					// The page's number in its section's format (PageNumFmt 1 A, 2 a, 3 I, 4 i, else 1); a page 0 has no letter or roman numeral: 0.
					int shown = pg < e.TotalPages ? e.PageInfo[pg].DispNbr : pg + 1;
					int fmt = shown == 0 ? 0 : e.TerSect[pg < e.TotalPages ? e.PageInfo[pg].TopSect : GetSection(line)].PageNumFmt;
					return fmt == 1 || fmt == 2 ? e.draw.AlphaFormat(shown, fmt == 1) : fmt == 3 || fmt == 4 ? e.draw.romanize(shown, fmt == 3) : shown.ToString();
				case 5:
					return Math.Max(e.TotalPages, 1).ToString();
				case 16:
					string code = e.TerFont[font].FieldCode ?? "";
					int bl, bc;
					if (!e.fnt.TerGetTagPos2(0, CLink.LinkAddress(code), 1, out bl, out bc)) return null;
					pg = e.text[bl].page;
					int number = pg < e.TotalPages ? e.PageInfo[pg].DispNbr : pg + 1;
					if (number == 0 || code.IndexOf("\\* alphabetic", StringComparison.OrdinalIgnoreCase) < 0) return number.ToString();
					return e.draw.AlphaFormat(number, code.Contains("ALPHABETIC"));
				case 17:
					int sect = GetSection(line), count = 0;
					for (int i = 0; i < e.TotalPages; i++) if (e.PageInfo[i].TopSect == sect) count++;
					return Math.Max(count, 1).ToString();
				case 10:
					if (!e.InPrinting) return null;
					goto case 8;
				case 8:
					e.rtfr.GetDateString(e.TerFont[font].FieldCode, out text, -1);
					return text;
			}
			return null;
		}

		/// <summary>
		/// The fields of line j worked out when painted get their text now (page is the page's index, 0
		/// the line's own); a user field asks the host through the SetUserField event.
		/// </summary>
		internal void UpdateDynLine(int j, int page)
		{
			if (j < 0 || j >= e.TotalLines) return;
			for (int i = 0; i < e.text[j].len;)
			{
				int font = GetCurCfmt(j, i), l1, c1, l2, c2;
				CharRun(j, i, FieldOf, out l1, out c1, out l2, out c2);
				int end = l2 == j ? c2 : e.text[j].len;
				if (IsDynField(e.TerFont[font].FieldId))
				{
					if (e.TerFont[font].FieldId == 18)
					{
						userLine = j;
						userCol = i;
						userLen = end - i;
						e.FireSetUserField(e, (page > 0 ? page : e.text[j].page) + 1, RowColToAbs(j, i));
						end = i + userLen;
						userLine = -1;
					}
					else
					{
						string text = DynText(font, j, page);
						if (!string.IsNullOrEmpty(text) && text != LineText(j, i, end - i))
						{
							ReplaceText(j, i, j, end, text, font);
							end = i + text.Length;
						}
					}
				}
				i = end;
			}
		}

		/// <summary>Works out the fields shown when painted (page numbers, dates, user fields) now, and merges the data fields (the MergeData event).</summary>
		internal bool TerUpdateDynField(bool repaint)
		{
			for (int l = 0; l < e.TotalLines; l++) UpdateDynLine(l, 0);
			MergeFields();
			return Changed(0, repaint);
		}
		#endregion

		#region Form fields and controls
		/// <summary>Whether a format is a form field (a text field, or a check box or list shown as a control).</summary>
		private bool IsInputField(int font)
		{
			int id = e.TerFont[font].FieldId;
			return id == 2 || ((id == 3 || id == 4) && e.TerFont[font].ctl != null);
		}

		/// <summary>The id of the form field of the text called name: its format; 0 when there is none.</summary>
		internal int TerGetInputFieldId(string name)
		{
			for (int l = 0; l < e.TotalLines; l++)
				for (int i = 0; i < e.text[l].len; i++)
				{
					int font = GetCurCfmt(l, i);
					if (IsInputField(font) && strcmpi(e.TerFont[font].FieldCode, name) == 0) return font;
				}
			return 0;
		}

		/// <summary>
		/// Puts the cursor at the start of a form field: loc 0 the first, 1 the last, 2 the next after
		/// the cursor, 3 the one before it. Returns the field's id (its format), 0 when there is none.
		/// </summary>
		internal int TerLocateInputField(int loc, bool repaint)
		{
			if (loc < 0 || loc > 3) return 0;
			bool forward = loc == 0 || loc == 2;
			int l = 0, c = 0, l1, c1, l2, c2;
			if (loc == 1)
			{
				l = e.TotalLines - 1;
				c = e.text[l].len - 1;
			}
			else if (loc >= 2)
			{
				l = e.CurLine;
				c = e.CurCol;
				if (FieldIdAt(l, c) > 0 && IsInputField(GetCurCfmt(l, c)))
				{
					CharRun(l, c, FieldOf, out l1, out c1, out l2, out c2);
					if (forward) { l = l2; c = c2; }
					else { l = l1; c = c1; }
				}
				if (!forward && !StepChar(ref l, ref c, false)) return 0;
			}
			while (l >= 0 && l < e.TotalLines && (c >= e.text[l].len || !IsInputField(GetCurCfmt(l, c))))
				if (!StepChar(ref l, ref c, forward)) return 0;
			if (l < 0 || l >= e.TotalLines) return 0;
			CharRun(l, c, FieldOf, out l1, out c1, out l2, out c2);
			e.CurLine = l1;
			e.CurCol = c1;
			e.HilightType = HI_NONE;
			e.PaintFlag = 4;
			if (repaint && e.IsHandleCreated) e.draw.PaintTer();
			return GetCurCfmt(l1, c1);
		}

		/// <summary>
		/// The control of picture pict made from a form field: the host's (the CreateEmbeddedControl
		/// event), else a Windows Forms control of the form's class, set to the form's state.
		/// </summary>
		internal bool MakeControl(int pict, tc.ClsForm form)
		{
			System.Windows.Forms.Control ctl = e.FireCreateEmbeddedControl(e, form.CtlClass, form.id);
			if (ctl == null)
			{
				Type type = typeof(System.Windows.Forms.Control).Assembly.GetType("System.Windows.Forms." + form.CtlClass, false, true);
				if (type == null || !typeof(System.Windows.Forms.Control).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null) return false;
				ctl = (System.Windows.Forms.Control)Activator.CreateInstance(type);
			}
			if (ctl is System.Windows.Forms.CheckBox) ((System.Windows.Forms.CheckBox)ctl).Checked = form.InitNum != 0;
			else if (ctl is System.Windows.Forms.RadioButton) ((System.Windows.Forms.RadioButton)ctl).Checked = form.InitNum != 0;
			else if (ctl is System.Windows.Forms.ComboBox)
			{
				System.Windows.Forms.ComboBox cb = (System.Windows.Forms.ComboBox)ctl;
				cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				SetItems(cb, form.ListItems, form.InitNum);
			}
			else if (ctl is System.Windows.Forms.TextBox)
			{
				System.Windows.Forms.TextBox tb = (System.Windows.Forms.TextBox)ctl;
				if (form.MaxLen > 0) tb.MaxLength = form.MaxLen;
				tb.Text = form.InitText ?? "";
				tb.BorderStyle = form.border ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.None;
			}
			if (!(ctl is System.Windows.Forms.TextBox) && !(ctl is System.Windows.Forms.ComboBox) && !string.IsNullOrEmpty(form.InitText)) ctl.Text = form.InitText;
			ctl.Enabled = !form.IsProtected;
			if (form.id == 0) form.id = pict;
			e.TerFont[pict].AuxId = form.id;
			if (!string.IsNullOrEmpty(form.name)) e.TerFont[pict].FieldCode = form.name;
			return RealizeControl(pict, ctl);
		}

		private static void SetItems(System.Windows.Forms.ComboBox cb, string items, int selected)
		{
			cb.Items.Clear();
			if (!string.IsNullOrEmpty(items)) cb.Items.AddRange(items.Split('|'));
			cb.SelectedIndex = selected >= 0 && selected < cb.Items.Count ? selected : (cb.Items.Count > 0 ? 0 : -1);
		}

		/// <summary>
		/// Gives picture pict its control (ctl, else the one it has): a child of the editor, hidden until
		/// the text it stands in is painted, at the picture's size.
		/// </summary>
		internal bool RealizeControl(int pict, System.Windows.Forms.Control ctl)
		{
			if (pict <= 0 || pict >= e.TotalFonts) return false;
			if (ctl == null) ctl = e.TerFont[pict].ctl;
			if (ctl == null) return false;
			e.TerFont[pict].ctl = ctl;
			ctl.Visible = false;
			ctl.Size = new Size(Math.Max(TwipsToScrX(e.TerFont[pict].PictWidth), 1), Math.Max(TwipsToScrY(e.TerFont[pict].PictHeight), 1));
			if (ctl.Parent != e) e.Controls.Add(ctl);
			return true;
		}

		/// <summary>A new picture format of form field fieldId shown as the form's control, width by height twips; 0 when no control can be made.</summary>
		private int NewControl(tc.ClsForm form, int fieldId, int width, int height)
		{
			tc.StrFont want = default(tc.StrFont);
			want.style = FNT_PICT;
			want.TypeFace = "";
			want.TwipsSize = e.TerFont[e.io.InputFont()].TwipsSize;
			want.TextColor = tc.CLR_AUTO;
			want.TextBkColor = tc.CLR_WHITE;
			want.FieldId = fieldId;
			want.PictType = 6;
			want.PictWidth = want.OrigPictWidth = width;
			want.PictHeight = want.OrigPictHeight = height;
			int pict = FindOrAddFont(MeasureGraphics(), ref want);
			if (pict <= 0) return 0;
			if (MakeControl(pict, form)) return pict;
			e.TerFont[pict].InUse = false;
			return 0;
		}

		/// <summary>
		/// A list form field called name of the items ("|" between them) with selectedItem chosen, put in
		/// at the cursor when insert. Returns its picture, 0 when none could be made.
		/// </summary>
		internal int TerInsertComboBoxField(string name, string items, string selectedItem, bool insert, bool repaint)
		{
			tc.ClsForm form = new tc.ClsForm { CtlClass = "ComboBox", name = name, ListItems = items ?? "" };
			form.InitNum = Array.IndexOf(form.ListItems.Split('|'), selectedItem ?? "");
			int longest = 0;
			foreach (string item in form.ListItems.Split('|')) longest = Math.Max(longest, item.Length);
			int size = e.TerFont[e.io.InputFont()].TwipsSize;
			int pict = NewControl(form, 4, (longest + 2) * size / 2 + 360, size + 120);
			if (pict <= 0 || !insert) return pict;
			e.io.InsertAtCursor("\x18", pict, repaint);
			return pict;
		}

		/// <summary>The items of list field pict ("|" between them); returns the index of the item chosen, -1 when pict is no list.</summary>
		internal int TerGetComboboxInfo(int pict, out string items)
		{
			items = "";
			System.Windows.Forms.ComboBox cb = pict > 0 && pict < e.TotalFonts ? e.TerFont[pict].ctl as System.Windows.Forms.ComboBox : null;
			if (cb == null) return -1;
			string[] all = new string[cb.Items.Count];
			for (int i = 0; i < all.Length; i++) all[i] = Convert.ToString(cb.Items[i]);
			items = string.Join("|", all);
			return cb.SelectedIndex;
		}

		/// <summary>Gives list field pict the items ("|" between them; null keeps them) and chooses item selItemIdx.</summary>
		internal bool TerSetComboboxInfo(int pict, string items, int selItemIdx, bool repaint)
		{
			System.Windows.Forms.ComboBox cb = pict > 0 && pict < e.TotalFonts ? e.TerFont[pict].ctl as System.Windows.Forms.ComboBox : null;
			if (cb == null) return false;
			if (items != null) SetItems(cb, items, selItemIdx);
			else if (selItemIdx >= -1 && selItemIdx < cb.Items.Count) cb.SelectedIndex = selItemIdx;
			else return false;
			if (repaint && e.IsHandleCreated) e.draw.PaintTer();
			return true;
		}

		/// <summary>The id of the control of picture pict (the one the CreateEmbeddedControl event is given); -1 when it has none.</summary>
		internal int TerGetControlId(int pict)
		{
			return pict > 0 && pict < e.TotalFonts && e.TerFont[pict].InUse && e.TerFont[pict].ctl != null ? e.TerFont[pict].AuxId : -1;
		}

		/// <summary>The picture of the text whose control has id; -1 when there is none.</summary>
		internal int TerXlateControlId(int id)
		{
			for (int l = 0; l < e.TotalLines; l++)
				for (int i = 0; i < e.text[l].len; i++)
				{
					int font = GetCurCfmt(l, i);
					if (e.TerFont[font].ctl != null && e.TerFont[font].AuxId == id) return font;
				}
			return -1;
		}

		/// <summary>Makes every text form field a text box control showing the field's text.</summary>
		internal bool TerInputFieldToTextBox(bool repaint)
		{
			bool any = false;
			for (int l = 0; l < e.TotalLines; l++)
				for (int i = 0; i < e.text[l].len; i++)
				{
					int font = GetCurCfmt(l, i), l1, c1, l2, c2;
					if (e.TerFont[font].FieldId != 2 || (e.TerFont[font].style & FNT_PICT) != 0) continue;
					CharRun(l, i, FieldOf, out l1, out c1, out l2, out c2);
					StringBuilder text = new StringBuilder();
					for (int x = l; x <= l2 && x < e.TotalLines; x++) text.Append(LineText(x, x == l ? i : 0, (x == l2 ? c2 : e.text[x].len) - (x == l ? i : 0)));
					tc.ClsForm form = new tc.ClsForm { CtlClass = "TextBox", name = e.TerFont[font].FieldCode, InitText = text.ToString().Trim('_'), border = true };
					int size = e.TerFont[font].TwipsSize;
					int pict = NewControl(form, 2, Math.Max(text.Length, 5) * size / 2 + 240, size + 120);
					if (pict <= 0) continue;
					if (!any) e.ud.TerSaveUndo(0, 0, e.TotalLines - 1, 0, 'F');
					any = true;
					ReplaceText(l, i, l2, c2, "\x18", pict);
				}
			return any && Changed(0, repaint);
		}

		/// <summary>
		/// Tab on a control of the text (the editor itself has no focus): the focus goes to the next
		/// control in the text (with shift the one before); false when there is none to go to.
		/// </summary>
		internal bool TabOnControl(bool shift)
		{
			List<int> order = new List<int>();
			int current = -1;
			for (int l = 0; l < e.TotalLines; l++)
				for (int i = 0; i < e.text[l].len; i++)
				{
					int font = GetCurCfmt(l, i);
					if (e.TerFont[font].ctl == null || order.Contains(font)) continue;
					if (e.TerFont[font].ctl.ContainsFocus) current = order.Count;
					order.Add(font);
				}
			int next = current + (shift ? -1 : 1);
			if (current < 0 || next < 0 || next >= order.Count) return false;
			return e.TerFont[order[next]].ctl.Focus();
		}
		#endregion
	}
}
