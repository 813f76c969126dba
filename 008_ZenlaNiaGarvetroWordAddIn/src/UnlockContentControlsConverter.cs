/*
 * Unlocks placeholder and bibliography content controls and gives each the same warning title.
 * Documents with a stored version above MaxVersion are skipped unless skipVersionCheck is true.
 * Errors are logged as warnings and swallowed.
 */
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.Citations;
using System;

namespace ZenlaNia.Garvetro.WordAddIn
{
  public static class UnlockContentControlsConverter
  {
    internal static void Convert(DocumentWrapper documentWrapper, bool skipVersionCheck = false)
    {
      try
      {
        // With skipVersionCheck set, the version is never parsed, so a missing version cannot stop
        // the run.
        if (!skipVersionCheck && new Version(documentWrapper.DocumentProperties.GarvetroVersion) > MaxVersion) return;
        var document = documentWrapper.Document;
        foreach (var cc in ContentControlUtility.GetAllContentControls(document))
        {
          if (string.IsNullOrEmpty(cc.Tag)) continue;
          // Placeholder tags need the '#' separator, while any tag that starts with
          // "GarvetroBibliography" matches.
          if (cc.Tag.StartsWith("GarvetroPlaceholder#") ||
              cc.Tag.StartsWith("GarvetroBibliography"))
          {
            cc.Title = "Don’t edit this field.";
            // Both the control itself and its contents become editable.
            cc.LockContentControl = false;
            cc.LockContents = false;
          }
        }
      }
      catch (Exception ex)
      {
        Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Eat);
      }
    }

    private static Version MaxVersion = new Version(5, 9, 0, 0);
  }
}
