using System;
using System.Reflection;
using System.IO;

namespace ToAddInAuthorizedApps
{
    class Program
    {
        private static bool blnFirewallenabled = false;

        static void Main(string[] args)
        {
            // Any failure, such as missing firewall service or insufficient rights, ends the
            // installer step silently without a message or exit code.
            try
            {
                string executableLocation = Assembly.GetExecutingAssembly().Location;
                // Cuts the file name to leave the folder with no trailing backslash, so the paths
                // below join it with one; this assumes a Windows-style path containing a
                // backslash.
                executableLocation = executableLocation.Substring(0, executableLocation.LastIndexOf("\\"));
                string theTitle = "Lynx Gateway";
                string theLocatorTitle = "Lyx_Locator";
                string theEflashTitle = "Lynx_eflash";
                string thePath = executableLocation+"\\ProjGateway.exe";
                string theLocatorPath = executableLocation + "\\Lynx_Locator.exe";
                string theEflashPath = executableLocation + "\\Lynx_eflash.exe";
                NetFwTypeLib.INetFwMgr manager = WinFirewallManager();
                blnFirewallenabled = manager.LocalPolicy.CurrentProfile.FirewallEnabled;
                NetFwTypeLib.NET_FW_SCOPE_ theScope = NetFwTypeLib.NET_FW_SCOPE_.NET_FW_SCOPE_ALL;
                NetFwTypeLib.NET_FW_IP_VERSION_ theIpVersion = NetFwTypeLib.NET_FW_IP_VERSION_.NET_FW_IP_VERSION_V4;
                // Each program is added independently; one missing or rejected program does not
                // stop the others, and the return values are ignored.
                AuthorizeProgram(theTitle, thePath, theScope, theIpVersion);
                AuthorizeProgram(theLocatorTitle, theLocatorPath, theScope, theIpVersion);
                AuthorizeProgram(theEflashTitle, theEflashPath, theScope, theIpVersion);
           }
            catch (Exception ex)
            {
            }
        }
        public static NetFwTypeLib.INetFwMgr WinFirewallManager()
        {
            Type objFwMgrType = Type.GetTypeFromCLSID(new Guid("{304CE942-6E39-40D8-943A-B913C40C9CD4}"));
            // The cast yields null if the object does not support INetFwMgr; callers then fail on
            // first use, which the surrounding catch turns into a false result or a silent exit.
            return Activator.CreateInstance(objFwMgrType) as NetFwTypeLib.INetFwMgr;
        }
        /// <summary>
        /// This method add an application to exceptional list.
        /// </summary>
        /// <param name="title">Title that will be shown in firewall configuration wizard.</param>
        /// <param name="path">Path of the executable; if the path does not exist no exception
        /// is added and the return value is false.</param>
        /// <param name="scope">Scope of the firewall exception.</param>
        /// <param name="ipver">IP version of the firewall exception.</param>
        /// <returns>If operation is succesful then returns TRUE; any kind of error returns FALSE; possible cause
        /// of FALSE could be the fact that specified EXE path does not exists</returns>
        public static bool AuthorizeProgram(string title,string path,NetFwTypeLib.NET_FW_SCOPE_ scope,
            NetFwTypeLib.NET_FW_IP_VERSION_ ipver)
        {
            // Only existing files are registered, so a program absent from this folder is skipped
            // silently rather than added as a dangling exception.
            if (System.IO.File.Exists(path))
            {
                try
                {
                    Type objType = Type.GetTypeFromProgID("HNetCfg.FwAuthorizedApplication");
                    NetFwTypeLib.INetFwAuthorizedApplication app = Activator.CreateInstance(objType) as NetFwTypeLib.INetFwAuthorizedApplication;
                    app.Name = title;
                    app.ProcessImageFileName = path;
                    app.Scope = scope;
                    app.Enabled = true;
                    NetFwTypeLib.INetFwMgr manager = WinFirewallManager();
                    try
                    {
                        // Adds to the current profile only, so the exception applies to whichever
                        // profile is active while the installer runs.
                        manager.LocalPolicy.CurrentProfile.AuthorizedApplications.Add(app);
                    }
                    catch (Exception ex)
                    {
                        return false;

                    }
                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            else return false;
        }
    }
}
