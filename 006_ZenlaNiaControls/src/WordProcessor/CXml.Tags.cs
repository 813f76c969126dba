/*
 * Translates the elements of a Word XML package into the editor's text stream, one element open or
 * close at a time. The state is a stack of group records in rtf.group, indexed by GroupLevel. Many
 * elements push a copy of the current group when they open and pop it when they close, so
 * formatting and flags set inside an element are discarded when it ends. Bit flags on the current
 * group route nested elements to specialised handlers before the name checks run. Footnote,
 * endnote and comment bodies are read inline by switching rtf.XmFile and processing the other
 * package part, then restoring the saved value.
 */
using ZenlaNia.Drawing;
using System.IO.Compression;
using System.Net.Sockets;

namespace ZenlaNia.Controls.WordProcessor;

partial class CXml : COp
{
	/// <summary>
	/// Handles one element event: begin is true for an opening tag and false for a closing one.
	/// Returns false only when sending pending text fails partway through; every other path,
	/// including ignored or skipped nodes, returns true.
	/// </summary>
	internal bool ProcessXmlTag(tc.ClsRtf rtf, bool begin, string ele, int EleLen)
	{
		// cgrp aliases rtf.group, so entries pushed later through rtf.group are also reached
		// through cgrp.
		tc.StrRtfGroup[] cgrp = rtf.group;
		// lvl is the level on entry. Branches that push a level reassign it, and those that do not
		// use rtf.GroupLevel directly.
		int lvl = rtf.GroupLevel;
		string	val = "";
		bool	textbox, skipcell;
		// Set by w:drawing, w:pict and w:object inside a text box, so picture routing still
		// applies where the textbox test below fails.
		bool	xsethdr = (True(cgrp[lvl].XmgFlags2 & 16777216));
		bool	footnump;
		bool	skipsdt;

		if (IgnoreXmlNode(rtf, begin, ele))
			return true;
		// Of an mc:AlternateContent one form is read: its mc:Choice of a drawing shape (Requires wps:
		// a text box, say), which flag 512 notes, else its mc:Fallback (a legacy pict or picture).
		string needs;
		if (begin && XmlCmp(ele, EleLen, "mc:Choice"))
		{
			if (!XmlAttribQ(rtf, "Requires", out needs) || strcmpi(needs, "wps") != 0)
				return SkipXmlNode(rtf, "mc:Choice");
			cgrp[lvl].XmgFlags2 |= 512;
		}
		else if (begin && XmlCmp(ele, EleLen, "mc:Fallback") && True(cgrp[lvl].XmgFlags2 & 512))
		{
			tc.ResetUintFlag(ref cgrp[lvl].XmgFlags2, 512);
			return SkipXmlNode(rtf, "mc:Fallback");
		}

		// textbox is false only when the group carries flag 1073741824 and the element is not
		// w:txbxContent. In that case the w:pict and w:object branches route only if xsethdr is
		// set.
		textbox = true;
		if (True(cgrp[lvl].XmgFlags & 1073741824) && !XmlCmp(ele, EleLen, "w:txbxContent"))
			textbox = false;

		// Under flag 32, every element except w:tc bypasses the cell, row and table handlers.
		skipcell = ((True(cgrp[lvl].XmgFlags2 & 32)) && !XmlCmp(ele, EleLen, "w:tc"));
		// In the note part (XmFile 10), runs and text that carry the note-id state fall through to
		// the ordinary w:r and w:t branches instead of DoXmlFNote.
		footnump = ((rtf.XmFile == 10) ? (cgrp[lvl].InFNoteId && (XmlCmp(ele, EleLen, "w:r") || XmlCmp(ele, EleLen, "w:t"))) : false);
		// Content-control elements, and everything inside w:sdtPr (flag 2097152), bypass the table
		// and form-field handlers so the w:sdt branches below see them.
		skipsdt = (((XmlCmp(ele, EleLen, "w:sdt") || XmlCmp(ele, EleLen, "w:sdtPr")) || True(cgrp[lvl].XmgFlags2 & 2097152)));

		if (textbox)
			val = "";

		// Routing is checked in order, and the first match wins. The part being read (rtf.XmFile)
		// is checked first, then the group's "inside" flags, then the element name. A child of
		// w:rPr therefore goes to DoXmlCharFmt even when its name matches a branch further down.
		if (rtf.XmFile == 5)
		{
			return DoXmlRels(rtf, begin, ele, EleLen);
		}
		else if (rtf.XmFile == 8)
		{
			return DoXmlTheme(rtf, begin, ele, EleLen);
		}
		else if (rtf.XmFile == 7)
		{
			return DoXmlSettings(rtf, begin, ele, EleLen);
		}
		else if (rtf.XmFile == 6)
		{
			return DoXmlActiveX(rtf, begin, ele, EleLen);
		}
		else if (rtf.XmFile == 11)
		{
			return DoXmlComment(rtf, begin, ele, EleLen);
		}
		else if (rtf.XmFile == 9)
		{
			return DoXmlListTable(rtf, begin, ele, EleLen);
		}
		else if (rtf.XmFile == 10 && !footnump)
		{
			return DoXmlFNote(rtf, begin, ele, EleLen);
		}
		else if (True(cgrp[lvl].XmgFlags & 4))
		{
			// Flag 4 is set by w:rPr, flag 8 by w:pPr and flag 512 by w:styles, so those subtrees,
			// including their closing tags, go to the matching reader.
			return DoXmlCharFmt(rtf, begin, ele, EleLen);
		}
		else if (True(cgrp[lvl].XmgFlags & 8))
		{
			return DoXmlParaFmt(rtf, begin, ele, EleLen);
		}
		else if (True(cgrp[lvl].XmgFlags & 512))
		{
			return DoXmlStyleSheet(rtf, begin, ele, EleLen);
		}
		else if (True(cgrp[lvl].XmgFlags & 33554432))
		{
			// The picture flags are set on the level pushed by w:drawing, w:pict or w:object, so
			// they last only until that element closes.
			return DoXmlDrawing(rtf, begin, ele, EleLen);
		}
		else if (True(cgrp[lvl].XmgFlags & 524288) && (textbox || xsethdr))
		{
			return DoXmlPict(rtf, begin, ele, EleLen);
		}
		else if (True(cgrp[lvl].XmgFlags2 & 1) && (textbox || xsethdr))
		{
			return DoXmlPict(rtf, begin, ele, EleLen);
		}
		else if (True(cgrp[lvl].XmgFlags & 4194304))
		{
			// Flag 4194304 is set by w:sectPr, and all of its children go to DoXmlSectFmt.
			return DoXmlSectFmt(rtf, begin, ele, EleLen);
		}
		else if (True(cgrp[lvl].XmgFlags2 & 64) && !skipcell && !skipsdt)
		{
			return DoXmlCell(rtf, begin, ele, EleLen);
		}
		else if (True(cgrp[lvl].XmgFlags2 & 128) && !skipcell && !skipsdt)
		{
			return DoXmlRow(rtf, begin, ele, EleLen);
		}
		else if (True(cgrp[lvl].XmgFlags2 & 256) && !skipcell && !skipsdt)
		{
			return DoXmlTable(rtf, begin, ele, EleLen);
		}
		else if (True(cgrp[lvl].XmgFlags2 & 131072) && !skipsdt)
		{
			// Flag 131072 is set by w:ffData, so the form-field description is read by
			// DoXmlFormField.
			return DoXmlFormField(rtf, begin, ele, EleLen);
		}
		else if (XmlCmp(ele, EleLen, "w:t") || XmlCmp(ele, EleLen, "w:delText"))
		{
			if (begin)
			{
				// Text bound to a content control (stored by w:dataBinding) replaces the first
				// text element. It is sent once, then cleared from SdtLevel up to the current
				// level so that later w:t elements in the same control do not resend it.
				if ((True(cgrp[lvl].XmgFlags2 & 1048576))&& cgrp[lvl].pSdtText != null)
				{
					int lvl2 = cgrp[lvl].SdtLevel;
					
					SendXmlWideText(rtf, cgrp[lvl].pSdtText);
					for (int j = lvl2; j <= lvl; j++)
					{
						cgrp[j].pSdtText = null;
						cgrp[j].SdtTextLen = 0;
					}
				}

				// XmFlags bit 1 marks that character data belongs to a text element until the
				// closing tag clears it.
				rtf.XmFlags |= 1;
				// Deleted text is flagged only inside an open w:del, which sets DelRev.
				if (cgrp[lvl].DelRev > 0 && XmlCmp(ele, EleLen, "w:delText"))
				{
					cgrp[lvl].deleted = true;
				}
			}
			else
			{
				// The closing tag flushes whatever text accumulated in OutBuf. A failed send
				// aborts the whole parse.
				if (rtf.OutBufLen > 0)
				{
					if (!SendRtfText(rtf))
						return false;
				}
				tc.ResetUintFlag(ref rtf.XmFlags, 1);
			}
		}
		else if (XmlCmp(ele, EleLen, "w:r"))
		{
			if (begin)
			{
				// Each run gets its own copy of the group, so run properties die with the run.
				// When the stack is full, the flag goes onto the current level instead.
				if (rtf.GroupLevel + 1 < MAX_RTF_GROUPS)
				{
					rtf.GroupLevel++;
					rtf.group[rtf.GroupLevel] = rtf.group[rtf.GroupLevel - 1].Copy();
				}

				// Flag 1 marks "inside a run". Fields, breaks, comment and note references act
				// only where it is set.
				cgrp[rtf.GroupLevel].XmgFlags |= 1;
			}
			else
			{
				// A run that follows a footnote or endnote reference with customMarkFollows
				// carries the note id and the note style bits (2048 or 32768, together 34816).
				// Those values are saved before the pop discards the run level.
				bool	donote = (True(cgrp[lvl].NoteTextStyle & 34816) && cgrp[lvl].NoteId.Length > 0);
				int		notestyle = 0;
				string	noteid = "";
				bool	inidnote = false;

				if (donote)
				{
					noteid = cgrp[lvl].NoteId;
					notestyle = cgrp[lvl].NoteTextStyle;
					inidnote = cgrp[lvl].InFNoteId;
				}

				if (rtf.GroupLevel > 0)
					rtf.GroupLevel--;

				// After the custom mark run closes, a fresh level is pushed with the note style,
				// the matching notes part is read inline as XmFile 10, and XmFile and the level
				// are restored.
				if (donote)
				{
					string	fnpath = (True(cgrp[lvl].NoteTextStyle & 2048) ? "word/footnotes.xml" : "word/endnotes.xml");
					int		svfile = rtf.XmFile;

					if (rtf.GroupLevel + 1 < MAX_RTF_GROUPS)
					{
						rtf.GroupLevel++;
						rtf.group[rtf.GroupLevel] = rtf.group[rtf.GroupLevel - 1].Copy();
						lvl = rtf.GroupLevel;
					}

					cgrp[lvl].style |= notestyle;
					cgrp[lvl].InFNoteId = inidnote;
					cgrp[lvl].NoteId = noteid;
					rtf.XmFile = 10;

					ProcessXmlInnerFile(rtf, rtf.InputType, rtf.XmlInFile, rtf.XmlBuf, fnpath, true);

					rtf.XmFile = svfile; 
					if (rtf.GroupLevel > 0)
						rtf.GroupLevel--;
				}
			}
		}
		else if (XmlCmp(ele, EleLen, "w:sdt"))
		{
			if (begin)
			{
				// SdtLevel records where the control starts, so bound text can be copied to, and
				// cleared from, every level between it and the current one.
				cgrp[lvl].SdtLevel = lvl;
				cgrp[lvl].pSdtText = null;
				cgrp[lvl].SdtTextLen = 0;
				cgrp[lvl].XmgFlags2 |= 524288;
				// 7340032 clears bits 1048576, 2097152 and 4194304 together. 268435456 is the
				// "checkbox already read" mark tested by w:sym.
				tc.ResetUintFlag(ref cgrp[lvl].XmgFlags2, 7340032);
				tc.ResetUintFlag(ref cgrp[lvl].XmgFlags2, 268435456);
			}
			else
			{
				cgrp[lvl].pSdtText = null;
				cgrp[lvl].SdtTextLen = 0;
				// 7864320 is the opening mask plus 524288, so the "inside a content control" flag
				// is also dropped when it ends.
				tc.ResetUintFlag(ref cgrp[lvl].XmgFlags2, 7864320);
				tc.ResetUintFlag(ref cgrp[lvl].XmgFlags2, 268435456);
			}
		}
		else if (XmlCmp(ele, EleLen, "w:sdtpr"))
		{
			if (begin)
				cgrp[lvl].XmgFlags2 |= 2097152;
			else
				tc.ResetUintFlag(ref cgrp[lvl].XmgFlags2, 2097152);
		}
		else if (XmlCmp(ele, EleLen, "w:dataBinding"))
		{
			// Bindings are resolved only inside a w:sdt.
			if (begin && true == True(cgrp[lvl].XmgFlags2 & 524288))
			{
				string	pxpath = "", duri, rval=null;

				if (XmlAttrib(rtf, "xpath", out pxpath) && pxpath.Length > 0)
				{
					XmlAttrib(rtf, "storeItemID", out duri);
					if (null == duri)
						duri = "";

					// The relationships list is refreshed before the custom XML parts are
					// searched.
					UpdateXmlRels(rtf);
					for (int j = 0; j < rtf.TotalXmlRels; j++)
					{
						if (!rtf.rels[j].CustomXML)
							continue;

						// First pass: only the part whose StoreItemId matches, or every custom
						// part when no storeItemID was given. On a matching part with no value at
						// the xpath, the search stops.
						if (duri.Length==0 || 0==strcmpi(rtf.rels[j].StoreItemId, duri))
						{
							if (GetXmlFileItemAttrib(rtf, rtf.InputType, rtf.XmlInFile, rtf.XmlBuf, rtf.rels[j].target, "", "", pxpath, "", out rval) && rval != null)
							{
								if (rval!=null)
								{
									// The value is stored on every level from the control's start
									// to here, with flag 1048576 marking it as pending.
									int lvl2 = cgrp[lvl].SdtLevel;

									for (int k = lvl2; k <= lvl; k++)
									{
										cgrp[k].pSdtText = rval;
										cgrp[k].SdtTextLen = rval.Length;
										cgrp[k].XmgFlags2 |= 1048576;
									}
								}
								break;
							}
							else if (duri.Length > 0)
							{
								break;
							}
						}
					}

					// Second pass: if the named part gave nothing, the first custom XML part that
					// yields a value for the xpath is used. For example, a stale storeItemID still
					// binds to any part holding the path.
					if (False(cgrp[lvl].XmgFlags2 & 1048576))
					{
						for (int j = 0; j < rtf.TotalXmlRels; j++)
						{
							if (!rtf.rels[j].CustomXML)
								continue;

							if (GetXmlFileItemAttrib(rtf, rtf.InputType, rtf.XmlInFile, rtf.XmlBuf, rtf.rels[j].target, "", "", pxpath, "", out rval) && rval != null)
							{
								if (rval != null)
								{
									int lvl2 = cgrp[lvl].SdtLevel;

									for (int k = lvl2; k <= lvl; k++)
									{
										cgrp[k].pSdtText = rval;
										cgrp[k].SdtTextLen = rval.Length;
										cgrp[k].XmgFlags2 |= 1048576;
									}
								}
								break;
							}
						}
					}
				}
			}
		}
		else if (XmlCmp(ele, EleLen, "w14:checkbox"))
		{
			// A checkbox is built only inside a content control. The picture record describes a
			// form control sized from PointSize2 times 10 in both dimensions.
			if (True(cgrp[lvl].XmgFlags2 & 524288))
			{
				if (begin)
				{
					rtf.RtfPict = default(tc.StrRtfPict).init();
					rtf.RtfPict.type = 6;
					rtf.RtfPict.FormId = -1;
					rtf.RtfPict.width = cgrp[lvl].PointSize2 * 10;
					rtf.RtfPict.height = cgrp[lvl].PointSize2 * 10;
					tc.ClsForm	frm = rtf.RtfPict.form = new tc.ClsForm();
					frm.FontId = -1;
					frm.style |= 1140850688;
					frm.ListItems = "";
					rtf.RtfPict.FormId = 3;
					frm.CtlClass = "CheckBox";
				}
				else
				{
					// On close, the form field is read into the document, and flag 268435456 tells
					// the w:sym branch to skip the control's glyph symbol.
					if (null != rtf.RtfPict.form)
					{
						cgrp[lvl].FieldGroup = lvl;
						ReadRtfFormField2(rtf, ref rtf.RtfPict);
						cgrp[lvl].XmgFlags2 |= 268435456;
					}
				}
			}
		}
		else if (XmlCmp(ele, EleLen, "w14:checked"))
		{
			if (begin && True(cgrp[lvl].XmgFlags2 & 524288))
			{
				if (null != (rtf.RtfPict.form))
				{
					// Sets the initial state of the checkbox built by w14:checkbox, if one exists.
					rtf.RtfPict.form.InitNum = (XmlAttribVal(rtf) ? 1 : 0);
				}
			}
		}
		else if (XmlCmp(ele, EleLen, "w:commentRangeStart"))
		{
			if (begin)
			{
				if (XmlAttrib(rtf, "id", out val))
				{
					int rtfid = ToInt(val);
					// GetStorySlot must return a positive slot. Otherwise the comment range is
					// ignored.
					int story = GetStorySlot();

					if (story > 0)
					{
						e.story[story] = new tc.ClsStory();	
						e.story[story].InUse = true;
						e.story[story].type = 1;
						e.story[story].RtfId = rtfid;
						// Open comment ranges are kept in rtf.StoryIds, so text inside them can be
						// given story-specific fonts by the w:p branch.
						rtf.StoryIds = AddStoryId(story, rtf.StoryIds);
						rtf.StoryId = 0;
					}
				}
			}
		}
		else if (XmlCmp(ele, EleLen, "w:commentRangeEnd"))
		{
			if (begin)
			{
				if (XmlAttrib(rtf, "id", out val))
				{
					int rtfid = ToInt(val);
					int story;

					// Stories are searched from slot 1. If no story matches the id, story equals
					// TotalStories and nothing changes.
					for (story = 1; story < e.TotalStories; story++)
						if (e.story[story].RtfId == rtfid)
							break;

					if (story < e.TotalStories)
					{
						rtf.StoryId = story;
						rtf.StoryIds = RemoveStoryId(story, rtf.StoryIds);
					}
				}
			}
		}
		else if (XmlCmp(ele, EleLen, "w:commentReference"))
		{
			// Comment references count only inside a run.
			if (begin && True(cgrp[rtf.GroupLevel].XmgFlags & 1))
			{
				if (XmlAttrib(rtf, "id", out val))
				{
					int svfile = rtf.XmFile;
					int rtfid = ToInt(val);
					int story;

					for (story = 1; story < e.TotalStories; story++)
						if (e.story[story].RtfId == rtfid)
							break;

					if (story < e.TotalStories)
						rtf.StoryId = story;

					// The comment body is read inline from comments.xml as XmFile 11, with StoryId
					// selecting the story it fills.
					rtf.XmFile = 11;

					ProcessXmlInnerFile(rtf, rtf.InputType, rtf.XmlInFile, rtf.XmlBuf, "word/comments.xml", true);

					rtf.XmFile = svfile;

					// After the comment is read, the enclosing paragraph's font, found through
					// ParaGroup, is replaced with a story font when that font already belongs to
					// stories.
					int	pid = cgrp[lvl].ParaGroup;
					if (pid >= 0 && pid <= lvl)
					{
						int fntid = cgrp[pid].ParaFontId;
						if (fntid > 0 && fntid < e.TotalFonts && e.TerFont[fntid].StoryIds!=null && ""!=e.TerFont[fntid].StoryIds)
						{
							cgrp[pid].ParaFontId = GetNewStoryFont((ushort)fntid, rtf.StoryId, 0, null, 0, 0);
						}
					}
					// StoryId is cleared after the reference, even when it was set by the matching
					// w:commentRangeEnd.
					rtf.StoryId = 0;
				}
			}
		}
		else if (XmlCmp(ele, EleLen, "w:sym"))
		{
			if (begin)
			{
				// The symbol gets its own level, so its font override ends when w:sym closes.
				if (rtf.GroupLevel + 1 < MAX_RTF_GROUPS)
				{
					rtf.GroupLevel++;
					rtf.group[rtf.GroupLevel] = rtf.group[rtf.GroupLevel - 1].Copy();
					lvl = rtf.GroupLevel;
				}

				// Skipped right after a checkbox, whose state is already represented by the form
				// field.
				if (False(rtf.group[lvl].XmgFlags2 & 268435456))
				{
					string symchar, symfont;

					if (XmlAttrib(rtf, "font", out symfont))
					{
						cgrp[lvl].TypeFace = symfont;
						cgrp[lvl].TypeFaceDB = symfont;
						cgrp[lvl].TypeFaceHi = symfont;
						cgrp[lvl].TypeFaceCs = symfont;
						SetXmlGroupFontProps(rtf);
					}

					if (XmlAttrib(rtf, "char", out symchar))
					{
						// Pending text is flushed first, and then the symbol character is sent on
						// its own.
						SendRtfText(rtf);
						char c = (char)HexToDec(symchar);
						// Codes above PS_JOIN_MASK are reduced by it before being sent.
						if (c > PS_JOIN_MASK)
							c = (char)(c - PS_JOIN_MASK);
						rtf.OutBuf = c.ToString();
						rtf.OutBufLen = 1;
						SendRtfText(rtf);
					}
				}
			}
			else
			{
				if (rtf.GroupLevel > 0)
					rtf.GroupLevel--;
			}
		}
		else if (XmlCmp(ele, EleLen, "w:del") || XmlCmp(ele, EleLen, "w:ins"))
		{
			if (begin)
			{
				int reviser = 0;
				tc.ClsDateTime rdate = new tc.ClsDateTime(), xtime = new tc.ClsDateTime();

				if (rtf.GroupLevel + 1 < MAX_RTF_GROUPS)
				{
					rtf.GroupLevel++;
					rtf.group[rtf.GroupLevel] = rtf.group[rtf.GroupLevel - 1].Copy();
					lvl = rtf.GroupLevel;
				}

				// The author name is mapped to a reviewer id and the date string to a time. Both
				// stay 0 or empty when the attribute is missing.
				if (XmlAttrib(rtf, "author", out val))
					reviser = GetXmlReviewerId(rtf, val);

				if (XmlAttrib(rtf, "date", out val))
					rdate = GetXmlReviewTime(rtf, val);

				// A deletion records only its reviser and time. An insertion also sets revised.
				// Both end when the level is popped.
				if (XmlCmp(ele, EleLen, "w:del"))
				{
					cgrp[lvl].DelRev = reviser;
					cgrp[lvl].DelTime = rdate;
				}
				else
				{
					cgrp[lvl].InsRev = reviser;
					cgrp[lvl].InsTime = rdate;
					cgrp[lvl].revised = true;
				}
			}
			else
			{
				if (rtf.GroupLevel > 0)
					rtf.GroupLevel--;
			}
		}
		else if (XmlCmp(ele, EleLen, "w:footnoteReference") || XmlCmp(ele, EleLen, "w:endnoteReference"))
		{
			// Note references are processed only inside a run.
			if (begin && True(cgrp[rtf.GroupLevel].XmgFlags & 1))
			{
				bool	foot = XmlCmp(ele, EleLen, "w:footnoteReference");
				string	id = "";
				bool	custom = false;

				if (XmlAttrib(rtf, "id", out val))
				{
					// Ids of 8 or more characters are dropped, which also disables the custom-mark
					// path.
					if (val.Length < 8)
						id = val;
				}

				// With customMarkFollows="1", no number is generated. The run is marked, and the
				// following run text becomes the mark, while the note body is read when that run
				// closes.
				if (id.Length > 0 && XmlAttrib(rtf, "customMarkFollows", out val))
				{
					if (0==strcmpi(val, "1"))
					{
						cgrp[lvl].NoteId = id;
						cgrp[lvl].NoteTextStyle = (foot ? 2048 : 32768);
						cgrp[lvl].style |= 1024;
						custom = true;
					}
				}

				if (!custom)
				{
					int nnbr = 0;
					string fnpath = (foot ? "word/footnotes.xml" : "word/endnotes.xml");
					int svfile = rtf.XmFile;

					// Numbered notes keep separate running counters. For example, a third footnote
					// sets FootnoteNo to 3, and "3" is sent twice below.
					if (foot)
					{
						rtf.FootnoteNo++;
						nnbr = rtf.FootnoteNo;
					}
					else
					{
						rtf.EndnoteNo++;
						nnbr = rtf.EndnoteNo;
					}

					// The number is sent first with style bit 1024, then again with the note style
					// bit (2048 for footnotes, 32768 for endnotes), and finally both bits are
					// cleared from the run level.
					cgrp[lvl].style |= 1024;
					rtf.OutBuf = nnbr.ToString();
					rtf.OutBufLen = rtf.OutBuf.Length;
					if (!SendRtfText(rtf))
						return false;

					tc.ResetUintFlag(ref cgrp[lvl].style, 1024);
					cgrp[lvl].style |= (foot ? 2048 : 32768);

					rtf.OutBuf = nnbr.ToString();
					rtf.OutBufLen = rtf.OutBuf.Length;
					if (!SendRtfText(rtf))
						return false;

					tc.ResetUintFlag(ref cgrp[lvl].style, 34816);

					// The note body is read on a fresh level with default fonts and the note style
					// and id, so its text does not inherit the reference run's formatting.
					if (rtf.GroupLevel + 1 < MAX_RTF_GROUPS)
					{
						rtf.GroupLevel++;
						rtf.group[rtf.GroupLevel] = rtf.group[rtf.GroupLevel - 1].Copy();
						lvl = rtf.GroupLevel;
					}

					SetRtfFontDefault(rtf, cgrp);
					cgrp[lvl].style |= (foot ? 2048 : 32768);
					cgrp[lvl].NoteId = id;
					// The notes part is parsed inline as XmFile 10. The saved file kind and the
					// level are restored afterwards.
					rtf.XmFile = 10;

					ProcessXmlInnerFile(rtf, rtf.InputType, rtf.XmlInFile, rtf.XmlBuf, fnpath, true);

					rtf.XmFile = svfile; 
					if (rtf.GroupLevel > 0)
						rtf.GroupLevel--;
				}
			}
		}
		else if (XmlCmp(ele, EleLen, "w:rPr"))
		{
			if (begin)
			{
				// Run properties are reset, and flag 4 sends the w:rPr subtree to DoXmlCharFmt.
				InitXmlRunProps(rtf);
				cgrp[lvl].XmgFlags |= 4;
			}
		}
		else if (XmlCmp(ele, EleLen, "w:tab"))
		{
			if (begin)
			{
				// A tab character is appended and sent straight away.
				rtf.OutBuf += new string('\t', 1); rtf.OutBufLen++;
				if (!SendRtfText(rtf))
					return false;
			}
		}
		else if (XmlCmp(ele, EleLen, "w:p"))
		{
			if (begin)
			{
				if (rtf.GroupLevel + 1 < MAX_RTF_GROUPS)
				{
					rtf.GroupLevel++;
					cgrp[rtf.GroupLevel] = cgrp[rtf.GroupLevel - 1].Copy();
					lvl = rtf.GroupLevel;
					// ParaGroup lets nested elements such as comment references find and update
					// this paragraph's font.
					cgrp[lvl].ParaGroup = lvl;
				}

				cgrp[rtf.GroupLevel].XmgFlags |= 2;
			}
			else
			{
				if ((True(cgrp[lvl].XmgFlags & 8388608) && False(cgrp[lvl].XmgFlags & 16777216)))
					rtf.OutBuf += new string('\u0014', 1);
				else
					rtf.OutBuf += new string(e.ParaChar, 1);

				rtf.OutBufLen++;
				// Flag 256 is set only for the send below when 262144 is present, and it is
				// cleared right after.
				if (True(cgrp[lvl].XmgFlags & 262144))
					cgrp[lvl].XmgFlags |= 256;

				// Inside open comment ranges, the paragraph font is swapped for one whose story
				// ids match rtf.StoryIds.
				int fntid = cgrp[lvl].ParaFontId;
				if (fntid > 0 && fntid < e.TotalFonts && null != rtf.StoryIds && rtf.StoryIds.Length > 0)
				{
					if (0!=strcmpi(e.TerFont[fntid].StoryIds, rtf.StoryIds))
						cgrp[lvl].ParaFontId = GetStoryFont(fntid, rtf.StoryIds);
				}

				if (!SendRtfText(rtf))
					return false;
				// After sending, character and paragraph font ids are reset, and the last font is
				// kept in PrevParaFontId.
				cgrp[lvl].CharId = 0;
				cgrp[lvl].PrevParaFontId = cgrp[lvl].ParaFontId;
				cgrp[lvl].ParaFontId = 0;
				tc.ResetUintFlag(ref cgrp[lvl].XmgFlags, 256);
				// Paragraphs carrying flag 8388608 also clear the header and footer state bits in
				// rtf.flags and rtf.flags1.
				if (True(cgrp[lvl].XmgFlags & 8388608))
				{
					rtf.flags = tc.ResetUintFlag(ref rtf.flags, 3072);
					rtf.flags1 = tc.ResetUintFlag(ref rtf.flags1, 65560);
					rtf.flags1 = tc.ResetUintFlag(ref rtf.flags1, LFLAG_FHDR_FFTR);
					rtf.flags1 = tc.ResetUintFlag(ref rtf.flags1, LFLAG_HDR_FTR);
				}

				if (rtf.GroupLevel > 0)
					rtf.GroupLevel--;
			}
		}
		else if (XmlCmp(ele, EleLen, "w:pPr"))
		{
			if (begin)
			{
				cgrp[lvl].XmgFlags |= 8;
			}
		}
		else if (XmlCmp(ele, EleLen, "w:sectPr"))
		{
			if (begin)
			{
				// A section reset comes before the border fields are cleared on all four sides,
				// and flag 4194304 routes the section properties that follow.
				ToRtfControl(rtf, "sectd", 0);
				rtf.sect.BorderType = 0;

				for (int j = 0; j < 4; j++)
					rtf.sect.BorderWidth[j] = rtf.sect.BorderSpace[j] = 0;

				rtf.sect.BorderColor = tc.CLR_AUTO;
				cgrp[lvl].XmgFlags |= 4194304;
			}
		}
		else if (XmlCmp(ele, EleLen, "w:body"))
		{
			if (begin)
			{
				if (rtf.GroupLevel + 1 < MAX_RTF_GROUPS)
				{
					rtf.GroupLevel++;
					rtf.group[rtf.GroupLevel] = rtf.group[rtf.GroupLevel - 1].Copy();
				}

				// The body level gets flag 2097152 and is initialised from style 0 before any
				// paragraph copies it.
				rtf.group[rtf.GroupLevel].XmgFlags |= 2097152;
				InitGroupFromStyle(rtf, 0, 2, true);
			}
			else
			{
				if (rtf.GroupLevel > 0)
					rtf.GroupLevel--;
			}
		}
		else if (XmlCmp(ele, EleLen, "wx:sect"))
		{
			if (begin)
			{
				if (rtf.GroupLevel + 1 < MAX_RTF_GROUPS)
				{
					rtf.GroupLevel++;
					rtf.group[rtf.GroupLevel] = rtf.group[rtf.GroupLevel - 1].Copy();
					lvl = rtf.GroupLevel;
				}

				// The same section reset as w:sectPr, but on its own pushed level and without
				// section-property routing.
				ToRtfControl(rtf, "sectd", 0);
				rtf.sect.BorderType = 0;

				for (int j = 0; j < 4; j++)
					rtf.sect.BorderWidth[j] = rtf.sect.BorderSpace[j] = 0;

				rtf.sect.BorderColor = tc.CLR_AUTO;
			}
			else
			{
				if (rtf.GroupLevel > 0)
					rtf.GroupLevel--;
			}
		}
		else if (XmlCmp(ele, EleLen, "w:fonts"))
		{
			// While inside w:fonts, flag 16 sends children to the font-table handling below.
			if (begin)
				cgrp[lvl].XmgFlags |= 16;
			else
				tc.ResetUintFlag(ref cgrp[lvl].XmgFlags, 16);
		}
		else if (XmlCmp(ele, EleLen, "w:drawing") || XmlCmp(ele, EleLen, "w:pict") || XmlCmp(ele, EleLen, "w:object"))
		{
			if (begin)
			{
				if (rtf.GroupLevel + 1 < MAX_RTF_GROUPS)
				{
					rtf.GroupLevel++;
					rtf.group[rtf.GroupLevel] = rtf.group[rtf.GroupLevel - 1].Copy();
					lvl = rtf.GroupLevel;

					if (XmlCmp(ele, EleLen, "w:drawing"))
						cgrp[lvl].XmgFlags |= 33554432;
					else if (XmlCmp(ele, EleLen, "w:pict"))
						cgrp[lvl].XmgFlags |= 524288;
					else
						cgrp[lvl].XmgFlags2 |= 1;

					if (True(cgrp[lvl].XmgFlags & 1073741824))
					{
						if (True(cgrp[lvl].XmgFlags & 524288))
							cgrp[lvl].XmgFlags2 |= 16777216;
						if (True(cgrp[lvl].XmgFlags2 & 1))
							cgrp[lvl].XmgFlags2 |= 16777216;
					}

					cgrp[lvl].XmlShape = default(tc.StrXmlShape).init();
					cgrp[lvl].XmlShape.ShapeId = "";
					cgrp[lvl].XmlShape.LineColor = tc.CLR_BLACK;
					cgrp[lvl].XmlShape.BackColor = tc.CLR_WHITE;
					cgrp[lvl].XmlShape.IsInline = true;
					cgrp[lvl].XmlShape.flags |= 16384;
					cgrp[lvl].XmlShape.flags |= 1073741824;
				}
			}
			else
			{
				if (rtf.GroupLevel > 0)
					rtf.GroupLevel--;
			}
		}
		else if (True(cgrp[lvl].XmgFlags & 16))
		{
			if (XmlCmp(ele, EleLen, "w:defaultFonts"))
			{
				if (begin)
				{
					if (XmlAttrib(rtf, "ascii", out val)) rtf.TypeFace = val;
					if (XmlAttrib(rtf, "fareast", out val)) rtf.TypeFaceDB = val;
					if (XmlAttrib(rtf, "h-ansi", out val)) rtf.TypeFaceHi = val;
					if (XmlAttrib(rtf, "cs", out val)) rtf.TypeFaceCs = val;
					// Default fonts set both the document-wide typefaces and the current group's.
					if (XmlAttrib(rtf, "ascii", out val)) cgrp[lvl].TypeFace = val;
					if (XmlAttrib(rtf, "fareast", out val)) cgrp[lvl].TypeFaceDB = val;
					if (XmlAttrib(rtf, "h-ansi", out val)) cgrp[lvl].TypeFaceHi = val;
					if (XmlAttrib(rtf, "cs", out val)) cgrp[lvl].TypeFaceCs = val;
				}
			}
			else if (XmlCmp(ele, EleLen, "w:font") || True(cgrp[lvl].XmgFlags & 32))
			{
				// Flag 32 keeps the children of a w:font element going to ReadXmlFontTable.
				ReadXmlFontTable(rtf, begin, ele, EleLen);
			}
		}
		else if (XmlCmp(ele, EleLen, "w:styles"))
		{
			if (begin)
			{
				// Flag 512 routes the rest of the styles part to DoXmlStyleSheet.
				cgrp[lvl].XmgFlags |= 512;
				cgrp[lvl].gflags |= 16;
			}
		}
		else if (XmlCmp(ele, EleLen, "w:lists"))
		{
			if (begin)
			{
				if (rtf.GroupLevel + 1 < MAX_RTF_GROUPS)
				{
					rtf.GroupLevel++;
					rtf.group[rtf.GroupLevel] = rtf.group[rtf.GroupLevel - 1].Copy();
					lvl = rtf.GroupLevel;
				}

				// Flag 8192 marks the pushed list level.
				cgrp[lvl].XmgFlags |= 8192;
			}
			else
			{
				if (rtf.GroupLevel > 0)
					rtf.GroupLevel--;
			}
		}
		else if (XmlCmp(ele, EleLen, "w:fldChar"))
		{
			// Field characters are handled only inside a run.
			if (begin && True(cgrp[lvl].XmgFlags & 1))
			{
				if (XmlAttrib(rtf, "fldCharType", out val))
				{
					if (0==strcmpi(val, "begin"))
					{
						// FieldCount tracks nesting. Only the outermost begin resets the result
						// state, and only a separate at depth 1 starts the result.
						rtf.FieldCount++;
						if (rtf.FieldCount == 1)
						{
							rtf.InFieldResult = false;
							rtf.FieldResultTextFound = false;
						}
					}
					else if (0==strcmpi(val, "end"))
					{
						// The count never drops below zero. When it reaches zero with no result
						// text and a known FieldId, one placeholder is sent: a space for FieldId
						// 13, '?' for any other.
						if (rtf.FieldCount > 0)
							rtf.FieldCount--;
						if (rtf.FieldCount == 0)
						{
							if (!rtf.FieldResultTextFound && rtf.FieldId > 0)
							{
								if (rtf.FieldId == 13)
									rtf.OutBuf += new string(' ', 1);
								else
									rtf.OutBuf += new string('?', 1);

								rtf.OutBufLen++;
								if (!SendRtfText(rtf))
									return false;
							}
							rtf.FieldId = 0;
						}
					}
					else if (0==strcmpi(val, "separate"))
					{
						if (rtf.FieldCount == 1)
						{
							rtf.InFieldResult = true;
						}
					}
				}
			}
		}
		else if (XmlCmp(ele, EleLen, "w:instrText"))
		{
			// Flag 4096 marks instruction text until it closes.
			if (begin)
				cgrp[lvl].XmgFlags |= 4096;
			else
			{
				// When the instruction closes, it is finalised. For an outermost field whose
				// FieldId is 6, InsertXmlFieldName is called.
				FixXmlFieldInst(rtf);
				tc.ResetUintFlag(ref cgrp[lvl].XmgFlags, 4096);
				if (rtf.FieldCount == 1 && rtf.FieldId == 6)
					InsertXmlFieldName(rtf);
			}
		}
		else if (XmlCmp(ele, EleLen, "w:fldSimple"))
		{
			if (begin)
			{
				// A simple field counts as one nesting level. Its instr attribute is parsed only
				// at depth 1.
				rtf.FieldCount++;
				if (rtf.FieldCount == 1)
				{
					if (XmlAttrib(rtf, "instr", out val))
					{
						rtf.InFieldResult = false;
						if (DoXmlFieldInst2(rtf, val, true))
						{
							if (rtf.FieldCount == 1 && rtf.FieldId == 6)
								InsertXmlFieldName(rtf);

							rtf.FieldResultTextFound = false;
							rtf.InFieldResult = true;
						}
					}
				}
			}
			else
			{
				// The same closing rule as w:fldChar end, but InFieldResult is also cleared.
				if (rtf.FieldCount > 0)
					rtf.FieldCount--;

				if (rtf.FieldCount == 0)
				{
					if (!rtf.FieldResultTextFound && rtf.FieldId > 0)
					{
						if (rtf.FieldId == 13)
							rtf.OutBuf += new string(' ',1);
						else
							rtf.OutBuf += new string('?', 1);

						rtf.OutBufLen++;
						if (!SendRtfText(rtf))
							return false;
					}
					rtf.FieldId = 0;
					rtf.InFieldResult = false;
				}
			}
		}
		else if (XmlCmp(ele, EleLen, "w:ffData"))
		{
			// Form data is read only for an outermost field before its result starts.
			if (begin && rtf.FieldCount == 1 && !rtf.InFieldResult)
			{
				rtf.RtfPict = default(tc.StrRtfPict).init();
				rtf.RtfPict.type = 6;
				rtf.RtfPict.FormId = -1;
				rtf.RtfPict.width = cgrp[lvl].PointSize2 * 10;
				rtf.RtfPict.height = cgrp[lvl].PointSize2 * 10;
				tc.ClsForm	frm = rtf.RtfPict.form = new tc.ClsForm();
				frm.FontId = -1;
				frm.style |= 1140850688;
				frm.ListItems = "";
				// Flag 131072 sends the w:ffData children to DoXmlFormField.
				cgrp[lvl].XmgFlags2 |= 131072;
			}
		}
		else if (XmlCmp(ele, EleLen, "w:hyperlink"))
		{
			if (begin)
			{
				// A hyperlink is treated as a field. At depth 1, its r:id is looked up in the
				// refreshed relationships and becomes a "HYPERLINK target" instruction.
				rtf.FieldCount++;
				if (rtf.FieldCount == 1)
				{
					if (XmlAttribQ(rtf, "r:id", out val))
					{
						int		i;

						UpdateXmlRels(rtf);
						for (i = 0; i < rtf.TotalXmlRels; i++)
						{
							if (0==strcmpi(rtf.rels[i].ResId, val))
								break;
						}

						if (i < rtf.TotalXmlRels)
						{
							val = "HYPERLINK ";
							val += rtf.rels[i].target;
							rtf.InFieldResult = false;
							if (DoXmlFieldInst2(rtf, val, true))
							{
								rtf.FieldResultTextFound = false;
								rtf.InFieldResult = true;
							}
						}
					}
				}
			}
			else
			{
				// The closing tag decrements the nesting count, and at zero resets the field id
				// and the result state without sending a placeholder.
				if (rtf.FieldCount > 0)
					rtf.FieldCount--;

				if (rtf.FieldCount == 0)
				{
					rtf.FieldId = 0;
					rtf.InFieldResult = false;
				}
			}
		}
		else if (XmlCmp(ele, EleLen, "w:bookmarkStart"))
		{
			if (begin)
			{
				// The bookmark is created from its name attribute. w:bookmarkEnd is not handled in
				// this method.
				if (XmlAttrib(rtf, "name", out val))
					MakeRtfBookmark(rtf, val);
			}
		}
		else if (XmlCmp(ele, EleLen, "w:br"))
		{
			bool	intex = True(cgrp[lvl].XmgFlags2 & 1048576);

			// Breaks count only inside a run and are ignored while bound content-control text is
			// pending.
			if (begin && True(cgrp[lvl].XmgFlags & 1) && !intex)
			{
				if (XmlAttrib(rtf, "type", out val))
				{
					if (0==strcmpi(val, "page"))
					{
						if (False(cgrp[lvl].InTable) && False(e.RtfInHdrFtr))
						{
							rtf.OutBuf += new string('\u000C', 1); rtf.OutBufLen++;
							SendRtfText(rtf);
						}
					}
					else if (0==strcmpi(val, "column"))
					{
						// Column breaks are dropped inside tables.
						if (!cgrp[lvl].InTable)
						{
							rtf.OutBuf += new string('\u0016', 1);
							rtf.OutBufLen++;
						}
					}
					else
					{
						rtf.OutBuf += new string('\u000F', 1);
						rtf.OutBufLen++;
					}
				}
				else
				{
					rtf.OutBuf += new string('\u000F', 1);
					rtf.OutBufLen++;
				}
			}
		}
		else if (XmlCmp(ele, EleLen, "w:softHyphen"))
		{
			if (begin)
			{
				rtf.OutBuf += new string('\u0006', 1);
				rtf.OutBufLen++;
			}
		}
		else if (XmlCmp(ele, EleLen, "w:noBreakHyphen"))
		{
			if (begin)
			{
				rtf.OutBuf += new string('\u0017', 1);
				rtf.OutBufLen++;
			}
		}
		else if (XmlCmp(ele, EleLen, "w:tbl"))
		{
			// BeginXmlTable starts the table when it opens, and the closing tag pops one level.
			if (begin)
				BeginXmlTable(rtf);
			else
			{
				if (rtf.GroupLevel > 0)
					rtf.GroupLevel--;
			}
		}

		return true;
	}
}
