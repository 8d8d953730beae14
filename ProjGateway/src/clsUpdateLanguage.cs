/*
 * Translates a form's visible text by using each control's Tag as a key into the
 * ProjGateway.Strings resources, and separately wraps the Win32 INI-file read and write calls.
 * LoadResStrings is the single public entry for translation: it sets the form caption, then walks
 * the form's direct children and sends each one, by its exact runtime type name, to a helper for
 * menus, tab pages, group boxes, panels, tool strips or split-panel contents. These helpers call
 * one another (group box to panel, tab control and split content, tab control back to group box),
 * so the reachable depth depends on which container types are nested. The only shared state is the
 * one ResourceManager, so every lookup uses the current UI culture at the time of the call. The
 * INIRead overloads all funnel into the four-argument version, passing null keys or sections to
 * list names instead of reading a value.
 */
using System.Linq;
using System.Text;

using System.Windows.Forms;
using System.Resources;

namespace ProjGateway
{
    /// <summary>
    /// Applies translated text from the ProjGateway.Strings resources to forms, looking each string
    /// up by the control's Tag. It also wraps the Win32 INI-file calls.
    /// </summary>
    class clsUpdateLanguage
    {
        #region access to ini file

        #region private Variables

        /// <summary>
        /// Resources are resolved against the assembly that holds frmMain. GetString(key) uses the
        /// thread's current UI culture, so setting that culture before calling LoadResStrings
        /// chooses the language. The same instance serves every helper below.
        /// </summary>
        private ResourceManager ResrcF = new ResourceManager("ProjGateway.Strings", typeof(ProjGateway.frmMain).Assembly);

        #endregion

        #region private declarations

        /// <summary>
        /// The Unicode entry point is named exactly and strings are marshalled as UTF-16. The
        /// return value is the number of characters copied, not counting the terminating null, and
        /// INIRead uses it to trim the buffer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringW", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, string lpReturnString, int nSize, string lpFilename);
        /// <summary>
        /// No CharSet is given, so strings use the default ANSI marshalling, unlike the Unicode
        /// read above. Each caller below discards the result, so it gets no signal when a write
        /// fails.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        #endregion

        #region Public Methods

