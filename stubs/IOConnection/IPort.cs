// Stub: stands in for the port interface, status and exception of the maker's port library
// RaldaNia.IOConnection (see Factory.cs); only the members the program calls.
using System;

namespace RaldaNia.IOConnection
{
    public interface IPort
    {
        /// <summary>Writes count bytes from buffer[offset]; returns the bytes written.</summary>
        uint WritePort(byte[] buffer, uint offset, uint count);

        /// <summary>Reads what has arrived, at most count bytes, into buffer[offset]; 0 when none.</summary>
        uint ReadPort(ref byte[] buffer, uint offset, uint count);

        /// <summary>True when the printer answers the status request and is online.</summary>
        bool GetOnlineStatus();

        /// <summary>The printer's answer to the status request; PortException when none comes.</summary>
        J2PrinterStatus GetParsedStatus();
    }

    public class J2PrinterStatus
    {
        internal J2PrinterStatus(bool offline)
        {
            Offline = offline;
        }

        public bool Offline { get; private set; }
    }

    public class PortException : Exception
    {
        public PortException(string message) : base(message) { }
    }
}
