// Stand-in: stands in for the receipt printer (a device these machines lack) on its raw Ethernet
// printing port. "PrinterStandIn.exe <port> <file>" listens on 127.0.0.1:<port>, appends every byte it
// receives to <file>, and answers the requests the program sends, from the state the commands built.
//
// To add replies: put a file StandIn.<Part>.cs beside this one holding "partial class StandIn" with
// the part's state as fields and one method per command, marked with its leading bytes:
//     [Command(0x10, 0x04, 0x01)]
//     private int Name(byte[] data, int at, int end, Stream reply)
// data[at..end) are the received bytes not handled yet; they begin with those leading bytes. Return
// how many bytes the command takes (0 when not all of it has arrived yet) and write its reply, if it
// has one, to reply. The longest matching leading bytes win; bytes that begin no command (print data)
// are passed over one by one. Handlers run one at a time (under a lock), so state needs no more care.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;

namespace PrinterStandIn
{
    internal partial class StandIn
    {
        private delegate int Handler(byte[] data, int at, int end, Stream reply);

        [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
        private class CommandAttribute : Attribute
        {
            internal readonly byte[] Prefix;
            internal CommandAttribute(params byte[] prefix) { Prefix = prefix; }
        }

        private readonly string file;
        private readonly object gate = new object();
        private readonly List<KeyValuePair<byte[], Handler>> commands = new List<KeyValuePair<byte[], Handler>>();
        private TcpListener listener;

        private static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: PrinterStandIn.exe <port> <file>");
                return 2;
            }
            StandIn standIn = new StandIn(args[1]);
            Console.WriteLine("Listening on 127.0.0.1:" + standIn.Start(int.Parse(args[0])) + ", writing to " + args[1]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        internal StandIn(string file)
        {
            this.file = file;
            foreach (MethodInfo method in typeof(StandIn).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                foreach (CommandAttribute command in method.GetCustomAttributes<CommandAttribute>())
                {
                    commands.Add(new KeyValuePair<byte[], Handler>(command.Prefix, (Handler)Delegate.CreateDelegate(typeof(Handler), this, method)));
                }
            }
            commands.Sort((a, b) => b.Key.Length - a.Key.Length);
        }

        /// <summary>Listens on 127.0.0.1:port (0: a free port) and returns the port.</summary>
        internal int Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        internal void Stop()
        {
            listener.Stop();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }      // stopped
            catch (ObjectDisposedException) { }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                List<byte> pending = new List<byte>();
                byte[] buffer = new byte[4096];
                int n;
                try
                {
                    while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        lock (gate)
                        {
                            using (FileStream output = new FileStream(file, FileMode.Append))
                            {
                                output.Write(buffer, 0, n);
                            }
                            pending.AddRange(new ArraySegment<byte>(buffer, 0, n));
                            pending.RemoveRange(0, Dispatch(pending.ToArray(), stream));
                        }
                    }
                }
                catch (IOException) { }      // the connection broke off
            }
        }

        /// <summary>Runs the commands in data; returns how many bytes were handled.</summary>
        private int Dispatch(byte[] data, Stream reply)
        {
            int at = 0;
            while (at < data.Length)
            {
                int taken = 1;
                foreach (KeyValuePair<byte[], Handler> command in commands)
                {
                    int length = Math.Min(command.Key.Length, data.Length - at);
                    int i = 0;
                    while (i < length && data[at + i] == command.Key[i])
                    {
                        i++;
                    }
                    if (i < length)
                    {
                        continue;
                    }
                    taken = length < command.Key.Length ? 0 : command.Value(data, at, data.Length, reply);
                    break;
                }
                if (taken == 0)
                {
                    break;
                }
                at += taken;
            }
            return at;
        }
    }
}
