using System;

namespace TORRONIX.Setting.Arguments
{
    /// <summary>
    /// One read-only display widget from the HardwareInfo section of the settings file.
    /// </summary>
    public class HardwareInfo
    {
        //UI part
        public string Name { get; set; }                        //Describe this group box on form
        public string ControlType { get; set; }                 //Specify this group box on form use which widget
        public string Text { get; set; }                        //Text on this group box
        /// <summary>
        /// Index orders widgets only among entries that share this Destination.
        /// </summary>
        public string Destination { get; set; }                 //This group box should send message to which class(sessionName)
        public string TargetType { get; set; }                  //Federation Object or Interaction
        public string TargetClass { get; set; }                 //Name of target class in federation which this group box paired
        public string TargetArgument { get; set; }              //For sending, which is the attribute name of this paired class
        public int Index { get; set; }                          //For Sort. Widgets will be sorted by this in small to large order, in the same Destination.
    }
}
