/*
 * Replaces legacy knowledge item content controls with bookmarks over the same text, for documents
 * whose stored version is no higher than MaxVersion. Errors are logged as warnings and swallowed.
 */
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.Citations;
using System;

namespace ZenlaNia.Garvetro.WordAddIn
{
  public static class KnowledgeItemContentControlsConverter
  {
    internal static void Convert(DocumentWrapper documentWrapper)
    {
      try
      {
        // There is no empty check here, so a missing version makes the Version constructor throw;
        // the catch block logs it, and the document is left unchanged.
        if (new Version(documentWrapper.DocumentProperties.GarvetroVersion) > MaxVersion) return;
        var document = documentWrapper.Document;
        foreach (var cc in ContentControlUtility.GetAllContentControls(document))
        {
          if (string.IsNullOrEmpty(cc.Tag)) continue;
          if (cc.Tag.StartsWith("GarvetroKnowledgeItem#"))
          {
            // The ID is whatever follows the '#' in the tag.
            var id = cc.Tag.Substring("GarvetroKnowledgeItem#".Length);
            var range = cc.Range;
            cc.LockContents = false;
            cc.Delete(false);
            RangeUtility.AddBookmark(range, BookmarkTargetType.KnowledgeItem, id);
          }
        }
      }
      catch (Exception ex)
      {
        Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Eat);
      }
    }

    private static Version MaxVersion = new Version(5, 8, 6, 6);
  }
}
