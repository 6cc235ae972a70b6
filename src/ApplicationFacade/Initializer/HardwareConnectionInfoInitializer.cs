/*
 * Lists each configured connecting device in the hardware list view, with its status column
 * starting at Disconnect. When the federate application reports that an object matching the
 * device's target class and index has appeared or been removed, the status flips to Connected or
 * back to Disconnect.
 */
using TORRONIX.Network;
using TORRONIX.Setting.Arguments;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TORRONIX.ApplicationFacade.Initializer
{
    class HardwareConnectionInfoInitializer
    {
        ListView lv;
        List<ConnectingDevice> ConnectingDevices;
        Facade App;
        Form1.Components components = Form1.Components.Instance;
        public HardwareConnectionInfoInitializer(Facade app, Setting.Reader reader)
        {
            App = app;
            lv = components.HardwareInfoLV;
            ConnectingDevices = reader.ConnectingDevices;
        }

        /// <summary>
        /// Sub-item 1 is the status column created in Initialize. Invoke runs the change on the
        /// list view's UI thread, which Windows Forms requires when the notification arrives on
        /// another thread.
        /// </summary>
        private void UpdateListView(string className, int guidIndex, bool isNew, ListViewItem item)
        {
            string status;
            if (isNew)
                status = ConnectionStatus.Connected.ToString();
            else
                status = ConnectionStatus.Disconnect.ToString();

            lv.Invoke(new Action(() => {
                item.SubItems[1].Text = status;
            }));
        }


        public void Initialize()
        {
            ISimulationApplication SimApp = App.GetApp(Destination.Federate);
            foreach(var _connectingDevice in ConnectingDevices)
            {
                ListViewItem item = new(new string[] { _connectingDevice.Text, ConnectionStatus.Disconnect.ToString() });
                lv.Items.Add(item);

                // Each device attaches its own pair of handlers, so every notification is checked
                // by all devices. With three devices, one new object runs three handlers.
                SimApp.NotifyNewObject += (string className, int guidIndex) => 
                {
                    if (_connectingDevice.TargetClass == className && _connectingDevice.Index == guidIndex)
                        UpdateListView(className, guidIndex, true, item);
                };
                SimApp.NotifyDelObject += (string className, int guidIndex) =>
                {
                    if (_connectingDevice.TargetClass == className && _connectingDevice.Index == guidIndex)
                        UpdateListView(className, guidIndex, false, item);
                };
                SimApp.SubscribeObjectAttribute(_connectingDevice.TargetClass);
            }
        }
    }
}
