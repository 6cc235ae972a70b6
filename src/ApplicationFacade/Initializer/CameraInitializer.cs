/*
 * Starts each VLC control playing the camera URI at the same position in the settings list.
 */
namespace TORRONIX.ApplicationFacade.Initializer
{
    using Vlc.DotNet.Forms;
    using System.Collections.Generic;
    using System;

    class CameraInitializer
    {
        private List<VlcControl> VlcControls { get; }
        private List<string> URIs { get; }

        public CameraInitializer(List<VlcControl> vlcs, List<string> uris)
        {
            VlcControls = vlcs;
            URIs = uris;
        }

        public void Initilize()
        {
            // The counts must match, otherwise it throws before any control plays; with 3 controls
            // and 2 URIs, none start.
            if(VlcControls.Count != URIs.Count)
            {
                throw new IndexOutOfRangeException("The amounts of URIs and VLCControls are not equal!");
            }

            for (int i = 0; i < VlcControls.Count; i++)
            {
                VlcControls[i].Play(URIs[i]);
            }
        }
    }
}
