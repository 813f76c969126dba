using Microsoft.Office.Interop.Word;
using System;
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
    /// Activates only when the document's window is not already active; failures are recorded, not
    /// thrown.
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
    /// Saves a hidden copy built from the document's file, so the open document keeps its name and
    /// path; the copy is always closed, even if saving fails.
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
    /// Returns false if expanding the master document's subdocuments throws.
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
  }
}
