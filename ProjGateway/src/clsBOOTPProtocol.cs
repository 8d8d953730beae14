/*
 * Parses and builds BOOTP messages in the standard 300-byte layout: fixed header fields, a 16-byte
 * hardware address, a 64-byte server host name, a 128-byte boot file name and a 64-byte vendor
 * area. SetDataOfBootpProtocol copies a received request into the instance's fields.
 * GetDataOfBootpProtocol then builds the reply from those same fields, so on an instance that has
 * parsed no request the echoed bytes are zero. The reply echoes the request's transaction id,
 * hardware address and other header bytes, and takes the device and server addresses from its
 * arguments. It also packs a firmware address and a reset flag into the start of the vendor area,
 * and the text field widths come from clsGlobalVariables.
 */
using System;

namespace ProjGateway
{
    #region class:clsBOOTPProtocol

    public class clsBOOTPProtocol
    {
        #region Constants:Field Offsets
        /// <summary>
        /// Byte offsets into the packet, in BOOTP order except that the host name at 44 comes
        /// before the file name at 108; each field ends where the next begins, and the vendor area
        /// at 236 runs to byte 300.
        /// </summary>
        private const byte BTMSGTYPE = 0;
        private const byte BTHARDWARETYPE = 1;
        private const byte BTHARDWARELENGTH = 2;
        private const byte BTHOPS = 3;
        private const byte BTTRANSACTIONID = 4;
        private const byte BTSECS = 8;
        private const byte BTAUNSUED = 10;
        private const byte BTCLEINTADDRESS = 12;
        private const byte BTDEVICEADDRESS = 16;
        private const byte BTSERVERADDRESS = 20;
        private const byte BTGATEWAYADDRESS = 24;
        private const byte BTHARDWAREADDRESS = 28;
        private const byte BTFIRMWAREFILENAME = 108;
        private const byte BTHOSTNAME = 44;
        private const byte BTVENDORNAME = 236;
        #endregion

        #region Members
        private byte btMsgType;
        private byte btHardwareType;
        private byte btHardwareLength;
        private byte btHops;
        private string strFirmwareFileName;
        private string strHostName;
        private string strVendorName;

        /// <summary>
        /// Three fixed bytes written into vendor bytes 4 to 6 of every reply, between the firmware
        /// address and the reset flag.
        /// </summary>
        private byte[] btDummyByte = { 0x22, 0x22, 0x22 };
        /// <summary>
        /// Each buffer's length is its field width: the parse and build loops run to Length, so an
        /// array of another size set through a property changes how many bytes are read or written
        /// for that field.
        /// </summary>
        private byte[] btArrTransactionId = new byte[4];
        private byte[] btArrSecs = new byte[2];
        private byte[] btArrUnUsed = new byte[2];
        private byte[] btArrClientAddress = new byte[4];
        private byte[] btArrDeviceAddress = new byte[4];
        private byte[] btArrServerAddress = new byte[4];
        private byte[] btArrGatewayAddress = new byte[4];
        private byte[] btArrHardwareAddress = new byte[16];
        /// <summary>
        /// The three text buffers keep the received bytes at their own positions, with zero where
        /// the packet had zero, while the matching strings hold only the nonzero characters.
        /// </summary>
        private byte[] btArrFirmwareFileName = new byte[128];
        private byte[] btArrHostName = new byte[64];
        private byte[] btArrVendorName = new byte[64];
        #endregion

        #region Properties
        /// <summary>
        /// Returns the buffer itself, so a caller also sees the firmware address and reset flag
        /// that GetDataOfBootpProtocol writes into bytes 0 to 7.
        /// </summary>
        public byte[] BtArrVendorName
        {
            get
            {
                return btArrVendorName;
            }
            set
            {
                btArrVendorName = value;
            }
        }

        public byte BtMsgType
        {
            get
            {
                return btMsgType;
            }
            set
            {
                btMsgType = value;
            }
        }

        public byte BtHardwareType
        {
            get
            {
                return btHardwareType;
            }
            set
            {
                btHardwareType = value;
            }
        }

        public byte BtHardwareLength
        {
            get
            {
                return btHardwareLength;
            }
            set
            {
                btHardwareLength = value;
            }
        }

        public byte[] BtArrSecs
        {
            get
            {
                return btArrSecs;
            }
            set
            {
                btArrSecs = value;
            }
        }

        public byte[] BtArrUnUsed
        {
            get
            {
                return btArrUnUsed;
            }
            set
            {
                btArrUnUsed = value;
            }
        }

        public byte[] BtArrClientAddress
        {
            get
            {
                return btArrClientAddress;
            }
            set
            {
                btArrClientAddress = value;
            }
        }

