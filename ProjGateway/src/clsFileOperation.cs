/*
 * Static file helpers for building a firmware image. MergeDriverFiles checks a firmware file and
 * up to two driver files: it finds a marker and version block inside each and requires the file
 * name to contain a string built from that block. It then writes an image of
 * clsGlobalVariables.FW_FILE_SIZE bytes filled with 0xFF, places each file at a hex load address
 * read from the config file's ADDRESS section, and appends a checksum byte. Failures show a
 * resource-string message box and return false. The other members copy, delete, read and pad
 * files, while ResrcF and the validation arrays serve the merge.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Resources;

namespace ProjGateway
{
    static class clsFileOperation
    {
        #region Merge Binary Files
        
        /// <summary>
        /// An empty driver name skips that driver. A null name reaches File.Exists, which returns
        /// false for null, so it fails the check. The firmware file is always checked.
        /// </summary>
        public static bool MergeDriverFiles(string strmFirmwareFilename, string strmDriver1FileName, string strmDriver2FileName)
        {

            // One flag carries each stage's result: it is 1 after a match and reset to 0 before
            // each driver search, so every file that is checked must match on its own.
            byte btvRetFirmware = 0;
            byte[] btArrFirmware = null;
            byte[] btArrDriver1 = null;
            byte[] btArrDriver2 = null;
            string strDvr1Ver = null;
            string strDvr2Ver = null;
            string strFwVer = null;
            string strm1Ver = null;
            string strm2Ver = null;
            string strm3Ver = null;
            string SoftVer = null;
            // X.Ver ; Firmware Version
            if (File.Exists(strmFirmwareFilename))
            {
                btArrFirmware = File.ReadAllBytes(strmFirmwareFilename);

                // The check reads up to i + 18, so the search stops 18 bytes before the end of the
                // file, and a marker found later than that is not taken.
                for (int i = 0; i < (btArrFirmware.Length - 18); i++)
                {
                    // Only the six marker bytes at i to i + 5 are compared; byte i + 6 is not
                    // checked, and byte i + 7 must be the character V.
                    if (btArrFirmware[i] == FirmwareValidationByte[0] && btArrFirmware[i + 1] == FirmwareValidationByte[1] && btArrFirmware[i + 2] == FirmwareValidationByte[2] && btArrFirmware[i + 3] == FirmwareValidationByte[3]  && btArrFirmware[i + 4] == FirmwareValidationByte[4]  && btArrFirmware[i + 5] == FirmwareValidationByte[5] )
                    {
                        if (Convert.ToChar(btArrFirmware[i + 7]) == 'V')
                        {
                            // Bytes i + 8 to i + 10 become a three-character version string, each
                            // byte taken as the character with that code.
                            strFwVer = Convert.ToChar(btArrFirmware[i + 8]).ToString();
                            strFwVer = strFwVer + Convert.ToChar(btArrFirmware[i + 9]).ToString();
                            strFwVer = strFwVer + Convert.ToChar(btArrFirmware[i + 10]).ToString();

                            // This holds only the two-digit hex form of byte 15 of the current
                            // candidate.
                            SoftVer = Convert.ToString(btArrFirmware[i + 15], 16).PadLeft(2, '0');

                            // The expected name part is char(i + 17), hex(i + 18), hex(i + 15) and
                            // the version, joined by dashes. For example, bytes 'A', 0x03 and 0x1B
                            // with version "102" give "A-03-1b-102". Convert.ToString with base 16
                            // writes lowercase, so the file name must too.
                            strm1Ver = Convert.ToChar(btArrFirmware[i + 17]).ToString() + "-";
                            strm1Ver += Convert.ToString(btArrFirmware[i + 18], 16).PadLeft(2, '0') + "-" + SoftVer + "-" + strFwVer;

                            // string.Contains is ordinal and case-sensitive, and the match may sit
                            // anywhere in the full path, folder names included.
                            if (strmFirmwareFilename.Contains(strm1Ver))
                            {
                                btvRetFirmware = 1;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                btvRetFirmware = 0;
            }
            // A missing file and a file with no matching block lead to the same message.
            if (btvRetFirmware == 0)
            {
                MessageBox.Show(ResrcF.GetString("msgFirmFileInvalid"),ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            else
            {
                //Check ValiD Driver1 File or Not
                if (strmDriver1FileName != "")
                {
                    if (File.Exists(strmDriver1FileName))
                    {
                        btvRetFirmware = 0;
                        btArrDriver1 = File.ReadAllBytes(strmDriver1FileName);

                        // The check reads up to i + 19, so the search stops 19 bytes before the end.
                        for (int i = 0; i < (btArrDriver1.Length - 19); i++)
                        {
                            if (btArrDriver1[i] == Driver1ValidationByte[0] && btArrDriver1[i + 1] == Driver1ValidationByte[1] && btArrDriver1[i + 2] == Driver1ValidationByte[2] && btArrDriver1[i + 3] == Driver1ValidationByte[3] && btArrDriver1[i + 4] == Driver1ValidationByte[4] && btArrDriver1[i + 5] == Driver1ValidationByte[5])
                            {
                                if (Convert.ToChar(btArrDriver1[i + 7]) == 'V')
                                {
                                    strDvr1Ver = Convert.ToChar(btArrDriver1[i + 8]).ToString();
                                    strDvr1Ver = strDvr1Ver + Convert.ToChar(btArrDriver1[i + 9]).ToString();
                                    strDvr1Ver = strDvr1Ver + Convert.ToChar(btArrDriver1[i + 10]).ToString();

                                    // Driver names use three hex bytes instead: bytes 0x01, 0x2A
                                    // and 0x00 with version "110" give "01-2a-00-110".
                                    strm2Ver = Convert.ToString(btArrDriver1[i + 17], 16).PadLeft(2, '0') + "-";
                                    strm2Ver = strm2Ver + Convert.ToString(btArrDriver1[i + 18], 16).PadLeft(2, '0') + "-";
                                    strm2Ver = strm2Ver + Convert.ToString(btArrDriver1[i + 19], 16).PadLeft(2, '0') + "-" + strDvr1Ver;

                                    if (strmDriver1FileName.Contains(strm2Ver))
                                    {
                                        btvRetFirmware = 1;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        btvRetFirmware = 0;
                    }
                }
                // When driver 1 was skipped, the flag is still 1 from the firmware check, so only
                // a driver 1 that was actually checked can fail here.
                if (btvRetFirmware == 0)
                {
                    MessageBox.Show(ResrcF.GetString("msgFirmFileInvalid"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                if (strmDriver2FileName != "")
                {
                    //Check Valid Driver2 FIle or Not
                    if (File.Exists(strmDriver2FileName))
                    {
                        btvRetFirmware = 0;
                        btArrDriver2 = ReadFile(strmDriver2FileName);
                        for (int i = 0; i < (btArrDriver2.Length - 19); i++)
                        {
                            if (btArrDriver2[i] == Driver2ValidationByte[0] && btArrDriver2[i + 1] == Driver2ValidationByte[1] && btArrDriver2[i + 2] == Driver2ValidationByte[2] && btArrDriver2[i + 3] == Driver2ValidationByte[3] && btArrDriver2[i + 4] == Driver2ValidationByte[4] && btArrDriver2[i + 5] == Driver2ValidationByte[5])
                            {
                                if (Convert.ToChar(btArrDriver2[i + 7]) == 'V')
                                {
                                    strDvr2Ver = Convert.ToChar(btArrDriver2[i + 8]).ToString();
                                    strDvr2Ver = strDvr2Ver + Convert.ToChar(btArrDriver2[i + 9]).ToString();
                                    strDvr2Ver = strDvr2Ver + Convert.ToChar(btArrDriver2[i + 10]).ToString();

                                    // As for driver 1: hex(+17)-hex(+18)-hex(+19)- followed by the
                                    // version characters.
                                    strm3Ver = Convert.ToString(btArrDriver2[i + 17], 16).PadLeft(2, '0') + "-";
                                    strm3Ver += Convert.ToString(btArrDriver2[i + 18], 16).PadLeft(2, '0') + "-";
                                    strm3Ver = strm3Ver + Convert.ToString(btArrDriver2[i + 19], 16).PadLeft(2, '0') + "-" + strDvr2Ver;

                                    if (strmDriver2FileName.Contains(strm3Ver))
                                    {
                                        btvRetFirmware = 1;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        btvRetFirmware = 0;
                    }
                }
                if (btvRetFirmware == 0)
                {
                    MessageBox.Show(ResrcF.GetString("msgFirmFileInvalid"),ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                // FileMode.Create replaces any existing image. Every byte is first set to 0xFF, so
                // gaps between the placed files stay 0xFF.
                FileStream fs = new FileStream(clsGlobalVariables.strgFirmwareFile, FileMode.Create, FileAccess.ReadWrite);
                try
                {
                    for (ulong i = 0; i < clsGlobalVariables.FW_FILE_SIZE; i++)
                    {
                        fs.WriteByte(0xFF);
                    }
                    fs.Flush();
                    string strmAddress = null;
                    int igFirJavaAddrss = 0;

                    int igFirEndAddrss = 0;


                    clsUpdateLanguage UpdateLanuage=new clsUpdateLanguage();
                    // Each load address is a file offset into the image, read from the ADDRESS
                    // section under the keys Firware, Driver1 and Driver2.
                    strmAddress = UpdateLanuage.INIRead(clsGlobalVariables.strgConfigFile, "ADDRESS", "Firware", "");


                    // Load addresses are hex strings in the ADDRESS section of the config file. An
                    // empty or non-hex entry makes Convert.ToInt32 throw, and the finally below
                    // closes the output file.
                    igFirJavaAddrss = Convert.ToInt32(strmAddress, 16);
                    // End addresses are exclusive: the firmware covers start up to, but not
                    // including, start + length.
                    igFirEndAddrss = igFirJavaAddrss + btArrFirmware.Length;
                    fs.Position = igFirJavaAddrss;
                    fs.Write(btArrFirmware, 0, btArrFirmware.Length);

                    string strmDvr1Add = null;
                    int igDvr1Addrss = 0;
                    int igDvr1EndAddrss = igFirEndAddrss;
                    if (strmDriver1FileName != "")
                    {
                        strmDvr1Add = UpdateLanuage.INIRead(clsGlobalVariables.strgConfigFile, "ADDRESS", "Driver1", "");

                        igDvr1Addrss = Convert.ToInt32(strmDvr1Add, 16);
                        // Example: firmware at 0x1000 with 0x800 bytes ends at 0x1800, so a driver
                        // 1 address of 0x1800 passes and 0x17FF is rejected.
                        igDvr1EndAddrss = igDvr1Addrss + btArrDriver1.Length;

                        // Regions must appear in the order firmware, driver 1, driver 2, and must not
                        // overlap. When driver 1 is absent its end stays the firmware end, so driver 2
                        // is checked against the firmware.
                        if (igFirEndAddrss > igDvr1Addrss)
                        {
                            // Returning here leaves the output file on disk, padded and with the
                            // firmware already written; the finally block closes it.
                            MessageBox.Show(ResrcF.GetString("msgFileExceed"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        fs.Position = igDvr1Addrss;
                        fs.Write(btArrDriver1, 0, btArrDriver1.Length);
                    }

                    string strmDvr2Add = null;
                    int igDvr2Addrss = 0;
                    int igDvr2EndAddrss = 0;

                    if (strmDriver2FileName != "")
                    {
                        strmDvr2Add = UpdateLanuage.INIRead(clsGlobalVariables.strgConfigFile, "ADDRESS", "Driver2", "");

                        igDvr2Addrss = Convert.ToInt32(strmDvr2Add, 16);
                        igDvr2EndAddrss = igDvr2Addrss + btArrDriver2.Length;
                        // Driver 2 must start at or after the end of driver 1, or after the end of
                        // the firmware when driver 1 was skipped.
                        if (igDvr1EndAddrss > igDvr2Addrss)
                        {
                            MessageBox.Show(ResrcF.GetString("msgFileExceed"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }

                        // The driver 2 end address is checked against the image size, so no write
                        // runs past 234494.
                        if (igDvr2EndAddrss > clsGlobalVariables.FW_FILE_SIZE)
                        {
                            MessageBox.Show(ResrcF.GetString("msgFileExceed"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        fs.Position = igDvr2Addrss;
                        fs.Write(btArrDriver2, 0, btArrDriver2.Length);
                    }

                    byte btChecksum = 0;
                    // The stream is closed before the checksum so the whole image is on disk when
                    // CalculateChecksum gets its path. The byte is appended only after the sum is
                    // taken, so it is not part of its own sum.
                    fs.Close(); //Close created file 
                    fs.Dispose();

                    btChecksum = clsGeneralFunction.CalculateChecksum(clsGlobalVariables.strgFirmwareFile);
                    fs = new FileStream(clsGlobalVariables.strgFirmwareFile, FileMode.Open, FileAccess.ReadWrite);
                    // Positioning at Length makes the checksum the last byte of the file, just
                    // past the padded image when no write ran beyond it.
                    fs.Position = fs.Length;
                    fs.WriteByte(btChecksum);

                    fs.Close();
                    fs.Dispose();

                    return true; //Returning true i file is created
                }
                finally
                {
                    // The stream is closed on every exit, an early return or an exception included, so
                    // the image file is not left open.
                    fs.Close();
                }


            }
        }

        /// <summary>
        /// Reads a whole file into one array sized from the stream length taken once at open.
        /// </summary>
        public static byte[] ReadFile(string filePath)
        {
            //Open the stream and read it back.
            FileStream objFileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            byte[] btArrFileData;

            try
            {

                //Read a byte array from the file.  Length is the file length
                int iBytes = (int)objFileStream.Length;
                btArrFileData= new Byte[iBytes];
                int iBytesRead;
                int iNumBytes = 0;
                // Read may return fewer bytes than asked, so the loop keeps filling the rest of
                // the buffer until Read returns 0. Once the buffer is full, the requested count is
                // 0 and so is the result.
                while ((iBytesRead = objFileStream.Read(btArrFileData, iNumBytes, iBytes - iNumBytes)) > 0)
                    iNumBytes += iBytesRead;

            }
            finally
            {
                objFileStream.Close();
                objFileStream.Dispose();
            }
            return btArrFileData;
        }
        #endregion

        #region Copy and Delete File
        /// <summary>
        /// Copy source file in destination 
        /// </summary>
        /// <param name="strvSourchFilePath">Source File With Full Path</param>
        /// <param name="strvNewFilePath">Destination File With Full Path</param>
        public static void CopyFile(string strvSourchFilePath, string strvNewFilePath)
        {

            // File.Copy without the overwrite flag throws when the target exists, so an existing
            // target is deleted first.
            if (File.Exists(strvNewFilePath))
            {
                File.Delete(strvNewFilePath);
            }

            File.Copy(strvSourchFilePath, strvNewFilePath);
        }

        /// <summary>
        ///  Delete file from directory if Exist
        /// </summary>
        /// <param name="strvFilePath">File with full path </param>
        public static void DeleteFile(string strvFilePath)
        {
            if (File.Exists(strvFilePath))
            {
                File.Delete(strvFilePath);
            }
        }
        #endregion

        #region Make Binary File

        /// <summary>
        /// Writes lmData and then pads with 0xFF up to FILE_SIZE bytes: 10 data bytes and a
        /// FILE_SIZE of 16 give six 0xFF bytes. Data at or beyond FILE_SIZE is written whole, with
        /// no padding and nothing cut. The method returns true whenever it completes, and errors
        /// surface as exceptions.
        /// </summary>
        public static bool MakeBinaryFile(List<byte> lmData, string strmFileName, UInt32 FILE_SIZE)
        {
            FileStream objFileStream = new FileStream(strmFileName, FileMode.Create, FileAccess.ReadWrite);
            objFileStream.Write(lmData.ToArray(), 0, lmData.Count);
            for (ulong lngLoopCnt = Convert.ToUInt32(lmData.Count); lngLoopCnt < FILE_SIZE; lngLoopCnt++)
            {

                objFileStream.WriteByte(0xFF);
            }

            objFileStream.Close();

            return true;


        }

        /// <summary>
        /// Resource for resource file
        /// </summary>
        static ResourceManager ResrcF = new ResourceManager("ProjGateway.Strings", typeof(frmMain).Assembly);

        /// <summary>
        /// FirmwareValidationByte
        /// </summary>
        public static byte[] FirmwareValidationByte =   {0x97, 0x9A, 0x93, 0x7D, 0x96, 0xA7};

        /// <summary>
        /// Driver1ValidationByte
        /// </summary>
        public static byte[] Driver1ValidationByte = {0x97, 0x94, 0xA2, 0xA6, 0x81, 0xA3};

        /// <summary>
        /// Driver2ValidationByte
        /// </summary>
        public static byte[] Driver2ValidationByte = {0x97, 0x94, 0xA2, 0xA6, 0x82, 0x95};
        #endregion
    }
}
