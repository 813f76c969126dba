using Microsoft.Office.Core;
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Extensibility;
using Microsoft.Office.Interop.Word;
using stdole;
using ZenlaNia;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.WordAddIn.Controls;
using ZenlaNia.Garvetro.WordAddIn.Interop;
using ZenlaNia.Controls;
using ZenlaNia.Drawing;
using Microsoft.Win32;

namespace ZenlaNia.Garvetro.WordAddIn
{
   /// <summary>
   /// The main entry point for the Word AddIn.
   /// </summary>
   [Guid("CA0C37B3-6265-4B32-9233-527F980DD396"), ProgId("ZenlaNia.Garvetro.WordAddIn.Connect"), ComVisible(true)]
   public partial class Connect :
        IDTExtensibility2,              // Extension, which allows users to change the behavior of existing applications or automate them with brand-new commands.
        IRibbonExtensibility,           // A COM interface for providing ribbon XML to the host at start up.
        ICustomTaskPaneConsumer         // Receives the factory for custom task panes.
   {

      #region Private Fields

      /// <summary>
      /// Static, so the one-time process setup in the constructor runs only for the first Connect
      /// instance created in this AppDomain.
      /// </summary>
      private static bool _isFirstStart = true;
      private ZenlaNia.Garvetro.WordAddIn.Controls.CommandBarCollection _commandBars = new ZenlaNia.Garvetro.WordAddIn.Controls.CommandBarCollection();

      /// <summary>
      /// true: OnAddinsUpdate, OnConnection, OnBeginShutdown not ready
      /// </summary>
      private bool _commandBarsIntialized;

      private object _addInInstance;

      /// <summary>
      /// Gets or sets a value indicating whether Word Add-In was closed.
      /// </summary>
      /// <value>
      /// <c>true</c> if closed; otherwise, <c>false</c>.
      /// </value>
      public static bool Closed;

      #region telemetry
      bool _telemetryOk = false;
      #endregion
      #endregion

      #region Constructor
      /// <summary>
      /// init Word-AddIn. dont initialize Word Add-In now. Use <see cref="OnConnection"/> and <see cref="OnStartupComplete"/>
      /// </summary>
      public Connect()
      {
         // The resolver hook and visual style setup are process-wide, so repeating them for a
         // later instance would attach the handler a second time.
         if (_isFirstStart)
         {
            // Failures here are swallowed so that the host can still create the add-in object.
            // Visual styles can only be switched on before the first window is created.
            try
            {
               AppDomain.CurrentDomain.AssemblyResolve += WordEngine.CurrentDomain_AssemblyResolve;// System.AssemblyResolve fix
               System.Windows.Forms.Application.EnableVisualStyles();
               System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            }
            catch { }
            _isFirstStart = false;
            // This resets the static flag, so a later instance runs Initialize again even if an
            // earlier instance already ran it.
            _initialized = false;
         }
         // Closed is static and is reset on every construction, so it reflects only the latest
         // instance.
         Closed = false;
      }
      #endregion

      #region Public Methods

      /// <summary>
      /// Use for integration tests
      /// </summary>
      public void InvokeTest1()
      {
         try
         {
            Console.WriteLine("InvokeTest1");
            // The same automation and restore check as the host callbacks, so a test run under
            // automation skips engine setup.
            if (ValidateCMDLine())
               BeforeInitializeEngine();
            Console.WriteLine("InvokeTest1 OK");
         }
         catch (Exception ex)
         {
            Console.WriteLine(ex.Message);
            Console.WriteLine(ex.StackTrace);
         }
      }

      /// <summary>
      /// Use for integration tests
      /// </summary>
      public void InvokeTest2()
      {
         Console.WriteLine("InvokeTest2");
         try
         {
            Exception e = new Exception("ups");
            Telemetry.TrackException(e);
         }
         catch (Exception ex)
         {
            Console.WriteLine(ex.Message);
            Console.WriteLine(ex.StackTrace);
         }
         Console.WriteLine("InvokeTest2 OK");
      }
      #endregion

      #region Public Events
      #region IDTExtensibility2 Members

      private void Application_DocumentChange()
      {
         //Jump if Word is hidden for .NET automation
         if (!WordEngine.Application.Visible) return;

         // we do the Initialize part here, because it requires an active selection in Word
         // when creating a new document, the activation event occurs too late and exceptions are thown by Word
         // when creating a new document this event is fired exactly once...
         Initialize();
      }

      /// <summary>
      /// Word hands over itself and the add-in's entry; the add-in starts only with
      /// <see cref="OnStartupComplete"/> or the first document change.
      /// </summary>
      public void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref Array custom)
      {
         WordEngine.Application = (Microsoft.Office.Interop.Word.Application)application;
         WordEngine.Connect = this;
         _addInInstance = addInInst;
         WordEngine.Application.DocumentChange += Application_DocumentChange;
      }

