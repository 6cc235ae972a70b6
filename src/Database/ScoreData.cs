/*
 * One score result: an integer score, a pass value held as text, and three time values held as
 * strings.
 */
namespace TORRONIX.Database
{
	class ScoreData
	{
		public int score { get; set; }
		public string pass { get; set; }
		public string StartDateTime { get; set; }
		public string EndDateTime { get; set; }
		public string TestTimeLast { get; set; }
	}
}
