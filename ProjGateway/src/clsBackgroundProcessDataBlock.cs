using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;

namespace ProjGateway
{
    /// <summary>
    /// One mapping row of a block group, shown in a property grid and stored in the project file
    /// through BlockData; GetBinaryData is a shorter layout padded to the group's block size.
    /// </summary>
    public class clsBackgroundProcessDataBlock
    {
        /// <summary>
        /// Data memory offset (MASTER_MEMORY_BLOCK_SIZE + SLAVE_MEMORY_BLOCK_SIZE + DYNAMIC_MEMORY)
        /// </summary>
        public const ushort DATA_MEMORY_OFFSET = 2000;

     
        /// <summary>
        /// Contains the driver name
        /// </summary>
        internal string strmDriverName;
        /// <summary>
        /// Contains the slave ID.
        /// </summary>
        internal byte btmSlaveID;
        /// <summary>
        /// Contains the user register base address.
        /// </summary>
        internal string strmRegisterAddress;
        /// <summary>
        /// Contains the formated register base address.
        /// </summary>
        internal string strmFormatedRegAddress;
        /// <summary>
        /// Contains the data type.
        /// </summary>
        internal byte btmDataType;
        /// <summary>
        /// Contains the number of words/bits.
        /// </summary>
        internal ushort uimNoOfWdsBits;
        /// <summary>
        /// Contains the skip on block fail flag.
        /// </summary>
        internal byte btmSkipOnBlockFail;
        /// <summary>
        /// Contains the fail value/set to minimum.
        /// </summary>
        internal ushort usmFailValue;
        /// <summary>
        /// Contains the data memory offset.
        /// </summary>
        internal ushort usmDataMemoryOffset;
        /// <summary>
        /// Contains the reserve field.
        /// </summary>
        internal byte btmReserve;
        /// <summary>
        /// Contains the master register type starting gw address.
        /// </summary>
        internal byte btmMasterRegisterType;
        /// <summary>
        /// Object of clsBPDBlockGroup.
        /// </summary>
        internal clsBPDBlockGroup omBPDBlockGroup;
        /// <summary>
        /// To Get Resx Strings.
        /// </summary>
        ResourceManager ResrcF = new ResourceManager("ProjGateway.Strings", typeof(frmMain).Assembly);

        #region ctor
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="orBPDBlockGroup">Object of clsBPDBlockGroup Class.</param>
        public clsBackgroundProcessDataBlock(clsBPDBlockGroup orBPDBlockGroup)
        {
            // Every numeric field starts at 0, so a new row has no data type until one is set.
            btmSlaveID = 0;
            // Starts empty so serialising a new row does not meet a null register address.
            strmRegisterAddress = "";
            // 0 is neither Bit nor Word, so strpDataType shows an empty string.
            btmDataType = 0;
            // No words or bits until the row is filled in.
            uimNoOfWdsBits = 0;
            // 0 makes strpSkipOnBlockFail show "No".
            btmSkipOnBlockFail = 0;
            // Fail value starts at 0.
            usmFailValue = 0;
            // Gateway memory offset starts at 0.
            usmDataMemoryOffset = 0;
            // The reserve field is not written by BlockData or GetBinaryData.
            btmReserve = 0;
            // The master register type is not written by BlockData or GetBinaryData.
            btmMasterRegisterType = 0;

            // The group gives the block type used in BlockData and the padding size used in
            // GetBinaryData.
            omBPDBlockGroup = orBPDBlockGroup;

        }
        #endregion
     
      

        #region public properties

        /// <summary>
        /// Property Grid support to display Driver Name.
        /// </summary>
        [Browsable(true)]
        public string strpDriverName
        {
            get
            {
                // Returns the stored driver name.
                return strmDriverName;
            }
            set
            {
                // Stores the new driver name.
                strmDriverName = value;
            }
        }

      

        /// <summary>
        /// Property Grid support to display Selected SlaveID.
        /// </summary>
        [Browsable(true)]
        public byte btpSlaveID
        {
            // Read-only in the grid.
            get
            {
                // Set only through BlockData.
                return btmSlaveID;
            }
        }

        /// <summary>
        /// Property Grid support to display Register Address.
        /// </summary>
        [Browsable(true)]
        public string strpRegisterAddress
        {
            // Read-only in the grid.
            get
            {
                // Set only through BlockData.
                return strmRegisterAddress;
            }
        }

        /// <summary>
        /// Property to format register address.
        /// </summary>
        [Browsable(false)]
        public string strpFormatRegAddress
        {
            // Hidden from the grid, and read-only.
            get
            {
                // This is the form written by GetBinaryData.
                return strmFormatedRegAddress;
            }
        }

