/*
 * Main window of an OPC client browser. On load it fills the specification list, which makes the
 * server browser list servers for the chosen specification, and it wires the tree controls' events
 * to status and list updates. Selecting or expanding a node in either tree updates the object
 * count and decides which of the two stacked list views on the right is on top; alarm-and-event
 * nodes show the event list. Subscription adds and deletes from the monitor tree are passed on to
 * the event list, and menu and toolbar items share the layout, about and status-hint handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Advantech.OPC.Client;
using Opc.Ae;

namespace AdamOPCBrowser
{
    public partial class FormMain : Form
    {
        public FormMain()
        {
            InitializeComponent();

            // Set Main Form Title
            this.Text = ClassUtInfo.UT_UTILITYNAME;
        }

        #region event handler

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Runs after InitializeComponent has created every control that InitialControl fills
            // and wires.
            InitialControl();
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Both trees are cleared on close, and any exception is swallowed so closing carries
            // on.
            try
            {
                ServerBrowser.Clear();
                MonitorBrowser.Clear();
            }
            catch
            {
            }
        }
        #endregion

        #region toolBtn and toolStripMenu event handler

        private void toolStrip_MouseEnter(object sender, EventArgs e)
        {
            // ToolStripItem.ToString returns the item's Text with its mnemonic '&', so the hints are
            // matched on the Text without it; renaming an item silently drops its hint.
            sender = sender.ToString().Replace("&", "");
            if (sender.ToString() == "Layout")
            {
                this.StatusLabelInfo.Text = "Change view layout";
            }
            else if (sender.ToString() == "About Application")
            {
                this.StatusLabelInfo.Text = "Display application, version number and copyright";
            }
            else if (sender.ToString() == "Toolbar")
            {
                this.StatusLabelInfo.Text = "Show or hide toolbar";
            }
            else if (sender.ToString() == "Statusbar")
            {
                this.StatusLabelInfo.Text = "Show or hide statusbar";
            }
        }

        private void toolStrip_MouseLeave(object sender, EventArgs e)
        {
            // Puts back the designer's default text when the pointer leaves any item that shows a
            // hint.
            this.StatusLabelInfo.Text = "Ready";
        }

        private void statusBarToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // CheckOnClick flips the check mark, so visibility follows it; both bars start
            // checked.
            this.statusBar.Visible = statusBarToolStripMenuItem.Checked;
        }

        private void toolBarToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            this.toolBar.Visible = toolBarToolStripMenuItem.Checked;
        }
        #endregion

        #region Initial Controls
        /// <summary>
        /// Initial controls. And add event handler to controls
        /// </summary>
        private void InitialControl()
        {
            // Set window icon
            Icon = Icon.FromHandle(new Bitmap(Resources.Instance.ImageList.Images[Resources.IMAGE_DA_MONITOR]).GetHicon());

            //init combobox: COM-DA Spec/Version
            cbxSpecification.Items.Add(Opc.Specification.COM_DA_20);
            cbxSpecification.Items.Add(Opc.Specification.COM_DA_30);
            cbxSpecification.Items.Add(Opc.Specification.COM_AE_10);
            // Selecting index 0 raises the designer-wired SelectedIndexChanged, so the server
            // browser at once lists COM_DA_20 servers.
            cbxSpecification.SelectedIndex = 0;

            // Hides the browser group at start so only the monitor shows; the layout button cycles
            // on from this state.
            splitContainerUD.Panel1Collapsed = true;

            //register event handlers of the browser controls
            MonitorBrowser.SelectedNodeChanged += new SelectedNodeChangedCallback(UpdatesListView.OnSelectedNodeChanged);
            // Subscribed after the updates list's handler on the same event, so both react to each
            // monitor node change.
            MonitorBrowser.SelectedNodeChanged += new SelectedNodeChangedCallback(OnSelectedNodeChanged);
            ServerBrowser.AfterSelect += new AfterSelect_EventHandler(OnServerBrowserAfterSelect);
            ServerBrowser.AfterExpand += new AfterExpand_EventHandler(OnServerBrowserAfterExpand);
            MonitorBrowser.SubscriptionAction += new SubscriptionActionEventHandler(MonitorBrowser_SubscriptionAction);
        }

        private void cbxSpecification_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is always one of the three Opc.Specification values added in
            // InitialControl.
            ServerBrowser.ShowAllServers((Opc.Specification)cbxSpecification.SelectedItem);
        }

        private void aboutApplicationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormAboutApplication aboutApplication = new FormAboutApplication();
            aboutApplication.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            aboutApplication.Dispose();
        }

        private void layoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cycles the layout from both panels to browser only, to monitor only, then back to
            // both. From the starting monitor-only state, the first click falls to the else branch
            // and shows both.
            if (splitContainerUD.Panel1Collapsed == false && splitContainerUD.Panel2Collapsed == false)
            {
                splitContainerUD.Panel1Collapsed = false;
                splitContainerUD.Panel2Collapsed = true;
            }

            else if (splitContainerUD.Panel1Collapsed == false && splitContainerUD.Panel2Collapsed == true)
            {
                splitContainerUD.Panel1Collapsed = true;
                splitContainerUD.Panel2Collapsed = false;
            }

            else
            {
                splitContainerUD.Panel1Collapsed = false;
                splitContainerUD.Panel2Collapsed = false;
            }
        }
        #endregion

        #region Method
        /// <summary>
        /// Catch the node that we clicked
        /// </summary>
        /// <param name="node">selected treenode</param>
        private void OnSelectedNodeChanged(TreeNode node)
        {
            // For example, a node with 3 child nodes shows "3 Object(s)".
            this.StatusLabelObjNum.Text = node.Nodes.Count.ToString() + " Object(s)";
            //check alarms
            if (OpcDaComponent.IsAeMonitorNode(node) || OpcDaComponent.IsAeServerNode(node))
            {
                // EventListView and UpdatesListView both fill the right panel, so their z-order
                // decides which one is visible. Alarm-and-event nodes bring the event list
                // forward, and any other node sends it behind the updates list.
                this.EventListView.BringToFront();
            }
            else
            {
                this.EventListView.SendToBack();
            }
        }
        private void OnServerBrowserAfterSelect(object sender, TreeViewEventArgs e)
        {
            OnSelectedNodeChanged(e.Node);
        }
        private void OnServerBrowserAfterExpand(object sender, TreeViewEventArgs e)
        {
            OnSelectedNodeChanged(e.Node);
        }

        /// <summary>
        /// Update event list control
        /// </summary>
        /// <param name="subscription">subscription</param>
        /// <param name="deleted">whether the subscription was deleted</param>
        private void MonitorBrowser_SubscriptionAction(Subscription subscription, bool deleted)
        {
            try
            {
                // A true value for deleted removes the subscription from the event list and false
                // adds it. A failure shows in a message box instead of being thrown.
                if (deleted)
                {
                    this.EventListView.RemoveSubscription(subscription);
                }
                else
                {
                    this.EventListView.AddSubscription(subscription);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion
    }
}
