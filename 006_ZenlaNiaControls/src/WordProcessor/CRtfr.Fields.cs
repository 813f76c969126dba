/*
 * Reads RTF field groups, linked pictures, the color table and border codes while a document is
 * imported. ReadRtfField is entered at a field group and pulls words through GetRtfWord, parsing
 * the instruction word by word to pick a field kind. For that kind it sends fixed or computed text
 * through SendRtfText, tags the enclosing group levels with a field id, collects instruction text
 * into rtf.FieldCode, or passes control to StartRtfDataField. It then skips the result group or
 * stops so the caller reads it. The other methods resolve and insert linked pictures, load colors
 * shared by enclosing groups, and set paragraph and section border bits.
 */
using System.Drawing;
using System.IO;
using ZenlaNia.Controls;
namespace ZenlaNia.Controls.WordProcessor 
{
	internal partial class CRtfr : COp
	{
        #region ReadRtfField
        /// <summary>
        /// Returns 1 when GetRtfWord or SendRtfText fails, passes on any nonzero ProcessRtfControl
        /// result, and otherwise returns 0. A 0 can mean the whole field group was consumed. It can
        /// also mean reading stopped early at a data field, an equation, a FORMTEXT result or a
        /// result that is kept, leaving the rest of the group to the caller.
        /// </summary>
        internal int ReadRtfField(tc.ClsRtf rtf)
        {
            var i = 0;
            // InstLevel does not hold a level. It keeps the style of the group where a SYMBOL code
            // was read, and that style is restored before the character is sent.
            var InstLevel = 0;
            var s = "";
            var s2 = "";
            // c is the double quote stripped from SYMBOL font names.
            var c = '"';
            char ResChar = (char)0;
            // HasResChar is set by FORMTEXT and decides at \fldrslt whether the result is read as
            // text.
            var HasResChar = false;
            // MergeFieldWasFound means the instruction was fully handled here, or is a form field.
            // Once set, the result group is skipped and later words no longer start a data field.
            var MergeFieldWasFound = false;
            // ReadFieldNow makes the remaining instruction words be read and ignored.
            var ReadFieldNow = false;
            var DoItemMemo = false;
            // Once MERGEFIELD has been seen, IsMergeField keeps SET, ASK, include and shape from
            // taking effect.
            var IsMergeField = false;
            // BufHadControlWords goes to StartRtfDataField as FirstWord. MERGEFIELD sets it, and
            // it is cleared once a data field starts.
            var BufHadControlWords = false;
            var FieldRead = false;
            // After a result group has been seen, FieldResultFound stops the closing code from
            // sending its one-character text.
            var FieldResultFound = false;
            // InSymbol, ReadFontName and ReadFontSize follow the switches after a SYMBOL code; s
            // collects the font name and s2 the size.
            var InSymbol = false;
            var ReadFontName = false;
            var ReadFontSize = false;
            Color SymbolTextColor = Color.Black;
            Color SymbolBkColor = Color.White;
            // i is the level of the field group, and the outer loop ends when a group closes below
            // it.
            i = rtf.GroupLevel;
            rtf.group[i].FieldLevel++;
            // IsRunning records whether bit 8192 of gflags was already set on this level. The bit
            // is then set for later reads.
            var IsRunning = True(rtf.group[i].gflags & 8192);
            rtf.group[i].gflags |= 8192;
            rtf.group[i].FieldGroup = i;
            // Field code from an earlier field is dropped unless this field is running or
            // InitFieldId is 2. The field name is dropped unless the field is running.
            if (True(rtf.FieldCode) && !IsRunning && !(rtf.InitFieldId == 2))
            {
                rtf.FieldCode = null;
            }
            if (True(rtf.FieldName) && !IsRunning)
            {
                rtf.FieldName = null;
            }
            while (true)
            {
                if (!GetRtfWord(rtf))
                {
                    return 1;
                }
                if (rtf.GroupBegin)
                {
                    continue;
                }
                if (rtf.GroupEnd)
                {
                    // Closing a group nested inside the field does not end the field.
                    if (rtf.GroupLevel >= i)
                    {
                        continue;
                    }
                    // An instruction was read but produced neither output nor a result group. The
                    // text "1" is then sent with group i's field id, which is lent to the now
                    // current outer level for that one send and restored afterwards.
                    if (FieldRead && !MergeFieldWasFound && !FieldResultFound && rtf.group[i].FieldId > 0)
                    {
                        var fieldId = rtf.group[rtf.GroupLevel].FieldId;
                        if (rtf.OutBufLen > 0 && !SendRtfText(rtf))
                        {
                            return 1;
                        }
                        rtf.OutBuf = "1";
                        rtf.OutBufLen = 1;
                        rtf.group[rtf.GroupLevel].FieldId = rtf.group[i].FieldId;
                        if (!SendRtfText(rtf))
                        {
                            return 1;
                        }
                        rtf.group[rtf.GroupLevel].FieldId = fieldId;
                    }
                    // The field group has closed, so the method returns 0.
                    break;
                }
                if (strcmpi(rtf.CurWord, "fldinst") == 0 && rtf.IsControlWord)
                {
                    // With InitFieldId set, the instruction is not parsed and only counts as read.
                    if (rtf.InitFieldId > 0)
                    {
                        SkipRtfGroup(rtf);
                        FieldRead = true;
                        continue;
                    }
                    var level = rtf.GroupLevel;
                    // FieldInstLevel is checked when \fldrslt arrives: a result met at a level
                    // whose count is above zero is skipped.
                    rtf.group[level].FieldInstLevel++;
                    // The instruction is read until its group closes below level.
                    while (!(rtf.GroupEnd && rtf.GroupLevel < level))
                    {
                        if (!GetRtfWord(rtf))
                        {
                            return 1;
                        }
                        if (rtf.GroupBegin)
                        {
                            continue;
                        }
                        if (rtf.GroupEnd)
                        {
                            if (rtf.GroupLevel < level)
                            {
                                break;
                            }
                            continue;
                        }
                        // After SET, ASK, include, shape or a running field, the remaining words
                        // are consumed without effect.
                        if (ReadFieldNow)
                        {
                            continue;
                        }
                        var text = rtf.CurWord;
                        if (rtf.IsControlWord)
                        {
                            if (DoItemMemo && text == "u")
                            {
                                var ch = (char)rtf.IntParam;
                                rtf.FieldCode += new string(ch, 1);
                                rtf.group[rtf.GroupLevel].IgnoreCount = rtf.group[rtf.GroupLevel].UcIgnoreCount;
                            }
                            else if (text == "u")
                            {
                                // Otherwise a Unicode character starts a data field unless the
                                // instruction is already handled or HtmlMode is on. Returning 0
                                // leaves the rest of the group to the caller.
                                if (!MergeFieldWasFound && !e.HtmlMode)
                                {
                                    StartRtfDataField(rtf, level, i, BufHadControlWords, rtf.IntParam);
                                    return 0;
                                }
                            }
                            else
                            {
                                // Every other control word goes through ProcessRtfControl.
                                // \formfield marks the field as handled, so its words do not start
                                // a data field.
                                var result = ProcessRtfControl(rtf);
                                if (result != 0)
                                {
                                    return result;
                                }
                                if (strcmpi(text, "formfield") == 0)
                                {
                                    MergeFieldWasFound = true;
                                }
                            }
                            continue;
                        }
                        text = text.Trim();
                        if (text.Length == 0)
                        {
                            continue;
                        }
                        // Inside a running field only INCLUDEPICTURE, SYMBOL and the words that
                        // follow a symbol code are parsed. The first other word switches to
                        // ignoring the rest.
                        if (IsRunning && strcmpi(text, "INCLUDEPICTURE") != 0 && strcmpi(text, "SYMBOL") != 0 && !InSymbol)
                        {
                            ReadFieldNow = true;
                            continue;
                        }
                        if (DoItemMemo)
                        {
                            // Each pending count drops one whole word, whatever its length.
                            if (rtf.group[rtf.GroupLevel].IgnoreCount > 0)
                            {
                                rtf.group[rtf.GroupLevel].IgnoreCount--;
                            }
                            else
                            {
                                rtf.FieldCode += text;
                            }
                            continue;
                        }
                        FieldRead = true;
                        // SYMBOL takes its character code from the next word. If that word is a
                        // lone backslash, the code comes from the word after it, minus a leading
                        // u.
                        if (strcmpi(text, "SYMBOL") == 0 && !ReadFontName)
                        {
                            if (!GetRtfWord(rtf))
                            {
                                return 1;
                            }
                            text = rtf.CurWord.Trim();
                            if (strcmpi(text, "\\") == 0)
                            {
                                if (!GetRtfWord(rtf))
                                {
                                    return 1;
                                }
                                if (rtf.CurWord.Length > 0 && rtf.CurWord[0] == 'u')
                                {
                                    text = rtf.CurWord.Substring(1);
                                    text = text.Trim();
                                }
                            }
                            // If a control word stands in the code's place, this SYMBOL produces
                            // nothing.
                            if (!rtf.IsControlWord)
                            {
                                // Code 183 in a font with a charset below 128 is appended to the
                                // pending text as U+0095 instead of becoming a Symbol-font
                                // character.
                                if (text == "183" && rtf.group[rtf.GroupLevel].CharSet < 128)
                                {
                                    rtf.OutBuf += new string('\u0095', 1);
                                    rtf.OutBufLen++;
                                    MergeFieldWasFound = true;
                                }
                                else
                                {
                                    // Any other code starts reading symbol switches. A code made
                                    // only of digits, e.g. 61, flushes the pending text and
                                    // becomes ResChar 61. The level then switches to the Symbol
                                    // typeface, and its style and colors are saved for when the
                                    // character is sent after the instruction.
                                    InSymbol = true;
                                    ReadFontName = ReadFontSize = false;
                                    s = (s2 = "");
                                    var j = 0;
                                    // j stops at the first non-digit, so j == text.Length means
                                    // the code is all digits.
                                    for (; j < text.Length; j++)
                                    {
                                        if (text[j] < '0' || text[j] > '9')
                                        {
                                            break;
                                        }
                                    }
                                    if (j == text.Length)
                                    {
                                        var level2 = rtf.GroupLevel;
                                        if (rtf.OutBufLen > 0 && !SendRtfText(rtf))
                                        {
                                            return 1;
                                        }
                                        e.TempString = text;
                                        ResChar = (char)ToInt(e.TempString);
                                        rtf.group[level2].TypeFace = "Symbol";
                                        rtf.group[level2].FontFamily = "";
                                        rtf.group[level2].CharType = 0;
                                        InstLevel = rtf.group[level2].style;
                                        SymbolTextColor = rtf.group[level2].TextColor;
                                        SymbolBkColor = rtf.group[level2].TextBkColor;
                                        MergeFieldWasFound = true;
                                    }
                                }
                            }
                        }
                        else if (InSymbol)
                        {
                            // After a word f, the following words build the font name in s; after
                            // a word s, they build the size in s2. A lone backslash ends both.
                            // Each flag is tested before it is set, so the f or s word itself is
                            // not collected.
                            if (text == "\\")
                            {
                                ReadFontName = ReadFontSize = false;
                            }
                            if (ReadFontName)
                            {
                                s += rtf.CurWord;
                            }
                            if (ReadFontSize)
                            {
                                s2 += rtf.CurWord;
                            }
                            if (strcmpi(text, "f") == 0)
                            {
                                ReadFontName = true;
                            }
                            if (strcmpi(text, "s") == 0)
                            {
                                ReadFontSize = true;
                            }
                        }
                        else if (strcmpi(text, "PAGE") == 0)
                        {
                            // PAGE sends the text "1" with FieldId 1 on the current level. Pending
                            // text is flushed first so that it is sent before the field id
                            // changes.
                            var level2 = rtf.GroupLevel;
                            if (rtf.OutBufLen > 0 && !SendRtfText(rtf))
                            {
                                return 1;
                            }
                            rtf.OutBuf = "1";
                            rtf.OutBufLen = 1;
                            rtf.group[level2].FieldId = 1;
                            if (!SendRtfText(rtf))
                            {
                                return 1;
                            }
                            MergeFieldWasFound = true;
                        }
                        else if (!(strcmpi(text, "NUMPAGES") != 0 && strcmpi(text, "SSUSER1") != 0) ||
                                 strcmpi(text, "SECTIONPAGES") == 0)
                        {
                            // This branch is reached for NUMPAGES, SSUSER1 or SECTIONPAGES,
                            // because the negated and reads as an or. Each sends "1" with field id
                            // 5, 18 or 17 respectively.
                            var level2 = rtf.GroupLevel;
                            if (rtf.OutBufLen > 0 && !SendRtfText(rtf))
                            {
                                return 1;
                            }
                            rtf.OutBuf = "1";
                            rtf.OutBufLen = 1;
                            if (strcmpi(text, "NUMPAGES") == 0)
                            {
                                rtf.group[level2].FieldId = 5;
                            }
                            else
                            {
                                if (strcmpi(text, "SSUSER1") == 0)
                                {
                                    rtf.group[level2].FieldId = 18;
                                }
                                else
                                {
                                    rtf.group[level2].FieldId = 17;
                                }
                            }
                            if (!SendRtfText(rtf))
                            {
                                return 1;
                            }
                            MergeFieldWasFound = true;
                        }
                        else if (!(strcmpi(text, "TIME") != 0 && strcmpi(text, "DATE") != 0) ||
                                 strcmpi(text, "PRINTDATE") == 0)
                        {
                            // This branch is reached for TIME, DATE or PRINTDATE. TIME and DATE
                            // share id 8, and PRINTDATE gets 10.
                            var DateFmt = "";
                            var level2 = rtf.GroupLevel;
                            var DateFieldId = (strcmpi(text, "PRINTDATE") != 0) ? 8 : 10;
                            // Control words and nested groups are passed over, and only plain text
                            // is joined into the format. Reading stops when a group closes below
                            // level2 or the stream ends.
                            while (GetRtfWord(rtf))
                            {
                                if (rtf.GroupBegin)
                                {
                                    continue;
                                }
                                if (rtf.GroupEnd)
                                {
                                    if (rtf.GroupLevel < level2)
                                    {
                                        break;
                                    }
                                }
                                else if (!rtf.IsControlWord)
                                {
                                    DateFmt += rtf.CurWord;
                                }
                            }
                            DateFmt = DateFmt.Trim();
                            rtf.FieldCode = DateFmt;
                            // For id 8 with bit 131072 of TerFlags4 clear, the date is formatted
                            // now and sent as literal text. The group level is raised by one for
                            // that send, so the field id goes on the next slot, and is lowered
                            // again after.
                            if (DateFieldId == 8 && False(e.TerFlags4 & 131072))
                            {
                                GetDateString(DateFmt, out DateFmt, -1);
                                if (rtf.OutBufLen > 0 && !SendRtfText(rtf))
                                {
                                    return 1;
                                }
                                rtf.OutBuf = DateFmt;
                                rtf.OutBufLen = rtf.OutBuf.Length;
                                rtf.GroupLevel++;
                                rtf.group[rtf.GroupLevel].FieldId = DateFieldId;
                                if (!SendRtfText(rtf))
                                {
                                    return 1;
                                }
                                rtf.GroupLevel--;
                                MergeFieldWasFound = true;
                            }
                            else
                            {
                                // Otherwise no text is made here. Every level from i to the
                                // current one is tagged with the id, and MergeFieldWasFound stays
                                // false.
                                for (var k = i; k <= rtf.GroupLevel; k++)
                                {
                                    rtf.group[k].FieldId = DateFieldId;
                                }
                            }
                            // The format loop may already have read past the end of the
                            // instruction, and then the inner loop must stop here.
                            if (rtf.GroupLevel < level)
                            {
                                break;
                            }
                        }
                        else if (!((strcmpi(text, "TOC") != 0 || e.HtmlMode) &&
                                   (strcmpi(text, "LISTNUM") != 0 && strcmpi(text, "AUTONUMLGL") != 0 &&
                                    strcmpi(text, "PAGEREF") != 0 && strcmpi(text, "REF") != 0)) || strcmpi(text, "HYPERLINK") == 0)
                        {
                            // This branch is reached for TOC (when HtmlMode is off), LISTNUM,
                            // AUTONUMLGL, PAGEREF, REF or HYPERLINK. The rest of the group's text
                            // is read in one call.
                            var IsToc = strcmpi(text, "TOC") == 0;
                            var IsListNum = strcmpi(text, "LISTNUM") == 0;
                            var IsAutoNumLgl = strcmpi(text, "AUTONUMLGL") == 0;
                            var IsHyperlink = strcmpi(text, "HYPERLINK") == 0;
                            var IsPageRef = strcmpi(text, "PAGEREF") == 0;
                            var IsRef = strcmpi(text, "REF") == 0;
                            var IsUserField = false;
                            var FieldStyle = rtf.group[rtf.GroupLevel].style;
                            ReadRtfGroupText(rtf, out var GroupText);
                            // A REF whose text names SSUSER1 is sent like the SSUSER1 field, as
                            // "1" with id 18.
                            if (IsRef && GroupText != null && GroupText.IndexOf("SSUSER1") >= 0)
                            {
                                IsRef = false;
                                IsUserField = true;
                                if (rtf.OutBufLen > 0 && !SendRtfText(rtf))
                                {
                                    return 1;
                                }
                                rtf.group[rtf.GroupLevel].FieldId = 18;
                                rtf.OutBuf = "1";
                                rtf.OutBufLen = 1;
                                if (!SendRtfText(rtf))
                                {
                                    return 1;
                                }
                                MergeFieldWasFound = true;
                            }
                            if (!IsUserField)
                            {
                                // The other kinds keep the text as the field code and switch to
                                // collect mode for any later instruction words. Every level from i
                                // up is tagged with the kind's id (TOC 9, LISTNUM 11, AUTONUMLGL
                                // 12, HYPERLINK 14, PAGEREF 16, REF 19) and given the style in
                                // effect where the keyword was read.
                                rtf.FieldCode = GroupText;
                                DoItemMemo = true;
                                for (var k = i; k <= rtf.GroupLevel; k++)
                                {
                                    if (IsToc)
                                    {
                                        rtf.group[k].FieldId = 9;
                                    }
                                    if (IsListNum)
                                    {
                                        rtf.group[k].FieldId = 11;
                                    }
                                    if (IsAutoNumLgl)
                                    {
                                        rtf.group[k].FieldId = 12;
                                    }
                                    if (IsHyperlink)
                                    {
                                        rtf.group[k].FieldId = 14;
                                    }
                                    if (IsPageRef)
                                    {
                                        rtf.group[k].FieldId = 16;
                                    }
                                    if (IsRef)
                                    {
                                        rtf.group[k].FieldId = 19;
                                    }
                                    rtf.group[k].style |= FieldStyle;
                                }
                                if (rtf.GroupLevel < level)
                                {
                                    break;
                                }
                            }
                        }
                        else if (strcmpi(text, "EQ") == 0)
                        {
                            // EQ only sets the equation flag. The outer loop then stops after the
                            // instruction, and a later X( word ends the instruction early.
                            e.RtfInEquation = true;
                            MergeFieldWasFound = true;
                        }
                        else if (strcmpi(text, "INCLUDEPICTURE") == 0)
                        {
                            // The picture name is the quoted part with its slashes stripped. When
                            // the text holds no quote, what remains is cut at its first space.
                            ReadRtfGroupText(rtf, out text);
                            var IsQuoted = text.IndexOf('"') >= 0;
                            var QuotedText = ExtractQuotedText(text);
                            StripSlashes(QuotedText, out text);
                            var startIndex = text.IndexOf(" ");
                            if (!IsQuoted && startIndex >= 0)
                            {
                                text = text.Substring(0, startIndex);
                            }
                            // On success the field counts as handled, so its result is skipped,
                            // and bit 8192 of gflags2 is set on the field's group.
                            if (ReadRtfLinkedPicture(rtf, text) > 0)
                            {
                                MergeFieldWasFound = true;
                                rtf.group[i].gflags2 |= 8192;
                            }
                        }
                        else if (strcmpi(text, "SET") == 0 && !IsMergeField)
                        {
                            // SET and ASK are consumed without output, and their result is
                            // skipped. include and shape below are consumed too, but their result
                            // is kept because MergeFieldWasFound stays false.
                            ReadFieldNow = true;
                            MergeFieldWasFound = true;
                        }
                        else if (strcmpi(text, "ASK") == 0 && !IsMergeField)
                        {
                            ReadFieldNow = true;
                            MergeFieldWasFound = true;
                        }
                        else if (strcmpi(text, "include") == 0 && !IsMergeField)
                        {
                            ReadFieldNow = true;
                        }
                        else if (strcmpi(text, "shape") == 0 && !IsMergeField)
                        {
                            ReadFieldNow = true;
                        }
                        else
                        {
                            if (e.RtfInEquation && strcmpi(text, "X(") == 0)
                            {
                                // In an equation, an X( word flushes pending text, sets style bit
                                // 8192 on this level and leaves the instruction loop. The outer
                                // loop then stops because RtfInEquation is set.
                                var level3 = rtf.GroupLevel;
                                if (rtf.OutBufLen > 0 && !SendRtfText(rtf))
                                {
                                    return 1;
                                }
                                rtf.group[level3].style |= 8192;
                                break;
                            }
                            // FORMTEXT asks for its result to be read as text, while FORMCHECKBOX
                            // and FORMDROPDOWN are passed over.
                            if (strcmpi(text, "FORMTEXT") == 0)
                            {
                                HasResChar = true;
                            }
                            else if (strcmpi(text, "FORMCHECKBOX") != 0 && strcmpi(text, "FORMDROPDOWN") != 0)
                            {
                                if (strcmpi(text, "MERGEFIELD") == 0)
                                {
                                    // MERGEFIELD only records itself in FieldName. A later word
                                    // that reaches the branch below starts the data field, with
                                    // its leading spaces trimmed because BufHadControlWords is now
                                    // true.
                                    IsMergeField = true;
                                    BufHadControlWords = true;
                                    rtf.FieldName = text + " ";
                                }
                                else if (strcmpi(text, "MERGEFIELD") != 0 && !MergeFieldWasFound && !e.HtmlMode)
                                {
                                    // Any other unknown word starts a data field with that word as
                                    // its first text. Returning 0 leaves the rest of the field
                                    // group to the caller.
                                    StartRtfDataField(rtf, level, i, BufHadControlWords, 0);
                                    BufHadControlWords = false;
                                    return 0;
                                }
                            }
                        }
                    }
                    // Once the instruction closes, a pending symbol is sent. The collected font
                    // name and size are applied to the current level, and ResChar goes out as one
                    // character with the style and colors saved when its code was read.
                    if (InSymbol)
                    {
                        int level4 = rtf.GroupLevel;
                        s = s.Trim();
                        s2 = s2.Trim();
                        if (s.Length > 0)
                        {
                            tc.StrRtfGroup rtfGroup = GetRtfGroup(rtf);
                            // Quotes are removed in two steps: a leading quote is removed together
                            // with the last character, then a trailing quote if one is still
                            // there.
                            if (s[0] == c)
                            {
                                s = s.Substring(1, s.Length - 2);
                                s = s.Trim();
                            }
                            int length;
                            if ((length = s.Length) > 0 && s[length - 1] == c)
                            {
                                s = s.Substring(0, length - 1);
                            }
                            int j;
                            // The name is matched against the in-use fonts of the table group by
                            // name or by name2, and a name2 hit is replaced by name. When j
                            // reaches MaxRtfFonts there was no match, and the charset is left
                            // alone.
                            for (j = 0; j < rtfGroup.MaxRtfFonts; j++)
                            {
                                if (rtfGroup.font[j].InUse)
                                {
                                    if (strcmpi(rtfGroup.font[j].name, s) == 0)
                                    {
                                        break;
                                    }
                                    if (strcmpi(rtfGroup.font[j].name2, s) == 0)
                                    {
                                        s = rtfGroup.font[j].name;
                                        break;
                                    }
                                }
                            }
                            rtf.group[level4].TypeFace = s;
                            rtf.group[level4].TypeFaceHi = s;
                            if (j < rtfGroup.MaxRtfFonts)
                            {
                                rtf.group[level4].CharSet = rtfGroup.font[j].CharSet;
                            }
                            // Wingdings and Monotype Sorts always get charset 2, and charset 2
                            // clears CharType.
                            if (strcmpi(s, "Wingdings") == 0)
                            {
                                rtf.group[level4].CharSet = 2;
                            }
                            if (strcmpi(s, "Monotype Sorts") == 0)
                            {
                                rtf.group[level4].CharSet = 2;
                            }
                            if (rtf.group[level4].CharSet == 2)
                            {
                                rtf.group[level4].CharType = 0;
                            }
                        }
                        if (s2.Length > 0)
                        {
                            // The size is given in points and stored doubled, so 12 gives
                            // PointSize2 24. Values that are not positive are ignored.
                            int PointSize = ToInt(s2);
                            if (PointSize > 0)
                            {
                                rtf.group[level4].PointSize2 = PointSize * 2;
                            }
                        }
                        rtf.group[level4].style = InstLevel;
                        rtf.group[level4].TextColor = SymbolTextColor;
                        rtf.group[level4].TextBkColor = SymbolBkColor;
                        rtf.OutBuf = new string(ResChar, 1);
                        rtf.OutBufLen = 1;
                        if (!SendRtfText(rtf))
                        {
                            return 1;
                        }
                    }
                    // In an equation the field ends after its instruction.
                    if (e.RtfInEquation)
                    {
                        break;
                    }
                    continue;
                }
                if (strcmpi(rtf.CurWord, "fldrslt") == 0 && rtf.IsControlWord)
                {
                    // The result group decides what becomes of the displayed text.
                    FieldResultFound = true;
                    // HasResChar survives only together with MergeFieldWasFound, which \formfield
                    // sets. The result then gets gflags bit 32768, bit 1024 of flags2 is cleared,
                    // and reading stops so that the caller reads the result.
                    if (!MergeFieldWasFound)
                    {
                        HasResChar = false;
                    }
                    if (HasResChar)
                    {
                        var level5 = rtf.GroupLevel;
                        rtf.group[level5].gflags |= 32768;
                        tc.ResetUintFlag(ref rtf.flags2, 1024);
                        break;
                    }
                    // A result met at a level that holds an instruction is skipped.
                    if (rtf.group[rtf.GroupLevel].FieldInstLevel > 0)
                    {
                        SkipRtfGroup(rtf);
                        continue;
                    }
                    // Outside a running field, the result is skipped when the instruction was
                    // handled here or nothing was read. Otherwise reading stops and the caller
                    // reads the result as text, as happens for include.
                    if ((MergeFieldWasFound || !FieldRead) && !IsRunning)
                    {
                        SkipRtfGroup(rtf);
                        continue;
                    }
                    break;
                }
            }
            return 0;
        }

