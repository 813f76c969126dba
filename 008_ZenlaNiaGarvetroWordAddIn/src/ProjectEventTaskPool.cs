/*
 * Replays change events from open projects onto the in-memory project and publication copies held
 * by open Word document wrappers, using one dedicated STA worker thread. Callers pass events to
 * QueueProjectEvent or the two Queue…PropertyChanged methods, which push them onto a concurrent
 * queue and signal an AutoResetEvent. The worker waits until that queue stops growing, moves the
 * batch into an executing queue, and replays each record through WordEngine.ExecuteAction,
 * choosing a handler by the event's item type. Handlers update the project copy once, update each
 * matching publication, and queue wrappers for formatting, reload-and-format or pane refresh.
 * Those queues are drained only when a batch ends with no new incoming events, right after project
 * events are resumed, so formatting follows all pending changes.
 */
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Collections;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.Settings;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace ZenlaNia.Garvetro.WordAddIn
{
  internal static class ProjectEventTaskPool
  {
    /// <summary>
    /// Created and started by Start; Stop signals it and then aborts it.
    /// </summary>
    private static Thread _worker;
    /// <summary>
    /// Set only by Stop, which then signals the event, so a worker that was waiting reads it as
    /// soon as it wakes.
    /// </summary>
    private static bool _stopWorking;
    /// <summary>
    /// Runs one batch per pass of its loop. suspendProjectEvents is true only when
    /// the previous batch drained its format work, so SuspendProjectEvents is not called twice
    /// without a ResumeProjectEvents in between.
    /// </summary>
    private static void ObserveIncomingProjectEvents(object suspendProjectEvents)
    {
      // One pass per batch; the loop ends when Stop's flag is seen, when Connect.Closed is true
      // after a pass, or when the thread is aborted.
      while(true)
      {
        // Records whether events arrived while this batch was replayed; it decides both the drain
        // below and the suspend argument for the next pass.
        var documentWrapperDidBeginUpdateProjectEvents = false;
        try
        {
          // Blocks only when nothing is queued; an event queued after the check leaves the
          // AutoResetEvent signaled, so the wait returns at once.
          if(_incomingProjectEvents.Count == 0)
            _workerResetEvent.WaitOne();

          // Checked before any queue is touched, so a wake caused by Stop does no batch work.
          if(_stopWorking)
            return;

          CollectIncomingProjectEvents();
          // Adds and removals are paired as renames only within one batch; clearing here keeps an
          // add from an earlier batch from being paired with a later removal.
          _personsAddedInBatch.Clear();

          // Example: pass 1 suspends and new events arrive during replay, so the next argument is
          // false; pass 2 does not suspend again; pass 2 ends with an empty queue, drains and
          // resumes; pass 3 suspends once more.
          if((bool)suspendProjectEvents && WordEngine.DocumentWrappers != null)
            WordEngine.ExecuteAction(WordEngine.DocumentWrappers.SuspendProjectEvents);

          ReproduceProjectEvents();
          // A non-empty queue here also means the next pass skips the blocking wait and starts the
          // next batch straight away.
          documentWrapperDidBeginUpdateProjectEvents = _incomingProjectEvents.Count > 0;

          // Flush any deferred work (format publications, pane refreshes) only when
          // the queue is empty, so format work is always last in this batch.
          if(!documentWrapperDidBeginUpdateProjectEvents && WordEngine.DocumentWrappers != null)
            DrainPendingPublicationWork();
        }
        catch(ThreadAbortException) { }
        catch(Exception ex)
        {
          // Any other exception is logged and the worker goes on with the next batch.
          Telemetry.TrackException(ex, SeverityLevel.Error);
        }

        // Checked after every pass, including a pass that threw, so the worker exits once the
        // add-in reports it is closed.
        if(Connect.Closed)
          return;

        // True only after a pass that drained and resumed, which keeps each suspend matched by one
        // resume.
        suspendProjectEvents = !documentWrapperDidBeginUpdateProjectEvents;
      }
    }

    /// <summary>
    /// Waits in 200 ms steps until the backlog count stays the same across one step, then moves the
    /// whole backlog. Example: the count is 3, two events arrive during the wait, 5 differs from 3
    /// so the loop repeats; the next step sees 5 again and ends, and five records move. Each
    /// enqueue signals the event, which ends the current step early, so a steady stream of events
    /// keeps this loop waiting.
    /// </summary>
    private static void CollectIncomingProjectEvents()
    {
      var count = 0;
      do
      {
        count = _incomingProjectEvents.Count;
        _workerResetEvent.WaitOne(200);
      }
      while(count != _incomingProjectEvents.Count);

      // Moves records until the queue is empty, including any queued while this loop runs; this is
      // the only place the incoming queue is dequeued.
      while(_incomingProjectEvents.Any())
      {
        _incomingProjectEvents.TryDequeue(out var sourceObject);
        _executingProjectEvents.Enqueue(sourceObject);
      }
    }

    /// <summary>
    /// Runs three queues in a fixed order: format, reload-and-format, then pane refresh. The
    /// processedFormat set makes each wrapper format at most once across the first two queues; a
    /// wrapper found in both is formatted from the first and skipped in the second, so its sync
    /// step does not run in that drain. Pane refreshes are not deduplicated here.
    /// </summary>
    private static void DrainPendingPublicationWork()
    {
      // Resume comes before any formatting and pairs with the suspend made on the first pass of
      // this run of batches.
      WordEngine.ExecuteAction(WordEngine.DocumentWrappers.ResumeProjectEvents);

      var processedFormat = new HashSet<DocumentWrapper>();

      while(_pendingFormatPublications.Count > 0)
      {
        var dw = _pendingFormatPublications.Dequeue();

        if(processedFormat.Add(dw))
          dw.FormatPublication(false);
      }

      while(_pendingReloadAndFormatPublications.Count > 0)
      {
        var dw = _pendingReloadAndFormatPublications.Dequeue();

        if(processedFormat.Add(dw))
        {
          // Only wrappers queued by person, publisher, periodical and series-title changes land in
          // this queue, and they sync with the lookup project before formatting.
          WordEngine.ExecuteAction(() => dw.Publication.SyncWithLookupProject());
          dw.FormatPublication(false);
        }
      }

      while(_pendingPaneRefreshes.Count > 0)
      {
        var dw = _pendingPaneRefreshes.Dequeue();
        // Each refresh runs through WordEngine.ExecuteAction, one call per queued wrapper.
        WordEngine.ExecuteAction(dw.RequestProjectDataRefresh);
      }
    }

    /// <summary>
    /// Stores the raw event args with a string that later code uses as the project connection
    /// string; the worker routes the record by the args' runtime type. A failed enqueue is logged
    /// and the event is lost.
    /// </summary>
    internal static void QueueProjectEvent(object eventArgs, string projectFileName)
    {
      try
      {
        _incomingProjectEvents.Enqueue(new KeyValuePair<object, string>(eventArgs, projectFileName));
        _workerResetEvent.Set();
      }
      catch(Exception ex)
      {
        Telemetry.TrackException(ex, SeverityLevel.Warning);
      }
    }

    /// <summary>
    /// Queue a Reference that was cloned during an edit session.
    /// Uses a sentinel so the worker can update open document wrappers.
    /// </summary>
    internal static void QueueReferencePropertyChanged(Reference reference, string projectConnectionString)
    {
      try
      {
        var sentinel = new ReferencePropertyChangedSentinel(reference, projectConnectionString);
        // The connection string is kept both in the sentinel, which the replay reads, and as the
        // record's value.
        _incomingProjectEvents.Enqueue(new KeyValuePair<object, string>(sentinel, projectConnectionString));
        _workerResetEvent.Set();
      }
      catch(Exception ex)
      {
        Telemetry.TrackException(ex, SeverityLevel.Warning);
      }
    }

    // Queue a KnowledgeItem that was cloned during an edit session.
    // Uses the same sentinel mechanism as Reference so the worker pool can apply it
    // to the publication clone and trigger a visual refresh.
    internal static void QueueKnowledgeItemPropertyChanged(KnowledgeItem freshKi, string projectConnectionString)
    {
      try
      {
        var sentinel = new KnowledgeItemPropertyChangedSentinel(freshKi, projectConnectionString);
        _incomingProjectEvents.Enqueue(new KeyValuePair<object, string>(sentinel, projectConnectionString));
        _workerResetEvent.Set();
      }
      catch(Exception ex)
      {
        Telemetry.TrackException(ex, SeverityLevel.Warning);
      }
    }

    /// <summary>
    /// Carries an edited reference to the worker; ReproduceProjectEvents tests for this type before
    /// its generic check.
    /// </summary>
    internal class ReferencePropertyChangedSentinel
    {
      public Reference FreshReference { get; }
      public string ConnectionString { get; }

      public ReferencePropertyChangedSentinel(Reference reference, string connectionString)
      {
        FreshReference  = reference;
        ConnectionString = connectionString;
      }
    }

    /// <summary>
    /// Carries an edited knowledge item to the worker, recognized by type in the same way.
    /// </summary>
    internal class KnowledgeItemPropertyChangedSentinel
    {
      public KnowledgeItem FreshKnowledgeItem { get; }
      public string ConnectionString { get; }

      public KnowledgeItemPropertyChangedSentinel(KnowledgeItem ki, string connectionString)
      {
        FreshKnowledgeItem = ki;
        ConnectionString   = connectionString;
      }
    }

    /// <summary>
    /// Replays records in FIFO order. Sentinels are tested first, any other generic args type is
    /// treated as a collection change, ProjectCategoriesEventArgs comes last, and records of any
    /// other type are dequeued and dropped. One try wraps the loop, so an exception stops it and
    /// the remaining records stay queued for the next batch.
    /// </summary>
    private static void ReproduceProjectEvents()
    {
      if(_executingProjectEvents.Count > 0)
      {
        try
        {
          while(_executingProjectEvents.Any())
          {
            var record = _executingProjectEvents.Dequeue();

            if(record.Key is ReferencePropertyChangedSentinel refSentinel)
            {
              ReproduceReferencePropertyChanged(refSentinel);
              continue;
            }
            if(record.Key is KnowledgeItemPropertyChangedSentinel kiSentinel)
            {
              ReproduceKnowledgeItemPropertyChanged(kiSentinel);
              continue;
            }
            // Sentinels are non-generic and already handled, so this sees only generic args; a
            // generic type that does not implement ICollectionChangedEventArgs throws on this cast
            // and is caught below.
            if(record.Key.GetType().IsGenericType)
            {
              ReproduceProjectEvent((ICollectionChangedEventArgs)record.Key, record.Value);
              continue;
            }
            if(record.Key is ProjectCategoriesEventArgs)
            {
              ReproduceProjectEvent((ProjectCategoriesEventArgs)record.Key, record.Value);
            }
          }
        }
        catch(Exception ex)
        {
          Telemetry.TrackException(ex, SeverityLevel.Error);
        }
      }
    }

    // For every open document wrapper that uses the same project, updates the
    // publication's and the project's clone of the reference and queues a format run.
    private static void ReproduceReferencePropertyChanged(ReferencePropertyChangedSentinel sentinel)
    {
      // Work runs through WordEngine.ExecuteAction; a null reference or a connection string with
      // no open project ends it without changes.
      WordEngine.ExecuteAction(() =>
      {
        try
        {
          var freshRef = sentinel.FreshReference;
          if(freshRef == null)
            return;

          Telemetry.TrackTrace($"ReproduceReferencePropertyChanged ref={freshRef.Id}", SeverityLevel.Verbose);

          var knownProject = GarvetroBridge.GetOpenProjectByConnectionString(sentinel.ConnectionString);
          if(knownProject == null)
            return;

          foreach(var documentWrapper in WordEngine.DocumentWrappers)
            ApplyReferenceChangeToDocumentWrapper(documentWrapper, freshRef, knownProject);
        }
        catch(Exception ex)
        {
          Telemetry.TrackException(ex, SeverityLevel.Warning);
        }
      });
    }

    /// <summary>
    /// Skips wrappers on other projects or with no publication. The publication's copy is replaced
    /// only when the publication has Word placeholders; the project's copy is then replaced unless
    /// it is that same object, already done. Example: both lookups return one object and
    /// placeholders exist, so one replace runs; with no placeholders the project copy is still
    /// replaced. A format run is queued only when the project copy exists and the wrapper is in
    /// neither format queue.
    /// </summary>
    private static void ApplyReferenceChangeToDocumentWrapper(DocumentWrapper documentWrapper, Reference freshRef, KnownProject knownProject)
    {
      if(documentWrapper.KnownProject == null || !KnownProjectUtility.EqualsEx(documentWrapper.KnownProject, knownProject))
        return;

      if(documentWrapper.Publication == null)
        return;

      var pubRef     = documentWrapper.Publication.Project.References.FindIdOrStaticId(freshRef.Id);
      var projectRef = documentWrapper.Project?.References?.FindIdOrStaticId(freshRef.Id);

      // The ref flag from ReplaceContentByEditItem is not read afterwards.
      var plainArgsDummy = false;
      var projectUpdated = false;

      if(documentWrapper.Publication.WordPlaceholders.Count > 0 && pubRef != null)
      {
        pubRef.ReplaceContentByEditItem(freshRef, ref plainArgsDummy);
        projectUpdated = true;
      }

      var dummy2 = false;

      if(projectRef != null && (!ReferenceEquals(projectRef, pubRef) || !projectUpdated))
        projectRef.ReplaceContentByEditItem(freshRef, ref dummy2);

      if(projectRef != null &&
         !_pendingFormatPublications.Contains(documentWrapper) &&
         !_pendingReloadAndFormatPublications.Contains(documentWrapper))
        _pendingFormatPublications.Enqueue(documentWrapper);
    }

    // Updates the project's and the publication's clone of the KnowledgeItem
    // from the edit-session clone.
    private static void ReproduceKnowledgeItemPropertyChanged(KnowledgeItemPropertyChangedSentinel sentinel)
    {
      // Same flow as the reference sentinel: a null item or an unknown connection string ends the
      // work, otherwise every open wrapper is offered the change.
      WordEngine.ExecuteAction(() =>
      {
        try
        {
          var freshKi = sentinel.FreshKnowledgeItem;
          if(freshKi == null)
            return;

          var knownProject = GarvetroBridge.GetOpenProjectByConnectionString(sentinel.ConnectionString);
          if(knownProject == null)
            return;

          foreach(var documentWrapper in WordEngine.DocumentWrappers)
            ApplyKnowledgeItemChangeToDocumentWrapper(documentWrapper, freshKi, knownProject);
        }
        catch(Exception ex)
        {
          Telemetry.TrackException(ex, SeverityLevel.Warning);
        }
      });
    }

    /// <summary>
    /// Skips wrappers on other projects or without a publication. The publication copy is replaced
    /// only when it is a different object from the project copy. Format and pane work are queued
    /// only when the project copy exists and the item is not a DocumentHighlight.
    /// </summary>
    private static void ApplyKnowledgeItemChangeToDocumentWrapper(DocumentWrapper documentWrapper, KnowledgeItem freshKi, KnownProject knownProject)
    {
      if(documentWrapper.KnownProject == null || !KnownProjectUtility.EqualsEx(documentWrapper.KnownProject, knownProject))
        return;

      if(documentWrapper.Publication == null)
        return;

      // Update the project's clone so new quotes use the right type
      var projectKi     = documentWrapper.Project?.AllKnowledgeItems?.FindIdOrStaticId(freshKi.Id);
      // Compared before the project copy is overwritten; after the replace both would match and no
      // pane rebuild would ever be queued.
      var needsPaneRebuild = projectKi != null && RequiresPaneRebuild(projectKi, freshKi);
      bool dummyKi;
      if(projectKi != null)
        projectKi.ReplaceContentByEditItem(freshKi, out dummyKi);

      // Update the publication's clone
      var pubKi = documentWrapper.Publication.Project?.AllKnowledgeItems?.FindIdOrStaticId(freshKi.Id);
      if(pubKi != null && !ReferenceEquals(pubKi, projectKi))
        pubKi.ReplaceContentByEditItem(freshKi, out dummyKi);

      // Yellow highlights never change visible bibliography and must not publish.
      if(projectKi != null &&
         !IsYellowHighlight(freshKi) &&
         !_pendingFormatPublications.Contains(documentWrapper) &&
         !_pendingReloadAndFormatPublications.Contains(documentWrapper))
        _pendingFormatPublications.Enqueue(documentWrapper);

      // If the KI's Reference, categories, or keywords changed, the pane must be rebuilt
      // to show/hide the correct buttons.
      if(needsPaneRebuild && !IsYellowHighlight(freshKi) && !_pendingPaneRefreshes.Contains(documentWrapper))
        _pendingPaneRefreshes.Enqueue(documentWrapper);
    }

    /// <summary>
    /// Returns true when the edited KI has a different quotation type, kind, Reference binding,
    /// category set, or keyword set than the project's existing KI — meaning the pane must be rebuilt.
    /// </summary>
    private static bool RequiresPaneRebuild(KnowledgeItem current, KnowledgeItem fresh)
    {
      // A missing item on either side counts as a change.
      if(current == null || fresh == null)
        return true;

      // Quote type changed  → pane must show/hide buttons differently
      if(!(current.QuotationType == fresh.QuotationType))
        return true;

      // Kind changed (Quotation ↔ Thought)
      if(!(current.KnowledgeItemType == fresh.KnowledgeItemType))
        return true;

      // Reference assignment changed
      var currentRefId = current.Reference == null ? Guid.Empty : current.Reference.Id;
      // An unset reference and a reference whose id is Guid.Empty both map to Guid.Empty and
      // compare as equal.
      var freshRefId   = fresh.Reference    == null ? Guid.Empty : fresh.Reference.Id;
      if(currentRefId != freshRefId)
        return true;

      // Categories changed
      if(!SameEntities(current.Categories, fresh.Categories))
        return true;

      // Keywords changed
      if(!SameEntities(current.Keywords,   fresh.Keywords))
        return true;

      // Any other property change keeps the existing pane; only formatting may be queued.
      return false;
    }

    /// <summary>
    /// Compares ids in order, so [A, B] against [B, A] is a change. Two nulls are equal; null
    /// against any list, even an empty one, is a change.
    /// </summary>
    private static bool SameEntities(IEnumerable<GarvetroEntity> left, IEnumerable<GarvetroEntity> right)
    {
      if(left == null || right == null)
        return ReferenceEquals(left, right);

      return left.Select(item => item.Id).SequenceEqual(right.Select(item => item.Id));
    }

    /// <summary>
    /// Chosen for generic collection-change args; the replay runs through WordEngine.ExecuteAction.
    /// </summary>
    private static void ReproduceProjectEvent(ICollectionChangedEventArgs e, string projectConnectionString)
    {
      WordEngine.ExecuteAction(() =>
      {
        ReproduceProjectEventSave(e, projectConnectionString);
      });
    }

    /// <summary>
    /// Numbers each collection event that reaches dispatch, so the verbose traces show the order of
    /// replays.
    /// </summary>
    private static int _collectionChangedCounter = 0;

    /// <summary>
    /// Resolves the event's item type, finds the wrappers on the same project and dispatches;
    /// events with no records, no open wrappers, an unknown project or no matching wrapper end
    /// early.
    /// </summary>
    private static void ReproduceProjectEventSave(ICollectionChangedEventArgs e, string projectConnectionString)
    {
      // Runs before every replay, including ones that return early below.
      ClonePool.Reset();
      try
      {
        if(!e.Records.Any())
        {
          Telemetry.TrackTrace("e.Records.Any == false", SeverityLevel.Warning);
          return;
        }
        // The generic argument of the first record's runtime type selects the handler for the
        // whole event.
        var type = e.Records.First().GetType().GetGenericArguments()[0];

        // Known-project changes go to the settings list and need no open document.
        if(type == typeof(KnownProject))
        {
          WordEngine.GarvetroEngine.Settings.General.KnownProjects.ReproduceCollectionChange(e as CollectionChangedEventArgs<KnownProject>);
          return;
        }

        if(WordEngine.DocumentWrappers == null)
          return;

        var knownProject = GarvetroBridge.GetOpenProjectByConnectionString(projectConnectionString);

        if(knownProject == null)
        {
          Telemetry.TrackTrace("KnownProject not found", SeverityLevel.Warning, (nameof(projectConnectionString), projectConnectionString));
          return;
        }

        // Collects every wrapper on this project; project-level replays go once through the first
        // wrapper's Project, while publication updates loop over the whole list.
        var documentWrappers = new List<DocumentWrapper>();

        foreach(var item in WordEngine.DocumentWrappers)
        {
          if(item.KnownProject == null)
            continue;

          if(KnownProjectUtility.EqualsEx(item.KnownProject, knownProject))
            documentWrappers.Add(item);
        }

        if(!documentWrappers.Any())
          return;

        var documentWrapper = documentWrappers.First();
        // The counter value is read before it is incremented, so the first logged event is
        // numbered 0.
        var logDescription = string.Format("{0}: {1} : {2}", _collectionChangedCounter, e.ToString(), type.Name);
        _collectionChangedCounter++;
        Telemetry.TrackTrace("ReproduceProjectEvent:" + logDescription, SeverityLevel.Verbose);

        try
        {
          DispatchCollectionChangedEvent(e, type, documentWrappers, documentWrapper, projectConnectionString);
        }
        catch(Exception logException)
        {
          // The failure is logged with the first wrapper's project type appended to the
          // description, and replay goes on with the next record.
          logDescription += "\r\nProjectType: " + documentWrapper.Project.ProjectType.ToString();
          Telemetry.TrackException(logException, SeverityLevel.Error, ExceptionFlow.Eat, ("Description", logDescription));
        }
      }
      catch(ApplicationException ex)
      {
        // An ApplicationException is logged only by its message as a warning trace; any other
        // exception is logged in full.
        Telemetry.TrackTrace(ex.Message, SeverityLevel.Warning);
      }
      catch(Exception ex)
      {
        Telemetry.TrackException(ex, SeverityLevel.Warning);
      }
    }

    /// <summary>
    /// Routes a collection-changed event to the appropriate per-type handler.
    /// Each branch handles propagation to affected document wrappers and any publication refresh; shared helpers
    /// keep state that needs to travel across branches (e.g. <see cref="_personsAddedInBatch"/>).
    /// </summary>
    private static void DispatchCollectionChangedEvent(ICollectionChangedEventArgs e, Type type, List<DocumentWrapper> affectedWrappers, DocumentWrapper documentWrapper, string projectConnectionString)
    {
      // Item types not listed here are ignored; Keyword and Group changes update only the project
      // copy and queue no formatting.
      if(type == typeof(Reference))
        HandleReferenceCollectionChanged(e, affectedWrappers, documentWrapper);
      else if(type == typeof(KnowledgeItem))
        HandleKnowledgeItemCollectionChanged(e, affectedWrappers, documentWrapper);
      else if(type == typeof(Keyword))
        documentWrapper.Project.Keywords.ReproduceCollectionChange(e as CollectionChangedEventArgs<Keyword>);
      else if(type == typeof(Group))
        documentWrapper.Project.Groups.ReproduceCollectionChange(e as CollectionChangedEventArgs<Group>);
      else if(type == typeof(Person))
        HandlePersonCollectionChanged(e, affectedWrappers, documentWrapper, projectConnectionString);
      else if(type == typeof(Publisher))
        HandlePublisherCollectionChanged(e, affectedWrappers, documentWrapper);
      else if(type == typeof(Periodical))
        HandlePeriodicalCollectionChanged(e, affectedWrappers, documentWrapper);
      else if(type == typeof(SeriesTitle))
        HandleSeriesTitleCollectionChanged(e, affectedWrappers, documentWrapper);
      else if(type == typeof(EntityLink))
        HandleEntityLinkCollectionChanged(e, documentWrapper);
      else if(type == typeof(Annotation))
        HandleAnnotationCollectionChanged(e, documentWrapper);
    }

    /// <summary>
    /// On Add the static-id swap runs before the project replay and before new references are added
    /// to publications; a reference swapped in there is then found by id and is not added a second
    /// time. A Remove updates only the project copy.
    /// </summary>
    private static void HandleReferenceCollectionChanged(ICollectionChangedEventArgs e, List<DocumentWrapper> affectedWrappers, DocumentWrapper documentWrapper)
    {
      // Sync pubRef.StaticIds so all citing KIs (which compare their ref.StaticIds against
      // publication refs) can find the updated reference after a Duplicate.
      if(e.ChangeType == CollectionChangeType.Add)
        HandleReferenceStaticIdSync(e, affectedWrappers);

      documentWrapper.Project.References.ReproduceCollectionChange(e as CollectionChangedEventArgs<Reference>);

      if(e.ChangeType == CollectionChangeType.Change)
        HandleReferenceItemsChangedPropagation(e, affectedWrappers);
      else if(e.ChangeType == CollectionChangeType.Add)
        HandleReferenceItemsAddedPropagation(e, affectedWrappers);
    }

    private static void HandleReferenceStaticIdSync(ICollectionChangedEventArgs e, List<DocumentWrapper> affectedWrappers)
    {
      // Each added reference is matched against publications by each of its static ids; references
      // without static ids are skipped.
      foreach(Reference reference in e.Records.Select(i => i.Item as Reference))
      {
        if(reference.StaticIds == null || !reference.StaticIds.Any())
          continue;

        foreach(var staticId in reference.StaticIds)
        {
          foreach(var dw in affectedWrappers)
          {
            // A match is removed and the added reference is put in its place, so publication
            // lookups by the old static id find the new one.
            var pubRef = dw.Publication?.Project.References.FindIdOrStaticId(staticId);
            if(pubRef != null)
            {
              dw.Publication.Project.References.Remove(pubRef);
              dw.Publication.AddReference(reference);
            }
          }
        }
      }
    }

    /// <summary>
    /// Cleans up each changed reference, replays the change into every publication, and queues
    /// formatting unless every record was triggered only by quotations, keywords or tasks.
    /// </summary>
    private static void HandleReferenceItemsChangedPropagation(ICollectionChangedEventArgs e, List<DocumentWrapper> affectedWrappers)
    {
      foreach(var record in e.Records)
      {
        if(!(record.Item is Reference changedReference))
          continue;

        // Runs on every changed reference before any publication replay.
        WordReferenceUtility.CleanUpForPublication(changedReference, null);
      }

      // Example: one record triggered by Keywords and one by a reset give false, so formatting is
      // queued; an empty record list also gives false.
      var formattingIrrelevant =
        e.Records.Any() &&
        e.Records.All(record => IsFormattingIrrelevant(record.Trigger));

      foreach(var documentWrapper in affectedWrappers)
      {
        // Replays without creating change records; a wrapper with no publication yields false and
        // queues nothing.
        var isChanged = documentWrapper.Publication?.Project.References.ReproduceCollectionChange(e as CollectionChangedEventArgs<Reference>, ReproduceCollectionChangeOption.DoNotCreateChangeRecords) ?? false;
        if(isChanged && !formattingIrrelevant && documentWrapper.Publication != null && !_pendingFormatPublications.Contains(documentWrapper))
          _pendingFormatPublications.Enqueue(documentWrapper);
      }
    }

    /// <summary>
    /// A null trigger or a reset counts as relevant to formatting.
    /// </summary>
    private static bool IsFormattingIrrelevant(IPropertyChangedEventArgs trigger)
      => (trigger != null
          && !trigger.IsReset
          && (ReferenceEquals(trigger.Property, ReferencePropertyDescriptor.Quotations)
              || ReferenceEquals(trigger.Property, ReferencePropertyDescriptor.Keywords)
              || ReferenceEquals(trigger.Property, ReferencePropertyDescriptor.Tasks)));

    /// <summary>
    /// Adds references the publication lacks by id or static id, cleaning each up first; a format
    /// run is queued only if something was added and the publication has Word placeholders.
    /// </summary>
    private static void HandleReferenceItemsAddedPropagation(ICollectionChangedEventArgs e, List<DocumentWrapper> affectedWrappers)
    {
      foreach(var documentWrapper in affectedWrappers)
      {
        var referencesAdded = false;

        foreach(var record in e.Records)
        {
          if(!(record.Item is Reference reference))
            continue;

          if(documentWrapper.Publication == null || documentWrapper.Publication.Project.References.FindIdOrStaticId(reference.Id) != null)
            continue;

          referencesAdded = true;
          WordReferenceUtility.CleanUpForPublication(reference, null);
          documentWrapper.Publication.AddReference(reference);
        }

        if(referencesAdded && documentWrapper.Publication != null && documentWrapper.Publication.WordPlaceholders.Count > 0 && !_pendingFormatPublications.Contains(documentWrapper) && !_pendingReloadAndFormatPublications.Contains(documentWrapper))
          _pendingFormatPublications.Enqueue(documentWrapper);
      }
    }

    /// <summary>
    /// Replays the change to the project copy and to each publication, then queues formatting by
    /// kind of change.
    /// </summary>
    private static void HandleKnowledgeItemCollectionChanged(ICollectionChangedEventArgs e, List<DocumentWrapper> affectedWrappers, DocumentWrapper documentWrapper)
    {
      documentWrapper.Project.AllKnowledgeItems.ReproduceCollectionChange(e as CollectionChangedEventArgs<KnowledgeItem>);

      // Runs after the project replay, so items the replay already placed in the project are found
      // and skipped.
      if(e.ChangeType == CollectionChangeType.Add)
        AddReferencedKnowledgeItemToProject(e, documentWrapper);

      // Yellow highlights are internal review/search markup.
      // They never change visible bibliography output.
      var formatRelevantRecords    = e.Records.Where(record => !IsYellowHighlight(record.Item as KnowledgeItem));
      // PDF highlights are not considered when new knowledge items are added.
      var referenceRelevantRecords = e.Records.Where(record => !IsPdfHighlight(record.Item as KnowledgeItem));

      foreach(var dw in affectedWrappers)
      {
        dw.Publication?.Project.AllKnowledgeItems.ReproduceCollectionChange(e as CollectionChangedEventArgs<KnowledgeItem>);

        // Example: adding a DocumentHighlight item with a reference queues nothing, while adding
        // an ordinary quotation with a reference queues a format run; a Change queues only when
        // some record is not a DocumentHighlight.
        var enqueueFormat =
          (e.ChangeType == CollectionChangeType.Change &&
            dw.Publication != null &&
            formatRelevantRecords.Any()) ||
          (e.ChangeType == CollectionChangeType.Add &&
            referenceRelevantRecords.Any(r => (r.Item as KnowledgeItem)?.Reference != null));

        if(enqueueFormat &&
           !_pendingFormatPublications.Contains(dw) &&
           !_pendingReloadAndFormatPublications.Contains(dw))
          _pendingFormatPublications.Enqueue(dw);
      }
    }

    /// <summary>
    /// Adds to Thoughts a same-id clone of each added item that has a reference, is not yet in the
    /// project, and whose reference has an empty id or is not among the project's references by id.
    /// </summary>
    private static void AddReferencedKnowledgeItemToProject(ICollectionChangedEventArgs e, DocumentWrapper documentWrapper)
    {
      foreach(var record in e.Records)
      {
        if(!(record.Item is KnowledgeItem knowledgeItem) || knowledgeItem.Reference == null)
          continue;

        if(documentWrapper.Project.AllKnowledgeItems.FindIdOrStaticId(knowledgeItem.Id) != null)
          continue;

        if(knowledgeItem.Reference.Id != Guid.Empty && documentWrapper.Project.References.FindId(knowledgeItem.Reference.Id) != null)
          continue;

        var clonedKnowledgeItem = knowledgeItem.Clone(documentWrapper.Project, GarvetroEntityCloneOptions.RetainOriginalId);
        documentWrapper.Project.Thoughts.Add(clonedKnowledgeItem);
      }
    }

    /// <summary>
    /// PDF highlights are either Document Highlights (5) or Free Highlights (6).
    /// </summary>
    private static bool IsPdfHighlight(KnowledgeItem knowledgeItem)
      => knowledgeItem != null && (knowledgeItem.QuotationType == QuotationType.DocumentHighlight || knowledgeItem.QuotationType == QuotationType.FreeHighlight);

    /// <summary>
    /// The yellow highlight (QuotationType == 5) is internal review and search markup.
    /// It never affects bibliography output.
    /// </summary>
    private static bool IsYellowHighlight(KnowledgeItem knowledgeItem)
      => knowledgeItem != null && knowledgeItem.QuotationType == QuotationType.DocumentHighlight;

    /// <summary>
    /// Adds and other changes replay straight to the project copy; removals go through rename
    /// handling. Change, Add and Remove then queue a reload-and-format; other change types queue
    /// nothing.
    /// </summary>
    private static void HandlePersonCollectionChanged(ICollectionChangedEventArgs e, List<DocumentWrapper> affectedWrappers, DocumentWrapper documentWrapper, string projectConnectionString)
    {
      if(e.ChangeType == CollectionChangeType.Add)
      {
        // Persons are tracked by ID in _personsAddedInBatch so a following removal
        // in the same batch can be recognised as a rename.
        documentWrapper.Project.Persons.ReproduceCollectionChange(e as CollectionChangedEventArgs<Person>);
        foreach(var record in e.Records)
        {
          // Records each added id with its project so a later removal in the same batch can pair
          // with it.
          if(record.Item is Person addedPerson)
            _personsAddedInBatch.Add((addedPerson.Id, projectConnectionString));
        }
      }
      else if(e.ChangeType == CollectionChangeType.Remove)
      {
        HandlePersonDeletedCollectionChanged(e, documentWrapper, projectConnectionString);
      }
      else
      {
        documentWrapper.Project.Persons.ReproduceCollectionChange(e as CollectionChangedEventArgs<Person>);
      }

      // Enqueue affected documents for a full reload + FormatPublication so all placeholders
      // reflect the added, changed or removed person.
      if(e.ChangeType == CollectionChangeType.Change ||
         e.ChangeType == CollectionChangeType.Add ||
         e.ChangeType == CollectionChangeType.Remove)
      {
        EnqueueAffectedWrappersForPersonReload(affectedWrappers);
      }
    }

    /// <summary>
    /// Wrappers already in either format queue are not queued again, so one waiting for plain
    /// formatting is not moved to the reload queue.
    /// </summary>
    private static void EnqueueAffectedWrappersForPersonReload(List<DocumentWrapper> affectedWrappers)
    {
      foreach(var documentWrapper in affectedWrappers)
      {
        if(documentWrapper.Publication != null && documentWrapper.Publication.WordPlaceholders.Count > 0
            && !_pendingReloadAndFormatPublications.Contains(documentWrapper) && !_pendingFormatPublications.Contains(documentWrapper))
          _pendingReloadAndFormatPublications.Enqueue(documentWrapper);
      }
    }

    // Applies a person removal to the project. When exactly one person was added and one
    // removed for the same project in this batch (a rename), the references that pointed
    // to the removed person are re-linked to the added one.
    private static void HandlePersonDeletedCollectionChanged(ICollectionChangedEventArgs e, DocumentWrapper documentWrapper, string projectConnectionString)
    {
      // Only this project's adds from the current batch; the worker clears the list before each
      // batch.
      var personsAddedInBatch = _personsAddedInBatch.Where(p => p.projectConnectionString == projectConnectionString).ToList();
      var personsRemovedInBatch = e.Records.Where(r => r.Item is Person).ToList();

      // Example: the batch adds P2 and then this event removes P1, both for the same project, so
      // the counts are 1 and 1 and it is a rename; two removals in one event are not.
      var isRenamePattern = personsAddedInBatch.Count == 1 && personsRemovedInBatch.Count == 1;

      // Phase 1 — identify affected references BEFORE applying removal.
      // Each tuple: (projectReference, newPerson, collectionName, originalIndex)
      var personRefixMap = new List<(Reference reference, Person newPerson, string collection, int originalIndex)>();

      // Runs only in the rename case, which means at most one iteration.
      foreach(ICollectionChangeRecord record in isRenamePattern ? personsRemovedInBatch : Enumerable.Empty<ICollectionChangeRecord>())
      {
        var deletedPersonId = (record.Item as Person)?.Id ?? Guid.Empty;
        if(deletedPersonId == Guid.Empty)
          continue;

        // Safe to index because the rename case requires exactly one add.
        var pairedAdd = personsAddedInBatch[0]; // exactly one add, one remove
        if(pairedAdd.personId == Guid.Empty)
          continue;

        // The new person must already be in the project copy, which the earlier Add replay in this
        // batch put there.
        var projectPerson = documentWrapper.Project.Persons.FindId(pairedAdd.personId);
        if(projectPerson == null)
          continue;

        // Scans before the removal is replayed, so it reads the references' person lists as they
        // were.
        BuildPersonRefixMap(documentWrapper, deletedPersonId, projectPerson, personRefixMap);
      }

      // Cleared whether or not a rename was found, so one add pairs with at most one removal.
      _personsAddedInBatch.RemoveAll(p => p.projectConnectionString == projectConnectionString);

      // Phase 2 — apply removal to keep in-memory project in sync.
      documentWrapper.Project.Persons.ReproduceCollectionChange(e as CollectionChangedEventArgs<Person>);

      // Phase 3 — re-link affected references to the new person.
      foreach(var (affectedRef, newPerson, collection, originalIndex) in personRefixMap)
      {
        // A failed relink is logged and the remaining entries still run.
        try { RelinkPersonToReference(affectedRef, newPerson, collection, originalIndex); }
        catch(Exception ex) { Telemetry.TrackException(ex, SeverityLevel.Warning); }
      }

      // The count is zero whenever no rename was found.
      Telemetry.TrackTrace($"PersonRename: relinked {personRefixMap.Count} ref(s) to new person", SeverityLevel.Verbose);
    }

    /// <summary>
    /// Builds a map of (reference, newPerson, collection, originalIndex) for every
    /// reference in the project that references deletedPersonId in any name collection.
    /// </summary>
    private static void BuildPersonRefixMap(DocumentWrapper documentWrapper, Guid deletedPersonId, Person newPerson, List<(Reference reference, Person newPerson, string collection, int originalIndex)> personRefixMap)
    {
      // Example: reference R with Authors [P0, P1] and P1 removed gives (R, P2, "Authors", 1). The
      // index counts only Person entries and is the first match; a reference can yield up to five
      // entries, one per list.
      foreach(Reference projectReference in documentWrapper.Project.References)
      {
        var authorList = projectReference.Authors.OfType<Person>().ToList();
        var authorIdx  = authorList.FindIndex(a => a.Id == deletedPersonId);
        if(authorIdx >= 0) personRefixMap.Add((projectReference, newPerson, "Authors", authorIdx));

        var editorList = projectReference.Editors.OfType<Person>().ToList();
        var editorIdx  = editorList.FindIndex(a => a.Id == deletedPersonId);
        if(editorIdx >= 0) personRefixMap.Add((projectReference, newPerson, "Editors", editorIdx));

        var collabList = projectReference.Collaborators.OfType<Person>().ToList();
        var collabIdx  = collabList.FindIndex(a => a.Id == deletedPersonId);
        if(collabIdx >= 0) personRefixMap.Add((projectReference, newPerson, "Collaborators", collabIdx));

        var transList  = projectReference.Translators.OfType<Person>().ToList();
        var transIdx   = transList.FindIndex(a => a.Id == deletedPersonId);
        if(transIdx >= 0) personRefixMap.Add((projectReference, newPerson, "Translators", transIdx));

        var otherList  = projectReference.OthersInvolved.OfType<Person>().ToList();
        var otherIdx   = otherList.FindIndex(a => a.Id == deletedPersonId);
        if(otherIdx >= 0) personRefixMap.Add((projectReference, newPerson, "OthersInvolved", otherIdx));
      }
    }

    /// <summary>
    /// Inserts newPerson at the original index in the specified collection of affectedRef
    /// wherever it is not already present.
    /// </summary>
    private static void RelinkPersonToReference(Reference affectedRef, Person newPerson, string collection, int originalIndex)
    {
      // A collection name outside these five cases leaves the reference unchanged; the new person
      // is inserted only if no Person with its id is already in that list.
      switch(collection)
      {
        case "Authors":
          if(!affectedRef.Authors.OfType<Person>().Any(a => a.Id == newPerson.Id))
            affectedRef.Authors.Insert(originalIndex, newPerson);
          break;
        case "Editors":
          if(!affectedRef.Editors.OfType<Person>().Any(a => a.Id == newPerson.Id))
            affectedRef.Editors.Insert(originalIndex, newPerson);
          break;
        case "Collaborators":
          if(!affectedRef.Collaborators.OfType<Person>().Any(a => a.Id == newPerson.Id))
            affectedRef.Collaborators.Insert(originalIndex, newPerson);
          break;
        case "Translators":
          if(!affectedRef.Translators.OfType<Person>().Any(a => a.Id == newPerson.Id))
            affectedRef.Translators.Insert(originalIndex, newPerson);
          break;
        case "OthersInvolved":
          if(!affectedRef.OthersInvolved.OfType<Person>().Any(a => a.Id == newPerson.Id))
            affectedRef.OthersInvolved.Insert(originalIndex, newPerson);
          break;
      }
    }

    /// <summary>
    /// A Remove updates only the project copy; Change and Add also queue a reload-and-format for
    /// wrappers whose publication has placeholders.
    /// </summary>
    private static void HandlePublisherCollectionChanged(ICollectionChangedEventArgs e, List<DocumentWrapper> affectedWrappers, DocumentWrapper documentWrapper)
    {
      documentWrapper.Project.Publishers.ReproduceCollectionChange(e as CollectionChangedEventArgs<Publisher>);

      if(e.ChangeType == CollectionChangeType.Change || e.ChangeType == CollectionChangeType.Add)
      {
        foreach(var dw in affectedWrappers)
        {
          if(dw.Publication != null && dw.Publication.WordPlaceholders.Count > 0
              && !_pendingReloadAndFormatPublications.Contains(dw) && !_pendingFormatPublications.Contains(dw))
            _pendingReloadAndFormatPublications.Enqueue(dw);
        }
      }
    }

    /// <summary>
    /// Same rules as publishers: Remove only updates the project copy.
    /// </summary>
    private static void HandlePeriodicalCollectionChanged(ICollectionChangedEventArgs e, List<DocumentWrapper> affectedWrappers, DocumentWrapper documentWrapper)
    {
      documentWrapper.Project.Periodicals.ReproduceCollectionChange(e as CollectionChangedEventArgs<Periodical>);

      if(e.ChangeType == CollectionChangeType.Change || e.ChangeType == CollectionChangeType.Add)
      {
        foreach(var dw in affectedWrappers)
        {
          if(dw.Publication != null && dw.Publication.WordPlaceholders.Count > 0
              && !_pendingReloadAndFormatPublications.Contains(dw) && !_pendingFormatPublications.Contains(dw))
            _pendingReloadAndFormatPublications.Enqueue(dw);
        }
      }
    }

    /// <summary>
    /// Same rules as publishers and periodicals.
    /// </summary>
    private static void HandleSeriesTitleCollectionChanged(ICollectionChangedEventArgs e, List<DocumentWrapper> affectedWrappers, DocumentWrapper documentWrapper)
    {
      documentWrapper.Project.SeriesTitles.ReproduceCollectionChange(e as CollectionChangedEventArgs<SeriesTitle>);

      if(e.ChangeType == CollectionChangeType.Change || e.ChangeType == CollectionChangeType.Add)
      {
        foreach(var dw in affectedWrappers)
        {
          if(dw.Publication != null && dw.Publication.WordPlaceholders.Count > 0
              && !_pendingReloadAndFormatPublications.Contains(dw) && !_pendingFormatPublications.Contains(dw))
            _pendingReloadAndFormatPublications.Enqueue(dw);
        }
      }
    }

    /// <summary>
    /// Add and Remove are always replayed; other change types are skipped when the first record's
    /// link starts or ends on an annotation.
    /// </summary>
    private static void HandleEntityLinkCollectionChanged(ICollectionChangedEventArgs e, DocumentWrapper documentWrapper)
    {
      var typedE = e as CollectionChangedEventArgs<EntityLink>;

      // Skip if records are empty
      if(!typedE.HasRecords)
        return;

      // Skip links that start or end on an Annotation — the Annotation collection
      // handler already manages those clones.
      if(typedE.ChangeType == CollectionChangeType.Change || typedE.ChangeType == CollectionChangeType.Move || typedE.ChangeType == CollectionChangeType.Replace)
      {
        // Only the first record's link is checked.
        if(typedE.Records[0].Item.Source is Annotation || typedE.Records[0].Item.Target is Annotation)
          return;
      }

      documentWrapper.Project.EntityLinks.ReproduceCollectionChange(typedE);
    }

    /// <summary>
    /// Replays annotation adds and removals under the matching location in the project copy; other
    /// change types are ignored.
    /// </summary>
    private static void HandleAnnotationCollectionChanged(ICollectionChangedEventArgs e, DocumentWrapper documentWrapper)
    {
      var typedE = e as CollectionChangedEventArgs<Annotation>;
      foreach(var r in typedE.Records)
      {
        // This event is on the original project, not on the clone!
        var location = documentWrapper.Project.AllLocations.FindId(r.Item.DataContractLocationId.Value);

        // No location -> no reference -> outside our scope
        if(location == null)
          return;

        if(typedE.ChangeType == CollectionChangeType.Add)
        {
          // The clone keeps the original id so later removals can find it by id.
          var annotation = r.Item.Clone(location, GarvetroEntityCloneOptions.RetainOriginalId);

          // Annotations like ImageLocations or GeoCoordinates are already added by the CloneExtension above!
          if(location.Annotations.Any(a => a.Id == annotation.Id))
            continue;

          location.Annotations.Add(annotation);
        }
        else if(e.ChangeType == CollectionChangeType.Remove)
        {
          // Removal looks up the project's clone by the original annotation's id.
          var annotationClone = location.Annotations.FindId(r.Item.Id);
          location.Annotations.Remove(annotationClone);
        }
      }
    }

    /// <summary>
    /// Chosen for category events; the replay runs through WordEngine.ExecuteAction.
    /// </summary>
    private static void ReproduceProjectEvent(ProjectCategoriesEventArgs e, string projectConnectionString)
    {
      WordEngine.ExecuteAction(() =>
      {
        ReproduceProjectEventSave(e, projectConnectionString);
      });
    }

    /// <summary>
    /// Tries the category replay wrapper by wrapper until one succeeds, then queues formatting for
    /// every wrapper on the project even if all attempts failed. Example: W1's replay throws and is
    /// logged, W2 succeeds, W3 is not tried, and W1, W2 and W3 are all queued.
    /// </summary>
    private static void ReproduceProjectEventSave(ProjectCategoriesEventArgs e, string projectConnectionString)
    {
      ClonePool.Reset();
      if(WordEngine.DocumentWrappers == null)
        return;

      var knownProject = GarvetroBridge.GetOpenProjectByConnectionString(projectConnectionString);

      if(knownProject == null)
      {
        Telemetry.TrackTrace("KnownProject not found", SeverityLevel.Verbose, (nameof(projectConnectionString), projectConnectionString));
        return;
      }

      var changeReproduced = false;

      foreach(var documentWrapper in WordEngine.DocumentWrappers)
      {
        if(documentWrapper.KnownProject == null)
          continue;

        if(!KnownProjectUtility.EqualsEx(documentWrapper.KnownProject, knownProject))
          continue;

        // Once one replay succeeds the rest are skipped, so the project-level change is applied
        // only once.
        if(!changeReproduced)
          changeReproduced = TryReproduceCollectionChange(documentWrapper, e);

        if(!_pendingFormatPublications.Contains(documentWrapper) && !_pendingReloadAndFormatPublications.Contains(documentWrapper))
          _pendingFormatPublications.Enqueue(documentWrapper);
      }
    }

    /// <summary>
    /// Returns false on any exception so the caller tries the next wrapper.
    /// </summary>
    private static bool TryReproduceCollectionChange(DocumentWrapper documentWrapper, ProjectCategoriesEventArgs e)
    {
      Telemetry.TrackTrace("ReproduceProjectCategoriesEvent", SeverityLevel.Verbose, (nameof(e.ChangeType), e.ChangeType));
      try
      {
        documentWrapper.Project.AllCategories.ReproduceCollectionChange(e);
        return true;
      }
      catch(Exception ex)
      {
        Telemetry.TrackException(ex, SeverityLevel.Warning);
        return false;
      }
    }

    internal static void Start()
    {
      _worker = new Thread(ObserveIncomingProjectEvents);
      // The worker runs in a single-threaded apartment.
      _worker.SetApartmentState(System.Threading.ApartmentState.STA);
      _worker.Name = "ProjectEventWorkerThread";
      // Starting with true makes the first batch suspend project events.
      _worker.Start(true);
    }

    /// <summary>
    /// Setting the flag before signaling lets an idle worker exit cleanly; Abort then interrupts a
    /// worker busy with a batch. Any exception from these steps is logged.
    /// </summary>
    internal static void Stop()
    {
      try
      {
        _stopWorking = true;
        _workerResetEvent.Set();
        _worker.Abort();
      }
      catch(Exception ex)
      {
        Telemetry.TrackException(ex, SeverityLevel.Warning);
      }
    }

    // Order of processing queues per batch:
    // 1. _incomingProjectEvents — raw events queued by ProjectFile event handlers
    // 2. _executingProjectEvents — collected from _incomingProjectEvents each batch
    // 3. Format work (_pendingFormatPublications, _pendingReloadAndFormatPublications,
    //    _pendingPaneRefreshes) — drained last, once no new events are incoming.
    private static Queue<KeyValuePair<Object, string>> _executingProjectEvents           = new Queue<KeyValuePair<Object, string>>();
    /// <summary>
    /// Filled by the Queue methods and drained by the worker, which moves it into the executing
    /// queue one batch at a time.
    /// </summary>
    private static ConcurrentQueue<KeyValuePair<Object, string>> _incomingProjectEvents  = new ConcurrentQueue<KeyValuePair<Object, string>>();
    /// <summary>
    /// Wrappers to format; enqueue sites check Contains, and the drain also skips repeats.
    /// </summary>
    private static Queue<DocumentWrapper> _pendingFormatPublications                     = new Queue<DocumentWrapper>();
    /// <summary>
    /// Wrappers to sync with the lookup project and then format.
    /// </summary>
    private static Queue<DocumentWrapper> _pendingReloadAndFormatPublications            = new Queue<DocumentWrapper>();
    /// <summary>
    /// Wrappers whose pane must be rebuilt; enqueue checks Contains, the drain does not.
    /// </summary>
    private static Queue<DocumentWrapper> _pendingPaneRefreshes                          = new Queue<DocumentWrapper>();
    // Tracks Person IDs added in the current batch, along with their project
    // connection strings. Cleared per batch and per project in HandlePersonDeletedCollectionChanged.
    // We store (personId, projectConnectionString) so the delete handler only pairs
    // deletions with additions from the SAME project.
    private static readonly List<(Guid personId, string projectConnectionString)> _personsAddedInBatch = new List<(Guid, string)>();
    /// <summary>
    /// Starts unsignaled; each enqueue and Stop signal it, and the collector also uses it as a 200
    /// ms wait that new events cut short.
    /// </summary>
    private static AutoResetEvent _workerResetEvent                                      = new AutoResetEvent(false);
  }
}
