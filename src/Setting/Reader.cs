/*
 * Loads a settings JSON file into a JObject once, at construction, and exposes typed views of its
 * sections. Each property converts its section again on every access. It indexes the JObject by
 * the name of a SettingCategory value and, for most sections, by the Configs sub-key, then
 * converts the result with ToObject.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TORRONIX.Setting.Arguments;
using System.IO;
using System.Collections.Generic;

namespace TORRONIX.Setting
{
    public class Reader
    {
        public Reader(string filePath)
        {
            ParseFile(filePath);
        }

        public List<TrainingArgument> TrainingArguments
        {
            get
            {
                var category = SettingCategory.TrainingArgument.ToString();
                var subAttribute = SettingSubAttribute.Configs.ToString();

                // A missing category makes the JObject indexer return null, so indexing Configs on
                // it then throws NullReferenceException.
                return SettingJObject[category][subAttribute].ToObject<List<TrainingArgument>>();
            }
        }

        public List<string> CameraURIs
        {
            get
            {
                var category = SettingCategory.CameraUri.ToString();

                // Camera URIs sit directly under their category, with no Configs level.
                return SettingJObject[category].ToObject<List<string>>();
            }
        }

        public List<ConnectingDevice> ConnectingDevices
        {
            get
            {
                string category = SettingCategory.ConnectingDevice.ToString();
                string subAttribute = SettingSubAttribute.Configs.ToString();

                return SettingJObject[category][subAttribute].ToObject<List<ConnectingDevice>>();
            }
        }

        public List<HardwareInfo> HardwareInfos
        {
            get
            {
                string category = SettingCategory.HardwareInfo.ToString();
                string subAttribute = SettingSubAttribute.Configs.ToString();

                return SettingJObject[category][subAttribute].ToObject<List<HardwareInfo>>();
            }
        }

        public List<HardwareManipulation> HardwareManipulations
        {
            get
            {
                string category = SettingCategory.Manipulation.ToString();
                string subAttribute = SettingSubAttribute.Configs.ToString();

                return SettingJObject[category][subAttribute].ToObject<List<HardwareManipulation>>();
            }
        }

        public List<Listener> Listeners
        {
            get
            {
                var category = SettingCategory.Listener.ToString();


                // Listeners also sit directly under their category, and the null-conditional
                // operator returns null when that section is absent instead of throwing.
                return SettingJObject[category]?.ToObject<List<Listener>>();
            }
        }

        void ParseFile(string Path)
        {
            // A missing file throws FileNotFoundException out of the constructor, so no Reader is
            // created.
            if (File.Exists(Path))
            {
                using (StreamReader sr = new StreamReader(Path, true))
                {
                    string jsonStr = File.ReadAllText(Path, sr.CurrentEncoding);

                    SettingJObject = JsonConvert.DeserializeObject<JObject>(jsonStr);
                }
            }
            else
                throw (new FileNotFoundException("Cannot find setting file at " + Path));
        }

        /// <summary>
        /// Set only by ParseFile during construction, and read by every property.
        /// </summary>
        JObject SettingJObject;

    }
}