        public byte[] BtArrDeviceAddress
        {
            get
            {
                return btArrDeviceAddress;
            }
            set
            {
                btArrDeviceAddress = value;
            }
        }

        public byte[] BtArrServerAddress
        {
            get
            {
                return btArrServerAddress;
            }
            set
            {
                btArrServerAddress = value;
            }
        }

        public byte[] BtArrGatewayAddress
        {
            get
            {
                return btArrGatewayAddress;
            }
            set
            {
                btArrGatewayAddress = value;
            }
        }

        public byte[] BtArrHardwareAddress
        {
            get
            {
                return btArrHardwareAddress;
            }
            set
            {
                btArrHardwareAddress = value;
            }
        }

        /// <summary>
        /// Null when the host name field held only zero bytes; setting it does not change the host
        /// name sent in the reply.
        /// </summary>
        public string StrHostName
        {
            get
            {
                return strHostName;
            }
            set
            {
                strHostName = value;
            }
        }

        /// <summary>
        /// Setting this before GetDataOfBootpProtocol changes the file name sent in the reply; left
        /// null, the received name bytes are sent back unchanged.
        /// </summary>
        public string StrFirmwareFileName
        {
            get
            {
                return strFirmwareFileName;
            }
            set
            {
                strFirmwareFileName = value;
            }
        }

        public string StrVendorName
        {
            get
            {
                return strVendorName;
            }
            set
            {
                strVendorName = value;
            }
        }

        public byte[] BtArrTransactionId
        {
            get
            {
                return btArrTransactionId;
            }
            set
            {
                btArrTransactionId = value;
            }
        }