      public void OnDisconnection(ext_DisconnectMode disconnectMode, ref Array custom)
      {
         // Exit is only meaningful after Initialize has run. Exceptions are swallowed because the
         // host is disconnecting anyway.
         if (!_initialized) return;
         try
         {
            Exit();
         }
         catch (Exception) { }
      }

      /// <summary>
      /// unused
      /// </summary>
      /// <param name="custom"></param>
      public void OnAddInsUpdate(ref Array custom)
      {
         try
         {
            // If the host was started for automation or restore, the add-in stays inert and
            // nothing is initialized.
            if (!ValidateCMDLine())
            {
               return;
            }

            // A hidden host gets no initialization. Initialize is retried later from the
            // DocumentChange handler once a window is visible.
            if (!WordEngine.Application.Visible) return;
            Initialize();
         }
         catch (Exception ex)
         {
            // Telemetry is only usable after BeforeInitializeEngine has configured it. Before that
            // point, exceptions are dropped.
            if (_telemetryOk)
            {
               Telemetry.TrackException(ex);
            }
         }
      }

      public void OnStartupComplete(ref Array custom)
      {
         try
         {
            // validate if add-in is loaded by automation
            if (!ValidateCMDLine())
            {
               return;
            }

            // Initialize is idempotent through _initialized, so calling it from both this method
            // and OnAddInsUpdate is harmless.
            if (!WordEngine.Application.Visible) return;
            Initialize();
         }
         catch (Exception ex)
         {
            if (_telemetryOk)
            {
               Telemetry.TrackException(ex);
            }
         }
      }
      public void OnBeginShutdown(ref Array custom)
      {
         try
         {
            // OnDisconnection and this method both call Exit, so Exit may run twice during one
            // shutdown.
            if (!_initialized) return;

            Exit();
         }
         catch (Exception) { }
      }
      #endregion

      #region IRibbonExtensibility Member
      /// <summary>
      /// The Add-In itself implements IRibbonExtensibility, and only returns the UI-XML from the Ribbon resources
      /// </summary>
      /// <param name="RibbonID"></param>
      /// <returns></returns>
      public string GetCustomUI(string RibbonID)
      {
         // Returning an empty string means no ribbon XML, so the host shows no add-in tab when
         // started for automation or restore.
         if (!ValidateCMDLine()) return String.Empty;
         return Properties.Resources.RibbonUI;
      }
      #endregion
      #endregion

      #region Private Properties

      internal System.Threading.Tasks.Task LoadSettingsTask = null;
      #endregion

      #region Registry

