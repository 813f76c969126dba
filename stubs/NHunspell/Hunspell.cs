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
			return _wordList.Suggest(word).ToList();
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
