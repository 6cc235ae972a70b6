/*
 * Turns score JSON into a Score, either from a string or from a file path.
 */
using Newtonsoft.Json;
using System.IO;

namespace TORRONIX.Database
{
    class ScoreBuilder
    {
        public static Score Create(string json)
        {
            return JsonConvert.DeserializeObject<Score>(json);
        }

        public static Score ParseFile(string Path)
        {

            Score score = null;
            // A missing file throws FileNotFoundException instead of returning null; null comes
            // back only when the JSON itself deserializes to null.
            if (File.Exists(Path))
            {
                // The reader serves only to supply CurrentEncoding, which File.ReadAllText then
                // uses to read the whole file.
                using (StreamReader sr = new StreamReader(Path, true))
                {
                    string jsonStr = File.ReadAllText(Path, sr.CurrentEncoding);

                    score =
                        JsonConvert.DeserializeObject<Score>(jsonStr);
                }
            }
            else
                throw (new FileNotFoundException("Cannot find setting file at " + Path));
            return score;
        }
    }
}
