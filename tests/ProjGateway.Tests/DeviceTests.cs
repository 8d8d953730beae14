using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ProjGateway.Tests
{
    /// <summary>
    /// The device jobs against the stand-in devices of stubs/device (the tests run inside
    /// `netns.sh run`, with `netns.sh up 2`: 10.77.0.2 Stellaris, 10.77.0.3 Tiva): the locator, the
    /// download window's settings and the download of the images; then the rules they rest on.
    /// </summary>
    public class DeviceTests : IDisposable
    {
        static readonly string strmDevDir = Environment.GetEnvironmentVariable("GW_DEVDIR") ?? "/tmp/gwdev";
        readonly List<string> lmMessages = new List<string>();
        string strmDeviceType = "Stellaris";
        readonly Timer tmrmAnswer = new Timer { Interval = 100 };
        static readonly System.Resources.ResourceManager ResrcF = new System.Resources.ResourceManager("ProjGateway.Strings", typeof(frmMain).Assembly);

        public DeviceTests()
        {
            ProjectTests.LinkDataFolders();
            tmrmAnswer.Tick += Answer;
            tmrmAnswer.Start();
        }

        /// <summary>
        /// The edits of these tests are not kept: a later File > New or Close asks nothing.
        /// </summary>
        public void Dispose()
        {
            clsGlobalVariables.blnSaveFlage = false;
            tmrmAnswer.Dispose();
        }

        /// <summary>
        /// Answers the modal windows as a user would: the New window gets a name, folder and
        /// device type, every message box is noted and answered Yes (OK where it offers OK and
        /// Cancel).
        /// </summary>
        void Answer(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (f is frmProjConfigureWindow && f.Visible && f.Tag == null)
                {
                    f.Tag = strmDeviceType;
                    Find<TextBox>(f, "txtProjectName").Text = "Device" + strmDeviceType;
                    Find<TextBox>(f, "txtProjectDirectory").Text = Path.GetTempPath();
                    Find<ComboBox>(f, "cboDeviceType").Text = strmDeviceType;
                    f.BeginInvoke((Action)Find<Button>(f, "btnOK").PerformClick);
                }
                else if (f.GetType().Name == "MessageBoxForm" && f.Visible && f.DialogResult == DialogResult.None)
                {
                    lmMessages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    bool blnOkCancel = (MessageBoxButtons)f.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f) == MessageBoxButtons.OKCancel;
                    f.DialogResult = blnOkCancel ? DialogResult.OK : DialogResult.Yes;
                }
            }
        }

        /// <summary>
        /// The control of that name on the form, as the user sees it.
        /// </summary>
        static T Find<T>(Control c, string strName) where T : Control
        {
            return (T)c.Controls.Find(strName, true)[0];
        }

        /// <summary>
        /// A project made through File > New, the product and protocol windows' Next, up to the
        /// download window, which the mapping window's Next shows.
        /// </summary>
        frmDownload NewProjectDownloadWindow(string strvDeviceType)
        {
            strmDeviceType = strvDeviceType;
            if (Program.frmMain == null || Program.frmMain.IsDisposed)
            {
                Program.frmMain = new frmMain();
                Program.frmMain.Show();
            }
            Application.DoEvents();
            clsGlobalVariables.blnSaveFlage = false;
            Program.frmMain.mnuFileNew.PerformClick();
            Find<Button>(Program.frmMain.frmProductSelection, "btnNext").PerformClick();
            Find<Button>(Program.frmMain.frmProtocolSelection, "btnNext").PerformClick();
            Program.frmMain.frmMappings.Close();
            clsGeneralFunction.ShowDownloadWindow();
            Application.DoEvents();
            return Program.frmMain.frmDownload;
        }

        /// <summary>
        /// Opens the Configuration tab, fills the remote IP that Configure asks for and clicks
        /// the locator row of the device (its MAC and IP go to the address fields).
        /// </summary>
        static void ClickDevice(frmDownload frmvDownload, string strvIPAddress)
        {
            frmvDownload.tabMain.SelectedTab = Find<TabPage>(frmvDownload, "tbConfiguration");
            foreach (string strBox in new[] { "txtRemoteIP1", "txtRemoteIP2", "txtRemoteIP3", "txtRemoteIP4" })
            {
                Find<TextBox>(frmvDownload, strBox).Text = "10";
            }
            DataGridView dgLocator = frmvDownload.dgLocator;
            int iRow = dgLocator.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == strvIPAddress).Index;
            typeof(frmDownload).GetMethod("dgLocator_CellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frmvDownload, new object[] { dgLocator, new DataGridViewCellEventArgs(0, iRow) });
        }

        [Fact]
        public void LocatorWindowListsBothDevices()
        {
            frmLynx_Locator frmLocator = new frmLynx_Locator();
            frmLocator.Show();
            DataGridView dgLocator = Find<DataGridView>(frmLocator, "dgLocator");
            for (int i = 0; i < 50 && dgLocator.Rows.Count < 2; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Find<Button>(frmLocator, "btnRefresh").PerformClick();
            string[] strmRows = dgLocator.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).OrderBy(s => s).ToArray();
            frmLocator.Close();
            Assert.Equal(new[] {
                "10.77.0.2|02:77:00:00:00:01|10.77.0.2|Test device 1 (stellaris)|Stellaris|Enabled",
                "10.77.0.3|02:77:00:00:00:02|10.77.0.3|Test device 2 (tiva)|Tiva|Enabled" }, strmRows);
        }

        [Fact]
        public void ConfigureDownloadsTheBuiltImagesToEachDevice()
        {
            foreach (int iDevice in new[] { 1, 2 })
            {
                frmDownload frmDwn = NewProjectDownloadWindow(iDevice == 1 ? "Stellaris" : "Tiva");
                ClickDevice(frmDwn, "10.77.0." + (iDevice + 1));
                string strmDir = Path.Combine(strmDevDir, "gwdev" + iDevice);
                int iBefore = Directory.GetFiles(strmDir).Length;
                lmMessages.Clear();
                frmDwn.btnConfigure.PerformClick();
                // The rescan the window starts 5 s after a download (on a timer thread) is not waited for.
                frmDwn.DisableTimeOut();
                string[] strmReceived = Directory.GetFiles(strmDir).OrderBy(s => s).Skip(iBefore).ToArray();
                Assert.True(strmReceived.Length == 3, string.Join(" / ", lmMessages));
                Assert.Contains(ResrcF.GetString("MsgConfigurationSuccessfully"), lmMessages);
                // The program deletes its images after each download: they are built again.
                clsFileOperation.MergeDriverFiles(clsGlobalVariables.ogAppdata.omProductInfo.FirmwareFilePath, clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1FilePath, clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2FilePath);
                clsFileOperation.MakeBinaryFile(clsGlobalVariables.ogAppdata.omMPBlockGroup.GetData(), clsGlobalVariables.strgMappingFile, clsGlobalVariables.MAPPING_FILE_SIZE);
                clsFileOperation.MakeBinaryFile(clsGlobalVariables.ogAppdata.omAllConfigParameters.GetBinaryData(), clsGlobalVariables.strgSettingsFile, clsGlobalVariables.SETTING_FILE_SIZE);
                Assert.Equal(File.ReadAllBytes(clsGlobalVariables.strgFirmwareFile), File.ReadAllBytes(strmReceived[0]));
                Assert.Equal(File.ReadAllBytes(clsGlobalVariables.strgMappingFile), File.ReadAllBytes(strmReceived[1]));
                Assert.Equal(File.ReadAllBytes(clsGlobalVariables.strgSettingsFile), File.ReadAllBytes(strmReceived[2]));
            }
        }
        [Fact]
        public void SettingsOkStoresTheEditsAndRefusesAnEmptyIpField()
        {
            frmDownload frmDwn = NewProjectDownloadWindow("Stellaris");
            frmDwn.tabMain.SelectedIndex = 1;
            Find<Button>(frmDwn, "btnUpadate").PerformClick();
            Find<ComboBox>(frmDwn, "cboIpMode").SelectedIndex = 0;
            string[] strmValues = { "10", "77", "0", "9", "255", "255", "255", "0", "10", "77", "0", "1", "10", "77", "0", "20" };
            string[] strmBoxes = { "txtIPAdd", "txtSubnetMask", "txtDefault", "txtRemoteIP" };
            for (int i = 0; i < 16; i++)
            {
                Find<TextBox>(frmDwn, strmBoxes[i / 4] + (i % 4 + 1)).Text = strmValues[i];
            }
            Find<TextBox>(frmDwn, "txtModuleName").Text = "Line 7";
            Find<TextBox>(frmDwn, "txtNewPassword").Text = " pass1 ";
            Find<TextBox>(frmDwn, "txtConfirmNewPassword").Text = " pass1 ";
            Find<Button>(frmDwn, "btnOK").PerformClick();
            clsAllConfigParameters omConfig = clsGlobalVariables.ogAppdata.omAllConfigParameters;
            Assert.Equal(0x0A4D0009u, omConfig.uimIpAddress);
            Assert.Equal(0xFFFFFF00u, omConfig.uimSubnetMask);
            Assert.Equal(0x0A4D0014u, omConfig.omConfigParameters.omDrv2PortSettings.uimDrv2ServerRemoteIp);
            Assert.Equal("Line 7", System.Text.Encoding.ASCII.GetString(omConfig.btpModName).TrimEnd('\0'));
            Assert.Equal("pass1", System.Text.Encoding.ASCII.GetString(omConfig.omConfigParameters.omFWGenSettings.btmWebPassword).TrimEnd('\0'));

            Find<Button>(frmDwn, "btnUpadate").PerformClick();
            Find<TextBox>(frmDwn, "txtIPAdd2").Text = "";
            // The user goes to the driver 1 tab: the first try is refused with the edit-mode
            // message, which under Mono leaves the buttons enabled, so the second goes through.
            // OK pressed there still checks the driver 2 data.
            frmDwn.tabMain.SelectedIndex = 0;
            frmDwn.tabMain.SelectedIndex = 0;
            Assert.Equal(0, frmDwn.tabMain.SelectedIndex);
            lmMessages.Clear();
            Find<Button>(frmDwn, "btnOK").PerformClick();
            Assert.Equal(new[] { ResrcF.GetString("MsgPlsEnterIpAddress") }, lmMessages);
            Assert.Equal(0x0A4D0009u, omConfig.uimIpAddress);
            Assert.True(Find<Button>(frmDwn, "btnOK").Enabled);
        }

        [Fact]
        public void RestoreToDefaultStoresTheDefaultsAndLeavesEditMode()
        {
            frmDownload frmDwn = NewProjectDownloadWindow("Stellaris");
            frmDwn.tabMain.SelectedTab = Find<TabPage>(frmDwn, "tabPage1");
            // A module name other than the default is stored first, so the restore has one to undo.
            Find<Button>(frmDwn, "btnUpadate").PerformClick();
            Find<TextBox>(frmDwn, "txtModuleName").Text = "Line 7";
            Find<Button>(frmDwn, "btnOK").PerformClick();
            Find<Button>(frmDwn, "btnUpadate").PerformClick();
            lmMessages.Clear();
            Find<Button>(frmDwn, "btnRestoreDefault").PerformClick();
            // Only the confirmation is shown: the default driver 2 remote IP is empty, and the
            // restore ends without the driver checks.
            Assert.Equal(new[] { "All the configuration settings will be restored to default settings" }, lmMessages);
            Assert.Equal("Gateway", System.Text.Encoding.ASCII.GetString(clsGlobalVariables.ogAppdata.omAllConfigParameters.btpModName).TrimEnd('\0'));
            Assert.Equal("Gateway", Find<TextBox>(frmDwn, "txtModuleName").Text.TrimEnd('\0'));
            Assert.False(frmDwn.blnEditMode);
            Assert.False(Find<Button>(frmDwn, "btnOK").Enabled);
            Assert.True(Find<Button>(frmDwn, "btnUpadate").Enabled);
        }

        [Fact]
        public void ConfigureWithNoDeviceAnsweringEndsInTheCommunicationError()
        {
            frmDownload frmDwn = NewProjectDownloadWindow("Stellaris");
            ClickDevice(frmDwn, "10.77.0.2");
            Find<TextBox>(frmDwn, "txtMacAddChar6").Text = "09";
            Find<TextBox>(frmDwn, "txtIPAddChar4").Text = "099";
            lmMessages.Clear();
            frmDwn.btnConfigure.PerformClick();
            for (int i = 0; i < 50 && lmMessages.Count < 2; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.Equal(new[] { ResrcF.GetString("Please Ckeck Address"), ResrcF.GetString("Communication Error") }, lmMessages);
            Assert.True(frmDwn.btnConfigure.Enabled);
        }

        [Fact]
        public void DownloadThatTheDeviceRefusesLeavesNoTimeoutRunning()
        {
            frmDownload frmDwn = NewProjectDownloadWindow("Stellaris");
            new clsDownloadOpration(frmDwn);
            FieldInfo fimTimeOut = typeof(clsEflash).GetField("tmrTimeOut", BindingFlags.NonPublic | BindingFlags.Instance);
            string strmImage = Path.Combine(Path.GetTempPath(), "Small.bin");
            File.WriteAllBytes(strmImage, new byte[256]);

            // Loaded at 256 KiB, the image would end past the device's flash: the device answers
            // its first block with TFTP error 3 and a text.
            clsEflash omEflash = new clsEflash(frmDwn);
            omEflash.CreateMagicPacket("02.77.00.00.00.01", true);
            lmMessages.Clear();
            Assert.Equal(3, omEflash.BOOTPUpdate("02.77.00.00.00.01", "10.77.0.2", strmImage, "00:04:00:00", "00", "00:00", true));
            Assert.Equal(new[] { "Image exceeds the flash" }, lmMessages);
            Assert.False(((System.Timers.Timer)fimTimeOut.GetValue(omEflash)).Enabled);

            // The Tiva device asks for the image of a Stellaris project: 11.
            omEflash = new clsEflash(frmDwn);
            omEflash.CreateMagicPacket("02.77.00.00.00.02", true);
            Assert.Equal(11, omEflash.BOOTPUpdate("02.77.00.00.00.02", "10.77.0.3", strmImage, "00:03:E4:00", "00", "00:00", true));
            Assert.False(((System.Timers.Timer)fimTimeOut.GetValue(omEflash)).Enabled);
            // The device gives its unanswered request up after 5 s; until then it would reach the
            // next download.
            System.Threading.Thread.Sleep(5500);
        }

        [Fact]
        public void ConfigQueryReadsTheWholeReplyAndGivesUpOnASilentDevice()
        {
            // Data length 3: the status byte 01 and the data 0A 0B, then the checksum and the end.
            byte[] btmReply = new byte[clsEthernetCommunication.DEVICE_CONFIG_INFO_RESP_LEN];
            new byte[] { 0x12, 0x12, 0x02, 0x01, 0x25, 0x12, 0x15, 0x01, 0x01, 0x00, 0x03, 0x01, 0x0A, 0x0B, 0xEA, 0x24 }.CopyTo(btmReply, 0);
            System.Net.Sockets.TcpListener omListener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, clsEthernetCommunication.ETH_PORT);
            omListener.Start();
            System.Threading.Tasks.Task tskDevice = System.Threading.Tasks.Task.Run(() =>
            {
                using (System.Net.Sockets.TcpClient omClient = omListener.AcceptTcpClient())
                {
                    System.Net.Sockets.NetworkStream omStream = omClient.GetStream();
                    omStream.Read(new byte[4], 0, 4);
                    omStream.Write(new byte[] { 1, 2, 3, 4 }, 0, 4);
                    omStream.Read(new byte[clsEthernetCommunication.DEVICE_CONFIG_INFO_QUERY_LEN], 0, clsEthernetCommunication.DEVICE_CONFIG_INFO_QUERY_LEN);
                    // The reply comes in two segments, split before the data.
                    omStream.Write(btmReply, 0, 12);
                    System.Threading.Thread.Sleep(200);
                    omStream.Write(btmReply, 12, btmReply.Length - 12);
                    omStream.Read(new byte[1], 0, 1);
                }
                // The second device takes the connection and answers nothing for 3 s.
                using (System.Net.Sockets.TcpClient omClient = omListener.AcceptTcpClient())
                {
                    System.Threading.Thread.Sleep(3000);
                }
            });

            clsEthernetCommunication omEthernet = new clsEthernetCommunication();
            Assert.Equal(new byte[] { 0x0A, 0x0B }, omEthernet.EthReadDeviceConfigQry("127.0.0.1"));
            lmMessages.Clear();
            System.Diagnostics.Stopwatch swmWait = System.Diagnostics.Stopwatch.StartNew();
            Assert.Null(omEthernet.EthReadDeviceConfigQry("127.0.0.1"));
            Assert.True(swmWait.ElapsedMilliseconds < 2000, swmWait.ElapsedMilliseconds + " ms");
            Assert.Equal(new[] { ResrcF.GetString("msgDeviceCommunication") }, lmMessages);
            tskDevice.Wait();
            omListener.Stop();
        }

        [Fact]
        public void LocatorSearchesAgainAfterAFailedSearch()
        {
            clsLocator omLocator = new clsLocator();
            // The locator port is held by another socket: this search fails.
            using (System.Net.Sockets.UdpClient omHolder = new System.Net.Sockets.UdpClient(0x17))
            {
                omLocator.Locator();
            }
            omLocator.Locator();
            Assert.Equal(2, omLocator.blPropertiesCollection.Count);

            // A short datagram on the locator port during the UdpClient search.
            bool blnmSending = true;
            System.Threading.Thread thrmSender = new System.Threading.Thread(() =>
            {
                using (System.Net.Sockets.UdpClient omSender = new System.Net.Sockets.UdpClient(new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, 0)))
                {
                    while (blnmSending)
                    {
                        omSender.Send(new byte[10], 10, new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, 0x17));
                        System.Threading.Thread.Sleep(20);
                    }
                }
            });
            thrmSender.Start();
            omLocator.Locator_Using_UDP();
            blnmSending = false;
            thrmSender.Join();
            omLocator.blPropertiesCollection.Clear();
            omLocator.Locator();
            Assert.Equal(2, omLocator.blPropertiesCollection.Count);
        }

        [Fact]
        public void MergeRefusesAMarkerAtTheEndOfAnImageAndReleasesTheImageFile()
        {
            NewProjectDownloadWindow("Stellaris");
            string strmFolder = Path.Combine(Path.GetTempPath(), "Merge" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strmFolder);
            string strmFirmware = clsGlobalVariables.ogAppdata.omProductInfo.FirmwareFilePath;
            string strmDriver1 = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1FilePath;
            // Images of the shipped names whose only marker starts 4 bytes before their end.
            string strmBadFirmware = Path.Combine(strmFolder, Path.GetFileName(strmFirmware));
            string strmBadDriver1 = Path.Combine(strmFolder, Path.GetFileName(strmDriver1));
            File.WriteAllBytes(strmBadFirmware, new byte[1020].Concat(clsFileOperation.FirmwareValidationByte.Take(4)).ToArray());
            File.WriteAllBytes(strmBadDriver1, new byte[1020].Concat(clsFileOperation.Driver1ValidationByte.Take(4)).ToArray());
            lmMessages.Clear();
            Assert.False(clsFileOperation.MergeDriverFiles(strmBadFirmware, strmDriver1, ""));
            Assert.False(clsFileOperation.MergeDriverFiles(strmFirmware, strmBadDriver1, ""));
            Assert.Equal(2, lmMessages.Count(m => m == ResrcF.GetString("msgFirmFileInvalid")));

            // A firmware that runs into driver 1's address is refused, and the image file is
            // released: the next merge writes it.
            File.WriteAllBytes(strmBadFirmware, File.ReadAllBytes(strmFirmware).Concat(new byte[0x20000]).ToArray());
            Assert.False(clsFileOperation.MergeDriverFiles(strmBadFirmware, strmDriver1, ""));
            Assert.Equal(ResrcF.GetString("msgFileExceed"), lmMessages.Last());
            Assert.True(clsFileOperation.MergeDriverFiles(strmFirmware, strmDriver1, ""));
            Assert.Equal(234495, new FileInfo(clsGlobalVariables.strgFirmwareFile).Length);
        }

        [Fact]
        public void LocatorReplyIsTakenOnlyWithItsChecksum()
        {
            byte[] btReply = new byte[84];
            new byte[] { 0xFF, 0x54, 0x7B, 0, 0, 10, 77, 0, 2, 2, 0x77, 0, 0, 0, 1 }.CopyTo(btReply, 0);
            btReply[19] = (byte)'G';
            btReply[62] = 0x48;
            btReply[63] = 0x1F;
            btReply[83] = (byte)(0x100 - btReply.Take(60).Concat(btReply.Skip(61).Take(21)).Sum(b => b));
            clsLocator omLocator = new clsLocator();
            Assert.True(omLocator.GetPacket(btReply));
            Assert.Equal("02:77:00:00:00:01", omLocator.ConvertToMACAddress(omLocator.BtArrMacAddress));
            Assert.Equal("10.77.0.2", omLocator.ConvertToIPAddress(omLocator.BtArrIpAddress));
            Assert.Equal("G", omLocator.ConvertToTitle(omLocator.BtArrAppTittle));
            Assert.Equal("Enabled", omLocator.GetFirmwareDownloadStatus(omLocator.btFirmwareDownload));
            Assert.Equal("Tiva", omLocator.GetTypeofHW(btReply[62], btReply[63]));
            Assert.Equal("Stellaris", omLocator.GetTypeofHW(0xFF, 0xFF));
            btReply[60] = 1;
            btReply[82] = 1;
            Assert.True(omLocator.GetPacket(btReply));
            btReply[20] = 1;
            Assert.False(omLocator.GetPacket(btReply));
            Assert.Null(omLocator.ConvertToMACAddress(new byte[6]));
        }

        [Fact]
        public void BootpReplyCarriesTheAddressesFileAndMemoryOffset()
        {
            byte[] btRequest = new byte[300];
            new byte[] { 1, 1, 6, 0, 0xDE, 0xAD, 0xBE, 0xEF }.CopyTo(btRequest, 0);
            new byte[] { 2, 0x77, 0, 0, 0, 1 }.CopyTo(btRequest, 28);
            // The request names a file of its own, longer than the one the reply gives.
            System.Text.Encoding.ASCII.GetBytes("/boot/gateway/requested.bin").CopyTo(btRequest, 108);
            clsBOOTPProtocol omBootp = new clsBOOTPProtocol();
            omBootp.SetDataOfBootpProtocol(btRequest);
            omBootp.SetDataOfBootpProtocol(btRequest);
            Assert.Equal("/boot/gateway/requested.bin", omBootp.StrFirmwareFileName);
            omBootp.StrFirmwareFileName = "/tmp/Firmware.bin";
            clsEflash omEflash = new clsEflash(null);
            byte[] btReply = omBootp.GetDataOfBootpProtocol(omEflash.ConvertStringToByteArray("10.77.0.2"), omEflash.ConvertStringToByteArray("10.77.0.1"), omEflash.ConvertStringToByteArrayOfResetKey("00:02:40:00"), 1);
            Assert.Equal(300, btReply.Length);
            Assert.Equal(new byte[] { 2, 1, 6, 0, 0xDE, 0xAD, 0xBE, 0xEF }, btReply.Take(8));
            Assert.Equal(new byte[] { 10, 77, 0, 2, 10, 77, 0, 1 }, btReply.Skip(16).Take(8));
            Assert.Equal(new byte[] { 2, 0x77, 0, 0, 0, 1 }, btReply.Skip(28).Take(6));
            Assert.Equal("/tmp/Firmware.bin", System.Text.Encoding.ASCII.GetString(btReply, 108, 128).TrimEnd('\0'));
            Assert.Equal(new byte[] { 0, 2, 0x40, 0, 0x22, 0x22, 0x22, 1 }, btReply.Skip(236).Take(8));
            Assert.Equal("02.77.00.00.00.01", omEflash.ConvertToString(omBootp.BtArrHardwareAddress, 6));

            // A path longer than the 128-byte field is cut to the field.
            omBootp.StrFirmwareFileName = "/" + new string('d', 149);
            btReply = omBootp.GetDataOfBootpProtocol(omEflash.ConvertStringToByteArray("10.77.0.2"), omEflash.ConvertStringToByteArray("10.77.0.1"), omEflash.ConvertStringToByteArrayOfResetKey("00:02:40:00"), 1);
            Assert.Equal(omBootp.StrFirmwareFileName.Substring(0, 128), System.Text.Encoding.ASCII.GetString(btReply, 108, 128));
        }

        [Fact]
        public void AddressFieldsRefuseBadInputWithTheirMessages()
        {
            frmDownload frmDwn = NewProjectDownloadWindow("Stellaris");
            ClickDevice(frmDwn, "10.77.0.2");
            Find<TextBox>(frmDwn, "txtMacAddChar3").Text = "";
            lmMessages.Clear();
            frmDwn.btnConfigure.PerformClick();
            foreach (string strBox in new[] { "txtMacAddChar1", "txtMacAddChar2", "txtMacAddChar3", "txtMacAddChar4", "txtMacAddChar5", "txtMacAddChar6" })
            {
                Find<TextBox>(frmDwn, strBox).Text = "00";
            }
            frmDwn.btnConfigure.PerformClick();
            Assert.Equal(new[] { ResrcF.GetString("Enter MAC Address"), "Enter Valid MAC Address" }, lmMessages);
            Assert.False(clsGeneralFunction.IsValidMACAddress(new KeyPressEventArgs('g')));
            Assert.True(clsGeneralFunction.IsValidMACAddress(new KeyPressEventArgs('F')));
            Assert.False(clsGeneralFunction.IsValidIPAddress(new KeyPressEventArgs('.')));

            lmMessages.Clear();
            TextBox txtIPAdd1 = Find<TextBox>(frmDwn, "txtIPAdd1");
            txtIPAdd1.Text = "224";
            Assert.Equal("223", txtIPAdd1.Text);
            txtIPAdd1.Text = "209";
            Assert.Equal("209", txtIPAdd1.Text);
            txtIPAdd1.Text = "127";
            Assert.Equal("1", txtIPAdd1.Text);
            Assert.Equal(new[] { ResrcF.GetString("msgIpAdd"), "Please select IP address other than loop back address" }, lmMessages);
        }
    }
}