/*
 * Runs a device download. DownloadFirmware, DownloadMapping and DownloadSettings each build a
 * temporary binary file and read its memory map string from the product INI. Each then passes the
 * file to FileDownload, which runs the BOOTP update through clsEflash and turns the error code
 * into a message and a true or false result. The output handler, the watchdog expiry and the abort
 * button share blnAbort and btError with FileDownload, and each can mark the run aborted or kill
 * the flash-tool process. A separate static one-shot timer only raises blnmTimeOutFlg, and two
 * static helpers start and stop an executable found by file name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace ProjGateway
{
	public class clsDownloadOpration
	{
		private frmDownload omfrmDownload;
		private System.Resources.ResourceManager ResrcF = new System.Resources.ResourceManager("ProjGateway.Strings", typeof(frmMain).Assembly);
		private clsUpdateLanguage UpdateLanguage = new clsUpdateLanguage();
		private static Process ProcessFinder;
		/// <summary>
		/// Set by Timer_Elapsed or the abort button; once true, FileDownload returns false and the
		/// output handler stops resuming reads.
		/// </summary>
		private bool blnAbort = false;
		/// <summary>
		/// Restarted by the output handler on each progress value, so it counts the time since the
		/// last progress report.
		/// </summary>
		private System.Timers.Timer tmrTimeOut = new System.Timers.Timer();
		/// <summary>
		/// Last error code, written both by the return of BOOTPUpdate and by the output handler.
		/// </summary>
		private byte btError = 0;
		private Process process = null;
		/// <summary>
		/// Static, so all instances share one timer; each constructor call replaces it.
		/// </summary>
		public static System.Threading.Timer tmrTimeOutForImage;
		public static bool blnmTimeOutFlg = false;
		private string strmEflashTempData;
		public clsDownloadOpration(frmDownload objrfrmDownload)
		{
			omfrmDownload = objrfrmDownload;
			// Created with no due time, so it stays idle until EnableTimeOut arms it.
			tmrTimeOutForImage = new System.Threading.Timer(TimeOutIntr);
		}

		public bool FileDownload(string strvMacAdd, string strvIPAdd, string strvDownLoadFile, string strFirmwareCode, string strvMemMapString, string strmReset, bool rtbLocalGlobal)
		{

			clsEflash objmEflash = new clsEflash(omfrmDownload);

			objmEflash.CreateMagicPacket(strvMacAdd, rtbLocalGlobal);
			objmEflash.StatusCallback(0);
			btError = objmEflash.BOOTPUpdate(strvMacAdd, strvIPAdd, clsAPIFunctions.GetShortPath(strvDownLoadFile), strvMemMapString, strmReset, strFirmwareCode, rtbLocalGlobal);
			// The progress bar is reset whatever the result.
			omfrmDownload.pbDownload.Value = 0;
			// Code 11 is handled before the abort check, so its message shows even after an abort.
			if ((btError == 11))
			{
				MessageBox.Show(ResrcF.GetString("msgChangeDeviceType"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			// No message is shown here for aborts, since Timer_Elapsed and btnAbort_Click show
			// their own, or for code 9.
			if (!(blnAbort) && btError != 9)
			{
				if ((btError == 1))
				{
					MessageBox.Show(ResrcF.GetString("MsgProcessAbortedDueToError"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else if ((btError == 2))
				{
					MessageBox.Show("FIRMWARE CODE ERROR", ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else if ((btError == 10))
				{
					MessageBox.Show("ERROR IN CONNECTION", ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			// Returns true only when the run was not aborted and the code is none of 0 to 8 or 10.
			// Example: btError 9 with no abort skips every message and reports success.
			if ((((blnAbort | btError == 0) | btError == 2) | btError == 3) | btError == 6 | btError == 4 | btError == 7 | btError == 5 | btError == 1 | btError == 10 | btError == 8)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		public void process_OutputDataReceived(System.Object sender, DataReceivedEventArgs e)
		{
			// Asynchronous reading is paused while a line is handled and resumed before each
			// return, except when the run is aborted, which leaves reading stopped.
			process.CancelOutputRead();
			omfrmDownload.pbDownload.Refresh();
			omfrmDownload.lblProgress.Refresh();
			if (!blnAbort)
			{
				if ((e.Data != null))
				{
					// Checked before the general match because this text also contains "ERROR";
					// reversing the order would report code 1 instead of 2.
					if ((e.Data.Contains("FIRMWARE CODE ERROR")))
					{
						btError = 2;
						process.BeginOutputReadLine();
						return;
					}
					else if ((e.Data.Contains("ERROR")))
					{
						btError = 1;
						process.BeginOutputReadLine();
						return;
					}
					Application.DoEvents();
					strmEflashTempData = e.Data;
					// Example: the line "45% Complete:" shows "45 Complete: %" in the label and
					// leaves "45" after "% Complete:" is removed, so the bar is set to 45.
					if ((e.Data != null) && e.Data.Contains("Complete:"))
					{
						omfrmDownload.lblProgress.Text = e.Data.Replace("%", "") + " %";
						strmEflashTempData = e.Data.Replace("% Complete:", "");
						if (strmEflashTempData.Trim() != "")
						{
							// Stopping and restarting the watchdog resets its countdown, so it
							// only expires after a gap between progress reports.
							tmrTimeOut.Enabled = false;
							tmrTimeOut.Stop();
							omfrmDownload.pbDownload.Value = Convert.ToInt16(strmEflashTempData.Replace("%", "").Trim());
							strmEflashTempData = "";
							tmrTimeOut.Enabled = true;
							tmrTimeOut.Start();
						}
					}
					// Any non-null line also starts the watchdog if it is not running, so the
					// first output arms it.
					if (!tmrTimeOut.Enabled)
					{
						tmrTimeOut.Enabled = true;
						tmrTimeOut.Start();
					}
				}
				process.BeginOutputReadLine();
			}
		}

		public void process_Exited(System.Object sender, EventArgs e)
		{
			//try terminating the running process once again when the process get exited
			Process[] processes = Process.GetProcesses();
			foreach (Process p in processes)
			{
				// Matches by process name, so every running instance with this name is killed, not
				// only the one this class started.
				if ((p.ProcessName == "Lynx_eflash"))
				{
					if ((p.HasExited == false))
					{
						p.Kill();
					}
				}
			}
		}

		public void Timer_Elapsed(System.Object sender, ElapsedEventArgs e)
		{
			// Marks the run aborted before killing, so the output handler stops resuming reads.
			blnAbort = true;
			if (process.HasExited == false)
			{
				process.Kill();
				tmrTimeOut.Enabled = false;
				tmrTimeOut.Stop();
				// Detaching the abort handler keeps a later click from killing and reporting a
				// second time.
				omfrmDownload.btnAbort.Click -= btnAbort_Click;
				MessageBox.Show(ResrcF.GetString("Communication Error"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public static void OpenFinderExecutable()
		{

			string strFilePath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
			string[] strArrFiles = System.IO.Directory.GetFiles(strFilePath);
			// If several files match, the last one listed wins; if none match, the name keeps its
			// previous value.
			foreach (string strFileName in strArrFiles) {
				if ((strFileName.Contains("Lynx_Locator_V")))
				{
					clsGlobalVariables.strmFinderName = strFileName;
				}
			}


			// Kept in a static field so CloseFinderExecutable can end it later.
			ProcessFinder = Process.Start(clsGlobalVariables.strmFinderName);


		}

		public static void CloseFinderExecutable()
		{
			// Does nothing if the executable was never started or has already exited.
			if ((ProcessFinder != null))
			{
				if ((ProcessFinder.HasExited == false))
				{
					ProcessFinder.Kill();
				}
			}
		}

		private void btnAbort_Click(System.Object sender, EventArgs e)
		{

			// Detaches itself first, so repeated clicks run this only once per subscription.
			omfrmDownload.btnAbort.Click -= btnAbort_Click;
			blnAbort = true;
			if (process.HasExited == false)
			{
				process.Kill();
			}
			// Also kills every other process with the flash tool's name, as process_Exited does.
			Process[] processes = Process.GetProcesses();
			foreach (Process p in processes)
			{
				if ((p.ProcessName == "Lynx_eflash"))
				{
					if ((p.HasExited == false))
					{
						p.Kill();
					}
				}
			}
			tmrTimeOut.Enabled = false;
			tmrTimeOut.Stop();

			MessageBox.Show(ResrcF.GetString("MsgProcessAborted"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Error);

		}

		public bool DownloadFirmware(string strmReset, bool rtbLocalGlobal)
		{
			// The image is only downloaded if the driver files merge; otherwise controls are
			// re-enabled and false is returned.
			if (clsFileOperation.MergeDriverFiles(clsGlobalVariables.ogAppdata.omProductInfo.FirmwareFilePath, clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1FilePath, clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2FilePath))
			{
				// Reads key FW of section Memory_Map from the product INI, with an empty string as
				// the default.
				string strmMap = UpdateLanguage.INIRead(clsGlobalVariables.strgProductInfoINI, "Memory_Map", "FW", "");
				// Disabling and then re-arming restarts the image timeout from zero with the query
				// timeout interval.
				DisableTimeOut();
				EnableTimeOut(frmProtocolSelection.MODBUS_QUERY_TIMEOUT);
				omfrmDownload.pbImage.Visible = true;
				if (FileDownload(clsGlobalVariables.ogAppdata.omMacAddInfo.MACAddress, clsGlobalVariables.ogAppdata.omMacAddInfo.IPAddress, clsGlobalVariables.strgFirmwareFile, clsGlobalVariables.strgFirmwareCode, strmMap, strmReset, rtbLocalGlobal))
				{
					DisableTimeOut();
					omfrmDownload.pbImage.Visible = false;
					Program.frmMain.frmDownload.pbDownload.Value = 0;
					Program.frmMain.frmDownload.lblProgress.Text = "";
					// The temporary firmware file is deleted only after success; on failure it
					// stays on disk.
					System.IO.File.Delete(clsGlobalVariables.strgFirmwareFile);
					return true;
				}
			}
			Program.frmMain.frmDownload.EnableControls(true);
			omfrmDownload.pbImage.Visible = false;
			return false;
		}

		public bool DownloadMapping(List<byte> lmDataList, string strmReset, bool rtbLocalGlobal)
		{
			// Writes the list into the mapping file at MAPPING_FILE_SIZE before downloading; the
			// map string comes from key MAPPING.
			if (clsFileOperation.MakeBinaryFile(lmDataList, clsGlobalVariables.strgMappingFile, clsGlobalVariables.MAPPING_FILE_SIZE))
			{
				string strmMap = UpdateLanguage.INIRead(clsGlobalVariables.strgProductInfoINI, "Memory_Map", "MAPPING", "");
				if (FileDownload(clsGlobalVariables.ogAppdata.omMacAddInfo.MACAddress, clsGlobalVariables.ogAppdata.omMacAddInfo.IPAddress, clsGlobalVariables.strgMappingFile, clsGlobalVariables.strgFirmwareCode, strmMap, strmReset, rtbLocalGlobal))
				{
					Program.frmMain.frmDownload.pbDownload.Value = 0;
					Program.frmMain.frmDownload.lblProgress.Text = "";
					System.IO.File.Delete(clsGlobalVariables.strgMappingFile);
					return true;
				}
			}
			Program.frmMain.frmDownload.EnableControls(true);
			return false;
		}


		public bool DownloadSettings(string strmReset, bool rtbLocalGlobal)
		{
			// Same flow as DownloadMapping, using the configuration parameters' binary data,
			// SETTING_FILE_SIZE and key SETTINGS.
			if (clsFileOperation.MakeBinaryFile(clsGlobalVariables.ogAppdata.omAllConfigParameters.GetBinaryData(), clsGlobalVariables.strgSettingsFile, clsGlobalVariables.SETTING_FILE_SIZE))
			{
				string strmMap = UpdateLanguage.INIRead(clsGlobalVariables.strgProductInfoINI, "Memory_Map", "SETTINGS", "");
				if (FileDownload(clsGlobalVariables.ogAppdata.omMacAddInfo.MACAddress, clsGlobalVariables.ogAppdata.omMacAddInfo.IPAddress, clsGlobalVariables.strgSettingsFile, clsGlobalVariables.strgFirmwareCode, strmMap, strmReset, rtbLocalGlobal))
				{
					Program.frmMain.frmDownload.pbDownload.Value = 0;
					Program.frmMain.frmDownload.lblProgress.Text = "";
					System.IO.File.Delete(clsGlobalVariables.strgSettingsFile);
					return true;
				}
			}
			Program.frmMain.frmDownload.EnableControls(true);
			return false;
		}
		public static void TimeOutIntr(object stateInfo)
		{
			// Runs on a thread-pool thread when the one-shot timer fires; it only raises the flag,
			// which EnableTimeOut clears.
			blnmTimeOutFlg = true;
		}
		public static void DisableTimeOut()
		{
			// A due time and period of -1, which is Timeout.Infinite, stop the timer.
			tmrTimeOutForImage.Change(-1, -1);
		}

		public static void EnableTimeOut(long Interval)
		{
			// A period of -1 makes the timer fire once, Interval milliseconds after this call.
			tmrTimeOutForImage.Change(Interval, -1);
			blnmTimeOutFlg = false;
		}

	}
}
