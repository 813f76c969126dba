using System;
using System.Collections.Generic;
using System.Linq;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.WordAddIn.Interop;
using Word = Microsoft.Office.Interop.Word;

namespace ZenlaNia.Garvetro.WordAddIn
{
  internal static partial class RangeUtility
  {
    #region Bookmarks

    /// <summary>
    /// The name tag of the bookmarks of one kind of entity.
    /// </summary>
    static string GetBookmarkTag(BookmarkTargetType targetType)
    {
      switch (targetType)
      {
        case BookmarkTargetType.KnowledgeItem: return BookmarkConstants.KnowledgeItemTag;
        case BookmarkTargetType.Category: return BookmarkConstants.CategoryTag;
        case BookmarkTargetType.Keyword: return BookmarkConstants.KeywordTag;
        default: return BookmarkConstants.SectionBibliographyTag;
      }
    }

    /// <summary>
    /// All bookmarks of the document, the add-in's hidden ones included.
    /// </summary>
    static List<Word.Bookmark> GetAllBookmarks(Word.Document document)
    {
      var bookmarks = document.Bookmarks;
      var showHidden = bookmarks.ShowHidden;
      bookmarks.ShowHidden = true;
      try
      {
        return bookmarks.Cast<Word.Bookmark>().ToList();
      }
      finally
      {
        bookmarks.ShowHidden = showHidden;
      }
    }

    /// <summary>
    /// Marks the range with a hidden bookmark for the entity: its name is the kind's tag, a
    /// three-digit count that tells several marks of one entity apart, and the id's 32 digits.
    /// </summary>
    internal static Word.Bookmark AddBookmark(Word.Range range, BookmarkTargetType targetType, string id)
    {
      var targetId = new Guid(id);
      var bookmarks = range.Document.Bookmarks;
      var tag = GetBookmarkTag(targetType);
      for (int count = 0; count < 1000; count++)
      {
        var name = tag + count.ToString("000") + targetId.ToString("N");
        if (!bookmarks.Exists(name))
          return bookmarks.Add(name, range);
      }
      Telemetry.TrackTrace("AddBookmark: no free name", SeverityLevel.Warning, ("TargetId", targetId));
      return null;
    }

    /// <summary>
    /// Moves the entity's bookmark of the kind to the range: its bookmarks elsewhere are removed.
    /// </summary>
    internal static Word.Bookmark MoveBookmark(Word.Range range, BookmarkTargetType targetType, string id)
    {
      var tag = GetBookmarkTag(targetType);
      var name = new Guid(id).ToString("N");
      foreach (var bookmark in GetAllBookmarks(range.Document).Where(item => item.Name.StartsWith(tag, StringComparison.OrdinalIgnoreCase) && item.Name.EndsWith(name, StringComparison.OrdinalIgnoreCase)))
        bookmark.Delete();
      return AddBookmark(range, targetType, id);
    }

    /// <summary>
    /// The add-in bookmark of the kind that lies at the range: with exactRange the one that covers
    /// exactly the range, else one that holds the range or lies in it; null where there is none.
    /// </summary>
    internal static BookmarkInfo GetGarvetroBookmarkInfo(Word.Range range, BookmarkTargetType targetType, bool exactRange = false)
    {
      var tag = GetBookmarkTag(targetType);
      foreach (var bookmark in GetAllBookmarks(range.Document))
      {
        if (!bookmark.Name.StartsWith(tag, StringComparison.OrdinalIgnoreCase)) continue;
        var bookmarkRange = bookmark.Range;
        if (bookmarkRange.StoryType != range.StoryType) continue;

        var matches = exactRange
          ? bookmarkRange.Start == range.Start && bookmarkRange.End == range.End
          : (bookmarkRange.Start <= range.Start && range.End <= bookmarkRange.End) || (range.Start <= bookmarkRange.Start && bookmarkRange.End <= range.End);
        if (!matches) continue;

        if (Guid.TryParseExact(bookmark.Name.Substring(BookmarkConstants.TagLength + BookmarkConstants.QuoteCountLength), "N", out var targetId))
          return new BookmarkInfo(bookmark, targetType, targetId);
      }
      return null;
    }

    /// <summary>
    /// Removes the add-in bookmarks that cover exactly the range; the text stays.
    /// </summary>
    internal static void DeleteGarvetroBookmarkInfo(Word.Range range)
    {
      foreach (var bookmark in GetAllBookmarks(range.Document))
      {
        if (!bookmark.Name.StartsWith(BookmarkConstants.GarvetroTag, StringComparison.OrdinalIgnoreCase)) continue;
        var bookmarkRange = bookmark.Range;
        if (bookmarkRange.StoryType == range.StoryType && bookmarkRange.Start == range.Start && bookmarkRange.End == range.End)
          bookmark.Delete();
      }
    }

