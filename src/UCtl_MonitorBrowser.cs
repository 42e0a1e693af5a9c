/*
 * Builds a monitor tree from nodes dragged in from the server browser. An alarm-and-event server
 * becomes a top node of its own, holding a new event subscription. A DA item joins the single DA
 * subscription kept per server as that server's top node, which has one child per item. Top nodes
 * carry their subscription in Tag and item children carry the Opc.Da.Item. SubscriptionAction
 * announces event subscriptions when they are created (deleted false) and before they are disposed
 * (deleted true).
 */
using System.Windows.Forms;

namespace Advantech.OPC.Client
{
    public delegate void SelectedNodeChangedCallback(TreeNode node);
    public delegate void SubscriptionActionEventHandler(Opc.Ae.Subscription subscription, bool deleted);

    /// <summary>
    /// Holds the subscriptions made by dropping items and alarm-and-event servers from the server browser
    /// </summary>
    public class UCtl_MonitorBrowser : UserControl
    {
        private readonly TreeView treeView;

        public UCtl_MonitorBrowser()
        {
            this.treeView = new TreeView();
            this.treeView.Dock = DockStyle.Fill;
            this.treeView.AllowDrop = true;
            this.treeView.HideSelection = false;
            // Shares the image list with the server browser, so the IMAGE_ constants pick the same
            // icons in both trees.
            this.treeView.ImageList = Resources.Instance.ImageList;
            this.treeView.AfterSelect += new TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.DragEnter += new DragEventHandler(this.treeView_DragEnter);
            this.treeView.DragDrop += new DragEventHandler(this.treeView_DragDrop);
            this.treeView.KeyDown += new KeyEventHandler(this.treeView_KeyDown);
            this.Controls.Add(this.treeView);
        }

        public event SelectedNodeChangedCallback SelectedNodeChanged;

        public event SubscriptionActionEventHandler SubscriptionAction;

        #region event handler

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.SelectedNodeChanged?.Invoke(e.Node);
        }

        private void treeView_DragEnter(object sender, DragEventArgs e)
        {
            // GetData gives null when the drag carries no TreeNode, as with dragged files, and the
            // null checks below then refuse the drop.
            TreeNode node = (TreeNode)e.Data.GetData(typeof(TreeNode));
            Opc.Da.BrowseElement element = node == null ? null : node.Tag as Opc.Da.BrowseElement;
            // Only leaf items and AE server nodes are accepted: a branch has IsItem false, and a
            // DA server node's tag is an Opc.Da.Server rather than a BrowseElement.
            bool canDrop = (element != null && element.IsItem) || (node != null && OpcDaComponent.IsAeServerNode(node));
            e.Effect = canDrop ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void treeView_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode node = (TreeNode)e.Data.GetData(typeof(TreeNode));
            TreeNode monitorNode;
            if (OpcDaComponent.IsAeServerNode(node))
            {
                Opc.Ae.Server server = (Opc.Ae.Server)node.Tag;
                if (!server.IsConnected)
                {
                    server.Connect();
                }
                // Every drop of an AE server creates another subscription and another top node;
                // nothing looks for one made earlier.
                Opc.Ae.Subscription subscription = server.CreateSubscription(new Opc.Ae.SubscriptionState { Name = server.Name });
                monitorNode = new TreeNode(server.Name, Resources.IMAGE_AE_MONITOR, Resources.IMAGE_AE_MONITOR);
                monitorNode.Tag = subscription;
                this.treeView.Nodes.Add(monitorNode);
                this.treeView.SelectedNode = monitorNode;
                this.SubscriptionAction?.Invoke(subscription, false);
                return;
            }

            Opc.Da.Server daServer = OpcDaComponent.GetDaServer(node);
            // The string indexer matches on the node's Name key and gives null when there is no
            // match. AE top nodes get no Name, so only this server's DA node can be found here.
            monitorNode = this.treeView.Nodes[daServer.Name];
            if (monitorNode == null)
            {
                monitorNode = new TreeNode(daServer.Name, Resources.IMAGE_DA_MONITOR, Resources.IMAGE_DA_MONITOR);
                monitorNode.Name = daServer.Name;
                // Created once per server, with the first item dropped from it; it is named after
                // the server and updates every 1000 ms.
                monitorNode.Tag = daServer.CreateSubscription(new Opc.Da.SubscriptionState { Name = daServer.Name, UpdateRate = 1000 });
                this.treeView.Nodes.Add(monitorNode);
            }
            // Dropping the same item again adds a second Item to the subscription and a second
            // child node.
            Opc.Da.Item item = new Opc.Da.Item { ItemName = ((Opc.Da.BrowseElement)node.Tag).ItemName };
            ((Opc.Da.Subscription)monitorNode.Tag).AddItems(new Opc.Da.Item[] { item });
            TreeNode itemNode = new TreeNode(item.ItemName, Resources.IMAGE_ITEM, Resources.IMAGE_ITEM);
            itemNode.Tag = item;
            monitorNode.Nodes.Add(itemNode);
            monitorNode.Expand();
            // Selecting the node that is already selected raises nothing, so the new item is shown by hand.
            if (this.treeView.SelectedNode == monitorNode)
            {
                this.SelectedNodeChanged?.Invoke(monitorNode);
            }
            else
            {
                this.treeView.SelectedNode = monitorNode;
            }
        }

        private void treeView_KeyDown(object sender, KeyEventArgs e)
        {
            TreeNode node = this.treeView.SelectedNode;
            if (e.KeyCode != Keys.Delete || node == null)
            {
                return;
            }
            // A child is an item, so only it leaves its parent's DA subscription, which stays
            // alive even with no items left. A top node instead disposes its whole subscription,
            // and Remove takes its children along.
            if (node.Parent != null)
            {
                ((Opc.Da.Subscription)node.Parent.Tag).RemoveItems(new Opc.ItemIdentifier[] { (Opc.Da.Item)node.Tag });
            }
            else
            {
                this.DisposeSubscription(node);
            }
            node.Remove();
        }
        #endregion

        #region Method
        /// <summary>
        /// Dispose every subscription and remove all nodes
        /// </summary>
        public void Clear()
        {
            // Disposing before Nodes.Clear keeps the tags reachable. Children are skipped because
            // only top nodes hold subscriptions.
            foreach (TreeNode node in this.treeView.Nodes)
            {
                this.DisposeSubscription(node);
            }
            this.treeView.Nodes.Clear();
        }

        /// <summary>
        /// Dispose the subscription of a monitor node; an alarm-and-event one is announced as deleted first
        /// </summary>
        private void DisposeSubscription(TreeNode node)
        {
            // AE subscriptions are announced before Dispose, while still usable; DA subscriptions
            // are disposed without any announcement.
            if (OpcDaComponent.IsAeMonitorNode(node))
            {
                this.SubscriptionAction?.Invoke((Opc.Ae.Subscription)node.Tag, true);
            }
            ((System.IDisposable)node.Tag).Dispose();
        }
        #endregion
    }
}
