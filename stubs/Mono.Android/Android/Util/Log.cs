// Stand-in for android.util.Log as bound by the Android runtime (Mono.Android): the device log,
// which on the stand-in device is standard output, one "P/Tag: message" line per entry.
using System;
using Android.Runtime;

namespace Android.Util
{
    /// <summary>
    /// Writes to the device log.
    /// </summary>
    [Register("android/util/Log", DoNotGenerateAcw = true)]
    public sealed class Log : Java.Lang.Object
    {
        private Log()
        {
        }

        public static int Debug(string tag, string msg)
        {
            return Write(LogPriority.Debug, tag, msg);
        }

        public static int Info(string tag, string msg)
        {
            return Write(LogPriority.Info, tag, msg);
        }

        public static int Error(string tag, string msg)
        {
            return Write(LogPriority.Error, tag, msg);
        }

        /// <summary>
        /// Writes one line and returns the number of characters written, as Android returns bytes.
        /// </summary>
        private static int Write(LogPriority priority, string tag, string msg)
        {
            string line = Letter(priority) + "/" + tag + ": " + msg;
            Console.WriteLine(line);
            return line.Length;
        }

        private static string Letter(LogPriority priority)
        {
            switch (priority)
            {
                case LogPriority.Verbose:
                    return "V";
                case LogPriority.Debug:
                    return "D";
                case LogPriority.Info:
                    return "I";
                default:
                    return "E";
            }
        }
    }

    /// <summary>
    /// Priority of a log entry.
    /// </summary>
    public enum LogPriority
    {
        Verbose = 2,
        Debug = 3,
        Info = 4,
        Error = 6
    }
}
