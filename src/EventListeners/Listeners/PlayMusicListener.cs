/*
 * Plays or stops the audio at its configured URL when it receives a status string. The value "1"
 * plays and "0" stops. All instances share one static Windows Media Player, so a new status from
 * any listener interrupts whatever another listener started.
 */
using System;
using System.Collections.Generic;

namespace TORRONIX.EventListeners.Listeners
{
    class PlayMusicListener : IListener
    {
        public static WMPLib.WindowsMediaPlayer wplayer = new WMPLib.WindowsMediaPlayer();

        public string URL { get; set; }

        public PlayMusicListener(Dictionary<string, string> args)
        {
            URL = args["URL"];
            Action = value =>
             {
                 // int.Parse throws FormatException for non-numeric text, and then nothing is
                 // played or stopped.
                 int status = int.Parse(value);
                 Play(status);
             };

        }
        public Action<string> Action { get; private set; }

        void Play(int status)
        {
            // Stopping first means any status, even one other than 0 or 1, ends the current
            // playback before the URL is replaced.
            wplayer.controls.stop();

            wplayer.URL = URL;
            if (status == 1)
            {
                wplayer.controls.play();
            }
            else if (status == 0)
            {
                wplayer.controls.stop();
            }
            

        }
    }
}
