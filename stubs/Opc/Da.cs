// Stands in for the namespace Opc.Da of the OPC DA .NET client API (not served by NuGet): only the
// members the Monitor in FormMain.FileAndMonitor.cs calls. The server behind it is OpcCom.RuntimeServer.
using System;
using System.Collections.Generic;
using System.Threading;
using OpcCom;

namespace Opc.Da
{
    /// <summary>
    /// Quality bits of a value; the numbers are those of the OPC DA specification.
    /// </summary>
    public enum qualityBits
    {
        good = 0xC0,
        good_localOverride = 0xD8,
        uncertain = 0x40,
        uncertain_lastUsableValue = 0x44,
        uncertain_sensorNotAccurate = 0x50,
        uncertain_EUExceeded = 0x54,
        uncertain_subNormal = 0x58,
        bad = 0x00,
        bad_configurationError = 0x04,
        bad_notConnected = 0x08,
        bad_deviceFailure = 0x0C,
        bad_sensorFailure = 0x10,
        bad_lastKnownValue = 0x14,
        bad_commFailure = 0x18,
        bad_outOfService = 0x1C,
        bad_waitingForInitialInput = 0x20
    }

    /// <summary>
    /// Limit bits of a value.
    /// </summary>
    public enum limitBits
    {
        none = 0,
        low = 1,
        high = 2,
        constant = 3
    }

    public struct Quality
    {
        public qualityBits QualityBits { get; }
        public limitBits LimitBits { get; }

        public Quality(qualityBits quality)
        {
            QualityBits = quality;
            LimitBits = limitBits.none;
        }
    }

    /// <summary>
    /// An item to subscribe to or read. The ...Specified flags tell whether the field beside them
    /// is sent to the server.
    /// </summary>
    public class Item
    {
        public string ItemName { get; set; }
        public object ClientHandle { get; set; }
        public Type ReqType { get; set; }
        public int MaxAge { get; set; }
        public bool MaxAgeSpecified { get; set; }
        public bool Active { get; set; }
        public bool ActiveSpecified { get; set; }
        public float Deadband { get; set; }
        public bool DeadbandSpecified { get; set; }
        public int SamplingRate { get; set; }
        public bool SamplingRateSpecified { get; set; }
        public bool EnableBuffering { get; set; }
        public bool EnableBufferingSpecified { get; set; }
    }

    /// <summary>
    /// An item as the server took it into a subscription.
    /// </summary>
    public class ItemResult : Item
    {
    }

    /// <summary>
    /// A value of an item, with its quality and time stamp.
    /// </summary>
    public class ItemValueResult
    {
        public string ItemName { get; set; }
        public object ClientHandle { get; set; }
        public object Value { get; set; }
        public Quality Quality { get; set; }
        public DateTime Timestamp { get; set; }
    }

    public class SubscriptionState : ICloneable
    {
        public string Name { get; set; }
        public object ClientHandle { get; set; }
        public object ServerHandle { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// Milliseconds between two updates.
        /// </summary>
        public int UpdateRate { get; set; }
        public int KeepAlive { get; set; }
        public float Deadband { get; set; }
        public string Locale { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    public delegate void DataChangedEventHandler(object subscriptionHandle, object requestHandle, ItemValueResult[] values);

    /// <summary>
    /// A connection to an OPC DA server.
    /// </summary>
    public class Server : IDisposable
    {
        private Factory m_factory;
        private URL m_url;
        private RuntimeServer m_runtime;
        private List<Subscription> m_subscriptions = new List<Subscription>();

        public Server(Factory factory, URL url)
        {
            m_factory = factory;
            m_url = url;
        }

        public bool IsConnected
        {
            get { return m_runtime != null; }
        }

        public void Connect(ConnectData connectData)
        {
            m_runtime = m_factory.Connect(m_url, connectData);
        }

        public void Disconnect()
        {
            foreach (Subscription subscription in m_subscriptions.ToArray())
                CancelSubscription(subscription);
            m_runtime = null;
        }

        public void Dispose()
        {
            if (IsConnected)
                Disconnect();
        }

        public Subscription CreateSubscription(SubscriptionState state)
        {
            Subscription subscription = new Subscription(Runtime, (SubscriptionState)state.Clone());
            m_subscriptions.Add(subscription);
            return subscription;
        }

        public void CancelSubscription(Subscription subscription)
        {
            m_subscriptions.Remove(subscription);
            subscription.Dispose();
        }

        public ItemValueResult[] Read(Item[] items)
        {
            return Runtime.Read(items);
        }

        private RuntimeServer Runtime
        {
            get
            {
                if (m_runtime == null)
                    throw new InvalidOperationException("The server is not connected.");
                return m_runtime;
            }
        }
    }

    /// <summary>
    /// A group of items whose values the server sends with DataChanged, on a worker thread, once
    /// every UpdateRate milliseconds.
    /// </summary>
    public class Subscription : IDisposable
    {
        private RuntimeServer m_runtime;
        private SubscriptionState m_state;
        private Timer m_timer;
        // the server's own copy of each item, by the result handed to the client
        private Dictionary<Item, Item> m_items = new Dictionary<Item, Item>();

        public event DataChangedEventHandler DataChanged;

        internal Subscription(RuntimeServer runtime, SubscriptionState state)
        {
            m_runtime = runtime;
            m_state = state;
            m_timer = new Timer(OnUpdate, null, m_state.UpdateRate, m_state.UpdateRate);
        }

        public object ClientHandle
        {
            get { return m_state.ClientHandle; }
        }

        public SubscriptionState State
        {
            get { return (SubscriptionState)m_state.Clone(); }
        }

        /// <summary>
        /// Takes all fields of state (masks names which; the Monitor names them all). A new update
        /// rate takes effect at once.
        /// </summary>
        public void ModifyState(int masks, SubscriptionState state)
        {
            m_state = (SubscriptionState)state.Clone();
            if (m_timer != null)
                m_timer.Change(m_state.UpdateRate, m_state.UpdateRate);
        }

        public ItemResult[] AddItems(Item[] items)
        {
            ItemResult[] results = new ItemResult[items.Length];
            lock (m_items)
            {
                for (int ii = 0; ii < items.Length; ii++)
                {
                    results[ii] = new ItemResult();
                    results[ii].ItemName = items[ii].ItemName;
                    results[ii].ClientHandle = items[ii].ClientHandle;

                    Item item = new Item();
                    item.ItemName = items[ii].ItemName;
                    item.ClientHandle = items[ii].ClientHandle;
                    m_items.Add(results[ii], item);
                }
            }
            return results;
        }

        public void RemoveItems(Item[] items)
        {
            lock (m_items)
            {
                foreach (Item item in items)
                    m_items.Remove(item);
            }
        }

        public void Dispose()
        {
            if (m_timer != null)
            {
                m_timer.Dispose();
                m_timer = null;
            }
        }

        private void OnUpdate(object unused)
        {
            Item[] items;
            lock (m_items)
            {
                items = new Item[m_items.Count];
                m_items.Values.CopyTo(items, 0);
            }
            if (items.Length == 0) return;

            DataChangedEventHandler handler = DataChanged;
            if (handler != null)
                handler(m_state.ClientHandle, null, m_runtime.Read(items));
        }
    }
}