        public byte BtHops
        {
            get
            {
                return btHops;
            }
            set
            {
                btHops = value;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Gives every buffer its field width, so a reply built on a fresh instance carries zeros
        /// in all echoed fields.
        /// </summary>
        public clsBOOTPProtocol()
        {
            btArrTransactionId = new byte[4];
            btArrSecs = new byte[2];
            btArrUnUsed = new byte[2];
            btArrClientAddress = new byte[4];
            btArrDeviceAddress = new byte[4];
            btArrServerAddress = new byte[4];
            btArrGatewayAddress = new byte[4];
            btArrHardwareAddress = new byte[16];
            btArrFirmwareFileName = new byte[128];
            btArrHostName = new byte[64];
            btArrVendorName = new byte[64];
        }
        #endregion

        #region Function:SetDataOfBootpProtocol
        /// <summary>
        /// Fills the fields from a received BOOTP packet
        /// </summary>
        /// <param name="btArrData">Received packet</param>
        public void SetDataOfBootpProtocol(byte[] btArrData)
        {
            // The buffers are reallocated and the string fields cleared, so no bytes or text are
            // left over from an earlier packet.
            strFirmwareFileName = null;
            strHostName = null;
            strVendorName = null;
            btArrTransactionId = new byte[4];
            btArrSecs = new byte[2];
            btArrUnUsed = new byte[2];
            btArrClientAddress = new byte[4];
            btArrDeviceAddress = new byte[4];
            btArrServerAddress = new byte[4];
            btArrGatewayAddress = new byte[4];
            btArrHardwareAddress = new byte[16];
            btArrFirmwareFileName = new byte[128];
            btArrHostName = new byte[64];
            btArrVendorName = new byte[64];

            // Every read goes through GetPacketByte, so a packet shorter than 300 bytes leaves the
            // missing fields zero instead of throwing. For example, a 20-byte packet fills the
            // header and the client and device addresses and leaves the rest zero. btArrData
            // itself must not be null.
            BtMsgType = GetPacketByte(btArrData, BTMSGTYPE);
            BtHardwareType = GetPacketByte(btArrData, BTHARDWARETYPE);
            BtHardwareLength = GetPacketByte(btArrData, BTHARDWARELENGTH);
            BtHops = GetPacketByte(btArrData, BTHOPS);

            for (int iIndex = 0; iIndex < BtArrTransactionId.Length; iIndex++)
            {
                btArrTransactionId[iIndex] = GetPacketByte(btArrData, BTTRANSACTIONID + iIndex);
            }
            for (int iIndex = 0; iIndex < BtArrSecs.Length; iIndex++)
            {
                BtArrSecs[iIndex] = GetPacketByte(btArrData, BTSECS + iIndex);
            }
            for (int iIndex = 0; iIndex < btArrUnUsed.Length; iIndex++)
            {
                btArrUnUsed[iIndex] = GetPacketByte(btArrData, BTAUNSUED + iIndex);
            }
            for (int iIndex = 0; iIndex < btArrClientAddress.Length; iIndex++)
            {
                btArrClientAddress[iIndex] = GetPacketByte(btArrData, BTCLEINTADDRESS + iIndex);
            }
            for (int iIndex = 0; iIndex < btArrDeviceAddress.Length; iIndex++)
            {
                btArrDeviceAddress[iIndex] = GetPacketByte(btArrData, BTDEVICEADDRESS + iIndex);
            }
            for (int iIndex = 0; iIndex < btArrServerAddress.Length; iIndex++)
            {
                btArrServerAddress[iIndex] = GetPacketByte(btArrData, BTSERVERADDRESS + iIndex);
            }
            for (int iIndex = 0; iIndex < btArrGatewayAddress.Length; iIndex++)
            {
                btArrGatewayAddress[iIndex] = GetPacketByte(btArrData, BTGATEWAYADDRESS + iIndex);
            }
            for (int iIndex = 0; iIndex < BtArrHardwareAddress.Length; iIndex++)
            {
                BtArrHardwareAddress[iIndex] = GetPacketByte(btArrData, BTHARDWAREADDRESS + iIndex);
            }
            // Runs for igServerNameLength bytes, which must not exceed the 64-byte buffer or
            // indexing it throws. Zero bytes are skipped rather than ending the name, so bytes 41
            // 00 42 give the string "AB" while the buffer keeps 41 00 42. strHostName starts null,
            // and += on null yields just the new character.
            for (int iIndex = 0; iIndex < clsGlobalVariables.igServerNameLength; iIndex++)
            {
                if (GetPacketByte(btArrData, BTHOSTNAME + iIndex) != 0)
                {
                    // The direct index is reached only when GetPacketByte returned nonzero, which
                    // means the offset lies inside the packet; Convert.ToChar maps each byte to
                    // the character with the same code.
                    strHostName += Convert.ToChar(btArrData[BTHOSTNAME + iIndex]).ToString();
                    btArrHostName[iIndex] = btArrData[BTHOSTNAME + iIndex];
                }
            }
            // Same rule as the host name, with igFirmwareFileNameLength bounded by the 128-byte
            // buffer.
            for (int iIndex = 0; iIndex < clsGlobalVariables.igFirmwareFileNameLength; iIndex++)
            {
                if (GetPacketByte(btArrData, BTFIRMWAREFILENAME + iIndex) != 0)
                {
                    StrFirmwareFileName += Convert.ToChar(btArrData[BTFIRMWAREFILENAME + iIndex]).ToString();
                    btArrFirmwareFileName[iIndex] = btArrData[BTFIRMWAREFILENAME + iIndex];
                }
            }
            // Same rule for the vendor area, with igVendorLength bounded by its 64-byte buffer.
            for (int iIndex = 0; iIndex < clsGlobalVariables.igVendorLength; iIndex++)
            {
                if (GetPacketByte(btArrData, BTVENDORNAME + iIndex) != 0)
                {
                    StrVendorName += Convert.ToChar(btArrData[BTVENDORNAME + iIndex]).ToString();
                    btArrVendorName[iIndex] = btArrData[BTVENDORNAME + iIndex];
                }
            }
        }

        /// <summary>
        /// Returns the packet byte at the given offset, or 0 if the packet is shorter
        /// </summary>
        private static byte GetPacketByte(byte[] btArrData, int iOffset)
        {
            return iOffset < btArrData.Length ? btArrData[iOffset] : (byte)0;
        }
        #endregion

        #region Function:GetDataOfBootpProtocol
        /// <summary>
        /// Builds the BOOTP reply packet
        /// </summary>
        /// <param name="DeviceIpAddress">IP address given to the device</param>
        /// <param name="ServerIpAddress">IP address of the server</param>
        /// <param name="btArrFirmwareAddress">Firmware address sent in the vendor field</param>
        /// <param name="btReset">Reset flag sent in the vendor field</param>
        public byte[] GetDataOfBootpProtocol(byte[] DeviceIpAddress, byte[] ServerIpAddress, byte[] btArrFirmwareAddress, byte btReset)
        {
            // A fresh buffer, so any byte not written below is zero; offset 236 plus
            // igVendorLength must stay within its 300 bytes.
            byte[] btArrPacket = new byte[300];

            // Vendor bytes 0 to 3 take the firmware address, 4 to 6 the fixed bytes and 7 the
            // reset flag. These writes change the instance's buffer, so they persist after the
            // call, and btArrFirmwareAddress needs at least 4 bytes.
            btArrVendorName[0] = btArrFirmwareAddress[0];
            btArrVendorName[1] = btArrFirmwareAddress[1];
            btArrVendorName[2] = btArrFirmwareAddress[2];
            btArrVendorName[3] = btArrFirmwareAddress[3];
            btArrVendorName[4] = btDummyByte[0];
            btArrVendorName[5] = btDummyByte[1];
            btArrVendorName[6] = btDummyByte[2];
            btArrVendorName[7] = btReset;

            // Message type 2 is the BOOTP reply code; the other header bytes echo the stored
            // request.
            btArrPacket[BTMSGTYPE] = 2;
            btArrPacket[BTHARDWARETYPE] = BtHardwareType;
            btArrPacket[BTHARDWARELENGTH] = BtHardwareLength;
            btArrPacket[BTHOPS] = BtHops;

            // Transaction id, seconds, unused bytes, client address and gateway address are copied
            // unchanged from the stored request.
            for (int iIndex = 0; iIndex < BtArrTransactionId.Length; iIndex++)
            {
                btArrPacket[BTTRANSACTIONID + iIndex] = btArrTransactionId[iIndex];
            }
            for (int iIndex = 0; iIndex < BtArrSecs.Length; iIndex++)
            {
                btArrPacket[BTSECS + iIndex] = BtArrSecs[iIndex];
            }
            for (int iIndex = 0; iIndex < btArrUnUsed.Length; iIndex++)
            {
                btArrPacket[BTAUNSUED + iIndex] = btArrUnUsed[iIndex];
            }
            for (int iIndex = 0; iIndex < btArrClientAddress.Length; iIndex++)
            {
                btArrPacket[BTCLEINTADDRESS + iIndex] = btArrClientAddress[iIndex];
            }
            // The loop bound is the stored array's length (4), not the argument's, so
            // DeviceIpAddress and ServerIpAddress need at least 4 bytes each and any extra bytes
            // are ignored.
            for (int iIndex = 0; iIndex < btArrDeviceAddress.Length; iIndex++)
            {
                btArrPacket[BTDEVICEADDRESS + iIndex] = DeviceIpAddress[iIndex];
            }
            for (int iIndex = 0; iIndex < btArrServerAddress.Length; iIndex++)
            {
                btArrPacket[BTSERVERADDRESS + iIndex] = ServerIpAddress[iIndex];
            }
            for (int iIndex = 0; iIndex < btArrGatewayAddress.Length; iIndex++)
            {
                btArrPacket[BTGATEWAYADDRESS + iIndex] = btArrGatewayAddress[iIndex];
            }
            for (int iIndex = 0; iIndex < BtArrHardwareAddress.Length; iIndex++)
            {
                btArrPacket[BTHARDWAREADDRESS + iIndex] = BtArrHardwareAddress[iIndex];
            }
            // The host name goes out as the received bytes, zeros kept in place, not from
            // StrHostName.
            for (int iIndex = 0; iIndex < clsGlobalVariables.igServerNameLength; iIndex++)
            {
                btArrPacket[BTHOSTNAME + iIndex] = btArrHostName[iIndex];
            }
            for (int iIndex = 0; iIndex < clsGlobalVariables.igFirmwareFileNameLength; iIndex++)
            {
                // This runs once for each byte of the field, which gives the same result as one
                // call. It fills the buffer from the current StrFirmwareFileName, and the bytes
                // past the end of the name are zero.
                ConvertstringToByteArray(strFirmwareFileName);
                btArrPacket[BTFIRMWAREFILENAME + iIndex] = btArrFirmwareFileName[iIndex];
            }
            // Only bytes 0 to 7 were replaced above; from byte 8 on, the vendor area still holds
            // what SetDataOfBootpProtocol read.
            for (int iIndex = 0; iIndex < clsGlobalVariables.igVendorLength; iIndex++)
            {
                btArrPacket[BTVENDORNAME + iIndex] = btArrVendorName[iIndex];
            }
            return btArrPacket;
        }
        #endregion

        #region Function:ConvertstringToByteArray
        /// <summary>
        /// Copies the firmware file name into the file name byte array
        /// </summary>
        /// <param name="strFileName">Firmware file name</param>
        public void ConvertstringToByteArray(string strFileName)
        {
            // A null name returns before the clear, so the buffer keeps what it held: the received
            // file name, or zeros on a fresh instance.
            if (strFileName == null)
            {
                return;
            }
            int iIndex = 0;
            // The field holds 128 bytes: the rest of the buffer is cleared, and a longer name is
            // cut to the field.
            Array.Clear(btArrFirmwareFileName, 0, btArrFirmwareFileName.Length);
            foreach (char chItem in strFileName.ToCharArray())
            {
                if (iIndex < btArrFirmwareFileName.Length)
                {
                    // Convert.ToByte throws OverflowException for any character above U+00FF, so
                    // the name must use single-byte characters; for example, "fw.bin" is stored as
                    // its six character codes followed by zeros.
                    btArrFirmwareFileName[iIndex] = Convert.ToByte(chItem);
                }
                iIndex++;
            }
        }
        #endregion
    }

    #endregion
}
