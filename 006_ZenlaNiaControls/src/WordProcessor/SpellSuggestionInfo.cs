/*
 * Describes one misspelled word found by the word processor's spell check, and lets a caller fetch
 * suggestions for it or replace it. The position and word properties have internal setters, so
 * they are filled in within this assembly before the object is handed out. Suggestions are
 * requested from the control's SpellEngine at most once and then cached. Correct edits the line's
 * character buffer in place and records undo for the removed span and the inserted span. It then
 * fires the modified and replaced events and repaints.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Provides information on which spell check suggestions are available for a
	/// given word in the word processor.
	/// </summary>
	public class SpellSuggestionInfo
	{
		private bool         _suggestionsLookupDone;
		private List<string> _suggestions;

		internal SpellSuggestionInfo(WordProcessorControl wordProcessor)
		{
			WordProcessor = wordProcessor;
		}

		/// <summary>
		/// Retrieves the word processor's culture for the misspelled word.
		/// </summary>
		public CultureInfo Culture
		{
			// Built from LCID on every read. Unlike CharacterAttributes, there is no fallback
			// here, so an id the platform does not recognise makes GetCultureInfo throw.
			get { return CultureInfo.GetCultureInfo(LCID); }
		}

		internal int LCID { get; set; }

		/// <summary>
		/// Gets the index of the line of the misspelled word.
		/// </summary>
		public int LineNumber { get; internal set; }

		/// <summary>
		/// Gets the word processor's suggestion on how to correct a misspelled word.
		/// </summary>
		public List<string> Suggestions
		{
			get
			{
				if (!_suggestionsLookupDone)
				{
					// The flag is set before the lookup. A missing WordProcessor or SpellEngine, a
					// null result, or an exception from Suggest therefore yields null on this read
					// and on every later one.
					_suggestionsLookupDone = true;

					if (WordProcessor is not null && WordProcessor.SpellEngine is not null)
						_suggestions = WordProcessor.SpellEngine.Suggest(WordProcessor, LCID, Word);
				}

				return _suggestions;
			}
		}

		/// <summary>
		/// Gets the misspelled word.
		/// </summary>
		public string Word { get; internal set; }

		/// <summary>
		/// Gets the index of the first character of the misspelled word,
		/// starting with index zero for the first character of a line.
		/// </summary>
		public int WordIndex { get; internal set; }

		/// <summary>
		/// Gets the word processor that initiated the spell check.
		/// </summary>
		public WordProcessorControl WordProcessor { get; private set; }


		/// <summary>
		/// Corrects the misspelled word in the word processor to the given
		/// correction.
		/// </summary>
		/// <param name="correction">The string used to correct the misspelled
		/// word in the word processor.</param>
		public void Correct(string correction)
		{
			// Do not allow the correction to exceed the word processor line length. Although
			// lines beyond this point are always visible it's probably better to give the user
			// a chance to correct their mistake instead of incurring what may seem to be a loss
			// of text.
			var lengthDelta = correction.Length - Word.Length;
			// For example, a 5-letter word corrected to 7 letters gives a delta of 2. If the line
			// holds 79 characters and LineWidth is 80, then 79 + 2 exceeds it and nothing is
			// changed. Equal lengths skip the check entirely.
			if(lengthDelta != 0 && WordProcessor.text[LineNumber].len + lengthDelta > WordProcessor.LineWidth)
				return;

			//
			// Perform the correction.
			//

			// Save the misspelled word for undo
			WordProcessor.TerSaveUndo(LineNumber, WordIndex, LineNumber,
				WordIndex + Word.Length, 'D');

			// Move to make way for the correction, if necessary
			if(lengthDelta < 0)
				WordProcessor.edit.MoveLineData(LineNumber, WordIndex, Math.Abs(lengthDelta), 'D');
			// The line data is shifted at WordIndex by the size of the length difference, with 'D'
			// when the correction is shorter and 'B' when it is longer. For example, replacing a
			// 6-letter word with 4 letters shifts by 2, so the correction then fits exactly at
			// WordIndex.
			if(lengthDelta > 0)
				WordProcessor.edit.MoveLineData(LineNumber, WordIndex, Math.Abs(lengthDelta), 'B');

			// Replace the characters of the correction
			char[] chars = WordProcessor.text[LineNumber].txt;
			// Overwrites the characters from WordIndex onward; this relies on the shift above
			// having made the span exactly correction.Length long.
			for(int iChar = 0;iChar < correction.Length;iChar++)
				chars[WordIndex + iChar] = correction[iChar];

			// Records the inserted span once the new text is in place, pairing it with the
			// deletion record that was taken before any character moved.
			WordProcessor.TerSaveUndo(LineNumber, WordIndex, LineNumber, WordIndex
				+ correction.Length, 'I');

			WordProcessor.TerArg.modified++;
			WordProcessor.FireModified(WordProcessor);
			// The event receives the absolute position of the word's first character, along with
			// the old text and the new text.
			WordProcessor.FireSpellWordReplaced(WordProcessor, WordProcessor.TerRowColToAbs(LineNumber, WordIndex), Word, correction);

			// Repaint the document
			tc.ResetUintFlag(ref WordProcessor.text[LineNumber].flags2, 1);
			// The repaint runs after the text has changed and the line's flags2 value has been
			// reset.
			WordProcessor.edit.PaintTer();
		}
	}
}
