/*
 * Uses reflection to find WPF's internal MS.Internal.MemoryPressure type in the assembly that
 * defines Duration, and reads two of its private static Stopwatch fields and its lockObj object.
 * If all three are found, a thread-pool timer resets both stopwatches every 500 ms while holding
 * that lock object, so their elapsed time never grows past about half a second. If the type or any
 * field is missing, or a value has the wrong type, no timer is started and nothing changes.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
    internal static class MemoryPressurePatcher
    {
        #region Fields

        private static object lockObject;
        /// <summary>
        /// Kept in a static field so the timer stays referenced after Patch returns; an
        /// unreferenced System.Threading.Timer can be collected and stop firing.
        /// </summary>
        private static Timer gcResetTimer;
        private static Stopwatch collectionTimer;
        private static Stopwatch allocationTimer;
        #endregion Fields

        #region Methods

        public static void Patch()
        {
            //let's see if the type is accessible at all
            Type memoryPressureType = typeof(Duration).Assembly.GetType("MS.Internal.MemoryPressure");
            if (memoryPressureType != null)
            {
                FieldInfo field;

                // Try to get the collection timer.
                field = memoryPressureType.GetField("_collectionTimer", BindingFlags.NonPublic | BindingFlags.Static);
                if (field == null)
                {
                    collectionTimer = null;
                }
                else
                {
                    // The as cast leaves this null when the value is not a Stopwatch, which then
                    // keeps the reset timer from being created below.
                    collectionTimer = field.GetValue(null) as Stopwatch;
                }

                // Try to get the allocation timer.
                field = memoryPressureType.GetField("_allocationTimer", BindingFlags.NonPublic | BindingFlags.Static);
                if (field == null)
                {
                    allocationTimer = null;
                }
                else
                {
                    allocationTimer = field.GetValue(null) as Stopwatch;
                }

                // Try to get the sync object.
                field = memoryPressureType.GetField("lockObj", BindingFlags.NonPublic | BindingFlags.Static);
                if (field == null)
                {
                    lockObject = null;
                }
                else
                {
                    lockObject = field.GetValue(null);
                }

                // To be able to reset things, we need all of the above.
                if (collectionTimer != null && allocationTimer != null && lockObject != null)
                {
                    // Reset our stopwatches every half second.
                    gcResetTimer = new Timer(ResetTimer);
                    // A due time of zero runs the first reset at once on a thread-pool thread,
                    // then one every 500 ms.
                    gcResetTimer.Change(TimeSpan.Zero, TimeSpan.FromMilliseconds(500));
                }
            }
        }

        /// <summary>
        /// Runs on thread-pool threads; the timer exists only after Patch has set all three fields
        /// to non-null values.
        /// </summary>
        private static void ResetTimer(object o)
        {
            lock (lockObject)
            {
                collectionTimer.Reset();
                allocationTimer.Reset();
            }
        }
        #endregion Methods
    }
}
