/*
 * Keeps one DocumentWrapper per open Word document and matches wrappers to documents by their
 * FullName path. Most lookups and bulk calls start with Validate, which removes wrappers whose
 * Word document is no longer a valid object, closes them and refreshes the UI. Add returns an
 * existing wrapper if there is one; otherwise it creates a new one, adds it to the observable
 * collection and then calls Initialize on it. The suspend and resume methods forward the call to
 * every wrapper in the collection.
 */
using ZenlaNia.ApplicationInsights;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using Word = Microsoft.Office.Interop.Word;

namespace ZenlaNia.Garvetro.WordAddIn
{
    public class DocumentWrapperCollection : ObservableCollection<DocumentWrapper>
    {
        #region Constructors

        public DocumentWrapperCollection() : base() { }

        #endregion

        #region Properties

        /// <summary>
        /// The paths are compared with ==, so the match is ordinal and case-sensitive. A COM
        /// failure on one wrapper is logged and the loop moves on to the next. The indexer returns
        /// null when no wrapper matches.
        /// </summary>
        internal DocumentWrapper this[Word::Document doc]
        {
            get
            {
                try
                {
                    foreach (DocumentWrapper d in this)
                    {
                        try
                        {

                            if (d.Document.FullName == doc.FullName) return d;
                        }
                        catch (COMException ex)
                        {
                            Telemetry.TrackTrace(ex.Message, SeverityLevel.Error);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Telemetry.TrackTrace(ex.Message, SeverityLevel.Error);
                }

                return null;
            }
        }

        #endregion

        #region Methods

        public DocumentWrapper Add(Word::Document document)
        {
            try
            {
                // Nothing is added while the process has no main window or Word is hidden, and the
                // caller gets null in that case.
                if (Process.GetCurrentProcess().MainWindowHandle == IntPtr.Zero || WordEngine.Application.Visible == false)
                    return null;

                Validate();

                // The comparison ignores case, so "C:\A.docx" and "c:\a.docx" resolve to the same
                // wrapper.
                var existingItem = this.FirstOrDefault(item => item.Document.FullName.Equals(document.FullName, StringComparison.OrdinalIgnoreCase));
                if (existingItem != null)
                    return existingItem;

                Telemetry.TrackTrace($"Add Document: {document.Name}");
            }
            catch (Exception ex)
            {
                // After an exception here is logged, execution still falls through and creates a
                // new wrapper.
                Telemetry.TrackException(ex);
            }

            var item = new DocumentWrapper(document);
            // The wrapper joins the collection, and observers are notified, before Initialize runs
            // on it.
            Add(item);

            item.Initialize();

            return item;
        }
        public bool Contains(Word::Document document)
        {
            Validate();

            return this.Any(item => item.Document.FullName.Equals(document.FullName, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerable<DocumentWrapper> FindAll(string connectionIdentifier)
        {
            Validate();

            return this.Where(documentWrapper => documentWrapper.KnownProject != null && string.CompareOrdinal(documentWrapper.KnownProject.ConnectionIdentifier, connectionIdentifier) == 0);
        }

        public DocumentWrapper Find(Word::Document document)
        {
            Validate();

            // A null document, or one with a null path, returns null before any wrapper is looked
            // at.
            if (document is null) return null;
            if (document.FullName is null) return null;
            foreach (DocumentWrapper d in this)
                try
                {
                    if (d is null) continue;
                    if (d.Document is null) continue;
                    if (d.Document.FullName is null) continue;
                    // Compare paths ignoring case
                    if (d.Document.FullName.Equals(document.FullName, StringComparison.OrdinalIgnoreCase))
                        return d;
                }
                catch (COMException ex)
                {
                    Telemetry.TrackException(ex, SeverityLevel.Error);
                }

            return null;
        }

        public void Remove(Word::Document document)
        {
            Validate();

            // Unlike Find and Contains, this match is case-sensitive.
            var item = this.FirstOrDefault(i => i.Document.FullName == document.FullName);
            if (item is null) return;
            // The wrapper leaves the collection before it is closed. The false argument is passed
            // to Close.
            Remove(item);
            item.Close(false);
        }

        internal void ResumeEvents()
        {
            Validate();

            foreach (DocumentWrapper d in this)
                d.ResumeEvents();
        }

        /// <summary>
        /// Unlike ResumeEvents, this method does not call Validate first.
        /// </summary>
        internal void ResumeProjectEvents()
        {
            foreach (DocumentWrapper doc in this)
                doc.ResumeProjectEvents(true);
        }

        internal void ResumeFormatPublication()
        {
            try
            {
                // The loop runs over a copy, so the collection can change while publication
                // resumes without breaking the enumeration.
                foreach (var doc in this.ToList())
                {
                    // Wrappers that are already closing are skipped.
                    if (doc.Status == DocumentWrapperStatus.Closing)
                        continue;
                    doc.ResumeFormatPublication();
                }
            }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex);
            }
        }

        internal void SuspendEvents()
        {
            Validate();

            foreach (DocumentWrapper d in this)
                d.SuspendEvents();
        }

        internal void SuspendProjectEvents()
        {
            foreach (DocumentWrapper d in this)
                d.SuspendProjectEvents();
        }

        internal void SuspendFormatPublication()
        {
            foreach (DocumentWrapper d in this)
                d.SuspendFormatPublication();
        }

        internal void Validate()
        {
            try
            {
                // Validate does nothing when there is no application object or Word is hidden.
                if (WordEngine.Application is null)
                    return;

                if (WordEngine.Application.Visible is false)
                    return;

                // A snapshot is needed because Remove changes the collection inside the loop.
                foreach (var doc in this.ToList())
                {
                    if (WordEngine.Application.IsObjectValid(doc.Document) is false)
                    {
                        Remove(doc);
                        doc.Close(false);
                        try
                        {
                            // The UI is refreshed once for each removed wrapper. A refresh failure
                            // is logged and does not stop the scan.
                            UIController.Refresh();
                        }
                        catch (Exception ex)
                        { Telemetry.TrackException(ex); }
                    }
                }

            }
            catch (Exception ex)
            { Telemetry.TrackException(ex); }
        }
        #endregion
    }
}
