// Stand-in for the spectrum drawing of Bass.Net (namespace Un4seen.Bass.Misc), which no registry
// here serves: an FFT through NAudio.Core of the samples at the channel's current position.
using System;
using System.Drawing;
using NAudio.Dsp;
using NAudio.Wave;

namespace Un4seen.Bass.Misc
{
    public class Visuals
    {
        const int FftPower = 10;
        const int FftSize = 1 << FftPower;

        /// <summary>
        /// Draws column pos of clipRectangle: 0 Hz at the bottom, half the sample rate at the top,
        /// each pixel between color1 (silence) and color2 (a full-scale tone). linear false draws
        /// the square root of the level, which lifts quiet parts; fullSpectrum is taken for the
        /// caller's sake only.
        /// </summary>
        public void CreateSpectrum3DVoicePrint(int channel, Graphics g, Rectangle clipRectangle, Color color1, Color color2,
            int pos, bool linear, bool fullSpectrum)
        {
            Channel stream = Bass.Get(channel);
            if (stream == null)
                return;
            int channels = stream.Reader.WaveFormat.Channels;
            float[] samples = new float[FftSize * channels];
            stream.Reader.Position = stream.Position;
            int read = stream.Reader.ToSampleProvider().Read(samples, 0, samples.Length);
            Complex[] fft = new Complex[FftSize];
            for (int i = 0; i < read / channels; i++)
            {
                fft[i].X = (float)(samples[i * channels] * FastFourierTransform.HannWindow(i, FftSize));
            }
            FastFourierTransform.FFT(true, FftPower, fft);
            using (SolidBrush brush = new SolidBrush(color1))
            {
                for (int y = 0; y < clipRectangle.Height; y++)
                {
                    // The loudest of the bins that this row covers; a full-scale tone comes out
                    // of the windowed FFT at a quarter.
                    int first = y * (FftSize / 2) / clipRectangle.Height;
                    int last = Math.Max(first + 1, (y + 1) * (FftSize / 2) / clipRectangle.Height);
                    double level = 0;
                    for (int b = first; b < last; b++)
                    {
                        level = Math.Max(level, Math.Min(1, 4 * Math.Sqrt(fft[b].X * fft[b].X + fft[b].Y * fft[b].Y)));
                    }
                    if (!linear)
                        level = Math.Sqrt(level);
                    brush.Color = Color.FromArgb(
                        (int)(color1.R + (color2.R - color1.R) * level),
                        (int)(color1.G + (color2.G - color1.G) * level),
                        (int)(color1.B + (color2.B - color1.B) * level));
                    g.FillRectangle(brush, clipRectangle.X + pos, clipRectangle.Bottom - 1 - y, 1, 1);
                }
            }
        }
    }
}
