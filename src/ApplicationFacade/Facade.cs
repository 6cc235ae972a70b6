/*
 * Coordinates two simulation-network connections, a federate app and an XR module, with the local
 * trainee store and the setting file. ConnectXR must create the XR module before ActivateSimApp
 * runs. ActivateSimApp builds the federate app and the training preparer, then runs the initial
 * starter, whose initializers fetch the XR module through GetApp and subscribe to it. After that,
 * the public methods move trainee data between the store and XR: RequestTraineeInfo republishes
 * the chosen trainees as UserData objects, UploadScore sends each current trainee's results back,
 * and the Clear methods reset both sides. The initializers read and write the public flags from
 * network callbacks.
 */
namespace TORRONIX.ApplicationFacade
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using TORRONIX.Database;
    using TORRONIX.Network;
    using TORRONIX.Setting;
    using TORRONIX.ApplicationFacade.Handler;
    using TORRONIX.ApplicationFacade.Diagnostics;
    
    class Facade
    {
        private string CodebookPth { get; set; }
        private string ConnectionConfigPth { get; set; }
        private string SettingPth { get; set; }
        private Reader Setting { get; set; }
        private ISimulationApplication SimApp { get; set; }
        private ISimulationApplication XRModule { get; set; }
        private ILocalDatabase localDatabase { get; set; }
        private InitialStarter InitStarter { get; set; }
        private TrainPreparer trainPreparer { get; set; }
        private Form1.Components Components {get;set;} = Form1.Components.Instance;
        /// <summary>
        /// Set by GetXRAttendList and cleared by RequestTraineeInfo when it sends its stop notice;
        /// HaltXRUpdatingAttendedList sends a stop notice only while this is true.
        /// </summary>
        public bool isAtChoosingTraineePanel = false;
        /// <summary>
        /// While true, the current-trainee initializer mirrors XR UserData objects and score lists
        /// into the store; that initializer clears it once all three lists have arrived.
        /// </summary>
        public bool isThisMonitorRequestXRs3List = false;
        /// <summary>
        /// When true, RequestTraineeInfo first tells XR to stop updating its attended list.
        /// </summary>
        public bool needToUpdateAttendList = false;
        /// <summary>
        /// Refreshed by the current-trainee initializer on every XR object update except
        /// AttendedList ones.
        /// </summary>
        public DateTime lastXRUpdataTime = DateTime.Now;

        /// <summary>
        /// Returns null for any other Destination value; the XR entry stays null until ConnectXR
        /// has run.
        /// </summary>
        public ISimulationApplication GetApp(Destination destination)
        {
            switch (destination)
            {
                case Destination.Federate:
                    return SimApp;
                case Destination.XR:
                    return XRModule;
            }
            return null;
        }

        /// <summary>
        /// Both properties read their module directly, so ConnectXR and ActivateSimApp must have
        /// run first.
        /// </summary>
        public bool IsXRConnected { get { return XRModule.IsConnected; } }
        public bool IsSimAppConnected { get { return SimApp.IsConnected; } }
        /// <summary>
        /// Set to true only by an UploadScore that gets through every check; reset by
        /// ActivateSimApp, ClearCurrentTrainees and ClearCurrentTraineesScore.
        /// </summary>
        public bool IsScoreUploaded { get; private set; }
        /// <summary>
        /// The current-trainee initializer invokes this directly once all score lists arrive, so it
        /// must be assigned before then.
        /// </summary>
        public Action AllreadyRecieveXRsList { get; set; }
        /// <summary>
        /// The choose-trainee initializer adds its click handlers to this action and the next one.
        /// </summary>
        public Action ChooseTraineeClickAction { get; set; }
        public Action RemoveChosenClickAction { get; set; }


        /// <summary>
        /// The class must already be a key in SimApp's GUID dictionary.
        /// </summary>
        public int GetGuidCount(string className)
        {
            return SimApp.GetGuidDict()[className].Count;
        }


        /// <summary>
        /// Forwards to the training preparer, which exists only after ActivateSimApp; the getter is
        /// private, so outside callers can only set the list.
        /// </summary>
        public List<Func<Message>> TrainArgMessageFuncs 
        { 
            private get 
            {
                return trainPreparer.TrainArgMessageFuncs;
            }

            set
            {
                trainPreparer.TrainArgMessageFuncs = value;
            } 
        }

        public void ConnectXR(string codebookpth, string connectionConfigPth, string account, string password)
        {
            // Replaces any earlier XR module; it must run before ActivateSimApp, whose
            // initializers subscribe on this object.
            XRModule = new SimulationApplication(codebookpth, connectionConfigPth, account, password);
        }
        
        public async Task ActivateSimApp(string codebookpth, string connectionConfigPth, string settingPth)
        {
            CodebookPth = codebookpth;
            ConnectionConfigPth = connectionConfigPth;
            SettingPth = settingPth;

            Setting = new Reader(settingPth);
            localDatabase = LocalDatabase.Instance;
            // SimApp and the preparer are built before the starter runs, because its initializers
            // reach them through this facade.
            SimApp = new SimulationApplication(CodebookPth, ConnectionConfigPth);
            trainPreparer = new TrainPreparer(this);

            InitStarter = new InitialStarter(this, Setting);
            await InitStarter.Start();
            IsScoreUploaded = false;
        }

        public async Task StartTraining()
        {
            await trainPreparer.StartTrain();
        }

        public async Task<bool> UploadScore()
        {
            List<string> classNames = new List<string>() { "Score", "Disaster", "UnitCkpt" };
            classNames.ForEach(XRModule.DeclareObject);
            Dictionary<int, Trainee> currentTrainees = localDatabase.GetCurrentTrainingTrainees();

            //檢查測驗成績
            if (currentTrainees.Any(x => string.IsNullOrEmpty(x.Value.Score) || string.IsNullOrEmpty(x.Value.Disaster) || string.IsNullOrEmpty(x.Value.UnitCkpt)))
            {
                // Both checks run before any send, so a missing value or index leaves XR untouched
                // and IsScoreUploaded unchanged. For example, trainees at keys 0 and 1, where key
                // 1 has an empty Disaster, return false with nothing sent.
                return false;
            }

            //檢查要上傳的index是否存在
            foreach(var trkp in currentTrainees)
            {
                // Each trainee's store key serves as its GUID index in all three XR classes.
                if (!classNames.All(className => XRModule.ContainGuidIndex(className, trkp.Key)))
                {
                    return false;
                }
            }

            //上傳測驗成績
            foreach (var trkp in currentTrainees)
            {
                // Sends are awaited one at a time, three per trainee, so an exception partway
                // through leaves the earlier attributes already sent.
                await XRModule.SendAttribute("Score", "Data", trkp.Value.Score, trkp.Key);
                await XRModule.SendAttribute("Disaster", "Data", trkp.Value.Disaster, trkp.Key);
                await XRModule.SendAttribute("UnitCkpt", "Data", trkp.Value.UnitCkpt, trkp.Key);
            }

            IsScoreUploaded = true;
            return true;
        }

        public async Task RequestTraineeInfo()
        {
            // The delete count comes from the current trainees and the register count from the
            // chosen list; the two counts can differ.
            int traineeNum = localDatabase.GetCurrentTrainingTrainees().Count;
            string USERDATA = "UserData";
            string ID = "ID";
            List<Trainee> chosenList = localDatabase.GetChosenTrainees();
            int chosenTraineeNum = chosenList.Count;

            //通知所有人更新狀態清單
            if (needToUpdateAttendList)
            {
                // SimType is the first two characters of the first training target option, so that
                // option needs at least two characters.
                string SimType = this.Setting.TrainingArguments[0].TargetOptions[0].Substring(0, 2);
                XRModule.DeclareInteraction("UpdateAttendedState");
                // Sends the same interaction that GetXRAttendList sends with Data "1"; here Data
                // is "0".
                await XRModule.SendInteraction("UpdateAttendedState", new Dictionary<string, string>(){{"Data", "0"}, { "SimType", SimType }});
                isAtChoosingTraineePanel = false;
            }

            //清理XR受訓者的測驗成績選項
            CleanXRmodule3List_3Score();

            //上傳UserData至XR
            //刪除所有XR上的UserData
            for (int i = 0; i < traineeNum; i++)
            {
                // Deletes the traineeNum UserData registered before, and the loop below registers
                // the chosen ones in order into the freed indices, so index i matches chosenList[i].
                await XRModule.DeleteObject(USERDATA, i);
            }

            for(int i = 0; i < chosenTraineeNum; i++)
            {
                // Each chosen trainee is registered and then gets its ID at index i. With two
                // chosen trainees, index 0 gets the first ID and index 1 the second.
                await XRModule.RegisterObject(USERDATA);
                var attribute = new Dictionary<string, string>
                {
                    { ID, chosenList[i].ID }
                };
                await XRModule.UpdateObjectAttribute(USERDATA, attribute, i);
            }

            // Ends by re-registering SimApp's three list objects.
            await RegisterSimApp3List();
        }

        public async Task RegisterSimApp3List()
        {
            // Each class is declared and registered, then the object at its last index is deleted.
            // For example, a class holding 3 GUIDs after its register has index 2 deleted.
            SimApp.DeclareObject("ScoreList");
            SimApp.DeclareObject("DisasterList");
            SimApp.DeclareObject("CkptSet");
            await SimApp.RegisterObject("ScoreList");
            await SimApp.RegisterObject("DisasterList");
            await SimApp.RegisterObject("CkptSet");
            await SimApp.DeleteObject("ScoreList",  GetGuidCount("ScoreList") - 1);
            await SimApp.DeleteObject("DisasterList", GetGuidCount("DisasterList") - 1);
            await SimApp.DeleteObject("CkptSet", GetGuidCount("CkptSet") - 1);
        }

        public void CleanXRmodule3List_3Score()
        {
            // Clears only the GUID lists that GetGuidDict returns and sends no message. Each group
            // of three is cleared only when all its keys exist, and the two groups are handled
            // independently.
            var GuidDict = XRModule.GetGuidDict();
            if (GuidDict.ContainsKey("UnitCkpt") && GuidDict.ContainsKey("Score") && GuidDict.ContainsKey("Disaster"))
            {
                GuidDict["UnitCkpt"].Clear();
                GuidDict["Score"].Clear();
                GuidDict["Disaster"].Clear();
            }

            if(GuidDict.ContainsKey("CkptSet") && GuidDict.ContainsKey("ScoreList") && GuidDict.ContainsKey("DisasterList"))
            {
                GuidDict["CkptSet"].Clear();
                GuidDict["ScoreList"].Clear();
                GuidDict["DisasterList"].Clear();
            }
        }

        public async Task ClearXR3Score()
        {
            // Deletes each current trainee's three result objects at the trainee's key; the local
            // store keeps its values.
            Dictionary<int, Trainee> currentTrainees = localDatabase.GetCurrentTrainingTrainees();
            foreach (var trkp in currentTrainees)
            {
                await XRModule.DeleteObject("Score", trkp.Key);
                await XRModule.DeleteObject("Disaster", trkp.Key);
                await XRModule.DeleteObject("UnitCkpt", trkp.Key);
            }
        }

        public async Task ClearCurrentTrainees()
        {
            // Reset before the deletes, so it stays false even if a delete throws.
            IsScoreUploaded = false;
            // A copy, as each delete removes its trainee from the store while a request is pending.
            foreach (var trkp in localDatabase.GetCurrentTrainingTrainees().ToList())
            {
                await XRModule.DeleteObject("UserData", trkp.Key);
            }
            // The store is cleared only after every UserData delete has been awaited.
            localDatabase.ClearCurrentTrainees();
        }

        public async Task GetXRAttendList()
        {
            // Asks XR to start sending attended-list updates for this SimType and records that the
            // choosing panel is open.
            string SimType = this.Setting.TrainingArguments[0].TargetOptions[0].Substring(0, 2);
            XRModule.DeclareInteraction("UpdateAttendedState");
            await XRModule.SendInteraction("UpdateAttendedState", new Dictionary<string, string>() { { "Data", "1" }, { "SimType", SimType } });
            isAtChoosingTraineePanel = true;
        }

        public async Task HaltXRUpdatingAttendedList()
        {
            // Sends the stop notice only after GetXRAttendList has set the panel flag.
            if (isAtChoosingTraineePanel)
            {
                string SimType = this.Setting.TrainingArguments[0].TargetOptions[0].Substring(0, 2);
                XRModule.DeclareInteraction("UpdateAttendedState");
                await XRModule.SendInteraction("UpdateAttendedState", new Dictionary<string, string>() { { "Data", "0" }, { "SimType", SimType } });
            }
        }

        public void ClearChosenTrainees()
        {
            localDatabase.ClearChosenTrainees();
        }

        public void ClearCurrentTraineesScore()
        {
            // Clears the three result fields for each current trainee and drops their cached score
            // objects, so GetScoreObject rebuilds from new data.
            var traineeInfos = new List<TraineeInfo>{ TraineeInfo.Score, TraineeInfo.Disaster, TraineeInfo.UnitCkpt };
            traineeInfos.ForEach(localDatabase.CleanCurrentTraineesInfo);
            localDatabase.CleanCurrentTraineesScoreObject();
            IsScoreUploaded = false;
        }

        public void ClearCurrentTraineesScoreList()
        {
            // Clears only the three list fields; the results and the upload flag are left as they
            // are.
            var traineeInfos = new List<TraineeInfo> { TraineeInfo.ScoreList, TraineeInfo.DisasterList, TraineeInfo.CkptSet };
            traineeInfos.ForEach(localDatabase.CleanCurrentTraineesInfo);
        }

        public async Task ControlCourse(int statusCode)
        {
            // Declares the interaction on every call, then sends the status code as a decimal
            // string.
            SimApp.DeclareInteraction("CourseCtrl");
            await SimApp.SendInteraction("CourseCtrl", new Dictionary<string, string>() { { "Status", statusCode.ToString() } });
        }

        //測試
        public void TestAddAttendTrainee()
        {
            // Each test hook passes the matching connection to TestAction.
            TestAction.TestAddAttendTrainee();
        }

        public async Task TestRegisterObject(string className)
        {
            await TestAction.TestRegisterObject(SimApp, className);
        }

        public async Task TestRegisterARContentObject()
        {
            await TestAction.TestRegisterARContentObject(SimApp);
        }

        public async Task TestRecieveXRRecord()
        {
            await TestAction.TestRecieveXRRecord(XRModule);
        }

        public async Task TestCreateScore()
        {
            await TestAction.TestCreateScore(SimApp);
        }

        public async Task TestRegisterXRScore()
        {
            await TestAction.TestRegisterXRScore(XRModule);
        }
    }
}
