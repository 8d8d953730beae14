using System;
using System.Diagnostics;
using System.Reflection;

/// This program is the program which performs the processing which becomes 
/// the administrator authority at the time of start.
namespace RunAsAdmin {
    class Program {
        /// <summary>
        /// Main
        /// </summary>
        static void Main(string[] args) {
            try {
                string exepath = Assembly.GetExecutingAssembly().Location;

                exepath = exepath.Substring(0, exepath.LastIndexOf(@"\"));
                exepath += @"\ToAddInAuthorizedApps.exe";

                ProcessStartInfo startInfo = new ProcessStartInfo(exepath);

                if (Environment.OSVersion.Version.Major > 5) {
                    startInfo.Verb = "runas";
                }
                Process.Start(startInfo);
            }
            catch (Exception) { }
        }
    }
}
