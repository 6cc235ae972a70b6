/*
 * Drives a training-console window through six full-size panels: login, unit menu, trainee choice,
 * training configuration, live simulation and score summary. SwitchScene shows one panel at a
 * time. Each button handler hands its work to one Facade instance, then moves to the next scene.
 * Work that waits on XR data runs on a separate thread, and its end is reported through the
 * AllreadyRecieveXRsList callback, which re-enables a waiting button via ChangeButtonText. The
 * nested Components singleton gives the form's controls to code that holds no Form1 reference; it
 * needs SetForm1 to run before its first use.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using TORRONIX.ApplicationFacade;
using System.Windows.Forms;

namespace TORRONIX
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The one Facade behind every handler. Its flags (IsXRConnected, IsSimAppConnected,
        /// IsScoreUploaded, needToUpdateAttendList) decide which scene or message comes next.
        /// </summary>
        Facade appFacade;
        // The broker of the chosen unit's simulator bus, stopped when the form closes.
        MqttNetWrapper.WrapperBroker brokerWrapper;
        /// <summary>
        /// Lets ChangeButtonText call itself again on the UI thread through Control.Invoke.
        /// </summary>
        private delegate void Del_ChangeButtomText(string buttonName);


        /// <summary>
        /// Singleton view of chosen Form1 controls, so other code can fill grids, panels and
        /// buttons without a reference to the form.
        /// </summary>
        public class Components
        {
            /// <summary>
            /// VLCList is the form's own list object, not a copy, so monitors added to it after
            /// this instance is built are still seen here.
            /// </summary>
            public List<Vlc.DotNet.Forms.VlcControl> VLCList;
            public FlowLayoutPanel TrainArgFLP;
            public DataGridView ChooseDGV;
            public DataGridView ChosenDGV;
            public DataGridView CurrentTraineeDGV;
            public ListView HardwareInfoLV;
            public FlowLayoutPanel HardwareInfoFLP;
            public FlowLayoutPanel HardwareManFLP;
            public DataGridView ScoreDGV;
            public Button ToTrainProcessButton;
            public Button StartTrainButton;

            // Singleton setting
            static private Components _instance;
            /// <summary>
            /// Static form reference that the private constructor reads; it stays null until
            /// SetForm1 runs.
            /// </summary>
            static private Form1 Form1;

            /// <summary>
            /// Captures control references once. If this runs before InitializeComponent, it stores
            /// null controls.
            /// </summary>
            private Components()
            {
                VLCList = Form1.VLCList;
                TrainArgFLP = Form1.TrainingArgFLPanel;
                ChooseDGV = Form1.ChooseTraineeDataGridView;
                ChosenDGV = Form1.ChosenTraineeDataGridView;
                CurrentTraineeDGV = Form1.CurrentTraineeDataGridView;
                HardwareInfoLV = Form1.HardwareInitInfoListView;
                HardwareInfoFLP = Form1.HardwareInfoFLPanel;
                HardwareManFLP = Form1.HardwareManipulationFLPanel;
                ScoreDGV = Form1.ScoreboardDataGridView;
                ToTrainProcessButton = Form1.ToTrainProcessButton;
                StartTrainButton = Form1.StartTrainButton;
            }
            /// <summary>
            /// Lazily builds the instance on first read. Later SetForm1 calls do not rebuild an
            /// instance that already exists.
            /// </summary>
            static public Components Instance
            {
                get
                {
                    if (Form1 == null)
                    {
                       // Reading Instance before SetForm1 throws instead of building an instance
                       // with no form.
                       throw new ArgumentNullException("Set Form1 first!");
                    }

                    if (_instance == null)
                    {
                        _instance = new Components();
                    }
                    return _instance;
                }
            }
            /// <summary>
            /// Must be called before the first read of Instance. The Form1 constructor does this as
            /// its first step.
            /// </summary>
            public static void SetForm1(Form1 form1)
            {
                Form1 = form1;
            }


        }



        /// <summary>
        /// The order matters. SetForm1 comes before anything that could read Components.Instance.
        /// RecordVLCControl runs last, because VLCZooming depends on the positions it records.
        /// </summary>
        public Form1()
        {
            Components.SetForm1(this);
            InitializeComponent();
            // Mono's DataGridView raises no RowHeaderMouseClick, so its row header clicks are handed
            // on here.
            if (Type.GetType("Mono.Runtime") != null)
            {
                // The lambdas pass null event args, which works because the row-header handlers
                // never read them.
                ChooseTraineeDataGridView.MouseClick += (s, e) => { if (ChooseTraineeDataGridView.HitTest(e.X, e.Y).Type == DataGridViewHitTestType.RowHeader) ChooseTraineeDataGridView_RowHeaderMouseClick(s, null); };
                ChosenTraineeDataGridView.MouseClick += (s, e) => { if (ChosenTraineeDataGridView.HitTest(e.X, e.Y).Type == DataGridViewHitTestType.RowHeader) ChosenTraineeDataGridView_RowHeaderMouseClick(s, null); };
            }
            // The Facade is built after InitializeComponent, so any Components.Instance read
            // during its construction gets real controls.
            appFacade = new Facade();
            // Records each monitor's starting position and size so VLCZooming can restore them.
            RecordVLCControl();
        }


        /// <summary>
        /// 登入並連線至XR平台
        /// </summary>
        private void LoginButton_Click(object sender, EventArgs e)
        {
            // Relative paths, resolved against the process working directory.
            string codebookJsonFilePath = "../../../Configs/XRCodebook.json";
            string connectionConfigJsonFilePath = "../../../Configs/XRConnectionConfig.json";
            try
            {
                // A thrown error is shown and the handler stops. A call that returns does not mean
                // success: success is judged by the IsXRConnected poll below.
                appFacade.ConnectXR(codebookJsonFilePath, connectionConfigJsonFilePath, AccountTextBox.Text, PasswordTextBox.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "連線失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 25 checks, 200 ms apart, on the UI thread, so the wait is about 5 seconds before the
            // failure message.
            for (int i = 0; i <= 24; i++)
            {
                System.Threading.Thread.Sleep(200); 
                if (appFacade.IsXRConnected == true)
                {
                    SwitchScene(SimulationMenuPanel);
                    // The password box is cleared only after a successful connection. After a
                    // failure the entry stays for a retry.
                    PasswordTextBox.Text = string.Empty;
                    return;
                }
            }
            string message = "帳號密碼錯誤或連線逾時";
            string title = "連線失敗";
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


        /// <summary>
        /// 登出::其實就是切換畫面回登入介面
        /// </summary>
        private void LogOut(object sender, EventArgs e)
        {
            // Only changes the visible panel. Nothing here changes the XR connection or the Facade
            // state.
            SwitchScene(LoginPanel);
        }

        /// <summary>
        /// Can be called from any thread. Off the UI thread it re-enters itself through Invoke,
        /// which blocks the caller until the UI update is done. Names other than the two checked do
        /// nothing.
        /// </summary>
        private void ChangeButtonText(string buttonName)
        {
            // 如果呼叫此控制項的執行緒Thread1 不等於 建立此控制項的執行緒Thread2，回傳true 
            if (this.InvokeRequired)
            {
                var MyDelegate = new Del_ChangeButtomText(ChangeButtonText);   // 使用委派
                this.Invoke(MyDelegate, buttonName);                           // this.Invoke: Thread1要求Thread2(UI Thread) 同步執行
                return;                                                              // MyDelegate，呼叫此委派函式時會傳入事件名稱
            }
            // Restores the training-configuration button that ChooseTraineeButtonClick or
            // Back2TrainingConfigBtn_Click disabled.
            if (buttonName == "ToTrainProcessButton")
            {
                ToTrainProcessButton.Text = "開始訓練";
                ToTrainProcessButton.Enabled = true;
            }
            else if (buttonName == "StartTrainButton")
            {
                // Restores the simulation controls that Back2SimProcessBtn_Click disabled or hid
                // while XR data was on its way.
                StartTrainButton.Text = "開始訓練";
                EndTraining.Visible = true;
                PauseTrainingBtn.Visible = true;
                StartTrainButton.Enabled = true;
            }


        }
        /// <summary>
        /// Runs on its own thread. It waits until XR updates have been quiet for 3 whole seconds,
        /// then asks for trainee information. Example: updates at 1 s and 2 s after the start keep
        /// resetting the gap, so the request goes out about 5 seconds after the start.
        /// </summary>
        private async void WaitAndRequestXR()
        {

            int ttl = 0;
            // Resets the update time so the quiet period is counted from now, not from an older
            // update.
            appFacade.lastXRUpdataTime = DateTime.Now;
            while (ttl < 3)
            {
                System.Threading.Thread.Sleep(500);
                // The cast to int truncates, so the loop ends only once at least 3 full seconds
                // have passed since the last recorded update.
                ttl = (int)(DateTime.Now - appFacade.lastXRUpdataTime).TotalSeconds;
            }
            // Set before the request, so the flag is already in place when the reply is handled.
            appFacade.isThisMonitorRequestXRs3List = true;
            await appFacade.RequestTraineeInfo();
            System.Threading.Thread.Sleep(500);

        }

        /// <summary>
        /// 選擇人員並請求傳送人員資訊
        /// </summary>
        private void ChooseTraineeButtonClick(object sender, EventArgs e)
        {
            // True on this path. The Back2 paths set it to false before starting the same wait.
            appFacade.needToUpdateAttendList = true;
            // The wait sleeps in a loop, so it runs on a separate thread to keep the UI responsive
            // while the panel changes.
            System.Threading.Thread thread = new System.Threading.Thread(WaitAndRequestXR);
            thread.Start();
            

            SwitchScene(TrainingConfigurationPanel);
            ToTrainProcessButton.Text = "資料傳輸中請稍後...";
            // Stays disabled until the Facade calls AllreadyRecieveXRsList, which runs
            // ChangeButtonText.
            ToTrainProcessButton.Enabled = false;
            // The handler replaces any earlier one, so only the button waiting now is changed.
            appFacade.AllreadyRecieveXRsList = () => { ChangeButtonText("ToTrainProcessButton"); };
        }


        /// <summary>
        /// 設定VLC
        /// </summary>
        private void vlcControl_VlcLibDirectoryNeeded(object sender, Vlc.DotNet.Forms.VlcLibDirectoryNeededEventArgs e)
        {
            // Points VLC at its native libraries in a libvlc folder next to the entry assembly.
            var currentAssembly = System.Reflection.Assembly.GetEntryAssembly();
            var currentDirectory = new System.IO.FileInfo(currentAssembly.Location).DirectoryName;

            // A 4-byte pointer means a 32-bit process, so it uses win-x86. Any other size uses
            // win-x64.
            e.VlcLibDirectory = new System.IO.DirectoryInfo(
                System.IO.Path.Combine(currentDirectory, "libvlc", IntPtr.Size == 4 ? "win-x86" : "win-x64"));
        }


        
        /// <summary>
        /// 選擇訓練項目 施工架
        /// </summary>
        private async void ChooseScaffoldButton_Click(object sender, EventArgs e)
        {
            // The scene switches before connecting; if activating fails, or the simulator never
            // connects within about 5 seconds, the broker is stopped and the menu is shown again.
            SwitchScene(ChooseTraineePanel);
            // Each unit has its own codebook and setting file. All four units share
            // ConnectionConfig.json.
            string codebookJsonFilePath = "../../../Configs/ScaffoldCodebook.json";
            string connectionConfigJsonFilePath = "../../../Configs/ConnectionConfig.json";
            string settingJsonFilePath = "../../../Configs/ScaffoldSetting.json";

            // ----------- 假裝模擬器端有一個Broker 在執行------------
            brokerWrapper = new MqttNetWrapper.WrapperBroker(codebookJsonFilePath, connectionConfigJsonFilePath);
            // The broker is started, followed by a one-second pause, before the Facade tries to
            // activate the simulator through it.
            brokerWrapper.Start();
            System.Threading.Thread.Sleep(1000);

            try
            {
                // A failed activation shows its error; otherwise success is judged by the
                // IsSimAppConnected poll below.
                await appFacade.ActivateSimApp(codebookJsonFilePath, connectionConfigJsonFilePath, settingJsonFilePath);


            }
            catch (Exception ex)
            {
                brokerWrapper.Stop();
                SwitchScene(SimulationMenuPanel);
                MessageBox.Show(ex.Message, "連線失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Same 25 × 200 ms poll as the login, about 5 seconds.
            for (int i=0; i<=24; i++)
            {
                System.Threading.Thread.Sleep(200);
                if (appFacade.IsSimAppConnected == true)
                {
                    // On success the ChooseTraineePanel stays shown and the broker keeps running
                    // until the form closes or another unit replaces it.
                    return;
                }

            }
            // A timeout stops the broker and returns to the menu without a message box, unlike the
            // exception path.
            brokerWrapper.Stop();
            SwitchScene(SimulationMenuPanel);


        }

        /// <summary>
        /// 選擇訓練項目 高空工作車
        /// </summary>
        private async void ChooseAerialPlatformButton_Click(object sender, EventArgs e)
        {
            // Same steps as the scaffold unit, with this unit's codebook and setting files.
            SwitchScene(ChooseTraineePanel);
            string codebookJsonFilePath = "../../../Configs/AerialPlatformCodebook.json";
            string connectionConfigJsonFilePath = "../../../Configs/ConnectionConfig.json";
            string settingJsonFilePath = "../../../Configs/AerialPlatformSetting.json";


            // ----------- 假裝模擬器端有一個Broker 在執行------------
            brokerWrapper = new MqttNetWrapper.WrapperBroker(codebookJsonFilePath, connectionConfigJsonFilePath);
            brokerWrapper.Start();
            System.Threading.Thread.Sleep(1000);

            try
            {
                await appFacade.ActivateSimApp(codebookJsonFilePath, connectionConfigJsonFilePath, settingJsonFilePath);
            }
            catch (Exception ex)
            {
                brokerWrapper.Stop();
                SwitchScene(SimulationMenuPanel);
                MessageBox.Show(ex.Message, "連線失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            
            for (int i = 0; i <= 24; i++)
            {
                System.Threading.Thread.Sleep(200);
                if (appFacade.IsSimAppConnected == true)
                {
                    return;
                }

            }
            brokerWrapper.Stop();
            SwitchScene(SimulationMenuPanel);


        }


        /// <summary>
        /// 選擇訓練項目 下水道清淤
        /// </summary>
        private async void ChooseConfinedSpaceButton_Click(object sender, EventArgs e)
        {
            // Same steps as the scaffold unit, with this unit's codebook and setting files.
            SwitchScene(ChooseTraineePanel);
            string codebookJsonFilePath = "../../../Configs/ConfinedSpaceCodebook.json";
            string connectionConfigJsonFilePath = "../../../Configs/ConnectionConfig.json";
            string settingJsonFilePath = "../../../Configs/ConfinedSpaceSetting.json";


            // ----------- 假裝模擬器端有一個Broker 在執行------------
            brokerWrapper = new MqttNetWrapper.WrapperBroker(codebookJsonFilePath, connectionConfigJsonFilePath);
            brokerWrapper.Start();
            System.Threading.Thread.Sleep(1000);
            try
            {
                await appFacade.ActivateSimApp(codebookJsonFilePath, connectionConfigJsonFilePath, settingJsonFilePath);
            }
            catch (Exception ex)
            {
                brokerWrapper.Stop();
                SwitchScene(SimulationMenuPanel);
                MessageBox.Show(ex.Message, "連線失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            
            for (int i = 0; i <= 24; i++)
            {
                System.Threading.Thread.Sleep(200);
                if (appFacade.IsSimAppConnected == true)
                {
                    return;
                }
            }
            brokerWrapper.Stop();
            SwitchScene(SimulationMenuPanel);


        }


        /// <summary>
        /// 選擇訓練項目 矽甲烷洩漏
        /// </summary>
        private async void ChooseChemicalButton_Click(object sender, EventArgs e)
        {
            // Only this unit sets the chosen-list label to say the first chosen trainee is primary
            // and the second is secondary. Nothing shown sets it back.
            ChosenTraineeLabel.Text = "已選擇人員 (順序一:主, 順序二:副)";
            SwitchScene(ChooseTraineePanel);
            string codebookJsonFilePath = "../../../Configs/ChemicalCodebook.json";
            string connectionConfigJsonFilePath = "../../../Configs/ConnectionConfig.json";
            string settingJsonFilePath = "../../../Configs/ChemicalSetting.json";

            // ----------- 假裝模擬器端有一個Broker 在執行------------
            brokerWrapper = new MqttNetWrapper.WrapperBroker(codebookJsonFilePath, connectionConfigJsonFilePath);
            brokerWrapper.Start();
            System.Threading.Thread.Sleep(1000);
            try
            {
                await appFacade.ActivateSimApp(codebookJsonFilePath, connectionConfigJsonFilePath, settingJsonFilePath);
            }
            catch (Exception ex)
            {
                brokerWrapper.Stop();
                SwitchScene(SimulationMenuPanel);
                MessageBox.Show(ex.Message, "連線失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
          

            for (int i = 0; i <= 24; i++)
            {
                System.Threading.Thread.Sleep(200);
                if (appFacade.IsSimAppConnected == true)
                {
                    return;
                }
            }
            brokerWrapper.Stop();
            SwitchScene(SimulationMenuPanel);
        }

        /// <summary>
        /// 開始訓練
        /// </summary>
        private async void ToTrainProcessButton_Click(object sender, EventArgs e)
        {
            // The scene switches before StartTraining is awaited. Any exception it throws is
            // reported as AR content not open, and the configuration panel comes back.
            try { 
                SwitchScene(SimulationProcessPanel);
                await appFacade.StartTraining();
            }
            catch (Exception ex) {
                string mymessage = "AR Content尚未開啟";
                string mytitle = "機器未開啟";
                MessageBox.Show(mymessage, mytitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                SwitchScene(TrainingConfigurationPanel);
            }
        }


        /// <summary>
        /// 點選人員後進行本地已選擇人員的加入，透過指定的event action
        /// </summary>
        private void ChooseTraineeDataGridView_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The selection work is done by whatever action the Facade assigned. The event args
            // are not passed on.
            appFacade.ChooseTraineeClickAction.Invoke();

        }


        /// <summary>
        /// 反點選人員後進行本地已選擇人員的移除，透過指定的event action
        /// </summary>
        private void ChosenTraineeDataGridView_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Removal is done by the Facade's assigned action, the mirror of
            // ChooseTraineeClickAction.
            appFacade.RemoveChosenClickAction.Invoke();
        }


        /// <summary>
        ///  訓練資料蒐集開始，向模擬器發出data collection
        /// </summary>
        private async void StartTrainButton_Click(object sender, EventArgs e)
        {
            // Sends the TRAINING course command and changes no UI here.
            await appFacade.ControlCourse(CONTROLCOURSE.TRAINING);
        }


        /// <summary>
        /// 如果是監看模式，停止回傳訓練成績
        /// </summary>
        private async void PauseTrainingBtn_Click(object sender, EventArgs e)
        {
            // Sends the PAUSE course command. The simulation panel stays as it is.
            await appFacade.ControlCourse(CONTROLCOURSE.PAUSE);
        }



        /// <summary>
        /// 結束訓練
        /// </summary>
        private async void EndTraining_Click(object sender, EventArgs e)
        {
            // The summary appears only after the FINAL command's await completes. If it throws,
            // the scene does not change.
            await appFacade.ControlCourse(CONTROLCOURSE.FINAL);
            SwitchScene(SummaryPanel);
        }



        /// <summary>
        /// 切換視窗至 左上畫面
        /// </summary>
        private void SurveillanceBtn1_Click(object sender, EventArgs e)
        {
            // Each surveillance button toggles. When any monitor is zoomed, any button restores
            // all four, whichever was pressed.
            VLCZooming(vlcControl1);
        }



        /// <summary>
        /// 切換視窗至 右上畫面
        /// </summary>
        private void SurveillanceBtn2_Click(object sender, EventArgs e)
        {
            VLCZooming(vlcControl2);
        }



        /// <summary>
        /// 切換視窗至 左下畫面
        /// </summary>
        private void SurveillanceBtn3_Click(object sender, EventArgs e)
        {
            VLCZooming(vlcControl3);
        }



        /// <summary>
        /// 切換視窗至 右下畫面
        /// </summary>
        private void SurveillanceBtn4_Click(object sender, EventArgs e)
        {
            VLCZooming(vlcControl4);
        }



        /// <summary>
        /// 上傳訓練成績
        /// </summary>
        private async void ScoreUploadBtn_Click(object sender, EventArgs e)
        {
            // Nothing is uploaded unless the user answers Yes. The result message then reads
            // IsScoreUploaded, not the upload call's return.
            if (ShowScoreUploadingMessageBox() == System.Windows.Forms.DialogResult.Yes)
            {
                await appFacade.UploadScore();
                ShowScoreUploadedConfirmation();
            }
        }



        /// <summary>
        /// 重新訓練
        /// </summary>
        private async void Back2SimProcessBtn_Click(object sender, EventArgs e)
        {
            if (ShowScoreUploadedMessageBox() == System.Windows.Forms.DialogResult.Yes)
            {
                // StartTraining is awaited before the uploaded check, so it runs whether or not
                // scores were uploaded; if it fails the summary stays, as the AR content is not open.
                try
                {
                    await appFacade.StartTraining();
                }
                catch (Exception)
                {
                    MessageBox.Show("AR Content尚未開啟", "機器未開啟", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Only after an upload is the score list cleared and trainee information fetched
                // again. The start, end and pause controls stay disabled or hidden until the XR
                // list arrives.
                if (appFacade.IsScoreUploaded)
                {
                    appFacade.ClearCurrentTraineesScoreList();
                    // False here, where the form stays on existing trainees, unlike
                    // ChooseTraineeButtonClick.
                    appFacade.needToUpdateAttendList = false;
                    System.Threading.Thread thread = new System.Threading.Thread(WaitAndRequestXR);
                    thread.Start();
                    StartTrainButton.Text = "資料傳輸中請稍後...";
                    EndTraining.Visible = false;
                    PauseTrainingBtn.Visible = false;
                    StartTrainButton.Enabled = false;

                    // This replaces the configuration-button callback, so the StartTrainButton
                    // path is restored when the list arrives.
                    appFacade.AllreadyRecieveXRsList = () => { ChangeButtonText("StartTrainButton"); };
                }
                // The current scores are cleared whether or not they were uploaded.
                appFacade.ClearCurrentTraineesScore();
                SwitchScene(SimulationProcessPanel);

            }
        }



        /// <summary>
        /// 重新選擇單元
        /// </summary>
        private void Back2TrainingConfigBtn_Click(object sender, EventArgs e)
        {
            // Same refresh pattern as Back2SimProcessBtn_Click, but it targets the configuration
            // button and does not call StartTraining.
            if (ShowScoreUploadedMessageBox() == System.Windows.Forms.DialogResult.Yes)
            {
                if (appFacade.IsScoreUploaded)
                {
                    appFacade.ClearCurrentTraineesScoreList();
                    appFacade.needToUpdateAttendList = false;
                    System.Threading.Thread thread = new System.Threading.Thread(WaitAndRequestXR);
                    thread.Start();
                    ToTrainProcessButton.Text = "資料傳輸中請稍後...";
                    ToTrainProcessButton.Enabled = false;
                    appFacade.AllreadyRecieveXRsList = () => { ChangeButtonText("ToTrainProcessButton"); };
                }
                appFacade.ClearCurrentTraineesScore();
                SwitchScene(TrainingConfigurationPanel);
            }
        }



        /// <summary>
        /// 重新選擇人員
        /// </summary>
        private async void Back2ChooseTraineeBtn_Click(object sender, EventArgs e)
        {
            if (ShowScoreUploadedMessageBox() == System.Windows.Forms.DialogResult.Yes)
            {
                // Scores not uploaded are cleared on the XR side before the trainees are dropped.
                // Uploaded ones are left alone.
                if(!appFacade.IsScoreUploaded)
                    await appFacade.ClearXR3Score();
                await appFacade.ClearCurrentTrainees();
                appFacade.ClearChosenTrainees();
                // The panel is shown before the attend list is awaited, so the grid can fill in
                // while visible.
                SwitchScene(ChooseTraineePanel);
                await appFacade.GetXRAttendList();
            }


        }




        /// <summary>
        /// 結束程式
        /// </summary>
        private void CloseProgramBtn_Click(object sender, EventArgs e)
        {
            // A Yes answer closes the form, which raises FormClosed and so runs Form1_Closing.
            if (ShowScoreUploadedMessageBox() == System.Windows.Forms.DialogResult.Yes)
            {
                Close();
            }


        }


        /// <summary>
        /// 測試用資料 - 直接登入
        /// </summary>
        private void TestBtn1_Click(object sender, EventArgs e)
        {
            // Logs in without an account. It runs a local XR broker and then follows the same
            // 5-second poll as LoginButton_Click.
            string codebookJsonFilePath = "../../../Configs/XRCodebook.json";
            string connectionConfigJsonFilePath = "../../../Configs/XRConnectionConfig.json";

            // ----------- 假裝XR端有一個Broker 在執行------------
            MqttNetWrapper.WrapperBroker brokerWrapperXR = new MqttNetWrapper.WrapperBroker(codebookJsonFilePath, connectionConfigJsonFilePath);
            brokerWrapperXR.Start();
            System.Threading.Thread.Sleep(1000);
            try
            {
                // Empty credentials. Any exception is swallowed, so the poll alone decides the
                // result.
                appFacade.ConnectXR(codebookJsonFilePath, connectionConfigJsonFilePath, "", "");
            }
            catch (Exception ex)
            {
            }

            for (int i = 0; i <= 24; i++)
            {
                System.Threading.Thread.Sleep(200);
                if (appFacade.IsXRConnected == true)
                {
                    SwitchScene(SimulationMenuPanel);
                    PasswordTextBox.Text = string.Empty;
                    return;
                }
            }
            string mymessage = "帳號密碼錯誤或連線逾時";
            string mytitle = "連線失敗";
            MessageBox.Show(mymessage, mytitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // The broker is stopped only on timeout. On success it keeps running and is held by no
            // field.
            brokerWrapperXR.Stop();
        }


        /// <summary>
        /// 測試用資料 - 手動新增已出席人員名單
        /// </summary>
        private void TestAddAttendBtn_Click(object sender, EventArgs e)
        {
            // The button hides itself after one use, so the attend list is added to once per
            // session.
            appFacade.TestAddAttendTrainee();
            TestAddAttendBtn.Visible = false;

        }



        /// <summary>
        /// 返回人員選取
        /// </summary>
        private async void ReturnChooseTraineeButton_Click(object sender, EventArgs e)
        {
            // Clears the current trainees and both score stores before going back, then reloads
            // the attend list once that panel is visible.
            await appFacade.ClearCurrentTrainees();
            appFacade.ClearCurrentTraineesScore();
            appFacade.ClearCurrentTraineesScoreList();
            SwitchScene(ChooseTraineePanel);
            await appFacade.GetXRAttendList();
        }




        /// <summary>
        /// 測試用資料 - 手動按下按鈕模擬收到XR的人員資訊
        /// </summary>
        private async void TestRecieveRecordBtn_Click(object sender, EventArgs e)
        {
            // Acts as if an XR trainee record had arrived, without a real XR reply.
            await appFacade.TestRecieveXRRecord();
        }




        /// <summary>
        /// 測試用資料 - 模擬上傳成績
        /// </summary>
        private async void TestCreateScoreBtn_Click(object sender, EventArgs e)
        {
            // Asks the Facade to create a score, without the AR side.
            await appFacade.TestCreateScore();
        }




        /// <summary>
        /// 測試用資料 - 模擬收到XR上傳的成績
        /// </summary>
        private async void TestXRCreateScoreBtn_Click(object sender, EventArgs e)
        {
            // Acts as if XR had registered a score object.
            await appFacade.TestRegisterXRScore();
        }




        /// <summary>
        /// 測試用資料 - 模擬模擬器註冊 GasDetector
        /// </summary>
        private async void testBtn_Click(object sender, EventArgs e)
        {
            // Registers the object on the simulator side, then hides the button so it cannot
            // register twice.
            await appFacade.TestRegisterObject("GasDetector");
            testBtn.Visible = false;
        }

        /// <summary>
        /// Same pattern for the Vibrator object.
        /// </summary>
        private async void testBtn2_Click(object sender, EventArgs e)
        {
            await appFacade.TestRegisterObject("Vibrator");
            testBtn2.Visible = false;
        }

        /// <summary>
        /// Same pattern for the Course object.
        /// </summary>
        private async void testBtn3_Click(object sender, EventArgs e)
        {
            await appFacade.TestRegisterObject("Course");
            testBtn3.Visible = false;
        }

        /// <summary>
        /// This and the other empty Paint handlers are subscribed in InitializeComponent. Deleting
        /// one also needs its subscription removed.
        /// </summary>
        private void LoginPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void TrainingConfigurationPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void SimulationMenuPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void SummaryPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void HardwareManipulationFLPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Runs on FormClosed. The null-conditional call covers a session where no unit was chosen,
        /// so no broker exists.
        /// </summary>
        private async void Form1_Closing(Object sender, FormClosedEventArgs e)
        {
            brokerWrapper?.Stop();
            // Tells the Facade to stop XR updates of the attended list when the window closes.
            await appFacade.HaltXRUpdatingAttendedList();
        }

        /// <summary>
        /// Wired to TestARcontentButton. It registers an AR content object so training can start
        /// without real AR content, then hides the button.
        /// </summary>
        private async void button1_Click(object sender, EventArgs e)
        {
            await appFacade.TestRegisterARContentObject();
            TestARcontentButton.Visible = false;
        }


        /// <summary>
        /// 切換畫面，只顯示指定的Panel
        /// </summary>
        private void SwitchScene(Panel panel)
        {
            // The six panels all sit at the origin and fill the window, so every one is hidden
            // first. Otherwise the shown panel could still be covered by another.
            LoginPanel.Hide();
            SimulationMenuPanel.Hide();
            ChooseTraineePanel.Hide();
            TrainingConfigurationPanel.Hide();
            SimulationProcessPanel.Hide();
            SummaryPanel.Hide();
            panel.Show();
        }


        /// <summary>
        /// 記錄四個監看畫面原本的位置與大小
        /// </summary>
        private void RecordVLCControl()
        {
            // VLCRecord and VLCList use the same index order. VLCZooming pairs them by index, so
            // both lists must be added to in the same order.
            VLCRecord.Add(new Tuple<System.Drawing.Point, int, int>(vlcControl1.Location, vlcControl1.Width, vlcControl1.Height));
            VLCRecord.Add(new Tuple<System.Drawing.Point, int, int>(vlcControl2.Location, vlcControl2.Width, vlcControl2.Height));
            VLCRecord.Add(new Tuple<System.Drawing.Point, int, int>(vlcControl3.Location, vlcControl3.Width, vlcControl3.Height));
            VLCRecord.Add(new Tuple<System.Drawing.Point, int, int>(vlcControl4.Location, vlcControl4.Width, vlcControl4.Height));
            VLCList.Add(vlcControl1);
            VLCList.Add(vlcControl2);
            VLCList.Add(vlcControl3);
            VLCList.Add(vlcControl4);
        }


        /// <summary>
        /// 放大指定的監看畫面，已放大時則還原全部畫面
        /// </summary>
        private void VLCZooming(Vlc.DotNet.Forms.VlcControl vlcControl)
        {
            // Zooming stretches the chosen monitor over the rectangle from vlcControl1's top-left
            // to vlcControl4's bottom-right. Example: (466,70) to (758+270, 264+160) = (1028,424),
            // giving 562 × 354.
            if (!IsVlcZoomed)
            {
                System.Drawing.Point topLeft = vlcControl1.Location;
                System.Drawing.Point bottomRight = vlcControl4.Location;
                bottomRight.Offset(vlcControl4.Width, vlcControl4.Height);
                // Brought to the front so the enlarged monitor covers the other three.
                vlcControl.BringToFront();
                vlcControl.Location = topLeft;
                vlcControl.Width = bottomRight.X - topLeft.X;
                vlcControl.Height = bottomRight.Y - topLeft.Y;
                IsVlcZoomed = true;
                return;
            }

            // Restores all four monitors from the recorded sizes, not only the one that was
            // enlarged.
            for (int i = 0; i < VLCList.Count; i++)
            {
                VLCList[i].Location = VLCRecord[i].Item1;
                VLCList[i].Width = VLCRecord[i].Item2;
                VLCList[i].Height = VLCRecord[i].Item3;
            }
            IsVlcZoomed = false;
        }


        private DialogResult ShowScoreNotUploadedMessageBox()
        {
            string message = "分數還沒上傳，確定要離開此畫面嗎？";
            string title = "分數未上傳";
            return MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        }

        private DialogResult ShowScoreIsUploadedMessageBox()
        {
            string message = "分數已上傳，確定要離開此畫面嗎？";
            string title = "分數已上傳";
            return MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        private DialogResult ShowScoreUploadedMessageBox()
        {
            // Every exit button routes through here, so the warning names the real upload state.
            // Only Yes lets the caller go on.
            if (appFacade.IsScoreUploaded)
            {
                return ShowScoreIsUploadedMessageBox();
            }
            return ShowScoreNotUploadedMessageBox();
        }

        private DialogResult ShowScoreUploadingMessageBox()
        {
            string message = "是否要上傳成績？";
            string title = "再次確認";
            return MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Called after the upload is awaited. Success and failure use the same Information icon
        /// and differ only in text.
        /// </summary>
        private DialogResult ShowScoreUploadedConfirmation()
        {
            if (appFacade.IsScoreUploaded)
            {
                return MessageBox.Show("分數上傳成功", "上傳成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return MessageBox.Show("分數上傳失敗", "上傳失敗", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
