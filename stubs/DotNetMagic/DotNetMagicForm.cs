// Stand-in for the third-party DotNetMagic UI library, which no package registry serves:
// only the form base class and the visual-style enum that frmMain uses. It draws nothing
// of its own; the form looks like a plain Windows Forms form.
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Common
{
    /// <summary>
    /// The visual style a form takes, by number.
    /// </summary>
    public enum VisualStyle
    {
    }
}

namespace Crownwood.DotNetMagic.Forms
{
    /// <summary>
    /// Form base class that only keeps the chosen visual style.
    /// </summary>
    public class DotNetMagicForm : Form
    {
        /// <summary>
        /// The visual style of the form.
        /// </summary>
        public Crownwood.DotNetMagic.Common.VisualStyle Style { get; set; }
    }
}
