/*
 * Turns one RTF control word into a change in the reader's state. The word comes lowered from
 * rtf.CurWord, with its number in rtf.IntParam and its raw text in rtf.param. Most words write the
 * current group's record (rtf.group[rtf.GroupLevel]), the section being built in rtf.sect,
 * document settings on e, or the row, cell and frame tables on e. Words that produce text append
 * to rtf.OutBuf and push it out through SendRtfText. Destination groups go to the Read... methods,
 * and unwanted groups go to SkipRtfGroup. The method returns 0 when it finishes, 3 on most failed
 * sends, and passes on 1 or 2 from the readers it calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CRtfr : COp
	{
		internal int ProcessRtfControl(tc.ClsRtf rtf)
		{
			int count, result, level, borderType;
			bool handled;
			tc.StrRtfGroup[] grp = rtf.group;
			// The word is lowered once, so every RtfCmp test below matches without regard to case,
			// and a result of 0 means a match. level caches rtf.GroupLevel; several branches read
			// it again before they write.
			string word = rtf.CurWord.ToLower();
			level = rtf.GroupLevel;
			grp[level].IgnoreCount = 0;
			int             reviewer, reviewerId;
			uint            packedDate;
			int minute, hour, day, month, year;
			tc.ClsDateTime  revTime;
			float           inches;

			// Buffered text is flushed before every word except these eight. Most of them append
			// their own character to the buffer in their branch, so that character joins the run
			// already buffered instead of starting a new one. A failed flush returns 3 before the
			// word has any effect.
			if (RtfCmp(word, "par") != 0 &&
			    RtfCmp(word, "line") != 0 &&
			    RtfCmp(word, "lbr") != 0 &&
			    RtfCmp(word, "cell") != 0 &&
			    RtfCmp(word, "nestcell") != 0 &&
			    RtfCmp(word, "tab") != 0 &&
			    RtfCmp(word, "tx") != 0 &&
			    RtfCmp(word, "u") != 0 && !SendRtfText(rtf))
				return 3;

			// handled stays true through the first chain, and only that chain's final else clears
			// it. A word the first chain does not match therefore goes on to the second chain,
			// which handles frames, drawing objects, tabs, tables, fields and notes.
			handled = true;
			int ptxGroup, ptyGroup,
			    xGroup, yGroup;
			System.Drawing.Color lineColorR, lineColorG, lineColorB, backColorR, backColorG,
			                     backColorB;
			int gray, tabIdx, tableLevel,
			    nestLevel;
			bool           inNote;
			int beginResult, rowId,
			    row, rowTag, indent;
			tc.StrRtfGroup cellColorGroup;
			tc.StrRtfColor[] cellColors;
			string endnoteMarker, footnoteNbr, noteNbr;

			if (RtfCmp(word, "rtf") == 0)
			{
				// The group is set up again only when the token just before this word opened the
				// group, as in a leading "{\rtf1". A \rtf that comes later inside an open group
				// changes nothing.
				if (rtf.PrevGroupBegin)
					InitRtfGroup(rtf, rtf.GroupLevel);
			}
			else if (RtfCmp(word, "sste") == 0)
			{
				rtf.TeVersion = rtf.IntParam;
			}
			else if (RtfCmp(word, "info") == 0)
			{
				// Document-level destinations and settings are taken only while e.RtfInput is
				// below 2. At 2 or above, the info group is passed to SkipRtfGroup instead. The
				// same e.RtfInput < 2 test gates most document-wide words below.
				if (e.RtfInput < 2)
					ReadRtfInfo(rtf);
				else
					SkipRtfGroup(rtf);
			}
			else if (RtfCmp(word, "revtbl") == 0)
			{
				// The revision table is also read at higher e.RtfInput values when bit 0x4000000
				// of e.TerFlags8 is set. The revauth branch below searches e.reviewer by RtfId.
				if (e.RtfInput < 2 || True(e.TerFlags8 & 0x4000000))
					ReadRtfReviewers(rtf);
				else
					SkipRtfGroup(rtf);
			}
			else if (RtfCmp(word, "revised") == 0)
			{
				grp[level].revised = true;
			}
			else if (RtfCmp(word, "deleted") == 0)
			{
				grp[level].deleted = true;
			}
			else if (RtfCmp(word, "oldcprops") == 0)
			{
				// oldcprops and oldpprops act only inside a nested group. They flag the parent
				// group's font or paragraph as changed, and they mark the current group with their
				// own gflags2 bit, 0x200 or 0x1000. At level 0 there is no parent, so the word is
				// ignored.
				if (level > 0)
				{
					grp[level - 1].FontChanged = true;
					grp[level].gflags2        |= 0x200;
				}
			}
			else if (RtfCmp(word, "oldpprops") == 0)
			{
				if (level > 0)
				{
					grp[level - 1].ParaChanged =  true;
					grp[level].gflags2        |= 0x1000;
				}
			}
			else if (RtfCmp(word, "revauth")    == 0 || RtfCmp(word, "crauth") == 0 ||
			         RtfCmp(word, "prauth") == 0 || RtfCmp(word, "revauthdel") == 0)
			{
				// The RTF reviewer id is mapped to an index into e.reviewer by a linear search. An
				// id with no match leaves reviewer equal to e.TotalReviewers, and no group field
				// changes. Example: with reviewers whose RtfId values are 3 and 7, \revauth7
				// stores index 1 in InsRev.
				reviewerId = rtf.IntParam;
				for (reviewer = 0; reviewer < e.TotalReviewers; reviewer++)
					if (e.reviewer[reviewer].RtfId == reviewerId)
					{
						break;
					}

				if (reviewer < e.TotalReviewers)
				{
					// The four words share the lookup and differ only in the field they set:
					// insert, character format, paragraph format or delete reviewer.
					if (RtfCmp(word, "revauth") == 0)
						grp[level].InsRev = reviewer;
					else if (RtfCmp(word, "crauth") == 0)
						grp[level].FmtRev = reviewer;
					else if (RtfCmp(word, "prauth") == 0)
						grp[level].ParaFmtRev = reviewer;
					else
						grp[level].DelRev = reviewer;
				}
			}
			else if (RtfCmp(word, "revdttm")   == 0 || RtfCmp(word, "crdate") == 0 ||
			         RtfCmp(word, "prdate") == 0 || RtfCmp(word, "revdttmdel") == 0)
			{
				// The parameter is a packed DTTM value. The argument pairs (5,6), (10,5), (15,5),
				// (19,4) and (28,9) line up with its fields, read as highest bit and width: minute
				// bits 0-5, hour 6-10, day 11-15, month 16-19, and year 20-28 counted from 1900.
				// The weekday bits above 28 are not read.
				packedDate = (uint)rtf.IntParam;

				minute = (int)GetBitVal(packedDate, 5, 6);
				hour   = (int)GetBitVal(packedDate, 10, 5);
				day    = (int)GetBitVal(packedDate, 15, 5);
				month  = (int)GetBitVal(packedDate, 19, 4);
				year   = (int)GetBitVal(packedDate, 28, 9) + 1900;

				revTime = new tc.ClsDateTime();
				// A packed value that gives no valid date makes the DateTime constructor throw,
				// and today's date is used instead. For example, a parameter of 0 yields month 0
				// and day 0, which the constructor rejects.
				try
				{
					revTime.dt = new DateTime(year, month, day, hour, minute, 0);
				}
				catch
				{
					revTime.dt = System.DateTime.Today;
				}

				// The time goes to the insert, character-format, paragraph-format or delete slot,
				// chosen by the same pattern as the reviewer words.
				if (RtfCmp(word, "revdttm") == 0)
					grp[level].InsTime = revTime;
				else if (RtfCmp(word, "crdate") == 0)
					grp[level].FmtTime = revTime;
				else if (RtfCmp(word, "prdate") == 0)
					grp[level].ParaFmtTime = revTime;
				else
					grp[level].DelTime = revTime;
			}
			else if (RtfCmp(word, "revisions") == 0)
			{
				// Change tracking in the reader is switched on only while e.RtfInput is below 2;
				// otherwise the word is ignored.
				if (e.RtfInput < 2)
					rtf.EnableTracking = true;
			}
			else if (RtfCmp(word, "atrfstart") == 0 && e.RtfInput < 2)
			{
				// The annotation words also carry the e.RtfInput < 2 test in their match
				// condition. At higher input values they fail to match here and fall through to
				// the second chain.
				BeginRtfCommentedText(rtf);
			}
			else if (RtfCmp(word, "atrfend") == 0 && e.RtfInput < 2)
			{
				EndRtfCommentedText(rtf);
			}
			else if (RtfCmp(word, "atnid") == 0 && e.RtfInput < 2)
			{
				// GetRtfCommentInfo receives 1 for atnid, 2 for atnauthor and 3 for annotation.
				// These are the only three callers in this method.
				GetRtfCommentInfo(rtf, 1);
			}
			else if (RtfCmp(word, "atnauthor") == 0 && e.RtfInput < 2)
			{
				GetRtfCommentInfo(rtf, 2);
			}
			else if (RtfCmp(word, "annotation") == 0 && e.RtfInput < 2)
			{
				GetRtfCommentInfo(rtf, 3);
			}
			else if (RtfCmp(word, "deflang") == 0)
			{
				// deflang writes three places: rtf.lang always, the document default e.DefLang
				// only below e.RtfInput 2, and the current group's lang.
				rtf.lang = rtf.IntParam;
				if (e.RtfInput < 2)
					e.DefLang = rtf.lang;
				grp[level].lang = rtf.lang;
			}
			else if (RtfCmp(word, "lang") == 0)
			{
				grp[level].lang = rtf.IntParam;
			}
			else if (RtfCmp(word, "noproof") == 0)
			{
				// noproof stores 0x400, the same value that \lang1024 would store in the group.
				grp[level].lang = 0x400;
			}
			else if (RtfCmp(word, "mac") == 0)
			{
				rtf.mac = true;
			}
			else if (RtfCmp(word, "viewkind") == 0)
			{
				if (e.RtfInput < 2)
					e.ViewKind = rtf.IntParam;
			}
			else if (RtfCmp(word, "background") == 0)
			{
				if (e.RtfInput < 2)
				{
					// At low e.RtfInput, a background group is kept and marked with gflags bit
					// 65536; otherwise the whole group is skipped.
					grp[level].gflags |= 65536;
				}
				else
					SkipRtfGroup(rtf);
			}
			else if (RtfCmp(word, "formprot") == 0)
			{
				if (e.RtfInput < 2)
				{
					// Form protection also makes the whole control read-only through
					// e.TerArg.ReadOnly.
					e.ProtectForm  = true;
					e.TerArg.ReadOnly = true;
				}
			}
			else if (RtfCmp(word, "jexpand") == 0)
			{
				if (e.RtfInput < 2)
					e.ExpandJustification = true;
			}
			else if (RtfCmp(word, "jcompress") == 0)
			{
				if (e.RtfInput < 2)
					e.ExpandJustification = false;
			}
			else if (RtfCmp(word, "nofeaturethrottle") == 0)
			{
				// Only a positive parameter turns the features on. A parameter of 0 or less leaves
				// e.UseW2007Features as it was.
				if (e.RtfInput < 2 && rtf.IntParam > 0)
					e.UseW2007Features = true;
			}
			else if (RtfCmp(word, "deftab") == 0)
			{
				// The default tab width is kept in twips, exactly as written in the RTF.
				if (e.RtfInput < 2)
					e.DefTabWidth = rtf.IntParam;
			}
			else if (RtfCmp(word, "margl") == 0)
			{
				if (e.RtfInput < 2)
				{
					// A negative left margin is replaced by 720 twips, which is half an inch. The
					// chained assignment then stores the same inch value in the first document
					// section e.TerSect[0], in the section being built, and in the local inches.
					if (rtf.IntParam < 0)
						rtf.IntParam = 720;

					e.TerSect[0].LeftMargin = rtf.sect.LeftMargin
						                          = inches
							                            = TwipsToInches(rtf.IntParam);

					// flags2 bit 1 records that a left margin was given; marglsxn sets the same
					// bit.
					rtf.flags2 |= 1;
				}
			}
			else if (RtfCmp(word, "margr") == 0)
			{
				if (e.RtfInput < 2)
				{
					if (rtf.IntParam < 0)
						rtf.IntParam = 720;

					e.TerSect[0].RightMargin = rtf.sect.RightMargin
						                           = inches
							                             = TwipsToInches(rtf.IntParam);

				}
			}
			else if (RtfCmp(word, "margt") == 0)
			{
				if (e.RtfInput < 2)
				{
					// A negative top margin is stored as its absolute value, with bit 8 set in
					// both section records; a value of 0 or more clears that bit. Example:
					// \margt-1440 stores 1440 twips (one inch) and sets bit 8.
					if (rtf.IntParam < 0)
					{
						e.TerSect[0].flags |= 8;
						rtf.sect.flags     |= 8;
						rtf.IntParam       =  -rtf.IntParam;
					}
					else
					{
						tc.ResetUintFlag(ref e.TerSect[0].flags, 8);
						tc.ResetUintFlag(ref rtf.sect.flags,     8);
					}

					e.TerSect[0].TopMargin = rtf.sect.TopMargin
						                         = inches
							                           = TwipsToInches(rtf.IntParam);

				}
			}
			else if (RtfCmp(word, "margb") == 0)
			{
				if (e.RtfInput < 2)
				{
					// The bottom margin follows the top-margin rule, but uses bit 16.
					if (rtf.IntParam < 0)
					{
						e.TerSect[0].flags |= 16;
						rtf.sect.flags     |= 16;
						rtf.IntParam       =  -rtf.IntParam;
					}
					else
					{
						tc.ResetUintFlag(ref e.TerSect[0].flags, 16);
						tc.ResetUintFlag(ref rtf.sect.flags,     16);
					}

					e.TerSect[0].BotMargin = rtf.sect.BotMargin
						                         = inches
							                           = TwipsToInches(rtf.IntParam);

				}
			}
			else if (RtfCmp(word, "paperw") == 0 || RtfCmp(word, "paperh") == 0)
			{
				// Each word sets one dimension. \paperw alone leaves the stored height as it was.
				// The document size is kept in twips in rtf.PaperWidth and PaperHeight. The
				// section size is kept in inches. SetRtfDocPaperSize runs after the twips value is
				// stored, and SetRtfSectPaperSize after the inch value. These words are not gated
				// by e.RtfInput.
				if (RtfCmp(word, "paperw") == 0)
					rtf.PaperWidth = rtf.IntParam;
				if (RtfCmp(word, "paperh") == 0)
					rtf.PaperHeight = rtf.IntParam;

				SetRtfDocPaperSize(rtf);

				if (RtfCmp(word, "paperw") == 0)
					rtf.sect.PprWidth = TwipsToInches(rtf.IntParam);
				if (RtfCmp(word, "paperh") == 0)
					rtf.sect.PprHeight = TwipsToInches(rtf.IntParam);

				SetRtfSectPaperSize(rtf);

				// flags2 bit 4 records that a paper size was given; pgwsxn and pghsxn set the same
				// bit.
				rtf.flags2 |= 4;
			}
			else
			{
				if (RtfCmp(word, "landscape") == 0)
				{
					// landscape turns both the document and the current section to landscape.
					// lndscpsxn below changes only the section.
					e.IsPortrait = rtf.sect.IsPortrait = false;
				}
				else if (RtfCmp(word, "htmautsp") == 0)
				{
					// Only a nonzero parameter turns HTML auto spacing on. sbauto and saauto below
					// take effect only while it is on.
					if (e.RtfInput < 2)
						e.UseHtmlAutoSpacing = rtf.IntParam == 0 ? false : true;
				}
				else if (RtfCmp(word, "ftnnar") == 0)
				{
					// Footnote and endnote number formats share one code set: 0 arabic (ar), 1
					// upper-case letters (auc), 2 lower-case letters (alc), 3 upper-case roman
					// (ruc), 4 lower-case roman (rlc). The pgn words below use the same codes for
					// page numbers.
					if (e.RtfInput < 2)
						e.FootnoteNumFmt = 0;
				}
				else if (RtfCmp(word, "ftnnalc") == 0)
				{
					if (e.RtfInput < 2)
						e.FootnoteNumFmt = 2;
				}
				else if (RtfCmp(word, "ftnnauc") == 0)
				{
					if (e.RtfInput < 2)
						e.FootnoteNumFmt = 1;
				}
				else if (RtfCmp(word, "ftnnrlc") == 0)
				{
					if (e.RtfInput < 2)
						e.FootnoteNumFmt = 4;
				}
				else if (RtfCmp(word, "ftnnruc") == 0)
				{
					if (e.RtfInput < 2)
						e.FootnoteNumFmt = 3;
				}
				else if (RtfCmp(word, "aftnnar") == 0)
				{
					if (e.RtfInput < 2)
						e.EndnoteNumFmt = 0;
				}
				else if (RtfCmp(word, "aftnnalc") == 0)
				{
					if (e.RtfInput < 2)
						e.EndnoteNumFmt = 2;
				}
				else if (RtfCmp(word, "aftnnauc") == 0)
				{
					if (e.RtfInput < 2)
						e.EndnoteNumFmt = 1;
				}
				else if (RtfCmp(word, "aftnnrlc") == 0)
				{
					if (e.RtfInput < 2)
						e.EndnoteNumFmt = 4;
				}
				else if (RtfCmp(word, "aftnnruc") == 0)
				{
					if (e.RtfInput < 2)
						e.EndnoteNumFmt = 3;
				}
				else if (RtfCmp(word, "aenddoc") == 0)
				{
					// aenddoc and aendnotes choose between endnotes placed at the end of the
					// document (false) and at the end of each section (true).
					if (e.RtfInput < 2)
						e.EndnoteAtSect = false;
				}
				else if (RtfCmp(word, "aendnotes") == 0)
				{
					if (e.RtfInput < 2)
						e.EndnoteAtSect = true;
				}
				else if (RtfCmp(word, "notabind") == 0)
				{
					if (e.RtfInput < 2)
						e.NoTabIndent = true;
				}
				else if (RtfCmp(word, "ftnrestart") == 0)
				{
					// ftnrestart sets flags2 bit 0x200. The sect branch tests the same bit (512)
					// and starts rtf.FootnoteNo again at 0 for each new section.
					if (e.RtfInput < 2)
						rtf.flags2 |= 0x200;
				}
				else if (RtfCmp(word, "noultrlspc") == 0)
				{
					if (e.RtfInput < 2)
						e.TerOpFlags2 |= 0x2000000;
				}
				else if (RtfCmp(word, "rtldoc") == 0)
				{
					// Direction codes throughout are 2 for right-to-left and 1 for left-to-right.
					// They are used alike for the document, sections, paragraphs, characters and
					// table rows. rtf.DocFlow is set even when e.DocTextFlow is not.
					if (e.RtfInput < 2)
						e.DocTextFlow = 2;
					rtf.DocFlow = 2;
				}
				else if (RtfCmp(word, "ltrdoc") == 0)
				{
					if (e.RtfInput < 2)
						e.DocTextFlow = 1;
					rtf.DocFlow = 1;
				}
				else if (RtfCmp(word, "sectd") == 0)
				{
					// sectd resets the section being built to a copy of the initial section. It
					// does not do this inside a table cell or while a header or footer is being
					// read.
					if (False(grp[level].InTable) && False(e.RtfInHdrFtr))
					{
						rtf.sect = e.TerSect[rtf.InitSect].Copy();
						int i;
						float width;

						// Facing pages seen earlier (flags1 bit 65536, set by facingp) are carried
						// into the fresh section as bit 4096. That is the same bit facingp sets
						// itself, under the same e.RtfInput or TerFlags3 0x8000 condition.
						if ((e.RtfInput           < 2 ||
						     True(e.TerFlags3 & 0x8000)) &&
						    True(rtf.flags1 & 65536))
						{
							rtf.sect.flags |= 4096;
						} // if

						// The selected border side and the page-border slots 14-17 (filled by
						// pgbrdrt, pgbrdrb, pgbrdrl and pgbrdrr) are cleared. Without this, one
						// section's page borders would carry into the next section.
						grp[level].BorderType = 0;

						tc.ResetUintFlag(ref rtf.sect.flags, 8192);

						for (i = 14; i <= 17; i++)
						{
							grp[level].BorderWidth[i] = 0;
							grp[level].BorderSpace[i] = 0;
							grp[level].BorderColor[i] = tc.CLR_AUTO;
						} // for

						// When the document gave both paper dimensions, they set the new section's
						// paper in the document's orientation. Otherwise a landscape copy has its
						// width and height swapped, so 8.5 x 11 inches becomes 11 x 8.5.
						if (rtf.PaperWidth > 0 && rtf.PaperHeight > 0)
						{
							rtf.sect.PprWidth  = TwipsToInches(rtf.PaperWidth);
							rtf.sect.PprHeight = TwipsToInches(rtf.PaperHeight);

							rtf.sect.IsPortrait = e.IsPortrait;
							SetRtfSectPaperSize(rtf);
						} // if
						else if (!rtf.sect.IsPortrait)
						{
							width = rtf.sect.PprWidth;
							rtf.sect.PprWidth  = rtf.sect.PprHeight;
							rtf.sect.PprHeight = width;
						} // else if

						rtf.SectFlow = 0;
					} // if
				} // if
				else if (RtfCmp(word, "linemod") == 0)
				{
					// Line numbering sets section bit 512 and stores the step given with \linemod.
					rtf.sect.flags    |= 512;
					rtf.sect.LineStep =  rtf.IntParam;
				}
				else if (RtfCmp(word, "marglsxn") == 0)
				{
					// The section-only margin words follow the margl to margb rules, but they
					// write only rtf.sect and leave e.TerSect[0] alone. A negative left or right
					// margin becomes 720 twips. A negative top or bottom margin is stored as its
					// absolute value with bit 8 or 16 set.
					if (rtf.IntParam < 0)
						rtf.IntParam = 720;

					rtf.sect.LeftMargin = TwipsToInches(rtf.IntParam);
					rtf.flags2         |= 0x0001;
				}
				else if (RtfCmp(word, "margrsxn") == 0)
				{
					if (rtf.IntParam < 0)
						rtf.IntParam = 720;

					rtf.sect.RightMargin = TwipsToInches(rtf.IntParam);
				}
				else if (RtfCmp(word, "margtsxn") == 0)
				{
					if (rtf.IntParam < 0)
					{
						rtf.IntParam       =  -rtf.IntParam;
						rtf.sect.flags     |= 8;
					}
					else
						tc.ResetUintFlag(ref rtf.sect.flags, 8);

					rtf.sect.TopMargin = TwipsToInches(rtf.IntParam);
				}
				else if (RtfCmp(word, "margbsxn") == 0)
				{
					if (rtf.IntParam < 0)
					{
						rtf.IntParam       =  -rtf.IntParam;
						rtf.sect.flags     |= 16;
					}
					else
						tc.ResetUintFlag(ref rtf.sect.flags, 16);

					rtf.sect.BotMargin = TwipsToInches(rtf.IntParam);
				}
				else if (RtfCmp(word, "pgbrdrt") == 0)
				{
					// Border side words choose the slot in the group's Border arrays that the next
					// brdr* words fill. The slots are: paragraph sides 0-3, cell sides 4-7, table
					// row sides 8-11, box 12, character border 13, page sides 14-17,
					// between-paragraph border 18, and diagonals 19-20.
					grp[level].BorderType = 14;
				}
				else if (RtfCmp(word, "pgbrdrb") == 0)
				{
					grp[level].BorderType = 15;
				}
				else if (RtfCmp(word, "pgbrdrl") == 0)
				{
					grp[level].BorderType = 16;
				}
				else if (RtfCmp(word, "pgbrdrr") == 0)
				{
					grp[level].BorderType = 17;
				}
				else if (RtfCmp(word, "pgbrdrhead") == 0)
				{
					// Page borders that surround the header or footer are recorded as section bits
					// 32 and 64.
					rtf.sect.flags |= 32;
				}
				else if (RtfCmp(word, "pgbrdrfoot") == 0)
				{
					rtf.sect.flags |= 64;
				}
				else if (RtfCmp(word, "pgbrdropt")  == 0)
				{
					rtf.sect.BorderOpts = rtf.IntParam;
				}
				else if (RtfCmp(word, "headery") == 0)
				{
					// A negative header or footer distance is replaced by 720 twips before
					// conversion to inches.
					if (rtf.IntParam < 0)
						rtf.IntParam = 720;

					rtf.sect.HdrMargin = TwipsToInches(rtf.IntParam);
				}
				else if (RtfCmp(word, "footery") == 0)
				{
					if (rtf.IntParam < 0)
						rtf.IntParam = 720;

					rtf.sect.FtrMargin = TwipsToInches(rtf.IntParam);
				}
				else if (RtfCmp(word, "sbknone") == 0)
				{
					// Section break kinds use bit 1 for a page break. sbkeven and sbkodd add
					// 0x4000 or 0x8000 on top of it. sbknone clears only bit 1, so an odd or even
					// bit set earlier in the same section stays set.
					rtf.sect.flags = tc.ResetUintFlag(ref rtf.sect.flags,
					                                  1);
				}
				else if (RtfCmp(word, "sbkpage")  == 0)
				{
					rtf.sect.flags |= 1;
				}
				else if (RtfCmp(word, "sbkeven") == 0)
				{
					rtf.sect.flags |= 0x4001;
				}
				else if (RtfCmp(word, "sbkodd") == 0)
				{
					rtf.sect.flags |= 0x8001;
				}
				else if (RtfCmp(word, "pgnstart") == 0)
				{
					// The cast to short keeps only 16 bits, so a start of 40000 would be stored as
					// -25536. pgnstart also sets restart bit 2, pgnstarts sets only the number,
					// and pgncont clears both.
					rtf.sect.FirstPageNo =  (short)rtf.IntParam;
					rtf.sect.flags       |= 2;
				}
				else if (RtfCmp(word, "pgnstarts") == 0)
				{
					rtf.sect.FirstPageNo = (short)rtf.IntParam;
				}
				else if (RtfCmp(word, "pgnrestart") == 0)
				{
					rtf.sect.flags |= 2;
				}
				else if (RtfCmp(word, "titlepg") == 0)
				{
					// Section bit 4 is what headerf and footerf need, outside XML, before they
					// accept a first-page header or footer.
					if (e.RtfInput < 2 || True(e.TerFlags3 & 0x8000))
						rtf.sect.flags |= 4;
				}
				else if (RtfCmp(word, "facingp") == 0)
				{
					// flags1 bit 0x10000 is set regardless of e.RtfInput. Without it, headerl and
					// footerl are skipped, and sectd copies it into each new section.
					if (e.RtfInput < 2 || True(e.TerFlags3 & 0x8000))
						rtf.sect.flags |= 0x1000;
					rtf.flags1 |= 0x10000;
				}
				else if (RtfCmp(word, "pgncont") == 0)
				{
					rtf.sect.FirstPageNo = 0;
					rtf.sect.flags       = tc.ResetUintFlag(ref rtf.sect.flags,
					                                        2);
				}
				else if (RtfCmp(word, "vertal") == 0)
				{
					// Vertical alignment is applied only outside frames. gflags bit 128 is part of
					// the 192 that every paragraph-frame word sets, and part of the mask that \do
					// sets. Bits 0x180 are cleared first, so center (128) and bottom (256) are
					// never set together.
					if (False(grp[level].gflags & 128))
					{
						tc.ResetUintFlag(ref rtf.sect.flags,
						                 0x180);
						rtf.sect.flags |= 256;
					} // if
				}
				else if (RtfCmp(word, "vertalc") == 0)
				{
					if (False(grp[level].gflags & 128))
					{
						tc.ResetUintFlag(ref rtf.sect.flags,
						                 0x180);
						rtf.sect.flags |= 128;
					} // if
				}
				else if (RtfCmp(word, "pgndec") == 0)
				{
					// Page number formats reuse the footnote codes: 0 decimal, 1 upper-case
					// letters, 2 lower-case letters, 3 upper-case roman, 4 lower-case roman.
					rtf.sect.PageNumFmt = 0;
				}
				else if (RtfCmp(word, "pgnucrm") == 0)
				{
					rtf.sect.PageNumFmt = 3;
				}
				else if (RtfCmp(word, "pgnlcrm") == 0)
				{
					rtf.sect.PageNumFmt = 4;
				}
				else if (RtfCmp(word, "pgnucltr") == 0)
				{
					rtf.sect.PageNumFmt = 1;
				}
				else if (RtfCmp(word, "pgnlcltr") == 0)
				{
					rtf.sect.PageNumFmt = 2;
				}
				else if (RtfCmp(word, "cols") == 0)
				{
					// Column count and spacing apply to the section being built. linebetcol sets
					// section bit 0x800.
					rtf.sect.columns = rtf.IntParam;
				}
				else if (RtfCmp(word, "linebetcol") == 0)
				{
					rtf.sect.flags |= 0x800;
				}
				else if (RtfCmp(word, "colsx") == 0)
				{
					rtf.sect.ColumnSpace = TwipsToInches(rtf.IntParam);
				}
				else if (RtfCmp(word, "colno") == 0)
				{
					// colno is 1-based and is stored 0-based for colw and colsr, which ignore an
					// index outside ColWidth or ColSpace. Example: \colno2\colw3000 sets
					// ColWidth[1] to 3000 and section bit 0x2000. \colno0 gives -1, so the colw
					// after it is ignored.
					rtf.SectColNo = rtf.IntParam - 1;
				}
				else if (RtfCmp(word, "colw") == 0)
				{
					if (rtf.SectColNo >= 0 && rtf.SectColNo < rtf.sect.ColWidth.Length)
					{
						rtf.sect.ColWidth[rtf.SectColNo] = rtf.IntParam;
						rtf.sect.flags |= 0x2000;
					} // if
				}
				else if (RtfCmp(word, "colsr") == 0)
				{
					if (rtf.SectColNo >= 0 && rtf.SectColNo < rtf.sect.ColSpace.Length)
					{
						rtf.sect.ColSpace[rtf.SectColNo] = rtf.IntParam;
						rtf.sect.flags |= 0x2000;
					} // if
				}
				else if (RtfCmp(word, "pgwsxn") == 0 || RtfCmp(word, "pghsxn") == 0)
				{
					// The section paper size follows the same steps as paperw and paperh, but it
					// writes only the section and skips the document size.
					if (RtfCmp(word, "pgwsxn") == 0)
						rtf.sect.PprWidth = TwipsToInches(rtf.IntParam);
					if (RtfCmp(word, "pghsxn") == 0)
						rtf.sect.PprHeight = TwipsToInches(rtf.IntParam);

					SetRtfSectPaperSize(rtf);
					rtf.flags2 |= 4;
				}
				else if (RtfCmp(word, "lndscpsxn") == 0)
				{
					rtf.sect.IsPortrait = false;
				}
				else if (RtfCmp(word, "binfsxn") == 0)
				{
					rtf.sect.FirstPageBin = rtf.IntParam;
				}
				else if (RtfCmp(word, "binsxn") == 0)
				{
					rtf.sect.bin = rtf.IntParam;
				}
				else if (RtfCmp(word, "rtlsect") == 0)
				{
					// Section direction is stored both in the section and in rtf.SectFlow; sectd
					// resets rtf.SectFlow to 0.
					rtf.sect.flow = 2;
					rtf.SectFlow = 2;
				}
				else if (RtfCmp(word, "ltrsect") == 0)
				{
					rtf.sect.flow = 1;
					rtf.SectFlow = 1;
				}
				else if (RtfCmp(word, "sectlinegrid") == 0)
				{
					// The line grid pitch is stored raw. sectspecifyl only sets section bit 0x400.
					rtf.sect.LineSpace = rtf.IntParam;
				}
				else if (RtfCmp(word, "sectspecifyl") == 0)
				{
					rtf.sect.flags |= 0x400;
				}
				else if (RtfCmp(word, "sect") == 0)
				{
					// A section break is ignored inside tables and headers or footers. Otherwise
					// buffered text goes out first, then a single '\x14' character for the break.
					// Only after that are the paragraph defaults and the header and footer state
					// reset.
					if (False(grp[level].InTable) && False(e.RtfInHdrFtr))
					{
						if (rtf.OutBufLen > 0)
							if (!SendRtfText(rtf))
								return 3;

						rtf.OutBuf    = new string('\x14', 1);
						rtf.OutBufLen = rtf.OutBuf.Length;
						if (!SendRtfText(rtf))
							return 3;

						SetRtfParaDefault(rtf, grp);
						// Clearing rtf.flags 0xc00 (the seen bits of header 0x400 and footer
						// 0x800) and flags1 0x18 (first-page header 8 and first-page footer 16)
						// lets the next section accept those headers and footers again.
						rtf.flags = tc.ResetUintFlag(ref rtf.flags, 0xc00);
						rtf.flags1 = tc.ResetUintFlag(ref rtf.flags1,
						                              0x18);
						rtf.flags1 = tc.ResetUintFlag(ref rtf.flags1,
						                              LFLAG_FHDR_FFTR);
						rtf.flags1 = tc.ResetUintFlag(ref rtf.flags1,
						                              LFLAG_HDR_FTR);

						// FootnoteNo starts again only when ftnrestart has set flags2 bit 512.
						if (True(rtf.flags2 & 512))
							rtf.FootnoteNo = 0;
					} // if
				}
				else if (RtfCmp(word, "header") == 0)
				{
					// Each header or footer kind is accepted once. Its seen bit (rtf.flags 0x400
					// here), or flags1 bit 16384, makes it skip the group and mark XmgFlags 2048.
					// An accepted one flushes text, resets paragraph defaults, marks the group
					// 4096 for a header or 8192 for a footer, and sends a one-character marker. It
					// then sets e.RtfInHdrFtr and records its seen bit alongside rtf.flags 128 and
					// flags1 0x8000.
					if (True(rtf.flags & 0x400) || True(rtf.flags1 & 16384))
					{
						SkipRtfGroup(rtf);
						grp[level].XmgFlags |= 2048;
					} // if
					else
					{
						if (rtf.OutBufLen > 0)
							if (!SendRtfText(rtf))
								return 3;

						SetRtfParaDefault(rtf, grp);
						level                 = rtf.GroupLevel;
						grp[level].flags        |= 4096;
						rtf.HdrFtrChar    =  (char)17;
						rtf.OutBuf        =  new string('\x11', 1);
						rtf.OutBufLen     =  rtf.OutBuf.Length;

						if (!SendRtfText(rtf))
							return 3;

						e.RtfInHdrFtr = 4096;

						rtf.flags = tc.ResetUintFlag(ref rtf.flags, 32);

						rtf.flags  |= 0x480;
						rtf.flags1 |= 32768;
						grp[level].gflags2 |= 8;
					} // if
				}
				else if (RtfCmp(word, "headerr") == 0)
				{
					// Right-page header: the seen bit is flags1 0x20000, set through 0x28000
					// together with 0x8000.
					if (True(rtf.flags1 & 131072) || True(rtf.flags1 & 16384))
					{
						result = SkipRtfGroup(rtf);
						grp[level].XmgFlags |= 2048;
					} // if
					else
					{
						if (rtf.OutBufLen > 0)
							if (!SendRtfText(rtf))
								return 3;

						SetRtfParaDefault(rtf, grp);
						level                 = rtf.GroupLevel;
						grp[level].flags        |= 4096;
						rtf.HdrFtrChar    =  '\x0002';
						rtf.OutBuf        =  new string('\x02', 1);
						rtf.OutBufLen     =  rtf.OutBuf.Length;

						if (!SendRtfText(rtf))
							return 3;

						e.RtfInHdrFtr = 4096;

						rtf.flags = tc.ResetUintFlag(ref rtf.flags, 32);

						rtf.flags  |= 128;
						rtf.flags1 |= 0x28000;
						grp[level].gflags2 |= 8;
					} // if
				}
				else if (RtfCmp(word, "headerl") == 0)
				{
					// Left-page header: the seen bit is flags1 0x80000, set through 0x88000. Even
					// when it has not been seen, the group is skipped if facingp never set flags1
					// 65536, unless the reader is in XML.
					if (True(rtf.flags1 & 524288) || True(rtf.flags1 & 16384))
					{
						result = SkipRtfGroup(rtf);
						grp[level].XmgFlags |= 2048;
					} // if
					else if (False(rtf.flags1 & 65536) && !rtf.InXml)
						result = SkipRtfGroup(rtf);
					else
					{
						if (rtf.OutBufLen > 0)
							if (!SendRtfText(rtf))
								return 3;

						SetRtfParaDefault(rtf, grp);
						level                 = rtf.GroupLevel;
						grp[level].flags        |= 4096;
						rtf.HdrFtrChar    =  (char)7;
						rtf.OutBuf        =  new string('\x07', 1);
						rtf.OutBufLen     =  rtf.OutBuf.Length;

						if (!SendRtfText(rtf))
							return 3;

						e.RtfInHdrFtr = 4096;

						rtf.flags = tc.ResetUintFlag(ref rtf.flags, 32);

						rtf.flags  |= 128;
						rtf.flags1 |= 0x88000;
						grp[level].gflags2 |= 8;
					} // else
				}
				else if (RtfCmp(word, "headerf") == 0)
				{
					// First-page header: the seen bit is flags1 8, set through 32776 (0x8000 plus
					// 8). Because && binds before ||, the group is also skipped whenever the
					// section lacks titlepg bit 4 and the reader is not in XML.
					if ((True(rtf.flags1 & 8) || True(rtf.flags1 & 16384)) ||
					    False(rtf.sect.flags & 4) && !rtf.InXml)
					{
						SkipRtfGroup(rtf);
						grp[level].XmgFlags |= 2048;
					} // if
					else
					{
						if (rtf.OutBufLen > 0)
							if (!SendRtfText(rtf))
								return 3;

						SetRtfParaDefault(rtf, grp);
						level                 = rtf.GroupLevel;
						grp[level].flags        |= 4096;
						rtf.HdrFtrChar    =  (char)25;
						rtf.OutBuf        =  new string('\x19', 1);
						rtf.OutBufLen     =  rtf.OutBuf.Length;

						if (!SendRtfText(rtf))
							return 3;

						e.RtfInHdrFtr = 4096;

						rtf.flags = tc.ResetUintFlag(ref rtf.flags, 32);

						rtf.flags  |= 128;
						rtf.flags1 |= 32776;
						grp[level].gflags2 |= 8;
					} // else
				}
				else if (RtfCmp(word, "footer") == 0)
				{
					// Footer: the seen bit is rtf.flags 2048, set through 2176 (2048 plus 128).
					if (True(rtf.flags & 2048) || True(rtf.flags1 & 16384))
					{
						SkipRtfGroup(rtf);
						grp[level].XmgFlags |= 2048;
					} // if
					else
					{
						if (rtf.OutBufLen > 0)
							if (!SendRtfText(rtf))
								return 3;

						SetRtfParaDefault(rtf, grp);
						level                 = rtf.GroupLevel;
						grp[level].flags        |= 8192;
						rtf.HdrFtrChar    =  '\x0010';
						rtf.OutBuf        =  new string('\x10', 1);
						rtf.OutBufLen     =  rtf.OutBuf.Length;

						if (!SendRtfText(rtf))
							return 3;

						e.RtfInHdrFtr = 8192;

						rtf.flags = tc.ResetUintFlag(ref rtf.flags, 32);

						rtf.flags  |= 2176;
						rtf.flags1 |= 32768;
						grp[level].gflags2 |= 8;
					} // if
				}
				else if (RtfCmp(word, "footerr") == 0)
				{
					// Right-page footer: the seen bit is flags1 0x40000, set through 0x48000.
					if (True(rtf.flags1 & 262144) || True(rtf.flags1 & 16384))
					{
						SkipRtfGroup(rtf);
						grp[level].XmgFlags |= 2048;
					} // if
					else
					{
						if (rtf.OutBufLen > 0)
							if (!SendRtfText(rtf))
								return 3;

						SetRtfParaDefault(rtf, grp);
						level                 = rtf.GroupLevel;
						grp[level].flags        |= 8192;
						rtf.HdrFtrChar    =  '\x0003';
						rtf.OutBuf        =  new string('\x03', 1);
						rtf.OutBufLen     =  rtf.OutBuf.Length;

						if (!SendRtfText(rtf))
							return 3;

						e.RtfInHdrFtr = 8192;

						rtf.flags = tc.ResetUintFlag(ref rtf.flags,   32);

						rtf.flags  |= 128;
						rtf.flags1 |= 0x48000;
						grp[level].gflags2 |= 8;
					} // if
				}
				else if (RtfCmp(word, "footerl") == 0)
				{
					// Left-page footer: the seen bit is flags1 0x100000, set through 0x108000.
					// Like headerl, it is skipped without facingp's flags1 65536 outside XML.
					if (True(rtf.flags1 & 1048576) || True(rtf.flags1 & 16384))
					{
						SkipRtfGroup(rtf);
						grp[level].XmgFlags |= 2048;
					}
					else if (RtfCmp(word, "footerl") == 0 &&
					         False(rtf.flags1 & 65536) && !rtf.InXml)
						result = SkipRtfGroup(rtf);
					else
					{
						if (rtf.OutBufLen > 0)
							if (!SendRtfText(rtf))
								return 3;

						SetRtfParaDefault(rtf, grp);
						level                 = rtf.GroupLevel;
						grp[level].flags        |= 8192;
						rtf.HdrFtrChar    =  (char)8;
						rtf.OutBuf        =  new string('\x08', 1);
						rtf.OutBufLen     =  rtf.OutBuf.Length;

						if (!SendRtfText(rtf))
							return 3;

						e.RtfInHdrFtr = 8192;

						rtf.flags = tc.ResetUintFlag(ref rtf.flags,   32);
						rtf.flags  |= 128;
						rtf.flags1 |= 0x108000;
						grp[level].gflags2 |= 8;
					} // else
				}
				else if (RtfCmp(word, "footerf") == 0)
				{
					// First-page footer: the seen bit is flags1 16, set through 32784 (0x8000 plus
					// 16). It needs titlepg bit 4 outside XML, as headerf does.
					if ((True(rtf.flags1 & 16) || True(rtf.flags1 & 16384)) ||
					    False(rtf.sect.flags & 4) && !rtf.InXml)
					{
						SkipRtfGroup(rtf);
						grp[level].XmgFlags |= 2048;

					} // if
					else
					{
						if (rtf.OutBufLen > 0)
							if (!SendRtfText(rtf))
								return 3;

						SetRtfParaDefault(rtf, grp);
						level                 = rtf.GroupLevel;
						grp[level].flags        |= 8192;
						rtf.HdrFtrChar    =  '\x001a';
						rtf.OutBuf        =  new string('\x1A', 1);
						rtf.OutBufLen     =  rtf.OutBuf.Length;

						if (!SendRtfText(rtf))
							return 3;

						e.RtfInHdrFtr = 8192;

						rtf.flags = tc.ResetUintFlag(ref rtf.flags, 32);

						rtf.flags  |= 128;
						rtf.flags1 |= 32784;
						grp[level].gflags2 |= 8;
					} // if
				}
				else if (RtfCmp(word, "uc") == 0)
				{
					grp[level].UcIgnoreCount = rtf.IntParam;
				}
				else if (RtfCmp(word, "u") == 0)
				{
					DoRtfUnicodeChar(rtf, level);
				}
				else if (RtfCmp(word, "upr") == 0)
				{
					// upr and ud mark the group with gflags2 1024 and 2048. The stylesheet branch
					// tests these two bits.
					grp[level].gflags2 |= 1024;
				}
				else if (RtfCmp(word, "ud") == 0)
				{
					grp[level].gflags2 |= 2048;
				}
				else if (RtfCmp(word, "fonttbl") == 0)
				{
					// Destination readers may return 1 or 2, and that value is returned from here
					// unchanged. Any other result lets dispatch finish with 0. The same rule
					// applies to every Read... call below.
					result = ReadRtfFontTable(rtf);
					if (result == 1)
						return 1;
					if (result == 2)
						return 2;
				}
				else if (RtfCmp(word, "sscontainer") == 0)
				{
					rtf.TopColorGroup = 2;
				}
				else if (RtfCmp(word, "colortbl") == 0)
				{
					result = ReadRtfColorTable(rtf);
					if (result == 1)
						return 1;
					if (result == 2)
						return 2;
				}
				else if (RtfCmp(word, "deff") == 0)
				{
					// A negative default font number becomes 0.
					int defFont = rtf.IntParam;
					if (defFont < 0)
						defFont = 0;
					grp[level].DefFont = defFont;
				}
				else if (RtfCmp(word, "stylesheet") == 0)
				{
					if (True(grp[level].gflags2 & 1024) && False(grp[level].gflags2 & 2048))
						SkipRtfGroup(rtf);
					else
						grp[level].gflags |= 16;
				}
				else if (RtfCmp(word, "s") == 0)
				{
					// A negative style number becomes 0. In the stylesheet, \s names the style
					// being defined. In body text, it applies that style to the group through
					// InitGroupFromStyle with kind 2; cs uses kind 1.
					if (rtf.IntParam < 0)
						rtf.IntParam = 0;

					if (True(grp[level].gflags & 16))
						grp[level].ParaStyId = rtf.IntParam;
					else
						InitGroupFromStyle(rtf, rtf.IntParam, 2, false);
				}
				else if (RtfCmp(word, "cs") == 0)
				{
					if (True(grp[level].gflags & 16))
					{
						// A character style being defined is also marked with gflags 8.
						grp[level].CharStyId = rtf.IntParam;
						grp[level].gflags    |= 8;
					} // if
					else
						InitGroupFromStyle(rtf, rtf.IntParam, 1, false);
				}
				else if (RtfCmp(word, "ts") == 0)
				{
					// In the stylesheet, table style groups are marked with gflags2 32 and skipped
					// whole. Outside the stylesheet, ts is ignored.
					if (True(grp[level].gflags & 16))
					{
						grp[level].gflags2 |= 32;
						SkipRtfGroup(rtf);
					} // if
				}
				else if (RtfCmp(word, "contextualspace") == 0)
				{
					// contextualspace sets paragraph flag 0x100000 and marks it specified with
					// ParaMask 0x20000.
					level          = rtf.GroupLevel;
					grp[level].flags |= 0x00100000;

					grp[level].ParaMask |= 0x00020000;
				}
				else if (RtfCmp(word, "snext") == 0)
				{
					// snext records the next style only for a style being defined in the
					// stylesheet.
					if (True(grp[level].gflags & 16))
					{
						grp[level].NextStyId = rtf.IntParam;
					} // if
				}
				else if (RtfCmp(word, "object") == 0)
				{
					result = ReadRtfObject(rtf);
					if (result == 1)
						return 1;
					if (result == 2)
						return 2;
				}
				else if (RtfCmp(word, "shp") == 0)
				{
					// shp and shpgrp record the group level that opened the shape, and mark it
					// with gflags 33554432 for a single shape or 536870912 for a shape group.
					// shpinst reads according to whichever mark it finds; in an unmarked group it
					// is ignored.
					rtf.ShpGroup = level;
					grp[level].gflags  |= 33554432;
				}
				else if (RtfCmp(word, "shpgrp") == 0)
				{
					rtf.ShpGroup = level;
					grp[level].gflags  |= 536870912;
				}
				else if (RtfCmp(word, "shpinst") == 0)
				{
					if (True(grp[level].gflags & 33554432))
						ReadRtfShape(rtf);
					else if (True(grp[level].gflags & 536870912))
						ReadRtfShpGrp(rtf);
				}
				else if (RtfCmp(word, "shprslt") == 0)
				{
					// The shape result is handled in four ways. Inside a frame (gflags 128) that
					// is not a shape, a picture is extracted only if shppict set rtf.flags 16384.
					// In a shape group, or without that bit, the result is skipped. Otherwise a
					// row left open outside a table is closed first; the result is then skipped
					// while a row is open, or kept with gflags 256.
					if (True(grp[level].gflags & 128) &&
					    False(grp[level].gflags & 33554432) &&
					    False(grp[level].gflags & 536870912))
					{
						if (True(rtf.flags & 16384))
							ExtractRtfPict(rtf);
					} // if
					else if (True(grp[level].gflags & 536870912))
						SkipRtfGroup(rtf);
					else if (False(rtf.flags & 16384))
						SkipRtfGroup(rtf);
					else
					{
						if (!grp[level].InTable && e.RtfCurRowId > 0)
						{
							e.RtfCurRowId = e.RtfLastCellX = e.RtfCurCellId = 0;
						} // if

						if (e.RtfCurRowId > 0)
							SkipRtfGroup(rtf);
						else
						{
							grp[level].gflags |= 256;
						} // else
					} // else
				}
				else if (RtfCmp(word, "shppict") == 0)
				{
					// Outside a shape, shppict sets rtf.flags bit 16384. shprslt, nonshppict and
					// sv all test that bit.
					if (True(grp[level].gflags & 33554432))
					{
					} // if
					else
						rtf.flags |= 16384;
				}
				else if (RtfCmp(word, "nonshppict") == 0)
				{
					if (False(rtf.flags & 16384))
						SkipRtfGroup(rtf);
				}
				else if (RtfCmp(word, "sn") == 0)
				{
					// Only the property name fillBlip matters here. It marks the current group and
					// its parent with shape flag 8388608, which the sv branch tests.
					string shapeParam;
					ReadRtfShapeParam(rtf, out shapeParam);
					if (strcmpi(shapeParam, "fillBlip") == 0)
					{
						if (level > 0)
							grp[level - 1].shape.FrmFlags |= 8388608;
						grp[level].shape.FrmFlags |= 8388608;
					} // if
				}
				else if (RtfCmp(word, "sv") == 0)
				{
					if (True(rtf.flags & 16384))
					{
						// The value is read with "pict". When the name was fillBlip, a FillPict
						// was produced and a paragraph frame is open, that frame becomes a
						// picture-filled frame: ShapeType 0, flag 1024 cleared, flag 8388608 set
						// and the picture copied. Without the shppict bit, the value group is
						// skipped.
						ReadRtfShapeProp(rtf, "pict");

						if (True(grp[level].shape.FrmFlags & 8388608) &&
						    grp[level].shape.FillPict > 0)
						{
							if (e.RtfParaFID > 0)
							{
								e.ParaFrame[e.RtfParaFID].ShapeType = 0;
								tc.ResetUintFlag(ref e.ParaFrame[e.RtfParaFID].flags,
								                 1024);
								e.ParaFrame[e.RtfParaFID].flags |= 8388608;
								e.ParaFrame[e.RtfParaFID].FillPict =
									grp[level].shape.FillPict;
							} // if
						} // if
					} // if
					else
						SkipRtfGroup(rtf);
				}
				else if (RtfCmp(word, "ssanimseq") == 0)
				{
					grp[level].gflags |= 1024;
				}
				else if (RtfCmp(word, "ssanimloops") == 0)
				{
					// The animation loop count and delay both set gflags 2048; ssanimseq sets
					// gflags 1024.
					grp[level].AnimLoops = rtf.IntParam;
					grp[level].gflags    |= 2048;
				}
				else if (RtfCmp(word, "ssanimdelay") == 0)
				{
					grp[level].AnimDelay = rtf.IntParam;
					grp[level].gflags    |= 2048;
				}
				else if (RtfCmp(word, "pict") == 0 || RtfCmp(word, "sscontrol") == 0)
				{
					result = ReadRtfPicture(rtf, 0, 0);
					if (result == 1)
						return 1;
					if (result == 2)
						return 2;
				}
				else if (RtfCmp(word, "sslinkpictw") == 0)
				{
					grp[level].LinkPictWidth = rtf.IntParam;
				}
				else if (RtfCmp(word, "sslinkpicth") == 0)
				{
					grp[level].LinkPictHeight = rtf.IntParam;
				}
				else if (RtfCmp(word, "subpictid") == 0)
				{
					// Buffered text is flushed so that the '-' placeholder goes out alone,
					// carrying PictId. PictId is reset to 0 right after, so later text does not
					// inherit it.
					if (rtf.OutBufLen > 0)
						if (!SendRtfText(rtf))
							return 3;

					level                 = rtf.GroupLevel;
					grp[level].PictId       =  rtf.IntParam;
					rtf.OutBuf        =  new string('-', 1);
					rtf.OutBufLen     =  rtf.OutBuf.Length;

					if (!SendRtfText(rtf))
						return 3;

					grp[level].PictId = 0;
				}
				else if (RtfCmp(word, "tc") == 0)
				{
					// \tc starts a table-of-contents entry with FieldId 13 and an empty field
					// code. Unless e.TerFlags7 bit 32 is set, the hidden style bit 64 is cleared
					// in the group.
					grp[level].FieldId = 13;

					rtf.FieldCode = null;

					if (False(e.TerFlags7 & 32))
						tc.ResetUintFlag(ref grp[level].style, 64);
				}
				else if (RtfCmp(word, "tcl") == 0)
				{
					if (grp[level].FieldId == 13)
					{
						// The code becomes the literal text "\tcl" followed by the level, so \tcl2
						// gives "\tcl2". The hidden bit is cleared in this group and in each
						// enclosing group that still has FieldId 13, stopping at the first one
						// that does not.
						rtf.FieldCode = "\\tcl" + rtf.IntParam;

						if (False(e.TerFlags7 & 32))
						{
							for (int grpIdx = level; grpIdx >= 0 && grp[grpIdx].FieldId == 13; grpIdx--)
								tc.ResetUintFlag(ref grp[grpIdx].style, 64);
						} // if
					} // if
				}
				else if (RtfCmp(word, "xe") == 0)
				{
					// When the previous field was also an index entry (15), a space is appended
					// and sent first, so two entries in a row do not run together.
					if (rtf.PrevField == 15)
					{
						rtf.OutBuf += " ";
						rtf.OutBufLen++;

						if (!SendRtfText(rtf))
							return 3;
					} // if

					grp[level].FieldId = 15;
				}
				else if (RtfCmp(word, "plain") == 0)
				{
					SetRtfFontDefault(rtf, grp);
				}
				else if (RtfCmp(word, "loch") == 0)
				{
					// CharType picks which font slot the next \f or \af fills: 1 for loch, 2 for
					// hich, 3 for dbch.
					grp[level].CharType = 1;
				}
				else if (RtfCmp(word, "hich") == 0)
				{
					grp[level].CharType = 2;
				}
				else if (RtfCmp(word, "dbch") == 0)
				{
					grp[level].CharType = 3;
				}
				else if (RtfCmp(word, "fcs") == 0)
				{
					// A nonzero fcs sets SaRun. The font branch then records the font under
					// CharMask 1024 instead of 1.
					grp[level].SaRun = True(rtf.IntParam);
				}
				else if (RtfCmp(word, "cchs") == 0)
				{
					// A charset above 255 is replaced by 77. The value is copied to the
					// double-byte and high-ANSI charsets as well.
					grp[level].CharSet   = rtf.IntParam;
					if (grp[level].CharSet > 255)
						grp[level].CharSet = 77;

					grp[level].CharSetDB = grp[level].CharSet;
					grp[level].CharSetHi = grp[level].CharSet;
				}
				else if (RtfCmp(word, "rtlch") == 0)
				{
					// A right-to-left run sets CharFlow 2 and turns a double-byte CharType into 1.
					// A following \af then fills only the complex-script slot.
					grp[level].rtlch      = true;
					grp[level].CharFlow   = 2;
					if (grp[level].CharType == 3)
						grp[level].CharType = 1;
					// Any character-direction word records in e.RtfUsesCharFlow that the document
					// uses per-character direction.
					e.RtfUsesCharFlow = true;
				}
				else if (RtfCmp(word, "ltrch") == 0)
				{
					grp[level].rtlch                      = false;
					grp[level].CharFlow                   = 1;
					e.RtfUsesCharFlow               = true;
				}
				else if (RtfCmp(word, "f") == 0 || RtfCmp(word, "af") == 0)
				{
					int fontIdx;
					// Font numbers 0-499 are used directly as the slot index. Any other number is
					// searched for from slot 500 upward among entries in use with a matching
					// FontId. Example: \f12 uses slot 12, while \f3000 uses the first slot at 500
					// or above whose FontId is 3000.
					int fontId                 = rtf.IntParam;
					bool useMainFont                 = true;
					tc.StrRtfGroup fontGroup = GetRtfGroup(rtf);

					level = rtf.GroupLevel;

					if (fontId >= 0 && fontId < 500)
						fontIdx = fontId;
					else
					{
						fontIdx = 500;
						for (; fontIdx < fontGroup.MaxRtfFonts; fontIdx++)
						{
							if (fontGroup.font[fontIdx].InUse && fontGroup.font[fontIdx].FontId == fontId)
							{
								break;
							} // if
						} // for
					}

					// A number that is not found, or a direct index at or beyond MaxRtfFonts,
					// leaves fontIdx at or above MaxRtfFonts. In that case the word changes
					// nothing.
					if (fontIdx < fontGroup.MaxRtfFonts)
					{
						// A right-to-left run always takes the font as its complex-script face.
						// For the other slots: a double-byte run fills the DB slot, plus the main
						// slot for \f. A low-ANSI left-to-right run fills the main slot. A
						// high-ANSI run fills the Hi slot, plus the main slot for \f. In any other
						// case, \f fills all four slots and \af adds nothing more.
						if (grp[level].rtlch)
						{
							grp[level].TypeFaceCs = fontGroup.font[fontIdx].name;
							grp[level].FontFamilyCs = fontGroup.font[fontIdx].family;
							grp[level].CharSetCs  = fontGroup.font[fontIdx].CharSet;
						} // if

						if (grp[level].CharType == 3)
						{
							grp[level].TypeFaceDB = fontGroup.font[fontIdx].name;
							grp[level].FontFamilyDB = fontGroup.font[fontIdx].family;
							grp[level].CharSetDB  = fontGroup.font[fontIdx].CharSet;

							if (RtfCmp(word, "f") == 0)
							{
								grp[level].TypeFace = fontGroup.font[fontIdx].name;
								grp[level].FontFamily = fontGroup.font[fontIdx].family;
								grp[level].CharSet  = fontGroup.font[fontIdx].CharSet;
							} // if
						} // if
						else if (!grp[level].rtlch && grp[level].CharType == 1)
						{
							grp[level].TypeFace = fontGroup.font[fontIdx].name;
							grp[level].FontFamily = fontGroup.font[fontIdx].family;
							grp[level].CharSet  = fontGroup.font[fontIdx].CharSet;
							// Charsets 128, 134 and 136 are dropped to 0 for a low-ANSI font,
							// unless IsAsianLang accepts the group's language.
							if (grp[level].CharSet == 134 ||
							    grp[level].CharSet == 136 ||
							    grp[level].CharSet == 128)
							{
								if (!IsAsianLang(grp[level].lang))
									grp[level].CharSet = 0;
							} // if
						} // else if
						else if (grp[level].CharType == 2)
						{
							grp[level].TypeFaceHi = fontGroup.font[fontIdx].name;
							grp[level].FontFamilyHi = fontGroup.font[fontIdx].family;
							grp[level].CharSetHi  = fontGroup.font[fontIdx].CharSet;
							if (RtfCmp(word, "f") == 0)
							{
								grp[level].TypeFace = fontGroup.font[fontIdx].name;
								grp[level].FontFamily = fontGroup.font[fontIdx].family;
								grp[level].CharSet  = fontGroup.font[fontIdx].CharSet;
							} // if
						} // else if
						else if (RtfCmp(word, "f") == 0)
						{
							grp[level].TypeFace = fontGroup.font[fontIdx].name;
							grp[level].FontFamily = fontGroup.font[fontIdx].family;
							grp[level].CharSet    = fontGroup.font[fontIdx].CharSet;

							grp[level].TypeFaceHi = fontGroup.font[fontIdx].name;
							grp[level].FontFamilyHi = fontGroup.font[fontIdx].family;
							grp[level].CharSetHi = fontGroup.font[fontIdx].CharSet;

							grp[level].TypeFaceDB = fontGroup.font[fontIdx].name;
							grp[level].FontFamilyDB = fontGroup.font[fontIdx].family;
							grp[level].CharSetDB     = fontGroup.font[fontIdx].CharSet;

							grp[level].TypeFaceCs = fontGroup.font[fontIdx].name;
							grp[level].FontFamilyCs    = fontGroup.font[fontIdx].family;
							grp[level].CharSetCs  = fontGroup.font[fontIdx].CharSet;
						} // else if

						// The font change is recorded in CharMask: 1024 for a double-byte or SaRun
						// font, 2048 for a right-to-left font, and 1 only when neither applies.
						useMainFont = true;

						if (grp[level].CharType == 3 || grp[level].SaRun)
						{
							grp[level].CharMask |= 1024;
							useMainFont            =  false;
						} // if

						if (grp[level].rtlch)
						{
							grp[level].CharMask |= 2048;
							useMainFont            =  false;
						} // if

						if (useMainFont)
							grp[level].CharMask |= 1;
					} // if
				}
				else if (RtfCmp(word, "fs") == 0)
				{
					level = rtf.GroupLevel;

					// fs is in half-points, so \fs24 means 12 points. It is stored unchanged in
					// PointSize2.
					grp[level].PointSize2 = rtf.IntParam;

					grp[level].CharMask |= 2;
				}
				else if (RtfCmp(word, "sscharaux") == 0)
				{
					level = rtf.GroupLevel;
					// The auxiliary character id is ignored in HTML mode and inside a field with
					// FieldId 2.
					if (!e.HtmlMode && !(grp[level].FieldId == 2))
						grp[level].AuxId = rtf.IntParam;
				}
				else if (RtfCmp(word, "cf") == 0)
				{
					tc.StrRtfGroup colorGroup = GetRtfGroup(rtf);
					tc.StrRtfColor[] colors  = colorGroup.color;

					level = rtf.GroupLevel;

					// A bare cf, or an index at or beyond the color table size, falls back to
					// entry 0. After this, the range test below fails only for negative indexes.
					if (rtf.param.Length == 0)
						rtf.IntParam = 0;

					if (!(rtf.IntParam < colorGroup.TotalRtfColors))
						rtf.IntParam = 0;

					if (rtf.IntParam >= 0 && rtf.IntParam < colorGroup.TotalRtfColors)
					{
						grp[level].TextColor = colors[rtf.IntParam].color;

						// Inside the list tables, an automatic color becomes explicit black. flags
						// 0x40000000 comes from listtable and 0x01000000 from listoverridetable.
						if (True(grp[level].flags & 0x41000000) &&
						    IsSameColor(grp[level].TextColor, tc.CLR_AUTO))
							grp[level].TextColor = tc.CLR_BLACK;

						grp[level].CharMask |= 8;
					} // if
				}
				else if (RtfCmp(word, "ulc") == 0)
				{
					tc.StrRtfGroup colorGroup = GetRtfGroup(rtf);
					tc.StrRtfColor[] colors  = colorGroup.color;

					level = rtf.GroupLevel;

					if (rtf.param.Length == 0)
						rtf.IntParam = 0;

					// Unlike cf, an underline color index outside the table is ignored, not mapped
					// to entry 0.
					if (rtf.IntParam >= 0 && rtf.IntParam < colorGroup.TotalRtfColors)
						grp[level].UlineColor = colors[rtf.IntParam].color;
				}
				else if (RtfCmp(word, "chbghoriz") == 0 ||
				         RtfCmp(word, "chbgvert")    == 0 ||
				         RtfCmp(word, "chbgfdiag")   == 0 ||
				         RtfCmp(word, "chbgbdiag")   == 0 ||
				         RtfCmp(word, "chbgcross")   == 0 ||
				         RtfCmp(word, "chbgdcross")  == 0 ||
				         RtfCmp(word, "chbgdkhoriz") == 0 ||
				         RtfCmp(word, "chbgdkvert")  == 0 ||
				         RtfCmp(word, "chbgdkfdiag") == 0 ||
				         RtfCmp(word, "chbgdkbdiag") == 0 ||
				         RtfCmp(word, "chbgdkcross") == 0 ||
				         RtfCmp(word, "chbgdkdcross") == 0)
				{
					// Every character background pattern word sets the same CharBkPat value of 2;
					// the pattern kind is not kept.
					grp[level].CharBkPat = 2;
				}
				else if (RtfCmp(word, "chcfpat") == 0 || RtfCmp(word, "chcbpat") == 0)
				{
					// A bare word means index 0. chcfpat sets the pattern foreground, and chcbpat
					// the pattern background.
					tc.StrRtfGroup colorGroup = GetRtfGroup(rtf);
					tc.StrRtfColor[] colors  = colorGroup.color;

					level = rtf.GroupLevel;

					if (rtf.param.Length == 0)
						rtf.IntParam = 0;

					if (rtf.IntParam >= 0 && rtf.IntParam < colorGroup.TotalRtfColors)
					{
						if (RtfCmp(word, "chcfpat") == 0)
							grp[level].CharPatFC = colors[rtf.IntParam].color;
						else
							grp[level].CharPatBC = colors[rtf.IntParam].color;
					} // if
				}
				else if (RtfCmp(word, "cb") == 0 || RtfCmp(word, "highlight") == 0)
				{
					// Index 0, which covers a bare word, means the default text background
					// e.TextDefBkColor. An index outside the table changes no color, but CharMask
					// 16 is still set.
					tc.StrRtfGroup colorGroup = GetRtfGroup(rtf);
					tc.StrRtfColor[] colors  = colorGroup.color;

					level = rtf.GroupLevel;

					if (rtf.param.Length == 0)
						rtf.IntParam = 0;

					if (rtf.IntParam == 0)
						grp[level].TextBkColor = e.TextDefBkColor;
					else if (rtf.IntParam >= 0 && rtf.IntParam < colorGroup.TotalRtfColors)
						grp[level].TextBkColor = colors[rtf.IntParam].color;

					grp[level].CharMask |= 16;
				}
				else if (RtfCmp(word, "b") == 0)
				{
					level = rtf.GroupLevel;

					// Bold sets style bit 2. Turning it off clears the bit with -3 (that is, ~2)
					// and also records it in StyleOff, while StyleMask marks it as specified
					// either way. Other on/off words follow this pattern with their own bits: i 4,
					// strike 8, striked 524288, protect 512, ul and ulw 1, uld 1048576, uldb 256,
					// caps 0x10000, scaps 0x20000, ssleftline 262144.
					if (True(True(rtf.IntParam))) grp[level].style = grp[level].style | 2;
					else
					{
						grp[level].style = grp[level].style & -3;
						grp[level].StyleOff |= 2;
					}

					grp[level].StyleMask |= 2;
				}
				else if (RtfCmp(word, "sshlink") == 0)
				{
					level = rtf.GroupLevel;

					// sshlink sets or clears bit 16384 without touching StyleOff or StyleMask.
					if (True(True(rtf.IntParam))) grp[level].style = grp[level].style | 16384;
					else grp[level].style = grp[level].style & -16385;
				}
				else if (RtfCmp(word, "i") == 0)
				{
					level = rtf.GroupLevel;

					if (True(rtf.IntParam))
						grp[level].style = grp[level].style | 4;
					else
					{
						grp[level].style    = grp[level].style & -5;
						grp[level].StyleOff |= 4;
					} // if

					grp[level].StyleMask |= 4;
				}
				else if (RtfCmp(word, "v") == 0)
				{
					level = rtf.GroupLevel;

					// In a table-of-contents entry (FieldId 13), hidden text is applied to this
					// group and to each enclosing group with FieldId 13. Otherwise only the
					// current group's bit 64 is set or cleared.
					if (True(rtf.IntParam) && grp[level].FieldId == 13)
					{
						for (int grpIdx = level; grpIdx >= 0 && grp[grpIdx].FieldId == 13; grpIdx--)
							grp[grpIdx].style |= 64;
					} // if
					else
					{
						if (True(rtf.IntParam))
							grp[level].style = grp[level].style | 64;
						else
						{
							grp[level].style = grp[level].style & -65;
						} // if
					} // if

					grp[level].StyleMask |= 64;
				}
				else if (RtfCmp(word, "dn") == 0)
				{
					level = rtf.GroupLevel;

					// An explicit \dn0 (param text "0") removes the offset. Any other parameter
					// that reads as 0 becomes 6 half-points. The half-point value goes through
					// PointsToTwips and is halved; if that gives 20 twips per point, \dn6 stores
					// -60 twips, which is 3 points down.
					if (rtf.param == "0")
						grp[level].offset = 0;
					else
					{
						if (rtf.IntParam == 0)
							rtf.IntParam = 6;
						grp[level].offset = -PointsToTwips(rtf.IntParam) / 2;
					} // else

					grp[level].CharMask |= 32;
				}
				else if (RtfCmp(word, "sub") == 0)
				{
					level = rtf.GroupLevel;

					// sub and super each set their own bit without clearing the other one.
					grp[level].style    = grp[level].style | 32;
					grp[level].StyleMask |= 32;
				}
				else if (RtfCmp(word, "nosupersub") == 0)
				{
					// nosupersub clears both bits 0x30 (sub 32 and super 16) and marks them
					// specified.
					grp[level].style    = tc.ResetUintFlag(ref grp[level].style, 0x30);
					grp[level].StyleMask |= 0x30;
				}
				else if (RtfCmp(word, "strike") == 0)
				{
					level = rtf.GroupLevel;

					if (True(rtf.IntParam))
						grp[level].style = grp[level].style | 8;
					else
					{
						grp[level].style    = grp[level].style & -9;
						grp[level].StyleOff |= 8;
					} // if

					grp[level].StyleMask |= 8;
				}
				else if (RtfCmp(word, "striked") == 0)
				{
					level = rtf.GroupLevel;

					if (True(rtf.IntParam))
						grp[level].style = grp[level].style | 524288;
					else
					{
						grp[level].style    = grp[level].style & -524289;
						grp[level].StyleOff |= 524288;
					} // if

					grp[level].StyleMask |= 524288;
				}
				else if (RtfCmp(word, "protect") == 0)
				{
					level = rtf.GroupLevel;

					if (True(rtf.IntParam))
						grp[level].style = grp[level].style | 512;
					else
					{
						grp[level].style    = grp[level].style & -513;
						grp[level].StyleOff |= 512;
					} // if

					grp[level].StyleMask |= 512;
				}
				else if (RtfCmp(word, "ul")  == 0 || RtfCmp(word, "ulw") == 0)
				{
					level = rtf.GroupLevel;

					if (True(rtf.IntParam))
						grp[level].style = grp[level].style | 1;
					else
					{
						grp[level].style    = grp[level].style & -2;
						grp[level].StyleOff |= 1;
					} // if

					grp[level].StyleMask |= 1;
				}
				else if (RtfCmp(word, "uld") == 0)
				{
					level = rtf.GroupLevel;

					if (True(rtf.IntParam))
						grp[level].style = grp[level].style | 1048576;
					else
					{
						grp[level].style    = grp[level].style & -1048577;
						grp[level].StyleOff |= 1048576;
					} // if

					grp[level].StyleMask |= 1048576;
				}
				else if (RtfCmp(word, "uldb") == 0)
				{
					level = rtf.GroupLevel;

					if (True(rtf.IntParam))
						grp[level].style = grp[level].style | 256;
					else
					{
						grp[level].style    = grp[level].style & -257;
						grp[level].StyleOff |= 256;
					} // if

					grp[level].StyleMask |= 256;
				}
				else if (RtfCmp(word, "ulnone") == 0)
				{
					level = rtf.GroupLevel;

					// -258 is ~257. It clears underline bit 1 and double-underline bit 256, but
					// leaves the dotted-underline bit 1048576 set by uld.
					grp[level].style = grp[level].style & -258;

					grp[level].StyleOff |= WM_KEYUP;
					grp[level].StyleMask |= WM_KEYUP;
				}
				else if (RtfCmp(word, "expnd") == 0)
				{
					// expnd is in quarter points. n*20/4 converts it to twips with integer
					// division, so \expnd4 gives 20 twips (one point) and \expnd-2 gives -10.
					// expndtw is already in twips.
					grp[level].expand  = rtf.IntParam * 20 / 4;
					grp[level].CharMask |= 4;
				}
				else if (RtfCmp(word, "expndtw") == 0)
				{
					grp[level].expand = rtf.IntParam;
					grp[level].CharMask |= 4;
				}
				else if (RtfCmp(word, "charscalex") == 0)
				{
					// Scaling is stored as an offset from 100 percent: \charscalex100 gives 0 and
					// \charscalex150 gives 50.
					grp[level].CharScaleX  = rtf.IntParam - 100;
					grp[level].CharMask |= 512;
				}
				else if (RtfCmp(word, "up") == 0)
				{
					level = rtf.GroupLevel;

					if (rtf.param == "0")
						grp[level].offset = 0;
					else
					{
						if (rtf.IntParam == 0)
							rtf.IntParam = 6;
						grp[level].offset = PointsToTwips(rtf.IntParam) / 2;
					} // else

					grp[level].CharMask |= 32;
				}
				else if (RtfCmp(word, "super") == 0)
				{
					level = rtf.GroupLevel;

					grp[level].style    = grp[level].style | 16;
					grp[level].StyleMask |= 16;
				}
				else if (RtfCmp(word, "scaps") == 0 || RtfCmp(word, "caps") == 0)
				{
					level = rtf.GroupLevel;

					int capsFlag = RtfCmp(word, "scaps") == 0 ? 0x020000 : 0x010000;

					if (True(rtf.IntParam))
						grp[level].style = grp[level].style | capsFlag;
					else
					{
						grp[level].style    = grp[level].style & ~capsFlag;
						grp[level].StyleOff |= capsFlag;
					} // if

					grp[level].StyleMask |= capsFlag;
				}
				else if (RtfCmp(word, "ssleftline") == 0)
				{
					level = rtf.GroupLevel;

					if (True(rtf.IntParam))
						grp[level].style = grp[level].style | 262144;
					else
					{
						grp[level].style    = grp[level].style & -262145;
						grp[level].StyleOff |= 262144;
					} // if

					grp[level].StyleMask |= 262144;
				}
				else if (RtfCmp(word, "tab") == 0)
				{
					// The tab is appended but not sent. Because tab is exempt from the flush at
					// the top, it stays in the same buffered run as the text around it.
					rtf.OutBuf    += new string('\t', 1);
					rtf.OutBufLen++;
				}
				else if (RtfCmp(word, "chpgn") == 0)
				{
					// The page number goes out as the placeholder text "1" in its own run, with
					// FieldId 1. Text before it is flushed first, and FieldId is reset afterwards,
					// so only this character carries the field.
					if (rtf.OutBufLen > 0)
						if (!SendRtfText(rtf))
							return 1;

					rtf.OutBuf         = "1";
					rtf.OutBufLen      = rtf.OutBuf.Length;
					rtf.group[level].FieldId = 1;

					if (!SendRtfText(rtf))
						return 1;

					rtf.group[level].FieldId = 0;
				}
				else if (RtfCmp(word, "page") == 0)
				{
					// The form feed is sent only in body text: not in a table, a header or footer,
					// or a shape group.
					if (False(grp[level].InTable) &&
					    False(e.RtfInHdrFtr) &&
					    False(grp[level].gflags & 33554432))
					{
						rtf.OutBuf    += new string('\x0C', 1);
						rtf.OutBufLen++;

						if (!SendRtfText(rtf))
							return 3;
					} // if
				}
				else if (RtfCmp(word, "column") == 0)
				{
					// A column break outside tables appends '\x16' and leaves it buffered with the
					// following text.
					if (False(grp[level].InTable))
					{
						rtf.OutBuf    += new string('\x16', 1);
						rtf.OutBufLen++;
					} // if
				}
				else if (RtfCmp(word, "zwnj") == 0)
				{
					// zwnj appends '\x04' and sends it at once.
					rtf.OutBuf    += new string('\x04', 1);
					rtf.OutBufLen++;

					if (!SendRtfText(rtf))
						return 3;
				}
				else if (RtfCmp(word, "par") == 0 ||
				         RtfCmp(word, "line") == 0 ||
				         RtfCmp(word, "lbr") == 0)
				{
					// par appends e.ParaChar, while line and lbr append '\x0F'. The lbr parameter
					// rides on that character as CharId and is cleared right after the send.
					if (RtfCmp(word, "par") == 0)
						rtf.OutBuf += new string(e.ParaChar, 1);
					else
					{
						rtf.OutBuf    += new string('\x0F', 1);
						if (RtfCmp(word, "lbr") == 0)
							grp[level].CharId = rtf.IntParam;
					} // if

					rtf.OutBufLen++;

					if (!SendRtfText(rtf))
						return 3;

					grp[level].CharId = 0;
				}
				else if (RtfCmp(word, "pard") == 0)
				{
					SetRtfParaDefault(rtf, grp);
				}
				else if (RtfCmp(word, "ql") == 0)
				{
					level = rtf.GroupLevel;

					// Paragraph alignment uses four exclusive bits in flags: 1 center, 2 right,
					// 1024 left, 2048 justify. Each word clears the other three with one mask: ql
					// uses -2052 (~2051 = 1|2|2048), qr uses -3074 (~3073 = 1|1024|2048), qc uses
					// -3075 (~3074 = 2|1024|2048), and qj/qk use -1028 (~1027 = 1|2|1024).
					grp[level].flags    = grp[level].flags & -2052;
					grp[level].flags    = grp[level].flags | 1024;

					grp[level].ParaMask |= 8;
				}
				else if (RtfCmp(word, "qr") == 0)
				{
					level = rtf.GroupLevel;

					grp[level].flags    = grp[level].flags & -3074;
					grp[level].flags    = grp[level].flags | 2;

					grp[level].ParaMask |= 8;
				}
				else if (RtfCmp(word, "qc") == 0)
				{
					level = rtf.GroupLevel;

					grp[level].flags    = grp[level].flags & -3075;
					grp[level].flags    = grp[level].flags | 1;

					grp[level].ParaMask |= 8;
				}
				else if (RtfCmp(word, "rtlpar") == 0)
				{
					// rtlpar also right-aligns the paragraph with the qr mask. ltrpar changes only
					// the flow and leaves the alignment as it was. ParaMask 0x00010008 marks both
					// flow and alignment as specified.
					grp[level].flow  = 2;

					grp[level].flags = grp[level].flags & -3074;
					grp[level].flags = grp[level].flags | 2;

					grp[level].ParaMask |= 0x00010008;
				}
				else if (RtfCmp(word, "ltrpar") == 0)
				{
					grp[level].flow  = 1;

					grp[level].ParaMask |= 0x00010008;
				}
				else if (RtfCmp(word, "qj") == 0 || RtfCmp(word, "qk") == 0)
				{
					level = rtf.GroupLevel;

					grp[level].flags    = grp[level].flags & -1028;
					grp[level].flags    = grp[level].flags | 2048;

					grp[level].ParaMask |= 8;
				}
				else if (RtfCmp(word, "fi") == 0)
				{
					level           = rtf.GroupLevel;
					grp[level].FirstIndent = rtf.IntParam;

					grp[level].ParaMask |= 8192;
				}
				else if (RtfCmp(word, "li") == 0)
				{
					level                   = rtf.GroupLevel;
					// li sets both the plain indent and the direction-aware LeftIndentFlow. lin
					// sets only the flow value, so a following lin can differ from li.
					grp[level].LeftIndent = grp[level].LeftIndentFlow = rtf.IntParam;

					grp[level].ParaMask |= 8192;
				}
				else if (RtfCmp(word, "ri") == 0)
				{
					level                    = rtf.GroupLevel;
					grp[level].RightIndent = grp[level].RightIndentFlow = rtf.IntParam;
					// A right indent above 32000 twips is treated as none, and both values are set
					// to 0.
					if (grp[level].RightIndent > 32000)
					{
						grp[level].RightIndent = grp[level].RightIndentFlow = 0;
					} // if

					grp[level].ParaMask |= 8192;
				}
				else if (RtfCmp(word, "lin") == 0)
				{
					level = rtf.GroupLevel;
					grp[level].LeftIndentFlow = rtf.IntParam;

					grp[level].ParaMask |= 8192;
				}
				else if (RtfCmp(word, "rin") == 0)
				{
					level = rtf.GroupLevel;
					grp[level].RightIndentFlow = rtf.IntParam;

					grp[level].ParaMask |= 8192;
				}
				else if (RtfCmp(word, "sb") == 0)
				{
					level                 = rtf.GroupLevel;
					grp[level].SpaceBefore  = rtf.IntParam;

					grp[level].ParaMask |= 4096;
				}
				else if (RtfCmp(word, "sbauto") == 0)
				{
					level = rtf.GroupLevel;

					// Automatic space before is taken only with HTML auto spacing on and a
					// parameter of 1. It zeroes the spacing and sets flag 0x20000; saauto uses
					// 0x40000.
					if ((e.UseHtmlAutoSpacing) && (rtf.IntParam == 1))
					{
						grp[level].SpaceBefore = 0;
						grp[level].flags       |= 0x00020000;

						grp[level].ParaMask |= 0x00001000;
					} // if
				}
				else if (RtfCmp(word, "sa") == 0)
				{
					level                = rtf.GroupLevel;
					grp[level].SpaceAfter  = rtf.IntParam;

					grp[level].ParaMask |= 4096;
				}
				else if (RtfCmp(word, "saauto") == 0)
				{
					level = rtf.GroupLevel;

					if ((e.UseHtmlAutoSpacing) && (rtf.IntParam == 1))
					{
						grp[level].SpaceAfter = 0;
						grp[level].flags      |= 0x00040000;

						grp[level].ParaMask |= 0x00001000;
					} // if
				}
				else if (RtfCmp(word, "sl") == 0)
				{
					// sl clears the multiple flag 4 and stores the raw spacing. A value of 1 is
					// treated as 0.
					grp[level].flags       = tc.ResetUintFlag(ref grp[level].flags, 4);
					grp[level].SpaceBetween = rtf.IntParam;
					// The paragraph's own spacing replaces a percentage it inherited (a style's, the
					// DOCX defaults'); slmult1 after it makes it a percentage again.
					grp[level].LineSpacing = 0;

					if (grp[level].SpaceBetween == 1)
						grp[level].SpaceBetween = 0;

					grp[level].ParaMask |= 4096;
				}
				else if (RtfCmp(word, "slmult") == 0)
				{
					level = rtf.GroupLevel;

					// With \slmult1, a positive \sl becomes a percentage above single spacing,
					// taking single as 240 twips: MulDiv(SpaceBetween - 240, 100, 240). So
					// \sl360\slmult1 gives 50 and \sl480 gives 100. A value equal to FRAME_BORDER
					// sets flag 4 instead. SpaceBetween is then cleared, so slmult must follow sl.
					// \slmult0 leaves the spacing as sl set it.
					if (rtf.IntParam == 1L)
					{
						if (grp[level].SpaceBetween == FRAME_BORDER)
						{
							grp[level].flags       |= 4;
							grp[level].LineSpacing = 0;
						} // if
						else if (grp[level].SpaceBetween > 0)
						{
							grp[level].LineSpacing = MulDiv(grp[level].SpaceBetween - 240,
							                          100,
							                          240);
							tc.ResetUintFlag(ref grp[level].flags, 4);
						} // else if

						grp[level].SpaceBetween = 0;
					} // if

					grp[level].ParaMask |= 4096;
				}
				else if (RtfCmp(word, "keep") == 0)
				{
					level           = rtf.GroupLevel;
					// keep and keepn set flags 0x4000 and 0x8000, and mark ParaMask 0x10 and 0x20.
					grp[level].flags  |= 0x4000;
					grp[level].ParaMask |= 0x00000010;
				}
				else if (RtfCmp(word, "keepn") == 0)
				{
					level           = rtf.GroupLevel;
					grp[level].flags  |= 0x8000;
					grp[level].ParaMask |= 0x00000020;
				}
				else if (RtfCmp(word, "widowctrl") == 0)
				{
					// widowctrl also records document-level widow and orphan control in
					// rtf.SetWidowOrphan. widctlpar sets only the paragraph bit 32.
					rtf.SetWidowOrphan = true;
					grp[level].pflags        |= 32;
					grp[level].ParaMask      |= 64;
				}
				else if (RtfCmp(word, "widctlpar") == 0)
				{
					grp[level].pflags   |= 32;
					grp[level].ParaMask |= 64;
				}
				else if (RtfCmp(word, "ssparnw") == 0)
				{
					grp[level].pflags |= 16;
				}
				else if (RtfCmp(word, "ssparaaux") == 0)
				{
					grp[level].ParaAuxId = rtf.IntParam;
				}
				else if (RtfCmp(word, "nowidctlpar") == 0)
				{
					grp[level].pflags   = tc.ResetUintFlag(ref grp[level].pflags, 32);
					grp[level].ParaMask |= 64;
				}
				else if (RtfCmp(word, "pagebb") == 0)
				{
					grp[level].pflags   |= 64;
					grp[level].ParaMask |= 0x0080;
				}
				else if (RtfCmp(word, "outlinelevel") == 0)
				{
					grp[level].OutlineLevel = rtf.IntParam;

					grp[level].ParaMask |= 4;
				}
				else if (RtfCmp(word, "pn") == 0)
				{
					// ParaMask 16384 is set only after ReadRtfBullet has returned a value other
					// than 1 or 2.
					result = ReadRtfBullet(rtf);
					if (result == 1)
						return 1;
					if (result == 2)
						return 2;

					grp[level].ParaMask |= 16384;
				}
				else if (RtfCmp(word, "listtable") == 0)
				{
					// flags 0x40000000 stays on the group. cf and chbrdr test it to tell
					// list-table content from body text.
					grp[level].flags |= 0x40000000;
					result =  ReadRtfList(rtf);
					if (result == 1)
						return 1;
					if (result == 2)
						return 2;
				}
				else if (RtfCmp(word, "listoverridetable") == 0)
				{
					grp[level].flags |= 0x01000000;
					result =  ReadRtfListOr(rtf);
					if (result == 1)
						return 1;
					if (result == 2)
						return 2;

					// ListRead is set and FixStyleList runs only after the override table has been
					// read without a 1 or 2 result.
					rtf.ListRead = true;

					FixStyleList(rtf);
				}
				else if (RtfCmp(word, "ls") == 0)
				{
					// ls and ilvl give the paragraph its list override number and level, marked as
					// ParaMask 1 and 2.
					grp[level].RtfLs    = rtf.IntParam;
					grp[level].ParaMask |= 1;
				}
				else if (RtfCmp(word, "ilvl") == 0)
				{
					grp[level].ListLvl = rtf.IntParam;
					grp[level].ParaMask |= 2;
				}
				else if (RtfCmp(word, "listtext") == 0)
				{
					// The list text group is skipped whole.
					SkipRtfGroup(rtf);
				}
				else if (RtfCmp(word, "chbrdr") == 0)
				{
					// A character border is applied only outside the list tables, using slot 13
					// and style bit 8192. Turning it off, or any chbrdr inside the list tables,
					// clears the bit and records it in StyleOff.
					if (True(rtf.IntParam) && False(grp[level].flags & 0x41000000))
					{
						grp[level].BorderType = 13;
						grp[level].style      |= 8192;
					} // if
					else
					{
						grp[level].style    = grp[level].style & -8193;
						grp[level].StyleOff |= 8192;
					} // else
				}
				else if (RtfCmp(word, "box") == 0)
				{
					// Paragraph border side words only choose the slot (box 12, top 0, bottom 1,
					// left 2, right 3, between 18). The style, width and color words that follow
					// fill it.
					grp[level].BorderType = 12;
					grp[level].ParaMask |= 256;
				}
				else if (RtfCmp(word, "brdrt") == 0)
				{
					grp[level].BorderType = 0;
					grp[level].ParaMask |= 256;
				}
				else if (RtfCmp(word, "brdrb") == 0)
				{
					grp[level].BorderType = 1;
					grp[level].ParaMask |= 256;
				}
				else if (RtfCmp(word, "brdrl") == 0)
				{
					grp[level].BorderType = 2;
					grp[level].ParaMask |= 256;
				}
				else if (RtfCmp(word, "brdrr") == 0)
				{
					grp[level].BorderType = 3;
					grp[level].ParaMask |= 256;
				}
				else if (RtfCmp(word, "brdrbtw") == 0)
				{
					grp[level].BorderType = 18;
					grp[level].ParaMask |= 256;
				}
				else if (RtfCmp(word, "brdrs") == 0)
				{
					// brdrs uses the slot chosen by the last border side word. Cell sides 4-7 get
					// a default width of 20 twips; paragraph sides keep their width until brdrw.
					// For a section border slot, SetRtfSectBorders runs and the section's
					// BorderType becomes 0.
					borderType                    = grp[level].BorderType;
					grp[level].CellBorderType = 0;

					SetRtfParaBorders(ref grp[level], borderType);

					if (IsSectionBorder(borderType))
					{
						SetRtfSectBorders(ref grp[level], borderType);
						rtf.sect.BorderType = 0;
					} // if
					else if (borderType == 4)
						grp[level].BorderWidth[4] = 20;
					else if (borderType == 5)
						grp[level].BorderWidth[5] = 20;
					else if (borderType == 6)
						grp[level].BorderWidth[6] = 20;

					else if (borderType == 7)
						grp[level].BorderWidth[7] = 20;

					grp[level].ParaMask |= 256;
				}
				else if (RtfCmp(word, "brdrnone") == 0)
				{
					// brdrnone, brdrsh and the three-line styles zero the width of the selected
					// slot and set a CellBorderType code. For a section border slot, they also set
					// rtf.sect.BorderType. Only none and shadow mark ParaMask 256.
					borderType                    = grp[level].BorderType;
					grp[level].CellBorderType = 8;
					grp[level].BorderWidth[borderType] = 0;

					if (IsSectionBorder(borderType))
					{
						SetRtfSectBorders(ref grp[level], borderType);
						rtf.sect.BorderType = 8;
						grp[level].ParaMask |= 256;
					} // if
				}
				else if (RtfCmp(word, "brdrsh") == 0)
				{
					borderType                    = grp[level].BorderType;
					grp[level].CellBorderType = 3;
					grp[level].BorderWidth[borderType] = 0;

					if (IsSectionBorder(borderType))
					{
						SetRtfSectBorders(ref grp[level], borderType);
						rtf.sect.BorderType = 3;
						grp[level].ParaMask |= 256;
					} // if
				}
				else if (RtfCmp(word, "brdrtnthsg") == 0 ||
				         RtfCmp(word, "brdrtnthmg") == 0 ||
				         RtfCmp(word, "brdrtnthlg") == 0)
				{
					// For these three words, the code given to the section (6) differs from the
					// cell code (4).
					borderType                    = grp[level].BorderType;
					grp[level].CellBorderType = 4;
					grp[level].BorderWidth[borderType] = 0;

					if (IsSectionBorder(borderType))
					{
						SetRtfSectBorders(ref grp[level], borderType);
						rtf.sect.BorderType = 6;
					} // if
				}
				else if (RtfCmp(word, "brdrtnthtnsg") == 0 ||
				         RtfCmp(word, "brdrtnthtnmg") == 0 ||
				         RtfCmp(word, "brdrtnthtnlg") == 0)
				{
					borderType                    = grp[level].BorderType;
					grp[level].CellBorderType = 7;
					grp[level].BorderWidth[borderType] = 0;

					if (IsSectionBorder(borderType))
					{
						SetRtfSectBorders(ref grp[level], borderType);
						rtf.sect.BorderType = 7;
					} // if
				}
				else if (RtfCmp(word, "brdrthtnsg") == 0 ||
				         RtfCmp(word, "brdrthtnmg") == 0 ||
				         RtfCmp(word, "brdrthtnlg") == 0)
				{
					borderType                    = grp[level].BorderType;
					grp[level].CellBorderType = 4;
					grp[level].BorderWidth[borderType] = 0;

					if (IsSectionBorder(borderType))
					{
						SetRtfSectBorders(ref grp[level], borderType);
						rtf.sect.BorderType = 4;
					} // if
				}
				else if (RtfCmp(word, "brdrthtnthg") == 0 ||
				         RtfCmp(word, "brdrthtnthmg") == 0 ||
				         RtfCmp(word, "brdrthtnthlg") == 0)
				{
					borderType                    = grp[level].BorderType;
					grp[level].CellBorderType = 5;
					grp[level].BorderWidth[borderType] = 0;
					if (IsSectionBorder(borderType))
					{
						SetRtfSectBorders(ref grp[level], borderType);
						rtf.sect.BorderType = 5;
					} // if
				}
				else if (RtfCmp(word, "brdrth") == 0)
				{
					// Thick, double and triple borders start at width 50. Thick sets flags 512,
					// while double and triple set flags 256. A \brdrw after them overrides the
					// width.
					borderType                    = grp[level].BorderType;
					grp[level].CellBorderType = 9;

					SetRtfParaBorders(ref grp[level], borderType);

					grp[level].flags |= 512;

					grp[level].BorderWidth[borderType] = 50;

					if (IsSectionBorder(borderType))
						SetRtfSectBorders(ref grp[level], borderType);
				}
				else if (RtfCmp(word, "brdrw") == 0)
				{
					// Inside a table row (e.RtfCurRowId not 0), a zero width is applied only after
					// brdrnone (CellBorderType 8); a positive width is always taken. Widths above
					// 20 twips also set flags 512.
					borderType = grp[level].BorderType;
					SetRtfParaBorders(ref grp[level], borderType);
					if (rtf.IntParam > 20)
						grp[level].flags |= 512;

					if (e.RtfCurRowId == 0)
						grp[level].BorderWidth[borderType] = rtf.IntParam;
					else
					{
						if (rtf.IntParam > 0)
							grp[level].BorderWidth[borderType] = rtf.IntParam;
						else if (grp[level].CellBorderType == 8)
							grp[level].BorderWidth[borderType] = 0;
					} // else

					if (IsSectionBorder(borderType))
						SetRtfSectBorders(ref grp[level], borderType);
				}
				else if (RtfCmp(word, "brdrdb") == 0)
				{
					borderType                    = grp[level].BorderType;
					grp[level].CellBorderType = 1;
					SetRtfParaBorders(ref grp[level], borderType);
					grp[level].flags      |= 256;
					grp[level].BorderWidth[borderType] = 50;
					if (IsSectionBorder(borderType))
					{
						SetRtfSectBorders(ref grp[level], borderType);
						rtf.sect.BorderType = 1;
					} // if
				}
				else if (RtfCmp(word, "brdrtriple") == 0)
				{
					borderType                    = grp[level].BorderType;
					grp[level].CellBorderType = 2;

					SetRtfParaBorders(ref grp[level], borderType);

					grp[level].flags      |= 256;
					grp[level].BorderWidth[borderType] = 50;

					if (IsSectionBorder(borderType))
					{
						SetRtfSectBorders(ref grp[level], borderType);
						rtf.sect.BorderType = 2;
					} // if
				}
				else if (RtfCmp(word, "brdrcf") == 0)
				{
					// A bare brdrcf means index 0, and an index outside the color table changes
					// nothing. For a boxed paragraph (PARA_BOX), the color also goes to
					// ParaBorderColor; for a section border slot, it goes to rtf.sect.BorderColor.
					tc.StrRtfGroup colorGroup = GetRtfGroup(rtf);
					tc.StrRtfColor[] colors  = colorGroup.color;

					if (rtf.param.Length == 0)
						rtf.IntParam = 0;

					borderType = grp[level].BorderType;

					if (rtf.IntParam >= 0 && rtf.IntParam < colorGroup.TotalRtfColors)
						grp[level].BorderColor[borderType] = colors[rtf.IntParam].color;

					SetRtfParaBorders(ref grp[level], borderType);

					if (True(grp[level].flags & PARA_BOX) &&
					    rtf.IntParam >= 0 && rtf.IntParam < colorGroup.TotalRtfColors)
						grp[level].ParaBorderColor = colors[rtf.IntParam].color;

					if (rtf.param.Length == 0)
						rtf.IntParam = 0;

					if (rtf.IntParam >= 0 && rtf.IntParam < colorGroup.TotalRtfColors)
						grp[level].BorderColor[borderType] = colors[rtf.IntParam].color;

					if (IsSectionBorder(borderType))
					{
						SetRtfSectBorders(ref grp[level], borderType);
						if (rtf.IntParam >= 0 && rtf.IntParam < colorGroup.TotalRtfColors)
							rtf.sect.BorderColor = colors[rtf.IntParam].color;
					} // if
				}
				else if (RtfCmp(word, "brsp") == 0)
				{
					level      = rtf.GroupLevel;
					borderType      = grp[level].BorderType;

					SetRtfParaBorders(ref grp[level], borderType);

					// The spacing goes both to the selected slot and to the paragraph-wide
					// BorderMargin.
					grp[level].BorderSpace[borderType] = rtf.IntParam;
					grp[level].BorderMargin   = rtf.IntParam;

					if (IsSectionBorder(borderType))
						SetRtfSectBorders(ref grp[level], borderType);
				}
				else if (RtfCmp(word, "shading") == 0)
				{
					level              = rtf.GroupLevel;

					// Paragraph shading is stored as given and marked as ParaMask 512.
					grp[level].ParShading = rtf.IntParam;
					grp[level].ParaMask    |= 512;
				}
				else if (RtfCmp(word, "cbpat") == 0)
				{
					tc.StrRtfGroup colorGroup = GetRtfGroup(rtf);
					tc.StrRtfColor[] colors  = colorGroup.color;

					// cbpat and cfpat both set ParaBkColor when the index is in range.
					if (rtf.IntParam >= 0 && rtf.IntParam < colorGroup.TotalRtfColors)
						grp[level].ParaBkColor = colors[rtf.IntParam].color;
				}
				else if (RtfCmp(word, "cfpat") == 0)
				{
					tc.StrRtfGroup colorGroup = GetRtfGroup(rtf);
					tc.StrRtfColor[] colors  = colorGroup.color;

					if (rtf.IntParam >= 0 && rtf.IntParam < colorGroup.TotalRtfColors)
						grp[level].ParaBkColor = colors[rtf.IntParam].color;
					// cfpat also clears ParShading, even when its index is out of range.
					grp[level].ParShading  = 0;
				}
				else
					handled = false;
			} // else

			// Words matched by the first chain end here with 0. Only words it did not match go on
			// to the second chain.
			if (handled)
				return 0;

			if (RtfCmp(word, "phpg") == 0)
			{
				// Each paragraph-frame word first zeroes the current row, cell and last cell x
				// when a row is still open outside any table, unless the table sits in a frame. It
				// then marks the group with gflags 192.
				if (!grp[level].InTable && e.RtfCurRowId > 0 && !rtf.TableInFrame)
				{
					e.RtfCurRowId = e.RtfLastCellX = e.RtfCurCellId = 0;
				} // if

				level                 = rtf.GroupLevel;
				// Frame position words set FrmFlags bit 2 plus a reference bit they share with the
				// drawing-object words: horizontal page 1 (phpg, dobxpage), vertical page 32
				// (pvpg, dobypage), vertical margin 64 (pvmrg, dobymargin). phpg also records the
				// group level in HPageGroup.
				grp[level].FrmFlags |= 3;
				grp[level].HPageGroup = level;
				grp[level].gflags   |= 192;
			}
			else if (RtfCmp(word, "pvpg") == 0)
			{
				if (!grp[level].InTable && e.RtfCurRowId > 0 && !rtf.TableInFrame)
				{
					e.RtfCurRowId = e.RtfLastCellX = e.RtfCurCellId = 0;
				} // if

				grp[level].FrmFlags |= 34;
				grp[level].gflags   |= 192;
			}
			else if (RtfCmp(word, "pvmrg") == 0)
			{
				if (!grp[level].InTable && e.RtfCurRowId > 0 && !rtf.TableInFrame)
				{
					e.RtfCurRowId = e.RtfLastCellX = e.RtfCurCellId = 0;
				} // if

				grp[level].FrmFlags |= 66;
				grp[level].gflags   |= 192;
			}
			else if (RtfCmp(word, "posxr") == 0)
			{
				if (!grp[level].InTable && e.RtfCurRowId > 0 && !rtf.TableInFrame)
				{
					e.RtfCurRowId = e.RtfLastCellX = e.RtfCurCellId = 0;
				} // if

				// posxr gives 6 (2 plus 4) and posxc gives 10 (2 plus 8).
				grp[level].FrmFlags |= 6;
				grp[level].gflags   |= 192;
			}
			else if (RtfCmp(word, "posxc") == 0)
			{
				if (!grp[level].InTable && e.RtfCurRowId > 0 && !rtf.TableInFrame)
				{
					e.RtfCurRowId = e.RtfLastCellX = e.RtfCurCellId = 0;
				} // if

				grp[level].FrmFlags |= 10;
				grp[level].gflags   |= 192;
			}
			else if (RtfCmp(word, "posyc") == 0)
			{
				if (!grp[level].InTable && e.RtfCurRowId > 0 && !rtf.TableInFrame)
				{
					e.RtfCurRowId = e.RtfLastCellX = e.RtfCurCellId = 0;
				} // if

				// Vertical centering is ignored when FrmFlags2 bit 8388608 is already set.
				// Otherwise it adds 33554432 on top of bit 2.
				if (False(grp[level].FrmFlags2 & 8388608))
				{
					grp[level].FrmFlags |= 33554434;
					grp[level].gflags   |= 192;
				} // if
			}
			else if (RtfCmp(word, "posyb") == 0)
			{
				if (!grp[level].InTable && e.RtfCurRowId > 0 && !rtf.TableInFrame)
				{
					e.RtfCurRowId = e.RtfLastCellX = e.RtfCurCellId = 0;
				} // if

				grp[level].FrmFlags |= 2;
				// posyb marks the bottom as FrmFlags2 16 together with FrmFlags 2.
				grp[level].FrmFlags2  |= 16;
				grp[level].gflags   |= 192;
			}
			else if (RtfCmp(word, "posx") == 0 || RtfCmp(word, "posnegx") == 0)
			{
				if (!grp[level].InTable && e.RtfCurRowId > 0 && !rtf.TableInFrame)
				{
					e.RtfCurRowId = e.RtfLastCellX = e.RtfCurCellId = 0;
				} // if

				// posx and posnegx store the offset as given, negative values included.
				grp[level].ParaFrameInfo.x = rtf.IntParam;
				grp[level].FrmFlags        |= 2;
				grp[level].gflags          |= 192;
			}
			else if (RtfCmp(word, "posxi") == 0)
			{
				if (!grp[level].InTable && e.RtfCurRowId > 0 && !rtf.TableInFrame)
				{
					e.RtfCurRowId = e.RtfLastCellX = e.RtfCurCellId = 0;
				} // if

				grp[level].ParaFrameInfo.x = 0;
				grp[level].FrmFlags        |= 2;
				grp[level].gflags          |= 192;
			}
			else if (RtfCmp(word, "posy") == 0 || RtfCmp(word, "posnegy") == 0)
			{
				if (!grp[level].InTable && e.RtfCurRowId > 0 && !rtf.TableInFrame)
				{
					e.RtfCurRowId = e.RtfLastCellX = e.RtfCurCellId = 0;
				} // if

				grp[level].ParaFrameInfo.y = rtf.IntParam;
				grp[level].FrmFlags        |= 2;
				grp[level].gflags          |= 192;
			}
			else if (RtfCmp(word, "posyt") == 0)
			{
				if (!grp[level].InTable && e.RtfCurRowId > 0 && !rtf.TableInFrame)
				{
					e.RtfCurRowId = e.RtfLastCellX = e.RtfCurCellId = 0;
				} // if

				// posyt puts y at 0. It adds the margin bit 64 only when pvpg has not already set
				// the page bit 32, so with \pvpg earlier the top is measured from the page.
				grp[level].ParaFrameInfo.y = 0;

				grp[level].FrmFlags |= 2;

				if (False(grp[level].FrmFlags & 32))
				{
					grp[level].FrmFlags |= 64;
				} // if

				grp[level].gflags |= 192;
			}
			else if (RtfCmp(word, "absw") == 0)
			{
				if (!grp[level].InTable && e.RtfCurRowId > 0 && !rtf.TableInFrame)
				{
					e.RtfCurRowId = e.RtfLastCellX = e.RtfCurCellId = 0;
				} // if

				// The frame width is stored raw in twips.
				grp[level].ParaFrameInfo.width = rtf.IntParam;
				grp[level].FrmFlags            |= 2;
				grp[level].gflags              |= 192;
			}
			else if (RtfCmp(word, "absh") == 0)
			{
				if (!grp[level].InTable && e.RtfCurRowId > 0 && !rtf.TableInFrame)
				{
					e.RtfCurRowId = e.RtfLastCellX = e.RtfCurCellId = 0;
				} // if

				// The height is stored as an absolute value, and a negative parameter is recorded
				// as FrmFlags 67108864. So \absh-720 stores 720 with the flag, and \absh720 stores
				// 720 without it.
				grp[level].ParaFrameInfo.height = Math.Abs(rtf.IntParam);

				if (rtf.IntParam < 0)
				{
					grp[level].FrmFlags |= 67108864;
				} // if

				grp[level].FrmFlags |= 2;
				grp[level].gflags   |= 192;
			}
			else if (RtfCmp(word, "dfrmtxtx") == 0 || RtfCmp(word, "dxfrtext") == 0)
			{
				if (!grp[level].InTable && e.RtfCurRowId > 0 && !rtf.TableInFrame)
				{
					e.RtfCurRowId = e.RtfLastCellX = e.RtfCurCellId = 0;
				} // if

				// The distance from text is stored as an absolute value; it does not go through
				// the frame marks.
				grp[level].ParaFrameInfo.DistFromText = Math.Abs(rtf.IntParam);
			}
			else if (RtfCmp(word, "nowrap") == 0)
			{
				// nowrap sets FrmFlags 8192, and a nonzero absnoovrlp sets FrmFlags2 524288.
				grp[level].FrmFlags |= 8192;
			}
			else if (RtfCmp(word, "absnoovrlp") == 0)
			{
				if (True(rtf.IntParam))
				{
					grp[level].FrmFlags2 |= 524288;
				} // if
			}
			else if (RtfCmp(word, "frmtxtblr") == 0 ||
			         RtfCmp(word, "frmtxtbrl") == 0 ||
			         RtfCmp(word, "frmtxtbrlv") == 0)
			{
				// Text direction in frames and drawing objects becomes an angle: 270 for these
				// three words and for dptxtbrl, 90 for frmtxbtlr and dptxbtlr.
				grp[level].TextAngle = 270;
			}
			else if (RtfCmp(word, "frmtxbtlr") == 0)
			{
				grp[level].TextAngle = 90;
			}
			else if (RtfCmp(word, "do") == 0)
			{
				// A drawing object starts with gflags 16577 (16384|128|64|1), rtf.flags 64, no
				// current paragraph frame, and text angle 0.
				grp[level].gflags |= 16577;
				rtf.flags   |= 64;
				e.RtfParaFID      = 0;
				grp[level].TextAngle = 0;
			}
			else if (RtfCmp(word, "dptxbtlr") == 0)
			{
				grp[level].TextAngle = 90;
			}
			else if (RtfCmp(word, "dptxtbrl") == 0)
			{
				grp[level].TextAngle = 270;
			}
			else if (RtfCmp(word, "dobxpage") == 0)
			{
				grp[level].FrmFlags |= 1;
				// dobxpage records HPageGroup like phpg, but sets only the page bit 1, without bit
				// 2.
				grp[level].HPageGroup = level;
			}
			else if (RtfCmp(word, "dobypage") == 0)
			{
				grp[level].FrmFlags |= 32;
			}
			else if (RtfCmp(word, "dobymargin") == 0)
			{
				grp[level].FrmFlags |= 64;
			}
			else if (RtfCmp(word, "dodhgt") == 0)
			{
				grp[level].ParaFrameInfo.ZOrder = rtf.IntParam;
				// A z-order of 0 is stored as -1.
				if (grp[level].ParaFrameInfo.ZOrder == 0)
					grp[level].ParaFrameInfo.ZOrder = -1;
			}
			else if (RtfCmp(word, "dptxbxmar") == 0)
			{
				grp[level].TextBoxMargin = rtf.IntParam;
			}
			else if (RtfCmp(word, "dptxbx") == 0)
			{
				// A text box sets FrmFlags 130 (128 plus 2).
				grp[level].FrmFlags |= 130;
			}
			else if (RtfCmp(word, "dpgroup") == 0)
			{
				// Drawing groups nest up to 10 deep, and DpGroupCount is not raised past 10.
				// gflags 67108864 means the next dpx and dpy set the group's own origin. The first
				// shape word (dpline, dprect, dppolycount or dptxbxtext) clears it.
				grp[level].gflags   |= 67108864;
				if (grp[level].DpGroupCount < 10)
				{
					grp[level].DpGroupCount++;
				} // if
			}
			else if (RtfCmp(word, "dpendgroup") == 0)
			{
				e.RtfParaFID = 0;
				// The group count never drops below 0. Ending a group also clears the group-origin
				// flag.
				if (grp[level].DpGroupCount > 0)
				{
					grp[level].DpGroupCount--;
				} // if

				tc.ResetUintFlag(ref grp[level].gflags, 67108864);
			}
			else if (RtfCmp(word, "dpline") == 0)
			{
				// A line first clears the current frame id and the group-origin flag, sets
				// FrmFlags 258 (256 plus 2), and sends a paragraph mark.
				e.RtfParaFID = 0;
				tc.ResetUintFlag(ref grp[level].gflags, 67108864);

				grp[level].FrmFlags |= 258;
				rtf.OutBuf    += new string(e.ParaChar, 1);
				rtf.OutBufLen++;
				e.RtfParaFID = 0;

				if (!SendRtfText(rtf))
					return 3;

				// The frame then gets x and ParaY of -1 and a 1x1 size. The -1 values tell dpptx
				// and dppty that no point has been given yet.
				e.ParaFrame[e.RtfParaFID].ParaY  = e.ParaFrame[e.RtfParaFID].x  = -1;
				e.ParaFrame[e.RtfParaFID].height = e.ParaFrame[e.RtfParaFID].width = 1;
				e.ParaFrame[e.RtfParaFID].LineType = 0;
			}
			else if (RtfCmp(word, "dprect") == 0)
			{
				e.RtfParaFID = 0;
				tc.ResetUintFlag(ref grp[level].gflags, 67108864);

				// A rectangle sets FrmFlags WM_LBUTTONUP and sends a paragraph mark. It does not
				// set the -1 point markers.
				grp[level].FrmFlags |= WM_LBUTTONUP;
				rtf.OutBuf    += new string(e.ParaChar, 1);
				rtf.OutBufLen++;

				if (!SendRtfText(rtf))
					return 3;
			}
			else if (RtfCmp(word, "dppolycount") == 0)
			{
				// Only 2-point and 4-point polylines are taken; other counts are ignored. Two
				// points become a line: FrmFlags 256 and 2, FrmFlags2 131072, and the same -1
				// markers as dpline. Four points set FrmFlags 512 and 2.
				count = rtf.IntParam;

				if (count == 2 || count == 4)
				{
					e.RtfParaFID = 0;
					tc.ResetLongFlag(ref grp[level].gflags, 67108864);

					grp[level].FrmFlags |= (count == 2 ? 256 : 512);
					grp[level].FrmFlags |= 2;
					if (count == 2)
					{
						grp[level].FrmFlags2 |= 131072;
					} // if

					rtf.OutBuf    += new string(e.ParaChar, 1);
					rtf.OutBufLen++;

					if (!SendRtfText(rtf))
						return 3;

					if (count == 2)
					{
						e.ParaFrame[e.RtfParaFID].ParaY  = e.ParaFrame[e.RtfParaFID].x  = -1;
						e.ParaFrame[e.RtfParaFID].height = e.ParaFrame[e.RtfParaFID].width = 1;
					} // if
				} // if
			}
			else if (RtfCmp(word, "dptxbxtext") == 0)
			{
				e.RtfParaFID = 0;
				grp[level].gflags  |= 4;
				// The box's text has ended no paragraph yet, so its group's end adds the last paragraph mark.
				tc.ResetUintFlag(ref rtf.flags1, 32);
				tc.ResetUintFlag(ref grp[level].gflags, 67108864);
			}
			else if (RtfCmp(word, "dpptx") == 0 && e.RtfParaFID > 0)
			{
				// Inside a drawing group, once shapes have started, the group's x offset is added.
				// The first dpptx (x still negative) sets x. The next one sets width = n - x and
				// flag 2097152. When both that flag and dppty's 4194304 are set, LinePointsToRect
				// gets the two corners. Example: \dpptx100\dppty200\dpptx400\dppty260 gives
				// LinePointsToRect(fid, 100, 200, 400, 260).
				ptxGroup = grp[level].DpGroupCount - 1;

				if (ptxGroup >= 0 && False(grp[level].gflags & 67108864))
					rtf.IntParam += grp[level].DpGroupX[ptxGroup];

				if (e.ParaFrame[e.RtfParaFID].x < 0)
					e.ParaFrame[e.RtfParaFID].x = rtf.IntParam;
				else
				{
					e.ParaFrame[e.RtfParaFID].width = rtf.IntParam - e.ParaFrame[e.RtfParaFID].x;

					grp[level].gflags |= 2097152;

					if (True(grp[level].gflags & 4194304))
					{
						LinePointsToRect(e.RtfParaFID,
						                 e.ParaFrame[e.RtfParaFID].x,
						                 e.ParaFrame[e.RtfParaFID].ParaY,
						                 e.ParaFrame[e.RtfParaFID].x + e.ParaFrame[e.RtfParaFID].width,
						                 e.ParaFrame[e.RtfParaFID].ParaY + e.ParaFrame[e.RtfParaFID].height);
					} // if
				} // else
			}
			else if (RtfCmp(word, "dppty")  == 0 && e.RtfParaFID > 0)
			{
				// dppty mirrors dpptx: the first value sets ParaY, and the second sets height and
				// MinHeight to the difference.
				ptyGroup = grp[level].DpGroupCount - 1;

				if (ptyGroup >= 0 && False(grp[level].gflags & 67108864))
					rtf.IntParam += grp[level].DpGroupY[ptyGroup];

				if (e.ParaFrame[e.RtfParaFID].ParaY < 0)
					e.ParaFrame[e.RtfParaFID].ParaY = rtf.IntParam;
				else
				{
					e.ParaFrame[e.RtfParaFID].height = e.ParaFrame[e.RtfParaFID].MinHeight = rtf.IntParam - e.ParaFrame[e.RtfParaFID].ParaY;

					grp[level].gflags |= 4194304;

					if (True(grp[level].gflags & 2097152))
					{
						LinePointsToRect(e.RtfParaFID,
						                 e.ParaFrame[e.RtfParaFID].x,
						                 e.ParaFrame[e.RtfParaFID].ParaY,
						                 e.ParaFrame[e.RtfParaFID].x + e.ParaFrame[e.RtfParaFID].width,
						                 e.ParaFrame[e.RtfParaFID].ParaY + e.ParaFrame[e.RtfParaFID].height);
					} // if
				} // else
			}
			else if (RtfCmp(word, "dpx") == 0)
			{
				// While the group-origin flag is on, dpx sets the group's x origin plus the
				// enclosing group's origin. An outer \dpx100 and an inner \dpx50 give DpGroupX
				// values of 100 and 150.
				xGroup = grp[level].DpGroupCount - 1;
				if (True(grp[level].gflags & 67108864))
				{
					if (xGroup >= 0)
						grp[level].DpGroupX[xGroup] = rtf.IntParam;
					if (xGroup - 1 >= 0)
					{
						grp[level].DpGroupX[xGroup] += grp[level].DpGroupX[xGroup - 1];
					} // if
				}
				else if (e.RtfParaFID > 0)
				{
					// For a shape, x is set to 0 when the frame has ID_SAVE, and replaced by the
					// innermost group origin when inside a group. dpx is then added to both x and
					// OrgX.
					if (True(e.ParaFrame[e.RtfParaFID].flags & ID_SAVE))
						e.ParaFrame[e.RtfParaFID].x = 0;

					if (xGroup >= 0)
						e.ParaFrame[e.RtfParaFID].x = grp[level].DpGroupX[xGroup];

					e.ParaFrame[e.RtfParaFID].OrgX = e.ParaFrame[e.RtfParaFID].x;

					e.ParaFrame[e.RtfParaFID].OrgX +=
						rtf.IntParam;

					e.ParaFrame[e.RtfParaFID].x += rtf.IntParam;

					// A frame with flag 1 has the section's left margin, in twips, taken off once,
					// and the flag is cleared so a later dpx does not subtract it again.
					if (True(e.ParaFrame[e.RtfParaFID].flags & 1))
					{
						e.ParaFrame[e.RtfParaFID].x -=
							(int)InchesToTwips(rtf.sect.LeftMargin);
						e.ParaFrame[e.RtfParaFID].flags =
							tc.ResetUintFlag(ref e.ParaFrame[e.RtfParaFID].flags,
							                 1);
					} // if
				} // else
			}
			else if (RtfCmp(word, "dpy") == 0)
			{
				// dpy follows the dpx rules for DpGroupY and ParaY, without OrgX or the margin
				// step.
				yGroup = grp[level].DpGroupCount - 1;
				if (True(grp[level].gflags & 67108864))
				{
					if (yGroup >= 0)
						grp[level].DpGroupY[yGroup] = rtf.IntParam;
					if (yGroup - 1 >= 0)
					{
						grp[level].DpGroupY[yGroup] += grp[level].DpGroupY[yGroup - 1];
					} // if
				}
				else if (e.RtfParaFID > 0)
				{
					if (True(e.ParaFrame[e.RtfParaFID].flags & ID_SAVE))
						e.ParaFrame[e.RtfParaFID].ParaY = 0;

					if (yGroup >= 0)
						e.ParaFrame[e.RtfParaFID].ParaY = grp[level].DpGroupY[yGroup];

					e.ParaFrame[e.RtfParaFID].ParaY +=
						rtf.IntParam;
				} // else
			}
			else if (RtfCmp(word, "dpxsize") == 0 && e.RtfParaFID > 0)
			{
				// dpxsize and dpysize are ignored for 2-point polylines (FrmFlags2 131072), whose
				// size comes from the point pairs. dpxsize also clears frame flag 16.
				if (False(grp[level].FrmFlags2 & 131072))
				{
					level                                 = rtf.GroupLevel;
					e.ParaFrame[e.RtfParaFID].width = rtf.IntParam;
					tc.ResetUintFlag(ref e.ParaFrame[e.RtfParaFID].flags,
					                 16);
				} // if
			}
			else if (RtfCmp(word, "dpysize") == 0 && e.RtfParaFID > 0)
			{
				if (False(grp[level].FrmFlags2 & 131072))
				{
					level = rtf.GroupLevel;
					// The height also becomes the frame's MinHeight.
					e.ParaFrame[e.RtfParaFID].height = e.ParaFrame[e.RtfParaFID].MinHeight
						                                   = rtf.IntParam;
				} // if
			}
			else if ((RtfCmp(word, "dpastartsol") == 0 || RtfCmp(word, "dpastarthol") == 0) && e.RtfParaFID > 0)
			{
				// Arrowheads are kept as frame flags2 bits: 2 for the start and 1 for the end. The
				// solid and hollow forms are not told apart.
				e.ParaFrame[e.RtfParaFID].flags2 |= 2;
			}
			else if ((RtfCmp(word, "dpaendsol") == 0 || RtfCmp(word, "dpaendhol") == 0) && e.RtfParaFID > 0)
			{
				e.ParaFrame[e.RtfParaFID].flags2 |= 1;
			}
			else if (RtfCmp(word, "dplinehollow") == 0 && e.RtfParaFID > 0)
			{
				// dplinehollow only marks the group with gflags 512. dplinew then sets the solid
				// flag 1024 only for a positive width without that mark.
				grp[level].gflags |= 512;
			}
			else if (RtfCmp(word, "dplinesolid") == 0 && e.RtfParaFID > 0)
			{
				e.ParaFrame[e.RtfParaFID].flags |= 1024;
			}
			else if (RtfCmp(word, "dplinedot") == 0 && e.RtfParaFID > 0)
			{
				e.ParaFrame[e.RtfParaFID].flags |= 3072;
			}
			else if (RtfCmp(word, "dplinew") == 0 && e.RtfParaFID > 0)
			{
				e.ParaFrame[e.RtfParaFID].LineWdth = rtf.IntParam;
				// dplinedot sets 3072, which includes the solid bit 1024.
				if (rtf.IntParam > 0  && False(grp[level].gflags & 512))
				{
					e.ParaFrame[e.RtfParaFID].flags |= 1024;
				} // if
			}
			else if (RtfCmp(word, "dplinecor") == 0 && e.RtfParaFID > 0)
			{
				// Each component word rebuilds the color from the stored one and replaces only its
				// own channel. The r, g and b words can therefore come in any order, for the line
				// and fill colors alike.
				lineColorR = e.ParaFrame[e.RtfParaFID].LineColor;
				e.ParaFrame[e.RtfParaFID].LineColor = ToColor(rtf.IntParam,
				                                              lineColorR.G,
				                                              lineColorR.B);
			}
			else if (RtfCmp(word, "dplinecog") == 0 && e.RtfParaFID > 0)
			{
				lineColorG = e.ParaFrame[e.RtfParaFID].LineColor;
				e.ParaFrame[e.RtfParaFID].LineColor = ToColor(lineColorG.R,
				                                              rtf.IntParam,
				                                              lineColorG.B);
			}
			else if (RtfCmp(word, "dplinecob") == 0 && e.RtfParaFID > 0)
			{
				lineColorB = e.ParaFrame[e.RtfParaFID].LineColor;
				e.ParaFrame[e.RtfParaFID].LineColor = ToColor(lineColorB.R,
				                                              lineColorB.G,
				                                              rtf.IntParam);
			}
			else if (RtfCmp(word, "dpfillbgcr") == 0 && e.RtfParaFID > 0)
			{
				backColorR = e.ParaFrame[e.RtfParaFID].BackColor;
				e.ParaFrame[e.RtfParaFID].BackColor = ToColor(rtf.IntParam,
				                                              backColorR.G,
				                                              backColorR.B);
			}
			else if (RtfCmp(word, "dpfillbgcg") == 0 && e.RtfParaFID > 0)
			{
				backColorG = e.ParaFrame[e.RtfParaFID].BackColor;
				e.ParaFrame[e.RtfParaFID].BackColor = ToColor(backColorG.R,
				                                              rtf.IntParam,
				                                              backColorG.B);
			}
			else if (RtfCmp(word, "dpfillbgcb") == 0 && e.RtfParaFID > 0)
			{
				backColorB = e.ParaFrame[e.RtfParaFID].BackColor;
				e.ParaFrame[e.RtfParaFID].BackColor = ToColor(backColorB.R,
				                                              backColorB.G,
				                                              rtf.IntParam);
			}
			else if (RtfCmp(word, "dpfillbggray") == 0 && e.RtfParaFID > 0)
			{
				// Gray maps the parameter onto a level from white to black: 0 gives 255, 100 gives
				// 128 (255 - 25500/200 = 255 - 127), and 200 gives 0.
				gray = 255 - rtf.IntParam * 255 / 200;

				e.ParaFrame[e.RtfParaFID].BackColor = ToColor(gray, gray, gray);
			}
			else if (RtfCmp(word, "dpfillpat") == 0 && e.RtfParaFID > 0)
			{
				// Fill pattern 1 on a white background replaces white with CLR_WHITE_FORCE.
				e.ParaFrame[e.RtfParaFID].FillPattern = rtf.IntParam;
				if (e.ParaFrame[e.RtfParaFID].FillPattern == 1 &&
				    IsSameColor(e.ParaFrame[e.RtfParaFID].BackColor,
				                tc.CLR_WHITE))
					e.ParaFrame[e.RtfParaFID].BackColor = tc.CLR_WHITE_FORCE;
			}
			else if (RtfCmp(word, "tqr") == 0)
			{
				// The tab kind and leader wait in rtf.CurTabType and CurTabFlags for the next tx.
				// Types are 0 left, 1 right, 2 center and 3 decimal; leaders are 1 dots, 2 hyphens
				// and 4 underline.
				rtf.CurTabType = 1;
			}
			else if (RtfCmp(word, "tqdec") == 0)
			{
				rtf.CurTabType = 3;
			}
			else if (RtfCmp(word, "tqc") == 0)
			{
				rtf.CurTabType = 2;
			}
			else if (RtfCmp(word, "tldot") == 0)
			{
				rtf.CurTabFlags = 1;
			}
			else if (RtfCmp(word, "tlhyph") == 0)
			{
				rtf.CurTabFlags = 2;
			}
			else if (RtfCmp(word, "tlul") == 0)
			{
				rtf.CurTabFlags = 4;
			}
			else if (RtfCmp(word, "tx") == 0)
			{
				// A tab stop is added only while the group holds fewer than 20 stops and no
				// existing stop has the same position and type. A 21st stop, or a duplicate, is
				// dropped.
				level = rtf.GroupLevel;
				count = grp[level].tab.count;
				if (count < 20)
				{
					for (tabIdx = 0; tabIdx < count; tabIdx++)
					{
						if (grp[level].tab.pos[tabIdx] == rtf.IntParam &&
						    grp[level].tab.type[tabIdx] == rtf.CurTabType)
						{
							break;
						} // if
					} // for

					if (tabIdx == count)
					{
						grp[level].tab.pos[count]   = rtf.IntParam;
						grp[level].tab.type[count]  = rtf.CurTabType;
						grp[level].tab.flags[count] = rtf.CurTabFlags;
						grp[level].tab.count++;
					} // if
				} // if

				// The pending type and leader are reset even when the stop was dropped, so each tx
				// needs its own tq and tl words before it.
				rtf.CurTabType  = 0;
				rtf.CurTabFlags = 0;

				grp[level].ParaMask |= 2048;
			}
			else if (RtfCmp(word, "sssubtable") == 0)
			{
				// A subtable sets flags1 128, which stops intbl from recomputing the level.
				// SetRtfTblLevel then receives the current level plus one and the current level.
				tableLevel      = grp[level].level;
				rtf.flags1 |= 128;

				SetRtfTblLevel(rtf, level, tableLevel + 1, tableLevel);
			}
			else if (RtfCmp(word, "itap") == 0)
			{
				// itap is skipped in footnote text (FNOTEALL). The depth, floored at 0, is added
				// to e.RtfInitLevel, minus 1 unless a table is being embedded or the current cell
				// is the initial one. Example: RtfInitLevel 0 and \itap2, not embedding and not in
				// the initial cell, gives level 1.
				nestLevel  = rtf.IntParam;
				inNote = True(grp[level].style & FNOTEALL);
				if (!inNote)
				{
					if (nestLevel < 0)
						nestLevel = 0;
					grp[level].level = e.RtfInitLevel + nestLevel;
					if (!rtf.EmbedTable && !(e.RtfCurCellId == e.RtfInitCellId))
						grp[level].level--;
				} // if
			}
			else if (RtfCmp(word, "nonesttables") == 0)
			{
				// The nonesttables group is skipped whole.
				SkipRtfGroup(rtf);
			}
			else if (RtfCmp(word, "nesttableprops") == 0)
			{
				// nesttableprops sets gflags 524288. It raises the level by one when the level is
				// at most 1, or when it was already raised in this group (gflags2 64).
				grp[level].gflags |= 524288;
				if (grp[level].level <= 1 || True(grp[level].gflags2 & 64))
				{
					grp[level].level++;
					grp[level].gflags2 |= 64;
				} // if
			}
			else if (RtfCmp(word, "trowd") == 0)
			{
				// When BeginRtfTable returns false, its beginResult is returned as it stands.
				if (!BeginRtfTable(rtf, grp, level, out beginResult))
					return beginResult;
			}
			else if ((RtfCmp(word, "row") == 0 || RtfCmp(word, "nestrow") == 0) &&
			         False(rtf.flags & 2))
			{
				// row and nestrow match only while sstblend has not set rtf.flags 2.
				grp[level].InTable = true;

				// Unless a column is being pasted into a row flagged 16384, the row mark '\x12' is
				// sent. Before that, SetRowPrefWidth runs for rows with any bit of 36175872
				// (0x2000000|0x200000|0x80000), which covers trftswidth 2 and 3 but not 1. When
				// pasting into such a row with InitTblCol of 0 or more, its existing cells are
				// deleted instead.
				if (!rtf.PastingColumn || False(e.TableRow[e.RtfCurRowId].flags & 16384))
				{
					if (True(e.TableRow[e.RtfCurRowId].flags & 36175872))
						SetRowPrefWidth(rtf, e.RtfCurRowId);

					rtf.OutBuf += new string('\x12', 1);
					rtf.OutBufLen++;
					if (!SendRtfText(rtf))
						return 3;
				} // if
				else if (rtf.PastingColumn && rtf.InitTblCol >= 0 &&
				         True(e.TableRow[e.RtfCurRowId].flags & 16384))
					DelExistingCells(e.RtfCurRowId);

				e.TableRow[e.RtfCurRowId].TblIndType = grp[level].TblIndType;
				e.TableRow[e.RtfCurRowId].TblInd     = grp[level].TblInd;

				rowId = e.RtfCurRowId;
				// The row's outer borders come from slots 8-11 (trbrdrt, trbrdrb, trbrdrl,
				// trbrdrr). Each nonzero width sets row border bit 1, 2, 4 or 8 and is copied to
				// the row's BorderWidth[0..3].
				e.TableRow[rowId].border = 0;

				if (True(grp[level].BorderWidth[8]))
				{
					e.TableRow[rowId].border |= 0x0001;
				}

				if (True(grp[level].BorderWidth[9]))
				{
					e.TableRow[rowId].border |= 0x0002;
				}

				if (True(grp[level].BorderWidth[10]))
				{
					e.TableRow[rowId].border |= 0x0004;
				}

				if (True(grp[level].BorderWidth[11]))
				{
					e.TableRow[rowId].border |= 0x0008;
				}

				if (True(e.TableRow[rowId].border & 0x0001))
					e.TableRow[rowId].BorderWidth[0] = grp[level].BorderWidth[8];
				if (True(e.TableRow[rowId].border & 0x0002))
					e.TableRow[rowId].BorderWidth[1] = grp[level].BorderWidth[9];
				if (True(e.TableRow[rowId].border & 0x0004))
					e.TableRow[rowId].BorderWidth[2] = grp[level].BorderWidth[10];
				if (True(e.TableRow[rowId].border & 0x0008))
					e.TableRow[rowId].BorderWidth[3] = grp[level].BorderWidth[11];

				// A failed CopyRtfRow returns 2. After a successful copy, TableAux flags 1 and 2
				// are cleared for the row.
				if (!CopyRtfRow(rtf, grp, level))
					return 2;

				tc.ResetUintFlag(ref e.TableAux[e.RtfCurRowId].flags, 3);

				rtf.SkipSpaces = false;
			} // if
			else if (RtfCmp(word, "intbl") == 0)
			{
				// Unless sssubtable set flags1 128, the paragraph's table level is e.RtfInitLevel
				// + 1, or e.RtfInitLevel itself when no table is being embedded. \intbl0 only
				// takes the group out of the table.
				if (True(rtf.IntParam))
				{
					grp[level].InTable   = true;
					rtf.SkipSpaces = false;

					if (False(rtf.flags1 & 128))
					{
						grp[level].level = e.RtfInitLevel + 1;

						if (!rtf.EmbedTable)
							grp[level].level--;
					} // if

					if (!rtf.EmbedTable)
						rtf.InitialCell = 0;
				} // if
				else
					grp[level].InTable = false;
			}
			else if (RtfCmp(word, "sstrid") == 0)
			{
				// Row property words act only while a row is open (e.RtfCurRowId > 0) and the row
				// lacks flag 16384; such rows are left as they are.
				if (e.RtfCurRowId > 0 &&
				    False(e.TableRow[e.RtfCurRowId].flags & 16384))
				{
					// The tag is dropped to 0 if another row flagged 16384 already has that id.
					// Row 0 is not searched. Example: if row 3 is flagged and has id 42, \sstrid42
					// gives the current row id 0.
					rowTag = rtf.IntParam;
					for (row = 1; row < e.TotalTableRows; row++)
					{
						if (True(e.TableRow[row].flags & 16384) &&
						    e.TableRow[row].id == rowTag)
						{
							rowTag = 0;
							break;
						} // if
					} // for

					e.TableRow[e.RtfCurRowId].id = rowTag;
				} // if
			}
			else if (RtfCmp(word, "trhdr") == 0)
			{
				if (e.RtfCurRowId > 0 &&
				    False(e.TableRow[e.RtfCurRowId].flags & 16384))
				{
					e.TableRow[e.RtfCurRowId].flags |= 4;
				} // if
			}
			else if (RtfCmp(word, "trkeep") == 0)
			{
				if (e.RtfCurRowId > 0 &&
				    False(e.TableRow[e.RtfCurRowId].flags & 16384))
					e.TableRow[e.RtfCurRowId].flags |= 8192;
			}
			else if (RtfCmp(word, "trautofit") == 0)
			{
				if (e.RtfCurRowId > 0 &&
				    False(e.TableRow[e.RtfCurRowId].flags & 16384) &&
				    rtf.IntParam != 0 &&
				    False(e.TerFlags7 & 536870912))
				{
					// Autofit sets row flag LFLAG_HDR_FTR only for a nonzero parameter, and only
					// when e.TerFlags7 bit 536870912 is clear.
					e.TableRow[e.RtfCurRowId].flags |= LFLAG_HDR_FTR;
				} // if
			}
			else if (RtfCmp(word, "trwwidth") == 0)
			{
				if (e.RtfCurRowId > 0 &&
				    False(e.TableRow[e.RtfCurRowId].flags & 16384))
				{
					// The preferred width is stored both as PrefWidth and as FixWidth.
					e.TableRow[e.RtfCurRowId].PrefWidth =
						rtf.IntParam;
					e.TableRow[e.RtfCurRowId].FixWidth =
						rtf.IntParam;
				} // if
			}
			else if (RtfCmp(word, "trftswidth") == 0)
			{
				if (e.RtfCurRowId > 0 &&
				    False(e.TableRow[e.RtfCurRowId].flags & 16384))
				{
					// Bit 0x200000 is cleared first, and it is also the bit that 3 sets. 1 and 2
					// add 134217728 or 33554432 without clearing each other. 0 or any other value
					// only clears.
					tc.ResetUintFlag(ref e.TableRow[e.RtfCurRowId].flags,
					                 0x200000);

					if (rtf.IntParam == 1)
					{
						e.TableRow[e.RtfCurRowId].flags |= 134217728;
					} // if
					else if (rtf.IntParam == 2)
					{
						e.TableRow[e.RtfCurRowId].flags |= 33554432;
					} // else if
					else if (rtf.IntParam == 3)
					{
						e.TableRow[e.RtfCurRowId].flags |= 2097152;
					} // else if
				}
			}
			else if (RtfCmp(word, "trgaph") == 0)
			{
				// trgaph stores the half gap between cells as the row's CellMargin, in twips.
				if (e.RtfCurRowId > 0 &&
				    False(e.TableRow[e.RtfCurRowId].flags & 16384))
					e.TableRow[e.RtfCurRowId].CellMargin = rtf.IntParam;
			}
			else if (RtfCmp(word, "trpaddl") == 0)
			{
				if (e.RtfCurRowId > 0 &&
				    False(e.TableRow[e.RtfCurRowId].flags & 16384))
				{
					// A row padding is taken only if the row's current value is not 2 and the band
					// stored for the row matches the group's current band from irowband.
					if (e.TableRow[e.RtfCurRowId].LeftPad !=
					    2 &&

					    e.TableAux[e.RtfCurRowId].RowBand ==
					    grp[level].RowBand)

						e.TableRow[e.RtfCurRowId].LeftPad =
							rtf.IntParam;
				} // if
			}
			else if (RtfCmp(word, "trpaddfl") == 0)
			{
				if (e.RtfCurRowId > 0 &&
				    False(e.TableRow[e.RtfCurRowId].flags & 16384))
				{
					// The trpaddf* words with unit 0 set the padding to -2. Any other unit leaves
					// it alone.
					if (rtf.IntParam == 0)

						e.TableRow[e.RtfCurRowId].LeftPad = -2;
				} // if
			}
			else if (RtfCmp(word, "trpaddr") == 0)
			{
				if (e.RtfCurRowId > 0 &&
				    False(e.TableRow[e.RtfCurRowId].flags & 16384))
				{
					if (e.TableRow[e.RtfCurRowId].RightPad !=
					    2 &&

					    e.TableAux[e.RtfCurRowId].RowBand ==
					    grp[level].RowBand)

						e.TableRow[e.RtfCurRowId].RightPad =
							rtf.IntParam;
				} // if
			}
			else if (RtfCmp(word, "trpaddfr") == 0)
			{
				if (e.RtfCurRowId > 0 &&
				    False(e.TableRow[e.RtfCurRowId].flags & 16384))
				{
					if (rtf.IntParam == 0)
						e.TableRow[e.RtfCurRowId].RightPad = -2;
				} // if
			}
			else if (RtfCmp(word, "trpaddt") == 0)
			{
				if (e.RtfCurRowId > 0 &&
				    False(e.TableRow[e.RtfCurRowId].flags & 16384))
				{
					if (e.TableRow[e.RtfCurRowId].TopPad != 2 &&

					    e.TableAux[e.RtfCurRowId].RowBand == grp[level].RowBand)

						e.TableRow[e.RtfCurRowId].TopPad = rtf.IntParam;
				} // if
			}
			else if (RtfCmp(word, "trpaddft") == 0)
			{
				if (e.RtfCurRowId > 0 &&
				    False(e.TableRow[e.RtfCurRowId].flags & 16384))
				{
					if (rtf.IntParam == 0)
						e.TableRow[e.RtfCurRowId].TopPad = -2;
				} // if
			}
			else if (RtfCmp(word, "trpaddb") == 0)
			{
				if (e.RtfCurRowId > 0 &&
				    False(e.TableRow[e.RtfCurRowId].flags & 16384))
				{
					if (e.TableRow[e.RtfCurRowId].BotPad != 2 &&

					    e.TableAux[e.RtfCurRowId].RowBand == grp[level].RowBand)

						e.TableRow[e.RtfCurRowId].BotPad = rtf.IntParam;
				} // if
			}
			else if (RtfCmp(word, "trpaddfb") == 0)
			{
				if (e.RtfCurRowId > 0 &&
				    False(e.TableRow[e.RtfCurRowId].flags & 16384))
				{
					if (rtf.IntParam == 0)
						e.TableRow[e.RtfCurRowId].BotPad = -2;
				} // if
			}
			else if (RtfCmp(word, "irowband") == 0)
			{
				if (e.RtfCurRowId > 0 &&
				    False(e.TableRow[e.RtfCurRowId].flags & 16384))
				{
					// The first irowband for a row, while TableAux RowBand is still -2, also
					// becomes the row's band. Later irowband words change only the group's band.
					grp[level].RowBand = rtf.IntParam;

					if (e.TableAux[e.RtfCurRowId].RowBand == -2)
						e.TableAux[e.RtfCurRowId].RowBand =
							rtf.IntParam;
				} // if
			}
			else if (RtfCmp(word, "lastrow") == 0)
			{
				// lastrow sets row flag 4194304 unless e.TerFlags8 bit 64 is set.
				if (e.RtfCurRowId > 0 &&
				    False(e.TableRow[e.RtfCurRowId].flags & 16384) &&
				    False(e.TerFlags8 & 64))
				{
					e.TableRow[e.RtfCurRowId].flags |= 4194304;
				} // if
			}
			else if (RtfCmp(word, "trqr") == 0)
			{
				if (e.RtfCurRowId > 0 &&
				    False(e.TableRow[e.RtfCurRowId].flags & 16384))
				{
					e.TableRow[e.RtfCurRowId].flags |= 2;
				} // if
			}
			else if (RtfCmp(word, "trqc") == 0)
			{
				if (e.RtfCurRowId > 0 &&
				    False(e.TableRow[e.RtfCurRowId].flags & 16384))
				{
					e.TableRow[e.RtfCurRowId].flags |= 1;
				} // if
			}
			else if (RtfCmp(word, "trleft") == 0)
			{
				if (e.RtfCurRowId > 0 &&
				    False(e.TableRow[e.RtfCurRowId].flags & 16384))
				{
					// A negative indent is moved into AddedIndent and the indent becomes 0, unless
					// e.TerFlags4 bit 268435456 is set. \trleft-108 gives AddedIndent 108 and
					// indent 0. The raw value is kept in RtfRowIndent.
					indent = rtf.IntParam;

					e.TableAux[e.RtfCurRowId].RtfRowIndent = indent;

					if (indent < 0 &&

					    False(e.TerFlags4 & 268435456))
					{
						e.TableRow[e.RtfCurRowId].AddedIndent = -indent;
						indent                                   = 0;
					} // if
					else
						e.TableRow[e.RtfCurRowId].AddedIndent = 0;

					e.TableRow[e.RtfCurRowId].indent = indent;
				} // if

				// rtf.PrevCellX takes the raw trleft value even when no row is open.
				rtf.PrevCellX = rtf.IntParam;
			}
			else if (RtfCmp(word, "tblind") == 0)
			{
				// Table indent and its type stay on the group until row copies them into the row.
				grp[level].TblInd = rtf.IntParam;
			}
			else if (RtfCmp(word, "tblindtype") == 0)
			{
				grp[level].TblIndType = rtf.IntParam;
			}
			else if (RtfCmp(word, "trrh") == 0)
			{
				if (e.RtfCurRowId > 0 &&
				    False(e.TableRow[e.RtfCurRowId].flags & 16384))
					e.TableRow[e.RtfCurRowId].MinHeight =
						rtf.IntParam;
			}
			else if (RtfCmp(word, "trbrdrt") == 0)
			{
				// Row border words choose slots 8-11 and give them a one-pixel default width in
				// twips from ScrToTwipsY or ScrToTwipsX. Later brdr* words overwrite it.
				grp[level].BorderType     = 8;
				grp[level].BorderWidth[8] = ScrToTwipsY(1);
			}
			else if (RtfCmp(word, "trbrdrb") == 0)
			{
				grp[level].BorderType     = 9;
				grp[level].BorderWidth[9] = ScrToTwipsY(1);
			}
			else if (RtfCmp(word, "trbrdrl") == 0)
			{
				grp[level].BorderType      = 10;
				grp[level].BorderWidth[10] = ScrToTwipsX(1);
			}
			else if (RtfCmp(word, "trbrdrr") == 0)
			{
				grp[level].BorderType      = 11;
				grp[level].BorderWidth[11] = ScrToTwipsX(1);
			}
			else if (RtfCmp(word, "rtlrow") == 0)
			{
				// rtf.CellFlow is set even when no row is open; the row's own flow only while a
				// row is open.
				rtf.CellFlow = 2;
				if (e.RtfCurRowId > 0 &&
				    False(e.TableRow[e.RtfCurRowId].flags & 16384))
					e.TableRow[e.RtfCurRowId].flow = 2;
			}
			else if (RtfCmp(word, "ltrrow") == 0)
			{
				rtf.CellFlow = 1;
				if (e.RtfCurRowId > 0 &&
				    False(e.TableRow[e.RtfCurRowId].flags & 16384))
					e.TableRow[e.RtfCurRowId].flow = 1;
			}
			else if (RtfCmp(word, "ssdelcell") == 0 ||
			         RtfCmp(word, "sswholetablerows") == 0)
			{
				// ssdelcell and sswholetablerows end column pasting and clear the insert-before
				// and insert-after cells. Only ssdelcell also stops table embedding.
				rtf.InitTblCol = -1;
				rtf.PastingColumn = false;
				if (RtfCmp(word, "ssdelcell") == 0)
					rtf.EmbedTable = false;

				rtf.InsertBefCell = rtf.InsertAftCell = 0;
			}
			else if (RtfCmp(word, "sstblend") == 0)
			{
				// sstblend sets rtf.flags 2 only when flag 4 is already set. After that, row,
				// nestrow, cell and nestcell no longer match their branches.
				if (True(rtf.flags & 4))
					rtf.flags |= 2;
			}
			else if (RtfCmp(word, "clpadl") == 0)
			{
				// The padding words store into the fields named in the code: clpadl into ClTopPad,
				// clpadt into ClLeftPad, and r and b as named. A clpadf* unit of 3 sets one
				// ClPadFlags bit per side: left 1, bottom 2, top 4, right 8.
				grp[level].ClTopPad = rtf.IntParam;
			}
			else if (RtfCmp(word, "clpadfl") == 0)
			{
				if (rtf.IntParam == 3)
					grp[level].ClPadFlags |= 1;
			}
			else if (RtfCmp(word, "clpadt") == 0)
			{
				grp[level].ClLeftPad = rtf.IntParam;
			}
			else if (RtfCmp(word, "clpadft") == 0)
			{
				if (rtf.IntParam == 3)
					grp[level].ClPadFlags |= 4;
			}
			else if (RtfCmp(word, "clpadr") == 0)
			{
				grp[level].ClRightPad = rtf.IntParam;
			}
			else if (RtfCmp(word, "clpadfr") == 0)
			{
				if (rtf.IntParam == 3)
					grp[level].ClPadFlags |= 8;
			}
			else if (RtfCmp(word, "clpadb") == 0)
			{
				grp[level].ClBotPad = rtf.IntParam;
			}
			else if (RtfCmp(word, "clpadfb") == 0)
			{
				if (rtf.IntParam == 3)
					grp[level].ClPadFlags |= 2;
			}
			else if (RtfCmp(word, "clwwidth") == 0)
			{
				grp[level].clwWidth = rtf.IntParam;
			}
			else if (RtfCmp(word, "clftswidth") == 0)
			{
				grp[level].clftsWidth = rtf.IntParam;
			}
			else if (RtfCmp(word, "cellx") == 0)
			{
				// A failed CreateRtfCell returns 2.
				if (!CreateRtfCell(rtf, grp, level))
					return 2;
			}
			else if (RtfCmp(word, "clmrg") == 0)
			{
				// Horizontal and vertical cell merges are pending flags (rtf.flags 1 and flags1
				// 4096) left for the cell code to read.
				rtf.flags |= 1;
			}
			else if (RtfCmp(word, "clvmrg") == 0)
			{
				rtf.flags1 |= 4096;
			}
			else if ((RtfCmp(word, "cell") == 0 || RtfCmp(word, "nestcell") == 0) &&
			         False(rtf.flags & 2))
			{
				// cell and nestcell match only while rtf.flags 2 is clear. If the current cell was
				// already ended once (CellAux flag 8), SetRtfTableInfo updates the group before
				// the new mark.
				if (e.RtfCurCellId > 0 && True(e.CellAux[e.RtfCurCellId].flags & 8))
					SetRtfTableInfo(ref grp[level]);

				// A row that was closed while the paragraph is still in a table is reopened from
				// rtf.OpenRowId, OpenCellId and OpenLastCellX, so the cell mark lands in that row.
				if (grp[level].InTable && e.RtfCurRowId <= 0 &&
				    rtf.OpenRowId > 0)
				{
					e.RtfCurRowId     = rtf.OpenRowId;
					e.RtfCurCellId    = rtf.OpenCellId;
					e.RtfLastCellX    = rtf.OpenLastCellX;
				} // if

				rtf.OutBuf    += new string(e.CellChar, 1);
				rtf.OutBufLen++;

				if (!SendRtfText(rtf))
					return 3;

				// After e.CellChar has been sent, the cell is marked with flag 8 for the test
				// above.
				if (e.RtfCurCellId > 0)
				{
					e.CellAux[e.RtfCurCellId].flags |= 8;
				} // if
			}
			else if (RtfCmp(word, "clvertalt") == 0)
			{
				grp[level].CellFlags = tc.ResetUintFlag(ref grp[level].CellFlags, PAGE_HDR_FTR);
			}
			else if (RtfCmp(word, "clvertalc") == 0)
			{
				grp[level].CellFlags |= 4096;
			}
			else if (RtfCmp(word, "clvertalb") == 0)
			{
				grp[level].CellFlags |= 8192;
			}
			else if (RtfCmp(word, "ssclvertalbs") == 0)
			{
				grp[level].CellFlags |= 65536;
			}
			else if (RtfCmp(word, "clbrdrt") == 0)
			{
				// Cell border words choose slots 4-7 and start them at width 0. cldglu and cldgll
				// choose the diagonal slots.
				grp[level].BorderType     = 4;
				grp[level].BorderWidth[4] = 0;
			}
			else if (RtfCmp(word, "clbrdrb") == 0)
			{
				grp[level].BorderType     = 5;
				grp[level].BorderWidth[5] = 0;
			}
			else if (RtfCmp(word, "clbrdrl") == 0)
			{
				grp[level].BorderType     = 6;
				grp[level].BorderWidth[6] = 0;
			}
			else if (RtfCmp(word, "clbrdrr") == 0)
			{
				grp[level].BorderType     = 7;
				grp[level].BorderWidth[7] = 0;
			}
			else if (RtfCmp(word, "cldglu") == 0)
			{
				grp[level].BorderType      = 19;
				grp[level].BorderWidth[19] = 0;
			}
			else if (RtfCmp(word, "cldgll") == 0)
			{
				grp[level].BorderType      = 20;
				grp[level].BorderWidth[19] = 0;
			}
			else if (RtfCmp(word, "clshdng") == 0)
			{
				// Cell shading is in hundredths of a percent: \clshdng2500 stores 25, and integer
				// division makes 2550 store 25 as well.
				grp[level].CellShading = rtf.IntParam / 100;
			}
			else if (RtfCmp(word, "clcfpat") == 0 || RtfCmp(word, "clcbpat") == 0)
			{
				// An index outside the color table is ignored. Either word with a valid index sets
				// CellFlags 16384.
				cellColorGroup = GetRtfGroup(rtf);
				cellColors  = cellColorGroup.color;
				if (rtf.IntParam >= 0 && rtf.IntParam < cellColorGroup.TotalRtfColors)
				{
					if (RtfCmp(word, "clcfpat") == 0)
						grp[level].CellPatFC = cellColors[rtf.IntParam].color;
					else
					{
						grp[level].CellPatBC = cellColors[rtf.IntParam].color;

						// An automatic cell background becomes white.
						if (IsSameColor(grp[level].CellPatBC, tc.CLR_AUTO))
							grp[level].CellPatBC = tc.CLR_WHITE;
					} // else
					grp[level].CellFlags |= 16384;
				} // if
			}
			else if (RtfCmp(word, "sscolspan") == 0)
			{
				grp[level].CellColSpan = rtf.IntParam;
			}
			else if (RtfCmp(word, "cltxbtlr") == 0 ||
			         RtfCmp(word, "cltxbtrl") == 0)
			{
				grp[level].TextAngle = 90;
			}
			else if (RtfCmp(word, "cltxtblr") == 0 ||
			         RtfCmp(word, "cltxtbrl") == 0)
			{
				grp[level].TextAngle = 270;
			}
			else if (RtfCmp(word, "bkmkstart") == 0)
			{
				// Bookmark, tag, field and form-field groups go to their readers, whose 1 or 2
				// results are returned unchanged.
				result = ReadRtfBookmark(rtf);
				if (result == 1)
					return 1;
				if (result == 2)
					return 2;
			}
			else if (RtfCmp(word, "sstag") == 0)
			{
				result = ReadRtfTag(rtf);
				if (result == 1)
					return 1;
				if (result == 2)
					return 2;
			}
			else if (RtfCmp(word, "field") == 0)
			{
				result = ReadRtfField(rtf);
				if (result == 1)
					return 1;
				if (result == 2)
					return 2;
			}
			else if (RtfCmp(word, "fldrslt") == 0)
			{
				// A field result is kept as FieldId 7 only for a group marked 131072 whose data
				// field name IsValidDataFieldName accepts. Every other result group is skipped.
				if (True(grp[level].gflags & 131072) &&
				    IsValidDataFieldName(rtf))
					grp[level].FieldId = 7;
				else
					SkipRtfGroup(rtf);
			}
			else if (RtfCmp(word, "formfield") == 0)
			{
				result = ReadRtfFormField(rtf);
				if (result == 1)
					return 1;
				if (result == 2)
					return 2;
			}
			else if (RtfCmp(word, "footnote") == 0)
			{
				// footnote marks footnote text with style 2048 and clears 4096. flags2 64 records
				// that a footnote was seen.
				grp[level].style = grp[level].style | 2048;
				tc.ResetUintFlag(ref grp[level].style, 4096);
				rtf.flags2 |= 64;
			}
			else if (RtfCmp(word, "ftnalt") == 0)
			{
				grp[level].style = grp[level].style | 32768;
				rtf.flags2 |= 64;

				// When the reference mark just sent was counted as a footnote (flags2 2, set by
				// chftn), it is counted again as an endnote: FootnoteNo goes back by one and
				// EndnoteNo forward by one. The number is formatted in e.EndnoteNumFmt and kept as
				// the group's EndnoteMarker.
				if (True(rtf.flags2 & 2))
				{
					rtf.FootnoteNo--;
					rtf.EndnoteNo++;
					endnoteMarker = "";
					FmtRtfFootnoteNbr(rtf, out endnoteMarker, rtf.EndnoteNo, e.EndnoteNumFmt);
					grp[level].EndnoteMarker = endnoteMarker;
					// The mark, the last text sent, shows the endnote's number, not the footnotes'.
					LineAlloc(rtf.TextLine, e.text[rtf.TextLine].len, endnoteMarker.Length);
					endnoteMarker.CopyTo(0, e.text[rtf.TextLine].txt, 0, endnoteMarker.Length);
					tc.ResetUintFlag(ref rtf.flags2, 2);
				} // if
			}
			else if (RtfCmp(word, "chftn") == 0)
			{
				// Outside footnote text, chftn raises the footnote counter and sends its formatted
				// number as the reference mark. FootnoteRest is cleared and flags2 32 is held
				// during the send; if the send leaves text in FootnoteRest, the group gets style
				// 4096. flags2 2 then lets a following ftnalt renumber the mark.
				if (False(grp[level].style & 2048))
				{
					rtf.FootnoteNo++;
					FmtRtfFootnoteNbr(rtf, out footnoteNbr, rtf.FootnoteNo, e.FootnoteNumFmt);

					rtf.OutBuf    += footnoteNbr;
					rtf.OutBufLen = rtf.OutBuf.Length;

					e.FootnoteRest = "";
					rtf.flags2     |= 32;

					if (!SendRtfText(rtf))
						return 3;

					tc.ResetUintFlag(ref rtf.flags2, 32);

					if (e.FootnoteRest.Length > 0)
						grp[level].style |= 4096;

					rtf.flags2 |= 2;
				} // if
				else
				{
					// Inside footnote text, the current number is appended to the buffer without
					// counting or sending. It is the endnote number when ftnalt set style 32768.
					if (True(grp[level].style & 32768))
						FmtRtfFootnoteNbr(rtf, out noteNbr, rtf.EndnoteNo, e.EndnoteNumFmt);
					else
						FmtRtfFootnoteNbr(rtf, out noteNbr, rtf.FootnoteNo, e.FootnoteNumFmt);

					rtf.OutBuf += noteNbr;
					rtf.OutBufLen = rtf.OutBuf.Length;
				} // else
			}
			else if (RtfCmp(word, "bullet") == 0)
			{
				// Typographic characters are sent as their Windows-1252 code points: 149 bullet,
				// 151 em dash, 150 en dash, 145 and 146 single quotes, 147 and 148 double quotes.
				SendRtfSpecChar(rtf, (char)149, 0);
			}
			else if (RtfCmp(word, "emdash") == 0)
			{
				SendRtfSpecChar(rtf, (char)151, 0);
			}
			else if (RtfCmp(word, "endash") == 0)
			{
				SendRtfSpecChar(rtf, (char)150, 0);
			}
			else if (RtfCmp(word, "lquote") == 0)
			{
				SendRtfSpecChar(rtf, (char)145, 0);
			}
			else if (RtfCmp(word, "rquote") == 0)
			{
				SendRtfSpecChar(rtf, (char)146, 0);
			}
			else if (RtfCmp(word, "ldblquote") == 0)
			{
				SendRtfSpecChar(rtf, (char)147, 0);
			}
			else if (RtfCmp(word, "rdblquote") == 0)
			{
				SendRtfSpecChar(rtf, (char)148, 0);
			}
			else
			{
				// For an unmatched word when the group's ControlCount is 1 and rtf.IgnoreText is
				// set, the whole group is skipped unless the word is in this list. The reader's 1
				// or 2 result is returned.
				if (grp[rtf.GroupLevel].ControlCount == 1 &&
				    rtf.IgnoreText)
				{
					if (!(RtfCmp(word, "caps") == 0 ||
					      RtfCmp(word, "deleted") == 0 ||
					      RtfCmp(word, "expnd") == 0 ||
					      RtfCmp(word, "expndtw") == 0 ||
					      RtfCmp(word, "kerning") == 0 ||
					      RtfCmp(word, "outl") == 0 ||
					      RtfCmp(word, "revised") == 0 ||
					      RtfCmp(word, "revauth") == 0 ||
					      RtfCmp(word, "revdttm") == 0 ||
					      RtfCmp(word, "scaps") == 0 ||
					      RtfCmp(word, "shad") == 0 ||
					      RtfCmp(word, "cchs") == 0 ||
					      RtfCmp(word, "lang") == 0 ||
					      RtfCmp(word, "widctlpar") == 0 ||
					      RtfCmp(word, "background") == 0))
					{
						result = SkipRtfGroup(rtf);
						if (result == 1)
							return 1;
						if (result == 2)
							return 2;
					} // if
				} // if
				else if (grp[rtf.GroupLevel].ControlCount == 1)
				{
					// Without IgnoreText, an unmatched word only skips the group when it is pntext
					// or pntextb and the group's ControlCount is 1.
					if (RtfCmp(word, "pntext") == 0 ||
					    RtfCmp(word, "pntextb") == 0)
					{
						result = SkipRtfGroup(rtf);
						if (result == 1)
							return 1;
						if (result == 2)
							return 2;
					} // if
				} // else if
			} // else

			// Any other unmatched word is ignored, and dispatch ends with 0.
			return 0;
		}
	}
}
