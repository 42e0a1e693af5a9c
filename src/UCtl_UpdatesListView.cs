using System.Windows.Forms;

namespace Advantech.OPC.Client
{
    /// <summary>
    /// Shows the values of the items of the DA subscription that is selected in the monitor
    /// </summary>
    public class UCtl_UpdatesListView : UserControl
    {
        private readonly ListView listView;
        private Opc.Da.Subscription subscription;

        public UCtl_UpdatesListView()
        {
            this.listView = new ListView();
            this.listView.Dock = DockStyle.Fill;
            this.listView.View = View.Details;
            this.listView.FullRowSelect = true;
            this.listView.Columns.Add("Item ID", 200);
            this.listView.Columns.Add("Value", 120);
            this.listView.Columns.Add("Timestamp", 160);
            this.Controls.Add(this.listView);
        }

        #region event handler

        /// <summary>
        /// Show the subscription of a DA monitor node or of one of its items; empty the list for any other node
        /// </summary>
        /// <param name="node">selected monitor node</param>
        public void OnSelectedNodeChanged(TreeNode node)
        {
            TreeNode monitorNode = node.Parent ?? node;
            if (this.subscription != null)
            {
                this.subscription.DataChanged -= new Opc.Da.DataChangedEventHandler(this.subscription_DataChanged);
            }
            this.listView.Items.Clear();
            this.subscription = monitorNode.Tag as Opc.Da.Subscription;
            if (this.subscription == null)
            {
                return;
            }
            foreach (TreeNode itemNode in monitorNode.Nodes)
            {
                string itemName = ((Opc.Da.Item)itemNode.Tag).ItemName;
                this.listView.Items.Add(new ListViewItem(new string[] { itemName, "", "" })).Name = itemName;
            }
            this.subscription.DataChanged += new Opc.Da.DataChangedEventHandler(this.subscription_DataChanged);
            this.subscription.Refresh();
        }

        private void subscription_DataChanged(object subscriptionHandle, object requestHandle, Opc.Da.ItemValueResult[] values)
        {
            // The subscription calls from its own thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Opc.Da.DataChangedEventHandler(this.subscription_DataChanged), subscriptionHandle, requestHandle, values);
                return;
            }
            foreach (Opc.Da.ItemValueResult value in values)
            {
                ListViewItem row = this.listView.Items[value.ItemName];
                if (row != null)
                {
                    row.SubItems[1].Text = System.Convert.ToString(value.Value);
                    row.SubItems[2].Text = value.Timestamp.ToString();
                }
            }
        }
        #endregion
    }
}
