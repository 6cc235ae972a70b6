/*
 * Score JSON shape: a unit_code string plus a list of LittleUnit entries, each carrying its own
 * ScoreData.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using TORRONIX.EventListeners;

namespace TORRONIX.Database
{
    class Score
    {
        string JsonStr { get; set; }


        public string unit_code { get; set; }
        public List<LittleUnit> little_unit { get; set; }

        public void PrintScore()
        {
        }

    }
}
