/*
 * Static helpers for the gateway tool's main MDI window: they open the child and dialog windows,
 * run the File menu commands, check key presses and text, compute two's-complement checksums, and
 * compare device configuration bytes or firmware image bytes against the loaded project. Shared
 * state lives in clsGlobalVariables, chiefly ogAppdata (the loaded project) and blnSaveFlage
 * (unsaved changes), and in fields and menus of Program.frmMain. New runs mnuFileCloseClick first,
 * and OpenFile closes every child window itself before reading, so no open window keeps working on
 * project data that is about to be replaced. After reading, OpenFile may rewrite the file to
 * record a moved folder, a renamed file or an upgrade from an older version. It then picks the
 * Config.ini path through SetConfigINIPath.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Drawing;

namespace ProjGateway
{
    /// <summary>
    /// All members are static and hold no state of their own apart from the resource manager. The
    /// window and menu methods reach the UI only through Program.frmMain, so the main form must
    /// exist before any of them is called.
    /// </summary>
    static class clsGeneralFunction
    {
        //--------Configuration Filed Values ------------
        public const byte FIRMWARE_CODE = 0;
        /// <summary>
        /// These are byte offsets into the configuration list that IsDeviceConfigIsSame receives.
        /// Each version field spans three bytes from its offset: firmware version covers 1 to 3,
        /// driver 1 version 7 to 9 and driver 2 version 13 to 15. The password covers ten bytes, 17
        /// to 26.
        /// </summary>
        public const byte FIRMWARE_VER_BYTE = 1;
        public const byte DRIVER1_PROTO_CODE = 4;
        public const byte DRIVER1_PROTO_VARIENTS = 5;
        public const byte DRIVER1_PROTO_MODE = 6;
        public const byte DRIVER1_VERSION = 7;
        public const byte DRIVER2_PROTO_CODE = 10;
        public const byte DRIVER2_PROTO_VARIENTS = 11;
        public const byte DRIVER2_PROTO_MODE = 12;
        public const byte DRIVER2_VER_VERSION = 13;
        public const byte MAPPING = 16;
        public const byte PASSWORD = 17;
        public const byte BOOT_LODER_CODE = 27;
        public const byte BOOT_LODER_VERSION = 27;
        /// <summary>
        /// This is the point size given to every node font that SetBackColorOfNode rebuilds.
        /// </summary>
        public const float FONT_DEFAULT_VALUE = 8.25F;
        //--------------------------------------------------

        private static System.Resources.ResourceManager ResrcF = new System.Resources.ResourceManager("ProjGateway.Strings", typeof(frmMain).Assembly);

        #region FillVersionInfo
        /// <summary>
        /// Function will populate the protocol directory/firmware version in combo box.
        /// </summary>
        public static void FillVersionInfo(string strvVersion, ComboBox cboDirVersion)
        {
            int intvStartindex = 0;
            int intvSemicolonIndex = 0;
            int intvNoOfTag = 0;
            string strvCaption = "";
            cboDirVersion.Items.Clear();
            // The input holds a prefix up to the first colon, followed by captions that each end
            // in a semicolon, and the number of semicolons sets the number of items. For
            // "Dir:1.0;2.0;" the start is 3, the first pass takes "1.0" up to the semicolon at 7,
            // and the second pass takes "2.0" up to the semicolon at 11. Without a colon, IndexOf
            // gives -1 and the first caption starts at index 0.
            intvNoOfTag = Regex.Matches(strvVersion, ";").Count;
            intvStartindex = strvVersion.IndexOf(":");

            for (byte Index = 0; Index < intvNoOfTag; Index++)
            {
                intvSemicolonIndex = strvVersion.IndexOf(";", intvStartindex + 1);
                strvCaption = strvVersion.Substring(intvStartindex + 1, intvSemicolonIndex - (intvStartindex + 1));
                cboDirVersion.Items.Add(strvCaption);
                // The semicolon just found becomes the new start, so the next caption begins one
                // character after it. Text after the last semicolon is never added.
                intvStartindex = intvSemicolonIndex;
            }
            cboDirVersion.SelectedIndex = 0;
        }
        #endregion

        #region SeprateTagFrmString
        /// <summary>
        /// Function will return the tag name from the full tag
        /// </summary>
        public static string SeprateTagFrmString(string strvFullString)
        {
            int intStart = 0;
            string strPlcTag = "";
            // Returns the text before the first colon, so "Motor1:INT" gives "Motor1". A colon at
            // index 0 fails the > 0 test just as a missing colon (-1) does, and in both cases the
            // whole string comes back unchanged.
            intStart = strvFullString.IndexOf(":");
            if (intStart > 0)
            {
                strPlcTag = strvFullString.Substring(0, intStart);
            }
            else
            {
                strPlcTag = strvFullString;
            }
            return strPlcTag;
        }

        #endregion

        public static void ShowProjectConfigForm()
        {
            // A new configuration window is created on each call and stored on the main form.
            // ShowDialog blocks the caller until that window closes, with the main form as owner.
            Program.frmMain.frmProjConfigureWindow = new frmProjConfigureWindow();
            Program.frmMain.frmProjConfigureWindow.ShowDialog(Program.frmMain);
        }

        /// <summary>
        /// This function will check validation for PASSWORD textbox
        /// </summary>
        public static bool IsValidPassword(KeyPressEventArgs e)
        {
            // Accepts ASCII digits (48-57), capitals (65-90), lower case (97-122), underscore (95)
            // and backspace (8), after casting KeyChar to byte. The method only reports the result
            // and does not set e.Handled, so the calling handler must reject the key itself.
            if (((byte)e.KeyChar >= 48 & (byte)e.KeyChar <= 57) | ((byte)e.KeyChar >= 65 & (byte)e.KeyChar <= 90) | ((byte)e.KeyChar >= 97 & (byte)e.KeyChar <= 122) | (byte)e.KeyChar == 95 | (byte)e.KeyChar == 8)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// This function will show the firmware,Driver1,Driver2 nade dialog
        /// </summary>
        public static void ShowProductWindow()
        {
            // Each call builds a new maximized MDI child of the main form and stores it in a field
            // of that form, replacing any reference held before. The protocol, mapping, download
            // and background-block methods below follow the same pattern.
            Program.frmMain.frmProductSelection = new frmProductSelection();
            Program.frmMain.frmProductSelection.WindowState = FormWindowState.Maximized;
            Program.frmMain.frmProductSelection.MdiParent = Program.frmMain;
            Program.frmMain.frmProductSelection.Show();
        }

        public static void ShowProtocolWindow()
        {
            Program.frmMain.frmProtocolSelection = new frmProtocolSelection();
            Program.frmMain.frmProtocolSelection.WindowState = FormWindowState.Maximized;
            Program.frmMain.frmProtocolSelection.MdiParent = Program.frmMain;
            Program.frmMain.frmProtocolSelection.Show();
        }

        public static void ShowMappingWindow()
        {
            Program.frmMain.frmMappings = new frmMappings();
            Program.frmMain.frmMappings.WindowState = FormWindowState.Maximized;
            Program.frmMain.frmMappings.MdiParent = Program.frmMain;
            Program.frmMain.frmMappings.Show();
        }

        public static void ShowDownloadWindow()
        {
            Program.frmMain.frmDownload = new frmDownload();
            Program.frmMain.frmDownload.WindowState = FormWindowState.Maximized;
            Program.frmMain.frmDownload.MdiParent = Program.frmMain;
            Program.frmMain.frmDownload.Show();
            // The grid colouring runs only after the download form has been shown as an MDI child.
            Program.frmMain.frmDownload.ChangeColorOfGridAccordingToHWType();
        }

        public static void ShowBackgroundBlockWindow()
        {
            Program.frmMain.frmBackGroundBlock = new frmBackgroundBlock();
            Program.frmMain.frmBackGroundBlock.WindowState = FormWindowState.Maximized;
            Program.frmMain.frmBackGroundBlock.MdiParent = Program.frmMain;
            Program.frmMain.frmBackGroundBlock.Show();
        }

        #region ShowRegisterAddressForm
        /// <summary>
        /// This function  will show the register addressing Wizared form on the Mapping window
        /// </summary>
        public static void ShowRegisterAddressForm(string strmHeadrText)
        {
            // The addressing dialog is modal and owned by the mappings window rather than the main
            // form, and its title comes from the caller before it is shown.
            Program.frmMain.frmRegisterAddressing = new frmRegisterAddressing();
            Program.frmMain.frmRegisterAddressing.Text = strmHeadrText;
            Program.frmMain.frmRegisterAddressing.ShowDialog(Program.frmMain.frmMappings);
            
        }
        #endregion

        public static void ShowLocatorForm()
        {
            // The locator is shown modally in normal window state, not as a maximized MDI child
            // like the editing windows.
            Program.frmMain.frmLocator = new frmLynx_Locator();
            Program.frmMain.frmLocator.WindowState = FormWindowState.Normal;
            Program.frmMain.frmLocator.ShowDialog(Program.frmMain); 
        }
        
        public static byte CalculateChecksum(string strvFilename)
        {
            // Every byte of the file is added into an int, and the result is the low byte of 256
            // minus that sum, so the file bytes plus the checksum add up to a multiple of 256.
            byte[] btmFileBytesArray = File.ReadAllBytes(strvFilename);
            byte btmChecksum = 0;
            int intmSumOfFileBytes = 0;
            for (int intmIndex = 0; intmIndex < btmFileBytesArray.Length; intmIndex++)
                intmSumOfFileBytes += btmFileBytesArray[intmIndex];//find sum of all bytes in the file
            // Example: bytes 0x10 and 0x20 sum to 0x30, and 0xFF - 0x30 + 1 = 0xD0, which gives
            // 0x30 + 0xD0 = 0x100. An empty file gives 0x100, which the byte cast truncates to 0.
            btmChecksum = (byte)(0xff - intmSumOfFileBytes + 1);
            return btmChecksum;
        }

        public static byte CalculateChecksum(List<byte> lmDataList)
        {
            int intmSumOfList = 0;
            byte btmChecksum = 0;
            for (int intmIndex = 0; intmIndex < lmDataList.Count; intmIndex++)
            {
                intmSumOfList += lmDataList[intmIndex];
            }//find sum of all bytes in the list

            // The list sum is cut to its low byte first, which gives the same result as the file
            // overload. Example: 0x12 + 0xF0 = 0x102 truncates to 0x02, and 0xFF - 0x02 + 1 =
            // 0xFE, so 0x02 + 0xFE wraps to 0. An empty list gives 0.
            btmChecksum = (byte)intmSumOfList;
            btmChecksum = (byte)(0xff - btmChecksum + 1);

            return btmChecksum;
        }


        #region mnuFileNewClick
        /// <summary>
        /// This function will show the FirmwareDrivers selection form
        ///  
        /// </summary>
        public static void mnuFileNewClick()
        {
            // The save button is disabled before closing, and mnuFileCloseClick turns it back on
            // whenever it returns false, so a cancelled New leaves the current project open and
            // savable.
            Program.frmMain.tlbSavebtn.Enabled = false;
            if (!mnuFileCloseClick()) return;
            // Only when no child window is left does New mark the project as new and open the
            // configuration dialog.
            if (Program.frmMain.MdiChildren.Length == 0)
            {
                Program.frmMain.blnmNewFile = true;
                ShowProjectConfigForm();
            }
        }
        #endregion

        #region mnuFileOpenClick
        /// <summary>
        /// Open Configuration file form the specified folder
        /// </summary>
        public static void mnuFileOpenClick()
        {
            Program.frmMain.dlgFileOpen.Title = ResrcF.GetString("FileOpenDialogTitle");
            Program.frmMain.dlgFileOpen.Filter = ResrcF.GetString("FileDialogFilter");
            Program.frmMain.dlgFileOpen.DefaultExt = ResrcF.GetString("Default Extension");

            // The product window is opened only when OpenFile returns true. A cancelled dialog or
            // a rejected file leaves the main form without a product window.
            if (Program.frmMain.dlgFileOpen.ShowDialog() == DialogResult.OK)
            {
                if( OpenFile(Program.frmMain.dlgFileOpen.FileName))
                {
                    ShowProductWindow();  
                }
            }

        }
        #endregion

        #region OpenFile
        public static bool OpenFile(string strmOpenFileName)
        {
            string strOpenedFilePath;
            string strOpenedFileName;
            string strOpenedFileFullPath;
            strOpenedFilePath = Path.GetDirectoryName(strmOpenFileName);
            strOpenedFileName = Path.GetFileNameWithoutExtension(strmOpenFileName);
            strOpenedFileFullPath = Path.Combine(strOpenedFilePath, Path.GetFileNameWithoutExtension(strmOpenFileName));

            // Returns true only when the file exists, every child window has closed, the file
            // reads, it passes the extension and brand check, any moved-folder, renamed-file or
            // older-version update is accepted, and it was not saved by a newer version.
            if (File.Exists(strmOpenFileName))
            {
                if (Program.frmMain.MdiChildren.Length > 0)// Close any older child form is open
                {
                    int intmChildFormTotal = Program.frmMain.MdiChildren.Length;
                    // The count is taken once, and the active child is closed that many times.
                    for (ushort intmChildFormCount = 0; intmChildFormCount < intmChildFormTotal; intmChildFormCount++)
                    {                      
                        Program.frmMain.ActiveMdiChild.Close();                        
                    }
                }
                // If any child window is still open after the closing loop, the file is not read
                // at all.
                if (Program.frmMain.MdiChildren.Length > 0)
                {
                    return false;
                }                                
                // The extension, brand, path, name and version checks below all read ogAppdata
                // after this call.
                if (clsProjFileHandaling.ReadProjectFile(strmOpenFileName) == false)// Read data file   
                {
                    return false;
                }

                // The check runs after reading because the branding code is only known once the
                // file has been loaded. A file with the wrong extension or another brand is
                // rejected with the same message, and its data is replaced with the defaults.
                if (Path.GetExtension(strmOpenFileName) != clsGlobalVariables.PROJ_FILE_EXTENSION ||
                    clsGlobalVariables.ogAppdata.omProductInfo.BrandingCode != ResrcF.GetString("Brand_Code"))
                {
                    MessageBox.Show(ResrcF.GetString("msgInvalidFile"), clsGlobalVariables.GATEWAY_SOFT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    clsGlobalVariables.ogAppdata = new clsAppdata();
                    clsGlobalVariables.ogAppdata.omAllConfigParameters.DefaultSettings();
                    return false;
                }
                // The stored ProjectPath is compared below with the folder the file was actually
                // opened from. An empty stored path stops the open with a message.
                string strfFilePath = clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath;
                if (strfFilePath == "")
                {
                    MessageBox.Show("Read File Error-File path not found", clsGlobalVariables.GATEWAY_SOFT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // A mismatch means the file now sits in another folder. On Yes the stored path is
                // updated and the file rewritten before the open goes on; No cancels the open.
                if (strOpenedFilePath != strfFilePath)
                {
                    if (MessageBox.Show(Program.frmMain, ResrcF.GetString("msgFileMoved") + Environment.NewLine + ResrcF.GetString("OldDirectory") +
                        clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath + Environment.NewLine + ResrcF.GetString("NewDirectory") + strOpenedFilePath + Environment.NewLine + Environment.NewLine +
                        ResrcF.GetString("msgOpenInformation"),clsGlobalVariables.GATEWAY_SOFT_CAPTION,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        // A read-only file is made writable only for this rewrite, and the
                        // read-only attribute is put back after a successful write.
                        if ((File.GetAttributes(strmOpenFileName) & FileAttributes.ReadOnly) > 0)
                        {
                            File.SetAttributes(strmOpenFileName, FileAttributes.Normal);
                            clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath = strOpenedFilePath;
                            if (!clsProjFileHandaling.WriteProjectFile())
                            {
                                return false;
                            }
                            File.SetAttributes(strmOpenFileName, FileAttributes.ReadOnly);
                        }
                        else
                        {
                            clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath = strOpenedFilePath;
                            if (!clsProjFileHandaling.WriteProjectFile())
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                // A renamed file gets the same handling: its name without extension is compared
                // with ProjectName. On Yes the stored name is changed and the file rewritten, with
                // read-only files handled as above.
                if (strOpenedFileName != clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName)
                {
                    if (MessageBox.Show(Program.frmMain, ResrcF.GetString("msgFileModified") + Environment.NewLine +
                        ResrcF.GetString("OldFileName") + clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName +
                        clsGlobalVariables.PROJ_FILE_EXTENSION + Environment.NewLine + ResrcF.GetString("NewFileName") +
                        strOpenedFileName + clsGlobalVariables.PROJ_FILE_EXTENSION + Environment.NewLine +
                        Environment.NewLine + ResrcF.GetString("msgOpenInformation"), clsGlobalVariables.GATEWAY_SOFT_CAPTION,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        if ((File.GetAttributes(strmOpenFileName) & FileAttributes.ReadOnly) > 0)
                        {
                            File.SetAttributes(strmOpenFileName, FileAttributes.Normal);
                            clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName = strOpenedFileName;
                            if (!clsProjFileHandaling.WriteProjectFile())
                            {
                                return false;
                            }
                            File.SetAttributes(strmOpenFileName, FileAttributes.ReadOnly);
                        }
                        else
                        {
                            clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName = strOpenedFileName;
                            if (!clsProjFileHandaling.WriteProjectFile())
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }

                }

                // CurrentVersion is compared with the running assembly's version, formatted as a
                // two-digit major, a dot and a three-digit minor, so version 2.5 gives "02.005".
                // When the strings differ, both are parsed as numbers. A lower file version such
                // as "01.010" (1.01) is upgraded, and a higher one stops the open.
                if (clsGlobalVariables.ogAppdata.omProjectInfo.CurrentVersion != System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString("00") + "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString("000"))
                {
                    if(System.Convert.ToDouble (clsGlobalVariables.ogAppdata.omProjectInfo.CurrentVersion) < System.Convert.ToDouble ( System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString("00") + "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString("000")) )
                    {
                        MessageBox.Show(Program.frmMain.ResrcF.GetString("msgVersionConversionMessage"), Program.frmMain.ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        clsGlobalVariables.ogAppdata.omProjectInfo.CurrentVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString("00") + "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString("000");
                        // The upgrade forces btmLockFirmware to 1 and selects the Config.ini under
                        // the StellarisHWDisplayName folder, then saves. A failed save is only
                        // reported, and the open still continues.
                        if (clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omFWGenSettings.btmLockFirmware != 1)
                        {
                            clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omFWGenSettings.btmLockFirmware = 1;
                        }
                        SetConfigINIPath(true);
                        if (!clsProjFileHandaling.WriteProjectFile())
                        {
                            MessageBox.Show(Program.frmMain.ResrcF.GetString("msgErrWrtngFile"), Program.frmMain.ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        MessageBox.Show(Program.frmMain.ResrcF.GetString("msgNewVersionFile"), Program.frmMain.ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                // This runs for every file that gets this far. After an upgrade, DeviceType
                // already holds the StellarisHWDisplayName value, so this call selects the same
                // file again. The save button is enabled only once the open has succeeded.
                SetConfigINIPath(false);
                Program.frmMain.tlbSavebtn.Enabled = true;
                return true;
            }
            return false;
        }
        #endregion

        #region ini pathForLynxPlus
        public static void SetConfigINIPath(bool blnIsOldVersion)
        {
            try
            {
                string strTargetFilePath;
                // With blnIsOldVersion true, the StellarisHWDisplayName folder is forced and also
                // written into DeviceType. Otherwise DeviceType decides, and any value other than
                // that name selects the TivaHWDisplayName folder.
                if (blnIsOldVersion)
                {
                    // The path is the application start folder, then the chosen folder name, then
                    // Config.ini, stored in strgConfigFile. The two menu check marks are set so
                    // that exactly one of them shows the chosen hardware.
                    strTargetFilePath = ResrcF.GetString("StellarisHWDisplayName") + "\\Config.ini";
                    clsGlobalVariables.strgConfigFile = System.IO.Path.Combine(Application.StartupPath, strTargetFilePath);                    
                    clsGlobalVariables.ogAppdata.omProjectInfo.DeviceType = ResrcF.GetString("StellarisHWDisplayName");
                    Program.frmMain.mnuLynx.Checked = true;
                    Program.frmMain.mnuLynxPlus.Checked = false;
                }
                else
                {
                    if (clsGlobalVariables.ogAppdata.omProjectInfo.DeviceType == ResrcF.GetString("StellarisHWDisplayName"))
                    {
                        strTargetFilePath = ResrcF.GetString("StellarisHWDisplayName") + "\\Config.ini";
                        Program.frmMain.mnuLynx.Checked = true;
                        Program.frmMain.mnuLynxPlus.Checked = false;
                    }
                    else
                    {
                        strTargetFilePath = ResrcF.GetString("TivaHWDisplayName") + "\\Config.ini";
                        Program.frmMain.mnuLynx.Checked = false;
                        Program.frmMain.mnuLynxPlus.Checked = true;
                    }
                    clsGlobalVariables.strgConfigFile = System.IO.Path.Combine(Application.StartupPath, strTargetFilePath);
                }                
            }
            catch (Exception ex)
            {
                // Any exception is reported in a message box and not rethrown. If it happens
                // before the assignment, strgConfigFile keeps its earlier value.
                MessageBox.Show(ex.Message, clsGlobalVariables.GATEWAY_SOFT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }
        #endregion


        #region mnuFileSaveClick
        /// <summary>
        /// Save the gateway file with the Configuration Extension
        /// </summary>

        public static void mnuFileSaveClick()
        {                       
            string savedPath;
            string filename;            
            // Nothing is saved when ProjectPath is empty or ProjectName is null. In that case no
            // message is shown and blnSaveFlage is left as it was.
            savedPath = clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath;
            filename = clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName;
            if ((savedPath != "") && (filename != null))
            {
                string strFullFileName = System.IO.Path.Combine(savedPath, filename + clsGlobalVariables.PROJ_FILE_EXTENSION);
                // A read-only target is never overwritten here. The user may choose Save As
                // instead, and either way this method returns without writing.
                if (File.Exists(strFullFileName))
                {
                    if ((File.GetAttributes(strFullFileName) & FileAttributes.ReadOnly) > 0)
                    {                       
                        if (MessageBox.Show("'" + filename + "'" + clsGlobalVariables.PROJ_FILE_EXTENSION + " "+ResrcF.GetString("msgReadOnlyFileSaveCopy"),clsGlobalVariables.GATEWAY_SOFT_CAPTION,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            mnuFileSaveAsClick();
                        }
                        return;
                    }
                }
		        // The unsaved-changes flag is cleared before the write is attempted, and set again
		        // when the write fails.
		        clsGlobalVariables.blnSaveFlage = false;
            if (clsProjFileHandaling.WriteProjectFile() == false)
            {
                clsGlobalVariables.blnSaveFlage = true;
                MessageBox.Show("Error in writting file",clsGlobalVariables.GATEWAY_SOFT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
                Program.frmMain.UpdateRecentFileMenu();           
                
            }
        }
        #endregion
        #region mnuFileSaveAsClick
        /// <summary>
        /// This function will save the current file with different name.
        /// </summary>
        public static void mnuFileSaveAsClick()
        {
            string strGetOpenedFileName = "";
            string strGetOpenedFilePath = "";

            // The dialog starts in the current project folder with the current file name, and
            // OverwritePrompt asks before an existing file is replaced.
            Program.frmMain.dlgFileSave.DefaultExt = clsGlobalVariables.PROJ_FILE_EXTENSION;  
            Program.frmMain.dlgFileSave.InitialDirectory = clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath;       
            Program.frmMain.dlgFileSave.FileName = clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName + clsGlobalVariables.PROJ_FILE_EXTENSION; 
            Program.frmMain.dlgFileSave.Filter = ResrcF.GetString("FileDialogFilter");
            Program.frmMain.dlgFileSave.OverwritePrompt = true;
            if (Program.frmMain.dlgFileSave.ShowDialog() == DialogResult.OK)
            {
                strGetOpenedFileName = Path.GetFileNameWithoutExtension(Program.frmMain.dlgFileSave.FileName);
                strGetOpenedFilePath = Path.GetDirectoryName(Program.frmMain.dlgFileSave.FileName);
                // Both sides drop the extension, so picking the current file again is handled as a
                // plain Save, including its read-only handling.
                if (Path.Combine(clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath,clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName) == Path.Combine(strGetOpenedFilePath, strGetOpenedFileName))
                {
                    mnuFileSaveClick();
                }
                else
                {
                    // ProjectPath and ProjectName are switched to the new target before writing,
                    // so the project carries on under the new name. A successful write also
                    // refreshes the recent-file list and opens a new product window.
                    clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath = strGetOpenedFilePath;
                    clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName = strGetOpenedFileName;
		            clsGlobalVariables.blnSaveFlage = false;
                    if (clsProjFileHandaling.WriteProjectFile() == false)
                    {
                        clsGlobalVariables.blnSaveFlage = true;
                        MessageBox.Show("Error in writting file", clsGlobalVariables.GATEWAY_SOFT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        Program.frmMain.UpdateRecentFileMenu();
                        ShowProductWindow();
                    }
                }
            }
        }

        #endregion

        #region mnuFileCloseClick
        /// <summary>
        /// This function will close the current project file.
        /// </summary>
        public static bool  mnuFileCloseClick()
        {
            // Returns false and leaves the project open when the user cancels or a save leaves
            // unsaved changes. Returns true only after every window is closed and the project data
            // is reset.
            Program.frmMain.tlbSavebtn.Enabled = false;
            if (clsGlobalVariables.blnSaveFlage)
            {
                switch (MessageBox.Show(ResrcF.GetString("msgSave"), clsGlobalVariables.GATEWAY_SOFT_CAPTION, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Yes:
                        // Only a null path is checked here. mnuFileSaveClick makes its own check
                        // for an empty path. A save that fails or is declined leaves the flag set,
                        // and the project stays open as for Cancel.
                        if ((clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath != null))
                        {
                                 mnuFileSaveClick();   
                               // btgTransparentMode is reset after the save attempt, whether or
                               // not the save cleared the flag.
                               clsGlobalVariables.btgTransparentMode = 0;                   
                        }
                        if (clsGlobalVariables.blnSaveFlage)
                        {
                            Program.frmMain.tlbSavebtn.Enabled = true;
                            return false;
                        }
                        break;
                    case DialogResult.No:
                        break;
                    case DialogResult.Cancel:
                        Program.frmMain.tlbSavebtn.Enabled = true;
                        return false;
                }
            }
            // Any file reader/writer held by the main form is closed and dropped before the child
            // windows close.
            if (Program.frmMain.OgFileReaderWriter != null)
            {
                Program.frmMain.OgFileReaderWriter.Close();
                Program.frmMain.OgFileReaderWriter=null;
            }
            // The loop repeats until no MDI child remains, closing the active one on each pass.
            while (Program.frmMain.MdiChildren.Length > 0)
            {
                Program.frmMain.ActiveMdiChild.Close();
                
            }
            // Once the windows are gone, the project menus are hidden and a fresh clsAppdata with
            // default settings replaces the project. The unsaved flag is then cleared and the
            // title reset.
            MainMenuEnable(false);
            clsGlobalVariables.ogAppdata = new clsAppdata();
            clsGlobalVariables.ogAppdata.omAllConfigParameters.DefaultSettings();
            clsGlobalVariables.blnSaveFlage = false;
            Program.frmMain.Text = ResrcF.GetString("Lynx Gateway");
            return true;
        }
        #endregion

        #region mnuDeviceFinderClick
        /// <summary>
        /// This function will open the device finder.
        /// </summary>
        public static void mnuDeviceFinderClick()
        {
            clsDownloadOpration.OpenFinderExecutable();
        }

         #endregion

        #region IsAlphaNumaricData
        /// <summary>
        /// This function will consider the alphanumaric datatype and backspace(8)
        /// </summary>
        public static bool IsAlphaNumaricData(KeyPressEventArgs e)
        {
            // This is the same test as IsValidPassword without the underscore: ASCII letters,
            // digits and backspace.
            if (((byte)e.KeyChar >= 48 & (byte)e.KeyChar <= 57) | ((byte)e.KeyChar >= 65 & (byte)e.KeyChar <= 90) | ((byte)e.KeyChar >= 97 & (byte)e.KeyChar <= 122) | (byte)e.KeyChar == 8)
            {
                return true;                
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region IsNumaricData
        /// <summary>
        /// This function will consider the numaric datatype and backspace(8)
        /// </summary>
        public static bool IsNumaricData(KeyPressEventArgs e)
        {

            // Only ASCII digits 0-9 and backspace pass; signs, decimal points and spaces are
            // refused.
            if (((byte)e.KeyChar >= 48 & (byte)e.KeyChar <= 57) | (byte)e.KeyChar == 8)
            {
                return true;
            }
            else
            {
                return false;
            }
           
        }
        #endregion

        #region IsValidMACAddress
        /// <summary>
        /// This function will consider the 0-F datatype and backspace(8)
        /// </summary>
        public static bool IsValidMACAddress(KeyPressEventArgs e)
        {
            // Accepts hexadecimal digits in either case (A-F is 65-70, a-f is 97-102) plus
            // backspace. Separators such as ':' or '-' are refused.
            if (((byte)e.KeyChar >= 48 & (byte)e.KeyChar <= 57) | ((byte)e.KeyChar >= 65 & (byte)e.KeyChar <= 70) | ((byte)e.KeyChar >= 97 & (byte)e.KeyChar <= 102) | (byte)e.KeyChar == 8)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region IsValidIPAddress
        /// <summary>
        /// This function will consider the Numaric datatype and backspace(8) for ip address field
        /// </summary>
        public static bool IsValidIPAddress(KeyPressEventArgs e)
        {
            // Accepts digits and backspace only, so the dot between octets is refused. The test is
            // the same as IsNumaricData.
            if (((byte)e.KeyChar >= 48 & (byte)e.KeyChar <= 57) | (byte)e.KeyChar == 8)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region IsValidNumber
        /// <summary>
        /// This function will consider the Numaric datatype and backspace(8) for com1 com2 Doctordate....fields
        /// </summary>
        public static bool IsValidNumber(KeyPressEventArgs e)
        {
            // The test is identical to IsNumaricData and IsValidIPAddress.
            if (((byte)e.KeyChar >= 48 & (byte)e.KeyChar <= 57) | (byte)e.KeyChar == 8)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Thsi function used to check the both file are same from device and from opened file.
        /// </summary>
        public static bool IsDeviceConfigIsSame(List<byte> lmConfigData)
        {
            // Fields are checked in list order, and the first mismatch is shown in a message box
            // and ends the check with false. The list must hold at least 27 bytes, through the
            // last password byte at 26. Project codes, variants and modes are strings parsed as
            // decimal bytes, so "03" matches device byte 3.
            if (lmConfigData[FIRMWARE_CODE] != Convert.ToByte(clsGlobalVariables.ogAppdata.omProductInfo.FirmwareCode))
            {
                MessageBox.Show("Firmware code mismatch", clsGlobalVariables.GATEWAY_SOFT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            string strvFirmwareVersion = "";
            // Each of the three bytes is taken as one character code, and the resulting
            // three-character string is compared as text with the project's version. The two
            // driver versions below are built the same way.
            for (byte btmIndex = 0; btmIndex <= 2; btmIndex++)
            {
                strvFirmwareVersion += Convert.ToChar(lmConfigData[FIRMWARE_VER_BYTE + btmIndex]);
            }
            if (strvFirmwareVersion != clsGlobalVariables.ogAppdata.omProductInfo.FirwareVersion)
            {
                MessageBox.Show("Firmware version mismatch", clsGlobalVariables.GATEWAY_SOFT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (lmConfigData[DRIVER1_PROTO_CODE].ToString() != Convert.ToByte(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolCode).ToString())
            {
                MessageBox.Show("Driver1 protocol code mismatch", clsGlobalVariables.GATEWAY_SOFT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (lmConfigData[DRIVER1_PROTO_VARIENTS].ToString() != Convert.ToByte(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolVarients).ToString())
            {
                MessageBox.Show("Driver1 protocol varients mismatch", clsGlobalVariables.GATEWAY_SOFT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (lmConfigData[DRIVER1_PROTO_MODE].ToString() != Convert.ToByte(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolMode).ToString())
            {
                MessageBox.Show("Driver1 Protocol Mode mismatch", clsGlobalVariables.GATEWAY_SOFT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            string strvDriver1Version = "";
            for (byte btmIndex = 0; btmIndex <= 2; btmIndex++)
            {
                strvDriver1Version += Convert.ToChar(lmConfigData[DRIVER1_VERSION + btmIndex]).ToString();
            }
            if (strvDriver1Version != clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Version)
            {
                MessageBox.Show("Driver1 Version mismatch", clsGlobalVariables.GATEWAY_SOFT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (lmConfigData[DRIVER2_PROTO_CODE].ToString() != Convert.ToByte(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ProtocolCode).ToString())
            {
                MessageBox.Show("Driver2 protocol code mismatch", clsGlobalVariables.GATEWAY_SOFT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (lmConfigData[DRIVER2_PROTO_VARIENTS].ToString() != Convert.ToByte(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ProtocolVarients).ToString())
            {
                MessageBox.Show("Driver2 protocol varients mismatch", clsGlobalVariables.GATEWAY_SOFT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (lmConfigData[DRIVER2_PROTO_MODE].ToString() != Convert.ToByte(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ProtocolMode).ToString())
            {
                MessageBox.Show("Driver2 Protocol Mode mismatch", clsGlobalVariables.GATEWAY_SOFT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            string strvDriver2Varsion = "";
            for (byte btmIndex = 0; btmIndex <= 2; btmIndex++)
            {
                strvDriver2Varsion += Convert.ToChar(lmConfigData[DRIVER2_VER_VERSION + btmIndex]).ToString();
            }
            if (strvDriver2Varsion != clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Version)
            {
                MessageBox.Show("Driver2 Version mismatch", clsGlobalVariables.GATEWAY_SOFT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Only after every field matches are the ten password bytes at offsets 17 to 26 copied
            // into btmWebPassword. They overwrite the password held in the loaded project.
            for (byte btmIndex = 0; btmIndex <= 9; btmIndex++) //Read Password
            {
                clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omFWGenSettings.btmWebPassword[btmIndex] = lmConfigData[(ushort)(PASSWORD + btmIndex)];
            }
            return true;
        }

        /// <summary>
        /// Visible and Enabled are set together, so the project commands are either shown and
        /// usable or fully hidden. mnuFileCloseClick calls this with false.
        /// </summary>
        public static void MainMenuEnable(bool blnmEnable)
        {
            Program.frmMain.mnuFileProjectConfig.Visible = blnmEnable;
            Program.frmMain.mnuFileSave.Visible = blnmEnable;
            Program.frmMain.mnuFileSaveAs.Visible = blnmEnable;
            Program.frmMain.toolStripSeparator1.Visible = blnmEnable;
            Program.frmMain.mnuFileProjectConfig.Enabled = blnmEnable;
            Program.frmMain.mnuFileSave.Enabled = blnmEnable;
            Program.frmMain.mnuFileSaveAs.Enabled = blnmEnable;
            Program.frmMain.toolStripSeparator1.Enabled = blnmEnable;

        }

        #region SetBackColorOfNode
       /// <summary>
        /// This function will assign the backcored to node.
       /// </summary>
        public static void SetBackColorOfNode(TreeView BaseTree)
        {
            // Only four levels are walked: the roots and three levels below them. Deeper nodes
            // keep their colour and font, and each reset node gets its own new Font object.
            foreach (TreeNode SecondNode in BaseTree.Nodes)
            {
                foreach (TreeNode ThirdNode in SecondNode.Nodes)
                {
                    foreach (TreeNode FourthNode in ThirdNode.Nodes)
                    {
                        foreach (TreeNode FifthNode in FourthNode.Nodes)
                        {
                            FifthNode.BackColor = Color.White;
                            FifthNode.NodeFont = new Font("Microsoft Sans Serif", FONT_DEFAULT_VALUE, FontStyle.Regular);
                        }
                        FourthNode.BackColor = Color.White;
                        FourthNode.NodeFont = new Font("Microsoft Sans Serif", FONT_DEFAULT_VALUE, FontStyle.Regular);
                    }
                    ThirdNode.BackColor = Color.White;
                    ThirdNode.NodeFont = new Font("Microsoft Sans Serif", FONT_DEFAULT_VALUE, FontStyle.Regular);
                }
                SecondNode.BackColor = Color.White;
                SecondNode.NodeFont = new Font("Microsoft Sans Serif", FONT_DEFAULT_VALUE, FontStyle.Regular);
            }
        }
        #endregion

        public static bool IsMasterMasterMode()
        {
            // Returns true only when both drivers' modes are "01" or "03". The text must match
            // exactly, so "1" or "3" do not count.
            if ((clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolMode == "01" |
                clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolMode == "03") &
                (clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ProtocolMode == "01" |
                clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ProtocolMode == "03"))
            {
                return true;
            }
            return false;
        }
       #region UnicodeValidation
        /// <summary>
        /// Removes the unicodes they surfaced when pasting data copied from Microsoft word document.
        /// </summary>
        public static string UnicodeValidation(string strvFileName)
         {
            try
            {
                UInt16 intMaxFileNameLength;
                string strValidText="";
                // Keeps characters with a code of 0xFF or below and drops the rest, so "a",
                // U+2019, "b" becomes "ab". For an empty string the bound is 0 - 1 = -1 as an int,
                // so the loop does not run and "" is returned. A null input, or one longer than
                // 65535 characters, throws inside the try and also gives "".
                intMaxFileNameLength = Convert.ToUInt16(strvFileName.Length);
                uint intUnicodeValue = 0;
                for (UInt16 intFileNameIndex = 0; intFileNameIndex <= intMaxFileNameLength - 1; intFileNameIndex++)
                {
                    intUnicodeValue = Convert.ToUInt32(strvFileName[intFileNameIndex]);
                    if (intUnicodeValue <= 0x00ff)
                    {
                        strValidText = strValidText + strvFileName[intFileNameIndex];
                    }
                }
                return strValidText;
            }
            catch (Exception)
            {
                return "";
            }
        }
        #endregion

        #region allowNumberOnly
        public static string allowNumberOnly(string strmInputText)
        {
            try
            {
                // Nothing is stripped: the whole input is returned only if every character is '0'
                // to '9', and otherwise the result is "". So "12a" gives "", an empty string is
                // returned as is, and null ends in the catch with "".
                for (int intmIndex = 0; intmIndex < strmInputText.Length; intmIndex++)
                {
                    if (strmInputText[intmIndex] > '9' || strmInputText[intmIndex] < '0')
                    {
                        return "";
                    }
                }
                return strmInputText;
            }
            catch (Exception)
            {
                return "";
            }
        }
        #endregion

        public static bool ValidateFilesBeforeMergingForLynxPlus(string strmFirmwareFilename, string strmDriver1FileName, string strmDriver2FileName)
        {
            byte[] btmFileBytes=null;
            byte[] btmDriver1FileBytes =null;
            byte[] btmDriver2FileBytes=null;
            // The firmware file is required and must have btgTivaHW_Low at
            // btgFirmwareHWByteLocation and btgTivaHW_High right after it. Any failed check
            // returns false without a message.
            if(File.Exists(strmFirmwareFilename))
            {
                btmFileBytes = File.ReadAllBytes(strmFirmwareFilename);
                if (btmFileBytes[clsGlobalVariables.btgFirmwareHWByteLocation] != clsGlobalVariables.btgTivaHW_Low)
                {
                    return false;
                }
                if (btmFileBytes[clsGlobalVariables.btgFirmwareHWByteLocation+1] != clsGlobalVariables.btgTivaHW_High)
                {
                    return false;
                }               
            }
            else
            {
                return false;
            }
            // An empty driver file name skips that driver. A named driver file must exist and
            // carry the same two bytes at btgDriverHWByteLocation, and driver 2 below follows the
            // same rule.
            if (strmDriver1FileName != "")
            {
                if(File.Exists(strmDriver1FileName))
                {
                    btmDriver1FileBytes = File.ReadAllBytes(strmDriver1FileName);
                    if (btmDriver1FileBytes[clsGlobalVariables.btgDriverHWByteLocation] != clsGlobalVariables.btgTivaHW_Low)
                    {
                        return false;
                    }
                    if (btmDriver1FileBytes[clsGlobalVariables.btgDriverHWByteLocation + 1] != clsGlobalVariables.btgTivaHW_High)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            if (strmDriver2FileName != "")
            {
                if (File.Exists(strmDriver2FileName))
                {
                    btmDriver2FileBytes = File.ReadAllBytes(strmDriver2FileName);
                    if (btmDriver2FileBytes[clsGlobalVariables.btgDriverHWByteLocation] != clsGlobalVariables.btgTivaHW_Low)
                    {
                        return false;
                    }
                    if (btmDriver2FileBytes[clsGlobalVariables.btgDriverHWByteLocation + 1] != clsGlobalVariables.btgTivaHW_High)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }            
            return true;
        }

        public static bool ValidateFilesBeforeMergingForLynx(string strmFirmwareFilename, string strmDriver1FileName, string strmDriver2FileName)
        {
            byte[] btmFileBytes = null;
            byte[] btmDriver1FileBytes = null;
            byte[] btmDriver2FileBytes = null;
            // This check has the same structure as the Lynx Plus one. The difference is that both
            // hardware bytes, in the firmware and in any named driver file, must equal the single
            // value btgStellarisHW_Byte.
            if (File.Exists(strmFirmwareFilename))
            {
                btmFileBytes = File.ReadAllBytes(strmFirmwareFilename);
                if (btmFileBytes[clsGlobalVariables.btgFirmwareHWByteLocation] != clsGlobalVariables.btgStellarisHW_Byte)
                {
                    return false;
                }
                if (btmFileBytes[clsGlobalVariables.btgFirmwareHWByteLocation + 1] != clsGlobalVariables.btgStellarisHW_Byte)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            if (strmDriver1FileName != "")
            {
                if (File.Exists(strmDriver1FileName))
                {
                    btmDriver1FileBytes = File.ReadAllBytes(strmDriver1FileName);
                    if (btmDriver1FileBytes[clsGlobalVariables.btgDriverHWByteLocation] != clsGlobalVariables.btgStellarisHW_Byte)
                    {
                        return false;
                    }
                    if (btmDriver1FileBytes[clsGlobalVariables.btgDriverHWByteLocation + 1] != clsGlobalVariables.btgStellarisHW_Byte)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            if (strmDriver2FileName != "")
            {
                if (File.Exists(strmDriver2FileName))
                {
                    btmDriver2FileBytes = File.ReadAllBytes(strmDriver2FileName);
                    if (btmDriver2FileBytes[clsGlobalVariables.btgDriverHWByteLocation] != clsGlobalVariables.btgStellarisHW_Byte)
                    {
                        return false;
                    }
                    if (btmDriver2FileBytes[clsGlobalVariables.btgDriverHWByteLocation + 1] != clsGlobalVariables.btgStellarisHW_Byte)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
    }
}
