/*
 * Holds the add-in's user settings as properties. Each property reads and writes through the base
 * class's GetValue and SetValue, keyed by the property name. It also caches bold and italic
 * variants of the system message-box font for the UI. It finds the external executable by checking
 * a running process first and then falling back to registry entries. It can import settings from
 * an older XML file by walking its elements and assigning the matching properties, so imported
 * values are stored through the same setters as ordinary changes.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.Settings;
using ZenlaNia.Garvetro.WordAddIn.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using Microsoft.Office.Interop.Word;
using Font = System.Drawing.Font;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using ZenlaNia.Resources;

namespace ZenlaNia.Garvetro.WordAddIn.Settings
{
    public class WordEngineSettings : GarvetroSettingsBase
    {
        #region Constructors

        public WordEngineSettings(GarvetroSettingsProvider provider) : base(provider)
        {
            
        }
        #endregion

        #region Properties

        /// <summary>
        /// This property has no DefaultValue attribute, so its initial value comes from whatever
        /// GetValue returns for an unset key.
        /// </summary>
        [DataMember]
        public Interop.WdContentControlAppearance ContentControlAppearance
        {
            get => GetValue<Interop.WdContentControlAppearance>(nameof(ContentControlAppearance));
            set => SetValue(value);
        }

        [DataMember]
        [DefaultValue(WdFieldShading.wdFieldShadingWhenSelected)]
        public WdFieldShading FieldShading
        {
            get => GetValue<WdFieldShading>(nameof(FieldShading));
            set => SetValue(value);
        }

        /// <summary>
        /// The three styled fonts are created on first use and then reused. FontDefault is not
        /// cached; it returns the current system font on every call.
        /// </summary>
        Font _italicBoldFont;
        Font _italicFont;
        Font _defaultFontBold;
        internal Font FontDefault { get => SystemFonts.MessageBoxFont; }
        internal Font FontItalicBold { get { if (_italicBoldFont == null) _italicBoldFont = new Font(SystemFonts.MessageBoxFont, FontStyle.Bold | FontStyle.Italic); return _italicBoldFont; } }
        internal Font FontItalic { get { if (_italicFont == null) _italicFont = new Font(SystemFonts.MessageBoxFont, FontStyle.Italic); return _italicFont; } }
        internal Font FontBold { get { if (_defaultFontBold == null) _defaultFontBold = new Font(SystemFonts.MessageBoxFont, FontStyle.Bold); return _defaultFontBold; } }

        [DataMember]
        public string GarvetroExecutablePath
        {
            get => GetValue<string>(nameof(GarvetroExecutablePath));
            set => SetValue(value);
        }
        [DataMember]
        public string GarvetroUserDataFolderPath
        {
            get => GetValue<string>(nameof(GarvetroUserDataFolderPath));
            set => SetValue(value);
        }
        [DataMember]
        public string DefaultCitationStyleId
        {
            get => GetValue<string>(nameof(DefaultCitationStyleId));
            set => SetValue(value);
        }
        [DataMember]
        public bool PublicationPaneVisible
        {
            get => GetValue<bool>(nameof(PublicationPaneVisible));
            set => SetValue(value);
        }
        [DataMember]
        [DefaultValue(true)]
        public bool PublicationPaneTopMost
        {
            get => GetValue<bool>(nameof(PublicationPaneTopMost));
            set => SetValue(value);

        }
        [DataMember]
        [DefaultValue(true)]
        public bool ShowSaveAsDocWarning
        {
            get => GetValue<bool>(nameof(ShowSaveAsDocWarning));
            set => SetValue(value);
        }

        [DataMember]
        [DefaultValue(TelemetryScope.Anonymous)]
        public TelemetryScope TelemetryScope
        {
            get => GetValue<TelemetryScope>(nameof(TelemetryScope));
            // The value is stored first and then applied as the telemetry client's global scope.
            // The cast throws InvalidCastException if the client does not implement
            // IDesktopTelemetryClient.
            set
            {
                SetValue(value);
                ((IDesktopTelemetryClient)Telemetry.Client).SetGlobalScope(value);
            }
        }

        [DataMember]
        public string TelemetrySessionId
        {
            get => GetValue<string>(nameof(TelemetrySessionId));
            set => SetValue(value);
        }

        [DataMember]
        public bool PlaceholderParameters_OtherPanelVisible
        {
            get => GetValue<bool>(nameof(PlaceholderParameters_OtherPanelVisible));
            set => SetValue(value);
        }

        [DataMember]
        [DefaultValue(true)]
        public bool PlaceholderOptions_ReferenceOrderPanelVisible
        {
            get => GetValue<bool>(nameof(PlaceholderOptions_ReferenceOrderPanelVisible));
            set => SetValue(value);
        }
        [DataMember]
        [DefaultValue(-1)]
        public int PlaceholderTabPageSplitterDistance
        {
            get => GetValue<int>(nameof(PlaceholderTabPageSplitterDistance));
            set => SetValue(value);
        }

        /// <summary>
        /// This field caches the pane size. An empty Size (0 x 0) means the stored value has not
        /// been read yet.
        /// </summary>
        Size _placeholderPaneSize;
        [DataMember]
        public Size PlaceholderPaneSize
        {
            get
            {
                // For example, if the stored value is also 0 x 0, the default 400 x 625 is written
                // back. Every later read then returns 400 x 625 from the field without calling
                // GetValue again.
                if (_placeholderPaneSize.IsEmpty)
                {
                    _placeholderPaneSize = GetValue<Size>(nameof(PlaceholderPaneSize));
                    if (_placeholderPaneSize.IsEmpty)
                    {
                        _placeholderPaneSize = new Size(400, 625);
                        SetValue(_placeholderPaneSize);
                    }
                }

                return _placeholderPaneSize;
            }
            set
            {
                // The setting is persisted before the cache is updated, so later reads see the new
                // size.
                SetValue(value);
                _placeholderPaneSize = value;
            }
        }
        [DataMember]
        [DefaultValue(MsoCTPDockPosition.msoCTPDockPositionLeft)]
        public MsoCTPDockPosition PlaceholderPaneDockPosition
        {
            get => GetValue<MsoCTPDockPosition>(nameof(PlaceholderPaneDockPosition));
            set => SetValue(value);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Looks for the Garvetro executable: first a running process, then the user's registry key
        /// for Garvetro 7, then the open command of the file type; returns an empty string when none
        /// gives an existing file.
        /// </summary>
        internal string FindGarvetroExecutablePath()
        {
            // Running processes are only queried when the bridge reports that the program is
            // running.
            if (GarvetroBridge.GarvetroIsRunning)
            {
                try
                {
                    // GetProcessesByName takes the name without its ".exe" extension, and the
                    // first match is used.
                    var pc = Process.GetProcessesByName("Garvetro");
                    if (pc.Length > 0)
                    {
                        // The main module of the running process gives the executable path; if
                        // it cannot be read, the registry lookups below are used.
                        return pc[0].MainModule.FileName;
                    }
                }
                catch (Exception ex)
                {
                    // Errors such as being denied access to the process's modules are logged as
                    // warnings, and the search continues with the registry.
                    Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Ignore, ("Description", "FindGarvetroExecutablePath failed"));
                }
            }

            if (Registry.CurrentUser.OpenSubKey($@"Software\ZenlaNia Software\Garvetro 7") != null)
            {
                // A missing "Path" value gives null, File.Exists(null) is false, and the search
                // moves on.
                var path = Registry.CurrentUser.OpenSubKey(@"Software\ZenlaNia Software\Garvetro 7").GetValue("Path")?.ToString();
                if (File.Exists(path))
                    return path;
            }
            if (Registry.CurrentUser.OpenSubKey(@$"Software\Classes\{FileDialogFilters.GarvetroDefaultExtension}") != null)
            {
                // The default value of the shell open command is read. The ?? operator turns a
                // missing key or value into an empty string.
                var path = Registry.CurrentUser.OpenSubKey($@"Software\Classes\Garvetro{FileDialogFilters.GarvetroDefaultExtension}\shell\open\command")?.GetValue(string.Empty)?.ToString() ?? string.Empty;
                // For example, "\"C:\\App\\app.exe\" \"%1\"" loses its quotes and becomes
                // C:\App\app.exe %1. Removing %1 and trimming then leaves C:\App\app.exe.
                path = path.Replace("\"", string.Empty);
                path = path.Replace("%1", string.Empty).Trim();
                if (File.Exists(path))
                    return path;
            }

            // The empty string signals that no candidate pointed to an existing file.
            return string.Empty;
        }

        /// <summary>
        /// Imports settings written by Garvetro 4 from an XML file; any failure is logged and leaves
        /// the values read so far in place.
        /// </summary>
        public void LoadC4Settings(string settingsPath)
        {
            try
            {
                // Backward compatibility: load WordAddIn user settings created with C4
                Telemetry.TrackTrace("C4 UserSettings load", SeverityLevel.Information, ("settingsPath", settingsPath));

                Version settingsVersion = null; // not used

                // A missing file is only traced, and no property changes.
                if (File.Exists(settingsPath) is true)
                {
                    using (XmlReader r = XmlReader.Create(settingsPath))
                    {
                        // Nodes that are not elements are stepped over one by one.
                        // ReadElementContentAs* consumes the whole element, so those cases need no
                        // extra Read. The default case only reads into an unknown element, so
                        // known names nested inside it are still reached.
                        while (!r.EOF)
                        {
                            if (r.NodeType != XmlNodeType.Element)
                            {
                                r.Read();
                                continue;
                            }
                            switch (r.Name)
                            {
                                case "DefaultCitationStyleId":
                                    {
                                        DefaultCitationStyleId = r.ReadElementContentAsString();
                                        Telemetry.TrackTrace("UserSettings.ActiveCitationStyleId", SeverityLevel.Information, (nameof(DefaultCitationStyleId), DefaultCitationStyleId));
                                    }
                                    break;
                                case "PublicationPaneVisible":
                                    {
                                        PublicationPaneVisible = r.ReadElementContentAsBoolean();
                                        Telemetry.TrackTrace("PublicationPaneVisible", SeverityLevel.Information, (nameof(PublicationPaneVisible), PublicationPaneVisible.ToString()));
                                    }
                                    break;
                                case "PublicationPaneTopMost":
                                    {
                                        PublicationPaneTopMost = r.ReadElementContentAsBoolean();
                                        Telemetry.TrackTrace("PublicationPaneTopMost", SeverityLevel.Information, (nameof(PublicationPaneTopMost), PublicationPaneTopMost.ToString()));
                                    }
                                    break;
                                case "UI":
                                    {
                                        // ReadSubtree limits the nested reader to the UI element.
                                        // Once it is disposed, the outer reader sits on the UI end
                                        // tag, and the following Read moves past it.
                                        using (var uiReader = r.ReadSubtree())
                                        {
                                            LoadC4UISettings(uiReader);
                                        }
                                        r.Read();
                                    }
                                    break;
                                case "Version":
                                    {
                                        // A malformed version string throws here. The outer catch
                                        // logs it, and the elements after it are not read.
                                        settingsVersion = new Version(r.ReadElementContentAsString());
                                    }
                                    break;
                                default:
                                    r.Read();
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    Telemetry.TrackTrace("Settings not found");
                }
            }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex);
            }
        }

        /// <summary>
        /// Reads the pane and panel settings from the UI element of a Garvetro 4 settings file;
        /// unknown elements are skipped.
        /// </summary>
        private void LoadC4UISettings(XmlReader r)
        {
            // The same element-walking pattern as the outer loop is used here, applied only to the
            // UI subtree.
            while (!r.EOF)
            {
                if (r.NodeType != XmlNodeType.Element)
                {
                    r.Read();
                    continue;
                }

                switch (r.Name)
                {
                    case "PlaceholderParameters_OtherPanelVisible":
                        // Each assignment goes through the property setter, so the value is
                        // persisted immediately.
                        PlaceholderParameters_OtherPanelVisible = r.ReadElementContentAsBoolean();
                        break;
                    case "PlaceholderOptions_ReferenceOrderPanelVisible":
                        PlaceholderOptions_ReferenceOrderPanelVisible = r.ReadElementContentAsBoolean();
                        break;
                    case "PlaceholderTabPageSplitterDistance":
                        PlaceholderTabPageSplitterDistance = r.ReadElementContentAsInt();
                        break;
                    case "PlaceholderPaneDockPosition":
                        PlaceholderPaneDockPosition = r.ReadEnum<MsoCTPDockPosition>();
                        break;
                    case "PlaceholderPaneSize":
                        // The size is stored in attributes, as in <PlaceholderPaneSize width="400"
                        // height="625"/>. If an attribute is missing, the reader stays on the
                        // element, and Convert.ToInt32 on its empty value throws. That exception
                        // ends the import in LoadC4Settings's handler.
                        r.MoveToAttribute("width");
                        var w = Convert.ToInt32(r.Value);
                        r.MoveToAttribute("height");
                        var h = Convert.ToInt32(r.Value);
                        PlaceholderPaneSize = new Size(w, h);
                        // Read moves off the attribute node and past the element's start tag, so
                        // the loop continues with the next node.
                        r.Read();
                        break;
                    default:
                        r.Read();
                        break;
                }
            }
        }

        /// <summary>
        /// Stores the path of the first running Garvetro process; it throws and only logs a trace
        /// when none is running, and the path is stored only in a 64-bit process on a 64-bit
        /// system.
        /// </summary>
        internal void UpdateGarvetroExecutablePath()
        {
            try
            {
                // Indexing [0] throws when no matching process exists, and the handler below only
                // traces that.
                var c = Process.GetProcessesByName("Garvetro")[0];
                // IntPtr.Size is 8 only in a 64-bit process, so both the system and the current
                // process must be 64-bit.
                if (Environment.Is64BitOperatingSystem && IntPtr.Size == 8)
                {
                    GarvetroExecutablePath = c.MainModule.FileName;
                }
            }
            catch (Exception ex)
            {
                Telemetry.TrackTrace(ex.Message);
            }
        }
        #endregion
    }
}
