// Stands in for NHunspell.Hunspell (the NHunspell library is not served): spell checking and
// suggestions from a Hunspell .aff/.dic pair, done by WeCantSpell.Hunspell.
using System;
using System.Collections.Generic;
using System.Linq;
using WeCantSpell.Hunspell;

namespace NHunspell
{
	public class Hunspell : IDisposable
	{
		private WordList _wordList;

		// WeCantSpell measures Hunspell's time limits on the wall clock, where Hunspell counts the process's own
		// CPU time: on a busy machine the first suggestion came back empty, so the limits are twenty times as long.
		private static readonly QueryOptions SuggestOptions = Widened(new QueryOptions());

		private static QueryOptions Widened(QueryOptions options)
		{
			options.TimeLimitSuggestGlobal = TimeSpan.FromTicks(options.TimeLimitSuggestGlobal.Ticks * 20);
			options.TimeLimitSuggestStep = TimeSpan.FromTicks(options.TimeLimitSuggestStep.Ticks * 20);
			options.TimeLimitCompoundSuggest = TimeSpan.FromTicks(options.TimeLimitCompoundSuggest.Ticks * 20);
			options.TimeLimitCompoundCheck = TimeSpan.FromTicks(options.TimeLimitCompoundCheck.Ticks * 20);
			return options;
		}

		/// <summary>
		/// Loads the affix file and the dictionary (note the order: affix first).
		/// </summary>
		public Hunspell(string affFile, string dictFile)
		{
			// WordList takes the dictionary first and the affix file second.
			_wordList = WordList.CreateFromFiles(dictFile, affFile);
		}

		/// <summary>
		/// Adds a word to the run-time dictionary; true when it was added.
		/// </summary>
		public bool Add(string word)
		{
			CheckDisposed();
			return _wordList.Add(word);
		}

		public bool Spell(string word)
		{
			CheckDisposed();
			return _wordList.Check(word);
		}

		public List<string> Suggest(string word)
		{
			CheckDisposed();
			return _wordList.Suggest(word, SuggestOptions).ToList();
		}

		public void Dispose()
		{
			_wordList = null;
		}

		private void CheckDisposed()
		{
			if (_wordList == null) throw new ObjectDisposedException(nameof(Hunspell));
		}
	}
}
