/*
 * Registers a macro-enabled template stored beside the executing assembly as an installed Word
 * add-in and lets callers make it Word's customization context. Load first uninstalls some
 * same-named copies at other paths. It then installs or re-enables the copy at TemplatePath and
 * keeps its Template object. BeginCustomization and EndCustomization swap that object in and out
 * of Application.CustomizationContext, and Unload uninstalls the add-in again by file name. Errors
 * are sent to telemetry and not rethrown, so a failed Load leaves the template null.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.IO;
using System.Reflection;

namespace ZenlaNia.Garvetro.WordAddIn
{
  public static class WordAddInTemplate
  {
    #region Fields

    /// <summary>
    /// The template name
    /// </summary>
    public const string TEMPLATENAME = "GarvetroWordAddIn.docm";

    /// <summary>
    /// Null until Load finds the template in Word's Templates collection, and stays null if Load
    /// fails.
    /// </summary>
    static Template _template;
    /// <summary>
    /// Context that BeginCustomization replaced; EndCustomization puts it back, so the two calls
    /// must come in pairs.
    /// </summary>
    static object _templateBeforeCustomization;

    static string _templatePath;

    #endregion Fields

    #region Properties

    public static string TemplatePath
    {
      get
      {
        // Null or empty, also after a set, falls back to the default: the docm file in the
        // executing assembly's folder.
        if (string.IsNullOrEmpty(_templatePath))
        {
          var baseFolder = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName;
          _templatePath = Path.Combine(baseFolder, TEMPLATENAME);
        }

        return _templatePath;
      }
      set { _templatePath = value; }
    }

    #endregion Properties

    #region Methods

    /// <summary>
    /// Disables old installed Garvetro Word Add-In Templates that were downgraded by the Addin installer
    /// </summary>
    /// <summary>
    /// Installs the template that holds the add-in's macros as a global template of Word, once;
    /// older copies of it are switched off first.
    /// </summary>
    internal static void Load()
    {
      try
      {
        DisableOldInstalledTemplates();

        AddIn templateAddIn = null;
        foreach (AddIn addIn in WordEngine.Application.AddIns)
        {
          // Whole path against whole path, ignoring case, so a same-named template elsewhere does
          // not count.
          if (string.Equals(Path.Combine(addIn.Path, addIn.Name), TemplatePath, StringComparison.OrdinalIgnoreCase))
          {
            templateAddIn = addIn;
            break;
          }
        }

        if (templateAddIn == null)
          templateAddIn = WordEngine.Application.AddIns.Add(TemplatePath, true);
        else if (!templateAddIn.Installed)
          templateAddIn.Installed = true;

        _template = WordEngine.Application.Templates[TemplatePath];
      }
      catch (Exception ex)
      {
        ZenlaNia.ApplicationInsights.Telemetry.TrackException(ex, ZenlaNia.ApplicationInsights.SeverityLevel.Error);
      }
    }

    internal static void DisableOldInstalledTemplates()
    {
      try
      {
        foreach (AddIn addIn in WordEngine.Application.AddIns)
        {
          if (addIn.Name != Path.GetFileName(WordAddInTemplate.TemplatePath)) continue;
          var path = Path.Combine(addIn.Path, addIn.Name);
          // An exact match gives 0, so the copy at TemplatePath itself is never switched off here.
          if (string.Compare(WordAddInTemplate.TemplatePath, path, ignoreCase: true) == 1)
          {
            addIn.Installed = false;
            ZenlaNia.ApplicationInsights.Telemetry.TrackTrace(nameof(DisableOldInstalledTemplates), ZenlaNia.ApplicationInsights.SeverityLevel.Verbose, ("addInPath", path));
          }
        }
      }
      catch (Exception ex)
      {
        ZenlaNia.ApplicationInsights.Telemetry.TrackException(ex, ZenlaNia.ApplicationInsights.SeverityLevel.Error);
      }
    }
    /// <summary>
    /// Bezieht die aktuell verwendete Vorlage für VBA Arbeiten mit ein.
    /// </summary>
    internal static void BeginCustomization()
    {
      // Reference the template that's being used for this document, in case it's not normal.dot.
      _templateBeforeCustomization = WordEngine.Application.CustomizationContext;
      // If Load failed, _template is null here.
      WordEngine.Application.CustomizationContext = _template;
    }

    internal static void EndCustomization()
    {
      WordEngine.Application.CustomizationContext = _templateBeforeCustomization;
      // Marking it saved keeps Word from treating the customizations as unsaved changes of the
      // template.
      if (_template != null)
        _template.Saved = true;
    }

    internal static void Unload()
    {
      try
      {
        foreach (AddIn addin in WordEngine.Application.AddIns)
        {
          // Matches by file name only, so the first same-named add-in is uninstalled whatever its
          // folder.
          if (addin.Name == Path.GetFileName(TemplatePath))
          {
            addin.Installed = false;
            break;
          }
        }
      }
      catch (Exception ex)
      {
        ZenlaNia.ApplicationInsights.Telemetry.TrackTrace(ex.Message);
      }
    }

    internal static void Save()
    {
      try
      {
        if (_template != null)
          _template.Saved = true;
      }
      catch (Exception ex)
      {
        ZenlaNia.ApplicationInsights.Telemetry.TrackException(ex, ZenlaNia.ApplicationInsights.SeverityLevel.Warning);
      }
    }

    #endregion Methods
  }
}
