// Stands in for the namespace Opc of the OPC DA .NET client API (not served by NuGet): only the
// members the Monitor in FormMain.FileAndMonitor.cs calls.
using System.Net;

namespace Opc
{
    /// <summary>
    /// The address of an OPC server, e.g. "opcda://localhost/Vendor.ServerDA".
    /// </summary>
    public class URL
    {
        private string m_url;

        public URL(string url)
        {
            m_url = url;
        }

        public override string ToString()
        {
            return m_url;
        }
    }

    /// <summary>
    /// Credentials and proxy for a connection. The in-process server asks for neither.
    /// </summary>
    public class ConnectData
    {
        public ICredentials Credentials { get; private set; }
        public IWebProxy Proxy { get; private set; }

        public ConnectData(ICredentials credentials, IWebProxy proxy)
        {
            Credentials = credentials;
            Proxy = proxy;
        }
    }

    public static class Convert
    {
        /// <summary>
        /// The text of a value, or an empty string for null.
        /// </summary>
        public static string ToString(object source)
        {
            return (source == null) ? "" : source.ToString();
        }
    }
}
