using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
namespace largetrayclock
{
    #region class ClassInstances
    public static class ClassInstances
    {
        #region getConcurrentApps()
        /// <summary>
        /// The other running instances of this program, one a line, or "" when none. Under Mono
        /// every program is named after the runtime, so there the command line names it.
        /// </summary>
        public static string getConcurrentApps()
        {
            var result  = "";
            var exeName = Path.GetFileName(typeof(ClassInstances).Assembly.Location);
            var name    = Path.GetFileNameWithoutExtension(exeName);
            var current = Process.GetCurrentProcess();
            foreach (var process in Process.GetProcesses())
            {
                try
                {
                    if (process.Id == current.Id)
                    {
                        continue;
                    }
                    var commandLineFile = "/proc/" + process.Id + "/cmdline";
                    if (process.ProcessName == name
                        || (File.Exists(commandLineFile) && File.ReadAllText(commandLineFile).Split('\0').Any(argument => argument == exeName || argument.EndsWith("/" + exeName))))
                    {
                        result += exeName + " [" + process.Id + "]" + Environment.NewLine;
                    }
                }
                catch
                {
                    // ignored: the process has ended meanwhile
                }
            }
            return result;
        }
        #endregion
    }
    #endregion
}
