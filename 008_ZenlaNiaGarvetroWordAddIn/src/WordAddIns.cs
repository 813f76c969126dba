/*
 * Inspects and changes Word's COM add-ins through the Application taken from WordEngine at
 * construction. The instance members enumerate Application.COMAddIns on every call, so their
 * results reflect the current connect state. ActiveAddIns builds a new read-only list each time,
 * and the two Is...Active properties test that list by GUID. ValidateWAI works through the
 * registry instead. Errors in Deactivate, ValidateWAI and ToString are tracked in telemetry rather
 * than thrown.
 */
using Microsoft.Office.Core;
using ZenlaNia.Garvetro.Citations;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using OfficeAddin = Microsoft.Office.Core.COMAddIn;
 using ZenlaNia.ApplicationInsights;

namespace ZenlaNia.Garvetro.WordAddIn
{
  internal class WordAddIns
  {
    #region Constructors

    internal WordAddIns()
    {
      Application = WordEngine.Application;
    }

    #endregion Constructors

    #region Fields

    internal const string CiteWhileYouWriteGUID = "{C7E89D1A-C877-426B-AE98-27E86872622E}";
    internal const string DudenGUID = "{AFD6BFDC-F329-41BB-9C53-764B965DD483}";

    #endregion Fields

    #region Properties

    private Microsoft.Office.Interop.Word.Application Application { get; set; }

    #endregion Properties

    #region Methods

    /// <summary>
    /// Disconnects only the first connected add-in whose Guid equals id. The comparison is ordinal
    /// and case-sensitive, unlike the Is...Active checks, so id must match Word's casing and
    /// braces, as the constants above do.
    /// </summary>
    internal void Deactivate(string id)
    {
      try
      {
        foreach (OfficeAddin offAddIn in Application.COMAddIns)
        {
          if (offAddIn.Connect && offAddIn.Guid == id)
          {
            Telemetry.TrackTrace("WordAddins", SeverityLevel.Verbose, ("Deactivate", offAddIn.Description));
            offAddIn.Connect = false;
            return;
          }
        }
      }
      catch (Exception exception)
      {
        Telemetry.TrackException(exception, SeverityLevel.Error);
      }
    }

    #endregion Methods

    #region Methods

    internal ReadOnlyCollection<OfficeAddin> ActiveAddIns
    {
      get
      {
        List<OfficeAddin> activeAddins = new List<OfficeAddin>();

        foreach (OfficeAddin addIn in Application.COMAddIns)
        {
          if (addIn.Connect)
          {
            activeAddins.Add(addIn);
          }
        }
        return activeAddins.AsReadOnly();
      }
    }

    /// <summary>
    /// The case-insensitive comparison lets a lowercase GUID reported by Word still match the
    /// uppercase constant.
    /// </summary>
    internal bool IsCiteWhileYouWriteActive => ActiveAddIns.Any(item => string.Compare(item.Guid, CiteWhileYouWriteGUID, StringComparison.InvariantCultureIgnoreCase) == 0);

    internal bool IsDudenActive => ActiveAddIns.Any(item => string.Compare(item.Guid, DudenGUID, StringComparison.InvariantCultureIgnoreCase) == 0);

    #endregion Methods

    #region Static

    #region Methods

    /// <summary>
    /// For a disconnected add-in with this ProgId, setting LoadBehavior to 3 in the current user's
    /// add-in key asks Word to load it at startup. Connect itself is not changed here, so the
    /// effect comes with a later start.
    /// </summary>
    internal static void ValidateWAI()
    {
      try
      {
        foreach (OfficeAddin addIn in WordEngine.Application.COMAddIns)
        {
          if (addIn.ProgId == "ZenlaNia.Garvetro.WordAddIn.Connect" && addIn.Connect == false)
          {
            // Ask for activation
            Microsoft.Win32.RegistryKey w_rkAddIn = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office\Word\AddIns\ZenlaNia.Garvetro.WordAddIn.Connect", true);
            w_rkAddIn.SetValue("LoadBehavior", 3);
          }
        }
      }
      catch (Exception exception)
      {
        Telemetry.TrackException(exception, SeverityLevel.Error);
      }
    }

    #endregion Methods

    #endregion Static


    #region Extra (only for Documentation)

    /// <summary>
    /// onlyConnected limits the listing to connected add-ins; a disconnected add-in whose
    /// description starts with "Garvetro Word Add-In" is flagged either way.
    /// </summary>
    public string ToString(bool onlyConnected)
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      try
      {
        foreach (OfficeAddin addIn in Application.COMAddIns)
        {
          // The flag text has no line break, so it runs on into the next add-in's line. After an
          // exception, the text built so far is returned.
          if (addIn.Connect || !onlyConnected)
          {
            sb.AppendFormat("{0} ({1})\r\n", addIn.Description, addIn.Guid);
          }
          if (addIn.Description.StartsWith("Garvetro Word Add-In") && !addIn.Connect)
          {
            sb.AppendFormat("AddIn Connect == false!");
          }
        }
      }
      catch (Exception exception)
      {
        Telemetry.TrackException(exception, SeverityLevel.Error);
      }

      return sb.ToString();
    }
    #endregion
  }
}
