using System;
using System.Drawing;
using Un4seen.Bass;
using Un4seen.Bass.Misc;


namespace WindowsFormsApplication1.cs
{
    /// <summary>
    /// Shared playback state: every position getter below reads the single current Stream handle.
    /// </summary>
    public static class BassLike
    {

        public static int HZ = 44100;
        public static int volume = 100;
        /// <summary>
        /// Low seconds digit from the previous GetFrameSeconds call, used to detect a new second.
        /// </summary>
        public static int secondlast = 0;

        public static bool initDeafultDevice;
        public static int Stream;

        /// <summary>
        /// The device is initialised once; later calls return the stored result, and a failed
        /// attempt is retried on the next call.
        /// </summary>
        static bool initBass(int hz)
        {
            // Если дефолтное устройство не было инициализировано
            if (!initDeafultDevice)
            {
                // Инициализируем дефолтное устройство
                initDeafultDevice = Bass.BASS_Init(-1, hz, BASSInit.BASS_DEVICE_DEFAULT, IntPtr.Zero);
            }
            // ВОзвращаем результат инициализации
            return initDeafultDevice;
        }

        public static int GetTimeOfStream(int stream)
        {
            long pos = Bass.BASS_ChannelGetLength(stream);
            // The cast truncates to whole seconds, e.g. 125.9 s gives 125.
            return (int)Bass.BASS_ChannelBytes2Seconds(stream, pos);
        }
        public static int GetChanelPosition(int stream)
        {
            long pos = Bass.BASS_ChannelGetPosition(stream);
            return (int)Bass.BASS_ChannelBytes2Seconds(stream, pos);
        }

        public static int backLastDigit=0;
        /// <summary>
        /// Получить часовы время
        /// </summary>
        /// <returns></returns>
        public static int[] GetFrameHours()
        {
            int lastDigit =0;
            int headLastDigit = 0;
            long pos = Bass.BASS_ChannelGetPosition(Stream);
            // the streams current position
            TimeSpan t = TimeSpan.FromSeconds(Bass.BASS_ChannelBytes2Seconds(Stream, pos));
            if (t.Hours > 0)
            {
                if (t.Hours>= 0 && t.Hours < 16)
                {
                    lastDigit = t.Hours;

                    headLastDigit = 0;
                }
                else if (t.Hours >= 16 && t.Hours < 32)
                {
                    lastDigit = t.Hours-16;
                    headLastDigit = 1;
                }
                else if (t.Hours >= 32 && t.Hours < 48)
                {
                    lastDigit = t.Hours-32;
                    headLastDigit = 2;
                }
                else if (t.Hours >= 48 && t.Hours <= 60)
                {
                    lastDigit = t.Hours-48;
                    headLastDigit = 3;
                }
                else
                {
                    headLastDigit = 0;
                }
            }
            int[] position = new int[2] { lastDigit, headLastDigit };
            Console.WriteLine(" Hours=" + lastDigit + " HHours=" + headLastDigit);
            return position;
        }

        /// <summary>
        /// Получить минуты времени
        /// </summary>
        /// <returns></returns>
        public static int[] GetFrameMinutes()
        {
            int lastDigit = 0;
            int headLastDigit = 0;
            long pos = Bass.BASS_ChannelGetPosition(Stream);
            // the streams current position
            TimeSpan t = TimeSpan.FromSeconds(Bass.BASS_ChannelBytes2Seconds(Stream, pos));
            if (t.Minutes > 0)
            {
                if (t.Minutes > 0 && t.Minutes < 16)
                {
                    lastDigit = t.Minutes;

                    headLastDigit = 0;
                }
                else if (t.Minutes >= 16 && t.Minutes < 32)
                {
                    lastDigit = t.Minutes-16;
                    headLastDigit = 1;
                }
                else if (t.Minutes >= 32 && t.Minutes < 48)
                {
                    lastDigit = t.Minutes - 32;
                    headLastDigit = 2;
                }
                else if (t.Minutes >= 48 && t.Minutes <= 60)
                {
                    lastDigit = t.Minutes - 48;
                    headLastDigit = 3;
                }
                else
                {
                    headLastDigit = 0;
                }
            }
            int[] position = new int[2] { lastDigit, headLastDigit };
            Console.WriteLine(" MiN=" + lastDigit + " HMIN=" + headLastDigit);
            return position;
        }

