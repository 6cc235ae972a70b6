/*
 * Holds one trainee's account fields and the result strings exchanged with the XR module,
 * addressed by TraineeInfo. UpdateInfo and GetData map each TraineeInfo value to its string
 * property, so the grids and the XR handlers can read and write fields by enum. ToArray supplies
 * grid rows. GetScoreObject parses the Score string through ScoreBuilder and caches the result
 * until CleanScoreObject drops it.
 */
namespace TORRONIX.Database
{
    using TORRONIX.ApplicationFacade.Handler;
    using System.Text.Json;
    using System.Text.Json.Serialization;

    class Trainee
    {
        #region 帳號資訊

        public string ID { get; set; }
        public string PerID { get; set; }
        public string Account { get; set; }
        public string Name { get; set; }
        public string Gender { get; set; }
        public string Birth { get; set; }
        public string Email { get; set; }
        public string Industry { get; set; }
        public string Company { get; set; }
        public string Department { get; set; }
        public string JobTitle { get; set; }
        public string Telephone { get; set; }

        #endregion

        /// <summary>
        /// Result data as strings: three list fields, then the three final results, which
        /// UploadScore requires to be non-empty.
        /// </summary>
        public string CkptSet { get; set; }
        public string ScoreList { get; set; }
        public string DisasterList { get; set; }
        public string UnitCkpt { get; set; }
        public string Score { get; set; }
        public string Disaster { get; set; }
        public int Index { get; set; }

        /// <summary>
        /// Lazily built parse of Score, filled by GetScoreObject.
        /// </summary>
        private Score ScoreObject { get; set; }

        [JsonConstructor]
        public Trainee()
        {
        }

        /// <summary>
        /// The choose-trainee initializer builds chosen trainees from an ID only, and the
        /// current-trainee initializer stores placeholders with an empty ID.
        /// </summary>
        [JsonConstructor]
        public Trainee(string id)
        {
            ID = id;
        }

        [JsonConstructor]
        public Trainee(string id, string name)
        {
            ID = id;
            Name = name;
        }

        /// <summary>
        /// Name first, then ID.
        /// </summary>
        public string[] ToArray()
        {
            return new[] { Name, ID };
        }

        public string[] ToArray(string columnName)
        {
            // Case-insensitive through ToUpper, so "id" and "Id" both give the ID; any other
            // column name returns null rather than an empty array.
            if (columnName.ToUpper() == "ID")
            {
                return new[] { ID };
            }
            else if (columnName.ToUpper() == "NAME")
            {
                return new[] { Name };
            }
            return null;
        }

        public Score GetScoreObject()
        {
            // A null or empty Score returns null and leaves any cached object in place.
            if (Score == string.Empty || Score == null)
            {
                return null;
            }
            // Built once; later changes to Score are not reflected until CleanScoreObject clears
            // the cache.
            if (ScoreObject == null)
            {
                ScoreObject = ScoreBuilder.Create(Score);
            }
            return ScoreObject;
        }

        public void CleanScoreObject()
        {
            ScoreObject = null;
        }

        /// <summary>
        /// Sets the matching property; PerID and any unlisted value change nothing, so PerID cannot
        /// be set this way.
        /// </summary>
        public void UpdateInfo(TraineeInfo info, string value)
        {
            switch (info)
            {
                case TraineeInfo.Account:
                    Account = value;
                    break;
                case TraineeInfo.ID:
                    ID = value;
                    break;
                case TraineeInfo.Name:
                    Name = value;
                    break;
                case TraineeInfo.Gender:
                    Gender = value;
                    break;
                case TraineeInfo.Birth:
                    Birth = value;
                    break;
                case TraineeInfo.Email:
                    Email = value;
                    break;
                case TraineeInfo.Industry:
                    Industry = value;
                    break;
                case TraineeInfo.Company:
                    Company = value;
                    break;
                case TraineeInfo.Department:
                    Department = value;
                    break;
                case TraineeInfo.JobTitle:
                    JobTitle = value;
                    break;
                case TraineeInfo.Telephone:
                    Telephone = value;
                    break;
                case TraineeInfo.CkptSet:
                    CkptSet = value;
                    break;
                case TraineeInfo.ScoreList:
                    ScoreList = value;
                    break;
                case TraineeInfo.DisasterList:
                    DisasterList = value;
                    break;
                case TraineeInfo.UnitCkpt:
                    UnitCkpt = value;
                    break;
                case TraineeInfo.Score:
                    Score = value;
                    break;
                case TraineeInfo.Disaster:
                    Disaster = value;
                    break;
                case TraineeInfo.PerID:
                default:
                    break;
            }
        }

        /// <summary>
        /// Reverse of UpdateInfo; PerID falls to the default and returns null, as does any unlisted
        /// value.
        /// </summary>
        public string GetData(TraineeInfo info)
        {
            switch (info)
            {
                case TraineeInfo.Account:
                    return Account;
                case TraineeInfo.ID:
                    return ID;
                case TraineeInfo.Name:
                    return Name;
                case TraineeInfo.Gender:
                    return Gender;
                case TraineeInfo.Birth:
                    return Birth;
                case TraineeInfo.Email:
                    return Email;
                case TraineeInfo.Industry:
                    return Industry;
                case TraineeInfo.Company:
                    return Company;
                case TraineeInfo.Department:
                    return Department;
                case TraineeInfo.JobTitle:
                    return JobTitle;
                case TraineeInfo.Telephone:
                    return Telephone;
                case TraineeInfo.CkptSet:
                    return CkptSet;
                case TraineeInfo.ScoreList:
                    return ScoreList;
                case TraineeInfo.DisasterList:
                    return DisasterList;
                case TraineeInfo.UnitCkpt:
                    return UnitCkpt;
                case TraineeInfo.Score:
                    return Score;
                case TraineeInfo.Disaster:
                    return Disaster;
                default:
                    return null;
            }
        }
    }
}