      /// <summary>
      /// fix bug in mscoree during registration https://connect.microsoft.com/VisualStudio/feedback/details/553679
      /// </summary>
      /// <remarks>http://code.msdn.microsoft.com/How-to-register-a-COM-ff96adec</remarks>
      /// <param name="type"></param>
      [ComRegisterFunction]
      public static void OnRegister(Type type)
      {
         try
         {
            ComRegisterHelpers.RegisterTypeMscoreeFix(type);
            // A per-user key of the same name is removed so that it does not take precedence over
            // the machine-wide registration written below. The false argument means a missing key
            // is not an error.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft\Office\Word\Addins\ZenlaNia.Garvetro.WordAddIn.Connect", false);
            //Assembly codebase, doesn't work, because of shadow copies
            var codeBase = Assembly.GetExecutingAssembly().Location;
            var version = ZenlaNia.Environment.InformationalVersion.ToString();
            var desc = "Garvetro Word Add-In " + version;

            RegistryKey AddInKey = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Office\Word\Addins\ZenlaNia.Garvetro.WordAddIn.Connect");
            AddInKey.SetValue("Description", desc);
            AddInKey.SetValue("FriendlyName", desc);
            // LoadBehavior 3 means the add-in is loaded and also loaded at host startup.
            AddInKey.SetValue("LoadBehavior", 3);
            AddInKey.SetValue("Warmup", 1);
            AddInKey.SetValue("Version", version);

            bool x64 = false;
            try
            {
               /* try to detect word x64 bit office installation 
                  x64 version only works for VSTO/dotnet*/

               var AppPathWord = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\Winword.exe");
               // If the App Paths key is missing, OpenSubKey returns null and this line throws,
               // which drops into the fallback detection.
               var AppPathWordPath = AppPathWord.GetValue("Path", string.Empty).ToString();
               var WinWordPath = System.IO.Path.Combine(AppPathWordPath, "Winword.exe");
               x64 = NativeMethods.GetExecutablePlatformSave(WinWordPath) == NativeMethods.PePlatform.x64;
            }
            catch
            {
               try
               {
                  /*2nd version 
                   * I also found out that for 64bit that CurVer (Word.Application.14) does not exist in office 2003 and earlier and works fine in 64bit Word 12 and earlier VSTO/dotnet*/

                  var testIfOffice2003OrHigher = Registry.LocalMachine.OpenSubKey(@"Software\Classes\Word.Application\CurVer").GetValue("").ToString().Replace("Word.Application.", string.Empty);
                  var msOfficeversion = Convert.ToInt16(testIfOffice2003OrHigher);
                  // Version numbers below 14 leave x64 false, so such installs are registered as
                  // x86.
                  if (msOfficeversion >= 14) // Office 2010 and higher
                  {
                     var version2 = msOfficeversion + ".0";
                     var x642 = "Bitness";
                     var msOfficeRegValue = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Office\" + version2 + @"\Outlook").GetValue(x642).ToString();
                     x64 = msOfficeRegValue == "x64";
                  }
               }
               catch { }
            }
            // If both detection paths fail, the add-in is registered as x86.
            AddInKey.SetValue("Bitness", x64 ? "x64" : "x86");
            AddInKey.Close();
         }
         catch { }
      }
      #endregion

      #region Initialize
      private static bool _initialized = false;
      private static bool _beforeInitializeEngineInitialized = false;

      /// <summary>
      /// COM account initialize.
      /// </summary>
      /// <remarks>Called from <see cref="OnStartupComplete"/> and <see cref="OnAddInsUpdate"/></remarks>
      private void Initialize()
      {
         if (_initialized) return;
         // The flag is set before the steps run so that re-entry returns early. A failed engine
         // setup clears it so that a later call retries; the steps after it run once.
         _initialized = true;

         /* First we have to initialize the engine to access the paper for citing. */
         try
         {
            BeforeInitializeEngine();
         }
         catch
         {
            _initialized = false;
            throw;
         }

         /* We need to load the WordAddInTemplate singleton class before the Bridge is started. */
         WordAddInTemplate.Load();

         /* Then we have to start the Bridge. */
         GarvetroBridge.Start(System.ComponentModel.AsyncOperationManager.SynchronizationContext);

         /* When all those things are initialized we can also initalize the WordEngine. */
         WordEngine.Initialize();

         /* We also have to enable the command bars so that they react based on the cursor position. */
         InitializeCommandBars();

         WordAddIns.ValidateWAI();
      }

