/*
 * Drives one MIDI output port through the static _outDevice: it lists ports, opens one, sends
 * short messages and closes it, and the device's Open and Close events switch the form's MIDI
 * label through Style. StartDevice must run before _outDevice is used. Separately, it splits the
 * shared Vars.counter into a low digit 0–15 and a high digit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using radio42.Multimedia.Midi;
using Un4seen.Bass;

namespace WindowsFormsApplication1.cs
{
    public static class BassMidiPlayer
    {
        public static MidiOutputDevice _outDevice;
        public static int backLastDigit=0;

        /// <summary>
        /// Only port numbers are returned; the descriptions are written to the console.
        /// </summary>
        public static List<int> GetMidiDevice()
        {
            List<int> devices = new List<int>();
            foreach (int i in MidiOutputDevice.GetMidiPorts())
            {
                string productName = MidiOutputDevice.GetDeviceDescription(i);
                Console.WriteLine("Output : {0}={1}", i, productName);
                devices.Add(i);
            }
            return devices;
        }

        /// <summary>
        /// The handler is attached before Open, which raises the Open event while it runs. If Open
        /// fails the error code is shown, but the device is still stored.
        /// </summary>
        public static void StartDevice(int deviceID)
        {
            _outDevice = new MidiOutputDevice(deviceID);
            _outDevice.MessageReceived += new MidiMessageEventHandler(OutDevice_MessageReceived);
                if (!_outDevice.Open())
                {
                    MessageBox.Show("Миди порт занят! " + _outDevice.LastErrorCode, "Midi Error");
                }
        }

        public static bool DeviceInfo(MidiOutputDevice device)
        {
            bool IsOpen=false;
            // An exception while reading IsOpened, such as from a null device, counts as closed.
            try
            {
                if (device.IsOpened)
                {
                    IsOpen = true;
                }
                else
                {
                    IsOpen = false;
                }
            }
            catch
            {
                IsOpen = false;
            }
            return IsOpen;
        }


        public static void StopDevice(MidiOutputDevice device)
        {
            if (device.IsOpened)
            {
                device.Close();
            }
        }


        public static void SendMidiMessage(MidiOutputDevice device, MidiShortMessage midi)
        {
            // A failed send is only logged to the console, so callers never learn of it.
            if (!device.Send(midi))
                Console.WriteLine("Error sending short message!");
        }


        /// <summary>
        /// Examples: counter 5 gives {5,0} and 20 gives {4,1}. Any value above 32 falls to the else
        /// branch and gives {0,0}.
        /// </summary>
        public static int[] GetFrameMiliseconds()
        {
            int lastDigit = 0;
            int headLastDigit = 0;
        
            if (Vars.counter > 0)
            {
                if (Vars.counter >= 0 && Vars.counter < 16)
                {
                    lastDigit = Vars.counter;
                    
                    headLastDigit = 0;
                }
                else if (Vars.counter >= 16 && Vars.counter <= 32)
                {
                    lastDigit = Vars.counter - 16;
                    headLastDigit = 1;
                }
                else
                {
                    headLastDigit = 0;
                }
            }
            // The cap is applied after the split, so the digits come from the uncapped value. For
            // example, 30 returns {14,1} and then leaves counter at 26.
            if (Vars.counter >= 26)
            {
                Vars.counter = 26;
            }
            int[] position = new int[2] { lastDigit, headLastDigit };
            return position;
        }

        /// <summary>
        /// Only Open and Close events change anything; every other event type is ignored.
        /// </summary>
        static void OutDevice_MessageReceived(object sender, MidiMessageEventArgs e)
        {
            if (e.EventType == MidiMessageEventType.Open)
            {
                Style.MidiOn();
                Console.WriteLine("Midi device {0} opened.", e.DeviceID);
            }
            else if (e.EventType == MidiMessageEventType.Close)
            {
                Style.MidiOFF();
                Console.WriteLine("Midi device {0} closed.", e.DeviceID);
            }
        }
    }
}
