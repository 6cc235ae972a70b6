/*
 * Declares the local trainee store as three collections, each paired with a notify callback that
 * hands over the whole collection: current trainees keyed by an int index, and attended and chosen
 * trainees held as lists.
 */
using System;
using System.Collections.Generic;

namespace TORRONIX.Database
{
    /// <summary>
    /// The local trainee store: trainees in training by index, attended trainees and chosen trainees.
    /// </summary>
    interface ILocalDatabase
    {
        Action<Dictionary<int, Trainee>> NotifyCurrentTrainee { get; set; }
        Dictionary<int, Trainee> GetCurrentTrainingTrainees();
        int GetCurrentTraineesCount();
        void UpdateCurrnetTrainee(int index, TraineeInfo traineeInfo, string value);
        void AddCurrentTrainee(int index, Trainee tr);
        void RemoveCurrentTrainee(int index);
        void ClearCurrentTrainees();
        void CleanCurrentTraineesInfo(TraineeInfo traineeInfo);
        void CleanCurrentTraineesScoreObject();

        Action<List<Trainee>> NotifyAttendedTrainee { get; set; }
        void AddAttendedTrainee(Trainee trainee);
        void ReplaceAttendedTrainee(List<Trainee> trainees);

        Action<List<Trainee>> NotifyChosenTrainee { get; set; }
        void AddChosenTrainee(Trainee trainee);
        /// <summary>
        /// Chosen trainees are removed and looked up by a string ID, while current trainees go by
        /// their int index.
        /// </summary>
        void RemoveChosenTraineeByID(string id);
        void ClearChosenTrainees();
        List<Trainee> GetChosenTrainees();
        bool HasChosenTrainee(string id);
        bool TraineeIsFull(string chosenSimilationType);
    }
}
