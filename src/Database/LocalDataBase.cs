/*
 * Keeps three trainee collections in one shared instance: trainees now training, keyed by index,
 * those attended and ready to train, and those chosen for the next tab. Each mutator changes its
 * collection and then invokes the matching Notify action with the live collection, not a copy.
 * Subscribers therefore see later changes too. Each Notify action is invoked without a null check,
 * so it must be assigned before any mutator runs; otherwise the call throws
 * NullReferenceException.
 */
using TORRONIX.EventListeners;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORRONIX.Database
{
    class LocalDatabase : ILocalDatabase
    {
        private static LocalDatabase _instace;
        public static LocalDatabase Instance
        {
            get
            {
                // The first access runs the private constructor, which stores itself in _instace,
                // so every later access returns that same object.
                return _instace ?? new LocalDatabase();
            }
        }
        private LocalDatabase()
        {
            _instace = this;
            CurrentTrainees = new Dictionary<int, Trainee>();
            AttendedTrainees = new List<Trainee>();
            ChosenTrainees = new List<Trainee>();
        }


        //Subscribe, Dictionary<int(Index), Trainee>
        //currently training people. Index is from 0 to 99.
        Dictionary<int, Trainee> CurrentTrainees { get; set; }

        public Action<Dictionary<int, Trainee>> NotifyCurrentTrainee { get; set; }

        public Dictionary<int, Trainee> GetCurrentTrainingTrainees() => CurrentTrainees;

        public int GetCurrentTraineesCount() => CurrentTrainees.Count;

        public void UpdateCurrnetTrainee(int index, TraineeInfo traineeInfo, string value)
        {
            // An index no longer in training, as when a headset's data arrives after going back,
            // is dropped; one lookup, as the store may change on the UI thread meanwhile.
            if (!CurrentTrainees.TryGetValue(index, out Trainee trainee))
                return;
            trainee.UpdateInfo(traineeInfo, value);
            NotifyCurrentTrainee(CurrentTrainees);
        }

        public void AddCurrentTrainee(int index, Trainee tr)
        {
            // Dictionary.Add throws ArgumentException if the index is already in training, and
            // then no notification fires.
            CurrentTrainees.Add(index, tr);
            NotifyCurrentTrainee(CurrentTrainees);
        }

        public void RemoveCurrentTrainee(int index)
        {
            CurrentTrainees.Remove(index);
            NotifyCurrentTrainee(CurrentTrainees);
        }

        public void ClearCurrentTrainees()
        {
            CurrentTrainees.Clear();
            NotifyCurrentTrainee(CurrentTrainees);
        }

        public void CleanCurrentTraineesInfo(TraineeInfo traineeInfo)
        {
            // Only the Trainee objects are changed, not the dictionary's entries, so updating
            // inside this loop does not break the enumeration.
            foreach (var tr in CurrentTrainees)
            {
                CurrentTrainees[tr.Key].UpdateInfo(traineeInfo, "");
            }
            NotifyCurrentTrainee(CurrentTrainees);
        }

        public void CleanCurrentTraineesScoreObject()
        {
            foreach (var tr in CurrentTrainees)
            {
                CurrentTrainees[tr.Key].CleanScoreObject();
            }
            NotifyCurrentTrainee(CurrentTrainees);
        }





        //Subscribe
        //ready to train people.
        List<Trainee> AttendedTrainees { get; set; }

        public Action<List<Trainee>> NotifyAttendedTrainee { get; set; }

        public void AddAttendedTrainee(Trainee trainee)
        {
            AttendedTrainees.Add(trainee);
            NotifyAttendedTrainee(AttendedTrainees);
        }

        public void RemoveAttendedTraineeByID(string id)
        {
            // Find returns null for an unknown id, and removing null changes nothing, yet
            // subscribers are still notified.
            var tr = AttendedTrainees.Find(x => x.ID == id);
            AttendedTrainees.Remove(tr);
            NotifyAttendedTrainee(AttendedTrainees);
        }

        public void ReplaceAttendedTrainee(List<Trainee> trainees)
        {
            // Stores a copy, so later edits to the caller's list don't reach the store; a list
            // obtained earlier from GetAttendedTrainees is no longer the stored one.
            AttendedTrainees = new List<Trainee>(trainees);
            NotifyAttendedTrainee(AttendedTrainees);
        }

        public Trainee GetAttendedTraineeByID(string id) => AttendedTrainees.Find(x => x.ID == id);

        public List<Trainee> GetAttendedTrainees() => AttendedTrainees;




        //Choose which Traniee will be train in the next tab.
        List<Trainee> ChosenTrainees { get; }

        public Action<List<Trainee>> NotifyChosenTrainee { get; set; }

        public void AddChosenTrainee(Trainee trainee)
        {

            ChosenTrainees.Add(trainee);
            NotifyChosenTrainee(ChosenTrainees);
        }

        public void RemoveChosenTraineeByID(string id)
        {
            var tr = ChosenTrainees.Find(x => x.ID == id);
            ChosenTrainees.Remove(tr);
            NotifyChosenTrainee(ChosenTrainees);
        }

        public void ClearChosenTrainees()
        {
            ChosenTrainees.Clear();
            NotifyChosenTrainee(ChosenTrainees);
        }

        public List<Trainee> GetChosenTrainees() => ChosenTrainees;

        /// <summary>
        /// Matches by ID, so it is true even when a different Trainee object with the same ID was
        /// added.
        /// </summary>
        public bool HasChosenTrainee(string id) => ChosenTrainees.Any(x => x.ID == id);

        /// <summary>
        /// Tests for an exact count, so a count above the limit returns false, and any type not
        /// listed is never full. For example, "GC" with 2 chosen gives true and with 1 gives false,
        /// while "HA" with 1 chosen gives true.
        /// </summary>
        public bool TraineeIsFull(string chosenSimilationType)
        {
            if ((chosenSimilationType == "GC" && ChosenTrainees.Count == 2) ||
                (chosenSimilationType == "HA" && ChosenTrainees.Count == 1) ||
                (chosenSimilationType == "SW" && ChosenTrainees.Count == 1) ||
                (chosenSimilationType == "SF" && ChosenTrainees.Count == 1))
            {
                return true;
            }
            return false;
        }

    }
}
