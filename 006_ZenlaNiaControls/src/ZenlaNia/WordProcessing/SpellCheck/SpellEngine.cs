/*
 * Finds Hunspell dictionary pairs (.dic plus .aff) in a list of folders and creates one
 * SpellChecker for each pair whose file name yields a culture. Spell, suggestion, custom-word and
 * unregister calls go to the checkers whose culture LCID matches. The constructors call Refresh,
 * which can be called again to dispose and rebuild the checker list.
 */
using NHunspell;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZenlaNia.WordProcessing.SpellCheck
{
	public sealed class SpellEngine : IDisposable
	{
		/// <summary>
		/// Replaced on every Refresh; it may be empty but is not null after construction.
		/// </summary>
		List<SpellChecker> _spellCheckers;
		/// <summary>
		/// Null when the single-argument constructor is used, and passed unchanged to each
		/// SpellChecker.
		/// </summary>
		string _customDictionaryPath;
		List<string> _dictionaryFolderPaths;

		public SpellEngine(List<string> dictionaryFolderPaths)
		{
			_dictionaryFolderPaths = dictionaryFolderPaths;
			Refresh();
		}

		public SpellEngine(List<string> dictionaryFolderPaths, string customDictionaryPath)
		{
			_dictionaryFolderPaths = dictionaryFolderPaths;
			_customDictionaryPath = customDictionaryPath;
			Refresh();
		}

		public ReadOnlyCollection<string> DictionaryFolderPaths { get => _dictionaryFolderPaths.AsReadOnly(); }

		public bool? AddCustomWord(Control control, string word, CultureInfo cultureInfo)
		{
			// Only the first checker with the culture's LCID receives the word, while Spell
			// consults all matching ones; null means no checker matches.
			var spellChecker = _spellCheckers.Find(item => item.Culture.LCID == cultureInfo.LCID);
			if (spellChecker == null)
				return null;
			return spellChecker.AddCustomWord(control, word);
		}

		public void Dispose()
			=> Dispose(true);

		void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_spellCheckers != null)
					foreach (var spellChecker in _spellCheckers)
						spellChecker.Dispose();
			}
		}

		public List<CultureInfo> GetAvailableCultures()
			=> _spellCheckers.ConvertAll(item => item.Culture);

		CultureInfo GetCultureFromFileName(string filePath)
		{
			var fileName = Path.GetFileNameWithoutExtension(filePath);
			string cultureName = null;
			if (fileName.Length < 2)
				return null;

			// Examples: "fr" and "en_US" are used whole; "de_DE_frami" has '_' at index 5 and
			// gives "de_DE"; "de_med" has 'd' at index 5 and gives null.
			if (fileName.Length == 2 || fileName.Length == 5)
			{
				cultureName = fileName;
			}
			else if (fileName.Length > 5)
			{
				switch (Char.GetUnicodeCategory(fileName[5]))
				{
					case UnicodeCategory.SpaceSeparator:
					case UnicodeCategory.ConnectorPunctuation:
						cultureName = fileName.Substring(0, 5);
						break;
				}
			}
			else
			{
				// Reached for 3 or 4 characters: "en_x" gives "en", and "enxx" gives null.
				switch (Char.GetUnicodeCategory(fileName[2]))
				{
					case UnicodeCategory.SpaceSeparator:
					case UnicodeCategory.ConnectorPunctuation:
						cultureName = fileName.Substring(0, 2);
						break;
				}
			}
			if (String.IsNullOrEmpty(cultureName))
				return null;
			// Turns "en_US" into "en-US"; an unknown name makes GetCultureInfo throw, which is
			// logged and the file is ignored.
			cultureName = cultureName.Replace('_', '-');
			try
			{
				return CultureInfo.GetCultureInfo(cultureName);
			}
			catch (Exception exception)
			{
				ApplicationInsights.Telemetry.TrackException(exception);
				return null;
			}
		}

		public void Refresh()
		{
			ApplicationInsights.Telemetry.TrackTrace($"{nameof(SpellEngine)} > {nameof(Refresh)}: Start Refreshing", ApplicationInsights.SeverityLevel.Verbose);

			// The old checkers are disposed before replacement, so a refresh with no folders still
			// releases the previous dictionaries.
			_spellCheckers?.ForEach(spellChecker => spellChecker.Dispose());
			_spellCheckers = new List<SpellChecker>();
			if (_dictionaryFolderPaths == null || !_dictionaryFolderPaths.Any())
			{
				ApplicationInsights.Telemetry.TrackTrace($"{nameof(SpellEngine)} > {nameof(Refresh)}: Exiting prematurely, NO dictionary folders provided", ApplicationInsights.SeverityLevel.Verbose);
				return;
			}

			// Keeps each .dic file that has exactly one .aff file with the same base name in the
			// same folder and a culture parsed from its name. The .dic names are then compared
			// ignoring case, so the same dictionary found in two folders loads only once.
			var availableDictionaryPairs = (from folderPath in _dictionaryFolderPaths
											let directoryInfo = new DirectoryInfo(folderPath)
											from dicFilePath in Path2.GetFilesSafe(directoryInfo, "*.dic")
											let affFiles = Path2.GetFilesSafe(directoryInfo, Path.ChangeExtension(dicFilePath.Name, ".aff"))
											where affFiles.Length == 1
											let affFilePath = affFiles[0]
											let culture = GetCultureFromFileName(dicFilePath.FullName)
											where culture != null
											select new { DicFile = dicFilePath, AffFile = affFilePath, Culture = culture })
										   .Distinct(item => item.DicFile.Name, StringComparer.OrdinalIgnoreCase);

			foreach (var availablePathPair in availableDictionaryPairs)
			{
				// A pair that fails to load is logged and skipped, so the remaining dictionaries
				// still load.
				try
				{
					var spellChecker = new SpellChecker(availablePathPair.DicFile.FullName, availablePathPair.AffFile.FullName, _customDictionaryPath, availablePathPair.Culture);
					_spellCheckers.Add(spellChecker);
				}
				catch (Exception ex)
				{
					ApplicationInsights.Telemetry.TrackException(ex);
				}
			}
		}

		public bool? Spell(Control control, int lcid, string word)
		{
			// Several files can map to one LCID, for example en_US and en_US_med; the word counts
			// as correct if any of them accepts it.
			var spellCheckers = _spellCheckers.Where(item => item.Culture.LCID == lcid);
			if (!spellCheckers.Any())
				return null;

			foreach (var spellChecker in spellCheckers)
			{
				if (spellChecker.Spell(control, word))
					return true;
			}
			return false;
		}

		public bool? Spell(Control control, CultureInfo culture, string word)
			=> Spell(control, culture.LCID, word);

		/// <summary>
		/// Merges the suggestions of every checker with that LCID and removes duplicates; the
		/// result is an empty list, not null, when none matches.
		/// </summary>
		public List<string> Suggest(Control control, int lcid, string word)
			=> _spellCheckers.Where(spellChecker => spellChecker.Culture.LCID == lcid)
							 .SelectMany(spellChecker => spellChecker.Suggest(control, word), (spellChecker, suggestion) => suggestion)
							 .Distinct()
							 .ToList();

		public List<string> Suggest(Control control, CultureInfo culture, string word)
			=> Suggest(control, culture.LCID, word);

		public void Unregister(Control control)
		{
			// Goes to every checker whatever its culture.
			foreach (var spellChecker in _spellCheckers)
				spellChecker.Unregister(control);
		}
	}
}
