/*
 * Turns content controls tagged MENDELEY_CITATION_v3_ into the add-in's own placeholders. Convert
 * first sorts every tagged content control into a citation list and a bibliography list. For each
 * citation control it then decodes the Base64 after the prefix and deserializes it. It resolves
 * each item to a project Reference by reusing a temporary one, matching an existing one or
 * creating one, and shelves placeholders and entries just after the control. After the loop it
 * unshelves the items and deletes the listed controls; controls that fail or yield nothing are
 * dropped from the list and so stay in the document.
 */
using Microsoft.Office.Interop.Word;
using Newtonsoft.Json;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.WordProcessing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;

namespace ZenlaNia.Garvetro.WordAddIn
{
    internal class MendeleyCitationConverter : CitationConverter
    {
        #region Properties

        /// <summary>
        /// Static, so every converter instance shares it and it keeps entries between conversions;
        /// nothing here clears it. Keyed by Reference.Id, so storing one reference twice counts it
        /// once.
        /// </summary>
        internal static Dictionary<System.Guid, Reference> ImportedMendeleyReferences { get; } = new Dictionary<System.Guid, Reference>();
        internal const string MendeleyCitationPrefix = "MENDELEY_CITATION_v3_";
        internal const string MendeleyBibliographyTag = "MENDELEY_BIBLIOGRAPHY";
        /// <summary>
        /// Filled by ScanForMendeleyControls; controls that fail processing are removed, so
        /// DeleteControls only sees the ones that were converted.
        /// </summary>
        internal readonly List<ContentControl> _mendeleyCitationControls = new List<ContentControl>();
        internal readonly List<ContentControl> _mendeleyBibliographyControls = new List<ContentControl>();
        /// <summary>
        /// Per-instance cache from an item id to the project reference matched for it; only hits
        /// are stored, so a miss is searched again next time.
        /// </summary>
        private readonly Dictionary<string, Reference> _mendeleyReferences = new Dictionary<string, Reference>();

        #endregion

        #region Constructors

        internal MendeleyCitationConverter(DocumentWrapper wrapper) : base(wrapper) { }

        #endregion

        #region Methods

        internal override void Convert(Document document)
        {
            if (!WordEngine.IsUnitTest)
                DocumentWrapper.RefreshWordUI();

            try
            {
                DocumentWrapper.Status = DocumentWrapperStatus.ConvertCitations;

                ScanForMendeleyControls(document);

                // Returning here skips every progress event except the CLOSE sent by the finally
                // block, which also resets Status.
                if (_mendeleyCitationControls.Count == 0)
                {
                    Telemetry.TrackTrace("MendeleyCitationConverter: No Mendeley citations found", SeverityLevel.Information);
                    return;
                }

                Telemetry.TrackEvent(new SasEventTelemetry
                {
                    Name = "MendeleyCitationConverter.Started",
                    Properties =
                    {
                        ["CitationControlsCount"] = _mendeleyCitationControls.Count.ToString(),
                        ["BibliographyControlsCount"] = _mendeleyBibliographyControls.Count.ToString()
                    }
                });

                // The first event announces the total with "MAX", then each control sends its
                // 1-based index. For 3 controls the sequence is MAX 3, 1, 2, 3, then -1 with
                // CLOSE.
                OnProgress(new ProgressChangedEventArgs(_mendeleyCitationControls.Count, "MAX"));
                var progress = 0;

                // Iterates over a copy because ProcessCitationControl and the catch below remove
                // controls from the list, and removing from the list being enumerated would throw.
                foreach (var control in _mendeleyCitationControls.ToList())
                {
                    ++progress;
                    OnProgress(progress);

                    try
                    {
                        ProcessCitationControl(control, document);
                    }
                    catch (System.Exception ex)
                    {
                        // Logs at most the first 100 characters of the tag; a null tag makes the
                        // whole expression null. Removing the control keeps it out of
                        // DeleteControls, so its content stays in place.
                        Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Eat, new System.ValueTuple<string, object>("ControlTag", control.Tag?.Substring(0, System.Math.Min(100, control.Tag?.Length ?? 0))));
                        _mendeleyCitationControls.Remove(control);
                    }
                }

                UnshelveItems();
                DeleteControls(_mendeleyCitationControls);
                DeleteControls(_mendeleyBibliographyControls);

                if (ImportedMendeleyReferences.Any())
                {
                    Telemetry.TrackEvent(new SasEventTelemetry
                    {
                        Name = "MendeleyCitationConverter.Completed",
                        Properties = { ["ImportedReferencesCount"] = ImportedMendeleyReferences.Count.ToString() }
                    });
                }
            }
            catch (System.Exception ex)
            {
                Telemetry.TrackException(ex, SeverityLevel.Error, ExceptionFlow.Eat);
                // Rethrows after logging so the caller still sees the failure; the finally block
                // runs either way.
                throw;
            }
            finally
            {
                DocumentWrapper.Status = DocumentWrapperStatus.None;
                OnProgress(new ProgressChangedEventArgs(-1, "CLOSE"));
            }
        }

