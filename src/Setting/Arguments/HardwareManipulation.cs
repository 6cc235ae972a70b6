using System;
using System.Collections.Generic;

namespace TORRONIX.Setting.Arguments
{
    /// <summary>
    /// One control widget from the Manipulation section of the settings file.
    /// </summary>
    public class HardwareManipulation
    {
        //UI part
        public string Name { get; set; }                        //Describe this group box on form
        public string ControlType { get; set; }                 //Specify this group box on form use which widget
        public string Text { get; set; }                        //Text on this group box
        public string Destination { get; set; }                 //This group box should send message to which class(sessionName)
        public string TargetType { get; set; }                  //Federation Object or Interaction
        public string TargetClass { get; set; }                 //Name of target class in federation which this group box paired
        /// <summary>
        /// TargetArguments and TargetValues are matched by position, so keep both lists the same
        /// length.
        /// </summary>
        public List<string> TargetArguments { get; set; }       //For sending, which are the attribute names of this paired class
        public List<string> TargetValues { get; set; }          //For sending, which are the correspondent values of attribute names
        public int Index { get; set; }                          //For Sort. Widgets will be sorted by this in small to large order.
        public List<ComplexItem> ComplexItems { get; set; }     //If widget needs a list of action setting, then list is ComplexItems.
    }

    /// <summary>
    /// One entry in the sub-list of a composite manipulation widget.
    /// </summary>
    public class ComplexItem
    {
        public string ControlType { get; set; }                 //Specify this item on form use which widget
        public string Text { get; set; }                        //Text of this item on form
        public List<string> OptionTexts { get; set; }           //Only in drop down list, these items will be options in the drop down.
        public string TargetArgument { get; set; }              //For sending, which is the attribute name of this paired class
        /// <summary>
        /// TargetValues is expected to line up with OptionTexts for drop-down items.
        /// </summary>
        public List<string> TargetValues { get; set; }          //For sending, which is the correspondent values of attribute name
    }
}
