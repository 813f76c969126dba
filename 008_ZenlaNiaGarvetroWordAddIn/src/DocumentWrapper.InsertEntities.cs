/*
 * Inserts references, knowledge items, categories and keywords into a Word document as citation
 * placeholders, and edits existing placeholders by removing or reassigning an entry, splitting
 * one, or adding a section bibliography. The public entry points set or reset the shared
 * InsertPlaceholderParameters and hand a list to InsertGarvetroEntities. That method checks
 * conflicts and the target location, opens an undo action, and either merges the list into a
 * placeholder at the cursor or passes it to InsertGarvetroEntitiesAtRange, then reformats and
 * restores the view and the selection. InsertGarvetroEntitiesAtRange splits the list into runs of
 * one type and threads the returned range through the per-kind helpers, so each run lands behind
 * the previous one. Insertion mutates PageRange and AssociateWithQuotation on the shared
 * parameters, so they must be set before each call.
 */
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.WordAddIn.Interop;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Range = Microsoft.Office.Interop.Word.Range;
using ZenlaNia.Resources;
using ZenlaNia.ApplicationInsights;

namespace ZenlaNia.Garvetro.WordAddIn
{
	public partial class DocumentWrapper
		{
        /// <summary>
        /// Inserts the given Garvetro entities at the specified range or the current selection.
        /// </summary>
        internal void InsertGarvetroEntities(List<GarvetroEntity> list, Range range = null)
			{
            // The flag is cleared before the warning is shown, so the warning appears once until
            // something sets the flag again.
            if (_showPreviewWarningMessage)
            {
                _showPreviewWarningMessage = false;
                WordEngine.ShowPreviewWarning();
            }

            // Check view type and switch to normal view if needed
            // Switch seek view as well
            DocumentViewUtility.ChangeViewTypeForInsertEntities(Document.ActiveWindow.View);

            // Records which story the print view is showing, so it can be restored at the end. In
            // other view types the main document is assumed.
            WdSeekView activeSeekView = WdSeekView.wdSeekMainDocument;
            if (Document.ActiveWindow.View.Type == WdViewType.wdPrintView)
            {
                activeSeekView = Document.ActiveWindow.View.SeekView;
            }

            // The trace records the seek view captured above.
            Telemetry.TrackTrace("InsertGarvetroEntities Start", properties: new (string, object)[] { (nameof(activeSeekView), activeSeekView) });

            // Redraw stays suspended for the whole operation, and the finally block resumes it on
            // every path, including the early returns.
            WordEngine.SuspendRedraw();
            try
            {
                // A conflicted publication blocks insertion. The return still runs the finally
                // block but skips the save activation after it.
                if (Publication.HasConflicts)
                {
                    Telemetry.TrackTrace("Publication.HasConflicts", SeverityLevel.Warning);

                    WordEngine.ShowInformationMsgBox(ZenlaNia.Resources.WordAddIn.DocumentHasConflicts, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // An empty list returns before any undo action, status change or VBA event change.
                if (!list.Any())
                {
                    return;
                }

                // Insertion goes into a footnote when the document setting or a note-type citation
                // system asks for it, unless only the bibliography is targeted. For example, a
                // SuperScript style with BibOnly false gives true, and BibOnly true always gives
                // false.
                var asFootnote = (DocumentProperties.InsertPlaceholderLocation == InsertPlaceholderLocation.Footnote ||
                  Publication.CitationStyle.CitationSystem == CitationSystem.Footnote ||
                  Publication.CitationStyle.CitationSystem == CitationSystem.SuperScript ||
                  Publication.CitationStyle.CitationSystem == CitationSystem.Subscript) &&
                  !InsertPlaceholderParameters.BibOnly;

                // An explicit insert location overrides the style. Any non-Default value other
                // than Footnote forces in-text insertion, even under a footnote citation system.
                if (InsertPlaceholderParameters.InsertLocation != InsertPlaceholderLocation.Default)
                {
                    asFootnote = InsertPlaceholderParameters.InsertLocation == InsertPlaceholderLocation.Footnote && !InsertPlaceholderParameters.BibOnly;
                }

                //Validate
                if (!ValidateInsertLocation(range ?? ApplicationUtility.GetSelectionRange(Document.Application, Document), asFootnote)) return;

                // True if any reference is present, or any knowledge item that carries a
                // reference. It picks the undo label below and decides whether the whole
                // publication is reformatted at the end.
                var isKnowledgeItem = list.Any(item => item is KnowledgeItem knowledgeItem && knowledgeItem.Reference != null || item is Reference);

                // Labels are tested in order. A list mixing categories and keywords matches
                // neither All test and gets the knowledge item label.
                if (isKnowledgeItem) BeginUndo(ZenlaNia.Resources.WordAddIn.UndoActionName_FormatPublication);
                else if (list.All(item => item is Category)) BeginUndo(ZenlaNia.Resources.WordAddIn.UndoActionName_InsertCategory);
                else if (list.All(item => item is Keyword)) BeginUndo(ZenlaNia.Resources.WordAddIn.UndoActionName_InsertKeyword);
                else
                {
                    BeginUndo(ZenlaNia.Resources.WordAddIn.UndoActionName_InsertKnowledgeItem);
                }

                // VBA events stay off and the status stays Busy while the document is edited. The
                // non-knowledge-item branch below re-registers the events and clears the status
                // itself.
                WordEngine.Application.UnRegisterVBAEvents();
                Status = DocumentWrapperStatus.Busy;
                // Placeholders are revalidated before the lookup, so the search below sees the
                // current placeholder set.
                Publication.ValidatePlaceholders(false);
                WordPlaceholder placeholder = null;

                // The placeholder directly at the target is preferred, then one just before it.
                // With no range given, the current selection is searched.
                if (range != null)
                {
                    placeholder = RangeUtility.GetPlaceholder(range, Publication);
                    if (placeholder == null) placeholder = RangeUtility.GetPlaceholderBeforeRange(range, Publication);
                }
                else
                {
                    placeholder = RangeUtility.GetPlaceholder(ApplicationUtility.GetSelection(Document.Application, this).Range, Publication);
                    if (placeholder == null) placeholder = RangeUtility.GetPlaceholderBeforeRange(ApplicationUtility.GetSelection(Document.Application, this).Range, Publication);
                }

                if (placeholder != null)
                {
                    Range placeholderRange = placeholder.GetRangeSave();

                    if (placeholderRange == null)
                    {
                        placeholderRange = placeholder.GetRangeSave();
                    }

                    // A list of plain references is merged into the found placeholder instead of
                    // creating a new one. The cursor is moved behind the placeholder's content
                    // control, only that placeholder is reformatted, and the method returns early,
                    // skipping the selection handling below.
                    if (list.All(item => item is Reference))
                    {
                        var end = placeholderRange.End;

                        Selection sel = ApplicationUtility.GetSelection(Document.Application, Document);
                        sel.SetRange(end, end);

                        var rng = RangeUtility.MoveCursorBehindContentControl(sel.Range, false);

                        if (rng != null)
                        {
                            sel.SetRange(rng.End, rng.End);
                        }
                        placeholder.Entries.AddRange(list.ConvertAll(item => item as Reference), InsertPlaceholderParameters);

                        FormatPublication(false, new List<WordPlaceholder>() { placeholder });
                        return;
                    }

                    // Categories, keywords and non-citation knowledge item layouts must not go
                    // inside the placeholder. The insertion point moves one position past the
                    // placeholder's end and then another character right. For example, a
                    // placeholder ending at 120 puts the cursor at 122.
                    if (list.All(item => item is Category || item is Keyword)
                        || (InsertPlaceholderParameters.InsertKnowledgeItemLayout != InsertKnowledgeItemLayout.CitationOnly))
                    {
                        var end = placeholderRange.End + 1;

                        Selection sel = ApplicationUtility.GetSelection(Document.Application, Document);
                        sel.SetRange(end, end);
                        sel.MoveRight(System.Type.Missing, System.Type.Missing, System.Type.Missing);

                        range = sel.Range;
                    }
                }

                // Reached with no placeholder found, or with CitationOnly knowledge items. The
                // returned range marks the position behind the last inserted entity.
                range = InsertGarvetroEntitiesAtRange(list, range, asFootnote);

                // Lists holding references reformat the whole publication. Other lists restore
                // redraw, events and status here and run the update macro instead.
                if (isKnowledgeItem)
                {
                    FormatPublication(false);
                }
                else
                {
                    WordEngine.ResumeRedraw(true);
                    WordEngine.Application.RegisterVBAEvents();
                    Status = DocumentWrapperStatus.None;

                    //We still need to save the document if it is a category. Therefore we don't use Document.FormatPublication()
                    Interop.DocumentUtility.RunMacro(WordEngine.ActiveDocumentWrapper.Document, WordMacro.UpdateAll);
                }

                // After a footnote insertion made from outside the footnotes, the print view
                // returns to the main document. The cursor is then placed at the end of the
                // returned range, which is the footnote reference mark.
                if (asFootnote && activeSeekView != WdSeekView.wdSeekFootnotes)
                {
                    if (Document.ActiveWindow.View.Type == WdViewType.wdPrintView)
                    {
                        Document.ActiveWindow.View.SeekView = WdSeekView.wdSeekMainDocument;
                    }
                    ApplicationUtility.SetSelectionRange(WordEngine.Application, Document, range.End, range.End);
                }
                else if (asFootnote)
                {
                    // The user was already in the footnotes story, so only the cursor is moved.
                    ApplicationUtility.SetSelectionRange(WordEngine.Application, Document, range.End, range.End);
                }
                else
                {
                    // Fix #18672 Regression: Inserting broken footnotes
                    // Fix #18689 Placeholders are inserted at wrong location
                    range.Select();
                }

                // Restores the story the print view showed at the start. A failure here is
                // swallowed, so the insertion is not reported as failed.
                try
                {
                    if (Document.ActiveWindow.View.Type == WdViewType.wdPrintView)
                    {
                        Document.ActiveWindow.View.SeekView = activeSeekView;
                    }
                }
                catch
                {
                    
                }
            }
            finally
            {
                // Closes the undo action, logs the end and resumes redraw on every exit from the
                // try block.
                EndUndo();
                Telemetry.TrackTrace("InsertGarvetroEntities End");
                WordEngine.ResumeRedraw();
            }

            // Runs only when the try block completes without an early return.
            DocumentUtility.ActivateSave(Document);
        }

			/// <summary>
			/// Inserts the entities in their order at the range, or at the selection, each run of one
			/// kind by the method of that kind; returns the range behind the last one.
			/// </summary>
			Range InsertGarvetroEntitiesAtRange(List<GarvetroEntity> list, Range range = null, bool asFootnote = false)
			{
				// A missing range falls back to the current selection.
				if (range == null)
					range = ApplicationUtility.GetSelectionRange(Document.Application, Document);
				var index = 0;
				while (index < list.Count)
				{
					// Runs are grouped by exact runtime type. For example, [Ref A, Ref B, Cat C,
					// Ref D] gives three calls: [A, B], then [C], then [D], with D placed behind
					// C's returned range.
					var kind = list[index].GetType();
					var run = list.Skip(index).TakeWhile(item => item.GetType() == kind).ToList();
					index += run.Count;
					// The switch uses the run's first item. A run whose type matches no case is
					// skipped and leaves the range unchanged.
					switch (run[0])
					{
						case Reference _:
							range = InsertReferencesAtRange(run, range, asFootnote);
							break;
						case KnowledgeItem _:
							range = InsertKnowledgeItemsAtRange(run, range, asFootnote);
							break;
						case Category _:
							range = InsertCategoriesAtRange(run, range, asFootnote);
							break;
						case Keyword _:
							range = InsertKeywordsAtRange(run, range, asFootnote);
							break;
					}
				}
				return range;
			}

			Range InsertCategoriesAtRange(List<GarvetroEntity> categories, Range range = null, bool asFootnote = false)
			{
				// The footnote flag is ignored, so categories are always inserted at the range
				// itself.
				return RangeUtility.InsertCategories(range, this, categories.Cast<Category>().ToList());
			}

			/// <summary>
			/// A footnote is created only when footnotes are requested, the selection is not
			/// already in a footnote, and the range is not inside a text frame. Otherwise the
			/// references go inline.
			/// </summary>
			Range InsertReferencesAtRange(List<GarvetroEntity> references, Range range = null, bool asFootnote = false)
			{
            // We don't insert a footnote if we are in a footnote
            if (asFootnote && !(bool)ApplicationUtility.GetSelection(Document.Application, Document).get_Information(WdInformation.wdInFootnote) && range.StoryType != WdStoryType.wdTextFrameStory)
            {
                // This applies only to a reference inserted on behalf of a knowledge item
                // quotation. If exactly one space precedes the range, the range moves two
                // characters back, to the character before that space, so the footnote is anchored
                // ahead of the space.
                if (InsertPlaceholderParameters.AssociateWithQuotation != null)
                {
                    // If a black before an associated knowlegde item exists, we delete it
                    // to ensure wenn deleting an inserted placeholder in footnote that the white space before the associated quotation is deleted, too
                    // See #15353: Zitierungen mit Knowledge Items Vorerfassungen fügen ein Leerzeichen am Anfang der FuĂźnote ein
                    var prev = range.Previous();
                    if (prev != null)
                    {
                        var text = prev.Text;
                        if (!string.IsNullOrEmpty(text) && text.Length == 1 && text[0] == ' ')
                        {
                            range = range.Previous(Count: 2);
                        }
                    }
                }

                // The references go into the new footnote's text. The returned range is the
                // footnote reference mark in the main text, so following runs continue after the
                // mark.
                Footnote footnote = range.Footnotes.Add(range);
                var footnoteRange = footnote.Range;

                // Placeholders created here are collected in the shared list of inserted
                // placeholders.
                RangeUtility.InsertReferences(footnoteRange, this, references.Cast<Reference>().ToList(), InsertPlaceholderParameters, _insertedPlaceholders);

                range = footnote.Reference;
            }
            else
            {
                // Inline insertion returns the position behind the inserted placeholder.
                range = RangeUtility.InsertReferences(range, this, references.Cast<Reference>().ToList(), InsertPlaceholderParameters, _insertedPlaceholders);
            }

            return range;
			}

			Range InsertKeywordsAtRange(List<GarvetroEntity> keywords, Range range = null, bool asFootnote = false)
			{
				// The footnote flag is ignored for keywords as well.
				return RangeUtility.InsertKeywords(range, this, keywords.Cast<Keyword>().ToList());
			}

			Range InsertKnowledgeItemsAtRange(List<GarvetroEntity> list, Range range = null, bool asFootnote = false)
			{
            var currentRange = range;

            // In CitationOnly layout only citations are inserted, without the quotation text. Each
            // citation entry is linked back to its knowledge item.
            if (InsertPlaceholderParameters.InsertKnowledgeItemLayout == InsertKnowledgeItemLayout.CitationOnly)
            {
                var references = new List<Reference>();
                var knowledgeItems = new List<KnowledgeItem>();
                // Items without a reference are dropped, and the two lists stay index-aligned. For
                // example, [K1 with R1, K2 without a reference, K3 with R3] gives references [R1,
                // R3] and knowledgeItems [K1, K3].
                foreach (var item in list.ToList().Cast<KnowledgeItem>())
                {
                    if (item.Reference == null)
                    {
                        continue;
                    }

                    references.Add(item.Reference);
                    knowledgeItems.Add(item);
                }

                // If no item has a reference, nothing is inserted and the range is returned
                // unchanged.
                if (references.Count() == 0) return currentRange;

                List<WordPlaceholder> placeholders = new List<WordPlaceholder>();
                // An existing placeholder is looked for first by an entry at the range, then just
                // before the selection.
                var placeholderEntry = RangeUtility.GetPlaceholderEntry(range, Publication);
                var placeholder = placeholderEntry == null ? null : placeholderEntry.WordPlaceholder;
                if(placeholder == null) placeholder = RangeUtility.GetPlaceholderBeforeRange(ApplicationUtility.GetSelection(Document.Application, this).Range, Publication);

                if (placeholder != null)
                {
                    // Each reference is added as its own entry, with PageRange set from its
                    // knowledge item. The knowledge item is registered and linked through its
                    // first static id and quotation type only when an entry was returned.
                    for (var i = 0; i < knowledgeItems.Count; i++)
                    {
                        var reference = references[i];
                        InsertPlaceholderParameters.PageRange = knowledgeItems[i].PageRange;
                        var entries = placeholder.Entries.AddRange(new List<Reference>() { reference }, InsertPlaceholderParameters);

                        if (entries != null && entries.Any())
                        {
                            Publication.AddKnowledgeItem(knowledgeItems[i]);
                            entries[0].AssociateWithKnowledgeItemId = knowledgeItems[i].StaticIds.FirstOrDefault();
                            entries[0].QuotationType = knowledgeItems[i].QuotationType;
                        }
                    }
                }
                else
                {
                    // Uses the same footnote conditions as reference insertion.
                    if (asFootnote && !(bool)ApplicationUtility.GetSelection(Document.Application, Document).get_Information(WdInformation.wdInFootnote) && range.StoryType != WdStoryType.wdTextFrameStory)
                    {
                        Footnote footnote = range.Footnotes.Add(range);
                        var footnoteRange = footnote.Range;
                        RangeUtility.InsertReferences(footnoteRange, this, references, InsertPlaceholderParameters, placeholders, null, new List<KnowledgeItem>() { knowledgeItems[0] });
                    }
                    else
                    {
                        currentRange = RangeUtility.InsertReferences(currentRange, this, references, InsertPlaceholderParameters, placeholders);
                    }

                    if (placeholders != null)
                    {
                        // Entries are matched to knowledge items by position, so entry i receives
                        // knowledgeItems[i]. The loop stops early if a placeholder has fewer
                        // entries than there are items.
                        foreach (var item in placeholders)
                        {
                            for (var i = 0; i < knowledgeItems.Count; i++)
                            {
                                if (item.Entries.Count <= i)
                                {
                                    break;
                                }
                                
                                var entry = item.Entries[i];

                                // Placeholders associated with another placeholder copy the page
                                // range only to YearOnly entries. All other entries always take
                                // it.
                                if (!string.IsNullOrEmpty(item.AssociateWithPlaceholderTag))
                                {
                                    // We only use the page numbers if the entries was defined partially by using yearOnly!!!
                                    if (entry.YearOnly)
                                    {
                                        entry.PageRange = knowledgeItems[i].PageRange;
                                    }
                                }
                                else
                                {
                                    entry.PageRange = knowledgeItems[i].PageRange;
                                }
                                Publication.AddKnowledgeItem(knowledgeItems[i]);
                                entry.QuotationType = knowledgeItems[i].QuotationType;
                                entry.AssociateWithKnowledgeItemId = knowledgeItems[i].StaticIds.FirstOrDefault();
                            }
                        }
                    }
                }

                // New placeholders are appended to the shared insertion list when that list
                // exists.
                if (placeholders != null) _insertedPlaceholders?.AddRange(placeholders);
            }
            else
            {
                // The quotation text of each item is inserted, followed by its citation.
                // Consecutive items are separated by an empty paragraph.
                var i = 0;
                foreach (var item in list)
                {
                    var knowledgeItem = item as KnowledgeItem;
                    if (InsertPlaceholderParameters.InsertKnowledgeItemLayout != InsertKnowledgeItemLayout.CitationOnly)
                    {
                        currentRange = RangeUtility.InsertKnowledgeItem(currentRange, this, knowledgeItem, InsertPlaceholderParameters);
                    }

                    if (knowledgeItem.Reference != null)
                    {
                        // These assignments stay on the shared parameters after the method
                        // returns. The recursive call sends the reference through the reference
                        // path, including footnote creation.
                        InsertPlaceholderParameters.PageRange = knowledgeItem.PageRange;
                        InsertPlaceholderParameters.AssociateWithQuotation = knowledgeItem; //Set Associated KnowledgeItem
                        Publication.AddKnowledgeItem(knowledgeItem);
                        currentRange = InsertGarvetroEntitiesAtRange(new List<GarvetroEntity>() { knowledgeItem.Reference }, currentRange, asFootnote);

                        // Collapsing to the end keeps the next insertion from replacing the
                        // returned range.
                        currentRange.Collapse(WdCollapseDirection.wdCollapseEnd);
                    }

                    // Two paragraphs are added after every item except the last. With three items,
                    // separators follow only the first and the second.
                    if (i != list.Count - 1)
                    {
                        currentRange = currentRange.Paragraphs.Add().Range;
                        currentRange.Collapse(WdCollapseDirection.wdCollapseEnd);

                        currentRange = currentRange.Paragraphs.Add().Range;
                        currentRange.Collapse(WdCollapseDirection.wdCollapseEnd);
                    }
                    i++;
                }
            }

            range = currentRange;

            return range;
			}

        internal void ChangeContentControlAppearance(Interop.WdContentControlAppearance contentControlAppearance)
        {
        }

        /// <summary>
        /// Inserts the given keyword.
        /// </summary>
        internal void InsertKeyword(Keyword keyword)
			{
            // The location is checked at the selection before the undo action opens. The nested
            // insertion opens its own undo action as well.
            var range = ApplicationUtility.GetSelectionRange(Document.Application, Document);
            if (!ValidateInsertLocation(range)) return;

            BeginUndo(ZenlaNia.Resources.WordAddIn.UndoActionName_InsertKeyword);
            try
            {
                InsertGarvetroEntities(new List<GarvetroEntity>() { keyword }, range);
            }
            finally
            {
                EndUndo();
            }
        }

        /// <summary>
        /// Inserts the given Knowledge Item.
        /// </summary>
        /// <param name="knowledgeItems">The knowledge item.</param>
        /// <param name="placeholderParameters"></param>
        internal void InsertKnowledgeItems(List<GarvetroEntity> knowledgeItems, InsertParameters placeholderParameters = null, Range rng = null)
        {
            // An empty list does nothing. The location is checked without the footnote flag before
            // the parameters are prepared.
            if (!knowledgeItems.Any()) return;

            if (!ValidateInsertLocation(rng ?? ApplicationUtility.GetSelectionRange(Document.Application, Document))) return;

            // Without given parameters, the current parameter object is reset and reused.
            InsertPlaceholderParameters.IsDefault = placeholderParameters == null;

            if (placeholderParameters != null)
            {
                InsertPlaceholderParameters = placeholderParameters;
            }
            else
            {
                InsertPlaceholderParameters.Reset(this);
            }

            // The page range comes from the first item. The cast assumes that the first entity is
            // a knowledge item.
            InsertPlaceholderParameters.PageRange = ((KnowledgeItem)knowledgeItems.First()).PageRange;

            InsertGarvetroEntities(knowledgeItems, rng);
        }

        /// <summary>
        /// Inserts the given Knowledge Item.
        /// </summary>
        /// <param name="knowledgeItem">The knowledge item.</param>
        /// <param name="placeholderParameters"></param>
        internal void InsertKnowledgeItem(GarvetroEntity knowledgeItem, InsertParameters placeholderParameters = null)
			{
            InsertKnowledgeItems(new List<GarvetroEntity>() { knowledgeItem }, placeholderParameters);
			}

			/// <summary>
			/// Inserts the given references.
			/// </summary>
        public void InsertReference(Reference reference, InsertParameters placeholderParameters = null)
        {
            InsertReferences(new List<GarvetroEntity>() { reference }, placeholderParameters);
        }

        /// <summary>
        /// Inserts the given references.
        /// </summary>
        public void InsertReferences(List<GarvetroEntity> references, InsertParameters placeholderParameters = null)
        {
            // Inserting a single reference that the placeholder at or before the cursor already
            // holds is a no-op. Lists of several references skip this check.
            if (references.Count == 1)
            {
                var placeholder = RangeUtility.GetPlaceholder(ApplicationUtility.GetSelection(Document.Application, this).Range, Publication);
                if (placeholder == null)
                {
                    placeholder = RangeUtility.GetPlaceholderBeforeRange(ApplicationUtility.GetSelection(Document.Application, this).Range, Publication);
                }

                if (placeholder != null && placeholder.GetEntryByReferenceId(references[0].Id) != null)
                {
                    return;
                }
            }

            InsertPlaceholderParameters.IsDefault = placeholderParameters == null;

            if (placeholderParameters != null)
            {
                InsertPlaceholderParameters = placeholderParameters;
            }
            else
            {
                InsertPlaceholderParameters.Reset(this);
            }

            // No range is passed, so insertion happens at the current selection.
            InsertGarvetroEntities(references);
        }

        /// <summary>
        /// Adds a bibliography for a section and returns the range produced by the add. The undo
        /// action and redraw are closed in the finally block even if the add fails.
        /// </summary>
        internal Range InsertSectionBibliography(WordSectionBibliographyType type, Range range)
        {
            try
            {
                WordEngine.SuspendRedraw();

                BeginUndo(ZenlaNia.Resources.WordAddIn.UndoActionName_FormatPublication);

                // If the suppression property is not yet present, it is set and the document-wide
                // bibliography is deleted, so section and full bibliographies do not coexist.
                if (!Document.HasDocumentPropery(DocumentPropertyType.SuppressBibliography))
                {
                    DocumentProperties.SuppressBibliography = true;
                    Publication.Bibliography?.Delete();
                }

                var result = Publication.SectionBibliographies.Add(type, range, WordEngine.Application.Selection.Range);
                // The section carries the bibliography's bookmark, by which Edit finds it again.
                RangeUtility.AddBookmark(range, BookmarkTargetType.ReferenceList, Publication.SectionBibliographies.Last().Id);

                // The publication is reformatted, with the flag set to true, before the range is
                // returned.
                FormatPublicationSave(true);

                return result;
            }
            finally
            {
                EndUndo();
                WordEngine.ResumeRedraw(true);
            }
        }

        /// <summary>
        /// Conflicts block the removal. When a confirmation is requested, answering No leaves the
        /// entry untouched.
        /// </summary>
        internal void RemovePlaceholderEntry(WordPlaceholderEntry entry, bool showMsgBox = false)
        {
            if (Publication.HasConflicts)
            {
                WordEngine.ShowInformationMsgBox(ZenlaNia.Resources.WordAddIn.DocumentHasConflicts, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            if (showMsgBox)
            {
                if (WordEngine.ShowInformationMsgBox(ZenlaNia.Resources.WordAddIn.PublicationPane_ConfirmDeletePlaceholderEntryMsg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
            }

            Publication.RemovePlaceholderEntry(entry);
        }

        internal void ReassignReference(WordPlaceholderEntry placeholderEntry, Reference newReference)
        {
            if (Publication.HasConflicts)
            {
                WordEngine.ShowInformationMsgBox(ZenlaNia.Resources.WordAddIn.DocumentHasConflicts, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The entry's temporary-reference state is passed along, then the publication is
            // reformatted and saved.
            Publication.ReassignReference(placeholderEntry, newReference, placeholderEntry.HasTemporaryReference);

            FormatPublicationSave();
        }

        /// <summary>
        /// Exceptions close the undo action, are logged and are shown to the user. The finally
        /// block re-registers VBA events and resumes redraw and events on every path.
        /// </summary>
        internal void SplitWordPlaceholder(WordPlaceholder placeholder)
        {
            try
            {
                if (Publication.HasConflicts)
                {
                    WordEngine.ShowInformationMsgBox(ZenlaNia.Resources.WordAddIn.DocumentHasConflicts, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Check view type and switch to normal view if needed
                DocumentViewUtility.ChangeViewTypeForInsertEntities(Document.ActiveWindow.View);

                BeginUndo(ZenlaNia.Resources.WordAddIn.UndoActionName_FormatPublication);

                WordEngine.Application.UnRegisterVBAEvents();

                WordEngine.SuspendRedraw();
                SuspendEvents();

                // The passed placeholder is looked up again by Tag in the revalidated collection,
                // so the split works on the current instance.
                Publication.ValidatePlaceholders(true, true);

                var spliPlaceholder = Publication.WordPlaceholders.FirstOrDefault(item => item.Tag == placeholder.Tag);

                // A placeholder that cannot be found is logged, and the undo action is closed
                // before returning.
                if (spliPlaceholder == null)
                {
                    Telemetry.TrackTrace("SplitWordPlaceholder: Placeholder not found", properties: new (string, object)[] { ("placholder.Tag", placeholder.Tag) });
                    EndUndo();
                    return;
                }

                // Only the placeholders produced by the split are reformatted.
                var newPlaceholders = Publication.WordPlaceholders.SplitWordPlaceholder(spliPlaceholder);

                FormatPublicationSave(false, newPlaceholders);
            }
            catch (Exception ex)
            {
                EndUndo();
                Telemetry.TrackException(ex);
                WordEngine.ShowExceptionDialog(ex);
            }
            finally
            {
                WordEngine.Application.RegisterVBAEvents();

                WordEngine.ResumeRedraw(true);
                ResumeEvents();
            }
        }
    }
}
