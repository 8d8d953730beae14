using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ProjGateway.Tests
{
    /// <summary>
    /// The start-up job: the main window's Load fills its texts from Strings and the recent-file
    /// list from UserConfig.ini.
    /// </summary>
    public class StartUpTests
    {
        [Fact]
        public void MainWindowLoadFillsMenuTextsAndRecentFiles()
        {
            string strmProject = Path.Combine(Path.GetTempPath(), "StartUp.gwy");
            File.WriteAllText(strmProject, "");
            Directory.CreateDirectory(Path.GetDirectoryName(clsGlobalVariables.strgUserConfigFile));
            File.Delete(clsGlobalVariables.strgUserConfigFile);
            new clsUpdateLanguage().INIWrite(clsGlobalVariables.strgUserConfigFile, "RECENT FILES", "File0", strmProject);

            Program.frmMain = new frmMain();
            Program.frmMain.Show();
            Application.DoEvents();

            Assert.Equal("Gateway", Program.frmMain.Text);
            Assert.Equal("File", Program.frmMain.mnuFile.Text);
            Assert.Equal("New", Program.frmMain.mnuFileNew.Text);
            Assert.Equal("&1 " + strmProject, Program.frmMain.mnuFileRecentFiles.DropDownItems[0].Text);
            Program.frmMain.Close();
        }
    }
}
