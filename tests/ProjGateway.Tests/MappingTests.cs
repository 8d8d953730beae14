using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ProjGateway.Tests
{
    /// <summary>
    /// The mapping jobs on the shipped Stellaris data (serial master and Ethernet client, both
    /// master modes): rows added and edited in the mappings window through the register-addressing
    /// dialog, the background blocks made from them, their save and reopen and the mapping image;
    /// then the overlap, same-driver and address-range rules they rest on. A timer drives the modal
    /// windows: it steps the register address up once and presses OK, and answers a message box
    /// with its default button (OK or Yes), keeping its text.
    /// </summary>
    public class MappingTests : IDisposable
    {
        readonly Timer tmrmDialogs = new Timer { Interval = 100 };
        readonly string strmFolder = Path.Combine(Path.GetTempPath(), "MappingTests" + Guid.NewGuid().ToString("N"));
        string strmBoxText = null;
        frmMappings frmmMappings;
        DataGridView dgmMapping;

        public MappingTests()
        {
            Directory.CreateDirectory(strmFolder);
            string strmProduct = Path.Combine(Path.GetDirectoryName(typeof(frmMain).Assembly.Location), "Stellaris", "Product1");
            clsGlobalVariables.ogAppdata = new clsAppdata();
            clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName = "Mapping";
            clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath = strmFolder;
            clsProtocolInformation omProtocol = clsGlobalVariables.ogAppdata.omProtocolInfo;
            omProtocol.Driver1Tag = "D1-01-00-01";
            omProtocol.Driver2Tag = "D2-01-00-03";
            omProtocol.Driver1Name = "Serial Master";
            omProtocol.Driver2Name = "Ethernet Client";
            clsGlobalVariables.strgDriver1INI = Path.Combine(strmProduct, "D1-01-00-01-1.0.INI");
            clsGlobalVariables.strgDriver2INI = Path.Combine(strmProduct, "D2-01-00-03-1.0.INI");
            // As protocol Next sets them for two master drivers.
            clsGlobalVariables.sagDriver1MapNames = new[] { omProtocol.Driver1Name, omProtocol.Driver2Name };
            clsGlobalVariables.sagDriver2MapNames = new[] { omProtocol.Driver1Name, omProtocol.Driver2Name };
            clsGlobalVariables.strgSlvSrcHeaderName = "Source";
            clsGlobalVariables.strgMtrDstHeaderName = "Destination";
            tmrmDialogs.Tick += delegate
            {
                foreach (Form frmOpen in Application.OpenForms)
                {
                    if (frmOpen is frmRegisterAddressing)
                    {
                        Field<Button>(frmOpen, "btnUp").PerformClick();
                        Field<Button>(frmOpen, "btnOK").PerformClick();
                        return;
                    }
                    if (frmOpen.GetType().Name.Contains("MessageBox"))
                    {
                        strmBoxText += frmOpen.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frmOpen);
                        frmOpen.AcceptButton.PerformClick();
                        return;
                    }
                }
            };
            tmrmDialogs.Start();
            Program.frmMain = new frmMain();
            Program.frmMain.Show();
            clsGeneralFunction.ShowMappingWindow();
            Application.DoEvents();
            frmmMappings = Program.frmMain.frmMappings;
            dgmMapping = Field<DataGridView>(frmmMappings, "dgMapping");
        }

        public void Dispose()
        {
            if (Program.frmMain.OgFileReaderWriter != null)
            {
                Program.frmMain.OgFileReaderWriter.Close();
                Program.frmMain.OgFileReaderWriter = null;
            }
            clsGlobalVariables.blnSaveFlage = false;
            Program.frmMain.Close();
            tmrmDialogs.Dispose();
        }

        static T Field<T>(object objvOwner, string strvName)
        {
            return (T)objvOwner.GetType().GetField(strvName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(objvOwner);
        }

        /// <summary>
        /// Picks a value in a grid cell as the user does: edit, choose, leave the cell.
        /// </summary>
        void EditCell(int intvRow, int intvColumn, string strvValue)
        {
            dgmMapping.CurrentCell = dgmMapping.Rows[intvRow].Cells[intvColumn];
            dgmMapping.BeginEdit(false);
            dgmMapping.EditingControl.Text = strvValue;
            dgmMapping.EndEdit();
        }

        /// <summary>
        /// Clicks an address cell, which opens the register-addressing dialog; the timer steps the
        /// address up from the register's minimum and presses OK.
        /// </summary>
        void PickAddress(int intvRow, int intvColumn)
        {
            dgmMapping.CurrentCell = dgmMapping.Rows[intvRow].Cells[intvColumn];
            frmmMappings.ValidateAddressCell();
        }

        /// <summary>
        /// One complete row on the next free row: serial master 400002 to Ethernet client 400002.
        /// </summary>
        void AddRow(int intvRow, int intvCount)
        {
            EditCell(intvRow, frmmMappings.btmSlvSrcDriverIndex, "Serial Master");
            PickAddress(intvRow, frmmMappings.btmSlvSrcAddressIndex);
            PickAddress(intvRow, frmmMappings.btmMstDstAddressIndex);
            EditCell(intvRow, frmmMappings.btmNoOfBitWordsIndex, intvCount.ToString());
        }

        [Fact]
        public void RowsAddedThroughRegisterAddressingMakeBackgroundBlocksThatSaveAndReopen()
        {
            Assert.Equal(1, dgmMapping.RowCount);
            AddRow(0, 10);
            clsMainProcessDataBlock omRow = clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[0];
            // Choosing the source driver sets the other driver on the destination side.
            Assert.Equal("Ethernet Client", omRow.strpMasterDestiDriverName);
            Assert.Equal("400002", dgmMapping.Rows[0].Cells[frmmMappings.btmSlvSrcAddressIndex].Value);
            Assert.Equal("4000000001", omRow.strmSlaveSourceFormatAdd);
            Assert.Equal(1, omRow.btmSlaveSourceAddressType);
            Assert.Equal(2, omRow.btmMasterDestiPort);

            // The second row takes the same source; its destination ID keeps it apart.
            Field<Button>(frmmMappings, "btnAddNew").PerformClick();
            AddRow(1, 1);
            EditCell(1, frmmMappings.btmMstDstIDIndex, "2");
            EditCell(1, frmmMappings.btmCommentIndex, "second");
            Assert.True(frmmMappings.CheckOverlapping(clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection));

            // Next, and Yes to background blocks: the sources go to driver 1, the destinations to
            // driver 2, merged per slave ID.
            Field<Button>(frmmMappings, "btnNext").PerformClick();
            Application.DoEvents();
            Assert.NotNull(Program.frmMain.frmBackGroundBlock);
            Assert.Single(clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection);
            Assert.Equal(10, clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection[0].uipNoOfWdsBits);
            Assert.Equal(2, clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Count);
            Assert.Equal(2, Program.frmMain.frmBackGroundBlock.dgBPDData.RowCount);
            clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection[1].strpSkipOnBlockFail = "Yes";

            // A fail value typed in the second grid's row 2, a row that master 1 does not have.
            DataGridView dgmBackground = Program.frmMain.frmBackGroundBlock.dgBPDData;
            dgmBackground.CurrentCell = dgmBackground.Rows[1].Cells[frmBackgroundBlock.FAIL_VALUE_INDEX];
            dgmBackground.BeginEdit(false);
            dgmBackground.EditingControl.Text = "500";
            Program.frmMain.frmBackGroundBlock.ValidateChildren();
            Assert.Equal("500", dgmBackground.EditingControl.Text);
            dgmBackground.EndEdit();
            Assert.Equal(500, clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection[1].uspFailValue);

            Assert.True(clsProjFileHandaling.WriteProjectFile());
            Assert.True(clsProjFileHandaling.ReadProjectFile(Path.Combine(strmFolder, "Mapping.gwy")));
            clsAppdata omRead = clsGlobalVariables.ogAppdata;
            Assert.Equal(2, omRead.omMPBlockGroup.almBlockCollection.Count);
            clsMainProcessDataBlock omSecond = omRead.omMPBlockGroup.almBlockCollection[1];
            Assert.Equal(new object[] { "Serial Master", (byte)1, "400002", "4000000001", (byte)1, "Ethernet Client", (byte)2, (byte)2, "400002", (ushort)1, (byte)1, "second" },
                new object[] { omSecond.strmSlaveSourceDriverName, omSecond.btmSlaveSourcePort, omSecond.strmSlaveSourceAddress, omSecond.strmSlaveSourceFormatAdd, omSecond.btmSlaveSourceAddressType, omSecond.strmMasterDestiDriverName, omSecond.btmMasterDestiPort, omSecond.btmMasterDestiID, omSecond.strmMasterDestiAddress, omSecond.uimNoOfWdsBits, omSecond.btmRepeatCycles, omSecond.strmComments });
            Assert.Single(omRead.omD1BPDBlockGroup.almBPDBlockCollection);
            Assert.Equal(2, omRead.omD2BPDBlockGroup.almBPDBlockCollection.Count);
            Assert.Equal("Yes", omRead.omD2BPDBlockGroup.almBPDBlockCollection[1].strpSkipOnBlockFail);
            Assert.Equal(2, omRead.omD2BPDBlockGroup.almBPDBlockCollection[1].btpSlaveID);
        }

        [Fact]
        public void PartlyOverlappingSourcesMergeIntoTheirUnionWithinTheCap()
        {
            // Slave 1: 400002..400011 and 400007..400016. Slave 2: 400002..400116 and
            // 400112..400211, whose union of 210 words is past the cap of 120.
            string[] strmSources = { "400002", "400007", "400002", "400112" };
            int[] intmCounts = { 10, 10, 115, 100 };
            for (int i = 0; i < 4; i++)
            {
                if (i > 0)
                {
                    Field<Button>(frmmMappings, "btnAddNew").PerformClick();
                }
                AddRow(i, intmCounts[i]);
                EditCell(i, frmmMappings.btmSlvSrcIDIndex, (i / 2 + 1).ToString());
                EditCell(i, frmmMappings.btmMstDstIDIndex, (i + 1).ToString());
                clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[i].strpSlaveSourceAddress = strmSources[i];
            }
            Field<Button>(frmmMappings, "btnNext").PerformClick();
            Application.DoEvents();

            Assert.Equal(new[] { "1 400002 15", "2 400002 115", "2 400112 100" },
                clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Select(b => b.btpSlaveID + " " + b.strpRegisterAddress + " " + b.uipNoOfWdsBits));
        }

        [Fact]
        public void MappingImageOfAKnownRow()
        {
            AddRow(0, 10);
            byte[] btaRow = { 1, 1, (byte)'4', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'1', 1,
                2, 1, (byte)'4', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'1', 1,
                10, 0, 1, 0, 0, 0 };
            Assert.Equal(new byte[] { 0x55, 0xAA, 0x55, 0, 32, 1 }, clsGlobalVariables.ogAppdata.omMPBlockGroup.GetData().GetRange(0, 6).ToArray());
            Assert.Equal(btaRow, clsGlobalVariables.ogAppdata.omMPBlockGroup.GetData().GetRange(6, 32).ToArray());
        }

        [Fact]
        public void OverlappingDestinationsAndTheSameDriverOnBothSidesAreRefused()
        {
            AddRow(0, 10);
            Field<Button>(frmmMappings, "btnAddNew").PerformClick();
            AddRow(1, 1);
            // 400002 lies in the first row's destination 400002..400011 on the same port and ID.
            Assert.False(frmmMappings.CheckOverlapping(clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection));
            Assert.Equal("Addresses are overlapping.", dgmMapping.Rows[1].Cells[frmmMappings.btmMstDstAddressIndex].ErrorText);
            Field<Button>(frmmMappings, "btnAddNew").PerformClick();
            Assert.Equal(2, dgmMapping.RowCount);
            // Another destination ID is another device: no overlap.
            EditCell(1, frmmMappings.btmMstDstIDIndex, "2");
            Assert.True(frmmMappings.CheckOverlapping(clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection));

            clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[1].strpMasterDestiDriverName = "Serial Master";
            Field<Button>(frmmMappings, "btnAddNew").PerformClick();
            Assert.Equal(2, dgmMapping.RowCount);
            Assert.Contains("cannot be same", strmBoxText);
        }

        [Fact]
        public void RegisterAddressOutsideTheRangeIsSetBackToTheRangeEnd()
        {
            tmrmDialogs.Stop();
            dgmMapping.CurrentCell = dgmMapping.Rows[0].Cells[frmmMappings.btmSlvSrcAddressIndex];
            frmRegisterAddressing frmmAddressing = new frmRegisterAddressing();
            Program.frmMain.frmRegisterAddressing = frmmAddressing;
            frmmAddressing.Show(frmmMappings);
            TextBox txtmRange = Field<TextBox>(frmmAddressing, "txtRange");
            txtmRange.Text = "12000";
            frmmAddressing.ValidateChildren();
            Assert.Equal("09999", txtmRange.Text);
            Assert.Equal("409999", Field<Label>(frmmAddressing, "lblAddressValue").Text);
            txtmRange.Text = "0";
            frmmAddressing.ValidateChildren();
            Assert.Equal("00001", txtmRange.Text);
            frmmAddressing.Close();
        }
    }
}
