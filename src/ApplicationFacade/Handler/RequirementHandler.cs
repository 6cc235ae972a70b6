/*
 * CkptProcessor flattens an XR checkpoint set into the SimApp form for one simulator type.
 * TrainPreparer calls its message functions, merges the results, and appends per-trainee CkptSet,
 * ScoreList and DisasterList object messages. It then sends each message. A TraineeInfo message is
 * expanded into one registration and update per current trainee and marked sent. Every other
 * message goes out as an interaction or an object update, chosen by its ClassType.
 */
using TORRONIX.Database;
using TORRONIX.Network;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Text.Json;

namespace TORRONIX.ApplicationFacade.Handler
{
    class CkptProcessor
    {
        /// <summary>
        /// Keeps a unit only when the first two characters of unit_code equal simType. For example,
        /// simType "SW" keeps "SW01" and drops "HW01". A unit_code shorter than two characters
        /// throws on the range.
        /// </summary>
        public string TransferCkptFormat(string ckptSet, string simType)
        {

            List<Little_unit> da = new List<Little_unit>();
            CkptSet_SimApp simApp = new CkptSet_SimApp();

            JsonSerializerOptions options = new()
            {
                IncludeFields = true,
            };

            var json = JsonSerializer.Deserialize<CkptSet_XR>(ckptSet, options);
            foreach (var _data in json.data)
            {
                if (_data.unit_code[..2] == simType)
                    foreach (var little_unit in _data.little_unit)
                        da.Add(little_unit);
            }

            simApp.data = da;

            // The result holds the little units of every matching unit, concatenated in input
            // order under "data".
            return JsonSerializer.Serialize(simApp, options);

        }
    }
    class TrainPreparer
    {
        ISimulationApplication SimApp;
        Facade App;

        /// <summary>
        /// The setter copies the given list, so later changes to the caller's list are not seen
        /// here. The getter returns the internal list itself.
        /// </summary>
        public List<Func<Message>> TrainArgMessageFuncs
        {
            get
            {
                return _trainArgMessageFuncs;
            }
            set
            {
                _trainArgMessageFuncs = new List<Func<Message>>(value);
            }
        }

        List<Func<Message>> _trainArgMessageFuncs = new List<Func<Message>>();
        ILocalDatabase localDatabase = LocalDatabase.Instance;
        public TrainPreparer(Facade app)
        {
            App = app;
            SimApp = app.GetApp(Destination.Federate);
        }

        /// <summary>
        /// Each function is called only now, so it reads the current state of whatever it captured.
        /// Merging happens before the per-trainee messages are added, so those are never merged,
        /// and they are sent after the training arguments.
        /// </summary>
        public async Task StartTrain()
        {
            List<Message> messageList = new List<Message>();
            foreach (Func<Message> trainArgMessageFunc in TrainArgMessageFuncs)
            {
                messageList.Add(trainArgMessageFunc());
            }
            messageList = Message.Merge(messageList);
            AddNewMessages(messageList);
            foreach (Message message in messageList)
            {
                // SendMultiplePack runs first and flags TraineeInfo as sent, so the fallback below
                // skips it. A ClassType other than "Interaction" or "Object" is not sent.
                await SendMultiplePack(message);
                if (!message.IsSent)
                {
                    if (message.ClassType == "Interaction")
                        await SimApp.SendInteraction(message.ClassName, message.ArgumentDict);
                    else if (message.ClassType == "Object")
                        await SimApp.UpdateObjectAttribute(message.ClassName, message.ArgumentDict, message.GuidIndex);
                }
            }
        }

        /// <summary>
        /// For each current trainee, registers a TraineeInfo object. It then updates it with the
        /// message's arguments plus that trainee's TraineeID and Name, using the trainee key as the
        /// index.
        /// </summary>
        private async Task SendMultiplePack(Message message)
        {
            string TRAINEEINFO = "TraineeInfo";
            if (message.ClassName == TRAINEEINFO)
            {
                Dictionary<int, Trainee> trainees = localDatabase.GetCurrentTrainingTrainees();
                foreach (KeyValuePair<int, Trainee> trainee in trainees)
                {
                    await SimApp.RegisterObject(TRAINEEINFO);
                    Trainee tra = trainee.Value;
                    Message messageToSend = new Message("Object", TRAINEEINFO, message.ArgumentDict, 0);
                    messageToSend.AppendArgument("TraineeID", tra.ID);
                    messageToSend.AppendArgument("Name", tra.Name);
                    await SimApp.UpdateObjectAttribute(TRAINEEINFO, messageToSend.ArgumentDict, trainee.Key);
                }
                message.IsSent = true;
            }
        }

        /// <summary>
        /// Adds three object messages per trainee, indexed by the trainee key. Two trainees add six
        /// messages after the merged ones.
        /// </summary>
        private void AddNewMessages(List<Message> messageList)
        {
            Dictionary<int, Trainee> trainees = localDatabase.GetCurrentTrainingTrainees();
            foreach (KeyValuePair<int, Trainee> trainee in trainees)
            {
                Trainee tr = trainee.Value;
                messageList.Add(new Message("Object", "CkptSet", new Dictionary<string, string>() { { "Data", tr.CkptSet } }, trainee.Key));
                messageList.Add(new Message("Object", "ScoreList", new Dictionary<string, string>() { { "Data", tr.ScoreList } }, trainee.Key));
                messageList.Add(new Message("Object", "DisasterList", new Dictionary<string, string>() { { "Data", tr.DisasterList } }, trainee.Key));
            }
        }
    }
}
