/*
 * Finds devices on the local network by broadcasting a fixed four-byte UDP request and collecting
 * the replies into a BindingList that a DataGridView can show. Locator sends the request through a
 * raw Socket once per IPv4 address of this host, then polls for replies on the calling thread
 * while a 500 ms System.Timers.Timer decides when to stop. If no reply came from another host, it
 * runs Locator_Using_UDP, which repeats the same steps with a UdpClient. Each reply goes through
 * GetPacket, which fills the shared packet fields and checks a checksum, and the Convert helpers
 * turn those fields into the strings of a clsDeviceproperties row. The busy flag, the Socket and
 * udpc fields and blnmReceiving are shared by both searches and the timer handler, which acts on
 * whichever connection field is non-null.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Xml.Schema;
using System.Timers;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace ProjGateway
{
    /// <summary>
    /// locator class for detecting device over network
    /// </summary>
    public class clsLocator
    {
        #region Private variable declaration

        //Define Offsets in Locator Packet
        private const byte BTTAGSTATUSOFFSET = 0;
        /// <summary>
        /// Byte positions within an 84-byte locator reply; each field runs from its offset for the
        /// length of its array below, so the title covers 19 to 59 and the reserved block 62 to 81.
        /// Bytes 60 and 82 are neither read nor summed, and the firmware-download byte at 61 sits
        /// between the title and the reserved block.
        /// </summary>
        private const byte BTPACKETLENGTHOFFSET = 1;
        private const byte BTDISCTARGETOFFSET = 2;
        private const byte BTBOARDTYPEOFFSET = 3;
        private const byte BTBOARDIDOFFSET = 4;
        private const byte BTIPADDRESSOFFSET = 5;
        private const byte BTMACADDRESSOFFSET = 9;
        private const byte BTFIRMVERSIONOFFSET = 15;
        private const byte BTAPPTITILEOFFSET = 19;
        private const byte BTRESERVEDOFFSET = 62;
        private const byte BTFIRMDOWNLOADOFFSET = 61;
        private const byte BTCHECKSUMOFFSET = 83;

        //Define Constants For Locator Packet
        private const byte BTTAGSTATUS = 0xFF;
        /// <summary>
        /// Values a reply must carry at offsets 0, 1 and 2 to be accepted; a packet with a matching
        /// checksum but other values here is dropped without adding a row.
        /// </summary>
        private const byte BTPACKETLENGTH = 84;
        private const byte BTCMDDISCOVERTARGET = 123;

        // Locator variables

        private byte btTagStatus;
        private byte btPacketLength;
        private byte btCMDDiscoverTarget;
        private byte btBoardType;
        private byte btBoardId;
        /// <summary>
        /// Firmware-download byte from the last packet parsed, kept as a public field rather than
        /// behind a property, and turned into text by GetFirmwareDownloadStatus.
        /// </summary>
        public byte btFirmwareDownload;

        /// <summary>
        /// Running byte sum of the parsed fields, turned into the expected checksum at the end of
        /// GetPacket.
        /// </summary>
        private byte btChecksum;
        /// <summary>
        /// Looks up display names in the ProjGateway.Strings resources of the assembly that holds
        /// frmMain; here it is read by GetTypeofHW.
        /// </summary>
        public System.Resources.ResourceManager ResrcF = new System.Resources.ResourceManager("ProjGateway.Strings", typeof(frmMain).Assembly);

        [DllImport("iphlpapi.dll", EntryPoint = "GetIpAddrTable", SetLastError = true)]
        public static extern int GetIpAddrTable(IntPtr pIpAddrTable,ref int pdwSize, bool bOrder);

        #endregion


       # region public variable declaration
        public byte BtTagStatus
        {
            get
            {
                return btTagStatus;
            }
            set
            {
                btTagStatus = value;
            }
        }

        public byte BtPacketLength
        {
            get
            {
                return btPacketLength;
            }
            set
            {
                btPacketLength = value;
            }
        }

        public byte BtCMDDiscoverTarget
        {
            get
            {
                return btCMDDiscoverTarget;
            }
            set
            {
                btCMDDiscoverTarget = value;
            }
        }

        /// <summary>
        /// The array properties hand out the live arrays; GetPacket replaces each array with a new
        /// one on every call, so a reference taken earlier keeps the previous packet's bytes.
        /// </summary>
        public byte[] BtArrIpAddress
        {
            get
            {
                return btArrIpAddress;
            }
            set
            {
                btArrIpAddress = value;
            }
        }

        public byte[] BtArrMacAddress
        {
            get
            {
                return btArrMacAddress;
            }
            set
            {
                btArrMacAddress = value;
            }
        }

        public byte[] BtArrFirmwareVersion
        {
            get
            {
                return btArrFirmwareVersion;
            }
            set
            {
                btArrFirmwareVersion = value;
            }
        }

        public byte[] BtArrAppTittle
        {
            get
            {
                return btArrAppTittle;
            }
            set
            {
                btArrAppTittle = value;
            }
        }


        #endregion

        #region private variable declaration 

        //Define Arrays For Locator Packet
        private byte[] btArrIpAddress = new byte[4];
        private byte[] btArrMacAddress = new byte[6];
        private byte[] btArrFirmwareVersion = new byte[4];
        private byte[] btArrAppTittle = new byte[41];
        private byte[] btArrReserved = new byte[20];
        /// <summary>
        /// Request payload broadcast by both searches, sent as is with its four bytes.
        /// </summary>
        private byte[] btData = { 0xEE, 0x04, 0x7B, 0x93 };

        //global private variable declaration
        Socket Socket;
        /// <summary>
        /// Client used by Locator_Using_UDP; like Socket it is set to null after a search, which is
        /// how the timer handler tells which connection is active.
        /// </summary>
        UdpClient udpc;
        /// <summary>
        /// Timer shared by both searches; its Elapsed handler is what ends the receive loops.
        /// </summary>
        System.Timers.Timer tmrTimeOut = new System.Timers.Timer();
        /// <summary>
        /// Set when a datagram from another host arrives during Locator; if it stays false, Locator
        /// falls back to the UdpClient search.
        /// </summary>
        bool blnmDeviceDetected = false;
        /// <summary>
        /// Loop condition for both receive loops, cleared only by the timer handler when no data is
        /// waiting.
        /// </summary>
        bool blnmReceiving = false;

        //re-entrant-code
        byte btLocatorLoadflag = 0;
        
        #endregion
        
        //binding list of device properties
        public BindingList<clsDeviceproperties> blPropertiesCollection = 
                                new BindingList<clsDeviceproperties>();

        //define firmware download status
        public string[] strArrFirmwareDownloadStatus = new string[2] { "Enabled", "Disabled" };

        #region Constructors
       
        public clsLocator()
        {
            
        }

        #endregion

        #region Public methods

        /// <summary>
        /// function to get locator packet from device
        /// </summary>
        /// <param name="btData"></param>
        /// <returns></returns>
        public bool GetPacket(byte[] btData)
        {
            //empty localal variables
            btTagStatus = 0;
            btPacketLength = 0;
            btCMDDiscoverTarget = 0;
            btBoardType = 0;
            btBoardId = 0;
            // New arrays are allocated rather than cleared in place, so arrays handed out earlier
            // by the properties keep their contents.
            btArrIpAddress = new byte[4];
            btArrMacAddress = new byte[6];
            btArrFirmwareVersion = new byte[4];
            btArrAppTittle = new byte[41];
            btArrReserved = new byte[20];
            btChecksum = 0;

            // The parameter btData hides the request field of the same name, so every read below
            // comes from the received packet; it must hold at least 84 bytes because offset 83 is
            // read, otherwise an IndexOutOfRangeException is thrown.
            int i;
            //calcualate checksum
            btTagStatus = btData[BTTAGSTATUSOFFSET];
            // Byte += wraps modulo 256 in the default unchecked context, so the sum never
            // overflows; for example 0xFF plus 0x02 leaves 0x01.
            btChecksum += btTagStatus;

            btPacketLength = btData[BTPACKETLENGTHOFFSET];
            btChecksum += btPacketLength;

            btCMDDiscoverTarget = btData[BTDISCTARGETOFFSET];
            btChecksum += btCMDDiscoverTarget;

            btBoardType = btData[BTBOARDTYPEOFFSET];
            btChecksum += btBoardType;

            btBoardId = btData[BTBOARDIDOFFSET];
            btChecksum += btBoardId;

            // The IP bytes at offsets 5 to 8 are copied in wire order, which ConvertToIPAddress
            // prints left to right.
            for (i = 0; i < btArrIpAddress.Length; i++)
            {
                btArrIpAddress[i] = btData[BTIPADDRESSOFFSET + i];
                btChecksum += btArrIpAddress[i];
            }

            for (i = 0; i < btArrMacAddress.Length; i++)
            {
                btArrMacAddress[i] = btData[BTMACADDRESSOFFSET + i];
                btChecksum += btArrMacAddress[i];
            }
            for (i = 0; i < btArrFirmwareVersion.Length; i++)
            {
                btArrFirmwareVersion[i] = btData[BTFIRMVERSIONOFFSET + i];
                btChecksum += btArrFirmwareVersion[i];
            }

            // Reads and writes go through the BtArrAppTittle property, which returns the same
            // 41-byte array allocated above.
            for (i = 0; i < BtArrAppTittle.Length; i++)
            {
                BtArrAppTittle[i] = btData[BTAPPTITILEOFFSET + i];
                btChecksum += btData[BTAPPTITILEOFFSET + i];
            }

            // Offset 61 is read between the title and the reserved block, and it is part of the
            // checksum.
            btFirmwareDownload = btData[BTFIRMDOWNLOADOFFSET];
            btChecksum += btFirmwareDownload;
            for (i = 0; i < btArrReserved.Length; i++)
            {
                btArrReserved[i] = btData[BTRESERVEDOFFSET + i];
                btChecksum += btData[BTRESERVEDOFFSET + i];
            }

            //check and return checksum2's complement
            btChecksum = (byte)(0xFF - btChecksum + 0x01);

            //check and return status of checksum
            if (btChecksum != btData[BTCHECKSUMOFFSET])
                return false;


            // Reaching here means the stored byte equals the two's complement of the sum, so all
            // summed bytes plus the checksum total a multiple of 256: a sum of 0x3C expects 0xFF -
            // 0x3C + 1 = 0xC4, and 0x3C + 0xC4 = 0x100. A sum of 0 expects 0. The fields stay
            // filled even when false is returned.
            return true;
        }

        /// <summary>
        /// function to convert byte array to ip address string
        /// </summary>
        /// <param name="btArrData"></param>
        /// <returns></returns>
        public string ConvertToIPAddress(byte[] btArrData)
        {
            string strIpaddress = null;
            foreach (var readByte in btArrData)
            {
                strIpaddress += readByte.ToString() + ".";
            }
            return strIpaddress.TrimEnd('.');
        }

        /// <summary>
        /// function to convert byte array to mac address string
        /// </summary>
        /// <param name="btArrData"></param>
        /// <returns></returns>
        public string ConvertToMACAddress(byte[] btArrData)
        {
            string strMacAddress = null;
            // The sum only detects an all-zero address; six bytes total at most 1530, well inside
            // a ushort.
            ushort usByteSum = 0;
            foreach (var readByte in btArrData)
            {
                usByteSum += readByte;
                // Each byte is written as two uppercase hex digits, padded on the left, so
                // {0x00,0x1A,0x2B,0x03,0x04,0x05} gives "00:1A:2B:03:04:05" once the last colon is
                // trimmed.
                strMacAddress += Convert.ToString(readByte, 16).ToUpper().PadLeft(2, '0') + ":";
            }

            // A zero sum means every byte was zero or the array was empty; null is returned then,
            // and the grid shows an empty MAC cell.
            if (usByteSum == 0)
            {
                strMacAddress = null;
                return null;
            }
            return strMacAddress.TrimEnd(':');
        }

        /// <summary>
        /// function to convert byte array to character string
        /// </summary>
        /// <param name="btArrData"></param>
        /// <returns></returns>
        public string ConvertToTitle(byte[] btArrData)
        {
            string strTitle = null;
            foreach (var readByte in btArrData)
            {
                // Zero bytes are skipped wherever they occur, not only at the end, so
                // {0x41,0x00,0x42} yields "AB". Convert.ToChar maps each byte to the UTF-16
                // character with the same value, and an all-zero array returns null.
                if (readByte != 0)
                    strTitle += Convert.ToChar(readByte);
            }
            return strTitle;
        }

        /// <summary>
        /// function to convert byte value to corresponsing string
        /// </summary>
        /// <param name="btStatus"></param>
        /// <returns></returns>
        public string GetFirmwareDownloadStatus(byte btStatus)
        {
            string strStatus = null;
            // Only the two enmFrimwareStatus values map to text from strArrFirmwareDownloadStatus;
            // any other byte leaves the result null.
            switch (btStatus)
            {
                case (byte)enmFrimwareStatus.FIRMWARE_ENABLED:
                    strStatus = strArrFirmwareDownloadStatus[0];
                    break;
                case (byte)enmFrimwareStatus.FIRMWARE_DISABLED:
                    strStatus = strArrFirmwareDownloadStatus[1];
                    break;
            }
            return strStatus;
        }

        /// <summary>
        /// Both bytes must match the Tiva pair in clsGlobalVariables; any other combination,
        /// including a match on only one byte, returns the Stellaris name. Both names come from
        /// ResrcF and follow the current UI culture.
        /// </summary>
        public string GetTypeofHW(byte btlow,byte btHigh)
        {
            if (btlow == clsGlobalVariables.btgTivaHW_Low && btHigh == clsGlobalVariables.btgTivaHW_High)
            {
                return ResrcF.GetString("TivaHWDisplayName");
            }
            else
            {
                return ResrcF.GetString("StellarisHWDisplayName");
            }
        }
        /// <summary>
        /// function to locate the device over network
        /// </summary>
        public void Locator()
        {
            // re-entrant code
            if (btLocatorLoadflag == 0)
            {
                // Application.DoEvents in the receive loop lets UI events run during a search;
                // while this flag is 1, a call that arrives skips the search body.
                btLocatorLoadflag = 1;
                // Each search starts with no reply seen, so the fallback below can run again.
                blnmDeviceDetected = false;
                ////get local ip address
                IPHostEntry ipHost = Dns.GetHostEntry(Dns.GetHostName());
                // Clearing the bound list empties the grid at the start of each search.
                // ipHost.AddressList is also used below to drop datagrams sent by this host
                // itself.
                blPropertiesCollection.Clear();
                // Only IPv4 entries get a socket. Each socket binds the wildcard address, so the
                // broadcast repeats once per IPv4 address, and SearchIsIpAddressPresent stops
                // repeated replies from adding rows.
                for (int i = 0; i < ipHost.AddressList.Length; i++)
                {
                    //check for ip version 4
                    if (ipHost.AddressList[i].AddressFamily == AddressFamily.InterNetwork)
                    {

                        //initialize socket
                        Socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                        try
                        {
                            // Placeholder only; ReceiveFrom overwrites it with each sender's
                            // address and port.
                            EndPoint ieRemoteEndPoint = new IPEndPoint(IPAddress.Any, 0x17);
                            //define endpoint for sending
                            EndPoint ieBroadCastEndPoint = new IPEndPoint(IPAddress.Parse("255.255.255.255"), 0x17);
                            EndPoint ieLocalEndPoint = new IPEndPoint(IPAddress.Any, 0x17);

                            // Broadcast must be enabled before SendTo targets 255.255.255.255.
                            // Binding port 0x17 on every local address is how replies to that port
                            // arrive here, and Bind throws when the port is held, which lands in
                            // the outer catch.
                            Socket.EnableBroadcast = true;
                            Socket.Bind(ieLocalEndPoint);

                            //send broadcast message to detect device over network
                            Socket.SendTo(btData, btData.Length, SocketFlags.None, ieBroadCastEndPoint);

                            // The timer decides when the loop ends: 500 ms with no pending data
                            // ends the search. System.Timers.Timer raises Elapsed on a thread-pool
                            // thread, which clears blnmReceiving from there.
                            tmrTimeOut.Interval = 500;
                            // Removing the handler before adding it keeps exactly one handler
                            // attached across repeated searches; without it, each call would add
                            // another and the handler would run several times per tick.
                            tmrTimeOut.Elapsed -= new System.Timers.ElapsedEventHandler(tmrTimeOut_Elapsed);
                            tmrTimeOut.Elapsed += new System.Timers.ElapsedEventHandler(tmrTimeOut_Elapsed);
                            tmrTimeOut.Enabled = true;
                            tmrTimeOut.Start();
                            // Set only after the timer starts; the handler clears it at a tick
                            // where no data is waiting.
                            blnmReceiving = true;
                            //receive packet from device
                            while (blnmReceiving)
                            {
                                Application.DoEvents();
                                // Polling Available avoids blocking in ReceiveFrom when nothing
                                // has arrived, so the timer can still end the loop.
                                if (Socket.Available > 0)
                                {
                                    blnmReceiving = true;
                                    //receive packet from device
                                    byte[] btRcvPacket = new byte[100];
                                    Socket.ReceiveFrom(btRcvPacket, ref ieRemoteEndPoint);

                                    //Socket is open in all the local adapter hence it is put extra condition to
                                    // check the desire IP Address.
                                    if (ipHost.AddressList.Contains(IPAddress.Parse(ieRemoteEndPoint.ToString().Remove(ieRemoteEndPoint.ToString().LastIndexOf(':')))))
                                    {
                                        continue;
                                    }

                                    // The buffer here is always 100 bytes, so this test holds for
                                    // every datagram from another host, and blnmDeviceDetected is
                                    // set before the checksum and header are checked.
                                    if (btRcvPacket.Length > 4)
                                    {
                                        blnmDeviceDetected = true;
                                        //receive locator packet
                                        if (GetPacket(btRcvPacket) == true)
                                        {
                                            //validate locator packet
                                            //Check the package beginning
                                            if (btTagStatus == BTTAGSTATUS && 
                                                btCMDDiscoverTarget == BTCMDDISCOVERTARGET &&
                                                btPacketLength == BTPACKETLENGTH)
                                            {

                                                try
                                                {

                                                    //create device properties object and bind to details grid
                                                    tmrTimeOut.Enabled = false;
                                                    // Stopping the timer while the row is built and
                                                    // restarting it afterwards resets the 500 ms
                                                    // countdown, so the search ends at the first tick
                                                    // after the last accepted reply at which no data is
                                                    // pending.
                                                    tmrTimeOut.Stop();

                                                    clsDeviceproperties clsProperties = 
                                                                new clsDeviceproperties();

                                                    // StrIpAddress is the datagram's sender, while
                                                    // StrRemoteIp below comes from the address bytes
                                                    // inside the packet, and the two can differ.
                                                    clsProperties.StrIpAddress = 
                                                                ieRemoteEndPoint.ToString().Remove(ieRemoteEndPoint.ToString().LastIndexOf(':'));
                                                    clsProperties.StrMACAddress = ConvertToMACAddress(btArrMacAddress);
                                                    clsProperties.StrRemoteIp = ConvertToIPAddress(btArrIpAddress);
                                                    clsProperties.StrAppTitle = ConvertToTitle(BtArrAppTittle);
                                                    clsProperties.StrStatusOfFirmwareDownload = GetFirmwareDownloadStatus(btFirmwareDownload);
                                                    // The hardware bytes are read from the raw buffer at
                                                    // positions set in clsGlobalVariables, not from the
                                                    // fields parsed by GetPacket.
                                                    clsProperties.StrDeviceType = GetTypeofHW(btRcvPacket[clsGlobalVariables.btgHWByteLocationInLocator_LOW], btRcvPacket[clsGlobalVariables.btgHWByteLocationInLocator_High]);

                                                    //add new entry
                                                    if (!SearchIsIpAddressPresent(clsProperties.StrIpAddress))
                                                    {
                                                        // Only the first reply from a given sender address
                                                        // becomes a row; later replies from it are ignored.
                                                        blPropertiesCollection.Add(clsProperties);
                                                    }

                                                    tmrTimeOut.Enabled = true;
                                                    tmrTimeOut.Start();
                                                }
                                                catch (Exception)
                                                {
                                                    
                                                    // Handed to the outer catch, which releases the socket and the busy flag.
                                                    throw;
                                                }

                                            }// if extra ends here
                                        }// if extra ends here
                                    }
                                }// if (Socket.Available>0) ends here

                            }// while ends here
                            // close the socket object.

                            //Close the socket connection
                            Socket.Close();

                            // With the field null, the timer handler no longer checks this
                            // socket's Available count.
                            if (Socket != null)
                            {
                                Socket = null;
                            }

                            //Locator Using UDP Client
                            if (blnmDeviceDetected == false)
                            {
                                // Locator_Using_UDP skips its work while the flag is set, so the
                                // flag is cleared for the call and set again afterwards because
                                // the address loop may continue.
                                btLocatorLoadflag = 0;
                                Locator_Using_UDP();
                                btLocatorLoadflag = 1;
                            }
                        }
                        catch (Exception)
                        {
                            // The socket and the busy flag are released, so a later search can
                            // bind the port and run.
                            if (Socket != null)
                            {
                                // Any failure, including one rethrown from the inner catch, closes
                                // the socket, clears the busy flag and ends the whole search,
                                // leaving the remaining addresses unsearched.
                                Socket.Close();
                                Socket = null;
                            }
                            btLocatorLoadflag = 0;
                            return;
                        }

                    }


                }// for ends here
            }// if ends here
            
            //re-entrant-code
            btLocatorLoadflag = 0;
        }

        /// <summary>
        /// Follows the same broadcast-and-collect steps as Locator through a UdpClient bound to
        /// port 0x17. It clears the list again and does not read or set blnmDeviceDetected.
        /// </summary>
        public void Locator_Using_UDP()
        {
            // re-entrant code
            if (btLocatorLoadflag == 0)
            {
                // Shares the busy flag with Locator; Locator clears the flag before calling in, or
                // this call would do nothing.
                btLocatorLoadflag = 1;

                ////get local ip address
                IPHostEntry ipHost = Dns.GetHostEntry(Dns.GetHostName());
                blPropertiesCollection.Clear();
                for (int i = 0; i < ipHost.AddressList.Length; i++)
                {
                    //check for ip version 4
                    if (ipHost.AddressList[i].AddressFamily == AddressFamily.InterNetwork)
                    {
                        //initialize socket
                        udpc = new UdpClient(0x17, AddressFamily.InterNetwork);

                        // The client is created before this try, so a port that is already held
                        // throws out of this method to the caller; when Locator is the caller, its
                        // own catch handles it.
                        try
                        {
                            //define endpoint for sending
                            IPEndPoint ieRemoteEndPoint = new IPEndPoint(IPAddress.Any, 0x17);
                            // Broadcast must be enabled before Send can target 255.255.255.255.
                            udpc.EnableBroadcast = true;

                            IPEndPoint ieBroadCastEndPoint = new IPEndPoint(IPAddress.Parse("255.255.255.255"), 0x17);

                            udpc.Send(btData, btData.Length, ieBroadCastEndPoint);

                            tmrTimeOut.Interval = 500;
                            tmrTimeOut.Elapsed -= new System.Timers.ElapsedEventHandler(tmrTimeOut_Elapsed);
                            tmrTimeOut.Elapsed += new System.Timers.ElapsedEventHandler(tmrTimeOut_Elapsed);
                            tmrTimeOut.Enabled = true;
                            tmrTimeOut.Start();
                            blnmReceiving = true;
                            //receive packet from device
                            while (blnmReceiving)
                            {
                                Application.DoEvents();

                                if (udpc.Available > 0)
                                {
                                    blnmReceiving = true;
                                    //receive packet from device
                                    byte[] btRcvPacket = new byte[100];

                                    // Receive returns a new array exactly as long as the datagram,
                                    // replacing the 100-byte buffer. Unlike in Locator, the length
                                    // test below depends on the reply size, and GetPacket still
                                    // needs 84 bytes.
                                    btRcvPacket = udpc.Receive(ref ieRemoteEndPoint);

                                    //Socket is open in all the local adapter hence it is put extra condition to
                                    // check the desire IP Address.
                                    if (ipHost.AddressList.Contains(IPAddress.Parse(ieRemoteEndPoint.ToString().Remove(ieRemoteEndPoint.ToString().LastIndexOf(':')))))
                                    {
                                        // Skips datagrams whose sender, with the port cut at the
                                        // last colon, is one of this host's own addresses.
                                        continue;
                                    }

                                    if (btRcvPacket.Length > 4)
                                    {

                                        //receive locator packet
                                        if (GetPacket(btRcvPacket) == true)
                                        {
                                            //validate locator packet
                                            if (btTagStatus == BTTAGSTATUS && 
                                                btCMDDiscoverTarget == BTCMDDISCOVERTARGET &&
                                                btPacketLength == BTPACKETLENGTH)
                                            {
                                                try
                                                {
                                                    //create device properties object and bind to details grid
                                                    tmrTimeOut.Enabled = false;
                                                    // The timer is paused while the row is built and
                                                    // restarted afterwards, which resets the 500 ms
                                                    // countdown after each accepted reply.
                                                    tmrTimeOut.Stop();
                                                    clsDeviceproperties clsProperties = new clsDeviceproperties();
                                                    clsProperties.StrIpAddress = ieRemoteEndPoint.ToString().Remove(ieRemoteEndPoint.ToString().LastIndexOf(':'));
                                                    clsProperties.StrMACAddress = ConvertToMACAddress(btArrMacAddress);
                                                    clsProperties.StrRemoteIp = ConvertToIPAddress(btArrIpAddress);
                                                    clsProperties.StrAppTitle = ConvertToTitle(BtArrAppTittle);
                                                    clsProperties.StrStatusOfFirmwareDownload = GetFirmwareDownloadStatus(btFirmwareDownload);
                                                    clsProperties.StrDeviceType = GetTypeofHW(btRcvPacket[clsGlobalVariables.btgHWByteLocationInLocator_LOW], btRcvPacket[clsGlobalVariables.btgHWByteLocationInLocator_High]);
                                                    // Only the first reply from each sender address is
                                                    // added as a row.
                                                    if (!SearchIsIpAddressPresent(clsProperties.StrIpAddress))
                                                    {
                                                        blPropertiesCollection.Add(clsProperties);
                                                    }


                                                    tmrTimeOut.Enabled = true;
                                                    tmrTimeOut.Start();
                                                }
                                                catch (Exception)
                                                {
                                                    // Handed to the outer catch, which releases the client and the busy flag.
                                                    throw;
                                                }

                                            }// if extra ends here
                                        }// if extra ends here
                                    }
                                }// if (udpc.Available>0) ends here

                            }// while ends here
                            // close the socket object.

                            //Close the socket connection
                            udpc.Close();

                            // Clearing udpc makes the timer handler fall through to the Socket
                            // check or to nothing.
                            if (udpc != null)
                            {
                                udpc = null;
                            }
                        }
                        catch (Exception)
                        {
                            // The client and the busy flag are released, so a later search can
                            // bind the port and run.
                            udpc.Close();
                            // Any failure in the loop closes the client, clears the busy flag and
                            // returns, so the remaining addresses are not searched.
                            udpc = null;
                            btLocatorLoadflag = 0;
                            return;
                        }

                    }


                }// for ends here
            }// if ends here

            //re-entrant-code
            btLocatorLoadflag = 0;
        }
        /// <summary>
        /// function for search given ip address
        /// </summary>
        /// <param name="strIpAddress"></param>
        /// <returns></returns>
        public bool SearchIsIpAddressPresent(string strIpAddress)
        {
            // A linear scan with exact, case-sensitive string comparison of sender addresses; an
            // empty list returns false.
            for (int i = 0; i < blPropertiesCollection.Count; i++)
            {
                if (blPropertiesCollection[i].StrIpAddress == strIpAddress)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// function to set binding of properties collection
        /// to datagridview
        /// </summary>
        /// <param name="dgmLocator"></param>
        public void SetDevicePropertiesBinding(DataGridView dgmLocator)
        {
            // With AutoGenerateColumns off, only the six columns below appear. Each
            // DataPropertyName must match a clsDeviceproperties property name exactly, or that
            // column stays empty. Each call appends six more columns.
            dgmLocator.AutoGenerateColumns = false;

            DataGridViewColumn ipAddressColumn = new DataGridViewTextBoxColumn();
            ipAddressColumn.DataPropertyName = "StrIpAddress";
            ipAddressColumn.Name = "IP Address";
            ipAddressColumn.Width = 45;
            dgmLocator.Columns.Add(ipAddressColumn);

            DataGridViewColumn macAddressColumn = new DataGridViewTextBoxColumn();
            macAddressColumn.DataPropertyName = "StrMACAddress";
            macAddressColumn.Name = "MAC Address";
            macAddressColumn.Width = 50;
            dgmLocator.Columns.Add(macAddressColumn);

            DataGridViewColumn remoteIpColumn = new DataGridViewTextBoxColumn();
            remoteIpColumn.DataPropertyName = "StrRemoteIp";
            remoteIpColumn.Name = "Remote IP";
            remoteIpColumn.Width = 25;
            dgmLocator.Columns.Add(remoteIpColumn);

            DataGridViewColumn appTitleColumn = new DataGridViewTextBoxColumn();
            appTitleColumn.DataPropertyName = "StrAppTitle";
            appTitleColumn.Name = "Application Title";
            appTitleColumn.Width = 25;
            dgmLocator.Columns.Add(appTitleColumn);

            DataGridViewColumn devicetypecolumn = new DataGridViewTextBoxColumn();
            devicetypecolumn.DataPropertyName = "StrDeviceType";
            devicetypecolumn.Name = "Device Type";
            devicetypecolumn.Width = 20;
            dgmLocator.Columns.Add(devicetypecolumn);

            DataGridViewColumn firmwareDownloadColumn = new DataGridViewTextBoxColumn();
            firmwareDownloadColumn.DataPropertyName = "StrStatusOfFirmwareDownload";
            firmwareDownloadColumn.Name = "Firmware Download";
            firmwareDownloadColumn.Width = 25;
            dgmLocator.Columns.Add(firmwareDownloadColumn);

            // The BindingSource over the BindingList lets Clear and Add in the search methods
            // update the grid without binding it again.
            BindingSource bsPropertiesCollection = new BindingSource();
            bsPropertiesCollection.DataSource = blPropertiesCollection;
            dgmLocator.DataSource = bsPropertiesCollection;
            dgmLocator.Refresh();
        }

        //timeout for device detection
        void tmrTimeOut_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Runs on a thread-pool thread at each 500 ms tick while the timer is enabled. udpc is
            // checked before Socket, and the first non-null one decides; while data is waiting
            // nothing changes and the timer ticks again. If both fields are null, the tick does
            // nothing.
            if (udpc != null)
            {
                if (udpc.Available == 0)
                {
                    blnmReceiving = false;
                    tmrTimeOut.Stop();
                    tmrTimeOut.Enabled = false;
                }
            }
            else if (Socket != null)
            {
                if (Socket.Available == 0)
                {
                    blnmReceiving = false;
                    tmrTimeOut.Stop();
                    tmrTimeOut.Enabled = false;
                }
            }
        }
    
    }

    #endregion

    
    #region Device properties class
    /// <summary>
    /// class defines all the properties string for mac address, ip address,
    /// remote ip and application tittle
    /// </summary>
    public class clsDeviceproperties
    {
        /// <summary>
        /// Holds one grid row; the property names below are the DataPropertyName keys used by
        /// SetDevicePropertiesBinding.
        /// </summary>
        private string strIpAddress;
        private string strMACAddress;
        private string strAppTitle;
        private string strRemoteIp;
        private string strStatusOfFirmwareDownload;
        private string strDeviceType;

        public string StrIpAddress
        {
            get
            {
                return strIpAddress;
            }
            set
            {
                strIpAddress = value;
            }
        }

        public string StrMACAddress
        {
            get
            {
                return strMACAddress;
            }
            set
            {
                strMACAddress = value;
            }
        }

        public string StrAppTitle
        {
            get
            {
                return strAppTitle;
            }
            set
            {
                strAppTitle = value;
            }
        }

        public string StrRemoteIp
        {
            get
            {
                return strRemoteIp;
            }
            set
            {
                strRemoteIp = value;
            }
        }

        public string StrStatusOfFirmwareDownload
        {
            get
            {
                return strStatusOfFirmwareDownload;
            }
            set
            {
                strStatusOfFirmwareDownload = value;
            }
        }

        public string StrDeviceType
        {
            get
            {
                return strDeviceType;
            }
            set
            {
                strDeviceType = value;
            }
        }

        public clsDeviceproperties()
        {
            // Every field starts as an empty string; the search methods may later set some to
            // null, such as the MAC address or the firmware status.
            strIpAddress = "";
            strMACAddress = "";
            strAppTitle = "";
            strRemoteIp = "";
            strStatusOfFirmwareDownload = "";
            strDeviceType = "";
        }
    }
    #endregion
}
