// Stand-in for a unit's training simulator (its devices, AR content and scoring), a device and host
// program that can't be had here. It joins the simulator bus on the connection config given as its
// argument and is driven by typed lines, one command a line (see Usage).
using MqttNetWrapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace Simulator
{
    class Program
    {
        const string Usage = "usage: register CLASS | delete CLASS GUID | update CLASS GUID NAME=VALUE ... | send CLASS NAME=VALUE ... | subscribe CLASS";

        static void Main(string[] args)
        {
            var federate = new Federate();
            // The monitor starts this bus only when a unit is chosen.
            while (!federate.IsConnected)
            {
                federate.JoinPlaform(null, args[0]);
                if (!federate.IsConnected)
                    Thread.Sleep(1000);
            }
            Console.WriteLine("joined the simulator bus");
            federate.NotifyNewObject += (className, guid) => Console.WriteLine($"Register {className} {guid}");
            federate.NotifyDelObject += (className, guid) => Console.WriteLine($"Delete {className} {guid}");
            federate.RecieveObjectAttributes += (className, guid, values) => Console.WriteLine($"Update {className} {guid} {Show(values)}");
            federate.RecieveInteraction += (className, values) => Console.WriteLine($"Interaction {className} {Show(values)}");

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var words = line.Trim().Split(' ');
                try
                {
                    switch (words[0])
                    {
                        case "register" when words.Length == 2:
                            Console.WriteLine(federate.RegisterObject(words[1]).Result);
                            break;
                        case "delete" when words.Length == 3:
                            federate.DeleteObject(words[1], words[2]).Wait();
                            break;
                        case "update" when words.Length > 3:
                            federate.UpdateObjectAttribute(words[1], words[2], Values(line.Trim().Split(new[] { ' ' }, 4)[3])).Wait();
                            break;
                        case "send" when words.Length > 2:
                            federate.SendInteraction(words[1], Values(line.Trim().Split(new[] { ' ' }, 3)[2])).Wait();
                            break;
                        case "subscribe" when words.Length == 2:
                            federate.SubscribeObjectAttribute(words[1]).Wait();
                            break;
                        default:
                            Console.WriteLine(Usage);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex is ArgumentException ? Usage : ex.GetBaseException().Message);
                }
            }
        }

        /// <summary>
        /// NAME=VALUE pairs; a value runs up to the next NAME=, so it may hold spaces.
        /// </summary>
        static Dictionary<string, string> Values(string text)
        {
            var values = Regex.Matches(text, @"(\S+?)=(.*?)(?=\s+\S+?=|$)").Cast<Match>()
                .ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
            if (values.Count == 0)
                throw new ArgumentException(text);
            return values;
        }

        static string Show(Dictionary<string, string> values) => string.Join(" ", values.Select(v => $"{v.Key}={v.Value}"));
    }
}