        public static int updateTimecode()
        {
            long pos = Bass.BASS_ChannelGetPosition(Stream);
            // the streams current position
            TimeSpan t = TimeSpan.FromSeconds(Bass.BASS_ChannelBytes2Seconds(Stream, pos));
            return (int)t.TotalSeconds;
        }

        /// <summary>
        /// Получить секунды текущего времени
        /// </summary>
        /// <returns></returns>
        public static int[] GetFrameSeconds()
        {
            int lastDigit = 0;
            int headLastDigit = 0;
            long pos = Bass.BASS_ChannelGetPosition(Stream);
            // the streams current position
            TimeSpan t = TimeSpan.FromSeconds(Bass.BASS_ChannelBytes2Seconds(Stream, pos));
            
            if (t.Seconds > 0 )
            {
                if (t.Milliseconds >= 0 && t.Seconds < 16)
                {
                    lastDigit = t.Seconds;

                    headLastDigit = 0;
                }
                else if (t.Seconds >= 16 && t.Seconds < 32)
                {
                    lastDigit = t.Seconds-16;
                    headLastDigit = 1;
                }
                else if (t.Seconds >= 32 && t.Seconds < 48)
                {
                    lastDigit = t.Seconds - 32;
                    headLastDigit = 2;
                }
                else if (t.Seconds >= 48 && t.Seconds <= 60)
                {
                    lastDigit = t.Seconds - 48;
                    headLastDigit = 3;
                }
                else
                {
                    headLastDigit = 0;
                }
            }

            // Compares against the previous call before secondlast is overwritten, so this check
            // must stay ahead of the assignment below.
            if (secondlast != lastDigit)
            {
                Vars.counter = 0;
            }

            secondlast = lastDigit;

            int[] position = new int[2] { lastDigit, headLastDigit };
            Console.WriteLine(" SEC=" + lastDigit + " HSEC=" + headLastDigit);
            return position;
        }
        /// <summary>
        /// Получить милисекунды текущего времени
        /// </summary>
        /// <returns></returns>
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
            int[] position = new int[2] { lastDigit, headLastDigit };
            return position;
        }