        /// <summary>
        /// Property Grid to to Select Data Type.
        /// </summary>
        [Browsable(true)]
        public string strpDataType
        {
            // Maps 1 to Bit and 2 to Word through localized strings.
            get
            {
                // Any other stored code shows an empty string.
                string strDataType = "";
                // Code 1 means Bit.
                if (btmDataType == 1)
                {
                    // Text depends on the current UI language.
                    strDataType = ResrcF.GetString("Bit");
                }
                else if (btmDataType == 2)
                {
                    // Code 2 means Word.
                    strDataType = ResrcF.GetString("Word");
                }
                // Empty for codes other than 1 or 2.
                return strDataType;
            }
            // Text that matches neither localized string leaves the stored code as it was.
            set
            {
                // Compared with the localized text, so it must match the current language.
                if (value == ResrcF.GetString("Bit"))
                {
                    // Stored code for Bit.
                    btmDataType = 1;
                }
                else if (value == ResrcF.GetString("Word"))
                {
                    // Stored code for Word.
                    btmDataType = 2;
                }
            }
        }

        /// <summary>
        /// To display no of bits if user select Bit type.
        /// </summary>
        [Browsable(true)]
        public ushort uipNoOfWdsBits
        {
            // Read-only in the grid.
            get
            {
                // Set only through BlockData.
                return uimNoOfWdsBits;
            }
        }

