/*
 * Makes a backup copy of the Word document held by a DocumentWrapper, saves the publication's
 * placeholder data as JSON next to it, and then prunes older backups. Run chooses the target
 * folder in one of two ways: the configured backup path plus project and document subfolders, or a
 * folder beside the document named after it. It then copies the file, or saves it through Word for
 * https documents. Every file written in one run shares a single timestamp. Once an unexpected
 * exception reaches Run's outer handler it is stored, and every later Run on the same worker
 * returns true without backing up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json.Linq;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.Settings;

namespace ZenlaNia.Garvetro.WordAddIn
{
  class BackupWorker
  {
    #region Properties

    /// <summary>
    /// Source of both the Word document to copy and the publication whose placeholder data is
    /// saved.
    /// </summary>
    DocumentWrapper _documentWrapper;
    /// <summary>
    /// Set only by Run's outer catch; once non-null, Run returns early on every later call.
    /// </summary>
    Exception _lastException;

    private Microsoft.Office.Interop.Word.Document Document
    {
      get { return _documentWrapper.Document; }
    }

    #endregion

    #region Constructors

    internal BackupWorker(DocumentWrapper documentWrapper)
    {
      _documentWrapper = documentWrapper;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Returns false only when an exception escapes to the outer catch; every skipped case returns
    /// true, and the finally clears Word's status bar on every path.
    /// </summary>
    internal bool Run(string backupFolderPath, string projectName)
    {
      try
      {
        // In Word an unsaved document's FullName carries no folder and equals its Name, so there
        // is no file to copy.
        if (Document.Name == Document.FullName
          || _lastException != null)
        {
          return true;
        }
        var documentPath = Document.FullName;
        var isOneDrive = false;
        // A FullName that cannot be parsed even as a relative URI is logged and skipped.
        if (Uri.TryCreate(documentPath, UriKind.RelativeOrAbsolute, out var uri) == false)
        {
          Telemetry.TrackTrace("Document.FullName RelativeOrAbsolute failed: " + documentPath);
          return true;
        }
        // For a non-file URI, https documents cannot be read with File.Copy, so they are marked to
        // be written through DocumentUtility.SaveAs2; any other scheme ends the run.
        if (uri.IsFile == false)
        {
          Telemetry.TrackTrace("Document.FullName isFile false: " + documentPath);
          if (uri.Scheme == "https")
          {
            isOneDrive = true;
          }
          else
          {
            return true;
          }
        }
        string extension = Path.GetExtension(documentPath);
        // This one value names the backup and the placeholder file, and the pruning loop parses it
        // back, e.g. "Thesis.docx" becomes "[Garvetro Backup] Thesis yyyy-MM-dd HH-mm-ss.docx".
        string backupTime = DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
        string backupName = string.Format("[Garvetro Backup] {0} {1}{2}", Path.GetFileNameWithoutExtension(documentPath), backupTime, extension);
        Telemetry.TrackTrace("Backup", SeverityLevel.Verbose, ("Document", documentPath), ("Backup", backupName));
        DirectoryInfo backupFolder;

        if (string.IsNullOrEmpty(backupFolderPath))
        {
          // With no configured folder the backups go beside the document, e.g. C:\Docs\Thesis.docx
          // backs up into C:\Docs\Thesis.
          backupFolder = new DirectoryInfo(Path.Combine(Path.GetDirectoryName(documentPath), Path.GetFileNameWithoutExtension(documentPath)));
        }
        else
        {
          var projectPath = string.Empty;


          try
          {
            // The target is three levels deep: the configured folder, then the project name passed
            // through Path2.GetValidFileName, then the document name without extension.
            projectPath = Path.Combine(backupFolderPath, Path2.GetValidFileName(projectName), Path.GetFileNameWithoutExtension(documentPath));

            backupFolder = new DirectoryInfo(projectPath);

            Telemetry.TrackTrace("Backup", SeverityLevel.Verbose, ("backupFolder", backupFolder.FullName));
          }

          catch (PathTooLongException e)
          {
            e.Track();
            Telemetry.TrackTrace("BackupFolderPath", SeverityLevel.Information, ("folder", projectPath));

            // If that path is too long, this falls back to the folder beside the document.
            backupFolder = new DirectoryInfo(Path.Combine(Path.GetDirectoryName(documentPath), Path.GetFileNameWithoutExtension(documentPath)));
          }
        }



        if (backupFolder.Exists == false)
        {
          Telemetry.TrackTrace("Backup", SeverityLevel.Verbose, ("backupFolder", backupFolder.FullName));
          backupFolder.Create();
        }

        string filePath = Path.Combine(backupFolder.FullName, backupName);

        try
        {
          Telemetry.TrackTrace("Backup", SeverityLevel.Verbose, ("Description", "Copy file"), ("From", documentPath), ("To", filePath));
          if (isOneDrive)
          {
            DocumentUtility.SaveAs2(Document, filePath);
          }
          else
          {
            File.Copy(documentPath, filePath, true);
          }
        }

        catch (PathTooLongException e)
        {
          e.Track();
          Telemetry.TrackTrace("BackupFilePath", SeverityLevel.Information, ("path", filePath));

          // The retry drops the marker and the document name, keeping only the timestamp and
          // extension. Such files never match the "[Garvetro Backup]" check below, so pruning
          // neither counts nor deletes them.
          filePath = Path.Combine(backupFolder.FullName, DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + Path.GetExtension(documentPath));

          if (isOneDrive)
          {
            DocumentUtility.SaveAs2(Document, filePath);
          }
          else
          {
            File.Copy(documentPath, filePath, true);
          }
        }

        // Store WordPlaceholder data
        try
        {
          // Failures here are only tracked, so the document backup stands even without this file.
          // The file holds a JSON object with "date" and the parsed SaveAsJson output under
          // "data".
          var filePathPlaceholders = Path.Combine(backupFolder.FullName, "WordPlaceholders_" + backupTime + ".bak");

          var placeholderObject = new JObject();

          placeholderObject["date"] = backupTime;
          placeholderObject["data"] = JToken.Parse(_documentWrapper.Publication.WordPlaceholders.SaveAsJson());

          File.WriteAllText(filePathPlaceholders, placeholderObject.ToString(), Encoding.UTF8);
        }
        catch (Exception ex)
        {
          ex.Track();
        }

        var deleteBackups = new List<FileInfo>();

        // Only files in the current backup folder are considered.
        foreach (var ok in backupFolder.GetFiles())
        {
          if (ok.Name.IndexOf("[Garvetro Backup]") == -1) { continue; }

          // Requiring more than 24 characters keeps the Substring below in range.
          if (ok.Name.Length <= 24) { continue; }

          try
          {
            // The 24 characters at the end are taken as a 19-character timestamp plus a
            // 5-character extension such as ".docx". With ".doc" the slice is shifted by one, the
            // parse fails, and the file is not counted.
            if (DateTime.TryParseExact(ok.Name.Substring(ok.Name.Length - 24, 19),
            "yyyy-MM-dd HH-mm-ss",
            System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat, System.Globalization.DateTimeStyles.None,
            out var date))
            {
              deleteBackups.Add(ok);
            }
          }
          catch (Exception ex)
          {
            ex.Track(SeverityLevel.Warning);
          }
        }

        // After sorting with BackupFileComparer.Default, the last ten entries in that order are
        // removed from the list and the rest are deleted; e.g. 13 matching files lead to 3
        // deletions.
        if (deleteBackups.Count > 10)
        {
          deleteBackups.Sort(BackupFileComparer.Default);
          deleteBackups.RemoveRange(deleteBackups.Count - 10, 10);

          foreach (var del in deleteBackups)
          {
            try
            {
              // Each failed delete is tracked on its own, so the remaining deletions still run.
              del.Delete();
            }
            catch (Exception ex)
            {
              ex.Track(SeverityLevel.Warning);
            }
          }
        }
      }
      catch (Exception e)
      {
        // Storing the exception disables every later backup by this worker, so the error box
        // appears at most once.
        _lastException = e;
        WordEngine.ShowInformationMsgBox(string.Format(ZenlaNia.Resources.Strings.BackupFailed, e.Message), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        e.Track();
        return false;
      }
      finally
      {
        Document.Application.StatusBar = string.Empty;
      }
      return true;
    }

    #endregion
  }
}
