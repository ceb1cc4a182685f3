// Stands in for OpcCom.Factory of the OPC DA .NET client API (not served by NuGet), which reaches
// an OPC server through COM. This one reaches the in-process RuntimeServer instead.
using System.Collections.Generic;

namespace OpcCom
{
    public class Factory
    {
        // One server per URL, as one server process answers every client that connects to it.
        private static Dictionary<string, RuntimeServer> m_servers = new Dictionary<string, RuntimeServer>();

        internal RuntimeServer Connect(Opc.URL url, Opc.ConnectData connectData)
        {
            lock (m_servers)
            {
                RuntimeServer server;
                if (!m_servers.TryGetValue(url.ToString(), out server))
                {
                    server = new RuntimeServer();
                    m_servers.Add(url.ToString(), server);
                }
                return server;
            }
        }
    }
}
