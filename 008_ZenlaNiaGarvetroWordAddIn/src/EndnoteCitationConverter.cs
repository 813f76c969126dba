/*
 * Converts citation fields left in a Word document by EndNote, Reference Manager and RefWorks into
 * Garvetro placeholders, then removes the old fields and the old bibliography. Convert first scans
 * every story range for matching field codes; when none are found it tries RefWorks online content
 * controls instead. For EndNote and RefMan fields the embedded XML comes from the field code or
 * from base64 fldData, is parsed into ApplicationCitation objects, matched to project references
 * and shelved as placeholders just past each field. RefWorks field codes are parsed from their own
 * text syntax. UnshelveItems runs once after all fields are shelved, and only then are the source
 * fields unlinked and emptied.
 */
namespace ZenlaNia.Garvetro.WordAddIn
{
    using ZenlaNia.ApplicationInsights;
    using ZenlaNia.Garvetro.Citations;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.XPath;
    using Microsoft.Office.Interop.Word;
    using ZenlaNia.Garvetro;
    using ZenlaNia.Resources;
    using ErrorEventArgs = ZenlaNia.Garvetro.Citations.ErrorEventArgs;

    class EndNoteCitationConverter : CitationConverter, IDisposable
    {
        #region Static Fields and Constants

        /// <summary>
        /// Lazy match of one EndNote block. It is used with IgnoreCase but without Singleline, so
        /// the opening and closing tags must sit on the same line of text.
        /// </summary>
        private const String EndNoteXmlPattern = @"\<EndNote\>.+?\</EndNote\>";
        private const String RefmanXmlPattern = @"\<Refman\>.+?\</Refman\>";
        /// <summary>
        /// Every regex in this class uses this limit, so an input that takes longer than one second
        /// to match raises a RegexMatchTimeoutException instead of hanging Word.
        /// </summary>
        private static readonly TimeSpan RegexTimeout = TimeSpan.FromSeconds(1);

        /// <summary>
        /// Static, so it is shared by every converter instance. FindMatchingReference adds a
        /// reference here, keyed by its Id, whenever a citation is resolved to a reference imported
        /// from field data; a repeated Id overwrites the earlier entry.
        /// </summary>
        public static readonly Dictionary<Guid, Reference> ImportedEndNoteReferences = new Dictionary<Guid, Reference>();

        #endregion
        #region Fields

        /// <summary>
        /// Citation fields found by ScanForEndNoteFields, including RefWorks RW.CITE and RW.BIB
        /// fields. ProcessEndNoteField removes fields that yield no XML, and every field still
        /// listed is unlinked and emptied at the end of Convert.
        /// </summary>
        internal List<Field> _endNoteFields = new List<Field>();
        /// <summary>
        /// Bibliography fields (EN.REF, EN.JS.REF, REFMGR.REFLIST). These are deleted but never
        /// parsed.
        /// </summary>
        internal List<Field> _endNoteBibliorgapyFields = new List<Field>();

        #endregion

        #region Constructors

        internal EndNoteCitationConverter(DocumentWrapper wrapper) : base(wrapper) { }

        #endregion

        #region Methods

