/*
 * Replaces legacy category and keyword content controls with bookmarks, but only in documents
 * whose stored version is no higher than MaxVersion. If the version is empty or missing, the
 * document is left unchanged. Any error is logged as a warning and swallowed.
 */
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.Citations;
using System;

namespace ZenlaNia.Garvetro.WordAddIn
{
  public static class KeywordAndCategoryContentControlsConverter
  {
    internal static void Convert(DocumentWrapper documentWrapper)
    {
      try
      {
        if (string.IsNullOrEmpty(documentWrapper.DocumentProperties.GarvetroVersion) ||
            new Version(documentWrapper.DocumentProperties.GarvetroVersion) > MaxVersion) return;
        var document = documentWrapper.Document;
        foreach (var cc in ContentControlUtility.GetAllContentControls(document))
        {
          if (string.IsNullOrEmpty(cc.Tag)) continue;
          if (cc.Tag.StartsWith("GarvetroCategory#"))
          {
            // The ID is the rest of the tag; for example, "GarvetroCategory#12" gives "12".
            var categoryID = cc.Tag.Substring("GarvetroCategory#".Length);
            // The range is captured before deletion, so the bookmark covers the text the control
            // wrapped.
            var range = cc.Range;
            cc.LockContents = false;
            // Passing false removes only the control and keeps its text, which is why the contents
            // are unlocked first.
            cc.Delete(false);
            RangeUtility.AddBookmark(range, BookmarkTargetType.Category, categoryID);
          }
          else if (cc.Tag.StartsWith("GarvetroKeyword#"))
          {
            var keywordID = cc.Tag.Substring("GarvetroKeyword#".Length);
            var range = cc.Range;
            cc.LockContents = false;
            cc.Delete(false);
            RangeUtility.AddBookmark(range, BookmarkTargetType.Keyword, keywordID);
          }
        }
      }
      catch (Exception ex)
      {
        Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Eat);
      }
    }

    private static Version MaxVersion = new Version(5, 8, 6, 2);
  }
}
