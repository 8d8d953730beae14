#pragma warning disable 1591, 618, 108, 168, 169, 414


namespace ProjGateway
{
		using System;
		using System.Windows.Forms;
		using System.Data;
		using System.IO;
		using System.Threading;
		using System.Globalization;


	/// <summary>
	/// This Form is used To show Main window
	/// </summary>
	public partial class frmMain : Crownwood.DotNetMagic.Forms.DotNetMagicForm
	{

		#region Global Variable

		clsUpdateLanguage UpdateLanguage = new clsUpdateLanguage();
		public System.Resources.ResourceManager ResrcF = new System.Resources.ResourceManager("ProjGateway.Strings", typeof(frmMain).Assembly);
		internal FileStream OgFileReaderWriter=null;
		public bool blnmNewFile = false;

		/// <summary>
		/// About Object
		/// </summary>
		internal frmAbout frmAbout = null;
		/// <summary>
		/// Download Object
		/// </summary>
		internal frmDownload frmDownload = null;
		/// <summary>
		/// Product Selection Object
		/// </summary>
		internal frmProductSelection frmProductSelection = null;
		/// <summary>
		/// Project Configuration Object
		/// </summary>
		internal frmProjConfigureWindow frmProjConfigureWindow = null;
		/// <summary>
		/// Protocal Selection Object
		/// </summary>
		internal frmProtocolSelection frmProtocolSelection = null;
		/// <summary>
		/// Mapping Object
		/// </summary>
		internal frmMappings frmMappings = null;
		/// <summary>
		/// Register Addressing Object
		/// </summary>
		internal frmRegisterAddressing frmRegisterAddressing = null;
		/// <summary>
		/// Background Object
		/// </summary>
		internal frmBackgroundBlock frmBackGroundBlock = null;
		/// <summary>
		/// Lynx Locator Object
		/// </summary>
		internal frmLynx_Locator frmLocator = null;
		/// <summary>
		/// Perform Multiple Double click 
		/// </summary>
		byte btLocatorLoadflag = 0;
		#endregion Global Variables

		#region Methods
		/// <summary>
		/// Constructor
		/// </summary>
		public frmMain()
		{
			InitializeComponent();

			// The icon is set after InitializeComponent so that the designer's settings do not
			// replace it.
			this.Icon = ((System.Drawing.Icon)(ResrcF.GetObject("GatewayIcon")));
		}// end of constructor

		/// <summary>
		/// this is used to Execute Help.chm File
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">Event Arguments</param>
		private void mnuContent_Click(object sender, EventArgs e)
		{
			Show_Help(this);	
		}
		/// <summary>
		/// This is used to show About Window Box
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">Event Arguments</param>
		private void mnuAbout_Click(object sender, EventArgs e)
		{
			
			this.frmAbout = new frmAbout();
			this.frmAbout.ShowDialog();
		}// end of void mnuAbout_Click()
		/// <summary>
		/// This is used to load language strings, default settings and the recent files list
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">Event Arguments</param>
		private void frmMain_Load(object sender, System.EventArgs e)
		{
			{
				
				// The UI culture is fixed before the strings are loaded, so the resource lookups
				// below use en-US.
					System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");

				////Loading Message In Resource File
				UpdateLanguage.LoadResStrings(this);
			
				// The defaults are loaded before the main menu is disabled, and before any recent
				// or command-line file can override them.
				clsGlobalVariables.ogAppdata.omAllConfigParameters.DefaultSettings();
				clsGeneralFunction.MainMenuEnable(false);

				// Validating file path of User Config file.
				if (File.Exists(clsGlobalVariables.strgUserConfigFile) == true)
				{
					/// check the number of recent files to be Added on the File object.
					for (short btmLoopCount = (short)clsGlobalVariables.btgNumOfRecentFile; btmLoopCount >= 0; btmLoopCount--)
					{
						string filename = null;
						/// Get the file paths of the recent files added.
						filename = UpdateLanguage.INIRead(clsGlobalVariables.strgUserConfigFile, "RECENT FILES", "File" + btmLoopCount, "");
						/// If file path has the path of a recent file.
						if (!string.IsNullOrEmpty(filename))
						{
							/// Check if the file exists in the file path.
							if (File.Exists(filename)==true)
							{
								/// Add the folder of the recent file as recent file.
								this.mnuFileRecentFiles.DropDownItems.Insert(0, new ToolStripMenuItem(filename));
								// Items[0] is the entry just inserted. The loop counts down from
								// the highest key, so File0 ends up at the top of the menu and the
								// stored order is kept.
								this.mnuFileRecentFiles.DropDown.Items[0].Click += new System.EventHandler(mnuRecentFileItems_Click);
								
							}

						}
					}

					/// Add Numbering to the Recent files from 1-No of Recent Files
					for (UInt16 btmLoopCount = 0; btmLoopCount <= mnuFileRecentFiles.DropDownItems.Count - 1; btmLoopCount++)
					{
						// The numbering is added only after every entry is inserted, because an
						// entry's position is not final until then. "&1 " makes the digit an Alt
						// hotkey, so a path such as C:\a.gwy shows as "&1 C:\a.gwy".
						mnuFileRecentFiles.DropDown.Items[btmLoopCount].Text = "&" + (btmLoopCount + 1).ToString() + " " + mnuFileRecentFiles.DropDown.Items[btmLoopCount].Text;
					}


				}// end of if

				// Open the project file given on the command line, if any. This does not depend
				// on the user config file.
				if (clsGlobalVariables.strgCommandFile != "")
				{
					if (clsGeneralFunction.OpenFile(clsGlobalVariables.strgCommandFile))
					{
						// The save button is enabled only when the file opened successfully.
						this.tlbSavebtn.Enabled = true;
						clsGeneralFunction.ShowProductWindow();
					}// end of if
					else
					{
						this.tlbSavebtn.Enabled = false;
					}//end of else
				}//end of if
			}
		}// end of void frmMain_Load(object sender, System.EventArgs e)

