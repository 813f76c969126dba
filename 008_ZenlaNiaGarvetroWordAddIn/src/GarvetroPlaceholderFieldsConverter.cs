using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml;
using ZenlaNia.Garvetro;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.WordAddIn;
using ZenlaNia.Garvetro.WordAddIn.Interop;
using ZenlaNia.Controls;
using ZenlaNia.Resources;
using Word = Microsoft.Office.Interop.Word;

namespace ZenlaNia.Garvetro.WordAddIn
{
    internal class GarvetroPlaceholderFieldsConverter : CitationConverter
    {
        #region Constructor

        internal GarvetroPlaceholderFieldsConverter(DocumentWrapper wrapper) : base(wrapper) { }

        #endregion Constructor

        #region Methods

        internal override void Convert(Microsoft.Office.Interop.Word.Document document)
        {
            void GarvetroPlaceholder_Convert_ProgressChanged(object s, ProgressChangedEventArgs e) => OnProgress(e);
            VBABridge.ConvertProgressChanged += GarvetroPlaceholder_Convert_ProgressChanged;

            try
            {
                DocumentWrapper.Status = DocumentWrapperStatus.ConvertCitations;

                OnProgress(new ProgressChangedEventArgs(-1, Resources.WordAddIn.ConvertCitationsProgress));

                var legacyFields = new List<WordField>();

                //Collect all Word fields which contain Garvetro field code; look in all parts of the doc (TextBoxes, MainText, headers/footers...)
                foreach (Microsoft.Office.Interop.Word.Range range in document.StoryRanges)
                {
                    foreach (Microsoft.Office.Interop.Word.Field field in range.Fields)
                    {
                        try
                        {
                            var wordField = new WordField
                            {
                                Field = field,
                                Code = field.Code.Text
                            };

                            if (wordField.Code.ToLowerInvariant().Contains("garvetro"))
                            {
                                wordField.StoryType = field.Result.StoryType; //StoryType Text == 1 is main document text; anything else is in headers, text fields etc.
                                wordField.IndexForSorting = field.Result.End; //Used to build the entries of the bibliography in the order they appear
                                legacyFields.Add(wordField);
                            }
                        }
                        catch { } //Skip endnote separators and other special parts of the document
                    }
                }

                //Convert all these fields to PlaceholderTags in Word
                OnProgress(new ProgressChangedEventArgs(legacyFields.Count(), "MAX"));
                int i = 1;
                foreach (var wordField in legacyFields)
                {
                    try
                    {
                        if (wordField.Code.Contains("ADDIN GARVETRO.BIBLIOGRAPHY"))
                        {
                            try
                            {
                                // Make room for the control at the end
                                var next = wordField.Field.Result.Next();
                                next?.InsertBefore("\r");
                            }
                            catch
                            {
                            }

                            // Empty the field so the content control isn't recognized as belonging to a garvetro field
                            wordField.Result.Text = "";

                            // Put the content control in the place of the result of the garvetro field
                            var bibliographyStart = wordField.Field.Code.Start;
                            var bibliographyEnd = wordField.Field.Result.End+1;
                            var bibliographyRange = wordField.Field.Result.Duplicate;
                            bibliographyRange.SetRange(bibliographyStart, bibliographyEnd);

                            //A bibliography field will be converted to a GarvetroBibliography field and get recognized
                            //when the document is generating/updating citations to build the bibliography
                            var bibliographyControl = DocumentWrapper.Document.ContentControls.Add(Word.WdContentControlType.wdContentControlRichText, bibliographyRange);
                            bibliographyControl.LockContents = false;
                            bibliographyControl.Tag = "GarvetroBibliography";

                            //Special condition when the field is the last paragraph, we need to add an empty paragraph at the end to prevent issues
                            var paragraph = document.Paragraphs.Last.Range.End;
                            var nextIsEnd = bibliographyControl.Range.End+2;
                            if (nextIsEnd == paragraph)
                            {
                                document.Paragraphs.Last.Range.InsertAfter("\r");
                            }

                            continue;
                        }

                        WordPlaceholder placeholder = ConvertPlaceholders(wordField);
                        if (placeholder == null) continue; //Field didn't contain placeholder info; something is completely off, and we ignore it.

                        if (placeholder.Entries.Count() == 0)
                        {
                            wordField.Field.Delete(); //This placeholder is useless for C5; it doesn't contain any references.
                            continue;
                        }

                        //Place a content control over the field result of the placeholder, so we can find them again
                        //when we refresh placeholders. Tag them so that we can be assigned a Project to them.
                        var start = wordField.Field.Code.Start;
                        var end = wordField.Field.Result.End+1;
                        var rng = wordField.Field.Result.Duplicate;
                        rng.SetRange(start, end);
                        var control = DocumentWrapper.Document.ContentControls.Add(Word.WdContentControlType.wdContentControlRichText, rng);
                        control.Tag = placeholder.Tag;
                        control.LockContents = false;
                        control.Title = "To edit, see help.example/edit";

                        //The placeholders must know about their Publication, or we won't be able to save elements to the DB later
                        Publication.WordPlaceholders.Add(placeholder);

                        // Set temporary references as added
                        foreach (WordPlaceholderEntry entry in placeholder.Entries)
                        {
                            if (entry.Reference == null) continue;
                            if (entry.HasTemporaryReference) continue;

                            entry.Reference = Publication.AddReference(entry.Reference);
                        }

                        ShelvePlaceholders(placeholder, wordField.Field.Result);

                        OnProgress(new ProgressChangedEventArgs(i, Resources.WordAddIn.ConvertCitationsProgress));
                        i++;
                    }
                    catch (Exception ex)
                    {
#if DEBUG
                        System.Diagnostics.Debugger.Break();
#else
                            ZenlaNia.ApplicationInsights.Telemetry.TrackTrace(ex.Message);
#endif
                    }
                }

                UnshelveItems();

                //This will also unlock any locked static content controls left over from pre-shelving
                UnlockContentControlsConverter.Convert(DocumentWrapper, skipVersionCheck: true);

                //Word's field code is counted for in C5; it needs to be removed in these documents.
                DocumentWrapper._hasLegacyGarvetroFields = null;

                //Remove bookmarks used to shelve items while converting: we get Placeholders and Bibliography to insert controls in the right part of the document
                DocumentWrapper.Document.Bookmarks.ShowHidden = true;
                foreach (Word.Bookmark bookmark in DocumentWrapper.Document.Bookmarks)
                {
                    if (bookmark.Name.StartsWith("_CTVP"))
                        bookmark.Delete();
                }
                DocumentWrapper.Document.Bookmarks.ShowHidden = false;

                UIController.RefreshControl(RibbonControlIdentifier.Garvetro_ConvertGarvetroPlaceholderFields);
            }
            finally
            {
                DocumentWrapper.Status = DocumentWrapperStatus.None;
                VBABridge.ConvertProgressChanged -= GarvetroPlaceholder_Convert_ProgressChanged;
                ClearShelveItems();

                OnProgress(new ProgressChangedEventArgs(-1, "CLOSE"));
            }
        }