        /// <summary>
        /// Opens a data field. Every level from InstGroupLevel up gets FieldId 6, a "{" is sent
        /// with style bit 512 added for that one send, and levels from ControlGroupLevel up get
        /// gflags bit 131072. The first character or word of the field follows. Returns false if a
        /// send fails.
        /// </summary>
        internal bool StartRtfDataField(tc.ClsRtf rtf, int InstGroupLevel, int ControlGroupLevel, bool FirstWord, int UChar)
        {
            var s = "";
            var ignoreCount = rtf.group[rtf.GroupLevel].IgnoreCount;
            // Text held back while fallback words are pending is set aside and the count is
            // cleared, so it is neither flushed now nor lost. It is put back after the brace.
            if (ignoreCount > 0)
            {
                s = rtf.OutBuf;
                rtf.OutBuf = "";
                rtf.OutBufLen = 0;
                rtf.group[rtf.GroupLevel].IgnoreCount = 0;
            }
            // Earlier text is flushed before the field ids change, so it is sent without them.
            if (rtf.OutBufLen > 0 && !SendRtfText(rtf))
            {
                return false;
            }
            for (var i = InstGroupLevel; i <= rtf.GroupLevel; i++)
            {
                rtf.group[i].FieldId = 6;
            }
            var style = rtf.group[rtf.GroupLevel].style;
            rtf.group[rtf.GroupLevel].style |= 512;
            rtf.OutBuf = "{";
            rtf.OutBufLen = rtf.OutBuf.Length;
            if (!SendRtfText(rtf))
            {
                return false;
            }
            // Only the brace carries bit 512, and the style is restored before the field's own
            // text.
            rtf.group[rtf.GroupLevel].style = style;
            for (var i = ControlGroupLevel; i <= rtf.GroupLevel; i++)
            {
                rtf.group[i].gflags |= 131072;
            }
            // A Unicode start character goes through DoRtfUnicodeChar. Otherwise the saved text
            // and IgnoreCount are restored and the current word follows them.
            if (UChar != 0)
            {
                DoRtfUnicodeChar(rtf, rtf.GroupLevel);
            }
            else
            {
                if (ignoreCount > 0)
                {
                    rtf.OutBuf = s;
                    rtf.OutBufLen = s.Length;
                    rtf.group[rtf.GroupLevel].IgnoreCount = ignoreCount;
                }
                // Leading spaces are trimmed from the first word after MERGEFIELD and from any
                // one-character word.
                if (FirstWord || rtf.CurWord.Length == 1)
                {
                    rtf.CurWord = rtf.CurWord.TrimStart(new char[] { ' ' });
                }
                rtf.WordLen = rtf.CurWord.Length;
                CopyToOutBuf(rtf);
            }
            return true;
        }

