/*
 * Manages the lifetime of a wrapper around one Word document. InitializeSave builds a
 * WordPublication from the document's stored properties, subscribes to document and publication
 * events, shows the pane when the document asks for it, and binds the project the document names;
 * Close unsubscribes those again and releases the project. FormatPublication formats citations
 * with redraw and revision tracking paused, and SuspendFormatPublication and
 * ResumeFormatPublication hold back requests in between through a pending flag. Status is shared
 * by all of them: once Close sets Closing, initializing and formatting stop. Repair rebuilds
 * content controls around placeholder fields and refills empty placeholders from backup files
 * before reformatting.
 */
using Microsoft.Office.Interop.Word;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZenlaNia.Garvetro.WordAddIn.Interop;
using ZenlaNia.Garvetro.Settings;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Collections;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Serialization;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.WordAddIn.Interop.NamedPipe;
using System.IO.Compression;
using ZenlaNia.WordProcessing;
using Task = System.Threading.Tasks.Task;

namespace ZenlaNia.Garvetro.WordAddIn
{
    public partial class DocumentWrapper
    {
        #region Methods

        /// <summary>
        /// Set only while Initialize runs, so a nested call made from inside InitializeSave returns
        /// without doing anything.
        /// </summary>
        bool _initializing;

        /// <summary>
        /// Creates the document's publication, observes it and the document, opens the pane and
        /// the project the document names; nothing happens while it runs already.
        /// </summary>
        internal void Initialize()
        {
            // A wrapper that has started closing is never initialized again.
            if (_initializing || Status == DocumentWrapperStatus.Closing) return;
            _initializing = true;
            try
            {
                InitializeSave();
            }
            finally
            {
                // Reset in finally so that a throwing InitializeSave cannot leave every later
                // Initialize call blocked.
                _initializing = false;
            }
        }

