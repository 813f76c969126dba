/*
 * Wraps one Word document and links it to a project, its publication, a citation style, a task
 * pane and a backup worker. Most properties resolve their values lazily on first read. Reading
 * Publication runs Initialize. Project is looked up from KnownProject, the task pane is built on
 * first access, and the citation style goes through a chain of fallbacks. ChangeProject is the
 * main control path: it checks the target, writes it into the document properties, then loads the
 * project, waits for it to open or starts the external program. A request that arrives while a
 * change is running is queued and applied afterwards. The undo bracket macros only run when
 * IsWord2010OrHigher reports true.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.Settings;
using ZenlaNia.Garvetro.WordAddIn.Controls;
using ZenlaNia.Garvetro.WordAddIn.Interop;
using ZenlaNia.Garvetro.WordAddIn.Properties;
using ZenlaNia.Collections;
using ZenlaNia.Resources;
using Application = System.Windows.Forms.Application;
using Microsoft.Office.Interop.Word;
using Clipboard = System.Windows.Forms.Clipboard;
using Font = Microsoft.Office.Interop.Word.Font;
using ZenlaNia.Garvetro.WordAddIn.Forms;

namespace ZenlaNia.Garvetro.WordAddIn
{
	public partial class DocumentWrapper
	{
		#region Construstors

		/// <summary>
		/// Assigning through the Document setter also reads FullName right away. The native window
		/// starts without a handle and is attached on the first read of DocumentWindow.
		/// </summary>
		public DocumentWrapper(Document document)
		{
			Document = document;
			_documentWindow = new NativeWindow();
			_backupWorker = new BackupWorker(this);
		}

		#endregion

		#region Properties

		internal GarvetroEntity ActiveChapter
		{
			get { return DocumentUtility.GetActiveChapter(Document, Project); }
		}

		internal BibliographyGroupingSet ActiveBibliographyGroupingSet
		{
			// When the document stores no id, the project's active set is returned, and if it is
			// non-null its id and name are written into the document so later reads use them. A
			// stored empty Guid means no set, and null is returned. Otherwise the set is matched
			// by id, then by a case-insensitive name. Example: stored id matches nothing and
			// stored name "APA" matches a set named "apa", so that set is returned. Guid.Parse
			// throws on a malformed stored id.
			get
			{
				if (string.IsNullOrEmpty(DocumentProperties.ActiveBibliographyGroupingSetId))
				{
					if (Project.ProjectSettings.ActiveBibliographyGroupingSet != null)
					{
						DocumentProperties.ActiveBibliographyGroupingSetId           = Project.ProjectSettings.ActiveBibliographyGroupingSet.Id.ToString();
						DocumentProperties.ActiveBibliographyGroupingSetName = Project.ProjectSettings.ActiveBibliographyGroupingSet.Name;
					}

					return Project.ProjectSettings.ActiveBibliographyGroupingSet;
				}
				var id = Guid.Parse(DocumentProperties.ActiveBibliographyGroupingSetId);
				if (id == Guid.Empty) return null;

				var data = Project.ProjectSettings.BibliographyGroupingSets.FirstOrDefault(i => i.Id == id);

				if (data == null) data = Project.ProjectSettings.BibliographyGroupingSets.FirstOrDefault(i => string.Equals(i.Name, DocumentProperties.ActiveBibliographyGroupingSetName, StringComparison.InvariantCultureIgnoreCase));

				return data;
			}
			set
			{
				// Precondition: value is non-null, because its Id and Name are read directly.
				DocumentProperties.ActiveBibliographyGroupingSetId = value.Id.ToString();
				DocumentProperties.ActiveBibliographyGroupingSetName = value.Name;

			}
		}

		public CitationStyle CitationStyle
		{
			get
			{
				// Resolved once and then cached. The order is the document's stored style id, then
				// the project user settings (only when a project exists), then a lookup by the
				// default id, then the manager's default style. Any exception, such as a malformed
				// id passed to new Guid, is tracked and leaves the cache as it was. A null cache
				// is resolved again on the next read.
				if (_citationStyle == null)
				{
					try
					{
						var citationStyleId = DocumentProperties.CitationStyleId;
						if (!string.IsNullOrEmpty(citationStyleId))
						{
							_citationStyle = WordEngine.GarvetroEngine.CitationStyleManager.Get(new Guid(citationStyleId));
						}

						if (_citationStyle == null && Project != null)
						{
							_citationStyle = Project.ProjectUserSettings.CitationStyle;
						}

						if (_citationStyle == null)
						{
							_citationStyle = WordEngine.GarvetroEngine.CitationStyleManager.Get(new Guid(WordEngine.GarvetroEngine.CitationStyleManager.GarvetroDefaultCitationStyleId));
						}

						if (_citationStyle == null)
						{
							_citationStyle = WordEngine.GarvetroEngine.CitationStyleManager.GarvetroDefaultCitationStyle;
						}
					}
					catch (Exception ex)
					{
						Telemetry.TrackException(ex);
					}
				}
				return _citationStyle;
			}
			set
			{
				// Assigning null makes the next read run the fallback chain again.
				_citationStyle = value;
			}
		}

		public Document Document
		{
			get { return _document; }
			private set
			{
				_document = value;
				// FullName is read at assignment, so the document must be a live object when the
				// wrapper is constructed.
				_documentFullName = _document.FullName;
			}
		}

		internal GarvetroDocumentProperties DocumentProperties
		{
			get
			{
				if (_documentProperties == null) _documentProperties = new GarvetroDocumentProperties(this);
				return _documentProperties;
			}
		}

		internal NativeWindow DocumentWindow
		{
			get
			{
				// Attaches to the current process's main window handle only while no handle is
				// assigned; later reads reuse it.
				if (_documentWindow.Handle == IntPtr.Zero)
				{
					_documentWindow.AssignHandle(Process.GetCurrentProcess().MainWindowHandle);
				}
				return _documentWindow;
			}
		}

		internal bool HasChanges { get; set; }

		internal bool HasChapters
		{
			get
			{
				try
				{
					// The answer comes from a document macro; any failure is tracked and reported
					// as false.
					return Interop.DocumentUtility.RunMacro<bool>(Document, WordMacro.ContainsChapters);
				}
				catch (Exception ex)
				{
					Telemetry.TrackException(ex);
					return false;
				}
			}
		}

		internal bool HasPublication
		{
			// Tests the field without running Initialize, unlike reading Publication.
			get { return _publication != null; }
		}

		internal KnownProject KnownProject { get; set; }

		internal string Name
		{
			get { return _document.Name; }
		}

		internal WordPublication Publication
		{
			get
			{
				if (_publication == null) Initialize();
				return _publication;
			}
		}

		internal PublicationInformation Information
		{
			get
			{
				if (_information == null) _information = new PublicationInformation(this);
				return _information;
			}
			private set { _information = value; }
		}

		internal PublicationPaneEx PublicationPane
		{
			get
			{
				// Returns null when the pane cannot be created. Otherwise returns the hosted
				// control cast to PublicationPaneEx, which is null if the control has another
				// type.
				if (TaskPane is null) return null;

				return TaskPane.ContentControl as PublicationPaneEx;
			}
		}

		internal bool PublicationPaneVisible
		{
			get
			{
				try
				{
					// Only looks at an existing pane and never creates one; a COM failure counts
					// as not visible.
					return _taskPane != null && _taskPane.Visible;
				}
				catch (COMException ex)
				{
					Telemetry.TrackException(ex);
					return false;
				}
			}
		}

		internal Project Project
		{
			get
			{
				// A null lookup result is not cached, so each read retries while KnownProject is
				// set. Assigning null forces a new lookup.
				if (_project == null)
				{
					_project = KnownProject is null ? null : KnownProjectUtility.GetProject(KnownProject);
				}
				return _project;
			}
			set
			{
				_project = value;
			}
		}

		internal KnownProject ProjectInfo { get; set; }

		internal string ProjectName
		{
			get
			{
				// Uses fields only, so no Initialize runs. An empty string is returned unless a
				// project, a publication and the publication's project all exist.
				if (_project == null) return string.Empty;
				if (_publication == null) return string.Empty;
				if (_publication.Project == null) return string.Empty;
				return _publication.Project.Name;
			}
		}

		internal DocumentWrapperStatus Status { get; set; }

		private CustomTaskPane TaskPane
		{
			get
			{
				if (_taskPane == null)
				{
					// The pane name gets the document name appended only when IsWord2003 reports
					// true.
					var paneName = Interop.ApplicationUtility.IsWord2003(WordEngine.Application)
						? string.Format("{0} - {1}", Resources.WordAddIn.PublicationPaneName, Document.Name)
						: Resources.WordAddIn.PublicationPaneName;

					// Returns without caching when no factory exists, so a later read retries.
					if (WordEngine.Connect.TaskPaneFactory == null) return null;

					DocumentUtility.ActivateSave(_document);
					NativeMethods.SetForegroundWindow(_documentWindow.Handle);

					Telemetry.TrackTrace("Create Pane Start");
					_taskPane = WordEngine.Connect.TaskPaneFactory.CreateCTP("ZenlaNia.Garvetro.WordAddIn.Controls.PublicationPaneEx", paneName);
					Telemetry.TrackTrace("Create Pane End");

					_taskPane.DockPosition = WordEngine.Settings.PlaceholderPaneDockPosition;
					var control = _taskPane.ContentControl as PublicationPaneEx;

					Telemetry.TrackTrace("Pane Set DocumentWrapper Start");
					// The control receives its wrapper before ObservePublicationPane(true) runs.
					control.DocumentWrapper = this;
					Telemetry.TrackTrace("Pane Set DocumentWrapper End");
					ObservePublicationPane(true);


					// The saved size is applied to the dimension the dock position allows, and
					// only when it is positive: height for floating, top or bottom, width for left
					// or right. Example: docked right with a saved width of 300 sets Width to 300;
					// a saved width of 0 leaves the default.
					if ((_taskPane.DockPosition == MsoCTPDockPosition.msoCTPDockPositionFloating || _taskPane.DockPosition == MsoCTPDockPosition.msoCTPDockPositionTop || _taskPane.DockPosition == MsoCTPDockPosition.msoCTPDockPositionBottom) && WordEngine.Settings.PlaceholderPaneSize.Height > 0)
					{
						_taskPane.Height = WordEngine.Settings.PlaceholderPaneSize.Height;
					}
					else if ((_taskPane.DockPosition == MsoCTPDockPosition.msoCTPDockPositionLeft || _taskPane.DockPosition == MsoCTPDockPosition.msoCTPDockPositionRight) && WordEngine.Settings.PlaceholderPaneSize.Width > 0)
					{
						_taskPane.Width = WordEngine.Settings.PlaceholderPaneSize.Width;
					}
				}
				return _taskPane;
			}
		}

		internal MsoCTPDockPosition TaskPaneDockPosition
		{
			get
			{
				try
				{
					// Never creates the pane; left is returned when no pane exists or reading it
					// fails.
					if (_taskPane != null)
					{
						return _taskPane.DockPosition;
					}
					return MsoCTPDockPosition.msoCTPDockPositionLeft;
				}
				catch (Exception ex)
				{
					Telemetry.TrackException(ex);
					return MsoCTPDockPosition.msoCTPDockPositionLeft;
				}
			}
		}

		internal WordStyles WordStyles
		{
			get { return _styles; }
		}

		#endregion

		#region Methods

		#region Public

		internal void Activate()
		{
			if (Document.Range() != null)
			{
				Document.ActiveWindow.SetFocus();
			}
		}

		internal bool Backup(bool ignoreEmptyPublication = false)
		{
			// Returns true without backing up when there is no project or no changes. Unless
			// ignoreEmptyPublication is set, an existing publication with at least one placeholder
			// is also required. The field is tested first, so Publication cannot trigger
			// Initialize here.
			if (_project == null) return true;
			if (!HasChanges) return true;

			if (ignoreEmptyPublication || (_publication != null && Publication.WordPlaceholders.Count > 0))
			{
				// The result is whatever the worker reports for the backup folder and project
				// name.
				return _backupWorker.Run(_backupFolderPath, Project.Name);
			}

			return true;
		}

		/// <summary>
		/// Marks the beginning of undo action and calls the specified macro to begin the action
		/// </summary>
		/// <param name="undoActionName">Undo action name for display in Undo dialog box</param>
		private void BeginUndo(string undoActionName)
		{
			// Below that version no macro runs, so BeginUndo and EndUndo do nothing as a pair.
			if (!Interop.ApplicationUtility.IsWord2010OrHigher(WordEngine.Application))
				return;

			VBABridge.RunMacro(WordEngine.Application, WordMacro.GarvetroBeginUndoRedo, undoActionName);
		}
		internal void ClearUndo()
		{
			// Clears Word's entire undo stack for this document.
			_document.UndoClear();
		}

		/// <summary>
		/// Calls the specified macro to end the action, and then ends the undo action.
		/// </summary>
		private void EndUndo()
		{
			if (!Interop.ApplicationUtility.IsWord2010OrHigher(WordEngine.Application))
				return;

			VBABridge.RunMacro(WordEngine.Application, WordMacro.GarvetroEndUndoRedo);
		}

		internal void ChangeProject(KnownProject knownProject, bool forceChange = false)
		{
			if (!WordEngine.ValidateRunningGarvetroVersion()) return;
			
			if (knownProject != null)
			{
				// Identifiers containing %CurrentDrive% are portable and are resolved through the
				// open project with the same name. Other targets are dropped silently when the
				// file is missing or the server project is not open.
				if (!knownProject.ConnectionIdentifier.Contains("%CurrentDrive%"))
				{
					if (knownProject.ProjectType == ProjectType.File && !File.Exists(knownProject.ConnectionIdentifier)) return;
					if (knownProject.ProjectType == ProjectType.Server && GarvetroBridge.GetOpenProjectByConnectionString(knownProject.ConnectionString) == null) return;
				}
				else
				{
					knownProject = GarvetroBridge.OpenProjects.FirstOrDefault(i => i.Name == knownProject.Name);
					if (knownProject == null) return;

					//Check portable project path in document and update it to current path
					var realPath = knownProject.ConnectionIdentifier.Replace("%CurrentDrive%\\", Path.GetPathRoot(WordEngine.GarvetroEngine.DesktopEngineConfiguration.UserDataFolder));
					if (File.Exists(realPath))
					{
						knownProject.ConnectionIdentifier = realPath;
						knownProject.ConnectionString = realPath;
					}
				}

				// While a change is running, a newer request overwrites the pending one and is
				// applied once the current change ends. Null requests are never queued.
				if (_isChangingProject)
				{
					_pendingChangeKnownProject = knownProject;
					return;
				}
			}

			try
			{
				_pendingChangeKnownProject = null;
				_isChangingProject = true;

				// A null target detaches the document: it closes the known project, stops
				// observation, clears the project, raises the change event and refreshes the UI.
				if (knownProject == null)
				{
					if (KnownProject != null) KnownProjectUtility.CloseProject(KnownProject, this);
					KnownProject = null;

					ObserveVBAEvents(false);
					ObserveWorkingProject(false);
					_project = null;

					OnProjectChanged();
					WordEngine.RefreshUI();
					return;
				}

				// Moving a non-empty publication to a project with another name needs forceChange.
				// Otherwise, if a project is set and the names match, the call does nothing unless
				// forced.
				if (_publication != null && knownProject.Name != Publication.Project.Name && !Publication.IsEmpty)
				{
					if (!forceChange)
					{
						return;
					}
				}
				else if (!forceChange && _project != null && String.CompareOrdinal(knownProject.Name, Publication.Project.Name) == 0) return;

				ObserveVBAEvents(true);
				ObserveWorkingProject(false);

				// The previous project and info are kept before _project is cleared; _project
				// stays null until the loaded project is fetched.
				_oldProject = _project;
				_oldProjectInfo = ProjectInfo;
				_project = null;

				KnownProject = knownProject;

				if (KnownProject.ProjectType == ProjectType.Server)
				{
					// Server connection strings are rebuilt with persistPassword true before being
					// stored in the document; file projects store their connection string as is.
					var connectionStringBuilder = new GarvetroSqlConnectionStringBuilder(KnownProject.ConnectionString);
					DocumentProperties.ProjectFilePath = connectionStringBuilder.ToString(persistPassword: true);
				}
				else
				{
					DocumentProperties.ProjectFilePath = KnownProject.ConnectionString;
				}

				DocumentProperties.ProjectName = KnownProject.Name;

				// There are three cases. Open in the running program but not loaded: Status is set
				// to LoadingProject and the project is opened. Not open at all: the publication is
				// assigned the name and identifier, the program is started, and the method returns
				// without checking pending requests. Already loaded: the project is fetched, the
				// publication loads it and the change event is raised.
				if (!KnownProjectUtility.IsProjectLoaded(KnownProject))
				{
					if (GarvetroBridge.GetOpenProjectByConnectionString(KnownProject.ConnectionString) != null)
					{
						Status = DocumentWrapperStatus.LoadingProject;
						OnProjectLoading();
						OpenProject(false);
					}
					else
					{
						OnProjectLoading();
						Publication.AssignProject(KnownProject.Name, KnownProject.ConnectionIdentifier);
						GarvetroBridge.StartGarvetro(KnownProject.ConnectionString);
						return;
					}
				}
				else
				{
					_project = KnownProjectUtility.GetProject(KnownProject);
					OnProjectLoading();
					Publication.Load(_project);
					OnProjectChanged();
				}

				//The project has changed while a project was changed. The last selection is chosen.
				if (_pendingChangeKnownProject != null)
				{
					// The flag is cleared before recursing, so the queued request runs instead of
					// being queued again.
					_isChangingProject = false;
					ChangeProject(_pendingChangeKnownProject);
					return;
				}

			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex);
				WordEngine.ShowExceptionDialog(ex);
			}
			finally
			{
				// Always cleared, even after a failure, so later changes are not blocked.
				_isChangingProject = false;
			}
		}

		internal void ChangeCitationStyle(string id)
		{
			try
			{
				Telemetry.TrackTrace("ChangeCitationStyle", SeverityLevel.Verbose, ("id", id));

				// id must be a Guid string; new Guid throws FormatException, which the general
				// catch shows to the user.
				var citationStyle = WordEngine.GarvetroEngine.CitationStyleManager.Get(new Guid(id));

				ChangeCitationStyle(citationStyle, true);
			}
			catch (CitationStyleNewerThanGarvetroVersionException ex)
			{
				// A style with a newer schema is reported with its name and both major versions,
				// and then the style dropdown is refreshed.
				Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Eat, ("UserMessage", Strings.CitationStyleNewerThanGarvetroVersionExceptionMessage));
				var styleName = ex.Name;
				var styleVersionMajor = ex.SchemaVersion.Major.ToString();
				var currentGarvetroVersionMajor = Environment.InformationalVersion.Major.ToString();

				WordEngine.ShowInformationMsgBox(System.StringUtility.FormatString(Strings.CitationStyleNewerThanGarvetroVersionExceptionMessage, styleName, styleVersionMajor, currentGarvetroVersionMajor), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				WordEngine.RefreshUIControl(RibbonControlIdentifier.Garvetro_CitationStyleDropDown);
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex);
				WordEngine.ShowExceptionDialog(ex);
			}
		}
		#endregion

		#endregion

		private int _tableUndoRedoCounter = 0;
		/// <summary>
		/// This flag and _pendingChangeKnownProject together form the reentrancy guard and queue
		/// used by ChangeProject.
		/// </summary>
		private bool _isChangingProject = false;
		private KnownProject _pendingChangeKnownProject = null;
		private bool _showPreviewWarningMessage = true;
		private List<Keys> _customMacroShortcuts = new List<Keys>();

		public Dictionary<Guid, NumberingType> ReferenceNumberingTypeHistory = new Dictionary<Guid, NumberingType>();
		private WordStyles _styles = new WordStyles();
	}
}