        private void ProcessCitationControl(ContentControl control, Document document)
        {
            string tag = control.Tag;
            // Returning here does not remove the control from the list, so it is still deleted
            // later.
            if (string.IsNullOrEmpty(tag) || !tag.StartsWith(MendeleyCitationPrefix))
                return;

            // Drops the 21-character prefix; only the remainder is Base64-decoded.
            string base64 = tag.Substring(MendeleyCitationPrefix.Length);
            string json = DecodeBase64(base64);

            if (string.IsNullOrEmpty(json))
            {
                Telemetry.TrackTrace("MendeleyCitationConverter: Could not decode Base64 from tag", SeverityLevel.Warning);
                _mendeleyCitationControls.Remove(control);
                return;
            }

            // Parse variable number of citation items from the single control
            var citations = ProcessMendeleyCitationJson(json);
            // An empty list covers malformed JSON as well as a citation with no items.
            if (citations == null || citations.Count == 0)
            {
                _mendeleyCitationControls.Remove(control);
                return;
            }

            Range controlRange = control.Range;
            // Works in the story that holds the control (body, footnotes and so on), so the
            // insertion point is a position in that story.
            Range garvetroRng = document.StoryRanges[controlRange.StoryType];
            int insertPosition = controlRange.End;
            // Moves one past the control's end unless that end is already the story's last
            // position. Example: a control ending at 120 in a 500-character story inserts at 121;
            // one ending at 500 inserts at 500.
            if (insertPosition < garvetroRng.StoryLength) insertPosition++;
            garvetroRng.SetRange(insertPosition, insertPosition);

            // Author-only citation: create author-year format placeholders (no visible prefix)
            if (citations.Count == 1 && citations[0].AuthorOnly)
            {
                // Only a lone author-only item takes this path; in a citation with several items
                // the flag travels as PersonOnly instead.
                CreateAuthorYearPlaceholders(citations, garvetroRng, document, control);
                return;
            }

            var wordPlaceholder = new WordPlaceholder(Publication);
            ShelvePlaceholders(wordPlaceholder, garvetroRng);

            // Both lists are built from citations in the same order, so index i in the references
            // and in the parameters describes the same item.
            var citationParameters = citations.ConvertAll(item => (PlaceholderParameters)item);
            ShelveEntries(wordPlaceholder, citations.ConvertAll(item => item.GarvetroReference), citationParameters);
        }

        private List<MendeleyCitationEntry> ProcessMendeleyCitationJson(string json)
        {
            MendeleyCitation citation;
            try
            {
                // A parse failure is logged and treated as an empty citation, so one bad tag only
                // drops its own control.
                citation = JsonConvert.DeserializeObject<MendeleyCitation>(json);
            }
            catch (System.Exception ex)
            {
                Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Eat);
                return new List<MendeleyCitationEntry>();
            }

            if (citation?.CitationItems == null || citation.CitationItems.Count == 0)
                return new List<MendeleyCitationEntry>();

