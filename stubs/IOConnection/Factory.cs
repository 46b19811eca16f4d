// Stub: stands in for the printer maker's port library RaldaNia.IOConnection, which can't be had.
// Only the members the program calls (010 MainPresenter, 002 Printer, 005 CommunicationFacade).
// Port names: "TCP:<address>" is a raw TCP connection to the printing port 9100 (the environment
// variable RALDANIA_PRINTER_TCP_PORT names another port); "COMn" and "/dev/tty*" are serial ports,
// set from the PortSettings string; any other name is a file or device path written to.
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;

namespace RaldaNia.IOConnection
{
    public class Factory : IFactory
    {
        private Factory() { }

        /// <summary>
        /// Shared instance, since the private constructor allows no other.
        /// </summary>
        public static IFactory I = new Factory();

        /// <summary>
        /// Opens the port; null when it can't be opened within the timeout (milliseconds).
        /// </summary>
        IPort IFactory.GetPort(string portName, string portSettings, int timeout)
        {
            try
            {
                if (portName.StartsWith("TCP:", StringComparison.OrdinalIgnoreCase))
                {
                    string setting = Environment.GetEnvironmentVariable("RALDANIA_PRINTER_TCP_PORT");
                    int tcpPort = string.IsNullOrEmpty(setting) ? 9100 : int.Parse(setting);
                    TcpClient client = new TcpClient();
                    if (!client.ConnectAsync(portName.Substring(4), tcpPort).Wait(timeout))
                    {
                        client.Close();
                        return null;
                    }
                    client.SendTimeout = client.ReceiveTimeout = timeout;
                    return new Port(client.GetStream(), () => client.Available, client, timeout);
                }
                if (portName.StartsWith("COM", StringComparison.OrdinalIgnoreCase) || portName.StartsWith("/dev/tty"))
                {
                    SerialPort serial = OpenSerial(portName, portSettings == null ? "" : portSettings);
                    serial.ReadTimeout = serial.WriteTimeout = timeout;
                    serial.Open();
                    return new Port(serial.BaseStream, () => serial.BytesToRead, serial, timeout);
                }
                FileStream file = new FileStream(portName, FileMode.OpenOrCreate, FileAccess.Write);
                if (file.CanSeek)
                {
                    file.Seek(0, SeekOrigin.End);
                }
                return new Port(file, null, file, timeout);
            }
            catch (Exception)
            {
                return null;
            }
        }

        void IFactory.ReleasePort(IPort port)
        {
            if (port != null)
            {
                ((Port)port).Close();
            }
        }

        /// <summary>
        /// Reads the PortSettings string (006 IPrinterConnection.PortSettings), either
        /// "Baud=38400 bps,Parity=Odd,Data Bits=8,Stop Bit=1,...,Output Protocol=None,Return Protocol=XON/XOFF"
        /// or the positional "9600,n,8,1,h" that 003 OPOSValues reads (flow: h/c hardware, x XON/XOFF).
        /// </summary>
        private static SerialPort OpenSerial(string portName, string portSettings)
        {
            SerialPort serial = new SerialPort(portName);
            string[] keys = { "Baud", "Parity", "Data Bits", "Stop Bit", "Flow" };
            bool hardware = false, xon = false;
            string[] fields = portSettings.Split(',');
            for (int i = 0; i < fields.Length; i++)
            {
                string[] pair = fields[i].Split(new[] { '=' }, 2);
                string key = pair.Length == 2 ? pair[0].Trim() : (i < keys.Length ? keys[i] : "");
                string value = pair[pair.Length - 1].Trim();
                if (value.Length == 0)
                {
                    continue;
                }
                if (key == "Baud")
                {
                    serial.BaudRate = int.Parse(value.Split(' ')[0]);
                }
                else if (key == "Parity")
                {
                    char p = char.ToLower(value[0]);
                    serial.Parity = p == 'n' ? Parity.None : p == 'e' ? Parity.Even : p == 'o' ? Parity.Odd : p == 'm' ? Parity.Mark : Parity.Space;
                }
                else if (key == "Data Bits")
                {
                    serial.DataBits = int.Parse(value);
                }
                else if (key == "Stop Bit")
                {
                    serial.StopBits = value == "1" ? StopBits.One : value == "1.5" ? StopBits.OnePointFive : StopBits.Two;
                }
                else if (key == "Flow" || key.EndsWith("Protocol"))
                {
                    hardware |= value.StartsWith("Hardware") || value == "h" || value == "c";
                    xon |= value.StartsWith("XON") || value == "x";
                }
            }
            serial.Handshake = hardware && xon ? Handshake.RequestToSendXOnXOff : hardware ? Handshake.RequestToSend : xon ? Handshake.XOnXOff : Handshake.None;
            return serial;
        }
    }

    public interface IFactory
    {
        IPort GetPort(string portName, string portSettings, int timeout);
        void ReleasePort(IPort port);
    }
}