        /// <summary>
        /// Accepts a null name and any name that contains MERGEFIELD, MERGEFORMAT, COMMENT, FILLIN
        /// or =. Any other name is accepted only if it has no lone operator character, where an
        /// operator next to another operator, or a * right after a backslash, does not count as
        /// lone.
        /// </summary>
        internal bool IsValidDataFieldName(tc.ClsRtf rtf)
        {
            if (rtf.FieldName == null)
            {
                return true;
            }
            var text = "MERGEFIELD";
            if (rtf.FieldName.Length >= text.Length && rtf.FieldName.IndexOf(text) >= 0)
            {
                return true;
            }
            text = "MERGEFORMAT";
            if (rtf.FieldName.Length >= text.Length && rtf.FieldName.IndexOf(text) >= 0)
            {
                return true;
            }
            text = "COMMENT";
            if (rtf.FieldName.Length >= text.Length && rtf.FieldName.IndexOf(text) >= 0)
{
      return true;
   }
   text = "FILLIN";
   if (rtf.FieldName.Length >= text.Length && rtf.FieldName.IndexOf(text) >= 0)
   {
      return true;
   }
   text = "=";
   if (rtf.FieldName.Length >= text.Length && rtf.FieldName.IndexOf(text) >= 0)
   {
      return true;
   }
   const string operators = "-+/*!#%&*():";
   int length = rtf.FieldName.Length;
   // For example, a-b fails at the lone '-', a--b passes because each '-' has an operator beside
   // it, and x \*y passes because its '*' follows a backslash.
   for (int pos = 0; pos < length; pos++)
   {
      if (operators.IndexOf(rtf.FieldName[pos]) < 0)
      {
         continue;
      }
      if (pos > 0 && operators.IndexOf(rtf.FieldName[pos - 1]) >= 0)
      {
         continue;
      }
      if (pos + 1 < length && operators.IndexOf(rtf.FieldName[pos + 1]) >= 0)
      {
         continue;
      }
      // Any lone operator other than * rejects the name.
      if (rtf.FieldName[pos] != '*')
      {
         return false;
      }
      string tail = rtf.FieldName.Substring(pos);
      if (tail.IndexOf("* MERGEFORMAT") == 0)
      {
         continue;
      }
      if (pos > 0 && rtf.FieldName[pos - 1] == '\\')
      {
         continue;
      }
      return false;
   }
   return true;
}

/// <summary>
/// Inserts the picture a field links to and returns its index in e.TerFont. It returns -1 when the
/// file is missing and no LinkPictPlaceHolder file exists, or when insertion gives an index of 0 or
/// less.
/// </summary>
internal int ReadRtfLinkedPicture(tc.ClsRtf rtf, string PictFile)
{
   int pict;
   tc.StrRtfGroup[] group = rtf.group;
   int groupLevel = rtf.GroupLevel;
   bool UsePlaceHolder = false;
   string OrigFile = PictFile;
   PictFile = this.ResolveLinkFileName(PictFile);
   // http:, https: and file: names are passed on without a check. A local name that does not exist
   // falls back to the LinkPictPlaceHolder file, if that file exists.
   if (PictFile.IndexOf("http:") != 0 && PictFile.IndexOf("https:") != 0 && PictFile.IndexOf("file:") != 0 && !global::System.IO.File.Exists(PictFile))
   {
      if (this.e.LinkPictPlaceHolder.Length > 0 && global::System.IO.File.Exists(this.e.LinkPictPlaceHolder))
      {
         UsePlaceHolder = true;
      }
      else
      {
         return -1;
      }
   }
   if (UsePlaceHolder)
   {
      pict = this.e.TerInsertPictureFile(this.e.LinkPictPlaceHolder, false, 0, false);
      if (pict >= 0)
      {
         // The entry made from the LinkPictPlaceHolder file keeps the unresolved name as its
         // LinkFile.
         this.e.TerFont[pict].LinkFile = OrigFile;
      }
   }
   else
   {
      pict = this.e.TerInsertPictureFile(PictFile, false, 0, false);
   }
   if (pict <= 0)
   {
      return -1;
   }
   // The picture takes the style of the group it is read in, and that group's field id and field
   // code, so it belongs to the enclosing field.
   this.e.TerFont[pict].style |= group[groupLevel].style;
   if (True(group[groupLevel].FieldId))
   {
      this.e.TerFont[pict].FieldId = group[groupLevel].FieldId;
      if (True(rtf.FieldCode))
      {
         this.e.TerFont[pict].FieldCode = rtf.FieldCode;
      }
   }
   tc.StrRtfPict rtfPict = default(tc.StrRtfPict);
   rtfPict.PictId = pict;
   tc.StrRtfObject rtfObject = default(tc.StrRtfObject);
   this.ImportRtfData(6, ref rtf.group[rtf.GroupLevel], null, rtfPict, rtfObject);
   // A size given in twips on the group is converted to screen units and applied when either
   // dimension is positive.
   if (group[groupLevel].LinkPictWidth > 0 || group[groupLevel].LinkPictHeight > 0)
   {
      this.e.TerSetPictSize(pict, this.TwipsToScrX(group[groupLevel].LinkPictWidth), this.TwipsToScrY(group[groupLevel].LinkPictHeight));
   }
   return pict;
}

