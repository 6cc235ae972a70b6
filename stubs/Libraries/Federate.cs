// Stand-in for the MqttNetWrapper federation bus, which no served package carries on net48: a small
// working bus over TCP, one JSON message a line, with the broker in WrapperBroker.cs. The
// connection config is { "Host": ..., "Port": ... }; the codebook path is taken and not read.
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace MqttNetWrapper
{
    class BusMessage
    {
        public string Type;
        public string Class;
        public string Guid;
        public Dictionary<string, string> Values;
        public string UserName;
        public string Password;
        public string ClientID;

        public static BusMessage Parse(string line) =>
            line == null ? null : JsonConvert.DeserializeObject<BusMessage>(line);

        public override string ToString() => JsonConvert.SerializeObject(this);
    }

    class ConnectionConfig
    {
        public string Host;
        public int Port;

        public static ConnectionConfig Read(string path) =>
            JsonConvert.DeserializeObject<ConnectionConfig>(File.ReadAllText(path));
    }

    /// <summary>
    /// One member of the federation. Received messages raise the events on a reading thread, in
    /// arrival order.
    /// </summary>
    public class Federate
    {
        TcpClient client;
        StreamReader reader;
        StreamWriter writer;
        string userName;
        string password;

        public bool IsConnected { get; private set; }

        public event Action<string, string> NotifyNewObject;
        public event Action<string, string> NotifyDelObject;
        public event Action<string, string, Dictionary<string, string>> RecieveObjectAttributes;
        public event Action<string, Dictionary<string, string>> RecieveInteraction;

        public void SetUserNameAndPassword(string userName, string password)
        {
            this.userName = userName;
            this.password = password;
        }

        /// <summary>
        /// Waits a few seconds at most for the broker to accept; a refusal, a failed connection or
        /// no answer leaves IsConnected false.
        /// </summary>
        public void JoinPlaform(string codebookPath, string connectionConfigPath, string clientID = null)
        {
            try
            {
                var config = ConnectionConfig.Read(connectionConfigPath);
                client = new TcpClient();
                if (!client.ConnectAsync(config.Host, config.Port).Wait(3000))
                    throw new TimeoutException();
                var stream = client.GetStream();
                reader = new StreamReader(stream);
                writer = new StreamWriter(stream) { AutoFlush = true };
                Write(new BusMessage { Type = "Join", UserName = userName, Password = password, ClientID = clientID });
                stream.ReadTimeout = 3000;
                if (BusMessage.Parse(reader.ReadLine())?.Type != "Joined")
                    throw new UnauthorizedAccessException();
                stream.ReadTimeout = Timeout.Infinite;
                IsConnected = true;
                new Thread(Read) { IsBackground = true }.Start();
            }
            catch (Exception)
            {
                client?.Close();
            }
        }

        void Read()
        {
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    Dispatch(BusMessage.Parse(line));
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            IsConnected = false;
        }

        void Dispatch(BusMessage message)
        {
            switch (message.Type)
            {
                case "Register":
                    NotifyNewObject?.Invoke(message.Class, message.Guid);
                    break;
                case "Delete":
                    NotifyDelObject?.Invoke(message.Class, message.Guid);
                    break;
                case "Update":
                    RecieveObjectAttributes?.Invoke(message.Class, message.Guid, message.Values);
                    break;
                case "Interaction":
                    RecieveInteraction?.Invoke(message.Class, message.Values);
                    break;
            }
        }

        void Write(BusMessage message)
        {
            lock (writer)
            {
                writer.WriteLine(message);
            }
        }

        Task Send(BusMessage message)
        {
            if (!IsConnected)
                throw new InvalidOperationException("The federate is not connected.");
            Write(message);
            return Task.CompletedTask;
        }

        public async Task<string> RegisterObject(string className)
        {
            string guid = Guid.NewGuid().ToString();
            await Send(new BusMessage { Type = "Register", Class = className, Guid = guid });
            return guid;
        }

        public Task DeleteObject(string className, string guid) =>
            Send(new BusMessage { Type = "Delete", Class = className, Guid = guid });

        public Task UpdateObjectAttribute(string className, string guid, Dictionary<string, string> values) =>
            Send(new BusMessage { Type = "Update", Class = className, Guid = guid, Values = values });

        public Task SendInteraction(string className, Dictionary<string, string> values) =>
            Send(new BusMessage { Type = "Interaction", Class = className, Values = values });

        public Task SubscribeObjectAttribute(string className) =>
            Send(new BusMessage { Type = "Subscribe", Class = className });

        /// <summary>
        /// Subscribes the whole class; the application picks the attributes it wants.
        /// </summary>
        public Task SubscribeObjectAttribute(string className, string attributeName) =>
            SubscribeObjectAttribute(className);

        public Task SubscribeInteraction(string className) =>
            SubscribeObjectAttribute(className);

        // This bus needs no publication declaration.
        public void DeclarePublishObjectAttribute(string className) { }

        // This bus needs no publication declaration.
        public void DeclarePublishInteraction(string className) { }
    }
}
