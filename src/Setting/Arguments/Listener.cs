using System;
using System.Collections.Generic;
using System.Linq;

namespace TORRONIX.Setting.Arguments
{
    /// <summary>
    /// Binds one action to one class argument; several listeners on the same argument run in Index
    /// order.
    /// </summary>
    public class Listener
    {
        public string ActionName { get; set; }                                      //Which action in CSClass does this listener respond to
        public string Destination { get; set; }                                     //This listener should receive message from which class(sessionName)
        public string TargetClass { get; set; }                                     //Name of target class (attribute) in federation which this listener paired
        public string TargetArgument { get; set; }                                  //Name of target class's argument which this listener paired
        public int Index { get; set; }                                              //Each listener has only one action. Each target argument may have multiple listener. Listeners will be sorted by this in small to large order, in the same argument.
        /// <summary>
        /// Free-form settings read by the chosen action, such as the URL key used by the music
        /// listener.
        /// </summary>
        public Dictionary<string,string> Arguments { get; set; }                    //Arguments of this listener
    }
}
