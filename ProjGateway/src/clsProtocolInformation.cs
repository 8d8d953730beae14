/*
 * Holds settings for two drivers plus three mode bytes, and turns them into tagged records laid
 * out like the product records but with 0x40 as the marker byte. Setting Driver1Tag or Driver2Tag
 * also derives three two-character codes from fixed offsets of the tag; those codes have only
 * getters. GetProtocolData walks the properties by reflection, keeps only writable ones, and takes
 * each record's tag number from GetProtocolInfoNum, so a renamed property must be renamed in its
 * switch case too.
 */
using System;

namespace ProjGateway
{
    [Serializable]
    public class clsProtocolInformation
    {
        #region Private Variables

        private string strmDriver1Name, strmDriver1Tag, strmDriver1FilePath;
        private int imDriver1BaseIndex, imDriver1ChildIndex, imDriver2BaseIndex, imDriver2ChildIndex;
        private string strmDriver1Version, strmDriver2Version;
        /// <summary>
        /// These derived codes start as empty strings, not null, so their getters return "" until a
        /// tag of more than 10 characters is set.
        /// </summary>
        private string strmD1ProtocolCode = "", strmD1ProtocolVarients = "", strmD1ProtocolMode = "";
        private string strmDriver2Name, strmDriver2Tag, strmDriver2FilePath;
        private string strmD2ProtocolCode = "", strmD2ProtocolVarients = "", strmD2protocolMode = "";
        /// <summary>
        /// The mode bytes default to 0; GetProtocolData still writes them, as "0" is non-empty
        /// text.
        /// </summary>
        private byte btmSaveDownloadMode = 0;
        private byte btmSaveBPDMode = 0;
        private byte btmCheckBPDMode = 0;

        #endregion

        #region public enumerators

        /// <summary>
        /// GetProtocolInfoNum maps each property to one of these numbers, which is the tag byte
        /// written for it.
        /// </summary>
        public enum enmProtocolInfoNum : byte
        {
            DRIVER1_NAME = 0,
            DRIVER1_TAG,
            DRIVER1_FILE_PATH,
            DRIVER1_BASE_INDEX,
            DRIVER1_CHILD_INDEX,
            DRIVER1_VERSION,
            DRIVER2_NAME,
            DRIVER2_TAG,
            DRIVER2_FILE_PATH,
            DRIVER2_BASE_INDEX,
            DRIVER2_CHILD_INDEX,
            DRIVER2_VERSION,
            DOWNLOAD_MODE,
            BPDMODE,
            CHECKBPDMODE
        }

        #endregion

        #region public properties

        public string Driver1Name
        {
            get { return strmDriver1Name; }
            set { strmDriver1Name = value; }
        }

        public string Driver1Tag
        {
            get { return strmDriver1Tag; }
            set
            {
                // The three codes need a tag of at least 11 characters, as Substring(9, 2) reads
                // offsets 9 and 10. Tags of 10 characters or fewer clear the tag and all three
                // derived codes. A null value throws on Length.
                if (value.Length > 10)
                {
                    strmDriver1Tag = value;
                    // For the tag "ABC12D34E56" the code is "12", the variant "34" and the mode
                    // "56"; the characters at offsets 0 to 2, 5 and 8 are not read.
                    strmD1ProtocolCode = strmDriver1Tag.Substring(3, 2);
                    strmD1ProtocolVarients = strmDriver1Tag.Substring(6, 2);
                    strmD1ProtocolMode = strmDriver1Tag.Substring(9, 2);
                }
                else
                {
                    strmDriver1Tag = "";
                    strmD1ProtocolCode = "";
                    strmD1ProtocolVarients = "";
                    strmD1ProtocolMode = "";
                }
            }
        }

        public string Driver1FilePath
        {
            get { return strmDriver1FilePath; }
            set { strmDriver1FilePath = value; }
        }

        public int Driver1BaseIndex
        {
            get { return imDriver1BaseIndex; }
            set { imDriver1BaseIndex = value; }
        }

        public int Driver1ChildIndex
        {
            get { return imDriver1ChildIndex; }
            set { imDriver1ChildIndex = value; }
        }

        public string Driver1Version
        {
            get { return strmDriver1Version; }
            set { strmDriver1Version = value; }
        }

        /// <summary>
        /// Read-only, so GetProtocolData leaves it out through the CanWrite check; its characters
        /// reach the stream only inside the Driver1Tag record.
        /// </summary>
        public string Driver1ProtocolCode
        {
            get { return strmD1ProtocolCode; }
        }

        public string Driver1ProtocolVarients
        {
            get { return strmD1ProtocolVarients; }
        }

        public string Driver1ProtocolMode
        {
            get { return strmD1ProtocolMode; }
        }

        public string Driver2Name
        {
            get { return strmDriver2Name; }
            set { strmDriver2Name = value; }
        }

        public string Driver2Tag
        {
            get { return strmDriver2Tag; }
            set
            {
                // Same layout rule as Driver1Tag: more than 10 characters, with characters
                // available at offsets 9 and 10.
                if (value.Length > 10)
                {
                    strmDriver2Tag = value;
                    strmD2ProtocolCode = strmDriver2Tag.Substring(3, 2);
                    strmD2ProtocolVarients = strmDriver2Tag.Substring(6, 2);
                    strmD2protocolMode = strmDriver2Tag.Substring(9, 2);
                }
                else
                {
                    // A short value is replaced by an empty tag, so GetProtocolData then writes no
                    // Driver2Tag record.
                    strmDriver2Tag = "";
                    strmD2ProtocolCode = "";
                    strmD2ProtocolVarients = "";
                    strmD2protocolMode = "";
                }
            }
        }

