using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using RaldaNia.IOConnection;
using Xunit;

namespace PrinterUtility.Tests.Stubs
{
    /// <summary>
    /// The port library replacement against the printer stand-in, started in-process on a free
    /// loopback port. RALDANIA_PRINTER_TCP_PORT is process-wide: test classes that set it share
    /// this collection.
    /// </summary>
    [Collection("PrinterStandIn")]
    public class IOConnectionTests : IDisposable
    {
        private readonly string file = Path.GetTempFileName();
        private readonly PrinterStandIn.StandIn standIn;

        public IOConnectionTests()
        {
            standIn = new PrinterStandIn.StandIn(file);
            Environment.SetEnvironmentVariable("RALDANIA_PRINTER_TCP_PORT", standIn.Start(0).ToString());
        }

        public void Dispose()
        {
            standIn.Stop();
            Environment.SetEnvironmentVariable("RALDANIA_PRINTER_TCP_PORT", null);
            File.Delete(file);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void WrittenBytesArriveAndTheStatusIsReadBack(bool offline)
        {
            standIn.Offline = offline;
            IPort port = Factory.I.GetPort("TCP:127.0.0.1", "", 5000);
            Assert.Equal(offline, port.GetParsedStatus().Offline);
            Assert.Equal(!offline, port.GetOnlineStatus());

            byte[] data = { 0x1B, 0x40, 0x41, 0x42, 0x0A, 0x10, 0x04, 0x01 };
            Assert.Equal((uint)data.Length, port.WritePort(data, 0, (uint)data.Length));
            byte[] reply = new byte[32];
            uint read = 0;
            for (int i = 0; i < 50 && read == 0; i++)
            {
                Thread.Sleep(100);
                read = port.ReadPort(ref reply, 0, (uint)reply.Length);
            }
            Assert.Equal(1u, read);
            Assert.Equal(offline ? 0x1A : 0x12, reply[0]);
            Factory.I.ReleasePort(port);

            byte[] received = null;
            for (int i = 0; i < 50 && (received == null || received.Length < 14); i++)
            {
                Thread.Sleep(100);
                received = File.ReadAllBytes(file);
            }
            Assert.Equal(data, received.Skip(6).ToArray());   // after the two status requests
        }

        [Theory]
        [InlineData("TCP:127.0.0.1")]
        [InlineData("/nonexistent-dir/printer.prn")]
        public void APortThatCantBeOpenedGivesNull(string portName)
        {
            TcpListener unused = new TcpListener(IPAddress.Loopback, 0);
            unused.Start();
            Environment.SetEnvironmentVariable("RALDANIA_PRINTER_TCP_PORT", ((IPEndPoint)unused.LocalEndpoint).Port.ToString());
            unused.Stop();

            Assert.Null(Factory.I.GetPort(portName, "", 1000));
        }

        [Fact]
        public void AReleasedPortThrowsPortException()
        {
            IPort port = Factory.I.GetPort("TCP:127.0.0.1", "", 5000);
            Factory.I.ReleasePort(port);

            Assert.Throws<PortException>(() => port.WritePort(new byte[] { 0x41 }, 0, 1));
            Assert.False(port.GetOnlineStatus());
        }
    }
}
