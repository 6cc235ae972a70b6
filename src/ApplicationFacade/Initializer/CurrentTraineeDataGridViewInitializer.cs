/*
 * Mirrors the XR module's UserData objects into the store's current trainees and shows them in the
 * current-trainee grid. Initialize hooks three XR events and one store event, and the XR handlers
 * act only while the facade's isThisMonitorRequestXRs3List flag is set. New and deleted UserData
 * objects add or remove a trainee at the same GUID index, and their attributes fill that trainee's
 * fields. CkptSet, ScoreList and DisasterList data are stored per index until every current
 * trainee has all three; then the flag is cleared and the facade's AllreadyRecieveXRsList callback
 * runs.
 */
namespace TORRONIX.ApplicationFacade.Initializer
{
    using TORRONIX.ApplicationFacade.Handler;
    using TORRONIX.Database;
    using TORRONIX.Network;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    class CurrentTraineeDataGridViewInitializer
    {
        private DataGridView dgv;
        private Facade App { get; }
        /// <summary>
        /// First two characters of the target option, passed to the checkpoint conversion.
        /// </summary>
        private string simType { get;}

        /// <summary>
        /// Each flag is set once every current trainee's index has its list, in whatever order the
        /// lists arrive; the sets hold the indexes received so far.
        /// </summary>
        private bool alreadyRecieveXR_CKPTSET = false;
        private bool alreadyRecieveXR_SCORELIST = false;
        private bool alreadyRecieveXR_DISASTERLIST = false;
        private readonly HashSet<int> recievedXR_CKPTSET = new HashSet<int>();
        private readonly HashSet<int> recievedXR_SCORELIST = new HashSet<int>();
        private readonly HashSet<int> recievedXR_DISASTERLIST = new HashSet<int>();

        private readonly string USERDATA = "UserData";
        private ILocalDatabase localDatabase = LocalDatabase.Instance;
        private Form1.Components components = Form1.Components.Instance;
        private CkptProcessor ckptProcessor = new CkptProcessor();

        public CurrentTraineeDataGridViewInitializer(Facade app, string chosenSimType)
        {
            dgv = components.CurrentTraineeDGV;
            App = app;
            simType = chosenSimType.Substring(0, 2);
        }

        #region Functions

        private void AddCurrentTrainee(string className, int guidIndex)
        {
            if (className == USERDATA && App.isThisMonitorRequestXRs3List)
            {
                // Stores a placeholder with an empty ID at the GUID index; its attributes arrive
                // later through UpdateTraineeData.
                localDatabase.AddCurrentTrainee(guidIndex, new Trainee(""));
            }
        }

        private void RemoveCurrentTrainee(string className, int guidIndex)
        {
            if (className == USERDATA && App.isThisMonitorRequestXRs3List)
            {
                localDatabase.RemoveCurrentTrainee(guidIndex);
            }
        }

        /// <summary>
        /// Handles every XR attribute update; the timestamp is refreshed even while the flag is
        /// off.
        /// </summary>
        private void UpdateTraineeData(string className, int guidIndex, string attributeName, string attributeValue)
        {
            if(className != "AttendedList")
            {
                App.lastXRUpdataTime = DateTime.Now;
            }

            if (App.isThisMonitorRequestXRs3List)
            {
                #region UserData
                if (className == USERDATA)
                {
                    // Matches the attribute name against TraineeInfo names, so an attribute named
                    // "Name" sets TraineeInfo.Name; names with no match are ignored.
                    foreach (TraineeInfo kp in typeof(TraineeInfo).GetEnumValues().Cast<TraineeInfo>())
                    {
                        if (attributeName == kp.ToString())
                        {
                            localDatabase.UpdateCurrnetTrainee(guidIndex, kp, attributeValue);
                        }
                    }
                }
                #endregion

                #region CkptSet
                else if (className == "CkptSet" && attributeName == "Data")
                {
                    // CkptSet data is converted for this SimType before storing; the other two
                    // lists are stored as received.
                    string ckptDataString = ckptProcessor.TransferCkptFormat(attributeValue, simType);
                    localDatabase.UpdateCurrnetTrainee(guidIndex, TraineeInfo.CkptSet, ckptDataString);

                    recievedXR_CKPTSET.Add(guidIndex);
                    // With current keys {0, 1}, CkptSet for index 1 leaves the flag false, and a
                    // later CkptSet for index 0 sets it. With no current trainees, All is true on
                    // the first update.
                    if (localDatabase.GetCurrentTrainingTrainees().Keys.All(recievedXR_CKPTSET.Contains))
                    {
                        alreadyRecieveXR_CKPTSET = true;
                    }
                    else
                    {
                        alreadyRecieveXR_CKPTSET = false;
                    }
                }
                #endregion

                #region ScoreSet
                else if (className == "ScoreList" && attributeName == "Data")
                {
                    localDatabase.UpdateCurrnetTrainee(guidIndex, TraineeInfo.ScoreList, attributeValue);

                    recievedXR_SCORELIST.Add(guidIndex);
                    if (localDatabase.GetCurrentTrainingTrainees().Keys.All(recievedXR_SCORELIST.Contains))
                    {
                        alreadyRecieveXR_SCORELIST = true;
                    }
                    else
                    {
                        alreadyRecieveXR_SCORELIST = false;
                    }
                }
                #endregion

                #region DisasterSet
                else if (className == "DisasterList" && attributeName == "Data")
                {
                    localDatabase.UpdateCurrnetTrainee(guidIndex, TraineeInfo.DisasterList, attributeValue);

                    recievedXR_DISASTERLIST.Add(guidIndex);
                    if (localDatabase.GetCurrentTrainingTrainees().Keys.All(recievedXR_DISASTERLIST.Contains))
                    {
                        alreadyRecieveXR_DISASTERLIST = true;
                    }
                    else
                    {
                        alreadyRecieveXR_DISASTERLIST = false;
                    }
                }
                #endregion

                // Checked after every update while the flag is set. Once all three lists are
                // complete, the state resets for the next request, the cleared flag stops further
                // handling, and the facade callback, which must be assigned, is invoked.
                if (alreadyRecieveXR_DISASTERLIST && alreadyRecieveXR_CKPTSET && alreadyRecieveXR_SCORELIST)
                {
                    alreadyRecieveXR_CKPTSET = false;
                    alreadyRecieveXR_DISASTERLIST = false;
                    alreadyRecieveXR_SCORELIST = false;
                    recievedXR_CKPTSET.Clear();
                    recievedXR_DISASTERLIST.Clear();
                    recievedXR_SCORELIST.Clear();
                    App.isThisMonitorRequestXRs3List = false;
                    App.AllreadyRecieveXRsList();
                }
            }
        }

        private void UpdateDataGridView(Dictionary<int, Trainee> traineesDict)
        {
            // Rebuilds every row through Invoke, one row per current trainee.
            dgv.Invoke((Action)(() =>
            {
                //清空並增加列數
                dgv.Rows.Clear();

                foreach (var kp in traineesDict)
                {
                    var index = dgv.Rows.Add();
                    var row = dgv.Rows[index];
                    var columnName = "Column";

                    //添加內容
                    foreach(TraineeInfo tkp in typeof(TraineeInfo).GetEnumValues().Cast<TraineeInfo>())
                    {
                        // Column names are the TraineeInfo name plus "Column", for example
                        // ScoreColumn for Score; fields without a column, or with a hidden one,
                        // are skipped.
                        var id = tkp.ToString() + columnName;
                        if(dgv.Columns.Contains(id) && dgv.Columns[id].Visible)
                        {
                            row.Cells[id].Value = kp.Value.GetData(tkp);
                        }
                    }
                }
            }));
        }

        public void Initialize()
        {
            ISimulationApplication XRModule = App.GetApp(Destination.XR);

            // Handlers are added with +=, so each call adds another set.
            XRModule.NotifyNewObject += AddCurrentTrainee;

            XRModule.NotifyDelObject += RemoveCurrentTrainee;

            XRModule.RecieveObject += UpdateTraineeData;

            localDatabase.NotifyCurrentTrainee += UpdateDataGridView;

        }
        #endregion
    }
}