        public string Driver2FilePath
        {
            get { return strmDriver2FilePath; }
            set { strmDriver2FilePath = value; }
        }

        public int Driver2BaseIndex
        {
            get { return imDriver2BaseIndex; }
            set { imDriver2BaseIndex = value; }
        }

        public int Driver2ChildIndex
        {
            get { return imDriver2ChildIndex; }
            set { imDriver2ChildIndex = value; }
        }

        public string Driver2Version
        {
            get { return strmDriver2Version; }
            set { strmDriver2Version = value; }
        }

        public string Driver2ProtocolCode
        {
            get { return strmD2ProtocolCode; }
        }

        public string Driver2ProtocolVarients
        {
            get { return strmD2ProtocolVarients; }
        }

        public string Driver2ProtocolMode
        {
            get { return strmD2protocolMode; }
        }

        /// <summary>
        /// CheckBPDMode, BPDMode and DownloadMode store into fields whose names differ from the
        /// properties; their tag numbers 14, 13 and 12 follow the property names through
        /// GetProtocolInfoNum.
        /// </summary>
        public byte CheckBPDMode
        {
            get { return btmCheckBPDMode; }
            set { btmCheckBPDMode = value; }
        }

        public byte BPDMode
        {
            get { return btmSaveBPDMode; }
            set { btmSaveBPDMode = value; }
        }

        public byte DownloadMode
        {
            get { return btmSaveDownloadMode; }
            set { btmSaveDownloadMode = value; }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Record layout: 0x40, tag number, text length, then one byte per character of the value's
        /// ToString. Driver1BaseIndex 12 gives 40 03 02 31 32, and a negative value such as -5
        /// writes the '-' character too. The int and byte properties always give non-empty text, so
        /// the result is never null even when every string is unset. Text over 255 characters, or a
        /// character above 255, makes Convert.ToByte throw.
        /// </summary>
        public byte[] GetProtocolData()
        {
            byte[] btaProtocolData = null;
            ushort usiNumBytes = 0;
            ushort usiStart;
            string strmPropVal = null;
            foreach (System.Reflection.PropertyInfo PropInfo in this.GetType().GetProperties())
            {
                // Skipping read-only properties keeps the six derived code properties out;
                // GetProtocolInfoNum has no case for them and would give them 0.
                if (PropInfo.CanWrite)
                {
                    if (PropInfo.GetValue(this, null) != null)
                    {
                        strmPropVal = PropInfo.GetValue(this, null).ToString();
                        // Null strings, and the empty tag left after a short tag value, add
                        // nothing to the stream.
                        if (!String.IsNullOrEmpty(strmPropVal))
                        {
                            usiStart = usiNumBytes;
                            usiNumBytes = (ushort)(usiNumBytes + 3);
                            Array.Resize(ref btaProtocolData, usiNumBytes);
                            btaProtocolData[usiStart] = Convert.ToByte(0X40);
                            btaProtocolData[usiStart + 1] = GetProtocolInfoNum(PropInfo.Name);
                            btaProtocolData[usiStart + 2] = Convert.ToByte(strmPropVal.Length);

                            usiStart = usiNumBytes;
                            usiNumBytes = (ushort)(usiNumBytes + Convert.ToUInt16(strmPropVal.Length));
                            Array.Resize(ref btaProtocolData, usiNumBytes);
                            // Each character becomes one byte at offset iLoop - usiStart from the
                            // start of the value text, so the record body has exactly the length
                            // byte's count of bytes.
                            for (ushort iLoop = usiStart; iLoop <= usiNumBytes - 1; iLoop++)
                            {
                                btaProtocolData[iLoop] = Convert.ToByte(strmPropVal[iLoop - usiStart]);
                            }
                        }
                    }
                }
            }
            return btaProtocolData;
        }

        #endregion

        #region private methods

        private byte GetProtocolInfoNum(string strvPropName)
        {
            switch (strvPropName)
            {
                case "Driver1Name":
                    return (byte)enmProtocolInfoNum.DRIVER1_NAME;
                case "Driver1Tag":
                    return (byte)enmProtocolInfoNum.DRIVER1_TAG;
                case "Driver1FilePath":
                    return (byte)enmProtocolInfoNum.DRIVER1_FILE_PATH;
                case "Driver1BaseIndex":
                    return (byte)enmProtocolInfoNum.DRIVER1_BASE_INDEX;
                case "Driver1ChildIndex":
                    return (byte)enmProtocolInfoNum.DRIVER1_CHILD_INDEX;
                case "Driver1Version":
                    return (byte)enmProtocolInfoNum.DRIVER1_VERSION;
                case "Driver2Name":
                    return (byte)enmProtocolInfoNum.DRIVER2_NAME;
                case "Driver2Tag":
                    return (byte)enmProtocolInfoNum.DRIVER2_TAG;
                case "Driver2FilePath":
                    return (byte)enmProtocolInfoNum.DRIVER2_FILE_PATH;
                case "Driver2BaseIndex":
                    return (byte)enmProtocolInfoNum.DRIVER2_BASE_INDEX;
                case "Driver2ChildIndex":
                    return (byte)enmProtocolInfoNum.DRIVER2_CHILD_INDEX;
                case "Driver2Version":
                    return (byte)enmProtocolInfoNum.DRIVER2_VERSION;
                case "DownloadMode":
                    return (byte)enmProtocolInfoNum.DOWNLOAD_MODE;
                case "BPDMode":
                    return (byte)enmProtocolInfoNum.BPDMODE;
                case "CheckBPDMode":
                    return (byte)enmProtocolInfoNum.CHECKBPDMODE;
                // An unmatched name falls to 0, the same number as DRIVER1_NAME.
                default:
                    return (byte)0;
            }
        }

        #endregion
    }
}
