// Stand-in for the audio part of Bass.Net (namespace Un4seen.Bass), which no registry here serves.
// The sound card is a silent device: a playing stream's position moves on with the clock, as an
// output would consume it. Streams are WAV files only, read through NAudio.Core.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using NAudio.Wave;

namespace Un4seen.Bass
{
    public enum BASSInit { BASS_DEVICE_DEFAULT }

    public enum BASSFlag { BASS_DEFAULT }

    public enum BASSActive { BASS_ACTIVE_STOPPED, BASS_ACTIVE_PLAYING, BASS_ACTIVE_PAUSED }

    public enum BASSAttribute { BASS_ATTRIB_VOL }

    public static class Bass
    {
        static bool ready;
        static int lastHandle;
        static readonly Dictionary<int, Channel> channels = new Dictionary<int, Channel>();

        internal static Channel Get(int handle)
        {
            Channel channel;
            return channels.TryGetValue(handle, out channel) ? channel : null;
        }

        /// <summary>
        /// Does action on the stream; false when there is no such stream.
        /// </summary>
        static bool With(int handle, Action<Channel> action)
        {
            Channel channel = Get(handle);
            if (channel != null)
                action(channel);
            return channel != null;
        }

        /// <summary>
        /// Readies the device; false when it is already ready.
        /// </summary>
        public static bool BASS_Init(int device, int freq, BASSInit flags, IntPtr win)
        {
            if (ready)
                return false;
            return ready = true;
        }

        /// <summary>
        /// Releases the device and every stream on it.
        /// </summary>
        public static bool BASS_Free()
        {
            foreach (Channel channel in channels.Values)
                channel.Reader.Dispose();
            channels.Clear();
            bool wasReady = ready;
            ready = false;
            return wasReady;
        }

        public static bool BASS_Stop()
        {
            foreach (Channel channel in channels.Values)
                channel.Hold(false);
            return ready;
        }

        /// <summary>
        /// Opens the whole WAV file (offset and length are not used); 0 when the device is not
        /// ready or the file can't be read as WAV.
        /// </summary>
        public static int BASS_StreamCreateFile(string file, long offset, long length, BASSFlag flags)
        {
            if (!ready)
                return 0;
            try
            {
                channels[++lastHandle] = new Channel(new WaveFileReader(file));
                return lastHandle;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static bool BASS_StreamFree(int handle)
        {
            return With(handle, channel => channel.Reader.Dispose()) && channels.Remove(handle);
        }

        public static long BASS_ChannelGetLength(int handle)
        {
            Channel channel = Get(handle);
            return channel == null ? 0 : channel.Reader.Length;
        }

        public static long BASS_ChannelGetPosition(int handle)
        {
            Channel channel = Get(handle);
            return channel == null ? 0 : channel.Position;
        }

        public static double BASS_ChannelBytes2Seconds(int handle, long pos)
        {
            Channel channel = Get(handle);
            return channel == null ? 0 : (double)pos / channel.Reader.WaveFormat.AverageBytesPerSecond;
        }

        public static bool BASS_ChannelSetPosition(int handle, double seconds)
        {
            Channel channel = Get(handle);
            if (channel == null || seconds < 0)
                return false;
            long bytes = (long)(seconds * channel.Reader.WaveFormat.AverageBytesPerSecond);
            if (bytes > channel.Reader.Length)
                return false;
            channel.Seek(bytes);
            return true;
        }

        /// <summary>
        /// Plays on from the held position, or from the start when restart is set.
        /// </summary>
        public static bool BASS_ChannelPlay(int handle, bool restart)
        {
            return With(handle, channel => channel.Play(restart));
        }

        /// <summary>
        /// Only a playing stream can be paused.
        /// </summary>
        public static bool BASS_ChannelPause(int handle)
        {
            return BASS_ChannelIsActive(handle) == BASSActive.BASS_ACTIVE_PLAYING && With(handle, channel => channel.Hold(true));
        }

        public static bool BASS_ChannelStop(int handle)
        {
            return With(handle, channel => channel.Hold(false));
        }

        public static BASSActive BASS_ChannelIsActive(int handle)
        {
            Channel channel = Get(handle);
            return channel == null ? BASSActive.BASS_ACTIVE_STOPPED : channel.State;
        }

        /// <summary>
        /// Keeps the value on the stream; the silent device has nothing to make louder.
        /// </summary>
        public static bool BASS_ChannelSetAttribute(int handle, BASSAttribute attrib, float value)
        {
            return With(handle, channel => channel.Volume = value);
        }
    }

    /// <summary>
    /// One stream on the silent device: its position is where the clock last started or stopped,
    /// plus what the clock has run since, up to the end of the file.
    /// </summary>
    class Channel
    {
        internal readonly WaveFileReader Reader;
        internal float Volume = 1;
        long start;
        Stopwatch clock;
        bool paused;

        internal Channel(WaveFileReader reader)
        {
            Reader = reader;
        }

        long Reached
        {
            get { return start + (clock == null ? 0 : (long)(clock.Elapsed.TotalSeconds * Reader.WaveFormat.AverageBytesPerSecond)); }
        }

        internal long Position
        {
            get
            {
                long bytes = Math.Min(Reached, Reader.Length);
                return bytes - bytes % Reader.WaveFormat.BlockAlign;
            }
        }

        internal BASSActive State
        {
            get
            {
                if (clock != null && Reached < Reader.Length)
                    return BASSActive.BASS_ACTIVE_PLAYING;
                return paused ? BASSActive.BASS_ACTIVE_PAUSED : BASSActive.BASS_ACTIVE_STOPPED;
            }
        }

        internal void Play(bool restart)
        {
            start = restart ? 0 : Position;
            clock = Stopwatch.StartNew();
            paused = false;
        }

        internal void Hold(bool pause)
        {
            start = Position;
            clock = null;
            paused = pause;
        }

        internal void Seek(long bytes)
        {
            start = bytes;
            if (clock != null)
                clock = Stopwatch.StartNew();
        }
    }
}