 /// <summary>
 /// Prefixes a relative picture name with a directory: LinkPictDir when set, otherwise UserDir,
 /// otherwise the folder of DocName when DocName begins with a drive, a backslash or a dot prefix.
 /// Names that already carry a drive, a root, a dot prefix or a URL scheme are returned unchanged.
 /// </summary>
 internal string ResolveLinkFileName(string PictFile)
   {
      bool HasPath = (PictFile.Length > 1 && PictFile[1] == ':') || (PictFile.Length > 0 && PictFile[0] == '\\') || global::System.IO.Path.IsPathRooted(PictFile) || PictFile.IndexOf("..\\") == 0 || PictFile.IndexOf(".\\") == 0 || PictFile.IndexOf("file:") == 0 || PictFile.IndexOf("http:") == 0 || PictFile.IndexOf("https:") == 0;
      if (!HasPath)
      {
         if (this.e.LinkPictDir.Length > 0)
         {
            // LinkPictDir is joined with one backslash as it stands, so D:\pics and a.png give
            // D:\pics\a.png.
            PictFile = this.e.LinkPictDir + "\\" + PictFile;
         }
         else
         {
            string dir = "";
            if (this.e.UserDir.Length > 0)
            {
               dir = this.e.UserDir;
            }
            else if ((this.e.DocName.Length > 0 && this.e.DocName[0] == '\\') || (this.e.DocName.Length > 1 && this.e.DocName[1] == ':') || this.e.DocName.IndexOf("..\\") == 0 || this.e.DocName.IndexOf(".\\") == 0)
            {
               int length;
               if ((length = this.e.DocName.Length) > 0)
               {
                  dir = this.e.DocName;
                  int pos;
                  // The scan stops at the last backslash, so C:\docs\x.rtf gives C:\docs. If
                  // DocName has no backslash after its first character, the directory is empty and
                  // the name stays unchanged.
                  for (pos = length - 1; pos > 0; pos--)
                  {
                     if (dir[pos] == '\\')
                     {
                        break;
                     }
                  }
                  dir = dir.Substring(0, pos);
               }
            }
            if (dir.Length > 0)
            {
               // A backslash is added only when missing, so a UserDir that already ends in one is
               // not doubled.
               if (dir[dir.Length - 1] != '\\')
               {
                  dir += "\\";
               }
               dir += PictFile;
               PictFile = dir;
            }
         }
      }
      return PictFile;
   }