        private WordPlaceholder ConvertPlaceholders(WordField field)
        {
            string text = field.Code;

            try
            {
                //We want to manage placeholders from C5 only. C4 placeholders stay as they are; C4 is dead for placeholders.
                if (string.IsNullOrEmpty(text)) return null;
                if (!text.StartsWith("ADDIN GARVETRO.PLACEHOLDER ")) return null;

                var ph = new WordPlaceholder(Publication);

                //Just scrap the ADDIN GARVETRO.PLACEHOLDER and the first 36 characters, containing the GUID; not relevant to us.
                var placeholderText = text.Substring("ADDIN GARVETRO.PLACEHOLDER ".Length);
                placeholderText = placeholderText.Substring(36+1);

                placeholderText = StringUtility.DecodeFrom64(placeholderText);

                using (StringReader s = new StringReader(placeholderText))
                {
                    using (XmlReader r = XmlReader.Create(s))
                    {
                        LoadC5PlaceholderXml(r, field, ph);
                    }
                }
                return ph;
            }
            catch (Exception ex)
            {
#if DEBUG
                System.Diagnostics.Debugger.Break();
#else
                ZenlaNia.ApplicationInsights.Telemetry.TrackTrace(ex.Message);
#endif
            }
            return null;
        }

        private void LoadC5PlaceholderXml(XmlReader r, WordField field, WordPlaceholder placeholder)
        {
            //Most of the bulk of our work is to handle lower, legacy XML versions.
            Version LastML6Version = new Version(5, 1, 0, 50);
            Guid associateWithKnowledgeItemId = Guid.Empty;
            Version addInVersion = null;

            while (r.ReadToElement())
            {
                switch (r.Name)
                {
                    case "AddInVersion":
                        addInVersion = new Version(r.ReadString());
                        break;

                    case "AssociateWithKnowledgeItemId":
                        associateWithKnowledgeItemId = new Guid(r.ReadString());
                        break;

                    case "AssociateWithPlaceholderId":
                        placeholder.AssociateWithPlaceholderTag = "GarvetroPlaceholder#" + r.ReadString();
                        break;

                    case "Entries":
                        using (XmlReader subTree = r.ReadSubtree())
                        {
                            while (subTree.ReadToFollowing("Entry"))
                            {
                                using (XmlReader entrySubTree = subTree.ReadSubtree())
                                {
                                    var entry = LoadC5PlaceholderEntryXml(entrySubTree, placeholder);
                                    placeholder.Entries.Add(entry);
                                }
                            }
                        }
                        break;

                    case "Id":
                        placeholder.Tag = "GarvetroPlaceholder#" + r.ReadString();
                        break;

                    case "Text":
                        placeholder.Text = r.ReadString();
                        break;

                    default:
                        break;
                }
            }

            placeholder.WordField = field;

            // Ticket 23791: Set AssociateWithKnowledgeItemId for Garvetro 5.8 Placeholders
            if (associateWithKnowledgeItemId != Guid.Empty && placeholder.Entries.Count > 0 && addInVersion < LastML6Version)
            {
                foreach (WordPlaceholderEntry entry in placeholder.Entries)
                {
                    if (entry.Reference == null) continue;

                    if (entry.Reference.Quotations.FindId(associateWithKnowledgeItemId) is KnowledgeItem ki)
                    {
                        entry.AssociateWithKnowledgeItemId = associateWithKnowledgeItemId;
                    }
                }
            }
        }