        /// <summary>
        /// Verify if block run starting from first block.
        /// </summary>
        [Browsable(true)]
        [TypeConverter(typeof(clsYesNo))]
        public string strpSkipOnBlockFail
        {
            // Any nonzero stored byte reads as Yes.
            get
            {

                // 0 shows No, anything else shows Yes.
                return (btmSkipOnBlockFail == 0 ?ResrcF.GetString("No"):ResrcF.GetString("Yes"));
            }
            // Only the two localized strings change the flag; clsYesNo limits the grid to these
            // two.
            set
            {
                // Compared with the localized text, so it must match the current language.
                if (value == ResrcF.GetString("No"))
                {
                    // No is stored as 0.
                    btmSkipOnBlockFail = 0x00;
                }
                else if (value == ResrcF.GetString("Yes"))
                {
                    // Yes is stored as 1.
                    btmSkipOnBlockFail = 0x01;
                }
            }
        }
        /// <summary>
        /// Property Grid to display set minimum.
        /// </summary>
        [Browsable(true)]
        public ushort uspFailValue
        {
            // Editable in the grid.
            get
            {
                // Returns the stored fail value.
                return usmFailValue;
            }
            // Any ushort is accepted; no range is checked here.
            set
            {
                // Stores the new fail value.
                usmFailValue = value;
            }
        }
        /// <summary>
        /// Property Grid to display Gateway Memory Address.
        /// </summary>
        [Browsable(true)]
        public ushort uspDataMemoryOffset
        {
            // Editable in the grid.
            get
            {
                // Returns the stored offset.
                return usmDataMemoryOffset;
            }
            // Any ushort is accepted; nothing is checked against DATA_MEMORY_OFFSET here.
            set
            {
                // Stores the new offset.
                usmDataMemoryOffset = value;
            }
        }
        /// <summary>
        /// Property to store/retrive the block data.
        /// </summary>
        [Browsable(false)]
        public List<byte> BlockData
        {
            // Layout: object type, block type, length, then the fields in the same order as the
            // setter reads them.
            get
            {
                // A new list is built on each read.
                var blmListData = new List<byte>();

                //block element block header
                blmListData.Add((byte)clsProjFileHandaling.enmObjectType.MAPPING_INFO);
                //block type field added in block data by C#.
                blmListData.Add(omBPDBlockGroup.btmBlockType);
                // block length field will be added in block data by C#

                //driver name
                blmListData.AddRange(clsConvert.DataToListBytes(strmDriverName));
                //slave_id
                blmListData.Add(btmSlaveID);
                //register address
                blmListData.AddRange(clsConvert.DataToListBytes(strmRegisterAddress));
                //register address
                blmListData.AddRange(clsConvert.DataToListBytes(strmFormatedRegAddress));
                //data type
                blmListData.Add(btmDataType);
                //no of wds/bits
                blmListData.AddRange(clsConvert.DataToListBytes(uimNoOfWdsBits));
                //skip on block fail
                blmListData.Add(btmSkipOnBlockFail);
                //fail value
                blmListData.AddRange(clsConvert.DataToListBytes(usmFailValue));
                //data memory offset
                blmListData.AddRange(clsConvert.DataToListBytes(usmDataMemoryOffset));

                //add block length inblockheader
                blmListData.Insert(2, Convert.ToByte(blmListData.Count-2));
                // The length byte, inserted at index 2, counts every byte after the two header
                // bytes, itself excluded; a body over 255 bytes overflows Convert.ToByte.
                return blmListData;

            }
            // Expects the value without the three header bytes and reads fields in the getter's
            // order; ListBytesToData is passed it by ref.
            set
            {
                //driver name
                clsConvert.ListBytesToData(ref value, ref strmDriverName);
                //slave_id
                clsConvert.ListBytesToData(ref value, ref btmSlaveID);
                //register address
                clsConvert.ListBytesToData(ref value, ref strmRegisterAddress);
                //register address
                clsConvert.ListBytesToData(ref value, ref strmFormatedRegAddress);
                //data type
                clsConvert.ListBytesToData(ref value, ref btmDataType);
                //no of wds/bits
                clsConvert.ListBytesToData(ref value, ref uimNoOfWdsBits);
                //skip on block fail
                clsConvert.ListBytesToData(ref value, ref btmSkipOnBlockFail);
                //fail value
                clsConvert.ListBytesToData(ref value, ref usmFailValue);
                //data memory offset
                clsConvert.ListBytesToData(ref value, ref usmDataMemoryOffset);

              
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Method to get binary data of the object.
        /// </summary>
        /// <returns>Object Data list.</returns>
        public List<byte> GetBinaryData()
        {
            // Device-side layout: no driver name and no user register address, only the formatted
            // one.
            var blmListData = new List<byte>();

            // to store slave ID
            blmListData.Add(btmSlaveID);
            // to store register address
            blmListData.AddRange(clsConvert.StringToListBytes(strmFormatedRegAddress));
            // to store data type
            blmListData.Add(btmDataType);
            // to store nowds bits
            blmListData.AddRange(clsConvert.DataToListBytes(uimNoOfWdsBits));
            // to store skip on block fail
            blmListData.Add(btmSkipOnBlockFail);
            // to store fail value
            blmListData.AddRange(clsConvert.DataToListBytes(usmFailValue));
            // to store data gateway memory address
            blmListData.AddRange(clsConvert.DataToListBytes(usmDataMemoryOffset));

            //to add byte for bits to full word
            for (int intLoopIndex = blmListData.Count; intLoopIndex < Convert.ToInt16(omBPDBlockGroup.btmBlockSize); intLoopIndex++)
            {
                // Zero-pads up to the group's block size; a row already longer is not cut.
                blmListData.Add(0x00);
            }
            // The list is btmBlockSize long unless the fields already exceed it.
            return blmListData;
        }
        #endregion

        #region enmPortCode

        /// <summary>
        /// Define the enumeration for port code.
        /// </summary>
        public enum enmPortCode : byte
        {
            /// <summary>
            /// Reserved value for first port.
            /// </summary>
            SLAVE_PORT = 0x01,

            /// <summary>
            /// Reserved value for second port.
            /// </summary>
            MASTER_PORT = 0x02,
        }
        #endregion

        #region enmGetPutFlag
        /// <summary>
        /// And the set flag to this value while saving.
        /// </summary>
        public enum enmSaveCheckBoxStatus : byte
        {
            /// <summary>
            /// both the checkboxes are unchecked.
            /// </summary>
            NONE = 0x00,

            /// <summary>
            /// first checkbox is checked.
            /// </summary>
            DRIVER1 = 0x01,

            /// <summary>
            /// second check box is checked.
            /// </summary>
            DRIVER2 = 0x02,

            /// <summary>
            /// both the checkboxes are checked.
            /// </summary>
            BOTH = 0x03,
        }
        #endregion


    }

    /// <summary>
    /// Gives the property grid a fixed No/Yes dropdown in the current UI language, matching the
    /// strings strpSkipOnBlockFail compares against.
    /// </summary>
    public class clsYesNo : StringConverter
    {
        /// <summary>
        /// Loads strings from the same resource set as the data block, so the dropdown text matches
        /// the compared values.
        /// </summary>
        ResourceManager ResrcF = new ResourceManager("ProjGateway.Strings", typeof(frmMain).Assembly);
        /// <summary>
        /// Enables the dropdown list.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // The grid offers the dropdown.
            return true;
        }

        /// <summary>
        /// A new collection is built on each call, so it follows the current UI language.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The order is No then Yes.
            return new StandardValuesCollection(new string[] {ResrcF.GetString("No"), ResrcF.GetString("Yes")});
        }

        /// <summary>
        /// Exclusive, so typed text outside the list is refused before it reaches the setter.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Only listed values can be chosen.
            return true;
        }
    
    }


}
