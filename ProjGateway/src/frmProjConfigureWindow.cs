using System;
using System.IO;
using System.Resources;
using System.Windows.Forms;

namespace ProjGateway
{
    /*-----------------------------------------------------------------------------
  'Name              : frmProjConfigureWindow
  'Description       : This class is used to enter the project information.
  '                    For File > New it asks for the project name, folder and
  '                    device type, saves the new project and shows the product
  '                    window. For File > Project Configuration the name, folder
  '                    and device type are locked and only the other fields of
  '                    the open project are edited.
 '-----------------------------------------------------------------------------*/

    public partial class frmProjConfigureWindow : Form
    {
        //Initialize object for language support
        private ResourceManager ResrcF = new ResourceManager("ProjGateway.Strings", typeof(frmMain).Assembly);

        /*==========================================================================
        'Constructor:frmProjConfigureWindow()
        '===========================================================================*/
        public frmProjConfigureWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the device type list and shows the current project information. After File >
        /// Close all of it is empty, so a new project starts blank with the first device type.
        /// </summary>
        private void frmProjConfigureWindow_Load(object sender, EventArgs e)
        {
            clsProjectInformation oProjectInfo = clsGlobalVariables.ogAppdata.omProjectInfo;
            cboDeviceType.Items.Add(ResrcF.GetString("StellarisHWDisplayName"));
            cboDeviceType.Items.Add(ResrcF.GetString("TivaHWDisplayName"));
            cboDeviceType.SelectedIndex = Math.Max(0, cboDeviceType.Items.IndexOf(oProjectInfo.DeviceType ?? ""));
            // The device type of an open project is changed only through the device type menu of
            // the main window.
            cboDeviceType.Enabled = Program.frmMain.blnmNewFile;
            txtProjectName.Text = oProjectInfo.ProjectName;
            txtProjectDirectory.Text = oProjectInfo.ProjectPath;
            txtDescription.Text = oProjectInfo.ProjectDescription;
            txtCompany.Text = oProjectInfo.Company;
            txtDesignedBy.Text = oProjectInfo.DesignedBy;
            txtCustomer.Text = oProjectInfo.Customer;
            txtVersion.Text = oProjectInfo.Version;
            txtDate.Text = oProjectInfo.ProjectDate;
            txtApprovedBy.Text = oProjectInfo.AprovedBy;
            txtDocNo.Text = oProjectInfo.DocumentNumber;
        }

        /// <summary>
        /// Lets the user pick the project folder.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            dlgFolderBrowser.SelectedPath = txtProjectDirectory.Text;
            if (dlgFolderBrowser.ShowDialog(this) == DialogResult.OK)
            {
                txtProjectDirectory.Text = dlgFolderBrowser.SelectedPath;
            }
        }

        /// <summary>
        /// For a new project the name and folder are checked, the project is saved and the product
        /// window is shown. For an open project the edited fields are stored and the project is
        /// marked as changed. The callers do nothing after ShowDialog, so all of it is done here.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Program.frmMain.blnmNewFile)
            {
                string strmProjectName = txtProjectName.Text.Trim();
                string strmProjectPath = txtProjectDirectory.Text.Trim();
                if (strmProjectName == "")
                {
                    MessageBox.Show(ResrcF.GetString("msgEnterProjectName"), clsGlobalVariables.GATEWAY_SOFT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (!Directory.Exists(strmProjectPath))
                {
                    MessageBox.Show(ResrcF.GetString("Path does not Exist"), clsGlobalVariables.GATEWAY_SOFT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The path is stored as Path.GetDirectoryName gives it when the file is opened
                // again: no trailing separator, except for a drive root.
                if (strmProjectPath != Path.GetPathRoot(strmProjectPath))
                {
                    strmProjectPath = strmProjectPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                }
                clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName = strmProjectName;
                clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath = strmProjectPath;
                clsGlobalVariables.ogAppdata.omProjectInfo.DeviceType = cboDeviceType.Text;
                // The same "00.000" form that OpenFile compares with, so the file opens again
                // without a version conversion.
                clsGlobalVariables.ogAppdata.omProjectInfo.CurrentVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString("00") + "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString("000");
                // The brand code that OpenFile checks, so a project saved before the product is
                // chosen opens again.
                clsGlobalVariables.ogAppdata.omProductInfo.BrandingCode = ResrcF.GetString("Brand_Code");
                GetProjectInfo();
                // false keeps the chosen device type and selects its Config.ini.
                clsGeneralFunction.SetConfigINIPath(false);
                clsGeneralFunction.mnuFileSaveClick();
                Program.frmMain.tlbSavebtn.Enabled = true;
                this.Close();
                clsGeneralFunction.ShowProductWindow();
            }
            else
            {
                GetProjectInfo();
                clsGlobalVariables.blnSaveFlage = true;
                Program.frmMain.toolStripButton3.Enabled = true;
                this.Close();
            }
        }

        /// <summary>
        /// Closes the window and changes nothing.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The new-project flag set by File > New is cleared, so the next Project Configuration
        /// opens in edit mode.
        /// </summary>
        private void frmProjConfigureWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.frmMain.blnmNewFile = false;
        }

        /// <summary>
        /// Stores the fields that both modes may edit in the project information.
        /// </summary>
        private void GetProjectInfo()
        {
            clsProjectInformation oProjectInfo = clsGlobalVariables.ogAppdata.omProjectInfo;
            oProjectInfo.ProjectDescription = txtDescription.Text;
            oProjectInfo.Company = txtCompany.Text;
            oProjectInfo.DesignedBy = txtDesignedBy.Text;
            oProjectInfo.Customer = txtCustomer.Text;
            oProjectInfo.Version = txtVersion.Text;
            oProjectInfo.ProjectDate = txtDate.Text;
            oProjectInfo.AprovedBy = txtApprovedBy.Text;
            oProjectInfo.DocumentNumber = txtDocNo.Text;
        }
    }
}
