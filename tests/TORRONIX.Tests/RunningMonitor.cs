using MqttNetWrapper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TORRONIX.ApplicationFacade;
using TORRONIX.Database;
using TORRONIX.Network;
using Xunit;

namespace TORRONIX.Tests
{
    /// <summary>
    /// A peer on a bus, played by the test; it keeps a line for each message it receives.
    /// </summary>
    public class Peer
    {
        public readonly Federate Bus = new Federate();
        readonly List<string> lines = new List<string>();

        public Peer(string config, string user = null, string password = null)
        {
            Bus.SetUserNameAndPassword(user, password);
            Bus.JoinPlaform(null, config);
            Bus.NotifyNewObject += (className, guid) => Add($"Register {className}");
            Bus.NotifyDelObject += (className, guid) => Add($"Delete {className}");
            Bus.RecieveObjectAttributes += (className, guid, values) => Add($"Update {className} {Show(values)}");
            Bus.RecieveInteraction += (className, values) => Add($"Interaction {className} {Show(values)}");
        }

        static string Show(Dictionary<string, string> values) => string.Join(" ", values.Select(v => $"{v.Key}={v.Value}"));

        void Add(string line)
        {
            lock (lines) lines.Add(line);
        }

        public List<string> Lines
        {
            get { lock (lines) return lines.ToList(); }
        }

        public void Clear()
        {
            lock (lines) lines.Clear();
        }

        public void WaitFor(string line) => RunningMonitor.Until(() => Lines.Contains(line), line);

        /// <summary>
        /// Subscribes and returns once the broker holds the subscription: it takes a federate's
        /// messages in order, so the echo of a later interaction proves it.
        /// </summary>
        public void Subscribe(string className)
        {
            string probe = "Probe" + Guid.NewGuid();
            Bus.SubscribeObjectAttribute(className).Wait();
            Bus.SubscribeInteraction(probe).Wait();
            Bus.SendInteraction(probe, new Dictionary<string, string> { { "Sent", "1" } }).Wait();
            WaitFor($"Interaction {probe} Sent=1");
        }

        public string Register(string className) => Bus.RegisterObject(className).Result;

        public void Update(string className, string guid, string name, string value) =>
            Bus.UpdateObjectAttribute(className, guid, new Dictionary<string, string> { { name, value } }).Wait();
    }

    /// <summary>
    /// The program started as Program.Main starts it, logged in to an XR platform played by the test
    /// and on the Chemical unit, whose simulator is played by the test too.
    /// </summary>
    public sealed class RunningMonitor : IDisposable
    {
        public static readonly string Configs = FindConfigs();
        public readonly WrapperBroker XRBroker;
        public readonly Peer XR;
        public readonly Peer Sim;
        public readonly Form1 Form;
        internal readonly Facade App;
        public readonly bool OpenedOnLogin;
        // What choosing a unit whose setting file can't be read showed: the box's caption, whether
        // the menu came back, whether its bus still took a peer.
        public readonly (string Caption, bool Menu, bool BusJoined) UnreadableSetting;
        int expectedUserData;
        readonly List<(string Guid, string ID)> userData = new List<(string, string)>();

        static string FindConfigs()
        {
            var dir = new FileInfo(typeof(RunningMonitor).Assembly.Location).Directory;
            while (!Directory.Exists(Path.Combine(dir.FullName, "src", "Configs")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "src", "Configs");
        }

        /// <summary>
        /// Waits up to 30 seconds, for a slow shared machine, and decides on the last evaluation.
        /// </summary>
        public static void Until(Func<bool> condition, string what = "condition")
        {
            bool met = condition();
            for (int i = 0; i < 1500 && !met; i++)
            {
                Thread.Sleep(20);
                met = condition();
            }
            Assert.True(met, "timed out waiting for " + what);
        }

        public RunningMonitor()
        {
            // The program reads its files as ../../../Configs/..., from its build folder.
            Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Configs, "..", "bin", "Debug", "net48")).FullName);
            XRBroker = new WrapperBroker(null, Path.Combine(Configs, "XRConnectionConfig.json"))
            {
                AccountCheck = (user, password) => user == "trainer" && password == "1234"
            };
            XRBroker.Start();
            XR = new Peer(Path.Combine(Configs, "XRConnectionConfig.json"), "trainer", "1234");
            XR.Bus.RecieveObjectAttributes += AnswerUserData;
            foreach (var className in new[] { "UpdateAttendedState", "UserData", "Score", "Disaster", "UnitCkpt" })
                XR.Subscribe(className);