        /// <summary>
        /// Every control it reaches by type name needs a non-null Tag, including the form itself,
        /// or ToString() throws. A missing resource key sets Text to null.
        /// </summary>
        public void LoadResStrings(Form frm)
        {
            string strLoadControls = "";
            TreeView objTreeview = new TreeView();

            // The caption is set before any child is visited, so a null Tag on the form throws
            // here and leaves every child untranslated.
            frm.Text = ResrcF.GetString(frm.Tag.ToString());
            // Only direct children are handled. Deeper nesting is reached only through the
            // type-specific helpers, so controls under other container types keep their designer
            // text.
            foreach (Control obj in frm.Controls)
            {
                // GetType().Name is the class name without its namespace, for example "Button" for
                // a standard button and "MyButton" for a subclass named MyButton, which matches no
                // case.
                strLoadControls = obj.GetType().Name;
                // Matching is on the exact type name, so subclasses of Label, Button and the like
                // are skipped.
                switch (strLoadControls)
                {
                    // At form level only Label and Button get their own Text. A RadioButton or
                    // CheckBox placed directly on the form matches no case and keeps its designer
                    // text.
                    case "Label":
                        obj.Text = ResrcF.GetString(obj.Tag.ToString());
                        break;
                    case "Button":
                        obj.Text = ResrcF.GetString(obj.Tag.ToString());
                        break;
                    // LoadGroupBoxLang handles only the box's children, so every caller sets the
                    // box caption itself first, as here.
                    case "GroupBox":
                        obj.Text = ResrcF.GetString(obj.Tag.ToString());
                        LoadGroupBoxLang((GroupBox)obj);
                        break;
                    // A Panel has no caption of its own, so only its children are translated.
                    case "Panel":
                        LoadPanelLang((Panel)obj);
                        break;
                    // The flow panel's children are handled inline, one level deep. A
                    // FlowLayoutPanel nested inside it matches no inner case and is skipped with
                    // all its contents.
                    case "FlowLayoutPanel":
                        if (obj.HasChildren)
                        {
                            foreach (Control objSub in obj.Controls)
                            {
                                switch (objSub.GetType().Name)
                                {
                                    case "MenuStrip":
                                        LoadMenuStripLang((MenuStrip)objSub);
                                        break;
                                    case "Label":
                                        objSub.Text = ResrcF.GetString(objSub.Tag.ToString());
                                        break;
                                    case "Button":
                                        objSub.Text = ResrcF.GetString(objSub.Tag.ToString());
                                        break;
                                    case "RadioButton":
                                        objSub.Text = ResrcF.GetString(objSub.Tag.ToString());
                                        break;
                                    case "CheckBox":
                                        objSub.Text = ResrcF.GetString(objSub.Tag.ToString());
                                        break;
                                    case "TreeView":
                                        objTreeview = (TreeView)objSub;
                                        // Only two levels of tree nodes are translated. Deeper
                                        // nodes keep their text.
                                        foreach (TreeNode objNode in objTreeview.Nodes)
                                        {
                                            foreach (TreeNode objSubNode in objNode.Nodes)
                                            {
                                                // Every child node needs a non-null Tag as well, or
                                                // ToString() throws partway through the tree.
                                                objSubNode.Text = ResrcF.GetString(objSubNode.Tag.ToString());
                                            }
                                            objNode.Text = ResrcF.GetString(objNode.Tag.ToString());
                                        }
                                        break;
                                    case "GroupBox":
                                        objSub.Text = ResrcF.GetString(objSub.Tag.ToString());
                                        LoadGroupBoxLang((GroupBox)objSub);
                                        break;
                                    case "Panel":
                                        LoadPanelLang((Panel)objSub);
                                        break;
                                    // Only the top panel of the container is visited, through
                                    // LoadToolStripContainerLang.
                                    case "ToolStripContainer":
                                        LoadToolStripContainerLang((ToolStripContainer)objSub);
                                        break;
                                    case "ToolStrip":
                                        LoadToolStripLang((ToolStrip)objSub);
                                        break;
                                }
                            }
                        }
                        break;
                    case "MenuStrip":
                        LoadMenuStripLang((MenuStrip)obj);
                        break;
                    case "ToolStripContainer":
                        LoadToolStripContainerLang((ToolStripContainer)obj);
                        break;
                    case "ToolStrip":
                        LoadToolStripLang((ToolStrip)obj);
                        break;
                    // TabControl is handled here at form level and inside a GroupBox, but not
                    // inside a FlowLayoutPanel or Panel.
                    case "TabControl":
                        LoadTabControlLang((TabControl)obj);
                        break;
                }
            }
        }
        #endregion

        #region private Methods

        /// <summary>
        /// Only the menu items of the menu bar are visited, so a separator or other item type
        /// there is skipped, as the name checks below skip them at the lower levels.
        /// </summary>
        private void LoadMenuStripLang(MenuStrip objMenuStrip)
        {
            // OfType keeps ToolStripMenuItem and its subclasses, and the exact name check on the
            // next line then drops the subclasses.
            foreach (ToolStripMenuItem objToolStripChild in objMenuStrip.Items.OfType<ToolStripMenuItem>())
            {
                if (objToolStripChild.GetType().Name == "ToolStripMenuItem")
                {
                    if (objToolStripChild.HasDropDownItems)
                    {
                        // Drop-down items are taken as object because the list can also hold
                        // separators, text boxes or combo boxes. The name check below skips those.
                        foreach (object objItem in objToolStripChild.DropDown.Items)
                        {
                            if (objItem.GetType().Name == "ToolStripMenuItem")
                            {
                                if (((ToolStripMenuItem)objItem).HasDropDownItems)
                                {
                                    foreach (object objChild in ((ToolStripMenuItem)objItem).DropDown.Items)
                                    {
                                        if (objChild.GetType().Name == "ToolStripMenuItem")
                                        {
                                            if (((ToolStripMenuItem)objChild).HasDropDownItems)
                                            {
                                                // Only the menu items of this fourth level are
                                                // visited, so a separator there is skipped. Deeper
                                                // levels are not visited.
                                                foreach (ToolStripMenuItem objItem1 in ((ToolStripMenuItem)objChild).DropDown.Items.OfType<ToolStripMenuItem>())
                                                {
                                                    // Each fourth-level menu item's Tag must be
                                                    // non-null, or ToString() throws and the parents
                                                    // above it are never translated.
                                                    objItem1.Text = ResrcF.GetString(objItem1.Tag.ToString());
                                                }
                                            }
                                            ((ToolStripMenuItem)objChild).Text = ResrcF.GetString(((ToolStripMenuItem)objChild).Tag.ToString());
                                        }
                                    }
                                }
                                ((ToolStripMenuItem)objItem).Text = ResrcF.GetString(((ToolStripMenuItem)objItem).Tag.ToString());
                            }
                        }
                    }
                    // The top-level item's text is set only after all its descendants, so an
                    // exception from any nested Tag leaves this item untranslated too.
                    objToolStripChild.Text = ResrcF.GetString(objToolStripChild.Tag.ToString());
                }
            }
        }

