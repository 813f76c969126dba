/*
 * Immutable search request made of text plus case and whole-word flags, with value equality. Two
 * instances are equal when both flags match and the texts are ordinally equal, two null texts
 * included. Empty builds a new null-text instance on every read, and Clone copies all three
 * values.
 */
using System;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
    public class PdfSearchInfo : IEquatable<PdfSearchInfo>
    {
        public PdfSearchInfo(string text, bool matchCase, bool matchWholeWord)
        {
            Text = text;
            MatchCase = matchCase;
            MatchWholeWord = matchWholeWord;
        }

        public string Text { get; }
        public bool MatchCase { get; }
        public bool MatchWholeWord { get; }

        public static PdfSearchInfo Empty => new PdfSearchInfo(null, false, false);

        public PdfSearchInfo Clone()
        {
            return new PdfSearchInfo(Text, MatchCase, MatchWholeWord);
        }

        /// <summary>
        /// The as cast yields null for other types, which the typed Equals reports as not equal.
        /// </summary>
        public override bool Equals(object obj) => Equals(obj as PdfSearchInfo);
        public bool Equals(PdfSearchInfo pdfSearchInfo) =>
            pdfSearchInfo != null &&
            MatchCase == pdfSearchInfo.MatchCase &&
            MatchWholeWord == pdfSearchInfo.MatchWholeWord &&
            string.Equals(Text, pdfSearchInfo.Text, StringComparison.Ordinal);

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = 17;
                // Seed 17 and multiplier 31; with both flags false and null text, false hashes to
                // 0, giving (17*31+0)*31+0 = 16337.
                hashCode = hashCode * 31 + MatchCase.GetHashCode();
                hashCode = hashCode * 31 + MatchWholeWord.GetHashCode();
                // Null text adds nothing, so all null-text instances with the same flags hash
                // alike, matching Equals.
                if (Text != null)
                {
                    hashCode = hashCode * 31 + Text.GetHashCode();
                }
                return hashCode;
            }
        }
    }
}
