/*
 * xUnit tests that drive the main window through its menus, toolbar buttons, protected event
 * methods and simulated drag and drop, then read the results back from status labels, trees and
 * lists. xUnit builds a new instance for each test, so every test gets a freshly shown form and a
 * freshly saved copy of OpcServers.xml. Some tests rewrite that file to change the values and
 * events the monitor reports. Dispose closes the form and writes the saved text back. Helpers
 * reach controls by name, and tool strip items through FormMain's private fields. WaitFor pumps
 * the message loop until results that arrive later appear.
 */
using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Advantech.OPC.Client;
using AdamOPCBrowser;
using Xunit;

namespace AdamOPCBrowser.Tests
{
    /// <summary>
    /// Starts the main window as Program does and works it through its controls
    /// </summary>
    public class FormMainTests : IDisposable
    {
        private readonly string serversPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OpcServers.xml");
        /// <summary>
        /// Text of the servers file as it was before the test ran, written back in Dispose.
        /// </summary>
        private readonly string servers;
        /// <summary>
        /// The field initializer creates the form before the constructor body reads the file.
        /// </summary>
        private readonly FormMain form = new FormMain();

        public FormMainTests()
        {
            this.servers = File.ReadAllText(this.serversPath);
            this.form.Show();
            // Pumping messages once lets the form's Load and layout handlers finish before any
            // assertion.
            Application.DoEvents();
        }

        public void Dispose()
        {
            this.form.Close();
            // Restoring the saved text undoes the edits made by the item and event tests, so the
            // next test starts from the same server data.
            File.WriteAllText(this.serversPath, this.servers);
        }

        #region jobs

        [Fact]
        public void Start_ShowsTitleReadyAndMonitorOnly()
        {
            Assert.Equal(ClassUtInfo.UT_UTILITYNAME, this.form.Text);
            Bitmap monitorImage = (Bitmap)Resources.Instance.ImageList.Images[Resources.IMAGE_DA_MONITOR];
            // Compares one sample pixel of the window icon with the monitor image instead of the
            // whole bitmap.
            Assert.Equal(monitorImage.GetPixel(8, 13).ToArgb(), this.form.Icon.ToBitmap().GetPixel(8, 13).ToArgb());
            Assert.Equal("Ready", this.Item("StatusLabelInfo").Text);
            SplitContainer split = this.Find<SplitContainer>("splitContainerUD");
            // A collapsed Panel1 with a visible Panel2 is what the layout test below calls the
            // monitor-only view.
            Assert.True(split.Panel1Collapsed);
            Assert.False(split.Panel2Collapsed);
        }

        [Fact]
        public void Layout_CyclesBothThenBrowserThenMonitor()
        {
            SplitContainer split = this.Find<SplitContainer>("splitContainerUD");
            // The form starts in monitor view, so four clicks go both, browser, monitor and back
            // to both, which also covers the wrap-around.
            string[] expected = { "both", "browser", "monitor", "both" };
            for (int i = 0; i < expected.Length; i++)
            {
                // Even steps click the toolbar button and odd steps the menu item, so the test
                // checks that both advance the same cycle.
                this.Item(i % 2 == 0 ? "toolStripBtnLayout" : "layoutToolStripMenuItem").PerformClick();
                // Panel1 collapsed reads as monitor, Panel2 collapsed as browser, and neither
                // collapsed as both.
                Assert.Equal(expected[i], split.Panel1Collapsed ? "monitor" : split.Panel2Collapsed ? "browser" : "both");
            }
        }

        [Fact]
        public void ToolbarAndStatusbar_HideAndShow()
        {
            foreach (string name in new[] { "toolBar", "statusBar" })
            {
                // The ToolStrip's name plus a suffix gives its menu item, e.g. "toolBar" becomes
                // "toolBarToolStripMenuItem".
                ToolStripItem menuItem = this.Item(name + "ToolStripMenuItem");
                menuItem.PerformClick();
                Assert.False(this.Find<ToolStrip>(name).Visible);
                menuItem.PerformClick();
                Assert.True(this.Find<ToolStrip>(name).Visible);
            }
        }

