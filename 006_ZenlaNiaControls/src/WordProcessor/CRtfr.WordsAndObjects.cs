using ZenlaNia.Controls.Properties;
using System;
using System.Windows.Forms;
using static ZenlaNia.Controls.WordProcessor.tc;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CRtfr : COp
	{
		/*************************************************************************\
		*
		*	GetRtfWord
		*
		*	Read the next RTF control word, group delimiter or run of text.
		*	A control word is placed in CurWord and IsControlWord is set (TRUE);
		*	for text this flag is cleared. The parameter of a control word is
		*	set in param, IntParam and DoubleParam, the length of CurWord in WordLen.
		*
		\*************************************************************************/

		internal bool GetRtfWord(ClsRtf rtf)
		{
			char CurChar = '\0';
			char PrevChar = '\0';
			char HexValue;
			int i, j, k, bufsize;
			int m, n;
			bool GroupLimit = false;
			bool EmittedDigit = false;
			bool isDigit;
			bool NoSpecialChars = 0 != (rtf.flags & 8192);
			char[] cptr;
			int RtfMaxPreviewStorageSize = 1001;
			char[] StorageArea = new char[RtfMaxPreviewStorageSize + 1];

			rtf.IgnoreText = false;
			rtf.PrevGroupBegin = rtf.GroupBegin;
			while (true)
			{
				/*
                        *	Read control word.
                        */

				if (rtf.eof)
				{
					return false;
				}

				rtf.GroupEnd = rtf.GroupBegin = rtf.SubEntry = false;

				rtf.IsControlWord = false;
				rtf.CurWord = "";
				rtf.WordLen = 0;
				rtf.WordHasHex = false;
				bufsize = 0;
				while (GetRtfChar(rtf))
				{
					// The buffer is grown 300 chars before it can fill, keeping room for the
					// terminating '\0' and the few chars the loop may add per pass; bufsize itself
					// is capped at 1000 below.
					if (bufsize + 10 > RtfMaxPreviewStorageSize)
					{
						int MAX_BUFFER_GROW = 300;
						StorageArea = ReAlloc(StorageArea, RtfMaxPreviewStorageSize + MAX_BUFFER_GROW + 1);
						RtfMaxPreviewStorageSize += 300;
					}

					PrevChar = CurChar;
					CurChar = rtf.CurChar;

					/*
                        *	First check if this is a group char, not masked by a '\'
                        *	The '{' may be required unmasked in data strings, so
                        *	check for this too, and if not right after a '\', it remains '{'.
                        */

					if (bufsize > 0 &&
						!(StorageArea[bufsize - 1] == '\\') | NoSpecialChars)
					{
						if (CurChar == '{' ||
							CurChar == '}' ||
							(CurChar == '\\' && !NoSpecialChars))
						{
							// The delimiter is pushed back so the next call returns it as its own
							// one-char token.
							PushRtfChar(rtf);
							break;
						}
					}

					StorageArea[bufsize] = CurChar;
					bufsize++;

					// The first char is always stored; a lone '{' or '}' is a complete token,
					// while a ')' inside an equation is dropped by undoing the store.
					if (bufsize == 1)
					{
						if (CurChar == '{' || CurChar == '}')
						{
							break;
						}
						else if (CurChar == ')' && e.RtfInEquation)
						{
							bufsize--;
						}
						continue;
					}

					/*
                        * Rule #1:  After the '\' the first '\' is a break.
                        */
					if (bufsize == 2 && StorageArea[bufsize - 2] == '\\' && StorageArea[bufsize - 1] == '\\' && !NoSpecialChars)
					{
						break;
					}

					/*
                        * Rule #1a: After the '\' a '(' or ' ' is a break.
                        */

					if ((CurChar == ' ' && 0 == (rtf.flags1 & 8192)) || (e.RtfInEquation && CurChar == '('))
					{
						break;
					}

					/*
                    *	Rule #2: Inside an equation a ')' is dropped.
                    */

					if (CurChar == ')' && e.RtfInEquation)
					{
						bufsize--;
						continue;
					}

					/*
                        * In a Macintosh file a '\n' not preceded by '\r' is a break.
                        */
					if (rtf.mac && bufsize > 1 && CurChar == '\n' && PrevChar != '\r')
					{
						break;
					}

					/*
                    * Check for hex graphic character (allow \'5c as '\').
                    */

					if (bufsize == 4 && StorageArea[bufsize - 4] == '\\' && StorageArea[bufsize - 3] == '\'' &&
						IsHexChar(StorageArea[bufsize - 2]) && IsHexChar(StorageArea[bufsize - 1]))
					{
						break;
					}
					// Hard stop at 1000 chars so one token never outgrows the preview buffer.
					if (bufsize == 1000)
					{
						break;
					}
				}

				// A token cut short by end of input is discarded, not returned.
				if (rtf.eof)
				{
					return false;
				}

				StorageArea[bufsize] = '\0';

				/*
                        *	Begin of a new group.
                        */

				if (bufsize == 1 && StorageArea[0] == '{' && rtf.group[rtf.GroupLevel].IgnoreCount == 0)
				{
					if (!SendRtfText(rtf))
					{
						return false;
					}

					if (rtf.GroupLevel >= e.MaxRtfGroups && 0 == (rtf.flags2 & 2048))
					{
						return PrintError("MSG_OUT_OF_GROUP", "GetRtfWord");
					}

					// With flags2 bit 2048 the group table is grown ahead of use, keeping 25 spare
					// levels. Example: level 80, MaxRtfGroups 100 gives upto 150; at level 130,
					// upto becomes 205, then clamped to MAX_RTF_GROUPS.
					if (rtf.GroupLevel + 25 >= e.MaxRtfGroups && 0 != (rtf.flags2 & 2048))
					{
						int upto = e.MaxRtfGroups + 50;
						if (rtf.GroupLevel + 25 >= upto)
						{
							upto = rtf.GroupLevel + 25 + 50;
						}

						if (upto >MAX_RTF_GROUPS)
						{
							upto = MAX_RTF_GROUPS;
						}

						if (rtf.GroupLevel >= upto)
						{
							return PrintError("MSG_OUT_OF_GROUP", "GetRtfWord");
						}

						rtf.group = ReAlloc(rtf.group, upto + 1);
						// New slots must be initialised before the copy below reads them.
						for (n = e.MaxRtfGroups; n < upto; n++)
							rtf.group[n] = rtf.group[n].init();
						e.MaxRtfGroups = upto;
					}

					rtf.GroupBegin = true;

					rtf.GroupLevel++;
					if (rtf.GroupLevel > 0)
					{
						// The child group inherits all formatting of its parent; only the control
						// count and flag 64 are reset.
						rtf.group[rtf.GroupLevel]=rtf.group[rtf.GroupLevel - 1].Copy();						
					}
					rtf.group[rtf.GroupLevel].ControlCount = 0;
					ResetUintFlag(ref rtf.group[rtf.GroupLevel].gflags, 64);
					if (0 != (rtf.group[rtf.GroupLevel].gflags & 16))
					{
						rtf.group[rtf.GroupLevel].gflags |= 32;
						InitGroupForStyle(rtf);
					}
					return true;
				}
				else if (bufsize == 1 && StorageArea[0] == '}')
				{
					int Level = rtf.GroupLevel;
					// The group's end is no substitute character of a \uN: it ends their skip.
					rtf.group[Level].IgnoreCount = 0;
					// A paragraph mark is added only at the outermost group carrying flag 4, so
					// nested groups with the same flag do not add extra marks; and only when the
					// last text read, still waiting in OutBuf or sent, ended no paragraph.
					if ((rtf.group[Level].gflags & 4) != 0 &&
						(Level == 0 || (rtf.group[Level - 1].gflags & 4) == 0) &&
						(rtf.OutBufLen > 0 || (rtf.flags1 & 32) == 0))
					{
						rtf.OutBuf += new string(e.ParaChar, 1);
						rtf.OutBufLen++;
					}

					// For field id 6 trailing spaces are trimmed before the text is sent.
					if (rtf.group[rtf.GroupLevel].FieldId == 6)
					{
						char[] tmp = { ' ' };
						rtf.OutBuf=rtf.OutBuf.TrimEnd(tmp);
						rtf.OutBufLen = rtf.OutBuf.Length;
					}

					if (!SendRtfText(rtf))
					{
						return false;
					}

					// The picture is realized only at the outermost level carrying flag 32768, and
					// not for field id 2.
					if ((rtf.group[Level].gflags & 32768) != 0 && rtf.pict >= 0 &&
						(Level == 0 || (rtf.group[Level - 1].gflags & 32768) == 0))
					{
						if (rtf.group[Level].FieldId != 2)
						{
							RealizeControl(rtf.pict, null);
							XlateSizeForPrt(rtf.pict);
						}
					}

					// For field id 2 a placeholder of underscores as long as TextFieldLen is
					// emitted, e.g. length 5 gives "_____".
					if ((e.TerFlags7 & 1073741824) != 0 &&
						(rtf.group[Level].gflags & 32768) != 0 &&
						rtf.group[Level].FieldId == 2 &&
						(rtf.flags2 & 1024) == 0 && rtf.TextFieldLen > 0)
					{
						rtf.OutBuf = new string('_', rtf.TextFieldLen);
						rtf.OutBufLen = rtf.TextFieldLen;
						if (!SendRtfText(rtf))
						{
							return false;
						}
					}

					/*
                    *	Turn off hyplink font attributes.
                    */

					j = rtf.GroupLevel > 0 ? rtf.group[rtf.GroupLevel - 1].FieldId : 0;
					// Sending "}" with style bit 512 set closes the link attributes; the style is
					// restored afterwards.
					if (rtf.group[rtf.GroupLevel].FieldId == 6 && j != 6)
					{
						int style = rtf.group[rtf.GroupLevel].style;

						rtf.group[rtf.GroupLevel].style |= 512;
						rtf.OutBuf = "}";
						rtf.OutBufLen = rtf.OutBuf.Length;

						if (!SendRtfText(rtf))
						{
							return false;
						}

						rtf.group[rtf.GroupLevel].style = style;
					}

					/*
                    *	Find the end of the header / footer group.
                    */

					k = rtf.GroupLevel > 0 ? rtf.group[rtf.GroupLevel - 1].flags & PAGE_HDR_FTR : 0;
					// The header/footer ends where the parent level has no PAGE_HDR_FTR bits but
					// this group has gflags2 bit 8.
					if ((e.RtfInHdrFtr & PAGE_HDR_FTR) != 0 && k == 0 && (rtf.group[rtf.GroupLevel].gflags2 & 8) != 0)
					{
						/*
                        *	Place a hard para mark at the end before setting controls.
                        *	Set par defaults for new para at end.
                        */

						if ((rtf.flags & 32) == 0)
						{
							rtf.OutBuf = " " + new string(e.ParaChar, 1);
							rtf.OutBufLen = 2;
							if (!SendRtfText(rtf)) return false;
						}
                        
                        SetRtfParaDefault(rtf, rtf.group);
						rtf.OutBuf = new string(rtf.HdrFtrChar, 1);
						rtf.OutBufLen = 1;
						if (!SendRtfText(rtf))
						{
							return false;
						}
						e.RtfInHdrFtr = 0;
					}

					/*
                        *	End of a table level, reset the table info.
                        */
					if ((rtf.GroupLevel > 0) && ((rtf.flags1 & 128) != 0) && rtf.group[rtf.GroupLevel].level != rtf.group[rtf.GroupLevel - 1].level)
					{
						SetRtfTblLevel(rtf, Level - 1, rtf.group[Level - 1].level, rtf.group[Level].level);
					}

					// The font and para ids of this group are handed to the parent before the
					// group is left and its state discarded.
					if (rtf.GroupLevel > 0 && ((rtf.group[rtf.GroupLevel].gflags2 & 512) != 0))
					{
						rtf.group[rtf.GroupLevel - 1].FmtOrigFont = GetRtfFontId(rtf, ref rtf.group[rtf.GroupLevel]);
					}

					if (rtf.GroupLevel > 0 && ((rtf.group[rtf.GroupLevel].gflags2 & 4096) != 0))
					{
						rtf.group[rtf.GroupLevel - 1].FmtOrigPara = SetRtfParaId(-1, ref rtf.group[rtf.GroupLevel]);
					}

					/*
                        *	This rtf group has ended.
                        *	At the end of the current group see if we changed
                        *	a formatting and have uninstalled it.
                        */

					rtf.GroupEnd = true;

					// The stylesheet is updated only when leaving the outermost group with flag
					// 32.
					if ((rtf.group[rtf.GroupLevel].gflags & 32) != 0 &&
						rtf.GroupLevel > 0 && 0 == (rtf.group[rtf.GroupLevel - 1].gflags & 32))
					{
						UpdateRtfStylesheet(rtf);
					}


					// ExitRtfGroup runs while GroupLevel still names the ending group; the
					// decrement must follow.
					ExitRtfGroup(rtf, rtf.GroupLevel);
					rtf.GroupLevel--;
					if (rtf.GroupLevel < 0)
					{
						return false;
					}

					if ((rtf.group[rtf.GroupLevel].style & 8192) == 0)
						e.RtfInEquation = false;

					/*
                        *	Place any text waiting for the end of the group.
                        */

					if ((rtf.group[rtf.GroupLevel].style & 4096) != 0 &&
						(rtf.group[rtf.GroupLevel + 1].style & 2048) != 0 &&
						e.FootnoteRest.Length > 0)
					{
						rtf.OutBuf += e.FootnoteRest;
						rtf.OutBufLen = rtf.OutBuf.Length;
						if (!SendRtfText(rtf))
						{
							return false;
						}

						e.FootnoteRest = "";
						ResetUintFlag(ref rtf.group[rtf.GroupLevel].style, 4096);
					}

					// Closing the top-level group ends reading unless TerFlags3 bit 2048 is set
					// and TerOpFlags2 bit 64 is clear.
					if (rtf.GroupLevel == 0 && ((e.TerFlags3 & 2048) == 0 || 0 != (e.TerOpFlags2 & 64)))
					{
						return false;
					}

					return true;
				}

				/*
                    *	Translate the escape sequences of the word read.
                    */

				GroupLimit = false;
				m = bufsize;
				bufsize = 0;
				cptr = new char[StorageArea.Length + 10];
				for (n = 0; n < m; n++)
				{
					PrevChar = CurChar;
					CurChar = StorageArea[n];

					if (GroupLimit)
					{
						switch (CurChar)
						{
						default:
							// A '\' inside a word already marked as control word means two control
							// words were merged; the input is treated as broken and reading stops.
							if (rtf.IsControlWord)
							{
								ShowMessage(new string(StorageArea, 0, bufsize), WordProcessorResources.MSG_BAD_RTF, MessageBoxButtons.OK);
								rtf.eof = true;
								return false;
							}
							rtf.IsControlWord = true;

							EmittedDigit = false;

							// A '\' followed by a line break is the same as \par.
							if (CurChar == '\n' || CurChar == '\r')
							{
								cptr[bufsize] = 'p'; bufsize++;
								cptr[bufsize] = 'a'; bufsize++;
								cptr[bufsize] = 'r'; bufsize++;
							}
							else
							{
								cptr[bufsize] = CurChar;
								bufsize++;
							}

							break;
						case '\\':
						case '{':
						case '}':
							cptr[bufsize] = CurChar;
							bufsize++;
							break;
						case '~':
							// The special symbols are mapped to internal control chars: '~' to
							// 0x0E, '-' to 0x06, '_' to 0x17.
							cptr[bufsize] = '\u000E';
							bufsize++;
							break;
						case '*':
							rtf.IgnoreText = true;
							break;
						case ':':
							if (rtf.group[rtf.GroupLevel].FieldId == 15)
							{
								cptr[bufsize] = CurChar;
								bufsize++;
							}
							rtf.SubEntry = true;
							break;
						case '\'':

							// A hex escape needs two more chars; when the token is too short the
							// escape is dropped.
							if (n + 2 >= m)
							{
								break;
							}

							// Hex digits are decoded without validation; e.g. "\'e9" gives (14 <<
							// 4) + 9 = 233.
							HexValue = char.ToUpper(StorageArea[n + 1]);
							if (HexValue >= 'A')
								i = (10 + HexValue - 'A');
							else
								i = (HexValue - '0');
							i <<= 4;
							cptr[bufsize] = (char)i;
							HexValue = char.ToUpper(StorageArea[n + 2]);
							if (HexValue >= 'A')
								i = (10 + HexValue - 'A');
							else
								i = (HexValue - '0');
							cptr[bufsize] += (char)i;
							n += 2;

							// Codes 147 and 148 become a plain '"' unless the char type is 3 or
							// the charset is above 2.
							if (rtf.group[rtf.GroupLevel].CharType != 3 && rtf.group[rtf.GroupLevel].CharSet <= 2)
							{
								if (cptr[bufsize] == 147) cptr[bufsize] = '\"';
								else if (cptr[bufsize] == 148) cptr[bufsize] = '\"';
							}

							// An escaped line feed becomes the control word "line", unless gflags
							// bits 402653184 keep raw chars.
							if (cptr[bufsize] == '\n' && (rtf.group[rtf.GroupLevel].gflags & 402653184) == 0)
							{
								cptr[bufsize] = 'l';
								bufsize++;

								cptr[bufsize] = 'i';
								bufsize++;

								cptr[bufsize] = 'n';
								bufsize++;

								cptr[bufsize] = 'e';
								bufsize++;

								rtf.IsControlWord = true;

								EmittedDigit = false;

								break;
							}

							// Control codes up to 28 other than tab, CR, LF, 12 and 28 are
							// dropped, unless raw chars are kept by the same flags.
							if (!(cptr[bufsize] <= 28 && cptr[bufsize] != '\n' && cptr[bufsize] != '\r' && cptr[bufsize] != '\t' && cptr[bufsize] != 12 && cptr[bufsize] != 28) || 0 != (rtf.group[rtf.GroupLevel].gflags & 402653184))
							{
								bufsize++;
							}
							rtf.WordHasHex = true;
							break;
						case '|':
							break;
						case '-':
							cptr[bufsize] = '\u0006';
							bufsize++;
							break;
						case '_':
							cptr[bufsize] = '\u0017';
							bufsize++;
							break;
						}
						GroupLimit = false;
						continue;
					}

					if (CurChar == '\\' && !NoSpecialChars)
					{
						GroupLimit = true;
						continue;
					}

					if (rtf.IsControlWord)
					{
						if (CurChar == '\r')
						{
							continue;
						}
						else if (CurChar == '\n')
						{
							// A line break ends the control word; the rest of the token is pushed
							// back in reverse so it is read again in order.
							if (!rtf.IgnoreCrLfInControlWord)
							{
								for (j = m - 1; j > n; j--)
								{
									rtf.CurChar = StorageArea[j];
									PushRtfChar(rtf);
								}
								break;
							}
							continue;
						}

						/*
						*	Special case: when hyphens are used
						*	as control-word terminators.
						*	Had to add a check for ' ' as well.
						*/

						if (CurChar == '-' && (n + 1 == m || StorageArea[n + 1] < '0' ||
							StorageArea[n + 1] > '9') && StorageArea[n + 1] != ' ')
						{
							/*
                            *	Push remaining characters back into the input stream.
                            *	Else the '-' may become redundant, and duables up.
                            */

							for (j = m - 1; j > n; j--)
							{
								rtf.CurChar = StorageArea[j];
								PushRtfChar(rtf);
							}
							break;
						}
						/*
					*	Once we have received a number as part of the parameter,
					*	any letters that are encountered are words by themselves.
					*
					*	Also allow ' '(space)as delimiter to control word. This
					*	is required for MSFT Word to be RTF compliant.
					*/

						if (!(isDigit = (CurChar == '.' || CurChar == '-' || CurChar >= '0' && CurChar <= '9')) &&
							!char.IsLetter(CurChar) && CurChar != ' ')
						{
							/*
                            *	Push remaining characters back into the
                            *	input stream.  Otherwise, the control
                            *	word separator may become redundant,
                            *	since the control word will be read as-is.
                            */
							for (j = m - 1; j >= n; j--)
							{
								rtf.CurChar = StorageArea[j];
								PushRtfChar(rtf);
							}
							break;
						}

						/*
					*	EmittedDigit will be set TRUE as soon as we encounter
					*	the first digit.  We must not reset it to false while
					*	we are still getting data for the uname parameter in
					*	the control word.  We will only do this after getting
					*	the rest of this control word.
					*/
						if (EmittedDigit && !isDigit)
						{
							for (j = m - 1; j >= n; j--)
							{
								rtf.CurChar = StorageArea[j];
								PushRtfChar(rtf);
							}
							/*
                            *	If the character is a space, then eat it,
                            *	once the control word is complete.
                            */
							if (CurChar == ' ')
							{
								GetRtfChar(rtf);
							}
							break;
						}

						if (isDigit)
						{
							EmittedDigit = true;
						}
					}

					// Other control chars become '_' so they cannot be taken for internal codes.
					if (CurChar != '\n' && CurChar != '\r')
					{
						cptr[bufsize] = CurChar;
						if (CurChar < ' ' && CurChar != '\t' && CurChar != 12)
							cptr[bufsize] = '_';
						bufsize++;
					}
					else
					{
						/*
                        *	Line ends are dropped. In a Macintosh file a '\n'
                        *	not preceded by '\r' becomes a paragraph mark.
                        */
						if (rtf.mac && bufsize > 0 && CurChar == '\n' && PrevChar != '\r')
						{
							cptr[bufsize] = e.ParaChar;
							bufsize++;
						}
					}
				}

				rtf.WordLen = m = bufsize;
				rtf.CurWord = new string(cptr, 0, bufsize);

				/*
                    *	The one-letter control words \r and \n are ignored.
                    *
                    *	Jump back again for another control....
                    */

				if (rtf.IsControlWord && rtf.WordLen == 1 &&
                    (rtf.CurWord[0] == 'r' || rtf.CurWord[0] == 'n'))
				{
					rtf.IsControlWord = false;
					rtf.CurWord = "";
					rtf.WordLen = 0;
					continue;
				}

				// Empty text tokens, such as dropped line breaks, are skipped rather than
				// returned.
				if (!rtf.IsControlWord)
				{
					if (rtf.WordLen > 0)
						return true;
					else
						continue;
				}
				break;
			}

			/*
            *	Separate alpha part from numeric parameter.
            */

			rtf.CurWord = rtf.CurWord.Trim();

			bufsize = rtf.CurWord.Length;
			// The word splits at the first digit, '.' or '-'; e.g. "fs24" gives CurWord "fs",
			// param "24".
			for (n = 0; n < bufsize; n++)
			{
				CurChar = rtf.CurWord[n];

				if (CurChar == '.' || CurChar == '-' || CurChar >= '0' && CurChar <= '9')
				{
					break;
				}
			}

			// At least one char is kept as the word, so a symbol word like "-" is never empty.
			if (n == 0)
				n = 1;

			if (bufsize == 0)
			{
				/*
                    * Check for special case "\ * \".
                    */
				rtf.param = "";
				rtf.CurWord = " ";
				rtf.WordLen = 1;
			}
			else
			{
				rtf.param =rtf. CurWord.Substring(n);
				rtf.CurWord = rtf.CurWord.Substring(0,n);
				rtf.WordLen = n;
			}

			if (rtf.param.Length > 0)
			{
				/*
                        *	Special case: hyphens as control-word terminators.
                        */
				if (rtf.param.Length == 1 && rtf.param[0] == '-')
				{
					rtf.IntParam = 0;
					rtf.DoubleParam = 0.0;
				}
				else
				{
					rtf.IntParam = ToInt(rtf.param);
					rtf.DoubleParam = ToDouble(rtf.param);
				}
			}
			else
			{
				// A control word without a parameter has value 1, so toggles like \b mean on.
				rtf.IntParam = 1;
				rtf.DoubleParam= 1;
			}
			rtf.group[rtf.GroupLevel].ControlCount++;

			return true;
		}


		/*************************************************************************\
        *
        *	GetRtfChar
        *
        *	Get the next character, first from the pushback stack, then from
        *	the file or the buffer. If eof, then return FALSE.
        *
        \*************************************************************************/

		internal bool GetRtfChar(ClsRtf rtf)
		{
			// Pushed-back chars are read first, last pushed first out; FilePos is moved forward
			// again to match the decrement in PushRtfChar.
			if (rtf.StackLen > 0)
			{
				/*
                        *	Return char from stack if anything there.
                        */
				rtf.StackLen--;
				rtf.CurChar = rtf.stack[rtf.StackLen];
				rtf.FilePos++;
				return true;
			}

			rtf.eof = false;
			if (rtf.iFile != null)
			{
				/*
                        *	Get a character from the file
                        */

				if (rtf.TextIndex < rtf.TextLen)
				{
					rtf.CurChar = rtf.text[rtf.TextIndex];
					rtf.TextIndex++;
					rtf.FilePos++;
					return true;
				}

				// File input is read 1000 bytes at a time and each byte widened to a char without
				// code page conversion.
				var tmp = new byte[1000];
				rtf.TextLen = rtf.iFile.Read(tmp, 0, 1000);
				for (int n = 0; n < rtf.TextLen; n++)
					rtf.text[n] = (char)tmp[n];
				if (rtf.TextLen == 0)
				{
					rtf.eof = true;
					return false;
				}
				rtf.TextIndex = 0;
				rtf.CurChar = rtf.text[rtf.TextIndex];
				rtf.TextIndex++;
				rtf.FilePos++;
				return true;
			}

			/*
                    *	Get one character from the buffer
                    */
			if (rtf.BufLen >= 0 && rtf.BufIndex >= rtf.BufLen)
			{
				rtf.eof = true;
				return false;
			}
			rtf.CurChar = rtf.buf[rtf.BufIndex];
			rtf.BufIndex++;
			rtf.FilePos++;
			return true;
		}

		/*************************************************************************\
        *
        *	GetRtfHexChar
        *
        *	Get next character and check if it is a valid hex.
        *
        \*************************************************************************/

		internal bool GetRtfHexChar(ClsRtf rtf)
		{
			byte CurChar;

			/*
                    *	High order nibble.
                    */

			do
			{
				if (!GetRtfChar(rtf)) return false;
			} while (rtf.CurChar == '\n' || rtf.CurChar == '\r' || rtf.CurChar == ' ');

			if (rtf.CurChar >= '0' && rtf.CurChar <= '9')
				rtf.CurChar -= '0';
			else if (rtf.CurChar >= 'A' && rtf.CurChar <= 'F')
				rtf.CurChar -= (char)('A' - 10);
			else if (rtf.CurChar >= 'a' && rtf.CurChar <= 'f')
				rtf.CurChar -= (char)('a' - 10);
			else
				return false;
			CurChar = (byte)rtf.CurChar;
			CurChar <<= 4;

			/*
                    *	Low order nibble.
                    */

			do
			{
				if (!GetRtfChar(rtf)) return false;
			} while (rtf.CurChar == '\n' || rtf.CurChar == '\r' || rtf.CurChar == ' ');

			if (rtf.CurChar >= '0' && rtf.CurChar <= '9')
				rtf.CurChar -= '0';
			else if (rtf.CurChar >= 'A' && rtf.CurChar <= 'F')
				rtf.CurChar -= (char)('A' - 10);
			else if (rtf.CurChar >= 'a' && rtf.CurChar <= 'f')
				rtf.CurChar -= (char)('a' - 10);
			else
				return false;
			CurChar += (byte)rtf.CurChar;

			rtf.CurChar = (char)CurChar;
			return true;
		}

		/*************************************************************************\
        *
        *	PushRtfChar
        *
        *	Place the current character in the pushback buffer. This
        *	is for use after GetRtfChar().
        *
        *************************************************************************/

		internal bool PushRtfChar(ClsRtf rtf)
		{
			// The pushback stack holds at most 1000 chars.
			if (rtf.StackLen >= 1000)
			{
				return PrintError("MSG_OUT_OF_CHAR_STACK", "PushRtfChar");
			}

			rtf.stack[rtf.StackLen] = rtf.CurChar;
			rtf.StackLen++;
			rtf.FilePos--;

			return true;
		}

		/*************************************************************************\
        *
        *	XlateRtfHex
        *
        *	Look for '\'' and translate all hex chars inside a string.
        *
        \*************************************************************************/

		internal string XlateRtfHex(string InText)
		{
			int CurPos;
			int NewPos;
			int SLen;
			int Number;
			char Now;
			char Prev = (char)0;
			char RtfEscape = '\\';
			char[] cptr;
			char HexValue;

			cptr = InText.ToCharArray();

			SLen = InText.Length;
			NewPos = 0;

			for (CurPos = 0; CurPos < SLen; CurPos++)
			{
				Now = cptr[CurPos];

				// Only a '\' followed by "'" and two more chars is decoded; any other escape is
				// copied with its '\', and "\\" collapses to one '\'.
				if (Prev == RtfEscape)
				{
					if (Now == '\'' && CurPos + 2 < SLen)
					{
						HexValue = char.ToUpper(cptr[CurPos + 1]);
						if (HexValue >= 'A')
							Number = 10 + HexValue - 'A';
						else
							Number = HexValue - '0';
						Number <<= 4;
						cptr[NewPos] = (char)Number;
						HexValue = char.ToUpper(cptr[CurPos + 2]);
						if (HexValue >= 'A')
							Number = 10 + HexValue - 'A';
						else
							Number = HexValue - '0';

						cptr[NewPos] += (char)Number;
						CurPos += 2;
						NewPos++;
					}
					else
					{
						cptr[NewPos] = RtfEscape;
						NewPos++;
						if (Now != RtfEscape)
						{
							cptr[NewPos] = Now;
							NewPos++;
						}
						Now = (char)0;
					}
				}
				else if (Now != RtfEscape)
				{
					cptr[NewPos] = Now;
					NewPos++;
				}

				Prev = Now;
			}

			/*
                * Pass trailing '\' , too.
                */
			if (Prev == RtfEscape)
			{
				cptr[NewPos] = RtfEscape;
				NewPos++;
			}

			return new string(cptr, 0, NewPos);
		}

		/*************************************************************************\
        *
        *	ReadRtfObject
        *
        *	Read an RTF OLE object by scanning the RTF output for these words.
        *
        \*************************************************************************/

		internal int ReadRtfObject(ClsRtf rtf)
		{
			int Level = 0;
			bool DataRead = false;
			bool SkipDataRead = false;
			bool ResultGroup = false;
			byte[] data = null;
			int ObjectSize = 0;
			int ObjectType = 0;
			int ObjectAspect = 0;
			bool ObjectUpdate = false;
			int PictResult = 0;
			int i;

			// The object ends when its group closes, i.e. when the level falls below the level at
			// entry.
			Level = rtf.GroupLevel;
			e.CurObject = -1;

			while (true)
			{
				/*
                    *	Look for objclass, objname, objdata, result, pict
                    */
				if (!GetRtfWord(rtf)) return 1;
				if (rtf.GroupBegin) continue;
				else if (rtf.GroupEnd)
				{
					if (rtf.GroupLevel < Level) break;
				}
				else
				{
					if (SkipDataRead) continue;

					if (rtf.IsControlWord)
					{
						if (strcmpi(rtf.CurWord, "objemb") == 0) ObjectType = 1;
						else if (strcmpi(rtf.CurWord, "objocx") == 0) ObjectType = 5;
						else if (strcmpi(rtf.CurWord, "objautlink") == 0) ObjectType = 2;
						else if (strcmpi(rtf.CurWord, "objupdate") == 0) ObjectUpdate = true;
						else if (strcmpi(rtf.CurWord, "sscontent") == 0) ObjectAspect = 1;
						else if (strcmpi(rtf.CurWord, "ssicon") == 0) ObjectAspect = 2;
						else if (strcmpi(rtf.CurWord, "result") == 0) ResultGroup = true;
						else if (strcmpi(rtf.CurWord, "objclass") == 0 || strcmpi(rtf.CurWord, "objname") == 0)
						{
							/*
                            *	Do not read pict's within objclass or objname groups.
                            */
							if ((i = SkipRtfGroup(rtf)) != 0) return i;
						}
						else if (strcmpi(rtf.CurWord, "pict") == 0)
						{
							/*
                            *	Pict within a result group or if no objdata
                            *	will override any icon etc.
                            */
							if (ResultGroup)
							{
								if (0 != (i = ReadRtfPicture(rtf, 0, 0)))
								{
									PictResult = i;
								}
							}
							else
							{
								SkipDataRead = true;
							}
						}
						else if (strcmpi(rtf.CurWord, "objdata") == 0)
						{
							/*
                            *	If found separately, ignore
                            */
							if (DataRead)
							{
								continue;
							}

							/*
                            *	Read until end of group and memorize data.
                            */
							if ((data = ReadRtfObjBytes(rtf, out ObjectSize)) == null) return 2;

							if (ObjectSize > 0)
							{
								DataRead = true;
							}
						}
						else if (ResultGroup)
						{
							i = ProcessRtfControl(rtf);
							if (i != 0) return i;
						}
					}
					else if (ResultGroup)
					{
						// Result text is collected up to about 80 chars before it is flushed.
						if (rtf.OutBufLen + rtf.WordLen > 80)
							if (!SendRtfText(rtf))
								return 2;
						rtf.OutBuf += rtf.CurWord;
						rtf.OutBufLen += rtf.WordLen;
					}
				}
			}

			/*
                *	Generate import data function and import memorized data.
                */
			if (e.CurObject > 0 && (ObjectType == 1 || ObjectType == 2 || ObjectType == 5))
			{
				MakeRtfObject(rtf, data, ObjectType, ObjectSize, ObjectAspect, ObjectUpdate);
				return PictResult;
			}
			
			return 0;
		}

		/*************************************************************************\
        *
        *	MakeRtfObject		FUNCTION
        *
        *	Generate import data function and import memorized data.
        *
        \*************************************************************************/

		internal bool MakeRtfObject(ClsRtf rtf, byte[] data, int ObjectType, int ObjectSize, int ObjectAspect, bool ObjectUpdate)
		{
			StrRtfObject objectData;
			int level = rtf.GroupLevel;
			StrRtfGroup[] group = rtf.group; // Save.
			StrRtfPict pict = default(StrRtfPict);

			objectData.ObjectType = ObjectType;
			objectData.ObjectSize = ObjectSize;
			objectData.ObjectAspect = ObjectAspect;
			objectData.ObjectUpdate = ObjectUpdate;
			objectData.pict = e.CurObject;
			objectData.data = data;

			// A picture wider than its frame's inner width is scaled down keeping the aspect
			// ratio; e.g. 4000x2000 in a 3000 wide frame becomes 3000x1500.
			if (e.CurObject > 0 && (group[level].gflags & 33554432) != 0 && e.RtfParaFID > 0 &&
					e.TerFont[e.CurObject].PictWidth > e.ParaFrame[e.RtfParaFID].width - 2 * e.ParaFrame[e.RtfParaFID].margin)
			{
				int picture = e.CurObject;
				int width = e.ParaFrame[e.RtfParaFID].width - 2 * e.ParaFrame[e.RtfParaFID].margin;
				int temp;
				e.TerFont[picture].OrigPictHeight = temp = MulDiv(e.TerFont[picture].PictHeight, width, e.TerFont[picture].PictWidth);
				e.TerFont[picture].PictHeight = temp;
				e.TerFont[picture].OrigPictWidth = temp = width;
				e.TerFont[picture].PictWidth = temp;

				SetPictSize(picture, TwipsToScrY(e.TerFont[picture].PictHeight), TwipsToScrX(e.TerFont[picture].PictWidth), true);
				XlateSizeForPrt(picture);
			}

			ImportRtfData(8, ref rtf.group[rtf.GroupLevel], null, pict, objectData);
			return true;
		}

		/*************************************************************************\
        *
        *	ReadRtfObjBytes
        *
        *	Read the bytes containing the object from the RTF file.
        *
        \*************************************************************************/

		internal byte[] ReadRtfObjBytes(ClsRtf rtf, out int size)
		{
			byte[] data;
			int index, chunk, increment;

			increment = 16384;
			index = size = 0;
			chunk = increment;
			data = new byte[chunk];

			while (true)
			{
				// Bytes are read until the closing '}', which is pushed back for the caller;
				// nested groups inside the data are skipped.
				if (!GetRtfHexChar(rtf))
				{
					if (rtf.CurChar == '}')
					{
						PushRtfChar(rtf);
						break;
					}

					if (rtf.CurChar == '{')
					{
						PushRtfChar(rtf);
						if (!GetRtfWord(rtf)) return null;
						if (0 != SkipRtfGroup(rtf)) return null;
						continue;
					}

					return null;
				}

				// The byte buffer grows in steps of 16384.
				if (index >= chunk)
				{
					chunk += increment;
					data = ReAlloc(data, chunk);
				}

				data[index] = (byte)rtf.CurChar;
				index++;
			}

			size = index;
			return data;
		}

		/*************************************************************************\
         *
         *	ReadRtfShapeProp
         *
         *	Read a picture stored under the given property of the shape.
         *
         \*************************************************************************/

		internal int ReadRtfShapeProp(ClsRtf rtf, string prop)
		{
			int level = 0;

			level = rtf.GroupLevel;

			while (true)
			{
				if (!GetRtfWord(rtf)) return 1;

				if (rtf.GroupBegin) continue;
				else if (rtf.GroupEnd)
				{
					if (rtf.GroupLevel < level) break;
				}
				else if (rtf.IsControlWord)
				{
					if (strcmpi(rtf.CurWord, prop) == 0)
					{
						var ret = ReadRtfPicture(rtf, 0, 0);
						if (ret != 0) return ret;
					}
				}
			}

			return 0;
		}

		/*************************************************************************\
         *
         *	ReadRtfShapeText
         *
         *	Extract the text from the shape.
         *
         \*************************************************************************/

		internal int ReadRtfShapeText( ClsRtf rtf)
		{
			int j;
			int Level = 0, level2;
			bool hasPara = false;
			bool isSidebarRow = false;
			bool isCrossReference = false;
			StrRtfObject obj = default(StrRtfObject);

			Level = rtf.GroupLevel;

			// Flag 8388608 marks this level as shape text for the code called below.
			rtf.group[Level].gflags |= 8388608;

			/*
			*	Set up for it.
			*/
			if (rtf.GroupLevel > 0) rtf.GroupLevel--;
			SetRtfParaDefault(rtf, rtf.group);
			SetRtfFontDefault(rtf, rtf.group);
			rtf.GroupLevel = Level;

			/* Also at the level of the shape text itself. */
			SetRtfParaDefault(rtf, rtf.group);
			SetRtfFontDefault(rtf, rtf.group);

			while (true)
			{
				if (!GetRtfWord(rtf)) return 1;

				if (rtf.GroupEnd && rtf.GroupLevel < Level) break;

				if (rtf.IsControlWord)
				{
					if (strcmpi(rtf.CurWord, "par") == 0)
						hasPara = true;

					j = ProcessRtfControl(rtf);
					if (j != 0) return j;
				}
				else if (rtf.WordLen > 0)
				{
					// Tracks whether the last text ends in a paragraph mark, so one is added below
					// only if missing.
					hasPara = rtf.CurWord[rtf.WordLen - 1] == e.ParaChar;
					CopyToOutBuf(rtf);
				}
			}
			if (rtf.OutBufLen > 0) SendRtfText(rtf);

			/*
             * Needed when Winword does not use a \par on the end
             */
			if (!hasPara)
			{
				rtf.OutBuf += new string(e.ParaChar, 1);
				rtf.OutBufLen++;
				SendRtfText(rtf);
			}
			/*
             * Have to check if previous shape was a sidebar or crossreference.
             */
			isSidebarRow = rtf.InstGroup > 0 && (rtf.group[rtf.InstGroup - 1].pflags & 64) != 0;
			isCrossReference = (rtf.group[rtf.InstGroup].shape.type == 202 &&
					rtf.group[rtf.InstGroup].shape.NextShapeId > 0);

			/*
             * Force creation of a text box if the shape text was not
             * placed yet and there are 2 or more columns, other lines
             * lie between the anchor and the current line, or it is
             * a sidebar or crossreference.
             */
			if ((rtf.sect.columns > 1 || (rtf.InsLine + 1 < e.CurLine) || isSidebarRow || isCrossReference) &&
				 0 != (rtf.flags & 32768))
			{
				int currentLevel = rtf.GroupLevel, inst = rtf.InstGroup;
				StrRtfPict dummyPict;

				dummyPict = new StrRtfPict();
				ResetUintFlag(ref rtf.flags, 32768);
				ResetUintFlag(ref rtf.flags2, 256);
				dummyPict.type = 0x0b;

				rtf.group[inst].gflags2 |= 1;

				// The frame, cell, row and table state saved for the text box are restored so the
				// box is placed in the parent's context.
				rtf.TextBoxParaFID = e.RtfParaFID; /* Save it back. */
				e.RtfParaFID = rtf.TextBoxParentFID; /* Restore it. */
				e.RtfCurCellId = rtf.TextBoxParentCellId;
				e.RtfCurRowId = rtf.TextBoxParentRowId;

				for (level2 = inst; level2 <= rtf.GroupLevel; level2++)
					rtf.group[level2].InTable = rtf.TextBoxParentInTable; /* Restore it. */

				// The import runs at the shape's group level; the current level is restored
				// afterwards.
				rtf.GroupLevel = inst;

				ImportRtfData(6, ref rtf.group[rtf.GroupLevel], null, dummyPict, obj);

				rtf.GroupLevel = currentLevel;
			}
			return 0;
		}


		/*************************************************************************\
         *
         *	ExtractRtfPict
         *
         *	Extract a pict bitmap stored in the shape.
         *
         \*************************************************************************/

		internal int ExtractRtfPict(ClsRtf rtf)
		{
			int level = 0;

			level = rtf.GroupLevel;

			while (true)
			{
				if (!GetRtfWord(rtf)) return 1;

				if (rtf.GroupBegin) continue;
				else if (rtf.GroupEnd)
				{
					if (rtf.GroupLevel < level) break;
				}
				else if (rtf.IsControlWord)
				{
					if (strcmpi(rtf.CurWord, "pict") == 0)
					{
						var ret = ReadRtfPicture(rtf, 0, 0);
						if (ret != 0)
							return ret;
					}
				}
			}

			return 0;
		}

		/*************************************************************************\
		*
		*	Read the value of a shape property as text
		*
		\*************************************************************************/

		internal int ReadRtfShapeParam(ClsRtf rtf, out string str)
		{
			int i, k;
			int level = 0;
			bool readit = true;

			str = "";

			i = 0; //bufsize

			level = rtf.GroupLevel;

			while (true)
			{
				if (!GetRtfWord(rtf)) return 1;

				// All text and control word names below this group are joined into str; the group
				// is left when its level falls below the entry level.
				if (rtf.GroupBegin) continue;
				else if (rtf.GroupEnd)
				{
					if (rtf.GroupLevel < level) break;
				}
				else if (readit)
				{
					k = rtf.CurWord.Length;
					str+= rtf.CurWord;
					i += k;
				}
			}

			return 0;
		}
	}
}
