/*
 * Extension and helper methods over a Word Document: activating it, reading its window, saving a
 * copy, expanding subdocuments, and reading bookmarks and headings relative to a position.
 * GetActiveWindowSave, ActivateSave, ExpandSubdocumentsSave and GetActiveChapter catch exceptions,
 * track them in telemetry and return null, false or nothing. SaveAs2, GetBookmarksBeforeRange and
 * GetParagraphsBeforeRange let exceptions propagate. GetActiveChapter matches chapter bookmarks
 * against the selection and resolves their names to project entities.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Linq;
using ZenlaNia.ApplicationInsights;

namespace ZenlaNia.Garvetro.WordAddIn
{
  public static class DocumentUtility
  {
    internal static Microsoft.Office.Interop.Word.Window GetActiveWindowSave(this Document doc)
    {
      try
      {
        return doc?.ActiveWindow;
      }
      catch (Exception ex)
      {
        Telemetry.TrackException(ex);
        return null;
      }
    }

    /// <summary>
    /// Activates only when the document has no active window or that window is inactive, so an
    /// already active document is left alone. Failures are tracked and then dropped.
    /// </summary>
    public static void ActivateSave(this Document doc)
    {
      try
      {
        if (doc.ActiveWindow == null || !doc.ActiveWindow.Active)
        {
          doc.Activate();
        }
      }
      catch (Exception exception)
      {
        Telemetry.TrackException(exception);
      }
    }

    /// <summary>
    /// The copy is built as a hidden new document from the file at doc.FullName, not from doc
    /// itself. It is saved to path without a recent-files entry and is closed in finally, even when
    /// saving fails.
    /// </summary>
    public static void SaveAs2(this Document doc, string path)
    {
      Microsoft.Office.Interop.Word.Document newDoc = doc.Application.Documents.Add(doc.FullName, Visible: false);
      try
      {
        newDoc.SaveAs(path, AddToRecentFiles: false);
      }
      finally
      {
        newDoc.Close();
      }
    }

    /// <summary>
    /// Returns true also when there is nothing to expand. It returns false only when accessing the
    /// subdocuments throws.
    /// </summary>
    internal static bool ExpandSubdocumentsSave(this Document doc)
    {
      try
      {
        // Expand subdocuments
        if (doc.IsMasterDocument && !doc.Subdocuments.Expanded)
        {
          doc.Subdocuments.Expanded = true;
        }
      }
      catch (Exception ex)
      {
        Telemetry.TrackException(ex);
        return false;
      }
      return true;
    }

    /// <summary>
    /// The category or keyword whose chapter bookmark holds the selection, the innermost one
    /// first; null outside any chapter or without a project.
    /// </summary>
    internal static GarvetroEntity GetActiveChapter(Document document, Project project)
    {
      if (project == null) return null;
      try
      {
        var selection = document.Application.Selection.Range;
        var bookmarks = document.Bookmarks;
        var showHidden = bookmarks.ShowHidden;
        // Hidden bookmarks are listed only while ShowHidden is true, and the previous setting is
        // restored in finally.
        bookmarks.ShowHidden = true;
        List<Bookmark> chapters;
        try
        {
          chapters = bookmarks.Cast<Bookmark>()
            .Where(bookmark => bookmark.Name.StartsWith(Interop.BookmarkConstants.CategoryTag) || bookmark.Name.StartsWith(Interop.BookmarkConstants.KeywordTag))
            .Where(bookmark => bookmark.Range.StoryType == selection.StoryType && bookmark.Range.Start <= selection.Start && selection.Start <= bookmark.Range.End)
            .OrderByDescending(bookmark => bookmark.Range.Start)
            .ToList();
        }
        finally
        {
          bookmarks.ShowHidden = showHidden;
        }

        foreach (var chapter in chapters)
        {
          // The text after the tag and quote-count prefix must be a 32-digit GUID in N format, and
          // other names are skipped. Categories, including static ids, are looked up before
          // keywords, and the first chapter that resolves wins.
          if (!Guid.TryParseExact(chapter.Name.Substring(Interop.BookmarkConstants.TagLength + Interop.BookmarkConstants.QuoteCountLength), "N", out var id)) continue;
          GarvetroEntity entity = project.AllCategories.FindIdOrStaticId(id);
          if (entity == null) entity = project.Keywords.FindId(id);
          if (entity != null) return entity;
        }
      }
      catch (Exception ex)
      {
        Telemetry.TrackException(ex);
      }
      return null;
    }

    /// <summary>
    /// The user's bookmarks of the main text that begin before the position, in document order.
    /// </summary>
    internal static List<Bookmark> GetBookmarksBeforeRange(Document document, int position)
    {
      // A bookmark starting exactly at position is excluded: with position 100, one at 99 is kept
      // and one at 100 is not.
      return document.Bookmarks.Cast<Bookmark>()
        .Where(bookmark => bookmark.Range.StoryType == WdStoryType.wdMainTextStory && bookmark.Range.Start < position)
        .ToList();
    }

    /// <summary>
    /// The headings (paragraphs with an outline level) of the main text before the position.
    /// </summary>
    internal static Interop.WordRangeCollection GetParagraphsBeforeRange(Document document, int position)
    {
      var result = new Interop.WordRangeCollection();
      foreach (Paragraph paragraph in document.Paragraphs)
      {
        var paragraphRange = paragraph.Range;
        // Stopping at the first paragraph at or after position relies on Paragraphs being in
        // document order.
        if (paragraphRange.Start >= position) break;
        if (paragraph.OutlineLevel == WdOutlineLevel.wdOutlineLevelBodyText) continue;
        result.Add(new Interop.WordRange
        {
          Custom1 = string.Empty,
          Start = paragraphRange.Start,
          End = paragraphRange.End,
          Range = paragraphRange,
          StyleOutlineLevel = paragraph.OutlineLevel,
          Text = paragraphRange.Text
        });
      }
      return result;
    }
  }
}