        [Fact]
        public void Hover_ShowsHintUntilLeft()
        {
            string[,] hints =
            {
                { "layoutToolStripMenuItem", "Change view layout" },
                { "toolStripBtnLayout", "Change view layout" },
                { "toolBarToolStripMenuItem", "Show or hide toolbar" },
                { "statusBarToolStripMenuItem", "Show or hide statusbar" },
                { "aboutApplicationToolStripMenuItem", "Display application, version number and copyright" },
                { "toolStripBtnAbout", "Display application, version number and copyright" }
            };
            for (int i = 0; i < hints.GetLength(0); i++)
            {
                ToolStripItem item = this.Item(hints[i, 0]);
                // OnMouseEnter is protected, so Raise calls it through reflection in place of a
                // real mouse move.
                Raise(item, "OnMouseEnter", EventArgs.Empty);
                Assert.Equal(hints[i, 1], this.Item("StatusLabelInfo").Text);
                Raise(item, "OnMouseLeave", EventArgs.Empty);
                Assert.Equal("Ready", this.Item("StatusLabelInfo").Text);
            }
        }

        [Fact]
        public void About_ShowsNameVersionCopyrightAndOkCloses()
        {
            string[] texts = null;
            EventHandler idle = null;
            // While the About dialog is open, this handler runs on application idle. Once the
            // dialog is visible, it unhooks itself so it acts only once, reads the three labels
            // and clicks OK to close the dialog.
            idle = (sender, e) =>
            {
                // Null until the dialog has been created, so early idle events do nothing.
                Form about = Application.OpenForms.OfType<FormAboutApplication>().FirstOrDefault();
                if (about != null && about.Visible)
                {
                    Application.Idle -= idle;
                    texts = new[] { "lblName", "lblVersion", "lblCopyright" }.Select(name => about.Controls[name].Text).ToArray();
                    ((Button)about.Controls["btnOK"]).PerformClick();
                }
            };
            Application.Idle += idle;
            this.Item("aboutApplicationToolStripMenuItem").PerformClick();
            // If the dialog never became visible, texts is still null and this comparison fails.
            Assert.Equal(new[] { ClassUtInfo.UT_UTILITYNAME, "Version 1.0.0.0", "Copyright © 2026" }, texts);
        }

        [Fact]
        public void SpecificationBox_ListsThatSpecificationsServers()
        {
            ComboBox specification = this.Find<ComboBox>("cbxSpecification");
            // Row i holds the server names expected for combo index i: both DA servers, then only
            // DA30, then the AE server.
            string[][] expected =
            {
                new[] { "Sample.IO.DA20", "Sample.IO.DA30" },
                new[] { "Sample.IO.DA30" },
                new[] { "Sample.IO.AE" }
            };
            for (int i = 0; i < expected.Length; i++)
            {
                // Setting SelectedIndex raises the change event that refills ServerBrowser.
                specification.SelectedIndex = i;
                Assert.Equal(expected[i], this.Tree("ServerBrowser").Nodes.Cast<TreeNode>().Select(node => node.Text));
            }
        }

        [Fact]
        public void OpeningServerAndBranch_LoadsAndCountsChildren()
        {
            TreeView browser = this.Tree("ServerBrowser");
            // Selecting a server node loads its branches, and the object count shows the number of
            // children at that level.
            browser.SelectedNode = browser.Nodes[0];
            Assert.Equal(new[] { "DigitalInput", "AnalogInput" }, browser.Nodes[0].Nodes.Cast<TreeNode>().Select(node => node.Text));
            Assert.Equal("2 Object(s)", this.Item("StatusLabelObjNum").Text);
            // Expanding DigitalInput loads its three leaves, and the count follows to 3.
            browser.Nodes[0].Nodes[0].Expand();
            Assert.Equal(new[] { "DI0", "DI1", "DI2" }, browser.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(node => node.Text));
            Assert.Equal("3 Object(s)", this.Item("StatusLabelObjNum").Text);
        }

