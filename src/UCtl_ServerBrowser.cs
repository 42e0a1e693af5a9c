using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Advantech.OPC.Client
{
    public delegate void AfterSelect_EventHandler(object sender, TreeViewEventArgs e);
    public delegate void AfterExpand_EventHandler(object sender, TreeViewEventArgs e);

    /// <summary>
    /// Lists the servers of a specification and, for a DA server, its branches and items
    /// </summary>
    public class UCtl_ServerBrowser : UserControl
    {
        private readonly TreeView treeView;
        private readonly List<Opc.Server> servers = new List<Opc.Server>();

        public UCtl_ServerBrowser()
        {
            this.treeView = new TreeView();
            this.treeView.Dock = DockStyle.Fill;
            this.treeView.ImageList = Resources.Instance.ImageList;
            this.treeView.BeforeExpand += new TreeViewCancelEventHandler(this.treeView_BeforeExpand);
            this.treeView.AfterExpand += new TreeViewEventHandler(this.treeView_AfterExpand);
            this.treeView.AfterSelect += new TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.ItemDrag += new ItemDragEventHandler(this.treeView_ItemDrag);
            this.Controls.Add(this.treeView);
        }

        public event AfterSelect_EventHandler AfterSelect;

        public event AfterExpand_EventHandler AfterExpand;

        public bool CanBrowseElement { get; set; }

        #region event handler

        private void treeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            this.LoadChildren(e.Node);
        }

        private void treeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            this.AfterExpand?.Invoke(this, e);
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.LoadChildren(e.Node);
            this.AfterSelect?.Invoke(this, e);
        }

        private void treeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            this.treeView.DoDragDrop(e.Item, DragDropEffects.Copy);
        }
        #endregion

        #region Method
        /// <summary>
        /// List the servers that implement the specification, in place of the previous list
        /// </summary>
        /// <param name="specification">specification of the servers</param>
        public void ShowAllServers(Opc.Specification specification)
        {
            this.treeView.Nodes.Clear();
            foreach (Opc.Server server in new OpcCom.ServerEnumerator().GetAvailableServers(specification))
            {
                this.servers.Add(server);
                this.treeView.Nodes.Add(this.CreateNode(server.Name, Resources.IMAGE_SERVER, server, server is Opc.Da.Server));
            }
        }

        /// <summary>
        /// Disconnect the servers and remove all nodes
        /// </summary>
        public void Clear()
        {
            foreach (Opc.Server server in this.servers)
            {
                if (server.IsConnected)
                {
                    server.Disconnect();
                }
            }
            this.servers.Clear();
            this.treeView.Nodes.Clear();
        }

        /// <summary>
        /// Create a node; one that can be browsed gets a placeholder child, so it shows a [+] until it is loaded
        /// </summary>
        private TreeNode CreateNode(string text, int image, object tag, bool hasChildren)
        {
            TreeNode node = new TreeNode(text, image, image);
            node.Tag = tag;
            if (hasChildren && this.CanBrowseElement)
            {
                node.Nodes.Add(new TreeNode());
            }
            return node;
        }

        /// <summary>
        /// Replace the placeholder of a DA server or branch node with the elements that the server browses under it
        /// </summary>
        /// <param name="node">server or branch node</param>
        private void LoadChildren(TreeNode node)
        {
            if (node.Nodes.Count != 1 || node.Nodes[0].Tag != null)
            {
                return;
            }
            Opc.Da.Server server = OpcDaComponent.GetDaServer(node);
            Opc.Da.BrowseElement parent = node.Tag as Opc.Da.BrowseElement;
            try
            {
                if (!server.IsConnected)
                {
                    server.Connect();
                }
                Opc.Da.BrowsePosition position;
                Opc.Da.BrowseElement[] elements = server.Browse(parent == null ? null : new Opc.ItemIdentifier { ItemName = parent.ItemName }, new Opc.Da.BrowseFilters(), out position);
                node.Nodes.Clear();
                foreach (Opc.Da.BrowseElement element in elements)
                {
                    node.Nodes.Add(this.CreateNode(element.Name, element.IsItem ? Resources.IMAGE_ITEM : Resources.IMAGE_BRANCH, element, element.HasChildren));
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
