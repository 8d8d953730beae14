/*
 * Starts the application. It refuses to run a second copy of the same executable, keeps the first
 * command-line argument as the command file, and shows a splash screen for about two seconds
 * before running the main form. The splash wait is a loop that pumps messages until the timer
 * handler sets the status flag on its fourth tick. The main form is stored in a static field
 * before Application.Run so that other forms can reach it.
 */
using System;
using System.Windows.Forms;

namespace ProjGateway
{
    static class Program  
    {
        static System.Windows.Forms.Timer tmrSplash = new Timer();
        private static int counter = 0;
        private static bool blnmStatus = false;
        public static frmMain frmMain = null;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Another process with the same name and executable stops start-up, so only one
            // instance runs.
            System.Diagnostics.Process oPrevProc = CheckInstance();
            if ((oPrevProc != null))
            {
                MessageBox.Show("Application is already running", clsGlobalVariables.GATEWAY_SOFT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                System.Environment.Exit(0);
            }

            String[] arguments = Environment.GetCommandLineArgs();
            if ((Environment.GetCommandLineArgs().Length > 1))
            {
                // Element 0 of GetCommandLineArgs is the program itself, so index 1 is the first
                // argument the user passed.
                clsGlobalVariables.strgCommandFile = arguments[1];
            }
            else
            {
                clsGlobalVariables.strgCommandFile = "";
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            frmSplashScreen SplScr = new frmSplashScreen();
            tmrSplash.Tick += tmrSplash_Tick;
            tmrSplash.Interval = 500;
            tmrSplash.Start();
            // A Windows Forms timer ticks only through the message pump, so DoEvents is what lets
            // tmrSplash_Tick run; the splash is disposed in the same pass that sees the flag.
            while (blnmStatus == false)
            {
                SplScr.Show();
          
                Application.DoEvents();
                if (blnmStatus == true)
                {
                    SplScr.Dispose();
                    break;
                }
            }
            
            frmMain = new frmMain();
            Application.Run(frmMain);
        }

        private static void tmrSplash_Tick(object sender, EventArgs e)
        {
            tmrSplash.Stop();
            // Each of the first four ticks re-enables the timer and increments counter; the fourth
            // brings it to 4 and sets the flag, so with the 500 ms interval the splash lasts about
            // 2000 ms.
            if (counter < 4)
            {
                tmrSplash.Enabled = true;
                counter = counter + 1;
            }
            if (counter == 4)
                blnmStatus = true;
        }

        public static System.Diagnostics.Process CheckInstance()
        {
            System.Diagnostics.Process CurProcess = System.Diagnostics.Process.GetCurrentProcess();
            System.Diagnostics.Process[] Processes = System.Diagnostics.Process.GetProcessesByName(CurProcess.ProcessName);
         
            foreach (System.Diagnostics.Process ChkProcess in Processes)
            {
                if (ChkProcess.Id != CurProcess.Id)
                {
                    // A matching name and a different Id are not enough; the other process must
                    // also run from this assembly's file path.
                    if ((System.Reflection.Assembly.GetExecutingAssembly().Location) == ChkProcess.MainModule.FileName)
                    {
                        return ChkProcess;
                    }
                }
            }
            return null;
        }
    }
}