		/// <summary>
		/// this is used to Global variables and Form Objects are deleted
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">Event Arguments</param>
		private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Delete all object and variables.
			Program.frmMain.frmAbout = null;
			Program.frmMain.frmProjConfigureWindow = null;
			Program.frmMain.frmProductSelection = null;
			Program.frmMain.frmProtocolSelection = null;
			Program.frmMain.frmDownload = null;
			Program.frmMain.frmMappings = null;
			Program.frmMain.frmBackGroundBlock = null;
			if (Program.frmMain.OgFileReaderWriter != null)
			{
				// The project file stream is closed so it is not left open after the main window
				// has gone.
				Program.frmMain.OgFileReaderWriter.Close();
				Program.frmMain.OgFileReaderWriter = null;
			}
			clsDownloadOpration.CloseFinderExecutable();  


			if (Program.frmMain.OgFileReaderWriter != null)
			{
				Program.frmMain.OgFileReaderWriter.Close();
				Program.frmMain.OgFileReaderWriter = null;
			}

			
		}// end of void frmMain_FormClosed(object sender, FormClosedEventArgs e)

		/// <summary>
		/// this is used to Restore Default Setting Window in Memory
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">Event Arguments</param>
		private void mnuRestoreDefaultSett_Click(object sender, System.EventArgs e)
		{
			clsGlobalVariables.ogAppdata.omAllConfigParameters.DefaultSettings();
			// After the in-memory settings are reset, the defaults are written straight to the
			// settings file, so the restore takes effect on disk at once.
			clsFileOperation.MakeBinaryFile(clsGlobalVariables.ogAppdata.omAllConfigParameters.GetBinaryData(), clsGlobalVariables.strgSettingsFile, clsGlobalVariables.SETTING_FILE_SIZE);
			
		}// end of void mnuRestoreDefaultSett_Click(object sender, System.EventArgs e)
		
		/// <summary>
		/// For toolstrip button Click New event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tlbNewbtn_Click(object sender, System.EventArgs e)
		{
			clsGeneralFunction.mnuFileNewClick();
		}// end of void tlbNewbtn_Click(object sender, System.EventArgs e)

		/// <summary>
		/// This Open Button method is called when file is to be opened
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">Event Argments</param>
		private void mnuFileOpen_Click(object sender, System.EventArgs e)
		{
			clsGeneralFunction.mnuFileOpenClick();
		}// end of void mnuFileOpen_Click(object sender, System.EventArgs e)

