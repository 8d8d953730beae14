/*
 * Adds one static row index to frmDownload, shared by every instance and starting at -1.
 */
using System.Windows.Forms;

namespace ProjGateway
{
    public partial class frmDownload : Form
    {
        internal static int imSelectedRowIndex = -1;
    }
}
