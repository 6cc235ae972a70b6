using System;

namespace TORRONIX.Setting.Arguments
{
    /// <summary>
    /// One button entry from the ConnectingDevice section of the settings file.
    /// </summary>
    public class ConnectingDevice
    {
        public string Name { get; set; }                //Describe this button on form
        public string TargetClass { get; set; }         //Name of target class in federation which this button represent
        public string Text { get; set; }                //Text of this button on form
        public int Index { get; set; }                  //For Sort. Buttons will be sorted by this in small to large order.
    }
}
