/*
 * Reads WordprocessingML section properties, footnote and endnote scoping, field instructions,
 * legacy form-field data, font table entries and theme font names into the shared converter state
 * held in rtf. The element handlers are called once for each start tag (begin true) and each end
 * tag (begin false). They match the element name with XmlCmp, read attributes with XmlAttrib or
 * XmlAttribQ, and write into rtf.sect, the current group rtf.group[rtf.GroupLevel], or the form
 * object. Flag bits on the current group mark which element a child belongs to, and some handlers
 * push or pop the group stack. A field instruction is classified by DoXmlFieldInst2, trimmed by
 * FixXmlFieldInst, and emitted between braces by InsertXmlFieldName.
 */
using System;
using System.ComponentModel;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CXml : COp
	{
		//  XML                               C  =  C O N V E R T  =  E R R O R  =  M A P         X M L                             //
		//  XML OPENXML Document	Handlers        DoXmlSectFmt      DoXmlFNote                                                        //
		//	                             DoXmlFmt > DoXmlCharFmt      DoXmlFieldInst  FixXmlFieldInst  InsertXmlFieldName              //
		//  XML Font Table Handlers      ReadXmlFontTable                                                                              //
		//  XML Miscellaneous Functions       XmlRtfPCF     InitXmlRunProps  SetXmlParaPGStart                                         //

		//  XML OPENXML Document Handlers                                                                                             //

		internal bool DoXmlSectFmt(tc.ClsRtf rtf, bool begin, string ele, int EleLen)
		{
			string val;
			tc.StrRtfGroup[] grps = rtf.group;
			int gl;
			int grpl = rtf.GroupLevel;
			string ControlWord = "";

			// The end tag of w:sectPr only clears bit 4194304 on the current group. Every branch
			// below returns true, and most of them act only on the start tag.
			if(!begin && XmlCmp(ele, EleLen, "w:sectPr"))
			{
				tc.ResetUintFlag(ref grps[grpl].XmgFlags, 4194304);
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:headerReference") || XmlCmp(ele, EleLen, "w:footerReference"))
			{
				if(begin)
				{
					// Pushes a copy of the current group so the header or footer's resets to
					// paragraph, font and style 0 stay out of the body; the pop near the end of
					// this branch restores the outer level. When the stack is already at
					// MAX_RTF_GROUPS, no push happens and the resets apply to the current level.
					if((rtf.GroupLevel + 1) < MAX_RTF_GROUPS) { rtf.GroupLevel++; rtf.group[rtf.GroupLevel] = rtf.group[rtf.GroupLevel - 1].Copy(); grpl = rtf.GroupLevel; }
					grps[grpl].XmgFlags |= 16777216;
					tc.ResetUintFlag(ref grps[grpl].XmgFlags, 262144);
					SetRtfParaDefault(rtf, rtf.group);
					SetRtfFontDefault(rtf, grps);
					InitGroupFromStyle(rtf, 0, 2, true);
					if(True(rtf.flags1 & 65536))
					{
						if(e.RtfInput < 2 || True(e.TerFlags3 & 32768)) rtf.sect.flags |= 4096;
					}
					// The type attribute picks the control word: "even" gives headerl or footerl,
					// "odd" gives headerr or footerr, "first" gives headerf or footerf, and any
					// other value gives plain header or footer. Without a type attribute,
					// ControlWord keeps its initial value.
					if(XmlAttrib(rtf, "type", out val))
					{
						if(XmlCmp(ele, EleLen, "w:headerReference"))
						{
							if(strcmpi(val, "even") == 0) ControlWord = "headerl";
							else if(strcmpi(val, "odd") == 0) ControlWord = "headerr";
							else if(strcmpi(val, "first") == 0) ControlWord = "headerf";
							else ControlWord = "header";
						}
						else
						{
							if(strcmpi(val, "even") == 0) ControlWord = "footerl";
							else if(strcmpi(val, "odd") == 0) ControlWord = "footerr";
							else if(strcmpi(val, "first") == 0) ControlWord = "footerf";
							else ControlWord = "footer";
						}
					}
					ToRtfControl(rtf, ControlWord, 0);
					InitGroupFromStyle(rtf, 0, 2, true);
					// e.RtfInHdrFtr is read right after ToRtfControl; when it is zero the header
					// or footer body is skipped and nothing is sent.
					if(e.RtfInHdrFtr == 0)
					{
						// Ignore the HeaderFooter
					}
					else
					{
						//	Get the Header/Footer from Relations
						if(XmlAttribQ(rtf, "r:id", out val))
						{
							// Refreshes the relationship list, then searches it linearly and
							// case-insensitively for the r:id value; gl equal to TotalXmlRels
							// means no match, and then no part is loaded.
							UpdateXmlRels(rtf);
							for(gl = 0; gl < rtf.TotalXmlRels; gl++) if(strcmpi(rtf.rels[gl].ResId, val) == 0) break;
							if(gl < rtf.TotalXmlRels)
							{
								string FS = rtf.rels[gl].target;
								// Clears bit 4194304 and bit 8, the bit DoXmlFNote sets for w:pPr,
								// before the referenced part is parsed, so its content does not
								// start inside the outer element scopes.
								tc.ResetUintFlag(ref grps[grpl].XmgFlags, 4194312);
								ProcessXmlInnerFile(rtf, rtf.InputType, rtf.XmlInFile, rtf.XmlBuf, FS, true);
							}
						}
						// Unless rtf.flags bit 32 is set, a space and a paragraph character are
						// sent first so the part ends with a paragraph. Paragraph defaults are
						// then reset, and rtf.HdrFtrChar is sent to close the header or footer.
						if(False(rtf.flags & 32))
						{
							rtf.OutBuf = new string(' ', 1) + new string(e.ParaChar, 1);
							rtf.OutBufLen = 2;
							SendRtfText(rtf);
						}
						SetRtfParaDefault(rtf, rtf.group);
						InitGroupFromStyle(rtf, 0, 2, true);
						rtf.OutBuf = new string(rtf.HdrFtrChar, 1);
						rtf.OutBufLen = 1;
						SendRtfText(rtf);
					}
					// Cleared so text after this element is not treated as header or footer
					// content, then the pushed group is popped.
					e.RtfInHdrFtr = 0;
					if(rtf.GroupLevel > 0) { rtf.GroupLevel--; grpl = rtf.GroupLevel; }
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:pgSz"))
			{
				if(begin)
				{
					if(XmlAttrib(rtf, "w", out val))
					{
						// Page sizes arrive in twips and are stored in inches; for example w=12240
						// and h=15840 give 8.5 by 11. The landscape branch swaps the two values
						// after both are read.
						int Width = ToInt(val);
						rtf.sect.PprWidth = TwipsToInches(Width);
					}
					if(XmlAttrib(rtf, "h", out val))
					{
						int Height = ToInt(val);
						rtf.sect.PprHeight = TwipsToInches(Height);
					}
					if(XmlAttrib(rtf, "orient", out val))
					{
						if(strcmpi(val, "landscape") == 0)
						{
							rtf.sect.IsPortrait = false;
							float width = rtf.sect.PprWidth;
							rtf.sect.PprWidth = rtf.sect.PprHeight;
							rtf.sect.PprHeight = width;
						}
					}
					SetRtfSectPaperSize(rtf);
					// A paper code found in tc.DefPaperSize overrides the w and h values with the
					// table's width and height. rtf.PaperWidth and rtf.PaperHeight take those inch
					// values times 1440, back in twips. An unknown code changes nothing.
					if(XmlAttrib(rtf, "code", out val))
					{
						int PaperSize = ToInt(val);
						for(gl = 0; gl < tc.DefPaperCount; gl++) if(tc.DefPaperSize[gl] == PaperSize) break;
						if(gl < tc.DefPaperCount)
						{
							rtf.PaperWidth = (int)(tc.DefPaperWidth[gl] * 1440.0f);
							rtf.PaperHeight = (int)(tc.DefPaperHeight[gl] * 1440.0f);
							e.PprKind = tc.DefPaperKind[gl];
							rtf.sect.PprWidth = tc.DefPaperWidth[gl];
							rtf.sect.PprHeight = tc.DefPaperHeight[gl];
							rtf.sect.PprKind = tc.DefPaperKind[gl];
						}
					}
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:pgMar"))
			{
				if(begin)
				{
					if(XmlAttrib(rtf, "top", out val))
					{
						// A negative margin is stored as its absolute value and marked with a
						// section flag; for example top=-1440 gives TopMargin 1.0 and sets bit 8.
						// For bottom the bit is 16. Left, right, header and footer margins set no
						// such bit.
						int Top = ToInt(val);
						rtf.sect.TopMargin = TwipsToInches(Math.Abs(Top));
						if(Top < 0) rtf.sect.flags |= 8;
					}
					if(XmlAttrib(rtf, "bottom", out val))
					{
						int Bottom = ToInt(val);
						rtf.sect.BotMargin = TwipsToInches(Math.Abs(Bottom));
						if(Bottom < 0) rtf.sect.flags |= 16;
					}
					if(XmlAttrib(rtf, "left", out val))
					{
						int Left = ToInt(val);
						rtf.sect.LeftMargin = TwipsToInches(Math.Abs(Left));
						rtf.flags2 |= 1;
					}
					if(XmlAttrib(rtf, "right", out val))
					{
						int Right = ToInt(val);
						rtf.sect.RightMargin = TwipsToInches(Math.Abs(Right));
					}
					if(XmlAttrib(rtf, "header", out val))
					{
						int HdrMargin = ToInt(val);
						rtf.sect.HdrMargin = TwipsToInches(HdrMargin);
					}
					if(XmlAttrib(rtf, "footer", out val))
					{
						int FtrMargin = ToInt(val);
						rtf.sect.FtrMargin = TwipsToInches(FtrMargin);
					}
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:type"))
			{
				if(begin)
				{
					if(XmlAttrib(rtf, "val", out val))
					{
						// Only "continuous" changes anything: it clears section flag bit 1, and
						// any other value leaves the flags as they were.
						if(strcmpi(val, "continuous") == 0) rtf.sect.flags = tc.ResetUintFlag(ref rtf.sect.flags, 1);
					}
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:paperSrc"))
			{
				if(begin)
				{
					if(XmlAttrib(rtf, "first", out val))
					{
						int FirstBin = ToInt(val);
						rtf.sect.FirstPageBin = FirstBin;
					}
					if(XmlAttrib(rtf, "other", out val))
					{
						int Bin = ToInt(val);
						rtf.sect.bin = Bin;
					}
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:cols"))
			{
				if(begin)
				{
					if(XmlAttrib(rtf, "num", out val))
					{
						int Columns = ToInt(val);
						rtf.sect.columns = Columns;
					}
					if(XmlAttrib(rtf, "space", out val))
					{
						int ColumnSpace = ToInt(val);
						rtf.sect.ColumnSpace = TwipsToInches(ColumnSpace);
					}
					if(XmlAttrib(rtf, "sep", out val))
					{
						int Separator = ToInt(val);
						if(True(Separator)) rtf.sect.flags |= 2048;
					}
					// Restarts the per-column index so the w:col children that follow fill
					// ColWidth and ColSpace from slot 0.
					rtf.SectColNo = 0;
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:col"))
			{
				// At most 20 w:col entries are stored and later ones are ignored. Their widths and
				// spacing are kept in raw twips, while ColumnSpace above is converted to inches.
				if(rtf.SectColNo < 20)
				{
					if(begin)
					{
						if(XmlAttrib(rtf, "w", out val))
						{
							int ColWidth = ToInt(val);
							rtf.sect.ColWidth[rtf.SectColNo] = ColWidth;
						}
						if(XmlAttrib(rtf, "space", out val))
						{
							int ColSpace = ToInt(val);
							rtf.sect.ColSpace[rtf.SectColNo] = ColSpace;
						}
						rtf.sect.flags |= 8192;
						rtf.SectColNo++;
					}
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:bidi"))
			{
				if(begin)
				{
					rtf.sect.flow = 2;
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:lnNumType"))
			{
				if(begin)
				{
					rtf.sect.flags |= 512;
					if(XmlAttrib(rtf, "countBy", out val))
					{
						rtf.sect.LineStep = ToInt(val);
					}
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:pgBorders"))
			{
				if(begin)
				{
					// Bit 2 of XmgFlags2 marks that the parser is inside w:pgBorders. Only then do
					// w:top, w:bottom, w:left and w:right below set page borders, and the end tag
					// clears the bit.
					rtf.sect.BorderOpts = 32;
					grps[grpl].XmgFlags2 |= 2;
				}
				else tc.ResetUintFlag(ref grps[grpl].XmgFlags2, 2);
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:top"))
			{
				if(begin && True(grps[grpl].XmgFlags2 & 2))
				{
					SetXmlSectBorder(rtf, 0);
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:bottom"))
			{
				if(begin && True(grps[grpl].XmgFlags2 & 2))
				{
					SetXmlSectBorder(rtf, 1);
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:left"))
			{
				if(begin && True(grps[grpl].XmgFlags2 & 2))
				{
					SetXmlSectBorder(rtf, 2);
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:right"))
			{
				if(begin && True(grps[grpl].XmgFlags2 & 2))
				{
					SetXmlSectBorder(rtf, 3);
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:docGrid"))
			{
				if(begin)
				{
					if(XmlAttrib(rtf, "type", out val))
					{
						// The linePitch value is stored unconverted, in the units of the
						// attribute.
						if(strcmpi(val, "linesAndChars") == 0) rtf.sect.flags |= 1024;
					}
					if(XmlAttrib(rtf, "linePitch", out val))
					{
						rtf.sect.LineSpace = ToInt(val);
					}
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:formProt"))
			{
				if(begin)
				{
					// Form protection applies only when e.RtfInput is below 2; it then also makes
					// the editor read-only.
					if(XmlAttribVal(rtf))
					{
						if(e.RtfInput < 2)
						{
							e.ProtectForm = true;
							e.TerArg.ReadOnly = true;
						}
					}
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:pgNumType"))
			{
				if(begin)
				{
					if(XmlAttrib(rtf, "start", out val))
					{
						// The start value is cut down to a short, and bit 2 marks that the section
						// has an explicit first page number.
						rtf.sect.FirstPageNo = (short)ToInt(val);
						rtf.sect.flags |= 2;
					}
					if(XmlAttrib(rtf, "fmt", out val))
					{
						// An fmt value that is not in this list, including "decimal", gives
						// PageNumFmt 0.
						if(strcmpi(val, "lowerLetter") == 0) rtf.sect.PageNumFmt = 2;
						else if(strcmpi(val, "upperLetter") == 0) rtf.sect.PageNumFmt = 1;
						else if(strcmpi(val, "lowerRoman") == 0) rtf.sect.PageNumFmt = 4;
						else if(strcmpi(val, "upperRoman") == 0) rtf.sect.PageNumFmt = 3;
						else rtf.sect.PageNumFmt = 0;
					}
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:textFlow"))
			{
				if(begin)
				{
					if(XmlAttrib(rtf, "val", out val))
					{
						// Both tbRl and tbRlV give 2 and every other value gives 1. The value goes
						// to rtf.SectFlow, not to rtf.sect.flow, which w:bidi sets.
						if(strcmpi(val, "tbRl") == 0) rtf.SectFlow = 2;
						else if(strcmpi(val, "tbRlV") == 0) rtf.SectFlow = 2;
						else rtf.SectFlow = 1;
					}
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:vAlign"))
			{
				if(begin)
				{
					if(XmlAttrib(rtf, "val", out val))
					{
						// "center" sets bit 128 and "bottom" sets bit 256. Any other value clears
						// both bits, since 384 is 128 plus 256.
						if(strcmpi(val, "center") == 0) rtf.sect.flags |= 128;
						else if(strcmpi(val, "bottom") == 0) rtf.sect.flags |= 256;
						else tc.ResetUintFlag(ref rtf.sect.flags, 384);
					}
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:noEndnote"))
			{
				if(begin)
				{
					if(e.RtfInput < 2) e.EndnoteAtSect = false;
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:titlePg"))
			{
				if(begin)
				{
					if(e.RtfInput < 2 || True(e.TerFlags3 & 32768)) rtf.sect.flags |= 4;
				}
				return true;
			}
			// Unrecognized elements are accepted and ignored.
			return true;
		}
		//___________________________________________________________________________________________________________________________//

		internal bool SetXmlSectBorder(tc.ClsRtf rtf, int BorderIndex)
		{
			string val;
			tc.StrRtfGroup[] grps = rtf.group;
			int grpl = rtf.GroupLevel;

			// BorderIndex 0 to 3 means top, bottom, left and right, and marks bit 1, 2, 4 or 8 of
			// sect.border. The same index selects the BorderWidth and BorderSpace slot.
			if(BorderIndex == 0) rtf.sect.border |= 1;
			else if(BorderIndex == 1) rtf.sect.border |= 2;
			else if(BorderIndex == 2) rtf.sect.border |= 4;
			else if(BorderIndex == 3) rtf.sect.border |= 8;
			
			if(XmlAttrib(rtf, "val", out val))
			{
				// Comparisons ignore case and the first matching branch sets the type; an unknown
				// style gives 0, and "none" or "nil" give 8.
				if(strcmpi(val, "double") == 0) rtf.sect.BorderType = 1;
				else if(strcmpi(val, "thinThickSmallGap") == 0) rtf.sect.BorderType = 1;
				else if(strcmpi(val, "thinThickMediumGap") == 0) rtf.sect.BorderType = 1;
				else if(strcmpi(val, "thinThickLargeGap") == 0) rtf.sect.BorderType = 1;
				else if(strcmpi(val, "thickThinSmallGap") == 0) rtf.sect.BorderType = 1;
				else if(strcmpi(val, "thickThinMediumGap") == 0) rtf.sect.BorderType = 1;
				else if(strcmpi(val, "thickThinLargeGap") == 0) rtf.sect.BorderType = 1;
				else if(strcmpi(val, "shadowedSquares") == 0) rtf.sect.BorderType = 3;
				else if(strcmpi(val, "triple") == 0) rtf.sect.BorderType = 2;
				else if(strcmpi(val, "thickThinSmallGap") == 0) rtf.sect.BorderType = 4;
				else if(strcmpi(val, "thickThinMediumGap") == 0) rtf.sect.BorderType = 4;
				else if(strcmpi(val, "thickThinLargeGap") == 0) rtf.sect.BorderType = 4;
				else if(strcmpi(val, "thickThinThickSmallGap") == 0) rtf.sect.BorderType = 5;
				else if(strcmpi(val, "thickThinThickMediumGap") == 0) rtf.sect.BorderType = 5;
				else if(strcmpi(val, "thickThinThickLargeGap") == 0) rtf.sect.BorderType = 5;
				else if(strcmpi(val, "thinThickSmallGap") == 0) rtf.sect.BorderType = 6;
				else if(strcmpi(val, "thinThickMediumGap") == 0) rtf.sect.BorderType = 6;
				else if(strcmpi(val, "thinThickLargeGap") == 0) rtf.sect.BorderType = 6;
				else if(strcmpi(val, "thinThickThinSmallGap") == 0) rtf.sect.BorderType = 7;
				else if(strcmpi(val, "thinThickThinMediumGap") == 0) rtf.sect.BorderType = 7;
				else if(strcmpi(val, "thinThickThinLargeGap") == 0) rtf.sect.BorderType = 7;
				else if(strcmpi(val, "none") == 0) rtf.sect.BorderType = 8;
				else if(strcmpi(val, "nil") == 0) rtf.sect.BorderType = 8;
				else rtf.sect.BorderType = 0;
			}
			// The section has a single BorderColor, so each side that has a color attribute
			// overwrites it.
			if(XmlAttrib(rtf, "color", out val)) rtf.sect.BorderColor = GetXmlHexColor(rtf, val, tc.CLR_AUTO);
			if(XmlAttrib(rtf, "sz", out val))
			{
				// Integer arithmetic: sz=4 gives 4*20/8 = 10 and sz=6 gives 120/8 = 15.
				rtf.sect.BorderWidth[BorderIndex] = ToInt(val) * 20 / 8; // In eigths of a point
			}
			if(XmlAttrib(rtf, "space", out val))
			{
				// For example space=24 gives 480.
				rtf.sect.BorderSpace[BorderIndex] = ToInt(val) * 20; // In points
			}
			return true;
		}
		//___________________________________________________________________________________________________________________________//

		internal bool DoXmlFNote(tc.ClsRtf rtf, bool begin, string ele, int EleLen)
		{
			string val;
			tc.StrRtfGroup[] grps = rtf.group;
			int grpl = rtf.GroupLevel;

			// Everything is skipped while group bit 2048 is set.
			if(True(grps[grpl].XmgFlags & 2048)) return true;
			if(True(grps[grpl].InFNoteId))
			{
				// Inside the matched note, bit 4 routes every element to DoXmlCharFmt and bit 8 to
				// DoXmlParaFmt. While either bit is set the method returns right after delegating,
				// so the note checks below are not reached.
				if(True(grps[grpl].XmgFlags & 4)) return DoXmlCharFmt(rtf, begin, ele, EleLen);
				if(True(grps[grpl].XmgFlags & 8)) return DoXmlParaFmt(rtf, begin, ele, EleLen);
				if(XmlCmp(ele, EleLen, "w:rPr"))
				{
					if(begin)
					{
						// Run properties are reset before w:rPr children are applied, so a run
						// does not inherit the previous run's settings.
						InitXmlRunProps(rtf);
						grps[grpl].XmgFlags |= 4;
					}
				}
				else if(XmlCmp(ele, EleLen, "w:pPr"))
				{
					if(begin) grps[grpl].XmgFlags |= 8;
				}
			}
			if(XmlCmp(ele, EleLen, "w:footnote") || XmlCmp(ele, EleLen, "w:endnote"))
			{
				if(begin)
				{
					if(XmlAttrib(rtf, "id", out val))
					{
						// Only the note whose id equals the group's NoteId, compared
						// case-insensitively, pushes a group marked InFNoteId; other notes in the
						// part leave the state unchanged.
						if(strcmpi(grps[grpl].NoteId, val) == 0)
						{
							if((rtf.GroupLevel + 1) < MAX_RTF_GROUPS) { rtf.GroupLevel++; rtf.group[rtf.GroupLevel] = rtf.group[rtf.GroupLevel - 1].Copy(); grpl = rtf.GroupLevel; }
							grps[grpl].InFNoteId = true;
						}
					}
				}
				else if(grps[grpl].InFNoteId)
				{
					// The end tag of the matched note pops the group pushed above.
					if(rtf.GroupLevel > 0) { rtf.GroupLevel--; }
				}
			}
			return true;
		}
		//___________________________________________________________________________________________________________________________//

		internal bool DoXmlFieldInst(tc.ClsRtf rtf, string str)
		{
			// Same as DoXmlFieldInst2 without the cleanup pass.
			return DoXmlFieldInst2(rtf, str, false);
		}

		internal bool DoXmlFieldInst2(tc.ClsRtf rtf, string str, bool FixIt)
		{
			string kw, s, s2, s3;
			tc.StrRtfGroup[] grps = rtf.group;
			int i, len;
			int grpl = rtf.GroupLevel;

			// Only instructions of a top-level field (FieldCount is 1) outside the result text are
			// handled; all others are dropped.
			if(rtf.FieldCount != 1 || rtf.InFieldResult) return true; // Discard unsupported fields
			// For the first piece, leading spaces are stripped and the text is split at the first
			// space. For example "  PAGEREF _Toc1 \h" gives s = "PAGEREF" and s3 = "_Toc1 \h",
			// while s2 keeps the untouched input.
			if(rtf.FieldId == 0)
			{
				rtf.FieldCode = null;
				s2 = str;
				kw = str;
				len = kw.Length;
				for(i = 0; i < len; i++) if(kw[i] != ' ') break;
				str = kw.Substring(i);
				kw = str;
				len = kw.Length;
				for(i = 0; i < len; i++) if(kw[i] == ' ') break;
				s = kw.Substring(0, i);
				if((i + 1) < len) s3 = kw.Substring(i + 1); else s3 = "";
				// TOC is accepted only outside HtmlMode. For a supported keyword, the remainder
				// after it becomes FieldCode and the keyword sets FieldId; TIME and DATE share id
				// 8.
				if((strcmpi(s, "TOC") == 0 && !e.HtmlMode) || (strcmpi(s, "PAGE") == 0 ||
					strcmpi(s, "NUMPAGES") == 0 || strcmpi(s, "SECTIONPAGES") == 0 ||
					strcmpi(s, "TC") == 0 || strcmpi(s, "XE") == 0 || strcmpi(s, "TIME") == 0 ||
					strcmpi(s, "DATE") == 0 || strcmpi(s, "PRINTDATE") == 0 ||
					strcmpi(s, "LISTNUM") == 0 || strcmpi(s, "PAGEREF") == 0 ||
					strcmpi(s, "REF") == 0 || strcmpi(s, "AUTONUMLGL") == 0 || strcmpi(s, "HYPERLINK") == 0))
				{
					rtf.FieldCode = s3;
					if(strcmpi(s, "TOC") == 0) rtf.FieldId = 9;
					else if(strcmpi(s, "LISTNUM") == 0) rtf.FieldId = 11;
					else if(strcmpi(s, "AUTONUMLGL") == 0) rtf.FieldId = 12;
					else if(strcmpi(s, "HYPERLINK") == 0) rtf.FieldId = 14;
					else if(strcmpi(s, "PAGEREF") == 0) rtf.FieldId = 16;
					else if(strcmpi(s, "REF") == 0) rtf.FieldId = 19;
					else if(strcmpi(s, "TIME") == 0) rtf.FieldId = 8;
					else if(strcmpi(s, "DATE") == 0) rtf.FieldId = 8;
					else if(strcmpi(s, "PRINTDATE") == 0) rtf.FieldId = 10;
					else if(strcmpi(s, "PAGE") == 0) rtf.FieldId = 1;
					else if(strcmpi(s, "NUMPAGES") == 0) rtf.FieldId = 5;
					else if(strcmpi(s, "SECTIONPAGES") == 0) rtf.FieldId = 17;
					else if(strcmpi(s, "TC") == 0) rtf.FieldId = 13;
					else if(strcmpi(s, "XE") == 0) rtf.FieldId = 15;
				}
				else
				{
					if(strcmpi(s, "SYMBOL") == 0)
					{
						// The SYMBOL pseudo-group have already been given
					}
					else if(strcmpi(s, "INCLUDEPICTURE") == 0)
					{
						// The picture path is taken from the remainder after StripSlashes. FieldId
						// stays 0 here.
						StripSlashes(s3, out s);
						ReadRtfLinkedPicture(rtf, s);
					}
					else
					{
						// To avoid most of the field instructions to be actually replaced with this replacement, we are now exhaustively considering what cannot be replaced and throws away the rest.
						string noReplaceFields = "CREATEDATE,EDITTIME,SAVEDATE,COMPARE,DOCVARIABLE,GOTOBUTTON,IF,MACROBUTTON,PRINT,";
						string noReplaceFields2 = "AUTHOR,COMMENTS,DOCPROPERTY,FILENAME,FILESIZE,INFO,KEYWORDS,LASTSAVEDBY,NUMCHARS,NUMWORDS,SUBJECT,";
						string noReplaceFields3 = "TEMPLATE,TITLE,ADVANCE,EQ,INDEX,RD,TA,TOA,AUTOTEXT,AUTOTEXTLIST,INCLUDETEXT,LINK,NOTEREF,QUOTE,STYLEREF,";
						string noReplaceFields4 = "ADDRESSBLOCK,ASK,COMPARE,DATABASE,FILLIN,GREETINGLINE,IF,MERGEREC,MERGESEQ,NEXT,NEXTIF,SET,SKIPIF,";
						string noReplaceFields5 = "AUTONUM,AUTONUMOUT,BARCODE,REVNUM,SECTION,SEQ,USERADDRESS,USERINITIALS,USERNAME,";

						// With the comma appended, the keyword is looked for as an entry of the
						// lists. Unlike the strcmpi checks above, IndexOf compares
						// case-sensitively.
						s = s + ",";
						bool isNoReplaceField = false;
						if(noReplaceFields.IndexOf(s) >= 0) isNoReplaceField = true;
						if(noReplaceFields2.IndexOf(s) >= 0) isNoReplaceField = true;
						if(noReplaceFields3.IndexOf(s) >= 0) isNoReplaceField = true;
						if(noReplaceFields4.IndexOf(s) >= 0) isNoReplaceField = true;
						if(noReplaceFields5.IndexOf(s) >= 0) isNoReplaceField = true;
						// A keyword not found in any list becomes FieldId 6 with the whole
						// untrimmed instruction as its code. A listed keyword leaves FieldId 0, so
						// its next piece is parsed again as a first piece.
						if(!isNoReplaceField)
						{
							rtf.FieldId = 6;
							rtf.FieldCode = s2;
						}
					}
				}
			}
			else if(rtf.FieldId < 2 || rtf.FieldId > 4)
			{
				// Once a field id is set, later instruction pieces of the same field are appended
				// to the code collected so far. A form field keeps its name as its code.
				s3 = "";
				if(rtf.FieldCode != null)
				{
					s3 = rtf.FieldCode; rtf.FieldCode = null;
				}
				// For example, a stored code "_Toc1 " followed by the piece "\h" gives "_Toc1 \h".
				s3 += str; rtf.FieldCode = s3;
			}
			// With FixIt set, the cleanup runs after every piece, so it sees the code collected so
			// far.
			if(FixIt) FixXmlFieldInst(rtf);
			return true;
		}
		//___________________________________________________________________________________________________________________________//

		internal bool FixXmlFieldInst(tc.ClsRtf rtf)
		{
			// With no collected code there is nothing to clean.
			if(rtf.FieldCode == null) return true;
			string str = rtf.FieldCode; rtf.FieldCode = null;
			string kw = str;

			int i, len;
			len = kw.Length;
			for(i = 0; i < len; i++) if(kw[i] != ' ') break;
			str = kw.Substring(i);
			// Id 8 is also used for TIME. For ids 8 and 10, a leading \@ switch and the spaces
			// after it are dropped, and text beginning with a quote is passed through
			// ExtractQuotedText. For example ' \@ "HH:mm"' becomes '"HH:mm"' before unquoting.
			if(rtf.FieldId == 8 || rtf.FieldId == 10) // DATE and PRINTDATE
			{
				if(str.Length >= 2 && str[0] == '\\' && str[1] == '@')
				{
					kw = str;
					len = kw.Length;
					for(i = 2; i < len; i++) if(kw[i] != ' ') break;
					str = kw.Substring(i);
				}
				if(str.Length > 0 && str[0] == '"') str = ExtractQuotedText(str);
			}
			rtf.FieldCode = str;
			return true;
		}
		//___________________________________________________________________________________________________________________________//

		internal bool InsertXmlFieldName(tc.ClsRtf rtf)
		{
			tc.StrRtfGroup[] grps = rtf.group;
			int grpl = rtf.GroupLevel;
			int oldStyle = grps[grpl].style;

			// The opening brace is sent with style bit 512 set and the code with the caller's
			// style, and the closing brace again with bit 512. If any send fails, the method
			// returns false at once, leaving FieldCode, style and FieldId as they are at that
			// point.
			grps[grpl].style |= 512; rtf.OutBuf = "{";
			rtf.OutBufLen = rtf.OutBuf.Length;
			if(!SendRtfText(rtf)) return false;
			grps[grpl].style = oldStyle;
			if(rtf.FieldCode != null) rtf.OutBuf = rtf.FieldCode;
			rtf.OutBufLen = rtf.OutBuf.Length;
			if(!SendRtfText(rtf)) return false;
			rtf.FieldCode = null;
			grps[grpl].style |= 512;
			rtf.OutBuf = "}";
			rtf.OutBufLen = rtf.OutBuf.Length;
			if(!SendRtfText(rtf)) return false;
			// Id 7 marks that the field's name has been emitted.
			rtf.FieldId = 7;
			return true;
		}
		//___________________________________________________________________________________________________________________________//

		//  Handlers of XML OPENXML forms and controls
		//___________________________________________________________________________________________________________________________//

		internal bool DoXmlFormField(tc.ClsRtf rtf, bool begin, string ele, int EleLen)
		{
			string val;
			tc.StrRtfGroup[] grps = rtf.group;
			int grpl = rtf.GroupLevel;
			tc.ClsForm form = rtf.RtfPict.form;

			// The end tag of w:ffdata records this level as the field group, builds the form from
			// the collected data in rtf.RtfPict, and clears bit 131072.
			if(!begin && XmlCmp(ele, EleLen, "w:ffdata"))
			{
				grps[grpl].FieldGroup = grpl;
				ReadRtfFormField2(rtf, ref rtf.RtfPict);
				tc.ResetUintFlag(ref grps[grpl].XmgFlags2, 131072);
				return true;
			}
			if(True(grps[grpl].XmgFlags & 2048)) return true;
			if(XmlCmp(ele, EleLen, "w:textInput"))
			{
				// Each child below acts only on a start tag while XmgFlags2 bit 131072 is set.
				// w:textInput sets FormId 2, w:checkBox 3 and w:ddList 4.
				if(begin && True(grps[grpl].XmgFlags2 & 131072))
				{
					rtf.RtfPict.FormId = 2;
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:checkBox"))
			{
				if(begin && True(grps[grpl].XmgFlags2 & 131072))
				{
					rtf.RtfPict.FormId = 3;
					form.CtlClass = "CheckBox";
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:ddList"))
			{
				if(begin && True(grps[grpl].XmgFlags2 & 131072))
				{
					rtf.RtfPict.FormId = 4;
					form.CtlClass = "ComboBox";
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:result"))
			{
				if(begin && True(grps[grpl].XmgFlags2 & 131072))
				{
					if(XmlAttribQ(rtf, "w:val", out val)) form.InitNum = ToInt(val);
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:listEntry"))
			{
				if(begin && True(grps[grpl].XmgFlags2 & 131072))
				{
					if(XmlAttribQ(rtf, "w:val", out val))
					{
						if(form.ListItems == null) form.ListItems = "";
						// Entries are joined with '|'; for example "Red" then "Green" give
						// "Red|Green".
						if(form.ListItems.Length > 0) form.ListItems += "|";
						form.ListItems += val;
					}
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:default"))
			{
				if(begin && True(grps[grpl].XmgFlags2 & 131072))
				{
					if(XmlAttribQ(rtf, "w:val", out val))
					{
						// Only a text input (FormId 2) keeps the default as text, so this relies
						// on w:textInput having been read before w:default; every other kind
						// parses it as a number.
						if(rtf.RtfPict.FormId == 2) form.InitText = val;
						else form.InitNum = ToInt(val);
					}
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:maxLength"))
			{
				if(begin && True(grps[grpl].XmgFlags2 & 131072))
				{
					if(XmlAttribQ(rtf, "w:val", out val)) form.MaxLen = ToInt(val);
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:name"))
			{
				if(begin && True(grps[grpl].XmgFlags2 & 131072))
				{
					if(XmlAttribQ(rtf, "w:val", out val)) form.name = val;
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:checked"))
			{
				if(begin && True(grps[grpl].XmgFlags2 & 131072))
				{
					form.InitNum = XmlAttribVal(rtf) ? 1 : 0;
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:sizeAuto"))
			{
				if(begin && True(grps[grpl].XmgFlags2 & 131072))
				{
					// An automatic size gives CheckBoxType 0 and an explicit size gives 1.
					form.CheckBoxType = XmlAttribVal(rtf) ? 0 : 1;
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:size"))
			{
				if(begin && True(grps[grpl].XmgFlags2 & 131072))
				{
					// For example a size of 10 is stored as 200.
					if(XmlAttribQ(rtf, "w:val", out val)) form.CheckBoxSize = ToInt(val) * 20;
				}
				return true;
			}
			if(XmlCmp(ele, EleLen, "w:enabled"))
			{
				if(begin && True(grps[grpl].XmgFlags2 & 131072))
				{
					// Inverted: an enabled field is unprotected.
					form.IsProtected = !XmlAttribVal(rtf);
				}
				return true;
			}
			return true;
		}
		//____________________________________________________________________________________________________________________________//

		//  XML Font Table Handlers
		//____________________________________________________________________________________________________________________________//

		internal bool ReadXmlFontTable(tc.ClsRtf rtf, bool begin, string ele, int EleLen)
		{
			string val;
			tc.StrRtfGroup[] grps = rtf.group;
			int grpl = rtf.GroupLevel;
			if(XmlCmp(ele, EleLen, "w:font"))
			{
				if(begin)
				{
					// The font array is created with 20 usable slots plus one, and grows by 20
					// when the next start tag finds it full. The new entry is filled at index
					// TotalRtfFonts.
					if(rtf.MaxRtfFonts == 0) { rtf.MaxRtfFonts = 20; rtf.font = new tc.StrRtfFont[rtf.MaxRtfFonts + 1]; rtf.TotalRtfFonts = 0; }
					else if(!(rtf.TotalRtfFonts < rtf.MaxRtfFonts)) { rtf.MaxRtfFonts += 20; rtf.font = ReAlloc(rtf.font, rtf.MaxRtfFonts + 1); }
					if(XmlAttrib(rtf, "name", out val)) rtf.font[rtf.TotalRtfFonts].name = val;
					// Bit 32 marks that the parser is inside w:font. The end tag increments
					// TotalRtfFonts, which commits the entry, and clears the bit.
					grps[grpl].XmgFlags |= 32;
				}
				else
				{
					rtf.TotalRtfFonts++;
					tc.ResetUintFlag(ref grps[grpl].XmgFlags, 32);
				}
				return true;
			}
			if(True(grps[grpl].XmgFlags & 32))
			{
				// The slot is copied into f, changed, and written back, which keeps the change
				// whether StrRtfFont is a struct or a class.
				tc.StrRtfFont f = rtf.font[rtf.TotalRtfFonts];
				if(XmlCmp(ele, EleLen, "w:charset"))
				{
					// The charset value is read as hexadecimal.
					if(begin && XmlAttrib(rtf, "val", out val)) f.CharSet = HexToDec(val);
				}
				else if(XmlCmp(ele, EleLen, "w:family"))
				{
					if(begin && XmlAttrib(rtf, "val", out val))
					{
						f.family = val;
						if(strcmpi(f.family, "Decorative") == 0) f.family = "decor";
					}
				}
				rtf.font[rtf.TotalRtfFonts] = f;
			}
			return true;
		}
		//___________________________________________________________________________________________________________________________//
		internal bool SetXmlThemeFont(tc.ClsRtf rtf, ref string typeface, string theme)
		{
			tc.StrRtfGroup[] grps = rtf.group;
			int grpl = rtf.GroupLevel;
	
			// Ansi and HAnsi themes take TypeFace, Bidi takes TypeFaceCS and EastAsia takes
			// TypeFaceEA, each from the major or minor theme font. An unknown theme name leaves
			// typeface unchanged, and the result is always true.
			if(strcmpi(theme, "majorAnsi") == 0) typeface = rtf.MajorFont.TypeFace;
			else if(strcmpi(theme, "minorAnsi") == 0) typeface = rtf.MinorFont.TypeFace;
			if(strcmpi(theme, "majorBidi") == 0) typeface = rtf.MajorFont.TypeFaceCS;
			else if(strcmpi(theme, "minorBidi") == 0) typeface = rtf.MinorFont.TypeFaceCS;
			if(strcmpi(theme, "majorEastAsia") == 0) typeface = rtf.MajorFont.TypeFaceEA;
			else if(strcmpi(theme, "minorEastAsia") == 0) typeface = rtf.MinorFont.TypeFaceEA;
			if(strcmpi(theme, "majorHAnsi") == 0) typeface = rtf.MajorFont.TypeFace;
			else if(strcmpi(theme, "minorHAnsi") == 0) typeface = rtf.MinorFont.TypeFace;
			return true;
		}
		//___________________________________________________________________________________________________________________________//
	}
}
