using NHunspell;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZenlaNia.WordProcessing.SpellCheck
{
    /// <summary>
    /// One Hunspell instance per dictionary, created on first use by a control and disposed when
    /// the last registered control unregisters. Words the user adds are kept in CustomWords and
    /// written to the custom file on Dispose.
    /// </summary>
    internal class SpellChecker : IDisposable
    {
        #region Variables

        List<Control>? _controlRegistrations;
        Hunspell? _hunspell;

        #endregion Variables

        #region Constructor

        public SpellChecker(string dicFilePath, string affFilePath, string? customPath, CultureInfo culture)
        {
            // We allow the custom path to be empty
            DicFilePath = dicFilePath;
            AffFilePath = affFilePath;

            // Only OLDSPELL has this in the path. Since the dic file could be located somwehere else.. where the custom
            // dictionary should not be saved!
            var isOldSpell = DicFilePath.Contains("OLDSPELL");
            // Example: culture en-US gives custom.en-US.txt inside customPath.
            var customFile = "custom." + culture.ToString() + ".txt";
            // Null when no custom path is given or the dictionary is OLDSPELL. Added words then
            // live only in memory.
            CustomDicFilePath = string.IsNullOrEmpty(customPath) || isOldSpell ? null : Path.Combine(customPath!, customFile);
            Culture = culture;
            Init();
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// The path to the file Hunspell can use for suggestions
        /// </summary>
        public string AffFilePath { get; private set; }

        /// <summary>
        /// Returns the culture of the SpellChecker
        /// </summary>
        public CultureInfo Culture { get; private set; }

        /// <summary>
        /// The path to the file with words which were added to the dictionary
        /// </summary>
        public string? CustomDicFilePath { get; private set; }

        /// <summary>
        /// The words from the <see cref="CustomDicFilePath"/>
        /// </summary>
        public List<string>? CustomWords { get; private set; }

        /// <summary>
        /// The path to the file Hunspell can use for suggestions
        /// </summary>
        public string DicFilePath { get; private set; }

        #endregion Properties

        #region Methods

        internal bool? AddCustomWord(Control control, string word)
        {
            Register(control);
            // Kept in CustomWords as well, so a Hunspell instance created again later gets the
            // word back. Duplicates are not checked and are written once per add.
            CustomWords?.Add(word);
            return _hunspell?.Add(word);
        }

        public void Dispose() => Dispose(true);

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _hunspell?.Dispose();
            }

            // if CustomWords contains any word and there is a CustomDicPath
            // lets write words to file
            if (CustomWords!.Any() && !string.IsNullOrEmpty(CustomDicFilePath!))
            {
                var fileWords = File.Exists(CustomDicFilePath) ? File.ReadLines(CustomDicFilePath!).Where(word => !string.IsNullOrWhiteSpace(word) && !CustomWords!.Contains(word)).ToList() : new List<string>();
                File.WriteAllLines(CustomDicFilePath!, CustomWords!.Concat(fileWords).ToList());
            }
        }

        void Init()
        {
            List<string?> words;
            // CustomDicFilePath can be null or empty
            if (!string.IsNullOrEmpty(CustomDicFilePath) && File.Exists(CustomDicFilePath))
                words = File.ReadLines(CustomDicFilePath!).ToList();
            else
                words = new();
            // Blank and whitespace-only lines are dropped when loading.
            CustomWords = words.Where(word => !string.IsNullOrWhiteSpace(word)).ToList()!;
        }

        // We do NOT want to use Hunspell as singleton!
        void Register(Control control)
        {
            // first lets make sure the lazy initalized object in use
            if (_hunspell == null)
            {
                // create hunspell object
                _hunspell = new Hunspell(AffFilePath, DicFilePath);

                // add all known custom words
                foreach (var word in CustomWords!)
                {
                    // Every new instance is given the saved and added words again.
                    _hunspell.Add(word);
                }
            }

            // add new registration to list
            if (_controlRegistrations == null)
            {
                _controlRegistrations = new();
                _controlRegistrations.Add(control);
            }
            else if (!_controlRegistrations.Any(item => item == control))
            {
                _controlRegistrations.Add(control);
            }
        }

        public bool Spell(Control control, string word)
        {
            Register(control);
            return _hunspell!.Spell(word);
        }

        public List<string> Suggest(Control control, string word)
        {
            Register(control);
            return _hunspell!.Suggest(word);
        }

        public void Unregister(Control control)
        {
            if (_controlRegistrations == null) return;

            // if _hunspell is already null
            // set control registration to null and return
            if (_hunspell == null)
            {
                _controlRegistrations = null;
                return;
            }

            // Removes every entry equal by reference to the control.
            _controlRegistrations.RemoveAll(item => item == control);

            // if no control is registered anymore we can dispose the hunspell instance
            if (!_controlRegistrations.Any())
            {
                // The next Spell, Suggest or AddCustomWord creates a fresh instance and restores
                // CustomWords into it.
                _hunspell.Dispose();
                _hunspell = null;
                _controlRegistrations = null;
            }
        }

        #endregion Methods
    }
}
