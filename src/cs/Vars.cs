/*
 * Holds shared state: the file list and a millisecond counter that BassLike and BassMidiPlayer
 * reset, read and cap.
 */
using System;
using System.Collections.Generic;

namespace WindowsFormsApplication1.cs
{
    public static class Vars
    {
        public static List<string> files = new List<string>();

        // Подсчет милисекунд
        public static int counter = 0;

        /// <summary>
        /// Получить название файла
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static string GetFileName(string file)
        {
            // A path without a backslash comes back whole, and a trailing backslash yields an
            // empty name.
            string[] pathParts = file.Split('\\');
            return pathParts[pathParts.Length - 1];
        }
    }
}
