/*
 * Collects word and character statistics for a wrapped document and splits them into citation
 * placeholders, bibliography and remaining text. Calculate must run before the count properties
 * mean anything; they start at zero and are overwritten on each run. ToString formats the counts
 * as a German report, and GetNumberOfCitations counts placeholder entries for one reference. A
 * Coleman-Liau style score is computed from the document's words. Dispose calls Observe(false),
 * whose body is empty.
 */
using Microsoft.Office.Interop.Word;
using ZenlaNia.Garvetro.Citations;
using System;
using System.Linq;
using System.Text;

namespace ZenlaNia.Garvetro.WordAddIn
{
    internal class PublicationInformation : IDisposable
    {
        private DocumentWrapper _documentWrapper;

        internal PublicationInformation(DocumentWrapper documentWrapper)
        {
            _documentWrapper = documentWrapper;
        }

        /// <summary>
        /// All count properties can be set only from inside the class, and Calculate assigns them.
        /// </summary>
        internal int BibliographyCharactersCount { get; private set; } = 0;
        internal int BibliographyCharactersCountWithSpaces { get; private set; } = 0;
        internal int BibliographyWordsCount { get; private set; } = 0;
        internal int DocumentWordsCount { get; private set; } = 0;
        internal int DocumentCharsCount { get; private set; } = 0;
        internal int DocumentCharsCountWithSpaces { get; private set; } = 0;
        internal int DocumentWithPublicationWordsCount { get; private set; } = 0;
        internal int DocumentWithPublicationCharsCount { get; private set; } = 0;
        internal int DocumentWithPublicationCharsCountWithSpaces { get; private set; } = 0;
        internal int QuotedReferencesCount { get; private set; } = 0;
        internal int PlaceholdersCharactersCount { get; private set; } = 0;
        internal int PlaceholdersCharactersCountWithSpaces { get; private set; } = 0;
        internal int PlaceholdersWordsCount { get; private set; } = 0;

        /// <summary>
        /// Coleman-Liau style score over 100-word blocks; trailing words that do not fill a block
        /// are left out.
        /// </summary>
        /// <summary>
        /// Counts words and characters of the whole main text, of the citations in it and of its
        /// bibliography; the document's own counts are the whole text less both.
        /// </summary>
        internal void Calculate(System.ComponentModel.BackgroundWorker worker)
        {
            // These three totals cover the whole content, citations and bibliography included, and
            // are the base that the later subtractions start from.
            var content = _documentWrapper.Document.Content;
            DocumentWithPublicationWordsCount = content.ComputeStatistics(WdStatistic.wdStatisticWords);
            DocumentWithPublicationCharsCount = content.ComputeStatistics(WdStatistic.wdStatisticCharacters);
            DocumentWithPublicationCharsCountWithSpaces = content.ComputeStatistics(WdStatistic.wdStatisticCharactersWithSpaces);

            // Resetting here keeps the counts of an earlier run from being added to when the loop
            // accumulates.
            PlaceholdersWordsCount = PlaceholdersCharactersCount = PlaceholdersCharactersCountWithSpaces = 0;
            BibliographyWordsCount = BibliographyCharactersCount = BibliographyCharactersCountWithSpaces = 0;
            QuotedReferencesCount = 0;

            var publication = _documentWrapper.Publication;
            if (publication != null)
            {
                var placeholders = publication.WordPlaceholders.ToList();
                for (int i = 0; i < placeholders.Count; i++)
                {
                    var range = placeholders[i].GetRangeSave();
                    // Placeholders without a range, or outside the main text such as in footnotes,
                    // add nothing, matching the main-text totals above.
                    if (range != null && range.StoryType == WdStoryType.wdMainTextStory)
                    {
                        PlaceholdersWordsCount += range.ComputeStatistics(WdStatistic.wdStatisticWords);
                        PlaceholdersCharactersCount += range.ComputeStatistics(WdStatistic.wdStatisticCharacters);
                        PlaceholdersCharactersCountWithSpaces += range.ComputeStatistics(WdStatistic.wdStatisticCharactersWithSpaces);
                    }
                    // Progress is the share of placeholders handled: with 3 placeholders it
                    // reports 33, 66 and 100. The loop body never runs with a zero count, so there
                    // is no division by zero.
                    worker?.ReportProgress((i + 1) * 100 / placeholders.Count);
                }
                // Counts distinct reference ids over the entries of all placeholders, including
                // those outside the main text, and skips entries whose Reference is null.
                QuotedReferencesCount = placeholders.SelectMany(placeholder => placeholder.Entries)
                    .Where(entry => entry.Reference != null)
                    .Select(entry => entry.ReferenceId)
                    .Distinct()
                    .Count();

                // Without a bibliography or its content control, the bibliography counts stay at
                // zero.
                var bibliographyRange = publication.Bibliography?.ContentControl?.Range;
                if (bibliographyRange != null)
                {
                    BibliographyWordsCount = bibliographyRange.ComputeStatistics(WdStatistic.wdStatisticWords);
                    BibliographyCharactersCount = bibliographyRange.ComputeStatistics(WdStatistic.wdStatisticCharacters);
                    BibliographyCharactersCountWithSpaces = bibliographyRange.ComputeStatistics(WdStatistic.wdStatisticCharactersWithSpaces);
                }
            }

            // Example: 5000 words in all, 300 in placeholders and 700 in the bibliography give
            // 4000. Without a publication, the document counts equal the totals.
            DocumentWordsCount = DocumentWithPublicationWordsCount - PlaceholdersWordsCount - BibliographyWordsCount;
            DocumentCharsCount = DocumentWithPublicationCharsCount - PlaceholdersCharactersCount - BibliographyCharactersCount;
            DocumentCharsCountWithSpaces = DocumentWithPublicationCharsCountWithSpaces - PlaceholdersCharactersCountWithSpaces - BibliographyCharactersCountWithSpaces;
        }