    /// <summary>
    /// True where the range lies in, or holds, a content control whose contents are locked.
    /// </summary>
    internal static bool IsLocked(Word.Range range)
    {
      if (range == null) return false;
      if (range.ParentContentControl?.LockContents == true) return true;
      return range.ContentControls.Cast<Word.ContentControl>().Any(contentControl => contentControl.LockContents);
    }

    #endregion

    #region Insert categories, keywords and knowledge items

    /// <summary>
    /// Writes the text as a paragraph of its own in the style at the range and marks it with the
    /// entity's bookmark; returns the collapsed range behind it.
    /// </summary>
    static Word.Range InsertMarkedParagraph(Word.Range range, string text, BookmarkTargetType targetType, Guid id, WordStyle style)
    {
      range.Collapse(Word.WdCollapseDirection.wdCollapseEnd);
      var start = range.Start;
      range.InsertAfter(text ?? string.Empty);
      var marked = range.Duplicate;
      marked.SetRange(start, start + (text ?? string.Empty).Length);
      AddBookmark(marked, targetType, id.ToString());

      range.SetRange(marked.End, marked.End);
      range.InsertAfter("\r");
      // The style goes on once the paragraph mark stands, so the text after keeps its own.
      range.SetRange(start, range.End);
      range.Style = style.NameLocal;
      range.Collapse(Word.WdCollapseDirection.wdCollapseEnd);
      return range;
    }

    public static Word.Range InsertKeyword(this Word.Range range, DocumentWrapper document, Keyword keyword)
    {
      return InsertMarkedParagraph(range, keyword.Name, BookmarkTargetType.Keyword, keyword.Id, document.DocumentProperties.KeywordFormatStyle);
    }

    /// <summary>
    /// Writes each category as a heading in the document's category style, marked with its
    /// bookmark, in list order.
    /// </summary>
    public static Word.Range InsertCategories(this Word.Range range, DocumentWrapper document, List<Category> categories)
    {
      foreach (var category in categories)
      {
        range = InsertMarkedParagraph(range, category.Name, BookmarkTargetType.Category, category.Id, document.DocumentProperties.CategoryFormatStyle);
      }
      return range;
    }

    /// <summary>
    /// Writes the knowledge item as the layout asks: its core statement, its text, or both, each
    /// a paragraph; the text carries the item's bookmark and the document's style of its kind
    /// (subheading, else by quotation type; other kinds keep the style round it). The citation
    /// follows separately.
    /// </summary>
    public static Word.Range InsertKnowledgeItem(this Word.Range range, DocumentWrapper document, KnowledgeItem knowledgeItem, InsertParameters parameters)
    {
      var layout = parameters?.InsertKnowledgeItemLayout ?? InsertKnowledgeItemLayout.TextAndCitation;
      var withCoreStatement = layout == InsertKnowledgeItemLayout.CoreStatementAndTextAndCitation || layout == InsertKnowledgeItemLayout.CoreStatementAndCitation;
      var withText = layout == InsertKnowledgeItemLayout.CoreStatementAndTextAndCitation || layout == InsertKnowledgeItemLayout.TextAndCitation;

      if (withCoreStatement && !string.IsNullOrEmpty(knowledgeItem.CoreStatement))
      {
        range.Collapse(Word.WdCollapseDirection.wdCollapseEnd);
        range.InsertAfter(knowledgeItem.CoreStatement + "\r");
        range.Collapse(Word.WdCollapseDirection.wdCollapseEnd);
      }

      var text = withText ? knowledgeItem.Text : withCoreStatement ? null : knowledgeItem.CoreStatement;
      if (string.IsNullOrEmpty(text))
        return range;

      range.Collapse(Word.WdCollapseDirection.wdCollapseEnd);
      var start = range.Start;
      range.InsertAfter(text + " ");
      var marked = range.Duplicate;
      marked.SetRange(start, start + text.Length);
      AddBookmark(marked, BookmarkTargetType.KnowledgeItem, knowledgeItem.Id.ToString());
      var properties = document.DocumentProperties;
      var style = knowledgeItem.KnowledgeItemType == KnowledgeItemType.Subheading ? properties.SubheadingFormatStyle
        : knowledgeItem.QuotationType == QuotationType.DirectQuotation ? properties.DirectQuotationFormatStyle
        : knowledgeItem.QuotationType == QuotationType.IndirectQuotation ? properties.IndirectQuotationFormatStyle
        : knowledgeItem.QuotationType == QuotationType.Summary ? properties.SummaryFormatStyle
        : knowledgeItem.QuotationType == QuotationType.Comment ? properties.CommentFormatStyle : null;
      if (style != null)
        marked.Style = style.NameLocal;
      range.Collapse(Word.WdCollapseDirection.wdCollapseEnd);
      return range;
    }

    #endregion
  }
}
