using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using System.Threading;

namespace ProjGateway
{
    /// <summary>
    /// Drives one firmware flash from the download form: wakes the device with a magic packet,
    /// answers its BOOTP request with this host's address, then serves the file over TFTP in
    /// 512-byte blocks. The three sockets are created once with the instance and closed at the end
    /// of a run, so each BOOTPUpdate call needs a fresh instance.
    /// </summary>
    public class clsEflash
    {
        #region private data 

        /// <summary>
        /// BOOTP server port
        /// </summary>
        private const int BOOTP_SERVER_PORT = 67;
        /// <summary>
        /// BOOTP client port
        /// </summary>
        private const int BOOTP_CLIENT_PORT = 68;
        /// <summary>
        /// TFTP port
        /// </summary>
        private const int TFTP_PORT = 69;

        /// <summary>
        /// mPacket port
        /// </summary>
        private const int MPACKET_PORT = 9;

        /// <summary>
        /// Header length of mPacket.
        /// </summary>
        private const int HEADER_LEN = 6;

        /// <summary>
        /// MAC_LEN to convert 16 based MAC field
        /// </summary>
        private const int MAC_LEN = 16;

        /// <summary>
        /// Field Length of mPacket
        /// </summary>
        private const int MPACKET_HEADER_LEN = 6;

        /// <summary>
        /// magic packet MAC repetation
        /// </summary>
        private const int MPACKET_MAC_REP = 4;

        /// <summary>
        /// Magic packet MAC Repetation Length
        /// </summary>
        private const int MPACKET_MAC_LEN = 6;

        /// <summary>
        /// Bootp Error Code
        /// </summary>
        private const byte ERROR_CODE = 5;

        /// <summary>
        /// Bootp Server Error Code
        /// </summary>
        private const int ERROR_BOOTP_SERVER_CODE = 10048;

        // new TFTP recieve socket port 

        /// <summary>
        /// TFTP receive socket port.
        /// </summary>
        private const int TFTP_RECEIVE_PORT = 32809;

        // new TFTP send socket port

        /// <summary>
        /// TFTP send socker port.
        /// </summary>
        private const int TFTP_SEND_PORT = 13633;

        /// <summary>
        /// buffer for tftp pkt
        /// </summary>
        private const int PACKETMAXLEN = 512;

        /// <summary>
        /// Holds Code which Bootp Shows to Identify
        /// </summary>
        private const byte IDENTIFIER = 16;

        /// <summary>
        /// Magic packet sent to the device.
        /// </summary>
        private byte[] btMagicPacket;

        /// <summary>
        /// Global flag to abort BOOTP.
        /// </summary>
        public static ulong ugAbortBOOTP;

        /// <summary>
        /// private String to store Temprary Downloading Firmware Data.
        /// </summary>
        private string strmEflashTempData;

        /// <summary>
        /// Global Form Of frmDownload.
        /// </summary>
        private frmDownload omfrmDownload;

        /// <summary>
        /// Gloabal IPAddress
        /// </summary>
        System.Net.IPAddress[] iparrAddress;

        // for Time Out.
        /// <summary>
        /// Global Timer to hangle it's time ouT condition.
        /// </summary> 
        private System.Timers.Timer tmrTimeOut = new System.Timers.Timer();

        /// <summary>
        /// Global Timer to handle  while condition.
        /// </summary>
        private System.Timers.Timer tmrBreakWhile = new System.Timers.Timer();

        /// <summary>
        /// Bool to handle while status
        /// </summary>
        private bool blnstopWhile = false;

        /// <summary>
        /// Set by no code in this class; the timeout handler sets blnAbort and ugAbortBOOTP
        /// instead.
        /// </summary>
        public bool blnmTimeOutFlg;

        /// <summary>
        /// Resource Manager to get Strings From Strings.resx
        /// </summary>
        System.Resources.ResourceManager ResrcF =
           new System.Resources.ResourceManager(
           "ProjGateway.Strings", typeof(frmMain).Assembly);

        /// <summary>
        /// Class object to get Updating language .
        /// </summary>
        private clsUpdateLanguage UpdateLanguage = new clsUpdateLanguage();

        /// <summary>
        /// To handle resend condition of Socket.
        /// </summary>
        private bool blnResendFlag = false;

        /// <summary>
        /// To Abort.
        /// </summary>
        private bool blnAbort = false;

        /// <summary>
        /// Socket tp handle communication from BOOTP.
        /// </summary>
        private Socket sktBOOTP =
               new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

        /// <summary>
        /// Socket to handle tftp revieve communription.
        /// </summary>
        private Socket sktTFTP =
               new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

        /// <summary>
        /// Socket to handle tftp send communication .
        /// </summary>
        private Socket sktTFTPSend =
               new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

        #endregion

        #region ctor
        /// <summary>
        /// Constructor to handle firmware Download communication.
        /// </summary>
        /// <param name="objrfrmDownload"></param>
        public clsEflash(frmDownload objrfrmDownload)
        {
            // The form is used from this class for progress, the spinner image and the Abort
            // button, so it must stay open for the whole download.
            omfrmDownload = objrfrmDownload;
        }
        #endregion