        private WordPlaceholderEntry LoadC5PlaceholderEntryXml(XmlReader r, WordPlaceholder placeholder)
        {
            var entry = new WordPlaceholderEntry(placeholder);

            try
            {
                entry.SuspendEvents();

                //This fixes placeholders from ML3 setting three separate fields for PageRange/Type/Language, it's viable to set them last.
                bool isManualPageRange = false;
                NumberingType numberType = NumberingType.Automatic;
                NumeralSystem numeralSystem = NumeralSystem.Automatic;
                string startPage = string.Empty;
                string endPage = string.Empty;

                while (r.ReadToElement())
                {
                    switch (r.Name)
                    {
                        case "AssociateWithKnowledgeItemId":
                            entry.AssociateWithKnowledgeItemId = new Guid(r.ReadString());
                            break;

                        case "BibOnly":
                            entry.BibOnly = System.Convert.ToBoolean(r.ReadString());
                            break;

                        case "EndPage":
                            endPage = r.ReadString();
                            isManualPageRange = true;
                            break;

                        case "HasTemporaryReference":
                            entry.HasTemporaryReference = System.Convert.ToBoolean(r.ReadString()); //Only in ML3
                            break;

                        case "Id":
                            entry.Id = new Guid(r.ReadString());
                            break;

                        case "IsManuallyAssigned":
                            entry.IsManuallyAssigned = System.Convert.ToBoolean(r.ReadString()); //Only in ML3
                            break;

                        case "IsNonrecurringReferenceInMultipleCitation":
                            entry.IsNonrecurringReferenceInMultipleCitation = System.Convert.ToBoolean(r.ReadString()); //Only in ML3
                            break;

                        case "NoBib":
                            entry.NoBib = System.Convert.ToBoolean(r.ReadString());
                            break;

                        case "NoPar":
                            entry.NoPar = System.Convert.ToBoolean(r.ReadString());
                            break;

                        case "NumberingType":
                            numberType = XmlReaderUtility.ReadEnum<NumberingType>(r);
                            isManualPageRange = true;
                            break;

                        case "NumeralSystem":
                            numeralSystem = XmlReaderUtility.ReadEnum<NumeralSystem>(r);
                            isManualPageRange = true;
                            break;

                        case "Option1":
                            entry.Option1 = System.Convert.ToBoolean(r.ReadString());
                            break;

                        case "Option2":
                            entry.Option2 = System.Convert.ToBoolean(r.ReadString());
                            break;

                        case "Option3":
                            entry.Option3 = System.Convert.ToBoolean(r.ReadString());
                            break;

                        case "PageRange":
                            entry.PageRange = PageRange.FromXml(r.ReadString());
                            break;

                        case "PersonOnly":
                            entry.PersonOnly = System.Convert.ToBoolean(r.ReadString());
                            break;

                        case "Prefix":
                            entry.Prefix = r.ReadString();
                            if (!string.IsNullOrEmpty(entry.Prefix))
                            {
                                entry.UseStandardPrefix = false;   //Ticket 23468
                                entry.UseStandardSuffix = false;
                            }
                            break;

                        case "QuotationType":
                            entry.QuotationType = XmlReaderUtility.ReadEnum<QuotationType>(r);
                            break;

                        case "Range":
                            using (XmlReader subTree = r.ReadSubtree())
                            {
                                subTree.ReadToFollowing("Start");
                                entry.RangeStart = System.Convert.ToInt32(subTree.ReadString());
                                subTree.ReadToFollowing("Length");
                                entry.RangeLength = System.Convert.ToInt32(subTree.ReadString());
                            }
                            break;

                        case "Reference":
                            using (XmlReader subTree = r.ReadSubtree())
                            {
                                if (entry.Reference == null)
                                {
                                    //This falls into LoadXml of a Reference, which will pick one from projects. It's useless in Word, but keep it.
                                    entry.Reference = new ReferenceXmlSupport().Read(subTree, Publication.Project, entry.ReferenceId);

                                    if (entry.Reference != null && Publication.LookupProject != null)
                                    {
                                        IEnumerable<Reference> references = null;

                                        // 1. Check PubMedIds
                                        if (!string.IsNullOrEmpty(entry.Reference.PubMedId))
                                        {
                                            references = Publication.LookupProject.References.Where(r1 => r1.PubMedId == entry.Reference.PubMedId);
                                        }
                                        // 2. If PubMedId search is empty or has no results, check DOIs + title
                                        if ((references == null || !references.Any()) && !string.IsNullOrEmpty(entry.Reference.Doi))
                                        {
                                            references = Publication.LookupProject.References.Where(r1 => r1.Doi == entry.Reference.Doi && r1.Title == entry.Reference.Title);
                                        }
                                        // 3. If DOI search is empty or has no results, check ISBNs on references + titles
                                        if ((references == null || !references.Any()) && !string.IsNullOrEmpty(entry.Reference.Isbn))
                                        {
                                            references = Publication.LookupProject.References.Where(r1 => r1.Isbn == entry.Reference.Isbn && r1.Title == entry.Reference.Title);
                                        }
                                        // 4. Take the first result if we have any
                                        if (references != null && references.Any())
                                        {
                                            entry.Reference = references.First();
                                        }
                                    }
                                    else
                                    {
                                        entry.Reference = Publication.Project.References.Add(entry.Reference);
                                    }
                                }
                            }
                            break;

                        case "ReferenceId":
                            entry.ReferenceId = new Guid(r.ReadString());
                            Reference apiReference = null;

                            //This should be where the reference is picked from ph.Text.
                            if (Publication.LookupProject != null)
                            {
                                apiReference = Publication.LookupProject.References.FindIdOrStaticId(entry.ReferenceId);
                                if (apiReference != null)
                                    entry.Reference = apiReference;
                            }

                            if (entry.Reference == null)
                            {
                                apiReference = Publication.Project.References.FindIdOrStaticId(entry.ReferenceId);
                                if (apiReference != null)
                                    entry.Reference = apiReference;
                            }
                            break;

                        case "RuleSetOverride":
                            entry.RuleSetOverride = XmlReaderUtility.ReadEnum<RuleSetOverride>(r);
                            break;

                        case "StartPage":
                            startPage = r.ReadString();
                            isManualPageRange = true;
                            break;

                        case "Suffix":
                            entry.Suffix = r.ReadString();
                            if (!string.IsNullOrEmpty(entry.Suffix))
                            {
                                entry.UseStandardPrefix = false;  //Ticket 23468
                                entry.UseStandardSuffix = false;
                            }
                            break;

                        case "UseNumberingTypeOfParentDocument":
                            entry.UseNumberingTypeOfParentDocument = System.Convert.ToBoolean(r.ReadString());
                            break;

                        case "YearOnly":
                            entry.YearOnly = System.Convert.ToBoolean(r.ReadString());
                            break;

                        default:
                            break;
                    }
                }

                //Older versions stored start page, end page, numbering type and numeral system separately
                if (entry.PageRange == PageRange.Empty && isManualPageRange)
                {
                    if (!string.IsNullOrEmpty(startPage))
                    {
                        PageRange pageRange;
                        if (!string.IsNullOrEmpty(endPage))
                        {
                            pageRange = PageRange.Empty.Update(startPage + "-" + endPage);
                        }
                        else
                        {
                            pageRange = PageRange.Empty.Update(startPage);
                        }

                        if (numberType != NumberingType.Automatic)
                            pageRange = pageRange.Update(numberType);

                        if (numeralSystem != NumeralSystem.Automatic)
                            pageRange = pageRange.Update(numeralSystem);

                        entry.PageRange = pageRange;
                    }
                }

                //Older versions stored inconsistent numeral systems for term-based page ranges - repair these in the entry
                if (entry.PageRange.NumeralSystem == NumeralSystem.EnglishTerm || entry.PageRange.NumeralSystem == NumeralSystem.AbbreviatedEnglishTerm)
                {
                    entry.PageRange = entry.PageRange.Update(NumeralSystem.Omit);
                }
            }
            catch (Exception ex)
            {
#if DEBUG
                System.Diagnostics.Debugger.Break();
#else
                ZenlaNia.ApplicationInsights.Telemetry.TrackException(ex);
#endif
            }
            finally
            {
                //Make up a new ID if we didn't have one.
                if (entry.Id == Guid.Empty)
                    entry.Id = Guid.NewGuid();

                entry.ResumeEvents(false);
                entry.IsDirty = false;
            }

            //Fallback, create a placeholder for the reference (we otherwise lose the citation)
            if (entry.Reference == null)
            {
                var tempReferenceId = entry.ReferenceId;
                Reference entryOrReference = null;

                if (entry.ReferenceId != Guid.Empty)
                {
                    if (Publication.LookupProject != null)
                    {
                        entryOrReference = Publication.LookupProject.References.FindIdOrStaticId(entry.ReferenceId);
                    }
                    if (entryOrReference == null)
                    {
                        entryOrReference = Publication.Project.References.FindIdOrStaticId(entry.ReferenceId);
                    }
                }

                if (entryOrReference != null)
                {
                    entry.Reference = entryOrReference;
                    entry.ReferenceId = tempReferenceId; //WordPlaceholderEntry.ReferenceId is hijacked; it will always return the Reference.Id, not wrapper.ReferenceId (which is not the same in a KnowledgeItem)
                    entry.HasTemporaryReference = false;
                }
                else
                {
                    var temporaryReference = new Reference(Publication.Project)
                    {
                        Title = Resources.WordAddIn.PlaceholderEntryError_NoReferenceAssigned
                    };
                    entry.HasTemporaryReference = true;
                    entry.Reference = temporaryReference;
                    entry.ReferenceId = tempReferenceId; //WordPlaceholderEntry.ReferenceId is hijacked; it will always return the Reference.Id, not wrapper.ReferenceId (which is not the same in a KnowledgeItem)
                }
                entry.IsDirty = false;
            }

            return entry;
        }

        internal override bool ShowConvertConfirmMessage()
        {
            return true;
        }

        #endregion Methods
    }
}
