/*
 * Turns Word citation placeholders into plain document text and detaches them from the
 * publication. The per-placeholder ConvertToStaticText does the Word work: it finds the
 * placeholder's range, removes the field and content control, and keeps the visible text. The
 * tagged-text path then overwrites that range with a brace-delimited summary of each entry and
 * deletes the bibliography. The list form of ConvertToStaticText keeps the existing citation text.
 * Both list methods suspend publication events during the loop and resume them in finally.
 */
using ZenlaNia.Garvetro.Citations;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Word = Microsoft.Office.Interop.Word;

namespace ZenlaNia.Garvetro.WordAddIn
{
    public class PlaceholderToTextConverter
    {
        #region Constructor

        internal PlaceholderToTextConverter(DocumentWrapper documentWrapper)
        {
            DocumentWrapper = documentWrapper;
        }

        #endregion Constructor

        #region Properties

        private DocumentWrapper DocumentWrapper { get; set; }

        #endregion Properties

        internal void ConvertToTaggedText(WordPlaceholder placeholder)
        {
            if (placeholder == null) return;
            ConvertToTaggedText(new List<WordPlaceholder> { placeholder });
        }

        internal void ConvertToTaggedText(List<WordPlaceholder> placeholders)
        {
            try
            {
                DocumentWrapper.Publication.SuspendEvents();
                foreach (var placeholder in placeholders)
                {
                    var rng = ConvertToStaticText(placeholder);
                    if (rng == null) return; //Converting the placeholder failed.

                    // Each entry in the tagged form the add-in reads back: {prefix \author, year #number@pages \suffix}.
                    StringBuilder finalName = new StringBuilder();
                    foreach (var entry in placeholder.Entries)
                    {
                        finalName.Append('{');
                        if (!string.IsNullOrEmpty(entry.Prefix)) finalName.Append(entry.Prefix).Append(" \\");
                        // Entries marked YearOnly leave the name empty but still get the ", "
                        // separator, giving for example "{, 2019 #4}".
                        if (!entry.YearOnly) finalName.Append(entry.Reference?.AuthorsOrEditorsOrOrganizations.FirstOrDefault()?.LastName);
                        finalName.Append(", ");
                        if (!entry.PersonOnly) finalName.Append(entry.Reference?.YearResolved);
                        finalName.Append(" #").Append(entry.Reference?.SequenceNumber);
                        // The "@" part is added only when the page range prints as non-empty text.
                        if (!string.IsNullOrEmpty(entry.PageRange.ToString())) finalName.Append('@').Append(entry.PageRange);
                        if (!string.IsNullOrEmpty(entry.Suffix)) finalName.Append(" \\").Append(entry.Suffix);
                        finalName.Append('}');
                    }

                    rng.Text = finalName.ToString();
                    DocumentWrapper.Publication.RemoveWordPlaceholder(placeholder);
                }

                // The bibliography goes once all placeholders are tagged, since the citations it
                // listed no longer exist as placeholders.
                if (DocumentWrapper.Publication.Bibliography != null) DocumentWrapper.Publication.Bibliography.Delete();
            }
            finally
            {
                DocumentWrapper.Publication.ResumeEvents(true);
            }
        }

        /// <summary>
        /// Status is ConvertCitations only while this runs and is reset in finally.
        /// </summary>
        internal Word.Range ConvertToStaticText(WordPlaceholder placeholder)
        {
            Word.Range range = null;

            try
            {
                DocumentWrapper.Status = DocumentWrapperStatus.ConvertCitations;

                // A missing range gets one retry after re-reading the Word field; a second miss
                // returns null to the caller.
                range = placeholder.GetRangeSave();
                if (range == null)
                {
                    placeholder.RefreshWordField();
                    range = placeholder.GetRangeSave();
                    if (range == null) return null; //The placeholder vanished; we shouldn't continue converting.
                }

                var control = placeholder.WordField.Field.Result.ParentContentControl; 
                control.LockContentControl = false;
                control.LockContents = false;
                // Unlink replaces the field with its current result text. Deleting the control
                // with false then removes only the wrapper, leaving the citation as ordinary text.
                placeholder.WordField.Field.Unlink();
                control.Delete(false); //Remove the content control but keep its contents.
            }
            catch (COMException ex)
            {
                // Only COM errors are caught here. The range found before the failure is still
                // returned, so callers may get a range whose field was not removed.
                ZenlaNia.ApplicationInsights.Telemetry.TrackException(ex);
            }
            finally
            {
                DocumentWrapper.Status = DocumentWrapperStatus.None;
            }

            return range;
        }

        internal void ConvertToStaticText(List<WordPlaceholder> placeholders)
        {
            try
            {
                DocumentWrapper.SuspendEvents();
                DocumentWrapper.Publication.SuspendEvents();

                foreach (var placeholder in placeholders)
                {
                    ConvertToStaticText(placeholder);
                    // The placeholder is removed from the publication even if the conversion above
                    // logged a COM error.
                    DocumentWrapper.Publication.RemoveWordPlaceholder(placeholder);
                }
            }
            finally
            {
                DocumentWrapper.ResumeEvents();
                DocumentWrapper.Publication.ResumeEvents(true);
            }
        }

    }
}