        /// <summary>
        /// Character and sentence counts are summed per Word word range. The averages use integer
        /// division, so blocks of 480 and 520 characters give 500, and the term 0.0588 × 500 adds
        /// 29.4. Fewer than 100 words give 0.
        /// </summary>
        private double CalculateColemanLiauIndex()
        {
            int wordNumber = 0;
            var totalCharacters = new System.Collections.Generic.List<int>();
            var totalSentences = new System.Collections.Generic.List<int>();

            int characters = 0;
            int sentences = 0;

            foreach (Range range in _documentWrapper.Document.Words)
            {
                characters += range.ComputeStatistics(WdStatistic.wdStatisticCharacters);
                sentences += range.Sentences.Count;
                wordNumber++;

                // Every 100th word closes a block and stores its totals before the character
                // counter restarts.
                if (wordNumber % 100 == 0)
                {
                    totalCharacters.Add(characters);
                    totalSentences.Add(sentences);
                    characters = 0;
                }
            }

            if (totalCharacters.Count == 0) return 0;

            var averageCharacters = totalCharacters.Sum() / totalCharacters.Count;
            var averageSentences = totalSentences.Sum() / totalSentences.Count;
            return (0.0588 * averageCharacters) - (0.296 * averageSentences) - 15.8;
        }

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposing is true only when called from Dispose(), where finalization is also
        /// suppressed, and Observe(false) is called only in that case.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Observe(false);
            }
        }

        #endregion IDisposable

        /// <summary>
        /// Counts entries, not placeholders, so a placeholder citing the reference twice adds 2.
        /// Placeholders with an AssociateWithPlaceholderTag are included only when their first
        /// entry is PersonOnly, and First() needs such a placeholder to have at least one entry.
        /// </summary>
        internal int GetNumberOfCitations(Reference reference)
        {
            if (reference is null) return 0;

            var placeholders = _documentWrapper.Publication.WordPlaceholders
                .Where(placeholder => string.IsNullOrEmpty(placeholder.AssociateWithPlaceholderTag) ||// placeholder is not associated with footnote
                                           placeholder.Entries.First().PersonOnly) // placeholder is footnote and showing only the author name (will be processed independent)
                .SelectMany(placeholder => placeholder.Entries, (placeholder, placeholderEntry) => new { placeholder, placeholderEntry })
                .Where(a => a.placeholderEntry.ReferenceId == reference.Id)
                .Select(a => a.placeholderEntry);

            return placeholders.Count();
        }

        private void Observe(bool start)
        {
        }

        /// <summary>
        /// In each group, the plain Zeichen line shows the count with spaces and the ohne
        /// Leerzeichen line shows the count without, so the property names map crosswise to the
        /// labels.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("Zitierte Titel: {0}\r\n", QuotedReferencesCount);
            builder.AppendFormat("\t- Wörter: {0}\r\n", PlaceholdersWordsCount);
            builder.AppendFormat("\t- Zeichen: {0}\r\n", PlaceholdersCharactersCountWithSpaces);
            builder.AppendFormat("\t- Zeichen (ohne Leerzeichen): {0}\r\n", PlaceholdersCharactersCount);

            builder.AppendFormat("Literaturverzeichnis\r\n");
            builder.AppendFormat("\t- Wörter: {0}\r\n", BibliographyWordsCount);
            builder.AppendFormat("\t- Zeichen: {0}\r\n", BibliographyCharactersCountWithSpaces);
            builder.AppendFormat("\t- Zeichen (ohne Leerzeichen): {0}\r\n", BibliographyCharactersCount);

            builder.AppendFormat("Dokument\r\n");
            builder.AppendFormat("\t- Wörter: {0}\r\n", DocumentWordsCount);
            builder.AppendFormat("\t- Zeichen: {0}\r\n", DocumentCharsCountWithSpaces);
            builder.AppendFormat("\t- Zeichen (ohne Leerzeichen): {0}\r\n", DocumentCharsCount);
            return builder.ToString();
        }
    }
}
