using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ProjGateway
{
    /// <summary>
    /// One row of the mapping grid: a source (slave) and a destination (master) register range of
    /// the same length. Stored in the project file through BlockData; GetBinaryData is the device
    /// layout padded to the group's block size.
    /// </summary>
    public class clsMainProcessDataBlock : ICloneable
    {
        /// <summary>
        /// Contains the 1-based row number shown in the grid.
        /// </summary>
        internal byte btmBlockIndex;
        /// <summary>
        /// Contains the source driver name.
        /// </summary>
        internal string strmSlaveSourceDriverName;
        /// <summary>
        /// Contains the source port: 1 for driver 1, 2 for driver 2.
        /// </summary>
        internal byte btmSlaveSourcePort;
        /// <summary>
        /// Contains the source slave ID.
        /// </summary>
        internal byte btmSlaveSourceID;
        /// <summary>
        /// Contains the user source register address.
        /// </summary>
        internal string strmSlaveSourceAddress;
        /// <summary>
        /// Contains the formated source register address.
        /// </summary>
        internal string strmSlaveSourceFormatAdd;
        /// <summary>
        /// Contains the source address type: low nibble bit/register, high nibble read/write.
        /// </summary>
        internal byte btmSlaveSourceAddressType;
        /// <summary>
        /// Contains the source register index in the register addressing list.
        /// </summary>
        internal byte btmSourceRegIndex;
        /// <summary>
        /// Contains the destination driver name.
        /// </summary>
        internal string strmMasterDestiDriverName;
        /// <summary>
        /// Contains the destination port: 1 for driver 1, 2 for driver 2.
        /// </summary>
        internal byte btmMasterDestiPort;
        /// <summary>
        /// Contains the destination slave ID.
        /// </summary>
        internal byte btmMasterDestiID;
        /// <summary>
        /// Contains the user destination register address.
        /// </summary>
        internal string strmMasterDestiAddress;
        /// <summary>
        /// Contains the formated destination register address.
        /// </summary>
        internal string strmMasterDestiFormatAdd;
        /// <summary>
        /// Contains the destination address type: low nibble bit/register, high nibble read/write.
        /// </summary>
        internal byte btmMasterDestiAddressType;
        /// <summary>
        /// Contains the destination register index in the register addressing list.
        /// </summary>
        internal byte btmDestinationRegIndex;
        /// <summary>
        /// Contains the number of words/bits.
        /// </summary>
        internal ushort uimNoOfWdsBits;
        /// <summary>
        /// Contains the repeat cycles.
        /// </summary>
        internal byte btmRepeatCycles;
        /// <summary>
        /// Contains the comments.
        /// </summary>
        internal string strmComments;
        /// <summary>
        /// Object of clsMPBlockGroup.
        /// </summary>
        internal clsMPBlockGroup omMPBlockGroup;

        #region ctor
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="orMPBlockGroup">Object of clsMPBlockGroup Class.</param>
        public clsMainProcessDataBlock(clsMPBlockGroup orMPBlockGroup)
        {
            // A new block is added at the end of the group, so it takes the next row number.
            btmBlockIndex = Convert.ToByte(orMPBlockGroup.almBlockCollection.Count + 1);
            // Strings start empty: the grid compares them with "" and BlockData writes them.
            strmSlaveSourceDriverName = "";
            strmSlaveSourceAddress = "";
            strmSlaveSourceFormatAdd = "";
            strmMasterDestiDriverName = "";
            strmMasterDestiAddress = "";
            strmMasterDestiFormatAdd = "";
            strmComments = "";
            // IDs, count and repeat cycles start at 1, the value the grid puts in an emptied cell.
            btmSlaveSourceID = 1;
            btmMasterDestiID = 1;
            uimNoOfWdsBits = 1;
            btmRepeatCycles = 1;
            // The group gives the block type used in BlockData and the padding size used in
            // GetBinaryData.
            omMPBlockGroup = orMPBlockGroup;
        }
        #endregion

        #region public properties

        /// <summary>
        /// Grid support to display the block index.
        /// </summary>
        [Browsable(true)]
        public byte btpBlockIndex
        {
            // Read-only in the grid; the group renumbers the blocks.
            get
            {
                return btmBlockIndex;
            }
        }

        /// <summary>
        /// Grid support to select the source driver name.
        /// </summary>
        [Browsable(true)]
        public string strpSlaveSourceDriverName
        {
            get
            {
                return strmSlaveSourceDriverName;
            }
            // The port follows from which driver the name is.
            set
            {
                strmSlaveSourceDriverName = value;
                btmSlaveSourcePort = (byte)(value == clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Name ? 1 : 2);
            }
        }

        /// <summary>
        /// Grid support to display the source slave ID.
        /// </summary>
        [Browsable(true)]
        public byte btpSlaveSourceID
        {
            get
            {
                return btmSlaveSourceID;
            }
            set
            {
                btmSlaveSourceID = value;
            }
        }

        /// <summary>
        /// Grid support to display the source register address.
        /// </summary>
        [Browsable(true)]
        public string strpSlaveSourceAddress
        {
            get
            {
                return strmSlaveSourceAddress;
            }
            // Set by the register addressing form.
            set
            {
                strmSlaveSourceAddress = value;
            }
        }

        /// <summary>
        /// Grid support to display the number of words/bits.
        /// </summary>
        [Browsable(true)]
        public ushort uipNoOfWdsBits
        {
            get
            {
                return uimNoOfWdsBits;
            }
            set
            {
                uimNoOfWdsBits = value;
            }
        }

        /// <summary>
        /// Grid support to select the destination driver name.
        /// </summary>
        [Browsable(true)]
        public string strpMasterDestiDriverName
        {
            get
            {
                return strmMasterDestiDriverName;
            }
            // The port follows from which driver the name is.
            set
            {
                strmMasterDestiDriverName = value;
                btmMasterDestiPort = (byte)(value == clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Name ? 1 : 2);
            }
        }

        /// <summary>
        /// Grid support to display the destination slave ID.
        /// </summary>
        [Browsable(true)]
        public byte btpMasterDestiID
        {
            get
            {
                return btmMasterDestiID;
            }
            set
            {
                btmMasterDestiID = value;
            }
        }

        /// <summary>
        /// Grid support to display the destination register address.
        /// </summary>
        [Browsable(true)]
        public string strpMasterDestiAddress
        {
            get
            {
                return strmMasterDestiAddress;
            }
            // Set by the register addressing form.
            set
            {
                strmMasterDestiAddress = value;
            }
        }

        /// <summary>
        /// Grid support to display the repeat cycles.
        /// </summary>
        [Browsable(true)]
        public byte btpRepeatCycles
        {
            get
            {
                return btmRepeatCycles;
            }
            set
            {
                btmRepeatCycles = value;
            }
        }

        /// <summary>
        /// Grid support to display the comments.
        /// </summary>
        [Browsable(true)]
        public string strpComments
        {
            get
            {
                return strmComments;
            }
            set
            {
                strmComments = value;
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
                var blmListData = new List<byte>();

                //block element block header
                blmListData.Add((byte)clsProjFileHandaling.enmObjectType.MAPPING_INFO);
                //block type field
                blmListData.Add(omMPBlockGroup.btmBlockType);

                //source driver name, port, slave id, address, formated address, address type, register index
                blmListData.AddRange(clsConvert.DataToListBytes(strmSlaveSourceDriverName));
                blmListData.Add(btmSlaveSourcePort);
                blmListData.Add(btmSlaveSourceID);
                blmListData.AddRange(clsConvert.DataToListBytes(strmSlaveSourceAddress));
                blmListData.AddRange(clsConvert.DataToListBytes(strmSlaveSourceFormatAdd));
                blmListData.Add(btmSlaveSourceAddressType);
                blmListData.Add(btmSourceRegIndex);
                //destination driver name, port, slave id, address, formated address, address type, register index
                blmListData.AddRange(clsConvert.DataToListBytes(strmMasterDestiDriverName));
                blmListData.Add(btmMasterDestiPort);
                blmListData.Add(btmMasterDestiID);
                blmListData.AddRange(clsConvert.DataToListBytes(strmMasterDestiAddress));
                blmListData.AddRange(clsConvert.DataToListBytes(strmMasterDestiFormatAdd));
                blmListData.Add(btmMasterDestiAddressType);
                blmListData.Add(btmDestinationRegIndex);
                //no of wds/bits
                blmListData.AddRange(clsConvert.DataToListBytes(uimNoOfWdsBits));
                //repeat cycles
                blmListData.Add(btmRepeatCycles);
                //comments
                blmListData.AddRange(clsConvert.DataToListBytes(strmComments));

                //add block length in block header: the bytes after the two header bytes
                blmListData.Insert(2, Convert.ToByte(blmListData.Count - 2));
                return blmListData;
            }
            // Expects the value without the three header bytes and reads fields in the getter's
            // order.
            set
            {
                clsConvert.ListBytesToData(ref value, ref strmSlaveSourceDriverName);
                clsConvert.ListBytesToData(ref value, ref btmSlaveSourcePort);
                clsConvert.ListBytesToData(ref value, ref btmSlaveSourceID);
                clsConvert.ListBytesToData(ref value, ref strmSlaveSourceAddress);
                clsConvert.ListBytesToData(ref value, ref strmSlaveSourceFormatAdd);
                clsConvert.ListBytesToData(ref value, ref btmSlaveSourceAddressType);
                clsConvert.ListBytesToData(ref value, ref btmSourceRegIndex);
                clsConvert.ListBytesToData(ref value, ref strmMasterDestiDriverName);
                clsConvert.ListBytesToData(ref value, ref btmMasterDestiPort);
                clsConvert.ListBytesToData(ref value, ref btmMasterDestiID);
                clsConvert.ListBytesToData(ref value, ref strmMasterDestiAddress);
                clsConvert.ListBytesToData(ref value, ref strmMasterDestiFormatAdd);
                clsConvert.ListBytesToData(ref value, ref btmMasterDestiAddressType);
                clsConvert.ListBytesToData(ref value, ref btmDestinationRegIndex);
                clsConvert.ListBytesToData(ref value, ref uimNoOfWdsBits);
                clsConvert.ListBytesToData(ref value, ref btmRepeatCycles);
                clsConvert.ListBytesToData(ref value, ref strmComments);
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Method to copy the block for copy/paste; the copy shares the group.
        /// </summary>
        /// <returns>Copy of the object.</returns>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Method to get binary data of the object.
        /// </summary>
        /// <returns>Object Data list.</returns>
        public List<byte> GetBinaryData()
        {
            // Device-side layout: no driver names, user addresses or comments, only the formatted
            // addresses.
            var blmListData = new List<byte>();

            // to store source port, slave ID, register address and address type
            blmListData.Add(btmSlaveSourcePort);
            blmListData.Add(btmSlaveSourceID);
            blmListData.AddRange(clsConvert.StringToListBytes(strmSlaveSourceFormatAdd));
            blmListData.Add(btmSlaveSourceAddressType);
            // to store destination port, slave ID, register address and address type
            blmListData.Add(btmMasterDestiPort);
            blmListData.Add(btmMasterDestiID);
            blmListData.AddRange(clsConvert.StringToListBytes(strmMasterDestiFormatAdd));
            blmListData.Add(btmMasterDestiAddressType);
            // to store nowds bits
            blmListData.AddRange(clsConvert.DataToListBytes(uimNoOfWdsBits));
            // to store repeat cycles
            blmListData.Add(btmRepeatCycles);

            //to add byte for bits to full block
            for (int intLoopIndex = blmListData.Count; intLoopIndex < Convert.ToInt16(omMPBlockGroup.btmBlockSize); intLoopIndex++)
            {
                // Zero-pads up to the group's block size.
                blmListData.Add(0x00);
            }
            return blmListData;
        }
        #endregion
    }
}