        #region private methods
        /// <summary>
        /// Function handles BOOTP downloading communication.
        /// </summary>
        /// <param name="strMacAddress"></param>
        /// <param name="strIPAddress"></param>
        /// <param name="strFirmwareFilePath"></param>
        /// <param name="strMemoryOffset"></param>
        /// <param name="strResetKey"></param>
        /// <param name="strEflashLock"></param>
        /// <returns></returns>
        public byte BOOTPUpdate(string strMacAddress, string strIPAddress,
                                string strFirmwareFilePath, string strMemoryOffset, string strResetKey, string strEflashLock, bool rtbLocalGlobal)
        {
            // The reset key string is parsed as base 16 (MAC_LEN is 16), so "A5" gives 165; a
            // value above FF throws before any socket is opened.
            byte btResetKey = Convert.ToByte(strResetKey, MAC_LEN);

            // Reset so a second call on the same instance waits for an address again; the 5 second
            // timer sets it true if no non-loopback address appears.
            blnstopWhile = false;

            // to hangle while condition Defined a timer with 5000 ms Interval.
            tmrBreakWhile.Interval = 5000;
            // to hangle while condition Unregistred handler
            tmrBreakWhile.Elapsed -= new ElapsedEventHandler(WhileTimer_Elapsed);
            // to hangle while condition registred handler
            tmrBreakWhile.Elapsed += new ElapsedEventHandler(WhileTimer_Elapsed);
            // while condition timer enable value assign.
            tmrBreakWhile.Enabled = true;
            // to hangle while condition timer Start();
            tmrBreakWhile.Start();
            // while loop to clear while close without display any error.
            while (blnstopWhile == false)
            {
                // to get IPAddress from local system.
                IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
                // to remove IPV6 Address from List.
                iparrAddress = RemoveIPV6Address(host.AddressList);

                // to check IPAddress should not be a loopback. With no IPv4 address the first
                // entry is null, and the loop goes on waiting.
                if (iparrAddress[0] != null && IPAddress.IsLoopback(iparrAddress[0]) == false)
                {
                    // Condtition to break while. Because IPAdress is not loopback.
                    blnstopWhile = true;
                }

                // Condtition end
            }

            // to hangle while condition timer disable.
            tmrBreakWhile.Enabled = false;
            // to hangle while condition timer stop.
            tmrBreakWhile.Stop();

            // Condition to check IPAddess should not be a loopback, nor missing.
            if (iparrAddress[0] == null || IPAddress.IsLoopback(iparrAddress[0]) == true)
            {
                // to stop progress bar.
                omfrmDownload.pbImage.Visible = false;
                // to Disable timeout. 
                clsDownloadOpration.DisableTimeOut();
                // returning error status if local IPAdress is a loopback.
                return 10;
                // Condition End. 
            }
            // Condition else start
            else
            {
                // Defined new byte array of 300 size.
                byte[] btBootpData = new byte[300];

                // Condition try starts to handle socket or Fimware downloading 
                // related exceptions.
                try
                {
                    // to set reseed flags false.
                    blnResendFlag = false;
                    // to refresh progress bar
                    omfrmDownload.pbDownload.Refresh();
                    // to refresh label
                    omfrmDownload.lblProgress.Refresh();

                    // to Intialize global variable false.
                    ugAbortBOOTP = 0;

                    // to make sockets endpoints.
                    EndPoint IPEBOOTPServer = new IPEndPoint(IPAddress.Any, BOOTP_SERVER_PORT);
                    // Unicast target for the BOOTP reply when rtbLocalGlobal is true; the device
                    // address must parse as an IPv4 string or the generic catch returns 8.
                    EndPoint IPEBOOTPClient = new IPEndPoint(IPAddress.Parse(strIPAddress), BOOTP_CLIENT_PORT);
                    // Only the first IPv4 address of the host is used; on a host with several
                    // adapters this decides which network the reply goes out on.
                    EndPoint IPEServer = new IPEndPoint(iparrAddress[0], TFTP_PORT);
                    // The device is expected to accept TFTP data on the fixed port 13633, not on a
                    // port it chooses.
                    EndPoint IPEServerSend = new IPEndPoint(IPAddress.Parse(strIPAddress), TFTP_SEND_PORT);

                    // to bind boup server endponts
                    sktBOOTP.Bind(IPEBOOTPServer);

                    // to handle timeout.
                    tmrTimeOut.Interval = 65000;
                    // to unregistered handle 
                    tmrTimeOut.Elapsed -= new ElapsedEventHandler(Timer_Elapsed);
                    // to handle elapsed handler
                    tmrTimeOut.Elapsed += new ElapsedEventHandler(Timer_Elapsed);
                    // to handle enable =true
                    tmrTimeOut.Enabled = true;
                    // to handle timer start
                    tmrTimeOut.Start();

                    // to send firmware magic packet.
                    SendFirmwareMagicPacket(btMagicPacket, strIPAddress, rtbLocalGlobal);
                    // Removing before adding keeps exactly one handler attached even if this
                    // method runs again on the same form.
                    omfrmDownload.btnAbort.Click -= new EventHandler(btnAbort_Click);
                    omfrmDownload.btnAbort.Click += new EventHandler(btnAbort_Click);
                    // while loop for abort bootp condition

                    while (ugAbortBOOTP == 0)
                    {
                        //to handle usre interface.
                        Application.DoEvents();

                        // condition to break if we stop downloading firmware
                        if (ugAbortBOOTP != 0)
                            break;
                        // condition end.

                        // condition to resend 
                        if (blnResendFlag == false)
                        {
                            // Non-blocking with the Available check, so the loop keeps pumping UI
                            // events instead of hanging in ReceiveFrom.
                            sktBOOTP.Blocking = false;

                            // When nothing is waiting the loop simply spins; the 65 second timer
                            // or the Abort button ends it by setting ugAbortBOOTP.
                            if (sktBOOTP.Available > 0)
                            {


                                // condition to handle socket receive packet
                                try
                                {

                                    // condition to revieve pkt form bootp Server
                                    int iBootpRecv = sktBOOTP.ReceiveFrom(btBootpData, ref IPEBOOTPServer);
                                    // ReceiveFrom returns a byte count, never -1, so this branch
                                    // is always taken once data arrives.
                                    if (iBootpRecv != -1)
                                    {
                                        // Only requests longer than the configured size carry the
                                        // hardware bytes, so the hardware check applies only to
                                        // them; shorter requests skip straight to MAC matching.
                                        if (iBootpRecv > clsGlobalVariables.btgBOOTPSizeReq)
                                        {
                                            // comparing data with our data.

                                            // converting recieved data to In Desired format.
                                            string strHWType = clsGlobalVariables.ogAppdata.omLocatorInfo.GetTypeofHW(btBootpData[clsGlobalVariables.btgHWByteLocationInBootp_LOW],
                                                                                                                    btBootpData[clsGlobalVariables.btgHWByteLocationInBootp_High]);

                                            // The hardware reported by the device must match the
                                            // type chosen in the project, otherwise 11 is returned
                                            // and firmware for the other family is never sent.
                                            if (clsGlobalVariables.ogAppdata.omProjectInfo.DeviceType == ResrcF.GetString("TivaHWDisplayName"))
                                            {
                                                if (strHWType != ResrcF.GetString("TivaHWDisplayName"))
                                                {
                                                    sktBOOTP.Close();
                                                    // The timeout timer is stopped and the Abort
                                                    // handler released, as on the other exits, so
                                                    // neither acts after this run.
                                                    tmrTimeOut.Enabled = false;
                                                    tmrTimeOut.Stop();
                                                    omfrmDownload.btnAbort.Click -= new EventHandler(btnAbort_Click);
                                                    return 11;
                                                }
                                            }
                                            else
                                            {
                                                if (strHWType != ResrcF.GetString("StellarisHWDisplayName"))
                                                {
                                                    sktBOOTP.Close();
                                                    tmrTimeOut.Enabled = false;
                                                    tmrTimeOut.Stop();
                                                    omfrmDownload.btnAbort.Click -= new EventHandler(btnAbort_Click);
                                                    return 11;
                                                }
                                            }

                                        }

                                        // Parses the raw request into the shared protocol object,
                                        // whose fields are then rewritten into the reply.
                                        clsGlobalVariables.ogAppdata.omBootpProtocol.SetDataOfBootpProtocol(btBootpData);
                                        // Accepts only a boot request (message type 1) over
                                        // Ethernet (hardware type 1, length 6) from the MAC being
                                        // flashed; anything else resends the magic packet.
                                        if (clsGlobalVariables.ogAppdata.omBootpProtocol.BtMsgType == 1 &&
                                            clsGlobalVariables.ogAppdata.omBootpProtocol.BtHardwareType == 1 &&
                                            clsGlobalVariables.ogAppdata.omBootpProtocol.BtHardwareLength == 6 &&
                                             strMacAddress.ToUpper() == ConvertToString(clsGlobalVariables.ogAppdata.omBootpProtocol.BtArrHardwareAddress, 6).ToUpper())
                                        {
                                        // The first two vendor bytes must equal 0xFF minus the two
                                        // hex parts of the lock string (lock "12:34" needs ED and
                                        // CB), or both be zero for a device without a lock;
                                        // otherwise 2 is returned.
                                        if (((clsGlobalVariables.ogAppdata.omBootpProtocol.BtArrVendorName[0] == (0xFF -
                                                Convert.ToByte(strEflashLock.Split(':')[0], 16))) &&
                                                 clsGlobalVariables.ogAppdata.omBootpProtocol.BtArrVendorName[1] == (0xFF
                                                        - Convert.ToByte(strEflashLock.Split(':')[1], 16))) ||
                                                         !(clsGlobalVariables.ogAppdata.omBootpProtocol.BtArrVendorName[0] != 0 ||
                                                                clsGlobalVariables.ogAppdata.omBootpProtocol.BtArrVendorName[1] != 0))
                                        {
                                            // to make msgtype.
                                            clsGlobalVariables.ogAppdata.omBootpProtocol.BtMsgType = 2;

                                            // to make client address.
                                            clsGlobalVariables.ogAppdata.omBootpProtocol.BtArrDeviceAddress = ConvertStringToByteArray(strIPAddress);

                                            // to make server address.
                                            if (rtbLocalGlobal == false)
                                            {
                                                // In global mode the server address stays as parsed
                                                // from the request; in local mode this host's
                                                // address is filled in.
                                                clsGlobalVariables.ogAppdata.omBootpProtocol.BtArrServerAddress =
                                                    ConvertStringToByteArray(iparrAddress[0].ToString());
                                            }


                                            // to make firmware file name.
                                            clsGlobalVariables.ogAppdata.omBootpProtocol.StrFirmwareFileName = strFirmwareFilePath;
                                            // Stops the outer loop from reading BOOTP again once
                                            // the reply is built; an exception below resets it to
                                            // false.
                                            blnResendFlag = true;

                                            // to make data of bootp protocol 
                                            btBootpData = clsGlobalVariables.ogAppdata.omBootpProtocol.GetDataOfBootpProtocol(clsGlobalVariables.ogAppdata.omBootpProtocol.BtArrDeviceAddress,
                                                                                      clsGlobalVariables.ogAppdata.omBootpProtocol.BtArrServerAddress,
                                                                                      ConvertStringToByteArrayOfResetKey(strMemoryOffset), btResetKey);

                                            // to enable broadcast
                                            sktBOOTP.EnableBroadcast = true;
                                            // to connect socket.
                                            sktBOOTP.Connect(IPEBOOTPClient);

                                            // to send Broadcast to client .
                                            if (rtbLocalGlobal == false)
                                            {
                                                // Local mode broadcasts the reply, since the device
                                                // may not yet own the address it is being given.
                                                sktBOOTP.SendTo(btBootpData, new IPEndPoint(IPAddress.Broadcast, BOOTP_CLIENT_PORT));
                                            }
                                            else 
                                            {
                                                // Sent by unicast straight to the device address in
                                                // global mode.
                                                sktBOOTP.SendTo(btBootpData, IPEBOOTPClient);
                                            }

                                            // to bind tftp ip address port.
                                            IPEServer = new IPEndPoint(IPAddress.Parse(ConvertToIPString(clsGlobalVariables.ogAppdata.omBootpProtocol.BtArrServerAddress, 4)
                                                ), TFTP_PORT);

                                            // to bind  tftp soket IPEnd point client.
                                            sktTFTP.Bind(IPEServer);
                                            // TFTP blocks are numbered from 1; block n covers file
                                            // bytes (n-1)*512 up to n*512.
                                            int iBlockNo = 1;
                                            // Byte count of the last TFTP reply; acknowledgements
                                            // and errors are read only when it is at least 4.
                                            int iRecv = 0;

                                            // This blocking read waits for the device's read
                                            // request before any data is sent; its contents are
                                            // not checked.
                                            if (sktTFTP.ReceiveFrom(btBootpData, ref IPEServer) != -1)
                                            {
                                                // to bind mpacket server ipend point
                                                IPEndPoint IPEServerReceive = new IPEndPoint(IPAddress.Parse(ConvertToIPString(clsGlobalVariables.ogAppdata.omBootpProtocol.BtArrServerAddress, 4)
                                                    ), TFTP_RECEIVE_PORT);
                                                // Outgoing blocks come from port 32809 on the server
                                                // address, and the device answers there.
                                                sktTFTPSend.Bind(IPEServerReceive);

                                                // to sendto TFTP Packet.

                                                sktTFTPSend.SendTo(SendTFTPPacket(strFirmwareFilePath, iBlockNo), IPEServerSend);

                                                // to handle receive time out for our tftp.
                                                sktTFTPSend.ReceiveTimeout = 5000;

                                                // to re-send packet if packet lost.
                                                iRecv = sktTFTPSend.ReceiveFrom(btBootpData, ref IPEServerSend);
                                                // Always true, since the count is never -1; a
                                                // timeout here throws into the outer catch and
                                                // returns 8.
                                                if (iRecv != -1)
                                                {
                                                    //while loop starts.

                                                    while (true)
                                                    {

                                                        // to enter in while loop by break condtion.
                                                        if (blnAbort != true)
                                                            if (btBootpData != null && iRecv >= 4)
                                                            {

                                                                // condition to check isDownload down-- return error
                                                                if (btBootpData[1] == ERROR_CODE)
                                                                {

                                                                    // Opcode 5 is a TFTP error from the device: its
                                                                    // message text is shown and the error code byte is
                                                                    // returned as the result.
                                                                    omfrmDownload.btnAbort.Click -= new EventHandler(btnAbort_Click);
                                                                    // The error text follows the 4-byte header; trailing
                                                                    // NUL padding is trimmed before it is shown.
                                                                    string strMessage = System.Text.Encoding.ASCII.GetString(btBootpData, 4, iRecv - 4);
                                                                    // The dialog title is loaded from resources through
                                                                    // its key.
                                                                    MessageBox.Show(strMessage.Trim(new char[] { '\0' }), ResrcF.GetString("Lynx Gateway"));
                                                                    // Ends the outer BOOTP loop so that no further
                                                                    // socket calls run after the return.
                                                                    ugAbortBOOTP = 1;
                                                                    // Stopped so the timeout does not report a
                                                                    // communication error after this return.
                                                                    tmrTimeOut.Enabled = false;
                                                                    tmrTimeOut.Stop();

                                                                    // to shutdown all sokets.
                                                                    sktBOOTP.Shutdown(SocketShutdown.Both);
                                                                    // to close socket.
                                                                    sktBOOTP.Close();
                                                                    // to shutdwon socket.
                                                                    sktTFTP.Shutdown(SocketShutdown.Both);
                                                                    // to close socket.
                                                                    sktTFTP.Close();
                                                                    // to Shutdown socket.
                                                                    sktTFTPSend.Shutdown(SocketShutdown.Both);
                                                                    // to close socket.
                                                                    sktTFTPSend.Close();
                                                                    // to return error messge.
                                                                    return (btBootpData[3]);
                                                                }
                                                                // condition end.

                                                                // condition if response to tftp starts.
                                                                if ((((btBootpData[2] << 8) & 0xff00) | btBootpData[3]) == iBlockNo)
                                                                {

                                                                    // Ends when the acknowledged block reached past the
                                                                    // file end. A 1000-byte file ends after block 2
                                                                    // (1024 > 1000). A file of exact multiples ends
                                                                    // after the empty block, as TFTP needs.
                                                                    if (File.ReadAllBytes(strFirmwareFilePath).Length < (iBlockNo * PACKETMAXLEN))
                                                                    {

                                                                        // Forces the progress display to 100 even if the
                                                                        // last percentage was lower.
                                                                        omfrmDownload.lblProgress.Text = StatusCallback(100);
                                                                        // Set here because the percentage computed below can
                                                                        // pass 100 on the last partial block.
                                                                        omfrmDownload.pbDownload.Value = 100;
                                                                        // Ends the outer loop once the inner loop is left,
                                                                        // so the method falls through to cleanup and returns
                                                                        // 9.
                                                                        ugAbortBOOTP = 1;
                                                                        // Stopped before the next read so a slow exit does
                                                                        // not trigger the communication error dialog.
                                                                        tmrTimeOut.Enabled = false;
                                                                        // Stop matches Enabled = false and is harmless to
                                                                        // repeat.
                                                                        tmrTimeOut.Stop();
                                                                        // The handler is detached so a later Abort click
                                                                        // does not close sockets of a finished run.
                                                                        omfrmDownload.btnAbort.Click -= new EventHandler(btnAbort_Click);
                                                                        // Leaves only the inner TFTP loop; the outer while
                                                                        // then sees ugAbortBOOTP set and exits.
                                                                        break;

                                                                    }

                                                                    // Keeps the form responsive between blocks, since
                                                                    // this whole transfer runs on the UI thread.
                                                                    Application.DoEvents();

                                                                    // Percent of bytes sent so far: block 3 of a
                                                                    // 2048-byte file gives 3*512*100/2048 = 75. The file
                                                                    // is read from disk again for every block.
                                                                    strmEflashTempData = StatusCallback(((iBlockNo * PACKETMAXLEN) * 100) / (File.ReadAllBytes(strFirmwareFilePath).Length));
                                                                    // StatusCallback always returns text with
                                                                    // "Complete:", so this runs for every block.
                                                                    if (strmEflashTempData != null && strmEflashTempData.Contains("Complete:"))
                                                                    {
                                                                        // The spinner is hidden once data is moving, since
                                                                        // the bar now shows progress.
                                                                        omfrmDownload.pbImage.Visible = false;

                                                                        // Enable the Re download button & Abort button.
                                                                        clsDownloadOpration.DisableTimeOut();

                                                                        // Display the progress bar in text box.
                                                                        string strStatus = StatusCallback(((iBlockNo * PACKETMAXLEN) * 100) / (File.ReadAllBytes(strFirmwareFilePath).Length));

                                                                        // The format gives "%% Complete: 75 %%"; after the
                                                                        // replace the label reads " Complete: 75  %".
                                                                        omfrmDownload.lblProgress.Text = strStatus.Replace("%", "") + " %";
                                                                        // Removing "% Complete:" from "%% Complete: 75 %%"
                                                                        // leaves "% 75 %%"; the later replace of "%" leaves
                                                                        // only the number.
                                                                        strmEflashTempData = strStatus.Replace("% Complete:", "");
                                                                        // Guards Convert.ToInt16 against an empty string.
                                                                        if (strmEflashTempData.Trim() != "")
                                                                        {
                                                                            // Restarting the 65 second timer on each
                                                                            // acknowledged block makes it an idle timeout rather
                                                                            // than a cap on the whole transfer.
                                                                            tmrTimeOut.Enabled = false;
                                                                            tmrTimeOut.Stop();
                                                                            // ProgressBar throws above its Maximum; if so, the
                                                                            // catch below resends the block.
                                                                            omfrmDownload.pbDownload.Value = Convert.ToInt16(strmEflashTempData.Replace("%", "").Trim());
                                                                            strmEflashTempData = "";
                                                                            //to reset timeout condition.
                                                                            tmrTimeOut.Enabled = true;
                                                                            // The timer is enabled again after the bar is
                                                                            // updated, so the 65 seconds count from this block.
                                                                            tmrTimeOut.Start();
                                                                        }

                                                                    }

                                                                    // The block number advances only on a matching
                                                                    // acknowledgement; a duplicate or stale one leaves
                                                                    // it as is and just reads again.
                                                                    iBlockNo += 1;

                                                                    // to send packet in response to tftp.
                                                                    sktTFTPSend.SendTo(SendTFTPPacket(strFirmwareFilePath, iBlockNo), IPEServerSend);
                                                                }
                                                                // response to ftp packet end
                                                            }
                                                        // condition  to catch pkt.
                                                        try
                                                        {
                                                            // to store received packet
                                                            iRecv = sktTFTPSend.ReceiveFrom(btBootpData, ref IPEServerSend);
                                                        }
                                                        // packet catch catch.
                                                        catch (Exception)
                                                        {
                                                            // to handle user interface
                                                            Application.DoEvents();
                                                            // to re-sent TFTP packet.
                                                            sktTFTPSend.SendTo(SendTFTPPacket(strFirmwareFilePath, iBlockNo), IPEServerSend);

                                                            // to store received packet.
                                                            iRecv = sktTFTPSend.ReceiveFrom(btBootpData, ref IPEServerSend);
                                                        }

                                                    }

                                                    // WHILE LOOP END
                                                }

                                            }





                                        }
                                        else
                                        {
                                            // A MAC-matched request whose vendor bytes fail the
                                            // lock check ends the download with result 2.
                                            tmrTimeOut.Enabled = false;
                                            // Stop matches Enabled = false and is harmless to
                                            // repeat.
                                            tmrTimeOut.Stop();
                                            // All three sockets are closed here because this
                                            // instance will not be used for another transfer.
                                            sktBOOTP.Close();
                                            // The TFTP sockets are still unbound at this point;
                                            // they are closed only so the instance holds no open
                                            // handles.
                                            sktTFTP.Close();
                                            // Closed together with the other two, as on every
                                            // other exit path.
                                            sktTFTPSend.Close();

                                            // Hides the spinner because no transfer will follow.
                                            omfrmDownload.pbImage.Visible = false;

                                            // Enable the Re download button & Abort button.
                                            clsDownloadOpration.DisableTimeOut();
                                            // The Abort handler stays attached on this path.
                                            return 2;
                                        }
                                        }
                                        else
                                        {
                                            // to handle user interface
                                            Application.DoEvents();

                                            // to send firmware magic packet.
                                            SendFirmwareMagicPacket(btMagicPacket, strIPAddress, rtbLocalGlobal);

                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Only a failed connection ends the run here; any other
                                    // exception clears the resend flag and the BOOTP exchange
                                    // starts over.
                                    if (ex is SocketException)
                                    {
                                        // Matches the English text of the error message, so on a
                                        // system that shows localized messages this branch is
                                        // never taken.
                                        if (ex.Message.Contains("connection attempt failed"))
                                        {

                                            // The spinner is hidden because the run ends with
                                            // result 10.
                                            omfrmDownload.pbImage.Visible = false;

                                            // Enable the Re download button & Abort button.
                                            clsDownloadOpration.DisableTimeOut();
                                            // All three sockets are closed since the run ends
                                            // here.
                                            sktBOOTP.Close();
                                            // Closed along with the BOOTP socket.
                                            sktTFTP.Close();
                                            // Closed so the instance holds no open handles.
                                            sktTFTPSend.Close();
                                            // Stopped so the communication error dialog does not
                                            // appear after this return.
                                            tmrTimeOut.Enabled = false;
                                            // Stop matches Enabled = false and is harmless to
                                            // repeat.
                                            tmrTimeOut.Stop();
                                            // Released so a later Abort click does not act on a
                                            // finished run.
                                            omfrmDownload.btnAbort.Click -= new EventHandler(btnAbort_Click);
                                            // 10 is also returned when only a loopback address is
                                            // found.
                                            return 10;
                                        }
                                    }
                                    // Lets the next loop pass receive and answer a BOOTP request
                                    // again.
                                    blnResendFlag = false;
                                }
                            }
                        }
                        //resend condition end
                    }
                    // WHILE LOOP END
                }
                    // TRY CONDITION END.
                    // CATCH FOR SOCKET.
                catch (SocketException ex)
                {
                    // Sockets closed by the timer or the Abort button make later calls throw and
                    // end up here.
                    omfrmDownload.pbImage.Visible = false;

                    // Enable the Re download button & Abort button.
                    clsDownloadOpration.DisableTimeOut();
                    // The sockets are closed on every socket error before a code is returned.
                    sktBOOTP.Close();
                    // Closed with the BOOTP socket.
                    sktTFTP.Close();
                    // Closed so the instance holds no open handles.
                    sktTFTPSend.Close();
                    // Disabled so the timer does not fire after this return.
                    tmrTimeOut.Enabled = false;
                    // Stop matches Enabled = false and is harmless to repeat.
                    tmrTimeOut.Stop();
                    // Released so a later Abort click does not act on a finished run.
                    omfrmDownload.btnAbort.Click -= new EventHandler(btnAbort_Click);


                    // To handle BOOTP Server Error Condition.
                    if (ex.ErrorCode == ERROR_BOOTP_SERVER_CODE)
                    {
                        // Winsock 10048 means address in use: port 67 is already bound, as when
                        // another BOOTP/DHCP server runs on this host.
                        return 1;
                    }
                    else
                        if (ex.ErrorCode == 10060)
                        {
                            // Winsock 10060 is a timeout, as from the 5 second TFTP receive
                            // timeout.
                            return 10;

                        }
                        else
                        {
                            // Any other socket error gives the same code as a general failure.
                            return 8;
                        }
                }
                    // CATCH FOR SOCKET END
                    // CATCH STARTS
                catch (Exception)
                {
                    // Non-socket failures, such as a bad address string, a missing file or a parse
                    // error, end here with result 8.
                    omfrmDownload.pbImage.Visible = false;

                    // Enable the Re download button & Abort button.
                    clsDownloadOpration.DisableTimeOut();
                    // All sockets are closed before returning.
                    sktBOOTP.Close();
                    // Closed with the BOOTP socket.
                    sktTFTP.Close();
                    // Closed so the instance holds no open handles.
                    sktTFTPSend.Close();
                    // Disabled so the timer does not fire after this return.
                    tmrTimeOut.Enabled = false;
                    // Stop matches Enabled = false and is harmless to repeat.
                    tmrTimeOut.Stop();

                    // Released so a later Abort click does not act on a finished run.
                    omfrmDownload.btnAbort.Click -= new EventHandler(btnAbort_Click);

                    // Same code as a socket error other than 10048 and 10060.
                    return 8;
                }
                // CATCH END.

                omfrmDownload.pbImage.Visible = false;

                // Enable the Re download button & Abort button.
                clsDownloadOpration.DisableTimeOut();
                // CLOSE SOCKETS
                sktBOOTP.Close();
                // Reached after completion, abort or timeout; closing an already closed socket
                // does not throw.
                sktTFTP.Close();
                // Closed with the others on this common exit.
                sktTFTPSend.Close();

                // Disabled so the timer does not fire after this return.
                tmrTimeOut.Enabled = false;
                // Stop matches Enabled = false and is harmless to repeat.
                tmrTimeOut.Stop();

                // An abort or timeout gives 8; a transfer that finished normally gives 9.
                if (blnAbort == true)
                {
                    // Released so a later Abort click does not act on a finished run.
                    omfrmDownload.btnAbort.Click -= new EventHandler(btnAbort_Click);
                    // An aborted run returns the same code as a failure.
                    return 8;
                }

                // 9 is the success result.
                return 9;
            }
            // CONDITION ELSE END
        }

        /// <summary>
        /// Timer Eelpsed event for Abort Socket.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Runs on a thread-pool thread from System.Timers; it works by closing the sockets,
            // which makes pending calls in BOOTPUpdate throw.
            blnAbort = true;

            // Makes the BOOTP loop stop once it checks the flag again.
            ugAbortBOOTP = 1;
            // Disabled so the timeout fires only once per run.
            tmrTimeOut.Enabled = false;
            // Stop matches Enabled = false and is harmless to repeat.
            tmrTimeOut.Stop();
            // Closing the sockets here forces blocking calls in BOOTPUpdate to throw and leave.
            sktBOOTP.Close();
            // Closed with the BOOTP socket.
            sktTFTP.Close();
            // Closed so no further blocks are sent or received.
            sktTFTPSend.Close();
            // This detach runs off the UI thread.
            omfrmDownload.btnAbort.Click -= new EventHandler(btnAbort_Click);
            // This dialog is shown from the timer thread, not the form thread.
            MessageBox.Show(ResrcF.GetString("Communication Error"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

        /// <summary>
        /// WhileLoop inner event for Abort Socket due to network Issues.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void WhileTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stops the wait for a non-loopback address after 5 seconds; BOOTPUpdate then returns
            // 10 if the first address is still loopback.
            blnstopWhile = true;
            // Disabled so this timeout fires only once.
            tmrBreakWhile.Enabled = false;
            // Stop matches Enabled = false and is harmless to repeat.
            tmrBreakWhile.Stop();
            // The dialog appears even if the address is found later on the same pass.
            MessageBox.Show(ResrcF.GetString("Communication Error"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Event Handler to Close Sockets or.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnAbort_Click(object sender, EventArgs e)
        {
            // Detached first so a second click during the dialog does nothing.
            omfrmDownload.btnAbort.Click -= new EventHandler(btnAbort_Click);
            // Makes the final result 8 instead of 9.
            blnAbort = true;
                        
            // Stopped before the dialog so the timeout cannot also report a communication error.
            tmrTimeOut.Enabled = false;            
            // Makes the BOOTP loop stop once it checks the flag again.
            ugAbortBOOTP = 1;
            // Stop matches Enabled = false and is harmless to repeat.
            tmrTimeOut.Stop();
            // Closing the sockets makes pending receives in BOOTPUpdate throw so the loop exits.
            sktBOOTP.Close();
            // Closed with the BOOTP socket.
            sktTFTP.Close();
            // Closed so no further blocks are sent or received.
            sktTFTPSend.Close();
            // The dialog blocks this click handler until it is dismissed.
            MessageBox.Show(ResrcF.GetString("MsgProcessAborted"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Error);
           
        }

        #region Magic Packet Related
        /// <summary>
        /// Function to create Firmware Magic Packet.
        /// </summary>
        /// <param name="strMACAddress"></param>
        /// <returns></returns>
        public byte[] CreateMagicPacket(string strMACAddress, bool rtbLocalGlobal)
        {
            // to size the packet for local or global mode.
            if (rtbLocalGlobal == true)
            {
                // 6 header bytes plus 4 copies of the 6-byte MAC use 30 bytes; the 31-byte local
                // packet leaves the last byte as 0.
                btMagicPacket = new byte[31];
            }
            else
            {
                // to Defined new btMagic Packet.
                btMagicPacket = new byte[30];
            }
            string[] MACStrBuf = strMACAddress.Split('.');
            // to fill the packet header.
            for (byte i = 0; i < MPACKET_MAC_LEN; i++)
            {
                // The header byte depends on the selected device family, so a device ignores magic
                // packets meant for the other family.
                if (clsGlobalVariables.ogAppdata.omProjectInfo.DeviceType == ResrcF.GetString("TivaHWDisplayName"))
                {
                    // Header byte used for the Tiva family.
                    btMagicPacket[i] = (byte)197;
                }
                else
                {
                    // Header byte used for every other device type.
                    btMagicPacket[i] = (byte)181;
                }
            }

            // The MAC is written four times after the 6-byte header.
            for (byte i = 0; i < MPACKET_MAC_REP; i++)
            {
                // Each copy holds the six bytes of the MAC in order.
                for (byte j = 0; j < MPACKET_MAC_LEN; j++)
                {
                    // Offset is 6 + i*6 + j, so copy 0 starts at byte 6 and copy 3 ends at byte
                    // 29; this uses the header length as the copy stride, which works only because
                    // both are 6.
                    btMagicPacket[MPACKET_HEADER_LEN + i * MPACKET_HEADER_LEN + j] = Convert.ToByte(MACStrBuf[j], MAC_LEN);
                }

            }
            // The packet is also kept in btMagicPacket, which BOOTPUpdate sends; CreateMagicPacket
            // must run before it.
            return btMagicPacket;
        }

        /// <summary>
        /// Function to send BotPacket with help of  mpacket Socket.
        /// </summary>
        /// <param name="btMagicPacket">Contain Magic packet.</param>
        /// <param name="strIpAddress">Contain IP Address.</param>
        /// <returns></returns>
        public bool SendFirmwareMagicPacket(byte[] btMagicPacket, string strIpAddress, bool rtbLocalGlobal)
        {
            // to handle send result.
            int iRet;
            // to defined new socket magic packet.
            Socket mPacketSendSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

            // Local mode sends directly to the device address; global mode broadcasts to the whole
            // subnet on port 9.
            if (rtbLocalGlobal == true)
            {
                // A bad address string makes Parse throw here.
                EndPoint IPEServerSnd = new IPEndPoint(IPAddress.Parse(strIpAddress), MPACKET_PORT);
                // Broadcast is enabled on the direct send as well, which lets a broadcast address
                // be given in the address field.
                mPacketSendSocket.EnableBroadcast = true;
                // SendTo gives the number of bytes sent, checked against the packet length below.
                iRet = mPacketSendSocket.SendTo(btMagicPacket, IPEServerSnd);
            }
            else
            {
                // To send magic packet to all device
                EndPoint IPEServerSnd = new IPEndPoint(IPAddress.Broadcast, MPACKET_PORT);

                // to enable broadcasting.
                mPacketSendSocket.EnableBroadcast = true;
                // to send to M-PACKET
                iRet = mPacketSendSocket.SendTo(btMagicPacket, IPEServerSnd);
            }
            // to shut down M-PACKET
            mPacketSendSocket.Shutdown(SocketShutdown.Both);
            // to close socket
            mPacketSendSocket.Close();
            // to check data send or not.
            if (iRet == btMagicPacket.Length)
            {
                // The whole packet was sent.
                return true;
            }
            else
            {
                // A short send is reported but not retried here; BOOTPUpdate ignores the result.
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Function to Send TFTP Packet.
        /// </summary>
        /// <param name="strFile"></param>
        /// <param name="iBlockNum"></param>
        /// <returns></returns>
        public byte[] SendTFTPPacket(string strFile, int iBlockNum)
        {
            // Byte offset in the file where this block starts.
            int iStart;
            // Stays 0 when the block starts at or past the file end, giving the empty final block.
            int ilen = 0;
            // Block 1 starts at byte 0, block 3 at 1024.
            iStart = (((iBlockNum - 1) * PACKETMAXLEN));

            // The file is read from disk up to three times per call.
            if (iStart < File.ReadAllBytes(strFile).Length)
            {
                // Bytes left from this block on: a 1300-byte file leaves 276 for block 3.
                ilen = (File.ReadAllBytes(strFile).Length - (iBlockNum - 1)
                    * PACKETMAXLEN);
                // A full block is capped at 512 bytes.
                if (ilen > PACKETMAXLEN)
                {
                    // At most 512 data bytes per block, as TFTP requires.
                    ilen = PACKETMAXLEN;
                }
            }

            // 4-byte TFTP header plus the data.
            byte[] SendBuffer = new byte[ilen + 4];

            // Opcode 3 (DATA), big-endian in two bytes.
            SendBuffer[0] = 0;
            // Low byte of the DATA opcode.
            SendBuffer[1] = 3;
            // Block number big-endian from the low two bytes of a little-endian int, so block 258
            // gives 01 02; above 65535 it wraps.
            SendBuffer[2] = (BitConverter.GetBytes(iBlockNum))[1];
            // Low byte of the block number goes last.
            SendBuffer[3] = (BitConverter.GetBytes(iBlockNum))[0];
            // With ilen 0, Array.Copy copies nothing even when iStart equals the file length.
            Array.Copy(File.ReadAllBytes(strFile), iStart, SendBuffer, 4, ilen);

            // A new buffer is built for every call, including resends.
            return SendBuffer;
        }

        /// <summary>
        /// function to get percentage to update label on progress bar.
        /// </summary>
        /// <param name="ulPercent"></param>
        /// <returns></returns>
        public string StatusCallback(Int64 ulPercent)
        {
            // Returns text like "%% Complete: 75 %%"; BOOTPUpdate strips it by exact substring, so
            // both must change together.
            return "%% Complete: " + ulPercent + " %%";
        }

        /// <summary>
        /// Function to Convert IP Address to BinaryData Bytes.
        /// </summary>
        /// <param name="IPAddress">IP Address to convert.</param>
        /// <returns>Convert IP Address into byte array.</returns>
        public byte[] ConvertStringToByteArray(string IPAddress)
        {
            // Always 4 bytes; an address with more than four parts throws, and each part must be 0
            // to 255.
            byte[] arrIPAddress = new byte[MPACKET_MAC_REP];
            string[] strIP = IPAddress.Split('.');
            // Fewer than four parts leave the remaining bytes zero.
            for (byte i = 0; i < strIP.Length; i++)
            {
                // Each part is decimal and must fit a byte, or this throws.
                arrIPAddress[i] = Convert.ToByte(strIP[i]);
            }
            // The bytes are in network order, matching the dotted string.
            return arrIPAddress;
        }

        /// <summary>
        /// Function to Convert ResetKey to BinaryData .
        /// </summary>
        /// <param name="ResetKey">Hex values separated by ':' to convert.</param>
        /// <returns>Convert ResetKey into byte array.</returns>
        public byte[] ConvertStringToByteArrayOfResetKey(string ResetKey)
        {
            // Holds up to four hex parts; a fifth throws and fewer are zero-padded.
            byte[] btArrResetKey = new byte[MPACKET_MAC_REP];
            // The memory offset is given as hex parts split by colons.
            string[] strArrResetKey = ResetKey.Split(':');
            // Fewer than four parts leave the trailing bytes zero.
            for (byte i = 0; i < strArrResetKey.Length; i++)
            {
                // Base 16: "00:02:40:00" gives 00 02 40 00.
                btArrResetKey[i] = Convert.ToByte(strArrResetKey[i], IDENTIFIER);
            }
            // The bytes keep the order written in the string.
            return btArrResetKey;
        }

        /// <summary>
        /// Function to Convert HEX to String.
        /// </summary>
        /// <param name="btArrData">Byte contain Hex Address.</param>
        /// <param name="iLength">Total length to convert Hex to String.</param>
        /// <returns>Return Hex In String Format.</returns>
        public string ConvertToString(Byte[] btArrData, int iLength)
        {
            // Starts null; with iLength 0 the TrimEnd call throws.
            String strTemp = null;
            // Converts the first iLength bytes only.
            for (byte i = 0; i < iLength; i++)
            {
                // Lower-case hex, two digits per byte, dot-separated ("00.1a.b6..."); callers
                // compare with ToUpper on both sides.
                strTemp = strTemp + Convert.ToString(btArrData[i], IDENTIFIER).PadLeft(2, '0') + ".";
            }
            // The trailing dot is removed.
            return strTemp.TrimEnd('.');
        }

        /// <summary>
        /// Convert 4 bytes of Array to integer
        /// </summary>
        /// <param name="btmArrDataLen">Byte Array to Convert Length</param>
        /// <returns>Return Length</returns>
        public static int ConvertByteArrayToInt(byte[] btmArrDataLen)
        {
            // Big-endian: {01, 02} gives 1*256 + 2 = 258.
            Double iTemp = 0;
            // Walks the bytes from the highest place value down.
            for (int i = 0; i < btmArrDataLen.Length; i++)
            {
                // Each byte is weighted by 256 to the power of its distance from the end.
                iTemp = iTemp + btmArrDataLen[i] * Math.Pow(256, (btmArrDataLen.Length - (i + 1)));
            }
            // Results above int.MaxValue throw on conversion.
            return Convert.ToInt32(iTemp);
        }

        /// <summary>
        /// Function to remove IP version number 6 from System local IP Address.
        /// </summary>
        /// <param name="Addresses">IPAddresses of Local System.</param>
        /// <returns>Return Local System IPAddress With IPV4</returns>
        public IPAddress[] RemoveIPV6Address(IPAddress[] Addresses)
        {
            // Keeps the input length; slots past the last IPv4 address stay null, so with no IPv4
            // address entry [0] is null.
            IPAddress[] IP = new IPAddress[Addresses.Length];
            // Next free slot in the result array.
            int i = 0;
            // Walks the addresses in the order given.
            foreach (IPAddress IPAdd in Addresses)
            {
                // Keeps only IPv4 addresses.
                if (IPAdd.AddressFamily == AddressFamily.InterNetwork)
                {
                    // The IPv4 addresses are packed to the front in their original order.
                    IP[i] = IPAdd;
                    // Moves to the next free slot.
                    i++;
                }
            }

            // The result is the same length as the input.
            return IP;
        }

        /// <summary>
        /// Function to Convert IP bytes to String.
        /// </summary>
        /// <param name="btArrData">Byte contain IP Address.</param>
        /// <param name="iLength">Total length to convert to String.</param>
        /// <returns>Return IP Address In String Format.</returns>
        public string ConvertToIPString(Byte[] btArrData, int iLength)
        {
            // Starts null; with iLength 0 the TrimEnd call throws.
            String strTemp = null;
            for (byte i = 0; i < iLength; i++)
            {
                strTemp = strTemp + btArrData[i].ToString() + ".";
            }
            // The trailing dot is removed.
            return strTemp.TrimEnd('.');
        }


        #endregion
    }
}
