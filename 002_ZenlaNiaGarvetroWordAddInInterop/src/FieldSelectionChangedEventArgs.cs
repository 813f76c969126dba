/*
 * Carries a Word range and a GUID parsed from a placeholder id string to handlers of a field
 * selection change.
 */
using System;
using Word = Microsoft.Office.Interop.Word;

namespace ZenlaNia.Garvetro.WordAddIn.Interop
{
    public class FieldSelectionChangedEventArgs : EventArgs
    {
        #region Constructors

        internal FieldSelectionChangedEventArgs(Word.Range range, string placeholderId)
        {
            Range = range;

            if (string.IsNullOrEmpty(placeholderId))
            {
                // A null or empty id gives Guid.Empty instead of parsing.
                PlaceholderId = Guid.Empty;
                return;
            }

            // Skips eight leading characters, then regroups the next 32 as 8-4-4-4-12; a shorter
            // id throws ArgumentOutOfRangeException.
            string normalizedPlaceholderId = placeholderId.Substring(8);
            PlaceholderId = new Guid($"{normalizedPlaceholderId.Substring(0, 8)}-{normalizedPlaceholderId.Substring(8, 4)}-{normalizedPlaceholderId.Substring(12, 4)}-{normalizedPlaceholderId.Substring(16, 4)}-{normalizedPlaceholderId.Substring(20, 12)}");
        }

        #endregion

        #region Properties

        public Word.Range Range { get; private set; }
        public Guid PlaceholderId { get; private set; }

        #endregion
    }
}