        /// <summary>
        /// Order matters: fields are scanned, every citation is shelved, UnshelveItems runs, and
        /// only then are the fields and the bibliography deleted. The finally block resets the
        /// status and sends the CLOSE progress event even on the early returns.
        /// </summary>
        internal override void Convert(Microsoft.Office.Interop.Word.Document document)
        {
            if (!WordEngine.IsUnitTest)
                this.DocumentWrapper.RefreshWordUI();

            try
            {
                this.DocumentWrapper.Status = DocumentWrapperStatus.ConvertCitations;

                var (isRefManImport, isRefWorksOnlineImport) = ScanForEndNoteFields(document);

                // RW fields are added to _endNoteFields, so the online add-in path is tried only
                // when no field-based citation of any kind exists.
                if (_endNoteFields.Count == 0)
                {
                    var rwDoc = RefWorksOnlineAddInConverter.Convert(document);
                    if (rwDoc.RefWorksCitations.Count > 0)
                    {
                        ImportFromRefWorksOnline(rwDoc, document);
                        return;
                    }
                }

                // Sends the field count tagged "MAX" before the per-field OnProgress(int) calls,
                // which count from 1 up to that value.
                OnProgress(new ProgressChangedEventArgs(_endNoteFields.Count, "MAX"));

                // Set by any RW.CITE or RW.BIB field. The whole list then takes the RefWorks
                // field-code path, including any EndNote fields in it.
                if (isRefWorksOnlineImport)
                {
                    ImportFromRefWorks();
                    return;
                }

                // Shared across all fields of this run, so a record number first seen in an
                // earlier field keeps the reference imported from that field.
                var endNoteReferences = new Dictionary<string, Reference>();
                int progressCount = 0;

                // Iterates a copy because ProcessEndNoteField can remove the current field from
                // _endNoteFields.
                foreach (var field in _endNoteFields.ToList())
                {
                    progressCount++;
                    OnProgress(progressCount);
                    ProcessEndNoteField(field, document, isRefManImport, endNoteReferences);
                }

                UnshelveItems();
                DeleteFields(_endNoteFields);
                DeleteEndNoteBibliography(document);
            }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex);
                throw;
            }
            finally
            {
                this.DocumentWrapper.Status = DocumentWrapperStatus.None;
                OnProgress(new ProgressChangedEventArgs(-1, "CLOSE"));
            }
        }

        /// <summary>
        /// Each EndNote or RefMan cite and bibliography field overwrites isRefManImport. For
        /// example, an EN.CITE field followed by a REFMGR.CITE field leaves it true, and the
        /// reverse order leaves it false. isRefWorksOnlineImport only ever changes from false to
        /// true.
        /// </summary>
        private (bool isRefManImport, bool isRefWorksOnlineImport) ScanForEndNoteFields(Microsoft.Office.Interop.Word.Document document)
        {
            bool isRefManImport = false;
            bool isRefWorksOnlineImport = false;

            foreach (Range range in document.StoryRanges)
            {
                foreach (Field field in range.Fields)
                {
                    // Leading whitespace is trimmed so that codes such as " ADDIN EN.CITE" still
                    // match the StartsWith tests.
                    var code = field.Code?.Text?.TrimStart();
                    if (string.IsNullOrEmpty(code)) continue;

                    if (code.StartsWith("ADDIN EN.CITE") || code.StartsWith("ADDIN EN.JS.CITE") || code.StartsWith("ADDIN REFMGR.CITE"))
                    {
                        _endNoteFields.Add(field);
                        isRefManImport = code.IndexOf("ADDIN REFMGR.") != -1;
                    }
                    else if (code.StartsWith("ADDIN EN.REF") || code.StartsWith("ADDIN EN.JS.REF") || code.StartsWith("ADDIN REFMGR.REFLIST"))
                    {
                        _endNoteBibliorgapyFields.Add(field);
                        isRefManImport = code.IndexOf("ADDIN REFMGR.") != -1;
                    }
                    else if (code.StartsWith("ADDIN RW.CITE") || code.StartsWith("ADDIN RW.BIB"))
                    {
                        _endNoteFields.Add(field);
                        isRefWorksOnlineImport = true;
                    }
                }
            }

            return (isRefManImport, isRefWorksOnlineImport);
        }

        /// <summary>
        /// A field is dropped from _endNoteFields when it has no code text or no extractable XML,
        /// so it is neither converted nor deleted. When CleanExtractedXml returns null the field
        /// stays listed, which means it is still deleted at the end without getting a placeholder.
        /// </summary>
        private void ProcessEndNoteField(Field field, Microsoft.Office.Interop.Word.Document document, bool isRefManImport, Dictionary<string, Reference> endNoteReferences)
        {
            var text = field.Code?.Text;
            if (string.IsNullOrEmpty(text))
            {
                _endNoteFields.Remove(field);
                return;
            }

            var xmlText = ExtractXmlFromField(field, text);
            if (string.IsNullOrEmpty(xmlText))
            {
                _endNoteFields.Remove(field);
                return;
            }

            xmlText = CleanExtractedXml(xmlText, isRefManImport);
            if (string.IsNullOrEmpty(xmlText)) return;

            var endNoteCitations = ParseEndNoteCitations(xmlText, endNoteReferences);
            ResolveReferences(endNoteCitations, endNoteReferences);
            CreatePlaceholdersForField(endNoteCitations, field, document);
        }

        /// <summary>
        /// Tries three sources in turn: the visible code text, the w:fldData of the code range's
        /// XML, and the same XML taken from a range one character wider. It returns null when the
        /// field XML cannot be read, and an empty string when no fldData is found.
        /// </summary>
        private static string ExtractXmlFromField(Field field, string text)
        {
            // Try direct pattern match first
            var endNoteMatch = Regex.Match(text, EndNoteXmlPattern, RegexOptions.IgnoreCase, RegexTimeout);
            if (endNoteMatch.Success) return endNoteMatch.Value;

            var refmanMatch = Regex.Match(text, RefmanXmlPattern, RegexOptions.IgnoreCase, RegexTimeout);
            if (refmanMatch.Success) return refmanMatch.Value;

            // Try extracting base64-encoded fldData from the field's XML
            var fieldXml = GetFieldXmlData(field);
            if (string.IsNullOrEmpty(fieldXml)) return null;

            var decodedData = DecodeFldDataFromXml(fieldXml);
            if (string.IsNullOrEmpty(decodedData))
            {
                // Second attempt: extend the range by 1 character backwards
                decodedData = TryExtractFromExtendedRange(field);
            }

            return decodedData;
        }

        /// <summary>
        /// The inner catch retries on a duplicate of the code range. Any failure there is caught by
        /// the outer catch, so callers receive null instead of an exception.
        /// </summary>
        private static string GetFieldXmlData(Field field)
        {
            try
            {
                try
                {
                    return field.Code.get_XML(false);
                }
                catch
                {
                    // Some field types (undocumented fields) require a duplicate range
                    Range codeRange = field.Code.Duplicate;
                    var xml = codeRange.get_XML(false);
                    // Clears the local reference to the COM range once its XML has been read.
                    codeRange = null;
                    return xml;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Appends the decoded text of every w:fldData element in document order and returns an
        /// empty string when none exists. StreamReader detects a byte-order mark and otherwise
        /// decodes as UTF-8.
        /// </summary>
        private static string DecodeFldDataFromXml(string xmlData)
        {
            var stringBuilder = new StringBuilder();

            using (var stringReader = new StringReader(xmlData))
            using (var xmlReader = XmlReader.Create(stringReader))
            {
                while (xmlReader.Read())
                {
                    if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "w:fldData")
                    {
                        var base64 = xmlReader.ReadString();
                        var chars = base64.ToCharArray();
                        // Passes the length minus one, so the final character of the base64 text
                        // is left out of the decode.
                        using (var stream = new MemoryStream(System.Convert.FromBase64CharArray(chars, 0, chars.Length - 1)))
                        using (var streamReader = new StreamReader(stream))
                        {
                            stringBuilder.Append(streamReader.ReadToEnd());
                        }
                    }
                }
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Moves the start of a duplicate code range back by one character, reads that wider
        /// range's XML and decodes its fldData. Any COM or parse error yields null.
        /// </summary>
        private static string TryExtractFromExtendedRange(Field field)
        {
            try
            {
                var codeRange = field.Code.Duplicate;
                codeRange.MoveStart(WdUnits.wdCharacter, -1);
                var xml = codeRange.get_XML(false);
                if (string.IsNullOrEmpty(xml)) return null;
                return DecodeFldDataFromXml(xml);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Cuts the surrounding text down to the XML block. When isRefManImport is set, EndNote XML
        /// yields null and only a Refman block is accepted. When it is not set, EndNote XML is
        /// preferred and Refman XML is the fallback.
        /// </summary>
        private static string CleanExtractedXml(string xml, bool isRefManImport)
        {
            if (string.IsNullOrEmpty(xml)) return null;

            // Check for EndNote XML
            var endNoteMatch = Regex.Match(xml, EndNoteXmlPattern, RegexOptions.IgnoreCase, RegexTimeout);
            if (endNoteMatch.Success)
            {
                return isRefManImport ? null : endNoteMatch.Value;
            }

            // Check for RefMan XML
            var refmanMatch = Regex.Match(xml, RefmanXmlPattern, RegexOptions.IgnoreCase, RegexTimeout);
            return refmanMatch.Success ? refmanMatch.Value : null;
        }

        /// <summary>
        /// Makes two passes over the same XML. The first imports full references into
        /// endNoteReferences, keyed by record number. The second reads every Cite element into an
        /// ApplicationCitation, returned in document order.
        /// </summary>
        private static List<ApplicationCitation> ParseEndNoteCitations(string xml, Dictionary<string, Reference> endNoteReferences)
        {
            var endNoteCitations = new List<ApplicationCitation>();

            // Parse EndNote XML to extract references
            using (var endNoteImport = new EndNoteImport(new FileImportDataExchangeProperty()))
            {
                var endNoteReferenceTuples = endNoteImport.ImportEndNoteXmlWithRecNumberInfo(xml);
                foreach (var (recNum, reference) in endNoteReferenceTuples)
                {
                    // prefer the first record number over the following ones
                    // this you will get if you rearange references in the word document
                    if (endNoteReferences.ContainsKey(recNum))
                        continue;

                    endNoteReferences.Add(recNum, reference);
                }
            }

            // Parse citation element
            using (var stringReader = new StringReader(xml))
            {
                // CheckCharacters is off, so characters that are invalid in XML do not stop the
                // citation pass.
                var xmlReaderSettings = new XmlReaderSettings { CheckCharacters = false };
                using (var xmlReader = XmlReader.Create(stringReader, xmlReaderSettings))
                {
                    while (xmlReader.ReadToFollowing("Cite"))
                    {
                        var placeholder = new ApplicationCitation();
                        endNoteCitations.Add(placeholder);

                        ReadCiteAttributes(xmlReader, placeholder);

                        // When a citation excludes both author and year, both flags are reset, so
                        // the citation is converted with neither exclusion.
                        if (placeholder.ExcludeAuthor && placeholder.ExcludeYear)
                        {
                            placeholder.ExcludeAuthor = false;
                            placeholder.ExcludeYear = false;
                        }

                        // ReadCiteAttributes leaves the reader on an attribute. MoveToContent
                        // moves it back to the owning Cite element, which ReadSubtree needs.
                        xmlReader.MoveToContent();
                        using (var citeXmlReader = xmlReader.ReadSubtree())
                        {
                            while (citeXmlReader.Read())
                            {
                                if (citeXmlReader.NodeType == XmlNodeType.Element)
                                {
                                    ReadSingleCiteElement(citeXmlReader, placeholder);
                                }
                            }
                        }
                    }
                }
            }

            return endNoteCitations;
        }

        /// <summary>
        /// Only the value "1" sets a flag; any other value sets it to false. Unknown attributes are
        /// ignored, and Hidden maps to BibOnly.
        /// </summary>
        private static void ReadCiteAttributes(XmlReader r, ApplicationCitation placeholder)
        {
            for (int i = 0; i < r.AttributeCount; i++)
            {
                r.MoveToAttribute(i);
                switch (r.Name)
                {
                    case "AuthorYear":
                        placeholder.AuthorYear = r.Value == "1";
                        break;

                    case "ExcludeAuth":
                        placeholder.ExcludeAuthor = r.Value == "1";
                        break;

                    case "ExcludeYear":
                        placeholder.ExcludeYear = r.Value == "1";
                        break;

                    case "Hidden":
                        placeholder.BibOnly = r.Value == "1";
                        break;
                }
            }
        }

        /// <summary>
        /// Element names are compared in lower case. A recnum element always overwrites the record
        /// number, but ref_id only fills it when it is still empty. Title elements overwrite the
        /// title only when they have text, so the last non-empty one wins.
        /// </summary>
        private static void ReadSingleCiteElement(XmlReader r, ApplicationCitation placeholder)
        {
            string name = r.Name.ToLowerInvariant();
            switch (name)
            {
                case "recnum":
                case "ref_id":
                    if (!string.IsNullOrEmpty(placeholder.RecordNumer) && name == "ref_id")
                        break;
                    placeholder.RecordNumer = r.ReadString();
                    break;

                case "title":
                case "title_primary":
                case "idtext":
                    var title = r.ReadString();
                    if (!string.IsNullOrEmpty(title))
                        placeholder.Reference.Title = title;
                    break;
                case "pmid":
                    placeholder.Reference.PubMedId = r.ReadString();
                    break;
                case "doi":
                    placeholder.Reference.DOI = r.ReadString();
                    break;
                case "prefix":
                    // Turns the two-character sequence "`," into a plain comma; for example "see`,
                    // e.g." becomes "see, e.g.".
                    placeholder.Prefix = r.ReadString().Replace("`,", ",");
                    break;
                case "suffix":
                    placeholder.Suffix = r.ReadString().Replace("`,", ",");
                    break;
                case "pages":
                    if (r.Name == "pages") return;
                    placeholder.Pages = r.ReadString().Replace("`,", ",");
                    break;
            }
        }

        /// <summary>
        /// Resolves the Garvetro references for the ApplicationCitation objects.
        /// For each citation, an existing or temporary Garvetro reference is looked up; if none is found, a new one is created with the citation's title.
        /// The resulting reference is stored in the citation's GarvetroReference property.
        /// </summary>
        /// <param name="endNoteCitations">List of ApplicationCitation objects that represent the citations in the document.</param>
        /// <param name="endNoteReferences">Dictionary of the references imported from the field data, by record number.</param>
        private void ResolveReferences(List<ApplicationCitation> endNoteCitations, Dictionary<string, Reference> endNoteReferences)
        {
            // A citation whose record number already has a temporary reference reuses it and is
            // flagged HasError. For example, two citations with record number 12 and no match
            // create one new reference for the first; the second gets that same reference and
            // HasError set.
            foreach (ApplicationCitation endNoteCitation in endNoteCitations)
            {
                Telemetry.TrackTrace("Convert EndNote Fields", SeverityLevel.Verbose, ("Title", endNoteCitation.Reference.Title), ("RecordNumer", endNoteCitation.RecordNumer));

                Reference reference;

                Reference tempReference = GetTemporaryReference(endNoteCitation.RecordNumer);

                if (tempReference != null)
                {
                    reference = tempReference;
                    endNoteCitation.HasError = true;
                }
                else
                {
                    reference = FindMatchingReference(endNoteCitation, endNoteReferences);
                }

                if (reference == null)
                {
                    // When no match exists, a new project reference carrying only the citation
                    // title is made and registered as temporary under the record number, so later
                    // citations can find it.
                    reference = new Reference(this.Project);
                    reference.Title = endNoteCitation.Reference.Title;
                    AddTemporaryReferences(endNoteCitation.RecordNumer, reference);
                }

                endNoteCitation.GarvetroReference = reference;
            }
        }

        /// <summary>
        /// Search order: a Notes line with "EndNoteID " or "RefID " followed by the record number
        /// and then whitespace or end of line, then DOI, then PubMed id, then references imported
        /// from this field data, and finally an exact title match on the part before a subtitle. It
        /// returns null when nothing matches.
        /// </summary>
        private Reference FindMatchingReference(ApplicationCitation endNoteCitation, Dictionary<string, Reference> endNoteReferences)
        {
            string rmId2 = $@"(EndNoteID |RefID ){endNoteCitation.RecordNumer}(\s|$)";

            Reference reference = this.Project.References.FirstOrDefault(item => Regex.IsMatch(item.Notes, rmId2, RegexOptions.Multiline, RegexTimeout));
            if (reference != null)
                return reference;

            if (!string.IsNullOrEmpty(endNoteCitation.Reference.DOI))
            {
                reference = this.Project.References.FirstOrDefault(item => item.Doi == endNoteCitation.Reference.DOI);
                if (reference != null)
                    return reference;
            }

            if (!string.IsNullOrEmpty(endNoteCitation.Reference.PubMedId))
            {
                reference = this.Project.References.FirstOrDefault(item => item.PubMedId == endNoteCitation.Reference.PubMedId);
                if (reference != null)
                    return reference;
            }

            if (endNoteReferences.TryGetValue(endNoteCitation.RecordNumer, out reference))
            {
                ImportedEndNoteReferences[reference.Id] = reference;
                return reference;
            }

            // TITLE takes the text up to the first ?, ! or :, and at least one character must
            // follow it. For "Deep learning: a review" the title is "Deep learning"; for "Why now?
            // Reasons" it stays "Why now?", because only '.' and ':' are trimmed.
            Match subTitleMatch = Regex.Match(endNoteCitation.Reference.Title, @"(?<TITLE>.+?(\?|!|:))(?<SUBTITLE>.+)", RegexOptions.None, RegexTimeout);
            if (subTitleMatch.Success)
            {
                string title = subTitleMatch.Groups["TITLE"].Value.TrimEnd(new[] { '.', ':' });
                reference = this.Project.References.FirstOrDefault(item => item.Title == title);
            }

            return reference;
        }

        /// <summary>
        /// Works like ResolveReferences, but it looks for a Notes line ending in "RefWorksID " plus
        /// the id. An empty lookupId skips that search. A new reference is registered under the
        /// citation's RecordNumer, not under lookupId.
        /// </summary>
        private void ResolveRefWorksCitation(ApplicationCitation citation, string lookupId)
        {
            Reference reference = null;

            // Lookup temporary reference by id
            Reference tempReference = GetTemporaryReference(lookupId);

            if (tempReference != null)
            {
                reference = tempReference;
                citation.HasError = true;
            }
            else if (!string.IsNullOrEmpty(lookupId))
            {
                string rmId = "RefWorksID " + lookupId + "$";
                reference = this.Project.References.FirstOrDefault(item => Regex.IsMatch(item.Notes, rmId, RegexOptions.Multiline, RegexTimeout));
            }

            if (reference == null)
            {
                reference = new Reference(this.Project);
                reference.Title = citation.Reference.Title;
                AddTemporaryReferences(citation.RecordNumer, reference);
            }

            citation.GarvetroReference = reference;
        }

        /// <summary>
        /// Places the placeholders at an empty range one character past the field result's end in
        /// the same story. A single author-year citation becomes two placeholders: author-only,
        /// then a space, then year-only, both carrying the same pages, prefix and suffix. Any other
        /// list becomes one placeholder with one parameter set per citation.
        /// </summary>
        private void CreatePlaceholdersForField(List<ApplicationCitation> endNoteCitations, Field field, Microsoft.Office.Interop.Word.Document document)
        {
            Range range = document.StoryRanges[field.Result.StoryType];
            range.SetRange(field.Result.End + 1, field.Result.End + 1);
            Range endOfField = range;

            if (endNoteCitations.Count == 1 && endNoteCitations[0].AuthorYear)
            {
                WordPlaceholder placeholder = new WordPlaceholder(Publication);

                // A duplicate is shelved because endOfField is collapsed and reused below to find
                // where the space goes.
                ShelvePlaceholders(placeholder, endOfField.Duplicate);

                List<PlaceholderParameters> parameters = new List<PlaceholderParameters>();

                PlaceholderParameters param = new PlaceholderParameters();
                ApplicationCitation c1 = endNoteCitations[0];
                param.NoPar = true;
                param.PageRange = param.PageRange.Update(c1.Pages);
                param.Prefix = c1.Prefix;
                param.Suffix = c1.Suffix;
                param.PersonOnly = true;

                parameters.Add(param);

                ShelveEntries(placeholder, endNoteCitations.ConvertAll(item => item.GarvetroReference), parameters);

                endOfField.Collapse(WdCollapseDirection.wdCollapseEnd);
                range = document.StoryRanges[field.Result.StoryType];
                range.SetRange(endOfField.End + 1, endOfField.End + 1);
                // Inserts a space between the author and year placeholders. The year placeholder
                // is then anchored at an empty range just after that space.
                range.Text = " ";
                range.Collapse(WdCollapseDirection.wdCollapseEnd);
                endOfField = document.Range(range.End, range.End);

                placeholder = new WordPlaceholder(Publication);
                ShelvePlaceholders(placeholder, endOfField.Duplicate);
                param = new PlaceholderParameters();
                param.NoPar = true;
                param.PageRange = param.PageRange.Update(c1.Pages);
                param.Prefix = c1.Prefix;
                param.Suffix = c1.Suffix;
                param.YearOnly = true;

                // A new parameters list holds only the year-only entry, so the second
                // ShelveEntries call receives just that parameter set.
                parameters = new List<PlaceholderParameters>();
                parameters.Add(param);

                ShelveEntries(placeholder, endNoteCitations.ConvertAll(item => item.GarvetroReference), parameters);
            }
            else
            {
                WordPlaceholder placeholder = new WordPlaceholder(Publication);

                ShelvePlaceholders(placeholder, endOfField);

                List<PlaceholderParameters> placeHolderParameters = new List<PlaceholderParameters>();

                for (int i = 0; i < endNoteCitations.Count; i++)
                {
                    // The explicit conversion maps each citation's pages, prefix, suffix and
                    // exclusion flags to its placeholder parameters. The list stays in the same
                    // order as the references passed to ShelveEntries.
                    placeHolderParameters.Add((PlaceholderParameters)endNoteCitations[i]);
                }

                ShelveEntries(placeholder, endNoteCitations.ConvertAll(item => item.GarvetroReference), placeHolderParameters);
            }
        }
        /// <summary>
        /// Takes the result range before Unlink so its text can still be cleared once the field has
        /// become plain text. Errors are swallowed per field, so one failing field does not stop
        /// the rest.
        /// </summary>
        private static void DeleteFields(List<Field> fields)
        {
            foreach (Field field in fields)
            {
                try
                {
                    Range temp = field.Result;

                    field.Unlink();
                    temp.Text = string.Empty;
                }
                catch { }
            }
        }

        private void DeleteEndNoteBibliography(Microsoft.Office.Interop.Word.Document document)
        {
            DeleteFields(_endNoteBibliorgapyFields);

            // DeleteFields does not remove entries from the list, so this tests whether the scan
            // found any bibliography field. The content-control search runs only when it found
            // none.
            if (_endNoteBibliorgapyFields.Count == 0)
            {
                DeleteEndNoteSdtBibliography(document);
            }
        }

        /// <summary>
        /// Deletes the first content control tagged "EndNote.ReferenceList" in any story, together
        /// with its contents, then stops searching.
        /// </summary>
        private static void DeleteEndNoteSdtBibliography(Microsoft.Office.Interop.Word.Document document)
        {
            // search for sdt with EndNote tag:
            foreach (Range story in document.StoryRanges)
            {
                foreach (ContentControl sdt in story.ContentControls)
                {
                    try
                    {
                        if (sdt.Tag == "EndNote.ReferenceList")
                        {
                            sdt.Delete(true);
                            return;
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Releases the COM wrapper of every stored field before clearing both lists and disposing
        /// the base converter.
        /// </summary>
        public new void Dispose()
        {
            foreach (Field endNoteField in _endNoteFields)
                Marshal.ReleaseComObject(endNoteField);

            foreach (Field endNoteField in _endNoteBibliorgapyFields)
                Marshal.ReleaseComObject(endNoteField);

            _endNoteBibliorgapyFields.Clear();
            _endNoteFields.Clear();

            base.Dispose();
        }

        /// <summary>
        /// Processes RefWorks field codes. Fields whose code contains "BIB" are skipped here but
        /// are still deleted afterwards with the rest of the list. The progress count covers only
        /// citation fields, and this method sends its own CLOSE event in addition to the one sent
        /// by Convert.
        /// </summary>
        private void ImportFromRefWorks()
        {
            Microsoft.Office.Interop.Word.Document document = this.DocumentWrapper.Document;
            try
            {
                int progressCount = 0;
                foreach (Field field in _endNoteFields)
                {
                    string text = field.Code.Text;
                    if (string.IsNullOrEmpty(text))
                        continue;

                    if (text.Contains("BIB"))
                    {
                        continue;
                    }

                    progressCount++;
                    OnProgress(progressCount);

                    List<ApplicationCitation> applicationCitations = ApplicationCitation.ParseRefWorksFieldCode(text);

                    foreach (ApplicationCitation citation in applicationCitations)
                    {
                        ResolveRefWorksCitation(citation, citation.RecordNumer);
                    }

                    CreatePlaceholdersForField(applicationCitations, field, document);
                }

                UnshelveItems();

                DeleteFields(_endNoteFields);
            }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex);
                throw;
            }
            finally
            {
                OnProgress(new ProgressChangedEventArgs(-1, "CLOSE"));
            }
        }

        /// <summary>
        /// Uses RefWorks online content controls instead of fields. Each control whose ID matches a
        /// parsed citation becomes one placeholder at that control's range, holding one entry per
        /// document in the citation; controls not in rwDoc are ignored.
        /// </summary>
        private void ImportFromRefWorksOnline(RefWorksDocument rwDoc, Microsoft.Office.Interop.Word.Document doc)
        {
            List<ContentControl> controlsToDelete = new List<ContentControl>();
            ContentControl bibControl = null;

            foreach (Range story in doc.StoryRanges)
            {
                foreach (ContentControl item in story.ContentControls)
                {
                    string controlId = item.ID;
                    // Remember the bibliography control, it is deleted last
                    if (controlId == rwDoc.BibliographyContentId)
                    {
                        bibControl = item;
                        continue;
                    }
                    // Find RefWorksCitation associated to this ContentControl
                    RefWorksCitation rwCitation = rwDoc.RefWorksCitations
                        .Where(c => c.contentControlId == controlId)
                        .FirstOrDefault();
                    // Ignore citations not in rwDoc
                    if (rwCitation == null)
                    {
                        continue;
                    }

                    // Controls are collected here and deleted after the walk, so the
                    // ContentControls collection is not changed while it is being enumerated.
                    // Delete(false) removes each control but keeps its text.
                    controlsToDelete.Add(item);
                    List<ApplicationCitation> citations = new List<ApplicationCitation>();
                    foreach (var entry in rwCitation.docs)
                    {
                        ApplicationCitation placeholder = new ApplicationCitation();
                        // The reference is resolved before the entry's options are applied, so
                        // resolution uses the default empty title.
                        ResolveRefWorksCitation(placeholder, entry.id);
                        placeholder.ApplyRefWorksOnlineAddInCitation(entry);
                        citations.Add(placeholder);
                    }

                    WordPlaceholder ph = new WordPlaceholder(Publication);
                    ShelvePlaceholders(ph, item.Range);

                    List<PlaceholderParameters> placeHolderParameters = new List<PlaceholderParameters>();
                    for (int i = 0; i < citations.Count; i++)
                    {
                        placeHolderParameters.Add((PlaceholderParameters)citations[i]);
                    }

                    ShelveEntries(ph, citations.ConvertAll(citation => citation.GarvetroReference), placeHolderParameters);
                }
            }

            foreach (ContentControl item in controlsToDelete)
                item.Delete(false);

            // Bibliography must be deleted last, or fields might get lost in the process.
            if (bibControl != null)
                bibControl.Delete(true);

            UnshelveItems();
        }

        /// <summary>
        /// Returns true only when the user answers Yes.
        /// </summary>
        internal override bool ShowConvertConfirmMessage()
        {
            return WordEngine.ShowInformationMsgBox(WordAddIn.ConvertEndNotePlaceholder_QuestionBeforeConvertStart, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        #endregion
    }

    /// <summary>
    /// One citation parsed from EndNote or RefMan XML, a RefWorks field code or a RefWorks online
    /// entry, together with the Garvetro reference resolved for it. The explicit operator turns it
    /// into placeholder parameters.
    /// </summary>
    public class ApplicationCitation
    {
        #region Static Fields and Constants 
        /// <summary>
        /// SQ is the leading digit run, an optional stretch up to the first '/' is skipped, and
        /// PARAMS runs lazily to the next ';' or '}'. For "7 Smith 2001/s12/pSee;" SQ is "7" and
        /// PARAMS is "s12/pSee".
        /// </summary>
        static Regex RefWorksRgx = new Regex(@"((?<SQ>\d+)(.*?/){0,1}(?<PARAMS>.+?)(;|\}))", RegexOptions.None, TimeSpan.FromSeconds(1));
        #endregion

        #region Fields 
        /// <summary>
        /// Created once per citation and exposed read-only, so callers change its properties but
        /// never replace it.
        /// </summary>
        private ApplicationReference _ref = new ApplicationReference();
        #endregion

        #region Constructors 
        public ApplicationCitation()
        {
        }
        #endregion

        #region Properties  

        /// <summary>
        /// Key for the garvetro reference, will normaly be an integer number but can be every form of key 
        /// </summary>
        public string RecordNumer { get; set; }
        public ApplicationReference Reference
        {
            get { return _ref; }
        }

        /// <summary>
        /// The Garvetro reference resolved for this citation
        /// </summary>
        public Reference GarvetroReference { get; set; }
        #endregion

        #region Methods 

        public bool AuthorYear { get; set; }
        public bool ExcludeAuthor { get; set; }
        public bool ExcludeYear { get; set; }
        public bool BibOnly { get; set; }
        public string Prefix { get; set; }
        public string Suffix { get; set; }
        public string Pages { get; set; }

        public bool HasError { get; set; }

        public void ApplyRefWorksOnlineAddInCitation(RefWorksEntry entry)
        {
            Prefix = entry.prefix;
            Suffix = entry.suffix;
            ExcludeAuthor = !entry.author;
            ExcludeYear = !entry.year;
            Pages = entry.pageReplace;
        }

        /// <summary>
        /// ExcludeAuthor becomes YearOnly and ExcludeYear becomes PersonOnly. For example, a
        /// citation with only ExcludeAuthor set is rendered year-only.
        /// </summary>
        public static explicit operator PlaceholderParameters(ApplicationCitation endNoteCitation)
        {
            var parameters = new PlaceholderParameters();
            parameters.PageRange = parameters.PageRange.Update(endNoteCitation.Pages);
            parameters.Prefix = endNoteCitation.Prefix;
            parameters.Suffix = endNoteCitation.Suffix;
            parameters.BibOnly = endNoteCitation.BibOnly;
            parameters.YearOnly = endNoteCitation.ExcludeAuthor;
            parameters.PersonOnly = endNoteCitation.ExcludeYear;

            return parameters;
        }

        /// <summary>
        /// Returns one citation per regex match, in order. The record number is SQ, and the title
        /// holds the whole match text without trailing '}' or ';'. Options are read only when the
        /// match contains '/'; each '/'-separated part is keyed by its first letter.
        /// </summary>
        public static List<ApplicationCitation> ParseRefWorksFieldCode(string fieldCode)
        {
            var citations = new List<ApplicationCitation>();
            fieldCode = fieldCode.Replace("~f~k", string.Empty);

            MatchCollection matches = RefWorksRgx.Matches(fieldCode);

            foreach (Match match in matches)
            {
                // Extract information from match
                var citation = new ApplicationCitation();
                citation.RecordNumer = match.Groups["SQ"].Value;
                citations.Add(citation);
                // For "7 Smith 2001/s12/pSee;" the title is "7 Smith 2001/s12/pSee", Pages is "12"
                // and Prefix is "See".
                citation.Reference.Title = match.Value.TrimEnd('}', ';').Trim();

                // No additional information available?
                if (match.Value.IndexOf("/") == -1) continue;

                var pathematicsParams = match.Groups["PARAMS"].Value;

                foreach (string param in pathematicsParams.Split('/'))
                {
                    switch (param[0])
                    {
                        case 'a':
                            citation.ExcludeAuthor = true;
                            break;
                        case 'f':
                            citation.Suffix = param.Substring(1);
                            break;
                        case 'h':
                            citation.BibOnly = true;
                            break;
                        case 'p':
                            citation.Prefix = param.Substring(1);
                            break;
                        case 's':
                            citation.Pages = param.Substring(1);
                            break;
                        case 'y':
                            citation.ExcludeYear = true;
                            break;
                    }
                }
            }
            return citations;
        }
        #endregion

        /// <summary>
        /// All three values start as empty strings, so unset values count as absent in
        /// FindMatchingReference's IsNullOrEmpty checks, and the title can be passed to Regex.Match
        /// without being null.
        /// </summary>
        public class ApplicationReference
        {
            #region Fields 
            private string _title = String.Empty;
            private string _doi = String.Empty;
            private string _pubmedId = String.Empty;
            #endregion

            #region Constructors 

            public ApplicationReference()
            {
            }
            #endregion

            #region Properties 

            public string Title
            {
                get
                {
                    return _title;
                }
                set
                {
                    _title = value;
                }
            }

            public string DOI
            {
                get { return _doi; }
                set { _doi = value; }
            }

            public string PubMedId
            {
                get { return _pubmedId; }
                set { _pubmedId = value; }
            }
            #endregion
        }
    }
}
