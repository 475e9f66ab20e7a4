using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using NAudio.Wave;
using Un4seen.Bass;
using WindowsFormsApplication1.cs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsApplication1.Tests
{
    /// <summary>
    /// The window as a user drives it: a shown Form1 over WAV files that the tests write.
    /// </summary>
    public class PlayerTests : IDisposable
    {
        readonly Form1 form = new Form1();

        public PlayerTests()
        {
            Vars.files.Clear();
            form.Show();
        }

        public void Dispose()
        {
            form.button6.PerformClick();
            BassLike.Stop();
            form.Dispose();
        }

        /// <summary>
        /// Writes a WAV of a 1 kHz tone, 8000 samples a second.
        /// </summary>
        static string Wav(int seconds)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wav");
            using (WaveFileWriter writer = new WaveFileWriter(path, new WaveFormat(8000, 16, 1)))
            {
                for (int i = 0; i < seconds * 8000; i++)
                {
                    writer.WriteSample((float)Math.Sin(2 * Math.PI * 1000 * i / 8000));
                }
            }
            return path;
        }

        /// <summary>
        /// Adds the files to the playlist and plays the first.
        /// </summary>
        void Play(params string[] files)
        {
            form.AddFiles(files);
            form.listBox1.SelectedIndex = 0;
            form.button2.PerformClick();
        }

        /// <summary>
        /// Raises an event as the user or the clock would, through the control's protected On... method.
        /// </summary>
        static void Raise(object control, string method)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Ticks the frame timer once and returns the MIDI messages that the port printed.
        /// </summary>
        string[] Tick()
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Raise(form.timer2, "OnTick");
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString().Split('\n').Where(line => line.StartsWith("MIDI out 0: "))
                .Select(line => line.Substring("MIDI out 0: ".Length).Trim()).ToArray();
        }

        void OpenPort()
        {
            form.listBox2.SelectedIndex = 0;
            form.button5.PerformClick();
        }

        static BASSActive State()
        {
            return Bass.BASS_ChannelIsActive(BassLike.Stream);
        }

        [Fact]
        public void AddShowsEachFileByName()
        {
            form.AddFiles(new[] { @"C:\music\one.wav", @"C:\music\two.wav" });

            Assert.Equal(new[] { @"C:\music\one.wav", @"C:\music\two.wav" }, Vars.files);
            Assert.Equal(new[] { "one.wav", "two.wav" }, form.listBox1.Items.Cast<string>());
        }

        [Fact]
        public void PlayShowsTheSpectrogramAndPauseHoldsThePosition()
        {
            Play(Wav(3));
            Thread.Sleep(300);
            Raise(form.timer1, "OnTick");

            Assert.Equal(BASSActive.BASS_ACTIVE_PLAYING, State());
            Assert.Equal(3, form.trackBar2.Maximum);
            Assert.NotEqual("00:00:000", form.label1.Text);
            var spectrogram = form.pictureBox1.Image;
            Assert.Equal(form.pictureBox1.Height, spectrogram.Height);
            Assert.Equal(3 * 20, spectrogram.Width);

            form.button3.PerformClick();
            long held = Bass.BASS_ChannelGetPosition(BassLike.Stream);
            Thread.Sleep(200);
            Assert.Equal(BASSActive.BASS_ACTIVE_PAUSED, State());
            Assert.Equal(held, Bass.BASS_ChannelGetPosition(BassLike.Stream));

            form.button2.PerformClick();
            Assert.Equal(BASSActive.BASS_ACTIVE_PLAYING, State());
            Assert.True(Bass.BASS_ChannelGetPosition(BassLike.Stream) >= held);
            Assert.Same(spectrogram, form.pictureBox1.Image);
        }

        [Fact]
        public void ScrollingThePositionBarSeeksThere()
        {
            Play(Wav(5));
            form.trackBar2.Value = 3;
            Raise(form.trackBar2, "OnScroll");
            Raise(form.timer1, "OnTick");

            Assert.Equal(3, BassLike.GetChanelPosition(BassLike.Stream));
            Assert.Equal(3, BassLike.updateTimecode());
            Assert.Equal(3, form.trackBar2.Value);
            Assert.StartsWith("00:03:", form.label1.Text);
        }

        [Fact]
        public void StopEndsTheTrackAndPlayStartsTheNext()
        {
            Play(Wav(3), Wav(2));
            form.button4.PerformClick();
            Assert.Equal(BASSActive.BASS_ACTIVE_STOPPED, State());

            form.listBox1.SelectedIndex = 1;
            form.button2.PerformClick();

            Assert.Equal(BASSActive.BASS_ACTIVE_PLAYING, State());
            Assert.Equal(2, form.trackBar2.Maximum);
            Assert.Equal(2 * 20, form.pictureBox1.Image.Width);
        }

        [Fact]
        public void VolumeSliderStartsAtTheVolumeAndSetsIt()
        {
            Assert.Equal(BassLike.volume, form.trackBar1.Value);

            form.trackBar1.Value = 40;
            Raise(form.trackBar1, "OnScroll");

            Assert.Equal(40, BassLike.volume);
        }

        [Fact]
        public void AFileThatIsNotAudioPlaysNothing()
        {
            string text = Path.GetTempFileName();
            File.WriteAllText(text, "not audio");
            Play(text, Wav(1));

            Assert.Equal(BASSActive.BASS_ACTIVE_STOPPED, State());
            Assert.Equal(1, form.pictureBox1.Image.Width);

            form.listBox1.SelectedIndex = 1;
            form.button2.PerformClick();
            Assert.Equal(BASSActive.BASS_ACTIVE_PLAYING, State());
        }

        [Fact]
        public void OpeningAndClosingThePortColoursTheIndicator()
        {
            OpenPort();
            Assert.Equal(Color.DarkGreen, form.label4.BackColor);

            form.button6.PerformClick();
            Assert.Equal(Color.DarkRed, form.label4.BackColor);
        }

        [Fact]
        public void FrameTickSendsTheQuarterFramesOfThePosition()
        {
            Play(Wav(76));
            form.trackBar2.Value = 75;
            Raise(form.trackBar2, "OnScroll");
            OpenPort();

            // A new second: frame 0, 15 s, 1 min, 0 h with the 25 frames rate code.
            Assert.Equal(new[] { "F1 00", "F1 10", "F1 2F", "F1 30", "F1 41", "F1 50", "F1 60", "F1 72" }, Tick());
            Assert.Equal(new[] { "F1 01", "F1 10", "F1 2F", "F1 30", "F1 41", "F1 50", "F1 60", "F1 72" }, Tick());
        }

        [Fact]
        public void FrameTickSendsNothingWithNoPortOpenOrWhilePaused()
        {
            Play(Wav(2));
            Assert.Empty(Tick());

            OpenPort();
            form.button3.PerformClick();
            Assert.Empty(Tick());
        }
    }
}
