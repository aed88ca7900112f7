/*
 * Log of the exchange with the panel: lines go to the console with the time of day.
 */
using System;

namespace LibraryVMV.Classes
{
    public static class WriteLog
    {
        static readonly object lockLog = new object();

        public static void WriteText(string text)
        {
            ConsoleWriteLine(text, true);
        }

        /// <summary>
        /// Вызывается и из потока USB, поэтому запись идет под блокировкой
        /// </summary>
        public static void ConsoleWriteLine(string text, bool withTime)
        {
            lock (lockLog)
                Console.WriteLine((withTime ? DateTime.Now.ToString("HH:mm:ss.fff") + " " : "") + text);
        }
    }
}
