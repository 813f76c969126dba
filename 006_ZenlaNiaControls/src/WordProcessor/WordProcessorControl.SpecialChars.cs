using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using ZenlaNia.Resources;

namespace ZenlaNia.Controls.WordProcessor
{
	public partial class WordProcessorControl : ITextEditor
	{
		///<summary>
		///Converts the hexadecimal code in the selection, or in the (up to four) characters before the cursor,
		///to the corresponding unicode character.
		///CANNOT contain more than four characters!
		///</summary>
		public bool ConvertTextToUnicodeCharacter()
		{
			if (ReadOnlyMode)
				return false;

			// With no selection, up to four characters before the cursor are used. For example, a
			// cursor at 2 selects only two characters.
			if (Selection.Length == 0)
			{
				var startIndex = Selection.Start;

				if (startIndex == 0)
				{
					MessageBox.Show(TopLevelControl, Strings.ConvertTextToUnicode_NoTextSelected, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return false;
				}

				int numberChars = Math.Min(4, startIndex);
				Select(startIndex - numberChars, numberChars);

				try
				{
					// The value is parsed as hexadecimal with no prefix allowed. For example,
					// "00BD" gives 189 and becomes "½". Casting to char keeps only 16 bits, so at
					// most one UTF-16 unit is inserted.
					int hexNumber = int.Parse(Selection.Text, NumberStyles.AllowHexSpecifier);
					Selection.Text = ((char)hexNumber).ToString();

                    // Places the cursor just after the inserted character.
                    Select(Selection.Start + 1, 0);
					return true;
				}
				catch
				{
					MessageBox.Show(TopLevelControl, string.Format(Strings.ConvertTextToUnicode_CannotConvertText, Selection.Text), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					// On failure, the temporary selection is dropped and the cursor goes back to
					// where it was.
					Select(startIndex, 0); // Rollback to original position
					return false;
				}
			}
			else if (Selection.Length < 5)
			{
				try
				{
					var hexNumber = int.Parse(Selection.Text, NumberStyles.AllowHexSpecifier);
					Selection.Text = ((char)hexNumber).ToString();

					TerRepaint(true);
					return true;

				}
				catch (Exception ex)
				{
					ApplicationInsights.Telemetry.TrackException(ex);
					MessageBox.Show(TopLevelControl, string.Format(Strings.ConvertTextToUnicode_CannotConvertText, Selection.Text), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return false;
				}
			}
			else
			{
				MessageBox.Show(TopLevelControl, string.Format(Strings.ConvertTextToUnicode_CannotConvertText, Selection.Text), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
		}

		///<summary>
		///Inserts brackets around the selected text
		///</summary>
		public void InsertBrackets()
		{
			if (SelectionLength == 0)
			{
				SelectedText = "[]";
				// The cursor is placed between the pair so the user can type inside it.
				SelectionStart -= 1;
			}
			else
			{
				// The closing mark is inserted as a separate edit after the opening one, so undo
				// steps back in two parts. After the first insert, the old text starts at start+1,
				// so moving by length lands just before its end, where the closing mark goes.
				int start = SelectionStart;
				int length = SelectionLength;

				//for undo
				SelectionLength = 0;
				SelectionStart = start;
				SelectedText = "[";

				//for undo
				SelectionStart += length;
				SelectedText = "]";
			}


		}

		///<summary>
		///Inserts brackets ellipsis [...]
		///</summary>
		public void InsertBracketsWithEllipsis()
		{
			SelectedText = "[…]";
		}

		///<summary>
		///Inserts dash –
		///</summary>
		public void InsertDash()
		{
			SelectedText = "–"; // U+2013
		}

		///<summary>
		///Inserts an Ellipsis …
		///</summary>
		public void InsertEllipsis()
		{
			SelectedText = "…"; // U+2026
		}

		///<summary>
		///Inserts guillemets « »
		///</summary>
		public void InsertGuillemets()
		{
			if (SelectionLength == 0)
			{
				SelectedText = "«»";
				SelectionStart -= 1;
			}
			else
			{
				int start = SelectionStart;
				int length = SelectionLength;

				//for undo
				SelectionLength = 0;
				SelectionStart = start;
				SelectedText = "«";

				//for undo
				SelectionStart += length;
				SelectedText = "»";
			}
		}

		///<summary>
		///Inserts guillemets in a German style » «
		///</summary>
		public void InsertGuillemetsGerman()
		{
			if (SelectionLength == 0)
			{
				SelectedText = "»«";
				SelectionStart -= 1;
			}
			else
			{
				int start = SelectionStart;
				int length = SelectionLength;

				//for undo
				SelectionLength = 0;
				SelectionStart = start;
				SelectedText = "»";

				//for undo
				SelectionStart += length;
				SelectedText = "«";
			}


		}

		///<summary>
		///Inserts guillemets ‹ ›
		///</summary>
		public void InsertGuillemetsSingle()
		{
			if (SelectionLength == 0)
			{
				SelectedText = "‹›";
				SelectionStart -= 1;
			}
			else
			{
				int start = SelectionStart;
				int length = SelectionLength;

				//for undo
				SelectionLength = 0;
				SelectionStart = start;
				SelectedText = "‹";

				//for undo
				SelectionStart += length;
				SelectedText = "›";
			}
		}

		///<summary>
		///Inserts guillemets in a German style › ‹
		///</summary>
		public void InsertGuillemetsSingleGerman()
		{
			if (SelectionLength == 0)
			{
				SelectedText = "›‹";
				SelectionStart -= 1;
			}
			else
			{
				int start = SelectionStart;
				int length = SelectionLength;

				//for undo
				SelectionLength = 0;
				SelectionStart = start;
				SelectedText = "›";

				//for undo
				SelectionStart += length;
				SelectedText = "‹";
			}
		}

		///<summary>
		///Inserts half ½
		///</summary>
		public void InsertHalf()
		{
			SelectedText = "½"; // U+00BD
		}

		///<summary>
		///Inserts a single lower and a single upper quote
		///</summary>
		public void InsertLowerUpperQuotesSingle()
		{
			if (SelectionLength == 0)
			{
				SelectedText = "‚‘";
				SelectionStart -= 1;
			}
			else
			{
				int start = SelectionStart;
				int length = SelectionLength;

				//for undo
				SelectionLength = 0;
				SelectionStart = start;
				SelectedText = "‚";

				//for undo
				SelectionStart += length;
				SelectedText = "‘";
			}
		}

		///<summary>
		///Inserts a lower and an upper quote
		///</summary>
		public void InsertLowerUpperQuotes()
		{
			if (SelectionLength == 0)
			{
				SelectedText = "„“";
				SelectionStart -= 1;
			}
			else
			{
				int start = SelectionStart;
				int length = SelectionLength;

				//for undo
				SelectionLength = 0;
				SelectionStart = start;
				SelectedText = "„";

				//for undo
				SelectionStart += length;
				SelectedText = "“";
			}
		}

		///<summary>
		///Insert non-breaking space into text control
		///</summary>
		public void InsertNonBreakingSpace()
		{
			SelectedText = ((char)160).ToString(); //no-break space char (160)
		}

		///<summary>
		///Insert non-breaking hyphen into text control.
		///</summary>
		public void InsertNonBreakingHyphen()
		{
			SelectedText = '‑'.ToString(); //U+2011 or non-breaking hyphen '‑' (8209) 
		}

		///<summary>
		///Inserts a quarter
		///</summary>
		public void InsertOneQuarter()
		{
			SelectedText = "¼"; //U+00BC (188)
		}

		///<summary>
		///Inserts one third
		///</summary>
		public void InsertOneThird()
		{
			SelectedText = "⅓"; //U+2153 (8531)
		}

		///<summary>
		///Inserts parentheses around the selected text
		///</summary>

		public void InsertParentheses()
		{
			if (SelectionLength == 0)
			{
				SelectedText = "()";
				SelectionStart -= 1;
			}
			else
			{
				int start = SelectionStart;
				int length = SelectionLength;

				//for undo
				SelectionLength = 0;
				SelectionStart = start;
				SelectedText = "(";

				//for undo
				SelectionStart += length;
				SelectedText = ")";
			}
		}

		///<summary>
		///Inserts parentheses ellipsis (...)
		///</summary>
		public void InsertParenthesesWithEllipsis()
		{
			SelectedText = "(…)";
		}

		///<summary>
		///Insert soft hyphen into text control.
		///</summary>
		public void InsertSoftHyphen()
		{
			SelectedText = '\x00AD'.ToString(); // U+00AD || soft hyphen '­' (173)
		}

		///<summary>
		///Inserts two upper quotes
		///</summary>
		public void InsertUpperQuotes()
		{
			if (SelectionLength == 0)
			{
				SelectedText = "“”";
				SelectionStart -= 1;
			}
			else
			{
				int start = SelectionStart;
				int length = SelectionLength;

				//for undo
				SelectionLength = 0;
				SelectionStart = start;
				SelectedText = "“";

				//for undo
				SelectionStart += length;
				SelectedText = "”";
			}
		}

		///<summary>
		///Inserts two single upper quotes
		///</summary>
		public void InsertUpperQuotesSingle()
		{
			if (SelectionLength == 0)
			{
				SelectedText = "‘’";
				SelectionStart -= 1;
			}
			else
			{
				int start = SelectionStart;
				int length = SelectionLength;

				//for undo
				SelectionLength = 0;
				SelectionStart = start;
				SelectedText = "‘";

				//for undo
				SelectionStart += length;
				SelectedText = "’";
			}
		}

		/// <summary>
		/// Inserts a zero-width space
		/// </summary>
		public void InsertZeroWidthBreakOpportunity()
		{
			SelectedText = '\u200B'.ToString(); //U+200B  
		}

		///<summary>
		///Shows char map
		///</summary>
		public void ShowCharMap()
		{
			try
			{
				// Runs the system character map through the shell; if it cannot start, the
				// exception is logged and the user is told.
				Process.Start("Charmap");
			}
			catch (Exception e)
			{
				ApplicationInsights.Telemetry.TrackException(e);

				MessageBox.Show(TopLevelControl, Strings.CharmapNotInstalled, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

			}
		}

        #region Public Methods

        ///<summary>
        ///Gets spell check information of the mouse click position. If the mouse does not belong to a spell checked word, it returns null.
        ///</summary>
        public SpellSuggestionInfo GetSpellSuggestionInfo()
		{
			//Position of the pointer.
			var mousePointerPosition = PointToClient(Control.MousePosition);
			int xy = mousePointerPosition.Y;
			// Packs the client point as Y in the high 16 bits and X in the low 16 bits. For
			// example, X=30 and Y=5 gives (5 << 16) + 30 = 327710.
			xy = (xy << 16) + mousePointerPosition.X;
			//Determines the line and column under the pointer
			fnt.TerMousePos(xy, true);

			return GetSpellSuggestionInfo(MouseLine, MouseCol);
		}

		///<summary>
		///Gets spell check information of the given position. If the given position does not belong to a spell checked word, it returns null.
		///</summary>
		public SpellSuggestionInfo GetSpellSuggestionInfo(int lineNumber, int columnNumber)
		{
			if (lineNumber < 0 || lineNumber >= TotalLines)
				return null;

			// A column equal to the line length is outside the text, so a position just after the
			// last character returns null.
			int lineLength = text[lineNumber].len;
			if (columnNumber < 0 || columnNumber >= lineLength)
				return null;

			//open font array
			var cfmt = fnt.OpenCfmt(lineNumber);

			//Get text style via array
			var FontId = cfmt[columnNumber];

			//Only words marked as misspelled have suggestions
			if (fnt.False(TerFont[FontId].flags & NoProofingLanguageId))
			{
				fnt.CloseCfmt(lineNumber);
				return null;
			}

			var info = new SpellSuggestionInfo(this);
			info.LineNumber = lineNumber;

			//Search backwards for the beginning of the word
			int i = columnNumber - 1;
			for (; i >= 0; --i)
			{
				FontId = cfmt[i];
				if (fnt.False(TerFont[FontId].flags & NoProofingLanguageId)) //Break condition reached
				{
					break;
				}
			}

			// The loop stops on the first unmarked character, or at -1 if the word starts the
			// line, so the start index is one past that point.
			info.WordIndex = i + 1; //Set the start of the word to be checked

			info.LCID = TerFont[cfmt[info.WordIndex]].lang; //Language identifier

			int wordLength = 0; //length of the word

			//Search forwards until the end of the word
			for (i = info.WordIndex; i < lineLength; ++i, ++wordLength) 
			{
				FontId = cfmt[i];
				if (fnt.False(TerFont[FontId].flags & NoProofingLanguageId)) //Break condition reached
				{
					break;
				}
			}

			// The format array has to be closed after every OpenCfmt. Here it is released before
			// the word text is read, because only cfmt needed it.
			fnt.CloseCfmt(lineNumber);

			//Get the word
			char[] lineChars = text[lineNumber].txt;
			info.Word = new System.String(lineChars, info.WordIndex, wordLength);

			return info;
		}

		#endregion

		#region Methods

		///<summary>
		///Splits a line into individual words. The index of the word is the position within the line.
		///</summary>
		internal List<SpellCheckWord> GetWordList(string lineText)
		{
			var textToSpell = new List<SpellCheckWord>();

			// Null or empty input gives an empty list, never null.
			if (String.IsNullOrEmpty(lineText))
				return textToSpell;

			var matches = _splitWordRegex.Matches(lineText);
			if (matches.Count == 0)
				return textToSpell;

			foreach (System.Text.RegularExpressions.Match match in matches)
			{
				bool allUpperCase = false;
				var buffer = new StringBuilder(match.Value);
				// The offset follows the trimmed word, so the index points at its first letter or
				// digit in the line. For example, the match "(word)" at 10 becomes "word" at 11.
				int offset = match.Index;

				while (buffer.Length != 0) 
				{
					//Remove leading characters that are not letters or numbers
					var c = buffer[0];
					if (Char.IsLetterOrDigit(c))
					{
						//Reached a letter or number, break out of the loop
						break;
					}
					buffer.Remove(0, 1);
					++offset;
				}

				while (buffer.Length != 0) 
				{
					//Remove trailing characters that are not letters or numbers
					var c = buffer[buffer.Length - 1];
					if (Char.IsLetterOrDigit(c))
					{
						//Reached a letter or number, break out of the loop
						break;
					}
					buffer.Remove(buffer.Length - 1, 1);
				}

				//Ignore all-uppercase words
				for (int i = 0; i < buffer.Length; i++)
				{
					// Despite its name, allUpperCase ends up true when any letter is not
					// uppercase; words with only uppercase letters, digits or no letters are
					// skipped.
					if (Char.IsLetter(buffer[i]) && !Char.IsUpper(buffer[i]))
						allUpperCase = true;
				}
				if (!allUpperCase)
					continue;

				// Words that match the URL pattern after trimming are never spell-checked.
				if (System.UriUtility.UrlRegex.IsMatch(buffer.ToString()))
				{
					continue; //Disabled spell check for url
				}

				textToSpell.Add(new SpellCheckWord(buffer.ToString(), offset));
			}

			return textToSpell;
		}

		///<summary>
		///Spell checking of a specified line.
		///</summary>
		internal bool PerformAutoSpellCheck(int lineNumber)
		{
            bool disableSpellCheckUntilNextEdit = false;
			int lineLength = text[lineNumber].len;
			if (lineLength == 0)
				return true;

			// Lines are skipped only when bit 0x2000000 of TerFlags8 is set and the paragraph
			// format has a bit of 0x3000 set; returning true still counts as a completed check for
			// the caller.
			if (fnt.True(TerFlags8 & 0x2000000) && fnt.True(PfmtId[text[lineNumber].pfmt].flags & 0x3000))
				return true; //Spell checking is not performed for deleted or exclude paragraphs.

			//Existing misspelling marks of the line are removed before the line is checked again.
			var cfmt = fnt.OpenCfmt(lineNumber);
			int lastFont = -1;
			int noSpellcheckStyle = 0;
			for (int i = 0; i < lineLength; i++)
			{
				int fontIndex = cfmt[i];
				if (fnt.True(TerFont[fontIndex].flags & NoProofingLanguageId))
				{
					// SetFontFlags is called once per run of equal font ids, not once per
					// character, because consecutive characters usually share a font. For example,
					// ten characters in font 7 cost one call.
					if (fontIndex != lastFont)
					{
						noSpellcheckStyle = fnt.SetFontFlags((ushort)fontIndex, NoProofingLanguageId, false);
						lastFont = fontIndex;
					}
					cfmt[i] = (ushort)noSpellcheckStyle;
				}
			}

			//Text of the line
			var lineText = new string(text[lineNumber].txt, 0, text[lineNumber].len);

			//Split by list of word separators to create a list of words to be checked
			int prevIndex = -1;
			int prevLang = -1;

			var wordList = GetWordList(lineText);
			foreach (var word in wordList)
			{
				bool spaceOrLanguageEnd = false;
				int lastcharLang = -1;

				for (int i = 0; i < word.Text.Length; i++)
				{
					ushort fontIndex = cfmt[word.Index + i];

					// Font 0 and the font already accepted for this word need no further tests, so
					// only the first character's language is taken from them.
					if (fontIndex == 0 || fontIndex == prevLang)
					{
						if (lastcharLang == -1)
							lastcharLang = TerFont[fontIndex].lang;
					} 
					else 
					{
						// Reaching again a font that earlier ended a word means the word continues
						// inside the same excluded run, so it is skipped as well.
						if (fontIndex == prevIndex)
						{
							spaceOrLanguageEnd = true; // Hyperlink finished.
							break;
						}
						
						// A word is skipped if any of its characters is in a hyperlink field,
						// hidden text, a field when bit 0x800000 of TerFlags7 is set, or a style
						// with a bit of 0x2B0 set.
						if (!(TerFont[fontIndex].FieldId != (int)TerFieldCode.TROSEFHYPER && !fnt.HiddenText(fontIndex) && (fnt.False(TerFlags7 & 0x800000) || TerFont[fontIndex].FieldId <= 0)) || fnt.True(TerFont[fontIndex].style & 0x2B0)) // hidden text, fields and hyperlinks should not get a spellcheck
						{
							//A font that must not be spell-checked has been reached.
							prevIndex = fontIndex;
							spaceOrLanguageEnd = true;
							break;
						}

						prevLang = fontIndex;
						if (lastcharLang == -1)
						{
							lastcharLang = TerFont[fontIndex].lang;
						}
						else if (lastcharLang != TerFont[fontIndex].lang) //different language
						{
							//The break condition has therefore been reached, the check will not be carried out.
							spaceOrLanguageEnd = true;
							break;
						}
					}
				}

				// Words whose language is the no-proofing id are never sent to the spell engine.
				if (spaceOrLanguageEnd || lastcharLang == NoProofingLanguageId)
					continue;

				// Language 0 means no explicit language, so the current default input language is
				// used.
				if (lastcharLang == 0)
					lastcharLang = DefInpLang.Culture.LCID;

				//check if we are editing the word right now (to prevent spellcheck while user edits on it)
				if (EditLine >= 0)
				{
					// A word that holds both the edit position and the cursor is left unchecked
					// and remembered, so it is not flagged while the user is still typing it. Both
					// bounds are inclusive, so a cursor right after the last letter still counts
					// as inside the word.
					if (EditLine == lineNumber && EditCol >= word.Index && EditCol <= word.Index + word.Text.Length)
					{
						if (CurLine == lineNumber && CurCol >= word.Index && CurCol <= word.Index + word.Text.Length)
						{
							disableSpellCheckUntilNextEdit = true;
							EditWordIndex = word.Index;
							EditWordLen = word.Text.Length;

							continue;
						}

						if (EditLine == lineNumber)
						{
							EditLine = -1;
						}
					}
				}
				     
				// A null result from the engine is treated as correct, so words that cannot be
				// checked are never marked.
				var correct = SpellEngine.Spell(this, lastcharLang, word.Text) ?? true;
				if (!correct)
				{
					int lastnoSpellcheckStyle = -1;
					
					//Mark the word as misspelled
					for (int l = 0; l < word.Text.Length; l++)
					{
						int fi = cfmt[word.Index + l];
						if (fi != lastnoSpellcheckStyle)
						{
							noSpellcheckStyle = fnt.SetFontFlags((ushort)fi, NoProofingLanguageId, true);
							lastnoSpellcheckStyle = fi;
						}
						cfmt[word.Index + l] = (ushort)noSpellcheckStyle;
					}
				}
			}

			//free the memory again
			fnt.CloseCfmt(lineNumber);

            // If a word was deferred, the line stays pending and flags2 bit 1 is not set, so the
            // line is checked again later.
            if (disableSpellCheckUntilNextEdit)
            {
				SpellPending = true;
			}
            else
            {
				text[lineNumber].flags2 |= 1;
				// EditLine is reset only once the cursor has left the remembered word.
				if (!WordBeingEdited() && EditLine == lineNumber)
					EditLine = -1;
			}

			return true;
		}

        /// <summary>
        /// True only while both the edit position and the cursor are on the same line and inside
        /// the word recorded by PerformAutoSpellCheck.
        /// </summary>
        private bool WordBeingEdited()
        {
            if (EditLine != CurLine)
                return false;

            // is cursor in the same region as the word we were editing?
			var startIsInWord = EditCol >= EditWordIndex && EditCol <= EditWordIndex + EditWordLen;
            var currectIsInWord = CurCol >= EditWordIndex && CurCol <= EditWordIndex + EditWordLen;
            return startIsInWord && currectIsInWord;
        }
        #endregion

		#region ITextEditor

		int ITextEditor.Bottom => Bottom;

		bool ITextEditor.Enabled => Enabled;

		Point ITextEditor.Location
		{
			get => Location;
			set => Location = value;
		}

		string ITextEditor.Name
		{
			get => Name;
			set => Name = value;
		}

		int ITextEditor.Top
		{
			get => Top;
			set => Top = value;
		}

		bool ITextEditor.Visible
		{
			get => Visible;
			set => Visible = value;
		}

		int ITextEditor.Width
		{
			get => Width;
			set => Width = value;
		}

		#endregion

		public delegate void EventClosing(object Sender);

		public delegate bool EventDoDNS(object Sender, int type, int val, string text);

		public delegate bool EventDrawControl(object Sender, Control ctl, Graphics gr, int x, int y, int width, int height);

		public delegate void EventHypertext(object Sender, ref tc.StrHyperlink link);

		public delegate bool EventMergeData(object Sender, string name, out string data);

		public delegate void EventModified(object Sender);

		public delegate void EventPageCount(object Sender);

		public delegate void EventPreprocess(object Sender, int ActionType, int ActionId);

		public delegate void EventAction(object Sender, int ActionType, int ActionId);

		public delegate void EventPostPaint(object Sender, Graphics gr);

		public delegate void EventReplaceLastWord(object Sender, string LastWord, out bool replace, out string NewText);

		public delegate void EventSetUserField(object Sender, int PageNo, int TextPos);

		public delegate void EventSpellWordReplaced(object Sender, int CharPos, string PrevWord, string NewWord);

		public delegate bool EventTextDrop(object Sender, DataObject data, ref DragDropEffects effects);

		public delegate void EventPageSizeChanging(object Sender, ref int NewPageSize);

		public delegate void EventUpdateStatusbar(object Sender);

		public delegate void EventUpdateToolbar(object Sender);

		public delegate Control EventCreateEmbeddedControl(object Sender, string ClassName, int id);

		public delegate void EventTextDrag(object Sender, ref DragDropEffects effects);

		public delegate void EventPreHtmlAddon(object Sender, object HtmlAddonObject, bool reading);
	}
}
