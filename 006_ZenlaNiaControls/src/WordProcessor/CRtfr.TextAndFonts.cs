/*
 * Turns parsed RTF text runs and pictures into editor lines, and builds or reuses the font-table
 * entries those lines point to. ImportRtfTextLine gets an insertion line, converts code-page text
 * to Unicode where needed, and drops characters still owed to IgnoreCount. It then allocates the
 * line, picks its font through GetRtfFontId or a paragraph or Sdt font, and sets line flags from
 * the last character, carrying paragraph, cell and frame data back to earlier lines.
 * ImportRtfPicture stores one picture per line, and DeletePrevPict removes the nearest earlier
 * picture line. The comment-range readers add and remove story ids on rtf.StoryIds, which
 * GetRtfFontId uses when matching and creating fonts; each successful import advances e.CurLine.
 */
using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CRtfr : COp
	{
		//--------------------------------------------------------------------
		// ImportRtfTextLine
		// This function inserts characters into a line.
		//--------------------------------------------------------------------
		internal bool ImportRtfTextLine(ref tc.StrRtfGroup group, string text)
		{
			int len, nFontId, count;
			char[] Text;
			char ch;
			tc.ClsRtf rtf;
			int l;
			int i;
			bool Result = false;

			rtf = group.rtf;

			// If GetRtfInsertionLine returns -1 the call fails before any line or group state is
			// changed.
			if (-1 == (l = GetRtfInsertionLine(rtf))) return false;
			SetRtfParaFID(l, ref group);

			if (True(group.style & 2048)) SetRtfFootnote(ref group, l - 1);
			// OutBuf is uppercased only when this group flag is set and the buffer is not empty;
			// the local text is handled separately by group.caps further down.
			if (True(group.gflags & 4096) && rtf.OutBufLen > 0) rtf.OutBuf = rtf.OutBuf.ToUpper();
			len = text.Length;

//----- This is for reading High-Ansi-RTF that does not read unicode tags but has a CharSet other than 0 (Arabic/Hebrew). -----

			string w;
			// Code-page conversion is skipped when flags2 bit 0x20 is set, when the buffer already
			// holds Unicode, or when reading XML.
			if (False(rtf.flags2 & 0x20) && !rtf.OutBufHasUnicode && !rtf.InXml)
			{
				int codePage;
				string ucString, ucResult;
				char curChar;

				// Picks the charset: CharType 3 with a DB typeface uses CharSetDB, CharType 2 with
				// a Hi typeface uses CharSetHi, and anything else uses CharSet; the later codePage
				// >= 2 test compares this charset value.
				codePage = group.CharType;
				if (codePage == 3 && group.TypeFaceDB != null && group.TypeFaceDB.Length > 0)
					codePage = group.CharSetDB;
				else if (codePage == 2 && group.TypeFaceHi != null && group.TypeFaceHi.Length > 0)
					codePage = group.CharSetHi;
				else
					codePage = group.CharSet;
				if (group.CharType == 3)
				{
					// gflags2 bit 16 is cleared, then set only when conversion shortened the text;
					// GetRtfFontId reads this bit to decide whether CharType 3 falls back to 1.
					tc.ResetUintFlag(ref group.gflags2, 16);
					if (RtfTextToUnicode(rtf, text, out w, ref group))
					{
						if (w.Length < text.Length) group.gflags2 |= 16;
						text = w;
					}
				}
				else if (codePage >= 2 && len > 0)
				{
					// A trailing character below space is held out of the conversion and appended
					// again afterwards, e.g. "AB" plus a code 13 converts only "AB" and then adds
					// the 13 back.
					curChar = text[len - 1];
					if (curChar < ' ') len--;
					if (len > 0)
					{
						if (curChar < ' ') text = text.Substring(0, len);
						if (RtfTextToUnicode(rtf, text, out w, ref group)) text = w;
						if (curChar < ' ') text += curChar.ToString();
					}
				}
				else
				{
					// Finds the first character at or above 256 or in 0x80..0xA1; if there is none
					// the text is left as it is.
					for (i = 0; i < len; i++) if (text[i] >= 256 || (text[i] >= 0x80 && text[i] <= 0xA1)) break;
					if (i < len)
					{
						// From that point each qualifying character is converted on its own while
						// the others are copied unchanged, e.g. "a", 0x85, "b" gives "a" +
						// converted 0x85 + "b".
						w = text.Substring(0, i);
						for (; i < len; i++)
						{
							if (text[i] < 0x80)
								w += text[i];
							else if (text[i] > 0xA1 && text[i] < 256)
								w += text[i];
							else
							{
								ucString = new string(text[i], 1);
								if (RtfTextToUnicode(rtf, ucString, out ucResult, ref group)) ucString = ucResult;
								w += ucString;
							}
						}
						text = w;
					}
				}
			}

			// Leading characters still owed to IgnoreCount are dropped; with IgnoreCount 3,
			// "abcde" becomes "de" and the count goes to 0, while "ab" becomes "" and 1 is left
			// for the next run.
			if (group.IgnoreCount > 0)
			{
				len = text.Length;
				count = len > group.IgnoreCount ? group.IgnoreCount : len;
				if (count == len)
					text = "";
				else
					text = text.Substring(count);
				group.IgnoreCount -= count;
			}

			if (group.caps) text = text.ToUpper();
			len = text.Length;

			// A lone character 15 is dropped when the previous line ends in 15 and that
			// character's font has a CharId above 0; the line is still allocated, with length 0.
			if (len == 1 && text[0] == 15 && group.CharId == 0 && l > 0 &&
				 e.text[l - 1].len > 0)
			{
				int j = e.text[l - 1].len;
				char[] txt = e.text[l - 1].txt;
				if (txt[j - 1] == 15)
				{
					var fmt = OpenCfmt(l - 1);
					int prevCharId = e.TerFont[fmt[j - 1]].CharId;
					if (prevCharId > 0)
					{
						text = "";
						len = text.Length;
					}
				}
			}

			// The line uses a single font id in UniFmt instead of a per-character format array;
			// the real id is stored after the font is chosen.
			e.text[l].fmt = null;  // We will use no cfmt
			e.text[l].UniFmt = 0; // We will use no cfmt
			LineAlloc(l, 0, len);
			Text = e.text[l].txt;
			if (len > 0) FarMove(text.ToCharArray(), Text, len);

			// Paragraph or Sdt fonts are reused, but re-derived through SetFontFieldId when their
			// field id or field code differs from the current RTF field; otherwise a font is
			// searched or created.
			if (True(group.XmgFlags & 256))
			{
				nFontId = group.ParaFontId;
				if (rtf.FieldId != e.TerFont[nFontId].FieldId ||
				    !IsSameFieldCode(rtf.FieldCode, e.TerFont[nFontId].FieldCode))
				{
					nFontId = SetFontFieldId(nFontId, rtf.FieldId, rtf.FieldCode);
				}
			}
			else if (True(group.XmgFlags2 & 4194304))
			{
				nFontId = group.SdtFontId;
				if (rtf.FieldId != e.TerFont[nFontId].FieldId ||
				    !IsSameFieldCode(rtf.FieldCode, e.TerFont[nFontId].FieldCode))
				{
					nFontId = SetFontFieldId(nFontId, rtf.FieldId, rtf.FieldCode);
				}
			}
			else
				nFontId = GetRtfFontId(rtf, ref group);

			// The field type is taken from the text font before a picture id may replace nFontId,
			// so the field flags set below follow the text font.
			var FieldType = e.TerFont[nFontId].FieldId;	// We cannot change the order: SetPara...

			// The picture font replaces the text font only when that slot is in use and has style
			// bit 128.
			if (group.PictId > 0 && e.TerFont[group.PictId].InUse && True(e.TerFont[group.PictId].style & 128))
			{
				nFontId = group.PictId;
			}

			e.text[l].fmt = null;
			e.text[l].UniFmt = (UInt16)nFontId;
			e.text[l].y = 0;
			e.text[l].x = 0;
			e.text[l].height = e.TerFont[nFontId].height; // default height is ok here.
			// A negative current cell id is clamped to 0 before it is stored on the line.
			if (e.RtfCurCellId < 0) e.RtfCurCellId = 0;
			e.text[l].cid = e.RtfCurCellId;
			SetRtfParaId(l, ref group);

			if (text.Length == 1)
			{
				// A single character 20 gets a tab-width record of type 2 for the current
				// WrapSect; Result then causes a Section tag to be set at the end.
				if (text[0] == 20 && AllocTabw(l))
				{
					e.text[l].tabw.type = 2;
					e.text[l].tabw.section = e.WrapSect;
					e.text[l].tabw.count = 0;
					Result = true;
				}

				if (text[0] == 20 && l > 0) e.text[l].pfmt = e.text[l - 1].pfmt;
				if (text[0] == 20 || text[0] == 12) e.text[l].fid = 0;
				// A single character 18 takes the previous line's frame id, and the previous frame
				// info is restored when that id is positive.
				if (text[0] == 18 && l > 0 && e.text[l].fid != e.text[l - 1].fid)
				{
					e.text[l].fid = e.RtfParaFID = e.text[l - 1].fid;
					if (e.RtfParaFID > 0) e.RtfParaFrameInfo = e.PrevRtfParaFrameInfo;
				}

				// True when the character is one of 17, 16, 2, 3, 25, 26, 7 or 8; then, if the two
				// earlier lines are single characters, the older one is in the same set and the
				// newer one is 21, that 21 line is moved with 'B' and its first character set to a
				// space.
				if (!(text[0] != 17 && text[0] != 16 && text[0] != 2 &&
					 text[0] != 3 && text[0] != 25 && text[0] != 26 && text[0] != 7) ||
					 text[0] == 8)
				{
					if (l - 2 >= 0 && e.text[l - 2].len == 1 && e.text[l - 1].len == 1)
					{
						ch = e.text[l - 2].txt[0];
						if (ch == 17 || ch == 16 || ch == 2 || ch == 3 || ch == 25 || ch == 26 || ch == 7 || ch == 8)
						{
							Text = e.text[l - 1].txt;
							ch = Text[0];
							if (ch == 21)
							{
								MoveLineData(l - 1, 0, 1, 'B');
								Text = e.text[l - 1].txt;
								Text[0] = ' ';
							}
						}
					}
				}
				SetHdrFtrLineFlags(l, text[0]);
			}
			len = text.Length;

			// flags1 bit 32 is cleared here and set again only when the line ends with the
			// paragraph character; ImportRtfPicture also clears it.
			tc.ResetUintFlag(ref rtf.flags1, 32);
			if (len > 0)
			{
				ch = text[len - 1];
				if (ch == e.ParaChar) rtf.flags1 |= 32;

				// Lines ending in 18 or the cell character get a tab-width record on demand, bit
				// 32 for 18 and bit 16 for a cell end; bit 16 is the stop mark for the backward
				// cell walk below.
				if (ch == 18 || ch == e.CellChar)
				{
					if (e.text[l].tabw == null) AllocTabw(l);
					if (True(e.text[l].tabw))
					{
						if (ch == 18)
							e.text[l].tabw.type |= 32;
						else if (ch == e.CellChar)
							e.text[l].tabw.type |= 16;
					}
				}
				SetHdrFtrLineFlags(l, ch);
				// Flags bit 1 marks a line that ends a paragraph or cell; the backward
				// paragraph-format walk starts from such lines.
				if (ch == e.ParaChar || ch == e.CellChar) e.text[l].flags |= 1;

				// Field types 9, 11, 12 and 13 each map to their own line flag bit.
				if (FieldType == 9) e.text[l].flags |= 16777216;
				if (FieldType == 11) e.text[l].flags |= 134217728;
				if (FieldType == 12) e.text[l].flags |= 1073741824;

				if (FieldType == 13) e.text[l].flags2 |= 4;
				
				rtf.PrevField = FieldType;
				if (ch == 12 || ch == 20 || ch == 22 ||
					 ch == 18 || IsHdrFtrChar(ch))
					e.text[l].flags |= 2;
				if (ch == 20) e.text[l].flags |= 2048;
				// Font style bit 32768 also sets a bit in the shared TerOpFlags, which outlives
				// this line.
				if (True(e.TerFont[nFontId].style & 32768))
				{
					e.text[l].flags2 |= 2;
					e.TerOpFlags |= 1073741824;
				}
				else if (True(e.TerFont[nFontId].style & 2048))
					e.text[l].flags |= 65536;
				if (True(e.text[l].flags & 1))
				{
					for (i = l - 1; i >= 0; i--)
					{
						if (False(e.text[i].flags & 3)) e.text[i].pfmt = e.text[l].pfmt; else break;
					}
				}
				// When a cell ends and its cell has a previous cell, earlier lines with cid 0 back
				// to the last cell end (tabw bit 16) get this cell id, and their pfmt gets pflags
				// bit 2 through SetParaParam.
				if (l > 0 && ch == e.CellChar && e.text[l].cid > 0 && e.cell[e.text[l].cid].PrevCell > 0)
				{
	//------------- Store CellId also for all prev lines, so that don't is no processing between-situation!

					var lcid = e.text[l].cid;

					for (i = l - 1; i >= 0; i--)
					{
						if (True(e.text[i].tabw) && True(e.text[i].tabw.type & 16)) break;
						if (e.text[i].cid == 0)
						{
							e.text[i].cid = lcid;
							var pfmt = e.text[i].pfmt;
							if (False(e.PfmtId[pfmt].pflags & 2))
								e.text[i].pfmt = SetParaParam(pfmt, 9, e.PfmtId[pfmt].pflags | 2);
						}
					}
				}

				if (l > 0 && ch == e.CellChar && e.text[l].cid > 0)
				{
	//------------- Determine parent cell
					int cid, xlevel;
					var lcid = e.text[l].cid;
					var llevel = e.cell[lcid].level;

					// Walks back through lines in cells, skipping this cell and stopping at a cell
					// whose level is not deeper; cells exactly one level deeper get this cell as
					// parent, e.g. level 1 under level 0, while level 2 cells are left alone.
					for (i = l - 1; i >= 0 && e.text[i].cid > 0; i--)
					{
						cid = e.text[i].cid;
						xlevel = e.cell[cid].level;
						if (cid == lcid) continue;
						if (xlevel <= llevel) break;
						if (xlevel == llevel + 1 && llevel >= 0) e.cell[cid].ParentCell = lcid;
					}
				}

				// A line ending in 18 copies the previous pfmt; with more than one paragraph frame
				// it takes the first non-zero frame id found walking back in the same row and
				// writes it to every line of that row.
				if (l > 0 && ch == 18)
				{
					int fid = 0;
					e.text[l].pfmt = e.text[l - 1].pfmt; // Important!
					if (e.TotalParaFrames > 1)
					{
						var row = e.cell[e.text[l].cid].row;
						int CellId;
						for(i = l; i>=0; i--)
						{
							if (False(CellId = e.text[i].cid)) break;
							if (e.cell[CellId].row != row) break;
							if ((fid = e.text[i].fid) > 0) break;
						}
						if (fid > 0)
						{
							row = e.cell[e.text[l].cid].row;
							for (i = l; i >= 0; i--)
							{
								if (False(CellId = e.text[i].cid)) break;
								if (e.cell[CellId].row != row) break;
								e.text[i].fid = fid;
							}
						}
					}
				}
				// When the previous line belongs to another frame and does not end with the
				// paragraph character, a one-character paragraph line is inserted before this one,
				// and l, InsLine and CurLine all move forward by one.
				if (l > 0 && e.text[l - 1].fid > 0 && e.text[l - 1].fid != e.text[l].fid && e.text[l - 1].len > 0)
				{
					len = e.text[l - 1].len;		// We need an empty paragraph, because this one is inside a frame
					Text = e.text[l - 1].txt;
					ch = Text[len - 1];
					if (ch != e.ParaChar)
					{
						MoveLineArrays(l, 1, 'B');
						e.text[l].cid = 0;
						e.text[l].flags = 1;
						LineAlloc(l, 0, 1);
						Text = e.text[l].txt;
						Text[0] = e.ParaChar;
						l++;
						rtf.InsLine = l;
						e.CurLine++;
					}
				}
			}

			if (True(rtf.TagId)) ApplyRtfTagId(rtf, l);
			if (Result)
			{
				var name = "Section" + e.WrapSect;
				SetTag(l, 0, 4, name, null, e.WrapSect);
			}

			rtf.SomeTextRead = true;
			rtf.FirstTbLine = false;
			if (rtf.FieldId > 0) rtf.FieldResultTextFound = true;
			rtf.TextLine = l;
			// FirstLine -1 means the shape has no lines yet, so the first line sets both ends and
			// later lines only extend LastLine.
			if (rtf.group[group.ShapeGroup].XmlShape.FirstLine == -1) rtf.group[group.ShapeGroup].XmlShape.LastLine = rtf.group[group.ShapeGroup].XmlShape.FirstLine = l;
			else rtf.group[group.ShapeGroup].XmlShape.LastLine = l;
			e.CurLine++;
			return true;
		}

		//------------------------------------------------------------------------
		// GetRtfFontId
		//------------------------------------------------------------------------
		internal int GetRtfFontId(tc.ClsRtf rtf, ref tc.StrRtfGroup group)
		{
			int fid;
			int newFont = 0;
			int PointSize2;
			int i;
			string TypeFace;
			int Style, CharSet;
			int FieldId;
			bool IsDoubleByte = false, IsType3 = false;
			bool IsHangul = false, IsArabic = false;
			System.Drawing.Color TextBkColor;
			int TextAngle, TextAngle2;

			// In XML input the group takes the current RTF field id before matching.
			if (rtf.InXml) group.FieldId = rtf.FieldId;

			// With style bit 4096 set and 2048 clear, the group's look is reloaded from the
			// footnote restore font, keeping FNOTEALL bits from the group and FNOTENONE bits from
			// the font; the restore id is then cleared so this happens once.
			if (True(group.style & 4096) && False(group.style & 2048) &&
			    e.FootnoteRestFont > 0 && e.FootnoteRestFont < e.TotalFonts)
			{
				group.style = (group.style & FNOTEALL) | (e.TerFont[e.FootnoteRestFont].style & FNOTENONE);
				group.TextColor = e.TerFont[e.FootnoteRestFont].TextColor;
				group.TextBkColor = e.TerFont[e.FootnoteRestFont].TextBkColor;
				group.UlineColor = e.TerFont[e.FootnoteRestFont].UlineColor;
				// TwipsSize is divided by 10 here and multiplied by 10 below, so a 240-twip font
				// comes back as 240.
				group.PointSize2 = e.TerFont[e.FootnoteRestFont].TwipsSize / 10;
				group.TypeFace = e.TerFont[e.FootnoteRestFont].TypeFace;
				e.FootnoteRestFont = 0;
			}

			TextAngle = group.TextAngle;
			if (e.RtfCurCellId > 0)
			{
				TextAngle2 = e.cell[e.RtfCurCellId].TextAngle;
				if (e.RtfCurCellId != 0 && TextAngle2 != 0) TextAngle = TextAngle2;
			}

			TypeFace = group.TypeFace;
			if (TypeFace.Length == 0) TypeFace = e.TerArg.FontTypeFace;

			// Size in twips: group value 20 gives 200; 0 defaults to 240; the result is clamped to
			// MinTwipsSize and, when MaxTwipsSize is positive, to that maximum.
			PointSize2 = group.PointSize2 * 10;
			if (PointSize2 == 0) PointSize2 = 240;
			if (PointSize2 < e.MinTwipsSize) PointSize2 = e.MinTwipsSize;
			if (e.MaxTwipsSize > 0 && PointSize2 > e.MaxTwipsSize) PointSize2 = e.MaxTwipsSize;

			CharSet = group.CharSet;

			int CharType = group.CharType;
			// CharType 3 is treated as 1 when conversion did not shorten the text (gflags2 bit 16
			// clear) and the first buffered character is below 256.
			if (CharType == 3 && False(group.gflags2 & 16) && rtf.OutBufLen > 0)
			{
				if (rtf.OutBuf[0] < 256)
					CharType = 1;
			}
			if (rtf.InXml && rtf.OutBufLen > 0 && rtf.OutBuf[0] > 255) rtf.OutBufHasUnicode = true;

			if (rtf.OutBufHasUnicode && rtf.OutBufLen > 0)
			{
				// Script detection looks only at the first buffered character.
				char ch = rtf.OutBuf[0];
				bool dBYTESET = false;

				if (ch > 0x2E00)
				{
					dBYTESET = (ch >= 0x2E00 && ch <= 0x9FAF) ||
					           (ch >= 0xF900 && ch < 0xFAFF) ||
					           (ch >= 0xFE30 && ch < 0xFE4F) ||
					           (ch >= 0xFF00 && ch < 0xFFEF);
					if (!dBYTESET) dBYTESET = ch >= 0x4E00 && ch <= 0xA7FF;
				}
				if (dBYTESET) IsType3 = true; else IsDoubleByte = true;
				if (ch >= 0xAC00 && ch <= 0xD7AF) IsHangul = true;
				if (ch >= FFLAG_MASK && ch <= 0x6FF) IsArabic = true;
			}
			else if (CharType == 2 || (rtf.OutBuf != null && rtf.OutBuf.Length > 0 && rtf.OutBuf[0] >= 256)) IsDoubleByte = true;
			// Double-byte handling needs a non-empty Hi typeface; without one the regular typeface
			// is kept.
			if (IsDoubleByte && (group.TypeFaceHi == null || group.TypeFaceHi.Length == 0)) IsDoubleByte = false;

			// An explicit CharType 3 with a DB typeface wins over double-byte when the buffer has
			// no Unicode.
			if (CharType == 3 && group.TypeFaceDB != null && group.TypeFaceDB.Length > 0 && !rtf.OutBufHasUnicode)
			{
				IsType3 = true;
				IsDoubleByte = false;
			}

			if (IsDoubleByte)
			{
				TypeFace = group.TypeFaceHi;
				CharSet = group.CharSetHi;
			}
			else if (IsType3)
			{
				TypeFace = group.TypeFaceDB;
				CharSet = group.CharSetDB;
			}

			// For right-to-left text the Cs typeface is used only when its charset is 178 or 177.
			if (group.rtlch && group.TypeFaceCs.Length > 0)
			{
				if (group.CharSetCs == 178 || group.CharSetCs == 177)
				{
					TypeFace = group.TypeFaceCs;
					CharSet = group.CharSetCs;
				}
			}

			// Fallback order for right-to-left text: previous charset, CharSetHi, CharSetDB, then
			// 178 when the first character was classed as Arabic and otherwise 177.
			if (group.rtlch && (CharSet != 178 && CharSet != 177))
			{
				CharSet = group.PrevCharSet;
				if (CharSet != 178 && CharSet != 177) CharSet = group.CharSetHi;
				if (CharSet != 178 && CharSet != 177) CharSet = group.CharSetDB;
				if (CharSet != 178 && CharSet != 177)
				{
					if (IsArabic) CharSet = 178; else CharSet = 177;
				}
			}
			else
			{
				if (IsHangul && (CharSet == 0 || CharSet == 1)) CharSet = 129; // This is the special HangeulCharSet. If no charset is given on a hangeul font or chars, we use this charset.
			}

			if (CharSet == 1 && group.CharType == 1 && !IsDoubleByte && !IsType3 && !group.rtlch) CharSet = 0; // Always use CharSet=0 for ASCII-Content, because Typeface-Name replacement can calculate the CharSet wrongly (and non-arabic characters are displayed wrongly if CharSet is wrong)
			// The chosen charset is kept on the group as the first fallback for the next call.
			group.PrevCharSet = CharSet;

			Style = group.style;
			// Style bits listed in RestrictStyles are removed before matching, so fonts never
			// carry them.
			tc.ResetUintFlag(ref Style, e.RestrictStyles);
			// InitFieldId 2 carries style bit 8192 and the initial AuxId into the group; any
			// positive InitFieldId replaces the group's field id.
			if (rtf.InitFieldId == 2)
			{
				if (True(rtf.InitStyle & 8192)) Style |= 8192;
				group.AuxId = rtf.InitAuxId;
			}

			if (rtf.InitFieldId > 0)
				FieldId = rtf.InitFieldId;
			else
				FieldId = group.FieldId;

			// A character pattern with a non-white pattern color supplies the background color
			// instead of TextBkColor.
			if (group.CharBkPat != 0 && !IsSameColor(group.CharPatBC, tc.CLR_WHITE))
				TextBkColor = group.CharPatBC;
			else
				TextBkColor = group.TextBkColor;

			// Revision fields are reset on the group when it is not revised, deleted or
			// reformatted, so matching compares zeros and nulls.
			if (!group.revised) { group.InsRev = 0; group.InsTime = null; } // set to no ins-rev. if the text is not inserted.
			if (!group.deleted) { group.DelRev = 0; group.DelTime = null; }
			if (!group.FontChanged) { group.FmtRev = 0; group.FmtTime = null; group.FmtOrigFont = 0; }

			// Linear search for the first in-use font equal in every attribute; a requested
			// CharSet of 1 matches any charset and typefaces compare case-insensitively; if
			// nothing matches, fid ends equal to TotalFonts.
			for (fid = 0; fid < e.TotalFonts; fid++)
			{
				if (False(e.TerFont[fid].InUse)) continue;
				if (e.TerFont[fid].TwipsSize != PointSize2) continue;
				if (e.TerFont[fid].style != Style) continue;
				if (e.TerFont[fid].TextColor != group.TextColor) continue;
				if (e.TerFont[fid].TextBkColor != TextBkColor) continue;
				if (e.TerFont[fid].UlineColor != group.UlineColor) continue;
				if (e.TerFont[fid].CharStyId != group.CharStyId) continue;
				if (e.TerFont[fid].ParaStyId != group.ParaStyId) continue;
				if (e.TerFont[fid].expand != group.expand) continue;
				if (e.TerFont[fid].ScaleX != group.CharScaleX) continue;
				if (e.TerFont[fid].rtlch != group.rtlch) continue;
				if (e.TerFont[fid].flow != group.CharFlow) continue;
				if (e.TerFont[fid].lang != group.lang) continue;
				if (e.TerFont[fid].FieldId != FieldId) continue;
				if (e.TerFont[fid].AuxId != group.AuxId) continue;
				if (e.TerFont[fid].CharId != group.CharId) continue;
				if (e.TerFont[fid].offset != group.offset) continue;
				if (e.TerFont[fid].TextAngle != group.TextAngle) continue;
				if (e.TerFont[fid].TempStyle != 0) continue;
				if (FieldId > 0 && !IsSameFieldCode(e.TerFont[fid].FieldCode, rtf.FieldCode)) continue;
				if (e.TerFont[fid].CharSet != CharSet && CharSet != 1) continue;
				if (strcmpi(e.TerFont[fid].TypeFace, TypeFace) != 0) continue;

				if (e.TerFont[fid].InsRev != group.InsRev) continue;
				if (!tc.ClsDateTime.Same(e.TerFont[fid].InsTime, group.InsTime)) continue;
				if (e.TerFont[fid].DelRev != group.DelRev) continue;
				if (!tc.ClsDateTime.Same(e.TerFont[fid].DelTime, group.DelTime)) continue;
				if (e.TerFont[fid].FmtRev != group.FmtRev) continue;
				if (!tc.ClsDateTime.Same(e.TerFont[fid].FmtTime, group.FmtTime)) continue;
				if (e.TerFont[fid].FmtOrigFont != group.FmtOrigFont) continue;
				if (!IsSameStoryIds(e.TerFont[fid].StoryIds, rtf.StoryIds)) continue;
				break;
			}

			newFont = fid;
			// No match: the first unused slot is reused, otherwise a new slot is appended, growing
			// a full table by a third plus one, e.g. MaxFonts 30 gives 41.
			if (newFont == e.TotalFonts)		// Nothing found
			{
				for (fid = 0; fid < e.TotalFonts; fid++) if (False(e.TerFont[fid].InUse)) break;
				newFont = fid;
				if (newFont == e.TotalFonts)
				{
					if (e.TotalFonts >= e.MaxFonts)
					{
						var nsize = e.MaxFonts + e.MaxFonts / 3 + 1;
						if (nsize <= e.TotalFonts) nsize = e.TotalFonts + 1;
						ExpandFontTable(nsize);
					}
					newFont = e.TotalFonts;
					e.TotalFonts++;
				}

				// Slot 0 is never filled here; when newFont is 0 it is returned unchanged.
				if (newFont != 0)
				{
					InitTerObject(newFont);
					e.TerFont[newFont].InUse = true;

					e.TerFont[newFont].TypeFace = TypeFace;
					e.TerFont[newFont].TwipsSize = PointSize2;
					e.TerFont[newFont].TextColor = group.TextColor;
					e.TerFont[newFont].TextBkColor = TextBkColor;
					e.TerFont[newFont].UlineColor = group.UlineColor;
					e.TerFont[newFont].style = Style;
					e.TerFont[newFont].FieldId = FieldId;
					e.TerFont[newFont].AuxId = group.AuxId;
					e.TerFont[newFont].CharId = group.CharId;
					e.TerFont[newFont].lang = group.lang;
					e.TerFont[newFont].offset = group.offset;
					e.TerFont[newFont].TextAngle = group.TextAngle;
					e.TerFont[newFont].CharStyId = group.CharStyId;
					e.TerFont[newFont].ParaStyId = group.ParaStyId;
					e.TerFont[newFont].expand = group.expand;
					e.TerFont[newFont].ScaleX = group.CharScaleX;
					e.TerFont[newFont].rtlch = group.rtlch;
					e.TerFont[newFont].flow = group.CharFlow;
					e.TerFont[newFont].CharSet = (byte)CharSet;
					if (FieldId != 0 && rtf.FieldCode != null)
					{
						e.TerFont[newFont].FieldCode = rtf.FieldCode;
					}
					else
						e.TerFont[newFont].FieldCode = null;
					if (rtf.StoryIds != null)
					{
						e.TerFont[newFont].StoryIds = rtf.StoryIds;
					}
					else
						e.TerFont[newFont].StoryIds = null;

					var FontFamily = group.FontFamily;
					if (IsDoubleByte && group.FontFamilyHi != null && group.FontFamilyHi.Length > 0) FontFamily = group.FontFamilyHi;
					// Family names map to 16, 32, 48, 64 or 80 in a case-insensitive compare; any
					// other name gives 0.
					if (strcmpi(FontFamily, "Roman") == 0)
						i = 16;
					else if (strcmpi(FontFamily, "swiss") == 0)
						i = 32;
					else if (strcmpi(FontFamily, "modern") == 0)
						i = 48;
					else if (strcmpi(FontFamily, "script") == 0)
						i = 64;
					else if (strcmpi(FontFamily, "decor") == 0)
						i = 80;
					else i = 0;
					e.TerFont[newFont].FontFamily = (byte) i;
					e.TerFont[newFont].InsRev = group.InsRev;
					// Revision times are copied so the font does not share them with the group.
					e.TerFont[newFont].InsTime = group.InsTime == null ? null : group.InsTime.Copy();
					e.TerFont[newFont].DelRev = group.DelRev;
					e.TerFont[newFont].DelTime = group.DelTime == null ? null : group.DelTime.Copy();
					e.TerFont[newFont].FmtRev = group.FmtRev;
					e.TerFont[newFont].FmtTime = group.FmtTime == null ? null : group.FmtTime.Copy();
					e.TerFont[newFont].FmtOrigFont = group.FmtOrigFont;
					// If the font cannot be created, 0 is returned instead of the new slot.
					if (!CreateOneFont(e.TerGr, newFont, true)) newFont = 0;
				}
			}

			return newFont;
		}

		//--------------------------------------------------------------------
		// ImportRtfPicture
		// This function inserts a picture into a position in a line.
		//--------------------------------------------------------------------
		internal bool ImportRtfPicture(ref tc.StrRtfGroup group, tc.StrRtfPict pic)
		{
			int Obj, lno;
			char[] txt;
			UInt16[] fmt;
			var rtf = group.rtf;

			// gflags2 bit 8192 first removes the previous picture, and the bit is cleared so this
			// happens once.
			if (True(group.gflags2 & 8192))
			{
				DeletePrevPict(rtf);
				tc.ResetUintFlag(ref group.gflags2, 8192);
			}

			// An existing picture id is reused; otherwise a free object slot is taken, and gflags
			// bit 1024 hands that slot to BuildRtfAnimSeq and returns its result without creating
			// a line.
			if (pic.PictId > 0)
				Obj = e.CurObject = pic.PictId;
			else
			{
				if ((Obj = FindOpenSlot()) == -1) return false;
				e.CurObject = Obj;
				if (True(group.gflags & 1024)) return BuildRtfAnimSeq(ref group, pic, Obj);
			}

			// The insertion line is fetched after the object slot is chosen, so a failure here
			// returns false with CurObject already set.
			if (-1 == (lno = GetRtfInsertionLine(rtf))) return false;

			e.TerFont[e.CurObject].AuxId = group.AuxId;
			SetRtfParaFID(lno, ref group);
			LineAlloc(lno, 0, 1);

			txt = e.text[lno].txt;
			// A picture line holds one character whose per-character format entry is the object
			// id.
			txt[0] = '\u0018';
			fmt = OpenCfmt(lno);
			fmt[0] = (UInt16)Obj;
			CloseCfmt(lno);

			e.text[lno].y = 0;
			e.text[lno].x = 0;

			if (e.RtfCurCellId < 0) e.RtfCurCellId = 0;
			e.text[lno].cid = e.RtfCurCellId;
			SetRtfParaId(lno, ref group);

			// Only new objects are built here, and this happens before the line height is read
			// from the object.
			if (pic.PictId <= 0) BuildRtfPicture(ref group, pic, Obj);
			e.text[lno].height = e.TerFont[Obj].height;

			bool CreateFramePict = false;
			// A frame is built for shape type 75 or 201 unless gflags bit 256 is set, and for
			// PictType 11 outside XML.
			if (False(group.gflags & 256) && (group.shape.type == 75 || group.shape.type == 201)) CreateFramePict = true;
			if (e.TerFont[Obj].PictType == 11 && rtf.InXml == false) CreateFramePict = true;
			if (CreateFramePict)
			{
				BuildRtfPictFrame(ref group, Obj);
				rtf.PictFrameLine = lno;
				rtf.PictFrameCol = 0;	// just reset
			}

			if (True(rtf.TagId)) ApplyRtfTagId(rtf, lno);
			rtf.SomeTextRead = true;
			rtf.FirstTbLine = false;
			rtf.flags2 |= 0x400;
			tc.ResetUintFlag(ref rtf.flags1, 32);
			if (rtf.FieldId > 0) rtf.FieldResultTextFound = true;
			rtf.TextLine = lno;
			
			// The shape's line range is updated only when this XmgFlags bit is set, unlike text
			// lines, which always update it.
			if (True(group.XmgFlags & 1073741824))
			{
				if (rtf.group[group.ShapeGroup].XmlShape.FirstLine == -1) rtf.group[group.ShapeGroup].XmlShape.FirstLine = rtf.group[group.ShapeGroup].XmlShape.LastLine = lno;
				else rtf.group[group.ShapeGroup].XmlShape.LastLine = lno;
			}
			e.CurLine++;
			return true;
		}

		//--------------------------------------------------------------------
		// DeletePrevPict
		// Just in case, we are going to insert a shape which comes right after
		// the already inserted picture
		//--------------------------------------------------------------------
		internal bool DeletePrevPict(tc.ClsRtf rtf)
		{
			// Searches back from the line before CurLine for a one-character line whose font has
			// style bit 128, removes that character and its object, and stops after the first one;
			// true is returned even when none is found.
			for (int lno = e.CurLine - 1; lno >= 0; lno--)
			{
				if (e.text[lno].len == 1)
				{
					var fmt = OpenCfmt(lno);
					int nFontId = fmt[0];
					CloseCfmt(lno);
					if (True(e.TerFont[nFontId].style & 128))
					{
						MoveLineData(lno, 0, 1, 'D');
						DeleteTerObject(nFontId);
						break;
					}
				}
			}
			return true;
		}

		//--------------------------------------------------------------------
		// BeginRtfCommentedText, EndRtfCommentedText
		//--------------------------------------------------------------------
		internal bool BeginRtfCommentedText(tc.ClsRtf rtf)
		{
			int level = 0;
			int storyid;
			string RtfId = "";

			// The current group level is recorded so reading stops when the group holding this tag
			// closes.
			level = rtf.GroupLevel;

			while (true)
			{
				if (!GetRtfWord(rtf)) return false;
				if (rtf.GroupBegin) continue;
				if (rtf.GroupEnd) { if (rtf.GroupLevel < level) break; continue; }
				// Only the first non-control word is kept as the comment id; later words are read
				// and ignored.
				if (!rtf.IsControlWord && RtfId.Length == 0) RtfId = rtf.CurWord;
			}
			if (RtfId.Length > 0)
			{
				// A comment story is created only when an id was read and a story slot above 0 is
				// available; its id is added to StoryIds, which new fonts copy and matching
				// compares.
				storyid = GetStorySlot();
				if (storyid > 0)
				{
					e.story[storyid].InUse = true;
					e.story[storyid].type = StoryType.Comment;
					e.story[storyid].RtfId = ToInt(RtfId);
					rtf.StoryIds = AddStoryId(storyid, rtf.StoryIds);
					rtf.StoryId = 0;
				}
			}
			return true;
		}

		internal bool EndRtfCommentedText(tc.ClsRtf rtf)
		{
			int i;
			int level = 0;
			int id;
			string RtfId = "";

			level = rtf.GroupLevel;

			while (true)
			{
				if (!GetRtfWord(rtf)) return false;
				if (rtf.GroupBegin) continue;
				if (rtf.GroupEnd) { if (rtf.GroupLevel < level) break; continue; }
				if (!rtf.IsControlWord && RtfId.Length == 0) RtfId = rtf.CurWord;
			}

			if (RtfId.Length > 0)
			{
				id = ToInt(RtfId);
				// Stories are searched from 1 by numeric RTF id; a match becomes the current
				// StoryId and is removed from StoryIds, and nothing changes when none is found.
				for (i = 1; i < e.TotalStories; i++) if (e.story[i].RtfId == id) break;
				if (i < e.TotalStories)
				{
					rtf.StoryId = i;
					rtf.StoryIds = RemoveStoryId(i, rtf.StoryIds);
				}
			}
			return true;
		}

	}
}
