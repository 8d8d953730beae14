using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ProjGateway.Tests
{
	/// <summary>
	/// The project jobs of the main window: New through the configuration window, save and open,
	/// the recent-file list, the device-type switch and restore defaults, and the rules of
	/// OpenFile and SetConfigINIPath that they rest on. A timer answers every message box with its
	/// default button (OK or Yes), as a user pressing Enter would.
	/// </summary>
	public class ProjectTests : IDisposable
	{
		readonly Timer tmrmAnswer = new Timer { Interval = 100 };
		readonly string strmFolder = Path.Combine(Path.GetTempPath(), "ProjectTests" + Guid.NewGuid().ToString("N"));
		int intmBoxes = 0;

		public ProjectTests()
		{
			Directory.CreateDirectory(strmFolder);
			LinkDataFolders();
			Directory.CreateDirectory(Path.GetDirectoryName(clsGlobalVariables.strgUserConfigFile));
			File.Delete(clsGlobalVariables.strgUserConfigFile);
			clsGlobalVariables.blnSaveFlage = false;
			clsGlobalVariables.ogAppdata = new clsAppdata();
			tmrmAnswer.Tick += delegate
			{
				foreach (Form frmBox in Application.OpenForms)
				{
					if (frmBox.GetType().Name.Contains("MessageBox"))
					{
						intmBoxes++;
						frmBox.AcceptButton.PerformClick();
						return;
					}
				}
			};
			tmrmAnswer.Start();
			Program.frmMain = new frmMain();
			Program.frmMain.Show();
			Application.DoEvents();
		}

		/// <summary>
		/// The program finds its data next to the process's exe, here the test host's: the data
		/// files beside the tested assembly are linked there.
		/// </summary>
		internal static void LinkDataFolders()
		{
			foreach (string strmDevice in new[] { "Stellaris", "Tiva" })
				if (!Directory.Exists(Path.Combine(Application.StartupPath, strmDevice)))
					System.Diagnostics.Process.Start("ln", "-sfn \"" + Path.Combine(Path.GetDirectoryName(typeof(frmMain).Assembly.Location), strmDevice) + "\" \"" + Path.Combine(Application.StartupPath, strmDevice) + "\"").WaitForExit();
		}

		public void Dispose()
		{
			clsGlobalVariables.blnSaveFlage = false;
			Program.frmMain.Close();
			tmrmAnswer.Dispose();
		}

		/// <summary>
		/// File > New as the user runs it: the configuration window is filled and its OK pressed
		/// while it is shown.
		/// </summary>
		string NewProject(string strvName, int intvDeviceIndex)
		{
			Timer tmrmFill = new Timer { Interval = 50 };
			tmrmFill.Tick += delegate
			{
				frmProjConfigureWindow frmmConfig = Program.frmMain.frmProjConfigureWindow;
				if (frmmConfig == null || !frmmConfig.Visible) return;
				tmrmFill.Stop();
				frmmConfig.txtProjectName.Text = strvName;
				frmmConfig.txtProjectDirectory.Text = strmFolder + Path.DirectorySeparatorChar;
				((ComboBox)frmmConfig.Controls.Find("cboDeviceType", true)[0]).SelectedIndex = intvDeviceIndex;
				frmmConfig.Controls.Find("txtCustomer", true)[0].Text = "Customer A";
				frmmConfig.AcceptButton.PerformClick();
				if (frmmConfig.Visible) frmmConfig.Close();
			};
			tmrmFill.Start();
			Program.frmMain.mnuFileNew.PerformClick();
			tmrmFill.Dispose();
			Application.DoEvents();
			return Path.Combine(strmFolder, strvName + clsGlobalVariables.PROJ_FILE_EXTENSION);
		}

		[Fact]
		public void NewProjectOkSavesTheProjectAndShowsTheProductWindow()
		{
			string strmFile = NewProject("NewOne", 1);

			clsProjectInformation omInfo = clsGlobalVariables.ogAppdata.omProjectInfo;
			Assert.Equal(strmFolder, omInfo.ProjectPath);
			Assert.Equal("Tiva", omInfo.DeviceType);
			Assert.Equal("Customer A", omInfo.Customer);
			Assert.Equal(Path.Combine(Application.StartupPath, "Tiva\\Config.ini"), clsGlobalVariables.strgConfigFile);
			Assert.IsType<frmProductSelection>(Program.frmMain.ActiveMdiChild);
			Assert.Equal("Product 1", Program.frmMain.frmProductSelection.treProductSelection.SelectedNode.Text);
			Program.frmMain.OgFileReaderWriter.Close();
			Program.frmMain.OgFileReaderWriter = null;
			Assert.True(new FileInfo(strmFile).Length > 0);

			// An empty name is refused with a message, and nothing is opened.
			intmBoxes = 0;
			NewProject("", 0);
			Assert.Equal(1, intmBoxes);
			Assert.Null(Program.frmMain.ActiveMdiChild);
		}

		[Fact]
		public void SavedProjectOpensAgainWithTheSameChoices()
		{
			string strmFile = NewProject("Saved", 0);
			Program.frmMain.frmProductSelection.btnNext.PerformClick();
			clsGeneralFunction.mnuFileSaveClick();
			clsGeneralFunction.mnuFileCloseClick();
			Assert.Null(clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName);

			Assert.True(clsGeneralFunction.OpenFile(strmFile));
			clsAppdata omData = clsGlobalVariables.ogAppdata;
			Assert.Equal("Saved", omData.omProjectInfo.ProjectName);
			Assert.Equal("Stellaris", omData.omProjectInfo.DeviceType);
			Assert.Equal("Customer A", omData.omProjectInfo.Customer);
			Assert.Equal("Product1", omData.omProductInfo.ProductTag);
			Assert.Equal("1.0", omData.omProductInfo.FirwareVersion);
			Assert.Equal("D1-01-00-01", omData.omProtocolInfo.Driver1Tag);
			Assert.Equal("D2-01-00-03", omData.omProtocolInfo.Driver2Tag);
		}

		[Fact]
		public void RecentFileEntryOpensItsProject()
		{
			NewProject("RecentA", 0);
			string strmFileB = NewProject("RecentB", 0);
			clsGeneralFunction.mnuFileCloseClick();

			ToolStripItemCollection omItems = Program.frmMain.mnuFileRecentFiles.DropDownItems;
			Assert.Equal("&1 " + strmFolder + "\\RecentB.gwy", omItems[0].Text);
			Assert.Equal("&2 " + strmFolder + "\\RecentA.gwy", omItems[1].Text);
			omItems[1].PerformClick();
			Assert.Equal("RecentA", clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName);
			Assert.NotNull(Program.frmMain.frmProductSelection);
		}

		[Fact]
		public void DeviceTypeSwitchShowsTheNewDataAndSavesTheProject()
		{
			string strmFile = NewProject("Switch", 0);
			Program.frmMain.mnuLynxPlus.PerformClick();

			Assert.True(Program.frmMain.mnuLynxPlus.Checked);
			Assert.False(Program.frmMain.mnuLynx.Checked);
			Assert.Equal(Path.Combine(Application.StartupPath, "Tiva\\Config.ini"), clsGlobalVariables.strgConfigFile);
			Assert.IsType<frmProductSelection>(Program.frmMain.ActiveMdiChild);
			clsGeneralFunction.mnuFileCloseClick();
			Assert.True(clsGeneralFunction.OpenFile(strmFile));
			Assert.Equal("Tiva", clsGlobalVariables.ogAppdata.omProjectInfo.DeviceType);
		}

		[Fact]
		public void RestoreToDefaultResetsTheSettingsAndWritesSettingsBin()
		{
			File.Delete(clsGlobalVariables.strgSettingsFile);
			clsGlobalVariables.ogAppdata.omAllConfigParameters.usmLocationURLPort = 1;
			// A project's module name longer than the default one.
			clsGlobalVariables.ogAppdata.omAllConfigParameters.btpModName = System.Text.Encoding.ASCII.GetBytes("Line 7 of the packing hall, north side 2");
			Program.frmMain.mnuSetting.DropDownItems["mnuRestoreDefaultSett"].PerformClick();

			Assert.Equal(6432, clsGlobalVariables.ogAppdata.omAllConfigParameters.usmLocationURLPort);
			string strmDefaultName = Program.frmMain.ResrcF.GetString("ModuleNamemiscellaneous");
			Assert.Equal(System.Text.Encoding.ASCII.GetBytes(strmDefaultName).Concat(new byte[40 - strmDefaultName.Length]), clsGlobalVariables.ogAppdata.omAllConfigParameters.btpModName);
			byte[] btmFile = File.ReadAllBytes(clsGlobalVariables.strgSettingsFile);
			byte[] btmData = clsGlobalVariables.ogAppdata.omAllConfigParameters.GetBinaryData().ToArray();
			Assert.Equal(256, btmFile.Length);
			Assert.Equal(btmData, new ArraySegment<byte>(btmFile, 0, btmData.Length));
		}

		[Fact]
		public void ClosingAProjectWhoseSaveFailsKeepsItOpen()
		{
			NewProject("Kept", 0);
			// The project folder is gone, so the save that Yes asks for cannot be written.
			Program.frmMain.OgFileReaderWriter.Close();
			Program.frmMain.OgFileReaderWriter = null;
			Directory.Delete(strmFolder, true);
			clsGlobalVariables.blnSaveFlage = true;

			Assert.False(clsGeneralFunction.mnuFileCloseClick());
			Assert.Equal("Kept", clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName);
			Assert.True(clsGlobalVariables.blnSaveFlage);

			// The main window's close asks the same, and stays open.
			Program.frmMain.Close();
			Assert.False(Program.frmMain.IsDisposed);
			Assert.Equal("Kept", clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName);
		}

		[Fact]
		public void ProtocolNextTakesOnlyADriverLeaf()
		{
			NewProject("Protocol", 0);
			Program.frmMain.frmProductSelection.btnNext.PerformClick();
			frmProtocolSelection frmmProtocol = Program.frmMain.frmProtocolSelection;
			TreeView treDriver1 = (TreeView)frmmProtocol.Controls.Find("treDriver1Treeview", true)[0];
			// The base node "Serial Protocol" holds the one driver of the shipped data.
			treDriver1.SelectedNode = treDriver1.Nodes[0].Nodes[0];
			intmBoxes = 0;
			((Button)frmmProtocol.Controls.Find("btnNext", true)[0]).PerformClick();

			Assert.Equal(1, intmBoxes);
			Assert.Same(frmmProtocol, Program.frmMain.ActiveMdiChild);
			Assert.Null(Program.frmMain.frmMappings);
		}

		[Fact]
		public void DriverTagsOfTenCharactersGiveNoCodes()
		{
			clsProtocolInformation omProtocol = new clsProtocolInformation();
			omProtocol.Driver1Tag = "D1-01-00-1";
			omProtocol.Driver2Tag = "D2-01-00-3";
			Assert.Equal(new[] { "", "", "", "", "" }, new[] { omProtocol.Driver1Tag, omProtocol.Driver1ProtocolMode, omProtocol.Driver2Tag, omProtocol.Driver2ProtocolCode, omProtocol.Driver2ProtocolMode });
			omProtocol.Driver2Tag = "D2-01-00-03";
			Assert.Equal("03", omProtocol.Driver2ProtocolMode);
		}

		[Fact]
		public void ConvertReadsBackLongStringsAndArraysAsWritten()
		{
			string strmText = new string('c', 252);
			List<byte> lmData = clsConvert.DataToListBytes(strmText);
			lmData.Add(0x5A);
			string strmRead = null;
			clsConvert.ListBytesToData(ref lmData, ref strmRead);
			Assert.Equal(strmText, strmRead);
			Assert.Equal(new byte[] { 0x5A }, lmData);

			byte[] btmBytes = new byte[300];
			ushort[] usmWords = new ushort[300];
			uint[] uimLongs = new uint[300];
			lmData = Enumerable.Range(0, 300 + 600 + 1200).Select(i => (byte)i).ToList();
			clsConvert.ListBytesToData(ref lmData, ref btmBytes);
			clsConvert.ListBytesToData(ref lmData, ref usmWords);
			clsConvert.ListBytesToData(ref lmData, ref uimLongs);
			Assert.Empty(lmData);
			Assert.Equal((byte)43, btmBytes[299]);
			Assert.Equal(0x8382, usmWords[299]);
			Assert.Equal(0x33323130u, uimLongs[299]);
		}

		/// <summary>
		/// Writes a project with the given brand code and version and closes the file.
		/// </summary>
		string WriteProject(string strvFileName, string strvBrand, string strvVersion)
		{
			clsGlobalVariables.ogAppdata = new clsAppdata();
			clsGlobalVariables.ogAppdata.omAllConfigParameters.DefaultSettings();
			clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName = Path.GetFileNameWithoutExtension(strvFileName);
			clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath = strmFolder;
			clsGlobalVariables.ogAppdata.omProjectInfo.DeviceType = "Tiva";
			clsGlobalVariables.ogAppdata.omProjectInfo.CurrentVersion = strvVersion;
			clsGlobalVariables.ogAppdata.omProductInfo.BrandingCode = strvBrand;
			Assert.True(clsProjFileHandaling.WriteProjectFile());
			Program.frmMain.OgFileReaderWriter.Close();
			Program.frmMain.OgFileReaderWriter = null;
			string strmFile = Path.Combine(strmFolder, clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName + clsGlobalVariables.PROJ_FILE_EXTENSION);
			File.Move(strmFile, Path.Combine(strmFolder, strvFileName));
			return Path.Combine(strmFolder, strvFileName);
		}

		[Fact]
		public void OpenFileRefusesAnotherExtensionBrandOrANewerVersion()
		{
			string strmBrand = Program.frmMain.ResrcF.GetString("Brand_Code");
			Assert.False(clsGeneralFunction.OpenFile(WriteProject("Ext.txt", strmBrand, "01.000")));
			Assert.False(clsGeneralFunction.OpenFile(WriteProject("Brand.gwy", strmBrand + "9", "01.000")));
			Assert.False(clsGeneralFunction.OpenFile(WriteProject("Newer.gwy", strmBrand, "99.000")));
			Assert.Equal(3, intmBoxes);
			Assert.True(clsGeneralFunction.OpenFile(WriteProject("Same.gwy", strmBrand, "01.000")));
			Assert.Equal("Tiva", clsGlobalVariables.ogAppdata.omProjectInfo.DeviceType);
		}

		[Fact]
		public void OpenFileUpgradesAnOlderVersionToStellaris()
		{
			string strmFile = WriteProject("Older.gwy", Program.frmMain.ResrcF.GetString("Brand_Code"), "00.500");
			Assert.True(clsGeneralFunction.OpenFile(strmFile));
			Assert.Equal("01.000", clsGlobalVariables.ogAppdata.omProjectInfo.CurrentVersion);
			Assert.Equal("Stellaris", clsGlobalVariables.ogAppdata.omProjectInfo.DeviceType);
			Assert.Equal(1, clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omFWGenSettings.btmLockFirmware);
		}

		[Fact]
		public void SetConfigINIPathPicksTheDeviceFolder()
		{
			string strmStellaris = Path.Combine(Application.StartupPath, "Stellaris\\Config.ini");
			string strmTiva = Path.Combine(Application.StartupPath, "Tiva\\Config.ini");
			foreach (var omCase in new[] { Tuple.Create("Stellaris", false, strmStellaris, "Stellaris"),
				Tuple.Create("Tiva", false, strmTiva, "Tiva"), Tuple.Create("Other", false, strmTiva, "Other"),
				Tuple.Create("Tiva", true, strmStellaris, "Stellaris") })
			{
				clsGlobalVariables.ogAppdata.omProjectInfo.DeviceType = omCase.Item1;
				clsGeneralFunction.SetConfigINIPath(omCase.Item2);
				Assert.Equal(omCase.Item3, clsGlobalVariables.strgConfigFile);
				Assert.Equal(omCase.Item4, clsGlobalVariables.ogAppdata.omProjectInfo.DeviceType);
				Assert.Equal(omCase.Item3 == strmTiva, Program.frmMain.mnuLynxPlus.Checked);
				Assert.Equal(omCase.Item3 == strmStellaris, Program.frmMain.mnuLynx.Checked);
			}
		}
	}
}