      /// <summary>
      /// Performs some tasks before the actual Engine is initialized. This allows the Engine to be in a safe state when it is accessed.
      /// </summary>
      /// <remarks>
      /// Called from <see cref="Initialize"/> which is called from <see cref="OnStartupComplete"/>&amp;<see cref="OnAddInsUpdate"/>.
      /// </remarks>
      internal void BeforeInitializeEngine()
      {
         // This method can be reached from Initialize and from InvokeTest1. The flag keeps the
         // handler registration and settings from being applied twice.
         if (_beforeInitializeEngineInitialized)
         {
            return;
         }

         try
         {
            // The flag is set first so that re-entry during setup returns early. The catch below
            // clears it so that a failed attempt can be retried.
            _beforeInitializeEngineInitialized = true;

            AppDomain.CurrentDomain.UnhandledException += WordEngine.CurrentDomain_UnhandledException;
            ZenlaNia.DesktopServices.RegisterDefaultDIServices();        // We need to register the DI services for the the Addin
            
            // These values are written into the in-memory AppSettings only and affect this process
            // only. They must be set before DesktopTelemetryClient.Initialize reads them.
            ConfigurationManager.AppSettings.Set("BackOfficeUrl", "https://backoffice.app.example");
            ConfigurationManager.AppSettings.Set("HostingEnvironment", "DesktopApp");
            switch (ZenlaNia.Environment.Build)
            {
               case BuildType.Alpha:
                  ConfigurationManager.AppSettings.Set("Authority", "https://alphaweb.app.example");
                  ConfigurationManager.AppSettings.Set("APPINSIGHTS_INSTRUMENTATIONKEY", "<ALPHA_INSTRUMENTATION_KEY>");
                  ConfigurationManager.AppSettings.Set("Log4NetConfigFileName", "-");

                  ZenlaNia.ApplicationInsights.DesktopTelemetryClient.Initialize();
                  break;
               case BuildType.Beta:
                  ConfigurationManager.AppSettings.Set("Authority", "https://web2.app.example");
                  ConfigurationManager.AppSettings.Set("APPINSIGHTS_INSTRUMENTATIONKEY", "<BETA_INSTRUMENTATION_KEY>");
                  ConfigurationManager.AppSettings.Set("Log4NetConfigFileName", "-");

                  ZenlaNia.ApplicationInsights.DesktopTelemetryClient.Initialize();
                  break;
               default:
                  ConfigurationManager.AppSettings.Set("Authority", "https://web.app.example");
                  ConfigurationManager.AppSettings.Set("APPINSIGHTS_INSTRUMENTATIONKEY", "<INSTRUMENTATION_KEY>");
                  ConfigurationManager.AppSettings.Set("Log4NetConfigFileName", "-");

                  ZenlaNia.ApplicationInsights.DesktopTelemetryClient.Initialize();
                  break;
            }



            // This needs DesktopTelemetryClient.Instance to exist, which each switch branch
            // guarantees by calling Initialize.
            ZenlaNia.ApplicationInsights.DesktopTelemetryClient.Instance.InnerClient.Context.Component.Version = ZenlaNia.Environment.InformationalVersion.ToString();
            if(WordEngine.Application is not null)
               ZenlaNia.ApplicationInsights.DesktopTelemetryClient.Instance.InnerClient.Context.GlobalProperties["Word version"] = WordEngine.Application.Version;

            // From this point on, exception handlers elsewhere in this class report to telemetry
            // instead of dropping the exception.
            _telemetryOk = true;
            KnownCursors.ScalingFactor = ZenlaNia.Controls.Control2.AutoScaleSize.Height;
            // Configures the citation style to be a readonly object so its settings won't be stored in Garvetro Desktop!
            KnownCitationStyle.IsWordAddInContext = true;

            CSharpCompiler.Initalize();

         // Our Garvetro Engine is already started. This is for special cases like finding citations in projects where the user hit cancel on open.
         System.Threading.Tasks.Task.Run(() => GarvetroEngine.StartEngine());

            // The settings load is kept as a task so that other code can await it instead of
            // blocking host startup.
            LoadSettingsTask = WordEngine.LoadSettings();
         }
         catch
         {
            // If the Initialize() of the engine was not successfull we dont want to establish the bridge. So lets set the _initialized to false so we can call the initalize again if word is complete.
            _beforeInitializeEngineInitialized = false;
            // The exception is rethrown so the caller sees the failure.
            throw;
         }
      }

