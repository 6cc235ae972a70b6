/*
 * Keeps the score grid in step with the local database. Received Score, Disaster and UnitCkpt
 * updates are written into the current trainee at the update's index. Each trainee-change
 * notification from the database rebuilds the grid. Subscriptions cover both those three classes
 * and the three list classes, but updates to the list classes are not stored here.
 */
using TORRONIX.Database;
using TORRONIX.Network;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TORRONIX.ApplicationFacade.Initializer
{
    class ScoreBoardInitializer
    {
        DataGridView scoredgv;
        Facade App;
        ISimulationApplication SimApp;
        readonly string simType;
        ILocalDatabase localDatabase = LocalDatabase.Instance;

        readonly string SCORE = "Score";
        readonly string DISASTER = "Disaster";
        readonly string UNITCKPT = "UnitCkpt";

        readonly string SCORELIST = "ScoreList";
        readonly string DISASTERLIST = "DisasterList";
        readonly string CKPTSET = "CkptSet";
        public ScoreBoardInitializer(Facade app, string chosenSimType)
        {
            App = app;
            scoredgv = Form1.Components.Instance.ScoreDGV;
            SimApp = App.GetApp(Destination.Federate);
            // Keeps only the first two characters; a shorter string throws.
            simType = chosenSimType[..2];
        }

        /// <summary>
        /// Builds grid column names: "Name" becomes "ScoreBoardNameColumn", so the grid must define
        /// columns with these names.
        /// </summary>
        private string MakeKey(string name)
        {
            return "ScoreBoard" + name + "Column";
        }

        /// <summary>
        /// Clears and rebuilds every row on the grid's UI thread, one row per little unit of each
        /// trainee. Two trainees with three units each give six rows.
        /// </summary>
        private void UpdateScoreDGV(Dictionary<int, Trainee> currentTrainees)
        {
            scoredgv.Invoke(new Action(() =>
            {
                scoredgv.Rows.Clear();
                if (currentTrainees.Count > 0)
                {
                    foreach (var _trainee in currentTrainees)
                    {
                        Trainee tra = _trainee.Value;
                        // Trainees with no score object or no little units add no rows.
                        if (tra.GetScoreObject() == null || tra.GetScoreObject()?.little_unit == null)
                            continue;
                        foreach (LittleUnit _littleUnit in tra.GetScoreObject().little_unit)
                        {
                            int idx = scoredgv.Rows.Add();
                            var row = scoredgv.Rows[idx];
                            row.Cells[MakeKey("UnitCode")].Value = _littleUnit?.code;
                            row.Cells[MakeKey("Name")].Value = tra?.Name;
                            row.Cells[MakeKey("PerID")].Value = tra?.PerID;
                            row.Cells[MakeKey("Pass")].Value = _littleUnit?.ScoreData.pass;
                            row.Cells[MakeKey("Score")].Value = _littleUnit?.ScoreData.score;
                            row.Cells[MakeKey("StartDateTime")].Value = _littleUnit?.ScoreData.StartDateTime;
                            row.Cells[MakeKey("EndDateTime")].Value = _littleUnit?.ScoreData.EndDateTime;
                            row.Cells[MakeKey("TestTimeLast")].Value = _littleUnit?.ScoreData.TestTimeLast;
                        }
                    }
                }
            }));
        }

        private void UpdateLocalDataBaseCurrentTrainee(string className, int guidIndex, string attributeName, string attributeValue)
        {
            // For "SW" an index equal to the trainee count is shifted down by one: with three
            // trainees, index 3 becomes 2. Any other index at or past the count is dropped below.
            if(guidIndex == localDatabase.GetCurrentTraineesCount() && simType == "SW")
            {
                guidIndex--;
            }

            if (guidIndex >= localDatabase.GetCurrentTraineesCount())
                return;

            // Updates for other classes, such as ScoreList, fall through with no change.
            if(className == SCORE)
            {
                localDatabase.UpdateCurrnetTrainee(guidIndex, TraineeInfo.Score, attributeValue);
                return;
            }
            if(className == DISASTER)
            {
                localDatabase.UpdateCurrnetTrainee(guidIndex, TraineeInfo.Disaster, attributeValue);
                return;
            }
            if(className == UNITCKPT)
            {
                localDatabase.UpdateCurrnetTrainee(guidIndex, TraineeInfo.UnitCkpt, attributeValue);
                return;
            }
        }

        private async Task SubscribeDataObject()
        {
            await SimApp.SubscribeObjectAttribute(SCORE);
            await SimApp.SubscribeObjectAttribute(DISASTER);
            await SimApp.SubscribeObjectAttribute(UNITCKPT);
            await SimApp.SubscribeObjectAttribute(SCORELIST);
            await SimApp.SubscribeObjectAttribute(DISASTERLIST);
            await SimApp.SubscribeObjectAttribute(CKPTSET);
        }

        public async Task Initialize()
        {
            // Both handlers are attached before subscribing, so no store change or update sent
            // as soon as a subscription is made is missed.
            localDatabase.NotifyCurrentTrainee += UpdateScoreDGV;
            SimApp.RecieveObject += UpdateLocalDataBaseCurrentTrainee;
            await SubscribeDataObject();
        }
    }
}