   /// <summary>
   /// Reads a color table into the color array of the table group and shares that array with the
   /// enclosing groups. Returns 1 if the word stream ends early, else 0.
   /// </summary>
   internal int ReadRtfColorTable(tc.ClsRtf rtf)
   {
      int ColorCount = 0;
      tc.StrRtfGroup[] group = rtf.group;
      GetRtfGroup(rtf, out int index);
      // A table group that already has colors keeps them, and any further table is skipped.
      if (group[index].TotalRtfColors > 0)
      {
         this.SkipRtfGroup(rtf);
         return 0;
      }
      tc.StrRtfColor[] rtfColor = group[index].color;
     
        // Initialize colors with the default text color
        for (var i = 0; i < this.e.MaxRtfColors; i++)
        {
            // Every slot starts as the text color of TerFont[0], with black turned into CLR_AUTO,
            // so an entry written as a bare semicolon keeps this default.
            rtfColor[i].color = this.e.TerFont[0].TextColor;

            if (rtfColor[i].color == Color.Black)
            {
                rtfColor[i].color = tc.CLR_AUTO;
            }
        }
        var level = rtf.GroupLevel;
        // Line breaks inside control words are ignored while the table is read, and the setting is
        // switched back before the normal return.
        rtf.IgnoreCrLfInControlWord = true;
        while (true)
        {
            if (!GetRtfWord(rtf)) return 1;
            if (rtf.GroupBegin) continue;
            if (rtf.GroupEnd)
            {
                if (rtf.GroupLevel < level) break;
                continue;
            }
            if (rtf.IsControlWord)
            {
                // Each red, green or blue word replaces one component of the current entry, cast
                // to byte, so 300 becomes 44.
                int r = rtfColor[ColorCount].color.R;
                int g = rtfColor[ColorCount].color.G;
                int b = rtfColor[ColorCount].color.B;
                if (strcmpi(rtf.CurWord, "red") == 0)
                { 
                    r = (byte)rtf.IntParam;
                }
                else if (strcmpi(rtf.CurWord, "green") == 0)
                {
                    g = (byte)rtf.IntParam;
                }
                else if (strcmpi(rtf.CurWord, "blue") == 0)
                {
                    b = (byte)rtf.IntParam;
                }
                rtfColor[ColorCount].color = ToColor(r, g, b);
                continue;
            }
            string text = rtf.CurWord.Trim();
            if (strcmpi(text, ";") == 0)
            {
                // A semicolon closes the current entry. When the count reaches MaxRtfColors, the
                // array and MaxRtfColors both grow by 50, so the next entry has a slot.
                ColorCount++;
                if (ColorCount >= this.e.MaxRtfColors)
                {
                    int ExtraColors = 50;
                    rtfColor = (group[index].color = this.ReAlloc(rtfColor, this.e.MaxRtfColors + ExtraColors));
                    this.e.MaxRtfColors += ExtraColors;
                }
            }
        }
        group[index].TotalRtfColors = ColorCount;
        // Groups from TopColorGroup up to just below the table's level get the same array and the
        // same count.
        for (var i = rtf.TopColorGroup; i < level; i++)
        {
            rtf.group[i].color = rtf.group[index].color;
            rtf.group[i].TotalRtfColors = rtf.group[index].TotalRtfColors;
        }
        rtf.IgnoreCrLfInControlWord = false;
        return 0;
    }
   

