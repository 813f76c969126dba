/*
 * Extension methods on Word ranges that locate and insert citation placeholders. InsertReferences
 * is the main path: it collapses the range to its end, adds a separating space when the citation
 * style asks for one, lets the publication's placeholder collection create the placeholder, links
 * entries to quotations, and moves the cursor just past the resulting content control. In
 * person-only-year-only mode, it calls itself again to add a second, year-only placeholder tagged
 * to the first. The lookup methods return the first matching placeholder in collection order; when
 * nothing matches or an error is logged, they return null.
 */
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.Citations;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using Word = Microsoft.Office.Interop.Word;

namespace ZenlaNia.Garvetro.WordAddIn
{
  internal static partial class RangeUtility
  {
    #region Methods

    [DllImport("user32.dll")]
    static extern IntPtr CloseClipboard();

    /// <summary>
    /// Inserts a space before the range only when the range is outside every table, the citation
    /// style requires a space, and the preceding character is not a space, tab, carriage return or
    /// line feed. Errors are logged as warnings and swallowed.
    /// </summary>
    public static void AddSpaceIfNeeded(this Word.Range range, DocumentWrapper document)
    {
      try
      {
        object missing = Type.Missing;
        Word.Range previousRange = null;
        previousRange = range.Previous();

        if (range.Tables != null)
        {
          if (range.Tables.Count == 0)
          {
            if (document.CitationStyle.IsSpaceBeforeCitationRequired)
            {
              if (previousRange != null)
              {
                if (previousRange.Text != null && previousRange.Text != " " && previousRange.Text != "\t" && previousRange.Text != "\r" && previousRange.Text != "\n")
                {
                  previousRange.Collapse(ref missing);
                  // Hebrew or Arabic text first gets a left-to-right mark, and the range moves one
                  // character so the space goes in after that mark.
                  if (previousRange.LanguageID == Word.WdLanguageID.wdHebrew || previousRange.LanguageID == Word.WdLanguageID.wdArabic)
                  {
                    range.InsertBefore('\u200E'.ToString());
                    range.Move(1, ref missing);
                    range.InsertBefore(" ");
                  }
                  else
                  {
                    range.InsertBefore(" ");
                  }
                  // Steps past the inserted space so text added next follows it.
                  range.Move(1, ref missing);
                }
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Eat);
      }
    }

    /// <summary>
    /// Returns the WordPlaceholder in the sepcified range of a document. If no WordPlaceholder is in the specified range, null is returned.
    /// </summary>
    /// <returns>WordPlaceholder</returns>
    public static WordPlaceholder GetPlaceholder(this Word.Range range, WordPublication publication)
    {
      try
      {
        foreach (WordPlaceholder placeholder in publication.WordPlaceholders)
        {
          // Matches in both directions, so both a selection that covers a citation and a cursor
          // inside one find it.
          if (placeholder.PlaceholderRangeIsInRange(range)
          ||  placeholder.RangeIsInPlaceholderRange(range))
          {
            return placeholder;
          }
        }

        // Second pass, only inside a Garvetro content control: match against the whole control's
        // range, so a cursor position the first pass misses still finds its placeholder.
        if (range.ParentContentControl != null
        && ContentControlUtility.IsGarvetroPlaceholder(range.ParentContentControl) == true)
        {
          foreach (WordPlaceholder placeholder in publication.WordPlaceholders)
          {
            if (placeholder.PlaceholderRangeIsInRange(range.ParentContentControl.Range)
            ||  placeholder.RangeIsInPlaceholderRange(range.ParentContentControl.Range))
            {
              return placeholder;
            }
          }
        }
      }
      catch (Exception ex)
      {
        Telemetry.TrackException(ex);
      }
      return null;
    }

    /// <summary>
    /// Returns the WordPlaceholder before the specified range of a document. If no Placeholder is in front of the specified range, null is returned.
    /// </summary>
    /// <returns>WordPlaceholder</returns>
    public static WordPlaceholder GetPlaceholderBeforeRange(this Word.Range range, WordPublication publication)
    {
      try
      {
        Word.Range previousRange = null;

        try
        {
          var currentCellIndex = 0;

          // Check if current range is in a table and if the cells are the same, if not no place is before the specified range
          if (range.Tables.Count > 0
          &&  range.Cells != null
          &&  range.Cells.Count == 1)
          {
            currentCellIndex = range.Cells[1].ColumnIndex;
            previousRange = range.Previous();

            // A different column means the previous character sits in another cell, so nothing
            // counts as placed before the range.
            if (previousRange.Cells[1].ColumnIndex != currentCellIndex)
              return null;
          }
        }
        catch
        {
          // If the table check throws, the code falls back to the plain previous character below.
          previousRange = null;
        }

        if (previousRange == null)
          previousRange = range.Previous();

        if (previousRange == null)
          return null;

        if (previousRange.Fields == null)
          return null;

        // When the previous character belongs to a field, the field's result range is checked
        // instead.
        if (previousRange.Fields.Count > 0)
          previousRange = previousRange.Fields[1].Result;

        // If the text is null, the code steps back one more unit and repeats the field
        // substitution for that position.
        if (previousRange.Text == null)
          previousRange = previousRange.Previous();

        if (previousRange == null)
          return null;

        if (previousRange.Fields == null)
          return null;

        if (previousRange.Fields.Count > 0)
          previousRange = previousRange.Fields[1].Result;

        foreach (WordPlaceholder placeholder in publication.WordPlaceholders)
        {
          if (placeholder.PlaceholderRangeIsInRange(previousRange)
          || placeholder.RangeIsInPlaceholderRange(previousRange))
          {
            return placeholder;
          }
        }
      }
      catch (Exception ex)
      {
        Telemetry.TrackException(ex);
      }
      return null;
    }


    /// <summary>
      /// Returns the WordPlaceholderEntry in the sepcified range of a document. If no WordPlaceholderEntry is in the specified range, null is returned.
      /// </summary>
      /// <returns>WordPlaceholderEntry</returns>
      public static WordPlaceholderEntry GetPlaceholderEntry(this Word.Range range, WordPublication publication)
    {
      try
      {
        foreach (WordPlaceholder placeholder in publication.WordPlaceholders)
        {
          // Only placeholders that contain the range are searched, and within them the first entry
          // whose own range contains it is returned.
          if (placeholder.RangeIsInPlaceholderRange(range))
          {
            foreach (var entry in placeholder.Entries)
            {
              if (entry.InRange(range))
                return entry;
            }
          }
        }
      }
      catch (Exception ex)
      {
        Telemetry.TrackException(ex);
      }
      return null;
    }

    /// <summary>
    /// Selects the point just after the content control holding the range and returns a collapsed
    /// range there. A range outside any control comes back unchanged, and null is returned when
    /// nothing follows the control.
    /// </summary>
    public static Word.Range MoveCursorBehindContentControl(this Word.Range range, bool addSpace, Word.WdCollapseDirection dir = Word.WdCollapseDirection.wdCollapseEnd)
    {
      DocumentUtility.ActivateSave(range.Document);

      range.Application.ScreenUpdating = true;
      range.Application.ScreenRefresh();

      if (range.ParentContentControl == null)
        return range;

      var contentRange = range.ParentContentControl.Range;
      var nextStart = contentRange.Next(Unit: Word.WdUnits.wdCharacter);

      if (nextStart == null)
        return null;

      // Places a zero-length range one position after the start of the following character; for
      // example, a character starting at 120 gives 121..121.
      contentRange.SetRange(nextStart.Start + 1, nextStart.Start + 1);

      contentRange.Application.Selection.SetRange(contentRange.Start, contentRange.Start);
      contentRange.Application.Selection.Select();
      if (addSpace == true)
      {
        contentRange.InsertAfter(" ");
        contentRange.Collapse(dir);

      }
      else
      {
        // Without a space, nothing is inserted, and the range is only collapsed in the requested
        // direction.
        contentRange.InsertAfter("");
        contentRange.Collapse(dir);
      }

      return contentRange;
    }

    public static Word.Range InsertKeywords(this Word.Range range, DocumentWrapper document, List<Keyword> keywords)
    {
      // Each keyword is inserted at the range returned by the previous insertion, so keywords
      // follow one another in list order.
      keywords.ForEach(keyword => { range = InsertKeyword(range, document, keyword); });
      return range;
    }

    public static Word.Range InsertReferences(this Word.Range range, DocumentWrapper document, List<Reference> references, InsertParameters insertPlaceholderParameters,
      List<WordPlaceholder> insertedPlaceholders, string associateWithPlaceholderTag = null, List<KnowledgeItem> associateWithQuotations = null)
    {
      var dir = Word.WdCollapseDirection.wdCollapseEnd;
      range.Collapse(dir);
      var application = range.Application;
      application.ScreenUpdating = true;
      application.ScreenRefresh();
      AddSpaceIfNeeded(range, document);

      // The page range is saved because person-only-year-only mode clears it for the first
      // placeholder. It is restored before the second, year-only placeholder, so the pages appear
      // only on that one.
      var pageRange = insertPlaceholderParameters.PageRange;

      if (insertPlaceholderParameters.PersonOnlyYearOnly == true)
        insertPlaceholderParameters.PageRange = PageRange.Empty;

      // Add Placeholder to Range
      WordPlaceholder placeholderToAssociate = document.Publication.WordPlaceholders.Add(range, references, insertPlaceholderParameters, associateWithPlaceholderTag);

      // If the collection creates no placeholder, the range is collapsed, extended by MoveEnd and
      // returned without moving the selection.
      if (placeholderToAssociate == null)
      {
        range.Collapse(dir);
        range.MoveEnd();
        return range;
      }

      range = placeholderToAssociate.Range;

      application.ScreenRefresh();

      // A single quotation is linked to the first entry. Each quotation in the list below is
      // matched to its entry by reference id, and quotations without a reference are skipped.
      if (insertPlaceholderParameters.AssociateWithQuotation  != null)
        placeholderToAssociate.Entries[0].AssociateWithKnowledgeItemId = insertPlaceholderParameters.AssociateWithQuotation.StaticIds.FirstOrDefault();

      if (associateWithQuotations != null)
      {
        foreach (var quote in associateWithQuotations)
        {
          if (quote.Reference == null)
            continue;

          var entry = placeholderToAssociate.GetEntryByReferenceId(quote.Reference.Id);
          entry.AssociateWithKnowledgeItemId = quote.StaticIds.FirstOrDefault();
          entry.QuotationType = quote.QuotationType;
        }
      }

      if (insertedPlaceholders != null)
        insertedPlaceholders.Add(placeholderToAssociate);

      insertPlaceholderParameters.PageRange = pageRange;

      if (insertPlaceholderParameters.PersonOnlyYearOnly == true)
      {
        // A space follows the person-only part. The parameters are then switched to a standard
        // year-only citation, and the recursive call tags it with the first placeholder's tag.
        // These changes stay on the caller's parameter object after return.
        range = range.MoveCursorBehindContentControl(true);
        insertPlaceholderParameters.PersonOnlyYearOnly = false;
        insertPlaceholderParameters.PersonOnly = false;
        insertPlaceholderParameters.YearOnly = true;
        insertPlaceholderParameters.NoPar = false;
        insertPlaceholderParameters.UseStandardPrefix = true;
        insertPlaceholderParameters.Prefix = string.Empty;
        insertPlaceholderParameters.UseStandardSuffix = true;
        insertPlaceholderParameters.Suffix = string.Empty;
        range = InsertReferences(range, document, references, insertPlaceholderParameters, insertedPlaceholders, placeholderToAssociate.Tag);
        return range.MoveCursorBehindContentControl(true);
      }

      else
      {
        // Collapses to the placeholder's end, extends the range with MoveEnd and collapses again,
        // then leaves the content control without adding a space.
        range.Collapse(dir);
        range.MoveEnd();
        range.Collapse(dir);

        var newRange = range.MoveCursorBehindContentControl(false);
        return newRange;
      }
    }

    /// <summary>
    /// Collapses the range to its end before resetting, so the font reset applies at the insertion
    /// point rather than to the text the range covered. Returns false after logging any failure.
    /// </summary>
    public static bool ResetFontEx(this Word.Range range)
    {
      try
      {
        range.Collapse(Word.WdCollapseDirection.wdCollapseEnd);
        range.Font.Reset();
      }
      catch (Exception ex)
      {
        Telemetry.TrackException(ex);
        return false;
      }

      return true;
    }

    #endregion
  }
}
