/*
 * Wraps Word Application calls for activation, the active document and the selection. ActivateSave
 * and GetActiveDocumentSave trace any exception and return false or null instead of throwing. The
 * selection helpers first activate the given document through DocumentUtility.ActivateSave, so
 * that Application.Selection refers to it. The DocumentWrapper overloads forward to the Document
 * ones.
 */
using Microsoft.Office.Interop.Word;
using System;
 using ZenlaNia.ApplicationInsights;

namespace ZenlaNia.Garvetro.WordAddIn
{
  internal static class ApplicationUtility
  {
    internal static bool ActivateSave(this Microsoft.Office.Interop.Word.Application application)
    {
      try
      {
        application.Activate();
      }
      catch (Exception ex)
      {
        Telemetry.TrackTrace(ex.Message);
        return false;
      }
      return true;
    }

    internal static Document GetActiveDocumentSave(this Microsoft.Office.Interop.Word.Application application)
    {
      try
      {
        return application.ActiveDocument;
      }
      catch (Exception ex)
      {
        Telemetry.TrackTrace(ex.Message);
        return null;
      }
    }

    internal static Selection GetSelection(this Microsoft.Office.Interop.Word.Application application, DocumentWrapper documentWrapper)
      => application.GetSelection(documentWrapper.Document);

    /// <summary>
    /// Collapsing to the end turns any selected text into an insertion point just after it, so
    /// later insertions do not overwrite that text. The Selection is read again after the collapse.
    /// </summary>
    internal static Selection GetSelection(this Microsoft.Office.Interop.Word.Application application, Document document)
    {
      DocumentUtility.ActivateSave(document);
      Selection selection = application.Selection;
      object end = WdCollapseDirection.wdCollapseEnd;
      selection.Collapse(ref end);
      return application.Selection;
    }

    internal static Range GetSelectionRange(this Microsoft.Office.Interop.Word.Application application, DocumentWrapper documentWrapper)
      => application.GetSelectionRange(documentWrapper.Document);

    internal static Range GetSelectionRange(this Microsoft.Office.Interop.Word.Application application, Document document)
    {
      DocumentUtility.ActivateSave(document);
      Selection selection = application.Selection;
      object end = WdCollapseDirection.wdCollapseEnd;
      selection.Collapse(ref end);
      return application.Selection.Range;
    }

    internal static void SetSelectionRange(this Microsoft.Office.Interop.Word.Application application, DocumentWrapper documentWrapper, int start, int end)
      => application.SetSelectionRange(documentWrapper.Document, start, end);

    /// <summary>
    /// start and end are character positions within the selection's current story. Activation must
    /// come first, or the range would be set in another window.
    /// </summary>
    internal static void SetSelectionRange(this Microsoft.Office.Interop.Word.Application application, Document document, int start, int end)
    {
      DocumentUtility.ActivateSave(document);
      application.Selection.SetRange(start, end);
    }
  }
}
