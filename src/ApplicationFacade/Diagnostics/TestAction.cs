/*
 * Static test helpers that drive a simulation application through declare, register and send
 * sequences. The current training trainees from the shared local database set how many times the
 * loops run, and their keys are used as the index for attribute sends. Each helper declares its
 * object classes once before the loop, then calls RegisterObject per class for every trainee. The
 * sending helpers read JSON payloads through ParseFile from a Configs folder three levels above
 * the working directory. TestAddAttendTrainee adds five trainees with fixed IDs to the database.
 */
using TORRONIX.Database;
using TORRONIX.Network;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace TORRONIX.ApplicationFacade.Diagnostics
{
    class TestAction
    {
        /// <summary>
        /// Shared singleton, so every helper reads whatever trainee set is current when it runs.
        /// </summary>
        static ILocalDatabase localDatabase = LocalDatabase.Instance;
        public static async Task TestRegisterObject(ISimulationApplication SimApp, string className)
        {
            SimApp.DeclareObject(className);
            await SimApp.RegisterObject(className);
        }
        /// <summary>
        /// With three current trainees this makes three declarations followed by nine
        /// RegisterObject calls, three per class.
        /// </summary>
        public static async Task TestRegisterARContentObject(ISimulationApplication SimApp)
        {
            SimApp.DeclareObject("ScoreList");
            SimApp.DeclareObject("DisasterList");
            SimApp.DeclareObject("CkptSet");
            foreach (KeyValuePair<int, Trainee> trainee in localDatabase.GetCurrentTrainingTrainees())
            {
                await SimApp.RegisterObject("ScoreList");
                await SimApp.RegisterObject("DisasterList");
                await SimApp.RegisterObject("CkptSet");
            }
        }
        /// <summary>
        /// Registers each list class exactly once, however many trainees are current.
        /// </summary>
        public static async Task TestRegisterThreeListObject(ISimulationApplication SimApp)
        {
            SimApp.DeclareObject("ScoreList");
            SimApp.DeclareObject("DisasterList");
            SimApp.DeclareObject("CkptSet");
            await SimApp.RegisterObject("ScoreList");
            await SimApp.RegisterObject("DisasterList");
            await SimApp.RegisterObject("CkptSet");
        }
        public static async Task TestCreateScore(ISimulationApplication SimApp)
        {
            // The method group passes each name in turn to DeclareObject, so all three classes are
            // declared before any registration.
            new List<string>() { "Score", "Disaster", "UnitCkpt" }.ForEach(SimApp.DeclareObject);
            // These relative paths use Windows separators and resolve against the current working
            // directory, three levels up.
            string scorePth = @"..\..\..\Configs\TestScore.json";
            string disasterPth = @"..\..\..\Configs\TestDisaster.json";
            string unitckptPth = @"..\..\..\Configs\TestUnitCkpt.json";
            foreach (KeyValuePair<int, Trainee> trainee in localDatabase.GetCurrentTrainingTrainees())
            {
                await SimApp.RegisterObject("Score");
                await SimApp.RegisterObject("Disaster");
                await SimApp.RegisterObject("UnitCkpt");
                // The trainee's key is passed as the index so each send targets that trainee's
                // object. The file is read again on every iteration.
                await SimApp.SendAttribute("Score", "Data", ParseFile(scorePth), trainee.Key);
                await SimApp.SendAttribute("Disaster", "Data", ParseFile(disasterPth), trainee.Key);
                await SimApp.SendAttribute("UnitCkpt", "Data", ParseFile(unitckptPth), trainee.Key);
            }
        }

        /// <summary>
        /// Runs the same registration sequence as TestCreateScore, but sends no data.
        /// </summary>
        public static async Task TestRegisterXRScore(ISimulationApplication XRModule)
        {
            XRModule.DeclareObject("Score");
            XRModule.DeclareObject("Disaster");
            XRModule.DeclareObject("UnitCkpt");
            foreach (KeyValuePair<int, Trainee> trainee in localDatabase.GetCurrentTrainingTrainees())
            {
                await XRModule.RegisterObject("Score");
                await XRModule.RegisterObject("Disaster");
                await XRModule.RegisterObject("UnitCkpt");
            }
        }

        public static async Task TestRecieveXRRecord(ISimulationApplication XRModule)
        {
            // Same layout as TestCreateScore, using the list files and list classes instead.
            string scoreListPth = @"..\..\..\Configs\TestScoreList.json";
            string disasterListPth = @"..\..\..\Configs\TestDisasterList.json";
            string ckptSetPth = @"..\..\..\Configs\TestCkptSet.json";
            XRModule.DeclareObject("ScoreList");
            XRModule.DeclareObject("DisasterList");
            XRModule.DeclareObject("CkptSet");
            foreach (KeyValuePair<int, Trainee> trainee in localDatabase.GetCurrentTrainingTrainees())
            {
                await XRModule.RegisterObject("ScoreList");
                await XRModule.RegisterObject("DisasterList");
                await XRModule.RegisterObject("CkptSet");
                await XRModule.SendAttribute("ScoreList", "Data", ParseFile(scoreListPth), trainee.Key);
                await XRModule.SendAttribute("DisasterList", "Data", ParseFile(disasterListPth), trainee.Key);
                await XRModule.SendAttribute("CkptSet", "Data", ParseFile(ckptSetPth), trainee.Key);
            }
        }

        public static void TestAddAttendTrainee()
        {
            localDatabase.AddAttendedTrainee(new Trainee("66666666"));
            localDatabase.AddAttendedTrainee(new Trainee("46464646"));
            localDatabase.AddAttendedTrainee(new Trainee("21212121"));
            localDatabase.AddAttendedTrainee(new Trainee("16161616"));
            localDatabase.AddAttendedTrainee(new Trainee("12121212"));
        }

        /// <summary>
        /// Checks for the file first, so a missing path raises FileNotFoundException carrying the
        /// path. Otherwise the whole file is returned as one string, decoded with the reader's
        /// CurrentEncoding.
        /// </summary>
        public static string ParseFile(string Path)
        {
            string text;
            if (File.Exists(Path))
            {
                using (StreamReader sr = new StreamReader(Path, true))
                {
                    text = File.ReadAllText(Path, sr.CurrentEncoding);

                }
            }
            else
            {
                throw new FileNotFoundException("Cannot find setting file at " + Path);
            }
            return text;
        }
    }
}
