/*
 * Connects a Word document wrapper to events from Word content controls, the task pane, the
 * working project, its publication and a VBA bridge, and raises its own internal events when the
 * selection or project changes. Each Observe method adds handlers when its flag is true and
 * removes them when it is false. ObserveWorkingProject(true) also registers and observes the VBA
 * events. The content control handlers skip untagged controls and suspended, busy or converting
 * states, and they queue a publication format task only when none is already flagged as pending.
 * OnProjectChanged runs the fixed sequence of steps that follows a project switch.
 */
using Microsoft.Office.Interop.Word;
using Newtonsoft.Json;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.Settings;
using ZenlaNia.Garvetro.WordAddIn.Interop;
using ZenlaNia.Collections;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn
{
  public partial class DocumentWrapper
  {
    internal event EventHandler<SelectedChapterChangedEventArgs> SelectedChapterChanged;
    internal event EventHandler<SelectedKnowledgeItemChangedEventArgs> SelectedKnowledgeItemChanged;
    internal event EventHandler<ProjectChangedEventArgs> ProjectChanged;
    /// <summary>
    /// ProjectLoading carries the wrapper's KnownProject, and ProjectLoadingProgress passes on the
    /// progress arguments it receives unchanged.
    /// </summary>
    internal event EventHandler<ProjectLoadingEventArgs> ProjectLoading;
    internal event EventHandler<ProgressChangedEventArgs> ProjectLoadingProgress;


    internal event EventHandler DocumentClosed;
    internal event EventHandler ProjectDataRefreshRequested;

    /// <summary>
    /// Creates the parameters lazily on the first read. After null is assigned, the next read
    /// creates a fresh instance, so readers never get null.
    /// </summary>
    internal InsertParameters InsertPlaceholderParameters
    {
      get
      {
        if (_placeholderParams == null)
          _placeholderParams = new InsertParameters();
        return _placeholderParams;
      }
      set { _placeholderParams = value; }
    }

    /// <summary>
    /// Each read asks Word for the current selection again and resolves the placeholder at that
    /// range against this publication, so the value is never cached.
    /// </summary>
    internal Citations.WordPlaceholder SelectedPlaceholder => RangeUtility.GetPlaceholder(Document.Application.Selection.Range, this.Publication);

    /// <summary>
    /// Returns the entry of the selected placeholder that covers the selection range. Returns null
    /// when no placeholder is selected or when the lookup throws; the exception is tracked as an
    /// error and not rethrown.
    /// </summary>
    internal Citations.WordPlaceholderEntry SelectedPlaceholderEntry
    {
      get
      {
        try
        {
          var placeholder = this.SelectedPlaceholder;

          if (placeholder == null)
            return null;

          return placeholder.GetEntryFromRange(Document.Application.Selection.Range);
        }
        catch (Exception ex)
        {
          ex.TrackException(SeverityLevel.Error);
        }

        return null;
      }
    }

    /// <summary>
    /// The as cast yields null both when nothing is linked at the selection and when the linked
    /// entity is not a KnowledgeItem.
    /// </summary>
    internal KnowledgeItem SelectedKnowledgeItem => Citations.RangeUtility.GetLinkedGarvetroEntity(Document.Application.Selection.Range, this.Project) as KnowledgeItem;


    #region Events

    /// <summary>
    /// Handles only Add changes. An added reference that has static ids rebinds every placeholder
    /// entry whose current reference shares at least one of them. For example, an added reference
    /// with ids {A} matches an entry whose reference has {A, B}. Events are suspended while entries
    /// change and resumed in finally, even on failure.
    /// </summary>
    private void References_CollectionChanged(object sender, CollectionChangedEventArgs<Reference> e)
    {
      // Always update references which have a static id that is being assigned to a placeholder entry

      if (!e.HasRecords)
        return;

      var isDirty = false;
      try
      {
        SuspendEvents();
        switch (e.ChangeType)
        {
          case CollectionChangeType.Add:
            foreach (var reference in e.Records.Select(r => r.Item))
            {
              if (!reference.StaticIds.Any())
                continue;

              // ToList takes a snapshot of all entries before the loop starts reassigning their
              // references.
              foreach (var entry in this.Publication.WordPlaceholders.SelectMany(p => p.Entries).ToList())
              {
                if (entry.Reference == null)
                  continue;

                if (entry.Reference.StaticIds.Any(sId => reference.StaticIds.Contains(sId)))
                {
                  $"References_CollectionChanged StaticId found: Reference {reference.Title} / Entry: {entry.Reference.Title}".TrackTrace();
                  // The entry takes the new reference object, and its reference id is set to the
                  // id of that reference so the stored id matches the reference it holds.
                  entry.Reference = reference;
                  entry.ReferenceId = reference.Id;
                  isDirty = true;
                }
              }
            }
            break;
          default:
            break;
        }
      }
      catch (Exception ex)
      {
        ex.TrackException(SeverityLevel.Error);
      }
      finally
      {
        this.ResumeEvents();
      }
      // Runs after the finally block, so events are resumed before the publication is formatted
      // and saved, and only when at least one entry was rebound.
      if (isDirty)
        this.FormatPublicationSave(true);
    }

    /// <summary>
    /// Of all settings types, only a ColorScheme change is handled: it is copied from the working
    /// project to the publication's project. Nothing is copied while events are suspended.
    /// </summary>
    private void Project_SettingsChanged(object sender, ProjectSettingsEventArgs e)
    {
      try
      {
        if (this._eventsSuspended)
          return;

        switch (e.ProjectSettingsType)
        {
          case ProjectSettingsType.ColorScheme:
            this.Publication.Project.ProjectSettings.ColorScheme = this.Project.ProjectSettings.ColorScheme;
            break;
        }
      }
      catch (Exception ex)
      {
        ex.TrackException(SeverityLevel.Error);
      };
    }
    #region TaskPane

    /// <summary>
    /// Refreshes the ribbon's pane button and stores the visibility in the global settings. The
    /// visibility is written into the document properties only when a publication exists and has at
    /// least one placeholder, so documents without placeholders are left unchanged.
    /// </summary>
    private void TaskPane_VisibleStateChange(CustomTaskPane CustomTaskPaneInst)
    {
      try
      {
        WordEngine.RefreshUIControl(RibbonControlIdentifier.Garvetro_PublicationPaneButton);
        var visible = CustomTaskPaneInst.Visible;
        WordEngine.Settings.PublicationPaneVisible = visible;
        if (this._publication != null && this._publication.WordPlaceholders.Count > 0)
        {
          this.DocumentProperties.PublicationPaneVisible = visible;
        }
      }
      catch (Exception ex)
      {
        ex.TrackException(SeverityLevel.Warning);
      }
    }
    #endregion
    internal event EventHandler<EventArgs> CitationStyleChanged;

    private void OnCitationStyleChanged()
    {
      if (this.CitationStyleChanged != null)
        this.CitationStyleChanged(this, EventArgs.Empty);
    }
    #region Contentcontrol
    /// <summary>
    /// During undo/redo, each add lowers the counter that deletions raised. For example, two undo
    /// deletions leave it at 2. The first add drops it to 1 and the second to 0, and both return
    /// early. A third add drops it to -1, which resets it to 0 and lets processing continue.
    /// </summary>
    private void Document_ContentControlAfterAdd(ContentControl NewContentControl, bool InUndoRedo)
    {
      try
      {
        // If undo redo is true, a placeholder has been added after a potential conversion due to the start of the Word Controller
        if (InUndoRedo)
        {
          _tableUndoRedoCounter--;
          if (_tableUndoRedoCounter >= 0)
          {
            return;
          }
          _tableUndoRedoCounter = 0;
        }

        if (_eventsSuspended)
          return;

        if (string.IsNullOrEmpty(NewContentControl.Tag))
          return;

        if (Status == DocumentWrapperStatus.Busy)
          return;

        if (Status == DocumentWrapperStatus.ConvertCitations)
          return;

        // The pending flag is set before the task is queued, so further adds that arrive before
        // the task runs do not queue another format.
        if (NewContentControl.IsGarvetroPlaceholder())
        {
          if (!WordEnigneTaskPool.IsFormatPublicationPending)
          {
            WordEnigneTaskPool.IsFormatPublicationPending = true;
            WordEnigneTaskPool.QueueFormatPublicationTask(() => FormatPublicationSave(true));
          }
        }
      }
      catch (Exception ex)
      {
        ex.TrackException(SeverityLevel.Warning);
      }
    }

    /// <summary>
    /// During undo/redo the handler only counts the deletion for the add handler to balance, and
    /// returns before the publication model is touched.
    /// </summary>
    private void Document_ContentControlBeforeDelete(ContentControl OldContentControl, bool InUndoRedo)
    {
      try
      {
        // Word doesn't track changes to contentcontrols if undo redo is ongoing
        if (InUndoRedo)
        {
          _tableUndoRedoCounter++;
          _isUndoRedoDelete = true;
          return;
        }

        if (_eventsSuspended)
          return;

        if (string.IsNullOrEmpty(OldContentControl.Tag))
          return;

        if (Status == DocumentWrapperStatus.ConvertCitations)
          return;

        if (Status == DocumentWrapperStatus.Busy)
          return;

        if (OldContentControl.IsGarvetroPlaceholder())
        {
          // Placeholders are matched by tag. A control whose tag this publication does not know is
          // ignored.
          var wp = Publication.WordPlaceholders.FirstOrDefault(i => i.Tag == OldContentControl.Tag);

          if (wp == null)
            return;

          // When a whole table row or column is selected, the placeholder is not removed here. A
          // format task is started instead and the handler returns.
          if (WordEngine.Application.Selection.Type == WdSelectionType.wdSelectionRow || WordEngine.Application.Selection.Type == WdSelectionType.wdSelectionColumn)
          {
            StartFormatPublicationTask();
            return;
          }
          // The placeholder is removed from the publication model first. The control is then
          // unlocked so its range can be deleted; any failure in that cleanup is swallowed.
          Publication.RemoveWordPlaceholder(wp);
          try
          {
            OldContentControl.LockContents = false;
            OldContentControl.Range.Delete();
          }
          catch { }

          if (!WordEnigneTaskPool.IsFormatPublicationPending)
          {
            WordEnigneTaskPool.IsFormatPublicationPending = true;
            WordEnigneTaskPool.QueueFormatPublicationTask(() => FormatPublicationSave(false));
          }
        }
      }
      catch (Exception ex)
      {
        // An exception whose message contains this code returns without tracking. All other
        // exceptions are tracked as warnings.
        if (ex.Message.Contains("0x800A16C1"))
        {
          return;
        }
        ex.TrackException(SeverityLevel.Warning);
      }
    }

    /// <summary>
    /// Updates the command bar to match the new selection first. For placeholders it picks the
    /// entry at the selection and falls back to the placeholder's first entry. It raises
    /// SelectedPlaceholderEntryChanged only when an entry is found.
    /// </summary>
    private void Document_ContentControlOnEnter(ContentControl ContentControl)
    {
      if (_eventsSuspended) return;

      if (string.IsNullOrEmpty(ContentControl.Tag)) return;

      if (Status == DocumentWrapperStatus.ConvertCitations) return;

      try
      {
        // The selection moved into the control: the context menu's buttons follow it.
        var selectionRange = ApplicationUtility.GetSelectionRange(WordEngine.Application, this);
        WordEngine.Connect?.UpdateCommandBar(selectionRange);

        if (ContentControl.IsGarvetroPlaceholder())
        {
          var wp = Publication.WordPlaceholders.FirstOrDefault(i => i.Tag == ContentControl.Tag);

          if (wp == null)
            return;

          var placeholderEntry = RangeUtility.GetPlaceholderEntry(selectionRange, Publication);

          if (placeholderEntry == null)
          {
            placeholderEntry = wp.Entries.FirstOrDefault();
          }

          if (placeholderEntry == null)
          {
            // if the still the entry could not set, ignore it and return.
            // This could be the case, if the user makes a placeholder content control. 
            // Hence when it gets empty again and it lose focus, an empty placeholder will be inserted
            return;
          }

          this.OnSelectedPlaceholderEntryChanged(new SelectedPlaceholderEntryChangedEventArgs(placeholderEntry));
        }
      }
      catch (Exception ex)
      {
        ex.TrackException(SeverityLevel.Warning);
      }
    }

    private void Document_ContentControlOnExit(ContentControl ContentControl, ref bool Cancel)
    {
    }

    private void Document_ContentControlBeforeStoreUpdate(ContentControl ContentControl, ref string Content)
    {
    }

    #endregion
    #endregion
    /// <summary>
    /// Does nothing when no project is set. Adding an event handler twice makes it run twice, so
    /// start and stop calls must be paired. Stopping removes the project handlers but leaves the
    /// VBA subscriptions in place.
    /// </summary>
    private void ObserveWorkingProject(bool start)
    {
      if (_project == null) return;

      if (start)
      {
        _project.Keywords.CollectionChanged += ProjectKeywords_CollectionChanged;
        _project.AllCategories.CollectionChanged += ProjectAllCategories_CollectionChanged;
        _project.AllKnowledgeItems.CollectionChanged += ProjectAllKnowledgeItems_CollectionChanged;
        _project.References.CollectionChanged += References_CollectionChanged;

        _project.SettingsChanged += Project_SettingsChanged;

        // Register a new instance of VBAEventHandler (required by .NET to properly register to its events)
        Interop.ApplicationUtility.RegisterVBAEvents(WordEngine.Application);
        // Since we are going to process events coming from VBA, we need to subscribe to those events
        ObserveVBAEvents(true);
      }
      else
      {
        _project.Keywords.CollectionChanged -= ProjectKeywords_CollectionChanged;
        _project.AllCategories.CollectionChanged -= ProjectAllCategories_CollectionChanged;
        _project.AllKnowledgeItems.CollectionChanged -= ProjectAllKnowledgeItems_CollectionChanged;
        _project.References.CollectionChanged -= References_CollectionChanged;
        _project.SettingsChanged -= Project_SettingsChanged;
      }
    }

    /// <summary>
    /// The observingVBAEvents flag makes repeated start calls subscribe only once. Stopping always
    /// removes the four handlers and clears the flag.
    /// </summary>
    private void ObserveVBAEvents(bool start)
    {
      if (start)
      {
        if (this.observingVBAEvents) return;
        this.observingVBAEvents = true;

        VBABridge.SelectedChapterChanged += VBABridge_SelectedChapterChanged;
        VBABridge.SelectedKnowledgeItemChanged += VBABridge_SelectedKnowledgeItemChanged;
        VBABridge.ShortcutPressed += VBABridge_ShortcutPressed;
        VBABridge.FieldCollectionChanged += VBABridge_FieldCollectionChanged;
      }
      else
      {
        this.observingVBAEvents = false;

        VBABridge.SelectedChapterChanged -= VBABridge_SelectedChapterChanged;
        VBABridge.SelectedKnowledgeItemChanged -= VBABridge_SelectedKnowledgeItemChanged;
        VBABridge.ShortcutPressed -= VBABridge_ShortcutPressed;
        VBABridge.FieldCollectionChanged -= VBABridge_FieldCollectionChanged;
      }
    }

    /// <summary>
    /// Skipped in unit tests and when the task pane is missing or failed to create. Any exception
    /// while attaching or detaching is tracked as a warning and not rethrown.
    /// </summary>
    private void ObservePublicationPane(bool start)
    {
      if (WordEngine.IsUnitTest)
        return;

      if (this._taskPane == null || this._taskPaneCreateException != null)
        return;

      try
      {
        var control = this._taskPane.ContentControl;

        if (control == null)
          return;

        var publicationPaneEx = control as Controls.PublicationPaneEx;
        if (start)
        {
          publicationPaneEx.VisibleChanged += this.PublicationPane_VisibleChanged;
          if (this._taskPane != null)
            this._taskPane.VisibleStateChange += this.TaskPane_VisibleStateChange;
        }
        else
        {
          publicationPaneEx.VisibleChanged -= this.PublicationPane_VisibleChanged;
          if (this._taskPane != null)
            this._taskPane.VisibleStateChange -= this.TaskPane_VisibleStateChange;
        }
      }
      catch (Exception ex)
      {
        ex.TrackException(SeverityLevel.Warning);
      }
    }

    private void OnDocumentClosed()
    {
      if (this.DocumentClosed != null)
        this.DocumentClosed(this, EventArgs.Empty);
    }

    /// <summary>
    /// Like the other On helpers, this raises the event with the wrapper as sender, and does
    /// nothing when there are no subscribers.
    /// </summary>
    private void OnSelectedPlaceholderEntryChanged(SelectedPlaceholderEntryChangedEventArgs e)
    {
      if (this.SelectedPlaceholderEntryChanged != null)
        this.SelectedPlaceholderEntryChanged(this, e);
    }

    internal event EventHandler<SelectedPlaceholderEntryChangedEventArgs> SelectedPlaceholderEntryChanged;


    private void OnSelectedChapterChanged(SelectedChapterChangedEventArgs e)
    {
      if (this.SelectedChapterChanged != null)
        this.SelectedChapterChanged(this, e);
    }
    private void OnSelectedKnowledgeItemChanged(SelectedKnowledgeItemChangedEventArgs e)
    {
      if (this.SelectedKnowledgeItemChanged != null)
        this.SelectedKnowledgeItemChanged(this, e);
    }

    private void OnProjectChanged()
    {
      try
      {
        "OnProjectChanged".TrackTrace();
        // Status is reset to None first, so the Closing checks further down only react to a
        // Closing status set during this call, for example by a ProjectChanged subscriber.
        this.Status = DocumentWrapperStatus.None;
        this.ObserveWorkingProject(true);

        // This should only happen for new documents otherwise the document properties need to assigned first
        if (this._project != null && this.Publication != null)
        {
          $"Publication.AssignProject: {this._project.Name}".TrackTrace();
          // Assigns the new project's name and key to the publication and reports the assignment
          // through the bridge before ProjectChanged is raised.
          this.Publication.AssignProject(this._project.Name, this._project.Key);
          GarvetroBridge.UpdateAssignedProjects(this, true);
        }

        if (this.ProjectChanged != null)
        {
          "ProjectChanged".TrackTrace();
          this.ProjectChanged(this, new ProjectChangedEventArgs(_oldProject, this._project));
        }

        // When a ProjectChanged subscriber has started closing the document, the rest of the setup
        // is skipped. The finally block still clears the old project fields.
        if (this.Status == DocumentWrapperStatus.Closing)
          return;

        // Set the project after the ProjectChanged event has been executed to ensure that all relevant controls are being updated.
        if (this._project != null && this.Publication != null)
        {
          // The project's citation style is applied only when the document properties do not
          // already name one.
          if (string.IsNullOrEmpty(this.DocumentProperties.CitationStyleId))
          {
            this.ChangeCitationStyle(this._project.ProjectUserSettings.CitationStyle, false);
          }

          this._backupFolderPath = WordAddIn.GarvetroBridge.GetBackupFolderPath();

          // Apply the active bibliography grouping set from the project if the document properties don't define one.
          if (string.IsNullOrEmpty(this.DocumentProperties.ActiveBibliographyGroupingSetId))
          {
            // The project's active grouping set is used only when the document properties name
            // none and the project defines one. The grouping set list is updated in every case.
            if (this._project.ProjectSettings.ActiveBibliographyGroupingSet != null)
            {
              this.ActiveBibliographyGroupingSet = this._project.ProjectSettings.ActiveBibliographyGroupingSet;
            }
          }
          this.UpdateBibliographyGroupingSets(this._project.ProjectSettings.BibliographyGroupingSets, false);

          // When legacy fields are found, the user is asked. Yes converts them to content
          // controls, and No detaches the project by changing it to null. Either way the method
          // continues with the placeholder steps.
          if (this.HasLegacyGarvetroFields())
          {
            if (WordEngine.ShowInformationMsgBox(Resources.WordAddIn.ConvertGarvetroFieldsPlaceholder,
              MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
              this.Transform(TransformAction.GarvetroPlaceholderFieldsToGarvetroContentControls);
            }
            else
            {
              this.ChangeProject(null, false);
            }
          }

          if (this.Publication.WordPlaceholders.Count > 0)
          {
            // ChangeProject reports through its out value whether anything changed. The
            // publication is formatted only in that case, and not when a close has begun.
            this.Publication.ChangeProject(this.Project, out bool projectChanged);

            if (projectChanged)
            {
              if (this.Status == DocumentWrapperStatus.Closing)
                return;

              this.FormatPublication(false);
            }

            // Builds one Add notice that lists the id of every reference in the publication's
            // project, because changes to child entities are not reported on their own.
            var e = new PublicationGarvetroEntitiesChanged(System.Collections.Specialized.NotifyCollectionChangedAction.Add);

            // Add all references to the addin control
            foreach (var reference in this.Publication.Project.References)
            {
              e.NewIds.Add(reference.Id);
            }
            // Let the addin know about the change on the project as the changes on the child entities will not be publicised

            GarvetroBridge.UpdatePublicationReferences(this, e);
          }
        }

        this.ChangeFieldShading();

        // Dispose the project of the old document if it isn't open anymore.
        if (this._oldProjectInfo != null)
        {
          // The previous project info is passed to CloseProject together with this wrapper.
          KnownProjectUtility.CloseProject(this._oldProjectInfo, this);
        }

        WordEngine.RefreshUI();
      }
      catch (Exception ex)
      {
        ex.TrackException(SeverityLevel.Error);
      }
      finally
      {
        // Cleared in finally, so an exception or early return does not leave the previous project
        // referenced for the next change.
        _oldProject = null;
        _oldProjectInfo = null;
      }
    }

    private void OnProjectLoading()
    {
      if (this.ProjectLoading != null)
        this.ProjectLoading(this, new ProjectLoadingEventArgs(this.KnownProject));
    }

    private void OnProjectLoadingProgress(ProgressChangedEventArgs e)
    {
      if (this.ProjectLoadingProgress != null)
        this.ProjectLoadingProgress(this, e);
    }

    /// <summary>
    /// Does nothing while the document is closing. Exceptions thrown by subscribers are tracked as
    /// warnings.
    /// </summary>
    internal void RequestProjectDataRefresh()
    {
      try
      {
        if (this.Status == DocumentWrapperStatus.Closing)
          return;

        if (ProjectDataRefreshRequested != null)
          this.ProjectDataRefreshRequested(this, EventArgs.Empty);
      }
      catch (Exception ex)
      {
        ex.TrackException(SeverityLevel.Warning);
      }
    }
    #region PublicationEvents

    /// <summary>
    /// Subscribes to the placeholder and entry collections, the publication project's references
    /// and knowledge items, and Reset. Stopping removes handlers from whatever Project the
    /// publication holds at that moment, so it must be the same object as at start for them to
    /// detach.
    /// </summary>
    private void ObservePublication(bool start)
    {
      if (this._publication == null)
        return;

      if (start)
      {
        // Placeholders
        this.Publication.WordPlaceholderCollectionChanged += Publication_WordPlaceholderCollectionChanged;
        this.Publication.WordPlaceholderEntryCollectionChanged += Placeholder_EntriesCollectionChanged;

        // Project
        this.Publication.Project.References.CollectionChanged += this.PublicationProjectReferences_CollectionChanged;
        this.Publication.Project.AllKnowledgeItems.CollectionChanged += this.PublicationAllKnowledgeItems_CollectionChanged;

        // Publication
        this.Publication.Reset += this.Publication_Reset;
      }
      else
      {
        this.Publication.WordPlaceholderCollectionChanged -= Publication_WordPlaceholderCollectionChanged;
        this.Publication.WordPlaceholderEntryCollectionChanged -= Placeholder_EntriesCollectionChanged;

        this.Publication.Project.References.CollectionChanged -= this.PublicationProjectReferences_CollectionChanged;
        this.Publication.Project.AllKnowledgeItems.CollectionChanged -= this.PublicationAllKnowledgeItems_CollectionChanged;

        this.Publication.Reset -= this.Publication_Reset;
      }
    }

    #endregion
  }
}