        [Fact]
        public void SelectingAeServer_BringsEventListToFront()
        {
            Control eventList = this.Find<Control>("EventListView");
            this.Find<ComboBox>("cbxSpecification").SelectedIndex = 2;
            this.Tree("ServerBrowser").SelectedNode = this.Tree("ServerBrowser").Nodes[0];
            // Child index 0 is the front of the z-order. Index 2 is the AE specification, as the
            // test above shows.
            Assert.Equal(0, eventList.Parent.Controls.GetChildIndex(eventList));
            this.Find<ComboBox>("cbxSpecification").SelectedIndex = 0;
            this.Tree("ServerBrowser").SelectedNode = this.Tree("ServerBrowser").Nodes[0];
            Assert.Equal(1, eventList.Parent.Controls.GetChildIndex(eventList));
        }

        [Fact]
        public void DroppedItems_ShowTheirValuesAndFollowTheServersFile()
        {
            this.DropItems("DI0", "DI1");
            // After a drop, the monitor selects its server node, and that selection is what fills
            // the updates list.
            Assert.Same(this.Tree("MonitorBrowser").Nodes[0], this.Tree("MonitorBrowser").SelectedNode);
            ListView updates = this.List("UpdatesListView");
            // Values arrive after the drop, so the wait lasts until both rows exist and DI1 shows
            // its value from the file.
            WaitFor(() => updates.Items.Count == 2 && updates.Items[1].SubItems[1].Text == "False");
            Assert.Equal("DigitalInput.DI0", updates.Items[0].Text);
            Assert.Equal("True", updates.Items[0].SubItems[1].Text);
            // Flipping DI1 in the file and waiting for the row to change shows that the monitor
            // keeps rereading the servers file.
            File.WriteAllText(this.serversPath, this.servers.Replace("<Item Name=\"DI1\" Value=\"False\" />", "<Item Name=\"DI1\" Value=\"True\" />"));
            WaitFor(() => updates.Items[1].SubItems[1].Text == "True");
        }

