// Stand-in for the OPC .NET API's Opc.Da namespace: its servers are the DA servers of OpcServers.xml,
// and a subscription reads its items' values from that file.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml;

using OpcCom;

namespace Opc.Da
{
    public delegate void DataChangedEventHandler(object subscriptionHandle, object requestHandle, ItemValueResult[] values);

    public class BrowseFilters
    {
    }

    public class BrowsePosition
    {
    }

    public class BrowseElement
    {
        public string Name { get; set; }

        public string ItemName { get; set; }

        public bool IsItem { get; set; }

        public bool HasChildren { get; set; }
    }

    public class SubscriptionState
    {
        public string Name { get; set; }

        public int UpdateRate { get; set; }
    }

    public class Item : ItemIdentifier
    {
    }

    public class ItemValueResult : ItemIdentifier
    {
        public object Value { get; set; }

        public DateTime Timestamp { get; set; }
    }

    public class Server : Opc.Server
    {
        public Server(string name) : base(name)
        {
        }

        /// <summary>
        /// List the branches and items under itemID, or under the root when itemID is null
        /// </summary>
        public BrowseElement[] Browse(ItemIdentifier itemID, BrowseFilters filters, out BrowsePosition position)
        {
            // The filters are ignored and no position is returned, so every child comes back at
            // once. The OPC .NET API applies the filters and returns a position when more elements
            // remain.
            position = null;
            string parentName = itemID == null ? null : itemID.ItemName;
            XmlElement parent = ServerFile.Find(this.Name, parentName) ?? throw new ArgumentException("Unknown item: " + parentName);
            return parent.ChildNodes.OfType<XmlElement>().Select(element => new BrowseElement
            {
                Name = element.GetAttribute("Name"),
                ItemName = (parentName == null ? "" : parentName + ".") + element.GetAttribute("Name"),
                IsItem = element.Name == "Item",
                HasChildren = element.HasChildNodes
            }).ToArray();
        }

        public Subscription CreateSubscription(SubscriptionState state)
        {
            return new Subscription(this.Name, state);
        }
    }

    public class Subscription : IDisposable
    {
        private readonly string serverName;
        private readonly int updateRate;
        private readonly List<Item> items = new List<Item>();
        private readonly Dictionary<string, string> reportedValues = new Dictionary<string, string>();
        private readonly Timer timer;

        internal Subscription(string serverName, SubscriptionState state)
        {
            this.serverName = serverName;
            this.updateRate = state.UpdateRate;
            this.timer = new Timer(this.timer_Tick, null, state.UpdateRate, state.UpdateRate);
        }

        public event DataChangedEventHandler DataChanged;

        /// <summary>
        /// Returns nothing and checks no item names in this stub, whereas the OPC .NET API returns
        /// a result per item telling whether it was added.
        /// </summary>
        public void AddItems(Item[] items)
        {
            lock (this.items)
            {
                this.items.AddRange(items);
            }
            this.Refresh();
        }

        public void RemoveItems(ItemIdentifier[] items)
        {
            lock (this.items)
            {
                this.items.RemoveAll(item => items.Any(removed => removed.ItemName == item.ItemName));
            }
        }

        /// <summary>
        /// Report every item's value at once, changed or not
        /// </summary>
        public void Refresh()
        {
            lock (this.items)
            {
                this.reportedValues.Clear();
            }
            this.timer.Change(0, this.updateRate);
        }

        public void Dispose()
        {
            this.timer.Dispose();
            this.DataChanged = null;
        }

        /// <summary>
        /// Read the items' values from the servers' file and report those that changed since they were last reported
        /// </summary>
        private void timer_Tick(object state)
        {
            List<ItemValueResult> values = new List<ItemValueResult>();
            lock (this.items)
            {
                foreach (Item item in this.items)
                {
                    XmlElement element = ServerFile.Find(this.serverName, item.ItemName);
                    // Values are the file's text, or null for a name the file lacks. The OPC .NET
                    // API instead reports values typed by the item's data type, together with a
                    // quality.
                    string value = element == null ? null : element.GetAttribute("Value");
                    string reported;
                    if (!this.reportedValues.TryGetValue(item.ItemName, out reported) || reported != value)
                    {
                        this.reportedValues[item.ItemName] = value;
                        values.Add(new ItemValueResult { ItemName = item.ItemName, Value = value, Timestamp = DateTime.Now });
                    }
                }
            }
            DataChangedEventHandler dataChanged = this.DataChanged;
            if (values.Count > 0 && dataChanged != null)
            {
                dataChanged(this, null, values.ToArray());
            }
        }
    }
}
