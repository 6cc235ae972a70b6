/*
 * Builds manipulation controls from the settings into the hardware-manipulation flow panel and
 * wires them to send on the federate application. A Button entry resends one prebuilt message on
 * every click. A Complex entry lays out labels, combo boxes, text boxes and buttons. Each input
 * adds an action that writes its current value into a message shared by the whole entry, and each
 * button runs those actions before sending. Every entry's target class is then declared and
 * subscribed as an object or an interaction, according to its TargetType.
 */
using TORRONIX.Network;
using TORRONIX.Setting.Arguments;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TORRONIX.ApplicationFacade.Initializer
{
    class HardManipulationInitializer
    {
        FlowLayoutPanel hmflp;
        List<HardwareManipulation> HardwareManipulations;
        Facade App;

        public HardManipulationInitializer(Facade app, Setting.Reader reader)
        {
            App = app;
            hmflp = Form1.Components.Instance.HardwareManFLP;
            HardwareManipulations = reader.HardwareManipulations;
        }

        public async Task Initialize()
        {
            // Looked up once, and captured by every click handler built below.
            ISimulationApplication SimApp = App.GetApp(Destination.Federate);
            foreach(var _hm in HardwareManipulations)
            {
                if(_hm.ControlType == ControlType.Button.ToString())
                {
                    // Built once, outside the handler, so every click sends the same arguments and
                    // index.
                    Message hmMessage = new(_hm.TargetType, _hm.TargetClass, _hm.Index);
                    hmMessage.AppendArgument(_hm.TargetArguments, _hm.TargetValues);
                    Button button = new();
                    button.AutoSize = true;
                    button.Text = _hm.Text;
                    button.Click += async (sender, e) => {
                        // Any ClassType other than "Object" is sent as an interaction.
                        if (hmMessage.ClassType == "Object")
                        {
                            await SimApp.UpdateObjectAttribute(hmMessage.ClassName, hmMessage.ArgumentDict, hmMessage.GuidIndex);
                        }
                        else
                        {
                            await SimApp.SendInteraction(hmMessage.ClassName, hmMessage.ArgumentDict);
                        }
                    };
                    hmflp.Controls.Add(button);
                    hmflp.SetFlowBreak(button, true);
                }
                else if (_hm.ControlType == ControlType.Complex.ToString())
                {
                    Message hmMessage = new(_hm.TargetType, _hm.TargetClass, _hm.Index);

                    // The button handlers read this list at click time, after Initialize has
                    // finished. A button therefore runs the actions of all inputs in its entry,
                    // including inputs placed after it.
                    List<Action> updateMessageActions = new();
                    foreach(var _citem in _hm.ComplexItems)
                    {
                        if (_citem.ControlType == ControlType.Label.ToString())
                        {
                            Label label = new();
                            label.Text = _citem.Text;
                            label.AutoSize = true;
                            hmflp.Controls.Add(label);
                        }
                        else if (_citem.ControlType == ControlType.ComboBox.ToString())
                        {
                            ComboBox comboBox = new();
                            comboBox.Items.AddRange(_citem.OptionTexts.ToArray());
                            comboBox.Width = 160;
                            Action UpdateMessage = () =>
                            {
                                // With no selection, option 0 is used, so an untouched box sends
                                // TargetValues[0]. TargetValues needs at least as many entries as
                                // OptionTexts.
                                int SelectedIndex = comboBox.SelectedIndex;
                                if (SelectedIndex == -1)
                                    SelectedIndex = 0;
                                hmMessage.AppendArgument(_citem.TargetArgument, _citem.TargetValues[SelectedIndex]);
                            };
                            updateMessageActions.Add(UpdateMessage);
                            hmflp.Controls.Add(comboBox);
                            hmflp.SetFlowBreak(comboBox, true);
                        }
                        else if (_citem.ControlType == ControlType.TextBox.ToString())
                        {
                            TextBox textBox = new();
                            textBox.Width = 160;

                            Action UpdateMessage = () =>
                            {
                                // Reads the text at click time; an empty box contributes an empty
                                // string.
                                hmMessage.AppendArgument(_citem.TargetArgument, textBox.Text);
                            };
                            updateMessageActions.Add(UpdateMessage);
                            hmflp.Controls.Add(textBox);
                            hmflp.SetFlowBreak(textBox, true);
                        }
                        else if (_citem.ControlType == ControlType.Button.ToString())
                        {
                            Button button = new();
                            button.Text = _citem.Text;
                            button.AutoSize = true;
                            // Running the actions first makes the shared message carry the current
                            // input values before it is sent.
                            button.Click += async(sender, e) => {
                                foreach (var action in updateMessageActions)
                                {
                                    action();
                                }
                                // Like a button entry, an object update or an interaction by its
                                // TargetType.
                                if (hmMessage.ClassType == "Object")
                                {
                                    await SimApp.UpdateObjectAttribute(hmMessage.ClassName, hmMessage.ArgumentDict, hmMessage.GuidIndex);
                                }
                                else
                                {
                                    await SimApp.SendInteraction(hmMessage.ClassName, hmMessage.ArgumentDict);
                                }
                            };
                            hmflp.Controls.Add(button);
                            hmflp.SetFlowBreak(button, true);
                        }
                    }
                }
                // Runs for every entry, whatever its control type. A TargetType other than
                // "Object" or "Interaction" is neither declared nor subscribed.
                if (_hm.TargetType == "Object")
                {
                    SimApp.DeclareObject(_hm.TargetClass);
                    await SimApp.SubscribeObjectAttribute(_hm.TargetClass);
                }
                else if (_hm.TargetType == "Interaction")
                {
                    SimApp.DeclareInteraction(_hm.TargetClass);
                    await SimApp.SubscribeInteraction(_hm.TargetClass);
                }
            }
        }

    }
}
