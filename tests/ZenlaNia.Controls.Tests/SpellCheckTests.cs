/*
 * Tests SpellEngine against affix and dictionary file pairs that each test writes to a fresh
 * temporary folder and deletes at its end. The tests cover culture discovery, checking,
 * suggestions and custom words, in memory and saved to a custom-word file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZenlaNia.WordProcessing.SpellCheck;

namespace ZenlaNia.Controls.Tests
{
	public class SpellCheckTests
	{
		private static string MakeDictionaries()
		{
			// A GUID in the folder name keeps each run's files apart from every other run.
			var folder = Path.Combine(Path.GetTempPath(), "SpellCheckTest" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			// The suffix rule S appends "s" with no stripping, so a word flagged /S also accepts
			// its plural.
			File.WriteAllText(Path.Combine(folder, "en_US.aff"), "SET UTF-8\nTRY esianrtolcdugmphbyfvkwz\n\nSFX S Y 1\nSFX S 0 s .\n");
			// The first line gives the word count, 3; "hello/S" carries the S flag from the affix
			// file.
			File.WriteAllText(Path.Combine(folder, "en_US.dic"), "3\nhello/S\nworld\nword\n");
			// A dictionary without its affix file, and one whose name gives no culture, are left out.
			File.WriteAllText(Path.Combine(folder, "de_DE.dic"), "1\nhallo\n");
			File.WriteAllText(Path.Combine(folder, "xxxxxxx.dic"), "1\nhallo\n");
			File.WriteAllText(Path.Combine(folder, "xxxxxxx.aff"), "SET UTF-8\n");
			return folder;
		}

		[Fact]
		public void WordsAreCheckedAndCorrectedPerCulture()
		{
			var folder = MakeDictionaries();
			using (var control = new Control())
			using (var engine = new SpellEngine(new List<string> { folder }))
			{
				var english = CultureInfo.GetCultureInfo("en-US");

				// Only en-US is listed: de_DE lacks its affix file and xxxxxxx names no culture.
				Assert.Equal(new[] { english }, engine.GetAvailableCultures());
				Assert.True(engine.Spell(control, english, "hellos"));
				Assert.False(engine.Spell(control, english, "helo"));
				Assert.Contains("hello", engine.Suggest(control, english, "helo"));
				// A culture with no loaded dictionary gives null, not false.
				Assert.Null(engine.Spell(control, CultureInfo.GetCultureInfo("de-DE"), "hallo"));

				// This engine was given no custom-word folder, yet the added word is accepted at
				// once.
				Assert.True(engine.AddCustomWord(control, "zenla", english));
				Assert.True(engine.Spell(control, english, "zenla"));
			}
			Directory.Delete(folder, true);
		}

		[Fact]
		public void AWordAddedWhereTwoDictionariesShareTheCultureIsSaved()
		{
			var folder = MakeDictionaries();
			// The copies give en-US a second dictionary, so the added word must not be written
			// once per dictionary.
			File.Copy(Path.Combine(folder, "en_US.aff"), Path.Combine(folder, "en_US_large.aff"));
			File.Copy(Path.Combine(folder, "en_US.dic"), Path.Combine(folder, "en_US_large.dic"));
			var customFile = Path.Combine(folder, "custom.en-US.txt");
			File.WriteAllText(customFile, "zenla\n");
			using (var control = new Control())
			using (var engine = new SpellEngine(new List<string> { folder }, folder))
				Assert.True(engine.AddCustomWord(control, "garvetro", CultureInfo.GetCultureInfo("en-US")));

			// The file is read after the engine is disposed; the new word follows the existing
			// one, and it appears once.
			Assert.Equal(new[] { "zenla", "garvetro" }, File.ReadAllLines(customFile));
			Directory.Delete(folder, true);
		}

		[Fact]
		public void AWordAddedBeforeARefreshIsSaved()
		{
			var folder = MakeDictionaries();
			using (var control = new Control())
			using (var engine = new SpellEngine(new List<string> { folder }, folder))
			{
				Assert.True(engine.AddCustomWord(control, "garvetro", CultureInfo.GetCultureInfo("en-US")));
				// Refresh reloads the dictionaries after the word was added; the saved word must
				// survive it.
				engine.Refresh();

				// The file name is built from the culture name in the folder passed as the second
				// constructor argument.
				Assert.Equal(new[] { "garvetro" }, File.ReadAllLines(Path.Combine(folder, "custom.en-US.txt")));
			}
			Directory.Delete(folder, true);
		}
	}
}
