/*
 * Builds the training-argument panel: a language selector, then a label and combo box for each
 * ComboBox-type argument. Each combo box gets a function that turns its selection into a message.
 * Every argument's target class is declared on the federate application, and the collected
 * functions are handed to the facade to be called later.
 */
using TORRONIX.Network;
using TORRONIX.Setting.Arguments;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TORRONIX.ApplicationFacade.Initializer
{
    class TrainingArgInitializer
    {
        FlowLayoutPanel TrainArgFLP;
        List<TrainingArgument> TrainingArguments;
        Facade App;
        string ChosonSimType;
        List<Func<Message>> TrainArgMessageFuncs = new List<Func<Message>>();
        Form1.Components Components = Form1.Components.Instance;
        public TrainingArgInitializer(Facade app, Setting.Reader setting)
        {
            App = app;
            TrainArgFLP = Components.TrainArgFLP;
            TrainingArguments = setting.TrainingArguments;
            // The sim type is the first two characters of the first option of the first argument.
            // This throws when there are no arguments or options, or when the option is shorter
            // than two characters.
            ChosonSimType = setting.TrainingArguments[0].TargetOptions[0][..2];
        }
        public void Initialize()
        {
            FlowLayoutPanel flp = TrainArgFLP;
            ISimulationApplication SimApp = App.GetApp(Destination.Federate);

            Label lbLanguageSelect = new Label();
            lbLanguageSelect.Text = "LanguageSelect";
            flp.Controls.Add(lbLanguageSelect);

            // The selected language does not feed into any message built here.
            ComboBox CbBoxLanguageSelect = new ComboBox();
            CbBoxLanguageSelect.Items.Add("中文");
            CbBoxLanguageSelect.Items.Add("English");
            CbBoxLanguageSelect.Width = 200;
            flp.Controls.Add(CbBoxLanguageSelect);

            foreach (var _trainArg in TrainingArguments)
            {
                if (_trainArg.ControlType == ControlType.ComboBox.ToString())
                {

                    Label label = new Label();
                    label.Text = _trainArg.Name;
                    flp.Controls.Add(label);

                    ComboBox comboBox = new ComboBox();
                    comboBox.Items.AddRange(_trainArg.OptionTexts.ToArray());
                    comboBox.Width = 200;
                    flp.Controls.Add(comboBox);
                    // Runs when called, so it reads the selection at that moment, with no
                    // selection falling back to option 0. A fresh dictionary each time keeps the
                    // returned messages independent of each other.
                    Func<Message> UpdateTrainArgMessage = () =>
                    {

                        int SelectedIndex = comboBox.SelectedIndex;
                        if (SelectedIndex == -1)
                            SelectedIndex = 0;

                        Dictionary<string, string> trainArgDic = new Dictionary<string, string>();
                        trainArgDic.Add(_trainArg.TargetArgument, _trainArg.TargetOptions[SelectedIndex]);

                        return new Message(_trainArg.TargetType, _trainArg.TargetClass, trainArgDic, _trainArg.Index);
                    };
                    TrainArgMessageFuncs.Add(UpdateTrainArgMessage);
                }
                // Declaration happens for every argument, whatever its control type.
                if (_trainArg.TargetType == "Object")
                    SimApp.DeclareObject(_trainArg.TargetClass);
                else if (_trainArg.TargetType == "Interaction")
                    SimApp.DeclareInteraction(_trainArg.TargetClass);
            }

            App.TrainArgMessageFuncs = TrainArgMessageFuncs;
        }

    }
}
