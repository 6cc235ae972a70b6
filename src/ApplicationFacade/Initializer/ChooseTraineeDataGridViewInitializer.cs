/*
 * Feeds the trainee-choosing screen. XR headsets publish attended lists, which replace the store's
 * attended trainees and refill the choose grid. Clicks copy the selected IDs into the chosen list,
 * which refills the chosen grid. The constructor hooks the facade's click actions, but Initilaize
 * must still be called to hook the store events and XR callbacks; it ends by asking XR to start
 * sending attended lists.
 */
namespace TORRONIX.ApplicationFacade.Initializer
{
    using TORRONIX.Database;
    using TORRONIX.Network;
    using TORRONIX.Setting;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Newtonsoft.Json;

    class ChooseTraineeDataGridViewInitializer
    {
        #region Fields
        DataGridView choosedgv;
        DataGridView chosendgv;

        Facade App { get; }
        /// <summary>
        /// First two characters of the target option; attended lists are accepted only from
        /// headsets reporting this SimType.
        /// </summary>
        public string ChosenSimType;

        ILocalDatabase localDatabase = LocalDatabase.Instance;
        Form1.Components components = Form1.Components.Instance;

        #endregion

        #region Ctors

        public ChooseTraineeDataGridViewInitializer(Facade app, string chosenSimType)
        {
            choosedgv = components.ChooseDGV;
            chosendgv = components.ChosenDGV;
            App = app;
            // Handlers are added with +=, so each instance built adds another handler to the
            // facade's actions.
            app.ChooseTraineeClickAction += ChooseTraineeClick;
            app.RemoveChosenClickAction += RemoveChosenClick;
            ChosenSimType = chosenSimType.Substring(0, 2);
        }

        #endregion

        #region Functions


        private void UpdateDGV(List<Trainee> attendedTrainee)
        {
            // Rebuilt through Invoke so the work runs on the grid's UI thread, whichever thread
            // raised the store event; each row holds only the ID.
            choosedgv.Invoke((Action)(() =>
            {
                choosedgv.ClearSelection();
                choosedgv.Rows.Clear();

                foreach (var trainee in attendedTrainee)
                {
                    choosedgv.Rows.Add(trainee.ToArray("ID"));
                }
            }));
        }

        private void ChooseTraineeClick()
        {
            foreach (var row in choosedgv.SelectedRows)
            {
                // Reads the first cell; the null-conditional chain yields null for an empty cell,
                // which the check below skips.
                var ID = ((DataGridViewRow)row).Cells?[0]?.Value?.ToString();
                //不要加入空ID或已加入之ID
                if (!string.IsNullOrWhiteSpace(ID) && !localDatabase.HasChosenTrainee(ID) && !localDatabase.TraineeIsFull(ChosenSimType))
                {
                    // Fullness is checked row by row, so once the limit for this SimType is
                    // reached, the rest of the selection is dropped.
                    localDatabase.AddChosenTrainee(new Trainee(ID));
                    
                }
            }
        }

        private void RemoveChosenClick()
        {
            foreach (var row in chosendgv.SelectedRows)
            {
                var ID = ((DataGridViewRow)row).Cells?[0]?.Value?.ToString();
                //ID不為空且List中已含有要刪除的人
                if (!string.IsNullOrWhiteSpace(ID)&& localDatabase.HasChosenTrainee(ID))
                {
                    localDatabase.RemoveChosenTraineeByID(ID);
                }
            }
        }

        public async Task Initilaize()
        {
            localDatabase.NotifyAttendedTrainee += UpdateDGV;

            //訂閱XR受訓者數量為4的list
            ISimulationApplication XRModule = App.GetApp(Destination.XR);
            // Callbacks are assigned for headset indexes 0 to 3.
            int maxTrainee = 4;
            for (int i = 0; i < maxTrainee; i++)
            {
                // Each headset index has its own flag, set by its SimType before its Data arrives.
                bool isRightSimType = false;
                XRModule.AssignRecieveAttributeAction("AttendedList", "SimType", value => {
                    if (ChosenSimType == value)
                        isRightSimType = true;
                    else
                        isRightSimType = false;
                }, i);

                // Data replaces the whole attended list with the deserialized JSON. For example,
                // if index 2 reports SimType "XY", its Data is accepted only when ChosenSimType is
                // "XY".
                XRModule.AssignRecieveAttributeAction("AttendedList", "Data", value => 
                {
                    if (isRightSimType)
                    {
                        var attendedTrainees = JsonConvert.DeserializeObject<List<Trainee>>(value);
                        localDatabase.ReplaceAttendedTrainee(attendedTrainees);
                    }
                }, i);
            }

            //處理ChosenDGV更新
            localDatabase.NotifyChosenTrainee += (tlist) =>
            {
                // The chosen grid is refilled from the full list each time, with the ID in the
                // first cell.
                chosendgv.Invoke((Action)(()=> {
                    chosendgv.Rows.Clear();
                    foreach (var trainee in tlist)
                    {
                        var index = chosendgv.Rows.Add();
                        chosendgv.Rows[index].Cells[0].Value = trainee.ID;
                    }
                }));
            };

            // All handlers are assigned before these subscriptions; UserData is the only class
            // declared here.
            XRModule.DeclareObject("UserData");
            await XRModule.SubscribeObjectAttribute("UserData");
            await XRModule.SubscribeObjectAttribute("AttendedList");
            await XRModule.SubscribeObjectAttribute("ScoreList");
            await XRModule.SubscribeObjectAttribute("DisasterList");
            await XRModule.SubscribeObjectAttribute("CkptSet");
            await XRModule.SubscribeObjectAttribute("Score");
            await XRModule.SubscribeObjectAttribute("Disaster");
            await XRModule.SubscribeObjectAttribute("UnitCkpt");
            // Last step: sends Data "1" for this SimType and marks the choosing panel as open.
            await App.GetXRAttendList();
        }
        #endregion
    }
}
