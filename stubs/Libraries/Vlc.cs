// Stand-in for Vlc.DotNet.Forms (the VLC player and its cameras, which cannot run here).
// A plain control that remembers what it is told to play. It opens no network connection.
// TakeSnapshot writes a blank PNG of the size asked for, a placeholder for a camera frame.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Vlc.DotNet.Forms
{
    public class AudioManagement
    {
        public bool IsMute { get; set; }
        public int Volume { get; set; }
    }

    public class VideoManagement
    {
        public string AspectRatio { get; set; }
    }

    public class VlcControl : Control, ISupportInitialize
    {
        public VlcControl() { BackColor = Color.Black; }

        public DirectoryInfo VlcLibDirectory { get; set; }
        public string[] VlcMediaplayerOptions { get; set; }
        public int Spu { get; set; }
        public AudioManagement Audio { get; } = new AudioManagement();
        public VideoManagement Video { get; } = new VideoManagement();
        public Uri Media { get; private set; }
        public bool IsPlaying { get; private set; }

        public void BeginInit() { }
        public void EndInit() { }

        public void SetMedia(Uri uri, params string[] options) { Media = uri; }
        public void Play() { IsPlaying = Media != null; Invalidate(); }
        public void Stop() { IsPlaying = false; Invalidate(); }

        public void TakeSnapshot(string path, uint width, uint height)
        {
            using (var bitmap = new Bitmap((int)width, (int)height))
            {
                using (var g = Graphics.FromImage(bitmap)) g.Clear(Color.Black);
                bitmap.Save(path, ImageFormat.Png);
            }
        }
    }
}
