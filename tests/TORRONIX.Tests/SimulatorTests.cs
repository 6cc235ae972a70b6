/*
 * Runs the program against a simulator that the test plays through the shared RunningMonitor
 * fixture, which is already logged in and on the Chemical unit. Each test registers or updates
 * objects on the simulator bus, drives the program's controls on its UI thread, and then waits
 * with Until for the screen, the program's state or the simulator peer's lines to change. All
 * tests share one program, so most of them delete the objects they registered, which keeps later
 * registrations at index 0.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TORRONIX.ApplicationFacade.Initializer;
using TORRONIX.Database;
using TORRONIX.EventListeners.Listeners;
using Xunit;

namespace TORRONIX.Tests
{
    /// <summary>
    /// The program against the unit's simulator: devices, readings, manipulation, course control,
    /// the music listener and the scoreboard.
    /// </summary>
    [Collection("Monitor")]
    public class SimulatorTests
    {
        /// <summary>
        /// The xUnit collection builds this fixture once and passes the same instance to every test
        /// in "Monitor".
        /// </summary>
        readonly RunningMonitor fx;

        public SimulatorTests(RunningMonitor fx)
        {
            this.fx = fx;
        }

        /// <summary>
        /// Column 1 of a device row holds its connection status text.
        /// </summary>
        string DeviceStatus(int row) => fx.Ui(() => fx.Get<ListView>("HardwareInitInfoListView").Items[row].SubItems[1].Text);

        /// <summary>
        /// Waiting for index 0 assumes no earlier GasDetector is still known to the program.
        /// </summary>
        string RegisterGasDetector()
        {
            string guid = fx.Sim.Register("GasDetector");
            RunningMonitor.Until(() => fx.SimApp.ContainGuidIndex("GasDetector", 0), "the gas detector");
            return guid;
        }

        [Fact]
        public async Task ADeviceRowFollowsTheObjectOfItsOwnClassAndIndex()
        {
            // Registered in this order, the first detector takes index 0 and the second takes
            // index 1.
            string first = RegisterGasDetector();
            RunningMonitor.Until(() => DeviceStatus(0) == "Connected", "Connected");
            string second = fx.Sim.Register("GasDetector");
            RunningMonitor.Until(() => fx.SimApp.ContainGuidIndex("GasDetector", 1));

            await fx.Sim.Bus.DeleteObject("GasDetector", first);
            RunningMonitor.Until(() => DeviceStatus(0) == "Disconnect", "Disconnect");
            Assert.Equal("Disconnect", DeviceStatus(1));
            await fx.Sim.Bus.DeleteObject("GasDetector", second);
        }

        [Fact]
        public void AReadingRewritesItsLabel()
        {
            string gas = RegisterGasDetector();
            fx.Sim.Update("GasDetector", gas, "Concentration", "12");
            RunningMonitor.Until(() => fx.Ui(() => fx.Get<FlowLayoutPanel>("HardwareInfoFLPanel").Controls[0].Text) == "氣體濃度：12", "the reading");
            fx.ClearSim("GasDetector");
        }

        [Fact]
        public async Task TheButtonSendsItsArgumentsAndTheComplexEntrySendsWhatWasEntered()
        {
            string gas = RegisterGasDetector();
            // Subscribe returns only once the broker holds each subscription, so the WaitFor calls
            // below cannot miss the message.
            fx.Sim.Subscribe("VibratorCtrl");
            fx.Sim.Subscribe("GasDetector");
            // This list is captured before anything is added, so the indices follow the
            // manipulation setting: a button at 0, a combo box at 2, a text box at 3 and a send
            // button at 4.
            var controls = fx.Ui(() => fx.Get<FlowLayoutPanel>("HardwareManipulationFLPanel").Controls.Cast<Control>().ToList());

            fx.Click((Button)controls[0]);
            fx.Sim.WaitFor("Interaction VibratorCtrl Status=1 Level=3");
            fx.Ui(() =>
            {
                ((ComboBox)controls[2]).SelectedIndex = 1;
                controls[3].Text = "35";
            });
            fx.Click((Button)controls[4]);
            fx.Sim.WaitFor("Update GasDetector Gas=H2S Concentration=35");
            await fx.Sim.Bus.DeleteObject("GasDetector", gas);

            // A complex entry whose target is an interaction sends that interaction.
            string setting = Path.GetTempFileName();
            // The setting's complex entry yields a text box bound to Concentration and a send
            // button, and the initializer appends both after the existing controls.
            File.WriteAllText(setting, @"{ ""Manipulation"": { ""Configs"": [ { ""ControlType"": ""Complex"", ""TargetType"": ""Interaction"", ""TargetClass"": ""GasLeakCtrl"", ""Index"": 0,
                ""ComplexItems"": [ { ""ControlType"": ""TextBox"", ""TargetArgument"": ""Concentration"" }, { ""ControlType"": ""Button"", ""Text"": ""送出"" } ] } ] } }");
            fx.Sim.Subscribe("GasLeakCtrl");
            var panel = fx.Ui(() => fx.Get<FlowLayoutPanel>("HardwareManipulationFLPanel"));
            await fx.Ui(() => new HardManipulationInitializer(fx.App, new Setting.Reader(setting)).Initialize());
            // Skipping the count captured earlier leaves only the two controls the initializer
            // appended.
            var added = fx.Ui(() => panel.Controls.Cast<Control>().Skip(controls.Count).ToList());
            fx.Ui(() => added[0].Text = "50");
            fx.Click((Button)added[1]);
            fx.Sim.WaitFor("Interaction GasLeakCtrl Concentration=50");
            // The added controls are removed so the panel is back to its earlier contents for the
            // other tests.
            fx.Ui(() => added.ForEach(panel.Controls.Remove));
            File.Delete(setting);
        }

        [Fact]
        public void CourseButtonsSendTheirStatusAndEndShowsTheSummary()
        {
            fx.Sim.Subscribe("CourseCtrl");
            // Clearing after Subscribe drops the probe's echo, so the count of three covers the
            // course commands alone.
            fx.Sim.Clear();

            fx.Click("StartTrainButton");
            fx.Click("PauseTrainingBtn");
            fx.Click("EndTraining");

            RunningMonitor.Until(() => fx.Sim.Lines.Count == 3, "three course commands");
            // Start, pause and end send statuses 1, 2 and 3, in that order.
            Assert.Equal(new[] { 1, 2, 3 }.Select(status => "Interaction CourseCtrl Status=" + status), fx.Sim.Lines);
            Assert.True(fx.Ui(() => fx.Get<Panel>("SummaryPanel").Visible));
        }

        [Fact]
        public void TheAlarmAttributePlaysItsSoundOnOneAndStopsItOnZero()
        {
            string gas = RegisterGasDetector();
            fx.Sim.Update("GasDetector", gas, "Alarm", "1");
            RunningMonitor.Until(() => PlayMusicListener.wplayer.controls.Playing && PlayMusicListener.wplayer.URL == "alarm.wav", "the sound playing");
            fx.Sim.Update("GasDetector", gas, "Alarm", "0");
            RunningMonitor.Until(() => !PlayMusicListener.wplayer.controls.Playing, "the sound stopped");
            fx.ClearSim("GasDetector");
        }

        [Fact]
        public void ScoresOfATraineeFillTheScoreboardOneRowPerLittleUnit()
        {
            // RequestTrainees returns only once the XR side's results are registered, so no late
            // registration can disturb the score below.
            fx.RequestTrainees("T1", "T2");
            // With earlier scores deleted, the new Score object takes index 0.
            fx.ClearSim("Score");
            string score = fx.Sim.Register("Score");
            RunningMonitor.Until(() => fx.SimApp.ContainGuidIndex("Score", 0));

            fx.Sim.Update("Score", score, "Data", File.ReadAllText(Path.Combine(RunningMonitor.Configs, "TestScore.json")));

            RunningMonitor.Until(() => fx.Ui(() => fx.Get<DataGridView>("ScoreboardDataGridView").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow)) == 2, "two rows");
            var rows = fx.Ui(() => fx.Get<DataGridView>("ScoreboardDataGridView").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Take(5).Select(c => c.Value))).ToList());
            // Both rows come from TestScore.json and both show T1's name, the one given to the
            // object at index 0.
            Assert.Equal(new[] { "SF0101 NameT1  通過 90", "SF0102 NameT1  未通過 55" }, rows);
        }

        [Fact]
        public async Task ForSWAScoreAtTheTraineeCountGoesToTheLastTraineeAndOneFurtherOutIsDropped()
        {
            fx.RequestTrainees("T1", "T2");
            fx.ClearSim("Score");
            // Four Score objects take indices 0 to 3. With two trainees, index 2 equals the
            // trainee count and goes to the last trainee, while index 3 is one further out.
            await new ScoreBoardInitializer(fx.App, "SW01").Initialize();
            var scores = Enumerable.Range(0, 4).Select(_ => fx.Sim.Register("Score")).ToList();
            RunningMonitor.Until(() => fx.SimApp.ContainGuidIndex("Score", 3));
            var trainees = LocalDatabase.Instance.GetCurrentTrainingTrainees();

            fx.Sim.Update("Score", scores[2], "Data", "{}");
            RunningMonitor.Until(() => trainees[1].Score == "{}", "the moved score");
            // The broker passes on one federate's messages in order. So once the index 0 update
            // below has arrived, the index 3 update sent before it has been handled, and the
            // assertion can show it was dropped.
            fx.Sim.Update("Score", scores[3], "Data", "{\"unit_code\":\"lost\"}");
            fx.Sim.Update("Score", scores[0], "Data", "{}");
            RunningMonitor.Until(() => trainees[0].Score == "{}", "the first score");
            Assert.Equal(new[] { "{}", "{}" }, trainees.Values.Select(t => t.Score));
            fx.ClearSim("Score");
        }
    }
}
