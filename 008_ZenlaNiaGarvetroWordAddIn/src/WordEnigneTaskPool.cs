using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace ZenlaNia.Garvetro.WordAddIn
{
  /// <summary>
  /// Collects tasks from any thread and runs them in batches on one STA worker thread through
  /// WordEngine.ExecuteAction.
  /// </summary>
  internal static class WordEnigneTaskPool
  {
    #region Fields

    /// <summary>
    /// All tasks that are executing at the moment
    /// </summary>
    static Queue<Action> _executingTasks = new Queue<Action>();
    /// <summary>
    /// All new tasks that were queued
    /// </summary>
    static ConcurrentQueue<Action> _incomingTasks = new ConcurrentQueue<Action>();

    static Thread _worker;

    static AutoResetEvent _workerResetEvent = new AutoResetEvent(false);

    static bool _stopWorking;

    /// <summary>
    /// A counter of format requests that came in while one was already waiting; each waiting pass
    /// uses one up before the action runs.
    /// </summary>
    static volatile int _formatPendingCount = 0;

    #endregion Fields

    #region Properties

    public static bool IsFormatPublicationPending { get; set; }

    #endregion Properties

    #region Methods

    /// <summary>
    /// Worker method wich will observe all incoming tasks, wait for a given period until all new tasks coming in are collected, sorted and cluedup and will then execute all collected tasks.
    /// </summary>
    /// <exception cref="System.Threading.ThreadAbortException">Do not catch this exception because we are aborting this thread. Not unhandled exceptions will rescue thread abortion.</exception>
    static void ObserveIncomingTasks(object suspendProjectEvents)
    {
      while (true)
      {
        bool moreTasksAvailable = false;
        try
        {
          // Blocks only while the queue is empty; a Set call made while a batch was running is still
          // stored in the event, so the next wait returns at once.
          if (_incomingTasks.Count() == 0) // only wait if there are no tasks in the pool
            _workerResetEvent.WaitOne();

          // Stop sets this flag and then signals the event, so the wait returns and the thread exits
          // here.
          if (_stopWorking) return;
          //Check if there are new tasks every 100ms for 100ms. In this way we are able to fetch all requests that are coming in within the first 100ms. Others will be handled later.
          var count = 0;
          // Debounce: the loop waits 100 ms at a time until a full interval passes with no change in
          // the count. For example, counts 3, 5, 5 end the wait after about 300 ms.
          do
          {
            count = _incomingTasks.Count();
            _workerResetEvent.WaitOne(100);
          }
          // Proceed if the count of the queue doesnt increases anymore
          while (count != _incomingTasks.Count());

          //Move all the requests into the queue
          while (_incomingTasks.Any())
          {
            Action task;
            //remove task from incoming queue
            _incomingTasks.TryDequeue(out task);
            //add to executing queue
            _executingTasks.Enqueue(task);
          }

          // HINT: Deaktivate Event Handling
          if ((bool)suspendProjectEvents && WordEngine.DocumentWrappers != null)
          {
            // Suspends formatting, VBA events and redraw before the batch; they are resumed below
            // only when no further tasks are waiting.
            WordEngine.ExecuteAction(() =>
            {
              WordEngine.DocumentWrappers.SuspendFormatPublication();
              Interop.ApplicationUtility.UnRegisterVBAEvents(WordEngine.Application);
              WordEngine.SuspendRedraw(); // DoEvents is excluded to prevent Word Handle to capture the focus
            });
          }

          ExecuteTasks();

          // Check again if there are new incoming tasks before allowing later execution of FormatPublication
          moreTasksAvailable = _incomingTasks.Count() > 0;
          if (!moreTasksAvailable && WordEngine.DocumentWrappers != null)
          {
            WordEngine.ExecuteAction(WordEngine.DocumentWrappers.ResumeFormatPublication);
          }
        }
        catch (ThreadAbortException)
        {
          // The runtime rethrows the thread abortion at the end of this block.
        }
        catch (Exception exception)
        {
          ApplicationInsights.Telemetry.TrackException(exception, ApplicationInsights.SeverityLevel.Error);
          // After an unexpected error the worker goes on with the next batch.
        }

        // During Shutdown parts of Garvetro elements may not be available
        // Continue at exit on Shutdown
        if (Connect.Closed) return; // prevent exceptions at shutdown

        // The loop goes on with the next batch.
        suspendProjectEvents = !moreTasksAvailable; // unsuspend Project at last run
      }
    }

    /// <summary>
    /// Quques a new task that will be executed as soon as possible in the correct sorting order.
    /// </summary>
    internal static void QueueTask(Action task)
    {
      try
      {
        _incomingTasks.Enqueue(task);
        // The event keeps one signal, so several Set calls made before the worker waits produce a
        // single wake-up.
        _workerResetEvent.Set();
      }
      catch (Exception ex)
      {
        ZenlaNia.ApplicationInsights.Telemetry.TrackException(ex, ZenlaNia.ApplicationInsights.SeverityLevel.Warning);
      }
    }

    internal static void QueueFormatPublicationTask(Action a)
    {
      QueueFormatPublicationTask(a, false);
    }

    private static void QueueFormatPublicationTask(Action a, bool ignoreMonitor)
    {
      try
      {
        if (!ignoreMonitor)
        {
          // When a format run is already pending, this request is only counted, and its action is
          // never invoked.
          if (_formatPendingCount > 0) {
            _formatPendingCount++;
            return;
          }
          _formatPendingCount = 1;
        }

        // Runs after 500 ms on a pool thread. While later requests are counted, the wait starts
        // again, so formatting runs only after 500 ms with no new request.
        Task.Delay(500).ContinueWith(r => {
          // This may be called before the Pool is shut down
          try
          {
            if (Connect.Closed) { return; }

            if (_formatPendingCount <= 1)
            {
              _formatPendingCount = 0;
              a.Invoke();
            }
            else {
              _formatPendingCount--;
              QueueFormatPublicationTask(a, true);
            }
          }
          catch { }
        });
      }
      catch { }
    }

    static void ExecuteTasks()
    {
      // During Shutdown parts of Garvetro elements may not be available
      // Continue at exit on Shutdown
      try
      {
        // On shutdown any tasks left in the executing queue are not run.
        if (Connect.Closed) { return; }
        //execute all tasks of this run
        while (_executingTasks.Any())
        {
          //dequeue old Action from queue
          var a = _executingTasks.Dequeue();
          //execute action on WordEngine Thread
          WordEngine.ExecuteAction(a);
        }

      }
      catch (Exception exception)
      {
        ApplicationInsights.Telemetry.TrackException(exception, ApplicationInsights.SeverityLevel.Error);
      }
    }

    /// <summary>
    /// Starts the <see cref="WordEnigneTaskPool"/> worker thread that will observe incomming tasks.
    /// </summary>
    internal static void Start()
    {
      //Setup Worker thread that will check changes inside the word document. This is Done to avoid Markers overlap.
      _worker = new Thread(new ParameterizedThreadStart(ObserveIncomingTasks));
      // STA apartment for the worker thread, which calls into WordEngine.
      _worker.SetApartmentState(ApartmentState.STA);
      _worker.Name = "WordEningeTaskWorkerThread";
      _worker.Start(true);
    }

    internal static void Stop()
    {
      try
      {
        _stopWorking = true;
        _workerResetEvent.Set();
        // Abort throws ThreadAbortException on the worker; ObserveIncomingTasks catches it, and
        // the runtime rethrows it at the end of the catch.
        _worker.Abort();
      }
      catch (Exception ex)
      {
        ZenlaNia.ApplicationInsights.Telemetry.TrackException(ex, ZenlaNia.ApplicationInsights.SeverityLevel.Warning);
      }
    }

    #endregion Methods
  }
}
