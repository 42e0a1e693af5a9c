// Stand-in for the OPC .NET API's Opc.Ae namespace: its servers are the AE servers of OpcServers.xml,
// and a subscription delivers the events that the file lists.
using System;
using System.Linq;
using System.Threading;
using System.Xml;

using OpcCom;

namespace Opc.Ae
{
    public delegate void EventChangedEventHandler(EventNotification[] notifications, bool refresh, bool lastRefresh);

    public class SubscriptionState
    {
        public string Name { get; set; }
    }

    public class EventNotification
    {
        public string SourceID { get; set; }

        public DateTime Time { get; set; }

        public int Severity { get; set; }

        public string Message { get; set; }
    }

    public class Server : Opc.Server
    {
        public Server(string name) : base(name)
        {
        }

        public Subscription CreateSubscription(SubscriptionState state)
        {
            // The state argument is ignored in this stub, whereas in the OPC .NET API the new
            // subscription is configured from it, including its name.
            return new Subscription(this.Name);
        }
    }

    public class Subscription : IDisposable
    {
        private readonly string serverName;
        private readonly Timer timer;
        private int deliveredCount;

        internal Subscription(string serverName)
        {
            this.serverName = serverName;
            this.timer = new Timer(this.timer_Tick, null, 0, 1000);
        }

        public event EventChangedEventHandler EventChanged;

        public void Dispose()
        {
            this.timer.Dispose();
            this.EventChanged = null;
        }

        /// <summary>
        /// Deliver the events of the servers' file that were not delivered yet
        /// </summary>
        private void timer_Tick(object state)
        {
            lock (this.timer)
            {
                EventChangedEventHandler eventChanged = this.EventChanged;
                XmlElement server = ServerFile.Find(this.serverName, null);
                if (eventChanged == null || server == null)
                {
                    return;
                }
                // Time is the moment of delivery in this stub, whereas in the OPC .NET API it is
                // the event time that the server reports.
                EventNotification[] notifications = server.SelectNodes("Event").OfType<XmlElement>().Skip(this.deliveredCount).Select(element => new EventNotification
                {
                    SourceID = element.GetAttribute("Source"),
                    Time = DateTime.Now,
                    Severity = int.Parse(element.GetAttribute("Severity")),
                    Message = element.GetAttribute("Message")
                }).ToArray();
                if (notifications.Length > 0)
                {
                    this.deliveredCount += notifications.Length;
                    eventChanged(notifications, false, false);
                }
            }
        }
    }
}