        /// <summary>
        /// Returns only the current position as MM:SS:mmm; hours are dropped, so 1:02:03.5 gives
        /// "02:03:500".
        /// </summary>
        public static string GetChanelPositionByte()
        {
            // Length of the stream (constant)
            long lenBytes = Bass.BASS_ChannelGetLength(Stream);
            // Time elapsed (peroid of time since beginning in bytes) [Position]
            long pos = Bass.BASS_ChannelGetPosition(Stream);
            // Total time
            double tTotal = Bass.BASS_ChannelBytes2Seconds(Stream, lenBytes);
            // Current time
            double tCurrent = Bass.BASS_ChannelBytes2Seconds(Stream, pos);
            // the streams length
            TimeSpan t = TimeSpan.FromSeconds(tTotal);
            // the streams current position
            TimeSpan p = TimeSpan.FromSeconds(tCurrent);

            // format MM:SS:ms
            string totalTime = String.Format(
                  "{0}:{1}:{2}",
                  t.Minutes.ToString().PadLeft(2, '0'),
                  t.Seconds.ToString().PadLeft(2, '0'),
                  t.Milliseconds.ToString().PadLeft(3, '0'));

            // format MM:SS:ms
            string currTime = String.Format(
                  "{0}:{1}:{2}",
                  p.Minutes.ToString().PadLeft(2, '0'),
                  p.Seconds.ToString().PadLeft(2, '0'),
                  p.Milliseconds.ToString().PadLeft(3, '0'));

            return currTime;
        }
        /// <param name="fileName"></param>
        /// <param name="height"></param>
        /// <param name="stepsPerSecond"></param>
        /// <returns></returns>
        public static Bitmap DrawSpectrogram(string fileName, int height, int stepsPerSecond)
        {
            // инициализируем библиотеку BASS на устройстве по умолчанию
            Bass.BASS_Init(-1, HZ, BASSInit.BASS_DEVICE_DEFAULT, IntPtr.Zero);
            // Создаем поток используя метод BASS_StreamCreateFile, загружающий файл с жесткого диска
            int bassStream = Bass.BASS_StreamCreateFile(fileName, 0, 0, BASSFlag.BASS_DEFAULT);
            // Получаем продолжительность потока (в байтах) при помощи метода BASS_ChannelGetLength 
            long length = Bass.BASS_ChannelGetLength(bassStream);
            // Преобразовываем размер результата из байт в секунды, с помощью метода BASS_ChannelBytes2Seconds
            double totalTime = Bass.BASS_ChannelBytes2Seconds(bassStream, length);
            // Вычисляем ширину результирующего изображения (в пикселах)
            int width = (int)Math.Floor(stepsPerSecond * totalTime);
            // Создаем Bitmap-объект для рисования спектрограммы
            // A file that could not be opened, or one shorter than a step, still gets a blank column.
            Bitmap spectrogram = new Bitmap(Math.Max(width, 1), height);
            // Создаем объект Graphics, с которым связываем спектрограмму
            Graphics g = Graphics.FromImage(spectrogram);
            // Создаем объект Visuals
            Visuals visualsObject = new Visuals();
            // Запускаем воспроизведение нашего потока
            Bass.BASS_ChannelPlay(bassStream, false);
            // Запускаем цикл рисования спектрограммы
            for (int i = 0; i < width; i++)
            {
                // Меняем позицию воспроизведения потока
                Bass.BASS_ChannelSetPosition(bassStream, 1.0d * i / stepsPerSecond);
                // Добавляем на спектрограмму новый спектр
                visualsObject.CreateSpectrum3DVoicePrint(
                    bassStream, //Хэндл потока, для которого будем отображать спектр
                    g, //Объект Graphics, в котором будут рисоваться график
                    new Rectangle(0, 0, spectrogram.Width, spectrogram.Height), //Размер и положение окна отображения (в нашем случае - весь Bitmap)
                    Color.Black, //Цвет фона
                    Color.White, //Цвет полос спектрограммы
                    i, //Сдвигаем наш спектр на одну точку вправо
                    true,
                    false
                );
            }
            g.Dispose();
            // Останавливаем воспроизведение потока
            Bass.BASS_ChannelStop(bassStream);
            // Освобождаем ресурсы
            Bass.BASS_Stop();
            Bass.BASS_Free();
            // The device is gone, so the next Play must initialise it again.
            initDeafultDevice = false;
            return spectrogram;
        }

        public static void SetScrolPos(int stream, int pos)
        {
            // pos is in seconds; passed as an int it would bind to the long overload and be taken
            // as a byte offset.
            Bass.BASS_ChannelSetPosition(stream, (double)pos);
        }

        public static void Play(string filename, int vol)
        {
            // A paused stream is resumed in place; anything else replaces the stream with a new
            // one for filename.
            if (Bass.BASS_ChannelIsActive(Stream) != BASSActive.BASS_ACTIVE_PAUSED)
            {
                // Runs before Stream is overwritten, so the previous handle is still available to
                // stop and free.
                Stop();
                if (initBass(HZ))
                {
                    Stream = Bass.BASS_StreamCreateFile(filename, 0, 0, BASSFlag.BASS_DEFAULT);
                    // A handle of 0 means the file could not be opened, so nothing is played.
                    if (Stream != 0)
                    {
                        SetVolume(Stream, vol);
                        Bass.BASS_ChannelPlay(Stream, false);
                    }
                }
            }
            else
            {
                Bass.BASS_ChannelPlay(Stream, false);
            }
        }

        public static void Stop()
        {
            Bass.BASS_ChannelStop(Stream);
            Bass.BASS_StreamFree(Stream);
        }

        public static void Pause()
        {
            // Only a playing stream is paused; stopped or already paused streams are left as they
            // are.
            if (Bass.BASS_ChannelIsActive(Stream) == BASSActive.BASS_ACTIVE_PLAYING)
            {
                Bass.BASS_ChannelPause(Stream);
            }
        }

        /// <summary>
        /// vol is a percentage mapped to BASS's 0.0–1.0 scale, e.g. 75 gives 0.75; it is also
        /// stored in volume.
        /// </summary>
        public static void SetVolume(int stream, int vol)
        {
            volume = vol;
            Bass.BASS_ChannelSetAttribute(stream, BASSAttribute.BASS_ATTRIB_VOL, volume / 100F);
        }

       


       
    }
}
