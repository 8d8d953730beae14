/*
 * Saves and loads the gateway's project file as a flat binary stream of tagged records, using the
 * shared clsGlobalVariables.ogAppdata both as the source when saving and as the target when
 * loading. WriteProjectFile asks each part of ogAppdata for its bytes and writes them back to back
 * in a fixed order. ReadProjectFile replaces ogAppdata with a fresh object and walks the file
 * record by record, choosing the record kind from the high nibble of each tag byte. Text records
 * go through a property index to the Upd helpers, which set one field each; mapping and
 * driver-settings records are copied as raw byte lists. Both methods share the FileStream held in
 * Program.frmMain.OgFileReaderWriter: each closes any previous stream, opens a new one, and leaves
 * it open on success or closes and clears it on failure.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
namespace ProjGateway
{
    #region Namespaces


    #endregion

    #region Class Captions


    #endregion

    #region Internal and External class specifications
    /// <summary>
    /// Holds no state of its own; everything it reads and writes lives in
    /// clsGlobalVariables.ogAppdata and on Program.frmMain.
    /// </summary>
    internal static class clsProjFileHandaling
    {
        #region GlobalDeclarations
        ////////************ENUM DECLARATIONS**********/////////
        public enum enmObjectType : byte
        {
            /// <summary>
            /// The values are multiples of 16, so each one fills only the high nibble of a tag
            /// byte, and ReadProjectFile masks a tag with 0xF0 before comparing it. FILE_SIZE and
            /// VERSION have no case in the reader, so a record with either tag is skipped one byte
            /// at a time.
            /// </summary>
            FILE_SIZE = 0,
            VERSION = 16,
            PROJECT_INFO = 32,
            PRODUCT_INFO = 48,
            PROTOCOL_INFO = 64,
            MAPPING_INFO = 80,
            MAC_IP_INFO = 96,
            DIRVER_SETTINGS = 112
        }
        #endregion

        #region Methods

        #region Write Project File
        /// <summary>
        /// Returns true once every block has been written and flushed, and false after showing the
        /// exception. The file at ProjectPath plus ProjectName plus PROJ_FILE_EXTENSION is always
        /// recreated with FileMode.Create, so an existing file of that name is truncated as soon as
        /// it is opened, even if a later step fails.
        /// </summary>
        public static bool WriteProjectFile()
        {
            clsUpdateLanguage omUlan = new clsUpdateLanguage();
            string strProjFileName = ""; byte[] btnBlock;
            List<byte> lstbtBlock;
            

            try
            {
                //getting/creating the project file in binary wiritng mode

                if (Program.frmMain.OgFileReaderWriter == null)
                {
                    //creating new project
                    strProjFileName = System.IO.Path.Combine(clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath, clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName + clsGlobalVariables.PROJ_FILE_EXTENSION);
                    // FileShare.Read lets other readers open the file while this stream holds it,
                    // but no other writer.
                    Program.frmMain.OgFileReaderWriter = new FileStream(strProjFileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
                }
                else
                {
                    // The earlier stream was opened with FileShare.Read, so it must be closed
                    // first; opening the same path again for ReadWrite while it is still open
                    // would fail with a sharing violation.
                    Program.frmMain.OgFileReaderWriter.Close();
                    Program.frmMain.OgFileReaderWriter = null;

                    strProjFileName = System.IO.Path.Combine(clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath, clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName + clsGlobalVariables.PROJ_FILE_EXTENSION);
                    Program.frmMain.OgFileReaderWriter = new FileStream(strProjFileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
                }

                //----------write project info block to file---------
                btnBlock = null;
                // The returned bytes are copied verbatim, so they have to match what
                // ReadProjectFile parses: a tag byte, a property index, a one-byte length, then
                // that many characters. A null or empty result writes nothing, and the save
                // carries on.
                btnBlock = clsGlobalVariables.ogAppdata.omProjectInfo.GetProjData();
                if (btnBlock != null)
                {
                    if (btnBlock.Length != 0)
                    {
                        for (UInt16 i = 0; i <= btnBlock.Length - 1; i++)
                        {
                            Program.frmMain.OgFileReaderWriter.WriteByte(btnBlock[i]);
                        }
                    }
                }
                //-------write project info block to file done -------//

                //------write product info block to file-------------//
                btnBlock = null;
                // The reader picks each record's handler from its tag and not from its place in
                // the file. Block order therefore matters only when two records set the same
                // field, and then the later one wins.
                btnBlock = clsGlobalVariables.ogAppdata.omProductInfo.GetProductData();
                if (btnBlock != null)
                {
                    if (btnBlock.Length != 0)
                    {
                        for (UInt16 i = 0; i <= btnBlock.Length - 1; i++)
                        {
                            Program.frmMain.OgFileReaderWriter.WriteByte(btnBlock[i]);
                        }
                    }
                }
                //------write product info block to file done---//

                //---------write protocol info block to file------//
                btnBlock = null;
                btnBlock = clsGlobalVariables.ogAppdata.omProtocolInfo.GetProtocolData();
                if (btnBlock != null)
                {
                    if (btnBlock.Length != 0)
                    {
                        for (UInt16 i = 0; i <= btnBlock.Length - 1; i++)
                        {
                            Program.frmMain.OgFileReaderWriter.WriteByte(btnBlock[i]);
                        }
                    }
                }
                //---write protocol info block to file done ------//


                //write Mapping block into the file

                lstbtBlock = new List<byte>();

                // Written verbatim, so the bytes must form MAPPING_INFO records: tag, property
                // index 0, a one-byte count, then the data that ReadProjectFile assigns back to
                // omMPBlockGroup.BlockGroupData. The one-byte count limits each such record to 255
                // data bytes.
                lstbtBlock = clsGlobalVariables.ogAppdata.omMPBlockGroup.BlockGroupData;
                if (lstbtBlock != null)
                {
                    if (lstbtBlock.Count != 0)
                    {
                        for (UInt16 i = 0; i < lstbtBlock.Count; i++)
                        {
                            Program.frmMain.OgFileReaderWriter.WriteByte(lstbtBlock[i]);
                        }
                    }
                }

                //---write mapping info block to file done ------//


                lstbtBlock = new List<byte>();
                // The D1 and D2 block groups are joined and written as one run, and the reader
                // tells them apart by property index 1 and 2. AddRange throws
                // ArgumentNullException if either list is null, which ends the save in the catch
                // below.
                lstbtBlock.AddRange(clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.BlockGroupData);
                lstbtBlock.AddRange(clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.BlockGroupData);

                if (lstbtBlock != null)
                {
                    if (lstbtBlock.Count != 0)
                    {
                        for (UInt16 i = 0; i < lstbtBlock.Count; i++)
                        {
                            Program.frmMain.OgFileReaderWriter.WriteByte(lstbtBlock[i]);
                        }
                    }
                }


                //write MAC address block to the files

                btnBlock = null;
                // On load these records go to UpdAddressInfo, where property index 0 is the MAC
                // address and 1 is the IP address.
                btnBlock = clsGlobalVariables.ogAppdata.omMacAddInfo.GetMacAddressData();
                if (btnBlock != null)
                {
                    if (btnBlock.Length != 0)
                    {
                        for (UInt16 i = 0; i <= btnBlock.Length - 1; i++)
                        {
                            Program.frmMain.OgFileReaderWriter.WriteByte(btnBlock[i]);
                        }
                    }
                }

                //write config list to the file
                lstbtBlock = new List<byte>();
                // The reader expects a DIRVER_SETTINGS tag followed by a two-byte little-endian
                // length rather than the one-byte length of other records, so this block alone can
                // carry more than 255 bytes.
                lstbtBlock = clsGlobalVariables.ogAppdata.omAllConfigParameters.BlockData;

                if (lstbtBlock != null)
                {
                    if (lstbtBlock.Count != 0)
                    {
                        for (UInt16 i = 0; i < lstbtBlock.Count; i++)
                        {
                            Program.frmMain.OgFileReaderWriter.WriteByte(lstbtBlock[i]);
                        }
                    }
                }

                // The stream stays open in Program.frmMain.OgFileReaderWriter after a save, and
                // the next save or load closes it. It is flushed here, so the saved bytes are on
                // disk.
                Program.frmMain.OgFileReaderWriter.Flush();
                // The stream is left open, so the next save or load takes the branch that closes
                // it first.
                return true;


            }
            catch (Exception ex)
            {
                // The truncated, partly written file remains on disk. Clearing the field makes the
                // next save or load take the branch that opens a new stream.
                if (Program.frmMain.OgFileReaderWriter != null)
                {
                    Program.frmMain.OgFileReaderWriter.Close();
                    Program.frmMain.OgFileReaderWriter = null;
                }
                // Two boxes are shown: first the bare message, then the full exception text with
                // its stack trace under GATEWAY_SOFT_CAPTION.
                MessageBox.Show(ex.Message);
                MessageBox.Show("Inside WriteProjectFile" + ex.ToString(), clsGlobalVariables.GATEWAY_SOFT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        #endregion

        #region Read Project File
        /// <summary>
        /// Returns true after reading the whole file, and false after any exception. An empty or
        /// truncated file also returns false, because BinaryReader.ReadByte throws
        /// EndOfStreamException once the stream is exhausted.
        /// </summary>
        public static bool ReadProjectFile(string strmProjectFileName)
        {
            BinaryReader br = null;
            Byte[] btRBlock = new byte[1];
            Byte btType;
            UInt16 u16NoofBytes = 1;

            // ogAppdata is replaced before the try block. After a failure the application
            // therefore holds a new object filled only with the records read before the error, and
            // the project loaded earlier is gone.
            clsGlobalVariables.ogAppdata = new clsAppdata();

            // Defaults are set first, so configuration values exist even when the file has no
            // DIRVER_SETTINGS record; a record that is present overwrites them.
            clsGlobalVariables.ogAppdata.omAllConfigParameters.DefaultSettings();


            try
            {
                //reading the project file in binary reading mode

                if (Program.frmMain.OgFileReaderWriter == null)
                {
                    Program.frmMain.OgFileReaderWriter = new FileStream(strmProjectFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                }
                else
                {
                    Program.frmMain.OgFileReaderWriter.Close();
                    Program.frmMain.OgFileReaderWriter = null;
                    Program.frmMain.OgFileReaderWriter = new FileStream(strmProjectFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                }

                // The reader is never disposed, so the underlying stream stays open in
                // OgFileReaderWriter after a successful load, as WriteProjectFile also leaves it.
                br = new BinaryReader(Program.frmMain.OgFileReaderWriter);

                do
                {
                    // Each pass starts with one tag byte. Its low nibble is discarded by the mask,
                    // so only the high nibble chooses the record kind: for example 0x25 masks to
                    // 0x20, which is PROJECT_INFO.
                    btRBlock[0] = br.ReadByte();

                    btType = Convert.ToByte(btRBlock[0] & 0xF0);
                    // A tag whose high nibble has no case consumes only that one byte, and the
                    // next byte is read as a fresh tag.
                    switch (btType)
                    {
                        case (byte)enmObjectType.PROJECT_INFO:

                            //--read the Neccessary Bytes From the File-------//
                            u16NoofBytes += 2;
                            // u16NoofBytes has just gone from 1 to 3, which gives this array slots
                            // 1 and 2 for the property index and the one-byte text length. Slot 0
                            // stays unused.
                            btRBlock = new byte[u16NoofBytes];
                            for (UInt16 i = 1; i <= (u16NoofBytes - 1); i++)
                            {
                                btRBlock[i] = br.ReadByte();
                            }
                            //--Noted the Neccessary Bytes From the File-------//

                            u16NoofBytes += btRBlock[2];

                            string strvProjectData = "";

                            // Worked example: bytes 0x20 0x00 0x04 followed by four characters
                            // give u16NoofBytes = 3 + 4 = 7. The loop runs i = 3 to 6, reads
                            // exactly four characters, and UpdPrjInfo(0, text) sets ProjectName. A
                            // length of 0 reads nothing and passes an empty string.
                            for (UInt16 i = 3; i <= (u16NoofBytes - 1); i++)
                            {
                                // Each file byte becomes one char with the same code, 0 to 255,
                                // and the one-byte length caps a value at 255 characters.
                                strvProjectData += Convert.ToChar(br.ReadByte());
                            }

                            UpdPrjInfo(btRBlock[1], strvProjectData);

                            break;

                        // Same layout and length arithmetic as PROJECT_INFO; only the target
                        // helper differs.
                        case (byte)enmObjectType.PRODUCT_INFO:

                            //--read the Neccessary Bytes From the File-------//
                            u16NoofBytes += 2;
                            btRBlock = new byte[u16NoofBytes];
                            for (UInt16 i = 1; i <= (u16NoofBytes - 1); i++)
                            {
                                btRBlock[i] = br.ReadByte();
                            }
                            //--Noted the Neccessary Bytes From the File-------//

                            u16NoofBytes += btRBlock[2];

                            string strvProductData = "";

                            for (UInt16 i = 3; i <= (u16NoofBytes - 1); i++)
                            {
                                strvProductData += Convert.ToChar(br.ReadByte());
                            }

                            UpdProductInfo(btRBlock[1], strvProductData);
                            break;

                        // Same layout as PROJECT_INFO, handed to UpdProtocolInfo, which may parse
                        // some values as numbers.
                        case (byte)enmObjectType.PROTOCOL_INFO:

                            //--read the Neccessary Bytes From the File-------//
                            u16NoofBytes += 2;
                            btRBlock = new byte[u16NoofBytes];
                            for (UInt16 i = 1; i <= (u16NoofBytes - 1); i++)
                            {
                                btRBlock[i] = br.ReadByte();
                            }
                            //--Noted the Neccessary Bytes From the File-------//

                            u16NoofBytes += btRBlock[2];

                            string strvProtocolData = "";

                            for (UInt16 i = 3; i <= (u16NoofBytes - 1); i++)
                            {
                                strvProtocolData += Convert.ToChar(br.ReadByte());
                            }

                            UpdProtocolInfo(btRBlock[1], strvProtocolData);

                            break;

                        case (byte)enmObjectType.MAPPING_INFO:

                            // Here the property index is read directly, with no fixed three-byte
                            // prefix. Only indexes 0 to 2 are followed by a count byte and a
                            // payload. Index 3, or any other value, consumes nothing more, so the
                            // following byte is read as a new tag.
                            byte btmPropIdx = br.ReadByte();
                            byte btmNoOfBytes = 0;

                            switch (btmPropIdx)
                            {
                                case 0:
                                    btmNoOfBytes = br.ReadByte();

                                    List<byte> lstbtBlock = new List<byte>();
                                    // The count is one byte, so at most 255 bytes follow. With a
                                    // count of 255 the byte counter stops at 255 and never wraps.
                                    for (byte i = 0; i < btmNoOfBytes; i++)
                                    {
                                        lstbtBlock.Add(br.ReadByte());
                                    }

                                    // Each assignment replaces the whole list, so a second record
                                    // with the same index overwrites the first instead of adding
                                    // to it.
                                    clsGlobalVariables.ogAppdata.omMPBlockGroup.BlockGroupData = lstbtBlock;
                                    break;

                                case 1:
                                    btmNoOfBytes = br.ReadByte();

                                    lstbtBlock = new List<byte>();
                                    for (byte i = 0; i < btmNoOfBytes; i++)
                                    {
                                        lstbtBlock.Add(br.ReadByte());
                                    }

                                    clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.BlockGroupData = lstbtBlock;
                                    break;

                                case 2:
                                    btmNoOfBytes = br.ReadByte();

                                    lstbtBlock = new List<byte>();
                                    for (byte i = 0; i < btmNoOfBytes; i++)
                                    {
                                        lstbtBlock.Add(br.ReadByte());
                                    }

                                    clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.BlockGroupData = lstbtBlock;
                                    break;

                                case 3:
                                    break;
                            }
                            break;

                        // Same layout as PROJECT_INFO, handed to UpdAddressInfo.
                        case (byte)enmObjectType.MAC_IP_INFO:

                            //--read the Neccessary Bytes From the File-------//
                            u16NoofBytes += 2;
                            btRBlock = new byte[u16NoofBytes];
                            for (UInt16 i = 1; i <= (u16NoofBytes - 1); i++)
                            {
                                btRBlock[i] = br.ReadByte();
                            }
                            //--Noted the Neccessary Bytes From the File-------//

                            u16NoofBytes += btRBlock[2];

                            string strvAddressData = "";

                            for (UInt16 i = 3; i <= (u16NoofBytes - 1); i++)
                            {
                                strvAddressData += Convert.ToChar(br.ReadByte());
                            }

                            UpdAddressInfo(btRBlock[1], strvAddressData);
                            break;
                        case (byte)enmObjectType.DIRVER_SETTINGS:
                            UInt16 u16NumofBytes;
                            // The two-byte length is little-endian, low byte first. For example
                            // 0x34 then 0x02 gives 52 + 2 × 256 = 564 payload bytes. Math.Pow
                            // returns a double, which Convert.ToUInt16 turns back into an integer.
                            u16NumofBytes = Convert.ToUInt16((br.ReadByte()) * Math.Pow(256, 0));
                            u16NumofBytes += Convert.ToUInt16((br.ReadByte()) * Math.Pow(256, 1));

                            List<byte> lstbtConfigBlock = new List<byte>();

                            for (UInt16 u16NoOfByteCount = 0; u16NoOfByteCount < u16NumofBytes; u16NoOfByteCount++)
                            {
                                lstbtConfigBlock.Add(br.ReadByte());
                            }    
                            
                            // Replaces the defaults set before the loop with the saved list.
                            clsGlobalVariables.ogAppdata.omAllConfigParameters.BlockData = lstbtConfigBlock;
                               
                            break;

                    }

                    // u16NoofBytes grows within a text record, so it is reset to 1 here. Without
                    // the reset, the next text record would start from the previous total and read
                    // too many bytes.
                    btRBlock = new byte[1];
                    u16NoofBytes = 1;


                } while (br.PeekChar() != -1);


                // Reached when BinaryReader.PeekChar returns -1 at the end of the stream, which
                // means the last record ended exactly at the end of the file.
                return true;
            }
            catch (Exception)
            {
                // The stream is closed and cleared, the message reports a corrupt file whatever
                // the exception was, and the toolbar save button is disabled while ogAppdata holds
                // only a partial load.
                if (Program.frmMain.OgFileReaderWriter != null)
                {
                    Program.frmMain.OgFileReaderWriter.Close();
                    Program.frmMain.OgFileReaderWriter = null;
                }

                MessageBox.Show("File Corrupted and unreadable", "Gateway", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Program.frmMain.tlbSavebtn.Enabled = false;
                return false;
            }
        }
        #endregion
        #region Project file update functions
        //updating Project data
        private static void UpdPrjInfo(byte btmPropInfoNum, string strvProjectData)
        {

            // All values are stored as text, including the date and version fields. Index 8, and
            // any index above 12, has no case and is ignored, leaving that field as the fresh
            // clsAppdata set it.
            switch (btmPropInfoNum)
            {
                case 0:
                    clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName = strvProjectData;
                    break;

                case 1:
                    clsGlobalVariables.ogAppdata.omProjectInfo.ProjectDescription = strvProjectData;
                    break;

                case 2:
                    clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath = strvProjectData;
                    break;

                case 3:
                    clsGlobalVariables.ogAppdata.omProjectInfo.Company = strvProjectData;
                    break;

                case 4:
                    clsGlobalVariables.ogAppdata.omProjectInfo.DesignedBy = strvProjectData;
                    break;

                case 5:
                    clsGlobalVariables.ogAppdata.omProjectInfo.Customer = strvProjectData;
                    break;

                case 6:
                    clsGlobalVariables.ogAppdata.omProjectInfo.Version = strvProjectData;
                    break;

                case 7:
                    clsGlobalVariables.ogAppdata.omProjectInfo.ProjectDate = strvProjectData;
                    break;

                case 9:
                    clsGlobalVariables.ogAppdata.omProjectInfo.AprovedBy = strvProjectData;
                    break;

                case 10:
                    clsGlobalVariables.ogAppdata.omProjectInfo.DocumentNumber = strvProjectData;
                    break;

                case 11:
                    clsGlobalVariables.ogAppdata.omProjectInfo.CurrentVersion = strvProjectData;
                    break;
                case 12:
                    clsGlobalVariables.ogAppdata.omProjectInfo.DeviceType = strvProjectData;
                    break;
            }
        }

        //Updating Product data
        private static void UpdProductInfo(byte btmPropInfoNum, string strvProductData)
        {
            // Index 2 is parsed with Convert.ToByte, so text that is not a whole number from 0 to
            // 255 throws. The exception reaches ReadProjectFile's catch and the load fails as a
            // corrupt file. Indexes above 8 are ignored.
            switch (btmPropInfoNum)
            {
                case 0:
                    clsGlobalVariables.ogAppdata.omProductInfo.ProductName = strvProductData;
                    break;

                case 1:
                    clsGlobalVariables.ogAppdata.omProductInfo.ProductTag = strvProductData;
                    break;

                case 2:
                    clsGlobalVariables.ogAppdata.omProductInfo.ProductIndex = Convert.ToByte(strvProductData);
                    break;

                case 3:
                    clsGlobalVariables.ogAppdata.omProductInfo.FirmwareName = strvProductData;
                    break;

                case 4:
                    clsGlobalVariables.ogAppdata.omProductInfo.FirmwareTag = strvProductData;
                    break;

                case 5:
                    clsGlobalVariables.ogAppdata.omProductInfo.FirmwareCode = strvProductData;
                    break;

                case 6:
                    clsGlobalVariables.ogAppdata.omProductInfo.FirmwareFilePath = strvProductData;
                    break;

                case 7:
                    clsGlobalVariables.ogAppdata.omProductInfo.FirwareVersion = strvProductData;
                    break;

                case 8:
                    clsGlobalVariables.ogAppdata.omProductInfo.BrandingCode = strvProductData;
                    break;
            }
        }

        //Updating Protocol Data
        private static void UpdProtocolInfo(byte btmPropInfoNum, string strvProtocolData)
        {
            // The driver names are also copied into clsGlobalVariables.strgDriver1Name and
            // strgDriver2Name. Indexes 3, 4, 9 and 10 are parsed as Int16 and 12 to 14 as byte;
            // text outside those ranges throws into ReadProjectFile's catch. Indexes above 14 are
            // ignored.
            switch (btmPropInfoNum)
            {
                case 0:
                    clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Name = strvProtocolData;
                    clsGlobalVariables.strgDriver1Name = strvProtocolData;
                    break;

                case 1:
                    clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Tag = strvProtocolData;
                    break;

                case 2:
                    clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1FilePath = strvProtocolData;
                    break;

                case 3:
                    clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1BaseIndex = Convert.ToInt16(strvProtocolData);
                    break;

                case 4:
                    clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ChildIndex = Convert.ToInt16(strvProtocolData);
                    break;

                case 5:
                    clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Version = strvProtocolData;
                    break;

                case 6:
                    clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Name = strvProtocolData;
                    clsGlobalVariables.strgDriver2Name = strvProtocolData;
                    break;

                case 7:
                    clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Tag = strvProtocolData;
                    break;

                case 8:
                    clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2FilePath = strvProtocolData;
                    break;

                case 9:
                    clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2BaseIndex = Convert.ToInt16(strvProtocolData);
                    break;

                case 10:
                    clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ChildIndex = Convert.ToInt16(strvProtocolData);
                    break;

                case 11:
                    clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Version = strvProtocolData;
                    break;

                case 12:
                    clsGlobalVariables.ogAppdata.omProtocolInfo.DownloadMode = Convert.ToByte(strvProtocolData);
                    break;

                case 13:
                    clsGlobalVariables.ogAppdata.omProtocolInfo.BPDMode = Convert.ToByte(strvProtocolData);
                    break;

                case 14:
                    clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode = Convert.ToByte(strvProtocolData);
                    break;
            }
        }

        //Updating addres related settings
        private static void UpdAddressInfo(byte btmPropInfoNum, string strvAddressData)
        {
            // Index 0 sets the MAC address and 1 sets the IP address, both stored exactly as read
            // with no format check. Any other index is ignored.
            switch (btmPropInfoNum)
            {
                case 0:
                    clsGlobalVariables.ogAppdata.omMacAddInfo.MACAddress = strvAddressData;
                    break;

                case 1:
                    clsGlobalVariables.ogAppdata.omMacAddInfo.IPAddress = strvAddressData;
                    break;
            }
        }

        #endregion

        #endregion

    }
    #endregion

}