            return citation.CitationItems.Select(ProcessCitationItem).ToList();
        }

        private MendeleyCitationEntry ProcessCitationItem(MendeleyCitationItem citationItem)
        {
            var entry = new MendeleyCitationEntry
            {
                Prefix = citationItem.Prefix,
                Suffix = citationItem.Suffix,
                Pages = citationItem.Locator,
                SuppressAuthor = citationItem.SuppressAuthor,
                AuthorOnly = citationItem.AuthorOnly
            };

            // Without item data, title and DOI stay empty strings and MendeleyId stays null, so
            // the key below becomes a fresh GUID.
            if (citationItem.ItemData != null)
            {
                entry.Reference.Title = citationItem.ItemData.Title;
                entry.Reference.DOI = citationItem.ItemData.DOI;
                entry.MendeleyId = citationItem.Id;
            }

            // Key priority is item id, then title, then a new GUID. Example: empty id and title
            // "X" give key "X"; if both are empty the GUID is unique, so such items never share a
            // temporary reference.
            string key = !string.IsNullOrEmpty(entry.MendeleyId) ? entry.MendeleyId
                : !string.IsNullOrEmpty(entry.Reference.Title) ? entry.Reference.Title
                : System.Guid.NewGuid().ToString();
            Reference garvetroReference = GetTemporaryReference(key);

            // A reference already registered under this key is reused, and the entry is flagged
            // with HasError.
            if (garvetroReference is not null)
            {
                entry.HasError = true;
            }
            else
            {
                garvetroReference = MatchExistingReference(citationItem, entry);
            }

            if (garvetroReference is null)
            {
                garvetroReference = CreateReferenceFromCslItemData(citationItem.ItemData);

                // Write Mendeley ID to Notes field for future fast matching
                if (!string.IsNullOrEmpty(entry.MendeleyId))
                {
                    // This bracketed format must stay in step with the pattern in
                    // FindReferenceByMendeleyId, which looks for exactly this text in Notes;
                    // existing notes get it appended on a new line.
                    string mendeleyIdTag = $"[Mendeley ID: {entry.MendeleyId}]";
                    garvetroReference.Notes = string.IsNullOrEmpty(garvetroReference.Notes)
                        ? mendeleyIdTag
                        : garvetroReference.Notes + "\n" + mendeleyIdTag;
                }

                // Registering under the key lets later items with the same key reuse this
                // reference instead of creating another.
                AddTemporaryReferences(key, garvetroReference);
                ImportedMendeleyReferences[garvetroReference.Id] = garvetroReference;
            }

            entry.GarvetroReference = garvetroReference;
            return entry;
        }

        private void ScanForMendeleyControls(Document document)
        {
            foreach (ContentControl control in document.ContentControls)
            {
                string tag = control.Tag;
                if (string.IsNullOrEmpty(tag)) continue;

                // Both tests are prefix matches, so any tag beginning with MENDELEY_BIBLIOGRAPHY
                // counts as a bibliography control; the citation prefix is tested first.
                if (tag.StartsWith(MendeleyCitationPrefix))
                    _mendeleyCitationControls.Add(control);
                else if (tag.StartsWith(MendeleyBibliographyTag))
                    _mendeleyBibliographyControls.Add(control);
            }
        }

        private static string DecodeBase64(string base64)
        {
            // Null or empty input and malformed Base64 both give null, which
            // ProcessCitationControl treats as undecodable; only FormatException is caught.
            if (string.IsNullOrEmpty(base64)) return null;

            try
            {
                byte[] bytes = System.Convert.FromBase64String(base64);
                return System.Text.Encoding.UTF8.GetString(bytes);
            }
            catch (FormatException)
            {
                return null;
            }
        }

        /// <summary>
        /// Finds an existing Garvetro reference by Mendeley ID, DOI, ISBN, or title.
        /// </summary>
        private Reference MatchExistingReference(MendeleyCitationItem citationItem, MendeleyCitationEntry entry)
        {
            var itemData = citationItem.ItemData;

            // The ?? chain stops at the first hit, so its order is the matching priority: stored
            // id, DOI, ISBN, then title.
            Reference match = FindReferenceByMendeleyId(entry.MendeleyId)
                ?? FindReferenceByIdentifier(itemData?.DOI, r => r.Doi)
                ?? FindReferenceByIdentifier(itemData?.ISBN, r => (string)r.Isbn)
                ?? FindReferenceByTitle(itemData?.Title);

            return match;
        }

        /// <summary>
        /// Searches project references for one whose Notes field contains the given Mendeley ID.
        /// Results are cached within the conversion session.
        /// </summary>
        private Reference FindReferenceByMendeleyId(string mendeleyId)
        {
            if (string.IsNullOrEmpty(mendeleyId)) return null;
            if (_mendeleyReferences.TryGetValue(mendeleyId, out Reference cached)) return cached;

            // Escaping makes every character of the id match literally; the 100 ms timeout bounds
            // each individual match.
            string idPattern = $"\\[Mendeley ID: {System.Text.RegularExpressions.Regex.Escape(mendeleyId)}\\]";
            Reference match = Project.References.FirstOrDefault(r =>
                r.Notes != null && System.Text.RegularExpressions.Regex.IsMatch(
                    r.Notes,
                    idPattern,
                    System.Text.RegularExpressions.RegexOptions.None,
                    System.TimeSpan.FromMilliseconds(100)));

            if (match is not null)
            {
                _mendeleyReferences[mendeleyId] = match;
            }

            return match;
        }

        private static void DeleteControls(IEnumerable<ContentControl> controls)
        {
            foreach (ContentControl control in controls)
            {
                try
                {
                    // The range is captured first; Delete(false) removes the control but keeps its
                    // contents, and clearing the range's text then removes the old citation text.
                    Range controlRange = control.Range;
                    control.Delete(false);
                    controlRange.Text = string.Empty;
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    // Control may already be deleted
                }
            }
        }

        /// <summary>
        /// Creates author-year format placeholders for author-only citations.
        /// </summary>
        private void CreateAuthorYearPlaceholders(List<MendeleyCitationEntry> citations, Range garvetroRng, Document document, ContentControl control)
        {
            MendeleyCitationEntry first = citations[0];
            // Only the first entry is used; this path is taken only when the citation has exactly
            // one entry.
            CreateAuthorYearPlaceholders(first.GarvetroReference, first.Pages, first.Prefix, first.Suffix, garvetroRng, document, control.Range.StoryType);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the COM wrapper of each control still listed, then clears both lists,
                // so a second Dispose finds nothing to release.
                foreach (ContentControl control in _mendeleyCitationControls)
                {
                    try { Marshal.ReleaseComObject(control); }
                    catch (System.Exception) { /* Ignore release errors during cleanup */ }
                }
                foreach (ContentControl control in _mendeleyBibliographyControls)
                {
                    try { Marshal.ReleaseComObject(control); }
                    catch (System.Exception) { /* Ignore release errors during cleanup */ }
                }
                _mendeleyCitationControls.Clear();
                _mendeleyBibliographyControls.Clear();
            }
            base.Dispose(disposing);
        }

        internal override bool ShowConvertConfirmMessage()
        {
            // True only when the user answers Yes.
            return WordEngine.ShowInformationMsgBox(
                Resources.WordAddIn.ConvertMendeleyPlaceholder_QuestionBeforeConvertStart,
                System.Windows.Forms.MessageBoxButtons.YesNo,
                System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes;
        }

        #endregion
    }

    /// <summary>
    /// Stores parsed information about a Mendeley citation item for later conversion.
    /// </summary>
    internal class MendeleyCitationEntry
    {
        /// <summary>
        /// Set only when the item carried item data.
        /// </summary>
        public string MendeleyId { get; set; }
        public MendeleyReferenceInfo Reference { get; } = new MendeleyReferenceInfo();
        public Reference GarvetroReference { get; set; }
        public bool SuppressAuthor { get; set; }
        public bool AuthorOnly { get; set; }
        public string Prefix { get; set; }
        public string Suffix { get; set; }
        public string Pages { get; set; }
        /// <summary>
        /// Set when a temporary reference already existed for the entry's key.
        /// </summary>
        public bool HasError { get; set; }

        public class MendeleyReferenceInfo
        {
            public string Title { get; set; } = string.Empty;
            public string DOI { get; set; } = string.Empty;
        }

        /// <summary>
        /// Pages updates the default page range; SuppressAuthor maps to YearOnly and AuthorOnly to
        /// PersonOnly.
        /// </summary>
        public static explicit operator PlaceholderParameters(MendeleyCitationEntry entry)
        {
            var result = new PlaceholderParameters();
            result.PageRange = result.PageRange.Update(entry.Pages);
            result.Prefix = entry.Prefix;
            result.Suffix = entry.Suffix;
            result.YearOnly = entry.SuppressAuthor;
            result.PersonOnly = entry.AuthorOnly;
            return result;
        }
    }
}
