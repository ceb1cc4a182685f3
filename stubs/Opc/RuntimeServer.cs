// Stands in for the runtime OPC server (a server that commands PLCs), which cannot be had here.
// It keeps, for each item it is asked for, a value, a quality and a time stamp; the value is a
// counter that goes up each time the item is sampled.
using System;
using System.Collections.Generic;
using Opc.Da;

namespace OpcCom
{
    internal class RuntimeServer
    {
        private class Tag
        {
            public int Value;
            public Quality Quality = new Quality(qualityBits.good);
            public DateTime Timestamp;
        }

        private Dictionary<string, Tag> m_tags = new Dictionary<string, Tag>();

        /// <summary>
        /// Samples each item and answers with its value, quality and time stamp.
        /// </summary>
        internal ItemValueResult[] Read(Item[] items)
        {
            ItemValueResult[] results = new ItemValueResult[items.Length];
            lock (m_tags)
            {
                for (int ii = 0; ii < items.Length; ii++)
                {
                    Tag tag;
                    if (!m_tags.TryGetValue(items[ii].ItemName, out tag))
                    {
                        tag = new Tag();
                        m_tags.Add(items[ii].ItemName, tag);
                    }
                    tag.Value++;
                    tag.Timestamp = DateTime.Now;

                    ItemValueResult result = new ItemValueResult();
                    result.ItemName = items[ii].ItemName;
                    result.ClientHandle = items[ii].ClientHandle;
                    result.Value = tag.Value;
                    result.Quality = tag.Quality;
                    result.Timestamp = tag.Timestamp;
                    results[ii] = result;
                }
            }
            return results;
        }
    }
}