      /// <summary>
      /// Turns a border code into paragraph border bits on group.flags. Codes 0, 1, 2 and 3 set 16,
      /// 32, 64 and 128; code 12 sets all four (240 = 16+32+64+128); code 18 sets 65536. Other
      /// codes change nothing, and the result is always true.
      /// </summary>
      internal bool SetRtfParaBorders(ref tc.StrRtfGroup group, int BorderType)
      {
         if (BorderType == 12)
         {
            group.flags |= 240;
         }
         if (BorderType == 2)
         {
            group.flags |= 64;
         }
         if (BorderType == 3)
         {
            group.flags |= 128;
         }
         if (BorderType == 0)
         {
            group.flags |= 16;
         }
         if (BorderType == 1)
         {
            group.flags |= 32;
         }
         if (BorderType == 18)
         {
            group.flags |= 65536;
         }
         return true;
      }

      /// <summary>
      /// Turns border codes 14, 15, 16 and 17 into section border bits 1, 2, 4 and 8. Each code's
      /// width and spacing are copied from the group into section slots 0 to 3. Other codes change
      /// nothing, and the result is always true.
      /// </summary>
      internal bool SetRtfSectBorders(ref tc.StrRtfGroup group, int BorderType)
      {
         int num = -1;
         tc.ClsRtf rtf = group.rtf;
         if (BorderType == 16)
         {
            rtf.sect.border |= 4;
            num = 2;
         }
         else if (BorderType == 17)
         {
            rtf.sect.border |= 8;
            num = 3;
         }
         else if (BorderType == 14)
         {
            rtf.sect.border |= 1;
            num = 0;
         }
         else if (BorderType == 15)
         {
            rtf.sect.border |= 2;
            num = 1;
         }
         if (num >= 0)
         {
            rtf.sect.BorderWidth[num] = group.BorderWidth[BorderType];
            rtf.sect.BorderSpace[num] = group.BorderSpace[BorderType];
         }
         return true;
      }
        #endregion
    }
}