		private void tlbOpenbtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				clsGeneralFunction.mnuFileOpenClick();
			}// end of try
			catch (Exception expErr)
			{
				// Errors from opening a file are shown with the application caption rather than
				// the resource caption.
				MessageBox.Show(expErr.Message, clsGlobalVariables.GATEWAY_SOFT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}// end of catch
		}// end

		private void tlbHelpbtn_Click(object sender, System.EventArgs e)
		{
			Show_Help(this);
		}// end of void tlbHelpbtn_Click(object sender, System.EventArgs e)

		/// <summary>
		/// This method is used to Show Device Finder window when enable device button from menu is clicked
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">Event Arguments</param>
		private void mnuDeviceFinder_Click(object sender, System.EventArgs e)
		{
			// The flag stops a second menu click from opening the locator again while
			// ShowLocatorForm is still running. It is cleared once that call returns.
			if (btLocatorLoadflag == 0)
			{
				btLocatorLoadflag = 1;
				clsGeneralFunction.ShowLocatorForm();
				btLocatorLoadflag = 0;
			}
		}// end of void mnuDeviceFinder_Click(object sender, System.EventArgs e)

		private void tlbFinderbtn_Click(object sender, System.EventArgs e)
		{
			clsGeneralFunction.ShowLocatorForm();
		}// void tlbFinderbtn_Click(object sender, System.EventArgs e)
		/// <summary>
		/// This method is called when the main window is closing
		/// </summary>
		/// <param name="sender">Object </param>
		/// <param name="e">Event Arguments</param>
		private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// Remove the Exit Files created earlier.
				UpdateLanguage.INIDelete(clsGlobalVariables.strgUserConfigFile, "OPENED FILES");
				// Store the No Of opened files.
				UpdateLanguage.INIWrite(clsGlobalVariables.strgUserConfigFile, "OPENED FILES", "No Of Files Opened", this.MdiChildren.Length.ToString());
				// The OPENED FILES entries are copied by index from RECENT FILES. With two child
				// windows open, File0 and File1 are copied, whatever those windows hold.
				if (this.MdiChildren.Length != 0)
				{
					// Loop in to store Opened File Paths in User Config file.
					for (UInt16 btmLoop = 0; btmLoop <= this.MdiChildren.Length - 1; btmLoop++)
					{
						String strRecentFile = null;
						strRecentFile = UpdateLanguage.INIRead(clsGlobalVariables.strgUserConfigFile, "RECENT FILES", "File" + btmLoop, "");
						UpdateLanguage.INIWrite(clsGlobalVariables.strgUserConfigFile, "OPENED FILES", "File" + btmLoop, strRecentFile);
					}// end of for
				}// end of if
			}// end of try
			catch (Exception expErr)
			{
				MessageBox.Show(expErr.Message, ResrcF.GetString("Lynx Gateway"));
			}// end of catch
			// The user is asked only when unsaved changes are flagged. "No" falls through and the
			// form closes without saving.
			if (clsGlobalVariables.blnSaveFlage)
			{
				switch (MessageBox.Show(ResrcF.GetString("msgSave"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
				{
					case DialogResult.Yes:
						// With a null project path, "Yes" saves nothing and the close still goes
						// ahead.
						if (clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath != null)
						{
							// If the project folder has gone, a message is shown and the form
							// stays open, with the flag left set, so the work is not lost.
							if (Directory.Exists(clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath) == false)
							{
								MessageBox.Show(ResrcF.GetString("Path does not Exist"), ResrcF.GetString("Lynx Gateway"));
								e.Cancel = true;
							}// end of if
							else
							{
								clsGeneralFunction.mnuFileSaveClick();
								// A save that fails or is declined leaves the flag set, and the
								// form stays open.
								e.Cancel = clsGlobalVariables.blnSaveFlage;
							}// end of else
						}// end of if
						break;
					case DialogResult.Cancel:
						clsGlobalVariables.blnSaveFlage = true;
						this.tlbSavebtn.Enabled = true;
						// Setting Cancel keeps the main window open. The save flag and the save
						// button are restored so the work can still be saved.
						e.Cancel = true;
						break;
				}// end of switch
			}
		}// end of void frmMain_FormClosing(...)

		/// <summary>
		/// This method is used to Opened Project Configurartion Window
		/// Project name, directory and open button are disabled
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">Event Arguments</param>
		private void mnuFileProjectConfig_Click(object sender, System.EventArgs e)
		{
			this.frmProjConfigureWindow = new frmProjConfigureWindow();
			// These controls exist only once the window has been constructed, and they are
			// disabled before ShowDialog. The project's name and folder cannot be changed from
			// this menu.
			Program.frmMain.frmProjConfigureWindow.txtProjectName.Enabled=false;
			Program.frmMain.frmProjConfigureWindow.txtProjectDirectory.Enabled=false;
			Program.frmMain.frmProjConfigureWindow.btnOpen.Enabled = false;
			this.frmProjConfigureWindow.ShowDialog();
			
		}// end of void mnuFileProjectConfig_Click(object sender, System.EventArgs e)

		/// <summary>
		/// This is used to create New Project window
		/// </summary>
		/// <param name="sender"> object</param>
		/// <param name="e">Event Arguments</param>
		private void mnuFileNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				clsGeneralFunction.mnuFileNewClick();
			}
			catch (Exception expErr)
			{
				MessageBox.Show(expErr.Message, ResrcF.GetString("Lynx Gateway"));
			}
		}// end of void mnuFileNew_Click(object sender, System.EventArgs e)
		
		/// <summary>
		/// This is used to Save Project Files
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">Event Arguments</param>
		private void mnuFileSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				clsGeneralFunction.mnuFileSaveClick();
			}
			catch (Exception expErr)
			{
				MessageBox.Show(expErr.Message, ResrcF.GetString("Lynx Gateway"));
			}
		}// end of mnuFileSave_Click(object sender, System.EventArgs e)
		
		/// <summary>
		/// This method is called when File will be closed.
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">Event Arguments</param>
		private void mnuFileClose_Click(object sender, System.EventArgs e)
		{
			try
			{
				clsGeneralFunction.mnuFileCloseClick();
			}// end of try
			catch (Exception expErr)
			{
				MessageBox.Show(expErr.Message, ResrcF.GetString("Lynx Gateway"));
			}// end of catch
		}// end of mnuFileClose_Click(object sender, System.EventArgs e)

		/// <summary>
		/// This method is called when File SaveAs option is clicked
		/// </summary>
		/// <param name="sender">Object </param>
		/// <param name="e">Event Arguments</param>
		private void mnuFileSaveAs_Click(object sender, System.EventArgs e)
		{
			try
			{
				clsGeneralFunction.mnuFileSaveAsClick();
			}// end of try
			catch (Exception expErr)
			{
				MessageBox.Show(expErr.Message, ResrcF.GetString("Lynx Gateway"));
			}// end of catch
		}// end of mnuFileSaveAs_Click(object sender, System.EventArgs e)

		/// <summary>
		/// This method is used to Click on Recent File Object.
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">Event Arguments</param>
		public void mnuRecentFileItems_Click(object sender, System.EventArgs e)
		{
			try
			{
				String strFilePath = null;
				// The item text still carries the "&N " prefix added when the menu was built, so
				// it has to be stripped before it is used as a path.
				strFilePath = ((System.Windows.Forms.ToolStripMenuItem)sender).Text;
				strFilePath = strFilePath.Remove(0, 3);
				if(clsGeneralFunction.OpenFile(strFilePath))
				{
					this.tlbSavebtn.Enabled = true;
					clsGeneralFunction.ShowProductWindow();
				}// end of if
				else
				{
					this.tlbSavebtn.Enabled = false;
				}// end of else

				
			}//end of try
			catch (Exception)
			{

				// Any failure while opening a recent file, not only a missing file, is reported
				// with the not-found message.
				MessageBox.Show(ResrcF.GetString("msgNotFound"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}//end of catch
		}// end of void mnuRecentFileItems_Click(object sender, EventArgs e)

		/// <summary>
		/// For Toolstrip button save it call mnuFileSave_Click event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tlbSavebtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				clsGeneralFunction.mnuFileSaveClick();
				// After a save, the standard toolbar's save button is disabled until a later
				// change enables it again.
				Program.frmMain.toolStripButton3.Enabled = false;
			}// end of try
			catch (Exception expErr)
			{
				MessageBox.Show(expErr.Message, ResrcF.GetString("Lynx Gateway"));
			}// end of catch
		}// end of void tlbSavebtn_Click(object sender, System.EventArgs e)

		/// <summary>
		/// This method is called when Exit of Windows is Clicked
		/// </summary>
		/// <param name="sender">Object </param>
		/// <param name="e">Event Arguments</param>
		private void mnuFileExit_Click(object sender, System.EventArgs e)
		{
			
			try
			{
				// Close raises FormClosing, so exiting from the menu goes through the same save
				// prompt as closing the window.
				this.Close();
			}// end of try
			
			
			catch (Exception expErr)
			{
				MessageBox.Show(expErr.ToString(), ResrcF.GetString("Lynx Gateway"));
			}// end of catch
		}// end of void mnuFileExit_Click(object sender, System.EventArgs e)

		/// <summary>
		/// This method is used to check if File Selected by user in SaveFile Dialog Box is Exists.
		/// if File Exists its is checked if Read only Attribute is enabled..if enabled project saving is terminated
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">Event Arguments</param>
		private void dlgFileSave_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			String strmPath = clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath;
			String strmName = clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName;
			// With an empty project path nothing is checked and the dialog closes normally.
			if (strmPath != "")
			{
				String strFileName = Path.Combine(strmPath, strmName + clsGlobalVariables.PROJ_FILE_EXTENSION);
				if (File.Exists(dlgFileSave.FileName))
				{
					FileAttributes attr = File.GetAttributes( dlgFileSave.FileName );
					// The read-only check blocks the dialog for any read-only target, the
					// current project file or another one.
					if((attr & FileAttributes.ReadOnly) > 0)
					{
						strFileName = Path.GetFileName(dlgFileSave.FileName);
						MessageBox.Show(strFileName + " " + Environment.NewLine + ResrcF.GetString("Read Only Attributes"), clsGlobalVariables.GATEWAY_SOFT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						e.Cancel = true;
					}// end of if
				}// end of if
			}// end of if
		}// end of dlgFileSave_FileOk(...)

		/// <summary>
		/// this is common method to call lynx help file to associated form.
		/// </summary>
		/// <param name="frm">Form</param>
		public void Show_Help(System.Windows.Forms.Form frm)
		{
			String path = null;
			// The help file is expected next to the executable.
			path = Application.StartupPath + "\\Lynx GWY Help.chm";
			Help.ShowHelp(frm, path);
		}// end of public void Show_Help(System.Windows.Forms.Form frm)

		/// <summary>
		/// this is used to update enabled file object
		/// </summary>
		public void UpdateRecentFileMenu()
		{
			String strProjectName = null;
			String resultDir = null;
			String resultfile = null;
			strProjectName = clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName;
			resultDir = clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath;
			// remove extra characters at the end of path.
			if (resultDir.Substring(resultDir.Length - 1, 1) == @"\")
			{
				// One trailing backslash is dropped so that the join below has a single separator.
				// For example, "C:\Proj\" with name "A" gives "C:\Proj\A" plus the project
				// extension.
				resultDir = resultDir.Substring(0, resultDir.Length - 1);
			}// end of if
			resultfile = resultDir + @"\" + strProjectName + clsGlobalVariables.PROJ_FILE_EXTENSION;
			// Clear all Item based on Sub Menu type.



			mnuFileRecentFiles.DropDownItems.Clear();

			// This counts down from btgNumOfRecentFile to 0 and inserts each entry at index 0, so
			// File0 stays first, as it does on load.
			for (short btmLoopCount = (short)clsGlobalVariables.btgNumOfRecentFile; btmLoopCount >= 0; btmLoopCount--)
			{ String filename = null;
				// Check all Recent File path.
				filename = UpdateLanguage.INIRead(clsGlobalVariables.strgUserConfigFile, "RECENT FILES", "File" + btmLoopCount, "");
				if (!string.IsNullOrEmpty(filename))
				{
					// File Exits in Recent File.
					if (File.Exists(filename))
					{
						// The current project is skipped here so that it appears only once,
						// re-added at the top below.
						if (resultfile != filename)
						{
							// Add Recent File path.
							this.mnuFileRecentFiles.DropDownItems.Insert(0, new ToolStripMenuItem(filename));
							this.mnuFileRecentFiles.DropDown.Items[0].Click += new System.EventHandler(mnuRecentFileItems_Click);
						}// end of if


					}
				}// end of if
			}// end of for

			// New Updated File is at First Face.
			mnuFileRecentFiles.DropDownItems.Insert(0, new ToolStripMenuItem(resultfile));
			this.mnuFileRecentFiles.DropDown.Items[0].Click += new System.EventHandler(mnuRecentFileItems_Click);

			// Remove Extra File Paths.
			if (mnuFileRecentFiles.DropDownItems.Count > 5)
			{
				mnuFileRecentFiles.DropDownItems.RemoveAt(5);
			}//end of if
			// Remove all Opened Surrent File Paths History
			UpdateLanguage.INIDelete(clsGlobalVariables.strgUserConfigFile, "RECENT FILES");

			// Save Recent File based on Sub Menu..
			if (mnuFileRecentFiles.DropDownItems.Count != 0)
			{
				for (UInt16 btmLoopCount = 0; btmLoopCount <= mnuFileRecentFiles.DropDownItems.Count - 1; btmLoopCount++)
				{
					// Keys are File0 upward with no gaps, which matches how the load loop and
					// FormClosing read them back.
					UpdateLanguage.INIWrite(clsGlobalVariables.strgUserConfigFile, "RECENT FILES", "File" + btmLoopCount, mnuFileRecentFiles.DropDown.Items[btmLoopCount].Text);
				}// end of for
			}// end of if

			// Add the Ampersend with No to show Hot Key for the File Object..This is based on Sub Menu 
			for (UInt16 btmLoopCount = 0; btmLoopCount <= mnuFileRecentFiles.DropDownItems.Count - 1; btmLoopCount++)
			{
				// Numbering is done after saving so that only the displayed text gets the hotkey
				// prefix.
				mnuFileRecentFiles.DropDown.Items[btmLoopCount].Text = "&" + (btmLoopCount + 1).ToString() + " " + mnuFileRecentFiles.DropDown.Items[btmLoopCount].Text;
			}// end of for
		}// end of void UpdateRecentFileMenu()

		/// <summary>
		/// For Toolstrip help button call Show_Help event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tlbHelpbtn_Click_1(object sender, EventArgs e)
		{
			Show_Help(this);
		}// end of void tlbHelpbtn_Click_1(object sender, EventArgs e)

		/// <summary>
		///  used for common method to call context sensitive help for all form screens.
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="hlpevent">Event Argument</param>
		private void frmMain_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Show_Help(this);
		}// end of void frmMain_HelpRequested(...)

		/// <summary>
		/// This method is used to Clear Progress Bar
		/// </summary>
		/// <param name="imValueOfProgressBar"></param>
		/// <param name="imMinValueOfProgressBar"></param>
		/// <param name="imMaxValueOfProgressBar"></param>
		public void UpdateProgressStatus(int imValueOfProgressBar, int imMinValueOfProgressBar, int imMaxValueOfProgressBar)
		{
			try
			{
			// Progress bar based on input variable value.

				if (imValueOfProgressBar == -1)
				{
					Program.frmMain.sbProgressBar.Style = ProgressBarStyle.Marquee;
				}// end of if
				else
				{
					// Minimum and Maximum are set before Value so the new value is checked against
					// the new range. Any out-of-range error is swallowed by the empty catch.
					Program.frmMain.sbProgressBar.Minimum = imMinValueOfProgressBar;
					Program.frmMain.sbProgressBar.Maximum = imMaxValueOfProgressBar;
					Program.frmMain.sbProgressBar.Style = ProgressBarStyle.Blocks;
					Program.frmMain.sbProgressBar.Value = imValueOfProgressBar;
				}// end of else
			}// end of try
			catch (Exception) { }

		}// end of void UpdateProgressStatus(int imValueOfProgressBar, int imMinValueOfProgressBar, int imMaxValueOfProgressBar)

		/// <summary>
		/// This method is used to Status of Visiable State
		/// </summary>
		/// <param name="btmEnableStatus"></param>
		public void EnableProgressStatus(Byte btmEnableStatus)
		{
			try
			{
				// Make it Progress bar visiable with respect to input byte value.
				if (btmEnableStatus == 1)
				{
					Program.frmMain.sbProgressBar.Visible = false;
				}// end of if
				else
				{
					Program.frmMain.sbProgressBar.Visible = true;
				}// end of else
			}// end of try
			catch (Exception expErr) { }
		}// end of void EnableProgressStatus(Byte btmEnableStatus)

		/// <summary>
		/// This is used to select Lynx device type
		/// Perform changes at execution when response to device type is "YES"
		/// Call Devive Selection class object
		/// </summary>
		/// <param name="sender">Object </param>
		/// <param name="e">Event Arguments</param>
		private void mnuLynx_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (!mnuLynx.Checked)
				{
					// A device-type change needs at least one open child window. With none open,
					// the click changes nothing and the checkmarks stay as they were.
					if (this.MdiChildren.Length != 0)
					{
						// message to confirm if "Device Type" menu is to be changed"
						DialogResult iResult = MessageBox.Show(ResrcF.GetString("msgDeviceTypeMenuChange"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);

						if (iResult == DialogResult.Yes)
						{
							// Only one of the two device items is ever checked after a confirmed
							// change.
							this.mnuLynx.Checked = true;
							this.mnuLynxPlus.Checked = false;
							// The config file is looked up in a folder named after the device
							// display string, relative to the startup folder (see
							// CloseChildWindowAndShowProductWindow).
							String strConfigPath = ResrcF.GetString("StellarisHWDisplayName") + "\\Config.ini";
							clsGlobalVariables.ogAppdata.omProjectInfo.DeviceType = ResrcF.GetString("StellarisHWDisplayName");
							CloseChildWindowAndShowProductWindow(strConfigPath);
						}
					}
				}//end of if
			}//end of try
			catch (Exception expErr)
			{
				MessageBox.Show(expErr.Message, ResrcF.GetString("Lynx Gateway"));
			}//end of catch
		}//end of void mnuLynx_Click(object sender, System.EventArgs e)

		/// <summary>
		///  This is used to select Lynx Plus device type
		///  Perform changes at execution when response to device type is "YES"
		///  Call Devive Selection class object
		/// </summary>
		/// <param name="sender">Object </param>
		/// <param name="e">Event Arguments</param>
		private void mnuLynxPlus_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (!mnuLynxPlus.Checked)
				{
					if (this.MdiChildren.Length != 0)
					{
						// message to confirm if "Device Type" menu is to be changed" 
						DialogResult iResult = MessageBox.Show(ResrcF.GetString("msgDeviceTypeMenuChange"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
						if (iResult == DialogResult.Yes)
						{
							this.mnuLynxPlus.Checked = true;
							this.mnuLynx.Checked = false;
							String strConfigPath = ResrcF.GetString("TivaHWDisplayName") + "\\Config.ini";
							// DeviceType is set before the windows are rebuilt so that the product
							// window and the save that follows see the new type.
							clsGlobalVariables.ogAppdata.omProjectInfo.DeviceType = ResrcF.GetString("TivaHWDisplayName");
							CloseChildWindowAndShowProductWindow(strConfigPath);
						}
					}
				}//end of if
			}
			catch (Exception expErr)
			{
				MessageBox.Show(expErr.Message, ResrcF.GetString("Lynx Gateway"));
			}
		}//end of void mnuLynxPlus_Click(object sender, System.EventArgs e)

		/// <summary>
		/// This is used to close child window and call product selection window
		/// </summary>
		/// <param name="strmPath"></param>
		private void CloseChildWindowAndShowProductWindow(string strmPath)
		{

			try
			{
				// if the exit form has MDI child form then disponse that form
				//This is to ensure that only one MDI child form exist all the time
				if (Program.frmMain.MdiChildren.Length > 0)
				{
					for (int intmChildCount = Program.frmMain.MdiChildren.Length; intmChildCount > 0; intmChildCount--)
					{
						// Each Dispose removes the active child from MdiChildren, so the loop
						// runs once per child counted at the start.
						Program.frmMain.ActiveMdiChild.Dispose();
					}// end of for
				}// end of if
				// The relative path from the caller is resolved against the application folder and
				// stored globally for the product window.
				clsGlobalVariables.strgConfigFile = Path.Combine(Application.StartupPath, strmPath);

				clsGeneralFunction.ShowProductWindow();

				// The project is saved straight after the switch, so the new device type is
				// written out without asking.
				clsGeneralFunction.mnuFileSaveClick();
				
			}// end of try
			catch (Exception expErr)
			{
				MessageBox.Show(expErr.Message, ResrcF.GetString("Lynx Gateway"));
			}// end of catch
		}// end of void CloseChildWindowAndShowProductWindow(string strmPath)

	

		#endregion Methods
	}// end of class frmMain
}// end of namespace ProjGateway
#pragma warning restore 1591
