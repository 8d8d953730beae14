using System;
using System.Windows.Forms;

namespace ProjGateway
{
    /*-----------------------------------------------------------------------------
  'Name              : frmSplashScreen
  'Description       : This class is used to show the splash image while the
  '                    application starts. Program.Main shows it and disposes it
  '                    before the main window is created.
 '-----------------------------------------------------------------------------*/

    public partial class frmSplashScreen : Form
    {
        /*==========================================================================
        'Constructor:frmSplashScreen()
        '===========================================================================*/
        public frmSplashScreen()
        {
            InitializeComponent();
            // The window takes the size of the splash image, so the image is shown unscaled.
            this.ClientSize = this.BackgroundImage.Size;
        }
    }
}
