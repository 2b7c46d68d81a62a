using System;
using System.IO;

namespace Autodesk.AutoCAD.ButterflyUtil
{
    /// <summary>
    /// Appends exceptions to the plug-in's log file in the temp folder.
    /// </summary>
    public static class Logger
    {
        private static readonly string LogFile = Path.Combine(Path.GetTempPath(), "ButterflyExt.log");

        public static void log(Exception e, bool withStackTrace)
        {
            File.AppendAllText(LogFile, DateTime.Now + " " + (withStackTrace ? e.ToString() : e.GetType() + ": " + e.Message) + Environment.NewLine);
        }
    }
}
