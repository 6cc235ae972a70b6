// Stand-in for the XR platform (its accounts, trainee records and headsets), a server that can't be
// had here. It runs the XR bus on the connection config given as its argument, refusing accounts it
// does not hold, and answers the monitor from XRData.json as the platform would.
using MqttNetWrapper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace XRPlatform
{
    class XRData
    {
        public Dictionary<string, string> Accounts { get; set; }
        public List<Dictionary<string, string>> Trainees { get; set; }
        public JToken ScoreList { get; set; }
        public JToken DisasterList { get; set; }
        public JToken CkptSet { get; set; }
    }

    class Program
    {
        static readonly Federate federate = new Federate();
        static XRData data;
        static string attendedListGuid;
        static readonly HashSet<string> answeredUserData = new HashSet<string>();
        // The trainee record each Score, Disaster and UnitCkpt object was registered for.
        static readonly Dictionary<string, Dictionary<string, string>> resultOwners = new Dictionary<string, Dictionary<string, string>>();

        static void Main(string[] args)
        {
            data = JsonConvert.DeserializeObject<XRData>(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XRData.json")));
            var broker = new WrapperBroker(null, args[0])
            {
                AccountCheck = (user, password) => data.Accounts.TryGetValue(user ?? "", out var held) && held == password
            };
            broker.Start();

            var account = data.Accounts.First();
            federate.SetUserNameAndPassword(account.Key, account.Value);
            federate.JoinPlaform(null, args[0]);
            federate.RecieveInteraction += OnInteraction;
            federate.RecieveObjectAttributes += OnUpdate;
            federate.SubscribeInteraction("UpdateAttendedState").Wait();
            foreach (var className in new[] { "UserData", "Score", "Disaster", "UnitCkpt" })
                federate.SubscribeObjectAttribute(className).Wait();
            Console.WriteLine("XR platform listening on " + File.ReadAllText(args[0]).Trim());
            Thread.Sleep(Timeout.Infinite);
        }

        static Dictionary<string, string> Data(string value) => new Dictionary<string, string> { { "Data", value } };

        static void OnInteraction(string className, Dictionary<string, string> values)
        {
            if (className != "UpdateAttendedState")
                return;
            if (attendedListGuid != null)
                federate.DeleteObject("AttendedList", attendedListGuid).Wait();
            attendedListGuid = null;
            if (values["Data"] == "1")
            {
                attendedListGuid = federate.RegisterObject("AttendedList").Result;
                federate.UpdateObjectAttribute("AttendedList", attendedListGuid, new Dictionary<string, string>
                {
                    { "SimType", values["SimType"] },
                    { "Data", JsonConvert.SerializeObject(data.Trainees) },
                }).Wait();
            }
            Console.WriteLine($"attended list for {values["SimType"]}: {(attendedListGuid == null ? "stopped" : "sent")}");
        }

        static void OnUpdate(string className, string guid, Dictionary<string, string> values)
        {
            if (className == "UserData")
            {
                var trainee = values.TryGetValue("ID", out var id) ? data.Trainees.Find(t => t["ID"] == id) : null;
                if (trainee == null || !answeredUserData.Add(guid))
                    return;
                federate.UpdateObjectAttribute("UserData", guid, trainee).Wait();
                foreach (var list in new[] { ("ScoreList", data.ScoreList), ("DisasterList", data.DisasterList), ("CkptSet", data.CkptSet) })
                    federate.UpdateObjectAttribute(list.Item1, federate.RegisterObject(list.Item1).Result, Data(list.Item2.ToString(Formatting.None))).Wait();
                foreach (var result in new[] { "Score", "Disaster", "UnitCkpt" })
                    resultOwners[federate.RegisterObject(result).Result] = trainee;
                Console.WriteLine($"records sent for {id} {trainee["Name"]}");
            }
            else if (resultOwners.TryGetValue(guid, out var owner))
            {
                Console.WriteLine($"{className} of {owner["ID"]} {owner["Name"]}: {values["Data"]}");
            }
        }
    }
}
