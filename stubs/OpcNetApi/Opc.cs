// Stand-in for the OPC .NET API's Opc and OpcCom namespaces. Its servers are not reached over COM/DCOM:
// they are the ones that OpcServers.xml beside the program lists.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Opc
{
    public struct Specification
    {
        public static readonly Specification COM_DA_20 = new Specification("COM_DA_20", "COM-DA 2.0");
        public static readonly Specification COM_DA_30 = new Specification("COM_DA_30", "COM-DA 3.0");
        public static readonly Specification COM_AE_10 = new Specification("COM_AE_10", "COM-AE 1.0");

        public Specification(string id, string description)
        {
            this.ID = id;
            this.Description = description;
        }

        public string ID { get; }

        public string Description { get; }

        /// <summary>
        /// Returns the description, which a list box shows
        /// </summary>
        public override string ToString()
        {
            return this.Description;
        }
    }

    public class ItemIdentifier
    {
        public string ItemName { get; set; }
    }

    public class Server : IDisposable
    {
        public Server(string name)
        {
            this.Name = name;
        }

        public string Name { get; }

        public bool IsConnected { get; private set; }

        /// <summary>
        /// Connect to the server that the servers' file lists under this name
        /// </summary>
        public void Connect()
        {
            if (OpcCom.ServerFile.Find(this.Name, null) == null)
            {
                throw new ArgumentException("Unknown server: " + this.Name);
            }
            this.IsConnected = true;
        }

        public void Disconnect()
        {
            this.IsConnected = false;
        }

        public void Dispose()
        {
            this.Disconnect();
        }
    }
}

namespace OpcCom
{
    public class ServerEnumerator
    {
        /// <summary>
        /// List the servers of the servers' file that implement the specification
        /// </summary>
        public Opc.Server[] GetAvailableServers(Opc.Specification specification)
        {
            List<Opc.Server> servers = new List<Opc.Server>();
            foreach (XmlElement element in ServerFile.Document.SelectNodes("/Servers/Server[contains(concat(' ', @Specifications, ' '), ' " + specification.ID + " ')]"))
            {
                string name = element.GetAttribute("Name");
                servers.Add(specification.ID == Opc.Specification.COM_AE_10.ID ? (Opc.Server)new Opc.Ae.Server(name) : new Opc.Da.Server(name));
            }
            return servers.ToArray();
        }
    }

    /// <summary>
    /// OpcServers.xml beside the program, read again whenever it changes
    /// </summary>
    internal static class ServerFile
    {
        private static readonly string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OpcServers.xml");
        private static readonly object sync = new object();
        private static XmlDocument document;
        private static DateTime loadedTime;

        internal static XmlDocument Document
        {
            get
            {
                lock (sync)
                {
                    DateTime writeTime = File.GetLastWriteTimeUtc(path);
                    if (document == null || writeTime != loadedTime)
                    {
                        try
                        {
                            XmlDocument loaded = new XmlDocument();
                            loaded.Load(path);
                            document = loaded;
                            loadedTime = writeTime;
                        }
                        catch (XmlException) when (document != null)
                        {
                            // The file is being written: keep the last version until it is whole.
                        }
                    }
                    return document;
                }
            }
        }

        /// <summary>
        /// Find a server's element, or the element of the branch or item that itemName names on it; null if there is none
        /// </summary>
        internal static XmlElement Find(string serverName, string itemName)
        {
            string xpath = "/Servers/Server[@Name='" + serverName + "']";
            if (!string.IsNullOrEmpty(itemName))
            {
                foreach (string name in itemName.Split('.'))
                {
                    xpath += "/*[@Name='" + name + "']";
                }
            }
            return (XmlElement)Document.SelectSingleNode(xpath);
        }
    }
}
