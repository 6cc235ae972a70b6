/*
 * For each configured listener, resolves its destination application by name. It attaches a
 * music-playing action to the target attribute when the action name is PlayMusic. Then it
 * subscribes the listener's target class as an object, which happens for every listener whatever
 * its action name.
 */
using TORRONIX.EventListeners;
using TORRONIX.EventListeners.Listeners;
using TORRONIX.Network;
using TORRONIX.Setting.Arguments;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TORRONIX.ApplicationFacade.Initializer
{
    class ListenerInitializer
    {
        List<Listener> Listeners;
        Facade App;
        public ListenerInitializer(Facade app, Setting.Reader reader)
        {
            App = app;
            Listeners = reader.Listeners;
        }

        public async Task Initialize()
        {
            ISimulationApplication SimFedApp = App.GetApp(Destination.Federate);
            ISimulationApplication SimXRApp = App.GetApp(Destination.XR);

            // A settings file without listeners leaves the list null, and nothing is set up.
            if (Listeners == null)
                return;

            foreach(var _listener in Listeners)
            {
                // Enum.Parse is case-sensitive and throws on a name outside Destination, which
                // stops the remaining listeners from being set up.
                Destination dest = (Destination)Enum.Parse(typeof(Destination), _listener.Destination); 
                ISimulationApplication SimApp = App.GetApp(dest);
                if(_listener.ActionName == ActionName.PlayMusic.ToString())
                {
                    PlayMusicListener pml = new PlayMusicListener(_listener.Arguments);
                    SimApp.AssignRecieveAttributeAction(_listener.TargetClass, _listener.TargetArgument, pml.Action, _listener.Index);
                }
                await SimApp.SubscribeObjectAttribute(_listener.TargetClass);
            }
        }
    }
}
