using System;
using System.Collections.Generic;

namespace TORRONIX.Setting.Arguments
{
    /// <summary>
    /// One training parameter widget; TargetOptions is the value sent for each OptionTexts entry at
    /// the same position.
    /// </summary>
    public class TrainingArgument
    {
        //UI part
        public string Name { get; set; }                        //Describe this TrainingArgument on form
        public string ControlType { get; set; }                 //Specify this TrainingArgument on form use which widget ex. TextBox
        public List<string> OptionTexts { get; set; }           //Only in drop down list, these items will be options in the drop down.
        //Message part
        public string Destination { get; set; }                 //This TrainingArgument should send message to which class(sessionName/objectName)
        public string TargetType { get; set; }                  //Federation Object or Interaction
        public string TargetClass { get; set; }                 //Name of target class in federation which this TrainingArgument paired
        public string TargetArgument { get; set; }              //For sending, which are the attribute names of this paired class
        public List<string> TargetOptions { get; set; }         //For sending, which are the correspondent values of attribute name
        public int Index { get; set; }                          //For Sort. Widgets which are the same TrainingArgument will be sorted by this in small to large order.
    }
}