        [Fact]
        public void BranchIsRefused_AndDeleteRemovesAnItem()
        {
            TreeNode branch = this.Tree("ServerBrowser").Nodes[0].Nodes[0];
            this.DropItems("DI0", "DI1");
            // The branch has children, so the monitor must refuse it with DragDropEffects.None.
            DragEventArgs drag = new DragEventArgs(new DataObject(branch), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
            Raise(this.Tree("MonitorBrowser"), "OnDragEnter", drag);
            Assert.Equal(DragDropEffects.None, drag.Effect);

            TreeView monitor = this.Tree("MonitorBrowser");
            monitor.SelectedNode = monitor.Nodes[0].Nodes[0];
            Raise(monitor, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            // Selecting the server again refreshes the updates list, which should now hold only
            // DI1.
            monitor.SelectedNode = monitor.Nodes[0];
            ListView updates = this.List("UpdatesListView");
            Assert.Equal(new[] { "DigitalInput.DI1" }, updates.Items.Cast<ListViewItem>().Select(row => row.Text));
            WaitFor(() => updates.Items[0].SubItems[1].Text == "False");
        }

        [Fact]
        public void DroppedAeServer_ListsEventsUntilDeleted()
        {
            this.Find<ComboBox>("cbxSpecification").SelectedIndex = 2;
            TreeView monitor = this.Tree("MonitorBrowser");
            // An AE server is dropped as a whole node instead of as single items.
            this.Drop(this.Tree("ServerBrowser").Nodes[0]);
            Assert.Same(monitor.Nodes[0], monitor.SelectedNode);
            Control eventList = this.Find<Control>("EventListView");
            Assert.Equal(0, eventList.Parent.Controls.GetChildIndex(eventList));
            ListView events = this.List("EventListView");
            WaitFor(() => events.Items.Count == 2);

            // The new event goes in just before the closing tags, so it is appended as the third
            // entry.
            string appended = this.servers.Replace("</Server>\n</Servers>", "<Event Source=\"AI1\" Severity=\"100\" Message=\"Appended\" /></Server></Servers>");
            File.WriteAllText(this.serversPath, appended);
            WaitFor(() => events.Items.Count == 3);
            // Skip(1) drops the first column and leaves source, severity and message.
            Assert.Equal(new[] { "AI1", "100", "Appended" }, events.Items[2].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(cell => cell.Text));

            // The server node is still selected from the drop, so Delete removes the AE
            // subscription.
            Raise(monitor, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            File.WriteAllText(this.serversPath, appended.Replace("</Server></Servers>", "<Event Source=\"AI2\" Severity=\"100\" Message=\"Late\" /></Server></Servers>"));
            // A fixed wait is used instead of WaitFor because the test checks that the late event
            // never appears.
            Thread.Sleep(2500);
            Application.DoEvents();
            Assert.Equal(3, events.Items.Count);
        }

        [Fact]
        public void Closing_DisconnectsServersAndDisposesSubscriptions()
        {
            // The returned server node's Tag holds the Opc.Server whose connection the close
            // should end.
            TreeNode server = this.DropItems("DI0");
            TreeView monitor = this.Tree("MonitorBrowser");
            this.form.Close();
            Assert.False(((Opc.Server)server.Tag).IsConnected);
            Assert.Empty(monitor.Nodes);
        }
        #endregion

        #region helpers

        private T Find<T>(string name) where T : Control
        {
            // Searches every nested control. Indexing [0] throws if no control has that name.
            return (T)this.form.Controls.Find(name, true)[0];
        }

        private ToolStripItem Item(string name)
        {
            // Tool strip items are private fields of FormMain rather than controls, so they are
            // fetched by field name.
            return (ToolStripItem)typeof(FormMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this.form);
        }

        private TreeView Tree(string name)
        {
            // Each named control is a container whose first child is the actual TreeView. List
            // below works the same way for ListView.
            return (TreeView)this.Find<Control>(name).Controls[0];
        }

        private ListView List(string name)
        {
            return (ListView)this.Find<Control>(name).Controls[0];
        }

        /// <summary>
        /// Open the first COM-DA 2.0 server's DigitalInput branch and drop the named items on the monitor
        /// </summary>
        private TreeNode DropItems(params string[] names)
        {
            // With the default specification, the first server is the DA 2.0 one, and its first
            // branch is DigitalInput.
            TreeNode server = this.Tree("ServerBrowser").Nodes[0];
            this.Tree("ServerBrowser").SelectedNode = server;
            server.Nodes[0].Expand();
            foreach (string name in names)
            {
                // First throws if no leaf carries the name, which ends the test early.
                this.Drop(server.Nodes[0].Nodes.Cast<TreeNode>().First(node => node.Text == name));
            }
            return server;
        }

        private void Drop(TreeNode node)
        {
            // Wraps the TreeNode itself as drag data, with Copy as the allowed effect.
            DragEventArgs drag = new DragEventArgs(new DataObject(node), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
            Raise(this.Tree("MonitorBrowser"), "OnDragEnter", drag);
            // Drag-enter must accept the node before the drop is raised. Otherwise the drop would
            // test nothing.
            Assert.Equal(DragDropEffects.Copy, drag.Effect);
            Raise(this.Tree("MonitorBrowser"), "OnDragDrop", drag);
        }

        private static void Raise(object target, string method, EventArgs e)
        {
            // Looks up the protected method whose one parameter has the argument's type, e.g. a
            // KeyEventArgs finds OnKeyDown(KeyEventArgs).
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });
        }

        private static void WaitFor(Func<bool> condition)
        {
            // Ten seconds is the limit for any asynchronous update.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                // The test holds the UI thread, so DoEvents lets pending timer and UI callbacks
                // run between checks.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // Checks the condition once more so that a timeout ends as a failed assertion.
            Assert.True(condition());
        }
        #endregion
    }
}
