using System;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// The DOCX reader's handlers of run, paragraph, style, table and picture elements, and the steps
	/// it shares with the RTF reader (CRtfr), which holds the document state both read into.
	/// </summary>
	internal partial class CXml : COp
	{
		#region Steps of the RTF reader
		internal bool ImportRtfData(int action, ref tc.StrRtfGroup curGroup, tc.ClsRtf rtf, tc.StrRtfPict rtfPict, tc.StrRtfObject rtfObject)
		{
			return e.rtfr.ImportRtfData(action, ref curGroup, rtf, rtfPict, rtfObject);
		}

		internal void InitRtfGroup(tc.ClsRtf rtf, int groupLevel) { e.rtfr.InitRtfGroup(rtf, groupLevel); }

		internal void DeleteRtfRow(tc.ClsRtf rtf, int openRowId) { e.rtfr.DeleteRtfRow(rtf, openRowId); }

		internal void ProcessRtfControl(tc.ClsRtf rtf) { e.rtfr.ProcessRtfControl(rtf); }

		internal void ReadRtfLinkedPicture(tc.ClsRtf rtf, string s) { e.rtfr.ReadRtfLinkedPicture(rtf, s); }

		/// <summary>w:bookmarkStart: the bookmark marks the text that follows.</summary>
		internal void MakeRtfBookmark(tc.ClsRtf rtf, string val)
		{
			if (string.IsNullOrEmpty(val)) return;
			rtf.PendingTags.Add(val);
			rtf.TagId = 1;
		}

		/// <summary>A form field read (w:ffData, w14:checkbox): a text field's text follows, a check box or list becomes a control.</summary>
		internal bool ReadRtfFormField2(tc.ClsRtf rtf, ref tc.StrRtfPict pict) { return e.rtfr.CommitFormField(rtf, ref pict); }

		/// <summary>The format like CurFont that lists comment StoryId too, besides StoryIds (null: the ones CurFont lists).</summary>
		internal int GetNewStoryFont(ushort CurFont, int StoryId, int flags, string StoryIds, int unused1, int unused2)
		{
			if (StoryId <= 0) return CurFont;
			return StoryFont(CurFont, AddStoryId(StoryId, StoryIds ?? e.TerFont[CurFont].StoryIds));
		}

		/// <summary>The format like FontId that lists the comment stories StoryIds.</summary>
		internal int GetStoryFont(int FontId, string StoryIds) { return StoryFont(FontId, StoryIds); }

		/// <summary>
		/// An element of word/comments.xml, read for the comment rtf.StoryId: its w:comment (the one of
		/// the story's id) gives the author and initials, and the text of its paragraphs (a line each)
		/// goes to the story.
		/// </summary>
		internal bool DoXmlComment(tc.ClsRtf rtf, bool begin, string ele, int eleLen)
		{
			int story = rtf.StoryId, lvl = rtf.GroupLevel;
			string val;
			if (story <= 0 || story >= e.TotalStories || e.story[story] == null) return true;
			bool inside = True(rtf.group[lvl].XmgFlags2 & 33554432);
			if (XmlCmp(ele, eleLen, "w:comment"))
			{
				if (!begin) tc.ResetUintFlag(ref rtf.group[lvl].XmgFlags2, 33554432);
				else if (XmlAttrib(rtf, "id", out val) && ToInt(val) == e.story[story].RtfId)
				{
					rtf.group[lvl].XmgFlags2 |= 33554432;
					e.story[story].text = null;
					if (XmlAttrib(rtf, "author", out val)) e.story[story].author = val;
					if (XmlAttrib(rtf, "initials", out val)) e.story[story].AuthorInit = val;
				}
			}
			else if (inside && begin && XmlCmp(ele, eleLen, "w:p") && !string.IsNullOrEmpty(e.story[story].text)) e.story[story].text += "\n";
			return true;
		}

		/// <summary>
		/// An element of a control's part (word/activeX/activeXN.xml), read for the control a w:object
		/// shows (rtf.XmlControl): ax:ocx's class id gives the Windows Forms class that stands for the
		/// control, the properties kept as text (ax:ocxPr Caption, Text, Value, Enabled) its state.
		/// </summary>
		internal bool DoXmlActiveX(tc.ClsRtf rtf, bool begin, string ele, int eleLen)
		{
			tc.ClsForm form = rtf.XmlControl;
			string name, val;
			if (form == null || !begin) return true;
			if (XmlCmp(ele, eleLen, "ax:ocx"))
			{
				if (XmlAttrib(rtf, "classid", out val)) form.CtlClass = ControlClass(val);
			}
			else if (XmlCmp(ele, eleLen, "ax:ocxPr") && XmlAttrib(rtf, "name", out name) && XmlAttrib(rtf, "value", out val))
			{
				bool on = val == "1" || strcmpi(val, "true") == 0;
				if (strcmpi(name, "Caption") == 0 || strcmpi(name, "Text") == 0) form.InitText = val;
				else if (strcmpi(name, "Value") == 0 && (form.CtlClass == "CheckBox" || form.CtlClass == "RadioButton")) form.InitNum = on ? 1 : 0;
				else if (strcmpi(name, "Value") == 0) form.InitText = val;
				else if (strcmpi(name, "Enabled") == 0) form.IsProtected = !on;
			}
			return true;
		}

		/// <summary>The Windows Forms class that stands for a control of Microsoft Forms class id clsid; "" for another control.</summary>
		private static string ControlClass(string clsid)
		{
			switch (clsid.Trim().Trim('{', '}').ToUpperInvariant())
			{
				case "8BD21D10-EC42-11CE-9E0D-00AA006002F3": return "TextBox";
				case "8BD21D20-EC42-11CE-9E0D-00AA006002F3": return "ListBox";
				case "8BD21D30-EC42-11CE-9E0D-00AA006002F3": return "ComboBox";
				case "8BD21D40-EC42-11CE-9E0D-00AA006002F3": return "CheckBox";
				case "8BD21D50-EC42-11CE-9E0D-00AA006002F3": return "RadioButton";
				case "D7053240-CE69-11CD-A777-00DD01143C57": return "Button";
				case "978C9E23-D4B0-11CE-BF2D-00AA003F40D0": return "Label";
			}
			return "";
		}

		/// <summary>A number written with a '.' for the decimal point, as in XML; 0 when there is none.</summary>
		internal double UsaStrToDouble(string str)
		{
			double value;
			return double.TryParse((str ?? "").Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
		}
		#endregion

		#region Lists
		/// <summary>A free list slot (from 1), made an empty list in use; -1 when the table cannot grow.</summary>
		internal int GetListSlot()
		{
			if (e.TotalLists < 1) e.TotalLists = 1;
			int t;
			for (t = 1; t < e.TotalLists; t++)
				if (!e.list[t].InUse) break;
			if (t >= e.list.Length) e.list = ReAlloc(e.list, e.list.Length + 10);
			if (t == e.TotalLists) e.TotalLists++;
			e.list[t].init();
			e.list[t].InUse = true;
			return t;
		}

		/// <summary>A free list override slot (from 1), made an empty override in use; -1 when the table cannot grow.</summary>
		internal int GetListOrSlot()
		{
			if (e.TotalListOr < 1) e.TotalListOr = 1;
			int t;
			for (t = 1; t < e.TotalListOr; t++)
				if (!e.ListOr[t].InUse) break;
			if (t >= e.ListOr.Length) e.ListOr = ReAlloc(e.ListOr, e.ListOr.Length + 10);
			if (t == e.TotalListOr) e.TotalListOr++;
			e.ListOr[t].init();
			e.ListOr[t].InUse = true;
			return t;
		}

		internal void FreeListOr(int t)
		{
			e.ListOr[t] = default(tc.StrListOr);
		}

		/// <summary>Whether two list overrides name the same list with the same levels.</summary>
		internal bool IsSameListOr(tc.StrListOr existing, tc.StrListOr list)
		{
			if (existing.ListIdx != list.ListIdx || existing.LevelCount != list.LevelCount) return false;
			int count = Math.Min(existing.level == null ? 0 : existing.level.Length, list.level == null ? 0 : list.level.Length);
			if ((existing.level == null ? 0 : existing.level.Length) != (list.level == null ? 0 : list.level.Length)) return false;
			for (int i = 0; i < count; i++)
			{
				tc.StrListLevel a = existing.level[i], b = list.level[i];
				if (a.NumType != b.NumType || a.start != b.start || a.flags != b.flags || a.CharAft != b.CharAft || a.FontId != b.FontId) return false;
				if (new string(a.text ?? new char[0]) != new string(b.text ?? new char[0])) return false;
			}
			return true;
		}

		/// <summary>The input's list override rtfLs is the document's override t.</summary>
		internal void SetXlateLs(tc.ClsRtf rtf, int rtfLs, int t)
		{
			rtf.XlateLs[rtfLs] = t;
		}
		#endregion

		#region Runs
		/// <summary>A group nested in the current one starts, a copy of it; returns its level (the same level when no more groups fit).</summary>
		private int PushXmlGroup(tc.ClsRtf rtf)
		{
			if (rtf.GroupLevel + 1 < MAX_RTF_GROUPS)
			{
				rtf.GroupLevel++;
				rtf.group[rtf.GroupLevel] = rtf.group[rtf.GroupLevel - 1].Copy();
			}
			return rtf.GroupLevel;
		}

		/// <summary>w:rPr: the run's own properties start; none is set yet.</summary>
		internal void InitXmlRunProps(tc.ClsRtf rtf)
		{
			int lvl = rtf.GroupLevel;
			rtf.group[lvl].CharMask = rtf.group[lvl].StyleMask = rtf.group[lvl].StyleOff = 0;
		}

		/// <summary>A typeface set by name takes its family and character set from the font table.</summary>
		internal void SetXmlGroupFontProps(tc.ClsRtf rtf)
		{
			int lvl = rtf.GroupLevel;
			string face = rtf.group[lvl].TypeFace;
			for (int i = 0; i < rtf.TotalRtfFonts && rtf.font != null && i < rtf.font.Length; i++)
			{
				if (strcmpi(rtf.font[i].name, face) != 0) continue;
				rtf.group[lvl].FontFamily = rtf.font[i].family ?? "nil";
				rtf.group[lvl].CharSet = rtf.font[i].CharSet;
				return;
			}
			rtf.group[lvl].FontFamily = "nil";
		}

		/// <summary>
		/// The elements of w:rPr: bold, italic, underline, strike, caps, hidden, super- and subscript,
		/// size, colour, highlight and shading, fonts, character style, spacing and position. A w:rPr
		/// of a paragraph's properties gives the format of the paragraph mark.
		/// </summary>
		internal bool DoXmlCharFmt(tc.ClsRtf rtf, bool begin, string ele, int eleLen)
		{
			tc.StrRtfGroup[] g = rtf.group;
			int lvl = rtf.GroupLevel;
			string val;
			if (!begin)
			{
				if (XmlCmp(ele, eleLen, "w:rPr"))
				{
					tc.ResetUintFlag(ref g[lvl].XmgFlags, 4);
					// the format of the paragraph mark
					if (lvl > 0 && True(g[lvl - 1].XmgFlags & 8))
					{
						int font = e.rtfr.GetRtfFontId(rtf, ref g[lvl]);
						rtf.GroupLevel--;
						g[lvl - 1].ParaFontId = font;
						g[lvl - 1].XmgFlags |= 262144;
					}
					// the font of a list level's number, whose group DoXmlListLevel opened
					else if (lvl > 0 && True(g[lvl - 1].XmgFlags & 65536))
					{
						rtf.pListLevel.FontId = e.rtfr.GetRtfFontId(rtf, ref g[lvl]);
						rtf.GroupLevel--;
					}
				}
				return true;
			}
			bool on = XmlAttribVal(rtf);
			if (XmlCmp(ele, eleLen, "w:b")) ToRtfControl(rtf, "b", on ? 1 : 0);
			else if (XmlCmp(ele, eleLen, "w:i")) ToRtfControl(rtf, "i", on ? 1 : 0);
			else if (XmlCmp(ele, eleLen, "w:strike")) ToRtfControl(rtf, "strike", on ? 1 : 0);
			else if (XmlCmp(ele, eleLen, "w:dstrike")) ToRtfControl(rtf, "striked", on ? 1 : 0);
			else if (XmlCmp(ele, eleLen, "w:caps")) ToRtfControl(rtf, "caps", on ? 1 : 0);
			else if (XmlCmp(ele, eleLen, "w:smallCaps")) ToRtfControl(rtf, "scaps", on ? 1 : 0);
			else if (XmlCmp(ele, eleLen, "w:vanish")) ToRtfControl(rtf, "v", on ? 1 : 0);
			else if (XmlCmp(ele, eleLen, "w:rtl")) ToRtfControl(rtf, on ? "rtlch" : "ltrch", 1);
			else if (XmlCmp(ele, eleLen, "w:u"))
			{
				if (!XmlAttrib(rtf, "val", out val)) val = "single";
				if (strcmpi(val, "none") == 0) ToRtfControl(rtf, "ulnone", 1);
				else if (strcmpi(val, "double") == 0) ToRtfControl(rtf, "uldb", 1);
				else if (strcmpi(val, "dotted") == 0) ToRtfControl(rtf, "uld", 1);
				else ToRtfControl(rtf, "ul", 1);
				if (XmlAttrib(rtf, "color", out val)) g[lvl].UlineColor = GetXmlHexColor(rtf, val, tc.CLR_AUTO);
			}
			else if (XmlCmp(ele, eleLen, "w:vertAlign"))
			{
				if (XmlAttrib(rtf, "val", out val))
				{
					if (strcmpi(val, "superscript") == 0) ToRtfControl(rtf, "super", 1);
					else if (strcmpi(val, "subscript") == 0) ToRtfControl(rtf, "sub", 1);
					else ToRtfControl(rtf, "nosupersub", 1);
				}
			}
			else if (XmlCmp(ele, eleLen, "w:sz"))
			{
				if (XmlAttrib(rtf, "val", out val)) ToRtfControl(rtf, "fs", ToInt(val));
			}
			else if (XmlCmp(ele, eleLen, "w:color"))
			{
				if (XmlAttrib(rtf, "val", out val))
				{
					g[lvl].TextColor = GetXmlHexColor(rtf, val, tc.CLR_AUTO);
					g[lvl].CharMask |= 8;
				}
			}
			else if (XmlCmp(ele, eleLen, "w:highlight"))
			{
				if (XmlAttrib(rtf, "val", out val) && strcmpi(val, "none") != 0)
				{
					g[lvl].TextBkColor = GetXmlHilightColor(rtf, val);
					g[lvl].CharMask |= 16;
				}
			}
			else if (XmlCmp(ele, eleLen, "w:shd"))
			{
				if (XmlAttrib(rtf, "fill", out val) && strcmpi(val, "auto") != 0)
				{
					g[lvl].TextBkColor = GetXmlHexColor(rtf, val, tc.CLR_WHITE);
					g[lvl].CharMask |= 16;
				}
			}
			else if (XmlCmp(ele, eleLen, "w:rFonts"))
			{
				string face = null;
				if (XmlAttrib(rtf, "asciiTheme", out val)) SetXmlThemeFont(rtf, ref face, val);
				if (face == null && XmlAttrib(rtf, "ascii", out val)) face = val;
				if (face == null && XmlAttrib(rtf, "hAnsiTheme", out val)) SetXmlThemeFont(rtf, ref face, val);
				if (face == null && XmlAttrib(rtf, "hAnsi", out val)) face = val;
				if (!string.IsNullOrEmpty(face))
				{
					g[lvl].TypeFace = g[lvl].TypeFaceHi = face;
					g[lvl].CharMask |= 1;
				}
				string other = null;
				if (XmlAttrib(rtf, "eastAsia", out val)) other = val;
				if (!string.IsNullOrEmpty(other)) g[lvl].TypeFaceDB = other;
				other = null;
				if (XmlAttrib(rtf, "cs", out val)) other = val;
				if (!string.IsNullOrEmpty(other)) g[lvl].TypeFaceCs = other;
				SetXmlGroupFontProps(rtf);
			}
			else if (XmlCmp(ele, eleLen, "w:rStyle"))
			{
				int no;
				if (XmlAttrib(rtf, "val", out val) && rtf.XmlStyleIds.TryGetValue(val, out no)) InitGroupFromStyle(rtf, no, 1, false);
			}
			else if (XmlCmp(ele, eleLen, "w:spacing"))
			{
				if (XmlAttrib(rtf, "val", out val)) ToRtfControl(rtf, "expndtw", ToInt(val));
			}
			else if (XmlCmp(ele, eleLen, "w:w"))
			{
				if (XmlAttrib(rtf, "val", out val)) ToRtfControl(rtf, "charscalex", ToInt(val));
			}
			else if (XmlCmp(ele, eleLen, "w:position"))
			{
				if (XmlAttrib(rtf, "val", out val))
				{
					int half = ToInt(val);
					if (half >= 0) ToRtfControl(rtf, "up", half);
					else ToRtfControl(rtf, "dn", -half);
				}
			}
			else if (XmlCmp(ele, eleLen, "w:lang"))
			{
				if (XmlAttrib(rtf, "val", out val))
				{
					try { g[lvl].lang = CultureInfo.GetCultureInfo(val).LCID; }
					catch (ArgumentException) { }
				}
			}
			return true;
		}
		#endregion

		#region Paragraphs
		/// <summary>
		/// The elements of w:pPr: style, alignment, indents, spacing, tab stops, keep and page break
		/// flags, list membership, shading and borders; a w:sectPr makes the paragraph end its
		/// section, a w:rPr gives the format of the paragraph mark.
		/// </summary>
		internal bool DoXmlParaFmt(tc.ClsRtf rtf, bool begin, string ele, int eleLen)
		{
			tc.StrRtfGroup[] g = rtf.group;
			int lvl = rtf.GroupLevel;
			string val;
			if (True(g[lvl].XmgFlags & 4194304))
			{
				if (!begin && XmlCmp(ele, eleLen, "w:sectPr"))
				{
					tc.ResetUintFlag(ref g[lvl].XmgFlags, 4194304);
					return true;
				}
				return DoXmlSectFmt(rtf, begin, ele, eleLen);
			}
			if (!begin)
			{
				if (XmlCmp(ele, eleLen, "w:pPr"))
				{
					tc.ResetUintFlag(ref g[lvl].XmgFlags, 8);
					// A paragraph of a list with no indents of its own takes those of its level.
					int or;
					tc.StrListLevel ls;
					if (g[lvl].RtfLs > 0 && False(g[lvl].ParaMask & 8192) && rtf.XlateLs.TryGetValue(g[lvl].RtfLs, out or)
						&& e.draw.GetListLevelPtr(or, g[lvl].ListLvl, out ls) && (ls.LeftIndent != 0 || ls.FirstIndent != 0))
					{
						g[lvl].LeftIndent = g[lvl].LeftIndentFlow = ls.LeftIndent;
						g[lvl].FirstIndent = ls.FirstIndent;
					}
				}
				return true;
			}
			if (XmlCmp(ele, eleLen, "w:pStyle"))
			{
				int no;
				if (XmlAttrib(rtf, "val", out val) && rtf.XmlStyleIds.TryGetValue(val, out no)) InitGroupFromStyle(rtf, no, 2, false);
			}
			else if (XmlCmp(ele, eleLen, "w:jc"))
			{
				if (XmlAttrib(rtf, "val", out val))
				{
					if (strcmpi(val, "center") == 0) ToRtfControl(rtf, "qc", 1);
					else if (strcmpi(val, "right") == 0 || strcmpi(val, "end") == 0) ToRtfControl(rtf, "qr", 1);
					else if (strcmpi(val, "both") == 0 || strcmpi(val, "distribute") == 0) ToRtfControl(rtf, "qj", 1);
					else ToRtfControl(rtf, "ql", 1);
				}
			}
			else if (XmlCmp(ele, eleLen, "w:ind"))
			{
				if (XmlAttrib(rtf, "left", out val) || XmlAttrib(rtf, "start", out val)) ToRtfControl(rtf, "li", ToInt(val));
				if (XmlAttrib(rtf, "right", out val) || XmlAttrib(rtf, "end", out val)) ToRtfControl(rtf, "ri", ToInt(val));
				if (XmlAttrib(rtf, "firstLine", out val)) ToRtfControl(rtf, "fi", ToInt(val));
				if (XmlAttrib(rtf, "hanging", out val)) ToRtfControl(rtf, "fi", -ToInt(val));
			}
			else if (XmlCmp(ele, eleLen, "w:spacing"))
			{
				if (XmlAttrib(rtf, "before", out val)) ToRtfControl(rtf, "sb", ToInt(val));
				if (XmlAttrib(rtf, "after", out val)) ToRtfControl(rtf, "sa", ToInt(val));
				if (XmlAttrib(rtf, "line", out val))
				{
					int line = ToInt(val);
					string rule;
					if (!XmlAttrib(rtf, "lineRule", out rule)) rule = "auto";
					if (strcmpi(rule, "auto") == 0)
					{
						ToRtfControl(rtf, "sl", line);
						ToRtfControl(rtf, "slmult", 1);
					}
					else ToRtfControl(rtf, "sl", strcmpi(rule, "exact") == 0 ? -line : line);
				}
			}
			else if (XmlCmp(ele, eleLen, "w:tab"))
			{
				if (XmlAttrib(rtf, "val", out val) && strcmpi(val, "clear") != 0 && XmlAttrib(rtf, "pos", out string pos))
				{
					if (strcmpi(val, "center") == 0) rtf.CurTabType = 2;
					else if (strcmpi(val, "right") == 0 || strcmpi(val, "end") == 0) rtf.CurTabType = 1;
					else if (strcmpi(val, "decimal") == 0) rtf.CurTabType = 3;
					if (XmlAttrib(rtf, "leader", out val))
						rtf.CurTabFlags = strcmpi(val, "dot") == 0 ? 1 : strcmpi(val, "hyphen") == 0 ? 2 : strcmpi(val, "underscore") == 0 ? 4 : 0;
					ToRtfControl(rtf, "tx", ToInt(pos));
				}
			}
			else if (XmlCmp(ele, eleLen, "w:keepNext")) { if (XmlAttribVal(rtf)) ToRtfControl(rtf, "keepn", 1); }
			else if (XmlCmp(ele, eleLen, "w:keepLines")) { if (XmlAttribVal(rtf)) ToRtfControl(rtf, "keep", 1); }
			else if (XmlCmp(ele, eleLen, "w:pageBreakBefore")) { if (XmlAttribVal(rtf)) ToRtfControl(rtf, "pagebb", 1); }
			else if (XmlCmp(ele, eleLen, "w:widowControl")) ToRtfControl(rtf, XmlAttribVal(rtf) ? "widctlpar" : "nowidctlpar", 1);
			else if (XmlCmp(ele, eleLen, "w:bidi")) { if (XmlAttribVal(rtf)) ToRtfControl(rtf, "rtlpar", 1); }
			else if (XmlCmp(ele, eleLen, "w:contextualSpacing")) { if (XmlAttribVal(rtf)) ToRtfControl(rtf, "contextualspace", 1); }
			else if (XmlCmp(ele, eleLen, "w:outlineLvl")) { if (XmlAttrib(rtf, "val", out val)) ToRtfControl(rtf, "outlinelevel", ToInt(val)); }
			else if (XmlCmp(ele, eleLen, "w:ilvl")) { if (XmlAttrib(rtf, "val", out val)) ToRtfControl(rtf, "ilvl", ToInt(val)); }
			else if (XmlCmp(ele, eleLen, "w:numId")) { if (XmlAttrib(rtf, "val", out val)) ToRtfControl(rtf, "ls", ToInt(val)); }
			else if (XmlCmp(ele, eleLen, "w:shd"))
			{
				if (XmlAttrib(rtf, "fill", out val) && strcmpi(val, "auto") != 0) g[lvl].ParaBkColor = GetXmlHexColor(rtf, val, tc.CLR_WHITE);
			}
			else if (XmlCmp(ele, eleLen, "w:top") || XmlCmp(ele, eleLen, "w:bottom") || XmlCmp(ele, eleLen, "w:left")
				|| XmlCmp(ele, eleLen, "w:right") || XmlCmp(ele, eleLen, "w:between"))
			{
				if (XmlAttrib(rtf, "val", out val) && strcmpi(val, "nil") != 0 && strcmpi(val, "none") != 0)
				{
					string side = ele.Substring(ele.IndexOf(':') + 1);
					ToRtfControl(rtf, side == "top" ? "brdrt" : side == "bottom" ? "brdrb" : side == "left" ? "brdrl" : side == "right" ? "brdrr" : "brdrbtw", 1);
					ToRtfControl(rtf, strcmpi(val, "double") == 0 ? "brdrdb" : "brdrs", 1);
					if (XmlAttrib(rtf, "sz", out val)) ToRtfControl(rtf, "brdrw", ToInt(val) * 20 / 8);
					if (XmlAttrib(rtf, "space", out val)) ToRtfControl(rtf, "brsp", ToInt(val) * 20);
					if (XmlAttrib(rtf, "color", out val))
					{
						int type = g[lvl].BorderType;
						g[lvl].BorderColor[type] = GetXmlHexColor(rtf, val, tc.CLR_AUTO);
						if (True(g[lvl].flags & PARA_BOX)) g[lvl].ParaBorderColor = g[lvl].BorderColor[type];
					}
				}
			}
			else if (XmlCmp(ele, eleLen, "w:rPr"))
			{
				// the paragraph mark's format, kept apart from the paragraph's runs
				lvl = PushXmlGroup(rtf);
				tc.ResetUintFlag(ref g[lvl].XmgFlags, 8);
				InitXmlRunProps(rtf);
				g[lvl].XmgFlags |= 4;
			}
			else if (XmlCmp(ele, eleLen, "w:sectPr"))
			{
				// The paragraph ends its section: its mark is a section break.
				ToRtfControl(rtf, "sectd", 0);
				rtf.sect.BorderType = 0;
				for (int j = 0; j < 4; j++) rtf.sect.BorderWidth[j] = rtf.sect.BorderSpace[j] = 0;
				rtf.sect.BorderColor = tc.CLR_AUTO;
				g[lvl].XmgFlags |= 4194304 | 8388608;
			}
			return true;
		}
		#endregion

		#region Styles
		/// <summary>
		/// styles.xml: the document defaults (w:docDefaults) become the formats the read starts from,
		/// and each w:style a character or paragraph style (table styles are not kept), its
		/// properties read by the run and paragraph handlers.
		/// </summary>
		internal bool DoXmlStyleSheet(tc.ClsRtf rtf, bool begin, string ele, int eleLen)
		{
			tc.StrRtfGroup[] g = rtf.group;
			int lvl = rtf.GroupLevel;
			string val;
			if (XmlCmp(ele, eleLen, "w:styles"))
			{
				if (!begin)
				{
					tc.ResetUintFlag(ref g[lvl].XmgFlags, 512);
					tc.ResetUintFlag(ref g[lvl].gflags, 16);
				}
				return true;
			}
			if (XmlCmp(ele, eleLen, "w:docDefaults"))
			{
				if (!begin) SetXmlDefaults(rtf, lvl);
				return true;
			}
			if (XmlCmp(ele, eleLen, "w:rPr"))
			{
				if (begin)
				{
					InitXmlRunProps(rtf);
					g[lvl].XmgFlags |= 4;
				}
				return true;
			}
			if (XmlCmp(ele, eleLen, "w:pPr"))
			{
				if (begin) g[lvl].XmgFlags |= 8;
				return true;
			}
			if (XmlCmp(ele, eleLen, "w:style"))
			{
				if (begin)
				{
					lvl = PushXmlGroup(rtf);
					// A style starts from the document's defaults.
					e.rtfr.InitGroupForStyle(rtf);
					SetRtfFontDefault(rtf, g);
					SetRtfParaDefault(rtf, g);
					g[lvl].gflags |= 32;
					rtf.StyleText = "";
					string id, type;
					if (!XmlAttrib(rtf, "styleId", out id)) id = "";
					if (!XmlAttrib(rtf, "type", out type)) type = "paragraph";
					// The default paragraph style is number 0, the others are numbered in order.
					bool isDefault = XmlAttrib(rtf, "default", out val) && (val == "1" || strcmpi(val, "true") == 0);
					int no = isDefault && strcmpi(type, "paragraph") == 0 ? 0 : ++rtf.XmlStyleNo;
					rtf.XmlStyleIds[id] = no;
					if (strcmpi(type, "character") == 0)
					{
						g[lvl].CharStyId = no;
						g[lvl].gflags |= 8;
					}
					else g[lvl].ParaStyId = no;
					if (strcmpi(type, "table") == 0 || strcmpi(type, "numbering") == 0) g[lvl].gflags2 |= 32;
					if (strcmpi(type, "table") == 0) rtf.XmlTableBorders[no] = new tc.StrXmlBorders();
				}
				else
				{
					e.rtfr.UpdateRtfStylesheet(rtf);
					if (rtf.GroupLevel > 0) rtf.GroupLevel--;
				}
				return true;
			}
			// A table style's borders; the formats of its table's parts (w:tblStylePr: first row, ...) are not read.
			tc.StrXmlBorders borders;
			if (rtf.XmlTableBorders.TryGetValue(g[lvl].ParaStyId, out borders) && DoXmlBorders(rtf, begin, ele, eleLen, "w:tblBorders", borders)) return true;
			if (begin && XmlCmp(ele, eleLen, "w:tblStylePr")) return SkipXmlNode(rtf, "w:tblStylePr");
			if (!begin) return true;
			if (XmlCmp(ele, eleLen, "w:name"))
			{
				if (XmlAttrib(rtf, "val", out val)) rtf.StyleText = val;
			}
			else if (XmlCmp(ele, eleLen, "w:basedOn"))
			{
				int no;
				if (XmlAttrib(rtf, "val", out val) && rtf.XmlStyleIds.TryGetValue(val, out no))
				{
					int type = True(g[lvl].gflags & 8) ? 1 : 2;
					int own = type == 1 ? g[lvl].CharStyId : g[lvl].ParaStyId;
					InitGroupFromStyle(rtf, no, type, false);
					if (type == 1) g[lvl].CharStyId = own; else g[lvl].ParaStyId = own;
				}
			}
			else if (XmlCmp(ele, eleLen, "w:next"))
			{
				int no;
				if (XmlAttrib(rtf, "val", out val) && rtf.XmlStyleIds.TryGetValue(val, out no)) g[lvl].NextStyId = no;
			}
			return true;
		}

		/// <summary>The document defaults read (group lvl) become the formats of the base group, which \plain and \pard go back to.</summary>
		private void SetXmlDefaults(tc.ClsRtf rtf, int lvl)
		{
			tc.StrRtfGroup[] g = rtf.group;
			g[0].TypeFace = g[lvl].TypeFace;
			g[0].TypeFaceHi = g[lvl].TypeFaceHi;
			g[0].TypeFaceDB = g[lvl].TypeFaceDB;
			g[0].TypeFaceCs = g[lvl].TypeFaceCs;
			g[0].FontFamily = g[lvl].FontFamily;
			g[0].CharSet = g[lvl].CharSet;
			g[0].PointSize2 = g[lvl].PointSize2;
			g[0].TextColor = g[lvl].TextColor;
			g[0].lang = g[lvl].lang;
			g[0].flags = g[lvl].flags;
			g[0].SpaceBefore = g[lvl].SpaceBefore;
			g[0].SpaceAfter = g[lvl].SpaceAfter;
			g[0].SpaceBetween = g[lvl].SpaceBetween;
			g[0].LineSpacing = g[lvl].LineSpacing;
			if (!string.IsNullOrEmpty(g[lvl].TypeFace)) rtf.TypeFace = g[lvl].TypeFace;
		}
		#endregion

		#region Tables
		/// <summary>w:tbl: a table (or one nested in a cell) starts; its grid and rows follow.</summary>
		internal void BeginXmlTable(tc.ClsRtf rtf)
		{
			if (rtf.OutBufLen > 0) SendRtfText(rtf);
			tc.StrRtfGroup[] g = rtf.group;
			int lvl = PushXmlGroup(rtf);
			tc.ResetUintFlag(ref g[lvl].XmgFlags2, 32 | 64 | 128);
			g[lvl].XmgFlags2 |= 256;
			tc.StrXmlTable table = new tc.StrXmlTable();
			table.ParentCell = e.RtfCurCellId;
			table.ParentRow = e.RtfCurRowId;
			rtf.XmlTables.Add(table);
			g[lvl].level = rtf.XmlTables.Count;
			rtf.CurTblLevel = g[lvl].level;
			e.RtfCurRowId = e.RtfCurCellId = 0;
		}

		/// <summary>The elements of a w:tbl outside its rows: the grid's column widths, the indent, the borders (its style's, then its own), and the rows.</summary>
		internal bool DoXmlTable(tc.ClsRtf rtf, bool begin, string ele, int eleLen)
		{
			tc.StrRtfGroup[] g = rtf.group;
			int lvl = rtf.GroupLevel;
			string val;
			tc.StrXmlTable table = rtf.XmlTables[rtf.XmlTables.Count - 1];
			if (XmlCmp(ele, eleLen, "w:tbl"))
			{
				if (!begin)
				{
					foreach (int c in table.BottomCells) SetXmlCellBorder(c, 1, table.borders, 1);
					rtf.XmlTables.RemoveAt(rtf.XmlTables.Count - 1);
					e.RtfCurRowId = table.ParentRow;
					e.RtfCurCellId = table.ParentCell;
					if (rtf.GroupLevel > 0) rtf.GroupLevel--;
					rtf.CurTblLevel = rtf.XmlTables.Count;
				}
				return true;
			}
			if (DoXmlBorders(rtf, begin, ele, eleLen, "w:tblBorders", table.borders)) return true;
			if (!begin) return true;
			if (XmlCmp(ele, eleLen, "w:gridCol"))
			{
				if (XmlAttrib(rtf, "w", out val)) table.grid.Add(ToInt(val));
			}
			else if (XmlCmp(ele, eleLen, "w:tblStyle"))
			{
				int no;
				tc.StrXmlBorders borders;
				if (XmlAttrib(rtf, "val", out val) && rtf.XmlStyleIds.TryGetValue(val, out no) && rtf.XmlTableBorders.TryGetValue(no, out borders))
					table.borders = borders.Copy();
			}
			else if (XmlCmp(ele, eleLen, "w:tblInd"))
			{
				if (XmlAttrib(rtf, "w", out val)) table.indent = ToInt(val);
			}
			else if (XmlCmp(ele, eleLen, "w:tr"))
			{
				lvl = PushXmlGroup(rtf);
				tc.ResetUintFlag(ref g[lvl].XmgFlags2, 256);
				g[lvl].XmgFlags2 |= 128;
				int row = e.rtfr.NewTableRow(rtf);
				if (row <= 0) return false;
				if (table.LastRow > 0 && e.TableRow[table.LastRow].InUse)
				{
					e.TableRow[row].PrevRow = table.LastRow;
					e.TableRow[table.LastRow].NextRow = row;
				}
				e.TableRow[row].indent = table.indent;
				tc.ResetUintFlag(ref e.TableAux[row].flags, 4);
				table.LastRow = row;
				table.col = 0;
				table.BottomCells.Clear();
				e.RtfCurRowId = row;
				e.RtfCurCellId = 0;
			}
			return true;
		}

		/// <summary>The elements of a w:tr outside its cells: its height and header flag, and the cells.</summary>
		internal bool DoXmlRow(tc.ClsRtf rtf, bool begin, string ele, int eleLen)
		{
			tc.StrRtfGroup[] g = rtf.group;
			int lvl = rtf.GroupLevel;
			string val;
			tc.StrXmlTable table = rtf.XmlTables[rtf.XmlTables.Count - 1];
			int row = e.RtfCurRowId;
			if (XmlCmp(ele, eleLen, "w:tr"))
			{
				if (!begin)
				{
					// The row ends after its last cell.
					int last = e.TableRow[row].FirstCell;
					while (last > 0 && e.cell[last].NextCell > 0) last = e.cell[last].NextCell;
					if (last > 0)
					{
						e.RtfCurCellId = last;
						rtf.OutBuf = "\x12";
						rtf.OutBufLen = 1;
						if (!SendRtfText(rtf)) return false;
					}
					else e.rtfr.DeleteRtfRow(rtf, row);
					e.RtfCurCellId = 0;
					if (rtf.GroupLevel > 0) rtf.GroupLevel--;
				}
				return true;
			}
			if (!begin || row <= 0) return true;
			if (XmlCmp(ele, eleLen, "w:trHeight"))
			{
				if (XmlAttrib(rtf, "val", out val)) e.TableRow[row].MinHeight = ToInt(val);
			}
			else if (XmlCmp(ele, eleLen, "w:tblHeader"))
			{
				if (XmlAttribVal(rtf)) e.TableRow[row].flags |= 4;
			}
			else if (XmlCmp(ele, eleLen, "w:tc"))
			{
				lvl = PushXmlGroup(rtf);
				tc.ResetUintFlag(ref g[lvl].XmgFlags2, 128);
				g[lvl].XmgFlags2 |= 64;
				g[lvl].InTable = true;
				int width = table.col < table.grid.Count ? table.grid[table.col] : 1440;
				int cell = e.rtfr.NewTableCell(rtf, row, width, g[lvl].level);
				if (cell <= 0) return false;
				if (g[lvl].level > 1) e.cell[cell].ParentCell = table.ParentCell;
				table.col++;
				table.CellBorders = new tc.StrXmlBorders();
				e.RtfCurCellId = cell;
			}
			return true;
		}

		/// <summary>
		/// The elements of a w:tc: the cell's properties (width, span, borders, shading, vertical alignment);
		/// its content is read as any text, and the end of the cell makes its last paragraph mark the
		/// cell's end mark.
		/// </summary>
		internal bool DoXmlCell(tc.ClsRtf rtf, bool begin, string ele, int eleLen)
		{
			tc.StrRtfGroup[] g = rtf.group;
			int lvl = rtf.GroupLevel;
			string val;
			tc.StrXmlTable table = rtf.XmlTables[rtf.XmlTables.Count - 1];
			int cell = e.RtfCurCellId;
			if (XmlCmp(ele, eleLen, "w:tc"))
			{
				if (!begin)
				{
					if (rtf.OutBufLen > 0 && !SendRtfText(rtf)) return false;
					int l = e.CurLine - 1;
					if (l >= 0 && e.text[l].cid == cell && e.text[l].len > 0 && e.text[l].txt[e.text[l].len - 1] == e.ParaChar)
					{
						e.text[l].txt[e.text[l].len - 1] = e.CellChar;
						e.rtfr.AllocTabw(l);
						e.text[l].tabw.type |= 16;
					}
					else
					{
						rtf.OutBuf = new string(e.CellChar, 1);
						rtf.OutBufLen = 1;
						if (!SendRtfText(rtf)) return false;
					}
					if (cell > 0)
					{
						e.CellAux[cell].flags |= 8;
						SetXmlCellBorders(table, cell);
					}
					if (rtf.GroupLevel > 0) rtf.GroupLevel--;
				}
				return true;
			}
			if (XmlCmp(ele, eleLen, "w:tcPr"))
			{
				table.InCellProps = begin;
				return true;
			}
			if (DoXmlBorders(rtf, begin, ele, eleLen, "w:tcBorders", table.CellBorders)) return true;
			if (begin && cell > 0)
			{
				if (XmlCmp(ele, eleLen, "w:tcW"))
				{
					string type;
					if (XmlAttrib(rtf, "w", out val) && (!XmlAttrib(rtf, "type", out type) || strcmpi(type, "dxa") == 0) && ToInt(val) > 0)
						e.cell[cell].width = ToInt(val);
					return true;
				}
				if (XmlCmp(ele, eleLen, "w:gridSpan"))
				{
					if (XmlAttrib(rtf, "val", out val))
					{
						int span = ToInt(val), first = table.col - 1, width = 0;
						for (int c = first; c < first + span && c < table.grid.Count; c++) width += table.grid[c];
						if (width > 0) e.cell[cell].width = width;
						table.col = first + Math.Max(span, 1);
					}
					return true;
				}
				if (XmlCmp(ele, eleLen, "w:shd"))
				{
					if (XmlAttrib(rtf, "fill", out val) && strcmpi(val, "auto") != 0)
					{
						e.cell[cell].BackColor = GetXmlHexColor(rtf, val, tc.CLR_WHITE);
						e.cell[cell].flags |= CTbl.CELL_COLOR;
					}
					return true;
				}
				if (XmlCmp(ele, eleLen, "w:vAlign"))
				{
					if (XmlAttrib(rtf, "val", out val))
					{
						tc.ResetUintFlag(ref e.cell[cell].flags, 4096 | 8192);
						if (strcmpi(val, "center") == 0) e.cell[cell].flags |= 4096;
						else if (strcmpi(val, "bottom") == 0) e.cell[cell].flags |= 8192;
					}
					return true;
				}
			}
			// The other properties and the ends of all are passed over; the cell's content after them is
			// read as text with the table handlers left out.
			if (table.InCellProps) return true;
			g[lvl].XmgFlags2 |= 32;
			return ProcessXmlTag(rtf, begin, ele, eleLen);
		}

		/// <summary>The sides of DOCX borders, in the order of a cell's borders, then the lines between rows and between cells.</summary>
		private static readonly string[] XmlBorderSides = { "w:top", "w:bottom", "w:left", "w:right", "w:insideH", "w:insideV" };

		/// <summary>
		/// w:tblBorders or w:tcBorders (name) and their sides: each side read (w:start and w:end are left
		/// and right) goes into borders with its width (w:sz in eighths of a point; none when w:val is nil
		/// or none) and colour. False for any other element.
		/// </summary>
		private bool DoXmlBorders(tc.ClsRtf rtf, bool begin, string ele, int eleLen, string name, tc.StrXmlBorders borders)
		{
			if (XmlCmp(ele, eleLen, name))
			{
				rtf.XmlBorders = begin ? borders : null;
				return true;
			}
			if (rtf.XmlBorders == null) return false;
			string val;
			int side = Array.IndexOf(XmlBorderSides, XmlCmp(ele, eleLen, "w:start") ? "w:left" : XmlCmp(ele, eleLen, "w:end") ? "w:right" : ele);
			if (begin && side >= 0)
			{
				bool none = !XmlAttrib(rtf, "val", out val) || strcmpi(val, "nil") == 0 || strcmpi(val, "none") == 0;
				rtf.XmlBorders.width[side] = none ? 0 : XmlAttrib(rtf, "sz", out val) && ToInt(val) > 0 ? ToInt(val) * 20 / 8 : 20;
				rtf.XmlBorders.color[side] = XmlAttrib(rtf, "color", out val) ? GetXmlHexColor(rtf, val, tc.CLR_AUTO) : tc.CLR_AUTO;
				rtf.XmlBorders.given |= 1 << side;
			}
			return true;
		}

		/// <summary>
		/// The borders of a cell read: each side its w:tcBorders give, else the table's, its edge on the first
		/// row, the first and the last column, the lines between rows and between cells inside. Whether the
		/// row is the last shows at the table's end: till then a bottom the table gives is the line between rows.
		/// </summary>
		private void SetXmlCellBorders(tc.StrXmlTable table, int cell)
		{
			tc.StrXmlBorders own = table.CellBorders;
			int[] tableSide = { e.TableRow[e.cell[cell].row].PrevRow > 0 ? 4 : 0, 4, e.cell[cell].PrevCell > 0 ? 5 : 2, table.col < table.grid.Count ? 5 : 3 };
			for (int side = 0; side < 4; side++)
			{
				bool mine = (own.given & (1 << side)) != 0;
				SetXmlCellBorder(cell, side, mine ? own : table.borders, mine ? side : tableSide[side]);
			}
			if ((own.given & 2) == 0) table.BottomCells.Add(cell);
		}

		/// <summary>Side (0 top, 1 bottom, 2 left, 3 right) of cell takes the line of side from of borders.</summary>
		private void SetXmlCellBorder(int cell, int side, tc.StrXmlBorders borders, int from)
		{
			e.cell[cell].BorderWidth[side] = borders.width[from];
			e.cell[cell].BorderColor[side] = borders.color[from];
			if (borders.width[from] > 0) e.cell[cell].border |= 1 << side;
			else tc.ResetUintFlag(ref e.cell[cell].border, 1 << side);
		}
		#endregion

		#region Pictures
		/// <summary>
		/// w:drawing: a picture (a:blip) of the package at the size of its extent. Floating pictures
		/// are placed where they are anchored, as pictures in the text.
		/// </summary>
		internal bool DoXmlDrawing(tc.ClsRtf rtf, bool begin, string ele, int eleLen)
		{
			string val;
			if (XmlCmp(ele, eleLen, "w:drawing"))
			{
				if (!begin)
				{
					InsertXmlPicture(rtf);
					if (rtf.GroupLevel > 0) rtf.GroupLevel--;
				}
				return true;
			}
			if (XmlCmp(ele, eleLen, "w:txbxContent")) return DoXmlTextBox(rtf, begin);
			// The place of a floating drawing: DoXmlText takes the text of wp:posOffset as the shape's x
			// (in wp:positionH) or y (in wp:positionV).
			int place = XmlCmp(ele, eleLen, "wp:positionH") ? 134217728 : XmlCmp(ele, eleLen, "wp:positionV") ? 268435456
				: XmlCmp(ele, eleLen, "wp:posOffset") ? 536870912 : 0;
			if (begin) rtf.group[rtf.GroupLevel].XmgFlags |= place;
			else tc.ResetUintFlag(ref rtf.group[rtf.GroupLevel].XmgFlags, place);
			if (!begin) return true;
			if (XmlCmp(ele, eleLen, "wp:extent"))
			{
				if (XmlAttribQ(rtf, "cx", out val)) rtf.XmlPictWidth = EmuToTwips(ToInt(val));
				if (XmlAttribQ(rtf, "cy", out val)) rtf.XmlPictHeight = EmuToTwips(ToInt(val));
			}
			else if (XmlCmp(ele, eleLen, "a:blip"))
			{
				if (XmlAttribQ(rtf, "r:embed", out val)) rtf.XmlPictRel = val;
			}
			return true;
		}

		/// <summary>w:pict, w:object: a picture of the package (v:imagedata) at the size of its shape's style.</summary>
		internal bool DoXmlPict(tc.ClsRtf rtf, bool begin, string ele, int eleLen)
		{
			string val;
			if (XmlCmp(ele, eleLen, "w:pict") || XmlCmp(ele, eleLen, "w:object"))
			{
				if (!begin)
				{
					InsertXmlPicture(rtf);
					if (rtf.GroupLevel > 0) rtf.GroupLevel--;
				}
				return true;
			}
			if (XmlCmp(ele, eleLen, "w:txbxContent")) return DoXmlTextBox(rtf, begin);
			if (!begin) return true;
			if (XmlCmp(ele, eleLen, "v:shape"))
			{
				string style;
				if (XmlAttribQ(rtf, "style", out style))
				{
					foreach (string part in style.Split(';'))
					{
						int colon = part.IndexOf(':');
						if (colon < 0) continue;
						string name = part.Substring(0, colon).Trim(), size = part.Substring(colon + 1).Trim();
						bool percent;
						if (strcmpi(name, "width") == 0) rtf.XmlPictWidth = SizeToTwips(size, true, false, out percent);
						else if (strcmpi(name, "height") == 0) rtf.XmlPictHeight = SizeToTwips(size, false, false, out percent);
						else if (strcmpi(name, "margin-left") == 0) rtf.group[rtf.GroupLevel].XmlShape.x = SizeToTwips(size, true, false, out percent);
						else if (strcmpi(name, "margin-top") == 0) rtf.group[rtf.GroupLevel].XmlShape.y = SizeToTwips(size, false, false, out percent);
					}
				}
			}
			else if (XmlCmp(ele, eleLen, "v:imagedata"))
			{
				if (XmlAttribQ(rtf, "r:id", out val)) rtf.XmlPictRel = val;
			}
			else if (XmlCmp(ele, eleLen, "w:control"))
			{
				// A control: its class and state are in the part its relationship names (DoXmlActiveX).
				rtf.XmlControl = new tc.ClsForm { name = XmlAttrib(rtf, "name", out val) ? val : "", InitText = "", ListItems = "", FontId = -1 };
				string target = XmlAttribQ(rtf, "r:id", out val) ? XmlRelTarget(rtf, val) : null;
				if (target != null)
				{
					int file = rtf.XmFile;
					rtf.XmFile = 6;
					ProcessXmlInnerFile(rtf, rtf.InputType, rtf.XmlInFile, rtf.XmlBuf, target, true);
					rtf.XmFile = file;
				}
				if (string.IsNullOrEmpty(rtf.XmlControl.CtlClass)) rtf.XmlControl = null;
			}
			return true;
		}

		/// <summary>
		/// w:txbxContent, the text of a text box (wps:txbx of a drawing, v:textbox of a pict): it is read in
		/// a group of its own, the text-box group (XmgFlags 1073741824) whose ShapeGroup is the drawing's, so
		/// that its paragraphs are read as the body's, from the document's defaults; as the text of an RTF
		/// text box (gflags 8388608) they go into a frame of the box's place and size. Its end goes back to
		/// the drawing, and the text after it to the frame the input is read into.
		/// </summary>
		private bool DoXmlTextBox(tc.ClsRtf rtf, bool begin)
		{
			if (!begin)
			{
				e.RtfParaFID = rtf.InitialParaFID;
				if (rtf.GroupLevel > 0) rtf.GroupLevel--;
				return true;
			}
			if (rtf.OutBufLen > 0 && !SendRtfText(rtf)) return false;
			int shape = rtf.GroupLevel, lvl = PushXmlGroup(rtf);
			tc.StrRtfGroup[] g = rtf.group;
			// The picture's handler (524288), not the drawing's, takes the end of w:txbxContent; the
			// box's other elements are read as the body's.
			g[lvl].XmgFlags = (g[lvl].XmgFlags & ~33554432) | 524288 | 1073741824;
			g[lvl].ShapeGroup = shape;
			g[lvl].gflags |= 8388608;
			g[lvl].FrmFlags |= 130;
			g[lvl].TextBoxMargin = 144;
			g[lvl].shape = default(tc.StrRtfShape);
			g[lvl].shape.type = 202;
			g[lvl].shape.FrmFlags = 128 | 1024;
			g[lvl].shape.x = g[shape].XmlShape.x;
			g[lvl].shape.y = g[shape].XmlShape.y;
			g[lvl].shape.width = rtf.XmlPictWidth;
			g[lvl].shape.height = rtf.XmlPictHeight;
			g[lvl].shape.LineColor = g[shape].XmlShape.LineColor;
			g[lvl].shape.LineWdth = 15;
			g[lvl].shape.BackColor = g[shape].XmlShape.BackColor;
			g[lvl].shape.FillPattern = 1;
			g[lvl].shape.DistFromText = 180;
			InitGroupFromStyle(rtf, 0, 2, true);
			return true;
		}

		/// <summary>The part of the package that relationship rel of the part being read names; null for none or an outside one.</summary>
		private string XmlRelTarget(tc.ClsRtf rtf, string rel)
		{
			UpdateXmlRels(rtf);
			for (int i = 0; i < rtf.TotalXmlRels; i++)
				if (strcmpi(rtf.rels[i].ResId, rel) == 0 && !rtf.rels[i].external) return rtf.rels[i].target;
			return null;
		}

		/// <summary>The picture a drawing or pict named is read from the package and put in the text; an object's control (rtf.XmlControl) stands in its place.</summary>
		private void InsertXmlPicture(tc.ClsRtf rtf)
		{
			string rel = rtf.XmlPictRel;
			int width = rtf.XmlPictWidth, height = rtf.XmlPictHeight;
			tc.ClsForm form = rtf.XmlControl;
			rtf.XmlPictRel = null;
			rtf.XmlPictWidth = rtf.XmlPictHeight = 0;
			rtf.XmlControl = null;
			string target = string.IsNullOrEmpty(rel) ? null : XmlRelTarget(rtf, rel);
			bool found;
			byte[] data = target == null ? null : GetXmlFileData(rtf.InputType, rtf.XmlInFile, rtf.XmlBuf, rtf.XmlBuf == null ? 0 : rtf.XmlBuf.Length, target, out found);
			if (data == null && form == null) return;
			tc.StrRtfPict pict = default(tc.StrRtfPict).init();
			pict.data = data;
			pict.DataSize = data == null ? 0 : data.Length;
			try
			{
				pict.image = Image.FromStream(new MemoryStream(data));
				pict.ImageType = pict.image.RawFormat.Guid;
				pict.type = 0;
				int resX = pict.image.HorizontalResolution > 0 ? (int)pict.image.HorizontalResolution : 96;
				int resY = pict.image.VerticalResolution > 0 ? (int)pict.image.VerticalResolution : 96;
				pict.OrigWidth = MulDiv(pict.image.Width, 1440, resX);
				pict.OrigHeight = MulDiv(pict.image.Height, 1440, resY);
			}
			catch (Exception)
			{
				// a metafile where there are none, or data no image decoder reads
				pict.type = 1;
				pict.width = width;
				pict.height = height;
				e.rtfr.CreateFakeMetafile(ref pict);
			}
			pict.width = width > 0 ? width : pict.OrigWidth;
			pict.height = height > 0 ? height : pict.OrigHeight;
			if (form != null)
			{
				pict.type = 6;
				pict.form = form;
			}
			if (rtf.OutBufLen > 0) SendRtfText(rtf);
			tc.StrRtfObject obj = default(tc.StrRtfObject);
			ImportRtfData(6, ref rtf.group[rtf.GroupLevel], null, pict, obj);
		}
		#endregion
	}
}
