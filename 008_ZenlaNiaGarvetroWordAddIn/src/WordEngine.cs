/*
 * Runs the add-in as a whole: Initialize captures Word's thread and its synchronization context,
 * starts two task pools, hooks Word's DocumentChange event and wraps every open document, and Exit
 * undoes this after setting Closing. LoadSettings fills Settings from an XML file in the user's
 * application data folder, taking over an older settings file once. Commands from the ribbon,
 * context menus and pane arrive in PerformCommand, which handles global commands first, then
 * document commands on the active wrapper, and ends by refreshing the ribbon through UIController.
 * ExecuteAction lets other threads run work on Word's thread, and a counter lets nested callers
 * suspend screen updating without resuming it too early.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Collections;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.Settings;
using ZenlaNia.Garvetro.WordAddIn.Forms;
using ZenlaNia.Garvetro.WordAddIn.Interop;
using ZenlaNia.Garvetro.WordAddIn.Interop.NamedPipe;
using ZenlaNia.Garvetro.WordAddIn.Settings;
using Task = System.Threading.Tasks.Task;

namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// The add-in's engine: holds Word, the add-in object, the settings and one wrapper per open
	/// document, and carries out the commands of the ribbon, the context menus and the pane.
	/// </summary>
	internal static class WordEngine
	{
		#region Fields

		/// <summary>
		/// Name of the settings file inside SettingsFolderPath.
		/// </summary>
		const string SettingsFileName = "WordAddIn.settings";
		/// <summary>
		/// When this file exists, LoadSettings reads it once, saves its values in the new store and
		/// deletes it.
		/// </summary>
		const string C4SettingsFileName = "WordAddInSettings.convert";

		/// <summary>
		/// Context of the thread that called Initialize; ExecuteAction sends work to it. A WinForms
		/// context is created when that thread has none.
		/// </summary>
		static SynchronizationContext _synchronizationContext;
		/// <summary>
		/// Id of the thread that called Initialize; ExecuteAction compares it to tell whether a
		/// caller already runs on Word's thread.
		/// </summary>
		static int _mainThreadId;
		/// <summary>
		/// Depth of nested SuspendRedraw calls; screen updating comes back only when it drops to
		/// zero.
		/// </summary>
		static int _redrawSuspendCount;

		#endregion

		#region Events

		/// <summary>
		/// Raised by the ChangeLanguage command, before the command bar buttons are localized again
		/// and the ribbon is refreshed.
		/// </summary>
		internal static event EventHandler UICultureChanged;
		/// <summary>
		/// Raised by UpdateGarvetroRunningState with whether the desktop program runs at that
		/// moment.
		/// </summary>
		internal static event EventHandler<GarvetroRunningStateChangedEventArgs> GarvetroRunningStateChanged;

		#endregion

		#region Properties

		internal static Microsoft.Office.Interop.Word.Application Application { get; set; }

		internal static Connect Connect { get; set; }

		/// <summary>
		/// Null until LoadSettings has run.
		/// </summary>
		internal static WordEngineSettings Settings { get; private set; }

		/// <summary>
		/// Null until Initialize; callers such as UIController and the DocumentChange handler treat
		/// null as not started.
		/// </summary>
		internal static DocumentWrapperCollection DocumentWrappers { get; private set; }

		/// <summary>
		/// The wrapper of Word's active document; null while no document is open or wrapped.
		/// </summary>
		internal static DocumentWrapper ActiveDocumentWrapper
		{
			get
			{
				if (Application == null || DocumentWrappers == null) return null;
				try
				{
					// With no open document there is no active document to ask for, so zero
					// documents gives null first.
					if (Application.Documents.Count == 0) return null;
					return DocumentWrappers[Application.ActiveDocument];
				}
				catch (Exception ex)
				{
					// Any failure of the lookup is traced and gives null instead of an exception.
					Telemetry.TrackTrace(ex.Message, SeverityLevel.Warning);
					return null;
				}
			}
		}

		internal static GarvetroEngine GarvetroEngine => GarvetroEngine.Current;

		/// <summary>
		/// The known projects live in the shared engine's settings, not in Settings.
		/// </summary>
		internal static NotificationCollection<KnownProject> KnownProjects => GarvetroEngine.Settings.General.KnownProjects;

		internal static string ProductName => "Garvetro";

		/// <summary>
		/// Set by tests: no dialogs, panes or screen refreshes.
		/// </summary>
		internal static bool IsUnitTest { get; set; }

		/// <summary>
		/// Set by Exit; while true, refreshes are skipped, document changes are ignored and every
		/// ribbon control is disabled.
		/// </summary>
		internal static bool Closing { get; set; }

		/// <summary>
		/// A pointer is 8 bytes only in a 64-bit process, so this tells the bitness of the running
		/// Word.
		/// </summary>
		internal static bool Is64BitInstallation => IntPtr.Size == 8;

		#endregion

		#region Methods

		#region Start and end

		internal static void Initialize()
		{
			// Must be called on Word's main thread, because both the context and the thread id are
			// taken from the caller.
			_synchronizationContext = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
			_mainThreadId = Thread.CurrentThread.ManagedThreadId;
			Closing = false;

			// The collection is built before the DocumentChange handler is attached, since the
			// handler does nothing while it is null.
			DocumentWrappers = new DocumentWrapperCollection();
			WordEnigneTaskPool.Start();
			ProjectEventTaskPool.Start();
			Application.DocumentChange += Application_DocumentChange;

			// Documents already open at this point are wrapped here, one wrapper each.
			foreach (Document document in Application.Documents)
			{
				DocumentWrappers.Add(document);
			}

			RefreshUI();
		}

		/// <summary>
		/// Closes every wrapper and lets go of Word's events.
		/// </summary>
		internal static void Exit()
		{
			// Closing is set first so handlers and refreshes fired during shutdown do nothing.
			Closing = true;
			if (Application != null)
				Application.DocumentChange -= Application_DocumentChange;

			if (DocumentWrappers != null)
			{
				// ToList takes a copy so the collection can change during the loop; each wrapper
				// leaves the collection before it is closed.
				foreach (var documentWrapper in DocumentWrappers.ToList())
				{
					DocumentWrappers.Remove(documentWrapper);
					documentWrapper.Close(true);
				}
			}

			WordEnigneTaskPool.Stop();
			ProjectEventTaskPool.Stop();
			// The save is started without waiting for it to finish, and skipped when settings were
			// never loaded.
			Settings?.SaveAsync();
		}

		/// <summary>
		/// Creates the settings at once and loads their stored values; settings written by
		/// Garvetro 4 are taken over once and then stored in the new form.
		/// </summary>
		internal static async Task LoadSettings()
		{
			var folder = SettingsFolderPath;
			// Does nothing when the folder already exists.
			Directory.CreateDirectory(folder);
			// Settings is assigned before any await, so it exists even while loading is still
			// running.
			Settings = new WordEngineSettings(new GarvetroSettingsProvider(new XmlSettingsStore(Path.Combine(folder, SettingsFileName)), GarvetroSettingsType.Preference));

			var c4SettingsPath = Path.Combine(folder, C4SettingsFileName);
			// The old file is deleted only after the new store has been saved, so a failure before
			// that leaves it to be read at the next start.
			if (File.Exists(c4SettingsPath))
			{
				Settings.LoadC4Settings(c4SettingsPath);
				await Settings.SaveAsync();
				File.Delete(c4SettingsPath);
			}
			else
			{
				await Settings.LoadAsync();
			}
		}

		/// <summary>
		/// The per-user roaming application data folder, with a Garvetro subfolder.
		/// </summary>
		internal static string SettingsFolderPath => Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "Garvetro");

		static void Application_DocumentChange()
		{
			try
			{
				// Ignored during shutdown and before Initialize.
				if (Closing || DocumentWrappers == null) return;

				DocumentWrappers.Validate();
				// A document is wrapped the first time it is active at a document change, for
				// example after it was created or opened.
				if (Application.Documents.Count > 0 && !DocumentWrappers.Contains(Application.ActiveDocument))
				{
					DocumentWrappers.Add(Application.ActiveDocument);
				}
				RefreshUI();
			}
			catch (Exception ex)
			{
				// Logged only, so an error never reaches Word's event.
				Telemetry.TrackException(ex);
			}
		}

		internal static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
		{
			// Word loads the add-in from its own folder; assemblies next to the add-in are found
			// there.
			var name = new AssemblyName(args.Name).Name;
			// An assembly of the same simple name that is already loaded is returned, whatever its
			// version, so it is never loaded twice.
			var loaded = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(item => item.GetName().Name == name);
			if (loaded != null) return loaded;

			var path = Path.Combine(Path.GetDirectoryName(typeof(WordEngine).Assembly.Location), name + ".dll");
			// Null tells the runtime the assembly was not found here.
			return File.Exists(path) ? Assembly.LoadFrom(path) : null;
		}

		internal static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			// Objects that are not exceptions are ignored.
			if (e.ExceptionObject is Exception exception)
				Telemetry.TrackException(exception, SeverityLevel.Critical);
		}

		#endregion

		#region Commands

		internal static void PerformCommand(PerformCommandType command) => PerformCommand(command, null);

		/// <summary>
		/// Carries out a command on the active document; the argument is the new state of a
		/// toggle, or the references to copy.
		/// </summary>
		internal static void PerformCommand(PerformCommandType command, object arg)
		{
			Telemetry.TrackTrace("PerformCommand", SeverityLevel.Verbose, ("Command", command));
			try
			{
				// Read once, so every document command works on the document that was active when
				// the command arrived.
				var documentWrapper = ActiveDocumentWrapper;
				switch (command)
				{
					// Global commands come first and return without needing a document.
					case PerformCommandType.UpdateGarvetroRunningState:
						GarvetroRunningStateChanged?.Invoke(null, new GarvetroRunningStateChangedEventArgs(GarvetroBridge.GarvetroIsRunning));
						RefreshUI();
						return;

					case PerformCommandType.ChangeLanguage:
						UICultureChanged?.Invoke(null, EventArgs.Empty);
						Connect?.LocalizeCommandBarButtons();
						RefreshUI();
						return;

					case PerformCommandType.ShowManual:
						OnlineLinks.ShowGarvetroOnlineManual();
						return;

					case PerformCommandType.ShowSupport:
						OnlineLinks.ShowGarvetroOnlineSupport();
						return;

					case PerformCommandType.ShowAboutDialog:
						using (var dialog = new AboutDialog())
							ShowDialog(dialog);
						return;

					case PerformCommandType.StartGarvetro:
						GarvetroBridge.StartGarvetro(documentWrapper?.KnownProject?.ConnectionString);
						return;

					case PerformCommandType.ChangeFieldShading_Always:
					case PerformCommandType.ChangeFieldShading_Never:
					case PerformCommandType.ChangeFieldShading_Selected:
						// The three shading commands differ only in the value stored; every open
						// wrapper then applies the new setting.
						Settings.FieldShading = command == PerformCommandType.ChangeFieldShading_Always ? WdFieldShading.wdFieldShadingAlways
							: command == PerformCommandType.ChangeFieldShading_Never ? WdFieldShading.wdFieldShadingNever
							: WdFieldShading.wdFieldShadingWhenSelected;
						foreach (var item in DocumentWrappers)
							item.ChangeFieldShading();
						return;
				}

				// The remaining commands work on a document.
				if (documentWrapper == null) return;

				switch (command)
				{
					case PerformCommandType.AddSectionBibliography:
						// The dialog gets the section bibliography around the selection, or null
						// when the selection is in none.
						using (var dialog = new SectionBibliographyDialog(documentWrapper, documentWrapper.Publication.SectionBibliographies.FirstOrDefault(item => item.InRange(Application.Selection.Range))))
							ShowDialog(dialog);
						break;

					case PerformCommandType.DeleteSectionBibliography:
						// Only a section bibliography around the selection is removed: it leaves
						// the publication's list, its content control is deleted with its
						// contents, and the publication is formatted again.
						var sectionBibliography = documentWrapper.Publication.SectionBibliographies.FirstOrDefault(item => item.InRange(Application.Selection.Range));
						if (sectionBibliography == null) break;
						documentWrapper.Publication.SectionBibliographies.Remove(sectionBibliography);
						sectionBibliography.ContentControl.Delete(true);
						documentWrapper.FormatPublicationSave(false);
						break;

					case PerformCommandType.ConvertGarvetroTaggedCitations:
						ConvertCitationsAssistant.Convert(new GarvetroTaggedPlaceholderConverter(documentWrapper));
						break;
					case PerformCommandType.ConvertGarvetroPlaceholderFields:
						documentWrapper.Transform(TransformAction.GarvetroPlaceholderFieldsToGarvetroContentControls);
						break;
					case PerformCommandType.ConvertEndNoteCitations:
						documentWrapper.Transform(TransformAction.EndNoteFieldsToGarvetroFields);
						break;
					case PerformCommandType.ConvertMendeleyCitations:
						documentWrapper.Transform(TransformAction.MendeleyFieldsToGarvetroFields);
						break;
					case PerformCommandType.ConvertZoteroCitations:
						documentWrapper.Transform(TransformAction.ZoteroFieldsToGarvetroFields);
						break;
					case PerformCommandType.ConvertInTextFootnoteCitations:
						// Without a bool argument the citations go to footnotes; only false moves
						// them into the text.
						ConvertCitationsAssistant.ChangeFieldLocation(documentWrapper, !(arg is bool toFootnote) || toFootnote);
						break;
					case PerformCommandType.ConvertPlaceholderLocation_Footnote:
						documentWrapper.Transform(TransformAction.GarvetroFieldsChangeLocation_Footnote);
						break;
					case PerformCommandType.ConvertPlaceholderLocation_InText:
						documentWrapper.Transform(TransformAction.GarvetroFieldsChangeLocation_InText);
						break;

					case PerformCommandType.SaveAsPlainText:
						documentWrapper.Transform(TransformAction.GarvetroFieldsToPlainTextWithoutTaggedPlaceholders);
						break;
					case PerformCommandType.SaveAsPlainTextWithPlaceholder:
						documentWrapper.Transform(TransformAction.GarvetroFieldsToPlainTextWithTaggedPlaceholders);
						break;
					case PerformCommandType.SaveAsPlainTextWithHyperlinks:
						documentWrapper.Transform(TransformAction.GarvetroFieldsToPlainTextWithHyperlinks);
						break;

					case PerformCommandType.EditGarvetroEntity:
						{
							// A selected placeholder entry wins; otherwise an entity linked at the
							// selection is edited, and with neither nothing happens.
							var entry = documentWrapper.SelectedPlaceholderEntry;
							if (entry != null)
							{
								GarvetroBridge.EditGarvetroEntity(entry.ReferenceId, documentWrapper.Project);
								break;
							}
							var entity = ApplicationUtility.GetSelectionRange(Application, documentWrapper.Document).GetLinkedGarvetroEntity(documentWrapper.Project);
							if (entity != null)
								GarvetroBridge.EditGarvetroEntity(entity.Id, documentWrapper.Project);
						}
						break;

					case PerformCommandType.DeletePlaceholder:
						{
							var placeholder = documentWrapper.SelectedPlaceholder;
							if (placeholder != null)
								documentWrapper.DeletePlaceholder(placeholder);
						}
						break;

					case PerformCommandType.SetPlaceholderEntry_PersonOnly:
					case PerformCommandType.SetPlaceholderEntry_YearOnly:
					case PerformCommandType.SetPlaceholderEntry_NoPar:
						{
							var entry = documentWrapper.SelectedPlaceholderEntry;
							if (entry == null) break;
							// Anything but a true bool turns the option off.
							var value = arg is bool pressed && pressed;
							if (command == PerformCommandType.SetPlaceholderEntry_PersonOnly)
							{
								// PersonOnly and YearOnly exclude each other: turning one on turns
								// the other off, while turning it off leaves the other as it is.
								// NoPar is independent.
								entry.PersonOnly = value;
								if (value) entry.YearOnly = false;
							}
							else if (command == PerformCommandType.SetPlaceholderEntry_YearOnly)
							{
								entry.YearOnly = value;
								if (value) entry.PersonOnly = false;
							}
							else
							{
								entry.NoPar = value;
							}
							// Only the placeholder of the changed entry is formatted again.
							documentWrapper.FormatPublicationSave(false, new List<WordPlaceholder> { entry.WordPlaceholder });
							// The context menu's buttons show the entry's new state, so a second click switches back
							// (formatting may have moved the selection off the entry).
							var range = entry.GetRangeSave();
							// The range is collapsed to its start so the command bar is updated
							// for one position in the entry.
							range?.SetRange(range.Start, range.Start);
							Connect?.UpdateCommandBar(range);
						}
						break;

					case PerformCommandType.SetPlaceholderEntry_Prefix:
					case PerformCommandType.SetPlaceholderEntry_Suffix:
					case PerformCommandType.SetPlaceholderEntry_PageRange:
					case PerformCommandType.ShowPlaceholderEntryOptions:
						// These edits are made in the pane's placeholder workspace, which is
						// opened for them.
						documentWrapper.ShowPane(true, PublicationPaneWorkspace.Placeholder);
						break;

					case PerformCommandType.RefreshPublication:
						documentWrapper.FormatPublicationSave(true);
						break;

					case PerformCommandType.RefreshSelectedKnowledgeItem:
						{
							var placeholder = documentWrapper.SelectedPlaceholder;
							// Without a selected placeholder, null is passed instead of a list.
							documentWrapper.FormatPublicationSave(false, placeholder == null ? null : new List<WordPlaceholder> { placeholder });
						}
						break;

					case PerformCommandType.CopyReferencesToGarvetroProject:
						// The argument is the list of references; anything else arrives as null.
						documentWrapper.CopyReferencesToGarvetroProject(arg as List<Reference>);
						break;

					case PerformCommandType.ShowPublicationPane:
						// A bool argument sets the pane's visibility; without one the pane
						// toggles.
						documentWrapper.ShowPane(arg is bool visible ? visible : !documentWrapper.PublicationPaneVisible);
						break;

					case PerformCommandType.InsertGarvetroEntites:
						documentWrapper.ShowPane(true, PublicationPaneWorkspace.Reference);
						break;

					case PerformCommandType.ShowCitationStyleDialog:
						using (var dialog = new CitationStyleDialog())
							ShowDialog(dialog);
						break;

					case PerformCommandType.ShowDocumentOptionsDialog:
						using (var dialog = new DocumentOptionsDialog())
						{
							ShowDialog(dialog);
							// The publication is formatted again only when the dialog asks for it.
							if (dialog.FormatPublication) documentWrapper.FormatPublicationSave();
						}
						break;

					case PerformCommandType.OpenAndChangeProject:
						using (var openFileDialog = new OpenFileDialog())
						{
							openFileDialog.Filter = ZenlaNia.Resources.FileDialogFilters.Garvetro;
							// In tests the file dialog is never shown, so nothing changes.
							if (IsUnitTest || openFileDialog.ShowDialog() != DialogResult.OK) break;
							// A known project with the same path, ignoring case, is reused;
							// otherwise the bridge is asked for an open project with that path,
							// and with neither the project stays.
							var knownProject = KnownProjects.FirstOrDefault(item => string.Equals(item.ConnectionString, openFileDialog.FileName, StringComparison.OrdinalIgnoreCase))
								?? GarvetroBridge.GetOpenProjectByConnectionString(openFileDialog.FileName);
							if (knownProject != null)
								documentWrapper.ChangeProject(knownProject);
						}
						break;
				}
				// Reached only by document commands; global commands refresh on their own or need
				// no refresh.
				RefreshUI();
			}
			catch (Exception ex)
			{
				// Every failure is logged and shown in a dialog instead of reaching Word.
				Telemetry.TrackException(ex);
				ShowExceptionDialog(ex);
			}
		}

		/// <summary>
		/// Runs the action on Word's thread: at once when called there, else it waits for it.
		/// </summary>
		internal static void ExecuteAction(Action action)
		{
			// On Word's thread, or before Initialize, the action runs directly.
			if (_synchronizationContext == null || Thread.CurrentThread.ManagedThreadId == _mainThreadId)
			{
				action();
				return;
			}

			Exception exception = null;
			// Send blocks until the action has run on Word's thread; an exception there is caught
			// and rethrown here wrapped in a TargetInvocationException, with the original as inner
			// exception.
			_synchronizationContext.Send(_ =>
			{
				try { action(); }
				catch (Exception ex) { exception = ex; }
			}, null);
			if (exception != null)
				throw new TargetInvocationException(exception);
		}

		#endregion

		#region UI

		internal static void RefreshUI()
		{
			// Skipped during shutdown, when the ribbon is going away.
			if (Closing) return;
			UIController.Refresh();
		}

		internal static void RefreshUIControl(RibbonControlIdentifier identifier)
		{
			if (Closing) return;
			UIController.RefreshControl(identifier);
		}

		/// <summary>
		/// Stops Word from redrawing until as many ResumeRedraw calls have come.
		/// </summary>
		internal static void SuspendRedraw()
		{
			// Without Word nothing is counted.
			if (Application == null) return;
			_redrawSuspendCount++;
			Application.ScreenUpdating = false;
		}

		internal static void ResumeRedraw(bool refresh = false)
		{
			if (Application == null) return;
			// The counter never drops below zero, so an extra resume only turns updating back on.
			if (_redrawSuspendCount > 0) _redrawSuspendCount--;
			// For example, two suspends and one resume leave the count at 1 and the screen frozen;
			// the second resume reaches 0 and updating returns.
			if (_redrawSuspendCount > 0) return;
			Application.ScreenUpdating = true;
			// A forced screen refresh happens only when asked for and never in tests.
			if (refresh && !IsUnitTest)
				Application.ScreenRefresh();
		}

		internal static void SuspendEvents() => DocumentWrappers?.SuspendEvents();

		internal static void ResumeEvents() => DocumentWrappers?.ResumeEvents();

		/// <summary>
		/// The running desktop program must have the add-in's major version; otherwise the user is
		/// told so.
		/// </summary>
		internal static bool ValidateRunningGarvetroVersion()
		{
			// Without a running program, or with a version that cannot be read, the check passes.
			if (!GarvetroBridge.GarvetroIsRunning) return true;
			var version = GarvetroBridge.GetStringData(WordAddInMessage.Garvetro_GetVersion);
			if (string.IsNullOrEmpty(version) || !Version.TryParse(version, out var garvetroVersion)) return true;
			// Only major parts are compared: 6.2 against 6.0 passes, 5.1 against 6.0 warns.
			if (garvetroVersion.Major == ZenlaNia.Environment.InformationalVersion.Major) return true;

			ShowInformationMsgBox(ZenlaNia.Resources.WordAddIn.WrongGarvetroVersion, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return false;
		}

		internal static void ShowExceptionDialog(Exception exception)
		{
			Telemetry.TrackException(exception, SeverityLevel.Error);
			// In tests the exception is only logged.
			if (IsUnitTest) return;

			using (var dialog = new ExceptionDialog(exception, null))
				ShowDialog(dialog);
		}

		/// <summary>
		/// Shows a message over Word; in tests the first button is the answer.
		/// </summary>
		internal static DialogResult ShowInformationMsgBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			// For example YesNo gives Yes and RetryCancel gives Retry; the text is traced instead
			// of shown.
			if (IsUnitTest)
			{
				Telemetry.TrackTrace(text, SeverityLevel.Information);
				switch (buttons)
				{
					case MessageBoxButtons.YesNo:
					case MessageBoxButtons.YesNoCancel:
						return DialogResult.Yes;
					case MessageBoxButtons.AbortRetryIgnore:
						return DialogResult.Abort;
					case MessageBoxButtons.RetryCancel:
						return DialogResult.Retry;
					default:
						return DialogResult.OK;
				}
			}
			return MessageBox.Show(text, ProductName, buttons, icon);
		}

		internal static void ShowPreviewWarning()
		{
			ShowInformationMsgBox(ZenlaNia.Resources.WordAddIn.PreviewWarningMessage, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		static DialogResult ShowDialog(Form form)
		{
			// None tells callers that no dialog was shown.
			if (IsUnitTest) return DialogResult.None;
			return form.ShowDialog();
		}

		#endregion

		#endregion
	}
}
