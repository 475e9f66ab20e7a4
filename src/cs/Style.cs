/*
 * Shows MIDI state on label4 of the open form named "Form1": dark green for on, dark red for off,
 * with white text in both cases. The MIDI device's Open and Close handlers call it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1.cs
{
    public static class Style
    {
        public static void MidiOn()
        {
            Form1 form = (Form1)Application.OpenForms["Form1"];
            form.label4.BackColor = System.Drawing.Color.DarkGreen;
            form.label4.ForeColor = System.Drawing.Color.White;
        }
        public static void MidiOFF()
        {
            Form1 form = (Form1)Application.OpenForms["Form1"];
            form.label4.BackColor = System.Drawing.Color.DarkRed;
            form.label4.ForeColor = System.Drawing.Color.White;
        }
    }
}
