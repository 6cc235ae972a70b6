/*
 * Adds one label per configured Label entry and keeps its text updated from received values of the
 * entry's target argument. An entry whose Destination names neither Federate nor XR is skipped.
 * Each remaining entry's callback is registered, then its object attribute or interaction is
 * subscribed.
 */
using TORRONIX.Network;
using TORRONIX.Setting.Arguments;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TORRONIX.ApplicationFacade.Initializer
{
    class HardwareInfoInitializer
    {
        FlowLayoutPanel hflp;
        List<HardwareInfo> HardwareInfos;
        Facade App;

        public HardwareInfoInitializer(Facade app, Setting.Reader reader)
        {
            App = app;
            hflp = Form1.Components.Instance.HardwareInfoFLP;
            HardwareInfos = reader.HardwareInfos; 
        }

        public void Initialize()
        {
            foreach(var _hi in HardwareInfos)
            {
                ISimulationApplication SimApp = null;
                if(_hi.Destination == Destination.Federate.ToString())
                {
                    SimApp = App.GetApp(Destination.Federate);
                }
                else if (_hi.Destination == Destination.XR.ToString())
                {
                    SimApp = App.GetApp(Destination.XR);
                }
                else
                {
                    continue;
                }
                if (_hi.ControlType == ControlType.Label.ToString())
                {
                    Label tempLabel = new();
                    tempLabel.AutoSize = true;
                    // The entry's Text is a format string with the value filling {0}. For example,
                    // "Temp: {0}" with "25" shows "Temp: 25". The update is marshalled onto the
                    // panel's UI thread.
                    Action<string> UpdateHardwareInfo = (string value) => {
                        hflp.Invoke(new Action(() => { tempLabel.Text = String.Format(_hi.Text, value); }));
                    };
                    // The callback is registered before subscribing, so the first received values
                    // reach the label.
                    SimApp?.AssignRecieveAttributeAction(_hi.TargetClass, _hi.TargetArgument, UpdateHardwareInfo, _hi.Index);
                    tempLabel.Text = String.Format(_hi.Text, "");
                    hflp.Controls.Add(tempLabel);
                    hflp.SetFlowBreak(tempLabel, true);
                    // Any TargetType other than "Object" is subscribed as an interaction.
                    if (_hi.TargetType == "Object")
                        SimApp?.SubscribeObjectAttribute(_hi.TargetClass, _hi.TargetArgument);
                    else
                        SimApp?.SubscribeInteraction(_hi.TargetClass);
                }
            }
        }
    }
}