      /// <summary>
      /// Enable command bars and observer their events.
      /// </summary>
      /// <remarks>Called from <see cref="Initialize"/> which is called from <see cref="OnStartupComplete"/>&amp;<see cref="OnAddInsUpdate"/>.</remarks>
      internal void InitializeCommandBars()
      {
         // The guard prevents Click from being subscribed twice, which would run each command
         // twice per click.
         if (_commandBarsIntialized)
            return;
         _commandBarsIntialized = true;

         _commandBars.Initialize();
         ObserveCommandBars(true);
      }

      /// <summary>
      /// Localize text for BarButtons.
      /// </summary>
      internal void LocalizeCommandBarButtons()
      {
         _commandBars.Localize();
      }

      /// <summary>
      /// Observes CommandBarEvents
      /// </summary>
      /// <param name="start"></param>
      /// <remarks>Called from <see cref="InitializeCommandBars"/> which is called from <see cref="OnStartupComplete"/>&amp;<see cref="OnAddInsUpdate"/></remarks>
      private void ObserveCommandBars(bool start)
      {
         if (start)
         {
            _commandBars.Click += CommanBarButton_Click;
         }
         else
         {
            _commandBars.Click -= CommanBarButton_Click;
         }
      }

      /// <summary>
      /// Observes the moving selection and enables or disables the command bars.
      /// </summary>
      /// <param name="range"></param>
      internal void UpdateCommandBar(Range range)
      {
         _commandBars.Update(range);
      }

      private void CommanBarButton_Click(object sender, CommandBarButtonClickEventArgs e)
      {
         // The cast yields null if the sender is not a CommandBarButton. The toggle cases below
         // dereference it without a check.
         Microsoft.Office.Core.CommandBarButton commandBarButton = sender as Microsoft.Office.Core.CommandBarButton;

         // I hope that ITelemetry is thread safe and there are no exceptions during runtime
         Telemetry.TrackTrace("ContextMenu Click", SeverityLevel.Verbose, new ValueTuple<string, object>("ButtonType", e.ButtonType));

         switch (e.ButtonType)
         {
            case CommandBarButtonType.AddOrEditSectionBibliography:
               // If the selection is on a section bibliography
               WordEngine.PerformCommand(PerformCommandType.AddSectionBibliography);
               break;
            case CommandBarButtonType.DeleteSectionBibliography:
               // If the selection is on a section bibliography
               WordEngine.PerformCommand(PerformCommandType.DeleteSectionBibliography);
               break;
            case CommandBarButtonType.DeletePlaceholder:
               // if the selection is on any publication placeholder
               WordEngine.PerformCommand(PerformCommandType.DeletePlaceholder);
               break;
            case CommandBarButtonType.ManualButton:
               // shows the manual form as dialog
               WordEngine.PerformCommand(PerformCommandType.ShowManual);
               break;
            case CommandBarButtonType.ShowPaneButton:
               // Shows the form as panel right to the content
               WordEngine.PerformCommand(PerformCommandType.ShowPublicationPane, !WordEngine.ActiveDocumentWrapper.PublicationPaneVisible);
               break;
            case CommandBarButtonType.EditReferenceButton:
            case CommandBarButtonType.EditKnowledgeItemButton:
               // If a garvetro entity is selected
               WordEngine.PerformCommand(PerformCommandType.EditGarvetroEntity);
               break;
            case CommandBarButtonType.RefreshKnowledgeItemButton:
               WordEngine.PerformCommand(PerformCommandType.RefreshSelectedKnowledgeItem);
               break;
            case CommandBarButtonType.OptionsButton:
               WordEngine.Settings.PlaceholderParameters_OtherPanelVisible = true;
               WordEngine.PerformCommand(PerformCommandType.ShowPlaceholderEntryOptions);
               break;
            case CommandBarButtonType.PersonOnlyButton:
               // If a placeholder is selected
               if (commandBarButton.State is Microsoft.Office.Core.MsoButtonState.msoButtonDown) // The state shows the citation's setting: it is updated on entering the citation and after each change
                  WordEngine.PerformCommand(PerformCommandType.SetPlaceholderEntry_PersonOnly, false);
               else if (commandBarButton.State is Microsoft.Office.Core.MsoButtonState.msoButtonUp)
                  WordEngine.PerformCommand(PerformCommandType.SetPlaceholderEntry_PersonOnly, true);
               break;
            // since version 2.0: a new button to convert selected placeholder to text...
            case CommandBarButtonType.UnlinkPlaceholderField:
               // The converter is built on the active document, which must have a selected
               // placeholder.
               PlaceholderToTextConverter conv = new PlaceholderToTextConverter(WordEngine.ActiveDocumentWrapper);
               // remove the selected single placeholder field from citation and convert it to text:
               conv.ConvertToStaticText(new System.Collections.Generic.List<WordPlaceholder> { WordEngine.ActiveDocumentWrapper.SelectedPlaceholder });
               // force update (without checking temp content):
               WordEngine.ActiveDocumentWrapper.FormatPublication(false);
               break;
            case CommandBarButtonType.YearOnlyButton:
               // If a placeholder is selected
               if (commandBarButton.State is Microsoft.Office.Core.MsoButtonState.msoButtonDown) // The state shows the citation's setting: it is updated on entering the citation and after each change
                  WordEngine.PerformCommand(PerformCommandType.SetPlaceholderEntry_YearOnly, false);
               else if (commandBarButton.State is Microsoft.Office.Core.MsoButtonState.msoButtonUp)
                  WordEngine.PerformCommand(PerformCommandType.SetPlaceholderEntry_YearOnly, true);
               break;
            case CommandBarButtonType.NoParButton:
               // If a placeholder is selected
               if (commandBarButton.State is Microsoft.Office.Core.MsoButtonState.msoButtonDown) // The state shows the citation's setting: it is updated on entering the citation and after each change
                  WordEngine.PerformCommand(PerformCommandType.SetPlaceholderEntry_NoPar, false);
               else if (commandBarButton.State is Microsoft.Office.Core.MsoButtonState.msoButtonUp)
                  WordEngine.PerformCommand(PerformCommandType.SetPlaceholderEntry_NoPar, true);
               break;

         }
      }

