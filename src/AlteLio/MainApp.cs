/*
 * Turns the loaded config into a tree of page titles and one hidden Panel per page, and shows the
 * page the tree selects. SetCommon supplies the Common that everything else reads. BuildTreeList
 * then throws away the old pages, calls BuildPage for each numbered entry, and starts scanning
 * when the link is live. Page classes are found by reflection from each config line's Type string.
 * Methods such as RefreshControl, ReselectControl, DeselectControl, PrintControl and
 * SelectRectifier are invoked only on controls that declare them, walking the per-page lists in
 * pageControls. The status bar methods re-post themselves to the UI thread when another thread
 * calls them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlteLio.CustomControls;
using LORLEVO_ConfigReader;

namespace AlteLio
{
    /// <summary>
    /// The main window: the page tree of the loaded config, the pages built from its [Page N]
    /// sections, and the status bar that the pages report to.
    /// </summary>
    public partial class MainApp : Form
    {
        private Common _common;

        public Security security = new Security();
        /// <summary>
        /// While set, every read reports to it (BaseProtocol).
        /// </summary>
        public SaveRestoreSettingsProgress saveRestoreSettingsDialog = null;
        public int commsRobustness = 1;
        /// <summary>
        /// Every control the page builder made.
        /// </summary>
        public List<Control> myControls = new List<Control>();

        /// <summary>
        /// One Panel per page ID, all children of pnlPages; only the one for currentPageID is
        /// visible.
        /// </summary>
        private Dictionary<int, Panel> pages = new Dictionary<int, Panel>();
        /// <summary>
        /// For each page, the controls not inside a group box, in build order; refresh, select,
        /// print and rectifier calls walk these lists.
        /// </summary>
        private Dictionary<int, List<Control>> pageControls = new Dictionary<int, List<Control>>();
        /// <summary>
        /// -1 means no page has been shown since the last rebuild.
        /// </summary>
        private int currentPageID = -1;
        /// <summary>
        /// The page being printed across several sheets, and the index of the control the next
        /// sheet starts with; printPageID returns to -1 when a page finishes.
        /// </summary>
        private int printPageID = -1;
        private int printResumeIndex = 0;
        /// <summary>
        /// Bit mask of the sources currently scanning; each source passes its own bit to
        /// SetScanningIndicatorState.
        /// </summary>
        private int scanningSources = 0;

        /// <summary>
        /// The namespaces whose classes a config line may name.
        /// </summary>
        private static readonly string[] pageNamespaces = { "SelroVia", "AlteLio.CustomControls", "AlteLio.SelroVia.SubControls" };

        public MainApp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The pages start polling when they are built on a live link.
        /// </summary>
        public bool AutoStartScanning
        {
            // With no Common or monitor yet, OfflineState reads false, so this reads true.
            get { return !OfflineState; }
        }

        public bool OfflineState
        {
            get
            {
                return _common != null && _common._monitor != null && _common._monitor.offline;
            }
            set
            {
                // Before a monitor exists the value is dropped rather than stored.
                if (_common != null && _common._monitor != null)
                    _common._monitor.offline = value;
            }
        }

        public void SetCommon(Common common)
        {
            _common = common;
            // Security is refreshed before the titles and the tree, which are built from the new
            // Common.
            security.Refresh(common);
            ShowPageTitles();
            // Before the handle exists, MainApp_Load builds the tree instead, so the tree is built
            // by whichever of the two runs last.
            if (IsHandleCreated)
                BuildTreeList();
        }

        private void MainApp_Load(object sender, EventArgs e)
        {
            FillLanguageMenu();
            // Without a Common yet, building waits for SetCommon.
            if (_common != null)
                BuildTreeList();
        }

        private void MainApp_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Scanning stops first; DetachPages then takes the page controls off Common's static
            // events.
            if (_common != null)
                _common.StopAllScanning();
            DetachPages();
        }

        /// <summary>
        /// Rebuilds the tree and every page from the current config.
        /// </summary>
        public void BuildTreeList()
        {
            ConfigReader config = _common._config;
            bool hybrid = _common.IsHybridProduct(true);

            treeViewPages.BeginUpdate();
            treeViewPages.Nodes.Clear();
            pnlPages.SuspendLayout();
            // Detaching must come before the pages are disposed and cleared, because it finds
            // handlers by checking whether their target lies inside a page in pages.
            DetachPages();
            foreach (Panel page in pages.Values)
            {
                pnlPages.Controls.Remove(page);
                page.Dispose();
            }
            pages.Clear();
            pageControls.Clear();
            myControls.Clear();
            currentPageID = -1;

            // parents[k] holds the last node added at level k, so a level-2 entry nests under the
            // most recent level-1 node.
            TreeNode[] parents = new TreeNode[3];
            int firstPageID = -1;
            for (int i = 0; i < config.NumPages; i++)
            {
                PageList entry = config.PageList[i];
                // Entries whose ExpertMode contains "H" are left out of both the tree and the
                // pages unless the product is hybrid.
                if (entry.ExpertMode != null && entry.ExpertMode.Contains("H") && !hybrid)
                    continue;

                TreeNode node = new TreeNode(entry.Title);
                int pageID;
                // A non-numeric PageID gives a node with no Tag and no page; selecting that node
                // changes nothing.
                if (int.TryParse(entry.PageID, out pageID))
                {
                    node.Tag = pageID;
                    BuildPage(pageID);
                    if (firstPageID == -1)
                        firstPageID = pageID;
                }

                // Levels are clamped to 0..2, so 5 is treated as 2 and -1 as 0; with no node yet
                // at the level above, the node goes to the root.
                int level = Math.Max(0, Math.Min(2, entry.Level));
                if (level == 0 || parents[level - 1] == null)
                    treeViewPages.Nodes.Add(node);
                else
                    parents[level - 1].Nodes.Add(node);
                parents[level] = node;
            }
            treeViewPages.ExpandAll();
            treeViewPages.EndUpdate();
            pnlPages.ResumeLayout();

            // The first page is shown only after layout resumes, so it appears at its final size.
            if (firstPageID != -1)
                ShowPage(firstPageID);
            if (AutoStartScanning)
                _common.AutoStartScanning();
        }

        /// <summary>
        /// Builds page N from the controls of [Page N]: group boxes and tab controls hold the
        /// lines between their markers; every other line is the class its Type names.
        /// </summary>
        private void BuildPage(int pageID)
        {
            Panel page = new Panel();
            page.Name = "Page" + pageID;
            page.Dock = DockStyle.Fill;
            // A hidden page is not laid out: give it the host's size for the controls that size
            // themselves from it.
            page.Size = pnlPages.ClientSize;
            page.AutoScroll = true;
            page.Visible = false;
            pnlPages.Controls.Add(page);
            pages[pageID] = page;
            List<Control> topControls = new List<Control>();
            pageControls[pageID] = topControls;

            // PageEntry is indexed directly by the page ID, not by the entry's position in
            // PageList.
            ControlList[] controls = _common._config.PageEntry[pageID].Controls;
            if (controls == null)
                return;

            // Holds the container to return to at each End marker; parent is the container new
            // lines are added to.
            Stack<Control> parents = new Stack<Control>();
            Control parent = page;
            TabControl tabControl = null;
            // The loop stops at the first entry whose Type is null, so the array may be longer
            // than its used entries.
            for (int j = 0; j < controls.Length && controls[j].Type != null; j++)
            {
                ControlList c = controls[j];
                switch (c.Type)
                {
                    case "[GroupBox]":
                        GroupBox gbox;
                        // box is the control added to the page, and gbox is the group box that the
                        // following lines go into. Without a group box class, the marker is
                        // skipped and the lines stay in the current parent.
                        Control box = CreateGroupBox(c, parent, out gbox);
                        if (box == null)
                            break;
                        AddBuiltControl(box, c.Type, parent, topControls);
                        parents.Push(parent);
                        parent = gbox;
                        break;
                    case "[End GroupBox]":
                        // An end marker seen outside a group box is ignored.
                        if (parent is GroupBox && parents.Count > 0)
                            parent = parents.Pop();
                        break;
                    case "[TabControl]":
                        // The tab control itself is not recorded in myControls or topControls.
                        // Controls on its pages are recorded in topControls, because a TabPage is
                        // not a GroupBox.
                        tabControl = new TabControl();
                        tabControl.SetBounds(c.X, c.Y, c.Width, c.Height);
                        parent.Controls.Add(tabControl);
                        parents.Push(parent);
                        parent = AddTabPage(tabControl, c.String1);
                        break;
                    case "[NewPage TabControl]":
                        // A new tab only moves parent; the stack is unchanged, so [End TabControl]
                        // returns to the container the tab control sits in.
                        if (tabControl != null)
                            parent = AddTabPage(tabControl, c.String1);
                        break;
                    case "[End TabControl]":
                        if (parent is TabPage && parents.Count > 0)
                            parent = parents.Pop();
                        tabControl = null;
                        break;
                    // [SPLIT] lines produce nothing on the page.
                    case "[SPLIT]":
                        break;
                    default:
                        Control ctl = CreatePageControl(c, parent);
                        if (ctl != null)
                            AddBuiltControl(ctl, c.Type, parent, topControls);
                        break;
                }
            }
        }

        /// <summary>
        /// The page controls subscribe to Common's static events; pages that are thrown away
        /// must leave them, or the next event reaches disposed controls.
        /// </summary>
        private void DetachPages()
        {
            // Any static non-public field of Common that holds a delegate is treated as an event's
            // handler list.
            foreach (FieldInfo field in typeof(Common).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
            {
                Delegate handlers = field.GetValue(null) as Delegate;
                if (handlers == null)
                    continue;
                // The loop walks the original invocation list while removing from a local copy.
                // Delegate.Remove returns a new delegate, so the loop is not disturbed, and the
                // reduced list (null when empty) is written back.
                foreach (Delegate handler in handlers.GetInvocationList())
                    foreach (Panel page in pages.Values)
                        if (handler.Target is Control && page.Contains((Control)handler.Target))
                            handlers = Delegate.Remove(handlers, handler);
                field.SetValue(null, handlers);
            }
        }

        private static TabPage AddTabPage(TabControl tabControl, string title)
        {
            TabPage tabPage = new TabPage(title);
            tabPage.AutoScroll = true;
            tabControl.TabPages.Add(tabPage);
            return tabPage;
        }

        private void AddBuiltControl(Control ctl, string type, Control parent, List<Control> topControls)
        {
            // Some constructors already add the control to their parent; only controls without a
            // parent are added here.
            if (ctl.Parent == null)
                parent.Controls.Add(ctl);
            // The name is the config Type string, so several controls on a page can share a name.
            ctl.Name = type;
            myControls.Add(ctl);
            // A group box refreshes and prints its own children.
            if (!(parent is GroupBox))
                topControls.Add(ctl);
        }

        private static Type FindPageType(string name)
        {
            foreach (string ns in pageNamespaces)
            {
                // Namespaces are tried in pageNamespaces order and the first match wins; types
                // that are not Controls are passed over.
                Type t = typeof(MainApp).Assembly.GetType(ns + "." + name);
                if (t != null && typeof(Control).IsAssignableFrom(t))
                    return t;
            }
            return null;
        }

        private Control CreateGroupBox(ControlList c, Control parent, out GroupBox gbox)
        {
            gbox = null;
            Type t = FindPageType("RENVELINGroupBox");
            if (t == null)
                return null;
            // The second parameter is GroupBox inside a group box and Panel otherwise; the last is
            // an out GroupBox, read back from args[3] after Invoke.
            ConstructorInfo ctor = t.GetConstructor(new Type[] { typeof(Common), parent.GetType() == typeof(GroupBox) ? typeof(GroupBox) : typeof(Panel), typeof(ControlList), typeof(GroupBox).MakeByRefType() });
            if (ctor == null)
                return null;
            object[] args = { _common, parent, c, null };
            Control box = (Control)ctor.Invoke(args);
            gbox = (GroupBox)args[3];
            return box;
        }

        /// <summary>
        /// Makes the class a config line names, through the constructor it has for the parent:
        /// (Common, Panel|GroupBox, ControlList), (MainApp, Common, Panel|GroupBox, ControlList),
        /// (Common, Panel, x, y) or (Common, ControlList). A Type with no such class is skipped.
        /// </summary>
        private Control CreatePageControl(ControlList c, Control parent)
        {
            Type t = FindPageType(c.Type);
            if (t == null)
                return null;
            // A TabPage derives from Panel, so controls on tab pages use the Panel constructors.
            Type parentType = parent is GroupBox ? typeof(GroupBox) : typeof(Panel);

            // Constructors are tried in the order listed in the summary, and the first one found
            // is used.
            ConstructorInfo ctor = t.GetConstructor(new Type[] { typeof(Common), parentType, typeof(ControlList) });
            if (ctor != null)
                return (Control)ctor.Invoke(new object[] { _common, parent, c });
            ctor = t.GetConstructor(new Type[] { typeof(MainApp), typeof(Common), parentType, typeof(ControlList) });
            if (ctor != null)
                return (Control)ctor.Invoke(new object[] { this, _common, parent, c });
            ctor = t.GetConstructor(new Type[] { typeof(Common), typeof(Panel), typeof(int), typeof(int) });
            // The (x, y) constructor is used only when the parent is a Panel; inside a group box
            // the search moves on.
            if (ctor != null && parent is Panel)
                return (Control)ctor.Invoke(new object[] { _common, parent, c.X, c.Y });
            ctor = t.GetConstructor(new Type[] { typeof(Common), typeof(ControlList) });
            if (ctor != null)
                return (Control)ctor.Invoke(new object[] { _common, c });
            return null;
        }

        private static void CallControl(Control ctl, string method)
        {
            // Only a public parameterless method with that name matches; controls without one are
            // skipped silently.
            MethodInfo m = ctl.GetType().GetMethod(method, Type.EmptyTypes);
            if (m != null)
                m.Invoke(ctl, null);
        }

        public void ShowPage(int pageID)
        {
            Panel page;
            if (!pages.TryGetValue(pageID, out page))
                return;
            // The leaving page's controls get DeselectControl before the page is hidden.
            if (currentPageID != -1 && currentPageID != pageID)
            {
                foreach (Control ctl in pageControls[currentPageID])
                    CallControl(ctl, "DeselectControl");
                pages[currentPageID].Visible = false;
            }
            // Showing the page already on screen skips ReselectControl.
            bool changed = currentPageID != pageID;
            currentPageID = pageID;
            page.Visible = true;
            page.BringToFront();
            if (changed)
            {
                foreach (Control ctl in pageControls[pageID])
                    CallControl(ctl, "ReselectControl");
            }
            // Setting SelectedNode raises AfterSelect, which calls ShowPage again. The second call
            // finds the page unchanged and the node already selected, so it stops there.
            SelectTreeNode(treeViewPages.Nodes, pageID);
        }

        private bool SelectTreeNode(TreeNodeCollection nodes, int pageID)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag is int && (int)node.Tag == pageID)
                {
                    if (treeViewPages.SelectedNode != node)
                        treeViewPages.SelectedNode = node;
                    return true;
                }
                if (SelectTreeNode(node.Nodes, pageID))
                    return true;
            }
            return false;
        }

        private void treeViewPages_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag is int)
                ShowPage((int)e.Node.Tag);
        }

        /// <summary>
        /// Re-labels the caption and the tree after the monitor type or the language changed.
        /// </summary>
        public void ShowPageTitles()
        {
            if (_common == null)
                return;
            Text = Application.ProductName + " - " + _common.MonitorType;
            ShowNodeTitles(treeViewPages.Nodes);
        }

        private void ShowNodeTitles(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag is int)
                {
                    for (int i = 0; i < _common._config.NumPages; i++)
                        if (_common._config.PageList[i].PageID == node.Tag.ToString())
                            node.Text = _common._config.PageList[i].Title;
                }
                ShowNodeTitles(node.Nodes);
            }
        }

        /// <summary>
        /// Reloads the config named by the settings after a reconnect changed it, and rebuilds.
        /// </summary>
        public void RefreshApplicationTabs()
        {
            // Scanning stops before the config is replaced; BuildTreeList restarts it only when
            // the link is live.
            _common.StopAllScanning();
            _common.MonitorType = Properties.Settings.Default.MonitorType;
            _common._config = new ConfigReader();
            _common._config.Load(Common.MakePath(_common.CurrentLanguage, Properties.Settings.Default.ConfigFilename));
            ShowPageTitles();
            BuildTreeList();
        }

        /// <summary>
        /// Reads every setting of every page (saving settings to a file is built on this).
        /// </summary>
        public void RefreshAllPages()
        {
            // Hidden pages are refreshed too, not only the one on screen.
            foreach (List<Control> controls in pageControls.Values)
                foreach (Control ctl in controls)
                    CallControl(ctl, "RefreshControl");
        }

        /// <summary>
        /// Prints the page's controls in order. False means the sheet is full; the next call goes
        /// on where this one stopped.
        /// </summary>
        public bool PrintPage(int pageID, ref PrintPageEventArgs e, ref Rectangle r)
        {
            List<Control> controls;
            if (!pageControls.TryGetValue(pageID, out controls))
                return true;
            // A different page restarts from its first control; the same page resumes at
            // printResumeIndex.
            if (printPageID != pageID)
            {
                printPageID = pageID;
                printResumeIndex = 0;
            }
            for (; printResumeIndex < controls.Count; printResumeIndex++)
            {
                MethodInfo m = PrintMethod(controls[printResumeIndex]);
                if (m == null)
                    continue;
                object[] args = { e, r };
                // When a control returns false, printResumeIndex is not advanced, so the next
                // sheet calls the same control again to continue its own output.
                bool done = (bool)m.Invoke(controls[printResumeIndex], args);
                // PrintControl takes both arguments by ref; the updated values are read back from
                // args, so r.Y carries on as the next drawing position.
                e = (PrintPageEventArgs)args[0];
                r = (Rectangle)args[1];
                if (!done)
                    return false;
                // A full sheet goes on to the next one only when something is left to print.
                if (r.Y > e.MarginBounds.Bottom && controls.Skip(printResumeIndex + 1).Any(c => PrintMethod(c) != null))
                {
                    // The control just finished is passed over, so the next sheet starts with the
                    // following one.
                    printResumeIndex++;
                    return false;
                }
            }
            // Resetting lets a later print of the same page start from its first control.
            printPageID = -1;
            return true;
        }

        private static MethodInfo PrintMethod(Control ctl)
        {
            // Only a PrintControl(ref PrintPageEventArgs, ref Rectangle) overload matches.
            return ctl.GetType().GetMethod("PrintControl", new Type[] { typeof(PrintPageEventArgs).MakeByRefType(), typeof(Rectangle).MakeByRefType() });
        }

        public int HidePanel()
        {
            // The height is taken before hiding.
            int height = pnlPages.Height;
            pnlPages.Visible = false;
            return height;
        }

        public void ShowPanel(int height)
        {
            pnlPages.Visible = true;
        }

        /// <summary>
        /// Goes to a module picked on the monitor's grid: the rectifier page selects it.
        /// </summary>
        public void ChangeRectifier(int bus, int row, int col, bool showPage)
        {
            // The first control on any page that declares SelectRectifier(int, int, int) takes the
            // selection, and the search stops there.
            foreach (KeyValuePair<int, List<Control>> page in pageControls)
            {
                foreach (Control ctl in page.Value)
                {
                    MethodInfo m = ctl.GetType().GetMethod("SelectRectifier", new Type[] { typeof(int), typeof(int), typeof(int) });
                    if (m == null)
                        continue;
                    m.Invoke(ctl, new object[] { bus, row, col });
                    if (showPage)
                        ShowPage(page.Key);
                    return;
                }
            }
        }

        /// <summary>
        /// Asks for the password and logs in with it; true when the monitor then grants
        /// read-write access.
        /// </summary>
        public bool LoginPrompt()
        {
            string password = InputBoxDialog.Login(_common._config.getDisplayText("LoginPrompt"), _common._config.getDisplayText("Login"), "", _common);
            if (password == null)
                return false;
            // A failed write returns false without refreshing security.
            if (!_common.WriteVariable("PW", "I", password))
                return false;
            security.Refresh(_common);
            return security.Authorised("Customer", "");
        }

        /// <summary>
        /// state 1: a poll cycle of that source completed; 0: the source stopped polling.
        /// </summary>
        public void SetScanningIndicatorState(int state, int source)
        {
            if (InvokeRequired)
            {
                // Callers on polling threads only post the update; BeginInvoke does not wait for
                // it.
                BeginInvoke(new Action<int, int>(SetScanningIndicatorState), state, source);
                return;
            }
            // With sources 1 and 2 scanning the mask is 3. State 0 for source 2 leaves 1, so the
            // indicator stays on until source 1 also stops.
            if (state != 0)
                scanningSources |= source;
            else
                scanningSources &= ~source;
            toolStripStatusScanning.Text = scanningSources != 0 ? _common._config.getDisplayText("Scanning") : "";
            toolStripStatusScanning.BackColor = scanningSources != 0 ? Color.LightGreen : SystemColors.Control;
        }

        public void ShowMessage(string message)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(ShowMessage), message);
                return;
            }
            toolStripStatusMessage.Text = message;
        }

        public void ShowMessage(string message, int percentage)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string, int>(ShowMessage), message, percentage);
                return;
            }
            // An empty message keeps the current text and updates only the progress.
            if (message != "")
                toolStripStatusMessage.Text = message;
            ShowProgress(percentage);
        }

        public void ShowProgress(int percentage)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<int>(ShowProgress), percentage);
                return;
            }
            // ProgressBar.Value throws outside its 0..100 range, so 150 becomes 100 and -5 becomes
            // 0.
            toolStripProgressBar.Value = Math.Max(0, Math.Min(100, percentage));
        }

        /// <summary>
        /// Lists the language folders beside the program (those holding a Monitors.txt).
        /// </summary>
        private void FillLanguageMenu()
        {
            languageToolStripMenuItem.DropDownItems.Clear();
            // Only direct subfolders of the startup folder are checked.
            foreach (string dir in Directory.GetDirectories(Application.StartupPath))
            {
                if (!File.Exists(Path.Combine(dir, "Monitors.txt")))
                    continue;
                string language = Path.GetFileName(dir);
                ToolStripMenuItem item = new ToolStripMenuItem(language);
                item.Checked = _common != null && language == _common.CurrentLanguage;
                // Each item's handler captures that iteration's language. Rebuilding the menu
                // after the change moves the check mark to the chosen language.
                item.Click += delegate
                {
                    if (_common != null)
                        _common.SetLanguage(language);
                    FillLanguageMenu();
                };
                languageToolStripMenuItem.DropDownItems.Add(item);
            }
        }
    }
}
