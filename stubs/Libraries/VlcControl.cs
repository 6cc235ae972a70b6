// Stand-in for the VLC video renderer (Vlc.DotNet.Forms), which is not served here: a black view
// that does not decode the stream it is told to play, but draws its address.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Vlc.DotNet.Forms
{
    public class VlcLibDirectoryNeededEventArgs : EventArgs
    {
        public DirectoryInfo VlcLibDirectory { get; set; }
    }

    public class VlcControl : Control, ISupportInitialize
    {
        public int Spu { get; set; }
        public DirectoryInfo VlcLibDirectory { get; set; }
        public string[] VlcMediaplayerOptions { get; set; }
        public event EventHandler<VlcLibDirectoryNeededEventArgs> VlcLibDirectoryNeeded;

        public void BeginInit() { }

        /// <summary>
        /// Asks for the libvlc folder when none was set, as the library does.
        /// </summary>
        public void EndInit()
        {
            if (VlcLibDirectory == null)
            {
                var args = new VlcLibDirectoryNeededEventArgs();
                VlcLibDirectoryNeeded?.Invoke(this, args);
                VlcLibDirectory = args.VlcLibDirectory;
            }
        }

        public void Play(string mrl)
        {
            Text = mrl;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Color.White, TextFormatFlags.WordBreak);
        }
    }
}
