using System;
using System.Windows.Forms;
using radio42.Multimedia.Midi;
using Un4seen.Bass;
using WindowsFormsApplication1.cs;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// The player window: a playlist, the transport buttons, volume and position, the spectrogram
    /// of the track that plays, and the MIDI port indicator that Style colours.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Spectrogram columns per second of the track.
        /// </summary>
        const int SpectrogramSteps = 20;

        public Form1()
        {
            InitializeComponent();
            trackBar1.Value = BassLike.volume;
            foreach (int port in BassMidiPlayer.GetMidiDevice())
            {
                listBox2.Items.Add(port);
            }
        }

        /// <summary>
        /// Appends the files to the playlist, shown by name.
        /// </summary>
        internal void AddFiles(string[] files)
        {
            foreach (string file in files)
            {
                Vars.files.Add(file);
                listBox1.Items.Add(Vars.GetFileName(file));
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                AddFiles(openFileDialog1.FileNames);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex < 0)
            {
                return;
            }
            string file = Vars.files[listBox1.SelectedIndex];
            // A paused track resumes; any other starts anew, with its spectrogram.
            if (Bass.BASS_ChannelIsActive(BassLike.Stream) != BASSActive.BASS_ACTIVE_PAUSED)
            {
                pictureBox1.Image = BassLike.DrawSpectrogram(file, pictureBox1.Height, SpectrogramSteps);
            }
            BassLike.Play(file, trackBar1.Value);
            trackBar2.Maximum = BassLike.GetTimeOfStream(BassLike.Stream);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            BassLike.Pause();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            BassLike.Stop();
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            BassLike.SetVolume(BassLike.Stream, trackBar1.Value);
        }

        private void trackBar2_Scroll(object sender, EventArgs e)
        {
            BassLike.SetScrolPos(BassLike.Stream, trackBar2.Value);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Left alone while the user drags it, so the drag is not cut short.
            if (!trackBar2.Capture)
            {
                trackBar2.Value = BassLike.GetChanelPosition(BassLike.Stream);
            }
            label1.Text = BassLike.GetChanelPositionByte();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            if (listBox2.SelectedItem != null)
            {
                BassMidiPlayer.StartDevice((int)listBox2.SelectedItem);
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            if (BassMidiPlayer._outDevice != null)
            {
                BassMidiPlayer.StopDevice(BassMidiPlayer._outDevice);
            }
        }

        /// <summary>
        /// One frame of MIDI Time Code at 25 frames a second: while the track plays, the frame
        /// count moves on, and an open port is sent the eight quarter frames of the position.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (Bass.BASS_ChannelIsActive(BassLike.Stream) != BASSActive.BASS_ACTIVE_PLAYING)
            {
                return;
            }
            Vars.counter++;
            if (BassMidiPlayer.DeviceInfo(BassMidiPlayer._outDevice))
            {
                // Seconds first: a new second sets the frame count back to 0 before it is read.
                int[] seconds = BassLike.GetFrameSeconds();
                int[] frames = BassMidiPlayer.GetFrameMiliseconds();
                int[] minutes = BassLike.GetFrameMinutes();
                int[] hours = BassLike.GetFrameHours();
                // 01 in bits 1-2 of the hours' high nibble: 25 frames a second.
                int[] nibbles = { frames[0], frames[1], seconds[0], seconds[1], minutes[0], minutes[1], hours[0], hours[1] | 1 << 1 };
                for (int piece = 0; piece < nibbles.Length; piece++)
                {
                    BassMidiPlayer.SendMidiMessage(BassMidiPlayer._outDevice, new MidiShortMessage(0xF1, (byte)(piece << 4 | nibbles[piece])));
                }
            }
        }
    }
}
