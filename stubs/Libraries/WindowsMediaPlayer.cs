// Stand-in for Windows Media Player's COM interop (WMPLib); there is no COM here. It plays
// nothing: it keeps the URL and whether it plays, and writes each play and stop to standard output.
using System;

namespace WMPLib
{
    public class WindowsMediaPlayer
    {
        public WindowsMediaPlayer()
        {
            controls = new WMPControls(this);
        }

        public string URL { get; set; }
        public WMPControls controls { get; }
    }

    public class WMPControls
    {
        readonly WindowsMediaPlayer player;

        internal WMPControls(WindowsMediaPlayer player)
        {
            this.player = player;
        }

        public bool Playing { get; private set; }

        public void play()
        {
            Playing = true;
            Console.WriteLine("play " + player.URL);
        }

        public void stop()
        {
            Playing = false;
            Console.WriteLine("stop " + player.URL);
        }
    }
}
