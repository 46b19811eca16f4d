/*
 * Abstracts event log access: writing a typed entry under a source, checking whether a source
 * exists, and creating a source for a named log.
 */
using System;
using System.Diagnostics;

namespace RaldaNia.Helpers.EventLog
{
    public interface IEventLogger {

        void WriteEntry(string source, string entry, EventLogEntryType eventLogType);

        Boolean SourceExists(string source);

        void CreateEventSource(string source, string logName);
    }
}
