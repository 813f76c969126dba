/*
 * Switches a Word view to Print Layout before operations that need it. Each method converts a
 * different set of view types and leaves every other type as it is.
 */
using Microsoft.Office.Interop.Word;

namespace ZenlaNia.Garvetro.WordAddIn
{
  /// <summary>
  /// Supported View Types.
  /// </summary>
  internal static class DocumentViewUtility
  {
    internal static void ChangeViewTypeForConvertPlaceholders(this View view)
    {
      // The checks run in sequence, so once the type is print view the later checks no longer
      // match.
      if (view.Type == WdViewType.wdOutlineView)
        view.Type = WdViewType.wdPrintView;
      if (view.Type == WdViewType.wdNormalView)
        view.Type = WdViewType.wdPrintView;
      if (view.Type == WdViewType.wdReadingView)
        view.Type = WdViewType.wdPrintView;
    }

    internal static void ChangeViewTypeForFormatting(this View view)
    {
      if (view.Type == WdViewType.wdOutlineView)
        view.Type = WdViewType.wdPrintView;
      if (view.Type == WdViewType.wdReadingView)
        view.Type = WdViewType.wdPrintView;
    }

    internal static void ChangeViewTypeForInsertEntities(this View view)
    {
      if (view.Type == WdViewType.wdReadingView)
        view.Type = WdViewType.wdPrintView;
    }
  }
}
