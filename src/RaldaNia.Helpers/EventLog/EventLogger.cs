using System.Diagnostics;

namespace RaldaNia.Helpers.EventLog
{
    /// <summary>
    /// Writes to the system event log through System.Diagnostics.EventLog (inside this namespace
    /// the simple name EventLog is the namespace, so the framework class is named in full).
    /// </summary>
    internal class EventLogger : IEventLogger
    {
        void IEventLogger.WriteEntry(string source, string entry, EventLogEntryType eventLogType)
        {
            System.Diagnostics.EventLog.WriteEntry(source, entry, eventLogType);
        }

        bool IEventLogger.SourceExists(string source)
        {
            return System.Diagnostics.EventLog.SourceExists(source);
        }

        void IEventLogger.CreateEventSource(string source, string logName)
        {
            System.Diagnostics.EventLog.CreateEventSource(source, logName);
        }
    }
}
