// Stub: stands in for the port objects of the maker's port library RaldaNia.IOConnection.
// Status: the ESC/POS real-time status request DLE EOT 1 (10 04 01), which the ESC/POS printers and
// emulations this program sets up answer with one byte 0xx1xx10b, bit 3 set when offline (the
// reply of a request sent while the printer is busy may follow other bytes, which are passed over).
// A file or device path is written only and gets no status request: it counts as online while open.
using System;
using System.IO;

namespace RaldaNia.IOConnection
{
    internal class Port : IPort
    {
        private static readonly byte[] StatusRequest = { 0x10, 0x04, 0x01 };

        private Stream stream;
        private readonly Func<int> available;   // null: the port gives no replies
        private readonly IDisposable owner;
        private readonly int timeout;

        internal Port(Stream stream, Func<int> available, IDisposable owner, int timeout)
        {
            this.stream = stream;
            this.available = available;
            this.owner = owner;
            this.timeout = timeout;
        }

        internal void Close()
        {
            stream = null;
            owner.Dispose();
        }

        uint IPort.WritePort(byte[] buffer, uint offset, uint count)
        {
            Write(buffer, (int)offset, (int)count);
            return count;
        }

        uint IPort.ReadPort(ref byte[] buffer, uint offset, uint count)
        {
            if (stream == null)
            {
                throw new PortException("The port is closed.");
            }
            try
            {
                int ready = available == null ? 0 : available();
                return ready == 0 ? 0 : (uint)stream.Read(buffer, (int)offset, (int)Math.Min(count, (uint)ready));
            }
            catch (Exception e)
            {
                throw new PortException(e.Message);
            }
        }

        bool IPort.GetOnlineStatus()
        {
            try
            {
                return !((IPort)this).GetParsedStatus().Offline;
            }
            catch (PortException)
            {
                return false;
            }
        }

        J2PrinterStatus IPort.GetParsedStatus()
        {
            if (stream == null)
            {
                throw new PortException("The port is closed.");
            }
            if (available == null)
            {
                return new J2PrinterStatus(false);
            }
            Write(StatusRequest, 0, StatusRequest.Length);
            try
            {
                stream.ReadTimeout = timeout;
                int b;
                while ((b = stream.ReadByte()) >= 0)
                {
                    if ((b & 0x93) == 0x12)
                    {
                        return new J2PrinterStatus((b & 0x08) != 0);
                    }
                }
            }
            catch (Exception e)
            {
                throw new PortException(e.Message);
            }
            throw new PortException("No status reply.");
        }

        private void Write(byte[] buffer, int offset, int count)
        {
            if (stream == null)
            {
                throw new PortException("The port is closed.");
            }
            try
            {
                stream.Write(buffer, offset, count);
                stream.Flush();
            }
            catch (Exception e)
            {
                throw new PortException(e.Message);
            }
        }
    }
}
