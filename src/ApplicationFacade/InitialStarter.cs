/*
 * Runs the start-up initializers once, in a fixed order, wiring the cameras, training arguments,
 * trainee grids, hardware views, score board and listeners to the facade and settings.
 */
namespace TORRONIX.ApplicationFacade
{
    using TORRONIX.ApplicationFacade.Initializer;
    using TORRONIX.Setting;
    using System.Threading.Tasks;

    class InitialStarter
    {
        private Facade App { get; }
        private Reader Setting { get; }

        public InitialStarter(Facade facade, Reader reader)
        {
            App = facade;
            Setting = reader;
        }

        public async Task Start()
        {
            new CameraInitializer(Form1.Components.Instance.VLCList, Setting.CameraURIs).Initilize();
            new TrainingArgInitializer(App, Setting).Initialize();
            // The trainee grids and the score board take the first target option of the first
            // training argument; each awaited step finishes before the next one starts.
            await new ChooseTraineeDataGridViewInitializer(App, Setting.TrainingArguments[0].TargetOptions[0]).Initilaize();
            new CurrentTraineeDataGridViewInitializer(App, Setting.TrainingArguments[0].TargetOptions[0]).Initialize();
            new HardwareConnectionInfoInitializer(App, Setting).Initialize();
            new HardwareInfoInitializer(App, Setting).Initialize();
            await new HardManipulationInitializer(App, Setting).Initialize();
            await new ScoreBoardInitializer(App, Setting.TrainingArguments[0].TargetOptions[0]).Initialize();
            await new ListenerInitializer(App, Setting).Initialize();
        }
    }
}
