using System.Windows.Forms;

namespace Advantech.OPC.Client
{
    public static class OpcDaComponent
    {
        /// <summary>
        /// Whether the node is an alarm-and-event server's node in the server browser
        /// </summary>
        public static bool IsAeServerNode(TreeNode node)
        {
            return node.Tag is Opc.Ae.Server;
        }

        /// <summary>
        /// Whether the node is an alarm-and-event subscription's node in the monitor
        /// </summary>
        public static bool IsAeMonitorNode(TreeNode node)
        {
            return node.Tag is Opc.Ae.Subscription;
        }

        /// <summary>
        /// The DA server of a node in the server browser: the tag of the node's root
        /// </summary>
        public static Opc.Da.Server GetDaServer(TreeNode node)
        {
            while (node.Parent != null)
            {
                node = node.Parent;
            }
            return (Opc.Da.Server)node.Tag;
        }
    }
}
