/*
 * Pairs a unit code string with its ScoreData, as one entry in a Score's little_unit list.
 */
using TORRONIX.EventListeners;

namespace TORRONIX.Database
{
    class LittleUnit
    {
        public string code { get; set; }
        public ScoreData ScoreData { get; set; }
    }
}
