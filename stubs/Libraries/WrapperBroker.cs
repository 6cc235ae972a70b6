// Stand-in broker of the MqttNetWrapper federation bus (see Federate.cs). The codebook path is taken
// and not read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace MqttNetWrapper
{
    /// <summary>
    /// Keeps the live objects and hands each message of a class to every federate subscribed to
    /// it; updates and interactions reach their sender too.
    /// </summary>
    public class WrapperBroker
    {
        class Connection
        {
            public TcpClient Client;
            public StreamWriter Writer;
            public HashSet<string> Classes = new HashSet<string>();
        }

        readonly ConnectionConfig config;
        readonly object busLock = new object();
        readonly List<Connection> connections = new List<Connection>();
        // The Register message of each live object, in registration order.
        readonly List<BusMessage> objects = new List<BusMessage>();
        TcpListener listener;

        /// <summary>
        /// When set, only a Join whose user name and password it accepts is answered Joined.
        /// </summary>
        public Func<string, string, bool> AccountCheck { get; set; }

        public WrapperBroker(string codebookPath, string connectionConfigPath)
        {
            config = ConnectionConfig.Read(connectionConfigPath);
        }

        public void Start()
        {
            listener = new TcpListener(IPAddress.Parse(config.Host), config.Port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
            lock (busLock)
            {
                connections.ForEach(c => c.Client.Close());
                connections.Clear();
            }
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        void Serve(TcpClient client)
        {
            var connection = new Connection { Client = client, Writer = new StreamWriter(client.GetStream()) { AutoFlush = true } };
            try
            {
                var reader = new StreamReader(client.GetStream());
                var join = BusMessage.Parse(reader.ReadLine());
                if (join?.Type != "Join" || (AccountCheck != null && !AccountCheck(join.UserName, join.Password)))
                {
                    Write(connection, new BusMessage { Type = "Refused" });
                    client.Close();
                    return;
                }
                lock (busLock)
                {
                    connections.Add(connection);
                    Write(connection, new BusMessage { Type = "Joined" });
                }
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    Handle(connection, BusMessage.Parse(line));
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            lock (busLock)
            {
                connections.Remove(connection);
            }
            client.Close();
        }

        void Handle(Connection from, BusMessage message)
        {
            lock (busLock)
            {
                switch (message.Type)
                {
                    case "Subscribe":
                        from.Classes.Add(message.Class);
                        objects.Where(o => o.Class == message.Class).ToList().ForEach(o => Write(from, o));
                        return;
                    case "Register":
                        objects.Add(message);
                        break;
                    case "Delete":
                        objects.RemoveAll(o => o.Guid == message.Guid);
                        break;
                }
                // A federate knows its own registrations and deletions from its own calls; they are
                // not sent back to it, or they could overtake the call that made them.
                bool toSender = message.Type == "Update" || message.Type == "Interaction";
                connections.Where(c => c.Classes.Contains(message.Class) && (toSender || c != from)).ToList().ForEach(c => Write(c, message));
            }
        }

        static void Write(Connection connection, BusMessage message)
        {
            try
            {
                connection.Writer.WriteLine(message);
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }
    }
}
