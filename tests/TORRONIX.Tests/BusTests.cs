/*
 * Runs SimulationApplication against a real WrapperBroker on the loopback interface and checks how
 * objects get indices, how an update to index -1 fans out and which sends throw. Each test gets a
 * fresh broker on a port found free at construction, and the broker is stopped on dispose. A
 * second class checks Message merging and argument appending without any bus.
 */
using MqttNetWrapper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using TORRONIX.Network;
using Xunit;

namespace TORRONIX.Tests
{
    public class BusTests : IDisposable
    {
        readonly string config = Path.GetTempFileName();
        readonly WrapperBroker broker;

        public BusTests()
        {
            // Binding to port 0 lets the system pick a free port. The listener is stopped at once
            // so the broker can take that port, which is written into the temporary config file.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            File.WriteAllText(config, $"{{ \"Host\": \"127.0.0.1\", \"Port\": {((IPEndPoint)free.LocalEndpoint).Port} }}");
            free.Stop();
            broker = new WrapperBroker(null, config);
            broker.Start();
        }

        public void Dispose() => broker.Stop();

        [Fact]
        public async Task NewObjectsTakeTheLowestFreeIndexAndAFreedIndexIsReused()
        {
            var owner = new SimulationApplication(null, config);
            var watcher = new SimulationApplication(null, config);
            var seen = new List<string>();
            watcher.NotifyNewObject += (className, index) => { lock (seen) seen.Add($"new {className} {index}"); };
            watcher.NotifyDelObject += (className, index) => { lock (seen) seen.Add($"del {className} {index}"); };
            await watcher.SubscribeObjectAttribute("Device");
            // The broker takes a federate's messages in order: once the watcher sees an object of a
            // class it subscribed later, its Device subscription holds.
            await watcher.SubscribeObjectAttribute("Probe");
            await owner.RegisterObject("Probe");
            // Remove both waits for the Probe entry and drops it, so seen holds only the Device
            // events counted below.
            RunningMonitor.Until(() => { lock (seen) return seen.Remove("new Probe 0"); });

            // The three registrations take indices 0, 1 and 2. Deleting 1 frees it, and the next
            // registration takes 1 again rather than 3.
            for (int i = 0; i < 3; i++)
                await owner.RegisterObject("Device");
            await owner.DeleteObject("Device", 1);
            await owner.RegisterObject("Device");

            RunningMonitor.Until(() => seen.Count == 5);
            Assert.Equal(new[] { "new Device 0", "new Device 1", "new Device 2", "del Device 1", "new Device 1" }, seen);
        }

        [Fact]
        public async Task AnUpdateToIndexMinusOneReachesEveryObjectOfTheClass()
        {
            var lamps = new SimulationApplication(null, config);
            var panel = new SimulationApplication(null, config);
            var received = new List<string>();
            lamps.RecieveObject += (className, index, name, value) => { lock (received) received.Add($"{className} {index} {name}={value}"); };
            await lamps.SubscribeObjectAttribute("Lamp");
            await lamps.RegisterObject("Lamp");
            await lamps.RegisterObject("Lamp");
            // Subscribing after both registrations still works because the broker replays the live
            // Register messages of a class to a new subscriber. Waiting for index 1 means panel
            // knows both lamps.
            await panel.SubscribeObjectAttribute("Lamp");
            RunningMonitor.Until(() => panel.ContainGuidIndex("Lamp", 1));

            // Index -1 sends On=1 to both lamps, and lamps, as a subscriber of Lamp, gets one
            // callback per index.
            await panel.UpdateObjectAttribute("Lamp", new Dictionary<string, string> { { "On", "1" } }, -1);

            RunningMonitor.Until(() => received.Count == 2);
            Assert.Equal(new[] { "Lamp 0 On=1", "Lamp 1 On=1" }, received);
        }

        [Fact]
        public async Task SendingToAClassOrIndexWithNoObjectThrows()
        {
            var app = new SimulationApplication(null, config);
            // The constructor has already joined, so no wait is needed before sending.
            Assert.True(app.IsConnected);
            await Assert.ThrowsAsync<NoObjectRegisteredException>(() => app.SendAttribute("Nothing", "Data", "1"));
            await app.RegisterObject("Lamp");
            // With one Lamp registered only index 0 exists, so index 1 throws.
            await Assert.ThrowsAsync<IndexOutOfRangeException>(() => app.UpdateObjectAttribute("Lamp", new Dictionary<string, string> { { "On", "1" } }, 1));
        }
    }

    public class MessageTests
    {
        [Fact]
        public void MergeFoldsMessagesOfOneClassAndIndexWithLaterValuesWinning()
        {
            // The two index-0 messages fold into one, with x taken from the later message. The
            // index-1 message stays apart, giving two results.
            var merged = Message.Merge(new List<Message>
            {
                new Message("Object", "A", new Dictionary<string, string> { { "x", "1" } }),
                new Message("Object", "A", new Dictionary<string, string> { { "x", "2" }, { "y", "3" } }),
                new Message("Object", "A", new Dictionary<string, string> { { "x", "9" } }, 1),
            });

            Assert.Equal(2, merged.Count);
            Assert.Equal(new Dictionary<string, string> { { "x", "2" }, { "y", "3" } }, merged.Find(m => m.GuidIndex == 0).ArgumentDict);
        }

        [Fact]
        public void AppendArgumentRefusesListsOfDifferentLengths()
        {
            var message = new Message("Interaction", "A");
            // Assert.Throws matches the exact type, so the thrown exception is a plain Exception,
            // and no pair from the mismatched lists is kept.
            Assert.Throws<Exception>(() => message.AppendArgument(new List<string> { "a", "b" }, new List<string> { "1" }));
            Assert.Empty(message.ArgumentDict);
        }
    }
}
