/*
 * Turns the tagged placeholders in the active Word document into the add-in's own placeholders,
 * linked to project references. A macro returns the placeholder ranges. For each range, every
 * brace token with #number in its Custom1 text is resolved by sequence number against the project.
 * If the number is not in the project, a temporary reference is created once per number and titled
 * with the raw token. Each range is shelved as a new WordPlaceholder together with its references
 * and parsed insert parameters, and UnshelveItems applies them only after all ranges are done.
 * Progress goes out through OnProgress and ends with a CLOSE message.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Gibraltar.Agent;
using ZenlaNia.Garvetro.WordAddIn.Interop;
using SWord = Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Word;
using ZenlaNia.Garvetro.Citations;
using static ZenlaNia.Garvetro.WordAddIn.Interop.VBABridge;
using static ZenlaNia.Garvetro.WordAddIn.Interop.WordMacro;
namespace ZenlaNia.Garvetro.WordAddIn
{
    class GarvetroTaggedPlaceholderConverter : CitationConverter
    {
        #region Constructors
        internal GarvetroTaggedPlaceholderConverter(DocumentWrapper wrapper) : base(wrapper)
        {

        }
        #endregion

        #region Methods

        internal override void Convert(Document document)
        {
            void OnProjectSavingProgressChanged(object s, System.ComponentModel.ProgressChangedEventArgs e)
            {
                OnProgress(e);
            };

            // This local handler relays ConvertProgressChanged to OnProgress. The finally block
            // removes it, so repeated conversions do not stack subscriptions.
            ConvertProgressChanged += OnProjectSavingProgressChanged;

            try
            {
                OnProgress(new System.ComponentModel.ProgressChangedEventArgs(-1, Resources.WordAddIn.ConvertCitationsProgress));

                // The macro runs on WordEngine.ActiveDocumentWrapper.Document. A null result ends
                // the conversion, but the finally block still unsubscribes, clears shelved items
                // and sends CLOSE.
                var ranges = RunMacro<WordRangeCollection>(WordEngine.ActiveDocumentWrapper.Document, WordMacro.GetGarvetroPlaceholders, null, null, null);

                if (ranges == null) return;

                // Use For instead of Foreach to prevent error, when ranges collection changes during itterration.
                var list = new List<WordRange>();

                for (int i = 0; i < ranges.Count; i++)
                {
                    list.Add(ranges.GetRangeAtIndex(i));
                }

                for (int i = 0; i < list.Count; i++)
                {
                    var wordRange = list[i];
                    var references = new List<Reference>();

                    if (Environment.VerboseLogging)
                    {
                        Log.Verbose(string.Empty, "ConvertTaggedPlaceholder", "Text: {0}", wordRange.Custom1);
                    }

                    // Lazy quantifiers keep adjacent tokens apart: "{Smith #12}{Lee #7}" yields
                    // 12, then 7. Because the dot does not match a newline, a token split across
                    // lines is not found.
                    var placeholderRegex = new Regex(@"\{.*?#(?<SEQUENCENUMBER>\d+).*?\}");

                    foreach (Match m in placeholderRegex.Matches(wordRange.Custom1))
                    {
                        // \d+ always gives digits, but a number too large for int fails TryParse,
                        // and that token is skipped.
                        if (!int.TryParse(m.Groups["SEQUENCENUMBER"].Value, out int sequenceNumber)) continue;
                        var reference = Project.References.FindSequenceNumber(sequenceNumber);

                        if (reference == null)
                        {
                            if (Environment.VerboseLogging)
                            {
                                Log.Verbose(string.Empty, "ConvertTaggedPlaceholder", "SequenceNumber not found in project: {0}", sequenceNumber);
                            }

                            // Temporary references are keyed by the number as a string, so every
                            // token with the same unknown number shares one Reference.
                            var tempRef = GetTemporaryReference(sequenceNumber.ToString());

                            if (tempRef != null)
                            {
                                reference = tempRef;
                            }
                            else
                            {
                                // On the first miss for a number, a new Reference titled with the
                                // whole matched token, e.g. "{Smith #12}", is registered for
                                // reuse.
                                reference = new Reference(Project);
                                reference.Title = m.Value;
                                AddTemporaryReferences(sequenceNumber.ToString(), reference);
                            }
                        }
                        else
                        {
                            if (Environment.VerboseLogging)
                            {
                                Log.Verbose(string.Empty, "ConvertTaggedPlaceholder", "SequenceNumber found in project: {0}", reference.Title);
                            }
                        }

                        references.Add(reference);
                    }

                    // Create CitavPlaceholders
                    var placeholder = new WordPlaceholder(Publication);

                    // Multiline lets $ match before each newline, so this is true when any line of
                    // Custom1 ends in whitespace. In that case the range loses its last character
                    // before it is shelved.
                    if (Regex.IsMatch(wordRange.Custom1, @"\s$", RegexOptions.Multiline)) wordRange.Range.End -= 1;

                    // Add CitavPlaceholders
                    ShelvePlaceholders(placeholder, wordRange.Range);

                    // Add Entries and Parameters
                    if (!InsertParameters.TryParse(wordRange.Custom1, out var parameter))
                        parameter = new List<InsertParameters>();

                    // Next with Count 1 is the character right after the range. A ")" there sets
                    // NoPar on every parameter.
                    Range nextRange = wordRange.Range.Next(Unit: WdUnits.wdCharacter, Count: 1);
                    if (nextRange != null && nextRange.Text == ")")
                    {
                        parameter.ForEach(r => r.NoPar = true);
                    }
                    // Count 2 reads the second character after the range, so a ")" one character
                    // further on also sets NoPar.
                    Range prevRange = wordRange.Range.Next(Unit: WdUnits.wdCharacter, Count: 2);
                    if (prevRange != null && prevRange.Text == ")")
                    {
                        parameter.ForEach(r => r.NoPar = true);
                    }

                    // Each InsertParameters is cast to PlaceholderParameters. The placeholder, its
                    // references in token order and the parameters wait on the shelf until
                    // UnshelveItems runs.
                    ShelveEntries(placeholder, references, parameter.ConvertAll(p => (PlaceholderParameters)p));
                }

                // Applies everything shelved in the loop at once. It is reached only when every
                // range was processed without an exception.
                UnshelveItems();

            }
            finally
            {
                // Runs on success, on the early return and on exceptions. ClearShelveItems drops
                // anything still shelved, and "CLOSE" with percentage -1 is the final progress
                // message.
                ConvertProgressChanged -= OnProjectSavingProgressChanged;
                ClearShelveItems();
                OnProgress(new System.ComponentModel.ProgressChangedEventArgs(-1, "CLOSE"));
            }
        }

        /// <summary>
        /// Asks a Yes/No question that names the project; only a Yes answer returns true.
        /// </summary>
        internal override bool ShowConvertConfirmMessage()
        {
            return WordEngine.ShowInformationMsgBox(String.Format(Resources.WordAddIn.ConvertGarvetroPlaceholder_QuestionBeforeConvertStart, Project.Name), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
        #endregion
    }
}
