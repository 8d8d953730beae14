using System;
using System.Windows.Forms;

namespace ProjGateway
{
    /*-----------------------------------------------------------------------------
  'Name              : frmLynx_Locator
  'Description       : This class is used to show the devices that answer the
  '                    locator broadcast on the network. The search runs when the
  '                    window is shown and again on Refresh.
 '-----------------------------------------------------------------------------*/

    public partial class frmLynx_Locator : Form
    {
        //Locator object of this window, its device list is bound to the grid
        private clsLocator omLocator = new clsLocator();

        /*==========================================================================
        'Constructor:frmLynx_Locator()
        '===========================================================================*/
        public frmLynx_Locator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the grid columns and binds the grid to the locator's device list, so every
        /// device found later appears as a row without binding again.
        /// </summary>
        private void frmLynx_Locator_Load(object sender, EventArgs e)
        {
            omLocator.SetDevicePropertiesBinding(dgLocator);
        }

        /// <summary>
        /// The first search runs once the window is visible, because Locator() keeps the window
        /// responding only through its own message loop.
        /// </summary>
        private void frmLynx_Locator_Shown(object sender, EventArgs e)
        {
            LocateDevices();
        }

        /// <summary>
        /// Clears the list and searches again.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LocateDevices();
        }

        /// <summary>
        /// Closes the window.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs one search on the UI thread. Locator() returns when no reply has come for 500 ms.
        /// Refresh is disabled meanwhile, because a second call during the search would clear the
        /// locator's busy flag while the first search is still running.
        /// </summary>
        private void LocateDevices()
        {
            btnRefresh.Enabled = false;
            omLocator.Locator();
            btnRefresh.Enabled = true;
        }
    }
}