      #endregion

      #region AddIn

      /// <summary>
      /// Shuts the add-in down: lets go of Word's events and the context menus, closes the
      /// document wrappers, unloads the template and sends the pending telemetry.
      /// </summary>
      private void Exit()
      {
         if (Closed) return;
         Closed = true;

         WordEngine.Application.DocumentChange -= Application_DocumentChange;
         if (_commandBarsIntialized)
         {
            ObserveCommandBars(false);
            _commandBars.Delete();
            _commandBarsIntialized = false;
         }
         WordEngine.Exit();
         WordAddInTemplate.Unload();
         if (_telemetryOk)
            Telemetry.Flush();
      }

      /// <summary>
      /// prevent send email dialog by BackOffice
      /// </summary>
      private bool ValidateCMDLine()
      {
         try
         {
            // Any argument ending in "automation" or "restore", compared case-insensitively,
            // disables the add-in. This includes switches such as /automation.
            foreach (var arg in System.Environment.GetCommandLineArgs())
            {
               if (string.IsNullOrEmpty(arg))
               {
                  continue;
               }
               if (arg.EndsWith("automation", StringComparison.InvariantCultureIgnoreCase) || arg.EndsWith("restore", StringComparison.InvariantCultureIgnoreCase))
               {
                  if (this._telemetryOk)
                  {
                     Telemetry.TrackTrace("ValidateCMDLine: AddIn disabled!", SeverityLevel.Warning
                        , new ValueTuple<string, object>("arg", arg));
                  }
                  return false;
               }
            }
         }
         catch (Exception e)
         {
            if (this._telemetryOk)
            {
               Telemetry.TrackException(e);
            }
         }
         return true;
      }
      #endregion
   }
}