            var ui = new Thread(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            // Mono marks the handle created before it records the UI thread; until then Invoke
            // would run on this thread.
            Until(() => Program.m_form1 != null && Program.m_form1.InvokeRequired, "the main form");
            Form = Program.m_form1;
            Until(() => Ui(() => Form.Visible), "the main form shown");
            OpenedOnLogin = Ui(() => Form.GetChildAtPoint(new System.Drawing.Point(Form.ClientSize.Width / 2, Form.ClientSize.Height / 2)) == Get<Panel>("LoginPanel"));
            App = (Facade)typeof(Form1).GetField("appFacade", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

            Ui(() =>
            {
                Get<TextBox>("AccountTextBox").Text = "trainer";
                Get<TextBox>("PasswordTextBox").Text = "1234";
            });
            Click("LoginButton");
            string elsewhere = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "Configs")).FullName;
            File.Copy(Path.Combine(Configs, "ConnectionConfig.json"), Path.Combine(elsewhere, "ConnectionConfig.json"));
            string build = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(elsewhere, "..", "bin", "Debug", "net48")).FullName);
            Form.BeginInvoke((Action)(() => Click("ChooseChemicalButton")));
            UnreadableSetting = (Answer(DialogResult.OK), Ui(() => Get<Panel>("SimulationMenuPanel").Visible), new Peer(Path.Combine(Configs, "ConnectionConfig.json")).Bus.IsConnected);
            Directory.SetCurrentDirectory(build);
            Directory.Delete(Path.Combine(elsewhere, ".."), true);
            Click("ChooseChemicalButton");
            Sim = new Peer(Path.Combine(Configs, "ConnectionConfig.json"));
        }

        public void Dispose()
        {
            Ui(() => Form.Close());
            XRBroker.Stop();
        }

        public T Ui<T>(Func<T> func) => (T)Form.Invoke(func);

        public void Ui(Action action) => Form.Invoke(action);

        /// <summary>
        /// Runs an asynchronous call of the program on its UI thread.
        /// </summary>
        public Task Ui(Func<Task> func) => Ui<Task>(func);

        public T Get<T>(string name) where T : Control => (T)Form.Controls.Find(name, true).Single();

        /// <summary>
        /// Raises the button's Click on the UI thread, as a press of it does.
        /// </summary>
        public void Click(Button button) =>
            Ui(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty }));

        public void Click(string buttonName) => Click(Ui(() => Get<Button>(buttonName)));

        /// <summary>
        /// Answers the message box that the program shows and returns its caption.
        /// </summary>
        public string Answer(DialogResult result)
        {
            Form box = null;
            Until(() => (box = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Form && f.Visible))) != null, "a message box");
            string caption = Ui(() =>
            {
                box.DialogResult = result;
                return box.Text;
            });
            Until(() => Ui(() => !box.Visible), "the message box closed");
            return caption;
        }

        /// <summary>
        /// Shows one screen, as the program's own scene switch does.
        /// </summary>
        public void Scene(string panelName) =>
            Ui(() => typeof(Form1).GetMethod("SwitchScene", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { Get<Panel>(panelName) }));

        internal ISimulationApplication SimApp => App.GetApp(Destination.Federate);

        internal ISimulationApplication XRModule => App.GetApp(Destination.XR);

        /// <summary>
        /// Deletes every object of these classes that the program knows on the simulator bus.
        /// </summary>
        public void ClearSim(params string[] classNames)
        {
            foreach (var className in classNames)
                foreach (var index in SimApp.GetGuidDict().TryGetValue(className, out var objects) ? objects.Keys.ToList() : new List<int>())
                    SimApp.DeleteObject(className, index).Wait();
        }

        /// <summary>
        /// Chooses these trainees and requests their records, the XR side answering as the platform
        /// does once every UserData ID has arrived; returns when the program says all lists are in.
        /// </summary>
        public List<bool> RequestTrainees(params string[] ids)
        {
            // The trainee store feeds the grids, so it changes on the UI thread, as the grids read it.
            Ui(() => App.ClearCurrentTrainees()).Wait();
            Ui(() =>
            {
                App.ClearChosenTrainees();
                foreach (var id in ids)
                    LocalDatabase.Instance.AddChosenTrainee(new Trainee(id));
            });
            // For each signal: whether every trainee had its three lists by then.
            var signals = new List<bool>();
            App.AllreadyRecieveXRsList = () =>
            {
                lock (signals)
                    signals.Add(LocalDatabase.Instance.GetCurrentTrainingTrainees().Values.All(t => t.CkptSet != null && t.ScoreList != null && t.DisasterList != null));
            };
            lock (userData)
            {
                userData.Clear();
                expectedUserData = ids.Length;
            }
            App.isThisMonitorRequestXRs3List = true;
            Ui(() => App.RequestTraineeInfo()).Wait();
            Until(() => { lock (signals) return signals.Count == 1; }, "the XR lists");
            // The XR side registers each trainee's results after the lists; the next request clears
            // them, so none may still be on the way.
            Until(() => Enumerable.Range(0, ids.Length).All(i => XRModule.ContainGuidIndex("UnitCkpt", i)), "the XR results");
            return signals;
        }

        void AnswerUserData(string className, string guid, Dictionary<string, string> values)
        {
            List<(string Guid, string ID)> answer;
            lock (userData)
            {
                if (className != "UserData" || !values.ContainsKey("ID") || values.Count > 1)
                    return;
                userData.Add((guid, values["ID"]));
                if (userData.Count != expectedUserData)
                    return;
                answer = userData.ToList();
            }
            var lists = new List<(string List, string Guid)>();
            foreach (var (userGuid, id) in answer)
            {
                XR.Bus.UpdateObjectAttribute("UserData", userGuid, new Dictionary<string, string> { { "Name", "Name" + id }, { "Company", "Company" + id } }).Wait();
                foreach (var list in new[] { "ScoreList", "DisasterList", "CkptSet" })
                    lists.Add((list, XR.Register(list)));
            }
            // The lists' data comes last trainee first, as the network may reorder it.
            foreach (var (list, listGuid) in Enumerable.Reverse(lists))
                XR.Update(list, listGuid, "Data", File.ReadAllText(Path.Combine(Configs, "Test" + list + ".json")));
            foreach (var result in answer.SelectMany(_ => new[] { "Score", "Disaster", "UnitCkpt" }))
                XR.Register(result);
        }
    }

    [CollectionDefinition("Monitor")]
    public class MonitorCollection : ICollectionFixture<RunningMonitor> { }
}
