using System.IO;
using System.Linq;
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

        [Fact]
        public void LanguageLoadSkipsMenuSeparatorsAtEveryLevel()
        {
            Form frmmMenu = new Form { Tag = "File" };
            MenuStrip msmMenu = new MenuStrip();
            ToolStripMenuItem[] mnumLevels = Enumerable.Range(0, 4).Select(i => new ToolStripMenuItem { Tag = "File" }).ToArray();
            msmMenu.Items.Add(new ToolStripSeparator());
            msmMenu.Items.Add(mnumLevels[0]);
            mnumLevels[0].DropDownItems.Add(mnumLevels[1]);
            mnumLevels[1].DropDownItems.Add(mnumLevels[2]);
            mnumLevels[2].DropDownItems.Add(new ToolStripSeparator());
            mnumLevels[2].DropDownItems.Add(mnumLevels[3]);
            frmmMenu.Controls.Add(msmMenu);

            new clsUpdateLanguage().LoadResStrings(frmmMenu);
            Assert.All(mnumLevels, mnuLevel => Assert.Equal("File", mnuLevel.Text));
        }
    }
}
