/*
 * Keeps one device's whole configuration in memory: the main network fields, two serial port
 * records and a group of firmware and driver sections held in nested classes. It turns that state
 * into bytes in two layouts. BlockData writes a nested, tagged form in which each section starts
 * with a type byte and a length, and its setters walk that form back into the fields.
 * GetBinaryData writes a flat image in a different field order, with no tags or lengths, and
 * stores a checksum in its second byte. DefaultSettings fills every section with starting values
 * by calling each nested class's own default method.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
namespace ProjGateway
{
    /// <summary>
    /// The order in which fields are declared here is not the byte order. Each serializer fixes its
    /// own order, and the two orders differ, so a new field must go into BlockData's getter and
    /// setter at the same position and into GetBinaryData separately.
    /// </summary>
    public class clsAllConfigParameters
    {
        /// <summary>
        /// Sizes omPort. The array initializer for omPort lists exactly this many instances, and
        /// the compiler rejects a count that disagrees with it. The BlockData setter also indexes
        /// omPort in the order port frames arrive, so this is the largest number of port frames it
        /// can store.
        /// </summary>
        public const byte MAX_S2E_PORTS = 2;
        /// <summary>
        /// Width in bytes of the module name in both layouts. DefaultSettings cuts or zero-pads the
        /// resource text to this width.
        /// </summary>
        public const byte MOD_NAME_LEN = 40;
        /// <summary>
        /// DefaultSettings stores this as the IP mode both for the main interface and for the
        /// second driver's port settings.
        /// </summary>
        public const byte IPADDR_USE_DHCP = 1;
        public const byte SERIAL_PARITY_NONE = 1;
        public const byte RS232_MODE = 1;
        public const byte RS485 = 3;
        public const byte DISABLE = 0;
        public const byte SERIAL_FLOW_CONTROL_NONE = 1;
        public const byte PORT_TELNET_SERVER = 0;
        /// <summary>
        /// Position of the checksum in the flat image. GetBinaryData writes btmSequenceNum at index
        /// 0 and btmChecksum at index 1, so this points at the checksum slot that it overwrites.
        /// </summary>
        public const byte CRC_BYTE_POS = 1;
        /// <summary>
        /// Fixed width of the web password array. Both serializers write the full array, so a
        /// shorter password has to be zero-padded to this length, as the default value is.
        /// </summary>
        public const byte PASSWORD_LEN = 10;

        /// <summary>
        /// Public fields back the property wrappers below. The BlockData setters pass these fields
        /// rather than the properties because C# cannot pass a property by ref.
        /// </summary>
        public byte btmSequenceNum;
        /// <summary>
        /// GetBinaryData writes its computed checksum into the list it returns, not into this
        /// field. The field keeps whatever DefaultSettings or the BlockData setter last stored.
        /// </summary>
        public byte btmChecksum;
        public byte btmVersion;
        public byte btmFlags;
        public UInt32 uimIpAddress;
        public UInt32 uimDefaultGateway;
        public UInt32 uimSubnetMask;
        public byte btmIpMode;
        /// <summary>
        /// Reserved arrays are written at whatever length they currently have, so their sizes fix
        /// the gaps in both layouts; here that is 3 bytes after the IP mode.
        /// </summary>
        private byte[] btmIPReserved = new byte[3];
        public System.UInt16 usmLocationURLPort;
        public byte btmFirmwareCode;
        private byte[] btmReserved1 = new byte[1];
        /// <summary>
        /// Two port records. Index 0 gets Port1DefaultSettings and index 1 gets
        /// Port2DefaultSettings, and both layouts write index 0 first.
        /// </summary>
        private clsPortParameters[] omPort = new clsPortParameters[MAX_S2E_PORTS] { new clsPortParameters(), new clsPortParameters() };
        /// <summary>
        /// The serializers write this array at its current length. Assigning an array of another
        /// size through btpModName therefore shifts every later field in both layouts.
        /// </summary>
        private byte[] btmModName = new byte[MOD_NAME_LEN];
        public UInt32 uimStaticIP_optional;
        public UInt32 uimGatewayIP_optional;
        public UInt32 uimSubnetMask_optional;
        /// <summary>
        /// Holds the firmware section and both driver sections. It is written last in the block
        /// form and just before btmReserved2 in the flat image.
        /// </summary>
        public clsConfigParameters omConfigParameters = new clsConfigParameters();
        /// <summary>
        /// Twelve bytes. DefaultSettings puts three ASCII letters in the last three slots, and
        /// because GetBinaryData appends this array last, those letters become the final bytes of
        /// the flat image.
        /// </summary>
        private byte[] btmReserved2 = new byte[12];

        /// <summary>
        /// Each property below reads or writes its public field directly with no checks. The fields
        /// are public too, so both routes change the same value.
        /// </summary>
        public byte btpSequenceNum
        {
            get { return btmSequenceNum; }
            set { btmSequenceNum = value; }
        }
        public byte btpChecksum
        {
            get { return btmChecksum; }
            set { btmChecksum = value; }
        }
        public byte btpVersion
        {
            get { return btmVersion; }
            set { btmVersion = value; }
        }
        public byte btpFlag
        {
            get { return btmFlags; }
            set { btmFlags = value; }
        }
        public UInt32 uipIPAddress
        {
            get { return uimIpAddress; }
            set { uimIpAddress = value; }
        }
        public UInt32 uipDefaultGateway
        {
            get { return uimDefaultGateway; }
            set { uimDefaultGateway = value; }
        }
        public UInt32 uipSubnetMask
        {
            get { return uimSubnetMask; }
            set { uimSubnetMask = value; }
        }
        public byte btpIPMode
        {
            get { return btmIpMode; }
            set { btmIpMode = value; }
        }
        /// <summary>
        /// Array properties hand out the stored array itself. Writing into the returned array
        /// changes what both serializers emit, and assigning a new array changes the width of the
        /// field.
        /// </summary>
        public byte[] btpIPReserved
        {
            get { return btmIPReserved; }
            set { btmIPReserved = value; }
        }
        public System.UInt16 uspLocationURLPort
        {
            get { return usmLocationURLPort; }
            set { usmLocationURLPort = value; }
        }
        public byte btpFirmwareCode
        {
            get { return btmFirmwareCode; }
            set { btmFirmwareCode = value; }
        }
        public byte[] btpReserved1
        {
            get { return btmReserved1; }
            set { btmReserved1 = value; }
        }
        public byte[] btpModName
        {
            get { return btmModName; }
            set { btmModName = value; }
        }
        public UInt32 uipStaticIP_optional
        {
            get { return uimStaticIP_optional; }
            set { uimStaticIP_optional = value; }
        }
        public UInt32 uipGatewayIP_optional
        {
            get { return uimGatewayIP_optional; }
            set { uimGatewayIP_optional = value; }
        }
        public UInt32 uipSubnetMask_optional
        {
            get { return uimSubnetMask_optional; }
            set { uimSubnetMask_optional = value; }
        }

        /// <summary>
        /// Builds the top block: a type byte, a two-byte length, the main fields, the two port
        /// frames and the config frame. The length is counted before it is inserted, so it covers
        /// everything after the type byte except the length field itself.
        /// </summary>
        public List<byte> BlockData
        {
            get
            {
                List<byte> lsmData = new List<byte>();
                // The top block's type byte comes from clsProjFileHandaling's object type list,
                // not from enmAllConfigObjType, so it belongs to a different id space than the
                // frames nested inside.
                lsmData.Add(Convert.ToByte(clsProjFileHandaling.enmObjectType.DIRVER_SETTINGS));
                lsmData.Add(btmSequenceNum);
                lsmData.Add(btmChecksum);
                lsmData.Add(btmVersion);
                lsmData.Add(btmFlags);
                // DataToListBytes supplies the multi-byte form of each number, and the setter
                // reads it back with ListBytesToData, so the two must agree on width and byte
                // order.
                lsmData.AddRange(clsConvert.DataToListBytes(uimIpAddress));
                lsmData.AddRange(clsConvert.DataToListBytes(uimDefaultGateway));
                lsmData.AddRange(clsConvert.DataToListBytes(uimSubnetMask));
                lsmData.Add(btmIpMode);
                lsmData.AddRange(btmIPReserved);
                lsmData.AddRange(clsConvert.DataToListBytes(usmLocationURLPort));
                lsmData.Add(btmFirmwareCode);
                lsmData.AddRange(btmReserved1);
                // In this layout the module name comes before the optional addresses and
                // btmReserved2, and the port frames follow btmReserved2. GetBinaryData puts the
                // ports before the module name instead.
                lsmData.AddRange(btmModName);
                lsmData.AddRange(clsConvert.DataToListBytes(uimStaticIP_optional));
                lsmData.AddRange(clsConvert.DataToListBytes(uimGatewayIP_optional));
                lsmData.AddRange(clsConvert.DataToListBytes(uimSubnetMask_optional));
                lsmData.AddRange(btmReserved2);
                // Each port frame and the config frame carry their own type byte and length, which
                // lets the setter find them by id in a loop rather than by fixed offset.
                lsmData.AddRange(omPort[0].BlockData);
                lsmData.AddRange(omPort[1].BlockData);
                lsmData.AddRange(omConfigParameters.BlockData);
                // Inserting at index 1 puts the length between the type byte and the sequence
                // number. If the list holds 1 + N bytes at this point, the length written is N.
                // Convert.ToUInt16 throws OverflowException when N passes 65535.
                lsmData.InsertRange(1, clsConvert.DataToListBytes(Convert.ToUInt16(lsmData.Count - 1)));
                return lsmData;
            }
            // Expects the payload only. It starts reading at the sequence number, so the type byte
            // and two-byte length that the getter puts in front must already be gone. The fixed
            // fields are read in the getter's order, and the bytes after btmReserved2 are then
            // walked as tagged frames.
            set
            {
                clsConvert.ListBytesToData(ref value, ref btmSequenceNum);
                clsConvert.ListBytesToData(ref value, ref btmChecksum);
                clsConvert.ListBytesToData(ref value, ref btmVersion);
                clsConvert.ListBytesToData(ref value, ref btmFlags);
                clsConvert.ListBytesToData(ref value, ref uimIpAddress);
                clsConvert.ListBytesToData(ref value, ref uimDefaultGateway);
                clsConvert.ListBytesToData(ref value, ref uimSubnetMask);
                clsConvert.ListBytesToData(ref value, ref btmIpMode);
                clsConvert.ListBytesToData(ref value, ref btmIPReserved);
                clsConvert.ListBytesToData(ref value, ref usmLocationURLPort);
                clsConvert.ListBytesToData(ref value, ref btmFirmwareCode);
                clsConvert.ListBytesToData(ref value, ref btmReserved1);
                clsConvert.ListBytesToData(ref value, ref btmModName);
                clsConvert.ListBytesToData(ref value, ref uimStaticIP_optional);
                clsConvert.ListBytesToData(ref value, ref uimGatewayIP_optional);
                clsConvert.ListBytesToData(ref value, ref uimSubnetMask_optional);
                clsConvert.ListBytesToData(ref value, ref btmReserved2);
                // Ports are filled in arrival order: the first PORT_PARA frame goes to omPort[0]
                // and the second to omPort[1]. A third would index past the two-element array and
                // throw IndexOutOfRangeException.
                byte btPortIndex = 0;
                UInt16 uspLen = 0;
                // Runs until every byte has been taken. An id that matches neither case has no
                // branch, so only that single byte is dropped and the following byte is read as
                // the next id.
                while (value.Count != 0)
                {
                    List<byte> lsmTempValue;
                    byte btFrameID = value[0];
                    value.RemoveAt(0);
                    switch (btFrameID)
                    {
                        // Port frames carry a one-byte length, matching the single byte that
                        // clsPortParameters.BlockData inserts. For input starting 1, 24, the id
                        // selects this case, 24 is taken as the length and the next 24 bytes are
                        // copied out.
                        case ((byte)enmAllConfigObjType.PORT_PARA):
                            // If the length is larger than the bytes left, value[0] throws
                            // ArgumentOutOfRangeException partway through the copy, and some bytes
                            // will already have been removed.
                            uspLen = value[0];
                            value.RemoveAt(0);
                            lsmTempValue = new List<byte>();
                            for (byte itr = 0; itr < uspLen; itr++)
                            {
                                lsmTempValue.Add(value[0]);
                                value.RemoveAt(0);
                            }
                            // Passes the payload only, because the id and length have already been
                            // removed; the port setter begins reading at the baud rate.
                            omPort[btPortIndex].BlockData = lsmTempValue;
                            btPortIndex++;
                            break;
                        // The config frame uses a two-byte length, read with ListBytesToData to
                        // match the UInt16 that clsConfigParameters.BlockData inserts. The UInt16
                        // loop counter can reach any such length.
                        case ((byte)enmAllConfigObjType.CONFIG_PARA):
                            clsConvert.ListBytesToData(ref value, ref uspLen);
                            lsmTempValue = new List<byte>();
                            for (UInt16 itr = 0; itr < uspLen; itr++)
                            {
                                lsmTempValue.Add(value[0]);
                                value.RemoveAt(0);
                            }
                            // The nested setter then splits this payload into its seven inner
                            // sections by their own ids.
                            omConfigParameters.BlockData = lsmTempValue;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// This function is used to Set the default setting
        /// </summary>
        public void DefaultSettings()
        {
            // Resets every field, including the nested port and config sections, to its starting
            // value. The sequence number starts at 1 and the stored checksum at 0.
            btpSequenceNum = 1;
            btpChecksum = 0;
            btpVersion = 0;
            btpFlag = 0;
            uipIPAddress = 0;
            uipDefaultGateway = 0;
            uimSubnetMask = 0;
            btmIpMode = IPADDR_USE_DHCP;
            // Reserved arrays are replaced with fresh zero-filled arrays of the standard length,
            // which also undoes any array of another size set through the properties.
            btmIPReserved = new byte[3];
            usmLocationURLPort = 6432;
            btmFirmwareCode = 1;
            btmReserved1 = new byte[1];
            omPort[0].Port1DefaultSettings();
            omPort[1].Port2DefaultSettings();
            // The module name text comes from the ProjGateway.Strings resources in the assembly
            // that contains frmMain. ResourceManager.GetString returns null when the key is
            // absent, and strModName.Length then throws NullReferenceException.
            System.Resources.ResourceManager lcmRm = new System.Resources.ResourceManager("ProjGateway.Strings", typeof(frmMain).Assembly);
            string strModName = lcmRm.GetString("ModuleNamemiscellaneous");
            // Characters past MOD_NAME_LEN are skipped, so a long name is cut to 40 bytes. The
            // array is cleared first, so the bytes after a shorter name are zero.
            btmModName = new byte[MOD_NAME_LEN];
            for (int i = 0; i < strModName.Length; i++)
            {
                if (i < MOD_NAME_LEN)
                {
                    // Convert.ToByte(char) stores the character's code value and throws
                    // OverflowException for any character above U+00FF, so the resource text has
                    // to stay within that range.
                    btmModName[i] = Convert.ToByte(strModName[i]);
                }
            }
            uimStaticIP_optional = 0;
            uimGatewayIP_optional = 0;
            // The optional mask defaults to 0xFFFFFF00, with the top 24 bits set, while the
            // optional address and gateway stay zero.
            uimSubnetMask_optional = 0xFFFFFF00;

            // Each config section fills itself through its own DefaultSettings. These calls change
            // the existing section objects in place rather than creating new ones.
            omConfigParameters.omFWGenSettings.DefaultSettings();
            omConfigParameters.omDrv1PortSettings.DefaultSettings();
            omConfigParameters.omDrv1CommParameters.DefaultSettings();
            omConfigParameters.omDrv1GParameters.DefaultSettings();
            omConfigParameters.omDrv2PortSettings.DefaultSettings();
            omConfigParameters.omDrv2CommParameters.DefaultSettings();
            omConfigParameters.omDrv2GParameters.DefaultSettings();
            // The array is cleared to twelve zero bytes before the letters go into indices 9 to
            // 11, so indices 0 to 8 stay zero.
            btmReserved2 = new byte[12];
            btmReserved2[9] = Convert.ToByte('E');
            btmReserved2[10] = Convert.ToByte('N');
            btmReserved2[11] = Convert.ToByte('D');
        }

        /// <summary>
        /// Builds the flat image. It has the same values as BlockData but no type bytes or lengths,
        /// places the ports right after btmReserved1, and puts the config section's flat form
        /// before btmReserved2. Each call returns a new list.
        /// </summary>
        public List<byte> GetBinaryData()
        {
            List<byte> lomBinaryData = new List<byte>();
            // The sequence number goes first and the checksum second, which is why CRC_BYTE_POS,
            // equal to 1, points at the checksum.
            lomBinaryData.Add(btmSequenceNum);
            lomBinaryData.Add(btmChecksum);
            lomBinaryData.Add(btmVersion);
            lomBinaryData.Add(btmFlags);
            lomBinaryData.AddRange(clsConvert.DataToListBytes(uimIpAddress));
            lomBinaryData.AddRange(clsConvert.DataToListBytes(uimDefaultGateway));
            lomBinaryData.AddRange(clsConvert.DataToListBytes(uimSubnetMask));
            lomBinaryData.Add(btmIpMode);
            lomBinaryData.AddRange(btmIPReserved);
            lomBinaryData.AddRange(clsConvert.DataToListBytes(usmLocationURLPort));
            lomBinaryData.Add(btmFirmwareCode);//Firmware Code
            lomBinaryData.AddRange(btmReserved1);//Reserved
            // Port records use their flat form here, without the tag and length that their
            // BlockData adds.
            lomBinaryData.AddRange(omPort[0].GetBinaryData());
            lomBinaryData.AddRange(omPort[1].GetBinaryData());
            lomBinaryData.AddRange(btmModName);
            lomBinaryData.AddRange(clsConvert.DataToListBytes(uimStaticIP_optional));
            lomBinaryData.AddRange(clsConvert.DataToListBytes(uimGatewayIP_optional));
            lomBinaryData.AddRange(clsConvert.DataToListBytes(uimSubnetMask_optional));
            lomBinaryData.AddRange(omConfigParameters.GetBinaryData());
            lomBinaryData.AddRange(btmReserved2);
            // Zeroing the slot first keeps the old btmChecksum value out of the calculation, so
            // the same data always gives the same checksum. The result then replaces the zero in
            // the list only.
            lomBinaryData[CRC_BYTE_POS] = 0x00;
            lomBinaryData[CRC_BYTE_POS] = clsGeneralFunction.CalculateChecksum(lomBinaryData);
            return lomBinaryData;
        }

        /// <summary>
        /// Settings for one serial port in a fixed field order. BlockData writes them as a tagged
        /// frame with a one-byte length and GetBinaryData writes them as bare fields. The outer
        /// class keeps two of these records and chooses defaults by index.
        /// </summary>
        public class clsPortParameters
        {
            public UInt32 uimBaudRate;
            public byte btmDataSize;
            public byte btmParity;
            public byte btmStopBits;
            public byte btmFlowControl;
            public UInt32 uimTelnetTimeout;
            public System.UInt16 usmTelnetLocalPort;
            public System.UInt16 usmTelnetRemotePort;
            public UInt32 uimTelnetIPAddr;
            public byte btmFlags;
            public UInt32 uipBoudRate
            {
                get { return uimBaudRate; }
                set { uimBaudRate = value; }
            }
            public byte btpDataSize
            {
                get { return btmDataSize; }
                set { btmDataSize = value; }
            }
            public byte btpParity
            {
                get { return btmParity; }
                set { btmParity = value; }
            }
            public byte btpStopBits
            {
                get { return btmStopBits; }
                set { btmStopBits = value; }
            }
            public byte btpFlowControl
            {
                get { return btmFlowControl; }
                set { btmFlowControl = value; }
            }
            public UInt32 uipTelnetTimeout
            {
                get { return uimTelnetTimeout; }
                set { uimTelnetTimeout = value; }
            }
            public System.UInt16 uspTelnetLocalPort
            {
                get { return usmTelnetLocalPort; }
                set { usmTelnetLocalPort = value; }
            }
            public System.UInt16 uspTelnetRemotePort
            {
                get { return usmTelnetRemotePort; }
                set { usmTelnetRemotePort = value; }
            }
            public UInt32 uipTelnetIPAddr
            {
                get { return uimTelnetIPAddr; }
                set { uimTelnetIPAddr = value; }
            }
            public byte btpFlags
            {
                get { return btmFlags; }
                set { btmFlags = value; }
            }
            /// <summary>
            /// Three reserved bytes that close the record in both forms. Both default methods
            /// replace this with a fresh zero-filled array.
            /// </summary>
            private byte[] btmReserved0 = new byte[3];

            public byte[] btpReserved0
            {
                get { return btmReserved0; }
                set { btmReserved0 = value; }
            }

            /// <summary>
            /// The single length byte is Count - 1 taken before the insert, so it counts every
            /// field byte after the type byte. Convert.ToByte throws OverflowException if that
            /// passes 255, for example after a very long array is assigned through btpReserved0.
            /// </summary>
            public List<byte> BlockData
            {
                get
                {
                    List<byte> lsmData = new List<byte>();
                    lsmData.Add(Convert.ToByte(enmAllConfigObjType.PORT_PARA));
                    lsmData.AddRange(clsConvert.DataToListBytes(uimBaudRate));
                    lsmData.Add(btmDataSize);
                    lsmData.Add(btmParity);
                    lsmData.Add(btmStopBits);
                    lsmData.Add(btmFlowControl);
                    lsmData.AddRange(clsConvert.DataToListBytes(uimTelnetTimeout));
                    lsmData.AddRange(clsConvert.DataToListBytes(usmTelnetLocalPort));
                    lsmData.AddRange(clsConvert.DataToListBytes(usmTelnetRemotePort));
                    lsmData.AddRange(clsConvert.DataToListBytes(uimTelnetIPAddr));
                    lsmData.Add(btmFlags);
                    lsmData.AddRange(btmReserved0);
                    // If DataToListBytes gives four bytes for a UInt32 and two for a UInt16, the
                    // list holds 25 bytes here and the length byte written is 24.
                    lsmData.Insert(1, Convert.ToByte(lsmData.Count - 1));
                    return lsmData;
                }
                // Reads the fields in the getter's order from a payload with no type byte or
                // length; the outer BlockData setter removes those before calling.
                set
                {
                    clsConvert.ListBytesToData(ref value, ref uimBaudRate);
                    clsConvert.ListBytesToData(ref value, ref btmDataSize);
                    clsConvert.ListBytesToData(ref value, ref btmParity);
                    clsConvert.ListBytesToData(ref value, ref btmStopBits);
                    clsConvert.ListBytesToData(ref value, ref btmFlowControl);
                    clsConvert.ListBytesToData(ref value, ref uimTelnetTimeout);
                    clsConvert.ListBytesToData(ref value, ref usmTelnetLocalPort);
                    clsConvert.ListBytesToData(ref value, ref usmTelnetRemotePort);
                    clsConvert.ListBytesToData(ref value, ref uimTelnetIPAddr);
                    clsConvert.ListBytesToData(ref value, ref btmFlags);
                    clsConvert.ListBytesToData(ref value, ref btmReserved0);
                }
            }

            /// <summary>
            /// Defaults for the first port. Port2DefaultSettings sets the same values except the
            /// local Telnet port, which is 23 here and 26 there, so the two records differ only in
            /// that field.
            /// </summary>
            public void Port1DefaultSettings()
            {
                uimBaudRate = 115200;
                btmDataSize = 8;
                btmParity = SERIAL_PARITY_NONE;
                btmStopBits = 1;
                btmFlowControl = SERIAL_FLOW_CONTROL_NONE;
                uimTelnetTimeout = 0;
                usmTelnetLocalPort = 23;
                usmTelnetRemotePort = 23;
                uimTelnetIPAddr = 0;
                btmFlags = 0;
                btmReserved0 = new byte[3];
            }
            /// <summary>
            /// This function is used to Set the default setting for port 2
            /// </summary>
            public void Port2DefaultSettings()
            {
                uimBaudRate = 115200;
                btmDataSize = 8;
                btmParity = SERIAL_PARITY_NONE;
                btmStopBits = 1;
                btmFlowControl = SERIAL_FLOW_CONTROL_NONE;
                uimTelnetTimeout = 0x00000000;
                usmTelnetLocalPort = 26;
                usmTelnetRemotePort = 23;
                uimTelnetIPAddr = 0x00000000;
                btmFlags = 0x00;
                btmReserved0 = new byte[3];
            }
            /// <summary>
            /// This function is used to get Binary data for port 1 and 2
            /// </summary>
            /// <returns></returns>
            public List<byte> GetBinaryData()
            {
                // Same field order as BlockData but with no type byte or length. The outer
                // GetBinaryData writes port 0 and then port 1 in this form.
                List<byte> lomBinaryData = new List<byte>();
                //Port Settings
                lomBinaryData.AddRange(clsConvert.DataToListBytes(uimBaudRate));
                lomBinaryData.Add(btmDataSize);
                lomBinaryData.Add(btmParity);
                lomBinaryData.Add(btmStopBits);
                lomBinaryData.Add(btmFlowControl);
                lomBinaryData.AddRange(clsConvert.DataToListBytes(uimTelnetTimeout));
                lomBinaryData.AddRange(clsConvert.DataToListBytes(usmTelnetLocalPort));
                lomBinaryData.AddRange(clsConvert.DataToListBytes(usmTelnetRemotePort));
                lomBinaryData.AddRange(clsConvert.DataToListBytes(uimTelnetIPAddr));
                lomBinaryData.Add(btmFlags);
                lomBinaryData.AddRange(btmReserved0);
                return lomBinaryData;
            }
        }
        /// <summary>
        /// Firmware-level settings: a layout version byte, a six-byte signature, a six-character
        /// version text, three mode bytes, the web password and a lock flag. Every field is a byte
        /// or a fixed array, so the block length follows directly from the array sizes.
        /// </summary>
        public class clsFirmwareGeneralSetings
        {
            public byte btmMemoryLayoutVersion;
            public byte[] btmFirmwareSignature = new byte[6];
            public byte[] btmFirmwareVersion = new byte[6];
            public byte btmTotalMainProcessDataBlk;
            public byte btmTransparentMode;
            public byte btmGwyModes;
            /// <summary>
            /// Written at its full PASSWORD_LEN bytes in both forms. DefaultSettings pads the
            /// default text with zero bytes to fill the array.
            /// </summary>
            public byte[] btmWebPassword = new byte[PASSWORD_LEN];
            public byte btmLockFirmware;
            public byte[] btmFWReservedByte = new byte[1];

            public byte btpMemoryLayoutVersion
            {
                get { return btmMemoryLayoutVersion; }
                set { btmMemoryLayoutVersion = value; }
            }
            public byte[] btpFirmwareSignature
            {
                get { return btmFirmwareSignature; }
                set { btmFirmwareSignature = value; }
            }
            public byte[] btpFirmwareVersion
            {
                get { return btmFirmwareVersion; }
                set { btmFirmwareVersion = value; }
            }
            public byte btpTotalMainProcessDataBlk
            {
                get { return btmTotalMainProcessDataBlk; }
                set { btmTotalMainProcessDataBlk = value; }
            }
            public byte btpTransparentMode
            {
                get { return btmTransparentMode; }
                set { btmTransparentMode = value; }
            }
            public byte btpGwyModes
            {
                get { return btmGwyModes; }
                set { btmGwyModes = value; }
            }
            public byte btpLockFirmware
            {
                get { return btmLockFirmware; }
                set { btmLockFirmware = value; }
            }
            public byte[] btpWebPassword
            {
                get { return btmWebPassword; }
                set { btmWebPassword = value; }
            }
            public byte[] btpFWReservedByte
            {
                get { return btmFWReservedByte; }
                set { btmFWReservedByte = value; }
            }
            /// <summary>
            /// With the standard array sizes the payload is 1 + 6 + 6 + 1 + 1 + 1 + 10 + 1 + 1 = 28
            /// bytes. The list therefore holds 29 before the insert, and the length byte is 28.
            /// </summary>
            public List<byte> BlockData
            {
                get
                {
                    List<byte> lsmData = new List<byte>();
                    lsmData.Add(Convert.ToByte(clsConfigParameters.enmConfigObjType.FRW_G_SETTINGS));
                    lsmData.Add(btmMemoryLayoutVersion);
                    lsmData.AddRange(btmFirmwareSignature);
                    lsmData.AddRange(btmFirmwareVersion);
                    lsmData.Add(btmTotalMainProcessDataBlk);
                    lsmData.Add(btmTransparentMode);
                    lsmData.Add(btmGwyModes);
                    lsmData.AddRange(btmWebPassword);
                    lsmData.Add(btmLockFirmware);
                    lsmData.AddRange(btmFWReservedByte);
                    lsmData.Insert(1, Convert.ToByte(lsmData.Count - 1));
                    return lsmData;
                }
                // No tag or length arrive here, because clsConfigParameters' setter removes them
                // first. The arrays are read back into the fields in the same positions the getter
                // wrote them.
                set
                {
                    clsConvert.ListBytesToData(ref value, ref btmMemoryLayoutVersion);
                    clsConvert.ListBytesToData(ref value, ref btmFirmwareSignature);
                    clsConvert.ListBytesToData(ref value, ref btmFirmwareVersion);
                    clsConvert.ListBytesToData(ref value, ref btmTotalMainProcessDataBlk);
                    clsConvert.ListBytesToData(ref value, ref btmTransparentMode);
                    clsConvert.ListBytesToData(ref value, ref btmGwyModes);
                    clsConvert.ListBytesToData(ref value, ref btmWebPassword);
                    clsConvert.ListBytesToData(ref value, ref btmLockFirmware);
                    clsConvert.ListBytesToData(ref value, ref btmFWReservedByte);
                }
            }
            /// <summary>
            /// Sets fixed signature bytes, a six-character ASCII version text, transparent mode 1,
            /// gateway modes 3 and lock flag 1. Every array is rebuilt at its standard length,
            /// which also resets any size changed through the properties.
            /// </summary>
            public void DefaultSettings()
            {
                btmMemoryLayoutVersion = 0;
                btmFirmwareSignature = new byte[6] { 0x09, 00, 07, 09, 06, 08 };
                btmFirmwareVersion = new byte[6] { Convert.ToByte('0'), Convert.ToByte('0'), Convert.ToByte('.'), 
                                                Convert.ToByte('0'), Convert.ToByte('0'), Convert.ToByte('0') };
                btmTotalMainProcessDataBlk = 0;
                btmTransparentMode = 1;
                btmGwyModes = 3;
                btmWebPassword = new byte[PASSWORD_LEN] { Convert.ToByte('g'), Convert.ToByte('a'), Convert.ToByte('t'), 
                                            Convert.ToByte('e'), Convert.ToByte('w'), Convert.ToByte('a'), 
                                            Convert.ToByte('y'), Convert.ToByte('\0'), Convert.ToByte('\0'), Convert.ToByte('\0') };
                btmLockFirmware = 1;
                btmFWReservedByte = new byte[1];
            }
            /// <summary>
            /// This function is used to get binary data
            /// </summary>
            /// <returns></returns>
            public List<byte> GetBinaryData()
            {
                // Same order as BlockData without the tag and length, giving 28 bytes with the
                // standard array sizes.
                List<byte> lomBinaryData = new List<byte>();

                lomBinaryData.Add(btmMemoryLayoutVersion);
                lomBinaryData.AddRange(btmFirmwareSignature);
                lomBinaryData.AddRange(btmFirmwareVersion);
                lomBinaryData.Add(btmTotalMainProcessDataBlk);
                lomBinaryData.Add(btmTransparentMode);
                lomBinaryData.Add(btmGwyModes);
                lomBinaryData.AddRange(btmWebPassword);
                lomBinaryData.Add(btmLockFirmware);
                lomBinaryData.AddRange(btmFWReservedByte);
                return lomBinaryData;
            }
        }
        /// <summary>
        /// Serial line settings for the first driver, tagged DRV1_PORT_SETTING in block form and
        /// written bare in the flat image.
        /// </summary>
        public class clsDriver1PortSettings
        {
            public UInt32 uimDrv1PortBaudRate;
            public byte btmDrv1PortDataBits;
            public byte btmDrv1PortParityBits;
            public byte btmDrv1PortStopBits;
            public byte btmDRV1PortReservedByte;

            public UInt32 uipDrv1PortBaudRate
            {
                get { return uimDrv1PortBaudRate; }
                set { uimDrv1PortBaudRate = value; }
            }
            public byte btpDrv1PortDataBits
            {
                get { return btmDrv1PortDataBits; }
                set { btmDrv1PortDataBits = value; }
            }
            public byte btpDrv1PortParityBits
            {
                get { return btmDrv1PortParityBits; }
                set { btmDrv1PortParityBits = value; }
            }
            public byte btpDrv1PortStopBits
            {
                get { return btmDrv1PortStopBits; }
                set { btmDrv1PortStopBits = value; }
            }
            public byte btpDRV1PortReservedByte
            {
                get { return btmDRV1PortReservedByte; }
                set { btmDRV1PortReservedByte = value; }
            }
            /// <summary>
            /// The length byte counts the baud rate bytes plus four single bytes.
            /// </summary>
            public List<byte> BlockData
            {
                get
                {
                    List<byte> lsmData = new List<byte>();
                    lsmData.Add(Convert.ToByte(clsConfigParameters.enmConfigObjType.DRV1_PORT_SETTING));
                    lsmData.AddRange(clsConvert.DataToListBytes(uimDrv1PortBaudRate));
                    lsmData.Add(btmDrv1PortDataBits);
                    lsmData.Add(btmDrv1PortParityBits);
                    lsmData.Add(btmDrv1PortStopBits);
                    lsmData.Add(btmDRV1PortReservedByte);
                    lsmData.Insert(1, Convert.ToByte(lsmData.Count - 1));
                    return lsmData;
                }
                set
                {
                    clsConvert.ListBytesToData(ref value, ref uimDrv1PortBaudRate);
                    clsConvert.ListBytesToData(ref value, ref btmDrv1PortDataBits);
                    clsConvert.ListBytesToData(ref value, ref btmDrv1PortParityBits);
                    clsConvert.ListBytesToData(ref value, ref btmDrv1PortStopBits);
                    clsConvert.ListBytesToData(ref value, ref btmDRV1PortReservedByte);
                }
            }
            /// <summary>
            /// Uses 9600 baud, 8 data bits, parity code 1 and one stop bit. Parity code 1 equals
            /// SERIAL_PARITY_NONE, although this class writes the number directly.
            /// </summary>
            public void DefaultSettings()
            {
                uimDrv1PortBaudRate = 9600;
                btmDrv1PortDataBits = 8;
                btmDrv1PortParityBits = 1;
                btmDrv1PortStopBits = 1;
                btmDRV1PortReservedByte = 0;
            }
            /// <summary>
            /// This function is used to get Port setting binary data
            /// </summary>
            /// <returns></returns>
            public List<byte> GetBinaryData()
            {
                List<byte> lomBinaryData = new List<byte>();
                lomBinaryData.AddRange(clsConvert.DataToListBytes(uimDrv1PortBaudRate));
                lomBinaryData.Add(btmDrv1PortDataBits);
                lomBinaryData.Add(btmDrv1PortParityBits);
                lomBinaryData.Add(btmDrv1PortStopBits);
                lomBinaryData.Add(btmDRV1PortReservedByte);
                return lomBinaryData;
            }
        }
        /// <summary>
        /// Polling settings for the first driver, held as eight single bytes with no arrays, so
        /// both forms have a fixed size.
        /// </summary>
        public class clsDriver1CommParameters
        {
            public byte btmDrv1CommTimeout;
            public byte btmDrv1CommRetryCount;
            public byte btmDrv1CommDelayBetPoll;
            public byte btmDrv1CommSlaveId;
            public byte btmDrv1CommMaxNode;
            public byte btmSerialSelectMode;
            public byte btmSerialSelectLock;
            public byte btmDrv1CommReservedArr;

            public byte btpDrv1CommTimeout
            {
                get { return btmDrv1CommTimeout; }
                set { btmDrv1CommTimeout = value; }
            }
            public byte btpDrv1CommRetryCount
            {
                get { return btmDrv1CommRetryCount; }
                set { btmDrv1CommRetryCount = value; }
            }
            public byte btpDrv1CommDelayBetPoll
            {
                get { return btmDrv1CommDelayBetPoll; }
                set { btmDrv1CommDelayBetPoll = value; }
            }
            public byte btpDrv1CommSlaveId
            {
                get { return btmDrv1CommSlaveId; }
                set { btmDrv1CommSlaveId = value; }
            }
            public byte btpDrv1CommMaxNode
            {
                get { return btmDrv1CommMaxNode; }
                set { btmDrv1CommMaxNode = value; }
            }
            public byte btpSerialSelectMode
            {
                get { return btmSerialSelectMode; }
                set { btmSerialSelectMode = value; }
            }
            public byte btpSerialSelectLock
            {
                get { return btmSerialSelectLock; }
                set { btmSerialSelectLock = value; }
            }
            public byte btpDrv1CommReservedArr
            {
                get { return btmDrv1CommReservedArr; }
                set { btmDrv1CommReservedArr = value; }
            }
            /// <summary>
            /// Eight single bytes follow the type byte. The list holds 9 before the insert, so the
            /// length byte is 8.
            /// </summary>
            public List<byte> BlockData
            {
                get
                {
                    List<byte> lsmData = new List<byte>();
                    lsmData.Add(Convert.ToByte(clsConfigParameters.enmConfigObjType.DRV1_COMM_PARA));
                    lsmData.Add(btmDrv1CommTimeout);
                    lsmData.Add(btmDrv1CommRetryCount);
                    lsmData.Add(btmDrv1CommDelayBetPoll);
                    lsmData.Add(btmDrv1CommSlaveId);
                    lsmData.Add(btmDrv1CommMaxNode);
                    lsmData.Add(btmSerialSelectMode);
                    lsmData.Add(btmSerialSelectLock);
                    lsmData.Add(btmDrv1CommReservedArr);
                    lsmData.Insert(1, Convert.ToByte(lsmData.Count - 1));
                    return lsmData;
                }
                set
                {
                    clsConvert.ListBytesToData(ref value, ref btmDrv1CommTimeout);
                    clsConvert.ListBytesToData(ref value, ref btmDrv1CommRetryCount);
                    clsConvert.ListBytesToData(ref value, ref btmDrv1CommDelayBetPoll);
                    clsConvert.ListBytesToData(ref value, ref btmDrv1CommSlaveId);
                    clsConvert.ListBytesToData(ref value, ref btmDrv1CommMaxNode);
                    clsConvert.ListBytesToData(ref value, ref btmSerialSelectMode);
                    clsConvert.ListBytesToData(ref value, ref btmSerialSelectLock);
                    clsConvert.ListBytesToData(ref value, ref btmDrv1CommReservedArr);
                }
            }
            public void DefaultSettings()
            {
                btmDrv1CommTimeout = 10;
                btmDrv1CommRetryCount = 1;
                btmDrv1CommDelayBetPoll = 5;
                btmDrv1CommSlaveId = 1;
                btmDrv1CommMaxNode = 1;
                btmSerialSelectMode = 1;
                btmSerialSelectLock = 0;
                btmDrv1CommReservedArr = 0;
            }
            /// <summary>
            /// This function is used to get Communication Parameters binary data
            /// </summary>
            /// <returns></returns>
            public List<byte> GetBinaryData()
            {
                // The collection initializer lists the eight bytes in the same order as BlockData,
                // so a field added to one must be added to the other at the same position.
                return new List<byte>() { btmDrv1CommTimeout, btmDrv1CommRetryCount, btmDrv1CommDelayBetPoll, 
                                        btmDrv1CommSlaveId, btmDrv1CommMaxNode, btmSerialSelectMode, 
                                        btmSerialSelectLock, btmDrv1CommReservedArr };
            }
        }
        /// <summary>
        /// General settings for the first driver: seven mode and count bytes, then signature,
        /// version and reserved arrays.
        /// </summary>
        public class clsDriver1GeneralParameters
        {
            public byte btmDrv1Mode;
            public byte btmDrv1BckGndComm;
            public byte btmDrv1TotalBckGndProcessDataBlk;
            public byte btmDrv1CommAttachMode;
            public byte btmDrv1TotalAttachRegBlk;
            public byte btmDrv1CommDefaulDataMode;
            public byte btmDrv1TotalDefaultDataBlk;
            public byte btpDrv1Mode
            {
                get { return btmDrv1Mode; }
                set { btmDrv1Mode = value; }
            }
            public byte btpDrv1BckGndComm
            {
                get { return btmDrv1BckGndComm; }
                set { btmDrv1BckGndComm = value; }
            }
            public byte btpDrv1TotalBckGndProcessDataBlk
            {
                get { return btmDrv1TotalBckGndProcessDataBlk; }
                set { btmDrv1TotalBckGndProcessDataBlk = value; }
            }
            public byte btpDrv1CommAttachMode
            {
                get { return btmDrv1CommAttachMode; }
                set { btmDrv1CommAttachMode = value; }
            }
            public byte btpDrv1TotalAttachRegBlk
            {
                get { return btmDrv1TotalAttachRegBlk; }
                set { btmDrv1TotalAttachRegBlk = value; }
            }
            public byte btpDrv1CommDefaulDataMode
            {
                get { return (btmDrv1CommDefaulDataMode); }
                set { btmDrv1CommDefaulDataMode = value; }
            }
            public byte btpDrv1TotalDefaultDataBlk
            {
                get { return btmDrv1TotalDefaultDataBlk; }
                set { btmDrv1TotalDefaultDataBlk = value; }
            }
            /// <summary>
            /// These arrays are declared after the properties but are still written after the
            /// single bytes in both forms, because the serializers set the order and declaration
            /// order does not.
            /// </summary>
            public byte[] btmDrv1Signature = new byte[6];
            public byte[] btmDrv1Version = new byte[6];
            public byte[] btmDrv1Reserved = new byte[5];
            public byte[] btpDrv1Signature
            {
                get { return btmDrv1Signature; }
                set { btmDrv1Signature = value; }
            }
            public byte[] btpDrv1Version
            {
                get { return btmDrv1Version; }
                set { btmDrv1Version = value; }
            }
            public byte[] btpDrv1Reserved
            {
                get { return btmDrv1Reserved; }
                set { btmDrv1Reserved = value; }
            }
            /// <summary>
            /// Seven single bytes plus arrays of 6, 6 and 5 give 24 payload bytes with the standard
            /// sizes, so the length byte is 24.
            /// </summary>
            public List<byte> BlockData
            {
                get
                {
                    List<byte> lsmData = new List<byte>();
                    lsmData.Add(Convert.ToByte(clsConfigParameters.enmConfigObjType.DRV1_G_PARA));
                    lsmData.Add(btmDrv1Mode);
                    lsmData.Add(btmDrv1BckGndComm);
                    lsmData.Add(btmDrv1TotalBckGndProcessDataBlk);
                    lsmData.Add(btmDrv1CommAttachMode);
                    lsmData.Add(btmDrv1TotalAttachRegBlk);
                    lsmData.Add(btmDrv1CommDefaulDataMode);
                    lsmData.Add(btmDrv1TotalDefaultDataBlk);
                    lsmData.AddRange(btmDrv1Signature);
                    lsmData.AddRange(btmDrv1Version);
                    lsmData.AddRange(btmDrv1Reserved);
                    lsmData.Insert(1, Convert.ToByte(lsmData.Count - 1));
                    return lsmData;
                }
                set
                {
                    clsConvert.ListBytesToData(ref value, ref btmDrv1Mode);
                    clsConvert.ListBytesToData(ref value, ref btmDrv1BckGndComm);
                    clsConvert.ListBytesToData(ref value, ref btmDrv1TotalBckGndProcessDataBlk);
                    clsConvert.ListBytesToData(ref value, ref btmDrv1CommAttachMode);
                    clsConvert.ListBytesToData(ref value, ref btmDrv1TotalAttachRegBlk);
                    clsConvert.ListBytesToData(ref value, ref btmDrv1CommDefaulDataMode);
                    clsConvert.ListBytesToData(ref value, ref btmDrv1TotalDefaultDataBlk);
                    clsConvert.ListBytesToData(ref value, ref btmDrv1Signature);
                    clsConvert.ListBytesToData(ref value, ref btmDrv1Version);
                    clsConvert.ListBytesToData(ref value, ref btmDrv1Reserved);
                }
            }
            /// <summary>
            /// Mode 1 here, compared with mode 2 for the second driver. Every counter is zero, and
            /// the reserved array is reset to five zero bytes.
            /// </summary>
            public void DefaultSettings()
            {
                btmDrv1Mode = 1;
                btmDrv1BckGndComm = 0;
                btmDrv1TotalBckGndProcessDataBlk = 0;
                btmDrv1CommAttachMode = 0;
                btmDrv1TotalAttachRegBlk = 0;
                btmDrv1CommDefaulDataMode = 0;
                btmDrv1TotalDefaultDataBlk = 0;
                btmDrv1Signature = new byte[6] { 0x02, 0x05, 0x08, 0x06, 0x02, 0x01 };
                btmDrv1Version = new byte[6] { Convert.ToByte('0'), Convert.ToByte('0'), Convert.ToByte('.'), 
                                              Convert.ToByte('0'), Convert.ToByte('0'), Convert.ToByte('0') };
                btmDrv1Reserved = new byte[5];
            }
            /// <summary>
            /// This function is used to get genral prameters binary data
            /// </summary>
            /// <returns></returns>
            public List<byte> GetBinaryData()
            {
                List<byte> lomBinaryData = new List<byte>();

                //Driver 1 Settings
                lomBinaryData.Add(btmDrv1Mode);
                lomBinaryData.Add(btmDrv1BckGndComm);
                lomBinaryData.Add(btmDrv1TotalBckGndProcessDataBlk);
                lomBinaryData.Add(btmDrv1CommAttachMode);
                lomBinaryData.Add(btmDrv1TotalAttachRegBlk);
                lomBinaryData.Add(btmDrv1CommDefaulDataMode);
                lomBinaryData.Add(btmDrv1TotalDefaultDataBlk);
                lomBinaryData.AddRange(btmDrv1Signature);//Signature
                lomBinaryData.AddRange(btmDrv1Version);//Version
                lomBinaryData.AddRange(btmDrv1Reserved);//Reserved
                return lomBinaryData;
            }
        }

        //Port Settings
        public class clsDriver2PortSettings
        {
            /// <summary>
            /// Network settings for the second driver: four 32-bit addresses, an application port
            /// number and an IP mode byte, written in this order in both forms.
            /// </summary>
            public UInt32 uimDrv2PortIpAddr;
            public UInt32 uimDrv2PortSubnetMask;
            public UInt32 uimDrv2PortDefaultGateway;
            public UInt32 uimDrv2ServerRemoteIp;
            public System.UInt16 usmDrv2CommAppPortNo;
            public byte btmDrv2IpMode;
            public byte btmDrv2PortReserved;

            public UInt32 uipDrv2PortIpAddr
            {
                get { return uimDrv2PortIpAddr; }
                set { uimDrv2PortIpAddr = value; }
            }
            public UInt32 uipDrv2PortSubnetMask
            {
                get { return uimDrv2PortSubnetMask; }
                set { uimDrv2PortSubnetMask = value; }
            }
            public UInt32 uipDrv2PortDefaultGateway
            {
                get { return uimDrv2PortDefaultGateway; }
                set { uimDrv2PortDefaultGateway = value; }
            }
            public UInt32 uipDrv2ServerRemoteIp
            {
                get { return uimDrv2ServerRemoteIp; }
                set { uimDrv2ServerRemoteIp = value; }
            }
            public System.UInt16 uspDrv2CommAppPortNo
            {
                get { return usmDrv2CommAppPortNo; }
                set { usmDrv2CommAppPortNo = value; }
            }
            public byte btpDrv2IpMode
            {
                get { return btmDrv2IpMode; }
                set { btmDrv2IpMode = value; }
            }
            public byte btpDrv2PortReserved
            {
                get { return btmDrv2PortReserved; }
                set { btmDrv2PortReserved = value; }
            }
            /// <summary>
            /// The length byte counts the four address encodings, the port number encoding and two
            /// single bytes.
            /// </summary>
            public List<byte> BlockData
            {
                get
                {
                    List<byte> lsmData = new List<byte>();
                    lsmData.Add(Convert.ToByte(clsConfigParameters.enmConfigObjType.DRV2_PORT_SETTING));
                    lsmData.AddRange(clsConvert.DataToListBytes(uimDrv2PortIpAddr));
                    lsmData.AddRange(clsConvert.DataToListBytes(uimDrv2PortSubnetMask));
                    lsmData.AddRange(clsConvert.DataToListBytes(uimDrv2PortDefaultGateway));
                    lsmData.AddRange(clsConvert.DataToListBytes(uimDrv2ServerRemoteIp));
                    lsmData.AddRange(clsConvert.DataToListBytes(usmDrv2CommAppPortNo));
                    lsmData.Add(btmDrv2IpMode);
                    lsmData.Add(btmDrv2PortReserved);
                    lsmData.Insert(1, Convert.ToByte(lsmData.Count - 1));
                    return lsmData;
                }
                set
                {
                    clsConvert.ListBytesToData(ref value, ref uimDrv2PortIpAddr);
                    clsConvert.ListBytesToData(ref value, ref uimDrv2PortSubnetMask);
                    clsConvert.ListBytesToData(ref value, ref uimDrv2PortDefaultGateway);
                    clsConvert.ListBytesToData(ref value, ref uimDrv2ServerRemoteIp);
                    clsConvert.ListBytesToData(ref value, ref usmDrv2CommAppPortNo);
                    clsConvert.ListBytesToData(ref value, ref btmDrv2IpMode);
                    clsConvert.ListBytesToData(ref value, ref btmDrv2PortReserved);
                }
            }
            /// <summary>
            /// Fills in fixed address, mask and gateway values and application port 502, but sets
            /// the IP mode to IPADDR_USE_DHCP, the same mode constant the main interface receives.
            /// </summary>
            public void DefaultSettings()
            {
                uimDrv2PortIpAddr = 0xC0A800F5;
                uimDrv2PortSubnetMask = 0xffffff00;
                uimDrv2PortDefaultGateway = 0xC0A80002;
                uimDrv2ServerRemoteIp = 0x00000000;
                usmDrv2CommAppPortNo = 502;
                btmDrv2IpMode = IPADDR_USE_DHCP;
                btmDrv2PortReserved = 0;
            }
            /// <summary>
            /// This function is used to get Port settings 2
            /// </summary>
            /// <returns></returns>
            public List<byte> GetBinaryData()
            {
                List<byte> lomBinaryData = new List<byte>();
                lomBinaryData.AddRange(clsConvert.DataToListBytes(uimDrv2PortIpAddr));
                lomBinaryData.AddRange(clsConvert.DataToListBytes(uimDrv2PortSubnetMask));
                lomBinaryData.AddRange(clsConvert.DataToListBytes(uimDrv2PortDefaultGateway));
                lomBinaryData.AddRange(clsConvert.DataToListBytes(uimDrv2ServerRemoteIp));
                lomBinaryData.AddRange(clsConvert.DataToListBytes(usmDrv2CommAppPortNo));
                lomBinaryData.Add(btmDrv2IpMode);
                lomBinaryData.Add(btmDrv2PortReserved);
                return lomBinaryData;
            }
        }
        /// <summary>
        /// Polling settings for the second driver. Compared with the first driver's comm block it
        /// has no slave id or serial-select bytes and adds a 32-bit TCP idle timeout.
        /// </summary>
        public class clsDriver2CommParameters
        {
            public byte btmDrv2CommTimeout;
            public byte btmDrv2CommRetryCount;
            public byte btmDrv2CommDelayBetPoll;
            public byte btmDrv2CommMaxNode;
            public UInt32 uimDrv2TcpIdleTimeout;
            public byte btpDrv2CommTimeout
            {
                get { return btmDrv2CommTimeout; }
                set { btmDrv2CommTimeout = value; }
            }
            public byte btpDrv2CommRetryCount
            {
                get { return btmDrv2CommRetryCount; }
                set { btmDrv2CommRetryCount = value; }
            }
            public byte btpDrv2CommDelayBetPoll
            {
                get { return btmDrv2CommDelayBetPoll; }
                set { btmDrv2CommDelayBetPoll = value; }
            }
            public byte btpDrv2CommMaxNode
            {
                get { return btmDrv2CommMaxNode; }
                set { btmDrv2CommMaxNode = value; }
            }
            public UInt32 uipDrv2TcpIdleTimeout
            {
                get { return uimDrv2TcpIdleTimeout; }
                set { uimDrv2TcpIdleTimeout = value; }
            }
            /// <summary>
            /// Four single bytes come first, then the idle timeout's encoding, which the setter
            /// reads back in the same order.
            /// </summary>
            public List<byte> BlockData
            {
                get
                {
                    List<byte> lsmData = new List<byte>();
                    lsmData.Add(Convert.ToByte(clsConfigParameters.enmConfigObjType.DRV2_COMM_PARA));
                    lsmData.Add(btmDrv2CommTimeout);
                    lsmData.Add(btmDrv2CommRetryCount);
                    lsmData.Add(btmDrv2CommDelayBetPoll);
                    lsmData.Add(btmDrv2CommMaxNode);
                    lsmData.AddRange(clsConvert.DataToListBytes(uimDrv2TcpIdleTimeout));
                    lsmData.Insert(1, Convert.ToByte(lsmData.Count - 1));
                    return lsmData;
                }
                set
                {
                    clsConvert.ListBytesToData(ref value, ref btmDrv2CommTimeout);
                    clsConvert.ListBytesToData(ref value, ref btmDrv2CommRetryCount);
                    clsConvert.ListBytesToData(ref value, ref btmDrv2CommDelayBetPoll);
                    clsConvert.ListBytesToData(ref value, ref btmDrv2CommMaxNode);
                    clsConvert.ListBytesToData(ref value, ref uimDrv2TcpIdleTimeout);
                }
            }
            public void DefaultSettings()
            {
                btmDrv2CommTimeout = 10;
                btmDrv2CommRetryCount = 1;
                btmDrv2CommDelayBetPoll = 5;
                btmDrv2CommMaxNode = 1;
                uimDrv2TcpIdleTimeout = 0;
            }
            /// <summary>
            /// This function is used to get the communication parameters binary data
            /// </summary>
            /// <returns></returns>
            public List<byte> GetBinaryData()
            {
                List<byte> lomBinaryData = new List<byte>();
                lomBinaryData.Add(btmDrv2CommTimeout);
                lomBinaryData.Add(btmDrv2CommRetryCount);
                lomBinaryData.Add(btmDrv2CommDelayBetPoll);
                lomBinaryData.Add(btmDrv2CommMaxNode);
                lomBinaryData.AddRange(clsConvert.DataToListBytes(uimDrv2TcpIdleTimeout));
                return lomBinaryData;
            }
        }
        /// <summary>
        /// Like the first driver's general block but with two extra node-table bytes and a reserved
        /// array of 3 instead of 5. Both payloads come to 24 bytes: 9 + 6 + 6 + 3 here and 7 + 6 +
        /// 6 + 5 there.
        /// </summary>
        public class clsDriver2GeneralParameters
        {
            public byte btmDrv2Mode;
            public byte btmDrv2BckGndComm;
            public byte btmDrv2TotalBckGndProcessDataBlk;
            public byte btmDrv2CommAttachMode;
            public byte btmDrv2TotalAttachRegBlk;
            public byte btmDrv2CommDefaulDataMode;
            public byte btmDrv2TotalDefaultDataBlk;
            public byte btmDrv2CommEthNodeTable;
            public byte btmDrv2TotalEthNodeTable;
            public byte btpDrv2Mode
            {
                get { return btmDrv2Mode; }
                set { btmDrv2Mode = value; }
            }
            public byte btpDrv2BckGndComm
            {
                get { return btmDrv2BckGndComm; }
                set { btmDrv2BckGndComm = value; }
            }
            public byte btpDrv2TotalBckGndProcessDataBlk
            {
                get { return btmDrv2TotalBckGndProcessDataBlk; }
                set { btmDrv2TotalBckGndProcessDataBlk = value; }
            }
            public byte btpDrv2CommAttachMode
            {
                get { return btmDrv2CommAttachMode; }
                set { btmDrv2CommAttachMode = value; }
            }
            public byte btpDrv2TotalAttachRegBlk
            {
                get { return btmDrv2TotalAttachRegBlk; }
                set { btmDrv2TotalAttachRegBlk = value; }
            }
            public byte btpDrv2CommDefaulDataMode
            {
                get { return btmDrv2CommDefaulDataMode; }
                set { btmDrv2CommDefaulDataMode = value; }
            }
            public byte btpDrv2TotalDefaultDataBlk
            {
                get { return btmDrv2TotalDefaultDataBlk; }
                set { btmDrv2TotalDefaultDataBlk = value; }
            }
            public byte btpDrv2CommEthNodeTable
            {
                get { return btmDrv2CommEthNodeTable; }
                set { btmDrv2CommEthNodeTable = value; }
            }
            public byte btpDrv2TotalEthNodeTable
            {
                get { return btmDrv2TotalEthNodeTable; }
                set { btmDrv2TotalEthNodeTable = value; }
            }
            public byte[] btmDrv2Signature = new byte[6];
            public byte[] btmDrv2Version = new byte[6];
            public byte[] btmDrv2Reserved = new byte[3];
            public byte[] btpDrv2Signature
            {
                get { return btmDrv2Signature; }
                set { btmDrv2Signature = value; }
            }
            public byte[] btpDrv2Version
            {
                get { return btmDrv2Version; }
                set { btmDrv2Version = value; }
            }
            public byte[] btpDrv2Reserved
            {
                get { return btmDrv2Reserved; }
                set { btmDrv2Reserved = value; }
            }
            public List<byte> BlockData
            {
                get
                {
                    List<byte> lsmData = new List<byte>();
                    lsmData.Add(Convert.ToByte(clsConfigParameters.enmConfigObjType.DRV2_G_PARA));
                    lsmData.Add(btmDrv2Mode);
                    lsmData.Add(btmDrv2BckGndComm);
                    lsmData.Add(btmDrv2TotalBckGndProcessDataBlk);
                    lsmData.Add(btmDrv2CommAttachMode);
                    lsmData.Add(btmDrv2TotalAttachRegBlk);
                    lsmData.Add(btmDrv2CommDefaulDataMode);
                    lsmData.Add(btmDrv2TotalDefaultDataBlk);
                    lsmData.Add(btmDrv2CommEthNodeTable);
                    lsmData.Add(btmDrv2TotalEthNodeTable);
                    lsmData.AddRange(btmDrv2Signature);
                    lsmData.AddRange(btmDrv2Version);
                    lsmData.AddRange(btmDrv2Reserved);
                    lsmData.Insert(1, Convert.ToByte(lsmData.Count - 1));
                    return lsmData;
                }
                set
                {
                    clsConvert.ListBytesToData(ref value, ref btmDrv2Mode);
                    clsConvert.ListBytesToData(ref value, ref btmDrv2BckGndComm);
                    clsConvert.ListBytesToData(ref value, ref btmDrv2TotalBckGndProcessDataBlk);
                    clsConvert.ListBytesToData(ref value, ref btmDrv2CommAttachMode);
                    clsConvert.ListBytesToData(ref value, ref btmDrv2TotalAttachRegBlk);
                    clsConvert.ListBytesToData(ref value, ref btmDrv2CommDefaulDataMode);
                    clsConvert.ListBytesToData(ref value, ref btmDrv2TotalDefaultDataBlk);
                    clsConvert.ListBytesToData(ref value, ref btmDrv2CommEthNodeTable);
                    clsConvert.ListBytesToData(ref value, ref btmDrv2TotalEthNodeTable);
                    clsConvert.ListBytesToData(ref value, ref btmDrv2Signature);
                    clsConvert.ListBytesToData(ref value, ref btmDrv2Version);
                    clsConvert.ListBytesToData(ref value, ref btmDrv2Reserved);
                }
            }
            /// <summary>
            /// Mode 2 here, compared with mode 1 for the first driver. The two node-table bytes
            /// start at zero with the other counters, and the reserved array is reset to three zero
            /// bytes.
            /// </summary>
            public void DefaultSettings()
            {
                btmDrv2Mode = 2;
                btmDrv2BckGndComm = 0;
                btmDrv2TotalBckGndProcessDataBlk = 0;
                btmDrv2CommAttachMode = 0;
                btmDrv2TotalAttachRegBlk = 0;
                btmDrv2CommDefaulDataMode = 0;
                btmDrv2TotalDefaultDataBlk = 0;
                btmDrv2CommEthNodeTable = 0;
                btmDrv2TotalEthNodeTable = 0;
                btmDrv2Signature = new byte[6] { 0x07, 0x04, 0x08, 0x03, 0x09, 0x09 };
                btmDrv2Version = new byte[6] { Convert.ToByte('0'), Convert.ToByte('0'), Convert.ToByte('.'), 
                                            Convert.ToByte('0'), Convert.ToByte('0'), Convert.ToByte('0') };
                btmDrv2Reserved = new byte[3];
            }
            /// <summary>
            /// This function is used to get the binary data of General PArameters
            /// </summary>
            /// <returns></returns>
            public List<byte> GetBinaryData()
            {
                List<byte> lomBinaryData = new List<byte>();
                lomBinaryData.Add(btmDrv2Mode);
                lomBinaryData.Add(btmDrv2BckGndComm);
                lomBinaryData.Add(btmDrv2TotalBckGndProcessDataBlk);
                lomBinaryData.Add(btmDrv2CommAttachMode);
                lomBinaryData.Add(btmDrv2TotalAttachRegBlk);
                lomBinaryData.Add(btmDrv2CommDefaulDataMode);
                lomBinaryData.Add(btmDrv2TotalDefaultDataBlk);
                lomBinaryData.Add(btmDrv2CommEthNodeTable);
                lomBinaryData.Add(btmDrv2TotalEthNodeTable);

                lomBinaryData.AddRange(btmDrv2Signature);//Signature
                lomBinaryData.AddRange(btmDrv2Version);//Version
                lomBinaryData.AddRange(btmDrv2Reserved);//Reserved

                return lomBinaryData;
            }
        }
        /// <summary>
        /// Groups the firmware section and the six driver sections. BlockData wraps their tagged
        /// blocks in a single CONFIG_PARA frame with a two-byte length, and GetBinaryData joins
        /// their bare forms in the same section order.
        /// </summary>
        public class clsConfigParameters
        {
            /// <summary>
            /// Inner tag values run from 1 to 7 and overlap the outer enmAllConfigObjType values 1
            /// and 2. This works because each setter reads only the tags at its own nesting level.
            /// </summary>
            public enum enmConfigObjType : byte
            {
                FRW_G_SETTINGS = 1,
                DRV1_PORT_SETTING,
                DRV1_COMM_PARA,
                DRV1_G_PARA,
                DRV2_PORT_SETTING,
                DRV2_COMM_PARA,
                DRV2_G_PARA
            }
            /// <summary>
            /// Created once and then changed in place. In the shown code, DefaultSettings and the
            /// BlockData setter write into these objects and never replace them.
            /// </summary>
            public clsFirmwareGeneralSetings omFWGenSettings = new clsFirmwareGeneralSetings();
            public clsDriver1PortSettings omDrv1PortSettings = new clsDriver1PortSettings();
            public clsDriver1CommParameters omDrv1CommParameters = new clsDriver1CommParameters();
            public clsDriver1GeneralParameters omDrv1GParameters = new clsDriver1GeneralParameters();
            public clsDriver2PortSettings omDrv2PortSettings = new clsDriver2PortSettings();
            public clsDriver2CommParameters omDrv2CommParameters = new clsDriver2CommParameters();
            public clsDriver2GeneralParameters omDrv2GParameters = new clsDriver2GeneralParameters();

            /// <summary>
            /// The section order is fixed: firmware, then driver 1 port, comm and general, then
            /// driver 2 port, comm and general. The two-byte length covers all seven child blocks,
            /// including their own tags and lengths; with standard sizes the firmware block alone
            /// adds 30 bytes.
            /// </summary>
            public List<byte> BlockData
            {
                get
                {
                    List<byte> lsmData = new List<byte>();
                    lsmData.Add(Convert.ToByte(enmAllConfigObjType.CONFIG_PARA));
                    lsmData.AddRange(omFWGenSettings.BlockData);
                    lsmData.AddRange(omDrv1PortSettings.BlockData);
                    lsmData.AddRange(omDrv1CommParameters.BlockData);
                    lsmData.AddRange(omDrv1GParameters.BlockData);
                    lsmData.AddRange(omDrv2PortSettings.BlockData);
                    lsmData.AddRange(omDrv2CommParameters.BlockData);
                    lsmData.AddRange(omDrv2GParameters.BlockData);
                    lsmData.InsertRange(1, clsConvert.DataToListBytes(Convert.ToUInt16(lsmData.Count - 1)));
                    return lsmData;
                }
                // Walks the payload frame by frame: an id byte, a one-byte length, then that many
                // bytes handed to the matching section. Sections can arrive in any order, and a
                // repeated id overwrites the earlier section. An unknown id drops only that byte,
                // and the next byte is read as an id.
                set
                {
                    byte btLen;
                    while (value.Count != 0)
                    {
                        List<byte> lsmTemp;
                        byte btBlkID = value[0];
                        value.RemoveAt(0);

                        switch (btBlkID)
                        {
                            case ((byte)clsConfigParameters.enmConfigObjType.FRW_G_SETTINGS):
                                btLen = value[0];
                                value.RemoveAt(0);
                                lsmTemp = new List<byte>();
                                // The byte counter matches the one-byte length, so each section
                                // receives at most 255 bytes. Too few remaining bytes make
                                // value[0] throw ArgumentOutOfRangeException.
                                for (byte i = 0; i < btLen; i++)
                                {
                                    lsmTemp.Add(value[0]);
                                    value.RemoveAt(0);
                                }
                                // Passes the payload only, so the section's setter starts at its
                                // first field.
                                omFWGenSettings.BlockData = lsmTemp;
                                break;
                            // These cases are listed in a different order from the getter's
                            // sections. That has no effect, because the switch matches on the id
                            // and not on position.
                            case ((byte)clsConfigParameters.enmConfigObjType.DRV1_COMM_PARA):
                                btLen = value[0];
                                value.RemoveAt(0);
                                lsmTemp = new List<byte>();
                                for (byte i = 0; i < btLen; i++)
                                {
                                    lsmTemp.Add(value[0]);
                                    value.RemoveAt(0);
                                }
                                omDrv1CommParameters.BlockData = lsmTemp;
                                break;
                            case ((byte)clsConfigParameters.enmConfigObjType.DRV1_G_PARA):
                                btLen = value[0];
                                value.RemoveAt(0);
                                lsmTemp = new List<byte>();
                                for (byte i = 0; i < btLen; i++)
                                {
                                    lsmTemp.Add(value[0]);
                                    value.RemoveAt(0);
                                }
                                omDrv1GParameters.BlockData = lsmTemp;
                                break;
                            case ((byte)clsConfigParameters.enmConfigObjType.DRV1_PORT_SETTING):
                                btLen = value[0];
                                value.RemoveAt(0);
                                lsmTemp = new List<byte>();
                                for (byte i = 0; i < btLen; i++)
                                {
                                    lsmTemp.Add(value[0]);
                                    value.RemoveAt(0);
                                }
                                omDrv1PortSettings.BlockData = lsmTemp;
                                break;
                            case ((byte)clsConfigParameters.enmConfigObjType.DRV2_COMM_PARA):
                                btLen = value[0];
                                value.RemoveAt(0);
                                lsmTemp = new List<byte>();
                                for (byte i = 0; i < btLen; i++)
                                {
                                    lsmTemp.Add(value[0]);
                                    value.RemoveAt(0);
                                }
                                omDrv2CommParameters.BlockData = lsmTemp;
                                break;
                            case ((byte)clsConfigParameters.enmConfigObjType.DRV2_G_PARA):
                                btLen = value[0];
                                value.RemoveAt(0);
                                lsmTemp = new List<byte>();
                                for (byte i = 0; i < btLen; i++)
                                {
                                    lsmTemp.Add(value[0]);
                                    value.RemoveAt(0);
                                }
                                omDrv2GParameters.BlockData = lsmTemp;
                                break;
                            case ((byte)clsConfigParameters.enmConfigObjType.DRV2_PORT_SETTING):
                                btLen = value[0];
                                value.RemoveAt(0);
                                lsmTemp = new List<byte>();
                                for (byte i = 0; i < btLen; i++)
                                {
                                    lsmTemp.Add(value[0]);
                                    value.RemoveAt(0);
                                }
                                omDrv2PortSettings.BlockData = lsmTemp;
                                break;
                        }
                    }
                }
            }
            /// <summary>
            /// Same section order as BlockData. With no tags or lengths, section boundaries in this
            /// image follow only from each section's fixed size.
            /// </summary>
            public List<byte> GetBinaryData()
            {
                List<byte> lsmBinaryData = new List<byte>();
                lsmBinaryData.AddRange(omFWGenSettings.GetBinaryData());
                lsmBinaryData.AddRange(omDrv1PortSettings.GetBinaryData());
                lsmBinaryData.AddRange(omDrv1CommParameters.GetBinaryData());
                lsmBinaryData.AddRange(omDrv1GParameters.GetBinaryData());
                lsmBinaryData.AddRange(omDrv2PortSettings.GetBinaryData());
                lsmBinaryData.AddRange(omDrv2CommParameters.GetBinaryData());
                lsmBinaryData.AddRange(omDrv2GParameters.GetBinaryData());
                return lsmBinaryData;
            }
        }
        /// <summary>
        /// Tags for the frames inside the top block. The outer setter reads a one-byte length after
        /// PORT_PARA (1) and a two-byte length after CONFIG_PARA (2), so each tag decides how wide
        /// the following length field is.
        /// </summary>
        public enum enmAllConfigObjType : byte
        {
            PORT_PARA = 1, CONFIG_PARA
        }
    }
}
