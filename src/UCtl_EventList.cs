/*
 * Lists alarm-and-event notifications as rows of time, source, severity and message, appended in
 * arrival order and never removed. AddSubscription and RemoveSubscription attach and detach one
 * handler on a subscription's EventChanged. A call that arrives on another thread is re-posted to
 * the UI thread before any row is added.
 */
using System.Windows.Forms;

namespace Advantech.OPC.Client
{
    /// <summary>
    /// Lists the notifications of the alarm-and-event subscriptions that it listens to
    /// </summary>
    public class UCtl_EventList : UserControl
    {
        private readonly ListView listView;

        public UCtl_EventList()
        {
            this.listView = new ListView();
            this.listView.Dock = DockStyle.Fill;
            this.listView.View = View.Details;
            this.listView.FullRowSelect = true;
            this.listView.Columns.Add("Time", 160);
            this.listView.Columns.Add("Source", 140);
            this.listView.Columns.Add("Severity", 60);
            this.listView.Columns.Add("Message", 300);
            this.Controls.Add(this.listView);
        }

        #region Method
        /// <summary>
        /// Listen to the notifications of the subscription
        /// </summary>
        public void AddSubscription(Opc.Ae.Subscription subscription)
        {
            // Adding the same subscription twice attaches the handler twice, so each of its
            // notifications would then fill two rows.
            subscription.EventChanged += new Opc.Ae.EventChangedEventHandler(this.subscription_EventChanged);
        }

        /// <summary>
        /// Stop listening to the subscription
        /// </summary>
        public void RemoveSubscription(Opc.Ae.Subscription subscription)
        {
            // A fresh delegate still removes the one added earlier, since delegates are equal when
            // their target and method match.
            subscription.EventChanged -= new Opc.Ae.EventChangedEventHandler(this.subscription_EventChanged);
        }
        #endregion

        #region event handler

        private void subscription_EventChanged(Opc.Ae.EventNotification[] notifications, bool refresh, bool lastRefresh)
        {
            // The subscription calls from its own thread.
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the same call with the same arguments on the UI thread and
                // returns at once, so the subscription's thread does not wait.
                this.BeginInvoke(new Opc.Ae.EventChangedEventHandler(this.subscription_EventChanged), notifications, refresh, lastRefresh);
                return;
            }
            foreach (Opc.Ae.EventNotification notification in notifications)
            {
                this.listView.Items.Add(new ListViewItem(new string[] { notification.Time.ToString(), notification.SourceID, notification.Severity.ToString(), notification.Message }));
            }
        }
        #endregion
    }
}
