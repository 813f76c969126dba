using System.Diagnostics;

namespace ZenlaNia.Garvetro.DbServer.Management
{
    /// <summary>
    /// Implements methods to write to an EventLog with more functionality.
    /// </summary>
    public class EventLog2 : EventLog
    {
        /// <summary>
        /// Constructors are private so instances come only from the static Create methods, which
        /// fix the set of supported argument combinations.
        /// </summary>
        private EventLog2() { }

        private EventLog2(string logName) : base(logName) { }

        private EventLog2(string logName, string maschineName) : base(logName, maschineName) { }

        private EventLog2(string logName, string maschineName, string source) : base(logName,
            maschineName, source)
        { }

        /// <summary>
        /// Gets a <see cref="EventLog2"/> instance.
        /// </summary>
        /// <returns>The <see cref="EventLog2"/> instance.</returns>
        public static EventLog2 Create()
        {
            // No log or source is set here, so writing an entry fails until the caller assigns a
            // Source.
            return new EventLog2();
        }

        /// <summary>
        /// Gets a <see cref="EventLog2"/> instance.
        /// </summary>
        /// <param name="logName">Name of the event log.</param>
        /// <returns>The <see cref="EventLog2"/> instance.</returns>
        public static EventLog2 Create(string logName)
        {
            // Only the log name is set; writing still needs a Source assigned.
            return new EventLog2(logName);
        }

        /// <summary>
        /// Gets a <see cref="EventLog2"/> instance.
        /// </summary>
        /// <param name="logName">Name of the event log.</param>
        /// <param name="maschineName">Name of the maschine.</param>
        /// <returns>The <see cref="EventLog2"/> instance.</returns>
        public static EventLog2 Create(string logName, string maschineName)
        {
            // The machine name selects which computer's event log is used; writing still needs a
            // Source.
            return new EventLog2(logName, maschineName);
        }

        /// <summary>
        /// Gets a <see cref="EventLog2"/> instance.
        /// </summary>
        /// <param name="logName">Name of the event log.</param>
        /// <param name="maschineName">Name of the maschine.</param>
        /// <param name="source">The event source for writing entries.</param>
        /// <returns>The <see cref="EventLog2"/> instance.</returns>
        public static EventLog2 Create(string logName, string maschineName, string source)
        {
            // Only this overload sets a source, so entries can be written right away.
            return new EventLog2(logName, maschineName, source);
        }

        /// <summary>
        /// Writes a <see cref="EventLogEntryType.Error"/> message.
        /// </summary>
        /// <param name="message">The message.</param>
        public void WriteErrorEntry(string message)
        {
            // Entries are written with whatever Source this instance has; with none set the base
            // call throws.
            WriteEntry(message, EventLogEntryType.Error);
        }

        /// <summary>
        /// Writes a <see cref="EventLogEntryType.SuccessAudit"/> message.
        /// </summary>
        /// <param name="message">The message.</param>
        public void WriteSuccessEntry(string message)
        {
            // SuccessAudit is used rather than Information, so success messages appear as audit
            // entries.
            WriteEntry(message, EventLogEntryType.SuccessAudit);
        }
    }
}
