// Stand-in: the printer's answer to the ESC/POS real-time status request DLE EOT 1, which the port
// library replacement (stubs/IOConnection) sends for GetOnlineStatus / GetParsedStatus.
using System.IO;

namespace PrinterStandIn
{
    internal partial class StandIn
    {
        /// <summary>The printer is offline (e.g. cover open); it still answers the status request.</summary>
        internal bool Offline;

        /// <summary>DLE EOT 1: one byte 0xx1xx10b, bit 3 set when offline.</summary>
        [Command(0x10, 0x04, 0x01)]
        private int PrinterStatus(byte[] data, int at, int end, Stream reply)
        {
            reply.WriteByte((byte)(0x12 | (Offline ? 0x08 : 0)));
            return 3;
        }
    }
}
