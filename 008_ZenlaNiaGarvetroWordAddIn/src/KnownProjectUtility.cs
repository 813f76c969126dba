/*
 * Keeps a static registry of opened Project instances keyed by KnownProject, with extension
 * methods to open, find, close and describe them. OpenProject reuses a registered project with the
 * same connection string unless a reload is forced. Otherwise it opens one through GarvetroBridge,
 * registers it and adds the known project to WordEngine.KnownProjects if missing. CloseProject
 * closes a project only when no other document wrapper shares its connection identifier. Lookups
 * match entries differently: by dictionary key, by EqualsEx, or by connection string. Only
 * OpenProject runs under the lock.
 */
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.Settings;
using System.Collections.Generic;
using System.Linq;
using ZenlaNia.Garvetro.WordAddIn.Properties;
using System.ComponentModel;
using ZenlaNia.Controls;

namespace ZenlaNia.Garvetro.WordAddIn
{
  internal static class KnownProjectUtility
  {
    #region Variables

    /// <summary>
    /// Uses the dictionary's default key comparison, which GetProject and IsProjectLoaded rely on.
    /// </summary>
    private static Dictionary<KnownProject, Project> _projects = new Dictionary<KnownProject, Project>();
    private static object _openProjectLockObj = new object();

    #endregion

    #region Functions

    /// <summary>
    /// With a wrapper given, this returns without closing if any other open wrapper has the same
    /// connection identifier; a null wrapper skips that check. A Close failure is tracked, and the
    /// entry is still removed.
    /// </summary>
    internal static void CloseProject(this KnownProject knownProject, DocumentWrapper documentWrapper)
    {
      if (documentWrapper != null)
      {
        foreach (var docWrapper in WordEngine.DocumentWrappers.FindAll(knownProject.ConnectionIdentifier))
        {
          if (docWrapper != documentWrapper)
          {
            return;
          }
        }
      }
      // The entry is matched with EqualsEx, so a different KnownProject that shares an identifier,
      // connection string or name also matches; a default pair with a null Key means none was
      // found.
      var item = _projects.Where(i => i.Key.EqualsEx(knownProject)).FirstOrDefault();
      if (item.Key == null)
      {
        return;
      }
      var project = item.Value;
      try
      {
        project.Close();
      }
      catch (System.Exception e)
      {
        e.Track();
      }
      // Removal is by the matched key, so it takes effect whenever the lookup found an entry.
      _projects.Remove(item.Key);
    }
    /// <summary>
    /// Two non-null projects count as equal if any one of identifier, connection string or name
    /// matches, e.g. two entries with different connection strings but the same Name; a null on
    /// either side gives false.
    /// </summary>
    internal static bool EqualsEx(this KnownProject knownProject1, KnownProject knownProject2)
    {
      if (knownProject1 == null)
      {
        return false;
      }

      if (knownProject2 == null)
      {
        return false;
      }

      if (knownProject1.ConnectionIdentifier == knownProject2.ConnectionIdentifier)
      {
        return true;
      }

      if (knownProject1.ConnectionString == knownProject2.ConnectionString)
      {
        return true;
      }

      if (knownProject1.Name == knownProject2.Name)
      {
        return true;
      }

      return false;
    }
    internal static System.Drawing.Bitmap GetIcon(this KnownProject knownProject)
    {
      // The resource name is "ProjectType_", then the type text with "Desktop" removed, the colour
      // scheme and "_32"; type "DesktopAbc" with scheme "2" looks up "ProjectType_Abc_2_32".
      return (System.Drawing.Bitmap)Properties.Resources.ResourceManager.GetObject("ProjectType_" + knownProject.ProjectType.ToString().Replace("Desktop", string.Empty) + "_" + knownProject.ColorSchemeIdentifier.ToString() + "_32");
    }
    internal static Project GetProject(this KnownProject knownProject)
    {
      if (_projects.ContainsKey(knownProject))
      {
        return _projects[knownProject];
      }

      return null;
    }
    internal static KnownProject GetKnownProject(this Project project)
    {
      // Returns the key of the first entry whose value equals the project, or null when none does.
      return _projects.Where(i => i.Value == project).FirstOrDefault().Key;
    }
    internal static bool IsProjectLoaded(this KnownProject knownProject)
    {
      if (_projects.ContainsKey(knownProject))
      {
        return true;
      }

      return false;
    }
    internal static bool IsProjectRunningInGarvetro(this KnownProject knownProject)
    {
      return GarvetroBridge.GetOpenProjectByConnectionString(knownProject.ConnectionString) != null;
    }
    internal static Project OpenProject(this KnownProject knownProject, BackgroundWorker worker, bool forceReload)
    {
      lock (_openProjectLockObj)
      {
        if (forceReload == false)
        {
          // Reuse matches on connection string alone, not on the dictionary key.
          var item = _projects.FirstOrDefault(item => item.Key.ConnectionString == knownProject.ConnectionString);
          if (item.Value != null)
          {
            return item.Value;
          }
        }

        // A null result is logged and returned with the registry left unchanged.
        var project = GarvetroBridge.OpenProject(knownProject, worker);
        if (project == null)
        {
          Telemetry.TrackTrace("OpenProject: Project is null", SeverityLevel.Verbose, ("Name", knownProject.Name), ("ConnectionString", knownProject.ConnectionString));
          return null;
        }

        project.Keywords.AutoSort = true;
        project.References.AutoSort = true;
        project.AllKnowledgeItemsFiltered.AutoSort = true;

        // The old entry is removed first so that a forced reload of a registered key does not make
        // Add throw.
        if (_projects.ContainsKey(knownProject))
        {
          _projects.Remove(knownProject);
        }

        _projects.Add(knownProject, project);

        // The project is added to the known-project list only when no entry there has its
        // connection string.
        if (WordEngine.KnownProjects.Any(item => item.ConnectionString == knownProject.ConnectionString) == false)
        {
          WordEngine.KnownProjects.Add(knownProject);
        }
        return project;
      }
    }
    #endregion
  }
}
