// Stand-in for the MIDI output of Bass.Net (namespace radio42.Multimedia.Midi), which no registry
// here serves: one output port, 0, that writes the bytes of each message it is sent to the console.
using System;
using System.Collections.Generic;

namespace radio42.Multimedia.Midi
{
    public enum MidiMessageEventType { Open, Close }

    public class MidiMessageEventArgs : EventArgs
    {
        public MidiMessageEventArgs(MidiMessageEventType eventType, int deviceID)
        {
            EventType = eventType;
            DeviceID = deviceID;
        }

        public MidiMessageEventType EventType { get; private set; }
        public int DeviceID { get; private set; }
    }

    public delegate void MidiMessageEventHandler(object sender, MidiMessageEventArgs e);

    public class MidiShortMessage
    {
        public MidiShortMessage(byte status, byte data1)
        {
            Status = status;
            Data1 = data1;
        }

        public byte Status { get; private set; }
        public byte Data1 { get; private set; }
    }

    public class MidiOutputDevice
    {
        /// <summary>
        /// The error code of opening a port that another device holds.
        /// </summary>
        public const int PortBusy = 4;

        static readonly HashSet<int> openPorts = new HashSet<int>();
        readonly int deviceID;

        public MidiOutputDevice(int deviceID)
        {
            this.deviceID = deviceID;
        }

        public event MidiMessageEventHandler MessageReceived;

        public bool IsOpened { get; private set; }
        public int LastErrorCode { get; private set; }

        public static int[] GetMidiPorts()
        {
            return new int[] { 0 };
        }

        public static string GetDeviceDescription(int deviceID)
        {
            return "Console MIDI port " + deviceID;
        }

        public bool Open()
        {
            if (!openPorts.Add(deviceID))
            {
                LastErrorCode = PortBusy;
                return false;
            }
            IsOpened = true;
            Raise(MidiMessageEventType.Open);
            return true;
        }

        public bool Close()
        {
            if (!IsOpened)
                return false;
            Raise(MidiMessageEventType.Close);
            IsOpened = false;
            openPorts.Remove(deviceID);
            return true;
        }

        public bool Send(MidiShortMessage message)
        {
            if (!IsOpened)
                return false;
            Console.WriteLine("MIDI out {0}: {1:X2} {2:X2}", deviceID, message.Status, message.Data1);
            return true;
        }

        void Raise(MidiMessageEventType eventType)
        {
            if (MessageReceived != null)
                MessageReceived(this, new MidiMessageEventArgs(eventType, deviceID));
        }
    }
}
