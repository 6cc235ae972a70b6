/*
 * Drives the running monitor through a shared RunningMonitor fixture. UI reads and actions are
 * wrapped in fx.Ui, while fx.XR and fx.Sim act as peers on the XR and simulator buses: they
 * register, update and keep log lines that tests wait for. Because every test uses the one program
 * instance, tests reset what they depend on, such as the chosen trainees and the bus logs, before
 * acting. Some tests also remove what they registered when done.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TORRONIX.ApplicationFacade;
using TORRONIX.Database;
using TORRONIX.Setting;
using Xunit;

namespace TORRONIX.Tests
{
    /// <summary>
    /// The trainer's side of the program against the XR platform: log in, the unit's screens,
    /// trainees, training, upload, cameras, the summary's ways out and the diagnostics.
    /// </summary>
    [Collection("Monitor")]
    public class MonitorTests
    {
        readonly RunningMonitor fx;

        public MonitorTests(RunningMonitor fx)
        {
            this.fx = fx;
        }

        /// <summary>
        /// Reads one column's cell values as strings, skipping the grid's new-row placeholder; a
        /// cell holding something other than a string reads as null.
        /// </summary>
        List<string> Column(string grid, string column) => fx.Ui(() =>
            fx.Get<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[column].Value as string).ToList());

        /// <summary>
        /// OnMouseClick is protected, so it is called by reflection. The point lies 5 pixels in
        /// from the row's left edge and halfway down the row, so the grid's MouseClick handlers run
        /// as for a click on that row.
        /// </summary>
        void RowHeaderClick(string grid, int row) => fx.Ui(() =>
        {
            var dgv = fx.Get<DataGridView>(grid);
            dgv.ClearSelection();
            dgv.Rows[row].Selected = true;
            var bounds = dgv.GetRowDisplayRectangle(row, false);
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(dgv, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, bounds.Y + bounds.Height / 2, 0) });
        });

        [Fact]
        public void TheProgramOpensOnItsLoginScreen()
        {
            Assert.True(fx.OpenedOnLogin);
        }

        [Fact]
        public void LoginConnectsOnlyWithAnAccountThePlatformHoldsAndLogoutShowsTheLoginScreen()
        {
            string config = Path.Combine(RunningMonitor.Configs, "XRConnectionConfig.json");
            // Two separate facades connect to the XR bus with the same config; only the password
            // the platform holds for trainer connects.
            var wrong = new Facade();
            wrong.ConnectXR(null, config, "trainer", "wrong");
            Assert.False(wrong.IsXRConnected);
            var right = new Facade();
            right.ConnectXR(null, config, "trainer", "1234");
            Assert.True(right.IsXRConnected);

            fx.Scene("SimulationMenuPanel");
            fx.Click("LogoutBtn");
            Assert.True(fx.Ui(() => fx.Get<Panel>("LoginPanel").Visible));
        }

        [Fact]
        public void AChosenUnitBuildsItsScreensFromItsSettingFile()
        {
            // All five reads happen in one UI call, so they show the screens at one moment.
            var (options, devices, labels, manipulation, streams) = fx.Ui(() => (
                fx.Get<FlowLayoutPanel>("TrainingArgFLPanel").Controls.Cast<Control>().ToList(),
                fx.Get<ListView>("HardwareInitInfoListView").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).ToList(),
                fx.Get<FlowLayoutPanel>("HardwareInfoFLPanel").Controls.Cast<Control>().Select(c => c.Text).ToList(),
                fx.Get<FlowLayoutPanel>("HardwareManipulationFLPanel").Controls.Cast<Control>().Select(c => c.GetType().Name).ToList(),
                Form1.Components.Instance.VLCList.Select(v => v.Text).ToList()));

            Assert.Equal(new[] { "LanguageSelect", "訓練單元", "難易度" }, options.OfType<Label>().Select(l => l.Text));
            // ElementAt(1) is the second ComboBox of the training options, the one under the
            // second label.
            Assert.Equal(new object[] { "矽甲烷洩漏處置", "矽甲烷火災處置" }, options.OfType<ComboBox>().ElementAt(1).Items.Cast<object>());
            // Each entry is a device name and its status. None is Connected because no simulator
            // device object is registered here.
            Assert.Equal(new[] { "氣體偵測器 Disconnect", "震動器 Disconnect", "訓練課程 Disconnect" }, devices);
            Assert.Equal(3, labels.Count);
            Assert.StartsWith("受訓人員：", labels[2]);
            Assert.Equal(new[] { "Button", "Label", "ComboBox", "TextBox", "Button" }, manipulation);
            Assert.Equal(Enumerable.Range(1, 4).Select(i => "rtsp://127.0.0.1:8554/chemical" + i), streams);

            // Chosen first where its setting file could not be read, the unit showed the error and
            // the menu again, its bus stopped.
            Assert.Equal(("連線失敗", true, false), fx.UnreadableSetting);
        }

        [Fact]
        public void EachUnitsSettingFileHoldsEverySectionForItsSimType()
        {
            foreach (var (unit, simType) in new[] { ("Scaffold", "SF"), ("AerialPlatform", "HA"), ("ConfinedSpace", "SW"), ("Chemical", "GC") })
            {
                var setting = new Reader(Path.Combine(RunningMonitor.Configs, unit + "Setting.json"));
                var traineeInfo = setting.TrainingArguments[0];
                // The first training argument must be the ComboBox that sets the TraineeInfo
                // object, and its option codes must start with the unit's sim type.
                Assert.Equal(("ComboBox", "Object", "TraineeInfo"), (traineeInfo.ControlType, traineeInfo.TargetType, traineeInfo.TargetClass));
                Assert.All(traineeInfo.TargetOptions, option => Assert.StartsWith(simType, option));
                // Option texts and codes are paired by position, so their counts must match, as
                // must a button's arguments and values below.
                Assert.Equal(traineeInfo.OptionTexts.Count, traineeInfo.TargetOptions.Count);
                Assert.Equal("Interaction", setting.TrainingArguments[1].TargetType);
                Assert.Equal(4, setting.CameraURIs.Count);
                Assert.Equal(new[] { "GasDetector", "Vibrator", "Course" }, setting.ConnectingDevices.Select(d => d.TargetClass));
                Assert.Contains(setting.HardwareInfos, info => info.Destination == "XR");
                var button = setting.HardwareManipulations.Single(m => m.ControlType == "Button");
                Assert.Equal(button.TargetArguments.Count, button.TargetValues.Count);
                Assert.Equal("Object", setting.HardwareManipulations.Single(m => m.ControlType == "Complex").TargetType);
                Assert.Equal("PlayMusic", setting.Listeners.Single().ActionName);
            }
        }

        [Fact]
        public async Task TheAttendedListOfTheUnitsSimTypeIsChosenFromAndRemovedFrom()
        {
            fx.Scene("ChooseTraineePanel");
            fx.Ui(() => fx.App.ClearChosenTrainees());
            // The first list is index 0 for the monitor and the second is index 1; waiting for
            // index 1 makes sure the monitor knows both before they are updated.
            string list = fx.XR.Register("AttendedList");
            string other = fx.XR.Register("AttendedList");
            RunningMonitor.Until(() => fx.XRModule.ContainGuidIndex("AttendedList", 1));
            string Ids(params string[] ids) => JsonConvert.SerializeObject(ids.Select(id => new { ID = id }));

            // Each headset's list is judged by its own SimType, whatever another headset sent since.
            fx.XR.Update("AttendedList", list, "SimType", "GC");
            fx.XR.Update("AttendedList", other, "SimType", "SF");
            // The GC list matches the Chemical unit's sim type, so its four rows, one with an
            // empty ID, fill the grid in order.
            fx.XR.Update("AttendedList", list, "Data", Ids("A1", "", "B2", "C3"));
            RunningMonitor.Until(() => Column("ChooseTraineeDataGridView", "TraineeIDColumn").SequenceEqual(new[] { "A1", "", "B2", "C3" }));
            fx.XR.Update("AttendedList", other, "Data", Ids("Z9"));
            // The SF list's data must change nothing; the pause gives it time to arrive before the
            // grid is read again.
            Thread.Sleep(300);
            Assert.Equal(new[] { "A1", "", "B2", "C3" }, Column("ChooseTraineeDataGridView", "TraineeIDColumn"));

            // Row 0 is clicked twice and row 1 holds the empty ID. The result shows that a repeat
            // adds no second A1, the empty row adds nothing, and C3 is not added after A1 and B2.
            foreach (int row in new[] { 0, 0, 1, 2, 3 })
                RowHeaderClick("ChooseTraineeDataGridView", row);
            Assert.Equal(new[] { "A1", "B2" }, Column("ChosenTraineeDataGridView", "ChosenTraineeIDColumn"));
            RowHeaderClick("ChosenTraineeDataGridView", 0);
            Assert.Equal(new[] { "B2" }, Column("ChosenTraineeDataGridView", "ChosenTraineeIDColumn"));
            await fx.XR.Bus.DeleteObject("AttendedList", list);
            await fx.XR.Bus.DeleteObject("AttendedList", other);
        }

        [Fact]
        public void RequestedTraineesGetTheirRecordsAndTheSignalComesOnceTheLastListsArrived()
        {
            // signals gathers each value of the signal the monitor gives once a request's records
            // are complete.
            var signals = fx.RequestTrainees("T1", "T2");

            RunningMonitor.Until(() => Column("CurrentTraineeDataGridView", "NameColumn").SequenceEqual(new[] { "NameT1", "NameT2" }));
            Assert.Equal(new[] { "T1", "T2" }, Column("CurrentTraineeDataGridView", "IDColumn"));
            Assert.Equal(new[] { "CompanyT1", "CompanyT2" }, Column("CurrentTraineeDataGridView", "CompanyColumn"));
            RunningMonitor.Until(() => fx.Ui(() => fx.Get<FlowLayoutPanel>("HardwareInfoFLPanel").Controls[2].Text) == "受訓人員：NameT1");
            Thread.Sleep(300);
            // After the pause exactly one true signal has come, though each trainee's lists arrive
            // separately.
            Assert.Equal(new[] { true }, signals);
            var checkpoints = LocalDatabase.Instance.GetCurrentTrainingTrainees()[0].CkptSet;
            Assert.Contains("GC0101", checkpoints);
            Assert.DoesNotContain("SF0101", checkpoints);

            // A request for fewer trainees deletes every UserData registered before.
            fx.XR.Clear();
            fx.Ui(() =>
            {
                fx.App.ClearChosenTrainees();
                LocalDatabase.Instance.AddChosenTrainee(new Trainee("T1"));
            });
            fx.App.isThisMonitorRequestXRs3List = true;
            fx.Ui(() => fx.App.RequestTraineeInfo()).Wait();
            // The deletions come before the new registration, so once that registration is logged,
            // both Delete lines are there.
            fx.XR.WaitFor("Register UserData");
            Assert.Equal(2, fx.XR.Lines.Count(l => l == "Delete UserData"));
            // Going back while its records are pending clears the trainees; a list arriving after
            // that is dropped, and the program reads on.
            fx.Ui(() => fx.App.ClearCurrentTrainees()).Wait();
            Assert.Empty(LocalDatabase.Instance.GetCurrentTrainingTrainees());
            // A CkptSet list with its data arrives after the trainees were cleared and must be
            // dropped without ending the monitor's reading.
            fx.XR.Update("CkptSet", fx.XR.Register("CkptSet"), "Data", File.ReadAllText(Path.Combine(RunningMonitor.Configs, "TestCkptSet.json")));
            fx.XR.Register("CkptSet");
            // The second registration becomes known to the monitor only if its bus reading went on
            // past the dropped list.
            RunningMonitor.Until(() => fx.XRModule.ContainGuidIndex("CkptSet", 1), "the next message read");
        }

        [Fact]
        public async Task StartTrainingSendsEachTraineesInfoAndNeedsTheARContent()
        {
            fx.RequestTrainees("T1", "T2");
            // With these classes cleared from the simulator there is no AR content object, which
            // the first StartTraining below needs.
            fx.ClearSim("ScoreList", "DisasterList", "CkptSet");
            foreach (var className in new[] { "TraineeInfo", "CourseSetting", "CkptSet" })
                fx.Sim.Subscribe(className);
            fx.Sim.Clear();
            // Choosing the second course option makes the trainee info carry UnitCode GC02.
            fx.Ui(() => fx.Get<FlowLayoutPanel>("TrainingArgFLPanel").Controls.OfType<ComboBox>().ElementAt(1).SelectedIndex = 1);

            // Without the AR content object StartTraining throws IndexOutOfRangeException. Each
            // trainee's info and the course setting still go out first, as the waits below show.
            await Assert.ThrowsAsync<IndexOutOfRangeException>(() => fx.Ui(() => fx.App.StartTraining()));
            fx.Sim.WaitFor("Update TraineeInfo UnitCode=GC02 TraineeID=T1 Name=NameT1");
            fx.Sim.WaitFor("Update TraineeInfo UnitCode=GC02 TraineeID=T2 Name=NameT2");
            fx.Sim.WaitFor("Interaction CourseSetting Level=1");

            // Retraining from the summary says so too, and the summary stays.
            fx.Scene("SummaryPanel");
            // BeginInvoke posts the click, so the test thread is not held by its modal dialogs and
            // can answer them with fx.Answer.
            fx.Form.BeginInvoke((Action)(() => fx.Click("Back2SimProcessBtn")));
            fx.Answer(DialogResult.Yes);
            Assert.Equal("機器未開啟", fx.Answer(DialogResult.OK));
            Assert.True(fx.Ui(() => fx.Get<Panel>("SummaryPanel").Visible));

            // Once the AR content object is registered, StartTraining completes and the simulator
            // gets one CkptSet update per trainee, both holding GC0101.
            await fx.Ui(() => fx.App.TestRegisterARContentObject());
            await fx.Ui(() => fx.App.StartTraining());
            RunningMonitor.Until(() => fx.Sim.Lines.Count(l => l.StartsWith("Update CkptSet Data=") && l.Contains("GC0101")) == 2, "the trainees' checkpoints");
        }

        [Fact]
        public async Task UploadNeedsEveryResultAndThenSendsEachTraineesThreeResults()
        {
            fx.RequestTrainees("T1", "T2");
            Assert.False(await fx.App.UploadScore());

            await fx.Ui(() => fx.App.TestCreateScore());
            // Every current trainee must hold all three results before upload is tried again.
            RunningMonitor.Until(() => LocalDatabase.Instance.GetCurrentTrainingTrainees().Values.All(t => t.UnitCkpt != null && t.Disaster != null && t.Score != null));
            fx.XR.Clear();
            Assert.True(await fx.App.UploadScore());

            string score = File.ReadAllText(Path.Combine(RunningMonitor.Configs, "TestScore.json"));
            // Two matching lines, one per trainee, each carry the test score file's text
            // unchanged.
            RunningMonitor.Until(() => fx.XR.Lines.Count(l => l == "Update Score Data=" + score) == 2, "the scores");
            RunningMonitor.Until(() => fx.XR.Lines.Count(l => l.StartsWith("Update Disaster Data=")) == 2 && fx.XR.Lines.Count(l => l.StartsWith("Update UnitCkpt Data=")) == 2);
        }

        [Fact]
        public void AViewButtonZoomsItsViewAndAnySecondPressRestoresAllFour()
        {
            List<Rectangle> Bounds() => fx.Ui(() => Form1.Components.Instance.VLCList.Select(v => v.Bounds).ToList());
            fx.Scene("SimulationProcessPanel");
            var before = Bounds();

            // The X server reports each change of size back, so the bounds settle a moment later.
            fx.Click("SurveillanceBtn2");
            // The zoomed second view spans from the first view's top-left corner to the fourth
            // view's bottom-right, the area the four shared.
            RunningMonitor.Until(() => Bounds()[1] == Rectangle.FromLTRB(before[0].Left, before[0].Top, before[3].Right, before[3].Bottom), "the zoomed view");
            // Any second press, here another view's button, restores all four views to their first
            // bounds.
            fx.Click("SurveillanceBtn3");
            RunningMonitor.Until(() => Bounds().SequenceEqual(before), "the four views");
        }

        [Fact]
        public async Task LeavingTheSummaryWithoutUploadClearsTheXRScoreObjectsAndClosingStopsTheAttendedList()
        {
            fx.RequestTrainees("T1");
            fx.XR.Clear();

            // What Back2ChooseTraineeBtn does after its confirmation when nothing was uploaded.
            await fx.App.ClearXR3Score();
            await fx.App.GetXRAttendList();
            fx.XR.WaitFor("Delete Score");
            fx.XR.WaitFor("Delete Disaster");
            fx.XR.WaitFor("Delete UnitCkpt");
            // Data=1 with SimType GC asks the XR platform to start sending the attended list for
            // this unit; Data=0 below asks it to stop.
            fx.XR.WaitFor("Interaction UpdateAttendedState Data=1 SimType=GC");

            // What closing the form does.
            await fx.App.HaltXRUpdatingAttendedList();
            fx.XR.WaitFor("Interaction UpdateAttendedState Data=0 SimType=GC");
        }

        [Fact]
        public void TheDiagnosticsAddSampleAttendeesAndRegisterADevice()
        {
            fx.Click("TestAddAttendBtn");
            RunningMonitor.Until(() => Column("ChooseTraineeDataGridView", "TraineeIDColumn").Contains("66666666"));

            fx.Click("testBtn");
            // Item 0 is GasDetector, the first connecting device in the setting file, and
            // testBtn's registration turns it Connected.
            RunningMonitor.Until(() => fx.Ui(() => fx.Get<ListView>("HardwareInitInfoListView").Items[0].SubItems[1].Text) == "Connected");
            // Deleting the object again restores Disconnect, which the screen test expects for
            // every device.
            fx.ClearSim("GasDetector");
        }
    }
}
