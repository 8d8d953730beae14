using System;
using System.Windows.Forms;

namespace ProjGateway
{
    /*-----------------------------------------------------------------------------
  'Name              : frmAbout
  'Description       : This class is used to show the name and version of the
  '                    application. It is opened as a modal dialog from the
  '                    Help menu of the main window.
 '-----------------------------------------------------------------------------*/

    public partial class frmAbout : Form
    {
        /*==========================================================================
        'Constructor:frmAbout()
        '===========================================================================*/
        public frmAbout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the product name and the assembly version, the same version that project files
        /// are compared with when they are opened.
        /// </summary>
        private void frmAbout_Load(object sender, EventArgs e)
        {
            lblProductName.Text = Application.ProductName;
            lblVersion.Text = "Version " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Closes the dialog.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
