using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using System.Net.Sockets;

using System.Resources;

namespace ProjGateway
{
    /// <summary>
    /// TCP client for the gateway's configuration query on port 2010.
    /// </summary>
    class clsEthernetCommunication
    {
        #region public Constants

        public const byte START_TRAN_HI_POS = 0;
        public const byte START_TRAN_LW_POS = 1;
        public const byte DEVICE_ADD_POS = 2;
        public const byte DELIMETOR_POS = 3;
        public const byte SEQ_NO_HI_POS = 4;
        public const byte SEQ_NO_LW_POS = 5;
        public const byte FUNCTION_CODE_POS = 6;
        public const byte NUM_PACKETS_POS = 7;
        public const byte PACKET_NO_POS = 8;
        public const byte DATA_LEN_HI_POS = 9;
        public const byte DATA_LEN_LW_POS = 10;
        public const byte STATUS_POS = 11;
        public const byte DEVICE_CONFIG_INFO_QUERY_LEN = 15;
        public const byte DEVICE_CONFIG_INFO_RESP_LEN = 46;
        public const UInt16 ETH_PORT = 2010;

        #endregion

        #region Function

        #region private variables

        private ResourceManager ResrcF = new ResourceManager("ProjGateway.Strings", typeof(ProjGateway.frmMain).Assembly);

        #endregion

        #region private function

        /// <summary>
        /// The fixed 01 02 03 04 exchange goes first on every connection, before the actual
        /// command. Its 4-byte reply is read and ignored.
        /// </summary>
        private byte[] EthernetCommand(byte[] byteArray, string strmIPAddress,byte btmByteToRead, int imTimeOut)
        {
            byte[] btaEThernet = null;
            TcpClient objTcpClient = null;
            NetworkStream objNwStream = null;
            try
            {
                objTcpClient = new TcpClient();
                objTcpClient.Connect(strmIPAddress,ETH_PORT);
                // The timeout is set before the greeting, so no Read can block with no limit.
                objTcpClient.ReceiveTimeout = imTimeOut;
                objNwStream = objTcpClient.GetStream();
                byte[] bytesToSend = new byte[] { 0x01, 0x02, 0x03, 0x04 };
                objNwStream.Write(bytesToSend, 0, 4);
                byte[] btArrGreetingReply = new byte[4];
                objNwStream.Read(btArrGreetingReply, 0, 4);

                objNwStream.Write(byteArray, 0, byteArray.Length);
                byte[] bytesToRead = new byte[btmByteToRead];
                // A single Read can return fewer bytes than requested, so reading goes on until
                // the buffer is full or the device closes the connection.
                int imBytesRead = 0;
                int imCount;
                while (imBytesRead < btmByteToRead && (imCount = objNwStream.Read(bytesToRead, imBytesRead, btmByteToRead - imBytesRead)) > 0)
                {
                    imBytesRead += imCount;
                }
                objTcpClient.Close();
                objNwStream.Close();objNwStream.Dispose();
                return bytesToRead;
            }
            catch (Exception ex)
            {
                // On any failure the user sees a message box and the method returns null. Callers
                // must handle null.
                MessageBox.Show(ResrcF.GetString("msgDeviceCommunication"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (objTcpClient != null)
                    objTcpClient.Close();
                if (objNwStream != null)
                {
                    objNwStream.Close();objNwStream.Dispose();
                }
                return btaEThernet;
            }
        }

        #endregion

        #region public function

        public List<byte> EthReadDeviceConfigQry(string strvIPAddress)
        {
            byte[] btaQryPcket = new byte[DEVICE_CONFIG_INFO_QUERY_LEN];
            byte[] btaRespPacket = new byte[DEVICE_CONFIG_INFO_RESP_LEN];
            List<byte> DataList = new List<byte>();            
            ushort usiByteToRead = 0;
            try
            {
                btaQryPcket[START_TRAN_HI_POS] = 0X12;      // Start of Frame
                btaQryPcket[START_TRAN_LW_POS] = 0X12;      // to delimeter 2 Bytes
                btaQryPcket[DEVICE_ADD_POS] = 0X01;         // From PC to GateWay
                btaQryPcket[DELIMETOR_POS] = 0X02;
                btaQryPcket[SEQ_NO_HI_POS] = 0X25;
                btaQryPcket[SEQ_NO_LW_POS] = 0X12;
                btaQryPcket[FUNCTION_CODE_POS] = 0X15;      // Function ID - Device Configuration Info. query
                btaQryPcket[NUM_PACKETS_POS] = 0X01;        // Total No of Packets needed to send value 1
                btaQryPcket[PACKET_NO_POS] = 0X01;
                btaQryPcket[DATA_LEN_HI_POS]= 0X00;
                btaQryPcket[DATA_LEN_LW_POS] = 0X02;        // Data Field length
                btaQryPcket[STATUS_POS] = 0X01;             // Status of the Data Field Value
                btaQryPcket[STATUS_POS+1] = 0XFF;           // Data - To Query all the messages
                // The checksum byte is fixed, so changing any field above also requires
                // recomputing this byte.
                btaQryPcket[STATUS_POS+2] = 0X24;           // Check Sum (0x25 - 0x01)
                btaQryPcket[STATUS_POS+3] = 0X24;           // End of Packet

                btaRespPacket = EthernetCommand(btaQryPcket, strvIPAddress, DEVICE_CONFIG_INFO_RESP_LEN, 500);
                if (btaRespPacket != null)
                {
                    List<byte> FieldLen = new List<byte>();
                    FieldLen.Add(btaRespPacket[DATA_LEN_LW_POS]);
                    FieldLen.Add(btaRespPacket[DATA_LEN_HI_POS]);
                    // The length bytes are passed low then high. This assumes ListBytesToData
                    // combines them in that order.
                    clsConvert.ListBytesToData(ref FieldLen, ref usiByteToRead);
                    // The length covers the status byte and the data, so the checksum index is
                    // data length + 11. For length 5, the status and data fill indices 11 to 15
                    // and the checksum is at index 16. Convert.ToByte throws if the result exceeds
                    // 255, and an index of 46 or more, from a length of 35 or more, is past the
                    // response buffer.
                    usiByteToRead = Convert.ToByte(usiByteToRead + DATA_LEN_HI_POS + 2); //length of fields and CC
                    for (byte btIndex = DATA_LEN_HI_POS + 2; btIndex < usiByteToRead; btIndex++)
                    {
                        DataList.Add(btaRespPacket[btIndex]);
                    }
                    if (DataList.Count > 0)
                    {
                        // The checksum covers the status byte plus the data. Only on a match is
                        // the status byte removed, leaving just the data.
                        if (btaRespPacket[usiByteToRead] == clsGeneralFunction.CalculateChecksum(DataList))
                        {
                            DataList.RemoveAt(0);
                            return DataList;
                        }
                    }
                }
                // Null means no reply, an empty data field, or a checksum mismatch.
                DataList = null;
                return DataList;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), ResrcF.GetString("Lynx Gateway"));
                DataList = null;
                return DataList;
            }
        }

        #endregion

        #endregion
    }
}