        /// <summary>
        /// The controls of a TabControl are its TabPages, so each pass of the outer loop handles
        /// one page.
        /// </summary>
        private void LoadTabControlLang(TabControl objTabControl)
        {
            if (objTabControl.HasChildren)
            {
                // Each TabPage's own Text is translated, then only its Buttons and GroupBoxes.
                foreach (Control objPageContainer in objTabControl.Controls)
                {
                    // A TabPage with a null Tag throws here before its children are reached.
                    objPageContainer.Text = ResrcF.GetString(objPageContainer.Tag.ToString());
                    if (objPageContainer.HasChildren)
                    {
                        foreach (Control objChild in objPageContainer.Controls)
                        {
                            switch (objChild.GetType().Name)
                            {
                                case "Button":
                                    objChild.Text = ResrcF.GetString(objChild.Tag.ToString());
                                    break;
                                case "GroupBox":
                                    objChild.Text = ResrcF.GetString(objChild.Tag.ToString());
                                    // Inside a group box on a tab page only Label, Button and
                                    // SplitContainer are matched. A RadioButton or CheckBox there
                                    // keeps its designer text unless the box also holds a
                                    // SplitContainer.
                                    if (objChild.HasChildren)
                                    {
                                        foreach (Control objSub in objChild.Controls)
                                        {
                                            switch (objSub.GetType().Name)
                                            {
                                                case "Label":
                                                    objSub.Text = ResrcF.GetString(objSub.Tag.ToString());
                                                    break;
                                                case "Button":
                                                    objSub.Text = ResrcF.GetString(objSub.Tag.ToString());
                                                    break;
                                                case "SplitContainer":
                                                    // This passes the GroupBox, not the SplitContainer,
                                                    // to LoadSplitContainerLang. The GroupBox case there
                                                    // translates it again and walks it through
                                                    // LoadGroupBoxLang.
                                                    if(objChild.HasChildren)
                                                    {
                                                        // When the box holds a SplitContainer, its Labels
                                                        // and Buttons are looked up twice, once by the cases
                                                        // above and once through LoadGroupBoxLang. Both
                                                        // lookups use the same key, so the final text is the
                                                        // same.
                                                        LoadSplitContainerLang(objChild);
                                                    }
                                                    break;
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles only the box's children. Through the TabControl case, a tab control inside the
        /// box is walked by LoadTabControlLang, which can in turn reach group boxes on its pages.
        /// </summary>
        private void LoadGroupBoxLang(GroupBox objGroupBox)
        {
            TreeView objTreeview = new TreeView();

            if (objGroupBox.HasChildren)
            {
                foreach (Control objChild in objGroupBox.Controls)
                {
                    switch (objChild.GetType().Name)
                    {
                        case "Label":
                            objChild.Text = ResrcF.GetString(objChild.Tag.ToString());
                            break;
                        case "Button":
                            objChild.Text = ResrcF.GetString(objChild.Tag.ToString());
                            break;
                        case "RadioButton":
                            objChild.Text = ResrcF.GetString(objChild.Tag.ToString());
                            break;
                        case "CheckBox":
                            objChild.Text = ResrcF.GetString(objChild.Tag.ToString());
                            break;
                        // Panels inside a group box get their Labels, Buttons, RadioButtons,
                        // CheckBoxes and TreeViews translated, but no deeper containers.
                        case "Panel":
                            LoadPanelLang((Panel)objChild);
                            break;
                        case "SplitContainer":
                            if (objChild.HasChildren)
                            {
                                // A SplitContainer's direct children are its two panels. Their
                                // contents are what get translated here.
                                foreach (Control objSub in objChild.Controls)
                                {
                                    foreach (Control objSub1 in objSub.Controls)
                                    {
                                        // Each control inside either split panel is sent on its
                                        // own to LoadSplitContainerLang, which translates it or
                                        // recurses into it if it is a Panel or GroupBox.
                                        LoadSplitContainerLang(objSub1);
                                    }
                                }
                            }
                            break;
                        case "TreeView":
                            objTreeview = (TreeView)objChild;
                            foreach (TreeNode objNode in objTreeview.Nodes)
                            {
                                foreach (TreeNode objSubNode in objNode.Nodes)
                                {
                                    objSubNode.Text = ResrcF.GetString(objSubNode.Tag.ToString());
                                }
                                objNode.Text = ResrcF.GetString(objNode.Tag.ToString());
                            }
                            break;
                        // This can recurse back into LoadGroupBoxLang for group boxes on the tab
                        // pages of this inner tab control.
                        case "TabControl":
                            LoadTabControlLang((TabControl)objChild);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The switch has no GroupBox, Panel or SplitContainer case, so containers nested in a
        /// panel keep their designer text along with everything inside them.
        /// </summary>
        private void LoadPanelLang(Panel objPanel)
        {
            TreeView objTreeview = new TreeView();

            if (objPanel.HasChildren)
            {
                foreach (Control objChild in objPanel.Controls)
                {
                    switch (objChild.GetType().Name)
                    {
                        case "Label":
                            objChild.Text = ResrcF.GetString(objChild.Tag.ToString());
                            break;
                        case "Button":
                            objChild.Text = ResrcF.GetString(objChild.Tag.ToString());
                            // btnOpen gets its text blanked after the lookup. Its Tag must still
                            // be non-null.
                            if (objChild.Name == "btnOpen")
                                objChild.Text = "";
                            break;
                        case "RadioButton":
                            objChild.Text = ResrcF.GetString(objChild.Tag.ToString());
                            break;
                        case "CheckBox":
                            objChild.Text = ResrcF.GetString(objChild.Tag.ToString());
                            break;
                        case "TreeView":
                            objTreeview = (TreeView)objChild;
                            foreach (TreeNode objNode in objTreeview.Nodes)
                            {
                                foreach (TreeNode objSubNode in objNode.Nodes)
                                {
                                    objSubNode.Text = ResrcF.GetString(objSubNode.Tag.ToString());
                                }
                                objNode.Text = ResrcF.GetString(objNode.Tag.ToString());
                            }
                            break;
                    }
                }
            }
        }

        private void LoadToolStripLang(ToolStrip objToolStrip)
        {
            // The exact type-name check excludes StatusStrip, MenuStrip and other ToolStrip
            // subclasses.
            if (objToolStrip.GetType().Name == "ToolStrip")
            {
                // Only ToolStripButton items are matched by exact name. Drop-down buttons, labels
                // and separators on the strip are left as they are.
                foreach (ToolStripItem objTSItem in objToolStrip.Items)
                {
                    if (objTSItem.GetType().Name == "ToolStripButton")
                    {
                        // Only tooltips are translated. Button Text stays as designed.
                        objTSItem.ToolTipText = ResrcF.GetString(objTSItem.Tag.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Only strips docked in the top panel are visited. Strips in the bottom, left or right
        /// panels, and controls in the content panel, are not.
        /// </summary>
        private void LoadToolStripContainerLang(ToolStripContainer objToolStripContainer)
        {
            ToolStrip objToolStrip = new ToolStrip();
            foreach (Control obj in objToolStripContainer.TopToolStripPanel.Controls)
            {
                if (obj.GetType().Name == "ToolStrip")
                {
                    objToolStrip = (ToolStrip)obj;
                    foreach (ToolStripItem objTSItem in objToolStrip.Items)
                    {
                        if (objTSItem.GetType().Name == "ToolStripButton")
                        {
                            // As in LoadToolStripLang, each matched button's Tag must be non-null,
                            // or ToString() throws.
                            objTSItem.ToolTipText = ResrcF.GetString(objTSItem.Tag.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles one control of any listed type, not a whole SplitContainer. It is called for
        /// each control inside a split panel, and also from LoadTabControlLang with a GroupBox.
        /// </summary>
        private void LoadSplitContainerLang(Control ctlSub)
        {
            TreeView objTreeview = new TreeView();

            switch (ctlSub.GetType().Name)
            {
                case "Label":
                    ctlSub.Text = ResrcF.GetString(ctlSub.Tag.ToString());
                    break;
                case "Button":
                    ctlSub.Text = ResrcF.GetString(ctlSub.Tag.ToString());
                    // The same rule as in LoadPanelLang: btnOpen is looked up by its Tag and then
                    // blanked.
                    if (ctlSub.Name == "btnOpen")
                        ctlSub.Text = "";
                    break;
                case "RadioButton":
                    ctlSub.Text = ResrcF.GetString(ctlSub.Tag.ToString());
                    break;
                case "CheckBox":
                    ctlSub.Text = ResrcF.GetString(ctlSub.Tag.ToString());
                    break;
                case "Panel":
                    LoadPanelLang((Panel)ctlSub);
                    break;
                case "TreeView":
                    objTreeview = (TreeView)ctlSub;
                    foreach (TreeNode objNode in objTreeview.Nodes)
                    {
                        foreach (TreeNode objSubNode in objNode.Nodes)
                        {
                            objSubNode.Text = ResrcF.GetString(objSubNode.Tag.ToString());
                        }
                        objNode.Text = ResrcF.GetString(objNode.Tag.ToString());
                    }
                    break;
                // The GroupBox case sets the caption here and then walks the children, which is
                // how a box passed in from LoadTabControlLang gets its RadioButtons and CheckBoxes
                // translated.
                case "GroupBox":
                    ctlSub.Text = ResrcF.GetString(ctlSub.Tag.ToString());
                    LoadGroupBoxLang((GroupBox)ctlSub);
                    break;
            }
        }

        #endregion

        #region 

        /// <summary>
        /// A buffer of 1024 characters. Longer values are cut off to fit the buffer. A result of 0
        /// characters, or a missing key with an empty default, returns "".
        /// </summary>
        public string INIRead(string INIPath, string SectionName, string KeyName, string DefaultValue)
        {
            int Size;
            string strBuffer;

            int RSize = 1024;
            // The buffer is filled with spaces so it already has RSize characters, and the same
            // length is passed to the API as the buffer size.
            strBuffer = new string(' ', RSize);

            // The API writes into the managed string's own memory. This relies on the string being
            // a freshly allocated instance that is not shared.
            Size = GetPrivateProfileString(SectionName, KeyName, DefaultValue, strBuffer, strBuffer.Length, INIPath);

            // When a single value is cut off, the returned count is one less than the buffer size,
            // so the result is then 1023 characters long.
            if (Size > 0)
            {
                // Substring keeps only the characters the API wrote, dropping the unused spaces
                // after them. For a name list, the names are separated by '\0' characters inside
                // this string, and splitting on '\0' gives the separate names.
                return strBuffer.Substring(0, Size);
            }
            else
            {
                return "";
            }
        }

        public string INIRead(string INIPath, string SectionName, string KeyName)
        {
            // An empty default means a missing key and an empty value both come back as "".
            return (INIRead(INIPath, SectionName, KeyName, ""));
        }

        public string INIRead(string INIPath, string SectionName)
        {
            // With a null key, the result is all key names in the section, separated by nulls.
            return (INIRead(INIPath, SectionName, null, ""));
        }

        public string INIRead(string INIPath)
        {
            // With a null section, the result is all section names in the file, separated by
            // nulls.
            return (INIRead(INIPath, null, null, ""));
        }

        /// <summary>
        /// Creates the section and key when they are absent, and otherwise replaces the stored
        /// value. The value is marshalled as ANSI text, as noted for the declaration above.
        /// </summary>
        public void INIWrite(string INIPath, string SectionName, string KeyName, string TheValue)
        {
            WritePrivateProfileString(SectionName, KeyName, TheValue, INIPath);
        }

        public void INIDelete(string INIPath, string SectionName, string KeyName)
        {
            // A null value deletes the key, and a null key deletes the whole section.
            WritePrivateProfileString(SectionName, KeyName, null, INIPath);
        }

        public void INIDelete(string INIPath, string SectionName)
        {
            // With both the key and the value null, the whole section and every key in it are
            // removed.
            WritePrivateProfileString(SectionName, null, null, INIPath);
        }
        #endregion
        #endregion
    }
}
