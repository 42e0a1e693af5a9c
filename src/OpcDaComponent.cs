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
    }
}