        /// <summary>
        /// Lets go of the document: stops observing it, its publication, project and pane, and
        /// tells the listeners. With closePane the pane is removed from Word as well.
        /// </summary>
        internal void Close(bool closePane)
        {
            if (Status == DocumentWrapperStatus.Closing) return;
            // Setting Closing first turns repeated Close calls into no-ops. It also makes
            // Initialize, FormatPublication and ResumeFormatPublication return early, and nothing
            // in this method sets the status back.
            Status = DocumentWrapperStatus.Closing;
            try
            {
                // Each observer is switched off before the pane, the information object and the
                // project are released, so no handler runs against a half-released wrapper.
                Observe(false);
                ObservePublication(false);
                ObserveWorkingProject(false);
                ObserveVBAEvents(false);
                ObservePublicationPane(false);

                // The pane is deleted only when it exists and was created without an exception.
                if (closePane && _taskPane != null && _taskPaneCreateException == null)
                {
                    _taskPane.Delete();
                    _taskPane = null;
                }

                // _information is null when initialization returned before creating it, hence the
                // null-conditional call.
                _information?.Dispose();
                OnDocumentClosed();

                if (KnownProject != null)
                    KnownProject.CloseProject(this);
            }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex, SeverityLevel.Warning);
            }
        }

        /// <summary>
        /// Observes the document's content controls and lets the template report the chapter,
        /// knowledge item and field changes of the document.
        /// </summary>
        private void Observe(bool start)
        {
            if (start)
            {
                // Each handler added here is removed in the else branch. Calling Observe(true)
                // twice would attach every handler twice, so calls alternate with Observe(false),
                // as in InitializeSave and Close.
                Document.ContentControlAfterAdd += Document_ContentControlAfterAdd;
                Document.ContentControlBeforeDelete += Document_ContentControlBeforeDelete;
                Document.ContentControlOnEnter += Document_ContentControlOnEnter;
                Document.ContentControlOnExit += Document_ContentControlOnExit;
                Document.ContentControlBeforeStoreUpdate += Document_ContentControlBeforeStoreUpdate;
                DocumentProperties.DocumentPropertyChanged += DocumentProperties_DocumentPropertyChanged;
                VBABridge.Observe(Document);
            }
            else
            {
                Document.ContentControlAfterAdd -= Document_ContentControlAfterAdd;
                Document.ContentControlBeforeDelete -= Document_ContentControlBeforeDelete;
                Document.ContentControlOnEnter -= Document_ContentControlOnEnter;
                Document.ContentControlOnExit -= Document_ContentControlOnExit;
                Document.ContentControlBeforeStoreUpdate -= Document_ContentControlBeforeStoreUpdate;
                DocumentProperties.DocumentPropertyChanged -= DocumentProperties_DocumentPropertyChanged;
            }
        }

        /// <summary>
        /// Formats the citations (all, or the given ones) and the bibliography with the citation
        /// style, which loadCitationStyle reloads first, and leaves the wrapper idle with the
        /// template's events on. While formatting is suspended the request waits for the resume.
        /// </summary>
        internal void FormatPublication(bool loadCitationStyle = false, List<WordPlaceholder> placeholders = null)
        {
            if (_suspendFormatPublication)
            {
                // Only the fact that a request was made is kept; loadCitationStyle and
                // placeholders are dropped. ResumeFormatPublication later calls
                // FormatPublication() with its defaults: every citation, and no style reload.
                _formatPublicationPending = true;
                return;
            }
            // Without a publication there is nothing to format, for example when InitializeSave
            // stopped before creating it.
            if (Status == DocumentWrapperStatus.Closing || _publication == null) return;

            Status = DocumentWrapperStatus.FormattingPublication;
            // Redraw and revision tracking are paused so the formatting edits are neither drawn
            // piece by piece nor recorded as revisions. The finally block restores both even when
            // formatting throws, and the exception still reaches the caller.
            WordEngine.SuspendRedraw();
            Interop.DocumentUtility.SuspendTrackRevisions(Document, true);
            try
            {
                if (loadCitationStyle)
                    ReloadCitationStyle();

                Publication.Format(placeholders);
            }
            finally
            {
                Interop.DocumentUtility.SuspendTrackRevisions(Document, false);
                // The status goes back to None only if Close has not set Closing in the meantime.
                if (Status != DocumentWrapperStatus.Closing)
                    Status = DocumentWrapperStatus.None;
                WordEngine.ResumeRedraw(true);
                // VBA events are registered again and the UI refreshed on every exit, including
                // failures.
                Interop.ApplicationUtility.RegisterVBAEvents(WordEngine.Application);
                WordEngine.RefreshUI();
            }
        }

        /// <summary>
        /// <see cref="FormatPublication"/> that reports its failure instead of throwing, and lets
        /// the next delayed format request through.
        /// </summary>
        internal void FormatPublicationSave(bool loadCitationStyle = false, List<WordPlaceholder> placeholders = null)
        {
            try
            {
                // The call goes through WordEngine.ExecuteAction. Any exception from it is logged
                // at Error level and shown in a dialog, not rethrown.
                WordEngine.ExecuteAction(() => FormatPublication(loadCitationStyle, placeholders));
            }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex, SeverityLevel.Error);
                WordEngine.ShowExceptionDialog(ex);
            }
            finally
            {
                // Cleared on success and on failure alike, so a failed format never leaves the
                // pool's pending flag set.
                WordEnigneTaskPool.IsFormatPublicationPending = false;
            }
        }

        /// <summary>
        /// Shows the fields of the document as the settings say.
        /// </summary>
        internal void ChangeFieldShading()
        {
            // With no active window the setting is not applied.
            var window = DocumentUtility.GetActiveWindowSave(Document);
            if (window != null)
                window.View.FieldShading = WordEngine.Settings.FieldShading;
        }

        /// <summary>
        /// True where the document holds citation fields of the old kind: add-in fields outside a
        /// content control of the add-in. The answer is kept until a conversion resets it.
        /// </summary>
        internal bool HasLegacyGarvetroFields()
        {
            // null means not yet computed; after the first scan the cached value is returned.
            // Example: a field whose code contains "garvetro" (any case) and whose result sits in
            // a control tagged "GarvetroPlaceholder…" is not legacy. The same field with no parent
            // control is legacy and ends the scan.
            if (_hasLegacyGarvetroFields == null)
            {
                _hasLegacyGarvetroFields = false;
                foreach (Range story in Document.StoryRanges)
                {
                    foreach (Field field in story.Fields)
                    {
                        if (field.Code.Text.IndexOf("garvetro", StringComparison.OrdinalIgnoreCase) < 0) continue;
                        var tag = field.Result.ParentContentControl?.Tag;
                        // The tag test is case-sensitive, unlike the field-code test above.
                        if (tag == null || !tag.StartsWith("Garvetro"))
                        {
                            _hasLegacyGarvetroFields = true;
                            break;
                        }
                    }
                    // Leaves the story loop as soon as the inner loop has found one legacy field.
                    if (_hasLegacyGarvetroFields == true) break;
                }
            }
            return _hasLegacyGarvetroFields.Value;
        }

        /// <summary>
        /// Applies a citation style to the publication. A chosen style (formatPublication) is kept
        /// in the document and the publication formatted with it; the project's style is applied
        /// without either.
        /// </summary>
        internal void ChangeCitationStyle(CitationStyle citationStyle, bool formatPublication)
        {
            // A null style changes nothing and raises no event.
            if (citationStyle == null) return;

            // The style is kept even when no publication exists yet.
            _citationStyle = citationStyle;
            if (_publication != null)
                Publication.CitationStyle = citationStyle;

            if (formatPublication)
            {
                // Only a chosen style is written to the document's properties. Formatting with
                // loadCitationStyle true makes ReloadCitationStyle fetch a fresh copy of the style
                // by its Id first.
                DocumentProperties.CitationStyleId = citationStyle.Id.ToString();
                FormatPublicationSave(true);
            }

            // Listeners and the ribbon dropdown are refreshed in both cases.
            OnCitationStyleChanged();
            WordEngine.RefreshUIControl(RibbonControlIdentifier.Garvetro_CitationStyleDropDown);
        }

        internal void InitializeSave()
        {
            StopwatchEx stopwatchEx = new StopwatchEx();
            StopwatchEx stopwatch1 = new StopwatchEx();

            // Registered for the whole initialization and revoked in finally on every path,
            // including the early returns below.
            ZenlaNia.WordProcessing.WinWord.WinWordMessageFilter.Register();

            try
            {
                List<Task> taskList = new List<Task>();
                stopwatchEx.Start();
                Telemetry.TrackTrace("DocumentWrapper Initialize Start");
                try
                {
                    // The default citation style id is fetched in the background, and only when
                    // the bridge reports the application running, while the rest runs on the
                    // calling thread. An exception inside the task surfaces at Task.WaitAll as an
                    // AggregateException; this inner catch only sees failures to start it.
                    taskList.Add(Task.Run(() =>
                    {
                        if (GarvetroBridge.GarvetroIsRunning)
                        {
                            WordEngine.Settings.DefaultCitationStyleId = GarvetroBridge.GetStringData(WordAddInMessage.GetDefaultCitationStyleId);
                        }
                    }));
                }
                catch (Exception ex)
                {
                    Telemetry.TrackException(ex, SeverityLevel.Error, ExceptionFlow.Suppressed);
                }


                Telemetry.TrackTrace("DocumentWrapper Create WordPublication Start");

                stopwatch1.Start();
                string citationStyleId = DocumentProperties.CitationStyleId;

                // When the document stores a style id and its project has a desktop configuration,
                // the project's user-setting style becomes _citationStyle. The stored id is still
                // passed to WordPublication below.
                if (!string.IsNullOrEmpty(citationStyleId) && Project != null && Project.DesktopProjectConfiguration != null)
                {
                    _citationStyle = Project.ProjectUserSettings.CitationStyle;
                }

                // Field codes are hidden and subdocuments expanded only when the document has an
                // active window.
                var window = DocumentUtility.GetActiveWindowSave(Document);

                if (window != null)
                {
                    window.View.ShowFieldCodes = false;
                    DocumentUtility.ExpandSubdocumentsSave(Document);
                }

                try
                {
                    // Reading Document.Application checks that the COM document is still
                    // reachable. If it throws, initialization stops before any publication exists,
                    // so FormatPublication later does nothing for this wrapper.
                    _ = Document.Application;
                }
                catch (Exception ex)
                {
                    Telemetry.TrackException(ex, SeverityLevel.Warning);
                    Telemetry.TrackException(ex, SeverityLevel.Warning);
                    return;
                }

                // The publication is created from the document's stored style id and its
                // bibliography-suppression property.
                _publication = new WordPublication(WordEngine.GarvetroEngine, citationStyleId, Document) { SuppressBibliography = DocumentProperties.SuppressBibliography };
                stopwatch1.Log("Create WordPublication", true);
                Telemetry.TrackTrace("DocumentWrapper Create WordPublication End");

                WordEngine.ResumeRedraw(true);
                WordEngine.Application.ScreenRefresh();

                // Publication events are observed before document events, and both only after the
                // publication exists.
                ObservePublication(true);

                Observe(true);

                // The pane opens on its Reference workspace only when a pane factory exists and
                // the document's property marks the pane as visible.
                if (WordEngine.Connect?.TaskPaneFactory != null)
                {
                    stopwatch1.Log("Create TaskPaneFactory");
                    if (DocumentProperties.PublicationPaneVisible)
                    {
                        Telemetry.TrackTrace("DocumentWrapper ShowPane Start");
                        ShowPane(true, PublicationPaneWorkspace.Reference);
                        stopwatch1.Log("ShowPane");
                        Telemetry.TrackTrace("DocumentWrapper ShowPane End");
                    }
                }

                stopwatch1.Log("Create Pane", true);

                var projectName = DocumentProperties.ProjectName;

                if (!string.IsNullOrEmpty(projectName))
                {
                    // The project is found first by name among the open projects, then by the
                    // stored project file path used as a connection string. If neither matches,
                    // the document stays without a project.
                    var kp = GarvetroBridge.OpenProjects.FirstOrDefault(item => item.Name == projectName);

                    if(kp == null)
                    {
                        kp = GarvetroBridge.GetOpenProjectByConnectionString(DocumentProperties.ProjectFilePath);
                    }

                    if (kp != null)
                    {
                        Telemetry.TrackTrace("DocumentWrapper ChangeProject Start");
                        ChangeProject(kp, true);
                        Telemetry.TrackTrace("DocumentWrapper ChangeProject End");
                    }
                }

                stopwatch1.Log("ChangeProject", true);

                // Created after the project is bound; Close disposes it.
                Information = new PublicationInformation(this);

                try
                {
                    // A failing screen refresh ends initialization here, skipping knowledge-item
                    // validation and the ribbon refresh, while the finally block still runs.
                    WordEngine.Application.ScreenRefresh();
                }
                catch (Exception ex)
                {
                    Telemetry.TrackException(ex, SeverityLevel.Warning);
                    return;
                }

                Telemetry.TrackTrace("DocumentWrapper ValidateKnowledgeItems Start");

                // Validation runs whenever the ProjectName property is not null, including an
                // empty value, and whether or not a project was found above.
                if (projectName != null)
                {
                    Publication.ValidateKnowledgeItems();
                }

                UIController.RefreshControl(RibbonControlIdentifier.Garvetro_ConvertGarvetroPlaceholderFields);
                UIController.RefreshControl(RibbonControlIdentifier.Garvetro_ConvertEndNoteCitations);

                Telemetry.TrackTrace("DocumentWrapper ValidateKnowledgeItems End");

                Telemetry.TrackTrace("DocumentWrapper Initialize End");

                // Waits for the background style-id task; its exception, if any, goes to the catch
                // below.
                Task.WaitAll(taskList.ToArray());

                stopwatchEx.Log("DocumentWrapper Initialized", true);
                stopwatch1.Stop();
                stopwatchEx.Stop();
            }
            catch (Exception ex)
            {
                // Errors are shown and logged, and the wrapper stays as far as it got.
                WordEngine.ShowExceptionDialog(ex);
                Telemetry.TrackException(ex, SeverityLevel.Error);
            }
            finally
            {
                // On every path the message filter is revoked, the UI refreshed and redraw
                // resumed.
                ZenlaNia.WordProcessing.WinWord.WinWordMessageFilter.Revoke();

                stopwatch1.Stop();
                stopwatchEx.Stop();
                WordEngine.RefreshUI();

                WordEngine.ResumeRedraw(true);
                WordEngine.Application.ScreenRefresh();
            }
        }

        internal bool IsCustomMacroShortcut(Keys key)
        {
            // Tells whether the key is one of the wrapper's custom macro shortcuts.
            return _customMacroShortcuts.Contains(key);
        }

        private void OpenProject(bool forceReload)
        {
            // With an unacceptable running version, listeners get a ProjectChanged event with null
            // values and Status is left as it was.
            if (!WordEngine.ValidateRunningGarvetroVersion())
            {
                ProjectChanged?.Invoke(this, new ProjectChangedEventArgs(null, null));
                return;
            }

            Status = DocumentWrapperStatus.LoadingProject;

            WordEngine.ResumeRedraw(true);

            // Each call creates a new worker and replaces the reference held in
            // _openProjectWorker. forceReload reaches DoWork as the worker's argument.
            _openProjectWorker = new BackgroundWorker
            {
                WorkerReportsProgress = true
            };
            _openProjectWorker.ProgressChanged += OpenProjectWorker_ProgressChanged;
            _openProjectWorker.WorkerSupportsCancellation = true;
            _openProjectWorker.DoWork += OpenProjectWorker_DoWork;
            _openProjectWorker.RunWorkerCompleted += OpenProjectWorker_RunWorkerCompleted;

            _openProjectWorker.RunWorkerAsync(forceReload);

            if (forceReload)
            {
                // A forced reload also reopens every other wrapper on the same project connection.
                // Those reopen without forcing, so the fan-out goes one level deep. KnownProject
                // must be set here.
                foreach (var dw in WordEngine.DocumentWrappers.FindAll(KnownProject.ConnectionIdentifier))
                {
                    if (dw == this)
                        continue;

                    dw.OpenProject(false);
                }
            }
        }

        internal void RefreshWordUI()
        {
            // Skipped under unit tests.
            if (WordEngine.IsUnitTest) return;

            Document.Application.ScreenRefresh();
        }

        internal void ReloadProject()
        {
            // The current project is kept in _oldProject and _reloadPending is set before
            // listeners hear that loading started; then the project is reopened with force.
            _oldProject = _project;
            Status = DocumentWrapperStatus.LoadingProject;
            _reloadPending = true;
            OnProjectLoading();
            OpenProject(true);
        }

        internal void ResetPublication()
        {
            // The first pass reloads the style and formats while publication events are not
            // observed. The second pass formats again with them observed. Both passes are dropped
            // while formatting is suspended.
            ObservePublication(false);
            FormatPublication(true);
            ObservePublication(true);
            FormatPublication();
        }

        internal void ResumeEvents()
        {
            // This flag is shared with the project-event methods, so resuming either kind clears
            // it.
            _eventsSuspended = false;
            if (_publication != null)
            {
                Publication.ResumeEvents();
            }
        }

        internal void ResumeProjectEvents(bool raisePendingEvents = true)
        {
            // The flag is cleared even without a project; _projectEventsSuspended then stays as it
            // was.
            _eventsSuspended = false;
            if (Project == null)
            {
                return;
            }
            _projectEventsSuspended = false;
            // Every collection that SuspendProjectEvents paused is resumed. raisePendingEvents is
            // passed to each one.
            Project.AllCategories.ResumeNotification(raisePendingEvents);
            Project.AllKnowledgeItems.ResumeNotification(raisePendingEvents);
            Project.EntityLinks.ResumeNotification(raisePendingEvents);
            Project.Keywords.ResumeNotification(raisePendingEvents);
            Project.Libraries.ResumeNotification(raisePendingEvents);
            Project.Periodicals.ResumeNotification(raisePendingEvents);
            Project.Persons.ResumeNotification(raisePendingEvents);
            Project.Publishers.ResumeNotification(raisePendingEvents);
            Project.SeriesTitles.ResumeNotification(raisePendingEvents);
            Project.Thoughts.ResumeNotification(raisePendingEvents);
            Project.References.ResumeNotification(raisePendingEvents);

            // Logged when the references collection still reports itself suspended after its
            // resume.
            if (Project.References.IsNotificationSuspended)
            {
                Telemetry.TrackTrace("ResumeProjectEvents called, but Project.References.IsNotificationSuspended", SeverityLevel.Warning);
            }
        }

        internal void ResumeFormatPublication()
        {
            _suspendFormatPublication = false;

            // A held-back request runs once, as a full format with default arguments. Otherwise
            // only redraw and VBA event registration are restored, the same closing steps that
            // FormatPublication performs. A closing wrapper does neither.
            if (_formatPublicationPending)
            {
                _formatPublicationPending = false;
                if (Status == DocumentWrapperStatus.Closing) return;
                FormatPublication();
            }
            else
            {
                if (Status == DocumentWrapperStatus.Closing) return;
                WordEngine.ResumeRedraw(true);
                Interop.ApplicationUtility.RegisterVBAEvents(WordEngine.Application);
            }
        }

        internal void ReloadCitationStyle()
        {
            if (_publication == null) return;
            // The current style is looked up again by its Id in the style manager. If the manager
            // returns null, the current style stays.
            var csId = Publication.CitationStyle.Id;

            CitationStyle citationStyle = WordEngine.GarvetroEngine.CitationStyleManager.Get(csId);

            if (citationStyle != null)
                Publication.CitationStyle = citationStyle;
        }

        public void Repair()
        {
            try
            {
                // Events and revision tracking are paused for the whole repair; the finally block
                // restores both, even when a step throws.
                SuspendEvents();
                Interop.DocumentUtility.SuspendTrackRevisions(Document, true);

                var wordFields = new List<WordField>();

                foreach (Microsoft.Office.Interop.Word.Range storyRange in Document.StoryRanges)
                {
                    foreach (Field field in storyRange.Fields)
                    {
                        try
                        {
                            var wf = new WordField();
                            wf.Field = field;
                            wf.Code = field.Code.Text;

                            if (string.IsNullOrEmpty(wf.Code))
                            {
                                continue;
                            }

                            // Only fields whose non-empty code contains "garvetro" in any case are
                            // collected; a field that throws while being read is skipped.
                            if (!wf.Code.ToLowerInvariant().Contains("garvetro")) continue;

                            wf.StoryType = field.Result.StoryType;
                            wf.IndexForSorting = field.Result.End;

                            wordFields.Add(wf);
                        }
                        catch { }
                    }
                }

                var numberOfContentControls = 0;
                var numberOfFields = 0;

                foreach (var wordField2 in wordFields)
                {
                    try
                    {
                        // Only fields whose code begins with the GarvetroPlaceholder prefix and a
                        // brace are repaired; other garvetro fields are counted nowhere and left
                        // untouched.
                        if (wordField2.Code.StartsWith("ADDIN GarvetroPlaceholder{"))
                        {
                            // For a placeholder field outside any content control, a control is
                            // built around it. With code "ADDIN GarvetroPlaceholder{X}", X (up to
                            // the first closing brace) is decoded from Base64 and parsed as JSON,
                            // and its Tag value becomes the control's tag. The range runs from the
                            // code's start to one past the result's end, so the whole field is
                            // enclosed.
                            if (wordField2.Result.ParentContentControl == null)
                            {
                                var json = StringUtility.DecodeFrom64(Regex.Match(wordField2.Code, "ADDIN GarvetroPlaceholder\\{(?<JSON>.+?)\\}").Groups["JSON"].Value);
                                var contr2 = JObject.Parse(json)["Tag"].ToString();
                                var start2 = wordField2.Field.Code.Start;
                                var end2 = wordField2.Field.Result.End + 1;
                                var r2 = wordField2.Field.Result.Duplicate as Microsoft.Office.Interop.Word.Range;
                                r2.SetRange(start2, end2);
                                var cc2 = Document.ContentControls.Add(WdContentControlType.wdContentControlRichText, r2);
                                cc2.Tag = contr2;
                                cc2.LockContents = false;
                                cc2.Title = "To edit, see citations.example/edit";
                                numberOfContentControls++;
                            }
                            else
                            {
                                // A field inside a control whose result is empty while the control
                                // has text has its code swapped for "QUOTE -" and updated, then
                                // restored and updated again. It is then cut and pasted into the
                                // control's range. Every placeholder field already inside a
                                // control is counted, repaired or not.
                                if (string.IsNullOrEmpty(wordField2.Result.Text)
                                    &&
                                    !string.IsNullOrEmpty(wordField2.Result.ParentContentControl.Range.Text))
                                {
                                    var fieldCodeRange2 = wordField2.Field.Code;
                                    var text2 = fieldCodeRange2.Text;

                                    fieldCodeRange2.Text = "QUOTE -";
                                    wordField2.Field.Update();

                                    fieldCodeRange2.Text = text2;
                                    wordField2.Field.Update();

                                    var cc2 = wordField2.Result.ParentContentControl;

                                    wordField2.Field.Cut();
                                    cc2.Range.SetRange(cc2.Range.Start, cc2.Range.End);
                                    cc2.Range.Paste();
                                }

                                numberOfFields++;
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                }

                // Backups are looked up in a folder named after the project. When Project is null
                // the exception thrown here lands in the outer catch, so Publication.Repair and
                // the formatting below do not run.
                var path = System.IO.Path.Combine(_backupFolderPath, Project.Name);

                if (System.IO.Directory.Exists(path))
                {
                    // Only placeholders without any entries are candidates for restoring.
                    var foundPlaceholders = Publication.WordPlaceholders.Where(item => item.Entries.Count == 0).ToList();

                    if (foundPlaceholders.Any())
                    {
                        // Takes the .bak files anywhere under the folder whose path contains
                        // "WordPlaceholders_", in descending string order; for example
                        // "WordPlaceholders_2.bak" is read before "WordPlaceholders_1.bak".
                        var files = System.IO.Directory.GetFiles(path, "*.bak", System.IO.SearchOption.AllDirectories).Where(item => item.IndexOf("WordPlaceholders_") != -1).ToList();
                        files.Sort();
                        files.Reverse();

                        foreach (var file in files)
                        {
                            var txt = System.IO.File.ReadAllText(file, Encoding.UTF8);
                            var jsonObject = JObject.Parse(txt);
                            var backupPlaceholders = new List<WordPlaceholder>();

                            // Each backup holds a "data" array; every element becomes a read-only
                            // WordPlaceholder.
                            foreach (var child in jsonObject["data"].Children())
                            {
                                backupPlaceholders.Add(GarvetroJsonConvert.DeserializeObject<WordPlaceholder>(child.ToString(), GarvetroEntityCloneOption.AsReadOnly, GarvetroSerializationContextType.UI));
                            }

                            foreach (var placeholder in foundPlaceholders)
                            {
                                // A placeholder filled from an earlier file in the order is
                                // skipped, so the first backup holding its Tag wins.
                                if (placeholder.Entries.Any()) continue;

                                var newPlaceholder = backupPlaceholders.FirstOrDefault(item => item.Tag == placeholder.Tag);

                                if (newPlaceholder == null)
                                {
                                    Telemetry.TrackTrace("No Backup found for placeholder", SeverityLevel.Verbose, ("placeholder.Tag", placeholder.Tag));
                                    continue;
                                }

                                foreach (var entry in newPlaceholder.Entries)
                                {
                                    // The reference is searched in the publication's project
                                    // first, then in Project. An entry whose reference is in
                                    // neither is skipped, while the placeholder's other entries
                                    // are still added.
                                    var r = Publication.Project.References.FindIdOrStaticId(entry.ReferenceId);

                                    if (r == null)
                                    {
                                        r = Project.References.FindIdOrStaticId(entry.ReferenceId);
                                        if (r == null)
                                        {
                                            Telemetry.TrackTrace("No Reference found for placeholder", SeverityLevel.Verbose, ("placeholder.Tag", placeholder.Tag));
                                            continue;
                                        }
                                    }

                                    // Each restored entry gets the reference found above and
                                    // copies every option of the backup entry.
                                    var pe = placeholder.AddEntry(r);

                                    pe.AssociateWithKnowledgeItemId = entry.AssociateWithKnowledgeItemId;

                                    pe.BibOnly = entry.BibOnly;
                                    pe.NoBib = entry.NoBib;
                                    pe.NoPar = entry.NoPar;
                                    pe.Option1 = entry.Option1;
                                    pe.Option2 = entry.Option2;
                                    pe.Option3 = entry.Option3;
                                    pe.PersonOnly = entry.PersonOnly;
                                    pe.PageRange = entry.PageRange;
                                    pe.Prefix = entry.Prefix;
                                    pe.QuotationType = entry.QuotationType;
                                    pe.RuleSetOverride = entry.RuleSetOverride;
                                    pe.Suffix = entry.Suffix;
                                    pe.YearOnly = entry.YearOnly;
                                }

                            }
                        }
                    }
                }

                // Runs after the fields and placeholders are repaired, then formats everything
                // with the style reloaded.
                Publication.Repair();
                FormatPublicationSave(true);
            }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex, SeverityLevel.Error);
            }
            finally
            {
                this.ResumeEvents();
                Interop.DocumentUtility.SuspendTrackRevisions(Document, false);
            }
        }

        public void RunTest()
        {
            try
            {
            }
            catch (Exception)
            {

            }
        }

        internal void SuspendEvents()
        {
            // There is no nesting count: one ResumeEvents undoes any number of SuspendEvents
            // calls.
            _eventsSuspended = true;
            if (_publication != null)
            {
                Publication.SuspendEvents();
            }
        }

        internal void SuspendProjectEvents()
        {
            // The shared flag is set even when there is no project. _projectEventsSuspended keeps
            // a second call from suspending the collections twice.
            _eventsSuspended = true;
            if (Project == null) return;
            if (_projectEventsSuspended) return;
            _projectEventsSuspended = true;
            Project.AllCategories.SuspendNotification();
            Project.AllKnowledgeItems.SuspendNotification();
            Project.EntityLinks.SuspendNotification();
            Project.Keywords.SuspendNotification();
            Project.Libraries.SuspendNotification();
            Project.Periodicals.SuspendNotification();
            Project.Persons.SuspendNotification();
            Project.Publishers.SuspendNotification();
            Project.SeriesTitles.SuspendNotification();
            Project.Thoughts.SuspendNotification();
            Project.References.SuspendNotification();
        }

        internal void SuspendFormatPublication()
        {
            // Only sets the flag; FormatPublication checks it and records the request instead of
            // formatting.
            _suspendFormatPublication = true;
        }

        internal void Save()
        {
            try
            {
                // Save failures are logged at Error level and shown to the user, not rethrown.
                Publication.Save();
            }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex, SeverityLevel.Error);
                WordEngine.ShowExceptionDialog(ex);
            }
        }
        #endregion
    }
}
